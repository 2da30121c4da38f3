/*
 * Drives a three-phase meter window over Modbus. A background thread sleeps one pass, sends the
 * requests queued through Execute, and reads the measurement block. It then reads only the
 * register block of the tab shown and decodes the words into the form's arrays and records.
 * Handlers such as the flag check boxes and relay clicks queue ModbusRequest objects instead of
 * calling the device, so the next pass sends them. The drawing helpers paint onto Graphics objects
 * that OnLoad creates once from the designer's panels, before it starts the thread that fills the
 * data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Modbus;
using LicenseGuard;
using Seldazo_PC.Properties;

namespace Components
{
    public partial class ComponentForm
    {
        // The register map of the device (the stub device serves the same addresses).
        private const ushort MeasurementsAddress = 0;    // huq[0..53] (signed), then counterWords[0..3]
        /// <summary>
        /// 6 x 64 = 384 words are read in one call; the words are cast to short so negative samples
        /// keep their sign.
        /// </summary>
        private const ushort WaveformAddress = 1000;     // U samples (0.1 V), then I samples (mA): 3 x SampleCount each, signed
        /// <summary>
        /// 4 x 48 + 6 = 198 words; these are read unsigned, with no short cast.
        /// </summary>
        private const ushort HarmonicsAddress = 2000;    // U (0.1 V), I (mA), U % (0.1 %), I % (0.1 %): 3 x 16 each; U RMS (0.1 V), I RMS (mA): 3 each
        /// <summary>
        /// 100 + 41 + 18 + 18 + 4 + 2 = 183 words, the count ReadDeviceData reads.
        /// </summary>
        private const ushort EnergyAddress = 3000;       // hus 100, hut 41, huu 18, huv 18, huw 4, hux 2
        /// <summary>
        /// 3181 is the offset of hux in the energy block (100 + 41 + 18 + 18 + 4), so the flag
        /// check boxes write the same two words that hux is read from.
        /// </summary>
        private const ushort FlagsAddress = EnergyAddress + 181;
        /// <summary>
        /// Both records are read in one 22-word call and split at word 16.
        /// </summary>
        private const ushort DeviceInfoAddress = 4000;   // deviceInfo: 16 words (the clock at 10..15), then deviceClock: 6 words
        /// <summary>
        /// 4010 is word 10 of the device information block, where the clock words sit.
        /// </summary>
        private const ushort ClockAddress = DeviceInfoAddress + 10;
        /// <summary>
        /// 4 sets x 4 records x 4 channels x 5 words = 320 words, read in one call.
        /// </summary>
        private const ushort StatisticsAddress = 5000;   // sets hjd, hje, hjf, hjg x 4 records x 4 channels x (flag, seconds since 2000 hi/lo, float hi/lo)
        /// <summary>
        /// 8 alarm words are followed directly by the 6 relay words at 6008, so one 14-word read
        /// covers both.
        /// </summary>
        private const ushort AlarmAddress = 6000;        // relay1Alarms, relay2Alarms: enable bits [0], [1], event bits [0], [1]
        private const ushort RelayAddress = 6008;        // relay 1, relay 2: output order, position, access status
        /// <summary>
        /// Samples per phase in each waveform array and in the waveform read.
        /// </summary>
        private const int SampleCount = 64;
        /// <summary>
        /// The sleep at the start of each pass. While the device does not answer, StartUpdates
        /// therefore retries about every 200 ms plus the read time.
        /// </summary>
        private const int PassMilliseconds = 200;

        /// <summary>
        /// The queue is static, so it is shared by every ComponentForm and filled through the
        /// static Execute. All access to it is under a lock on the queue itself.
        /// </summary>
        private static readonly Queue<ModbusRequest> requests = new Queue<ModbusRequest>();
        private readonly App.Connections.ConnectionSettings settings;
        /// <summary>
        /// Every device read and write in this class goes through this master.
        /// </summary>
        private readonly Norvavan.BtCommunicator.ModbusMaster master;

        /// <summary>
        /// Written by the background pass and read by other threads, hence volatile. It is set
        /// after the first successful measurement read.
        /// </summary>
        private volatile bool deviceAnswered;
        /// <summary>
        /// Each array is sized to match its block: huq holds 54 signed words, counterWords holds 4
        /// unsigned words, and hus through hux follow the energy layout.
        /// </summary>
        private int[] huq = new int[54], hus = new int[100], hut = new int[41], huu = new int[18], huv = new int[18], hux = new int[2], counterWords = new int[4];
        /// <summary>
        /// Filled from single unsigned 16-bit words in the energy block.
        /// </summary>
        private long[] huw = new long[4];
        private uint counterValue1, counterValue2;
        private bool statusFlag, drawResult, loadingFlags, flagsWritePending, energyRead, harmonicsUpdated, harmonicsVisible;
        private double hqc = 1d, hqd = 1d, appliedCurrentRatio, dialCurrentRatio, dialVoltageRatio;
        private double[] hpq = new double[4];
        private bool rebuildVoltageDial = true, rebuildCurrentDial = true, rebuildActiveDial = true, rebuildReactiveDial = true, rebuildApparentDial = true;
        /// <summary>
        /// The row is the phase (0..2) and the column is the sample; voltage is in volts and
        /// current in amps after decoding.
        /// </summary>
        private double[,] voltageWaveform = new double[3, SampleCount], currentWaveform = new double[3, SampleCount];
        private bool[] voltageTraceVisible = new bool[3], currentTraceVisible = new bool[3];
        private double[] voltageWaveformBounds = new double[2], currentWaveformBounds = new double[2];
        /// <summary>
        /// ComputeWaveform fills the points arrays. DrawWaveform copies them into the paths arrays,
        /// or null for a phase that is hidden.
        /// </summary>
        private Point[][] voltageWaveformPoints = new Point[3][], currentWaveformPoints = new Point[3][], voltageWaveformPaths = new Point[3][], currentWaveformPaths = new Point[3][];
        private Pen[] voltageWaveformPens, currentWaveformPens;
        /// <summary>
        /// Three phases x 16 harmonics each, filled from the four 48-word quarters of the harmonics
        /// block in order.
        /// </summary>
        private double[,] hve = new double[3, 16], hvf = new double[3, 16], hvg = new double[3, 16], hvh = new double[3, 16];
        private double[] voltageRms = new double[3], currentRms = new double[3];
        /// <summary>
        /// Set by a click on any harmonic label to that label's row (0..15). The chart highlights
        /// this row.
        /// </summary>
        private int selectedHarmonic;
        private double barL1Min, barL1Max, barL1Value, barL2Min, barL2Max, barL2Value, barL3Min, barL3Max, barL3Value;
        private string powerFactorL1Text, powerFactorL2Text, powerFactorL3Text, cosPhiL1Text, cosPhiL2Text, cosPhiL3Text;
        private DeviceSettings.DeviceTimestamp deviceInfo;
        private App.Clock.DeviceClock deviceClock;
        private int[] baudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
        private string[] hjn = { StringTable.Get(990051), StringTable.Get(990052), StringTable.Get(990053) };
        private StatRecord[] hjd = new StatRecord[4], hje = new StatRecord[4], hjf = new StatRecord[4], hjg = new StatRecord[4];
        /// <summary>
        /// The monitoring grid gets hjh + hji + 1 rows: 4 per channel name, 4 more, and one extra.
        /// </summary>
        private int hjb, hjh = 4 * i.ItemNames.ChannelNames.Length, hji = 4;
        private w.StatusRecord relay1Alarms, relay2Alarms, shownRelay1Alarms, shownRelay2Alarms;
        private string[] alarmNames = new string[12];
        private RelayConfig.RelayPair relays = new RelayConfig.RelayPair();
        private Form relayWaitForm;
        /// <summary>
        /// Relay_CellClick's Finished handler sets this to 2 when the write completes.
        /// </summary>
        private int relayWriteState;
        private bool relayWriteOk;
        private Image[] alarmImages;

        /// <summary>
        /// Each surface comes from CreateGraphics in OnLoad and is bound to one panel or picture
        /// box. Drawing on them happens outside Paint, so the window does not repaint it.
        /// </summary>
        private Graphics frequencyGraphics, waveformGraphics, harmonicsChartGraphics, voltageL1Graphics, voltageL2Graphics, voltageL3Graphics, currentL1Graphics,
            currentL2Graphics, currentL3Graphics, activePowerL1Graphics, activePowerL2Graphics, activePowerL3Graphics, reactivePowerL1Graphics,
            reactivePowerL2Graphics, reactivePowerL3Graphics, apparentPowerL1Graphics, apparentPowerL2Graphics, apparentPowerL3Graphics, hle, hlf,
            totalActivePowerGraphics, totalReactivePowerGraphics, hli, totalApparentPowerGraphics, powerFactorL1Graphics, powerFactorL2Graphics,
            powerFactorL3Graphics, cosPhiL1Graphics, cosPhiL2Graphics, cosPhiL3Graphics, meterL1Graphics, meterL2Graphics, meterL3Graphics,
            powerFactorL1GaugeGraphics, powerFactorL2GaugeGraphics, powerFactorL3GaugeGraphics, cosPhiL1GaugeGraphics, cosPhiL2GaugeGraphics,
            cosPhiL3GaugeGraphics, totalPowerFactorGaugeGraphics, totalCosPhiGaugeGraphics,
            hnd, hng, hnj, hnp, hns, hnv, hob, hoe, hoh, hne, hnh, hnk, hnq, hnt, hnw, hoc, hof, hoi,
            hnf, hni, hnl, hnr, hnu, hnx, hod, hog, hoj, hnm, hnn, hno, hny, hnz, hoa, hok, hol, hom,
            hov, how, hox, hoy, hoz, hpa, hpb, hpc, hpd, hpe, hpf, hpg;

        public ComponentForm(App.Connections.ConnectionSettings settings)
        {
            // The designer must create the grids and radios before the lines below add rows and
            // handlers to them.
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            this.settings = settings;
            // The master is built from the same settings that the setup and calibration dialogs
            // receive.
            master = new Norvavan.BtCommunicator.ModbusMaster(settings);
            for (int a = 0; a < alarmNames.Length; a++) alarmNames[a] = StringTable.Get(990061 + a);
            // The index order is used by AlarmImage: gray, warn1, green tick, red tick.
            alarmImages = new Image[] { Resources.grayimage, Resources.warn1, Resources.greentick, Resources.redtick };
            Color[] phaseColors = { Color.Red, Color.Goldenrod, Color.Blue };
            voltageWaveformPens = new Pen[3];
            currentWaveformPens = new Pen[3];
            for (int p = 0; p < 3; p++)
            {
                voltageWaveformPens[p] = new Pen(phaseColors[p], 2f);
                // The phase color is shared: voltage uses a 2-pixel solid pen and current a
                // 1-pixel dashed pen, so the two quantities differ on one plot.
                currentWaveformPens[p] = new Pen(phaseColors[p], 1f) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };
            }
            // For example, with 3 channel names this gives 4 x 3 + 4 + 1 = 17 rows.
            hfc.Rows.Add(hjh + hji + 1);
            hgl.Rows.Add(alarmNames.Length);
            // One alarm row per name, with the name in text column 0; the two image columns are
            // left for the alarm pictures.
            for (int a = 0; a < alarmNames.Length; a++) hgl.Rows[a].Cells[0].Value = alarmNames[a];
            // A single row for the relays. Relay_CellClick acts only on row 0, columns 1 and 2.
            hgr.Rows.Add(1);
            // Any meter mode change or a hip toggle marks all five dials for rebuilding, since the
            // scale can change with the mode.
            EventHandler rebuildDials = (sender, e) => { rebuildVoltageDial = rebuildCurrentDial = rebuildActiveDial = rebuildReactiveDial = rebuildApparentDial = true; };
            foreach (RadioButton mode in new[] { gzn, gzm, gzl, gzk, gzj }) mode.CheckedChanged += rebuildDials;
            hip.CheckedChanged += rebuildDials;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handles exist once base.OnLoad has run, so CreateGraphics works from here on.
            Func<Control, Graphics> g = c => c.CreateGraphics();
            frequencyGraphics = g(gre); waveformGraphics = g(gxn); harmonicsChartGraphics = g(gxl); voltageL1Graphics = g(hac); voltageL2Graphics = g(gzz);
            voltageL3Graphics = g(gzx); currentL1Graphics = g(gzt); currentL2Graphics = g(gzp); currentL3Graphics = g(gzy); activePowerL1Graphics = g(gzq);
            activePowerL2Graphics = g(gzu); activePowerL3Graphics = g(gzs); reactivePowerL1Graphics = g(gzo); reactivePowerL2Graphics = g(gzr);
            reactivePowerL3Graphics = g(gzv); apparentPowerL1Graphics = g(gzw); apparentPowerL2Graphics = g(hab); apparentPowerL3Graphics = g(haa); hle = g(hiw);
            hlf = g(hix); totalActivePowerGraphics = g(hir); totalReactivePowerGraphics = g(his); hli = g(hit); totalApparentPowerGraphics = g(hiu);
            powerFactorL1Graphics = g(gyl); powerFactorL2Graphics = g(gyk); powerFactorL3Graphics = g(gyj); cosPhiL1Graphics = g(hct); cosPhiL2Graphics = g(hcs);
            cosPhiL3Graphics = g(hcr); meterL1Graphics = g(had); meterL2Graphics = g(gyy); meterL3Graphics = g(gyw); powerFactorL1GaugeGraphics = g(hbt);
            powerFactorL2GaugeGraphics = g(powerFactorL2Gauge); powerFactorL3GaugeGraphics = g(powerFactorL3Gauge); cosPhiL1GaugeGraphics = g(hcy);
            cosPhiL2GaugeGraphics = g(hcz); cosPhiL3GaugeGraphics = g(hcx); totalPowerFactorGaugeGraphics = g(hdu); totalCosPhiGaugeGraphics = g(hdv);
            // The index order follows the designer's layout: e1 is row-major over 4 rows x 9
            // cells, and e2 over 2 rows x 6 cells.
            Graphics[] e1 = Array.ConvertAll(energyCells, c => c.CreateGraphics()), e2 = Array.ConvertAll(extraEnergyCells, c => c.CreateGraphics());
            hnd = e1[0]; hng = e1[1]; hnj = e1[2]; hnp = e1[3]; hns = e1[4]; hnv = e1[5]; hob = e1[6]; hoe = e1[7]; hoh = e1[8];
            hne = e1[9]; hnh = e1[10]; hnk = e1[11]; hnq = e1[12]; hnt = e1[13]; hnw = e1[14]; hoc = e1[15]; hof = e1[16]; hoi = e1[17];
            hnf = e1[18]; hni = e1[19]; hnl = e1[20]; hnr = e1[21]; hnu = e1[22]; hnx = e1[23]; hod = e1[24]; hog = e1[25]; hoj = e1[26];
            hnm = e1[27]; hnn = e1[28]; hno = e1[29]; hny = e1[30]; hnz = e1[31]; hoa = e1[32]; hok = e1[33]; hol = e1[34]; hom = e1[35];
            hov = e2[0]; how = e2[1]; hox = e2[2]; hoy = e2[3]; hoz = e2[4]; hpa = e2[5]; hpb = e2[6]; hpc = e2[7]; hpd = e2[8]; hpe = e2[9]; hpf = e2[10]; hpg = e2[11];
            // The thread starts only after every Graphics field is set. It is a background thread,
            // so it does not keep the process alive after the window closes.
            new System.Threading.Thread(StartUpdates) { IsBackground = true }.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Clears the flag that StartUpdates waits on before the base close handling runs.
            deviceAnswered = false;
            base.OnFormClosed(e);
        }

        /// <summary>Polls until the device answers (that sets deviceAnswered), then runs the update loop.</summary>
        private void StartUpdates()
        {
            while (!deviceAnswered && !IsDisposed) ReadDeviceData();
            RunUpdateLoop();
        }

        /// <summary>
        /// One pass of the device link: waits a pass, runs the queued requests, then reads the
        /// measurements and the blocks of the tab shown.
        /// </summary>
        private void ReadDeviceData()
        {
            // The sleep comes first, so even the first pass waits 200 ms.
            System.Threading.Thread.Sleep(PassMilliseconds);
            // Queued writes and reads go out before the measurements are read, so the values read
            // this pass already reflect them.
            RunQueuedRequests();
            ushort[] data = master.ReadHoldingRegisters(MeasurementsAddress, 58);
            // When the read fails, the method returns before any tab block is read and leaves
            // deviceAnswered unchanged.
            if (data == null) return;
            for (int k = 0; k < 54; k++) huq[k] = (short)data[k];
            for (int k = 0; k < 4; k++) counterWords[k] = data[54 + k];
            deviceAnswered = true;
            // The designer set each tab Name from the same StringTable keys used in the
            // comparisons below.
            string tab = haf.SelectedTab.Name;
            if (tab == StringTable.Get(121036) && (data = master.ReadHoldingRegisters(WaveformAddress, 6 * SampleCount)) != null)
                for (int p = 0; p < 3; p++)
                    for (int k = 0; k < SampleCount; k++)
                    {
                        // For example, the word 0xFF38 becomes -200 as a short, which is -20.0 V.
                        voltageWaveform[p, k] = (short)data[p * SampleCount + k] / 10d;
                        currentWaveform[p, k] = (short)data[(3 + p) * SampleCount + k] / 1000d;
                    }
            if (tab == StringTable.Get(121078) && (data = master.ReadHoldingRegisters(HarmonicsAddress, 198)) != null)
                for (int p = 0; p < 3; p++)
                {
                    for (int h = 0; h < 16; h++)
                    {
                        // The offsets are p x 16 + h within each 48-word quarter. For example,
                        // phase 2, harmonic 3 of the I % quarter is word 144 + 35 = 179.
                        hve[p, h] = data[p * 16 + h] / 10d;
                        hvf[p, h] = data[48 + p * 16 + h] / 1000d;
                        hvg[p, h] = data[96 + p * 16 + h] / 10d;
                        hvh[p, h] = data[144 + p * 16 + h] / 10d;
                    }
                    // Words 192..194 hold the voltage RMS and 195..197 the current RMS.
                    voltageRms[p] = data[192 + p] / 10d;
                    currentRms[p] = data[195 + p] / 1000d;
                }
            if (tab == StringTable.Get(73478))
                foreach (Panel bar in barPanels) bar.Invalidate();
            if (tab == StringTable.Get(121114) && (data = master.ReadHoldingRegisters(EnergyAddress, 183)) != null)
            {
                int[][] blocks = { hus, hut, huu, huv };
                int o = 0;
                foreach (int[] block in blocks)
                    for (int k = 0; k < block.Length; k++) block[k] = data[o++];
                for (int k = 0; k < 4; k++) huw[k] = data[o++];
                hux[0] = data[o++];
                // o is now 182, the last of the 183 words.
                hux[1] = data[o];
                energyRead = true;
            }
            if (tab == StringTable.Get(161434) && (data = master.ReadHoldingRegisters(DeviceInfoAddress, 22)) != null)
            {
                int[] words = Array.ConvertAll(data, v => (int)v);
                DeviceSettings.DeviceTimestamp info = new DeviceSettings.DeviceTimestamp();
                info.LoadFromArray(words);
                App.Clock.DeviceClock storage = new App.Clock.DeviceClock();
                // Words 16..21 hold the clock. Both objects are fully loaded before being
                // assigned, so readers never see a half-filled record.
                storage.LoadFromArray(words.Skip(16).ToArray());
                deviceInfo = info;
                deviceClock = storage;
            }
            if (tab == StringTable.Get(164814) && (data = master.ReadHoldingRegisters(StatisticsAddress, 320)) != null)
            {
                StatRecord[][] sets = { hjd, hje, hjf, hjg };
                for (int s = 0; s < 4; s++)
                    for (int r = 0; r < 4; r++)
                    {
                        StatRecord record = new StatRecord();
                        for (int c = 0; c < 4; c++)
                        {
                            // Each channel takes 5 words. For example, s = 1, r = 2, c = 3 gives
                            // ((4 + 2) x 4 + 3) x 5 = 135.
                            int o = ((s * 4 + r) * 4 + c) * 5;
                            record.BoolenValues[c] = data[o] != 0;
                            // The hi and lo words form an unsigned count of seconds added to 1
                            // January 2000.
                            record.DateTimeValues[c] = new DateTime(2000, 1, 1).AddSeconds((uint)(data[o + 1] << 16 | data[o + 2]));
                            // The 32 combined bits are reinterpreted as an IEEE single, not
                            // converted numerically.
                            record.FloatValues[c] = BitConverter.ToSingle(BitConverter.GetBytes(data[o + 3] << 16 | data[o + 4]), 0);
                        }
                        sets[s][r] = record;
                    }
            }
            if (tab == StringTable.Get(165368) && (data = master.ReadHoldingRegisters(AlarmAddress, 14)) != null)
            {
                int[] words = Array.ConvertAll(data, v => (int)v);
                relay1Alarms = new w.StatusRecord { AlarmRelayEnableBits = new[] { words[0], words[1] }, AlarmEventBits = new[] { words[2], words[3] } };
                relay2Alarms = new w.StatusRecord { AlarmRelayEnableBits = new[] { words[4], words[5] }, AlarmEventBits = new[] { words[6], words[7] } };
                // Words 8..13 go to the relay pair, three per relay.
                relays.Load(words.Skip(8).ToArray());
            }
        }

        /// <summary>Runs the requests of Execute in their order; each completes on the window's thread.</summary>
        private void RunQueuedRequests()
        {
            while (true)
            {
                ModbusRequest request;
                // The lock is held only while dequeuing, so Execute is not blocked by device I/O.
                lock (requests)
                {
                    if (requests.Count == 0) return;
                    request = requests.Dequeue();
                }
                // Function code 3 reads holding registers; any other code is sent as a write of
                // request.Values.
                if (request.FunctionCode == 3)
                {
                    ushort[] values = master.ReadHoldingRegisters(request.StartAdress, request.ValueCount);
                    // On failure, request.Values is left untouched and Success is false.
                    if (values != null) Array.Copy(values, request.Values, request.ValueCount);
                    request.Success = values != null;
                }
                else
                    request.Success = master.WriteMultipleRegisters(request.StartAdress, request.Values);
                // Completed is set through BeginInvoke, so handlers that react to it run on the
                // window's thread.
                BeginInvoke(new MethodInvoker(() => request.Completed = true));
            }
        }

        /// <summary>Queues a request for the device link (target: only 0, this window's device).</summary>
        public static void Execute(int target, ModbusRequest request)
        {
            // The request goes to the shared static queue; the next pass of ReadDeviceData sends
            // it.
            lock (requests) requests.Enqueue(request);
        }

        /// <summary>Writes {yy-2000, MM, dd, HH, mm, ss} to the device clock (on the caller's thread).</summary>
        public bool WriteDeviceTime(ushort[] plcTime)
        {
            // Returns the master's write result. Unlike Execute, this call does not go through the
            // request queue.
            return master.WriteMultipleRegisters(ClockAddress, plcTime);
        }

        private void ClockMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu dialog is modal and owned by this window.
            new App.Ui2.DateSelectionForm(this).ShowDialog(this);
        }

        private void SetupMenuItem_Click(object sender, EventArgs e)
        {
            new App.DeviceSetup.DeviceSetupForm(settings.DeviceOrder).ShowDialog(this);
        }

        private void CalibrationMenuItem_Click(object sender, EventArgs e)
        {
            new CalibrationUi.CalibrationForm(settings).ShowDialog(this);
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            new AboutDialogs.AboutForm(0).ShowDialog(this);
        }

        private void ApplyCurrentRatio()
        {
            // Marks all five dials for rebuilding, the same as the meter mode handlers do.
            rebuildVoltageDial = rebuildCurrentDial = rebuildActiveDial = rebuildReactiveDial = rebuildApparentDial = true;
        }

        /// <summary>Clears the box and draws text sized so that chars characters (or the whole text) fit.</summary>
        private bool DrawValue(int x, int y, int w, int h, int chars, string text, Graphics g)
        {
            g.FillRectangle(Brushes.White, x, y, w, h);
            // For example, with w = 105, h = 38, chars = 6 and "230.5": w / (6 x 0.62) ≈ 28.2 is
            // smaller than 0.8 x h = 30.4, so the size is 28.2 px, and never below 6.
            float size = Math.Max(6f, Math.Min(h * 0.8f, w / (Math.Max(chars, text.Length) * 0.62f)));
            using (Font font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
                g.DrawString(text, font, Brushes.Black, x, y + (h - size) / 2);
            return true;
        }

        private long hxp(int hi, int mid, int lo)
        {
            // Each part keeps only its low 16 bits. For example, (1, 2, 3) gives 4294967296 +
            // 131072 + 3 = 4295098371.
            return (long)(hi & 0xFFFF) << 32 | (long)(mid & 0xFFFF) << 16 | (long)(lo & 0xFFFF);
        }

        /// <summary>
        /// Unit from the full scale: k = 0 below 10^4, 1 (kilo) below 10^7, else 2 (mega); v[0] = k,
        /// v[1..3] divided by 1000^k and rounded to 4 significant digits of the full scale.
        /// </summary>
        private void ScaleToUnit(double[] v, double fullScale)
        {
            // For example, fullScale = 25000 gives k = 1 and a scaled value of 25, so 2 decimals.
            // A value of 12346 then becomes 12.35.
            int k = fullScale < 1e4 ? 0 : fullScale < 1e7 ? 1 : 2;
            double scaled = fullScale / Math.Pow(1000d, k);
            int decimals = scaled < 10 ? 3 : scaled < 100 ? 2 : scaled < 1000 ? 1 : 0;
            v[0] = k;
            // v[0] is overwritten with the unit index k; only v[1..3] are scaled.
            for (int p = 1; p < 4; p++) v[p] = Math.Round(v[p] / Math.Pow(1000d, k), decimals);
        }

        private double[] ScaleValues(double a, double b, double c, double fullScale)
        {
            double[] v = { 0, a, b, c };
            ScaleToUnit(v, fullScale);
            return v;
        }

        private static string UnitText(double k, string unit)
        {
            // k = 0 gives the bare unit. A k of 1 or 2 adds the prefix text stored under key
            // 990040 + k.
            return (k == 0 ? "" : StringTable.Get(990040 + (int)k)) + unit;
        }

        private void ShowUnit(double k, string unit, Label label)
        {
            label.Text = UnitText(k, unit);
        }

        private void ShowMeterUnits(double k, string unit)
        {
            meterUnitL1Label.Text = meterUnitL2Label.Text = meterUnitL3Label.Text = UnitText(k, unit);
        }

        /// <summary>Copies the scale of g1 to g2 and g3 and sets the ticks of all three as parts of the span.</summary>
        private void ShareDialScale(Gauges.DialGauge g1, Gauges.DialGauge g2, Gauges.DialGauge g3, double large, double small, double tiny)
        {
            Gauges.DialGauge.ShareScale(g1, g2, g3, large, small, tiny);
        }

        /// <summary>Clears the surface and draws the arc from start over sweep degrees with ticks up to end.</summary>
        private void DrawGaugeScale(int cx, int cy, int r, int len, int a0, double start, double end, int sweep, int penWidth, Graphics g)
        {
            g.Clear(Color.White);
            using (Pen pen = new Pen(Color.Black, penWidth))
            {
                g.DrawArc(pen, cx - r, cy - r, 2 * r, 2 * r, (float)start + a0, sweep);
                // Ticks fall every sweep / 10 degrees. For example, with sweep 180 and end = start
                // + 180, there are 11 ticks, 18 degrees apart.
                for (double a = start; a <= end; a += sweep / 10d)
                    g.DrawLine(pen, Polar(cx, cy, r, a + a0), Polar(cx, cy, r - len, a + a0));
            }
        }

        private void DrawGaugeNeedle(int cx, int cy, int r, int len, int a0, double start, double end, int sweep, int penWidth, double needle, Graphics g)
        {
            // This draws over the surface without clearing it, so DrawGaugeScale must run first.
            using (Pen pen = new Pen(Color.Red, penWidth))
                g.DrawLine(pen, new PointF(cx, cy), Polar(cx, cy, r + len / 2, needle + a0));
        }

        private static PointF Polar(int cx, int cy, double r, double degrees)
        {
            // GDI's y axis points down, so angles grow clockwise and -90 points straight up.
            return new PointF((float)(cx + r * Math.Cos(degrees * Math.PI / 180)), (float)(cy + r * Math.Sin(degrees * Math.PI / 180)));
        }

        /// <summary>Angle of scale position pos (0..500 over half a circle).</summary>
        private double GaugeAngle(int pos)
        {
            // For example, position 250 gives 90 degrees.
            return pos * 180d / 500d;
        }

        /// <summary>Needle angle of a power factor: 1 at the top, lagging (positive) to the right, leading to the left.</summary>
        private double GaugeValueAngle(double v)
        {
            // For example, v = 1 gives -90 (up), v = 0.5 gives -45 (upper right), and v = -0.5
            // gives -135 (upper left).
            return v >= 0 ? -90 + (1 - v) * 90 : -90 - (1 + v) * 90;
        }

        /// <summary>Scales the visible phases of s into w x h: bounds = {top, bottom} of the axis.</summary>
        private void ComputeWaveform(double[,] s, double zoom, int w, int h, int margin, bool[] visible, double[] bounds, Point[][] points)
        {
            int n = s.GetLength(1);
            double peak = 0;
            for (int p = 0; p < 3; p++)
                for (int k = 0; k < n; k++)
                    if (visible[p]) peak = Math.Max(peak, Math.Abs(s[p, k]));
            // Only visible phases set the peak, but all three get points. For example, a peak of
            // 230 with zoom 10 gives a range of 25.3; samples beyond it fall outside the margins.
            double range = (peak == 0 ? 1 : peak * 1.1) / zoom;
            bounds[0] = range;
            bounds[1] = -range;
            for (int p = 0; p < 3; p++)
            {
                points[p] = new Point[n];
                for (int k = 0; k < n; k++)
                    points[p][k] = new Point(margin + k * (w - 2 * margin) / (n - 1), (int)(h / 2 - s[p, k] * (h / 2 - margin) / range));
            }
        }

        /// <summary>The voltage traces come first on each pass: they start from a blank plot.</summary>
        private void DrawWaveform(Pen[] pens, Point[][] points, Point[][] previous, bool[] visible, bool voltage, Graphics g)
        {
            // Only the voltage call clears the plot, so the current call must follow it on the
            // same pass.
            if (voltage) g.Clear(Color.White);
            for (int p = 0; p < 3; p++)
            {
                if (visible[p]) g.DrawLines(pens[p], points[p]);
                // A hidden phase stores null, so the paths record only what was drawn.
                previous[p] = visible[p] ? points[p] : null;
            }
        }

        /// <summary>Grid, voltage axis labels on the left, current axis labels on the right.</summary>
        private void DrawWaveformGrid(int w, int h, double[] voltageBounds, double[] currentBounds, int margin, Graphics g)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                for (int k = 0; k <= 8; k++)
                    g.DrawLine(Pens.LightGray, margin + k * (w - 2 * margin) / 8, margin, margin + k * (w - 2 * margin) / 8, h - margin);
                for (int k = 0; k <= 4; k++)
                {
                    int y = margin + k * (h - 2 * margin) / 4;
                    g.DrawLine(k == 2 ? Pens.Gray : Pens.LightGray, margin, y, w - margin, y);
                    // The bottom label moves up 15 pixels so that it stays inside the panel.
                    y -= k == 4 ? 15 : 0;
                    // The labels run top, half, 0, -half and -bottom. For example, bounds of 20
                    // give 20, 10, 0, -10 and -20.
                    g.DrawString(Math.Round(voltageBounds[0] * (1 - k / 2d), 1).ToString(), font, Brushes.Black, margin + 2, y);
                    g.DrawString(Math.Round(currentBounds[0] * (1 - k / 2d), 2).ToString(), font, Brushes.Black, w - margin - 45, y);
                }
            }
        }

        /// <summary>Bars of the 3 x 16 harmonics; row sel highlighted. scale: the axis fits the rows other than the fundamental.</summary>
        private void DrawHarmonicsChart(double[,] d, int w, int h, int sel, int margin, bool scale, Graphics g)
        {
            g.Clear(Color.White);
            double max = 0;
            for (int p = 0; p < 3; p++)
                for (int k = 0; k < 16; k++)
                    if (!scale || k != 1) max = Math.Max(max, d[p, k]);
            int group = (w - 2 * margin) / 16, bottom = h - margin - 15;
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
                for (int k = 0; k < 16; k++)
                {
                    if (k == sel) g.FillRectangle(Brushes.LightGray, margin + k * group, margin, group, bottom - margin);
                    for (int p = 0; p < 3; p++)
                    {
                        int height = max == 0 ? 0 : (int)(Math.Min(d[p, k], max) / max * (bottom - margin));
                        // Each phase bar is one fifth of a group wide, at fifths 1 to 3. For
                        // example, a group of 60 gives bars 12 wide at offsets 12, 24 and 36.
                        g.FillRectangle(new SolidBrush(voltageWaveformPens[p].Color), margin + k * group + (p + 1) * group / 5, bottom - height, group / 5, height);
                    }
                    g.DrawString(k.ToString(), font, Brushes.Black, margin + k * group + group / 3, bottom + 2);
                }
        }

        private object StatisticValue(float value, int channel, bool phaseItem)
        {
            // Rounds to 2 decimals; channel and phaseItem do not affect the result.
            return Math.Round(value, 2);
        }

        private Image AlarmImage(bool enabled, bool active)
        {
            // The index is enabled x 2 + active. For example, enabled and active gives 3, the red
            // tick.
            return alarmImages[(enabled ? 2 : 0) + (active ? 1 : 0)];
        }

        /// <summary>Bars of tab 73478: barL1Min..barL3Value are min, max and value of L1, L2, L3.</summary>
        private void BarPanel_Paint(object sender, PaintEventArgs e)
        {
            int b = Array.IndexOf(barPanels, sender);
            double[] bar = b == 0 ? new[] { barL1Min, barL1Max, barL1Value } : b == 1 ? new[] { barL2Min, barL2Max, barL2Value } : new[] { barL3Min, barL3Max, barL3Value };
            // When max is at or below min, nothing is drawn and the division below is never
            // reached.
            if (bar[1] <= bar[0]) return;
            int w = ((Control)sender).Width;
            // Values are clamped to [min, max] and mapped onto 0..w-1. For example, min -100, max
            // 100, w 900: zero maps to 449 and a value of 50 maps to 674.
            Func<double, int> x = v => (int)((Math.Min(Math.Max(v, bar[0]), bar[1]) - bar[0]) / (bar[1] - bar[0]) * (w - 1));
            int zero = x(0), end = x(bar[2]);
            // The bar runs between zero and the value in either direction. If zero lies outside
            // the range, it is clamped to the nearer edge.
            e.Graphics.FillRectangle(Brushes.SteelBlue, Math.Min(zero, end), 15, Math.Abs(end - zero) + 1, 30);
            e.Graphics.DrawLine(Pens.Black, zero, 0, zero, 50);
            e.Graphics.DrawString(bar[2].ToString(), Font, Brushes.Black, 5, 0);
        }

        /// <summary>hih/hie: the user's change is written to the device; the refresh waits for it.</summary>
        private void Flag_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while loadingFlags is set are not written back.
            if (loadingFlags) return;
            flagsWritePending = true;
            // Both flags are written together in one two-word request, so each write sends the
            // state of both boxes.
            ModbusRequest request = new ModbusRequest(16, FlagsAddress, 2, new ushort[] { (ushort)(hih.Checked ? 1 : 0), (ushort)(hie.Checked ? 1 : 0) });
            // The pending mark clears on Finished whether or not the write succeeded.
            request.Finished += r => flagsWritePending = false;
            Execute(0, request);
        }

        /// <summary>A click on relay 1 or 2 writes the other position; relayWaitForm shows until the loop sees relayWriteState = 2.</summary>
        private void Relay_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only row 0 and columns 1 or 2 count. A second click while the wait form is open is
            // ignored.
            if (e.RowIndex != 0 || e.ColumnIndex < 1 || relayWaitForm != null) return;
            RelayConfig.RelayChannel relay = e.ColumnIndex == 1 ? relays.Relay1 : relays.Relay2;
            relayWaitForm = new Form { Text = StringTable.Get(990070), Size = new Size(250, 80), StartPosition = FormStartPosition.CenterParent };
            relayWaitForm.Show(this);
            // This writes the position word of the chosen relay: 6009 for relay 1 and 6012 for
            // relay 2. The new value is 1 when the position is 0, otherwise 0.
            ModbusRequest request = new ModbusRequest(16, (ushort)(RelayAddress + 3 * (e.ColumnIndex - 1) + 1), 1, new ushort[] { (ushort)(relay.Position == 0 ? 1 : 0) });
            // Finished records the result and sets relayWriteState to 2.
            request.Finished += r => { relayWriteOk = r.Success; relayWriteState = 2; };
            Execute(0, request);
        }
    }
}
