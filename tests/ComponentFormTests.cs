/*
 * Drives ComponentForm against a simulated type 0 device and checks what each tab shows and
 * writes, then calls a few of its scaling and register helpers directly. Private fields and
 * methods are reached by reflection through Get, Set and Call, so these tests depend on those
 * exact member names. Run shows the window, selects a tab, waits until the device has answered,
 * runs the check and then tears the window down. The helper tests instead build a form aimed at
 * port 1 on the loopback address and never show it. Expected values are recomputed from the stub's
 * Model with the same rounding the registers apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using App.Connections;
using App.DeviceSetup;
using App.Modbus;
using App.Ui2;
using Components;
using DeviceSimulator;
using Xunit;

namespace Seldazo_PC.Tests
{
    public class ComponentFormTests
    {
        /// <summary>
        /// Looks up display text by its number, so expected label texts follow whatever the table
        /// holds instead of being spelt out here.
        /// </summary>
        private static string Key(int n)
        {
            return LicenseGuard.StringTable.Get(n);
        }

        /// <summary>
        /// Reads a private instance field by name; a misspelt name makes GetField return null and
        /// the call then throws NullReferenceException.
        /// </summary>
        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        /// <summary>
        /// Invokes a private instance method; the caller casts the boxed return value, and an
        /// exception thrown inside the method arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Opens the window against a type 0 stub on tab page `tab`, runs check, and stops the loop.</summary>
        private static void Run(int tab, Action<ComponentForm, StubDevice> check)
        {
            using (StubDevice stub = new StubDevice(0))
            {
                ComponentForm form = new ComponentForm(stub.Settings);
                try
                {
                    form.Show();
                    Get<TabControl>(form, "haf").SelectedIndex = tab;
                    // Every check starts only after the window's loop has had an answer from the
                    // stub; if it never answers, the test fails here rather than inside the check.
                    Assert.True(StubDevice.WaitFor(() => Get<bool>(form, "deviceAnswered")));
                    check(form, stub);
                }
                finally
                {
                    // WaitFor on a condition that never holds serves only as a 700 ms pause
                    // between clearing deviceAnswered and disposing the window.
                    Set(form, "deviceAnswered", false);
                    StubDevice.WaitFor(() => false, 700);
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Reproduces a signed 16-bit register word: the value is rounded, kept as a short and
        /// returned as the raw word, so -12.6 becomes -13 and then 65523, and casting back with
        /// (short) gives -13 again.
        /// </summary>
        private static ushort Raw(double value)
        {
            return (ushort)(short)Math.Round(value);
        }

        [Fact]
        public void WaveformTabTracesTheModelsSamples()
        {
            Run(0, (form, stub) =>
            {
                // Expected L1 voltage sample 5 after the round trip through a tenths word, e.g. a
                // sample of 123.46 becomes 1235 and reads back as 123.5.
                double expected = (short)Raw(stub.Device.Model.Sample(true, 0, 5, 64) * 10) / 10d;
                // Also waits for the first phase's point array, so the trace has been built from
                // the samples and not only stored.
                Assert.True(StubDevice.WaitFor(() => Get<double[,]>(form, "voltageWaveform")[0, 5] == expected && Get<Point[][]>(form, "voltageWaveformPoints")[0] != null));
                // L3 current sample 9 in thousandths, so 1.23456 becomes 1235 and reads back as
                // 1.235.
                double current = (short)Raw(stub.Device.Model.Sample(false, 2, 9, 64) * 1000) / 1000d;
                Assert.True(StubDevice.WaitFor(() => Get<double[,]>(form, "currentWaveform")[2, 9] == current));
                // the axis holds the largest sample of the visible phases
                Assert.True(Get<double[]>(form, "voltageWaveformBounds")[0] >= Math.Abs(expected));
            });
        }

        [Fact]
        public void HarmonicsTabShowsValuesPercentsAndTheChosenRow()
        {
            Run(1, (form, stub) =>
            {
                Label fundamentalL1 = Get<Label>(form, "gxj"), thirdL1 = Get<Label>(form, "gxg");
                // Label texts are a string-table prefix followed by the value and are compared as
                // whole strings.
                Assert.True(StubDevice.WaitFor(() => fundamentalL1.Text == Key(71008) + "230"));
                int writer = 0;
                // Records which thread last changed the label, for the thread check after the
                // switch.
                thirdL1.TextChanged += (sender, e) => writer = System.Threading.Thread.CurrentThread.ManagedThreadId;
                // Checking gsd switches the labels to the Key(71024) form; the third row of L1
                // must then show 2 and gxi 0.1.
                Get<CheckBox>(form, "gsd").Checked = true;
                Assert.True(StubDevice.WaitFor(() => thirdL1.Text == Key(71024) + "2"));
                // The loop writes the labels on the window's thread.
                Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, writer);
                Assert.Equal(Key(71024) + "0.1", Get<Label>(form, "gxi").Text);
                // A jump from row 0 to row 3 leaves row 3 alone grey.
                StubDevice.Click(thirdL1);
                // Both conditions must hold together: the clicked label is grey and its parent
                // holds exactly three grey labels, while gvf stays white.
                Assert.True(StubDevice.WaitFor(() => thirdL1.BackColor == Color.LightGray
                    && thirdL1.Parent.Controls.OfType<Label>().Count(l => l.BackColor == Color.LightGray) == 3));
                Assert.Equal(Color.White, Get<Label>(form, "gvf").BackColor);
            });
        }

        [Fact]
        public void MeasurementsTabDrivesTheMeterInEachMode()
        {
            Run(2, (form, stub) =>
            {
                Model m = stub.Device.Model;
                Gauges.DialGauge dial = Get<Gauges.DialGauge>(form, "hae");
                // Default mode: the dial shows 230 on a scale of 300.
                Assert.True(StubDevice.WaitFor(() => dial.Value == 230f && dial.MaxValue == 300f));
                Assert.Equal(Key(13194), Get<Label>(form, "gzf").Text);
                // The power factor text is the thousandths word converted back, e.g. 0.8567
                // becomes 857 and is shown as 0.857.
                Assert.Equal((Raw(m.PowerFactor(0) * 1000) / 1000d).ToString(), Get<string>(form, "powerFactorL1Text"));

                // Checking hip moves the dial to the L1 line voltage in tenths and widens its
                // scale to 500.
                Get<CheckBox>(form, "hip").Checked = true;
                float line = (float)(Raw(m.LineVoltage(0) * 10) / 10d);
                Assert.True(StubDevice.WaitFor(() => dial.Value == line && dial.MaxValue == 500f));
                Assert.Equal(Key(36190), Get<Label>(form, "gyv").Text);

                // Selecting gzl shows the L1 active power rounded to whole units on a scale
                // starting at -1600, and gyx must share the dial's maximum.
                Get<RadioButton>(form, "gzl").Checked = true;
                Assert.True(StubDevice.WaitFor(() => dial.Value == Raw(m.ActivePower(0)) && dial.MinValue == -1600f));
                Assert.Equal(dial.MaxValue, Get<Gauges.DialGauge>(form, "gyx").MaxValue);
            });
        }

        [Fact]
        public void BarsTabTakesCosPhiInThousandths()
        {
            Run(3, (form, stub) =>
            {
                // Multiplies the thousandths word by the float 0.001f, because barL2Value is
                // compared with == and a division by 1000 could differ in its last bits.
                double cosPhi = Raw(stub.Device.Model.CosPhi(1) * 1000) * 0.001f;
                Assert.True(StubDevice.WaitFor(() => Get<double>(form, "barL2Value") == cosPhi));
                Assert.InRange(Get<double>(form, "barL2Value"), Get<double>(form, "barL2Min"), Get<double>(form, "barL2Max"));
            });
        }

        [Fact]
        public void EnergyTabReadsCountersAndWritesTheFlags()
        {
            Run(4, (form, stub) =>
            {
                Model m = stub.Device.Model;
                CheckBox first = Get<CheckBox>(form, "hih"), second = Get<CheckBox>(form, "hie");
                // The flags are read before any write: hih enabled and checked, hie clear.
                Assert.True(StubDevice.WaitFor(() => first.Enabled && first.Checked && !second.Checked));
                // hig shows the model's running hours truncated to a whole number.
                Assert.Equal(((long)m.Hours).ToString(), Get<Label>(form, "hig").Text);
                int[] hus = Get<int[]>(form, "hus");
                // hus[23..25] hold the L1 active counter as three words; hxp joins them into W·s,
                // and dividing by 3.6e6 (W·s in one kWh) gives kWh.
                double activeL1 = (long)Call(form, "hxp", hus[23], hus[24], hus[25]) / 3.6e6;
                // The range allows 0.01 kWh below the model's value but only 0.001 above it.
                Assert.InRange(activeL1, m.Energy(0, 0) - 0.01, m.Energy(0, 0) + 0.001);

                // Checking hie must reach the device as 1 in the second flag word and clear
                // flagsWritePending; the 600 ms pause then lets later reads run, and the box must
                // still be checked after them.
                second.Checked = true;
                Assert.True(StubDevice.WaitFor(() => stub.Device.Registers[Device.T0Flags + 1] == 1 && !Get<bool>(form, "flagsWritePending")));
                StubDevice.WaitFor(() => false, 600);
                Assert.True(second.Checked);
            });
        }

        [Fact]
        public void DeviceInformationTabShowsTheRecordAndStorage()
        {
            Run(5, (form, stub) =>
            {
                // hfx turning non-empty shows the device record has been read, so the other labels
                // are compared at once.
                Assert.True(StubDevice.WaitFor(() => Get<Label>(form, "hfx").Text != ""));
                Assert.Equal("100", Get<Label>(form, "gyd").Text);
                Assert.Equal("9600", Get<Label>(form, "hfp").Text);
                Assert.Equal(Key(990052), Get<Label>(form, "hfn").Text);
                Assert.Equal(Key(168074), Get<Label>(form, "hfk").Text);
                Assert.Equal(Key(168144), Get<Label>(form, "hfy").Text);
                ushort[] r = stub.Device.Registers;
                // The registers hold the year minus 2000 in 4010 and month, day, hour, minute and
                // second in 4011 to 4015, so 31 there means 2031.
                Assert.Equal(new DateTime(r[4010] + 2000, r[4011], r[4012], r[4013], r[4014], r[4015]), Get<DeviceSettings.DeviceTimestamp>(form, "deviceInfo").Timestamp);
            });
        }

        [Fact]
        public void MonitoringTabFillsBothBlocksOfTheGrid()
        {
            Run(6, (form, stub) =>
            {
                DataGridView grid = Get<DataGridView>(form, "hfc");
                // Expected L2 voltage in row 1, column 3: the model value times 0.97, narrowed to
                // float and rounded to two places; Equals matches only if the cell holds a boxed
                // double of that value.
                double voltageL2 = Math.Round((float)(stub.Device.Model.Voltage[1] * 0.97), 2);
                // The loop fills the grid row by row: wait for its first and its last cell.
                Assert.True(StubDevice.WaitFor(() => voltageL2.Equals(grid.Rows[1].Cells[3].Value) && i.ItemNames.SingleItemChannelNames[3].Equals(grid.Rows[12].Cells[1].Value)));
                // The name columns take fixed entries from i.ItemNames, and row 11, column 1 stays
                // empty.
                Assert.Equal(i.ItemNames.ChannelNames[0], grid.Rows[1].Cells[0].Value);
                Assert.Equal(i.ItemNames.ChannelItemNames[3], grid.Rows[4].Cells[1].Value);
                // Row 8, column 9 takes the frequency times 1.03 with the same float rounding.
                Assert.Equal(Math.Round((float)(stub.Device.Model.Frequency * 1.03), 2), grid.Rows[8].Cells[9].Value);
                Assert.Null(grid.Rows[11].Cells[1].Value);
                Assert.Equal(i.ItemNames.SingleItemChannelNames[3], grid.Rows[12].Cells[1].Value);
                // Several passes while the window paints each change at once: the loop's writes must not end it, so it takes a new value.
                for (var watch = System.Diagnostics.Stopwatch.StartNew(); watch.ElapsedMilliseconds < 5000; ) Application.DoEvents();
                // Raising L2 by 10 after five seconds of pumping shows the loop is still updating
                // the grid.
                stub.Device.Model.Voltage[1] += 10;
                double raised = Math.Round((float)(stub.Device.Model.Voltage[1] * 0.97), 2);
                Assert.True(StubDevice.WaitFor(() => raised.Equals(grid.Rows[1].Cells[3].Value)));
            });
        }

        [Fact]
        public void RelayTabShowsAlarmStatesAndWritesARelay()
        {
            Run(7, (form, stub) =>
            {
                DataGridView alarms = Get<DataGridView>(form, "hgl");
                Image[] images = Get<Image[]>(form, "alarmImages");
                // unit 1: enable [1] = 0x1FF, events [1] = 5, [0] = 1; unit 2: enable [1] = 0xF0, events [1] = 0x30
                Assert.True(StubDevice.WaitFor(() => alarms.Rows[0].Cells[1].Value == images[3]));
                // The status cells take images from alarmImages by index; Assert.Same requires the
                // very same image object, not an equal picture.
                Assert.Same(images[2], alarms.Rows[1].Cells[1].Value);
                Assert.Same(images[3], alarms.Rows[9].Cells[1].Value);
                Assert.Same(images[0], alarms.Rows[0].Cells[2].Value);
                Assert.Same(images[2], alarms.Rows[6].Cells[2].Value);

                // A click on column 1 of row 0 starts a relay write; switching to tab 0 straight
                // after must not stop it, since relayWriteState still has to reach 2 with
                // relayWriteOk set and the device's second relay word set to 1.
                Call(form, "Relay_CellClick", null, new DataGridViewCellEventArgs(1, 0));
                Get<TabControl>(form, "haf").SelectedIndex = 0;
                Assert.NotNull(Get<Form>(form, "relayWaitForm"));
                Assert.True(StubDevice.WaitFor(() => Get<int>(form, "relayWriteState") == 2));
                Assert.True(Get<bool>(form, "relayWriteOk"));
                Assert.Equal(1, stub.Device.Registers[Device.T0Relays + 1]);
            });
        }

        [Fact]
        public void UnitFollowsTheFullScale()
        {
            // The form is aimed at port 1 on the loopback address and never shown, so only the
            // helpers run.
            using (ComponentForm form = new ComponentForm(new ConnectionSettings(1, null, "127.0.0.1", 1, 0, 1, 0)))
            {
                double[] v = { 0, 230.04, 4.2, 1234.56 };
                // ScaleToUnit rewrites the array in place for a full scale of 300, e.g. 230.04
                // becomes 230 and 1234.56 becomes 1234.6.
                Call(form, "ScaleToUnit", v, 300d);
                Assert.Equal(new[] { 0, 230, 4.2, 1234.6 }, v);
                // ScaleValues returns the unit index first and then the three values in that unit,
                // rounded to fit: with unit 1, 875 becomes 0.875 and is kept as 0.9; with unit 2,
                // 12345678 becomes 12.345678 and is kept as 12.35.
                Assert.Equal(new[] { 0, 0.123, 1, 5 }, (double[])Call(form, "ScaleValues", 0.1234, 1d, 5d, 6d));
                Assert.Equal(new[] { 1, 0.9, 12.3, 160 }, (double[])Call(form, "ScaleValues", 875d, 12345.6, 160000d, 160000d));
                Assert.Equal(new[] { 2, 12.35, 1, 0 }, (double[])Call(form, "ScaleValues", 12345678d, 1e6, 0d, 5e7));
                Label label = new Label();
                // ShowUnit with 1 puts Key(990041) in front of the unit text; with 0 the unit text
                // stands alone.
                Call(form, "ShowUnit", 1d, Key(35940), label);
                Assert.Equal(Key(990041) + Key(35940), label.Text);
                Call(form, "ShowUnit", 0d, Key(35940), label);
                Assert.Equal(Key(35940), label.Text);
            }
        }

        [Fact]
        public void RegisterJoinsAndSnapshots()
        {
            using (ComponentForm form = new ComponentForm(new ConnectionSettings(1, null, "127.0.0.1", 1, 0, 1, 0)))
            {
                // 1234.5 kWh in W s over three words; only the low 16 bits of each word count
                Assert.Equal(1234.5, (long)Call(form, "hxp", 1, 2277, 7232) / 3.6e6, 6);
                // Words of -1 and 0x1FFFF still give 2^48 - 1, so bits above the low 16 of each
                // word are dropped and the result is never negative.
                Assert.Equal(0xFFFFFFFFFFFFL, (long)Call(form, "hxp", -1, 0x1FFFF, 0xFFFF));
            }
            // SameAs(null) is false and a fresh record differs; after CopyFrom the two match, and
            // changing the original afterwards must make them differ again, which requires the
            // copy not to share the original's arrays.
            w.StatusRecord status = new w.StatusRecord { AlarmRelayEnableBits = new[] { 1, 2 }, AlarmEventBits = new[] { 3, 4 } }, copy = new w.StatusRecord();
            Assert.False(status.SameAs(null));
            Assert.False(status.SameAs(copy));
            copy.CopyFrom(status);
            Assert.True(status.SameAs(copy));
            status.AlarmEventBits[1] = 5;
            Assert.False(status.SameAs(copy));

            // RelayPair compares against the values last marked shown: the same six values after
            // MarkShown give IsShown, while a changed second value does not.
            RelayConfig.RelayPair relays = new RelayConfig.RelayPair();
            relays.Load(new[] { 1, 0, 0, 2, 1, 1 });
            Assert.False(relays.IsShown());
            relays.MarkShown();
            relays.Load(new[] { 1, 0, 0, 2, 1, 1 });
            Assert.True(relays.IsShown());
            relays.Load(new[] { 1, 1, 0, 2, 1, 1 });
            Assert.False(relays.IsShown());
            Assert.Equal(new[] { 1, 1 }, new[] { relays.Relay1.Position, relays.Relay2.AccessStatus });
        }

        [Fact]
        public void GateOpensWhenTheDeviceAnswers()
        {
            // Binding port 0 lets the system choose a free port; stopping the listener leaves
            // nobody listening there, so the window first polls a closed port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ComponentForm form = new ComponentForm(new ConnectionSettings(1, null, "127.0.0.1", port, 0, 1, 0));
            Device device = new Device(0);
            try
            {
                form.Show();
                // For 1.5 s with no device, deviceAnswered stays false and huq[31] stays 0.
                StubDevice.WaitFor(() => false, 1500);
                Assert.False(Get<bool>(form, "deviceAnswered"));
                Assert.Equal(0, Get<int[]>(form, "huq")[31]);
                // Once the simulated device listens on that port, deviceAnswered must turn true
                // and huq[31] must reach 500.
                device.Start(port);
                Assert.True(StubDevice.WaitFor(() => Get<bool>(form, "deviceAnswered")));
                Assert.True(StubDevice.WaitFor(() => Get<int[]>(form, "huq")[31] == 500));
            }
            finally
            {
                Set(form, "deviceAnswered", false);
                StubDevice.WaitFor(() => false, 700);
                form.Dispose();
                device.Stop();
            }
        }

        /// <summary>
        /// Pumps messages until condition holds while a helper thread ends every message box that
        /// opens (boxes opened from a callback here block timers and callbacks of this thread).
        /// </summary>
        private static List<string> PumpClosingMessageBoxes(Control control, Func<bool> condition)
        {
            // Boxes already answered are kept, so each one is handled once even though later
            // passes still see it until it closes.
            List<Form> boxes = new List<Form>();
            bool done = false;
            System.Threading.Thread closer = new System.Threading.Thread(() =>
            {
                while (!done)
                {
                    System.Threading.Thread.Sleep(100);
                    Form[] open;
                    try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; } // changed by the window's thread meanwhile
                    // Message boxes are recognised by a type name containing MessageBox, and
                    // setting DialogResult makes the modal loop close the box.
                    foreach (Form box in open.Where(f => f.GetType().Name.Contains("MessageBox")).Except(boxes).ToArray())
                    {
                        boxes.Add(box);
                        box.DialogResult = DialogResult.OK;
                        control.BeginInvoke(new MethodInvoker(() => { })); // wakes the box's loop
                    }
                }
            }) { IsBackground = true };
            closer.Start();
            // The calling thread pumps here while the closer runs; done is then set, and Join
            // waits for the closer's last pass before the list is read.
            StubDevice.WaitFor(condition);
            done = true;
            closer.Join();
            // Captions are read from the Text of each box that was answered.
            return boxes.Select(box => box.Text).ToList();
        }

        [Fact]
        public void ClockSetReachesTheDeviceAndItsInformationTab()
        {
            Run(5, (form, stub) =>
            {
                DateSelectionForm dialog = new DateSelectionForm(form);
                dialog.Show();
                Get<DateTimePicker>(dialog, "dateTimePicker1").Value = new DateTime(2031, 2, 3, 4, 5, 6);
                // SetButton_Click is posted rather than called, so it runs inside the pump below,
                // where the helper thread can close any message box it opens.
                dialog.BeginInvoke(new MethodInvoker(() => Call(dialog, "SetButton_Click", null, EventArgs.Empty)));
                List<string> captions = PumpClosingMessageBoxes(form, () => dialog.IsDisposed);
                // Exactly one message box opened, and the dialog closed itself afterwards.
                Assert.Single(captions);
                Assert.True(dialog.IsDisposed);
                // The six clock words hold the year minus 2000 and then month, day, hour, minute
                // and second: 31, 2, 3, 4, 5, 6.
                Assert.Equal(new ushort[] { 31, 2, 3, 4, 5, 6 }, stub.Device.Registers.Skip(Device.T0Clock).Take(6));
                // The window's deviceInfo picks up the new time on a later read of the device.
                Assert.True(StubDevice.WaitFor(() => Get<DeviceSettings.DeviceTimestamp>(form, "deviceInfo").Timestamp == new DateTime(2031, 2, 3, 4, 5, 6)));
            });
        }

        [Fact]
        public void DeviceSetupReadsTheOptionsThroughTheQueue()
        {
            Run(0, (form, stub) =>
            {
                // Options[1] is set before the setup form opens, so the form's read sees 1 and the
                // second combo box must show index 1.
                stub.Device.Options[1] = 1;
                DeviceSetupForm setup = new DeviceSetupForm(1);
                setup.Show();
                Panel panel = Get<Panel>(setup, "mainPanel");
                // mainPanel is enabled once the options have been read.
                Assert.True(StubDevice.WaitFor(() => panel.Enabled));
                Assert.Equal(new[] { 1, 1 }, new[] { Get<ComboBox>(setup, "firstOptionComboBox").SelectedIndex, Get<ComboBox>(setup, "secondOptionComboBox").SelectedIndex });
                setup.Close();
            });
        }

        [Fact]
        public void ExecuteKeepsTheOrderAndFinishesEachRequestOnce()
        {
            Run(0, (form, stub) =>
            {
                List<int> finished = new List<int>();
                // Writes 11 and then 22 to register 40100, each followed by a read of the same
                // register.
                ModbusRequest[] requests =
                {
                    new ModbusRequest(16, 40100, 1, new ushort[] { 11 }), new ModbusRequest(3, 40100, 1, new ushort[1]),
                    new ModbusRequest(16, 40100, 1, new ushort[] { 22 }), new ModbusRequest(3, 40100, 1, new ushort[1])
                };
                for (int n = 0; n < requests.Length; n++)
                {
                    // index is copied on each pass, so each handler records its own request number
                    // and not the final value of n.
                    int index = n;
                    requests[n].Finished += r => finished.Add(index);
                    ComponentForm.Execute(0, requests[n]);
                }
                Assert.True(StubDevice.WaitFor(() => finished.Count == 4));
                // The extra 500 ms gives any second Finished event time to arrive, which would
                // make finished longer than four.
                StubDevice.WaitFor(() => false, 500);
                Assert.Equal(new[] { 0, 1, 2, 3 }, finished);
                Assert.True(requests.All(r => r.Success && r.Completed));
                // Each read must return the value written just before it, which holds only if the
                // requests ran in the order they were queued.
                Assert.Equal(new ushort[] { 11, 22 }, new[] { requests[1].Values[0], requests[3].Values[0] });
            });
        }
    }
}
