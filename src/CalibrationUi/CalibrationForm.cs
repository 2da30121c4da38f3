/*
 * A form that reads and writes the setting of one selected channel and item through deviceLink,
 * and shows the item and mode currently used by two channels. Reading sends the channel and item,
 * calls WriteCommand with 1 and then polls the device status once a second until it is -1 or at least 4. On
 * status 4 it fills the mode and two float values. Writing splits each float into two 16-bit
 * halves, calls WriteCommand with 3 and succeeds only on final status 6. The settings group becomes
 * editable only after a successful read and is disabled again whenever the channel or item
 * changes, so a write always follows a read of the current selection.
 */
using System;
using System.Text;
using System.Windows.Forms;

using App.Connections;
using ap;

namespace CalibrationUi
{
    /// <summary>
    /// 個別読み取り・個別書き込みフォーム
    /// </summary>
    public class CalibrationForm : Form
    {
        #region コントロール部所属変数宣言

        /// <summary>
        /// フォームの コンポーネント デザインナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// レイアウト
        /// </summary>
        private System.Windows.Forms.Label channelCountLabel;
        private System.Windows.Forms.Label channelLabel;
        private System.Windows.Forms.Label itemLabel;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label firstValueLabel;
        private System.Windows.Forms.Label secondValueLabel;
        private System.Windows.Forms.ComboBox channelComboBox;
        private System.Windows.Forms.ComboBox itemComboBox;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.NumericUpDown firstValueUpDown;
        private System.Windows.Forms.NumericUpDown secondValueUpDown;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.GroupBox selectGroupBox;
        private System.Windows.Forms.GroupBox settingGroupBox;
        private System.Windows.Forms.TextBox channelCountTextBox;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.Label channel2ModeLabel;
        private System.Windows.Forms.Label channel2ItemLabel;
        private System.Windows.Forms.Label channel1ModeLabel;
        private System.Windows.Forms.Label channel1ItemLabel;
        private System.Windows.Forms.TextBox channel2ModeTextBox;
        private System.Windows.Forms.TextBox channel2ItemTextBox;
        private System.Windows.Forms.TextBox channel1ModeTextBox;
        private System.Windows.Forms.TextBox channel1ItemTextBox;
        private System.Windows.Forms.Button writeButton;
        private System.Windows.Forms.GroupBox channel2GroupBox;
        private System.Windows.Forms.GroupBox channel1GroupBox;
        /// <summary>
        /// 値
        /// </summary>
        private ConnectionSettings connectionSettings;
        /// <summary>
        /// Read, write and status polling check this for null, but UpdateLayoutInfo and
        /// UpdateStatus call it directly and throw if it is null.
        /// </summary>
        private DeviceLink deviceLink;
        /// <summary>
        /// Needs at least 38 entries, because UpdateLayoutInfo indexes 0 to 37. UpdateStatus also
        /// indexes it with item numbers reported by the device.
        /// </summary>
        private string[] itemNames;
        /// <summary>
        /// Its length sets the size of the mode list. It must not be empty, because
        /// UpdateLayoutInfo selects index 0.
        /// </summary>
        private string[] modeNames;
        /// <summary>
        /// Item last reported for channel 1 by UpdateStatus. It preselects the item when the first
        /// channel entry is chosen.
        /// </summary>
        private int channel1Item;
        /// <summary>
        /// Item last reported for channel 2. It preselects the item for every channel entry other
        /// than the first.
        /// </summary>
        private int channel2Item;

