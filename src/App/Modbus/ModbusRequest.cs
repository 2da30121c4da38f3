/*
 * Describes one Modbus exchange: function code, start register, register count and a value array.
 * The array carries data out for writes and receives it for reads. Status flags are set by whoever
 * executes the request. Handlers attached to Finished run when Completed is assigned.
 */
using Commands;

namespace App.Modbus
{
    public class ModbusRequest
    {
        private int _functionCode;
        private ushort _startAddress;
        private ushort _valueCount;
        private ushort[] _values;
        private bool _completed;
        private bool _success;
        private byte[] _f16Response;

        public int FunctionCode
        {
            get { return _functionCode; }
            set { _functionCode = value; }
        }

        public ushort StartAdress
        {
            get { return _startAddress; }
            set { _startAddress = value; }
        }

        public ushort ValueCount
        {
            get { return _valueCount; }
            set { _valueCount = value; }
        }

        public ushort[] Values
        {
            get { return _values; }
            set { _values = value; }
        }

        public bool Completed
        {
            get { return _completed; }
            set
            {
                // Any assignment raises Finished, whatever the value, and the handlers run after
                // _completed changes.
                _completed = value;
                Finished(this);
            }
        }

        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        public byte[] F16Response
        {
            get { return _f16Response; }
            set { _f16Response = value; }
        }

        public event CommandHandler Finished;

        public ModbusRequest(int functionCode, ushort startAddress, ushort valueCount, ushort[] values)
        {
            _functionCode = functionCode;
            _startAddress = startAddress;
            _valueCount = valueCount;
            _values = values;
            _completed = false;
            _success = false;
            // The empty default handler keeps Finished non-null, so the Completed setter can raise
            // it without a null check even when no caller has subscribed.
            Finished += new CommandHandler(OnFinishedDefault);
        }

        private void OnFinishedDefault(ModbusRequest request)
        {
        }
    }
}
