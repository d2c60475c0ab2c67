namespace UI
{
    partial class FrmYjRefund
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
            this.lblDh = new System.Windows.Forms.Label();
            this.lblDhValue = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameValue = new System.Windows.Forms.Label();
            this.lblJe = new System.Windows.Forms.Label();
            this.lblJeValue = new System.Windows.Forms.Label();
            this.lblPay = new System.Windows.Forms.Label();
            this.lblPayValue = new System.Windows.Forms.Label();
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
            this.lblTitle.Text = "押金退款";
            // 
            // lblDh
            // 
            this.lblDh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDh.Location = new System.Drawing.Point(30, 70);
            this.lblDh.Name = "lblDh";
            this.lblDh.Size = new System.Drawing.Size(100, 30);
            this.lblDh.TabIndex = 0;
            this.lblDh.Text = "单号";
            this.lblDh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDhValue
            // 
            this.lblDhValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDhValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDhValue.Location = new System.Drawing.Point(140, 70);
            this.lblDhValue.Name = "lblDhValue";
            this.lblDhValue.Size = new System.Drawing.Size(330, 30);
            this.lblDhValue.TabIndex = 0;
            this.lblDhValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(30, 120);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 30);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "客户";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNameValue
            // 
            this.lblNameValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNameValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNameValue.Location = new System.Drawing.Point(140, 120);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(330, 30);
            this.lblNameValue.TabIndex = 0;
            this.lblNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJe.Location = new System.Drawing.Point(30, 170);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(100, 30);
            this.lblJe.TabIndex = 0;
            this.lblJe.Text = "退款金额";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJeValue
            // 
            this.lblJeValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJeValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJeValue.Location = new System.Drawing.Point(140, 170);
            this.lblJeValue.Name = "lblJeValue";
            this.lblJeValue.Size = new System.Drawing.Size(330, 30);
            this.lblJeValue.TabIndex = 0;
            this.lblJeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPay
            // 
            this.lblPay.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPay.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPay.Location = new System.Drawing.Point(30, 220);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(100, 30);
            this.lblPay.TabIndex = 0;
            this.lblPay.Text = "支付方式";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPayValue
            // 
            this.lblPayValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPayValue.Location = new System.Drawing.Point(140, 220);
            this.lblPayValue.Name = "lblPayValue";
            this.lblPayValue.Size = new System.Drawing.Size(330, 30);
            this.lblPayValue.TabIndex = 0;
            this.lblPayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBz
            // 
            this.lblBz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBz.Location = new System.Drawing.Point(30, 270);
            this.lblBz.Name = "lblBz";
            this.lblBz.Size = new System.Drawing.Size(100, 30);
            this.lblBz.TabIndex = 0;
            this.lblBz.Text = "备注";
            this.lblBz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBz
            // 
            this.txtBz.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBz.Location = new System.Drawing.Point(140, 270);
            this.txtBz.Name = "txtBz";
            this.txtBz.Size = new System.Drawing.Size(330, 30);
            this.txtBz.TabIndex = 1;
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
            this.btnClose.TabIndex = 3;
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
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "退款";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmYjRefund
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(510, 415);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDh);
            this.Controls.Add(this.lblDhValue);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNameValue);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.lblJeValue);
            this.Controls.Add(this.lblPay);
            this.Controls.Add(this.lblPayValue);
            this.Controls.Add(this.lblBz);
            this.Controls.Add(this.txtBz);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmYjRefund";
            this.Text = "押金退款";
            this.Load += new System.EventHandler(this.FrmYjRefund_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDh;
        private System.Windows.Forms.Label lblDhValue;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameValue;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.Label lblJeValue;
        private System.Windows.Forms.Label lblPay;
        private System.Windows.Forms.Label lblPayValue;
        private System.Windows.Forms.Label lblBz;
        private System.Windows.Forms.TextBox txtBz;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}
