/*
 * Blocking access to the calibration registers of the device through the program's Modbus master,
 * for CalibrationForm on the UI thread. The command register reads back as the status of the
 * command last written.
 */
using App.Connections;
using Norvavan.BtCommunicator;

namespace ap
{
    class DeviceLink
    {
        private const ushort ChannelCountRegister = 33000;
        private const ushort ChannelRegister = 33001;      // channel, then item
        private const ushort CommandRegister = 33003;      // command written, status read
        private const ushort ResultRegister = 33004;       // channel, item, mode, first float, second float
        private const ushort SettingRegister = 33006;      // mode and the floats' halves to write
        private const ushort AssignmentRegister = 33011;   // item and mode of channels 1 and 2

        private readonly ModbusMaster master;

        public DeviceLink(ConnectionSettings connectionSettings)
        {
            master = new ModbusMaster(connectionSettings);
        }

        /// <summary>Number of channels, 0 when the device does not answer.</summary>
        public int ReadChannelCount()
        {
            int[] values = Read(ChannelCountRegister, 1);
            return values == null ? 0 : values[0];
        }

        public bool WriteChannelItem(ushort channel, ushort item)
        {
            return master.WriteMultipleRegisters(ChannelRegister, new ushort[] { channel, item });
        }

        public bool WriteCommand(ushort command)
        {
            return master.WriteMultipleRegisters(CommandRegister, new ushort[] { command });
        }

        /// <summary>Status of the last command, -1 when the exchange fails.</summary>
        public int ReadStatus()
        {
            int[] values = Read(CommandRegister, 1);
            return values == null ? -1 : values[0];
        }

        public int[] ReadResult()
        {
            return Read(ResultRegister, 7);
        }

        public int[] ReadAssignment()
        {
            return Read(AssignmentRegister, 4);
        }

        public bool WriteSettingWords(ushort mode, ushort firstHigh, ushort firstLow, ushort secondHigh, ushort secondLow)
        {
            return master.WriteMultipleRegisters(SettingRegister, new ushort[] { mode, firstHigh, firstLow, secondHigh, secondLow });
        }

        private int[] Read(ushort start, int count)
        {
            ushort[] values = master.ReadHoldingRegisters(start, count);
            return values == null ? null : System.Array.ConvertAll(values, v => (int)v);
        }
    }
}
