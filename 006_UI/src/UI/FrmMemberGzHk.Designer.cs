namespace UI
{
    partial class FrmMemberGzHk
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
            this.lblNameValue = new System.Windows.Forms.Label();
            this.lblEd = new System.Windows.Forms.Label();
            this.lblEdValue = new System.Windows.Forms.Label();
            this.lblGz = new System.Windows.Forms.Label();
            this.lblGzValue = new System.Windows.Forms.Label();
            this.lblJe = new System.Windows.Forms.Label();
            this.txtJe = new System.Windows.Forms.TextBox();
            this.lblPay = new System.Windows.Forms.Label();
            this.cmbPay = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "挂账还款";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(30, 70);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 30);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "会员";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNameValue
            // 
            this.lblNameValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNameValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNameValue.Location = new System.Drawing.Point(140, 70);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(330, 30);
            this.lblNameValue.TabIndex = 0;
            this.lblNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEd
            // 
            this.lblEd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEd.Location = new System.Drawing.Point(30, 120);
            this.lblEd.Name = "lblEd";
            this.lblEd.Size = new System.Drawing.Size(100, 30);
            this.lblEd.TabIndex = 0;
            this.lblEd.Text = "挂账额度";
            this.lblEd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEdValue
            // 
            this.lblEdValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEdValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEdValue.Location = new System.Drawing.Point(140, 120);
            this.lblEdValue.Name = "lblEdValue";
            this.lblEdValue.Size = new System.Drawing.Size(330, 30);
            this.lblEdValue.TabIndex = 0;
            this.lblEdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGz
            // 
            this.lblGz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblGz.Location = new System.Drawing.Point(30, 170);
            this.lblGz.Name = "lblGz";
            this.lblGz.Size = new System.Drawing.Size(100, 30);
            this.lblGz.TabIndex = 0;
            this.lblGz.Text = "已挂账";
            this.lblGz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGzValue
            // 
            this.lblGzValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGzValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblGzValue.Location = new System.Drawing.Point(140, 170);
            this.lblGzValue.Name = "lblGzValue";
            this.lblGzValue.Size = new System.Drawing.Size(330, 30);
            this.lblGzValue.TabIndex = 0;
            this.lblGzValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJe.Location = new System.Drawing.Point(30, 220);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(100, 30);
            this.lblJe.TabIndex = 0;
            this.lblJe.Text = "还款金额";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJe
            // 
            this.txtJe.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJe.Location = new System.Drawing.Point(140, 220);
            this.txtJe.Name = "txtJe";
            this.txtJe.Size = new System.Drawing.Size(330, 30);
            this.txtJe.TabIndex = 1;
            this.txtJe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJe_KeyPress);
            // 
            // lblPay
            // 
            this.lblPay.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPay.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPay.Location = new System.Drawing.Point(30, 270);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(100, 30);
            this.lblPay.TabIndex = 0;
            this.lblPay.Text = "收款方式";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPay
            // 
            this.cmbPay.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbPay.Location = new System.Drawing.Point(140, 270);
            this.cmbPay.Name = "cmbPay";
            this.cmbPay.Size = new System.Drawing.Size(330, 30);
            this.cmbPay.TabIndex = 2;
            this.cmbPay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Location = new System.Drawing.Point(60, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(175, 50);
            this.btnClose.TabIndex = 4;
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
            this.btnConfirm.Location = new System.Drawing.Point(275, 340);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(175, 50);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberGzHk
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(510, 415);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNameValue);
            this.Controls.Add(this.lblEd);
            this.Controls.Add(this.lblEdValue);
            this.Controls.Add(this.lblGz);
            this.Controls.Add(this.lblGzValue);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.txtJe);
            this.Controls.Add(this.lblPay);
            this.Controls.Add(this.cmbPay);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmMemberGzHk";
            this.Text = "挂账还款";
            this.Load += new System.EventHandler(this.FrmMemberGzHk_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameValue;
        private System.Windows.Forms.Label lblEd;
        private System.Windows.Forms.Label lblEdValue;
        private System.Windows.Forms.Label lblGz;
        private System.Windows.Forms.Label lblGzValue;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.TextBox txtJe;
        private System.Windows.Forms.Label lblPay;
        private System.Windows.Forms.ComboBox cmbPay;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}
