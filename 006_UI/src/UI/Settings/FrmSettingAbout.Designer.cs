namespace UI
{
    partial class FrmSettingAbout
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
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblShop = new System.Windows.Forms.Label();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.lblOS = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Panel();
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
            this.pnlBody.Controls.Add(this.lblProduct);
            this.pnlBody.Controls.Add(this.lblVersion);
            this.pnlBody.Controls.Add(this.lblShop);
            this.pnlBody.Controls.Add(this.lblTerminal);
            this.pnlBody.Controls.Add(this.lblOS);
            this.pnlBody.AutoScroll = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(954, 614);
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProduct.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblProduct.Location = new System.Drawing.Point(0, 60);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(954, 40);
            this.lblProduct.Text = "餐饮版";
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProduct.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblVersion.Location = new System.Drawing.Point(300, 130);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(500, 30);
            this.lblVersion.Text = "";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShop
            // 
            this.lblShop.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShop.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblShop.Location = new System.Drawing.Point(300, 170);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(500, 30);
            this.lblShop.Text = "";
            this.lblShop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTerminal
            // 
            this.lblTerminal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTerminal.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTerminal.Location = new System.Drawing.Point(300, 210);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(500, 30);
            this.lblTerminal.Text = "";
            this.lblTerminal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOS
            // 
            this.lblOS.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOS.Location = new System.Drawing.Point(300, 250);
            this.lblOS.Name = "lblOS";
            this.lblOS.Size = new System.Drawing.Size(500, 30);
            this.lblOS.Text = "";
            this.lblOS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // footer
            // 
            this.footer.Controls.Add(this.footLine);
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 664);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(954, 59);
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
            this.lblTitle.Text = "关于我们";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Text = "关于我们";
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingAbout";
            this.Load += new System.EventHandler(this.FrmSettingAbout_Load);
            this.pnlBody.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblShop;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.Label lblOS;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.Label footLine;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
    }
}
