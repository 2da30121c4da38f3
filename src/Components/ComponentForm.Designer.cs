using System.Windows.Forms;
using LicenseGuard;

namespace Components
{
    partial class ComponentForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl haf;
        private System.Windows.Forms.TabPage waveformPage, harmonicsPage, measurementsPage, barsPage, energyPage, infoPage, monitoringPage, relayPage;
        // waveforms (121036)
        private System.Windows.Forms.Panel gxn;
        private System.Windows.Forms.CheckBox gxw, gxu, gxx, gxp, gxr, gxq;
        private System.Windows.Forms.TrackBar gxv, gxs;
        // harmonics (121078)
        private System.Windows.Forms.Label gxh, gwq, gvz, gve, gun, gtw;
        private System.Windows.Forms.Label gxk, gwt, gwc, gur, gua, gti, gxj, gws, gwb, gvh, guq, gtz, gxi, gwr, gwa, gvg, gup, gty,
            gxg, gwp, gvy, gvf, guo, gtx, gxf, gwo, gvx, gvd, gum, gtv, gxe, gwn, gvw, gvc, gul, gtu, gxb, gwk, gvt, gvb, guk, gtt,
            gxd, gwm, gvv, guy, guh, gtq, gxc, gwl, gvu, gva, guj, gts, gxa, gwj, gvs, guz, gui, gtr, gwz, gwi, gvr, gux, gug, gtp,
            gwy, gwh, gvq, guw, guf, gto, gwv, gwe, gvn, guv, gue, gtn, gwx, gwg, gvp, gus, gub, gtk, gww, gwf, gvo, guu, gud, gtm,
            gwu, gwd, gvk, gut, guc, gtl;
        private System.Windows.Forms.RadioButton grp, currentHarmonicsRadio;
        private System.Windows.Forms.CheckBox grz, gsd;
        private System.Windows.Forms.Panel gxl;
        // measurements and meter (31546)
        private System.Windows.Forms.Label gzf, gze, gzd, gzc, gzb;
        private System.Windows.Forms.Panel hac, gzz, gzx, gzt, gzp, gzy, gzq, gzu, gzs, gzo, gzr, gzv, gzw, hab, haa;
        private System.Windows.Forms.Panel hiw, hix, hir, his, hit, hiu;
        private System.Windows.Forms.Panel gyl, gyk, gyj, hct, hcs, hcr;
        private System.Windows.Forms.PictureBox hbt, powerFactorL2Gauge, powerFactorL3Gauge, hcy, hcz, hcx;
        private System.Windows.Forms.CheckBox hip;
        private System.Windows.Forms.RadioButton gzn, gzm, gzl, gzk, gzj;
        private System.Windows.Forms.Label gyv, gyu, gyt, meterUnitL1Label, meterUnitL2Label, meterUnitL3Label;
        private System.Windows.Forms.Panel had, gyy, gyw;
        private Gauges.DialGauge hae, gyz, gyx;
        // bars (73478)
        private System.Windows.Forms.Panel[] barPanels;
        // energy (121114)
        private System.Windows.Forms.Panel hcc;
        private System.Windows.Forms.Panel[] energyCells, extraEnergyCells;
        private System.Windows.Forms.Label hig, hid;
        private System.Windows.Forms.CheckBox hih, hie;
        // device information (161434)
        private System.Windows.Forms.Label gyd, hbr, hfl, hfk, hfm, hfp, hfo, hfn, gyf, hfy, hfv, hfu, hfw, hfx;
        // monitoring grid (164814) and relay control (165368)
        private System.Windows.Forms.DataGridView hfc, hgl, hgr;
        // outside the tabs
        private System.Windows.Forms.Panel gre;
        private System.Windows.Forms.PictureBox hdu, hdv;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem clockMenuItem, setupMenuItem, calibrationMenuItem, aboutMenuItem;

