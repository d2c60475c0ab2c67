namespace UI
{
    partial class FrmPaymentProcess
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
            this.lblJe = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(380, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "移动支付";
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblJe.Location = new System.Drawing.Point(20, 60);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(380, 36);
            this.lblJe.TabIndex = 1;
            this.lblJe.Text = "";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTips
            // 
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTips.Location = new System.Drawing.Point(20, 105);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(380, 28);
            this.lblTips.TabIndex = 2;
            this.lblTips.Text = "请扫描顾客付款码";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.Location = new System.Drawing.Point(20, 140);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(380, 31);
            this.txtCode.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.Location = new System.Drawing.Point(20, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(380, 50);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "取消支付";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmPaymentProcess
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmPaymentProcess";
            this.Text = "移动支付";
            this.Shown += new System.EventHandler(this.FrmPaymentProcess_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPaymentProcess_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnClose;
    }
}
