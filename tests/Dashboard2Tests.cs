/*
 * Runs Dashboard2.MainForm against the simulated device tab by tab, then checks its scaling,
 * register and gauge helpers on a form that is never shown. OnTab opens the window on the page
 * whose key comes from the string table, runs the check, and closes the window before the stub is
 * disposed. Unlike the ComponentForm tests, fields and methods are reached directly instead of by
 * reflection. Wait fails with its caller's line, so a timeout names the condition that never held.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Connections;
using Dashboard2;
using DeviceSimulator;
using LicenseGuard;
using Xunit;

namespace Seldazo_PC.Tests
{
    /// <summary>Dashboard2.MainForm (device type 1) against the stub device: one test per tab, then the rules.</summary>
    public class Dashboard2Tests
    {
        /// <summary>
        /// TabPages[string] looks a page up by its Name, so the string-table text must match a page
        /// name.
        /// </summary>
        private static void OnTab(int key, Action<MainForm, StubDevice> check)
        {
            using (var stub = new StubDevice(1))
            {
                var form = new MainForm(stub.Settings);
                try
                {
                    form.Show();
                    form.mainTabControl.SelectedTab = form.mainTabControl.TabPages[StringTable.Get(key)];
                    check(form, stub);
                }
                finally
                {
                    // Close comes first, and the using block then disposes the stub.
                    form.Close();
                }
            }
        }

        /// <summary>
        /// CallerLineNumber fills line with the caller's line, which goes into the failure message.
        /// </summary>
        private static void Wait(Func<bool> condition, [CallerLineNumber] int line = 0)
        {
            Assert.True(StubDevice.WaitFor(condition), "condition of line " + line);
        }

        [Fact]
        public void WaveformTabTracesTheStubSamplesOfTheCheckedPhases()
        {
            OnTab(121036, (form, stub) =>
            {
                Model model = stub.Device.Model;
                // Tolerances of 0.051 for voltage and 0.0006 for current allow for rounding to
                // about a tenth and a thousandth.
                Wait(() => Math.Abs(form.voltageWaveform[0, 10] - model.Sample(true, 0, 10, 128)) < 0.051
                    && Math.Abs(form.currentWaveform[2, 40] - model.Sample(false, 2, 40, 128)) < 0.0006);
                // peak is the largest absolute voltage sample over all three phases, and
                // voltageWaveformBounds[1] must equal it.
                double peak = 0;
                for (int p = 0; p < 3; p++)
                    for (int k = 0; k < 128; k++) peak = Math.Max(peak, Math.Abs(form.voltageWaveform[p, k]));
                Wait(() => Math.Abs(form.voltageWaveformBounds[1] - peak) < 1e-9);
                // Zooming to 20 and hiding L2 must drop L2's path and bring the bound below peak /
                // 1.9, while L3's path stays.
                form.voltageZoomBar.Value = 20;
                form.showVoltageL2Check.Checked = false;
                Wait(() => form.voltageWaveformPaths[1] == null && form.voltageWaveformBounds[1] < peak / 1.9);
                Assert.NotNull(form.voltageWaveformPaths[2]);
            });
        }

        [Fact]
        public void HarmonicsTabShowsTheStubValuesPercentagesAndTheSelectedRow()
        {
            OnTab(121078, (form, stub) =>
            {
                Model model = stub.Device.Model;
                string volts = StringTable.Get(71008), amperes = StringTable.Get(71016), percent = StringTable.Get(71024);
                // Header labels show the stub's L1 voltage and L2 current after the string-table
                // prefix: 230 and 4.2.
                Wait(() => form.voltageHeaderL1Label.Text == volts + "230" && form.currentHeaderL2Label.Text == amperes + "4.2");
                // Harmonic labels round voltage to one decimal and current to three.
                Wait(() => form.harmonicU2L2Label.Text == volts + Math.Round(model.Harmonic(true, 1, 3), 1));
                Wait(() => form.harmonicI4L3Label.Text == amperes + Math.Round(model.Harmonic(false, 2, 5), 3));
                // In percent mode row 0 of the L3 voltage shows 100 and row 2 of the L1 current
                // shows 10.
                form.percentValuesCheck.Checked = true;
                Wait(() => form.harmonicU0L3Label.Text == percent + "100" && form.harmonicI2L1Label.Text == percent + "10");
                // A jump from row 0 to row 5 leaves row 5 alone grey.
                StubDevice.Click(form.harmonicU5L3Label);
                // Exactly three labels in harmonicGrid turn grey, U5L1 among them, while I5L1 and
                // U4L1 stay white.
                Wait(() => form.harmonicU5L1Label.BackColor == Color.LightGray && form.harmonicGrid.Count(l => l.BackColor == Color.LightGray) == 3);
                Assert.Equal(Color.White, form.harmonicI5L1Label.BackColor);
                Assert.Equal(Color.White, form.harmonicU4L1Label.BackColor);
            });
        }

        [Fact]
        public void MeasurementTabMeterFollowsTheModeAndEachModeKeepsItsScale()
        {
            OnTab(31546, (form, stub) =>
            {
                Model model = stub.Device.Model;
                // Voltage mode first: the dial shows 230 on a 300 scale, and activePowerL1 already
                // holds the rounded model power.
                Wait(() => form.meterL1Dial.Value == 230f && form.voltageUnitLabel.Text == StringTable.Get(13194)
                    && form.activePowerL1 == Math.Round(model.ActivePower(0)));
                Assert.Equal(300f, form.meterL1Dial.MaxValue);
                // Current mode: the L3 dial shows 3.8 on a 6 scale.
                form.meterCurrentRadio.Checked = true;
                Wait(() => form.meterL3Dial.MaxValue == 6f && form.meterUnitL1Label.Text == StringTable.Get(36118));
                Wait(() => Math.Abs(form.meterL3Dial.Value - 3.8f) < 0.001f);
                // Active power mode: the dial shows the rounded power divided by 1000 on a scale
                // from -3 to 3.
                form.meterActivePowerRadio.Checked = true;
                Wait(() => form.meterL1Dial.MaxValue == 3f && form.meterUnitL1Label.Text == StringTable.Get(36124));
                Wait(() => Math.Abs(form.meterL1Dial.Value - Math.Round(model.ActivePower(0)) / 1000) < 0.001 && form.meterL1Dial.MinValue == -3f);
                // Back in current mode the scale returns to 0..6, so the power mode's -3 minimum
                // is not carried over.
                form.meterCurrentRadio.Checked = true;
                Wait(() => form.meterL1Dial.MaxValue == 6f && form.meterL1Dial.MinValue == 0f);
            });
        }

        [Fact]
        public void BarTabShowsCosPhiWithinItsBounds()
        {
            OnTab(73478, (form, stub) =>
            {
                // The bars hold cos phi within 0.001 of the model; L2's SinirDeger is 1 and its
                // AltSinirDeger is -1.
                Wait(() => Math.Abs(form.cosPhiL1Bar.Value - stub.Device.Model.CosPhi(0)) < 0.001);
                Assert.Equal(stub.Device.Model.CosPhi(2), form.cosPhiL3Bar.Value, 0.001);
                Assert.Equal(1d, form.cosPhiL2Bar.SinirDeger);
                Assert.Equal(-1d, form.cosPhiL2Bar.AltSinirDeger);
            });
        }

        [Fact]
        public void EnergyTabReadsTheStubCountersInKilowattHours()
        {
            OnTab(121114, (form, stub) =>
            {
                Model model = stub.Device.Model;
                // Joins the three energy words starting at index w, multiplies by both ratios and
                // divides by 3.6e6 to give kWh; index 2 is checked against Energy(0, -1), 17
                // against L2 active and 29 against L3 reactive.
                Func<int, double> kWh = w => form.CombineRegisters(form.energyRegisters[w], form.energyRegisters[w + 1], form.energyRegisters[w + 2])
                    * form.voltageRatio * form.currentRatio / 3.6e6;
                Wait(() => Math.Abs(model.Energy(0, -1) - kWh(2)) < 0.01 && Math.Abs(model.Energy(0, 1) - kWh(17)) < 0.01
                    && Math.Abs(model.Energy(1, 2) - kWh(29)) < 0.01);
            });
        }

        [Fact]
        public void SettingsTabShowsTheStubWordsAndTheModeName()
        {
            OnTab(30070, (form, stub) =>
            {
                // configValue1Text shows register 0 in tenths, so writing 57 to it below makes the
                // box read 5.7.
                Wait(() => form.configValue1Text.Text == "1.2" && form.configValue2Text.Text == "5" && form.configValue3Text.Text == form.deviceModes[2]);
                Assert.True(form.statusFlag);
                Assert.Equal(1u, form.counterValue1);
                Assert.Equal(2u, form.counterValue2);
                int writer = 0;
                form.configValue1Text.TextChanged += (sender, e) => writer = System.Threading.Thread.CurrentThread.ManagedThreadId;
                // Changing the stub's register directly shows that the box follows later reads and
                // not only the first one.
                stub.Device.Registers[0] = 57;
                Wait(() => form.configValue1Text.Text == "5.7");
                // The loop writes the box on the window's thread.
                Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, writer);
            });
        }

        [Fact]
        public void RatiosScaleThePowerValuesTheirUnitAndTheDialRange()
        {
            OnTab(31546, (form, stub) =>
            {
                double active = Math.Round(stub.Device.Model.ActivePower(0));
                // A voltage ratio of 100 scales the values: voltageL1 becomes 230 × 100 = 23000,
                // and the power dial reads active × 100 / 1000 on a 300 scale.
                form.voltageRatioUpDown.Value = 100;
                form.meterActivePowerRadio.Checked = true;
                Wait(() => form.meterL1Dial.MaxValue == 300f && form.activePowerUnitLabel.Text == StringTable.Get(35900));
                Wait(() => Math.Abs(form.meterL1Dial.Value - active * 100 / 1000) < 0.01 && form.voltageL1 == 230 * 100);
                // A current ratio of 50 on top sets the apparent power scale to 10 with its own
                // unit text.
                form.currentRatioUpDown.Value = 50;
                form.meterApparentPowerRadio.Checked = true;
                Wait(() => form.meterL1Dial.MaxValue == 10f && form.meterUnitL1Label.Text == StringTable.Get(36180));
                form.meterVoltageRadio.Checked = true;
                // Voltage mode now spans 300 × 100 = 30000.
                Wait(() => form.meterL1Dial.MaxValue == 30000f);
            });
        }

        /// <summary>
        /// Each row gives three inputs, the unit index expected for the largest of them and the
        /// three results, kept to at most five characters: 230.44 becomes 230.4, 4.01234 becomes
        /// 4.012 and 99.999 becomes 100.
        /// </summary>
        [Theory]
        [InlineData(230, 231, 229, 3, 230, 231, 229)]
        [InlineData(875, -1500, 2, 1, 0.875, -1.5, 0.002)]
        [InlineData(230.44, 4.01234, 99.999, 3, 230.4, 4.012, 100)]
        [InlineData(2.5e6, 0, -999999, 2, 2.5, 0, -1)]
        public void ValuesTakeTheUnitOfTheLargestAndFitFiveCharacters(double a, double b, double c, double unit, double a1, double b1, double c1)
        {
            using (var form = new MainForm(new ConnectionSettings(1, null, "127.0.0.1", 1, 0, 1, 1)))
            {
                Assert.Equal(new[] { unit, a1, b1, c1 }, form.ScaleValues(a, b, c));
                // SelectUnit picks the unit from a single value: 6 gives 3, 2000 gives 1 and 6e6
                // gives 2.
                Assert.Equal(3d, form.SelectUnit(6));
                Assert.Equal(1d, form.SelectUnit(2000));
                Assert.Equal(2d, form.SelectUnit(6e6));
            }
        }

        [Fact]
        public void RegisterTriplesJoinAsUnsigned48BitNumbersAndGaugesSpanMinusOneToOne()
        {
            using (var form = new MainForm(new ConnectionSettings(1, null, "127.0.0.1", 1, 0, 1, 1)))
            {
                // The high word comes first: 1 × 2^32 + 2277 × 65536 + 7232 = 4444200000.
                Assert.Equal(4444200000L, form.CombineRegisters(1, 2277, 7232));
                // Each -1 word counts as 0xFFFF, so the join is unsigned and at most 2^48 - 1.
                Assert.Equal(0xFFFFFFFFFFFFL, form.CombineRegisters(-1, -1, -1));
                // Angles run linearly from 180 at -1 through 270 at 0 to 360 at 1.
                Assert.Equal(180d, form.GaugeValueAngle(-1));
                Assert.Equal(270d, form.GaugeValueAngle(0));
                Assert.Equal(360d, form.GaugeValueAngle(1));
            }
        }
    }
}