        private void InitializeComponent()
        {
            this.haf = new System.Windows.Forms.TabControl();
            this.waveformPage = new System.Windows.Forms.TabPage();
            this.harmonicsPage = new System.Windows.Forms.TabPage();
            this.measurementsPage = new System.Windows.Forms.TabPage();
            this.barsPage = new System.Windows.Forms.TabPage();
            this.energyPage = new System.Windows.Forms.TabPage();
            this.infoPage = new System.Windows.Forms.TabPage();
            this.monitoringPage = new System.Windows.Forms.TabPage();
            this.relayPage = new System.Windows.Forms.TabPage();
            this.gre = new System.Windows.Forms.Panel();
            this.hdu = new System.Windows.Forms.PictureBox();
            this.hdv = new System.Windows.Forms.PictureBox();
            this.haf.SuspendLayout();
            this.SuspendLayout();
            // 
            // haf
            // 
            this.haf.Controls.AddRange(new Control[] { this.waveformPage, this.harmonicsPage, this.measurementsPage, this.barsPage,
                this.energyPage, this.infoPage, this.monitoringPage, this.relayPage });
            this.haf.Location = new System.Drawing.Point(5, 30);
            this.haf.Size = new System.Drawing.Size(1000, 735);
            int[] pageKeys = { 121036, 121078, 31546, 73478, 121114, 161434, 164814, 165368 };
            for (int p = 0; p < pageKeys.Length; p++)
            {
                this.haf.TabPages[p].Name = StringTable.Get(pageKeys[p]);
                this.haf.TabPages[p].Text = StringTable.Get(pageKeys[p]);
            }
            // 
            // waveformPage
            // 
            this.gxn = new System.Windows.Forms.Panel();
            this.gxn.BackColor = System.Drawing.Color.White;
            this.gxn.Location = new System.Drawing.Point(5, 5);
            this.gxn.Size = new System.Drawing.Size(800, 600);
            this.waveformPage.Controls.Add(this.gxn);
            CheckBox[] traceChecks = { this.gxw = new CheckBox(), this.gxu = new CheckBox(), this.gxx = new CheckBox(),
                this.gxp = new CheckBox(), this.gxr = new CheckBox(), this.gxq = new CheckBox() };
            for (int c = 0; c < traceChecks.Length; c++)
            {
                traceChecks[c].Checked = true;
                traceChecks[c].Location = new System.Drawing.Point(815, 10 + 25 * c + (c / 3) * 10);
                traceChecks[c].Size = new System.Drawing.Size(170, 22);
                traceChecks[c].Text = StringTable.Get(990001 + c);
                this.waveformPage.Controls.Add(traceChecks[c]);
            }
            TrackBar[] zoomBars = { this.gxv = new TrackBar(), this.gxs = new TrackBar() };
            for (int z = 0; z < zoomBars.Length; z++)
            {
                zoomBars[z].Minimum = 1;
                zoomBars[z].Maximum = 40;
                zoomBars[z].Value = 10;
                zoomBars[z].Location = new System.Drawing.Point(815, 185 + 55 * z);
                zoomBars[z].Size = new System.Drawing.Size(170, 45);
                this.waveformPage.Controls.Add(zoomBars[z]);
            }
            // 
            // harmonicsPage
            // 
            Label[] harmonicHeaders = { this.gxh = new Label(), this.gwq = new Label(), this.gvz = new Label(),
                this.gve = new Label(), this.gun = new Label(), this.gtw = new Label() };
            Label[,] harmonicLabels = {
                { this.gxk = new Label(), this.gwt = new Label(), this.gwc = new Label(), this.gur = new Label(), this.gua = new Label(), this.gti = new Label() },
                { this.gxj = new Label(), this.gws = new Label(), this.gwb = new Label(), this.gvh = new Label(), this.guq = new Label(), this.gtz = new Label() },
                { this.gxi = new Label(), this.gwr = new Label(), this.gwa = new Label(), this.gvg = new Label(), this.gup = new Label(), this.gty = new Label() },
                { this.gxg = new Label(), this.gwp = new Label(), this.gvy = new Label(), this.gvf = new Label(), this.guo = new Label(), this.gtx = new Label() },
                { this.gxf = new Label(), this.gwo = new Label(), this.gvx = new Label(), this.gvd = new Label(), this.gum = new Label(), this.gtv = new Label() },
                { this.gxe = new Label(), this.gwn = new Label(), this.gvw = new Label(), this.gvc = new Label(), this.gul = new Label(), this.gtu = new Label() },
                { this.gxb = new Label(), this.gwk = new Label(), this.gvt = new Label(), this.gvb = new Label(), this.guk = new Label(), this.gtt = new Label() },
                { this.gxd = new Label(), this.gwm = new Label(), this.gvv = new Label(), this.guy = new Label(), this.guh = new Label(), this.gtq = new Label() },
                { this.gxc = new Label(), this.gwl = new Label(), this.gvu = new Label(), this.gva = new Label(), this.guj = new Label(), this.gts = new Label() },
                { this.gxa = new Label(), this.gwj = new Label(), this.gvs = new Label(), this.guz = new Label(), this.gui = new Label(), this.gtr = new Label() },
                { this.gwz = new Label(), this.gwi = new Label(), this.gvr = new Label(), this.gux = new Label(), this.gug = new Label(), this.gtp = new Label() },
                { this.gwy = new Label(), this.gwh = new Label(), this.gvq = new Label(), this.guw = new Label(), this.guf = new Label(), this.gto = new Label() },
                { this.gwv = new Label(), this.gwe = new Label(), this.gvn = new Label(), this.guv = new Label(), this.gue = new Label(), this.gtn = new Label() },
                { this.gwx = new Label(), this.gwg = new Label(), this.gvp = new Label(), this.gus = new Label(), this.gub = new Label(), this.gtk = new Label() },
                { this.gww = new Label(), this.gwf = new Label(), this.gvo = new Label(), this.guu = new Label(), this.gud = new Label(), this.gtm = new Label() },
                { this.gwu = new Label(), this.gwd = new Label(), this.gvk = new Label(), this.gut = new Label(), this.guc = new Label(), this.gtl = new Label() } };
            for (int c = 0; c < 6; c++)
            {
                harmonicHeaders[c].Location = new System.Drawing.Point(5 + 100 * c, 5);
                harmonicHeaders[c].Size = new System.Drawing.Size(95, 20);
                this.harmonicsPage.Controls.Add(harmonicHeaders[c]);
                for (int h = 0; h < 16; h++)
                {
                    int row = h;
                    harmonicLabels[h, c].BackColor = System.Drawing.Color.White;
                    harmonicLabels[h, c].Location = new System.Drawing.Point(5 + 100 * c, 28 + 19 * h);
                    harmonicLabels[h, c].Size = new System.Drawing.Size(95, 18);
                    harmonicLabels[h, c].Click += (sender, e) =>
                    {
                        foreach (Label label in harmonicLabels) label.BackColor = System.Drawing.Color.White;
                        this.selectedHarmonic = row;
                    };
                    this.harmonicsPage.Controls.Add(harmonicLabels[h, c]);
                }
            }
            this.grp = new System.Windows.Forms.RadioButton();
            this.grp.Checked = true;
            this.grp.Location = new System.Drawing.Point(615, 10);
            this.grp.Size = new System.Drawing.Size(200, 22);
            this.grp.Text = StringTable.Get(990011);
            this.currentHarmonicsRadio = new System.Windows.Forms.RadioButton();
            this.currentHarmonicsRadio.Location = new System.Drawing.Point(615, 35);
            this.currentHarmonicsRadio.Size = new System.Drawing.Size(200, 22);
            this.currentHarmonicsRadio.Text = StringTable.Get(990012);
            this.grz = new System.Windows.Forms.CheckBox();
            this.grz.Location = new System.Drawing.Point(615, 70);
            this.grz.Size = new System.Drawing.Size(200, 22);
            this.grz.Text = StringTable.Get(990013);
            this.gsd = new System.Windows.Forms.CheckBox();
            this.gsd.Location = new System.Drawing.Point(615, 95);
            this.gsd.Size = new System.Drawing.Size(200, 22);
            this.gsd.Text = StringTable.Get(990014);
            this.gxl = new System.Windows.Forms.Panel();
            this.gxl.BackColor = System.Drawing.Color.White;
            this.gxl.Location = new System.Drawing.Point(5, 340);
            this.gxl.Size = new System.Drawing.Size(980, 360);
            this.harmonicsPage.Controls.AddRange(new Control[] { this.grp, this.currentHarmonicsRadio, this.grz, this.gsd, this.gxl });
            // 
            // measurementsPage: rows U, I, P, Q, S; columns L1..L3, then the totals
            // 
            Label[] unitLabels = { this.gzf = new Label(), this.gze = new Label(), this.gzd = new Label(), this.gzc = new Label(), this.gzb = new Label() };
            Panel[,] valuePanels = {
                { this.hac = new Panel(), this.gzz = new Panel(), this.gzx = new Panel(), this.hiw = new Panel() },
                { this.gzt = new Panel(), this.gzp = new Panel(), this.gzy = new Panel(), this.hix = new Panel() },
                { this.gzq = new Panel(), this.gzu = new Panel(), this.gzs = new Panel(), this.hir = new Panel() },
                { this.gzo = new Panel(), this.gzr = new Panel(), this.gzv = new Panel(), this.his = new Panel() },
                { this.gzw = new Panel(), this.hab = new Panel(), this.haa = new Panel(), this.hiu = new Panel() },
                { this.gyl = new Panel(), this.gyk = new Panel(), this.gyj = new Panel(), null },
                { this.hct = new Panel(), this.hcs = new Panel(), this.hcr = new Panel(), null } };
            for (int r = 0; r < 7; r++)
            {
                if (r < 5)
                {
                    unitLabels[r].Location = new System.Drawing.Point(5, 15 + 42 * r);
                    unitLabels[r].Size = new System.Drawing.Size(55, 20);
                    this.measurementsPage.Controls.Add(unitLabels[r]);
                }
                for (int c = 0; c < 4; c++)
                {
                    if (valuePanels[r, c] == null) continue;
                    valuePanels[r, c].Location = new System.Drawing.Point(60 + 110 * c + (c / 3) * 15, 5 + 42 * r);
                    valuePanels[r, c].Size = new System.Drawing.Size(105, 38);
                    this.measurementsPage.Controls.Add(valuePanels[r, c]);
                }
            }
            // hit (the negated reactive total) sits beside his
            this.hit = new System.Windows.Forms.Panel();
            this.hit.Location = new System.Drawing.Point(520, 131);
            this.hit.Size = new System.Drawing.Size(105, 38);
            this.measurementsPage.Controls.Add(this.hit);
            PictureBox[,] phaseGauges = { { this.hbt = new PictureBox(), this.powerFactorL2Gauge = new PictureBox(), this.powerFactorL3Gauge = new PictureBox() },
                { this.hcy = new PictureBox(), this.hcz = new PictureBox(), this.hcx = new PictureBox() } };
            for (int r = 0; r < 2; r++)
                for (int c = 0; c < 3; c++)
                {
                    phaseGauges[r, c].BackColor = System.Drawing.Color.White;
                    phaseGauges[r, c].Location = new System.Drawing.Point(60 + 110 * c, 305 + 85 * r);
                    phaseGauges[r, c].Size = new System.Drawing.Size(105, 80);
                    this.measurementsPage.Controls.Add(phaseGauges[r, c]);
                }
            this.hip = new System.Windows.Forms.CheckBox();
            this.hip.Location = new System.Drawing.Point(5, 480);
            this.hip.Size = new System.Drawing.Size(250, 24);
            this.measurementsPage.Controls.Add(this.hip);
            RadioButton[] meterRadios = { this.gzn = new RadioButton(), this.gzm = new RadioButton(), this.gzl = new RadioButton(),
                this.gzk = new RadioButton(), this.gzj = new RadioButton() };
            for (int m = 0; m < meterRadios.Length; m++)
            {
                meterRadios[m].Location = new System.Drawing.Point(620 + 72 * m, 5);
                meterRadios[m].Size = new System.Drawing.Size(70, 22);
                meterRadios[m].Text = StringTable.Get(990021 + m);
                this.measurementsPage.Controls.Add(meterRadios[m]);
            }
            this.gzn.Checked = true;
            Label[] meterCaptions = { this.gyv = new Label(), this.gyu = new Label(), this.gyt = new Label() };
            Label[] meterUnits = { this.meterUnitL1Label = new Label(), this.meterUnitL2Label = new Label(), this.meterUnitL3Label = new Label() };
            Panel[] meterPanels = { this.had = new Panel(), this.gyy = new Panel(), this.gyw = new Panel() };
            Gauges.DialGauge[] dials = { this.hae = new Gauges.DialGauge(), this.gyz = new Gauges.DialGauge(), this.gyx = new Gauges.DialGauge() };
            for (int p = 0; p < 3; p++)
            {
                meterCaptions[p].Location = new System.Drawing.Point(620, 35 + 225 * p);
                meterCaptions[p].Size = new System.Drawing.Size(120, 20);
                dials[p].BackColor = System.Drawing.Color.White;
                dials[p].Location = new System.Drawing.Point(620, 55 + 225 * p);
                dials[p].Size = new System.Drawing.Size(240, 190);
                meterPanels[p].Location = new System.Drawing.Point(865, 100 + 225 * p);
                meterPanels[p].Size = new System.Drawing.Size(115, 38);
                meterUnits[p].Location = new System.Drawing.Point(865, 145 + 225 * p);
                meterUnits[p].Size = new System.Drawing.Size(80, 20);
                this.measurementsPage.Controls.AddRange(new Control[] { meterCaptions[p], dials[p], meterPanels[p], meterUnits[p] });
            }
            // 
            // barsPage
            // 
            this.barPanels = new Panel[3];
            for (int b = 0; b < 3; b++)
            {
                this.barPanels[b] = new Panel();
                this.barPanels[b].BackColor = System.Drawing.Color.White;
                this.barPanels[b].Location = new System.Drawing.Point(20, 20 + 80 * b);
                this.barPanels[b].Size = new System.Drawing.Size(900, 50);
                this.barPanels[b].Paint += new PaintEventHandler(this.BarPanel_Paint);
                this.barsPage.Controls.Add(this.barPanels[b]);
            }
            // 
            // energyPage: 4 rows x 9 cells (hcc is the first), then 2 rows x 6 extra cells
            // 
            this.energyCells = new Panel[36];
            this.extraEnergyCells = new Panel[12];
            for (int e = 0; e < 48; e++)
            {
                Panel cell = e == 0 ? (this.hcc = new Panel()) : new Panel();
                if (e < 36) this.energyCells[e] = cell; else this.extraEnergyCells[e - 36] = cell;
                cell.Location = e < 36 ? new System.Drawing.Point(5 + 108 * (e % 9), 5 + 34 * (e / 9)) : new System.Drawing.Point(5 + 108 * ((e - 36) % 6), 150 + 34 * ((e - 36) / 6));
                cell.Size = new System.Drawing.Size(104, 30);
                this.energyPage.Controls.Add(cell);
            }
            this.hig = new System.Windows.Forms.Label();
            this.hig.Location = new System.Drawing.Point(5, 230);
            this.hig.Size = new System.Drawing.Size(200, 20);
            this.hid = new System.Windows.Forms.Label();
            this.hid.Location = new System.Drawing.Point(210, 230);
            this.hid.Size = new System.Drawing.Size(200, 20);
            this.hih = new System.Windows.Forms.CheckBox();
            this.hih.Enabled = false;
            this.hih.Location = new System.Drawing.Point(5, 260);
            this.hih.Size = new System.Drawing.Size(200, 24);
            this.hih.Text = StringTable.Get(990031);
            this.hih.CheckedChanged += new System.EventHandler(this.Flag_CheckedChanged);
            this.hie = new System.Windows.Forms.CheckBox();
            this.hie.Enabled = false;
            this.hie.Location = new System.Drawing.Point(210, 260);
            this.hie.Size = new System.Drawing.Size(200, 24);
            this.hie.Text = StringTable.Get(990032);
            this.hie.CheckedChanged += new System.EventHandler(this.Flag_CheckedChanged);
            this.energyPage.Controls.AddRange(new Control[] { this.hig, this.hid, this.hih, this.hie });
            // 
            // infoPage
            // 
            Label[] infoLabels = { this.gyd = new Label(), this.hbr = new Label(), this.hfl = new Label(), this.hfk = new Label(), this.hfm = new Label(),
                this.hfp = new Label(), this.hfo = new Label(), this.hfn = new Label(), this.gyf = new Label(), this.hfy = new Label(),
                this.hfv = new Label(), this.hfu = new Label(), this.hfw = new Label(), this.hfx = new Label() };
            for (int l = 0; l < infoLabels.Length; l++)
            {
                infoLabels[l].Location = new System.Drawing.Point(10, 10 + 26 * l);
                infoLabels[l].Size = new System.Drawing.Size(600, 22);
                this.infoPage.Controls.Add(infoLabels[l]);
            }
            // 
            // monitoringPage and relayPage
            // 
            this.hfc = new System.Windows.Forms.DataGridView();
            this.hfc.AllowUserToAddRows = false;
            this.hfc.ColumnCount = 10;
            this.hfc.Location = new System.Drawing.Point(5, 5);
            this.hfc.Size = new System.Drawing.Size(980, 690);
            this.monitoringPage.Controls.Add(this.hfc);
            this.hgl = new System.Windows.Forms.DataGridView();
            this.hgr = new System.Windows.Forms.DataGridView();
            foreach (DataGridView grid in new[] { this.hgl, this.hgr })
            {
                grid.AllowUserToAddRows = false;
                grid.Columns.Add(new DataGridViewTextBoxColumn());
                grid.Columns.Add(new DataGridViewImageColumn());
                grid.Columns.Add(new DataGridViewImageColumn());
            }
            this.hgl.Location = new System.Drawing.Point(5, 5);
            this.hgl.Size = new System.Drawing.Size(500, 400);
            this.hgr.Location = new System.Drawing.Point(520, 5);
            this.hgr.Size = new System.Drawing.Size(400, 80);
            this.hgr.CellClick += new DataGridViewCellEventHandler(this.Relay_CellClick);
            this.relayPage.Controls.AddRange(new Control[] { this.hgl, this.hgr });
            // 
            // gre, hdu, hdv
            // 
            this.gre.Location = new System.Drawing.Point(1015, 52);
            this.gre.Size = new System.Drawing.Size(185, 50);
            this.hdu.BackColor = System.Drawing.Color.White;
            this.hdu.Location = new System.Drawing.Point(1015, 110);
            this.hdu.Size = new System.Drawing.Size(185, 130);
            this.hdv.BackColor = System.Drawing.Color.White;
            this.hdv.Location = new System.Drawing.Point(1015, 250);
            this.hdv.Size = new System.Drawing.Size(185, 130);
            // 
            // menuStrip
            // 
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.clockMenuItem = new System.Windows.Forms.ToolStripMenuItem(StringTable.Get(990081), null, this.ClockMenuItem_Click);
            this.setupMenuItem = new System.Windows.Forms.ToolStripMenuItem(StringTable.Get(990082), null, this.SetupMenuItem_Click);
            this.calibrationMenuItem = new System.Windows.Forms.ToolStripMenuItem(StringTable.Get(990083), null, this.CalibrationMenuItem_Click);
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem(StringTable.Get(990084), null, this.AboutMenuItem_Click);
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.clockMenuItem, this.setupMenuItem, this.calibrationMenuItem, this.aboutMenuItem });
            // 
            // ComponentForm
            // 
            this.ClientSize = new System.Drawing.Size(1210, 770);
            this.Controls.AddRange(new Control[] { this.haf, this.gre, this.hdu, this.hdv, this.menuStrip });
            this.MainMenuStrip = this.menuStrip;
            this.Text = StringTable.Get(990000);
            this.haf.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
