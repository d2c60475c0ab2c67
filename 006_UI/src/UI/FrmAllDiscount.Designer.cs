namespace UI
{
    partial class FrmAllDiscount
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
            this.lblZk = new System.Windows.Forms.Label();
            this.txtZk = new System.Windows.Forms.TextBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnCancelZk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "整单打折";
            // 
            // lblZk
            // 
            this.lblZk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZk.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblZk.Location = new System.Drawing.Point(20, 75);
            this.lblZk.Name = "lblZk";
            this.lblZk.Size = new System.Drawing.Size(80, 30);
            this.lblZk.TabIndex = 1;
            this.lblZk.Text = "折扣率";
            this.lblZk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtZk
            // 
            this.txtZk.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZk.Location = new System.Drawing.Point(110, 75);
            this.txtZk.Name = "txtZk";
            this.txtZk.Size = new System.Drawing.Size(280, 31);
            this.txtZk.TabIndex = 2;
            this.txtZk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZk_KeyPress);
            // 
            // lblTips
            // 
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblTips.Location = new System.Drawing.Point(110, 112);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(280, 24);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "0.01~1，如 0.9 为九折";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancelZk
            // 
            this.btnCancelZk.BackColor = System.Drawing.Color.White;
            this.btnCancelZk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelZk.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnCancelZk.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancelZk.Location = new System.Drawing.Point(30, 160);
            this.btnCancelZk.Name = "btnCancelZk";
            this.btnCancelZk.Size = new System.Drawing.Size(360, 50);
            this.btnCancelZk.TabIndex = 4;
            this.btnCancelZk.Text = "取消折扣";
            this.btnCancelZk.UseVisualStyleBackColor = false;
            this.btnCancelZk.Click += new System.EventHandler(this.btnCancelZk_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.Location = new System.Drawing.Point(30, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(175, 50);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "返回";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(215, 240);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(175, 50);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmAllDiscount
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblZk);
            this.Controls.Add(this.txtZk);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnCancelZk);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmAllDiscount";
            this.Text = "整单打折";
            this.Shown += new System.EventHandler(this.FrmAllDiscount_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblZk;
        private System.Windows.Forms.TextBox txtZk;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Button btnCancelZk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}
