/*
 * A dialog that reads two option values of one device over Modbus, shows them in two combo boxes
 * and writes changed values back. Every exchange is a command handshake on the same holding
 * registers. The device id goes to 32784 and a command code to 32785. Register 32785 is then
 * polled until its status value ends the job, and the data lives in 32786 to 32788. The panel
 * stays disabled from the start of a read until the values arrive, so Apply can only send indices
 * that came from the device. Errors show a message and close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using App.Modbus;
using Commands;
using Components;
using LicenseGuard;

namespace App.DeviceSetup
{
    public class DeviceSetupForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label firstOptionLabel;
        private System.Windows.Forms.ComboBox firstOptionComboBox;
        private System.Windows.Forms.ComboBox secondOptionComboBox;
        private System.Windows.Forms.Label secondOptionLabel;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label deviceLabel;

        /// <summary>
        /// The device id is sent to register 32784 and checked against the first value read back
        /// from 32786.
        /// </summary>
        private UInt16 _DeviceId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.firstOptionLabel = new System.Windows.Forms.Label();
            this.firstOptionComboBox = new System.Windows.Forms.ComboBox();
            this.secondOptionComboBox = new System.Windows.Forms.ComboBox();
            this.secondOptionLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.deviceLabel = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // firstOptionLabel
            // 
            this.firstOptionLabel.AutoSize = true;
            this.firstOptionLabel.Location = new System.Drawing.Point(3, 36);
            this.firstOptionLabel.Name = StringTable.Get(127920);
            this.firstOptionLabel.Size = new System.Drawing.Size(104, 15);
            this.firstOptionLabel.TabIndex = 5;
            this.firstOptionLabel.Text = StringTable.Get(127950);
            // 
            // firstOptionComboBox
            // 
            this.firstOptionComboBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.firstOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstOptionComboBox.FormattingEnabled = true;
            this.firstOptionComboBox.Items.AddRange(new object[] {
                StringTable.Get(173426),
                StringTable.Get(127986)});
            this.firstOptionComboBox.Location = new System.Drawing.Point(111, 33);
            this.firstOptionComboBox.Name = StringTable.Get(127994);
            this.firstOptionComboBox.Size = new System.Drawing.Size(71, 21);
            this.firstOptionComboBox.TabIndex = 6;
            // 
            // secondOptionComboBox
            // 
            this.secondOptionComboBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.secondOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondOptionComboBox.FormattingEnabled = true;
            this.secondOptionComboBox.Location = new System.Drawing.Point(111, 60);
            this.secondOptionComboBox.Name = StringTable.Get(128030);
            this.secondOptionComboBox.Size = new System.Drawing.Size(71, 21);
            this.secondOptionComboBox.TabIndex = 8;
            // 
            // secondOptionLabel
            // 
            this.secondOptionLabel.AutoSize = true;
            this.secondOptionLabel.Location = new System.Drawing.Point(3, 63);
            this.secondOptionLabel.Name = StringTable.Get(128074);
            this.secondOptionLabel.Size = new System.Drawing.Size(90, 15);
            this.secondOptionLabel.TabIndex = 7;
            this.secondOptionLabel.Text = StringTable.Get(128112);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(111, 95);
            this.applyButton.Name = StringTable.Get(12174);
            this.applyButton.Size = new System.Drawing.Size(71, 23);
            this.applyButton.TabIndex = 9;
            this.applyButton.Text = StringTable.Get(390);
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.deviceLabel);
            this.mainPanel.Controls.Add(this.firstOptionLabel);
            this.mainPanel.Controls.Add(this.applyButton);
            this.mainPanel.Controls.Add(this.secondOptionLabel);
            this.mainPanel.Controls.Add(this.firstOptionComboBox);
            this.mainPanel.Controls.Add(this.secondOptionComboBox);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = StringTable.Get(127816);
            this.mainPanel.Size = new System.Drawing.Size(192, 131);
            this.mainPanel.TabIndex = 10;
            // 
            // deviceLabel
            // 
            this.deviceLabel.AutoSize = true;
            this.deviceLabel.Location = new System.Drawing.Point(77, 9);
            this.deviceLabel.Name = StringTable.Get(127674);
            this.deviceLabel.Size = new System.Drawing.Size(41, 15);
            this.deviceLabel.TabIndex = 10;
            this.deviceLabel.Text = StringTable.Get(156596);
            // 
            // DeviceSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(198, 157);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(198, 157);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(198, 157);
            this.Name = StringTable.Get(173434);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cihaz id numarasını alır, 
        /// </summary>
        /// <param name="deviceId"></param>
        public DeviceSetupForm(UInt16 deviceId)
        {
            _DeviceId = deviceId;
            InitializeComponent();
            // Filled here rather than in InitializeComponent because the item texts come from the
            // language lookup. Both combo boxes hold two items, matching register values 0 and 1.
            this.secondOptionComboBox.Items.AddRange(new object[] {
                Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(129348)),
                Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(129388))});
            InitialText();
            InitialData();
        }

        /// <summary>
        /// Cihazdan data okuma işlemini başlatır
        /// </summary>
        private void InitialData()
        {
            // Disabled until ReadValues_Finished fills the combo boxes, so the user cannot apply
            // while a read is in progress.
            this.mainPanel.Enabled = false;

            UInt16[] deviceIdData = new UInt16[1];
            deviceIdData[0] = _DeviceId;
            // Function code 16 is the Modbus Write Multiple Registers request; this one writes the
            // single id word.
            ComponentForm.Execute(0, new ModbusRequest(16, 32784, 1, deviceIdData));

            UInt16[] commandData = new UInt16[1];
            commandData[0] = 1;
            // Command 1 in register 32785 starts the read. The status read that follows is the
            // only request here with a handler, so the chain continues in ReadStatus_Finished.
            ComponentForm.Execute(0, new ModbusRequest(16, 32785, 1, commandData));

            ModbusRequest statusRequest = new ModbusRequest(3, 32785, 1, new UInt16[1]);
            statusRequest.Finished += new CommandHandler(ReadStatus_Finished);
            ComponentForm.Execute(0, statusRequest);
        }

        /// <summary>
        /// Okuma durumu geri döndüğünde çalışır
        /// </summary>
        /// <param name="request"></param>
        void ReadStatus_Finished(ModbusRequest request)
        {
            bool success = true;
            if (request.Success)
            {
                // Status 0 or 1 means the device is not done yet. A fresh status read is queued
                // with this same handler and the method returns, so polling repeats until another
                // value comes back.
                if (request.Values[0] <= 1)
                {
                    ModbusRequest statusRequest = new ModbusRequest(3, 32785, 1, new UInt16[1]);
                    statusRequest.Finished += new CommandHandler(ReadStatus_Finished);
                    ComponentForm.Execute(0, statusRequest);
                    return;
                }

                // Only status 4 leads on to reading the values; 2, 3 and anything above 4 fall
                // through to the error path.
                if (request.Values[0] == 4)
                {
                    // Function code 3 reads three holding registers from 32786: the echoed device
                    // id, then the first and second option indices.
                    ModbusRequest valuesRequest = new ModbusRequest(3, 32786, 3, new UInt16[3]);
                    valuesRequest.Finished += new CommandHandler(ReadValues_Finished);
                    ComponentForm.Execute(0, valuesRequest);
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            // A failed request or an unexpected status shows the read-error text and closes the
            // form.
            if (!success)
            {
                MessageBox.Show(Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(156554)),
                                Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(11976)),
                                MessageBoxButtons.OK);
                this.Close();
            }
        }

        /// <summary>
        /// Okunan değerleri ilgili yerlere yerleştirir
        /// </summary>
        /// <param name="request"></param>
        void ReadValues_Finished(ModbusRequest request)
        {
            bool success = true;
            if (request.Success)
            {
                // The echoed id must match _DeviceId; a reply for another device is treated as a
                // failed read.
                if (_DeviceId == request.Values[0])
                {
                    // The register values become SelectedIndex directly, so only 0 and 1 fit the
                    // two items. ComboBox throws ArgumentOutOfRangeException for other values.
                    this.firstOptionComboBox.SelectedIndex = request.Values[1];
                    this.secondOptionComboBox.SelectedIndex = request.Values[2];
                    this.mainPanel.Enabled = true;
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            if (!success)
            {
                MessageBox.Show(Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(156554)),
                                Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(11976)),
                                MessageBoxButtons.OK);
                this.Close();
            }
        }

        /// <summary>
        /// Veriyi yollar ve cevabını dinler
        /// </summary>
        private void WriteData()
        {
            UInt16[] optionData = new UInt16[2];
            // The block starts at 32787, the same registers that ReadValues_Finished reads as
            // values 1 and 2.
            optionData[0] = (UInt16)this.firstOptionComboBox.SelectedIndex;
            optionData[1] = (UInt16)this.secondOptionComboBox.SelectedIndex;
            ComponentForm.Execute(0, new ModbusRequest(16, 32787, 2, optionData));

            UInt16[] commandData = new UInt16[1];
            commandData[0] = 3;
            // Command 3 in register 32785 starts the write; its status is then polled through
            // WriteStatus_Finished.
            ComponentForm.Execute(0, new ModbusRequest(16, 32785, 1, commandData));

            ModbusRequest statusRequest = new ModbusRequest(3, 32785, 1, new UInt16[1]);
            statusRequest.Finished += new CommandHandler(WriteStatus_Finished);
            ComponentForm.Execute(0, statusRequest);
        }

        /// <summary>
        /// Yazma durumu geri döndüğünde çalışır
        /// </summary>
        /// <param name="request"></param>
        void WriteStatus_Finished(ModbusRequest request)
        {
            bool success = true;
            if (request.Success)
            {
                // Status 3 or lower keeps polling, as in the read handshake. Only 6 counts as
                // success, and 4, 5 or anything above 6 fall to the error path.
                if (request.Values[0] <= 3)
                {
                    ModbusRequest statusRequest = new ModbusRequest(3, 32785, 1, new UInt16[1]);
                    statusRequest.Finished += new CommandHandler(WriteStatus_Finished);
                    ComponentForm.Execute(0, statusRequest);
                    return;
                }

                if (request.Values[0] == 6)
                {
                    MessageBox.Show(Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(129486)),
                                    Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(12046)),
                                    MessageBoxButtons.OK);
                    // After a successful write, the whole read handshake runs again, disabling the
                    // panel and reloading the combo boxes from what the device now holds.
                    InitialData();
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            if (!success)
            {
                MessageBox.Show(Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(21750)),
                                Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(11976)),
                                MessageBoxButtons.OK);
                this.Close();
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // Disabled until the write handshake ends, as in InitialData.
            this.mainPanel.Enabled = false;
            WriteData();
        }

        private void InitialText()
        {
            // Appends the numeric device id to the translated label text.
            this.deviceLabel.Text = Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(129426)) + _DeviceId.ToString();
            this.firstOptionLabel.Text = Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(130064));
            this.secondOptionLabel.Text = Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(130090));
            this.applyButton.Text = Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(294));
        }
    }
}
