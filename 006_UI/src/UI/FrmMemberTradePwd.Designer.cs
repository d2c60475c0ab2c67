namespace UI
{
    partial class FrmMemberTradePwd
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
            this.lblTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.body = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.btnExit = new System.Windows.Forms.Label();
            this.keyboardMedium1 = new Utility.Controls.Keyboard.KeyboardMedium();
            this.body.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(5, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(434, 50);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "请输入会员密码";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(407, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtPwd.Location = new System.Drawing.Point(3, 14);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.Size = new System.Drawing.Size(398, 27);
            this.txtPwd.TabIndex = 0;
            this.txtPwd.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // body
            // 
            this.body.Controls.Add(this.xPanel1);
            this.body.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.body.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.body.Location = new System.Drawing.Point(0, 60);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(540, 480);
            this.body.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 27);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "输入会员密码";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lblTips);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtPwd);
            this.xPanel1.Location = new System.Drawing.Point(45, 40);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(450, 52);
            this.xPanel1.TabIndex = 16;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(480, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 15;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // keyboardMedium1
            // 
            this.keyboardMedium1.BackColor = System.Drawing.Color.White;
            this.keyboardMedium1.Location = new System.Drawing.Point(40, 170);
            this.keyboardMedium1.Name = "keyboardMedium1";
            this.keyboardMedium1.Size = new System.Drawing.Size(460, 300);
            this.keyboardMedium1.TabIndex = 9;
            // 
            // FrmMemberTradePwd
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(540, 540);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.keyboardMedium1);
            this.Controls.Add(this.body);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmMemberTradePwd";
            this.Text = "输入密码";
            this.body.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Label btnExit;
        private Utility.XPanel xPanel1;
        private Utility.Controls.Keyboard.KeyboardMedium keyboardMedium1;
        private System.Windows.Forms.Label lblTitle;
    }
}
