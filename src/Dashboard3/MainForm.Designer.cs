using System.Drawing;
using System.Windows.Forms;
using Gauges;
using LicenseGuard;

namespace Dashboard3
{
    partial class MainForm
    {
        internal System.ComponentModel.IContainer components;
        internal TabControl ckn;
        internal TabPage waveformPage, harmonicsPage, mainPage, compensationPage, settingsPage, stagesPage;
        internal Timer btf;
        internal Button aboutButton;
        // status line
        internal Label bnn, bpe, bwj, bwk, bwl, bwm, bwn, bwo, bwp;
        internal Panel btg, frequencyPanel;
        // waveforms
        internal CheckBox cdh, cdf, cdi, cda, cdc, cdb;
        internal TrackBar voltageZoomBar, currentZoomBar;
        internal Panel waveformPanel;
        // harmonics
        internal Label ccs, ccb, cbk, cap, bzy, bzh;
        internal Label ccv, cce, cbn, cac, bzl, byt, ccu, ccd, cbm, cas, cab, bzk, cct, ccc, cbl, car, caa, bzj,
            ccr, cca, cbj, caq, bzz, bzi, ccq, cbz, cbi, cao, bzx, bzg, ccp, cby, cbh, can, bzw, bzf,
            ccm, cbv, cbe, cam, bzv, bze, cco, cbx, cbg, caj, bzs, bzb, ccn, cbw, cbf, cal, bzu, bzd,
            ccl, cbu, cbd, cak, bzt, bzc, cck, cbt, cbc, cai, bzr, bza, ccj, cbs, cbb, cah, bzq, byz,
            ccg, cbp, cay, cag, bzp, byy, cci, cbr, cba, cad, bzm, byv, cch, cbq, caz, caf, bzo, byx,
            ccf, cbo, cav, cae, bzn, byw;
        internal Label[] harmonicLabels;
        internal RadioButton bxa, currentHarmonicsRadioButton;
        internal CheckBox harmonicsScaleCheck, bxo;
        internal Panel harmonicsChartPanel;
        // main values and meter
        internal CheckBox cmi;
        internal Panel voltageL1Panel, voltageL2Panel, voltageL3Panel, currentL1Panel, currentL2Panel, currentL3Panel, activePowerL1Panel, activePowerL2Panel, activePowerL3Panel, reactivePowerL1Panel, reactivePowerL2Panel, reactivePowerL3Panel, apparentPowerL1Panel, apparentPowerL2Panel, apparentPowerL3Panel, powerFactorL1Panel, powerFactorL2Panel, powerFactorL3Panel;
        internal Label voltageUnitLabel, currentUnitLabel, activePowerUnitLabel, reactivePowerUnitLabel, apparentPowerUnitLabel;
        internal Panel loadGaugeL1Panel, loadGaugeL2Panel, loadGaugeL3Panel;
        internal RadioButton cif, cie, cid, cic, cib;
        internal Panel meterL1Panel, meterL2Panel, meterL3Panel;
        internal DialGauge ciw, chr, chp;
        internal Label chk, chj, chi, chn, chm, chl;
        internal Panel inductiveEnergyL1Panel, capacitiveEnergyL1Panel, activeEnergyL1Panel, inductiveEnergyL2Panel, capacitiveEnergyL2Panel, activeEnergyL2Panel, inductiveEnergyL3Panel, capacitiveEnergyL3Panel, activeEnergyL3Panel, inductiveEnergyTotalPanel, capacitiveEnergyTotalPanel, activeEnergyTotalPanel;
        // compensation
        internal Panel compensationReactiveL1Panel, compensationReactiveL2Panel, compensationReactiveL3Panel, compensationLoadL1Panel, compensationLoadL2Panel, compensationLoadL3Panel, inductiveRatioL1Panel, inductiveRatioL2Panel, inductiveRatioL3Panel, inductiveRatioTotalPanel, capacitiveRatioL1Panel, capacitiveRatioL2Panel, capacitiveRatioL3Panel, capacitiveRatioTotalPanel;
        internal Label reactiveUnitL1, reactiveUnitL2, reactiveUnitL3;
        internal LimitBar ckk, ckl, ckm, cjv, cjw;
        internal Label cjc, cjb, cja, cjs;
        internal PictureBox bmr, bmq;
        // settings
        internal Label ces, cer, cen, cet, cep, cef, ceh, cei, cdq, cdr, cfo, cfq, cfs, cem, cfl, cfg, cfh,
            cfc, cfd, cfn, cfy, cfz, cfu, cfr, ceb, cea, cdy, cdz, cdu, cdw, cmj, cmk, cmm, cml;
        // stages: row, status icon, value panel, phase icons
        internal Panel bpr, bro, brh, bqv, bqj, bpx, bqd, bqp, brb, brv, bsb, bsi, bnu, boa, bog, bom, bos, boy;
        internal PictureBox bpu, brq, brj, bqw, bqo, bqb, bqh, bqt, bre, brx, bsc, bsj, bny, boe, boj, boo, bot, boz;
        internal PictureBox bpv, bpw, bpt, brt, bru, brs, brl, brm, brk, bqz, bra, bqy, bqm, bqn, bql, bpz, bqa, bpy,
            bqg, bqi, bqf, bqs, bqu, bqr, brf, brg, brd, brz, bsa, bry, bsf, bsg, bse, bsm, bsn, bsl,
            bnx, bnz, bnw, bod, bof, boc, bok, bol, boi, boq, bor, bop, bow, box, bov, bpc, bpd, bpb;
        internal Panel stage12ValuePanel;
        internal Panel[] stageValuePanels;
        // alarm rows: three phase lamps and a caption (ShowPhaseAlarmRow), one lamp and a caption (ShowAlarmRow)
        internal PictureBox phaseAlarm0L1Lamp, phaseAlarm0L2Lamp, phaseAlarm0L3Lamp, phaseAlarm1L1Lamp, phaseAlarm1L2Lamp, phaseAlarm1L3Lamp, phaseAlarm2L1Lamp, phaseAlarm2L2Lamp, phaseAlarm2L3Lamp, phaseAlarm3L1Lamp, phaseAlarm3L2Lamp, phaseAlarm3L3Lamp, phaseAlarm4L1Lamp, phaseAlarm4L2Lamp, phaseAlarm4L3Lamp,
            phaseAlarm5L1Lamp, phaseAlarm5L2Lamp, phaseAlarm5L3Lamp, phaseAlarm6L1Lamp, phaseAlarm6L2Lamp, phaseAlarm6L3Lamp, phaseAlarm7L1Lamp, phaseAlarm7L2Lamp, phaseAlarm7L3Lamp, phaseAlarm8L1Lamp, phaseAlarm8L2Lamp, phaseAlarm8L3Lamp, phaseAlarm9L1Lamp, phaseAlarm9L2Lamp, phaseAlarm9L3Lamp;
        internal Label phaseAlarm0Caption, phaseAlarm1Caption, phaseAlarm2Caption, phaseAlarm3Caption, phaseAlarm4Caption, phaseAlarm5Caption, phaseAlarm6Caption, phaseAlarm7Caption, phaseAlarm8Caption, phaseAlarm9Caption;
        internal PictureBox alarm0Lamp, alarm1Lamp, alarm2Lamp, alarm3Lamp, alarm4Lamp, alarm5Lamp, alarm6Lamp, alarm7Lamp, alarm8Lamp, alarm9Lamp, alarm10Lamp;
        internal Label alarm0Caption, alarm1Caption, alarm2Caption, alarm3Caption, alarm4Caption, alarm5Caption, alarm6Caption, alarm7Caption, alarm8Caption, alarm9Caption, alarm10Caption;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ckn = new TabControl();
            this.waveformPage = new TabPage();
            this.harmonicsPage = new TabPage();
            this.mainPage = new TabPage();
            this.compensationPage = new TabPage();
            this.settingsPage = new TabPage();
            this.stagesPage = new TabPage();
            this.btf = new Timer(this.components);
            this.aboutButton = new Button();
            this.ckn.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckn
            // 
            this.ckn.Controls.Add(this.waveformPage);
            this.ckn.Controls.Add(this.harmonicsPage);
            this.ckn.Controls.Add(this.mainPage);
            this.ckn.Controls.Add(this.compensationPage);
            this.ckn.Controls.Add(this.settingsPage);
            this.ckn.Controls.Add(this.stagesPage);
            this.ckn.Location = new Point(0, 58);
            this.ckn.SelectedIndex = 2;
            this.ckn.Size = new Size(1010, 662);
            this.ckn.TabIndex = 0;
            // 
            // tab pages
            // 
            this.waveformPage.Name = StringTable.Get(70968);
            this.waveformPage.Text = StringTable.Get(70968);
            this.harmonicsPage.Name = StringTable.Get(70988);
            this.harmonicsPage.Text = StringTable.Get(70988);
            this.mainPage.Name = StringTable.Get(31546);
            this.mainPage.Text = StringTable.Get(31546);
            this.compensationPage.Name = StringTable.Get(73478);
            this.compensationPage.Text = StringTable.Get(73478);
            this.settingsPage.Name = StringTable.Get(30070);
            this.settingsPage.Text = StringTable.Get(30070);
            this.stagesPage.Text = StringTable.Get(990000);
            // 
            // btf
            // 
            this.btf.Interval = 1000;
            this.btf.Tick += new System.EventHandler(this.RunLampTimer_Tick);
            // 
            // aboutButton
            // 
            this.aboutButton.Location = new Point(920, 4);
            this.aboutButton.Size = new Size(80, 24);
            this.aboutButton.TabIndex = 1;
            this.aboutButton.Text = StringTable.Get(990001);
            this.aboutButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // status line: run lamp, run text, two drawn values, seven status texts
            // 
            Place(this, new Control[] { this.bnn = new Label() }, 8, 6, 20, 20, 1, 0, 0);
            Place(this, new Control[] { this.bpe = new Label() }, 32, 8, 120, 20, 1, 0, 0);
            Place(this, new Control[] { this.btg = new Panel(), this.frequencyPanel = new Panel() }, 160, 2, 70, 28, 2, 75, 0);
            Place(this, new Control[] { this.bwj = new Label(), this.bwk = new Label(), this.bwl = new Label(), this.bwm = new Label(),
                this.bwn = new Label(), this.bwo = new Label(), this.bwp = new Label() }, 8, 34, 135, 20, 7, 140, 0);
            // 
            // waveforms: drawing area, voltage and current traces per phase, two zooms
            // 
            Place(this.waveformPage, new Control[] { this.waveformPanel = new Panel() }, 10, 10, 800, 560, 1, 0, 0);
            this.waveformPanel.BackColor = Color.White;
            CheckBox[] traces = { this.cdh = new CheckBox(), this.cdf = new CheckBox(), this.cdi = new CheckBox(),
                this.cda = new CheckBox(), this.cdc = new CheckBox(), this.cdb = new CheckBox() };
            Place(this.waveformPage, traces, 825, 10, 150, 24, 1, 0, 28);
            for (int i = 0; i < traces.Length; i++)
            {
                traces[i].Checked = true;
                traces[i].Text = StringTable.Get(990010 + i);
            }
            this.voltageZoomBar = new TrackBar();
            this.currentZoomBar = new TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.voltageZoomBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentZoomBar)).BeginInit();
            foreach (TrackBar zoom in new[] { this.voltageZoomBar, this.currentZoomBar })
            {
                zoom.Minimum = 1;
                zoom.Maximum = 50;
                zoom.Value = 10;
            }
            Place(this.waveformPage, new Control[] { this.voltageZoomBar, this.currentZoomBar }, 825, 190, 150, 45, 1, 0, 50);
            ((System.ComponentModel.ISupportInitialize)(this.voltageZoomBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentZoomBar)).EndInit();
            // 
            // harmonics: fundamentals, a grid of 16 orders (U L1..L3, I L1..L3), chart and its options
            // 
            Place(this.harmonicsPage, new Control[] { this.ccs = new Label(), this.ccb = new Label(), this.cbk = new Label(),
                this.cap = new Label(), this.bzy = new Label(), this.bzh = new Label() }, 10, 8, 90, 20, 6, 95, 0);
            this.harmonicLabels = new Label[] {
                this.ccv = new Label(), this.cce = new Label(), this.cbn = new Label(), this.cac = new Label(), this.bzl = new Label(), this.byt = new Label(),
                this.ccu = new Label(), this.ccd = new Label(), this.cbm = new Label(), this.cas = new Label(), this.cab = new Label(), this.bzk = new Label(),
                this.cct = new Label(), this.ccc = new Label(), this.cbl = new Label(), this.car = new Label(), this.caa = new Label(), this.bzj = new Label(),
                this.ccr = new Label(), this.cca = new Label(), this.cbj = new Label(), this.caq = new Label(), this.bzz = new Label(), this.bzi = new Label(),
                this.ccq = new Label(), this.cbz = new Label(), this.cbi = new Label(), this.cao = new Label(), this.bzx = new Label(), this.bzg = new Label(),
                this.ccp = new Label(), this.cby = new Label(), this.cbh = new Label(), this.can = new Label(), this.bzw = new Label(), this.bzf = new Label(),
                this.ccm = new Label(), this.cbv = new Label(), this.cbe = new Label(), this.cam = new Label(), this.bzv = new Label(), this.bze = new Label(),
                this.cco = new Label(), this.cbx = new Label(), this.cbg = new Label(), this.caj = new Label(), this.bzs = new Label(), this.bzb = new Label(),
                this.ccn = new Label(), this.cbw = new Label(), this.cbf = new Label(), this.cal = new Label(), this.bzu = new Label(), this.bzd = new Label(),
                this.ccl = new Label(), this.cbu = new Label(), this.cbd = new Label(), this.cak = new Label(), this.bzt = new Label(), this.bzc = new Label(),
                this.cck = new Label(), this.cbt = new Label(), this.cbc = new Label(), this.cai = new Label(), this.bzr = new Label(), this.bza = new Label(),
                this.ccj = new Label(), this.cbs = new Label(), this.cbb = new Label(), this.cah = new Label(), this.bzq = new Label(), this.byz = new Label(),
                this.ccg = new Label(), this.cbp = new Label(), this.cay = new Label(), this.cag = new Label(), this.bzp = new Label(), this.byy = new Label(),
                this.cci = new Label(), this.cbr = new Label(), this.cba = new Label(), this.cad = new Label(), this.bzm = new Label(), this.byv = new Label(),
                this.cch = new Label(), this.cbq = new Label(), this.caz = new Label(), this.caf = new Label(), this.bzo = new Label(), this.byx = new Label(),
                this.ccf = new Label(), this.cbo = new Label(), this.cav = new Label(), this.cae = new Label(), this.bzn = new Label(), this.byw = new Label() };
            Place(this.harmonicsPage, harmonicLabels, 10, 32, 90, 20, 6, 95, 22);
            for (int i = 0; i < harmonicLabels.Length; i++)
            {
                harmonicLabels[i].Tag = i / 6;
                harmonicLabels[i].Click += new System.EventHandler(this.harmonicLabel_Click);
            }
            Place(this.harmonicsPage, new Control[] { this.harmonicsChartPanel = new Panel() }, 590, 8, 390, 380, 1, 0, 0);
            Place(this.harmonicsPage, new Control[] { this.bxa = new RadioButton(), this.currentHarmonicsRadioButton = new RadioButton(),
                this.harmonicsScaleCheck = new CheckBox(), this.bxo = new CheckBox() }, 590, 395, 125, 24, 2, 130, 28);
            this.bxa.Checked = true;
            this.bxa.Text = StringTable.Get(990020);
            this.currentHarmonicsRadioButton.Text = StringTable.Get(990021);
            this.harmonicsScaleCheck.Text = StringTable.Get(990022);
            this.bxo.Text = StringTable.Get(990023);
            // 
            // main values: U, I, P, Q, S, PF per phase with units, load gauges, energy table, meter
            // 
            Place(this.mainPage, new Control[] { this.voltageL1Panel = new Panel(), this.voltageL2Panel = new Panel(), this.voltageL3Panel = new Panel(), this.voltageUnitLabel = new Label(),
                this.currentL1Panel = new Panel(), this.currentL2Panel = new Panel(), this.currentL3Panel = new Panel(), this.currentUnitLabel = new Label(),
                this.activePowerL1Panel = new Panel(), this.activePowerL2Panel = new Panel(), this.activePowerL3Panel = new Panel(), this.activePowerUnitLabel = new Label(),
                this.reactivePowerL1Panel = new Panel(), this.reactivePowerL2Panel = new Panel(), this.reactivePowerL3Panel = new Panel(), this.reactivePowerUnitLabel = new Label(),
                this.apparentPowerL1Panel = new Panel(), this.apparentPowerL2Panel = new Panel(), this.apparentPowerL3Panel = new Panel(), this.apparentPowerUnitLabel = new Label(),
                this.powerFactorL1Panel = new Panel(), this.powerFactorL2Panel = new Panel(), this.powerFactorL3Panel = new Panel() }, 10, 10, 110, 30, 4, 115, 35);
            Place(this.mainPage, new Control[] { this.cmi = new CheckBox() }, 410, 10, 100, 30, 1, 0, 0);
            Place(this.mainPage, new Control[] { this.loadGaugeL1Panel = new Panel(), this.loadGaugeL2Panel = new Panel(), this.loadGaugeL3Panel = new Panel() }, 10, 225, 110, 90, 3, 115, 0);
            Place(this.mainPage, new Control[] { this.inductiveEnergyL1Panel = new Panel(), this.capacitiveEnergyL1Panel = new Panel(), this.activeEnergyL1Panel = new Panel(),
                this.inductiveEnergyL2Panel = new Panel(), this.capacitiveEnergyL2Panel = new Panel(), this.activeEnergyL2Panel = new Panel(), this.inductiveEnergyL3Panel = new Panel(), this.capacitiveEnergyL3Panel = new Panel(), this.activeEnergyL3Panel = new Panel(),
                this.inductiveEnergyTotalPanel = new Panel(), this.capacitiveEnergyTotalPanel = new Panel(), this.activeEnergyTotalPanel = new Panel() }, 10, 330, 140, 28, 3, 145, 32);
            Place(this.mainPage, new Control[] { this.cif = new RadioButton(), this.cie = new RadioButton(), this.cid = new RadioButton(),
                this.cic = new RadioButton(), this.cib = new RadioButton() }, 520, 8, 85, 24, 5, 90, 0);
            this.cif.Checked = true;
            this.cif.Text = StringTable.Get(990030);
            this.cie.Text = StringTable.Get(990031);
            this.cid.Text = StringTable.Get(990032);
            this.cic.Text = StringTable.Get(990033);
            this.cib.Text = StringTable.Get(990034);
            Place(this.mainPage, new Control[] { this.chn = new Label(), this.chm = new Label(), this.chl = new Label() }, 520, 36, 150, 20, 3, 155, 0);
            Place(this.mainPage, new Control[] { this.ciw = new DialGauge(), this.chr = new DialGauge(), this.chp = new DialGauge() }, 520, 58, 150, 130, 3, 155, 0);
            Place(this.mainPage, new Control[] { this.meterL1Panel = new Panel(), this.meterL2Panel = new Panel(), this.meterL3Panel = new Panel() }, 520, 192, 150, 30, 3, 155, 0);
            Place(this.mainPage, new Control[] { this.chk = new Label(), this.chj = new Label(), this.chi = new Label() }, 520, 226, 150, 20, 3, 155, 0);
            // 
            // compensation: Q and load per phase, load limit bars, inductive and capacitive ratios, verdicts
            // 
            Place(this.compensationPage, new Control[] { this.compensationReactiveL1Panel = new Panel(), this.compensationReactiveL2Panel = new Panel(), this.compensationReactiveL3Panel = new Panel() }, 10, 10, 110, 30, 3, 160, 0);
            Place(this.compensationPage, new Control[] { this.reactiveUnitL1 = new Label(), this.reactiveUnitL2 = new Label(), this.reactiveUnitL3 = new Label() }, 125, 10, 40, 30, 3, 160, 0);
            Place(this.compensationPage, new Control[] { this.compensationLoadL1Panel = new Panel(), this.compensationLoadL2Panel = new Panel(), this.compensationLoadL3Panel = new Panel(), null,
                this.ckk = new LimitBar(), this.ckl = new LimitBar(), this.ckm = new LimitBar(), null,
                this.inductiveRatioL1Panel = new Panel(), this.inductiveRatioL2Panel = new Panel(), this.inductiveRatioL3Panel = new Panel(), this.inductiveRatioTotalPanel = new Panel(),
                this.capacitiveRatioL1Panel = new Panel(), this.capacitiveRatioL2Panel = new Panel(), this.capacitiveRatioL3Panel = new Panel(), this.capacitiveRatioTotalPanel = new Panel(),
                this.cjc = new Label(), this.cjb = new Label(), this.cja = new Label(), this.cjs = new Label() }, 10, 50, 150, 30, 4, 160, 40);
            Place(this.compensationPage, new Control[] { this.cjv = new LimitBar(), this.cjw = new LimitBar() }, 10, 260, 310, 30, 2, 320, 0);
            Place(this.compensationPage, new Control[] { this.bmr = new PictureBox(), this.bmq = new PictureBox() }, 650, 263, 24, 24, 2, 30, 0);
            // 
            // settings
            // 
            Place(this.settingsPage, new Control[] { this.ces = new Label(), this.cer = new Label(), this.cen = new Label(), this.cet = new Label(),
                this.cep = new Label(), this.cef = new Label(), this.ceh = new Label(), this.cei = new Label(), this.cdq = new Label(), this.cdr = new Label(),
                this.cfo = new Label(), this.cfq = new Label(), this.cfs = new Label(), this.cem = new Label(), this.cfl = new Label(), this.cfg = new Label(),
                this.cfh = new Label(), this.cfc = new Label(), this.cfd = new Label(), this.cfn = new Label(), this.cfy = new Label(), this.cfz = new Label(),
                this.cfu = new Label(), this.cfr = new Label(), this.ceb = new Label(), this.cea = new Label(), this.cdy = new Label(), this.cdz = new Label(),
                this.cdu = new Label(), this.cdw = new Label(), this.cmj = new Label(), this.cmk = new Label(), this.cmm = new Label(), this.cml = new Label() },
                10, 10, 150, 22, 4, 160, 28);
            this.cmj.Text = StringTable.Get(990040);
            this.cmm.Text = StringTable.Get(990041);
            // 
            // stages: 18 rows of status icon, value panel and three phase icons
            // 
            Panel[] stageRows = { this.bpr = new Panel(), this.bro = new Panel(), this.brh = new Panel(), this.bqv = new Panel(), this.bqj = new Panel(),
                this.bpx = new Panel(), this.bqd = new Panel(), this.bqp = new Panel(), this.brb = new Panel(), this.brv = new Panel(), this.bsb = new Panel(),
                this.bsi = new Panel(), this.bnu = new Panel(), this.boa = new Panel(), this.bog = new Panel(), this.bom = new Panel(), this.bos = new Panel(),
                this.boy = new Panel() };
            PictureBox[] stageIcons = { this.bpu = new PictureBox(), this.brq = new PictureBox(), this.brj = new PictureBox(), this.bqw = new PictureBox(),
                this.bqo = new PictureBox(), this.bqb = new PictureBox(), this.bqh = new PictureBox(), this.bqt = new PictureBox(), this.bre = new PictureBox(),
                this.brx = new PictureBox(), this.bsc = new PictureBox(), this.bsj = new PictureBox(), this.bny = new PictureBox(), this.boe = new PictureBox(),
                this.boj = new PictureBox(), this.boo = new PictureBox(), this.bot = new PictureBox(), this.boz = new PictureBox() };
            PictureBox[] phaseIcons = {
                this.bpv = new PictureBox(), this.bpw = new PictureBox(), this.bpt = new PictureBox(), this.brt = new PictureBox(), this.bru = new PictureBox(), this.brs = new PictureBox(),
                this.brl = new PictureBox(), this.brm = new PictureBox(), this.brk = new PictureBox(), this.bqz = new PictureBox(), this.bra = new PictureBox(), this.bqy = new PictureBox(),
                this.bqm = new PictureBox(), this.bqn = new PictureBox(), this.bql = new PictureBox(), this.bpz = new PictureBox(), this.bqa = new PictureBox(), this.bpy = new PictureBox(),
                this.bqg = new PictureBox(), this.bqi = new PictureBox(), this.bqf = new PictureBox(), this.bqs = new PictureBox(), this.bqu = new PictureBox(), this.bqr = new PictureBox(),
                this.brf = new PictureBox(), this.brg = new PictureBox(), this.brd = new PictureBox(), this.brz = new PictureBox(), this.bsa = new PictureBox(), this.bry = new PictureBox(),
                this.bsf = new PictureBox(), this.bsg = new PictureBox(), this.bse = new PictureBox(), this.bsm = new PictureBox(), this.bsn = new PictureBox(), this.bsl = new PictureBox(),
                this.bnx = new PictureBox(), this.bnz = new PictureBox(), this.bnw = new PictureBox(), this.bod = new PictureBox(), this.bof = new PictureBox(), this.boc = new PictureBox(),
                this.bok = new PictureBox(), this.bol = new PictureBox(), this.boi = new PictureBox(), this.boq = new PictureBox(), this.bor = new PictureBox(), this.bop = new PictureBox(),
                this.bow = new PictureBox(), this.box = new PictureBox(), this.bov = new PictureBox(), this.bpc = new PictureBox(), this.bpd = new PictureBox(), this.bpb = new PictureBox() };
            this.stage12ValuePanel = new Panel();
            this.stageValuePanels = new Panel[18];
            for (int s = 0; s < 18; s++)
            {
                Place(this.stagesPage, new Control[] { stageRows[s] }, 10 + s / 9 * 300, 10 + s % 9 * 44, 290, 40, 1, 0, 0);
                this.stageValuePanels[s] = s == 11 ? this.stage12ValuePanel : new Panel();
                Place(stageRows[s], new Control[] { stageIcons[s] }, 4, 8, 24, 24, 1, 0, 0);
                Place(stageRows[s], new Control[] { this.stageValuePanels[s] }, 32, 5, 120, 30, 1, 0, 0);
                Place(stageRows[s], new Control[] { phaseIcons[3 * s], phaseIcons[3 * s + 1], phaseIcons[3 * s + 2] }, 160, 8, 24, 24, 3, 30, 0);
            }
            // 
            // alarm rows: ten with three phase lamps and a caption, eleven with one lamp and a caption
            // 
            Control[] phaseAlarms = { this.phaseAlarm0L1Lamp = new PictureBox(), this.phaseAlarm0L2Lamp = new PictureBox(), this.phaseAlarm0L3Lamp = new PictureBox(), this.phaseAlarm0Caption = new Label(),
                this.phaseAlarm1L1Lamp = new PictureBox(), this.phaseAlarm1L2Lamp = new PictureBox(), this.phaseAlarm1L3Lamp = new PictureBox(), this.phaseAlarm1Caption = new Label(),
                this.phaseAlarm2L1Lamp = new PictureBox(), this.phaseAlarm2L2Lamp = new PictureBox(), this.phaseAlarm2L3Lamp = new PictureBox(), this.phaseAlarm2Caption = new Label(),
                this.phaseAlarm3L1Lamp = new PictureBox(), this.phaseAlarm3L2Lamp = new PictureBox(), this.phaseAlarm3L3Lamp = new PictureBox(), this.phaseAlarm3Caption = new Label(),
                this.phaseAlarm4L1Lamp = new PictureBox(), this.phaseAlarm4L2Lamp = new PictureBox(), this.phaseAlarm4L3Lamp = new PictureBox(), this.phaseAlarm4Caption = new Label(),
                this.phaseAlarm5L1Lamp = new PictureBox(), this.phaseAlarm5L2Lamp = new PictureBox(), this.phaseAlarm5L3Lamp = new PictureBox(), this.phaseAlarm5Caption = new Label(),
                this.phaseAlarm6L1Lamp = new PictureBox(), this.phaseAlarm6L2Lamp = new PictureBox(), this.phaseAlarm6L3Lamp = new PictureBox(), this.phaseAlarm6Caption = new Label(),
                this.phaseAlarm7L1Lamp = new PictureBox(), this.phaseAlarm7L2Lamp = new PictureBox(), this.phaseAlarm7L3Lamp = new PictureBox(), this.phaseAlarm7Caption = new Label(),
                this.phaseAlarm8L1Lamp = new PictureBox(), this.phaseAlarm8L2Lamp = new PictureBox(), this.phaseAlarm8L3Lamp = new PictureBox(), this.phaseAlarm8Caption = new Label(),
                this.phaseAlarm9L1Lamp = new PictureBox(), this.phaseAlarm9L2Lamp = new PictureBox(), this.phaseAlarm9L3Lamp = new PictureBox(), this.phaseAlarm9Caption = new Label() };
            Place(this.stagesPage, phaseAlarms, 620, 10, 24, 24, 4, 28, 28);
            Control[] singleAlarms = { this.alarm0Lamp = new PictureBox(), this.alarm0Caption = new Label(), this.alarm1Lamp = new PictureBox(), this.alarm1Caption = new Label(),
                this.alarm2Lamp = new PictureBox(), this.alarm2Caption = new Label(), this.alarm3Lamp = new PictureBox(), this.alarm3Caption = new Label(),
                this.alarm4Lamp = new PictureBox(), this.alarm4Caption = new Label(), this.alarm5Lamp = new PictureBox(), this.alarm5Caption = new Label(),
                this.alarm6Lamp = new PictureBox(), this.alarm6Caption = new Label(), this.alarm7Lamp = new PictureBox(), this.alarm7Caption = new Label(),
                this.alarm8Lamp = new PictureBox(), this.alarm8Caption = new Label(), this.alarm9Lamp = new PictureBox(), this.alarm9Caption = new Label(),
                this.alarm10Lamp = new PictureBox(), this.alarm10Caption = new Label() };
            Place(this.stagesPage, singleAlarms, 676, 300, 24, 24, 2, 28, 28);
            for (int i = 0; i < 21; i++)
            {
                Control caption = i < 10 ? phaseAlarms[4 * i + 3] : singleAlarms[2 * (i - 10) + 1];
                caption.Width = 200;
                caption.Text = StringTable.Get(990100 + i);
            }
            // 
            // MainForm
            // 
            this.ClientSize = new Size(1010, 720);
            this.Controls.Add(this.ckn);
            this.Controls.Add(this.aboutButton);
            this.Text = StringTable.Get(990002);
            this.ckn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Adds the controls to parent in rows of columns cells (w x h, dx and dy apart); null leaves a cell empty.</summary>
        private static void Place(Control parent, Control[] controls, int x, int y, int w, int h, int columns, int dx, int dy)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                if (controls[i] == null)
                    continue;
                controls[i].Location = new Point(x + i % columns * dx, y + i / columns * dy);
                controls[i].Size = new Size(w, h);
                parent.Controls.Add(controls[i]);
            }
        }
    }
}
