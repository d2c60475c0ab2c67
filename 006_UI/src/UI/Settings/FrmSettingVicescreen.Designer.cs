namespace UI
{
    partial class FrmSettingVicescreen
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlBody = new System.Windows.Forms.Panel();
            this.lblFp = new System.Windows.Forms.Label();
            this.chkFpEnable = new System.Windows.Forms.CheckBox();
            this.lblScreens = new System.Windows.Forms.Label();
            this.lblAd = new System.Windows.Forms.Label();
            this.lblAdvert = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.footLine = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBody.SuspendLayout();
            this.footer.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.lblFp);
            this.pnlBody.Controls.Add(this.chkFpEnable);
            this.pnlBody.Controls.Add(this.lblScreens);
            this.pnlBody.Controls.Add(this.lblAd);
            this.pnlBody.Controls.Add(this.lblAdvert);
            this.pnlBody.AutoScroll = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(954, 614);
            // 
            // lblFp
            // 
            this.lblFp.BackColor = System.Drawing.Color.White;
            this.lblFp.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFp.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblFp.Location = new System.Drawing.Point(20, 10);
            this.lblFp.Name = "lblFp";
            this.lblFp.Size = new System.Drawing.Size(894, 34);
            this.lblFp.Text = "副屏";
            this.lblFp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkFpEnable
            // 
            this.chkFpEnable.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkFpEnable.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkFpEnable.Image = global::UI.Properties.Resources.check_off;
            this.chkFpEnable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkFpEnable.Location = new System.Drawing.Point(40, 50);
            this.chkFpEnable.Name = "chkFpEnable";
            this.chkFpEnable.Size = new System.Drawing.Size(260, 30);
            this.chkFpEnable.Text = "启用副屏";
            this.chkFpEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkFpEnable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkFpEnable.UseVisualStyleBackColor = true;
            this.chkFpEnable.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblScreens
            // 
            this.lblScreens.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblScreens.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblScreens.Location = new System.Drawing.Point(40, 90);
            this.lblScreens.Name = "lblScreens";
            this.lblScreens.Size = new System.Drawing.Size(600, 30);
            this.lblScreens.Text = "";
            this.lblScreens.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAd
            // 
            this.lblAd.BackColor = System.Drawing.Color.White;
            this.lblAd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAd.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblAd.Location = new System.Drawing.Point(20, 140);
            this.lblAd.Name = "lblAd";
            this.lblAd.Size = new System.Drawing.Size(894, 34);
            this.lblAd.Text = "副屏广告";
            this.lblAd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdvert
            // 
            this.lblAdvert.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdvert.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAdvert.Location = new System.Drawing.Point(40, 180);
            this.lblAdvert.Name = "lblAdvert";
            this.lblAdvert.Size = new System.Drawing.Size(600, 30);
            this.lblAdvert.Text = "";
            this.lblAdvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // footer
            // 
            this.footer.Controls.Add(this.btnSave);
            this.footer.Controls.Add(this.footLine);
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 664);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(954, 59);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(31, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // footLine
            // 
            this.footLine.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.footLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.footLine.Location = new System.Drawing.Point(0, 0);
            this.footLine.Name = "footLine";
            this.footLine.Size = new System.Drawing.Size(954, 1);
            // 
            // header
            // 
            this.header.Controls.Add(this.btnExit);
            this.header.Controls.Add(this.lblTitle);
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(954, 50);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.Text = "副屏设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingVicescreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Text = "副屏设置";
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingVicescreen";
            this.Load += new System.EventHandler(this.FrmSettingVicescreen_Load);
            this.pnlBody.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblFp;
        private System.Windows.Forms.CheckBox chkFpEnable;
        private System.Windows.Forms.Label lblScreens;
        private System.Windows.Forms.Label lblAd;
        private System.Windows.Forms.Label lblAdvert;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label footLine;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
    }
}
