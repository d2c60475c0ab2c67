namespace UI
{
    partial class FrmMemberJftz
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
            this.lblJf = new System.Windows.Forms.Label();
            this.lblJfValue = new System.Windows.Forms.Label();
            this.lblTz = new System.Windows.Forms.Label();
            this.txtJf = new System.Windows.Forms.TextBox();
            this.lblBz = new System.Windows.Forms.Label();
            this.txtBz = new System.Windows.Forms.TextBox();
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
            this.lblTitle.Text = "积分调整";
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
            // lblJf
            // 
            this.lblJf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJf.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJf.Location = new System.Drawing.Point(30, 120);
            this.lblJf.Name = "lblJf";
            this.lblJf.Size = new System.Drawing.Size(100, 30);
            this.lblJf.TabIndex = 0;
            this.lblJf.Text = "当前积分";
            this.lblJf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJfValue
            // 
            this.lblJfValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJfValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJfValue.Location = new System.Drawing.Point(140, 120);
            this.lblJfValue.Name = "lblJfValue";
            this.lblJfValue.Size = new System.Drawing.Size(330, 30);
            this.lblJfValue.TabIndex = 0;
            this.lblJfValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTz
            // 
            this.lblTz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTz.Location = new System.Drawing.Point(30, 170);
            this.lblTz.Name = "lblTz";
            this.lblTz.Size = new System.Drawing.Size(100, 30);
            this.lblTz.TabIndex = 0;
            this.lblTz.Text = "调整积分";
            this.lblTz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJf
            // 
            this.txtJf.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJf.Location = new System.Drawing.Point(140, 170);
            this.txtJf.Name = "txtJf";
            this.txtJf.Size = new System.Drawing.Size(330, 30);
            this.txtJf.TabIndex = 1;
            // 
            // lblBz
            // 
            this.lblBz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBz.Location = new System.Drawing.Point(30, 220);
            this.lblBz.Name = "lblBz";
            this.lblBz.Size = new System.Drawing.Size(100, 30);
            this.lblBz.TabIndex = 0;
            this.lblBz.Text = "备注";
            this.lblBz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBz
            // 
            this.txtBz.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBz.Location = new System.Drawing.Point(140, 220);
            this.txtBz.Name = "txtBz";
            this.txtBz.Size = new System.Drawing.Size(330, 30);
            this.txtBz.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Location = new System.Drawing.Point(60, 290);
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
            this.btnConfirm.Location = new System.Drawing.Point(275, 290);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(175, 50);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberJftz
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(510, 365);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNameValue);
            this.Controls.Add(this.lblJf);
            this.Controls.Add(this.lblJfValue);
            this.Controls.Add(this.lblTz);
            this.Controls.Add(this.txtJf);
            this.Controls.Add(this.lblBz);
            this.Controls.Add(this.txtBz);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmMemberJftz";
            this.Text = "积分调整";
            this.Load += new System.EventHandler(this.FrmMemberJftz_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameValue;
        private System.Windows.Forms.Label lblJf;
        private System.Windows.Forms.Label lblJfValue;
        private System.Windows.Forms.Label lblTz;
        private System.Windows.Forms.TextBox txtJf;
        private System.Windows.Forms.Label lblBz;
        private System.Windows.Forms.TextBox txtBz;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}
