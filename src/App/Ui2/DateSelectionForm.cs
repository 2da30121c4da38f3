/*
 * A small dialog that lets the user pick a date and time and writes it to the device clock through
 * the parent ComponentForm, reporting the outcome in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Components;
using LicenseGuard;

namespace App.Ui2
{
    public class DateSelectionForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button setButton;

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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.setButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = StringTable.Get(173250);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 12);
            this.dateTimePicker1.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = StringTable.Get(173290);
            this.dateTimePicker1.Size = new System.Drawing.Size(155, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(92, 106);
            this.setButton.Name = StringTable.Get(12174);
            this.setButton.Size = new System.Drawing.Size(75, 23);
            this.setButton.TabIndex = 1;
            this.setButton.Text = StringTable.Get(390);
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // DateSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(176, 141);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.dateTimePicker1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = StringTable.Get(173324);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.Get(162690);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The parent is kept so that SetButton_Click can call its WriteDeviceTime. InitialText
        /// runs after InitializeComponent because it replaces the button text set there.
        /// </summary>
        public DateSelectionForm(ComponentForm parent)
        {
            InitializeComponent();
            _Parent = parent;
            InitialText();
        }

        private ComponentForm _Parent;

        private void SetButton_Click(object sender, EventArgs e)
        {
            // Six words in the order year, month, day, hour, minute, second. The year is stored as
            // an offset from 2000, so 2024-03-15 14:05:09 becomes {24, 3, 15, 14, 5, 9}. The
            // picker's 2012 to 2099 range keeps the year word between 12 and 99.
            ushort[] plcTime = new ushort[6];

            plcTime[0] = (ushort)(this.dateTimePicker1.Value.Year - 2000);
            plcTime[1] = (ushort)this.dateTimePicker1.Value.Month;
            plcTime[2] = (ushort)this.dateTimePicker1.Value.Day;
            plcTime[3] = (ushort)this.dateTimePicker1.Value.Hour;
            plcTime[4] = (ushort)this.dateTimePicker1.Value.Minute;
            plcTime[5] = (ushort)this.dateTimePicker1.Value.Second;

            bool result = _Parent.WriteDeviceTime(plcTime);

            if (result == true)
            {
                System.Windows.Forms.MessageBox.Show("Saat yazıldı.", "Bilgi"
                                                    , System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Saat yazama işlemi başarısız!", "Hata"
                                                    , System.Windows.Forms.MessageBoxButtons.OK);
            }

            // The dialog closes after either message, so a failed write is not retried from here.
            this.Close();
        }

        private void InitialText()
        {
            this.setButton.Text = Norvavan.Tools.Language.getInstance().GetString(StringTable.Get(294));
        }

    }
}
