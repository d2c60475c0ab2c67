namespace UI
{
    partial class FrmDiscount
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
            this.lblMc = new System.Windows.Forms.Label();
            this.lblDj = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.keyboardNumeric1 = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(82, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "打折";
            // 
            // lblMc
            // 
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMc.Location = new System.Drawing.Point(20, 56);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(320, 26);
            this.lblMc.TabIndex = 0;
            this.lblMc.Text = "";
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDj
            // 
            this.lblDj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDj.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblDj.Location = new System.Drawing.Point(20, 84);
            this.lblDj.Name = "lblDj";
            this.lblDj.Size = new System.Drawing.Size(320, 26);
            this.lblDj.TabIndex = 0;
            this.lblDj.Text = "";
            this.lblDj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValue
            // 
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.Location = new System.Drawing.Point(20, 120);
            this.txtValue.MaxLength = 12;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(320, 36);
            this.txtValue.TabIndex = 1;
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // keyboardNumeric1
            // 
            this.keyboardNumeric1.Location = new System.Drawing.Point(20, 170);
            this.keyboardNumeric1.Name = "keyboardNumeric1";
            this.keyboardNumeric1.Size = new System.Drawing.Size(320, 260);
            this.keyboardNumeric1.TabIndex = 2;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(185, 448);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(155, 50);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnCancel.Location = new System.Drawing.Point(20, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(155, 50);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 520);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.lblDj);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.keyboardNumeric1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmDiscount";
            this.Text = "打折";
            this.Shown += new System.EventHandler(this.FrmDiscount_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.Label lblDj;
        private System.Windows.Forms.TextBox txtValue;
        private Utility.Controls.Keyboard.KeyboardNumeric keyboardNumeric1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
    }
}
