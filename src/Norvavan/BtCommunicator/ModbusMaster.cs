/*
 * The one Modbus master of the program: RTU frames with CRC-16, over TCP (IpSelection 1) or a
 * serial port, function 3 (read holding registers) and 16 (write multiple registers), one exchange
 * at a time. A failed exchange returns null or false; no exception leaves it.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using App.Connections;
using App.Protocol;

namespace Norvavan.BtCommunicator
{
    public class ModbusMaster
    {
        private const int MaxReadCount = 125;
        private const int MaxWriteCount = 123;
        private readonly object exchangeLock = new object();
        private readonly ConnectionSettings settings;
        private TcpClient tcpClient;
        private SerialPort serialPort;
        private Stream stream;

        public int Timeout = 1000;

        public ModbusMaster(ConnectionSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Reads count holding registers from start (function 3); null when the exchange fails.
        /// </summary>
        public ushort[] ReadHoldingRegisters(ushort start, int count)
        {
            ushort[] values = new ushort[count];
            for (int done = 0; done < count; done += MaxReadCount)
            {
                int n = Math.Min(MaxReadCount, count - done);
                byte[] reply = Exchange(new byte[] { 3, (byte)((start + done) >> 8), (byte)(start + done), (byte)(n >> 8), (byte)n });
                if (reply == null || reply[2] != 2 * n) return null;
                for (int i = 0; i < n; i++)
                    values[done + i] = (ushort)(reply[3 + 2 * i] << 8 | reply[4 + 2 * i]);
            }
            return values;
        }

        /// <summary>
        /// Writes values from start (function 16); false when the exchange fails.
        /// </summary>
        public bool WriteMultipleRegisters(ushort start, ushort[] values)
        {
            for (int done = 0; done < values.Length; done += MaxWriteCount)
            {
                int n = Math.Min(MaxWriteCount, values.Length - done);
                byte[] pdu = new byte[6 + 2 * n];
                pdu[0] = 16;
                pdu[1] = (byte)((start + done) >> 8);
                pdu[2] = (byte)(start + done);
                pdu[4] = (byte)n;
                pdu[5] = (byte)(2 * n);
                for (int i = 0; i < n; i++)
                {
                    pdu[6 + 2 * i] = (byte)(values[done + i] >> 8);
                    pdu[7 + 2 * i] = (byte)values[done + i];
                }
                if (Exchange(pdu) == null) return false;
            }
            return true;
        }

        public void Close()
        {
            lock (exchangeLock)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Sends one request (unit id, pdu, CRC) and returns the whole reply frame, or null.
        /// </summary>
        private byte[] Exchange(byte[] pdu)
        {
            lock (exchangeLock)
            {
                try
                {
                    Connect();
                    byte[] frame = new byte[pdu.Length + 3];
                    frame[0] = settings.DeviceOrder;
                    Array.Copy(pdu, 0, frame, 1, pdu.Length);
                    AppendCrc(frame);
                    stream.Write(frame, 0, frame.Length);

                    byte[] head = ReadExactly(3);
                    int rest = (head[1] & 0x80) != 0 ? 2 : head[1] == 3 ? head[2] + 2 : 5;
                    byte[] reply = new byte[3 + rest];
                    Array.Copy(head, reply, 3);
                    Array.Copy(ReadExactly(rest), 0, reply, 3, rest);
                    if (Crc(reply, reply.Length - 2) != (reply[reply.Length - 2] | reply[reply.Length - 1] << 8))
                        throw new ProtocolException("CRC");
                    if (reply[0] != frame[0] || reply[1] != pdu[0])
                        throw new ProtocolException("exception reply");
                    return reply;
                }
                catch (Exception)
                {
                    // A lost or garbled exchange leaves the stream out of step: start again on the next call.
                    Disconnect();
                    return null;
                }
            }
        }

        private void Connect()
        {
            if (stream != null) return;
            if (settings.IpSelection == 1)
            {
                tcpClient = new TcpClient();
                IAsyncResult pending = tcpClient.BeginConnect(settings.IpAddress, settings.Port, null, null);
                if (!pending.AsyncWaitHandle.WaitOne(Timeout)) throw new ProtocolException("connect");
                tcpClient.EndConnect(pending);
                stream = tcpClient.GetStream();
            }
            else
            {
                serialPort = new SerialPort(settings.ComAddress, settings.BaudRate);
                serialPort.Open();
                stream = serialPort.BaseStream;
            }
            stream.ReadTimeout = Timeout;
            stream.WriteTimeout = Timeout;
        }

        private void Disconnect()
        {
            if (tcpClient != null) tcpClient.Close();
            if (serialPort != null) serialPort.Close();
            tcpClient = null;
            serialPort = null;
            stream = null;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new ProtocolException("closed");
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Modbus CRC-16 (polynomial 0xA001, start 0xFFFF) of the first length bytes.
        /// </summary>
        public static int Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }

        /// <summary>
        /// Fills the last two bytes of frame with the CRC of the bytes before them, low byte first.
        /// </summary>
        public static void AppendCrc(byte[] frame)
        {
            int crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }
    }
}
