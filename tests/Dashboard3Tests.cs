/*
 * Tests MainForm for device type 3 against a StubDevice(3), one tab at a time. Each test opens the
 * form on a chosen tab, changes stub registers or form controls, and checks control texts, colours
 * and internal arrays against values worked out from the stub's Model. The form fills its controls
 * only after it has read the stub, so assertions first wait with StubDevice.WaitFor and then check
 * the rest of the state from that same update. Expected texts come from the string table by number
 * through T rather than from literals. One test swaps the Resources manager for NamedImages to
 * check which images the lamps show and which thread loads them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Dashboard3;
using DeviceSimulator;
using LicenseGuard;
using Seldazo_PC.Properties;
using Xunit;

namespace Seldazo_PC.Tests
{
    public class Dashboard3Tests
    {
        /// <summary>
        /// Selects the tab before Show so the form opens straight onto it. The caller owns the
        /// returned form and disposes it through its using block.
        /// </summary>
        private static MainForm Open(StubDevice stub, Func<MainForm, TabPage> tab)
        {
            MainForm form = new MainForm(stub.Settings);
            form.ckn.SelectedTab = tab(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Short helper so expected texts stay tied to the same string table the form reads.
        /// </summary>
        private static string T(int n)
        {
            return StringTable.imt(n);
        }

        [Fact]
        public void WaveformTabScalesTheStubsSamplesAndDrawsTheChosenTraces()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.waveformPage))
            {
                // Unchecking cdf is what the later asserts rely on: voltage trace 1 must end up
                // hidden and have no path, while current trace 1 still gets its points.
                form.cdf.Checked = false;
                Model m = stub.Device.Model;
                int peak = 0;
                // The expected bound is the largest rounded magnitude of any sample times 10 over
                // all three phases. For example, a sample of -23.04 gives |round(-230.4)| = 230.
                for (int p = 0; p < 3; p++)
                    for (int k = 0; k < MainForm.SampleCount; k++)
                        peak = Math.Max(peak, (int)Math.Abs(Math.Round(m.Sample(true, p, k, MainForm.SampleCount / 2) * 10)));
                Assert.True(StubDevice.WaitFor(() => form.voltageWaveformBounds[0] == peak && form.voltageWaveformPaths[0] != null && !form.voltageTraceVisible[1] && form.currentWaveformPoints[1] != null));
                // Stored waveform values are the model's samples scaled by 10 and rounded, here
                // phase 2, sample 5.
                Assert.Equal(Math.Round(m.Sample(true, 2, 5, MainForm.SampleCount / 2) * 10), form.voltageWaveform[2, 5]);
                Assert.Null(form.voltageWaveformPaths[1]);
                // The current trace keeps one point per sample.
                Assert.Equal(MainForm.SampleCount, form.currentWaveformPoints[1].Length);
            }
        }

        [Fact]
        public void HarmonicsTabShowsFundamentalsOrdersAndTheSelectedRow()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.harmonicsPage))
            {
                // Each harmonic label is a string-table prefix followed by a number. The wait ends
                // once the fundamental voltage reads 230 and ccv has been filled.
                Assert.True(StubDevice.WaitFor(() => form.ccs.Text == T(71008) + "230" && form.ccv.Text != ""));
                Assert.Equal(T(71016) + "4.2", form.bzy.Text);
                // The expected text uses Convert.ToString, so it follows the current culture just
                // as the form's text does.
                Assert.Equal(T(71008) + Convert.ToString(form.voltageRms[0]), form.ccv.Text);
                Assert.Equal(T(71008) + "4.6", form.cct.Text);

                form.bxo.Checked = true;
                // A jump from row 0 to row 5 leaves row 5 alone grey.
                StubDevice.Click(form.ccp);
                Assert.True(StubDevice.WaitFor(() => form.cct.Text == T(71024) + "2" && form.ccp.BackColor == Color.LightGray
                    && form.harmonicLabels.Count(l => l.BackColor == Color.LightGray) == 3));
                // The labels of the row left behind go back to white, so at most one row stays
                // highlighted.
                Assert.Equal(Color.White, form.can.BackColor);
                Assert.Equal(Color.White, form.ccq.BackColor);
                // Switching to current harmonics moves the grey highlight from ccp to can.
                form.currentHarmonicsRadioButton.Checked = true;
                Assert.True(StubDevice.WaitFor(() => form.can.BackColor == Color.LightGray && form.ccp.BackColor == Color.White));
            }
        }

        [Fact]
        public void MainTabMetersTheStubsValuesAndCountsItsEnergy()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.mainPage))
            {
                Model m = stub.Device.Model;
                // The wait also requires bhm to be above zero, so both energy counters have been
                // read before they are compared with the model.
                Assert.True(StubDevice.WaitFor(() => form.ciw.Value == 230f && form.chp.Value == 229f && form.bhm > 0));
                // 230 V gives a dial maximum of 300, the same rounding that DialMaximum shows
                // below.
                Assert.Equal(300f, form.ciw.MaxValue);
                Assert.Equal(T(35940), form.activePowerUnitLabel.Text);
                // The energies only have to match the model within 0.01, which allows for rounding
                // in the registers.
                Assert.InRange(form.bhr, m.Energy(0, 0) - 0.01, m.Energy(0, 0) + 0.01);
                Assert.InRange(form.bhm, m.Energy(1, -1) - 0.01, m.Energy(1, -1) + 0.01);

                // Checking cie switches the meters over. The asserts expect chr to read 4.2, ciw
                // to read 4 and chk to take text 36118.
                form.cie.Checked = true;
                Assert.True(StubDevice.WaitFor(() => Math.Abs(form.chr.Value - 4.2f) < 1e-4 && form.ciw.Value == 4f));
                Assert.Equal(T(36118), form.chk.Text);
            }
        }

        [Fact]
        public void MeterDialsShareTheirScaleAndTheVoltageScaleStartsAtZero()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.mainPage))
            {
                // With cic checked, the voltage dial's range is symmetric round zero, and chp
                // takes the same minimum.
                form.cic.Checked = true;
                Assert.True(StubDevice.WaitFor(() => form.ciw.MinValue < 0 && form.chp.MinValue == form.ciw.MinValue));
                Assert.Equal(-form.ciw.MinValue, form.ciw.MaxValue);
                // With cif checked, both scales start at zero. The voltage dial returns to 300 and
                // the dials share their tick spacing.
                form.cif.Checked = true;
                Assert.True(StubDevice.WaitFor(() => form.ciw.MinValue == 0 && form.chr.MinValue == 0 && form.ciw.MaxValue == 300f
                    && form.chp.TickTinyFrequency == form.ciw.TickTinyFrequency));
                // Tick frequencies must rise from tiny to small to large, or the dial would draw
                // overlapping marks.
                Assert.True(form.ciw.TickTinyFrequency < form.ciw.TickSmallFrequency && form.ciw.TickSmallFrequency < form.ciw.TickLargeFrequency);
            }
        }

        [Fact]
        public void CompensationTabJudgesRatiosAndLoadsAgainstTheirLimits()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.compensationPage))
            {
                // Inductive/active = tan(angle): 32.5 % (L1) is within the 35 % limit, 36.4 % (L2) is over it.
                Assert.True(StubDevice.WaitFor(() => form.cjc.BackColor == Color.Green && form.cjb.BackColor == Color.Red && form.cjs.BackColor == Color.Red));
                // 0.1π is 18 degrees, and tan 18° × 100 ≈ 32.49, the value bgf must hold.
                Assert.InRange(form.bgf, Math.Tan(0.1 * Math.PI) * 100 - 0.01, Math.Tan(0.1 * Math.PI) * 100 + 0.01);
                Assert.Equal(T(75274), form.cjc.Text);
                Assert.Equal(T(75370), form.cjb.Text);
                Assert.Equal(Color.Black, form.cjv.FrameColor);
                // Load L2 = 4.2 A of 5 A = 84 % over the upper limit 80 %.
                Assert.Equal(84, form.bia);
                Assert.Equal(T(75190), form.ckl.Text);
                Assert.Equal(Color.Black, form.ckk.FrameColor);
            }
        }

        [Fact]
        public void SettingsTabShowsTheDeviceSettings()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.settingsPage))
            {
                // Waiting for two settings texts ensures the settings block has been shown before
                // the other fields are checked.
                Assert.True(StubDevice.WaitFor(() => form.ces.Text == "25" && form.cfr.Text == "21"));
                Assert.Equal("12", form.cfl.Text);
                Assert.Equal("35", form.cet.Text);
                Assert.Equal("15", form.cep.Text);
                // 50 × 0.2 = 10, formatted with Convert.ToString just as the form formats it.
                Assert.Equal(Convert.ToString(50 * 0.2), form.ceb.Text);
                Assert.Equal(T(75984), form.cfo.Text);
                Assert.Equal(T(76006), form.cfq.Text);
                Assert.False(form.cmk.Visible);
            }
        }

        [Fact]
        public void StageRowsFollowTheStageTablesAndAlarmRowsTheirMasks()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.stagesPage))
            {
                // Stage 1: three phases of 1000 x 0.1 x CT ratio 5; stage 4 single-phase; stage 5 marked off; 12 stages.
                double phase = 1000 * 0.1 * 5.0;
                // Index 17 being filled shows the stage rows have been written up to the end of
                // the array.
                Assert.True(StubDevice.WaitFor(() => form.stageValueTexts[17] != null && form.stageValueTexts[0] == Convert.ToString(phase + phase + phase)));
                Assert.Equal(Convert.ToString(phase + 0.0 + 0.0), form.stageValueTexts[3]);
                Assert.Equal(Color.DarkGreen, form.stagePhaseColors[3, 0]);
                Assert.Equal(Color.Gray, form.stagePhaseColors[3, 1]);
                // Text 76304 marks both a stage that is switched off (index 4) and one past the 12
                // stages (index 12).
                Assert.Equal(T(76304), form.stageValueTexts[4]);
                Assert.Equal(T(76304), form.stageValueTexts[12]);
                Assert.True(form.bsi.Enabled);
                Assert.False(form.bnu.Enabled);
                Assert.True(form.phaseAlarm0Caption.Enabled && form.phaseAlarm0L1Lamp.Enabled);
                // The phase images of a usable stage (1) and of one marked off (5).
                Assert.True(StubDevice.WaitFor(() => form.bpv.Image != null && form.bqm.Image != null));

                // Masking alarm bit 9 greys the 10th single-alarm caption and the lamp beside it, not the 11th.
                stub.Device.Registers[Device.Type3Settings + 13] = 0x7FF & ~(1 << 9);
                Assert.True(StubDevice.WaitFor(() => !form.alarm9Lamp.Enabled));
                // The 10th caption is found by its string-table text. Sharing its Top with
                // alarm9Lamp proves it is the lamp's row.
                Label tenth = form.stagesPage.Controls.OfType<Label>().Single(l => l.Text == T(990119));
                Assert.False(tenth.Enabled);
                Assert.Equal(tenth.Top, form.alarm9Lamp.Top);
                Assert.True(form.stagesPage.Controls.OfType<Label>().Single(l => l.Text == T(990120)).Enabled);

                // settingWords[10] chooses the second table; a cleared mask switches the alarm rows off.
                stub.Device.Registers[Device.Type3Settings + 10] = 1;
                stub.Device.Registers[Device.Type3Settings + 12] = 0;
                // 900 × 0.1 × 5.0 = 450 per phase, so stage 1 now shows 1350.
                double second = 900 * 0.1 * 5.0;
                Assert.True(StubDevice.WaitFor(() => form.stageValueTexts[0] == Convert.ToString(second + second + second) && !form.phaseAlarm0Caption.Enabled));
                Assert.False(form.phaseAlarm0L1Lamp.Enabled || form.phaseAlarm0L2Lamp.Enabled || form.phaseAlarm0L3Lamp.Enabled);
                // The single-alarm rows stay enabled because mask +12 switches off only the
                // phase-alarm rows.
                Assert.True(form.alarm0Caption.Enabled);
            }
        }

        /// <summary>The program's images, each tagged with its name; notes an image fetched off the thread that made this.</summary>
        private sealed class NamedImages : ResourceManager
        {
            /// <summary>
            /// Records the thread that builds the manager, which in this test is the thread that
            /// also creates and shows the form.
            /// </summary>
            private readonly Thread window = Thread.CurrentThread;
            /// <summary>
            /// Volatile because the flag may be set from another thread and is read on the test
            /// thread.
            /// </summary>
            public volatile bool FetchedElsewhere;

            /// <summary>
            /// Reads the same resource set as the program's Resources class, so every image name
            /// resolves as usual.
            /// </summary>
            public NamedImages() : base(typeof(Resources).FullName, typeof(Resources).Assembly) { }

            /// <summary>
            /// Every object fetched through here must be an Image, because the cast would throw
            /// otherwise. Tagging each image with its name lets the test compare Image.Tag with
            /// resource names.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                if (Thread.CurrentThread != window) FetchedElsewhere = true;
                Image image = (Image)base.GetObject(name, culture);
                image.Tag = name;
                return image;
            }
        }

        [Fact]
        public void AlarmLampsFollowChangingWordsOnTheWindowsThreadWhileTheStagesPageIsPainted()
        {
            // resourceMan is the static field in which Resources caches its ResourceManager.
            // Setting it routes every image lookup through NamedImages.
            FieldInfo field = typeof(Resources).GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            NamedImages images = new NamedImages();
            field.SetValue(null, images);
            try
            {
                using (StubDevice stub = new StubDevice(3))
                using (MainForm form = Open(stub, f => f.stagesPage))
                {
                    ushort[] r = stub.Device.Registers;
                    // A fixed seed makes the sequence of alarm words the same on every run.
                    Random random = new Random(3);
                    // New alarm words and masks every 0.4 s, the window painting each change at once as the idle window does.
                    for (int pass = 0; pass < 15; pass++)
                    {
                        // Registers 32 to 35 get random 11-bit alarm words, and the masks get 10
                        // and 11 bits.
                        for (int i = 32; i <= 35; i++) r[i] = (ushort)random.Next(0x800);
                        r[Device.Type3Settings + 12] = (ushort)random.Next(0x400);
                        r[Device.Type3Settings + 13] = (ushort)random.Next(0x800);
                        // Pumping messages on this thread for 400 ms lets the form paint each
                        // change, as it would while idle.
                        for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 400; ) Application.DoEvents();
                    }
                    // Final state: bit 0 of r[32] and bit 9 of r[35] set, and both masks all ones.
                    // The asserts expect red lamps for alarm 9 and phase alarm 0 on L1, and green
                    // for their neighbours.
                    r[32] = 1; r[33] = r[34] = 0; r[35] = 0x0200;
                    r[Device.Type3Settings + 12] = 0x3FF; r[Device.Type3Settings + 13] = 0x7FF;
                    Assert.True(StubDevice.WaitFor(() => "redimage".Equals(form.alarm9Lamp.Image.Tag) && "greentick".Equals(form.alarm10Lamp.Image.Tag)
                        && "redimage".Equals(form.phaseAlarm0L1Lamp.Image.Tag) && "greentick".Equals(form.phaseAlarm0L2Lamp.Image.Tag)));
                    // Fails if any lamp image was loaded on a thread other than the one that made
                    // NamedImages.
                    Assert.False(images.FetchedElsewhere);
                }
            }
            finally
            {
                // Clearing the field makes Resources build a fresh manager for later tests, rather
                // than keep this one.
                field.SetValue(null, null);
            }
        }

        [Fact]
        public void StatusWordGivesTheStatusTexts()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = Open(stub, f => f.mainPage))
            {
                // The initial status texts come from the stub's starting status word. bnn starts
                // maroon.
                Assert.True(StubDevice.WaitFor(() => form.bpe.Text == T(71032) && form.bwj.Text == T(71544)));
                Assert.Equal(T(71260), form.bwk.Text);
                Assert.Equal(Color.Maroon, form.bnn.BackColor);

                // All phases, bits 4 and 5, bit 10 (L1).
                stub.Device.Registers[1] = 0xE431;
                Assert.True(StubDevice.WaitFor(() => form.bwk.Text == T(71340)));
                Assert.Equal(T(71380), form.bwo.Text);
                Assert.Equal(T(71422), form.bwp.Text);

                // Only L1 present, stopped, bit 4.
                stub.Device.Registers[1] = 0x2010;
                Assert.True(StubDevice.WaitFor(() => form.bwj.Text == T(71668)));
                Assert.Equal(T(71300), form.bwk.Text);
                Assert.Equal(T(71422), form.bwo.Text);
                Assert.Equal(T(71626), form.bwp.Text);
                Assert.Equal(T(71626), form.bwm.Text);
                Assert.Equal(T(71066), form.bpe.Text);
                // With only L1 present and stopped, bnn turns dark grey.
                Assert.Equal(Color.DarkGray, form.bnn.BackColor);
            }
        }

        [Fact]
        public void UnitsFollowTheValuesAndTheVoltageRatio()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = new MainForm(stub.Settings))
            {
                double[] v = { 0, 1500, -200, 900 };
                // Slot 0 of the array receives the unit and is not a value. The others are divided
                // in place: 1500, -200 and 900 become 1.5, -0.2 and 0.9 with unit 1.
                Assert.Equal(1, form.ScaleToUnit(v, 0));
                Assert.Equal(new double[] { 1, 1.5, -0.2, 0.9 }, v);
                v[1] *= 1e6;
                // After scaling, slot 1 holds 1.5 × 10^6, which picks unit 3. The second argument
                // of 30 makes small currents pick unit 0.
                Assert.Equal(3, form.ScaleToUnit(v, 0));
                Assert.Equal(0, form.ScaleToUnit(new double[] { 0, 4, 4.2, 3.8 }, 30));

                Label unit = new Label();
                // ShowUnit writes to the label the unit text that the given index picks for that
                // base text. Index 0 keeps the base text unchanged.
                form.ShowUnit(1, T(13194), unit);
                Assert.Equal(T(35764), unit.Text);
                form.ShowUnit(2, T(36030), unit);
                Assert.Equal(T(36014), unit.Text);
                form.ShowUnit(0, T(35886), unit);
                Assert.Equal(T(35886), unit.Text);
                form.ShowMeterUnits(1, T(36096));
                Assert.Equal(T(36096), form.chi.Text);

                // A model with a voltage ratio shows primary kilovolts.
                form.bku = T(20754);
                // With ratio 100, 230 V reads as 23 on the dial (230 × 100 / 1000) in the kilovolt
                // unit, and bhr becomes 100 times the model energy.
                form.blr = 100;
                form.ckn.SelectedTab = form.mainPage;
                form.Show();
                Assert.True(StubDevice.WaitFor(() => form.ciw.Value == 23f && form.voltageUnitLabel.Text == T(35764)
                    && Math.Abs(form.bhr - 100 * stub.Device.Model.Energy(0, 0)) < 1));
            }
        }

        [Fact]
        public void DialRangesAndRegisterJoins()
        {
            using (StubDevice stub = new StubDevice(3))
            using (MainForm form = new MainForm(stub.Settings))
            {
                // 231 V rounds up to a 300 scale, 4.2 A to 5.5, and an all-zero array still gets a
                // maximum of 1.
                Assert.Equal(300f, form.DialMaximum(new double[] { 0, 230, 231, 229 }));
                Assert.Equal(5.5f, form.DialMaximum(new double[] { 0, 4, 4.2, 3.8 }));
                Assert.Equal(1f, form.DialMaximum(new double[4]));
                // The minimum follows a negative value (-3) and stays at 0 when no value is
                // negative.
                Assert.Equal(-3f, form.DialMinimum(new double[] { 0, 5, -3, 2 }));
                Assert.Equal(0f, form.DialMinimum(new double[] { 0, 1, 2, 3 }));
                // The high word comes first: 1 × 2^32 + 2 × 2^16 + 3. Three words of 65535 fill 48
                // bits.
                Assert.Equal((1L << 32) + (2 << 16) + 3, form.CombineRegisters(1, 2, 3));
                Assert.Equal(0xFFFFFFFFFFFFL, form.CombineRegisters(65535, 65535, 65535));

                // Reactive power is signed, the status word and the counters are not.
                stub.Device.Model.AngleDegrees[0] = -18;
                form.Show();
                Assert.True(StubDevice.WaitFor(() => form.Scores[11] < 0 && form.counterValue1 == 1234 && form.bfx != 0));
                // 0xE001 stays 57345 and is not a negative value, so the status word is read as
                // unsigned.
                Assert.Equal(0xE001, form.Scores[1]);
                Assert.Equal(56u, form.counterValue2);
                Assert.Equal((uint)stub.Device.Model.Hours, form.bfx);
            }
        }
    }
}
