namespace UI
{
    partial class FrmSelloutEdit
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
            this.lblSl = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.keyboardNumeric1 = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "估清数量";
            // 
            // lblMc
            // 
            this.lblMc.AutoEllipsis = true;
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblMc.Location = new System.Drawing.Point(20, 60);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(380, 30);
            this.lblMc.TabIndex = 0;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSl
            // 
            this.lblSl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSl.Location = new System.Drawing.Point(20, 100);
            this.lblSl.Name = "lblSl";
            this.lblSl.Size = new System.Drawing.Size(100, 31);
            this.lblSl.TabIndex = 0;
            this.lblSl.Text = "剩余数量";
            this.lblSl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSl
            // 
            this.txtSl.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSl.Location = new System.Drawing.Point(125, 100);
            this.txtSl.Name = "txtSl";
            this.txtSl.Size = new System.Drawing.Size(275, 31);
            this.txtSl.TabIndex = 1;
            this.txtSl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSl_KeyPress);
            // 
            // lblTips
            // 
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblTips.Location = new System.Drawing.Point(20, 136);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(380, 24);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "0 表示估清（售完），大于 0 为剩余可售数量";
            // 
            // keyboardNumeric1
            // 
            this.keyboardNumeric1.BackColor = System.Drawing.Color.White;
            this.keyboardNumeric1.Location = new System.Drawing.Point(20, 165);
            this.keyboardNumeric1.Name = "keyboardNumeric1";
            this.keyboardNumeric1.Size = new System.Drawing.Size(380, 240);
            this.keyboardNumeric1.TabIndex = 2;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(215, 420);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(185, 50);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Location = new System.Drawing.Point(20, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(185, 50);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSelloutEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 490);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.lblSl);
            this.Controls.Add(this.txtSl);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.keyboardNumeric1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmSelloutEdit";
            this.Text = "估清数量";
            this.Shown += new System.EventHandler(this.FrmSelloutEdit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.Label lblSl;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.Label lblTips;
        private Utility.Controls.Keyboard.KeyboardNumeric keyboardNumeric1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnClose;
    }
}
