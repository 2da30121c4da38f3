namespace Dashboard2
{
    partial class MainForm
    {
        internal System.Windows.Forms.TabControl mainTabControl;
        internal System.Windows.Forms.TabPage waveformPage, harmonicsPage, measurementPage, barPage, energyPage, configPage;
        internal System.Windows.Forms.Panel frequencyPanel, waveformPanel, harmonicsChartPanel, energyPanel;
        internal System.Windows.Forms.Panel voltageL1Panel, voltageL2Panel, voltageL3Panel, currentL1Panel, currentL2Panel, currentL3Panel, activePowerL1Panel, activePowerL2Panel, activePowerL3Panel;
        internal System.Windows.Forms.Panel reactivePowerL1Panel, reactivePowerL2Panel, reactivePowerL3Panel, apparentPowerL1Panel, apparentPowerL2Panel, apparentPowerL3Panel, powerFactorL1Panel, powerFactorL2Panel, powerFactorL3Panel, cosPhiL1Panel, cosPhiL2Panel, cosPhiL3Panel;
        internal System.Windows.Forms.Panel meterL1Panel, meterL2Panel, meterL3Panel;
        internal System.Windows.Forms.PictureBox totalPowerFactorGauge, totalCosPhiGauge;
        internal System.Windows.Forms.PictureBox powerFactorGauge, powerFactorL2Gauge, powerFactorL3Gauge, cosPhiL1Gauge, cosPhiL2Gauge, cosPhiL3Gauge;
        internal System.Windows.Forms.CheckBox showVoltageL1Check, showVoltageL2Check, showVoltageL3Check, showCurrentL1Check, showCurrentL2Check, showCurrentL3Check;
        internal System.Windows.Forms.CheckBox harmonicsScaleCheck, percentValuesCheck;
        internal System.Windows.Forms.TrackBar voltageZoomBar, currentZoomBar;
        internal System.Windows.Forms.RadioButton voltageHarmonicsRadio, currentHarmonicsRadio;
        internal System.Windows.Forms.RadioButton meterVoltageRadio, meterCurrentRadio, meterActivePowerRadio, meterReactivePowerRadio, meterApparentPowerRadio;
        internal System.Windows.Forms.Label voltageHeaderL1Label, voltageHeaderL2Label, voltageHeaderL3Label, currentHeaderL1Label, currentHeaderL2Label, currentHeaderL3Label;
        internal System.Windows.Forms.Label harmonicU0L1Label, harmonicU0L2Label, harmonicU0L3Label, harmonicI0L1Label, harmonicI0L2Label, harmonicI0L3Label, harmonicU1L1Label, harmonicU1L2Label, harmonicU1L3Label, harmonicI1L1Label, harmonicI1L2Label, harmonicI1L3Label;
        internal System.Windows.Forms.Label harmonicU2L1Label, harmonicU2L2Label, harmonicU2L3Label, harmonicI2L1Label, harmonicI2L2Label, harmonicI2L3Label, harmonicU3L1Label, harmonicU3L2Label, harmonicU3L3Label, harmonicI3L1Label, harmonicI3L2Label, harmonicI3L3Label;
        internal System.Windows.Forms.Label harmonicU4L1Label, harmonicU4L2Label, harmonicU4L3Label, harmonicI4L1Label, harmonicI4L2Label, harmonicI4L3Label, harmonicU5L1Label, harmonicU5L2Label, harmonicU5L3Label, harmonicI5L1Label, harmonicI5L2Label, harmonicI5L3Label;
        internal System.Windows.Forms.Label harmonicU6L1Label, harmonicU6L2Label, harmonicU6L3Label, harmonicI6L1Label, harmonicI6L2Label, harmonicI6L3Label, harmonicU7L1Label, harmonicU7L2Label, harmonicU7L3Label, harmonicI7L1Label, harmonicI7L2Label, harmonicI7L3Label;
        internal System.Windows.Forms.Label harmonicU8L1Label, harmonicU8L2Label, harmonicU8L3Label, harmonicI8L1Label, harmonicI8L2Label, harmonicI8L3Label, harmonicU9L1Label, harmonicU9L2Label, harmonicU9L3Label, harmonicI9L1Label, harmonicI9L2Label, harmonicI9L3Label;
        internal System.Windows.Forms.Label harmonicU10L1Label, harmonicU10L2Label, harmonicU10L3Label, harmonicI10L1Label, harmonicI10L2Label, harmonicI10L3Label, harmonicU11L1Label, harmonicU11L2Label, harmonicU11L3Label, harmonicI11L1Label, harmonicI11L2Label, harmonicI11L3Label;
        internal System.Windows.Forms.Label harmonicU12L1Label, harmonicU12L2Label, harmonicU12L3Label, harmonicI12L1Label, harmonicI12L2Label, harmonicI12L3Label, harmonicU13L1Label, harmonicU13L2Label, harmonicU13L3Label, harmonicI13L1Label, harmonicI13L2Label, harmonicI13L3Label;
        internal System.Windows.Forms.Label harmonicU14L1Label, harmonicU14L2Label, harmonicU14L3Label, harmonicI14L1Label, harmonicI14L2Label, harmonicI14L3Label, harmonicU15L1Label, harmonicU15L2Label, harmonicU15L3Label, harmonicI15L1Label, harmonicI15L2Label, harmonicI15L3Label;
        internal System.Windows.Forms.Label voltageUnitLabel, currentUnitLabel, activePowerUnitLabel, reactivePowerUnitLabel, apparentPowerUnitLabel;
        internal System.Windows.Forms.Label meterUnitL1Label, meterUnitL2Label, meterUnitL3Label;
        internal System.Windows.Forms.Label configValue1Text, configValue2Text, configValue3Text;
        internal System.Windows.Forms.Label currentRatioLabel, voltageRatioLabel;
        internal System.Windows.Forms.NumericUpDown currentRatioUpDown, voltageRatioUpDown;
        internal System.Windows.Forms.Button aboutButton;
        internal Gauges.DialGauge meterL1Dial, meterL2Dial, meterL3Dial;
        internal Gauges.LimitBar cosPhiL1Bar, cosPhiL2Bar, cosPhiL3Bar;
        internal System.Windows.Forms.Timer barTimer;
        internal System.Windows.Forms.Panel[] energyCells;
        internal System.Windows.Forms.Label[] harmonicGrid;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.waveformPage = new System.Windows.Forms.TabPage();
            this.harmonicsPage = new System.Windows.Forms.TabPage();
            this.measurementPage = new System.Windows.Forms.TabPage();
            this.barPage = new System.Windows.Forms.TabPage();
            this.energyPage = new System.Windows.Forms.TabPage();
            this.configPage = new System.Windows.Forms.TabPage();
            this.frequencyPanel = new System.Windows.Forms.Panel();
            this.waveformPanel = new System.Windows.Forms.Panel();
            this.harmonicsChartPanel = new System.Windows.Forms.Panel();
            this.energyPanel = new System.Windows.Forms.Panel();
            this.voltageL1Panel = new System.Windows.Forms.Panel();
            this.voltageL2Panel = new System.Windows.Forms.Panel();
            this.voltageL3Panel = new System.Windows.Forms.Panel();
            this.currentL1Panel = new System.Windows.Forms.Panel();
            this.currentL2Panel = new System.Windows.Forms.Panel();
            this.currentL3Panel = new System.Windows.Forms.Panel();
            this.activePowerL1Panel = new System.Windows.Forms.Panel();
            this.activePowerL2Panel = new System.Windows.Forms.Panel();
            this.activePowerL3Panel = new System.Windows.Forms.Panel();
            this.reactivePowerL1Panel = new System.Windows.Forms.Panel();
            this.reactivePowerL2Panel = new System.Windows.Forms.Panel();
            this.reactivePowerL3Panel = new System.Windows.Forms.Panel();
            this.apparentPowerL1Panel = new System.Windows.Forms.Panel();
            this.apparentPowerL2Panel = new System.Windows.Forms.Panel();
            this.apparentPowerL3Panel = new System.Windows.Forms.Panel();
            this.powerFactorL1Panel = new System.Windows.Forms.Panel();
            this.powerFactorL2Panel = new System.Windows.Forms.Panel();
            this.powerFactorL3Panel = new System.Windows.Forms.Panel();
            this.cosPhiL1Panel = new System.Windows.Forms.Panel();
            this.cosPhiL2Panel = new System.Windows.Forms.Panel();
            this.cosPhiL3Panel = new System.Windows.Forms.Panel();
            this.meterL1Panel = new System.Windows.Forms.Panel();
            this.meterL2Panel = new System.Windows.Forms.Panel();
            this.meterL3Panel = new System.Windows.Forms.Panel();
            this.totalPowerFactorGauge = new System.Windows.Forms.PictureBox();
            this.totalCosPhiGauge = new System.Windows.Forms.PictureBox();
            this.powerFactorGauge = new System.Windows.Forms.PictureBox();
            this.powerFactorL2Gauge = new System.Windows.Forms.PictureBox();
            this.powerFactorL3Gauge = new System.Windows.Forms.PictureBox();
            this.cosPhiL1Gauge = new System.Windows.Forms.PictureBox();
            this.cosPhiL2Gauge = new System.Windows.Forms.PictureBox();
            this.cosPhiL3Gauge = new System.Windows.Forms.PictureBox();
            this.showVoltageL1Check = new System.Windows.Forms.CheckBox();
            this.showVoltageL2Check = new System.Windows.Forms.CheckBox();
            this.showVoltageL3Check = new System.Windows.Forms.CheckBox();
            this.showCurrentL1Check = new System.Windows.Forms.CheckBox();
            this.showCurrentL2Check = new System.Windows.Forms.CheckBox();
            this.showCurrentL3Check = new System.Windows.Forms.CheckBox();
            this.harmonicsScaleCheck = new System.Windows.Forms.CheckBox();
            this.percentValuesCheck = new System.Windows.Forms.CheckBox();
            this.voltageZoomBar = new System.Windows.Forms.TrackBar();
            this.currentZoomBar = new System.Windows.Forms.TrackBar();
            this.voltageHarmonicsRadio = new System.Windows.Forms.RadioButton();
            this.currentHarmonicsRadio = new System.Windows.Forms.RadioButton();
            this.meterVoltageRadio = new System.Windows.Forms.RadioButton();
            this.meterCurrentRadio = new System.Windows.Forms.RadioButton();
            this.meterActivePowerRadio = new System.Windows.Forms.RadioButton();
            this.meterReactivePowerRadio = new System.Windows.Forms.RadioButton();
            this.meterApparentPowerRadio = new System.Windows.Forms.RadioButton();
            this.voltageHeaderL1Label = new System.Windows.Forms.Label();
            this.voltageHeaderL2Label = new System.Windows.Forms.Label();
            this.voltageHeaderL3Label = new System.Windows.Forms.Label();
            this.currentHeaderL1Label = new System.Windows.Forms.Label();
            this.currentHeaderL2Label = new System.Windows.Forms.Label();
            this.currentHeaderL3Label = new System.Windows.Forms.Label();
            this.harmonicU0L1Label = new System.Windows.Forms.Label();
            this.harmonicU0L2Label = new System.Windows.Forms.Label();
            this.harmonicU0L3Label = new System.Windows.Forms.Label();
            this.harmonicI0L1Label = new System.Windows.Forms.Label();
            this.harmonicI0L2Label = new System.Windows.Forms.Label();
            this.harmonicI0L3Label = new System.Windows.Forms.Label();
            this.harmonicU1L1Label = new System.Windows.Forms.Label();
            this.harmonicU1L2Label = new System.Windows.Forms.Label();
            this.harmonicU1L3Label = new System.Windows.Forms.Label();
            this.harmonicI1L1Label = new System.Windows.Forms.Label();
            this.harmonicI1L2Label = new System.Windows.Forms.Label();
            this.harmonicI1L3Label = new System.Windows.Forms.Label();
            this.harmonicU2L1Label = new System.Windows.Forms.Label();
            this.harmonicU2L2Label = new System.Windows.Forms.Label();
            this.harmonicU2L3Label = new System.Windows.Forms.Label();
            this.harmonicI2L1Label = new System.Windows.Forms.Label();
            this.harmonicI2L2Label = new System.Windows.Forms.Label();
            this.harmonicI2L3Label = new System.Windows.Forms.Label();
            this.harmonicU3L1Label = new System.Windows.Forms.Label();
            this.harmonicU3L2Label = new System.Windows.Forms.Label();
            this.harmonicU3L3Label = new System.Windows.Forms.Label();
            this.harmonicI3L1Label = new System.Windows.Forms.Label();
            this.harmonicI3L2Label = new System.Windows.Forms.Label();
            this.harmonicI3L3Label = new System.Windows.Forms.Label();
            this.harmonicU4L1Label = new System.Windows.Forms.Label();
            this.harmonicU4L2Label = new System.Windows.Forms.Label();
            this.harmonicU4L3Label = new System.Windows.Forms.Label();
            this.harmonicI4L1Label = new System.Windows.Forms.Label();
            this.harmonicI4L2Label = new System.Windows.Forms.Label();
            this.harmonicI4L3Label = new System.Windows.Forms.Label();
            this.harmonicU5L1Label = new System.Windows.Forms.Label();
            this.harmonicU5L2Label = new System.Windows.Forms.Label();
            this.harmonicU5L3Label = new System.Windows.Forms.Label();
            this.harmonicI5L1Label = new System.Windows.Forms.Label();
            this.harmonicI5L2Label = new System.Windows.Forms.Label();
            this.harmonicI5L3Label = new System.Windows.Forms.Label();
            this.harmonicU6L1Label = new System.Windows.Forms.Label();
            this.harmonicU6L2Label = new System.Windows.Forms.Label();
            this.harmonicU6L3Label = new System.Windows.Forms.Label();
            this.harmonicI6L1Label = new System.Windows.Forms.Label();
            this.harmonicI6L2Label = new System.Windows.Forms.Label();
            this.harmonicI6L3Label = new System.Windows.Forms.Label();
            this.harmonicU7L1Label = new System.Windows.Forms.Label();
            this.harmonicU7L2Label = new System.Windows.Forms.Label();
            this.harmonicU7L3Label = new System.Windows.Forms.Label();
            this.harmonicI7L1Label = new System.Windows.Forms.Label();
            this.harmonicI7L2Label = new System.Windows.Forms.Label();
            this.harmonicI7L3Label = new System.Windows.Forms.Label();
            this.harmonicU8L1Label = new System.Windows.Forms.Label();
            this.harmonicU8L2Label = new System.Windows.Forms.Label();
            this.harmonicU8L3Label = new System.Windows.Forms.Label();
            this.harmonicI8L1Label = new System.Windows.Forms.Label();
            this.harmonicI8L2Label = new System.Windows.Forms.Label();
            this.harmonicI8L3Label = new System.Windows.Forms.Label();
            this.harmonicU9L1Label = new System.Windows.Forms.Label();
            this.harmonicU9L2Label = new System.Windows.Forms.Label();
            this.harmonicU9L3Label = new System.Windows.Forms.Label();
            this.harmonicI9L1Label = new System.Windows.Forms.Label();
            this.harmonicI9L2Label = new System.Windows.Forms.Label();
            this.harmonicI9L3Label = new System.Windows.Forms.Label();
            this.harmonicU10L1Label = new System.Windows.Forms.Label();
            this.harmonicU10L2Label = new System.Windows.Forms.Label();
            this.harmonicU10L3Label = new System.Windows.Forms.Label();
            this.harmonicI10L1Label = new System.Windows.Forms.Label();
            this.harmonicI10L2Label = new System.Windows.Forms.Label();
            this.harmonicI10L3Label = new System.Windows.Forms.Label();
            this.harmonicU11L1Label = new System.Windows.Forms.Label();
            this.harmonicU11L2Label = new System.Windows.Forms.Label();
            this.harmonicU11L3Label = new System.Windows.Forms.Label();
            this.harmonicI11L1Label = new System.Windows.Forms.Label();
            this.harmonicI11L2Label = new System.Windows.Forms.Label();
            this.harmonicI11L3Label = new System.Windows.Forms.Label();
            this.harmonicU12L1Label = new System.Windows.Forms.Label();
            this.harmonicU12L2Label = new System.Windows.Forms.Label();
            this.harmonicU12L3Label = new System.Windows.Forms.Label();
            this.harmonicI12L1Label = new System.Windows.Forms.Label();
            this.harmonicI12L2Label = new System.Windows.Forms.Label();
            this.harmonicI12L3Label = new System.Windows.Forms.Label();
            this.harmonicU13L1Label = new System.Windows.Forms.Label();
            this.harmonicU13L2Label = new System.Windows.Forms.Label();
            this.harmonicU13L3Label = new System.Windows.Forms.Label();
            this.harmonicI13L1Label = new System.Windows.Forms.Label();
            this.harmonicI13L2Label = new System.Windows.Forms.Label();
            this.harmonicI13L3Label = new System.Windows.Forms.Label();
            this.harmonicU14L1Label = new System.Windows.Forms.Label();
            this.harmonicU14L2Label = new System.Windows.Forms.Label();
            this.harmonicU14L3Label = new System.Windows.Forms.Label();
            this.harmonicI14L1Label = new System.Windows.Forms.Label();
            this.harmonicI14L2Label = new System.Windows.Forms.Label();
            this.harmonicI14L3Label = new System.Windows.Forms.Label();
            this.harmonicU15L1Label = new System.Windows.Forms.Label();
            this.harmonicU15L2Label = new System.Windows.Forms.Label();
            this.harmonicU15L3Label = new System.Windows.Forms.Label();
            this.harmonicI15L1Label = new System.Windows.Forms.Label();
            this.harmonicI15L2Label = new System.Windows.Forms.Label();
            this.harmonicI15L3Label = new System.Windows.Forms.Label();
            this.voltageUnitLabel = new System.Windows.Forms.Label();
            this.currentUnitLabel = new System.Windows.Forms.Label();
            this.activePowerUnitLabel = new System.Windows.Forms.Label();
            this.reactivePowerUnitLabel = new System.Windows.Forms.Label();
            this.apparentPowerUnitLabel = new System.Windows.Forms.Label();
            this.meterUnitL1Label = new System.Windows.Forms.Label();
            this.meterUnitL2Label = new System.Windows.Forms.Label();
            this.meterUnitL3Label = new System.Windows.Forms.Label();
            this.configValue1Text = new System.Windows.Forms.Label();
            this.configValue2Text = new System.Windows.Forms.Label();
            this.configValue3Text = new System.Windows.Forms.Label();
            this.currentRatioLabel = new System.Windows.Forms.Label();
            this.voltageRatioLabel = new System.Windows.Forms.Label();
            this.currentRatioUpDown = new System.Windows.Forms.NumericUpDown();
            this.voltageRatioUpDown = new System.Windows.Forms.NumericUpDown();
            this.aboutButton = new System.Windows.Forms.Button();
            this.meterL1Dial = new Gauges.DialGauge();
            this.meterL2Dial = new Gauges.DialGauge();
            this.meterL3Dial = new Gauges.DialGauge();
            this.cosPhiL1Bar = new Gauges.LimitBar();
            this.cosPhiL2Bar = new Gauges.LimitBar();
            this.cosPhiL3Bar = new Gauges.LimitBar();
            this.barTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // frequencyPanel
            // 
            this.frequencyPanel.BackColor = System.Drawing.Color.White;
            this.frequencyPanel.Location = new System.Drawing.Point(10, 25);
            this.frequencyPanel.Size = new System.Drawing.Size(150, 50);
            // 
            // totalPowerFactorGauge
            // 
            this.totalPowerFactorGauge.Location = new System.Drawing.Point(175, 5);
            this.totalPowerFactorGauge.Size = new System.Drawing.Size(130, 90);
            // 
            // totalCosPhiGauge
            // 
            this.totalCosPhiGauge.Location = new System.Drawing.Point(315, 5);
            this.totalCosPhiGauge.Size = new System.Drawing.Size(130, 90);
            // 
            // currentRatioLabel
            // 
            this.currentRatioLabel.Location = new System.Drawing.Point(470, 20);
            this.currentRatioLabel.Size = new System.Drawing.Size(80, 20);
            this.currentRatioLabel.Text = LicenseGuard.StringTable.Get(912031);
            // 
            // currentRatioUpDown
            // 
            this.currentRatioUpDown.Location = new System.Drawing.Point(555, 18);
            this.currentRatioUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.currentRatioUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.currentRatioUpDown.Size = new System.Drawing.Size(80, 20);
            this.currentRatioUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.currentRatioUpDown.ValueChanged += new System.EventHandler(this.RatioUpDown_ValueChanged);
            // 
            // voltageRatioLabel
            // 
            this.voltageRatioLabel.Location = new System.Drawing.Point(470, 55);
            this.voltageRatioLabel.Size = new System.Drawing.Size(80, 20);
            this.voltageRatioLabel.Text = LicenseGuard.StringTable.Get(912032);
            // 
            // voltageRatioUpDown
            // 
            this.voltageRatioUpDown.DecimalPlaces = 1;
            this.voltageRatioUpDown.Location = new System.Drawing.Point(555, 53);
            this.voltageRatioUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.voltageRatioUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.voltageRatioUpDown.Size = new System.Drawing.Size(80, 20);
            this.voltageRatioUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.voltageRatioUpDown.ValueChanged += new System.EventHandler(this.RatioUpDown_ValueChanged);
            // 
            // aboutButton
            // 
            this.aboutButton.Location = new System.Drawing.Point(1090, 20);
            this.aboutButton.Size = new System.Drawing.Size(90, 28);
            this.aboutButton.Text = LicenseGuard.StringTable.Get(912033);
            this.aboutButton.Click += new System.EventHandler(this.AboutButton_Click);
            // 
            // mainTabControl
            // 
            System.Windows.Forms.TabPage[] pages = new System.Windows.Forms.TabPage[] {
                this.waveformPage, this.harmonicsPage, this.measurementPage, this.barPage, this.energyPage, this.configPage };
            int[] pageKeys = { 121036, 121078, 31546, 73478, 121114, 30070 };
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].Name = LicenseGuard.StringTable.Get(pageKeys[i]);
                pages[i].Text = LicenseGuard.StringTable.Get(pageKeys[i]);
                this.mainTabControl.Controls.Add(pages[i]);
            }
            this.mainTabControl.Location = new System.Drawing.Point(5, 100);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(1190, 690);
            // 
            // waveformPanel
            // 
            this.waveformPanel.BackColor = System.Drawing.Color.White;
            this.waveformPanel.Location = new System.Drawing.Point(10, 10);
            this.waveformPanel.Size = new System.Drawing.Size(900, 620);
            this.waveformPage.Controls.Add(this.waveformPanel);
            // 
            // showVoltageL1Check .. showCurrentL3Check
            // 
            System.Windows.Forms.CheckBox[] traceChecks = new System.Windows.Forms.CheckBox[] {
                this.showVoltageL1Check, this.showVoltageL2Check, this.showVoltageL3Check, this.showCurrentL1Check, this.showCurrentL2Check, this.showCurrentL3Check };
            for (int i = 0; i < traceChecks.Length; i++)
            {
                traceChecks[i].Checked = true;
                traceChecks[i].Location = new System.Drawing.Point(930, 20 + i * 30);
                traceChecks[i].Size = new System.Drawing.Size(200, 24);
                traceChecks[i].Text = LicenseGuard.StringTable.Get(912001 + i);
                this.waveformPage.Controls.Add(traceChecks[i]);
            }
            // 
            // voltageZoomBar
            // 
            this.voltageZoomBar.Location = new System.Drawing.Point(930, 220);
            this.voltageZoomBar.Maximum = 50;
            this.voltageZoomBar.Minimum = 1;
            this.voltageZoomBar.Size = new System.Drawing.Size(220, 45);
            this.voltageZoomBar.Value = 10;
            this.waveformPage.Controls.Add(this.voltageZoomBar);
            // 
            // currentZoomBar
            // 
            this.currentZoomBar.Location = new System.Drawing.Point(930, 290);
            this.currentZoomBar.Maximum = 50;
            this.currentZoomBar.Minimum = 1;
            this.currentZoomBar.Size = new System.Drawing.Size(220, 45);
            this.currentZoomBar.Value = 10;
            this.waveformPage.Controls.Add(this.currentZoomBar);
            // 
            // voltageHeaderL1Label .. currentHeaderL3Label, harmonicU0L1Label .. harmonicI15L3Label
            // 
            System.Windows.Forms.Label[] headers = new System.Windows.Forms.Label[] {
                this.voltageHeaderL1Label, this.voltageHeaderL2Label, this.voltageHeaderL3Label, this.currentHeaderL1Label, this.currentHeaderL2Label, this.currentHeaderL3Label };
            this.harmonicGrid = new System.Windows.Forms.Label[] {
                this.harmonicU0L1Label, this.harmonicU0L2Label, this.harmonicU0L3Label, this.harmonicI0L1Label, this.harmonicI0L2Label, this.harmonicI0L3Label,
                this.harmonicU1L1Label, this.harmonicU1L2Label, this.harmonicU1L3Label, this.harmonicI1L1Label, this.harmonicI1L2Label, this.harmonicI1L3Label,
                this.harmonicU2L1Label, this.harmonicU2L2Label, this.harmonicU2L3Label, this.harmonicI2L1Label, this.harmonicI2L2Label, this.harmonicI2L3Label,
                this.harmonicU3L1Label, this.harmonicU3L2Label, this.harmonicU3L3Label, this.harmonicI3L1Label, this.harmonicI3L2Label, this.harmonicI3L3Label,
                this.harmonicU4L1Label, this.harmonicU4L2Label, this.harmonicU4L3Label, this.harmonicI4L1Label, this.harmonicI4L2Label, this.harmonicI4L3Label,
                this.harmonicU5L1Label, this.harmonicU5L2Label, this.harmonicU5L3Label, this.harmonicI5L1Label, this.harmonicI5L2Label, this.harmonicI5L3Label,
                this.harmonicU6L1Label, this.harmonicU6L2Label, this.harmonicU6L3Label, this.harmonicI6L1Label, this.harmonicI6L2Label, this.harmonicI6L3Label,
                this.harmonicU7L1Label, this.harmonicU7L2Label, this.harmonicU7L3Label, this.harmonicI7L1Label, this.harmonicI7L2Label, this.harmonicI7L3Label,
                this.harmonicU8L1Label, this.harmonicU8L2Label, this.harmonicU8L3Label, this.harmonicI8L1Label, this.harmonicI8L2Label, this.harmonicI8L3Label,
                this.harmonicU9L1Label, this.harmonicU9L2Label, this.harmonicU9L3Label, this.harmonicI9L1Label, this.harmonicI9L2Label, this.harmonicI9L3Label,
                this.harmonicU10L1Label, this.harmonicU10L2Label, this.harmonicU10L3Label, this.harmonicI10L1Label, this.harmonicI10L2Label, this.harmonicI10L3Label,
                this.harmonicU11L1Label, this.harmonicU11L2Label, this.harmonicU11L3Label, this.harmonicI11L1Label, this.harmonicI11L2Label, this.harmonicI11L3Label,
                this.harmonicU12L1Label, this.harmonicU12L2Label, this.harmonicU12L3Label, this.harmonicI12L1Label, this.harmonicI12L2Label, this.harmonicI12L3Label,
                this.harmonicU13L1Label, this.harmonicU13L2Label, this.harmonicU13L3Label, this.harmonicI13L1Label, this.harmonicI13L2Label, this.harmonicI13L3Label,
                this.harmonicU14L1Label, this.harmonicU14L2Label, this.harmonicU14L3Label, this.harmonicI14L1Label, this.harmonicI14L2Label, this.harmonicI14L3Label,
                this.harmonicU15L1Label, this.harmonicU15L2Label, this.harmonicU15L3Label, this.harmonicI15L1Label, this.harmonicI15L2Label, this.harmonicI15L3Label };
            for (int i = 0; i < headers.Length; i++)
            {
                headers[i].Location = new System.Drawing.Point(10 + i * 90, 8);
                headers[i].Size = new System.Drawing.Size(86, 20);
                this.harmonicsPage.Controls.Add(headers[i]);
            }
            for (int i = 0; i < this.harmonicGrid.Length; i++)
            {
                this.harmonicGrid[i].BackColor = System.Drawing.Color.White;
                this.harmonicGrid[i].Location = new System.Drawing.Point(10 + i % 6 * 90, 32 + i / 6 * 24);
                this.harmonicGrid[i].Size = new System.Drawing.Size(86, 20);
                this.harmonicGrid[i].Click += new System.EventHandler(this.HarmonicLabel_Click);
                this.harmonicsPage.Controls.Add(this.harmonicGrid[i]);
            }
            // 
            // harmonicsChartPanel
            // 
            this.harmonicsChartPanel.BackColor = System.Drawing.Color.White;
            this.harmonicsChartPanel.Location = new System.Drawing.Point(560, 10);
            this.harmonicsChartPanel.Size = new System.Drawing.Size(600, 420);
            this.harmonicsPage.Controls.Add(this.harmonicsChartPanel);
            // 
            // voltageHarmonicsRadio
            // 
            this.voltageHarmonicsRadio.Checked = true;
            this.voltageHarmonicsRadio.Location = new System.Drawing.Point(560, 445);
            this.voltageHarmonicsRadio.Size = new System.Drawing.Size(140, 24);
            this.voltageHarmonicsRadio.Text = LicenseGuard.StringTable.Get(912011);
            this.harmonicsPage.Controls.Add(this.voltageHarmonicsRadio);
            // 
            // currentHarmonicsRadio
            // 
            this.currentHarmonicsRadio.Location = new System.Drawing.Point(710, 445);
            this.currentHarmonicsRadio.Size = new System.Drawing.Size(140, 24);
            this.currentHarmonicsRadio.Text = LicenseGuard.StringTable.Get(912012);
            this.harmonicsPage.Controls.Add(this.currentHarmonicsRadio);
            // 
            // harmonicsScaleCheck
            // 
            this.harmonicsScaleCheck.Location = new System.Drawing.Point(560, 475);
            this.harmonicsScaleCheck.Size = new System.Drawing.Size(140, 24);
            this.harmonicsScaleCheck.Text = LicenseGuard.StringTable.Get(912013);
            this.harmonicsPage.Controls.Add(this.harmonicsScaleCheck);
            // 
            // percentValuesCheck
            // 
            this.percentValuesCheck.Location = new System.Drawing.Point(710, 475);
            this.percentValuesCheck.Size = new System.Drawing.Size(140, 24);
            this.percentValuesCheck.Text = LicenseGuard.StringTable.Get(912014);
            this.harmonicsPage.Controls.Add(this.percentValuesCheck);
            // 
            // voltageL1Panel .. cosPhiL3Panel, voltageUnitLabel .. apparentPowerUnitLabel
            // 
            System.Windows.Forms.Panel[] valuePanels = new System.Windows.Forms.Panel[] {
                this.voltageL1Panel, this.voltageL2Panel, this.voltageL3Panel,
                this.currentL1Panel, this.currentL2Panel, this.currentL3Panel,
                this.activePowerL1Panel, this.activePowerL2Panel, this.activePowerL3Panel,
                this.reactivePowerL1Panel, this.reactivePowerL2Panel, this.reactivePowerL3Panel,
                this.apparentPowerL1Panel, this.apparentPowerL2Panel, this.apparentPowerL3Panel,
                this.powerFactorL1Panel, this.powerFactorL2Panel, this.powerFactorL3Panel,
                this.cosPhiL1Panel, this.cosPhiL2Panel, this.cosPhiL3Panel };
            for (int i = 0; i < valuePanels.Length; i++)
            {
                valuePanels[i].BackColor = System.Drawing.Color.White;
                valuePanels[i].Location = new System.Drawing.Point(10 + i % 3 * 115, 10 + i / 3 * 50);
                valuePanels[i].Size = new System.Drawing.Size(110, 44);
                this.measurementPage.Controls.Add(valuePanels[i]);
            }
            System.Windows.Forms.Label[] unitLabels = new System.Windows.Forms.Label[] {
                this.voltageUnitLabel, this.currentUnitLabel, this.activePowerUnitLabel, this.reactivePowerUnitLabel, this.apparentPowerUnitLabel };
            for (int i = 0; i < unitLabels.Length; i++)
            {
                unitLabels[i].Location = new System.Drawing.Point(355, 22 + i * 50);
                unitLabels[i].Size = new System.Drawing.Size(100, 20);
                this.measurementPage.Controls.Add(unitLabels[i]);
            }
            // 
            // powerFactorGauge .. cosPhiL3Gauge
            // 
            System.Windows.Forms.PictureBox[] gauges = new System.Windows.Forms.PictureBox[] {
                this.powerFactorGauge, this.powerFactorL2Gauge, this.powerFactorL3Gauge,
                this.cosPhiL1Gauge, this.cosPhiL2Gauge, this.cosPhiL3Gauge };
            for (int i = 0; i < gauges.Length; i++)
            {
                gauges[i].Location = new System.Drawing.Point(10 + i % 3 * 115, 370 + i / 3 * 100);
                gauges[i].Size = new System.Drawing.Size(110, 90);
                this.measurementPage.Controls.Add(gauges[i]);
            }
            // 
            // meterVoltageRadio .. meterApparentPowerRadio
            // 
            System.Windows.Forms.RadioButton[] meterRadios = new System.Windows.Forms.RadioButton[] {
                this.meterVoltageRadio, this.meterCurrentRadio, this.meterActivePowerRadio, this.meterReactivePowerRadio, this.meterApparentPowerRadio };
            this.meterVoltageRadio.Checked = true;
            for (int i = 0; i < meterRadios.Length; i++)
            {
                meterRadios[i].Location = new System.Drawing.Point(470 + i * 125, 10);
                meterRadios[i].Size = new System.Drawing.Size(120, 24);
                meterRadios[i].Text = LicenseGuard.StringTable.Get(912021 + i);
                meterRadios[i].CheckedChanged += new System.EventHandler(this.MeterRadio_CheckedChanged);
                this.measurementPage.Controls.Add(meterRadios[i]);
            }
            // 
            // meterL1Dial .. meterL3Dial, meterL1Panel .. meterL3Panel, meterUnitL1Label .. meterUnitL3Label
            // 
            Gauges.DialGauge[] meterDials = { this.meterL1Dial, this.meterL2Dial, this.meterL3Dial };
            System.Windows.Forms.Panel[] meterPanels = { this.meterL1Panel, this.meterL2Panel, this.meterL3Panel };
            System.Windows.Forms.Label[] meterUnits = { this.meterUnitL1Label, this.meterUnitL2Label, this.meterUnitL3Label };
            for (int i = 0; i < 3; i++)
            {
                meterDials[i].Location = new System.Drawing.Point(470 + i * 230, 45);
                meterDials[i].Size = new System.Drawing.Size(220, 200);
                meterPanels[i].BackColor = System.Drawing.Color.White;
                meterPanels[i].Location = new System.Drawing.Point(470 + i * 230, 255);
                meterPanels[i].Size = new System.Drawing.Size(150, 44);
                meterUnits[i].Location = new System.Drawing.Point(625 + i * 230, 267);
                meterUnits[i].Size = new System.Drawing.Size(70, 20);
                this.measurementPage.Controls.Add(meterDials[i]);
                this.measurementPage.Controls.Add(meterPanels[i]);
                this.measurementPage.Controls.Add(meterUnits[i]);
            }
            // 
            // cosPhiL1Bar .. cosPhiL3Bar
            // 
            Gauges.LimitBar[] bars = new Gauges.LimitBar[] {
                this.cosPhiL1Bar, this.cosPhiL2Bar, this.cosPhiL3Bar };
            for (int i = 0; i < bars.Length; i++)
            {
                bars[i].Location = new System.Drawing.Point(10, 20 + i * 60);
                bars[i].Size = new System.Drawing.Size(600, 40);
                this.barPage.Controls.Add(bars[i]);
            }
            // 
            // barTimer
            // 
            this.barTimer.Enabled = true;
            this.barTimer.Interval = 200;
            this.barTimer.Tick += new System.EventHandler(this.BarTimer_Tick);
            // 
            // energyPanel and the other 23 energy cells
            // 
            this.energyCells = new System.Windows.Forms.Panel[24];
            for (int i = 0; i < this.energyCells.Length; i++)
            {
                this.energyCells[i] = i == 0 ? this.energyPanel : new System.Windows.Forms.Panel();
                this.energyCells[i].BackColor = System.Drawing.Color.White;
                this.energyCells[i].Location = new System.Drawing.Point(10 + i % 6 * 150, 10 + i / 6 * 50);
                this.energyCells[i].Size = new System.Drawing.Size(145, 44);
                this.energyPage.Controls.Add(this.energyCells[i]);
            }
            // 
            // configValue1Text .. configValue3Text
            // 
            System.Windows.Forms.Label[] configs = new System.Windows.Forms.Label[] {
                this.configValue1Text, this.configValue2Text, this.configValue3Text };
            for (int i = 0; i < configs.Length; i++)
            {
                configs[i].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                configs[i].Location = new System.Drawing.Point(10, 10 + i * 30);
                configs[i].Size = new System.Drawing.Size(200, 24);
                this.configPage.Controls.Add(configs[i]);
            }
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 795);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.frequencyPanel);
            this.Controls.Add(this.totalPowerFactorGauge);
            this.Controls.Add(this.totalCosPhiGauge);
            this.Controls.Add(this.currentRatioLabel);
            this.Controls.Add(this.currentRatioUpDown);
            this.Controls.Add(this.voltageRatioLabel);
            this.Controls.Add(this.voltageRatioUpDown);
            this.Controls.Add(this.aboutButton);
            this.Text = LicenseGuard.StringTable.Get(912050);
            this.mainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
