namespace UI
{
    partial class FrmMemberAdd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblCard = new System.Windows.Forms.Label();
            this.lblHyfl = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblNl = new System.Windows.Forms.Label();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblPwd = new System.Windows.Forms.Label();
            this.lblRq = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtCard = new System.Windows.Forms.TextBox();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.cmbHyfl = new System.Windows.Forms.ComboBox();
            this.pnlSex = new System.Windows.Forms.Panel();
            this.rdoNan = new System.Windows.Forms.RadioButton();
            this.rdoNv = new System.Windows.Forms.RadioButton();
            this.pnlNl = new System.Windows.Forms.Panel();
            this.rdoGl = new System.Windows.Forms.RadioButton();
            this.rdoNl = new System.Windows.Forms.RadioButton();
            this.dtpBirthday = new System.Windows.Forms.DateTimePicker();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.dtpRqB = new System.Windows.Forms.DateTimePicker();
            this.lblRqTo = new System.Windows.Forms.Label();
            this.dtpRqE = new System.Windows.Forms.DateTimePicker();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.pnlSex.SuspendLayout();
            this.pnlNl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "添加会员";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(30, 70);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 30);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "姓名";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhone.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPhone.Location = new System.Drawing.Point(30, 120);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(100, 30);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "手机";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCard
            // 
            this.lblCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCard.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCard.Location = new System.Drawing.Point(30, 170);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(100, 30);
            this.lblCard.TabIndex = 0;
            this.lblCard.Text = "卡号";
            this.lblCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHyfl
            // 
            this.lblHyfl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHyfl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblHyfl.Location = new System.Drawing.Point(30, 220);
            this.lblHyfl.Name = "lblHyfl";
            this.lblHyfl.Size = new System.Drawing.Size(100, 30);
            this.lblHyfl.TabIndex = 0;
            this.lblHyfl.Text = "等级";
            this.lblHyfl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSex
            // 
            this.lblSex.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSex.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSex.Location = new System.Drawing.Point(30, 270);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(100, 30);
            this.lblSex.TabIndex = 0;
            this.lblSex.Text = "性别";
            this.lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNl
            // 
            this.lblNl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNl.Location = new System.Drawing.Point(30, 320);
            this.lblNl.Name = "lblNl";
            this.lblNl.Size = new System.Drawing.Size(100, 30);
            this.lblNl.TabIndex = 0;
            this.lblNl.Text = "历法";
            this.lblNl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBirthday
            // 
            this.lblBirthday.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBirthday.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBirthday.Location = new System.Drawing.Point(30, 370);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(100, 30);
            this.lblBirthday.TabIndex = 0;
            this.lblBirthday.Text = "生日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPwd
            // 
            this.lblPwd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPwd.Location = new System.Drawing.Point(30, 420);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(100, 30);
            this.lblPwd.TabIndex = 0;
            this.lblPwd.Text = "密码";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRq
            // 
            this.lblRq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRq.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRq.Location = new System.Drawing.Point(30, 470);
            this.lblRq.Name = "lblRq";
            this.lblRq.Size = new System.Drawing.Size(100, 30);
            this.lblRq.TabIndex = 0;
            this.lblRq.Text = "有效期";
            this.lblRq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.Location = new System.Drawing.Point(140, 70);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(330, 30);
            this.txtName.TabIndex = 1;
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPhone.Location = new System.Drawing.Point(140, 120);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(330, 30);
            this.txtPhone.TabIndex = 2;
            // 
            // txtCard
            // 
            this.txtCard.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCard.Location = new System.Drawing.Point(140, 170);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(240, 30);
            this.txtCard.TabIndex = 3;
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = System.Drawing.Color.White;
            this.btnReadCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReadCard.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnReadCard.Location = new System.Drawing.Point(390, 170);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(80, 31);
            this.btnReadCard.TabIndex = 4;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = false;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // cmbHyfl
            // 
            this.cmbHyfl.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbHyfl.Location = new System.Drawing.Point(140, 220);
            this.cmbHyfl.Name = "cmbHyfl";
            this.cmbHyfl.Size = new System.Drawing.Size(330, 30);
            this.cmbHyfl.TabIndex = 5;
            this.cmbHyfl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // pnlSex
            // 
            this.pnlSex.Location = new System.Drawing.Point(140, 270);
            this.pnlSex.Name = "pnlSex";
            this.pnlSex.Size = new System.Drawing.Size(330, 30);
            this.pnlSex.TabIndex = 6;
            this.pnlSex.Controls.Add(this.rdoNan);
            this.pnlSex.Controls.Add(this.rdoNv);
            // 
            // rdoNan
            // 
            this.rdoNan.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoNan.Location = new System.Drawing.Point(0, 0);
            this.rdoNan.Name = "rdoNan";
            this.rdoNan.Size = new System.Drawing.Size(100, 30);
            this.rdoNan.TabIndex = 0;
            this.rdoNan.Text = "男";
            this.rdoNan.Checked = true;
            // 
            // rdoNv
            // 
            this.rdoNv.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoNv.Location = new System.Drawing.Point(110, 0);
            this.rdoNv.Name = "rdoNv";
            this.rdoNv.Size = new System.Drawing.Size(100, 30);
            this.rdoNv.TabIndex = 1;
            this.rdoNv.Text = "女";
            // 
            // pnlNl
            // 
            this.pnlNl.Location = new System.Drawing.Point(140, 320);
            this.pnlNl.Name = "pnlNl";
            this.pnlNl.Size = new System.Drawing.Size(330, 30);
            this.pnlNl.TabIndex = 7;
            this.pnlNl.Controls.Add(this.rdoGl);
            this.pnlNl.Controls.Add(this.rdoNl);
            // 
            // rdoGl
            // 
            this.rdoGl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoGl.Location = new System.Drawing.Point(0, 0);
            this.rdoGl.Name = "rdoGl";
            this.rdoGl.Size = new System.Drawing.Size(100, 30);
            this.rdoGl.TabIndex = 0;
            this.rdoGl.Text = "公历";
            this.rdoGl.Checked = true;
            // 
            // rdoNl
            // 
            this.rdoNl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoNl.Location = new System.Drawing.Point(110, 0);
            this.rdoNl.Name = "rdoNl";
            this.rdoNl.Size = new System.Drawing.Size(100, 30);
            this.rdoNl.TabIndex = 1;
            this.rdoNl.Text = "农历";
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dtpBirthday.Location = new System.Drawing.Point(140, 370);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Size = new System.Drawing.Size(330, 30);
            this.dtpBirthday.TabIndex = 8;
            this.dtpBirthday.CustomFormat = "yyyy-MM-dd";
            this.dtpBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBirthday.ShowCheckBox = true;
            this.dtpBirthday.Checked = false;
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.Location = new System.Drawing.Point(140, 420);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(330, 30);
            this.txtPwd.TabIndex = 9;
            this.txtPwd.PasswordChar = '*';
            // 
            // dtpRqB
            // 
            this.dtpRqB.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dtpRqB.Location = new System.Drawing.Point(140, 470);
            this.dtpRqB.Name = "dtpRqB";
            this.dtpRqB.Size = new System.Drawing.Size(160, 30);
            this.dtpRqB.TabIndex = 10;
            this.dtpRqB.CustomFormat = "yyyy-MM-dd";
            this.dtpRqB.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // lblRqTo
            // 
            this.lblRqTo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRqTo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRqTo.Location = new System.Drawing.Point(300, 470);
            this.lblRqTo.Name = "lblRqTo";
            this.lblRqTo.Size = new System.Drawing.Size(10, 30);
            this.lblRqTo.TabIndex = 0;
            this.lblRqTo.Text = "-";
            this.lblRqTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpRqE
            // 
            this.dtpRqE.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dtpRqE.Location = new System.Drawing.Point(310, 470);
            this.dtpRqE.Name = "dtpRqE";
            this.dtpRqE.Size = new System.Drawing.Size(160, 30);
            this.dtpRqE.TabIndex = 11;
            this.dtpRqE.CustomFormat = "yyyy-MM-dd";
            this.dtpRqE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Location = new System.Drawing.Point(60, 540);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(175, 50);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(275, 540);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(175, 50);
            this.btnConfirm.TabIndex = 12;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberAdd
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(510, 615);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblCard);
            this.Controls.Add(this.lblHyfl);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.lblNl);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.lblRq);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtCard);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.cmbHyfl);
            this.Controls.Add(this.pnlSex);
            this.Controls.Add(this.pnlNl);
            this.Controls.Add(this.dtpBirthday);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.dtpRqB);
            this.Controls.Add(this.lblRqTo);
            this.Controls.Add(this.dtpRqE);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmMemberAdd";
            this.Text = "添加会员";
            this.pnlSex.ResumeLayout(false);
            this.pnlNl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.Label lblHyfl;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblNl;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.Label lblRq;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtCard;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.ComboBox cmbHyfl;
        private System.Windows.Forms.Panel pnlSex;
        private System.Windows.Forms.RadioButton rdoNan;
        private System.Windows.Forms.RadioButton rdoNv;
        private System.Windows.Forms.Panel pnlNl;
        private System.Windows.Forms.RadioButton rdoGl;
        private System.Windows.Forms.RadioButton rdoNl;
        private System.Windows.Forms.DateTimePicker dtpBirthday;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.DateTimePicker dtpRqB;
        private System.Windows.Forms.Label lblRqTo;
        private System.Windows.Forms.DateTimePicker dtpRqE;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}
