/*
 * Tests DashboardForm for device type 2 against a StubDevice(2). The tests reach its private
 * fields and methods by reflection through Get and Call. Run shows the form and waits for the
 * stub's values to appear, then for one more whole update pass, before a test reads anything.
 * After changing a register, tests call Until, which waits for the condition and then for the end
 * of the pass that met it. The end of a pass is detected by clearing the field ftt and waiting for
 * the form to write it again. Expected values come from the stub's Model multiplied by the ratio
 * 40, and from string-table texts.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dashboard;
using DeviceSimulator;
using Gauges;
using LicenseGuard;
using Xunit;

namespace Seldazo_PC.Tests
{
    /// <summary>
    /// DashboardForm (device type 2) against the stub device: each area's job, then the rules they rest on.
    /// The stub's block: ratio 40, status nibble 1, bands 10 round 3/-4/6, limits 35 % / 15 %, ten stages.
    /// </summary>
    public class DashboardFormTests
    {
        /// <summary>
        /// Base register of the type 2 block in the stub. Tests address it by offset.
        /// </summary>
        private const int Block = Device.Type2Block;

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// call then throws.
        /// </summary>
        private static T Get<T>(DashboardForm form, string name)
        {
            return (T)typeof(DashboardForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private instance method and returns its result boxed.
        /// </summary>
        private static object Call(DashboardForm form, string name, params object[] args)
        {
            return typeof(DashboardForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static string Text(DashboardForm form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        /// <summary>Shows the window against a type 2 stub and waits for a whole pass over the stub's block.</summary>
        private static void Run(Action<StubDevice, DashboardForm> test)
        {
            using (StubDevice stub = new StubDevice(2))
            using (DashboardForm form = new DashboardForm(stub.Settings))
            {
                form.Show();
                // ffz and fgz showing 10 and 200 means the block has been read. The second Until
                // then waits for a pass that starts after that, so every area holds values from
                // one complete pass.
                Until(form, () => Text(form, "ffz") == "10" && Text(form, "fgz") == "200");
                Until(form, () => true);
                test(stub, form);
                // Closed before the using block disposes the form.
                form.Close();
            }
        }

        /// <summary>Waits until condition holds, then until the pass that met it has ended (ftt is its last write).</summary>
        private static void Until(DashboardForm form, Func<bool> condition)
        {
            Assert.True(StubDevice.WaitFor(condition));
            // Clearing ftt and waiting for it to be non-null again requires the form to finish a
            // full write after the condition held.
            typeof(DashboardForm).GetField("ftt", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, null);
            Assert.True(StubDevice.WaitFor(() => Get<string>(form, "ftt") != null));
        }

        private static long InductivePercent(Model model, int p)
        {
            // The long cast truncates: tan 18° × 100 = 32.49 becomes 32.
            return (long)(100 * model.ReactivePower(p) / model.ActivePower(p));
        }

        [Fact]
        public void StatusAreaShowsTheDeviceStateAndTheRatioVerdicts()
        {
            Run((stub, form) =>
            {
                Assert.Equal(StringTable.Get(148876), Text(form, "evp"));
                Assert.Equal(Color.LightGreen, Get<Label>(form, "evp").BackColor);
                Assert.Equal(StringTable.Get(71066), Text(form, "fmh"));
                Assert.Equal(Color.DodgerBlue, Get<Panel>(form, "fho").BackColor);
                // L1's inductive share (tan 18 degrees) is within 35 %, L2's (tan 20 degrees) is not.
                Assert.True(InductivePercent(stub.Device.Model, 0) <= 35 && InductivePercent(stub.Device.Model, 1) > 35);
                Assert.Equal(StringTable.Get(75274), Text(form, "fbv"));
                Assert.Equal(Color.Green, Get<Label>(form, "fbv").BackColor);
                Assert.Equal(StringTable.Get(75370), Text(form, "fbu"));
                Assert.Equal(Color.Red, Get<Label>(form, "fbu").BackColor);
                Assert.Equal(StringTable.Get(75190), Text(form, "fbm"));
            });
        }

        [Fact]
        public void MeasurementsShowTheModelTimesTheRatioAndTheMeterFollowsItsRadios()
        {
            Run((stub, form) =>
            {
                Model model = stub.Device.Model;
                // Voltage is shown as the model gives it, while currents and powers are multiplied
                // by the ratio 40.
                Assert.Equal(model.Voltage[1], Get<double>(form, "voltageL2"));
                Assert.Equal(model.Current[0] * 40, Get<double>(form, "currentL1"), 6);
                // Powers are rounded before the ratio is applied, so the expected values are
                // rounded the same way.
                Assert.Equal(Math.Round(model.ActivePower(2)) * 40, Get<double>(form, "activePowerL3"));
                Assert.Equal(Math.Round(model.ReactivePower(0)) * 40, Get<double>(form, "reactivePowerL1"));
                Assert.Equal(Math.Round(model.ApparentPower(1)) * 40, Get<double>(form, "apparentPowerL2"));
                // The power factor is rounded to two decimals and formatted with Convert.ToString.
                Assert.Equal(Convert.ToString(Math.Round(model.PowerFactor(0) * 100) / 100.0), Get<string>(form, "ftu"));
                // The energies only have to match within 1 after multiplying by 40.
                Assert.Equal(model.Energy(0, 0) * 40, Get<double>(form, "fsn"), 1.0);
                Assert.Equal(model.Energy(1, -1) * 40, Get<double>(form, "fsi"), 1.0);
                // Volts and amperes fit the base unit, 36 kW the kilo unit.
                Assert.Equal(StringTable.Get(13194), Text(form, "fmn"));
                Assert.Equal(StringTable.Get(35886), Text(form, "fmm"));
                Assert.Equal(StringTable.Get(35900), Text(form, "fml"));

                DialGauge dial = Get<DialGauge>(form, "ffl");
                Assert.Equal((float)model.Voltage[0], dial.Value);
                Assert.Equal(300f, dial.MaxValue);
                Get<RadioButton>(form, "fet").Checked = true;
                // With fet checked, the dial shows L1 current times 40 and its scale becomes 240.
                Until(form, () => dial.MaxValue == 240f && dial.Value == (float)(model.Current[0] * 40));
                Get<RadioButton>(form, "fes").Checked = true;
                // With fes checked, the dial shows L1 active power in kilowatts on an 80 scale,
                // rounded here to two places.
                Until(form, () => dial.MaxValue == 80f && Text(form, "fmg") == StringTable.Get(36124));
                Assert.Equal(Math.Round(model.ActivePower(0)) * 40 / 1000, dial.Value, 2);
                Get<RadioButton>(form, "fet").Checked = true;
                // Going back to current rebuilds the ticks as well as the range: the large ticks
                // fall every 80.
                Until(form, () => dial.MaxValue == 240f && dial.TickLargeFrequency == 80f);
            });
        }

        [Fact]
        public void LimitsTabShowsTheBandsAndTheTotalRatios()
        {
            Run((stub, form) =>
            {
                LimitBar l1 = Get<LimitBar>(form, "fdc"), l2 = Get<LimitBar>(form, "fdd");
                // The stub's band of 10 gives limits of +10 and -10 round L1's value of 3.
                Assert.Equal(3, l1.Value);
                Assert.Equal(10, l1.SinirDeger);
                Assert.Equal(-10, l1.AltSinirDeger);
                Assert.Equal(Color.Black, l1.FrameColor);
                Assert.Equal(-4, l2.Value);
                // The total ratio is truncated the same way as InductivePercent. It is above 35,
                // so the inductive bar is framed red.
                long total = (long)(100 * stub.Device.Model.TotalReactivePower / stub.Device.Model.TotalActivePower);
                Assert.Equal(total, Get<long>(form, "fqt"));
                LimitBar inductive = Get<LimitBar>(form, "fco");
                Assert.Equal(total, inductive.Value);
                Assert.Equal(35, inductive.SinirDeger);
                Assert.Equal(Color.Red, inductive.FrameColor);
                Assert.Equal(0, Get<LimitBar>(form, "fcn").Value);
                Assert.Equal(StringTable.Get(75370), Text(form, "fck"));
                Assert.Equal(StringTable.Get(36146), Text(form, "fcs"));
            });
        }

        [Fact]
        public void SettingsTabShowsTheSettingRegisters()
        {
            Run((stub, form) =>
            {
                Assert.Equal("0", Text(form, "fgy"));
                Assert.Equal("35", Text(form, "fha"));
                Assert.Equal("15", Text(form, "fgw"));
                Assert.Equal("5", Text(form, "fgh"));
                Assert.Equal("10", Text(form, "fgg"));
                Assert.Equal("120", Text(form, "fgb"));
                Assert.Equal(StringTable.Get(76006), Text(form, "fgj"));
                Assert.Equal(StringTable.Get(75984), Text(form, "fgi"));
                Assert.Equal(StringTable.Get(149012), Text(form, "fka"));
            });
        }

        [Fact]
        public void ProtectionTabDisablesUnusedItemsAndShowsTheCounters()
        {
            Run((stub, form) =>
            {
                Assert.True(Get<Label>(form, "evh").Enabled && Get<PictureBox>(form, "fbg").Enabled);
                Assert.False(Get<Label>(form, "evm").Enabled || Get<PictureBox>(form, "fbf").Enabled);
                Assert.Equal("12", Text(form, "ffw"));
                Assert.Equal("7", Text(form, "ffr"));
                // Setting the low byte of register 161 enables the protection items that start
                // disabled.
                stub.Device.Registers[Block + 161] = 0x00FF;
                Until(form, () => Get<Label>(form, "evm").Enabled && Get<PictureBox>(form, "fbf").Enabled);
            });
        }

        [Fact]
        public void StageTableShowsValuesPhasesOutputsAndFaults()
        {
            Run((stub, form) =>
            {
                Assert.True(Get<GroupBox>(form, "ewp").Enabled);
                Assert.False(Get<GroupBox>(form, "ewr").Enabled || Get<GroupBox>(form, "ewu").Enabled);
                // Stage 1: 25 var a phase on three phases, times 40: 3 kvar; its output is on.
                Assert.Equal("3", Get<string>(form, "ftx"));
                Assert.Equal(Color.Red, Get<Panel>(form, "evx").BackColor);
                Assert.Equal(StringTable.Get(149110), Get<string>(form, "fti"));
                Assert.Equal(Color.Gray, Get<Panel>(form, "ewh").BackColor);
                Assert.Equal(StringTable.Get(19884), Get<string>(form, "ftl"));
                // Stage 4 is on phase L1 only; stage 6's result bit is clear.
                Assert.Equal("1", Get<string>(form, "fua"));
                Assert.Equal(StringTable.Get(149110), Get<string>(form, "fvj"));
                Assert.Equal(StringTable.Get(19884), Get<string>(form, "fvk"));
                Assert.Equal(StringTable.Get(76304), Get<string>(form, "fuc"));
            });
        }

        [Fact]
        public void StatusTextAndColourFollowTheStatusNibble()
        {
            Run((stub, form) =>
            {
                // Each case gives a status word, the text number expected in evp, and its colour.
                // 0x110 has the same nibble as 0x10 but reads red, so a bit outside the nibble
                // changes the verdict. The last case restores the stub's starting nibble 1.
                object[][] cases =
                {
                    new object[] { 0x20, 148910, Color.Green }, new object[] { 0x40, 148944, Color.Yellow },
                    new object[] { 0x30, 148978, Color.Red }, new object[] { 0x110, 148978, Color.Red },
                    new object[] { 0x10, 148876, Color.LightGreen },
                };
                foreach (object[] c in cases)
                {
                    stub.Device.Registers[Block + 1] = (ushort)(int)c[0];
                    Until(form, () => Text(form, "evp") == StringTable.Get((int)c[1]));
                    Assert.Equal((Color)c[2], Get<Label>(form, "evp").BackColor);
                    // fmh shows text 71032 only for 0x40, and 71066 otherwise.
                    Assert.Equal(StringTable.Get((int)c[0] == 0x40 ? 71032 : 71066), Text(form, "fmh"));
                }
            });
        }

        [Fact]
        public void BandCheckMarksValuesAboveAndBelowTheBandRoundTheOffset()
        {
            Run((stub, form) =>
            {
                LimitBar bar = Get<LimitBar>(form, "fdc");
                // A value of 11 is above the +10 limit, so the bar shows text 75190 in a red
                // frame. -11 is below -10 and shows 75220.
                stub.Device.Registers[Block + 21] = 11;
                Until(form, () => bar.Text == StringTable.Get(75190));
                Assert.Equal(Color.Red, bar.FrameColor);
                stub.Device.Registers[Block + 21] = unchecked((ushort)-11);
                Until(form, () => bar.Text == StringTable.Get(75220));
                // Offset 70 moves the band to -5..15.
                stub.Device.Registers[Block + 153] = 70;
                Until(form, () => bar.SinirDeger == 15 && bar.AltSinirDeger == -5 && bar.Text == StringTable.Get(75220));
                // 11 now lies inside -5..15, so the text clears and the frame goes back to black.
                stub.Device.Registers[Block + 21] = 11;
                Until(form, () => bar.Text == "" && bar.FrameColor == Color.Black);
            });
        }

        [Fact]
        public void UnitsFollowTheLargestValueAndTheRatio()
        {
            Run((stub, form) =>
            {
                // Below 1000 the unit is 3 and values are not scaled. From 1000 the unit is 1 and
                // values are divided by 1000. From 10^6 the unit is 2 and values are divided by
                // 10^6.
                Assert.Equal(3.0, Call(form, "SelectUnit", 240.0));
                Assert.Equal(1.0, Call(form, "SelectUnit", 80000.0));
                Assert.Equal(2.0, Call(form, "SelectUnit", 2e6));
                // Slot 0 is the unit chosen by the largest magnitude, and values are rounded to
                // three places. With 36480.4 as the largest, all values go to kilo: 36.48, 0.002
                // and -1.235.
                Assert.Equal(new[] { 3, 999, 5, 0.123 }, (double[])Call(form, "ScaleValues", 999.0, 5.0, 0.1234));
                Assert.Equal(new[] { 1, 36.48, 0.002, -1.235 }, (double[])Call(form, "ScaleValues", 36480.4, 2.0, -1234.6));
                Assert.Equal(new[] { 2, -2.5, 0, 0.001 }, (double[])Call(form, "ScaleValues", -2.5e6, 0.0, 1000.0));

                // Ratio 2000: 8 kA, 1.8 MVA; the current dial rebuilds its range in kA.
                Get<RadioButton>(form, "fet").Checked = true;
                stub.Device.Registers[Block] = 2000;
                Until(form, () => Text(form, "fmj") == StringTable.Get(36014) && Text(form, "fmm") == StringTable.Get(35842));
                DialGauge dial = Get<DialGauge>(form, "ffl");
                Until(form, () => dial.MaxValue == 12f && Text(form, "fmg") == StringTable.Get(36102));
                // fgz moves from 200 to 10000 when the ratio goes from 40 to 2000, so it reads
                // five times the ratio.
                Assert.Equal("10000", Text(form, "fgz"));
            });
        }

        [Fact]
        public void CountersJoinThreeRegistersHighFirst()
        {
            // Built without a stub and never shown, because CombineRegisters needs no device.
            using (DashboardForm form = new DashboardForm(new App.Connections.ConnectionSettings(1, null, "127.0.0.1", 1, 0, 1, 2)))
            {
                Assert.Equal((1L << 32) + (2L << 16) + 3, Call(form, "CombineRegisters", 1, 2, 3));
                // Each -1 adds only its low 16 bits, so the result is 48 bits set.
                Assert.Equal((1L << 48) - 1, Call(form, "CombineRegisters", -1, -1, -1));
            }
        }

        [Fact]
        public void StageStatesFollowTheirBitsAndTheStageCount()
        {
            Run((stub, form) =>
            {
                // The second argument is a 1-based stage number: bit 11 (0x0800) belongs to stage
                // 12, and bit 2 (0x0004) to stage 3.
                Assert.True((bool)Call(form, "IsStageOk", 0x0800, 12));
                Assert.False((bool)Call(form, "IsStageOk", 0x0800, 11));
                Assert.Equal(Color.Red, Call(form, "StageOutputColor", 0x0004, 3));
                Assert.Equal(Color.Gray, Call(form, "StageOutputColor", 0x0004, 2));
                Assert.Equal(Color.DarkGreen, Call(form, "StagePhaseColor", 3, 0));
                Assert.Equal(Color.Gray, Call(form, "StagePhaseColor", 3, 1));

                // Register 104 sets the stage count. Raising it to 12 enables the last group, and
                // lowering it to 3 disables the groups of the stages past it.
                stub.Device.Registers[Block + 104] = 12;
                Until(form, () => Get<GroupBox>(form, "ewu").Enabled && Get<string>(form, "fui") == "3");
                stub.Device.Registers[Block + 104] = 3;
                Until(form, () => !Get<GroupBox>(form, "ewg").Enabled && !Get<GroupBox>(form, "ewp").Enabled);
                Assert.True(Get<GroupBox>(form, "ewk").Enabled);
            });
        }
    }
}
