using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using App.Connections;
using DeviceSimulator;

namespace Seldazo_PC.Tests
{
    /// <summary>
    /// A simulated device of one type on a free local port, and the settings that point the program at it.
    /// </summary>
    public sealed class StubDevice : IDisposable
    {
        public readonly Device Device;
        public readonly ConnectionSettings Settings;

        public StubDevice(int deviceType)
        {
            Device = new Device(deviceType);
            int port = Device.Start(0);
            Settings = new ConnectionSettings(1, null, "127.0.0.1", port, 0, 1, deviceType);
        }

        public void Dispose()
        {
            Device.Stop();
        }

        /// <summary>Pumps the form's messages until condition holds; false after timeoutMs.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Raises control's Click as a mouse click does.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
