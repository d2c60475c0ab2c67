namespace UI
{
    partial class FrmLogin
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.advertBack = new System.Windows.Forms.Panel();
            this.lblmac = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.loginBack = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_icon_jt = new System.Windows.Forms.Label();
            this.lbl_select_lang = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.xPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.main = new System.Windows.Forms.Panel();
            this.txtTips = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.Login = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblShopName = new System.Windows.Forms.Label();
            this.remember = new System.Windows.Forms.Label();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblUserBack = new System.Windows.Forms.Label();
            this.lblPwdBack = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.keyboard = new System.Windows.Forms.Label();
            this.advertBack.SuspendLayout();
            this.loginBack.SuspendLayout();
            this.xPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            this.SuspendLayout();
            // 
            // advertBack
            // 
            this.advertBack.BackColor = System.Drawing.Color.FromArgb(173, 210, 255);
            this.advertBack.BackgroundImage = global::UI.Properties.Resources.login_advert;
            this.advertBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.advertBack.Controls.Add(this.lblmac);
            this.advertBack.Controls.Add(this.lblVersion);
            this.advertBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advertBack.Location = new System.Drawing.Point(1, 1);
            this.advertBack.Name = "advertBack";
            this.advertBack.Size = new System.Drawing.Size(642, 766);
            this.advertBack.TabIndex = 13;
            // 
            // lblmac
            // 
            this.lblmac.AccessibleName = "nolang";
            this.lblmac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblmac.BackColor = System.Drawing.Color.Transparent;
            this.lblmac.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblmac.ForeColor = System.Drawing.Color.White;
            this.lblmac.Location = new System.Drawing.Point(3, 713);
            this.lblmac.Name = "lblmac";
            this.lblmac.Size = new System.Drawing.Size(293, 30);
            this.lblmac.TabIndex = 18;
            this.lblmac.Text = "mac";
            this.lblmac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.AccessibleName = "nolang";
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(314, 713);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(253, 30);
            this.lblVersion.TabIndex = 10;
            this.lblVersion.Text = "V1.9.23";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loginBack
            // 
            this.loginBack.BackColor = System.Drawing.Color.White;
            this.loginBack.Controls.Add(this.xPanel1);
            this.loginBack.Controls.Add(this.xPanel2);
            this.loginBack.Controls.Add(this.main);
            this.loginBack.Controls.Add(this.btnExit);
            this.loginBack.Controls.Add(this.keyboard);
            this.loginBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.loginBack.Location = new System.Drawing.Point(643, 1);
            this.loginBack.Name = "loginBack";
            this.loginBack.Size = new System.Drawing.Size(380, 766);
            this.loginBack.TabIndex = 12;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = System.Drawing.Color.White;
            this.xPanel1._Radius = 15;
            this.xPanel1.AccessibleName = "nolang";
            this.xPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel1.Controls.Add(this.lbl_icon_jt);
            this.xPanel1.Controls.Add(this.lbl_select_lang);
            this.xPanel1.Controls.Add(this.pictureBox3);
            this.xPanel1.Location = new System.Drawing.Point(171, 712);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(135, 32);
            this.xPanel1.TabIndex = 13;
            this.xPanel1.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // lbl_icon_jt
            // 
            this.lbl_icon_jt.BackColor = System.Drawing.Color.Transparent;
            this.lbl_icon_jt.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_icon_jt.ForeColor = System.Drawing.Color.White;
            this.lbl_icon_jt.Image = global::UI.Properties.Resources.icon_up;
            this.lbl_icon_jt.Location = new System.Drawing.Point(109, 4);
            this.lbl_icon_jt.Name = "lbl_icon_jt";
            this.lbl_icon_jt.Size = new System.Drawing.Size(22, 23);
            this.lbl_icon_jt.TabIndex = 2;
            this.lbl_icon_jt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_icon_jt.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // lbl_select_lang
            // 
            this.lbl_select_lang.BackColor = System.Drawing.Color.Transparent;
            this.lbl_select_lang.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_select_lang.ForeColor = System.Drawing.Color.White;
            this.lbl_select_lang.Location = new System.Drawing.Point(32, 4);
            this.lbl_select_lang.Name = "lbl_select_lang";
            this.lbl_select_lang.Size = new System.Drawing.Size(69, 23);
            this.lbl_select_lang.TabIndex = 1;
            this.lbl_select_lang.Text = "中文";
            this.lbl_select_lang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_select_lang.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::UI.Properties.Resources.u279;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(5, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 30);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.xPanel1_Click);
            // 
            // xPanel2
            // 
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.AutoSize = true;
            this.xPanel2.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.xPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.xPanel2.Location = new System.Drawing.Point(172, 650);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.xPanel2.Size = new System.Drawing.Size(134, 56);
            this.xPanel2.TabIndex = 14;
            this.xPanel2.Visible = false;
            // 
            // main
            // 
            this.main.BackColor = System.Drawing.Color.White;
            this.main.Controls.Add(this.txtTips);
            this.main.Controls.Add(this.label1);
            this.main.Controls.Add(this.label2);
            this.main.Controls.Add(this.lblUser);
            this.main.Controls.Add(this.Login);
            this.main.Controls.Add(this.lblTips);
            this.main.Controls.Add(this.lblShopName);
            this.main.Controls.Add(this.remember);
            this.main.Controls.Add(this.lblPwd);
            this.main.Controls.Add(this.txtPwd);
            this.main.Controls.Add(this.txtUser);
            this.main.Controls.Add(this.lblUserBack);
            this.main.Controls.Add(this.lblPwdBack);
            this.main.Location = new System.Drawing.Point(0, 94);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(380, 616);
            this.main.TabIndex = 1;
            // 
            // txtTips
            // 
            this.txtTips.BackColor = System.Drawing.Color.Transparent;
            this.txtTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTips.ForeColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.txtTips.Image = global::UI.Properties.Resources.tips_pwd;
            this.txtTips.Location = new System.Drawing.Point(0, 206);
            this.txtTips.Name = "txtTips";
            this.txtTips.Size = new System.Drawing.Size(380, 40);
            this.txtTips.TabIndex = 11;
            this.txtTips.Text = "首次登录，用户:01000，密码:123456，进入系统后请修改密码";
            this.txtTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTips.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BackgroundImage = global::UI.Properties.Resources.login_logo;
            this.label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.label1.Location = new System.Drawing.Point(80, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 45);
            this.label1.TabIndex = 10;
            this.label1.TabStop = false;
            this.label1.Click += new System.EventHandler(this.Keyboard_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Image = global::UI.Properties.Resources.login_title;
            this.label2.Location = new System.Drawing.Point(73, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(235, 17);
            this.label2.TabIndex = 10;
            this.label2.Click += new System.EventHandler(this.Keyboard_Click);
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.White;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblUser.Location = new System.Drawing.Point(100, 173);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(214, 40);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "收银员账号";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.Click += new System.EventHandler(this.Label_Click);
            // 
            // Login
            // 
            this.Login.BackColor = System.Drawing.Color.Transparent;
            this.Login.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Login.ForeColor = System.Drawing.Color.White;
            this.Login.Image = global::UI.Properties.Resources.submit;
            this.Login.Location = new System.Drawing.Point(59, 339);
            this.Login.Name = "Login";
            this.Login.Size = new System.Drawing.Size(262, 46);
            this.Login.TabIndex = 5;
            this.Login.Text = "登 录";
            this.Login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Login.Click += new System.EventHandler(this.Login_Click);
            // 
            // lblTips
            // 
            this.lblTips.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTips.Image = global::UI.Properties.Resources.login_tips;
            this.lblTips.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Location = new System.Drawing.Point(327, 178);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(30, 30);
            this.lblTips.TabIndex = 6;
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.MouseLeave += new System.EventHandler(this.lblTips_MouseLeave);
            this.lblTips.MouseHover += new System.EventHandler(this.lblTips_MouseHover);
            // 
            // lblShopName
            // 
            this.lblShopName.AccessibleName = "nolang";
            this.lblShopName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShopName.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShopName.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblShopName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShopName.Location = new System.Drawing.Point(60, 129);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.Size = new System.Drawing.Size(170, 23);
            this.lblShopName.TabIndex = 6;
            this.lblShopName.Text = "门店：示例总店";
            this.lblShopName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShopName.Click += new System.EventHandler(this.Remember_Click);
            // 
            // remember
            // 
            this.remember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.remember.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.remember.ForeColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.remember.Image = global::UI.Properties.Resources.check_on;
            this.remember.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.remember.Location = new System.Drawing.Point(230, 284);
            this.remember.Name = "remember";
            this.remember.Size = new System.Drawing.Size(120, 50);
            this.remember.TabIndex = 6;
            this.remember.Text = "记住账户";
            this.remember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.remember.Click += new System.EventHandler(this.Remember_Click);
            // 
            // lblPwd
            // 
            this.lblPwd.BackColor = System.Drawing.Color.White;
            this.lblPwd.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblPwd.Location = new System.Drawing.Point(100, 238);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(214, 40);
            this.lblPwd.TabIndex = 4;
            this.lblPwd.Text = "密码";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd.Location = new System.Drawing.Point(99, 245);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.Size = new System.Drawing.Size(214, 24);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // txtUser
            // 
            this.txtUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtUser.BackColor = System.Drawing.Color.White;
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUser.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtUser.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtUser.Location = new System.Drawing.Point(99, 182);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(214, 24);
            this.txtUser.TabIndex = 0;
            this.txtUser.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblUserBack
            // 
            this.lblUserBack.BackColor = System.Drawing.Color.Transparent;
            this.lblUserBack.Image = global::UI.Properties.Resources.account;
            this.lblUserBack.Location = new System.Drawing.Point(59, 170);
            this.lblUserBack.Name = "lblUserBack";
            this.lblUserBack.Size = new System.Drawing.Size(262, 46);
            this.lblUserBack.TabIndex = 1;
            // 
            // lblPwdBack
            // 
            this.lblPwdBack.BackColor = System.Drawing.Color.Transparent;
            this.lblPwdBack.Image = global::UI.Properties.Resources.password;
            this.lblPwdBack.Location = new System.Drawing.Point(59, 235);
            this.lblPwdBack.Name = "lblPwdBack";
            this.lblPwdBack.Size = new System.Drawing.Size(262, 46);
            this.lblPwdBack.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Image = global::UI.Properties.Resources.reg_close;
            this.btnExit.Location = new System.Drawing.Point(315, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.Close_Click);
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard;
            this.keyboard.Location = new System.Drawing.Point(315, 713);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 10;
            this.keyboard.Click += new System.EventHandler(this.Keyboard_Click);
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(173, 210, 255);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.advertBack);
            this.Controls.Add(this.loginBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogin";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = true;
            this.Text = "餐饮收银";
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.advertBack.ResumeLayout(false);
            this.loginBack.ResumeLayout(false);
            this.loginBack.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.main.ResumeLayout(false);
            this.main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel main;
        private System.Windows.Forms.Label remember;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblUserBack;
        private System.Windows.Forms.Label lblPwdBack;
        private System.Windows.Forms.Label Login;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel loginBack;
        private System.Windows.Forms.Panel advertBack;
        private System.Windows.Forms.PictureBox label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblShopName;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label txtTips;
        private System.Windows.Forms.Label lblmac;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_icon_jt;
        private System.Windows.Forms.Label lbl_select_lang;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.FlowLayoutPanel xPanel2;
    }
}
