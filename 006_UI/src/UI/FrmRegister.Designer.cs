namespace UI
{
    partial class FrmRegister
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRegister));
            this.btnRegister = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRegister = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.lineAccount = new System.Windows.Forms.Label();
            this.lineCode = new System.Windows.Forms.Label();
            this.keyboard = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnDemo = new System.Windows.Forms.Label();
            this.lblmac = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.White;
            this.btnRegister.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegister.ForeColor = System.Drawing.Color.Transparent;
            this.btnRegister.Image = global::UI.Properties.Resources.verify_button;
            this.btnRegister.Location = new System.Drawing.Point(630, 407);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(269, 65);
            this.btnRegister.TabIndex = 0;
            this.btnRegister.Text = "验  证";
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRegister.Click += new System.EventHandler(this.Register_Click);
            // 
            // txtAccount
            // 
            this.txtAccount.BackColor = System.Drawing.Color.White;
            this.txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAccount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtAccount.Location = new System.Drawing.Point(672, 292);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(214, 24);
            this.txtAccount.TabIndex = 0;
            this.txtAccount.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtCode.Location = new System.Drawing.Point(672, 372);
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '●';
            this.txtCode.Size = new System.Drawing.Size(214, 24);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblAccount
            // 
            this.lblAccount.BackColor = System.Drawing.Color.White;
            this.lblAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAccount.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblAccount.Location = new System.Drawing.Point(673, 284);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(214, 40);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "主账号/软件商户号";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAccount.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblCode
            // 
            this.lblCode.BackColor = System.Drawing.Color.White;
            this.lblCode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCode.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblCode.Location = new System.Drawing.Point(673, 363);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(214, 40);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "验证码/密码";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCode.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblRegister
            // 
            this.lblRegister.BackColor = System.Drawing.Color.White;
            this.lblRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRegister.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegister.ForeColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.lblRegister.Location = new System.Drawing.Point(697, 543);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Size = new System.Drawing.Size(133, 20);
            this.lblRegister.TabIndex = 0;
            this.lblRegister.Text = "没有账号？立即注册";
            this.lblRegister.Click += new System.EventHandler(this.GoRegister_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.reg_close;
            this.btnClose.Location = new System.Drawing.Point(962, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // lineAccount
            // 
            this.lineAccount.BackColor = System.Drawing.Color.FromArgb(104, 152, 254);
            this.lineAccount.Location = new System.Drawing.Point(632, 324);
            this.lineAccount.Name = "lineAccount";
            this.lineAccount.Size = new System.Drawing.Size(267, 1);
            this.lineAccount.TabIndex = 0;
            // 
            // lineCode
            // 
            this.lineCode.BackColor = System.Drawing.Color.FromArgb(104, 152, 254);
            this.lineCode.Location = new System.Drawing.Point(632, 404);
            this.lineCode.Name = "lineCode";
            this.lineCode.Size = new System.Drawing.Size(267, 1);
            this.lineCode.TabIndex = 0;
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard;
            this.keyboard.Location = new System.Drawing.Point(899, 677);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 0;
            this.keyboard.Click += new System.EventHandler(this.Keyboard_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label1.Location = new System.Drawing.Point(705, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 35);
            this.label1.TabIndex = 2;
            this.label1.Text = "门店验证";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.login_logo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(25, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(174, 35);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // btnDemo
            // 
            this.btnDemo.BackColor = System.Drawing.Color.White;
            this.btnDemo.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDemo.ForeColor = System.Drawing.Color.Transparent;
            this.btnDemo.Image = global::UI.Properties.Resources.verify_button;
            this.btnDemo.Location = new System.Drawing.Point(629, 472);
            this.btnDemo.Name = "btnDemo";
            this.btnDemo.Size = new System.Drawing.Size(269, 65);
            this.btnDemo.TabIndex = 4;
            this.btnDemo.Text = "演示版本";
            this.btnDemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDemo.Click += new System.EventHandler(this.btnDemo_Click);
            // 
            // lblmac
            // 
            this.lblmac.AccessibleName = "nolang";
            this.lblmac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblmac.BackColor = System.Drawing.Color.Transparent;
            this.lblmac.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblmac.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblmac.Location = new System.Drawing.Point(21, 719);
            this.lblmac.Name = "lblmac";
            this.lblmac.Size = new System.Drawing.Size(280, 30);
            this.lblmac.TabIndex = 19;
            this.lblmac.Text = "mac";
            this.lblmac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::UI.Properties.Resources.register;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.lblmac);
            this.Controls.Add(this.btnDemo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lineAccount);
            this.Controls.Add(this.lineCode);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.keyboard);
            this.Controls.Add(this.txtAccount);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRegister";
            this.ShowInTaskbar = true;
            this.Text = "示例餐饮收银";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRegister_FormClosing);
            this.Load += new System.EventHandler(this.FrmRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label btnRegister;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.Label lineAccount;
        private System.Windows.Forms.Label lineCode;
        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label btnDemo;
        private System.Windows.Forms.Label lblmac;
    }
}
