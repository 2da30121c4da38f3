namespace Dashboard {
	partial class DashboardForm {
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusPanel = new System.Windows.Forms.Panel();
			this.mainTabControl = new System.Windows.Forms.TabControl();
			this.measurementsPage = new System.Windows.Forms.TabPage();
			this.limitsPage = new System.Windows.Forms.TabPage();
			this.settingsPage = new System.Windows.Forms.TabPage();
			this.protectionPage = new System.Windows.Forms.TabPage();
			this.stagesPage = new System.Windows.Forms.TabPage();
			this.valuesGroup = new System.Windows.Forms.GroupBox();
			this.energyGroup = new System.Windows.Forms.GroupBox();
			this.meterGroup = new System.Windows.Forms.GroupBox();
			this.gaugeGroup = new System.Windows.Forms.GroupBox();
			this.reactiveGroup = new System.Windows.Forms.GroupBox();
			this.ratioGroup = new System.Windows.Forms.GroupBox();
			this.evp = new System.Windows.Forms.Label();
			this.fmh = new System.Windows.Forms.Label();
			this.evq = new System.Windows.Forms.Label();
			this.fbv = new System.Windows.Forms.Label();
			this.fbu = new System.Windows.Forms.Label();
			this.fbt = new System.Windows.Forms.Label();
			this.fbm = new System.Windows.Forms.Label();
			this.faw = new System.Windows.Forms.PictureBox();
			this.faz = new System.Windows.Forms.PictureBox();
			this.fbd = new System.Windows.Forms.PictureBox();
			this.fbb = new System.Windows.Forms.PictureBox();
			this.fho = new System.Windows.Forms.Panel();
			this.fbn = new System.Windows.Forms.Panel();
			this.fbp = new System.Windows.Forms.Panel();
			this.ffj = new System.Windows.Forms.Panel();
			this.ffg = new System.Windows.Forms.Panel();
			this.ffe = new System.Windows.Forms.Panel();
			this.ffa = new System.Windows.Forms.Panel();
			this.few = new System.Windows.Forms.Panel();
			this.fff = new System.Windows.Forms.Panel();
			this.fex = new System.Windows.Forms.Panel();
			this.ffb = new System.Windows.Forms.Panel();
			this.fez = new System.Windows.Forms.Panel();
			this.fev = new System.Windows.Forms.Panel();
			this.fey = new System.Windows.Forms.Panel();
			this.ffc = new System.Windows.Forms.Panel();
			this.ffd = new System.Windows.Forms.Panel();
			this.ffi = new System.Windows.Forms.Panel();
			this.ffh = new System.Windows.Forms.Panel();
			this.fdj = new System.Windows.Forms.Panel();
			this.fdi = new System.Windows.Forms.Panel();
			this.fdh = new System.Windows.Forms.Panel();
			this.fmn = new System.Windows.Forms.Label();
			this.fmm = new System.Windows.Forms.Label();
			this.fml = new System.Windows.Forms.Label();
			this.fmk = new System.Windows.Forms.Label();
			this.fmj = new System.Windows.Forms.Label();
			this.fdw = new System.Windows.Forms.Panel();
			this.fdy = new System.Windows.Forms.Panel();
			this.fdv = new System.Windows.Forms.Panel();
			this.fea = new System.Windows.Forms.Panel();
			this.fec = new System.Windows.Forms.Panel();
			this.fee = new System.Windows.Forms.Panel();
			this.feg = new System.Windows.Forms.Panel();
			this.fei = new System.Windows.Forms.Panel();
			this.fej = new System.Windows.Forms.Panel();
			this.feh = new System.Windows.Forms.Panel();
			this.fef = new System.Windows.Forms.Panel();
			this.fed = new System.Windows.Forms.Panel();
			this.feu = new System.Windows.Forms.RadioButton();
			this.fet = new System.Windows.Forms.RadioButton();
			this.fes = new System.Windows.Forms.RadioButton();
			this.fer = new System.Windows.Forms.RadioButton();
			this.feq = new System.Windows.Forms.RadioButton();
			this.ffl = new Gauges.DialGauge();
			this.feo = new Gauges.DialGauge();
			this.fem = new Gauges.DialGauge();
			this.ffk = new System.Windows.Forms.Panel();
			this.fen = new System.Windows.Forms.Panel();
			this.fel = new System.Windows.Forms.Panel();
			this.fmg = new System.Windows.Forms.Label();
			this.fmf = new System.Windows.Forms.Label();
			this.fme = new System.Windows.Forms.Label();
			this.fdo = new System.Windows.Forms.Panel();
			this.fdp = new System.Windows.Forms.Panel();
			this.fdn = new System.Windows.Forms.Panel();
			this.fcy = new System.Windows.Forms.Panel();
			this.fcx = new System.Windows.Forms.Panel();
			this.fdb = new System.Windows.Forms.Panel();
			this.fcs = new System.Windows.Forms.Label();
			this.fcr = new System.Windows.Forms.Label();
			this.fcq = new System.Windows.Forms.Label();
			this.fcz = new System.Windows.Forms.Panel();
			this.fcw = new System.Windows.Forms.Panel();
			this.fda = new System.Windows.Forms.Panel();
			this.fdc = new Gauges.LimitBar();
			this.fdd = new Gauges.LimitBar();
			this.fde = new Gauges.LimitBar();
			this.fcc = new System.Windows.Forms.Panel();
			this.fcg = new System.Windows.Forms.Panel();
			this.fce = new System.Windows.Forms.Panel();
			this.fcd = new System.Windows.Forms.Panel();
			this.fcf = new System.Windows.Forms.Panel();
			this.fcb = new System.Windows.Forms.Panel();
			this.fcm = new System.Windows.Forms.Panel();
			this.fcl = new System.Windows.Forms.Panel();
			this.fco = new Gauges.LimitBar();
			this.fcn = new Gauges.LimitBar();
			this.fck = new System.Windows.Forms.Label();
			this.fcj = new System.Windows.Forms.PictureBox();
			this.fci = new System.Windows.Forms.PictureBox();
			this.fgz = new System.Windows.Forms.Label();
			this.fga = new System.Windows.Forms.Label();
			this.fgy = new System.Windows.Forms.Label();
			this.fha = new System.Windows.Forms.Label();
			this.fgw = new System.Windows.Forms.Label();
			this.fgc = new System.Windows.Forms.Label();
			this.fgd = new System.Windows.Forms.Label();
			this.fge = new System.Windows.Forms.Label();
			this.fgj = new System.Windows.Forms.Label();
			this.fgi = new System.Windows.Forms.Label();
			this.fgh = new System.Windows.Forms.Label();
			this.fgg = new System.Windows.Forms.Label();
			this.fgf = new System.Windows.Forms.Label();
			this.fgb = new System.Windows.Forms.Label();
			this.fka = new System.Windows.Forms.Label();
			this.fbe = new System.Windows.Forms.PictureBox();
			this.fbk = new System.Windows.Forms.PictureBox();
			this.fbl = new System.Windows.Forms.PictureBox();
			this.fbj = new System.Windows.Forms.PictureBox();
			this.fbi = new System.Windows.Forms.PictureBox();
			this.fbh = new System.Windows.Forms.PictureBox();
			this.fbg = new System.Windows.Forms.PictureBox();
			this.fbf = new System.Windows.Forms.PictureBox();
			this.evh = new System.Windows.Forms.Label();
			this.evj = new System.Windows.Forms.Label();
			this.evk = new System.Windows.Forms.Label();
			this.evl = new System.Windows.Forms.Label();
			this.evi = new System.Windows.Forms.Label();
			this.evo = new System.Windows.Forms.Label();
			this.evn = new System.Windows.Forms.Label();
			this.evm = new System.Windows.Forms.Label();
			this.ffz = new System.Windows.Forms.Label();
			this.ffw = new System.Windows.Forms.Label();
			this.ffv = new System.Windows.Forms.Label();
			this.fft = new System.Windows.Forms.Label();
			this.ffu = new System.Windows.Forms.Label();
			this.ffp = new System.Windows.Forms.Label();
			this.ffr = new System.Windows.Forms.Label();
			this.evw = new System.Windows.Forms.GroupBox();
			this.ewn = new System.Windows.Forms.GroupBox();
			this.ewk = new System.Windows.Forms.GroupBox();
			this.ewg = new System.Windows.Forms.GroupBox();
			this.ewc = new System.Windows.Forms.GroupBox();
			this.evy = new System.Windows.Forms.GroupBox();
			this.ewa = new System.Windows.Forms.GroupBox();
			this.ewe = new System.Windows.Forms.GroupBox();
			this.ewi = new System.Windows.Forms.GroupBox();
			this.ewp = new System.Windows.Forms.GroupBox();
			this.ewr = new System.Windows.Forms.GroupBox();
			this.ewu = new System.Windows.Forms.GroupBox();
			this.evx = new System.Windows.Forms.Panel();
			this.ewo = new System.Windows.Forms.Panel();
			this.ewl = new System.Windows.Forms.Panel();
			this.ewh = new System.Windows.Forms.Panel();
			this.ewd = new System.Windows.Forms.Panel();
			this.evz = new System.Windows.Forms.Panel();
			this.ewb = new System.Windows.Forms.Panel();
			this.ewf = new System.Windows.Forms.Panel();
			this.ewj = new System.Windows.Forms.Panel();
			this.ewq = new System.Windows.Forms.Panel();
			this.ews = new System.Windows.Forms.Panel();
			this.ewv = new System.Windows.Forms.Panel();
			this.fas = new System.Windows.Forms.PictureBox();
			this.fav = new System.Windows.Forms.PictureBox();
			this.fau = new System.Windows.Forms.PictureBox();
			this.fat = new System.Windows.Forms.PictureBox();
			this.fhy = new System.Windows.Forms.PictureBox();
			this.fhx = new System.Windows.Forms.PictureBox();
			this.fhw = new System.Windows.Forms.PictureBox();
			this.fhv = new System.Windows.Forms.PictureBox();
			this.fhu = new System.Windows.Forms.PictureBox();
			this.fht = new System.Windows.Forms.PictureBox();
			this.fhs = new System.Windows.Forms.PictureBox();
			this.fhr = new System.Windows.Forms.PictureBox();
			this.ewy = new System.Windows.Forms.Panel();
			this.exn = new System.Windows.Forms.Panel();
			this.exo = new System.Windows.Forms.Panel();
			this.exw = new System.Windows.Forms.Panel();
			this.eyg = new System.Windows.Forms.Panel();
			this.eye = new System.Windows.Forms.Panel();
			this.eyu = new System.Windows.Forms.Panel();
			this.ezc = new System.Windows.Forms.Panel();
			this.ezk = new System.Windows.Forms.Panel();
			this.fak = new System.Windows.Forms.Panel();
			this.fam = new System.Windows.Forms.Panel();
			this.fap = new System.Windows.Forms.Panel();
			this.exf = new System.Windows.Forms.PictureBox();
			this.exa = new System.Windows.Forms.PictureBox();
			this.ewz = new System.Windows.Forms.PictureBox();
			this.exh = new System.Windows.Forms.PictureBox();
			this.exj = new System.Windows.Forms.PictureBox();
			this.exg = new System.Windows.Forms.PictureBox();
			this.exr = new System.Windows.Forms.PictureBox();
			this.ext = new System.Windows.Forms.PictureBox();
			this.exq = new System.Windows.Forms.PictureBox();
			this.exz = new System.Windows.Forms.PictureBox();
			this.eyb = new System.Windows.Forms.PictureBox();
			this.exy = new System.Windows.Forms.PictureBox();
			this.eyj = new System.Windows.Forms.PictureBox();
			this.eyl = new System.Windows.Forms.PictureBox();
			this.eyi = new System.Windows.Forms.PictureBox();
			this.eyp = new System.Windows.Forms.PictureBox();
			this.eyr = new System.Windows.Forms.PictureBox();
			this.eyo = new System.Windows.Forms.PictureBox();
			this.eyx = new System.Windows.Forms.PictureBox();
			this.eyz = new System.Windows.Forms.PictureBox();
			this.eyw = new System.Windows.Forms.PictureBox();
			this.ezf = new System.Windows.Forms.PictureBox();
			this.ezh = new System.Windows.Forms.PictureBox();
			this.eze = new System.Windows.Forms.PictureBox();
			this.ezn = new System.Windows.Forms.PictureBox();
			this.ezp = new System.Windows.Forms.PictureBox();
			this.ezm = new System.Windows.Forms.PictureBox();
			this.ezt = new System.Windows.Forms.PictureBox();
			this.ezv = new System.Windows.Forms.PictureBox();
			this.ezs = new System.Windows.Forms.PictureBox();
			this.ezz = new System.Windows.Forms.PictureBox();
			this.fab = new System.Windows.Forms.PictureBox();
			this.ezy = new System.Windows.Forms.PictureBox();
			this.faf = new System.Windows.Forms.PictureBox();
			this.fah = new System.Windows.Forms.PictureBox();
			this.fae = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.Add(this.aboutMenuItem);
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Size = new System.Drawing.Size(1250, 24);
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Text = LicenseGuard.StringTable.Get(202001);
			this.aboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
			// 
			// statusPanel
			// 
			this.statusPanel.Location = new System.Drawing.Point(0, 24);
			this.statusPanel.Size = new System.Drawing.Size(1250, 76);
			this.Controls.Add(this.statusPanel);
			// 
			// evp
			// 
			this.evp.Location = new System.Drawing.Point(8, 8);
			this.evp.Size = new System.Drawing.Size(180, 26);
			this.statusPanel.Controls.Add(this.evp);
			// 
			// fmh
			// 
			this.fmh.Location = new System.Drawing.Point(8, 40);
			this.fmh.Size = new System.Drawing.Size(180, 26);
			this.statusPanel.Controls.Add(this.fmh);
			// 
			// evq
			// 
			this.evq.Location = new System.Drawing.Point(196, 8);
			this.evq.Size = new System.Drawing.Size(170, 26);
			this.statusPanel.Controls.Add(this.evq);
			PlaceGrid(this.statusPanel, new System.Windows.Forms.Control[] { this.faw, this.faz, this.fbd, this.fbb, this.fho }, 5, 196, 40, 30, 0, new System.Drawing.Size(26, 26));
			// 
			// fbn
			// 
			this.fbn.Location = new System.Drawing.Point(380, 8);
			this.fbn.Size = new System.Drawing.Size(110, 60);
			this.statusPanel.Controls.Add(this.fbn);
			// 
			// fbp
			// 
			this.fbp.Location = new System.Drawing.Point(500, 8);
			this.fbp.Size = new System.Drawing.Size(110, 60);
			this.statusPanel.Controls.Add(this.fbp);
			PlaceGrid(this.statusPanel, new System.Windows.Forms.Control[] { this.fbv, this.fbu, this.fbt }, 3, 630, 8, 200, 0, new System.Drawing.Size(190, 26));
			// 
			// fbm
			// 
			this.fbm.Location = new System.Drawing.Point(630, 40);
			this.fbm.Size = new System.Drawing.Size(590, 26);
			this.statusPanel.Controls.Add(this.fbm);
			// 
			// mainTabControl
			// 
			this.mainTabControl.Location = new System.Drawing.Point(0, 100);
			this.mainTabControl.Size = new System.Drawing.Size(1250, 690);
			this.Controls.Add(this.mainTabControl);
			// 
			// measurementsPage
			// 
			this.measurementsPage.Text = LicenseGuard.StringTable.Get(202002);
			this.mainTabControl.Controls.Add(this.measurementsPage);
			// 
			// limitsPage
			// 
			this.limitsPage.Text = LicenseGuard.StringTable.Get(202003);
			this.mainTabControl.Controls.Add(this.limitsPage);
			// 
			// settingsPage
			// 
			this.settingsPage.Text = LicenseGuard.StringTable.Get(202004);
			this.mainTabControl.Controls.Add(this.settingsPage);
			// 
			// protectionPage
			// 
			this.protectionPage.Text = LicenseGuard.StringTable.Get(202005);
			this.mainTabControl.Controls.Add(this.protectionPage);
			// 
			// stagesPage
			// 
			this.stagesPage.Text = LicenseGuard.StringTable.Get(202006);
			this.mainTabControl.Controls.Add(this.stagesPage);
			// 
			// valuesGroup
			// 
			this.valuesGroup.Text = LicenseGuard.StringTable.Get(202010);
			this.valuesGroup.Location = new System.Drawing.Point(6, 6);
			this.valuesGroup.Size = new System.Drawing.Size(560, 330);
			this.measurementsPage.Controls.Add(this.valuesGroup);
			PlaceGrid(this.valuesGroup, new System.Windows.Forms.Control[] { this.ffj, this.ffg, this.ffe, this.ffa, this.few, this.fff, this.fex, this.ffb, this.fez, this.fev, this.fey, this.ffc, this.ffd, this.ffi, this.ffh, this.fdj, this.fdi, this.fdh }, 3, 10, 22, 130, 50, new System.Drawing.Size(120, 42));
			PlaceGrid(this.valuesGroup, new System.Windows.Forms.Control[] { this.fmn, this.fmm, this.fml, this.fmk, this.fmj }, 1, 400, 34, 0, 50, new System.Drawing.Size(140, 20));
			// 
			// energyGroup
			// 
			this.energyGroup.Text = LicenseGuard.StringTable.Get(202011);
			this.energyGroup.Location = new System.Drawing.Point(6, 342);
			this.energyGroup.Size = new System.Drawing.Size(560, 220);
			this.measurementsPage.Controls.Add(this.energyGroup);
			PlaceGrid(this.energyGroup, new System.Windows.Forms.Control[] { this.fdw, this.fdy, this.fdv, this.fea, this.fec, this.fee, this.feg, this.fei, this.fej, this.feh, this.fef, this.fed }, 3, 10, 22, 180, 48, new System.Drawing.Size(170, 40));
			// 
			// meterGroup
			// 
			this.meterGroup.Text = LicenseGuard.StringTable.Get(202012);
			this.meterGroup.Location = new System.Drawing.Point(574, 6);
			this.meterGroup.Size = new System.Drawing.Size(660, 330);
			this.measurementsPage.Controls.Add(this.meterGroup);
			// 
			// feu
			// 
			this.feu.Text = LicenseGuard.StringTable.Get(202020);
			this.feu.Checked = true;
			this.feu.Location = new System.Drawing.Point(10, 20);
			this.feu.Size = new System.Drawing.Size(100, 24);
			this.meterGroup.Controls.Add(this.feu);
			this.feu.CheckedChanged += new System.EventHandler(this.MeterRadio_CheckedChanged);
			// 
			// fet
			// 
			this.fet.Text = LicenseGuard.StringTable.Get(202021);
			this.fet.Location = new System.Drawing.Point(120, 20);
			this.fet.Size = new System.Drawing.Size(100, 24);
			this.meterGroup.Controls.Add(this.fet);
			this.fet.CheckedChanged += new System.EventHandler(this.MeterRadio_CheckedChanged);
			// 
			// fes
			// 
			this.fes.Text = LicenseGuard.StringTable.Get(202022);
			this.fes.Location = new System.Drawing.Point(230, 20);
			this.fes.Size = new System.Drawing.Size(100, 24);
			this.meterGroup.Controls.Add(this.fes);
			this.fes.CheckedChanged += new System.EventHandler(this.MeterRadio_CheckedChanged);
			// 
			// fer
			// 
			this.fer.Text = LicenseGuard.StringTable.Get(202023);
			this.fer.Location = new System.Drawing.Point(340, 20);
			this.fer.Size = new System.Drawing.Size(100, 24);
			this.meterGroup.Controls.Add(this.fer);
			this.fer.CheckedChanged += new System.EventHandler(this.MeterRadio_CheckedChanged);
			// 
			// feq
			// 
			this.feq.Text = LicenseGuard.StringTable.Get(202024);
			this.feq.Location = new System.Drawing.Point(450, 20);
			this.feq.Size = new System.Drawing.Size(100, 24);
			this.meterGroup.Controls.Add(this.feq);
			this.feq.CheckedChanged += new System.EventHandler(this.MeterRadio_CheckedChanged);
			PlaceGrid(this.meterGroup, new System.Windows.Forms.Control[] { this.ffl, this.feo, this.fem }, 3, 10, 50, 220, 0, new System.Drawing.Size(210, 200));
			PlaceGrid(this.meterGroup, new System.Windows.Forms.Control[] { this.ffk, this.fen, this.fel }, 3, 10, 256, 220, 0, new System.Drawing.Size(130, 40));
			PlaceGrid(this.meterGroup, new System.Windows.Forms.Control[] { this.fmg, this.fmf, this.fme }, 3, 145, 266, 220, 0, new System.Drawing.Size(70, 20));
			// 
			// gaugeGroup
			// 
			this.gaugeGroup.Text = LicenseGuard.StringTable.Get(202013);
			this.gaugeGroup.Location = new System.Drawing.Point(574, 342);
			this.gaugeGroup.Size = new System.Drawing.Size(660, 220);
			this.measurementsPage.Controls.Add(this.gaugeGroup);
			PlaceGrid(this.gaugeGroup, new System.Windows.Forms.Control[] { this.fdo, this.fdp, this.fdn }, 3, 10, 20, 215, 0, new System.Drawing.Size(205, 190));
			// 
			// reactiveGroup
			// 
			this.reactiveGroup.Text = LicenseGuard.StringTable.Get(202014);
			this.reactiveGroup.Location = new System.Drawing.Point(6, 6);
			this.reactiveGroup.Size = new System.Drawing.Size(1230, 200);
			this.limitsPage.Controls.Add(this.reactiveGroup);
			PlaceGrid(this.reactiveGroup, new System.Windows.Forms.Control[] { this.fcy, this.fcx, this.fdb }, 1, 10, 22, 0, 58, new System.Drawing.Size(150, 50));
			PlaceGrid(this.reactiveGroup, new System.Windows.Forms.Control[] { this.fcs, this.fcr, this.fcq }, 1, 170, 37, 0, 58, new System.Drawing.Size(120, 20));
			PlaceGrid(this.reactiveGroup, new System.Windows.Forms.Control[] { this.fcz, this.fcw, this.fda }, 1, 300, 22, 0, 58, new System.Drawing.Size(150, 50));
			PlaceGrid(this.reactiveGroup, new System.Windows.Forms.Control[] { this.fdc, this.fdd, this.fde }, 1, 460, 22, 0, 58, new System.Drawing.Size(500, 50));
			// 
			// ratioGroup
			// 
			this.ratioGroup.Text = LicenseGuard.StringTable.Get(202015);
			this.ratioGroup.Location = new System.Drawing.Point(6, 212);
			this.ratioGroup.Size = new System.Drawing.Size(1230, 250);
			this.limitsPage.Controls.Add(this.ratioGroup);
			PlaceGrid(this.ratioGroup, new System.Windows.Forms.Control[] { this.fcc, this.fcg, this.fce, this.fcd, this.fcf, this.fcb, this.fcm, this.fcl }, 2, 10, 22, 160, 48, new System.Drawing.Size(150, 40));
			// 
			// fco
			// 
			this.fco.Location = new System.Drawing.Point(340, 22);
			this.fco.Size = new System.Drawing.Size(500, 60);
			this.ratioGroup.Controls.Add(this.fco);
			// 
			// fcn
			// 
			this.fcn.Location = new System.Drawing.Point(340, 100);
			this.fcn.Size = new System.Drawing.Size(500, 60);
			this.ratioGroup.Controls.Add(this.fcn);
			// 
			// fcj
			// 
			this.fcj.Image = Seldazo_PC.Properties.Resources.info;
			this.fcj.Location = new System.Drawing.Point(850, 22);
			this.fcj.Size = new System.Drawing.Size(48, 48);
			this.ratioGroup.Controls.Add(this.fcj);
			// 
			// fci
			// 
			this.fci.Image = Seldazo_PC.Properties.Resources.info;
			this.fci.Location = new System.Drawing.Point(850, 100);
			this.fci.Size = new System.Drawing.Size(48, 48);
			this.ratioGroup.Controls.Add(this.fci);
			// 
			// fck
			// 
			this.fck.Location = new System.Drawing.Point(340, 180);
			this.fck.Size = new System.Drawing.Size(500, 30);
			this.ratioGroup.Controls.Add(this.fck);
			AddCaptions(this.settingsPage, 15, 202030, 10, 12, 34);
			PlaceGrid(this.settingsPage, new System.Windows.Forms.Control[] { this.fgz, this.fga, this.fgy, this.fha, this.fgw, this.fgc, this.fgd, this.fge, this.fgj, this.fgi, this.fgh, this.fgg, this.fgf, this.fgb, this.fka }, 1, 220, 12, 0, 34, new System.Drawing.Size(160, 24));
			System.Windows.Forms.PictureBox[] protectionPictures = new System.Windows.Forms.PictureBox[] { this.fbe, this.fbk, this.fbl, this.fbj, this.fbi, this.fbh, this.fbg, this.fbf };
			System.Windows.Forms.Label[] protectionCaptions = new System.Windows.Forms.Label[] { this.evh, this.evj, this.evk, this.evl, this.evi, this.evo, this.evn, this.evm };
			for (int i = 0; i < 8; i++)
			{
				protectionPictures[i].Image = Seldazo_PC.Properties.Resources.grayimage;
				protectionCaptions[i].Text = LicenseGuard.StringTable.Get(202050 + i);
			}
			PlaceGrid(this.protectionPage, protectionPictures, 1, 10, 12, 0, 40, new System.Drawing.Size(32, 32));
			PlaceGrid(this.protectionPage, protectionCaptions, 1, 50, 18, 0, 40, new System.Drawing.Size(220, 24));
			AddCaptions(this.protectionPage, 7, 202060, 320, 12, 34);
			PlaceGrid(this.protectionPage, new System.Windows.Forms.Control[] { this.ffz, this.ffw, this.ffv, this.fft, this.ffu, this.ffp, this.ffr }, 1, 530, 12, 0, 34, new System.Drawing.Size(120, 24));
			System.Windows.Forms.GroupBox[] stageGroups = new System.Windows.Forms.GroupBox[] { this.evw, this.ewn, this.ewk, this.ewg, this.ewc, this.evy, this.ewa, this.ewe, this.ewi, this.ewp, this.ewr, this.ewu };
			System.Windows.Forms.Panel[] stageOutputs = new System.Windows.Forms.Panel[] { this.evx, this.ewo, this.ewl, this.ewh, this.ewd, this.evz, this.ewb, this.ewf, this.ewj, this.ewq, this.ews, this.ewv };
			System.Windows.Forms.PictureBox[] stageStates = new System.Windows.Forms.PictureBox[] { this.fas, this.fav, this.fau, this.fat, this.fhy, this.fhx, this.fhw, this.fhv, this.fhu, this.fht, this.fhs, this.fhr };
			System.Windows.Forms.Panel[] stageValues = new System.Windows.Forms.Panel[] { this.ewy, this.exn, this.exo, this.exw, this.eyg, this.eye, this.eyu, this.ezc, this.ezk, this.fak, this.fam, this.fap };
			System.Windows.Forms.PictureBox[] stagePhases = new System.Windows.Forms.PictureBox[] { this.exf, this.exa, this.ewz, this.exh, this.exj, this.exg, this.exr, this.ext, this.exq, this.exz, this.eyb, this.exy, this.eyj, this.eyl, this.eyi, this.eyp, this.eyr, this.eyo, this.eyx, this.eyz, this.eyw, this.ezf, this.ezh, this.eze, this.ezn, this.ezp, this.ezm, this.ezt, this.ezv, this.ezs, this.ezz, this.fab, this.ezy, this.faf, this.fah, this.fae };
			PlaceGrid(this.stagesPage, stageGroups, 2, 6, 6, 615, 100, new System.Drawing.Size(600, 94));
			for (int i = 0; i < 12; i++)
			{
				stageGroups[i].Text = (i + 1).ToString();
				stageStates[i].Image = Seldazo_PC.Properties.Resources.capacitorgray;
				for (int p = 0; p < 3; p++)
					stagePhases[3 * i + p].Image = Seldazo_PC.Properties.Resources.kademegray;
				PlaceGrid(stageGroups[i], new System.Windows.Forms.Control[] { stageOutputs[i], stageStates[i], stagePhases[3 * i], stagePhases[3 * i + 1], stagePhases[3 * i + 2] }, 5, 10, 30, 50, 0, new System.Drawing.Size(40, 40));
				stageValues[i].Location = new System.Drawing.Point(270, 26);
				stageValues[i].Size = new System.Drawing.Size(220, 50);
				stageGroups[i].Controls.Add(stageValues[i]);
			}
			foreach (System.Windows.Forms.PictureBox picture in new System.Windows.Forms.PictureBox[] { this.faw, this.faz, this.fbd, this.fbb })
				picture.Image = Seldazo_PC.Properties.Resources.xtick;
			// 
			// DashboardForm
			// 
			this.ClientSize = new System.Drawing.Size(1250, 790);
			this.Controls.Add(this.mainMenu);
			this.MainMenuStrip = this.mainMenu;
			this.Text = LicenseGuard.StringTable.Get(202000);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
		private System.Windows.Forms.Panel statusPanel;
		private System.Windows.Forms.TabControl mainTabControl;
		private System.Windows.Forms.TabPage measurementsPage;
		private System.Windows.Forms.TabPage limitsPage;
		private System.Windows.Forms.TabPage settingsPage;
		private System.Windows.Forms.TabPage protectionPage;
		private System.Windows.Forms.TabPage stagesPage;
		private System.Windows.Forms.GroupBox valuesGroup;
		private System.Windows.Forms.GroupBox energyGroup;
		private System.Windows.Forms.GroupBox meterGroup;
		private System.Windows.Forms.GroupBox gaugeGroup;
		private System.Windows.Forms.GroupBox reactiveGroup;
		private System.Windows.Forms.GroupBox ratioGroup;
		private System.Windows.Forms.Label evp;
		private System.Windows.Forms.Label fmh;
		private System.Windows.Forms.Label evq;
		private System.Windows.Forms.Label fbv;
		private System.Windows.Forms.Label fbu;
		private System.Windows.Forms.Label fbt;
		private System.Windows.Forms.Label fbm;
		private System.Windows.Forms.PictureBox faw;
		private System.Windows.Forms.PictureBox faz;
		private System.Windows.Forms.PictureBox fbd;
		private System.Windows.Forms.PictureBox fbb;
		private System.Windows.Forms.Panel fho;
		private System.Windows.Forms.Panel fbn;
		private System.Windows.Forms.Panel fbp;
		private System.Windows.Forms.Panel ffj;
		private System.Windows.Forms.Panel ffg;
		private System.Windows.Forms.Panel ffe;
		private System.Windows.Forms.Panel ffa;
		private System.Windows.Forms.Panel few;
		private System.Windows.Forms.Panel fff;
		private System.Windows.Forms.Panel fex;
		private System.Windows.Forms.Panel ffb;
		private System.Windows.Forms.Panel fez;
		private System.Windows.Forms.Panel fev;
		private System.Windows.Forms.Panel fey;
		private System.Windows.Forms.Panel ffc;
		private System.Windows.Forms.Panel ffd;
		private System.Windows.Forms.Panel ffi;
		private System.Windows.Forms.Panel ffh;
		private System.Windows.Forms.Panel fdj;
		private System.Windows.Forms.Panel fdi;
		private System.Windows.Forms.Panel fdh;
		private System.Windows.Forms.Label fmn;
		private System.Windows.Forms.Label fmm;
		private System.Windows.Forms.Label fml;
		private System.Windows.Forms.Label fmk;
		private System.Windows.Forms.Label fmj;
		private System.Windows.Forms.Panel fdw;
		private System.Windows.Forms.Panel fdy;
		private System.Windows.Forms.Panel fdv;
		private System.Windows.Forms.Panel fea;
		private System.Windows.Forms.Panel fec;
		private System.Windows.Forms.Panel fee;
		private System.Windows.Forms.Panel feg;
		private System.Windows.Forms.Panel fei;
		private System.Windows.Forms.Panel fej;
		private System.Windows.Forms.Panel feh;
		private System.Windows.Forms.Panel fef;
		private System.Windows.Forms.Panel fed;
		private System.Windows.Forms.RadioButton feu;
		private System.Windows.Forms.RadioButton fet;
		private System.Windows.Forms.RadioButton fes;
		private System.Windows.Forms.RadioButton fer;
		private System.Windows.Forms.RadioButton feq;
		private Gauges.DialGauge ffl;
		private Gauges.DialGauge feo;
		private Gauges.DialGauge fem;
		private System.Windows.Forms.Panel ffk;
		private System.Windows.Forms.Panel fen;
		private System.Windows.Forms.Panel fel;
		private System.Windows.Forms.Label fmg;
		private System.Windows.Forms.Label fmf;
		private System.Windows.Forms.Label fme;
		private System.Windows.Forms.Panel fdo;
		private System.Windows.Forms.Panel fdp;
		private System.Windows.Forms.Panel fdn;
		private System.Windows.Forms.Panel fcy;
		private System.Windows.Forms.Panel fcx;
		private System.Windows.Forms.Panel fdb;
		private System.Windows.Forms.Label fcs;
		private System.Windows.Forms.Label fcr;
		private System.Windows.Forms.Label fcq;
		private System.Windows.Forms.Panel fcz;
		private System.Windows.Forms.Panel fcw;
		private System.Windows.Forms.Panel fda;
		private Gauges.LimitBar fdc;
		private Gauges.LimitBar fdd;
		private Gauges.LimitBar fde;
		private System.Windows.Forms.Panel fcc;
		private System.Windows.Forms.Panel fcg;
		private System.Windows.Forms.Panel fce;
		private System.Windows.Forms.Panel fcd;
		private System.Windows.Forms.Panel fcf;
		private System.Windows.Forms.Panel fcb;
		private System.Windows.Forms.Panel fcm;
		private System.Windows.Forms.Panel fcl;
		private Gauges.LimitBar fco;
		private Gauges.LimitBar fcn;
		private System.Windows.Forms.Label fck;
		private System.Windows.Forms.PictureBox fcj;
		private System.Windows.Forms.PictureBox fci;
		private System.Windows.Forms.Label fgz;
		private System.Windows.Forms.Label fga;
		private System.Windows.Forms.Label fgy;
		private System.Windows.Forms.Label fha;
		private System.Windows.Forms.Label fgw;
		private System.Windows.Forms.Label fgc;
		private System.Windows.Forms.Label fgd;
		private System.Windows.Forms.Label fge;
		private System.Windows.Forms.Label fgj;
		private System.Windows.Forms.Label fgi;
		private System.Windows.Forms.Label fgh;
		private System.Windows.Forms.Label fgg;
		private System.Windows.Forms.Label fgf;
		private System.Windows.Forms.Label fgb;
		private System.Windows.Forms.Label fka;
		private System.Windows.Forms.PictureBox fbe;
		private System.Windows.Forms.PictureBox fbk;
		private System.Windows.Forms.PictureBox fbl;
		private System.Windows.Forms.PictureBox fbj;
		private System.Windows.Forms.PictureBox fbi;
		private System.Windows.Forms.PictureBox fbh;
		private System.Windows.Forms.PictureBox fbg;
		private System.Windows.Forms.PictureBox fbf;
		private System.Windows.Forms.Label evh;
		private System.Windows.Forms.Label evj;
		private System.Windows.Forms.Label evk;
		private System.Windows.Forms.Label evl;
		private System.Windows.Forms.Label evi;
		private System.Windows.Forms.Label evo;
		private System.Windows.Forms.Label evn;
		private System.Windows.Forms.Label evm;
		private System.Windows.Forms.Label ffz;
		private System.Windows.Forms.Label ffw;
		private System.Windows.Forms.Label ffv;
		private System.Windows.Forms.Label fft;
		private System.Windows.Forms.Label ffu;
		private System.Windows.Forms.Label ffp;
		private System.Windows.Forms.Label ffr;
		private System.Windows.Forms.GroupBox evw;
		private System.Windows.Forms.GroupBox ewn;
		private System.Windows.Forms.GroupBox ewk;
		private System.Windows.Forms.GroupBox ewg;
		private System.Windows.Forms.GroupBox ewc;
		private System.Windows.Forms.GroupBox evy;
		private System.Windows.Forms.GroupBox ewa;
		private System.Windows.Forms.GroupBox ewe;
		private System.Windows.Forms.GroupBox ewi;
		private System.Windows.Forms.GroupBox ewp;
		private System.Windows.Forms.GroupBox ewr;
		private System.Windows.Forms.GroupBox ewu;
		private System.Windows.Forms.Panel evx;
		private System.Windows.Forms.Panel ewo;
		private System.Windows.Forms.Panel ewl;
		private System.Windows.Forms.Panel ewh;
		private System.Windows.Forms.Panel ewd;
		private System.Windows.Forms.Panel evz;
		private System.Windows.Forms.Panel ewb;
		private System.Windows.Forms.Panel ewf;
		private System.Windows.Forms.Panel ewj;
		private System.Windows.Forms.Panel ewq;
		private System.Windows.Forms.Panel ews;
		private System.Windows.Forms.Panel ewv;
		private System.Windows.Forms.PictureBox fas;
		private System.Windows.Forms.PictureBox fav;
		private System.Windows.Forms.PictureBox fau;
		private System.Windows.Forms.PictureBox fat;
		private System.Windows.Forms.PictureBox fhy;
		private System.Windows.Forms.PictureBox fhx;
		private System.Windows.Forms.PictureBox fhw;
		private System.Windows.Forms.PictureBox fhv;
		private System.Windows.Forms.PictureBox fhu;
		private System.Windows.Forms.PictureBox fht;
		private System.Windows.Forms.PictureBox fhs;
		private System.Windows.Forms.PictureBox fhr;
		private System.Windows.Forms.Panel ewy;
		private System.Windows.Forms.Panel exn;
		private System.Windows.Forms.Panel exo;
		private System.Windows.Forms.Panel exw;
		private System.Windows.Forms.Panel eyg;
		private System.Windows.Forms.Panel eye;
		private System.Windows.Forms.Panel eyu;
		private System.Windows.Forms.Panel ezc;
		private System.Windows.Forms.Panel ezk;
		private System.Windows.Forms.Panel fak;
		private System.Windows.Forms.Panel fam;
		private System.Windows.Forms.Panel fap;
		private System.Windows.Forms.PictureBox exf;
		private System.Windows.Forms.PictureBox exa;
		private System.Windows.Forms.PictureBox ewz;
		private System.Windows.Forms.PictureBox exh;
		private System.Windows.Forms.PictureBox exj;
		private System.Windows.Forms.PictureBox exg;
		private System.Windows.Forms.PictureBox exr;
		private System.Windows.Forms.PictureBox ext;
		private System.Windows.Forms.PictureBox exq;
		private System.Windows.Forms.PictureBox exz;
		private System.Windows.Forms.PictureBox eyb;
		private System.Windows.Forms.PictureBox exy;
		private System.Windows.Forms.PictureBox eyj;
		private System.Windows.Forms.PictureBox eyl;
		private System.Windows.Forms.PictureBox eyi;
		private System.Windows.Forms.PictureBox eyp;
		private System.Windows.Forms.PictureBox eyr;
		private System.Windows.Forms.PictureBox eyo;
		private System.Windows.Forms.PictureBox eyx;
		private System.Windows.Forms.PictureBox eyz;
		private System.Windows.Forms.PictureBox eyw;
		private System.Windows.Forms.PictureBox ezf;
		private System.Windows.Forms.PictureBox ezh;
		private System.Windows.Forms.PictureBox eze;
		private System.Windows.Forms.PictureBox ezn;
		private System.Windows.Forms.PictureBox ezp;
		private System.Windows.Forms.PictureBox ezm;
		private System.Windows.Forms.PictureBox ezt;
		private System.Windows.Forms.PictureBox ezv;
		private System.Windows.Forms.PictureBox ezs;
		private System.Windows.Forms.PictureBox ezz;
		private System.Windows.Forms.PictureBox fab;
		private System.Windows.Forms.PictureBox ezy;
		private System.Windows.Forms.PictureBox faf;
		private System.Windows.Forms.PictureBox fah;
		private System.Windows.Forms.PictureBox fae;
	}
}
