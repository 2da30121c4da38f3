/*
 * DeviceSimulator: the stand-in for the measuring devices, which are not here. It is not the
 * device's firmware: it answers the program's Modbus RTU frames over TCP on 127.0.0.1, holds 65536
 * holding registers, stores every write, runs the command handshakes, and fills the registers that
 * each device type's window reads from a small three-phase model (Model.cs).
 * Usage: DeviceSimulator <deviceType> <port>
 */
using System;

namespace DeviceSimulator
{
    static class Program
    {
        static void Main(string[] args)
        {
            Device device = new Device(int.Parse(args[0]));
            Console.WriteLine("DeviceSimulator: type " + args[0] + " on 127.0.0.1:" + args[1]);
            device.Serve(int.Parse(args[1]));
        }
    }
}
