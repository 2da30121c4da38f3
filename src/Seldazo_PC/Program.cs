/*
 * Turns the command-line arguments into connection settings and starts the form that matches the
 * device type.
 */
using System;
using System.Windows.Forms;
using App.Connections;

namespace Seldazo_PC
{
    static class Program
    {
        /// <summary>
        /// Seldazo_PC.exe &lt;deviceType&gt; &lt;ipAddress&gt; &lt;port&gt; [deviceOrder] (TCP)
        /// or &lt;deviceType&gt; &lt;COMx&gt; &lt;baudRate&gt; [deviceOrder] (serial).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int deviceType = int.Parse(args[0]);
            // An address starting with COM (any case) or /dev/ selects serial; anything else is
            // taken as a TCP host.
            bool serial = args[1].StartsWith("COM", StringComparison.OrdinalIgnoreCase) || args[1].StartsWith("/dev/");
            // The third argument is the port for TCP and the baud rate for serial.
            int number = int.Parse(args[2]);
            byte deviceOrder = args.Length > 3 ? byte.Parse(args[3]) : (byte)1;
            // Selection 0 means serial and 1 TCP; the fields the other link uses get null or 0.
            ConnectionSettings settings = new ConnectionSettings((byte)(serial ? 0 : 1),
                serial ? args[1] : null, serial ? null : args[1], serial ? 0 : number, serial ? number : 0, deviceOrder, deviceType);

            Control.CheckForIllegalCrossThreadCalls = false;
            Application.EnableVisualStyles();
            // A device type outside 0 to 3 starts no form, so Main returns at once.
            switch (deviceType)
            {
                case 0: Application.Run(new Components.ComponentForm(settings)); break;
                case 1: Application.Run(new Dashboard2.MainForm(settings)); break;
                case 2: Application.Run(new Dashboard.DashboardForm(settings)); break;
                case 3: Application.Run(new Dashboard3.MainForm(settings)); break;
            }
        }
    }
}
