/*
 * The rest of the type-3 main window around its update loop (MainForm.cs): its data, the device
 * read ReadDeviceData() that fills them and paces the loop, the drawing helpers, unit, gauge, stage
 * and alarm helpers that the loop calls, and the start: the drawing surfaces once the handles exist,
 * the timer on the UI thread, one poll and then RefreshDisplay on a background thread.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Gauges;
using LicenseGuard;
using Norvavan.BtCommunicator;
using Seldazo_PC.Properties;

namespace Dashboard3
{
    public partial class MainForm : Form
    {
        // The register map of the device read (the stub serves the same addresses).
        private const ushort MeasurementsAddress = 0, SettingsAddress = 100, EnergyAddress = 140, CounterAddress = 190, StageCountAddress = 194,
            FirstStageAddress = 200, SecondStageAddress = 280, HarmonicsAddress = 400, RmsAddress = 600, MapLength = 606,
            WaveformAddress = 1000;
        /// <summary>
        /// Samples per trace. The waveform block holds six traces, voltage L1..L3 and then current
        /// L1..L3, so ReadDeviceData asks for 6 * 128 = 768 registers from WaveformAddress.
        /// </summary>
        internal const int SampleCount = 128;
        /// <summary>
        /// Milliseconds that ReadDeviceData sleeps at its end, after a good read or a failed one,
        /// so this is the shortest period one pass of the loop can take.
        /// </summary>
        private const int PollPause = 250;
        /// <summary>
        /// Rows of string-table keys. Column 0 is the key of a base unit and columns 1 and 2 are
        /// the keys of its two prefixed forms; UnitText hands them to StringTable.imt as they are.
        /// </summary>
        private static readonly int[,] ValueUnits = { { 13194, 35764, 35784 }, { 35886, 35842, 35864 }, { 35940, 35900, 35920 }, { 1712, 46316, 46328 }, { 36030, 35998, 36014 } };
        /// <summary>
        /// Same row layout as ValueUnits, used only by ShowMeterUnits.
        /// </summary>
        private static readonly int[,] MeterUnits = { { 36118, 36102, 36110 }, { 36140, 36124, 36132 }, { 1712, 46316, 46328 }, { 36030, 36170, 36180 } };
        /// <summary>
        /// Same row layout, one row, used only by ShowReactiveUnits.
        /// </summary>
        private static readonly int[,] ReactiveUnits = { { 1712, 36146, 36158 } };
        /// <summary>
        /// Shared by DrawValue: text starts at the left of its box, is centred vertically and stays
        /// on one line.
        /// </summary>
        private static readonly StringFormat LeftAligned = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };

        /// <summary>
        /// Built once in the constructor from the connection settings, read from the worker thread
        /// in ReadDeviceData and closed in Dispose.
        /// </summary>
        private readonly ModbusMaster master;
        /// <summary>
        /// Null until OnLoad starts it; Dispose tests for null so a form that never loaded does not
        /// touch it.
        /// </summary>
        private Thread worker;

        /// <summary>
        /// One Graphics per panel, made in OnLoad with CreateGraphics. They draw straight onto the
        /// control, so what they draw is not kept when the control repaints; it comes back only
        /// when the loop draws it again.
        /// </summary>
        internal Graphics waveformGraphics, harmonicsChartGraphics, bdf, frequencyGraphics, voltageL1Graphics, voltageL2Graphics,
            voltageL3Graphics, currentL1Graphics, currentL2Graphics, currentL3Graphics, activePowerL1Graphics,
            activePowerL2Graphics, activePowerL3Graphics, reactivePowerL1Graphics, reactivePowerL2Graphics,
            reactivePowerL3Graphics, apparentPowerL1Graphics, apparentPowerL2Graphics, apparentPowerL3Graphics,
            powerFactorL1Graphics, powerFactorL2Graphics, powerFactorL3Graphics, loadGaugeL1Graphics, loadGaugeL2Graphics,
            loadGaugeL3Graphics, meterL1Graphics, meterL2Graphics, meterL3Graphics, inductiveEnergyL1Graphics,
            capacitiveEnergyL1Graphics, activeEnergyL1Graphics, inductiveEnergyL2Graphics, capacitiveEnergyL2Graphics,
            activeEnergyL2Graphics, inductiveEnergyL3Graphics, capacitiveEnergyL3Graphics, activeEnergyL3Graphics,
            inductiveEnergyTotalGraphics, capacitiveEnergyTotalGraphics, activeEnergyTotalGraphics,
            compensationReactiveL1Graphics, compensationReactiveL2Graphics, compensationReactiveL3Graphics,
            compensationLoadL1Graphics, compensationLoadL2Graphics, compensationLoadL3Graphics, inductiveRatioL1Graphics,
            inductiveRatioL2Graphics, inductiveRatioL3Graphics, inductiveRatioTotalGraphics, capacitiveRatioL1Graphics,
            capacitiveRatioL2Graphics, capacitiveRatioL3Graphics, capacitiveRatioTotalGraphics;
        /// <summary>
        /// Index s belongs to stage s + 1, the same numbering as the rows of stageTable.
        /// </summary>
        internal Graphics[] drawSurfaces = new Graphics[18];
        /// <summary>
        /// Row p is phase p and each row holds one trace of raw samples. ReadDeviceData fills them
        /// as signed 16-bit values.
        /// </summary>
        internal int[,] voltageWaveform = new int[3, SampleCount], currentWaveform = new int[3, SampleCount];
        /// <summary>
        /// Per-phase flags. DrawWaveform draws and remembers only the traces whose flag is set.
        /// </summary>
        internal bool[] voltageTraceVisible = new bool[3], currentTraceVisible = new bool[3];
        /// <summary>
        /// One-element arrays, so ComputeWaveform can hand back the peak divided by zoom through
        /// the reference. DrawWaveformGrid prints that value at the edge of the chart.
        /// </summary>
        internal int[] voltageWaveformBounds = new int[1], currentWaveformBounds = new int[1];
        /// <summary>
        /// Per-phase point arrays. DrawWaveform takes one set as the newly computed traces and the
        /// other as the traces it drew last time, which it erases first.
        /// </summary>
        internal Point[][] voltageWaveformPoints = new Point[3][], currentWaveformPoints = new Point[3][], voltageWaveformPaths = new Point[3][], currentWaveformPaths = new Point[3][];
        internal Pen[] voltageWaveformPens = new Pen[3], currentWaveformPens = new Pen[3];
        /// <summary>
        /// Indexed [phase, order] for 16 orders, filled from four 48-register blocks at
        /// HarmonicsAddress. YCoordinates is scaled by Scores[0] / 1000; the other three are
        /// divided by 10.
        /// </summary>
        internal double[,] XCoordinates = new double[3, 16], YCoordinates = new double[3, 16], Velocities = new double[3, 16], Accelerations = new double[3, 16];
        internal double[] voltageRms = new double[3], currentRms = new double[3];
        /// <summary>
        /// Set from the Tag of the clicked harmonic label. DrawHarmonicsChart shades the slot of
        /// this order.
        /// </summary>
        internal int selectedHarmonic;
        internal bool harmonicsVisible, harmonicsUpdated;
        /// <summary>
        /// Each array holds as many registers as it has elements, copied from its map address.
        /// Scores takes 0..92, settingWords 100..135, energyRegisters 140..180, counterWords
        /// 190..193, stageCountWords 194, firstStageWords 200..271 and secondStageWords 280..351.
        /// These ranges do not overlap, and with the harmonics and RMS blocks all of them fit
        /// inside the 606 registers read.
        /// </summary>
        internal int[] Scores = new int[93], settingWords = new int[36], energyRegisters = new int[41], counterWords = new int[4], stageCountWords = new int[1],
            firstStageWords = new int[72], secondStageWords = new int[72];
        internal int currentRatio, appliedCurrentRatio;
        internal double gaugeCurrentRatio;
        /// <summary>
        /// Starts at 1, so anything scaled by it before a ratio is set keeps its value.
        /// </summary>
        internal double voltageRatio = 1;
        internal double gaugeVoltageRatio;
        internal double blr = 1;
        internal int blq, blp, blt;
        internal string bku = "";
        internal uint counterValue1, counterValue2, bfx, bfy;
        internal bool statusFlag;
        internal int bft, bfr, bfq, phaseAlarmMask, alarmMask, bfm, bfs, bfw, bfv, bgc, bgd, alarmWord;
        internal int[] phaseAlarmWords = new int[3];
        internal double[] Weights = new double[4];
        /// <summary>
        /// All start true, so every dial gets a scale on the first pass. ApplyCurrentRatio sets
        /// every flag except the voltage one.
        /// </summary>
        internal bool rebuildVoltageDial = true, rebuildCurrentDial = true, rebuildActiveDial = true, rebuildReactiveDial = true, rebuildApparentDial = true;
        internal int drawResult;
        internal string powerFactorL1Text, powerFactorL2Text, powerFactorL3Text, bko, bkp, bkq, bjc, bjd, bje, bjf, bjg, bjh, bji, bjj, bjk, bjl, bjm, bjn;
        internal double bgf, bgg, bgh, bgi, bgj, bgk, bgl, bgm, big, bii, bik, bie, bih, bij, bil, bif;
        internal int bhv, bhw, bhx, bhy, bhz, bia, bib, bic, bid;
        internal double bhj, bhk, bhl, bhm, bhn, bho, bhp, bhq, bhr, bhs, bht, bhu;
        internal int stageCount;
        /// <summary>
        /// 18 stages by 4 columns. Column 0 is the mark that IsStageOk tests, and columns 1..3 are
        /// the phase values that StageValue sums and StagePhaseColor tests.
        /// </summary>
        internal double[,] firstStageTable = new double[18, 4], secondStageTable = new double[18, 4], stageTable = new double[18, 4];
        internal string[] stageValueTexts = new string[18];
        /// <summary>
        /// Indexed [stage - 1, phase]. cng compares an entry with Color.DarkGreen to pick a
        /// picture.
        /// </summary>
        internal Color[,] stagePhaseColors = new Color[18, 3];

        public MainForm(App.Connections.ConnectionSettings settings)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            this.master = new ModbusMaster(settings);
            // Phase colours in the same order as the bar brushes in DrawHarmonicsChart. Current
            // traces get a dashed pen so they can be told apart from voltage traces of the same
            // phase.
            Color[] colors = { Color.Red, Color.Goldenrod, Color.Blue };
            for (int p = 0; p < 3; p++)
            {
                this.voltageWaveformPens[p] = new Pen(colors[p], 2);
                this.currentWaveformPens[p] = new Pen(colors[p], 2) { DashStyle = DashStyle.Dash };
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The surfaces are made here, once the control handles exist, and before the worker
            // starts, because the worker's RefreshDisplay draws through these fields.
            waveformGraphics = waveformPanel.CreateGraphics(); harmonicsChartGraphics = harmonicsChartPanel.CreateGraphics(); bdf = btg.CreateGraphics(); frequencyGraphics = frequencyPanel.CreateGraphics();
            voltageL1Graphics = voltageL1Panel.CreateGraphics(); voltageL2Graphics = voltageL2Panel.CreateGraphics(); voltageL3Graphics = voltageL3Panel.CreateGraphics();
            currentL1Graphics = currentL1Panel.CreateGraphics(); currentL2Graphics = currentL2Panel.CreateGraphics(); currentL3Graphics = currentL3Panel.CreateGraphics();
            activePowerL1Graphics = activePowerL1Panel.CreateGraphics(); activePowerL2Graphics = activePowerL2Panel.CreateGraphics(); activePowerL3Graphics = activePowerL3Panel.CreateGraphics();
            reactivePowerL1Graphics = reactivePowerL1Panel.CreateGraphics(); reactivePowerL2Graphics = reactivePowerL2Panel.CreateGraphics(); reactivePowerL3Graphics = reactivePowerL3Panel.CreateGraphics();
            apparentPowerL1Graphics = apparentPowerL1Panel.CreateGraphics(); apparentPowerL2Graphics = apparentPowerL2Panel.CreateGraphics(); apparentPowerL3Graphics = apparentPowerL3Panel.CreateGraphics();
            powerFactorL1Graphics = powerFactorL1Panel.CreateGraphics(); powerFactorL2Graphics = powerFactorL2Panel.CreateGraphics(); powerFactorL3Graphics = powerFactorL3Panel.CreateGraphics();
            loadGaugeL1Graphics = loadGaugeL1Panel.CreateGraphics(); loadGaugeL2Graphics = loadGaugeL2Panel.CreateGraphics(); loadGaugeL3Graphics = loadGaugeL3Panel.CreateGraphics();
            meterL1Graphics = meterL1Panel.CreateGraphics(); meterL2Graphics = meterL2Panel.CreateGraphics(); meterL3Graphics = meterL3Panel.CreateGraphics();
            inductiveEnergyL1Graphics = inductiveEnergyL1Panel.CreateGraphics(); capacitiveEnergyL1Graphics = capacitiveEnergyL1Panel.CreateGraphics(); activeEnergyL1Graphics = activeEnergyL1Panel.CreateGraphics();
            inductiveEnergyL2Graphics = inductiveEnergyL2Panel.CreateGraphics(); capacitiveEnergyL2Graphics = capacitiveEnergyL2Panel.CreateGraphics(); activeEnergyL2Graphics = activeEnergyL2Panel.CreateGraphics();
            inductiveEnergyL3Graphics = inductiveEnergyL3Panel.CreateGraphics(); capacitiveEnergyL3Graphics = capacitiveEnergyL3Panel.CreateGraphics(); activeEnergyL3Graphics = activeEnergyL3Panel.CreateGraphics();
            inductiveEnergyTotalGraphics = inductiveEnergyTotalPanel.CreateGraphics(); capacitiveEnergyTotalGraphics = capacitiveEnergyTotalPanel.CreateGraphics(); activeEnergyTotalGraphics = activeEnergyTotalPanel.CreateGraphics();
            compensationReactiveL1Graphics = compensationReactiveL1Panel.CreateGraphics(); compensationReactiveL2Graphics = compensationReactiveL2Panel.CreateGraphics(); compensationReactiveL3Graphics = compensationReactiveL3Panel.CreateGraphics();
            compensationLoadL1Graphics = compensationLoadL1Panel.CreateGraphics(); compensationLoadL2Graphics = compensationLoadL2Panel.CreateGraphics(); compensationLoadL3Graphics = compensationLoadL3Panel.CreateGraphics();
            inductiveRatioL1Graphics = inductiveRatioL1Panel.CreateGraphics(); inductiveRatioL2Graphics = inductiveRatioL2Panel.CreateGraphics(); inductiveRatioL3Graphics = inductiveRatioL3Panel.CreateGraphics(); inductiveRatioTotalGraphics = inductiveRatioTotalPanel.CreateGraphics();
            capacitiveRatioL1Graphics = capacitiveRatioL1Panel.CreateGraphics(); capacitiveRatioL2Graphics = capacitiveRatioL2Panel.CreateGraphics(); capacitiveRatioL3Graphics = capacitiveRatioL3Panel.CreateGraphics(); capacitiveRatioTotalGraphics = capacitiveRatioTotalPanel.CreateGraphics();
            // stageValuePanels must hold at least 18 panels, one per entry of drawSurfaces.
            for (int s = 0; s < 18; s++)
                drawSurfaces[s] = stageValuePanels[s].CreateGraphics();
            // btf is started here on the UI thread, ahead of the worker thread.
            btf.Start();
            // The worker makes one device read and then runs RefreshDisplay. As a background
            // thread it does not keep the process alive once the form closes.
            worker = new Thread(() => { ReadDeviceData(); RefreshDisplay(); }) { IsBackground = true };
            worker.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // The worker is stopped and waited for, at most 3000 ms, before the master is closed,
            // so the connection is closed only after that wait.
            if (disposing && worker != null)
            {
                worker.Abort();
                worker.Join(3000);
                master.Close();
            }
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Reads the measurement map and the waveforms; keeps the old values when a read fails. Then pauses.</summary>
        private void ReadDeviceData()
        {
            // One request covers the whole map, registers 0..605. If it returns null, the waveform
            // request is not sent at all.
            ushort[] r = master.ReadHoldingRegisters(0, MapLength);
            ushort[] w = r == null ? null : master.ReadHoldingRegisters(WaveformAddress, 6 * SampleCount);
            // Fields change only when both reads return data. Otherwise every array keeps its
            // previous values and the pass still ends with the pause.
            if (w != null)
            {
                // Signed: powers P, Q, S, the per-phase loads and their limits.
                for (int i = 0; i < Scores.Length; i++)
                    Scores[i] = (i >= 8 && i <= 16) || (i >= 21 && i <= 23) || (i >= 70 && i <= 75) ? (short)r[MeasurementsAddress + i] : r[MeasurementsAddress + i];
                Copy(r, SettingsAddress, settingWords);
                Copy(r, EnergyAddress, energyRegisters);
                Copy(r, CounterAddress, counterWords);
                Copy(r, StageCountAddress, stageCountWords);
                Copy(r, FirstStageAddress, firstStageWords);
                Copy(r, SecondStageAddress, secondStageWords);
                // Scale taken from Scores[0]. For example, 5000 gives 5.0, so a raw value of 120
                // at RmsAddress + 3 gives currentRms[0] = 600.
                double ampere = Scores[0] / 1000.0;
                for (int p = 0; p < 3; p++)
                {
                    for (int h = 0; h < 16; h++)
                    {
                        // Each block holds 3 phases of 16 orders, and phase p, order h sits at
                        // offset 16p + h. For example, phase 2, order 3 of the third block is
                        // register 400 + 96 + 32 + 3 = 531.
                        XCoordinates[p, h] = r[HarmonicsAddress + 16 * p + h] / 10.0;
                        YCoordinates[p, h] = r[HarmonicsAddress + 48 + 16 * p + h] * ampere;
                        Velocities[p, h] = r[HarmonicsAddress + 96 + 16 * p + h] / 10.0;
                        Accelerations[p, h] = r[HarmonicsAddress + 144 + 16 * p + h] / 10.0;
                    }
                    voltageRms[p] = r[RmsAddress + p] / 10.0;
                    currentRms[p] = r[RmsAddress + 3 + p] * ampere;
                    for (int k = 0; k < SampleCount; k++)
                    {
                        // Each sample is read as signed 16-bit. Current traces follow the three
                        // voltage traces, so current phase 1, sample 5 is w[128 * 4 + 5] = w[517].
                        voltageWaveform[p, k] = (short)w[SampleCount * p + k];
                        currentWaveform[p, k] = (short)w[SampleCount * (3 + p) + k];
                    }
                }
            }
            // Runs after a failed read as well, so a dead connection still paces the loop at this
            // period.
            Thread.Sleep(PollPause);
        }

        private static void Copy(ushort[] registers, int start, int[] target)
        {
            // No bounds are checked: start plus target.Length must not pass the end of registers.
            // The map constants keep this within the 606 registers read.
            for (int i = 0; i < target.Length; i++)
                target[i] = registers[start + i];
        }

        /// <summary>The CT ratio changed: the current and power dials need new scales.</summary>
        private void ApplyCurrentRatio()
        {
            rebuildCurrentDial = rebuildActiveDial = rebuildReactiveDial = rebuildApparentDial = true;
        }

        /// <summary>Clears the box and writes text in it, the font sized for chars characters.</summary>
        private int DrawValue(int x, int y, int w, int h, int chars, string text, Graphics g)
        {
            // The box is cleared first, so shorter text leaves nothing of the old value behind.
            g.FillRectangle(Brushes.White, x, y, w, h);
            // Font height is the smaller of 0.7 * h and 1.7 * w / chars, and at least 1 pixel. For
            // example, w = 100, h = 20, chars = 6 gives min(14, 28.3) = 14 px.
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(1f, Math.Min(0.7f * h, 1.7f * w / chars)), GraphicsUnit.Pixel))
                g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, w, h), LeftAligned);
            // Returns the number of characters, not the drawn width.
            return text.Length;
        }

        private static double Peak(double[] v)
        {
            // Only v[1..3] count; v[0] holds the unit exponent that ScaleToUnit adds to.
            return Math.Max(Math.Abs(v[1]), Math.Max(Math.Abs(v[2]), Math.Abs(v[3])));
        }

        /// <summary>Scales v[1..3] to a power of 1000 chosen from fullScale (or their peak) and adds its exponent to v[0].</summary>
        internal double ScaleToUnit(double[] v, double fullScale)
        {
            // A positive fullScale takes the place of the peak. Zero or less uses the peak of the
            // three values.
            double peak = fullScale > 0 ? fullScale : Peak(v);
            // For example, peak 2,500,000 gives exponent 2: v[1..3] are divided by 10^6 and v[0]
            // grows by 2. A peak of 999 gives 0 and leaves the values as they are.
            int exponent = peak >= 1e6 ? 2 : peak >= 1e3 ? 1 : 0;
            for (int i = 1; i < 4; i++)
                v[i] /= Math.Pow(1000, exponent);
            // Adds to v[0] rather than setting it, so a second call on the same array divides
            // again and adds again.
            return v[0] += exponent;
        }

        /// <summary>The unit text of baseUnit with the prefix of exponent unit (1: k, 2: M), from a table of key rows (base, k, M).</summary>
        private static string UnitText(double unit, string baseUnit, int[,] keys)
        {
            // The first row whose base key matches wins. When unit is not exactly 1 or 2, or no
            // row matches, baseUnit is returned unchanged.
            for (int i = 0; i < keys.GetLength(0); i++)
                if (baseUnit == StringTable.imt(keys[i, 0]) && (unit == 1 || unit == 2))
                    return StringTable.imt(keys[i, (int)unit]);
            return baseUnit;
        }

        internal void ShowUnit(double unit, string baseUnit, Label target)
        {
            target.Text = UnitText(unit, baseUnit, ValueUnits);
        }

        internal void ShowMeterUnits(double unit, string baseUnit)
        {
            // The same unit text goes to all three labels.
            chk.Text = chj.Text = chi.Text = UnitText(unit, baseUnit, MeterUnits);
        }

        private void ShowReactiveUnits(double unit, string baseUnit)
        {
            reactiveUnitL1.Text = reactiveUnitL2.Text = reactiveUnitL3.Text = UnitText(unit, baseUnit, ReactiveUnits);
        }

        /// <summary>Dial maximum: 1.25 times the peak of v[1..3], rounded up to a half step of its decade.</summary>
        internal float DialMaximum(double[] v)
        {
            // Example: peak 840 gives top 1050 and decade 1000; ceil(1050 / 1000 * 2) / 2 = 1.5,
            // so the maximum is 1500. Peak 3.7 gives top 4.625 and rounds to 5.
            double top = 1.25 * Peak(v);
            // Peak is an absolute value, so this holds only when all three values are zero; the
            // dial then spans up to 1.
            if (top <= 0)
                return 1f;
            double decade = Math.Pow(10, Math.Floor(Math.Log10(top)));
            return (float)(Math.Ceiling(top / decade * 2) / 2 * decade);
        }

        internal float DialMinimum(double[] v)
        {
            // The dial starts at 0 unless a value is negative; for example, values 2, -3.2, 1 give
            // -3.2.
            return (float)Math.Min(0, Math.Min(v[1], Math.Min(v[2], v[3])));
        }

        /// <summary>Gives b and c the scale of a, and all three ticks at the given fractions of the span.</summary>
        private void ShareDialScale(DialGauge a, DialGauge b, DialGauge c, double large, double small, double tiny)
        {
            // Forwards the three dials and the three tick fractions to DialGauge.ShareScale
            // unchanged.
            DialGauge.ShareScale(a, b, c, large, small, tiny);
        }

        /// <summary>Load gauge scale: an upper half circle in red with the band a0..a1 (degrees, clockwise from 3 o'clock) in green.</summary>
        private void DrawGaugeScale(int cx, int cy, int r, int w, int z, int a0, int a1, int sweep, int pen, Graphics g)
        {
            // Clears the upper half of the circle plus the pen width on each side, down to w below
            // the centre line, so the old scale and needle are removed.
            g.FillRectangle(Brushes.White, cx - r - w, cy - r - w, 2 * (r + w), r + 2 * w);
            Rectangle arc = new Rectangle(cx - r, cy - r, 2 * r, 2 * r);
            using (Pen outside = new Pen(Color.Red, w))
                g.DrawArc(outside, arc, z - 180, sweep);
            using (Pen inside = new Pen(Color.Green, w))
                g.DrawArc(inside, arc, Math.Min(a0, a1), Math.Abs(a1 - a0));
            using (Pen frame = new Pen(Color.Black, pen))
                g.DrawLine(frame, cx - r - w, cy, cx + r + w, cy);
        }

        /// <summary>Load gauge needle at gauge angle needle (0: left end, 180: right end).</summary>
        private void DrawGaugeNeedle(int cx, int cy, int r, int w, int z, int a0, int a1, int sweep, int pen, int needle, Graphics g)
        {
            // Same angle origin as the scale. With z = 0, needle 0 points left (-180°), 90 points
            // straight up (-90°) and 180 points right.
            double angle = (needle + z - 180) * Math.PI / 180;
            using (Pen hand = new Pen(Color.Black, pen))
                g.DrawLine(hand, cx, cy, cx + (float)(r * Math.Cos(angle)), cy + (float)(r * Math.Sin(angle)));
        }

        /// <summary>Load in % (0..100) as gauge degrees 0..180.</summary>
        private int GaugeValueAngle(int value)
        {
            // Integer arithmetic: 50 gives 90 and 37 gives 333 / 5 = 66. Values over 100 clamp to
            // 180 and negative values to 0.
            return Math.Max(0, Math.Min(180, value * 9 / 5));
        }

        /// <summary>Waveform points: the peak of all phases, divided by zoom, reaches the margin; bounds[0] is that value.</summary>
        private void ComputeWaveform(int[,] data, double zoom, int w, int h, int margin, bool[] visible, int[] bounds, Point[][] pts)
        {
            // peak starts at 1, so the division below never divides by zero, even for an all-zero
            // trace.
            int n = data.GetLength(1), peak = 1;
            // The peak is taken over every phase, hidden ones included, so all traces share one
            // vertical scale.
            foreach (int sample in data)
                peak = Math.Max(peak, Math.Abs(sample));
            // The cast truncates: peak 3250 at zoom 2 gives 1625.
            bounds[0] = (int)(peak / zoom);
            for (int p = 0; p < 3; p++)
            {
                // A new array for each pass, so the arrays DrawWaveform kept from the last pass
                // are not overwritten.
                pts[p] = new Point[n];
                for (int k = 0; k < n; k++)
                    pts[p][k] = new Point(margin + k * (w - 2 * margin) / (n - 1), h / 2 - (int)(data[p, k] * zoom * (h / 2 - margin) / peak));
            }
        }

        /// <summary>Erases the traces drawn last time and draws the visible ones, which are kept in prev.</summary>
        private void DrawWaveform(Pen[] pens, Point[][] pts, Point[][] prev, bool[] visible, bool isVoltage, Graphics g)
        {
            // The old lines are traced again in white at the width of the first pen, so they are
            // painted over rather than the whole panel being cleared.
            using (Pen eraser = new Pen(Color.White, pens[0].Width))
                foreach (Point[] line in prev)
                    if (line != null)
                        g.DrawLines(eraser, line);
            for (int p = 0; p < 3; p++)
            {
                // Stores a reference to the new points. A hidden phase is stored as null, so the
                // next pass does not erase it again.
                prev[p] = visible[p] ? pts[p] : null;
                if (visible[p])
                    g.DrawLines(pens[p], pts[p]);
            }
        }

        /// <summary>Waveform grid, and the peak voltage (left) and current (right) that the edges stand for.</summary>
        private void DrawWaveformGrid(int w, int h, int[] vBounds, int[] iBounds, int margin, Graphics g)
        {
            // Nine vertical lines make 8 columns and five horizontal lines make 4 rows inside the
            // margin.
            for (int i = 0; i <= 8; i++)
                g.DrawLine(Pens.LightGray, margin + i * (w - 2 * margin) / 8, margin, margin + i * (w - 2 * margin) / 8, h - margin);
            for (int i = 0; i <= 4; i++)
                g.DrawLine(Pens.LightGray, margin, margin + i * (h - 2 * margin) / 4, w - margin, margin + i * (h - 2 * margin) / 4);
            // White boxes 70 by 14 pixels clear the old edge values before the new ones are
            // written.
            g.FillRectangle(Brushes.White, margin + 1, margin + 1, 70, 14);
            g.FillRectangle(Brushes.White, w - margin - 71, margin + 1, 70, 14);
            // For example, 3250 prints as 325.
            g.DrawString(Convert.ToString(vBounds[0] / 10.0), SystemFonts.DefaultFont, Brushes.Black, margin + 1, margin + 1);
            // For example, 500 with currentRatio 40 prints as 20.
            g.DrawString(Convert.ToString(iBounds[0] * currentRatio / 1000.0), SystemFonts.DefaultFont, Brushes.Black, w - margin - 71, margin + 1);
        }

        /// <summary>Bars of the 16 orders of three phases in % (of 100, or of the largest order above 0 when scale), selected order shaded.</summary>
        private void DrawHarmonicsChart(double[,] h, int w, int hgt, int sel, int margin, bool scale, Graphics g)
        {
            double full = 100;
            if (scale)
            {
                // Order 0 is left out of the search and 0.1 is the floor, so when every order
                // above 0 is zero the scale is 0.1, not zero.
                full = 0.1;
                for (int p = 0; p < 3; p++)
                    for (int o = 1; o < 16; o++)
                        full = Math.Max(full, h[p, o]);
            }
            // Each order gets an equal slot and each bar a quarter of it, leaving half a bar free
            // on either side of the three bars. For example, w = 340 and margin = 10 give slot 20
            // and bar 5.
            int slot = (w - 2 * margin) / 16, bar = slot / 4, height = hgt - 2 * margin;
            Brush[] colors = { Brushes.Red, Brushes.Goldenrod, Brushes.Blue };
            g.FillRectangle(Brushes.White, 0, 0, w, hgt);
            // The shaded slot is at sel * slot, so sel is the order number counted from 0.
            g.FillRectangle(Brushes.LightGray, margin + sel * slot, margin, slot, height);
            for (int o = 0; o < 16; o++)
                for (int p = 0; p < 3; p++)
                {
                    // Values above full are cut at full, so a bar never runs past the top margin.
                    int length = (int)(Math.Min(h[p, o], full) / full * height);
                    g.FillRectangle(colors[p], margin + o * slot + bar / 2 + p * bar, hgt - margin - length, bar, length);
                }
        }

        /// <summary>Joins three 16-bit words, high word first.</summary>
        internal long CombineRegisters(int hi, int mid, int lo)
        {
            // Each word must be 0..65535; a larger or negative value would spill into the higher
            // words. For example, 1, 2, 3 gives 4,294,967,296 + 131,072 + 3 = 4,295,098,371.
            return ((long)hi << 32) | ((long)mid << 16) | (long)lo;
        }

        /// <summary>Stage 1..18 is usable: within the stage count and marked in word 0 of its row.</summary>
        internal bool IsStageOk(int stage)
        {
            // A stage above stageCount is rejected before the table is read, because the second
            // test is skipped.
            return stage <= stageCount && stageTable[stage - 1, 0] != 0;
        }

        /// <summary>Stage value: the sum of its three phases.</summary>
        internal double StageValue(int stage)
        {
            return stageTable[stage - 1, 1] + stageTable[stage - 1, 2] + stageTable[stage - 1, 3];
        }

        internal Color StagePhaseColor(int stage, int phase, double[,] t)
        {
            // phase 0..2 maps to columns 1..3. Any non-zero value shows as dark green.
            return t[stage - 1, phase + 1] != 0 ? Color.DarkGreen : Color.Gray;
        }

        private void cng(PictureBox p, int stage, int phase)
        {
            // Compares the stored colour with Color.DarkGreen, so an entry set to any other colour
            // shows the gray picture.
            p.Image = stagePhaseColors[stage - 1, phase] == Color.DarkGreen ? Resources.V18kademegreen : Resources.V18kademegray;
        }

        /// <summary>Alarm row bit, enabled by mask: one lamp per phase word, and the caption.</summary>
        internal void ShowPhaseAlarmRow(int bit, int mask, int[] words, PictureBox a, PictureBox b, PictureBox c, Label d)
        {
            // Bit bit of mask enables the row. For example, mask 5 (binary 101) enables bits 0 and
            // 2.
            bool on = (mask >> bit & 1) != 0;
            Lamp(a, on, words[0], bit);
            Lamp(b, on, words[1], bit);
            Lamp(c, on, words[2], bit);
            d.Enabled = on;
        }

        internal void ShowAlarmRow(int bit, int mask, int word, PictureBox a, Label b)
        {
            bool on = (mask >> bit & 1) != 0;
            Lamp(a, on, word, bit);
            b.Enabled = on;
        }

        /// <summary>Gray when the alarm is off, red when its bit is set, else green.</summary>
        private static void Lamp(PictureBox lamp, bool on, int word, int bit)
        {
            lamp.Enabled = on;
            // For example, word 4 with bit 2 shows the red picture; the same word with bit 1 shows
            // the green one.
            lamp.Image = !on ? Resources.grayimage : (word >> bit & 1) != 0 ? Resources.redimage : Resources.greentick;
        }

        /// <summary>The run lamp blinks while the device runs.</summary>
        private void RunLampTimer_Tick(object sender, EventArgs e)
        {
            // While statusFlag is false the lamp stays visible; while it is true each tick flips
            // it.
            bnn.Visible = !statusFlag || !bnn.Visible;
        }

        private void harmonicLabel_Click(object sender, EventArgs e)
        {
            // Every harmonic label is reset to white; nothing in this handler colours the clicked
            // one.
            foreach (Label label in harmonicLabels) label.BackColor = Color.White;
            // Tag must hold a boxed int, or the cast throws.
            selectedHarmonic = (int)((Control)sender).Tag;
        }

        private void aboutButton_Click(object sender, EventArgs e)
        {
            // Shown modally with this form as owner, with 3 passed as the argument.
            new AboutDialogs.AboutForm(3).ShowDialog(this);
        }
    }
}
