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
        internal Panel btg, bth;
        // waveforms
        internal CheckBox cdh, cdf, cdi, cda, cdc, cdb;
        internal TrackBar cdg, cdd;
        internal Panel ccy;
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
        internal CheckBox bxk, bxo;
        internal Panel ccw;
        // main values and meter
        internal CheckBox cmi;
        internal Panel ciu, cir, cip, cil, cih, ciq, cii, cim, cik, cig, cij, cin, cio, cit, cis, cgg, cgf, cge;
        internal Label chx, chw, chv, chu, cht;
        internal Panel cgl, cgm, cgk;
        internal RadioButton cif, cie, cid, cic, cib;
        internal Panel civ, chq, cho;
        internal DialGauge ciw, chr, chp;
        internal Label chk, chj, chi, chn, chm, chl;
        internal Panel cgt, cgv, cgs, cgx, cgz, chb, chd, chf, chg, che, chc, cha;
        // compensation
        internal Panel ckg, ckf, ckj, ckh, cke, cki, cji, cjk, cjl, cju, cjm, cjj, cjh, cjt;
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
        internal Panel bsk;
        internal Panel[] stageValuePanels;
        // alarm rows: three phase lamps and a caption (cnd), one lamp and a caption (cne)
        internal PictureBox bty, buj, bus, btz, buh, buq, bua, bug, bup, btw, buk, but, btu, bum, buv,
            btr, bun, buw, bto, bul, buu, btl, bui, bur, bub, buf, buo, bvc, bvb, bva;
        internal Label btm, btt, bts, btn, btx, btv, btq, btp, buc, bvd;
        internal PictureBox bvh, bvo, bvm, bvt, bvx, bvz, bvv, bvq, bvk, bvg, bve;
        internal Label bvy, bvl, bvj, bvs, bvu, bvr, bvn, bvp, bvw, bvi, bvf;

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
            this.btf.Tick += new System.EventHandler(this.btf_Tick);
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
            Place(this, new Control[] { this.btg = new Panel(), this.bth = new Panel() }, 160, 2, 70, 28, 2, 75, 0);
            Place(this, new Control[] { this.bwj = new Label(), this.bwk = new Label(), this.bwl = new Label(), this.bwm = new Label(),
                this.bwn = new Label(), this.bwo = new Label(), this.bwp = new Label() }, 8, 34, 135, 20, 7, 140, 0);
            // 
            // waveforms: drawing area, voltage and current traces per phase, two zooms
            // 
            Place(this.waveformPage, new Control[] { this.ccy = new Panel() }, 10, 10, 800, 560, 1, 0, 0);
            this.ccy.BackColor = Color.White;
            CheckBox[] traces = { this.cdh = new CheckBox(), this.cdf = new CheckBox(), this.cdi = new CheckBox(),
                this.cda = new CheckBox(), this.cdc = new CheckBox(), this.cdb = new CheckBox() };
            Place(this.waveformPage, traces, 825, 10, 150, 24, 1, 0, 28);
            for (int i = 0; i < traces.Length; i++)
            {
                traces[i].Checked = true;
                traces[i].Text = StringTable.Get(990010 + i);
            }
            this.cdg = new TrackBar();
            this.cdd = new TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.cdg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdd)).BeginInit();
            foreach (TrackBar zoom in new[] { this.cdg, this.cdd })
            {
                zoom.Minimum = 1;
                zoom.Maximum = 50;
                zoom.Value = 10;
            }
            Place(this.waveformPage, new Control[] { this.cdg, this.cdd }, 825, 190, 150, 45, 1, 0, 50);
            ((System.ComponentModel.ISupportInitialize)(this.cdg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdd)).EndInit();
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
            Place(this.harmonicsPage, new Control[] { this.ccw = new Panel() }, 590, 8, 390, 380, 1, 0, 0);
            Place(this.harmonicsPage, new Control[] { this.bxa = new RadioButton(), this.currentHarmonicsRadioButton = new RadioButton(),
                this.bxk = new CheckBox(), this.bxo = new CheckBox() }, 590, 395, 125, 24, 2, 130, 28);
            this.bxa.Checked = true;
            this.bxa.Text = StringTable.Get(990020);
            this.currentHarmonicsRadioButton.Text = StringTable.Get(990021);
            this.bxk.Text = StringTable.Get(990022);
            this.bxo.Text = StringTable.Get(990023);
            // 
            // main values: U, I, P, Q, S, PF per phase with units, load gauges, energy table, meter
            // 
            Place(this.mainPage, new Control[] { this.ciu = new Panel(), this.cir = new Panel(), this.cip = new Panel(), this.chx = new Label(),
                this.cil = new Panel(), this.cih = new Panel(), this.ciq = new Panel(), this.chw = new Label(),
                this.cii = new Panel(), this.cim = new Panel(), this.cik = new Panel(), this.chv = new Label(),
                this.cig = new Panel(), this.cij = new Panel(), this.cin = new Panel(), this.chu = new Label(),
                this.cio = new Panel(), this.cit = new Panel(), this.cis = new Panel(), this.cht = new Label(),
                this.cgg = new Panel(), this.cgf = new Panel(), this.cge = new Panel() }, 10, 10, 110, 30, 4, 115, 35);
            Place(this.mainPage, new Control[] { this.cmi = new CheckBox() }, 410, 10, 100, 30, 1, 0, 0);
            Place(this.mainPage, new Control[] { this.cgl = new Panel(), this.cgm = new Panel(), this.cgk = new Panel() }, 10, 225, 110, 90, 3, 115, 0);
            Place(this.mainPage, new Control[] { this.cgt = new Panel(), this.cgv = new Panel(), this.cgs = new Panel(),
                this.cgx = new Panel(), this.cgz = new Panel(), this.chb = new Panel(), this.chd = new Panel(), this.chf = new Panel(), this.chg = new Panel(),
                this.che = new Panel(), this.chc = new Panel(), this.cha = new Panel() }, 10, 330, 140, 28, 3, 145, 32);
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
            Place(this.mainPage, new Control[] { this.civ = new Panel(), this.chq = new Panel(), this.cho = new Panel() }, 520, 192, 150, 30, 3, 155, 0);
            Place(this.mainPage, new Control[] { this.chk = new Label(), this.chj = new Label(), this.chi = new Label() }, 520, 226, 150, 20, 3, 155, 0);
            // 
            // compensation: Q and load per phase, load limit bars, inductive and capacitive ratios, verdicts
            // 
            Place(this.compensationPage, new Control[] { this.ckg = new Panel(), this.ckf = new Panel(), this.ckj = new Panel() }, 10, 10, 110, 30, 3, 160, 0);
            Place(this.compensationPage, new Control[] { this.reactiveUnitL1 = new Label(), this.reactiveUnitL2 = new Label(), this.reactiveUnitL3 = new Label() }, 125, 10, 40, 30, 3, 160, 0);
            Place(this.compensationPage, new Control[] { this.ckh = new Panel(), this.cke = new Panel(), this.cki = new Panel(), null,
                this.ckk = new LimitBar(), this.ckl = new LimitBar(), this.ckm = new LimitBar(), null,
                this.cji = new Panel(), this.cjk = new Panel(), this.cjl = new Panel(), this.cju = new Panel(),
                this.cjm = new Panel(), this.cjj = new Panel(), this.cjh = new Panel(), this.cjt = new Panel(),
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
            this.bsk = new Panel();
            this.stageValuePanels = new Panel[18];
            for (int s = 0; s < 18; s++)
            {
                Place(this.stagesPage, new Control[] { stageRows[s] }, 10 + s / 9 * 300, 10 + s % 9 * 44, 290, 40, 1, 0, 0);
                this.stageValuePanels[s] = s == 11 ? this.bsk : new Panel();
                Place(stageRows[s], new Control[] { stageIcons[s] }, 4, 8, 24, 24, 1, 0, 0);
                Place(stageRows[s], new Control[] { this.stageValuePanels[s] }, 32, 5, 120, 30, 1, 0, 0);
                Place(stageRows[s], new Control[] { phaseIcons[3 * s], phaseIcons[3 * s + 1], phaseIcons[3 * s + 2] }, 160, 8, 24, 24, 3, 30, 0);
            }
            // 
            // alarm rows: ten with three phase lamps and a caption, eleven with one lamp and a caption
            // 
            Control[] phaseAlarms = { this.bty = new PictureBox(), this.buj = new PictureBox(), this.bus = new PictureBox(), this.btm = new Label(),
                this.btz = new PictureBox(), this.buh = new PictureBox(), this.buq = new PictureBox(), this.btt = new Label(),
                this.bua = new PictureBox(), this.bug = new PictureBox(), this.bup = new PictureBox(), this.bts = new Label(),
                this.btw = new PictureBox(), this.buk = new PictureBox(), this.but = new PictureBox(), this.btn = new Label(),
                this.btu = new PictureBox(), this.bum = new PictureBox(), this.buv = new PictureBox(), this.btx = new Label(),
                this.btr = new PictureBox(), this.bun = new PictureBox(), this.buw = new PictureBox(), this.btv = new Label(),
                this.bto = new PictureBox(), this.bul = new PictureBox(), this.buu = new PictureBox(), this.btq = new Label(),
                this.btl = new PictureBox(), this.bui = new PictureBox(), this.bur = new PictureBox(), this.btp = new Label(),
                this.bub = new PictureBox(), this.buf = new PictureBox(), this.buo = new PictureBox(), this.buc = new Label(),
                this.bvc = new PictureBox(), this.bvb = new PictureBox(), this.bva = new PictureBox(), this.bvd = new Label() };
            Place(this.stagesPage, phaseAlarms, 620, 10, 24, 24, 4, 28, 28);
            Control[] singleAlarms = { this.bvh = new PictureBox(), this.bvy = new Label(), this.bvo = new PictureBox(), this.bvl = new Label(),
                this.bvm = new PictureBox(), this.bvj = new Label(), this.bvt = new PictureBox(), this.bvs = new Label(),
                this.bvx = new PictureBox(), this.bvu = new Label(), this.bvz = new PictureBox(), this.bvr = new Label(),
                this.bvv = new PictureBox(), this.bvn = new Label(), this.bvq = new PictureBox(), this.bvp = new Label(),
                this.bvk = new PictureBox(), this.bvw = new Label(), this.bvg = new PictureBox(), this.bvi = new Label(),
                this.bve = new PictureBox(), this.bvf = new Label() };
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
