namespace UI
{
    partial class FrmPreferential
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
            this.lblYs = new System.Windows.Forms.Label();
            this.lblHb = new System.Windows.Forms.Label();
            this.lblJe = new System.Windows.Forms.Label();
            this.txtJe = new System.Windows.Forms.TextBox();
            this.btnCancelYh = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "整单优惠";
            // 
            // lblYs
            // 
            this.lblYs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblYs.Location = new System.Drawing.Point(20, 60);
            this.lblYs.Name = "lblYs";
            this.lblYs.Size = new System.Drawing.Size(180, 30);
            this.lblYs.TabIndex = 1;
            this.lblYs.Text = "";
            this.lblYs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHb
            // 
            this.lblHb.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHb.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblHb.Location = new System.Drawing.Point(200, 60);
            this.lblHb.Name = "lblHb";
            this.lblHb.Size = new System.Drawing.Size(200, 30);
            this.lblHb.TabIndex = 2;
            this.lblHb.Text = "";
            this.lblHb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJe.Location = new System.Drawing.Point(20, 105);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(90, 30);
            this.lblJe.TabIndex = 3;
            this.lblJe.Text = "优惠金额";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJe
            // 
            this.txtJe.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJe.Location = new System.Drawing.Point(110, 105);
            this.txtJe.Name = "txtJe";
            this.txtJe.Size = new System.Drawing.Size(280, 31);
            this.txtJe.TabIndex = 4;
            this.txtJe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJe_KeyPress);
            // 
            // btnCancelYh
            // 
            this.btnCancelYh.BackColor = System.Drawing.Color.White;
            this.btnCancelYh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelYh.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnCancelYh.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancelYh.Location = new System.Drawing.Point(30, 175);
            this.btnCancelYh.Name = "btnCancelYh";
            this.btnCancelYh.Size = new System.Drawing.Size(360, 50);
            this.btnCancelYh.TabIndex = 5;
            this.btnCancelYh.Text = "取消优惠";
            this.btnCancelYh.UseVisualStyleBackColor = false;
            this.btnCancelYh.Click += new System.EventHandler(this.btnCancelYh_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.Location = new System.Drawing.Point(30, 260);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(175, 50);
            this.btnClose.TabIndex = 6;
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
            this.btnConfirm.Location = new System.Drawing.Point(215, 260);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(175, 50);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmPreferential
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 340);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblYs);
            this.Controls.Add(this.lblHb);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.txtJe);
            this.Controls.Add(this.btnCancelYh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmPreferential";
            this.Text = "整单优惠";
            this.Shown += new System.EventHandler(this.FrmPreferential_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblYs;
        private System.Windows.Forms.Label lblHb;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.TextBox txtJe;
        private System.Windows.Forms.Button btnCancelYh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}
