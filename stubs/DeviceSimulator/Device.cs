/*
 * The simulated device: 65536 holding registers behind a Modbus RTU server on 127.0.0.1. Reads
 * refresh the model's registers of the device type first; writes are stored, and writes to a
 * command register start the handshake that DeviceSetupForm and CalibrationForm drive.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceSimulator
{
    public partial class Device
    {
        // DeviceSetupForm's handshake: id, command/status, id echo and the two option words.
        public const int SetupId = 32784, SetupCommand = 32785, SetupEcho = 32786, SetupOptions = 32787;
        // CalibrationForm's handshake (ap.DeviceLink): channel count, channel and item,
        // command/status, result block (channel, item, mode, two floats' halves), assignment of
        // channels 1 and 2.
        public const int CalChannelCount = 33000, CalChannel = 33001, CalItem = 33002, CalCommand = 33003,
            CalResult = 33004, CalAssignment = 33011;
        public const int ItemCount = 38, ModeCount = 4, ChannelCount = 2;
        private const int BusyPolls = 2;

        public readonly ushort[] Registers = new ushort[65536];
        public readonly Model Model = new Model();
        public readonly int DeviceType;
        public ushort DeviceId = 1;
        public readonly ushort[] Options = { 1, 0 };
        /// <summary>Setting of each channel (1..) and item: mode, then the two floats' halves.</summary>
        public readonly ushort[,,] Settings = new ushort[ChannelCount + 1, ItemCount, 5];

        private readonly object registerLock = new object();
        private TcpListener listener;
        private int setupPolls, calibrationPolls;

        public Device(int deviceType)
        {
            DeviceType = deviceType;
            Registers[CalChannelCount] = ChannelCount;
            for (int c = 1; c <= ChannelCount; c++)
                for (int item = 0; item < ItemCount; item++)
                {
                    byte[] first = BitConverter.GetBytes(c * 100 + item + 0.5f), second = BitConverter.GetBytes(item * 0.25f);
                    Settings[c, item, 0] = (ushort)(item % ModeCount);
                    Settings[c, item, 1] = BitConverter.ToUInt16(first, 2);
                    Settings[c, item, 2] = BitConverter.ToUInt16(first, 0);
                    Settings[c, item, 3] = BitConverter.ToUInt16(second, 2);
                    Settings[c, item, 4] = BitConverter.ToUInt16(second, 0);
                }
            Registers[CalAssignment] = 3;
            Registers[CalAssignment + 1] = Settings[1, 3, 0];
            Registers[CalAssignment + 2] = 5;
            Registers[CalAssignment + 3] = Settings[2, 5, 0];
        }

        /// <summary>Listens on 127.0.0.1:port (0: any free port) in the background; returns the port.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>Listens on 127.0.0.1:port until the process ends.</summary>
        public void Serve(int port)
        {
            Start(port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => ServeClient(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void ServeClient(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] head = ReadExactly(stream, 7);
                        byte[] frame = head;
                        if (head[1] == 16)
                            frame = Concat(head, ReadExactly(stream, head[6] + 2));
                        else
                            frame = Concat(head, ReadExactly(stream, 1));
                        if (Crc(frame, frame.Length - 2) != (frame[frame.Length - 2] | frame[frame.Length - 1] << 8))
                            continue;
                        byte[] reply = Answer(frame);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>The reply frame (with CRC) to one request frame.</summary>
        public byte[] Answer(byte[] frame)
        {
            int start = frame[2] << 8 | frame[3], count = frame[4] << 8 | frame[5];
            byte[] reply;
            lock (registerLock)
            {
                if (frame[1] == 3 && count >= 1 && count <= 125 && start + count <= 65536)
                {
                    Refresh();
                    if (start <= SetupCommand && SetupCommand < start + count) Poll(ref setupPolls, SetupCommand, RunSetupCommand);
                    if (start <= CalCommand && CalCommand < start + count) Poll(ref calibrationPolls, CalCommand, RunCalibrationCommand);
                    reply = new byte[5 + 2 * count];
                    reply[2] = (byte)(2 * count);
                    for (int i = 0; i < count; i++)
                    {
                        reply[3 + 2 * i] = (byte)(Registers[start + i] >> 8);
                        reply[4 + 2 * i] = (byte)Registers[start + i];
                    }
                }
                else if (frame[1] == 16 && count >= 1 && count <= 123 && start + count <= 65536)
                {
                    for (int i = 0; i < count; i++)
                        Registers[start + i] = (ushort)(frame[7 + 2 * i] << 8 | frame[8 + 2 * i]);
                    if (start <= SetupCommand && SetupCommand < start + count) setupPolls = BusyPolls;
                    if (start <= CalCommand && CalCommand < start + count) calibrationPolls = BusyPolls;
                    reply = new byte[8];
                    Array.Copy(frame, 2, reply, 2, 4);
                }
                else
                {
                    reply = new byte[] { 0, (byte)(frame[1] | 0x80), frame[1] == 3 || frame[1] == 16 ? (byte)2 : (byte)1, 0, 0 };
                }
            }
            reply[0] = frame[0];
            if (reply[1] == 0) reply[1] = frame[1];
            int crc = Crc(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);
            return reply;
        }

        /// <summary>
        /// A command register reads back as the command written (busy) until the BusyPolls-th read;
        /// then the command runs and the register holds its final status.
        /// </summary>
        private void Poll(ref int polls, int address, Func<int, ushort> run)
        {
            if (polls > 0 && --polls == 0)
                Registers[address] = run(Registers[address]);
        }

        private ushort RunSetupCommand(int command)
        {
            if (Registers[SetupId] != DeviceId) return 5;
            if (command == 1)
            {
                Registers[SetupEcho] = DeviceId;
                Array.Copy(Options, 0, Registers, SetupOptions, 2);
                return 4;
            }
            if (command == 3)
            {
                Array.Copy(Registers, SetupOptions, Options, 0, 2);
                return 6;
            }
            return 5;
        }

        private ushort RunCalibrationCommand(int command)
        {
            int channel = Registers[CalChannel], item = Registers[CalItem];
            if (channel < 1 || channel > ChannelCount || item >= ItemCount) return 5;
            if (command == 1)
            {
                Registers[CalResult] = (ushort)channel;
                Registers[CalResult + 1] = (ushort)item;
                for (int i = 0; i < 5; i++) Registers[CalResult + 2 + i] = Settings[channel, item, i];
                return 4;
            }
            if (command == 3)
            {
                if (Registers[CalResult + 2] >= ModeCount) return 5;
                for (int i = 0; i < 5; i++) Settings[channel, item, i] = Registers[CalResult + 2 + i];
                Registers[CalAssignment + 2 * (channel - 1)] = (ushort)item;
                Registers[CalAssignment + 2 * (channel - 1) + 1] = Settings[channel, item, 0];
                return 6;
            }
            return 5;
        }

        /// <summary>Writes the model into the registers that the window of this device type reads.</summary>
        private void Refresh()
        {
            switch (DeviceType)
            {
                case 0: FillType0(); break;
                case 1: FillType1(); break;
                case 2: FillType2(); break;
                case 3: FillType3(); break;
            }
        }

        partial void FillType0();
        partial void FillType1();
        partial void FillType2();
        partial void FillType3();

        /// <summary>Stores value as a 32-bit number at address (high word first).</summary>
        public void Put32(int address, long value)
        {
            Registers[address] = (ushort)(value >> 16);
            Registers[address + 1] = (ushort)value;
        }

        /// <summary>Stores kWh as a 48-bit count of watt-seconds at address (high word first).</summary>
        public void PutEnergy(int address, double kWh)
        {
            long wattSeconds = (long)Math.Round(kWh * 3.6e6);
            Registers[address] = (ushort)(wattSeconds >> 32);
            Put32(address + 1, wattSeconds);
        }

        /// <summary>
        /// The measurement block of device types 0 and 1 at register 0: per phase U (0.1 V), I (mA),
        /// P, Q, S, PF and cos phi (thousandths), the total PF and cos phi, and the frequency (0.1 Hz).
        /// </summary>
        private void PutMeasurements()
        {
            for (int p = 0; p < 3; p++)
            {
                Registers[3 + p] = Word(Model.Voltage[p] * 10);
                Registers[6 + p] = Word(Model.Current[p] * 1000);
                Registers[9 + p] = Word(Model.ActivePower(p));
                Registers[12 + p] = Word(Model.ReactivePower(p));
                Registers[15 + p] = Word(Model.ApparentPower(p));
                Registers[18 + p] = Word(Model.PowerFactor(p) * 1000);
                Registers[22 + p] = Word(Model.CosPhi(p) * 1000);
            }
            Registers[21] = Word(Model.TotalPowerFactor * 1000);
            Registers[25] = Word(Model.TotalCosPhi * 1000);
            Registers[31] = Word(Model.Frequency * 10);
        }

        /// <summary>A signed value, rounded, as the 16-bit word that holds it.</summary>
        public static ushort Word(double value)
        {
            return (ushort)(short)Math.Round(value);
        }

        /// <summary>Stores a float as its two 16-bit halves at address (high half first).</summary>
        public void PutFloat(int address, float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            Registers[address] = BitConverter.ToUInt16(bytes, 2);
            Registers[address + 1] = BitConverter.ToUInt16(bytes, 0);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        private static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length + b.Length];
            a.CopyTo(result, 0);
            b.CopyTo(result, a.Length);
            return result;
        }

        private static int Crc(byte[] data, int length)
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
    }
}
