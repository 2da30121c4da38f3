/*
 * The rest of DashboardForm (device type 2): its data, the constructor, the polling thread that
 * fills fuw from the device block, the thread that runs RefreshDisplay, the meter radios' handler
 * and the helpers that the update loop calls.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using App.Connections;
using Norvavan.BtCommunicator;

namespace Dashboard {
	public partial class DashboardForm {
		/// <summary>First holding register of the device block fuw; the stub device serves it there too.</summary>
		private const ushort DeviceBlockAddress = 2000;
		private const int DeviceBlockLength = 169;

		private static readonly StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
		private readonly ModbusMaster master;
		private Thread pollThread, refreshThread;
		private readonly SemaphoreSlim windowHeld = new SemaphoreSlim(0), windowFreed = new SemaphoreSlim(0);
		private volatile bool closing;

		/// <summary>The device block, sign-extended: fuw[i] is register DeviceBlockAddress + i.</summary>
		private int[] fuw = new int[DeviceBlockLength];
		/// <summary>[0] unit code (1 kilo, 2 mega, else base), [1..3] the three phases in that unit.</summary>
		private double[] fpv = new double[4];
		/// <summary>Stage table: [stage, 0] the stage's phase mask, [stage, 1..3] its phase values times the ratio.</summary>
		private double[,] stageTable = new double[12, 4];
		private int fqb, appliedCurrentRatio, fqd, fpy, fpz, fqi, fqa, fqe, fqf, fqg, fqh, fro, fqk, fql, fqv, fqw, fqx;
		private int fsr, fss, fst, fsu, fsv, fsw, fsx, fsy, fsz, currentMeterUnit, activeMeterUnit, reactiveMeterUnit, apparentMeterUnit, fwv;
		private bool statusFlag, rebuildCurrentDial = true, rebuildActiveDial = true, rebuildReactiveDial = true, rebuildApparentDial = true;
		private double voltageL1, voltageL2, voltageL3, currentL1, currentL2, currentL3, activePowerL1, activePowerL2, activePowerL3, reactivePowerL1, reactivePowerL2, reactivePowerL3, apparentPowerL1, apparentPowerL2, apparentPowerL3;
		private double fsf, fsg, fsh, fsi, fsj, fsk, fsl, fsm, fsn, fso, fsp, fsq;
		private long fqn, fqo, fqp, fqq, fqr, fqs, fqt, fqu, ftc, ftd, fte, ftf, ftg, fth, fta, ftb;
		private string fux, fuy, fuz, fuj, fuk, ful, fum, fun, fuo, fup, fuq, fur, fus, fut, fuu, ftu, ftv, ftw;
		private string ftx, fty, ftz, fua, fub, fuc, fud, fue, fuf, fug, fuh, fui;
		private string fva, fvb, fvc, fvd, fve, fvf, fvg, fvh, fvi, fvj, fvk, fvl, fvm, fvn, fvo, fvp, fvq, fvr;
		private string fvs, fvt, fvu, fvv, fvw, fvx, fvy, fvz, fwa, fwb, fwc, fwd, fwe, fwf, fwg, fwh, fwi, fwj;
		private string fti, ftj, ftk, ftl, ftm, ftn, fto, ftp, ftq, ftr, fts, ftt;
		private Graphics foi, foj, fmz, fna, fnb, fnc, fnd, fne, fni, fnj, fnk, fnl, fnm, fnn, fno, fnp, fnq;
		private Graphics fnz, foa, fob, foc, fod, foe, fof, fog, foh, fnf, fng, fnh, fnr, fns, fnt, fnx;
		private Graphics fnu, fnv, fnw, fny, fok, fon, foq, fol, foo, fos, fom, fop, fot, fou, fov, fow;
		private Graphics fox, foy, foz, fpa, fpb, fpc, fpd, fpe, fpf, fpg, fph, fpi, fpj, fpk, fpl;

		public DashboardForm(ConnectionSettings settings)
		{
			InitializeComponent();
			Control.CheckForIllegalCrossThreadCalls = false;
			master = new ModbusMaster(settings);
			MeterRadio_CheckedChanged(feu, EventArgs.Empty);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foi = fbn.CreateGraphics(); foj = fbp.CreateGraphics();
			fmz = ffj.CreateGraphics(); fna = ffg.CreateGraphics(); fnb = ffe.CreateGraphics();
			fnc = ffa.CreateGraphics(); fnd = few.CreateGraphics(); fne = fff.CreateGraphics();
			fni = fex.CreateGraphics(); fnj = ffb.CreateGraphics(); fnk = fez.CreateGraphics();
			fnl = fev.CreateGraphics(); fnm = fey.CreateGraphics(); fnn = ffc.CreateGraphics();
			fno = ffd.CreateGraphics(); fnp = ffi.CreateGraphics(); fnq = ffh.CreateGraphics();
			fnz = fcy.CreateGraphics(); foa = fcx.CreateGraphics(); fob = fdb.CreateGraphics();
			foc = fcz.CreateGraphics(); fod = fcw.CreateGraphics(); foe = fda.CreateGraphics();
			fof = fdj.CreateGraphics(); fog = fdi.CreateGraphics(); foh = fdh.CreateGraphics();
			fnf = ffk.CreateGraphics(); fng = fen.CreateGraphics(); fnh = fel.CreateGraphics();
			fnr = fcc.CreateGraphics(); fns = fce.CreateGraphics(); fnt = fcf.CreateGraphics(); fnx = fcm.CreateGraphics();
			fnu = fcg.CreateGraphics(); fnv = fcd.CreateGraphics(); fnw = fcb.CreateGraphics(); fny = fcl.CreateGraphics();
			fok = fdw.CreateGraphics(); fon = fdy.CreateGraphics(); foq = fdv.CreateGraphics();
			fol = fea.CreateGraphics(); foo = fec.CreateGraphics(); fos = fee.CreateGraphics();
			fom = feg.CreateGraphics(); fop = fei.CreateGraphics(); fot = fej.CreateGraphics();
			fou = feh.CreateGraphics(); fov = fef.CreateGraphics(); fow = fed.CreateGraphics();
			fox = ewy.CreateGraphics(); foy = exn.CreateGraphics(); foz = exo.CreateGraphics(); fpa = exw.CreateGraphics();
			fpb = eyg.CreateGraphics(); fpc = eye.CreateGraphics(); fpd = eyu.CreateGraphics(); fpe = ezc.CreateGraphics();
			fpf = ezk.CreateGraphics(); fpg = fak.CreateGraphics(); fph = fam.CreateGraphics(); fpi = fap.CreateGraphics();
			fpj = fdo.CreateGraphics(); fpk = fdp.CreateGraphics(); fpl = fdn.CreateGraphics();
			pollThread = new Thread(PollDevice) { IsBackground = true };
			pollThread.Start();
			refreshThread = new Thread(() => { HoldWindow(); RefreshDisplay(); }) { IsBackground = true };
			refreshThread.Start();
		}

		/// <summary>Stops both threads with the window (the update loop has no exit of its own).</summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (!RecreatingHandle && refreshThread != null) {
				closing = true;
				refreshThread.Abort();
				pollThread.Abort();
				master.Close();
			}
			base.OnHandleDestroyed(e);
		}

		/// <summary>Reads the device block into fuw, over and over; a failed read keeps the last values.</summary>
		private void PollDevice()
		{
			while (true) {
				ushort[] values = master.ReadHoldingRegisters(DeviceBlockAddress, DeviceBlockLength);
				if (values != null) {
					for (int i = 0; i < values.Length; i++) {
						fuw[i] = (short)values[i];
					}
				}
				Thread.Sleep(200);
			}
		}

		/// <summary>A new meter quantity rebuilds the dial ranges; the voltage range is fixed here, as the loop sets none.</summary>
		private void MeterRadio_CheckedChanged(object sender, EventArgs e)
		{
			rebuildCurrentDial = rebuildActiveDial = rebuildReactiveDial = rebuildApparentDial = true;
			if (feu.Checked) {
				foreach (Gauges.DialGauge dial in new[] { ffl, feo, fem }) {
					dial.ScalashiftLR = 60;
					dial.Coefficent = -1;
					dial.MinValue = 0;
					dial.MaxValue = 300;
					dial.TickLargeFrequency = 100;
					dial.TickSmallFrequency = 10;
					dial.TickTinyFrequency = 5;
				}
			}
		}

		private void AboutMenuItem_Click(object sender, EventArgs e)
		{
			using (AboutDialogs.AboutForm about = new AboutDialogs.AboutForm(2)) {
				about.ShowDialog(this);
			}
		}

		/// <summary>Places cells in rows of columns, from (x, y), dx and dy apart.</summary>
		private static void PlaceGrid(Control parent, Control[] cells, int columns, int x, int y, int dx, int dy, Size size)
		{
			for (int i = 0; i < cells.Length; i++) {
				cells[i].Location = new Point(x + dx * (i % columns), y + dy * (i / columns));
				cells[i].Size = size;
				parent.Controls.Add(cells[i]);
			}
		}

		/// <summary>Adds count caption labels with the texts of first, first + 1, ... from (x, y), dy apart.</summary>
		private static void AddCaptions(Control parent, int count, int first, int x, int y, int dy)
		{
			for (int i = 0; i < count; i++) {
				parent.Controls.Add(new Label { Location = new Point(x, y + dy * i), Size = new Size(200, 24), Text = LicenseGuard.StringTable.Get(first + i) });
			}
		}

		/// <summary>
		/// The update loop runs only while the window's thread waits here, as Mono's controls and text
		/// renderer are not thread-safe: the loop sets and draws controls from its own thread.
		/// </summary>
		private void HoldWindow()
		{
			BeginInvoke((MethodInvoker)delegate {
				if (!closing) {
					windowHeld.Release();
					windowFreed.Wait();
				}
			});
			windowHeld.Wait();
		}

		/// <summary>
		/// Writes text on a white box (x, y, w, h) of g, in a font that fits maxChars characters or the
		/// text; then lets the window's thread paint and handle input for a moment.
		/// </summary>
		private int fzn(int x, int y, int w, int h, int maxChars, string text, Graphics g)
		{
			g.FillRectangle(Brushes.White, x, y, w, h);
			float size = Math.Max(6f, Math.Min(h * 0.6f, 1.6f * w / Math.Max(maxChars, text.Length)));
			using (Font font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel)) {
				g.DrawString(text, font, Brushes.Black, new RectangleF(x, y, w, h), centred);
			}
			windowFreed.Release();
			Thread.Sleep(2);
			HoldWindow();
			return text.Length;
		}

		/// <summary>Unit code for values up to fullScale: 2 mega, 1 kilo, 3 the base unit.</summary>
		private double SelectUnit(double fullScale)
		{
			double size = Math.Abs(fullScale);
			return size >= 1e6 ? 2 : size >= 1e3 ? 1 : 3;
		}

		/// <summary>Turns v[1..3] into the unit of v[0], rounded to five characters.</summary>
		private void ApplyUnit(double[] v)
		{
			double divisor = v[0] == 1 ? 1e3 : v[0] == 2 ? 1e6 : 1;
			for (int i = 1; i < 4; i++) {
				double value = v[i] / divisor;
				int digits = Math.Abs(value) < 1 ? 1 : (int)Math.Floor(Math.Log10(Math.Abs(value))) + 1;
				v[i] = Math.Round(value, Math.Max(0, 4 - digits));
			}
		}

		/// <summary>The three values in the unit that their largest needs: { unit code, a, b, c }.</summary>
		private double[] ScaleValues(double a, double b, double c)
		{
			double[] v = { SelectUnit(Math.Max(Math.Abs(a), Math.Max(Math.Abs(b), Math.Abs(c)))), a, b, c };
			ApplyUnit(v);
			return v;
		}

		/// <summary>A 48-bit counter from three registers, the first the highest.</summary>
		private long CombineRegisters(int hi, int mid, int lo)
		{
			return ((long)(hi & 0xFFFF) << 32) | ((long)(mid & 0xFFFF) << 16) | (long)(lo & 0xFFFF);
		}

		/// <summary>Gauge angle of a value from -50 to 50: 0 at the left end, 90 at the top, 180 at the right end.</summary>
		private int GaugeValueAngle(int v)
		{
			return 90 + v * 90 / 50;
		}

		/// <summary>
		/// Draws a gauge's scale: a ring of width w and radius r round (cx, cy) over span degrees from the
		/// left end (turned by rot), the allowed band from gauge angle a0 to a1 (taken modulo 360) in green,
		/// outlined with a pen of width pen.
		/// </summary>
		private void DrawGaugeScale(int cx, int cy, int r, int w, int rot, int a0, int a1, int span, int pen, Graphics g)
		{
			Rectangle ring = new Rectangle(cx - r, cy - r, 2 * r, 2 * r);
			int from = Math.Min(Math.Min((a0 % 360 + 360) % 360, (a1 % 360 + 360) % 360), span);
			int to = Math.Min(Math.Max((a0 % 360 + 360) % 360, (a1 % 360 + 360) % 360), span);
			g.Clear(SystemColors.Control);
			using (Pen scale = new Pen(Color.LightGray, w)) {
				g.DrawArc(scale, ring, 180 + rot, span);
			}
			using (Pen band = new Pen(Color.MediumSeaGreen, w)) {
				g.DrawArc(band, ring, 180 + rot + from, Math.Max(1, to - from));
			}
			using (Pen outline = new Pen(Color.Black, pen)) {
				g.DrawArc(outline, new Rectangle(cx - r - w / 2, cy - r - w / 2, 2 * r + w, 2 * r + w), 180 + rot, span);
				g.DrawArc(outline, new Rectangle(cx - r + w / 2, cy - r + w / 2, 2 * r - w, 2 * r - w), 180 + rot, span);
			}
		}

		/// <summary>Draws the needle of the gauge that DrawGaugeScale draws at gauge angle needle, with a pen of width pen.</summary>
		private void DrawGaugeNeedle(int cx, int cy, int r, int w, int rot, int a0, int a1, int span, int pen, int needle, Graphics g)
		{
			double angle = (180 + rot + Math.Min(Math.Max(needle, 0), span)) * Math.PI / 180;
			using (Pen line = new Pen(Color.Red, pen)) {
				g.DrawLine(line, cx, cy, cx + (float)((r + w / 2) * Math.Cos(angle)), cy + (float)((r + w / 2) * Math.Sin(angle)));
			}
		}

		/// <summary>A new current transformer ratio: the dials rebuild their ranges.</summary>
		private void ApplyCurrentRatio()
		{
			rebuildCurrentDial = rebuildActiveDial = rebuildReactiveDial = rebuildApparentDial = true;
		}

		/// <summary>Whether stage stage1 (1..12) is healthy: its bit in the stage result word.</summary>
		private bool IsStageOk(int alarmWord, int stage1)
		{
			return (alarmWord & (1 << (stage1 - 1))) != 0;
		}

		/// <summary>Value of stage stage0 (0..11): the sum of its phases in kilo units.</summary>
		private double StageValue(int stage0)
		{
			return Math.Round((stageTable[stage0, 1] + stageTable[stage0, 2] + stageTable[stage0, 3]) / 1000.0, 2);
		}

		/// <summary>DarkGreen when phase (0..2) of stage stage0 is in the stage's phase mask, Gray otherwise.</summary>
		private Color StagePhaseColor(int stage0, int phase)
		{
			return ((int)stageTable[stage0, 0] & (1 << phase)) != 0 ? Color.DarkGreen : Color.Gray;
		}

		/// <summary>Red when the output of stage stage1 (1..12) is on in the output word, Gray otherwise.</summary>
		private Color StageOutputColor(int outputWord, int stage1)
		{
			return (outputWord & (1 << (stage1 - 1))) != 0 ? Color.Red : Color.Gray;
		}
	}
}
