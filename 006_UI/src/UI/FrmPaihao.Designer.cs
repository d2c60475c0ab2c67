namespace UI
{
    partial class FrmPaihao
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
            this.lblPaihao = new System.Windows.Forms.Label();
            this.txtPaihao = new System.Windows.Forms.TextBox();
            this.rdoTs = new System.Windows.Forms.RadioButton();
            this.rdoWm = new System.Windows.Forms.RadioButton();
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
            this.lblTitle.Text = "牌号";
            // 
            // lblPaihao
            // 
            this.lblPaihao.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPaihao.Location = new System.Drawing.Point(20, 75);
            this.lblPaihao.Name = "lblPaihao";
            this.lblPaihao.Size = new System.Drawing.Size(80, 30);
            this.lblPaihao.TabIndex = 1;
            this.lblPaihao.Text = "牌号";
            this.lblPaihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPaihao
            // 
            this.txtPaihao.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPaihao.Location = new System.Drawing.Point(110, 75);
            this.txtPaihao.Name = "txtPaihao";
            this.txtPaihao.Size = new System.Drawing.Size(280, 31);
            this.txtPaihao.TabIndex = 2;
            // 
            // rdoTs
            // 
            this.rdoTs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoTs.Location = new System.Drawing.Point(110, 120);
            this.rdoTs.Name = "rdoTs";
            this.rdoTs.Size = new System.Drawing.Size(100, 30);
            this.rdoTs.TabIndex = 3;
            this.rdoTs.Text = "堂食";
            // 
            // rdoWm
            // 
            this.rdoWm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoWm.Location = new System.Drawing.Point(230, 120);
            this.rdoWm.Name = "rdoWm";
            this.rdoWm.Size = new System.Drawing.Size(100, 30);
            this.rdoWm.TabIndex = 4;
            this.rdoWm.Text = "外卖";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.Location = new System.Drawing.Point(30, 180);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(175, 50);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(215, 180);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(175, 50);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmPaihao
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPaihao);
            this.Controls.Add(this.txtPaihao);
            this.Controls.Add(this.rdoTs);
            this.Controls.Add(this.rdoWm);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmPaihao";
            this.Text = "牌号";
            this.Shown += new System.EventHandler(this.FrmPaihao_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPaihao;
        private System.Windows.Forms.TextBox txtPaihao;
        private System.Windows.Forms.RadioButton rdoTs;
        private System.Windows.Forms.RadioButton rdoWm;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}