        /// <summary>
        /// Opens the link to the device of connectionSettings and shows its channels and settings.
        /// </summary>
        public CalibrationForm(ConnectionSettings connectionSettings)
        {
            InitializeComponent();
            this.connectionSettings = connectionSettings;
            deviceLink = new DeviceLink(connectionSettings);
            itemNames = new string[38];
            for (int i = 0; i < itemNames.Length; i++) { itemNames[i] = LicenseGuard.StringTable.Get(200000 + 2 * i); }
            modeNames = new string[4];
            for (int i = 0; i < modeNames.Length; i++) { modeNames[i] = LicenseGuard.StringTable.Get(200100 + 2 * i); }
            if (deviceLink != null) { UpdateLayoutInfo(); }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.channelCountLabel = new System.Windows.Forms.Label();
            this.channelLabel = new System.Windows.Forms.Label();
            this.itemLabel = new System.Windows.Forms.Label();
            this.modeLabel = new System.Windows.Forms.Label();
            this.firstValueLabel = new System.Windows.Forms.Label();
            this.secondValueLabel = new System.Windows.Forms.Label();
            this.channelComboBox = new System.Windows.Forms.ComboBox();
            this.itemComboBox = new System.Windows.Forms.ComboBox();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.firstValueUpDown = new System.Windows.Forms.NumericUpDown();
            this.secondValueUpDown = new System.Windows.Forms.NumericUpDown();
            this.readButton = new System.Windows.Forms.Button();
            this.selectGroupBox = new System.Windows.Forms.GroupBox();
            this.channelCountTextBox = new System.Windows.Forms.TextBox();
            this.settingGroupBox = new System.Windows.Forms.GroupBox();
            this.writeButton = new System.Windows.Forms.Button();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.channel2GroupBox = new System.Windows.Forms.GroupBox();
            this.channel2ModeTextBox = new System.Windows.Forms.TextBox();
            this.channel2ItemLabel = new System.Windows.Forms.Label();
            this.channel2ItemTextBox = new System.Windows.Forms.TextBox();
            this.channel2ModeLabel = new System.Windows.Forms.Label();
            this.channel1GroupBox = new System.Windows.Forms.GroupBox();
            this.channel1ItemLabel = new System.Windows.Forms.Label();
            this.channel1ModeLabel = new System.Windows.Forms.Label();
            this.channel1ModeTextBox = new System.Windows.Forms.TextBox();
            this.channel1ItemTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.firstValueUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondValueUpDown)).BeginInit();
            this.selectGroupBox.SuspendLayout();
            this.settingGroupBox.SuspendLayout();
            this.statusGroupBox.SuspendLayout();
            this.channel2GroupBox.SuspendLayout();
            this.channel1GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelCountLabel
            // 
            this.channelCountLabel.AutoSize = true;
            this.channelCountLabel.Location = new System.Drawing.Point(6, 16);
            this.channelCountLabel.Name = LicenseGuard.StringTable.Get(1216);
            this.channelCountLabel.Size = new System.Drawing.Size(109, 15);
            this.channelCountLabel.TabIndex = 0;
            this.channelCountLabel.Text = LicenseGuard.StringTable.Get(169840);
            // 
            // channelLabel
            // 
            this.channelLabel.AutoSize = true;
            this.channelLabel.Location = new System.Drawing.Point(6, 44);
            this.channelLabel.Name = LicenseGuard.StringTable.Get(1246);
            this.channelLabel.Size = new System.Drawing.Size(108, 15);
            this.channelLabel.TabIndex = 1;
            this.channelLabel.Text = LicenseGuard.StringTable.Get(169882);
            // 
            // itemLabel
            // 
            this.itemLabel.AutoSize = true;
            this.itemLabel.Location = new System.Drawing.Point(6, 72);
            this.itemLabel.Name = LicenseGuard.StringTable.Get(1276);
            this.itemLabel.Size = new System.Drawing.Size(122, 15);
            this.itemLabel.TabIndex = 2;
            this.itemLabel.Text = LicenseGuard.StringTable.Get(169924);
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(6, 29);
            this.modeLabel.Name = LicenseGuard.StringTable.Get(33762);
            this.modeLabel.Size = new System.Drawing.Size(56, 15);
            this.modeLabel.TabIndex = 6;
            this.modeLabel.Text = LicenseGuard.StringTable.Get(169968);
            // 
            // firstValueLabel
            // 
            this.firstValueLabel.AutoSize = true;
            this.firstValueLabel.Location = new System.Drawing.Point(6, 83);
            this.firstValueLabel.Name = LicenseGuard.StringTable.Get(33796);
            this.firstValueLabel.Size = new System.Drawing.Size(62, 15);
            this.firstValueLabel.TabIndex = 7;
            this.firstValueLabel.Text = LicenseGuard.StringTable.Get(169992);
            // 
            // secondValueLabel
            // 
            this.secondValueLabel.AutoSize = true;
            this.secondValueLabel.Location = new System.Drawing.Point(6, 118);
            this.secondValueLabel.Name = LicenseGuard.StringTable.Get(33552);
            this.secondValueLabel.Size = new System.Drawing.Size(57, 15);
            this.secondValueLabel.TabIndex = 8;
            this.secondValueLabel.Text = LicenseGuard.StringTable.Get(170014);
            // 
            // channelComboBox
            // 
            this.channelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelComboBox.FormattingEnabled = true;
            this.channelComboBox.Location = new System.Drawing.Point(139, 41);
            this.channelComboBox.Name = LicenseGuard.StringTable.Get(170036);
            this.channelComboBox.Size = new System.Drawing.Size(121, 21);
            this.channelComboBox.TabIndex = 10;
            this.channelComboBox.SelectedIndexChanged += new System.EventHandler(this.channelComboBox_SelectedIndexChanged);
            // 
            // itemComboBox
            // 
            this.itemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itemComboBox.FormattingEnabled = true;
            this.itemComboBox.Location = new System.Drawing.Point(139, 69);
            this.itemComboBox.Name = LicenseGuard.StringTable.Get(170084);
            this.itemComboBox.Size = new System.Drawing.Size(121, 21);
            this.itemComboBox.TabIndex = 11;
            this.itemComboBox.SelectedIndexChanged += new System.EventHandler(this.itemComboBox_SelectedIndexChanged);
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Location = new System.Drawing.Point(139, 26);
            this.modeComboBox.Name = LicenseGuard.StringTable.Get(170138);
            this.modeComboBox.Size = new System.Drawing.Size(121, 21);
            this.modeComboBox.TabIndex = 15;
            // 
            // firstValueUpDown
            // 
            this.firstValueUpDown.DecimalPlaces = 2;
            this.firstValueUpDown.Location = new System.Drawing.Point(139, 80);
            this.firstValueUpDown.Maximum = new decimal(new int[] {
        100000,
        0,
        0,
        0});
            this.firstValueUpDown.Name = LicenseGuard.StringTable.Get(1506);
            this.firstValueUpDown.Size = new System.Drawing.Size(120, 20);
            this.firstValueUpDown.TabIndex = 16;
            // 
            // secondValueUpDown
            // 
            this.secondValueUpDown.DecimalPlaces = 2;
            this.secondValueUpDown.Location = new System.Drawing.Point(139, 115);
            this.secondValueUpDown.Maximum = new decimal(new int[] {
        100000,
        0,
        0,
        0});
            this.secondValueUpDown.Name = LicenseGuard.StringTable.Get(1538);
            this.secondValueUpDown.Size = new System.Drawing.Size(120, 20);
            this.secondValueUpDown.TabIndex = 17;
            // 
            // readButton
            // 
            this.readButton.Location = new System.Drawing.Point(267, 101);
            this.readButton.Name = LicenseGuard.StringTable.Get(170172);
            this.readButton.Size = new System.Drawing.Size(56, 23);
            this.readButton.TabIndex = 18;
            this.readButton.Text = LicenseGuard.StringTable.Get(170194);
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.readButton_Click);
            // 
            // selectGroupBox
            // 
            this.selectGroupBox.Controls.Add(this.channelCountTextBox);
            this.selectGroupBox.Controls.Add(this.channelCountLabel);
            this.selectGroupBox.Controls.Add(this.channelLabel);
            this.selectGroupBox.Controls.Add(this.readButton);
            this.selectGroupBox.Controls.Add(this.itemLabel);
            this.selectGroupBox.Controls.Add(this.channelComboBox);
            this.selectGroupBox.Controls.Add(this.itemComboBox);
            this.selectGroupBox.Location = new System.Drawing.Point(12, 1);
            this.selectGroupBox.Name = LicenseGuard.StringTable.Get(24348);
            this.selectGroupBox.Size = new System.Drawing.Size(330, 144);
            this.selectGroupBox.TabIndex = 19;
            this.selectGroupBox.TabStop = false;
            // 
            // channelCountTextBox
            // 
            this.channelCountTextBox.Location = new System.Drawing.Point(139, 10);
            this.channelCountTextBox.Name = LicenseGuard.StringTable.Get(170208);
            this.channelCountTextBox.ReadOnly = true;
            this.channelCountTextBox.Size = new System.Drawing.Size(120, 20);
            this.channelCountTextBox.TabIndex = 19;
            // 
            // settingGroupBox
            // 
            this.settingGroupBox.Controls.Add(this.writeButton);
            this.settingGroupBox.Controls.Add(this.secondValueUpDown);
            this.settingGroupBox.Controls.Add(this.modeLabel);
            this.settingGroupBox.Controls.Add(this.firstValueUpDown);
            this.settingGroupBox.Controls.Add(this.firstValueLabel);
            this.settingGroupBox.Controls.Add(this.modeComboBox);
            this.settingGroupBox.Controls.Add(this.secondValueLabel);
            this.settingGroupBox.Enabled = false;
            this.settingGroupBox.Location = new System.Drawing.Point(12, 163);
            this.settingGroupBox.Name = LicenseGuard.StringTable.Get(24514);
            this.settingGroupBox.Size = new System.Drawing.Size(330, 191);
            this.settingGroupBox.TabIndex = 20;
            this.settingGroupBox.TabStop = false;
            // 
            // writeButton
            // 
            this.writeButton.Location = new System.Drawing.Point(267, 159);
            this.writeButton.Name = LicenseGuard.StringTable.Get(170246);
            this.writeButton.Size = new System.Drawing.Size(56, 23);
            this.writeButton.TabIndex = 18;
            this.writeButton.Text = LicenseGuard.StringTable.Get(170270);
            this.writeButton.UseVisualStyleBackColor = true;
            this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.channel2GroupBox);
            this.statusGroupBox.Controls.Add(this.channel1GroupBox);
            this.statusGroupBox.Location = new System.Drawing.Point(380, 1);
            this.statusGroupBox.Name = LicenseGuard.StringTable.Get(30944);
            this.statusGroupBox.Size = new System.Drawing.Size(283, 353);
            this.statusGroupBox.TabIndex = 24;
            this.statusGroupBox.TabStop = false;
            // 
            // channel2GroupBox
            // 
            this.channel2GroupBox.Controls.Add(this.channel2ModeTextBox);
            this.channel2GroupBox.Controls.Add(this.channel2ItemLabel);
            this.channel2GroupBox.Controls.Add(this.channel2ItemTextBox);
            this.channel2GroupBox.Controls.Add(this.channel2ModeLabel);
            this.channel2GroupBox.Location = new System.Drawing.Point(8, 186);
            this.channel2GroupBox.Name = LicenseGuard.StringTable.Get(55934);
            this.channel2GroupBox.Size = new System.Drawing.Size(264, 100);
            this.channel2GroupBox.TabIndex = 26;
            this.channel2GroupBox.TabStop = false;
            this.channel2GroupBox.Text = LicenseGuard.StringTable.Get(170286);
            // 
            // channel2ModeTextBox
            // 
            this.channel2ModeTextBox.Location = new System.Drawing.Point(154, 64);
            this.channel2ModeTextBox.Name = LicenseGuard.StringTable.Get(34564);
            this.channel2ModeTextBox.ReadOnly = true;
            this.channel2ModeTextBox.Size = new System.Drawing.Size(100, 20);
            this.channel2ModeTextBox.TabIndex = 7;
            // 
            // channel2ItemLabel
            // 
            this.channel2ItemLabel.AutoSize = true;
            this.channel2ItemLabel.Location = new System.Drawing.Point(22, 37);
            this.channel2ItemLabel.Name = LicenseGuard.StringTable.Get(30496);
            this.channel2ItemLabel.Size = new System.Drawing.Size(122, 15);
            this.channel2ItemLabel.TabIndex = 2;
            this.channel2ItemLabel.Text = LicenseGuard.StringTable.Get(169924);
            // 
            // channel2ItemTextBox
            // 
            this.channel2ItemTextBox.Location = new System.Drawing.Point(154, 37);
            this.channel2ItemTextBox.Name = LicenseGuard.StringTable.Get(34644);
            this.channel2ItemTextBox.ReadOnly = true;
            this.channel2ItemTextBox.Size = new System.Drawing.Size(100, 20);
            this.channel2ItemTextBox.TabIndex = 6;
            // 
            // channel2ModeLabel
            // 
            this.channel2ModeLabel.AutoSize = true;
            this.channel2ModeLabel.Location = new System.Drawing.Point(22, 67);
            this.channel2ModeLabel.Name = LicenseGuard.StringTable.Get(30466);
            this.channel2ModeLabel.Size = new System.Drawing.Size(56, 15);
            this.channel2ModeLabel.TabIndex = 3;
            this.channel2ModeLabel.Text = LicenseGuard.StringTable.Get(169968);
            // 
            // channel1GroupBox
            // 
            this.channel1GroupBox.Controls.Add(this.channel1ItemLabel);
            this.channel1GroupBox.Controls.Add(this.channel1ModeLabel);
            this.channel1GroupBox.Controls.Add(this.channel1ModeTextBox);
            this.channel1GroupBox.Controls.Add(this.channel1ItemTextBox);
            this.channel1GroupBox.Location = new System.Drawing.Point(9, 43);
            this.channel1GroupBox.Name = LicenseGuard.StringTable.Get(13812);
            this.channel1GroupBox.Size = new System.Drawing.Size(264, 100);
            this.channel1GroupBox.TabIndex = 25;
            this.channel1GroupBox.TabStop = false;
            this.channel1GroupBox.Text = LicenseGuard.StringTable.Get(170318);
            // 
            // channel1ItemLabel
            // 
            this.channel1ItemLabel.AutoSize = true;
            this.channel1ItemLabel.Location = new System.Drawing.Point(6, 32);
            this.channel1ItemLabel.Name = LicenseGuard.StringTable.Get(33586);
            this.channel1ItemLabel.Size = new System.Drawing.Size(122, 15);
            this.channel1ItemLabel.TabIndex = 0;
            this.channel1ItemLabel.Text = LicenseGuard.StringTable.Get(169924);
            // 
            // channel1ModeLabel
            // 
            this.channel1ModeLabel.AutoSize = true;
            this.channel1ModeLabel.Location = new System.Drawing.Point(6, 62);
            this.channel1ModeLabel.Name = LicenseGuard.StringTable.Get(30530);
            this.channel1ModeLabel.Size = new System.Drawing.Size(56, 15);
            this.channel1ModeLabel.TabIndex = 1;
            this.channel1ModeLabel.Text = LicenseGuard.StringTable.Get(169968);
            // 
            // channel1ModeTextBox
            // 
            this.channel1ModeTextBox.Location = new System.Drawing.Point(138, 62);
            this.channel1ModeTextBox.Name = LicenseGuard.StringTable.Get(34624);
            this.channel1ModeTextBox.ReadOnly = true;
            this.channel1ModeTextBox.Size = new System.Drawing.Size(100, 20);
            this.channel1ModeTextBox.TabIndex = 5;
            // 
            // channel1ItemTextBox
            // 
            this.channel1ItemTextBox.Location = new System.Drawing.Point(138, 32);
            this.channel1ItemTextBox.Name = LicenseGuard.StringTable.Get(34604);
            this.channel1ItemTextBox.ReadOnly = true;
            this.channel1ItemTextBox.Size = new System.Drawing.Size(100, 20);
            this.channel1ItemTextBox.TabIndex = 4;
            // 
            // CalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(675, 366);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.settingGroupBox);
            this.Controls.Add(this.selectGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = LicenseGuard.StringTable.Get(170350);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = LicenseGuard.StringTable.Get(170402);
            ((System.ComponentModel.ISupportInitialize)(this.firstValueUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondValueUpDown)).EndInit();
            this.selectGroupBox.ResumeLayout(false);
            this.selectGroupBox.PerformLayout();
            this.settingGroupBox.ResumeLayout(false);
            this.settingGroupBox.PerformLayout();
            this.statusGroupBox.ResumeLayout(false);
            this.channel2GroupBox.ResumeLayout(false);
            this.channel2GroupBox.PerformLayout();
            this.channel1GroupBox.ResumeLayout(false);
            this.channel1GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        /// <summary>
        /// レイアウト情報更新
        /// </summary>
        private void UpdateLayoutInfo()
        {
            int channelCount = deviceLink.ReadChannelCount();

            channelCountTextBox.Text = channelCount.ToString();

            itemComboBox.Items.Clear();
            // The item list always has 38 entries, whatever the length of itemNames.
            for (int i = 0; i < 38; i++)
            {
                itemComboBox.Items.Add(i.ToString() + LicenseGuard.StringTable.Get(171274) + itemNames[i]);
            }

            // This runs before the channel list is filled. Setting SelectedIndex below fires
            // channelComboBox_SelectedIndexChanged, and that handler needs channel1Item to be
            // current.
            UpdateStatus();

            channelComboBox.Items.Clear();
            for (int i = 0; i < channelCount; i++)
            {
                // Entries are numbered from 1. ReadSetting maps list index 0 back to device
                // channel 1.
                channelComboBox.Items.Add(LicenseGuard.StringTable.Get(171286) + (i + 1).ToString());
            }
            // With zero channels nothing is selected. A later read would then send channel 0,
            // because SelectedIndex -1 plus 1 is 0.
            if (channelCount > 0)
            {
                channelComboBox.SelectedIndex = 0;
            }

            modeComboBox.Items.Clear();
            for (int i = 0; i < modeNames.Length; i++)
            {
                modeComboBox.Items.Add(i.ToString() + LicenseGuard.StringTable.Get(171274) + modeNames[i]);
            }
            modeComboBox.SelectedIndex = 0;

            firstValueUpDown.Value = 0;
            secondValueUpDown.Value = 0;
        }

        /// <summary>
        /// 読み取りボタンの処理
        /// </summary>
        private void readButton_Click(object sender, EventArgs e)
        {
            // Both controls stay disabled during the read. The read blocks the UI thread, one
            // second per poll.
            settingGroupBox.Enabled = false;
            readButton.Enabled = false;
            // After a successful read the status is already 4. This loop normally sleeps once,
            // fetches the status again and exits; it keeps polling only if the status has dropped
            // below 4.
            if (ReadSetting() == true)
            {
                int status = -1;
                do
                {
                    System.Threading.Thread.Sleep(1000);
                    status = GetDeviceStatus();
                } while ((status != -1) && (status < 4));
                ShowStatusMessage(status);
                // Only exactly 4 unlocks editing. Any higher value shows an error and leaves the
                // group disabled.
                if (status == 4) { settingGroupBox.Enabled = true; }
            }
            else
            {
                MessageBox.Show(LicenseGuard.StringTable.Get(171312), LicenseGuard.StringTable.Get(171366), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            readButton.Enabled = true;
        }

        /// <summary>
        /// 選択したチャネルの設定の取得
        /// </summary>
        /// <returns></returns>
        private bool ReadSetting()
        {
            bool result;

            result = false;

            // Fields are cleared before the device call, so a failed read leaves zeros and empty
            // status boxes instead of values from an earlier read.
            modeComboBox.SelectedIndex = 0;
            firstValueUpDown.Value = 0;
            secondValueUpDown.Value = 0;

            channel1ItemTextBox.Text = "";
            channel1ModeTextBox.Text = "";
            channel2ItemTextBox.Text = "";
            channel2ModeTextBox.Text = "";

            if (deviceLink != null)
            {
                // List index 0 becomes device channel 1.
                ushort channel = (ushort)(channelComboBox.SelectedIndex + 1);
                ushort item = (ushort)itemComboBox.SelectedIndex;

                // Because && short-circuits, WriteCommand(1) runs only when WriteChannelItem accepts the channel and
                // item.
                if (deviceLink.WriteChannelItem(channel, item) && deviceLink.WriteCommand(1))
                {
                    int status = -1;
                    // The loop always sleeps before the first check and has no timeout. It keeps
                    // polling for as long as the device reports a value from 0 to 3.
                    do
                    {
                        System.Threading.Thread.Sleep(1000);

                        status = GetDeviceStatus();
                    } while ((status != -1) && (status < 4));

                    if (status == 4)
                    {
                        int[] values = deviceLink.ReadResult();
                        if (values != null)
                        {
                            // values[2] must be a valid index into the mode list, or this
                            // assignment throws.
                            modeComboBox.SelectedIndex = values[2];
                            float firstValue = az.ValueConverter.ToFloat(values[3], values[4]);
                            float secondValue = az.ValueConverter.ToFloat(values[5], values[6]);
                            // NumericUpDown throws ArgumentOutOfRangeException for values outside
                            // 0 to 100000, the range set in InitializeComponent. Casting NaN to
                            // decimal throws OverflowException.
                            firstValueUpDown.Value = (decimal)firstValue;
                            secondValueUpDown.Value = (decimal)secondValue;

                            // Refreshes the status boxes that were cleared above.
                            UpdateStatus();

                            result = true;
                        }
                    }
                }
            }

            return result;
        }
        private bool WriteSetting()
        {
            bool result;

            result = false;

            if (deviceLink != null)
            {
                ushort mode, firstLow, firstHigh, secondLow, secondHigh;
                byte[] bytes;

                mode = (ushort)modeComboBox.SelectedIndex;

                // Converting decimal to float can round the value, so 0.1 is sent as the nearest
                // float. On little-endian Windows, 1.0f gives the bytes 00 00 80 3F, so the high
                // half is 0x3F80 and the low half is 0x0000.
                bytes = BitConverter.GetBytes((float)firstValueUpDown.Value);
                firstHigh = (ushort)(bytes[3] * 256 + bytes[2]);
                firstLow = (ushort)(bytes[1] * 256 + bytes[0]);

                bytes = BitConverter.GetBytes((float)secondValueUpDown.Value);
                secondHigh = (ushort)(bytes[3] * 256 + bytes[2]);
                secondLow = (ushort)(bytes[1] * 256 + bytes[0]);

                // The high half of each value is passed before its low half.
                if (deviceLink.WriteSettingWords(mode, firstHigh, firstLow, secondHigh, secondLow) == true)
                {
                    if (deviceLink.WriteCommand(3))
                    {
                        int status = -1;
                        do
                        {
                            System.Threading.Thread.Sleep(1000);

                            status = GetDeviceStatus();
                        } while ((status != -1) && (status < 4));

                        // Only a final status of 6 counts as success. A final status of -1, 4 or 5
                        // returns false.
                        if (status == 6) { result = true; }
                    }
                }
            }

            return result;
        }
        private int GetDeviceStatus()
        {
            // When there is no link this returns -1, which every polling loop treats as failure
            // and stops on.
            int status = -1;

            if (deviceLink != null)
            {
                status = deviceLink.ReadStatus();
            }

            return status;
        }
        private void ShowStatusMessage(int status)
        {
            // The polling loops stop only at -1 or at 4 and above, so every status they pass here
            // produces one of these three messages.
            if (status == -1)
            {
                MessageBox.Show(LicenseGuard.StringTable.Get(171378), LicenseGuard.StringTable.Get(171366), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (status == 4)
            {
                MessageBox.Show(LicenseGuard.StringTable.Get(171432), LicenseGuard.StringTable.Get(171518), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (status > 4)
            {
                MessageBox.Show(LicenseGuard.StringTable.Get(171532), LicenseGuard.StringTable.Get(171366), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        private void writeButton_Click(object sender, EventArgs e)
        {
            // Reachable only after a successful read has enabled the settings group.
            if (WriteSetting() == true)
            {
                MessageBox.Show(LicenseGuard.StringTable.Get(171614), LicenseGuard.StringTable.Get(171518), MessageBoxButtons.OK, MessageBoxIcon.Information);
                UpdateStatus();
            }
            else
            {
                MessageBox.Show(LicenseGuard.StringTable.Get(171702), LicenseGuard.StringTable.Get(171366), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void UpdateStatus()
        {
            // Layout of the array: [0] channel 1 item, [1] channel 1 mode, [2] channel 2 item, [3]
            // channel 2 mode. Each value is used directly as an index into the name arrays, so an
            // out-of-range value throws.
            int[] values = deviceLink.ReadAssignment();

            if (values != null)
            {
                channel1Item = values[0];
                channel2Item = values[2];

                channel1ItemTextBox.Text = values[0].ToString() + LicenseGuard.StringTable.Get(171758) + itemNames[values[0]];
                channel1ModeTextBox.Text = values[1].ToString() + LicenseGuard.StringTable.Get(171758) + modeNames[values[1]];
                channel2ItemTextBox.Text = values[2].ToString() + LicenseGuard.StringTable.Get(171758) + itemNames[values[2]];
                channel2ModeTextBox.Text = values[3].ToString() + LicenseGuard.StringTable.Get(171758) + modeNames[values[3]];
            }
            else
            {
                // A null result clears the boxes but keeps channel1Item and channel2Item from the
                // last successful call.
                channel1ItemTextBox.Text = "";
                channel1ModeTextBox.Text = "";
                channel2ItemTextBox.Text = "";
                channel2ModeTextBox.Text = "";
            }
        }

        private void channelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is channel 1. Every other index uses channel 2's item.
            if (channelComboBox.SelectedIndex == 0)
            {
                itemComboBox.SelectedIndex = channel1Item;
            }
            else
            {
                itemComboBox.SelectedIndex = channel2Item;
            }

            // The values shown were read for the previous selection, so editing is locked until
            // the next read.
            settingGroupBox.Enabled = false;
        }
        private void itemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any item change makes the loaded values stale in the same way.
            settingGroupBox.Enabled = false;
        }
    }
}
