namespace UI
{
    partial class FrmInputNumberPanel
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
            this.lblYs = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.keyboard = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.SuspendLayout();
            // 
            // lblYs
            // 
            this.lblYs.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblYs.Location = new System.Drawing.Point(10, 10);
            this.lblYs.Name = "lblYs";
            this.lblYs.Size = new System.Drawing.Size(300, 30);
            this.lblYs.TabIndex = 0;
            this.lblYs.Text = "";
            this.lblYs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNumber.Location = new System.Drawing.Point(10, 48);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(300, 33);
            this.txtNumber.TabIndex = 1;
            this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // keyboard
            // 
            this.keyboard.Location = new System.Drawing.Point(10, 95);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(300, 295);
            this.keyboard.TabIndex = 2;
            // 
            // FrmInputNumberPanel
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 400);
            this.Controls.Add(this.lblYs);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.keyboard);
            this.Name = "FrmInputNumberPanel";
            this.Text = "数字输入";
            this.Shown += new System.EventHandler(this.FrmInputNumberPanel_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblYs;
        private System.Windows.Forms.TextBox txtNumber;
        private Utility.Controls.Keyboard.KeyboardNumeric keyboard;
    }
}
