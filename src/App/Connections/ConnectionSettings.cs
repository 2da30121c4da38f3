/*
 * A plain holder for the parameters of one device connection: COM address and baud rate, IP
 * address and port, an IpSelection byte, device order and device type. No member checks or
 * converts its value.
 */
using System;

namespace App.Connections
{
    public class ConnectionSettings
    {
        /// <summary>
        /// Not set by the constructor; it stays 0 until assigned through Id.
        /// </summary>
        private int _id;
        private byte   _IpSelection;
        private String  _ComAddress;
        private String _IpAddress;
        private int   _Port;
        private int   _baudRate;
        private byte _deviceOrder;
        private int _deviceType;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public byte IpSelection
        {
            get { return _IpSelection; }
            set { _IpSelection = value; }
        }

        public string ComAddress
        {
            get { return _ComAddress; }
            set { _ComAddress = value; }
        }

        public string IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }

        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        public int BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        public byte DeviceOrder
        {
            get { return _deviceOrder; }
            set { _deviceOrder = value; }
        }

        public int DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        /// <summary>
        /// Stores every argument through its property unchanged. Both the serial and the network
        /// fields are kept whatever IpSelection holds.
        /// </summary>
        public ConnectionSettings(byte ipSelection,
            String comAddress,
            String ipAddress,
            int port,
            int baudRate,
            byte deviceOrder,
            int deviceType)
        {
            IpSelection = ipSelection;
            ComAddress = comAddress;
            IpAddress = ipAddress;
            Port = port;
            BaudRate = baudRate;
            DeviceOrder = deviceOrder;
            DeviceType = deviceType;
        }
    }
}
