/*
 * Turns a polled device's register blocks into the values a form shows, and draws them onto panels
 * with GDI+. The constructor opens the link from the given settings and sets the voltage dial
 * scale. OnLoad creates one Graphics per panel, keeps them in surfaces, and only then starts a
 * background thread, so every surface field is set before that thread runs. ReadDeviceData fills
 * the shared fields from holding registers; the unit, angle, waveform and chart helpers turn those
 * fields into text and pixels. Event handlers change the ratios and the selected harmonic row, and
 * Dispose stops the thread before freeing the link, surfaces and pens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using Gauges;
using LicenseGuard;
using Norvavan.BtCommunicator;

namespace Dashboard2
{
    public partial class MainForm
    {
        // Register map of the device (stubs/DeviceSimulator/Type1.cs serves the same addresses):
        // 32 measurement words, 100 energy words, 4 counter words; harmonics: U, I (0.1 V, mA),
        // U %, I % (0.01 %) as [phase * 16 + order - 1], then U and I RMS per phase; waveforms:
        // WaveformSamples samples per phase, U L1..L3 (0.1 V) then I L1..L3 (mA).
        private const ushort MeasurementsAddress = 0, EnergyAddress = 100, CounterAddress = 200, HarmonicsAddress = 300, WaveformAddress = 600;
        /// <summary>
        /// 198 is four tables of 3 x 16 words (192) plus three U RMS and three I RMS words. The
        /// waveform read asks for 6 x 128 = 768 words.
        /// </summary>
        private const int HarmonicsLength = 198, WaveformSamples = 128;

        /// <summary>
        /// The array lengths set how many registers each read asks for. ReadDeviceData copies
        /// measurements as signed 16-bit values and the energy and counter words as unsigned.
        /// </summary>
        internal int[] measurements = new int[32], energyRegisters = new int[100], counterWords = new int[4];
        internal uint counterValue1, counterValue2;
        /// <summary>
        /// ReadDeviceData reads harmonics only while harmonicsVisible is set. It clears the flag
        /// after a good reply and sets harmonicsUpdated, so each request yields one read.
        /// </summary>
        internal bool statusFlag, drawResult, harmonicsVisible, harmonicsUpdated;
        internal string[] deviceModes = { StringTable.Get(912041), StringTable.Get(912042), StringTable.Get(912043) };
        internal int currentRatio = 1, appliedCurrentRatio = 1;
        internal float voltageRatio = 1f;
        internal double gaugeCurrentRatio = 1;
        internal double[] scaledValues = new double[4];
        internal double voltageL1, voltageL2, voltageL3, currentL1, currentL2, currentL3, activePowerL1, activePowerL2, activePowerL3;
        internal double reactivePowerL1, reactivePowerL2, reactivePowerL3, apparentPowerL1, apparentPowerL2, apparentPowerL3;
        internal string powerFactorL1Text, powerFactorL2Text, powerFactorL3Text, cosPhiL1Text, cosPhiL2Text, cosPhiL3Text;
        internal int currentMeterUnit, activeMeterUnit, reactiveMeterUnit, apparentMeterUnit;
        /// <summary>
        /// These start true so the four dials get a scale on the first pass; ApplyCurrentRatio sets
        /// them again.
        /// </summary>
        internal bool rebuildCurrentDial = true, rebuildActiveDial = true, rebuildReactiveDial = true, rebuildApparentDial = true;
        internal double barL1Min, barL1Max, barL1Value, barL2Min, barL2Max, barL2Value, barL3Min, barL3Max, barL3Value;
        /// <summary>
        /// Indexed [phase, sample]; after ReadDeviceData's scaling they hold volts and amperes.
        /// </summary>
        internal double[,] voltageWaveform = new double[3, WaveformSamples], currentWaveform = new double[3, WaveformSamples];
        internal bool[] voltageTraceVisible = new bool[3], currentTraceVisible = new bool[3];
        /// <summary>
        /// ComputeWaveform writes {-full, +full} here, and DrawWaveformGrid prints them as the
        /// plot's edge labels.
        /// </summary>
        internal double[] voltageWaveformBounds = new double[2], currentWaveformBounds = new double[2];
        internal Point[][] voltageWaveformPoints = new Point[3][], currentWaveformPoints = new Point[3][];
        /// <summary>
        /// The traces last drawn per phase, which DrawWaveform uses to erase; null means nothing of
        /// that phase is on screen.
        /// </summary>
        internal Point[][] voltageWaveformPaths = new Point[3][], currentWaveformPaths = new Point[3][];
        internal Pen[] voltageWaveformPens = PhasePens(2f), currentWaveformPens = PhasePens(1f);
        /// <summary>
        /// Indexed [phase, order - 1], so column 0 is the fundamental.
        /// </summary>
        internal double[,] voltageHarmonics = new double[3, 16], currentHarmonics = new double[3, 16];
        internal double[,] voltageHarmonicsPercent = new double[3, 16], currentHarmonicsPercent = new double[3, 16];
        internal double[] voltageRms = new double[3], currentRms = new double[3];
        internal int selectedHarmonic;

        /// <summary>
        /// Each is null until OnLoad assigns it through Surface.
        /// </summary>
        internal Graphics waveformGraphics, harmonicsChartGraphics, frequencyGraphics;
        internal Graphics voltageL1Graphics, voltageL2Graphics, voltageL3Graphics, currentL1Graphics, currentL2Graphics, currentL3Graphics;
        internal Graphics activePowerL1Graphics, activePowerL2Graphics, activePowerL3Graphics, reactivePowerL1Graphics, reactivePowerL2Graphics, reactivePowerL3Graphics;
        internal Graphics apparentPowerL1Graphics, apparentPowerL2Graphics, apparentPowerL3Graphics, powerFactorL1Graphics, powerFactorL2Graphics, powerFactorL3Graphics;
        internal Graphics cosPhiL1Graphics, cosPhiL2Graphics, cosPhiL3Graphics, meterL1Graphics, meterL2Graphics, meterL3Graphics;
        internal Graphics powerFactorL1GaugeGraphics, powerFactorL2GaugeGraphics, powerFactorL3GaugeGraphics, cosPhiL1GaugeGraphics, cosPhiL2GaugeGraphics, cosPhiL3GaugeGraphics;
        internal Graphics totalPowerFactorGaugeGraphics, totalCosPhiGaugeGraphics;
        internal Graphics energyGraphics00, energyGraphics01, energyGraphics02, energyGraphics03, energyGraphics04, energyGraphics05, energyGraphics06, energyGraphics07;
        internal Graphics energyGraphics08, energyGraphics09, energyGraphics10, energyGraphics11, energyGraphics12, energyGraphics13, energyGraphics14, energyGraphics15;
        internal Graphics energyGraphics16, energyGraphics17, energyGraphics18, energyGraphics19, energyGraphics20, energyGraphics21, energyGraphics22, energyGraphics23;

        private readonly ModbusMaster master;
        /// <summary>
        /// Every Graphics made by Surface is added here, so Dispose can free all of them in one
        /// loop.
        /// </summary>
        private readonly List<Graphics> surfaces = new List<Graphics>();
        private Thread worker;

        public MainForm(ConnectionSettings settings)
        {
            InitializeComponent();
            // This static switch turns off the WinForms check that throws when a control is used
            // from a thread other than its creator's. That lets background code read controls such
            // as mainTabControl.SelectedTab without an exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            master = new ModbusMaster(settings);
            // This runs after InitializeComponent because the dials must exist; voltageRatio is
            // still 1, so the scale is 0 .. 300.
            SetVoltageDial();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            waveformGraphics = Surface(waveformPanel);
            harmonicsChartGraphics = Surface(harmonicsChartPanel);
            frequencyGraphics = Surface(frequencyPanel);
            voltageL1Graphics = Surface(voltageL1Panel);
            voltageL2Graphics = Surface(voltageL2Panel);
            voltageL3Graphics = Surface(voltageL3Panel);
            currentL1Graphics = Surface(currentL1Panel);
            currentL2Graphics = Surface(currentL2Panel);
            currentL3Graphics = Surface(currentL3Panel);
            activePowerL1Graphics = Surface(activePowerL1Panel);
            activePowerL2Graphics = Surface(activePowerL2Panel);
            activePowerL3Graphics = Surface(activePowerL3Panel);
            reactivePowerL1Graphics = Surface(reactivePowerL1Panel);
            reactivePowerL2Graphics = Surface(reactivePowerL2Panel);
            reactivePowerL3Graphics = Surface(reactivePowerL3Panel);
            apparentPowerL1Graphics = Surface(apparentPowerL1Panel);
            apparentPowerL2Graphics = Surface(apparentPowerL2Panel);
            apparentPowerL3Graphics = Surface(apparentPowerL3Panel);
            powerFactorL1Graphics = Surface(powerFactorL1Panel);
            powerFactorL2Graphics = Surface(powerFactorL2Panel);
            powerFactorL3Graphics = Surface(powerFactorL3Panel);
            cosPhiL1Graphics = Surface(cosPhiL1Panel);
            cosPhiL2Graphics = Surface(cosPhiL2Panel);
            cosPhiL3Graphics = Surface(cosPhiL3Panel);
            meterL1Graphics = Surface(meterL1Panel);
            meterL2Graphics = Surface(meterL2Panel);
            meterL3Graphics = Surface(meterL3Panel);
            powerFactorL1GaugeGraphics = Surface(powerFactorGauge);
            powerFactorL2GaugeGraphics = Surface(powerFactorL2Gauge);
            powerFactorL3GaugeGraphics = Surface(powerFactorL3Gauge);
            cosPhiL1GaugeGraphics = Surface(cosPhiL1Gauge);
            cosPhiL2GaugeGraphics = Surface(cosPhiL2Gauge);
            cosPhiL3GaugeGraphics = Surface(cosPhiL3Gauge);
            totalPowerFactorGaugeGraphics = Surface(totalPowerFactorGauge);
            totalCosPhiGaugeGraphics = Surface(totalCosPhiGauge);
            // energyCells needs at least 24 entries; index i is drawn through energyGraphicsNN
            // with NN = i.
            energyGraphics00 = Surface(energyCells[0]);
            energyGraphics01 = Surface(energyCells[1]);
            energyGraphics02 = Surface(energyCells[2]);
            energyGraphics03 = Surface(energyCells[3]);
            energyGraphics04 = Surface(energyCells[4]);
            energyGraphics05 = Surface(energyCells[5]);
            energyGraphics06 = Surface(energyCells[6]);
            energyGraphics07 = Surface(energyCells[7]);
            energyGraphics08 = Surface(energyCells[8]);
            energyGraphics09 = Surface(energyCells[9]);
            energyGraphics10 = Surface(energyCells[10]);
            energyGraphics11 = Surface(energyCells[11]);
            energyGraphics12 = Surface(energyCells[12]);
            energyGraphics13 = Surface(energyCells[13]);
            energyGraphics14 = Surface(energyCells[14]);
            energyGraphics15 = Surface(energyCells[15]);
            energyGraphics16 = Surface(energyCells[16]);
            energyGraphics17 = Surface(energyCells[17]);
            energyGraphics18 = Surface(energyCells[18]);
            energyGraphics19 = Surface(energyCells[19]);
            energyGraphics20 = Surface(energyCells[20]);
            energyGraphics21 = Surface(energyCells[21]);
            energyGraphics22 = Surface(energyCells[22]);
            energyGraphics23 = Surface(energyCells[23]);
            // IsBackground stops this thread from keeping the process alive once the window's
            // thread ends.
            worker = new Thread(UpdateDisplay) { IsBackground = true };
            worker.Start();
        }

        /// <summary>Stops the update loop, also where it waits for the window's thread, then frees the link and the drawing objects.</summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are freed only on the Dispose() path, not from a finalizer.
            if (disposing)
            {
                if (worker != null)
                {
                    // The thread is stopped first, waiting at most 5000 ms in Join, before the
                    // link and the surfaces it works with are closed below.
                    worker.Abort();
                    worker.Join(5000);
                }
                master.Close();
                foreach (Graphics g in surfaces) g.Dispose();
                foreach (Pen pen in voltageWaveformPens.Concat(currentWaveformPens)) pen.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Graphics Surface(Control control)
        {
            Graphics g = control.CreateGraphics();
            surfaces.Add(g);
            return g;
        }

        private static Pen[] PhasePens(float width)
        {
            return new[] { new Pen(Color.Red, width), new Pen(Color.Green, width), new Pen(Color.Blue, width) };
        }

        /// <summary>Polls the blocks the loop shows (harmonics and waveforms only while their tab is up) and paces the loop.</summary>
        private void ReadDeviceData()
        {
            // signed = true turns a raw 0xFFFF into -1 rather than 65535.
            Copy(master.ReadHoldingRegisters(MeasurementsAddress, measurements.Length), measurements, true);
            Copy(master.ReadHoldingRegisters(EnergyAddress, energyRegisters.Length), energyRegisters, false);
            Copy(master.ReadHoldingRegisters(CounterAddress, counterWords.Length), counterWords, false);
            ushort[] words;
            // The && short-circuits, so no harmonics request goes out unless one is asked for. A
            // null reply leaves the tables and the flag unchanged, so the read is tried again on
            // the next pass.
            if (harmonicsVisible && (words = master.ReadHoldingRegisters(HarmonicsAddress, HarmonicsLength)) != null)
            {
                for (int p = 0; p < 3; p++)
                {
                    for (int h = 0; h < 16; h++)
                    {
                        voltageHarmonics[p, h] = words[p * 16 + h] / 10d;
                        currentHarmonics[p, h] = words[48 + p * 16 + h] / 1000d;
                        voltageHarmonicsPercent[p, h] = words[96 + p * 16 + h] / 100d;
                        currentHarmonicsPercent[p, h] = words[144 + p * 16 + h] / 100d;
                    }
                    voltageRms[p] = words[192 + p] / 10d;
                    currentRms[p] = words[195 + p] / 1000d;
                }
                // The flag is cleared here, so another harmonics read needs a new request.
                harmonicsVisible = false;
                harmonicsUpdated = true;
            }
            // Waveforms are read only while the selected tab's Name equals this table string.
            if (mainTabControl.SelectedTab.Name == StringTable.Get(121036) && (words = master.ReadHoldingRegisters(WaveformAddress, 6 * WaveformSamples)) != null)
            {
                for (int p = 0; p < 3; p++)
                {
                    for (int k = 0; k < WaveformSamples; k++)
                    {
                        // The cast makes samples signed: raw 0xFF38 is -200, which gives -20.0 V.
                        voltageWaveform[p, k] = (short)words[p * WaveformSamples + k] / 10d;
                        // The current samples begin after the three voltage blocks, at word 3 x
                        // 128 = 384.
                        currentWaveform[p, k] = (short)words[(3 + p) * WaveformSamples + k] / 1000d;
                    }
                }
            }
            Thread.Sleep(200);
        }

        /// <summary>
        /// A null reply leaves target holding its previous values. Otherwise target.Length words
        /// are read, so the reply must have at least that many.
        /// </summary>
        private static void Copy(ushort[] words, int[] target, bool signed)
        {
            if (words == null) return;
            for (int i = 0; i < target.Length; i++) target[i] = signed ? (short)words[i] : words[i];
        }

        /// <summary>A changed CT ratio: every dial that depends on it gets its scale again.</summary>
        private void ApplyCurrentRatio()
        {
            // This only marks the four dials; their scales are rebuilt wherever the flags are
            // tested.
            rebuildCurrentDial = rebuildActiveDial = rebuildReactiveDial = rebuildApparentDial = true;
        }

        /// <summary>Clears the box and draws text in a font that fits chars characters into it.</summary>
        private bool DrawValue(int x, int y, int w, int h, int chars, string text, Graphics g)
        {
            // The box is filled white first because the surface keeps whatever was drawn there
            // before.
            g.FillRectangle(Brushes.White, x, y, w, h);
            // Size is the smaller of 70 % of the height and the width shared by chars characters
            // at 0.62 em each. For w = 110, h = 30, chars = 6: min(21, 29.6) = 21 px. The floor of
            // 1 keeps a zero box from giving Font a size of 0.
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(1f, Math.Min(h * 0.7f, w / (chars * 0.62f))), GraphicsUnit.Pixel))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
                g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, w, h), format);
            return true;
        }

        /// <summary>{unit code, a, b, c in that unit}: the unit from the largest magnitude (see SelectUnit).</summary>
        internal double[] ScaleValues(double a, double b, double c)
        {
            // Example: a = 1500, b = -2500, c = 800. The largest magnitude is 2500, giving code 1
            // (kilo) and values 1.5, -2.5, 0.8.
            double[] values = { SelectUnit(Math.Max(Math.Abs(a), Math.Max(Math.Abs(b), Math.Abs(c)))), a, b, c };
            ApplyUnit(values);
            return values;
        }

        /// <summary>Unit code for a magnitude: 2 = mega, 1 = kilo, 3 = the base unit.</summary>
        internal double SelectUnit(double fullScale)
        {
            // The bounds include their limits: 999.9 gives 3 and 1000 gives 1.
            return fullScale >= 1e6 ? 2 : fullScale >= 1e3 ? 1 : 3;
        }

        /// <summary>Divides v[1..3] by the unit of code v[0] and rounds them to five characters.</summary>
        internal void ApplyUnit(double[] v)
        {
            // Any code other than 1 or 2 divides by 1.
            double divisor = v[0] == 2 ? 1e6 : v[0] == 1 ? 1e3 : 1;
            for (int i = 1; i < 4; i++)
            {
                double x = v[i] / divisor, size = Math.Abs(x);
                // Decimals shrink as the magnitude grows: 2.5 stays 2.5 (3 places), 12.3456
                // becomes 12.35, and 123.456 becomes 123.5. 1234.5 becomes 1234, because
                // Math.Round defaults to rounding half to even.
                v[i] = Math.Round(x, size < 10 ? 3 : size < 100 ? 2 : size < 1000 ? 1 : 0);
            }
        }

        /// <summary>Joins three 16-bit registers (high word first) into one 48-bit number.</summary>
        internal long CombineRegisters(int hi, int mid, int lo)
        {
            // Masking keeps only the low 16 bits, so a negative int from a signed copy adds no
            // sign bits. Example: hi = 1, mid = 0, lo = 2 gives 4294967298.
            return (long)(hi & 0xFFFF) << 32 | (long)(mid & 0xFFFF) << 16 | (long)(lo & 0xFFFF);
        }

        /// <summary>Screen angle (degrees, clockwise from the right) of gauge scale position 0 (left end) .. 500 (right end).</summary>
        internal double GaugeAngle(double position)
        {
            // Position 0 maps to 180 (left), 250 to 270 (straight up, since screen y grows
            // downward), and 500 to 360 (right).
            return 180 + position * 180 / 500;
        }

        /// <summary>Screen angle of a power factor or cos phi: -1 at the left end, 0 at the top, 1 at the right end.</summary>
        internal double GaugeValueAngle(double value)
        {
            // -1 maps to position 0 (180 degrees); 0.5 maps to 375, which gives 315 degrees.
            return GaugeAngle((value + 1) * 250);
        }

        /// <summary>Clears the gauge and draws an arc of sweep degrees from 180 + start, with a tick every tenth up to end.</summary>
        private void DrawGaugeScale(int cx, int cy, int r, int length, int rotation, double start, double end, int sweep, int width, Graphics g)
        {
            // The clear covers 2cx by 2cy, so cx and cy must be the centre of the surface.
            g.FillRectangle(Brushes.White, 0, 0, 2 * cx, 2 * cy);
            using (Pen pen = new Pen(Color.Black, width))
            {
                g.DrawArc(pen, cx - r, cy - r, 2 * r, 2 * r, (float)(180 + rotation + start), sweep);
                // Ticks are sweep / 10 apart. With start 0, end 180 and sweep 180 there are 11
                // ticks, at 0, 18, ..., 180.
                for (double a = start; a <= end; a += sweep / 10d)
                    g.DrawLine(pen, Polar(cx, cy, r, 180 + rotation + a), Polar(cx, cy, r - length, 180 + rotation + a));
            }
        }

        /// <summary>Draws the needle at angle needle, held within the arc of DrawGaugeScale.</summary>
        private void DrawGaugeNeedle(int cx, int cy, int r, int length, int rotation, double start, double end, int sweep, int width, double needle, Graphics g)
        {
            // needle is an absolute screen angle, clamped to the arc before rotation is added.
            // With start 0 and sweep 180, a needle of 380 is drawn at 360.
            double angle = Math.Max(180 + start, Math.Min(180 + start + sweep, needle)) + rotation;
            using (Pen pen = new Pen(Color.Red, width))
                g.DrawLine(pen, new PointF(cx, cy), Polar(cx, cy, r - length / 2, angle));
        }

        /// <summary>
        /// Adding sin to y makes larger angles turn clockwise on screen, matching DrawArc.
        /// </summary>
        private static PointF Polar(int cx, int cy, double r, double degrees)
        {
            double a = degrees * Math.PI / 180;
            return new PointF(cx + (float)(r * Math.Cos(a)), cy + (float)(r * Math.Sin(a)));
        }

        /// <summary>
        /// Scales the visible phases of s into a w x h plot (full scale: their peak divided by zoom),
        /// stores the full scale as bounds {-full, +full} and the trace of each phase in points.
        /// </summary>
        private void ComputeWaveform(double[,] s, double zoom, int w, int h, int margin, bool[] visible, double[] bounds, Point[][] points)
        {
            int n = s.GetLength(1);
            double peak = 0;
            for (int p = 0; p < 3; p++)
                for (int k = 0; k < n && visible[p]; k++) peak = Math.Max(peak, Math.Abs(s[p, k]));
            // A zero peak uses 1, so the division below never divides by zero. A zoom of 2 halves
            // full, putting the peaks outside the plot; zoom must not be 0.
            double full = (peak > 0 ? peak : 1) / zoom;
            bounds[0] = -full;
            bounds[1] = full;
            for (int p = 0; p < 3; p++)
            {
                // A new array is made for every phase, hidden or not. The stored previous traces
                // therefore never share storage with the new points.
                points[p] = new Point[n];
                for (int k = 0; k < n; k++)
                    points[p][k] = new Point(margin + k * (w - 2 * margin) / (n - 1), (int)(h / 2 - s[p, k] * (h / 2 - margin) / full));
            }
        }

        /// <summary>Erases the previous traces that changed or were hidden, draws the visible ones and keeps them as previous.</summary>
        private void DrawWaveform(Pen[] pens, Point[][] points, Point[][] previous, bool[] visible, bool voltage, Graphics g)
        {
            for (int p = 0; p < 3; p++)
            {
                // A previous trace is erased when its phase is now hidden or its points changed;
                // an unchanged visible trace is left as drawn. The erase pen is 2 px wider so the
                // old line is fully covered.
                if (previous[p] != null && !(visible[p] && previous[p].SequenceEqual(points[p])))
                    using (Pen erase = new Pen(Color.White, pens[p].Width + 2)) g.DrawLines(erase, previous[p]);
                previous[p] = visible[p] ? points[p] : null;
                if (visible[p]) g.DrawLines(pens[p], points[p]);
            }
        }

        /// <summary>Grid of the waveform plot, voltage bounds at the left, current bounds at the right.</summary>
        private void DrawWaveformGrid(int w, int h, double[] voltageBounds, double[] currentBounds, int margin, Graphics g)
        {
            // Nine vertical lines divide the plot into eighths.
            for (int i = 0; i <= 8; i++)
                g.DrawLine(Pens.LightGray, margin + i * (w - 2 * margin) / 8, margin, margin + i * (w - 2 * margin) / 8, h - margin);
            // Five horizontal lines; the middle one (i = 2), drawn darker, is the zero line.
            for (int i = 0; i <= 4; i++)
                g.DrawLine(i == 2 ? Pens.Gray : Pens.LightGray, margin, margin + i * (h - 2 * margin) / 4, w - margin, margin + i * (h - 2 * margin) / 4);
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                // Voltage labels go on the left and current labels on the right, with +full at the
                // top and -full at the bottom.
                foreach (var (value, right, bottom) in new[] { (voltageBounds[1], false, false), (voltageBounds[0], false, true), (currentBounds[1], true, false), (currentBounds[0], true, true) })
                {
                    string text = Math.Round(value, 2).ToString();
                    SizeF size = g.MeasureString(text, font);
                    float x = right ? w - margin - size.Width - 2 : margin + 2, y = bottom ? h - margin - size.Height - 2 : margin + 2;
                    // A white box under each label stops the previous text from showing through.
                    g.FillRectangle(Brushes.White, x, y, size.Width, size.Height);
                    g.DrawString(text, font, right ? Brushes.DimGray : Brushes.Black, x, y);
                }
            }
        }

        /// <summary>
        /// Bars of the 3 x 16 percentages of d, grouped by order, the group of row selected on grey;
        /// the top of the chart is 100 %, or with scale the largest value above the fundamental.
        /// </summary>
        private void DrawHarmonicsChart(double[,] d, int w, int h, int selected, int margin, bool scale, Graphics g)
        {
            double top = 100;
            if (scale)
            {
                top = 0;
                for (int p = 0; p < 3; p++)
                    for (int k = 1; k < 16; k++) top = Math.Max(top, d[p, k]);
                // If every non-fundamental value is 0 or less, top = 1 avoids dividing by zero
                // below.
                if (top <= 0) top = 1;
            }
            // Example: w = 390, margin = 10 gives a group of 23 px and bars of 5 px. The 16 px
            // taken from height is kept free under the top label.
            int group = (w - 2 * margin) / 16, bar = group / 4, height = h - 2 * margin - 16;
            g.FillRectangle(Brushes.White, 0, 0, w, h);
            // A selected value outside 0..15 draws no highlight.
            if (selected >= 0 && selected < 16) g.FillRectangle(Brushes.LightGray, margin + selected * group, margin, group, h - 2 * margin);
            Brush[] brushes = { Brushes.Red, Brushes.Green, Brushes.Blue };
            for (int k = 0; k < 16; k++)
            {
                for (int p = 0; p < 3; p++)
                {
                    // Each value is clamped to 0..top before scaling. Example: top 8, value 4,
                    // height 338 gives a 169 px bar.
                    int bh = (int)(Math.Min(Math.Max(d[p, k], 0), top) / top * height);
                    g.FillRectangle(brushes[p], margin + k * group + bar / 2 + p * bar, h - margin - bh, bar, bh);
                }
            }
            g.DrawLine(Pens.Black, margin, h - margin, w - margin, h - margin);
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
                g.DrawString(Math.Round(top, 2).ToString(), font, Brushes.Black, margin, margin);
        }

        /// <summary>The bar painter: shows the bars' bounds and values (read on tab 73478) in the three limit bars.</summary>
        private void BarTimer_Tick(object sender, EventArgs e)
        {
            LimitBar[] bars = { cosPhiL1Bar, cosPhiL2Bar, cosPhiL3Bar };
            double[,] bounds = { { barL1Min, barL1Max, barL1Value }, { barL2Min, barL2Max, barL2Value }, { barL3Min, barL3Max, barL3Value } };
            for (int i = 0; i < 3; i++)
            {
                // AltSinirDeger takes the min bound, SinirDeger the max, and Value the reading,
                // which is also shown rounded to three places.
                bars[i].AltSinirDeger = bounds[i, 0];
                bars[i].SinirDeger = bounds[i, 1];
                bars[i].Value = bounds[i, 2];
                bars[i].Text = Math.Round(bounds[i, 2], 3).ToString();
            }
        }

        /// <summary>Scale of the voltage meter: 0 .. 300 V times the VT ratio.</summary>
        private void SetVoltageDial()
        {
            // All three voltage dials get the same scale.
            foreach (DialGauge dial in new[] { meterL1Dial, meterL2Dial, meterL3Dial })
            {
                dial.ScalashiftLR = 60f;
                dial.Coefficent = -1f;
                dial.MinValue = 0f;
                // With voltageRatio = 100 the scale runs to 30000, with ticks every 5000, 1000 and
                // 500.
                dial.MaxValue = 300f * voltageRatio;
                dial.TickLargeFrequency = 50f * voltageRatio;
                dial.TickSmallFrequency = 10f * voltageRatio;
                dial.TickTinyFrequency = 5f * voltageRatio;
            }
        }

        private void MeterRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Any radio change marks all four dials for rebuild; the voltage scale is applied at
            // once when that radio is checked.
            ApplyCurrentRatio();
            if (meterVoltageRadio.Checked) SetVoltageDial();
        }

        private void RatioUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The up-down's decimal Value is truncated, so 2.7 gives a ratio of 2.
            currentRatio = (int)currentRatioUpDown.Value;
            voltageRatio = (float)voltageRatioUpDown.Value;
            // A ratio change reuses the radio handler, so dependent dials are rebuilt and a
            // checked voltage meter is rescaled.
            MeterRadio_CheckedChanged(sender, e);
        }

        private void HarmonicLabel_Click(object sender, EventArgs e)
        {
            // Clears the highlight on every grid label before the new row is chosen.
            foreach (Label label in harmonicGrid) label.BackColor = Color.White;
            // The grid has six labels per row, so index 13 selects row 2. A sender not in the grid
            // gives -1 / 6 = 0 in integer division, which selects row 0.
            selectedHarmonic = Array.IndexOf(harmonicGrid, sender) / 6;
        }

        private void AboutButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once the modal ShowDialog returns.
            using (AboutDialogs.AboutForm about = new AboutDialogs.AboutForm(1)) about.ShowDialog(this);
        }
    }
}
