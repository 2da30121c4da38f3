/*
 * A version dialog that shows a fixed icon beside a bold summary text. A static constructor fills
 * a four-row table of title and summary strings from the string table once per process. The
 * instance constructor picks one row by index and overwrites the title and label text set by
 * InitializeComponent. Valid indexes are 0 to 3; any other index throws IndexOutOfRangeException
 * before the form is shown.
 */
using System;
using System.Windows.Forms;

using Seldazo_PC.Properties;

namespace AboutDialogs
{
    /// <summary>
    /// バージョン情報フォーム
    /// </summary>
    public class AboutForm : Form
    {
        #region コントロール部所属変数宣言

        /// <summary>
        /// フォームの コンポーネント デザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// レイアウト
        /// </summary>
        private System.Windows.Forms.PictureBox iconPictureBox;    //アイコン
        private System.Windows.Forms.Label summaryLabel;           //概要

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
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.summaryLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.ErrorImage = null;
            this.iconPictureBox.Image = Resources.kmplot;
            this.iconPictureBox.Location = new System.Drawing.Point(12, 12);
            this.iconPictureBox.Name = LicenseGuard.StringTable.Get(2218);
            this.iconPictureBox.Size = new System.Drawing.Size(111, 111);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Font = new System.Drawing.Font(LicenseGuard.StringTable.Get(2056), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.summaryLabel.Location = new System.Drawing.Point(129, 52);
            this.summaryLabel.Name = LicenseGuard.StringTable.Get(1216);
            this.summaryLabel.Size = new System.Drawing.Size(334, 34);
            this.summaryLabel.TabIndex = 1;
            this.summaryLabel.Text = LicenseGuard.StringTable.Get(172050);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 135);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.iconPictureBox);
            this.Font = new System.Drawing.Font(LicenseGuard.StringTable.Get(172184), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = LicenseGuard.StringTable.Get(172218);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LicenseGuard.StringTable.Get(172246);
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion

        //コンストラクタ
        public AboutForm(int index)
        {
            this.InitializeComponent();

            // Row 0's title uses the same string-table key as the designer title, so index 0 keeps
            // that title.
            this.Text = Entries[index, 0];
            this.summaryLabel.Text = Entries[index, 1];
        }

        /// <summary>
        /// ヘルプバージョン情報
        /// </summary>
        public static string[,] Entries;
        /// <summary>
        /// Entries is public and writable, so replacing it changes every dialog created afterwards.
        /// </summary>
        static AboutForm()
        {
            string[,] entries = new string[4,2];
            entries[0,0] = LicenseGuard.StringTable.Get(172246);
            entries[0,1] = LicenseGuard.StringTable.Get(172308);
            entries[1,0] = LicenseGuard.StringTable.Get(172442);
            entries[1,1] = LicenseGuard.StringTable.Get(172492);
            entries[2,0] = LicenseGuard.StringTable.Get(172598);
            entries[2,1] = LicenseGuard.StringTable.Get(172646);
            entries[3,0] = LicenseGuard.StringTable.Get(172780);
            entries[3,1] = LicenseGuard.StringTable.Get(172828);
            Entries = entries;
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
        }
    }
}
