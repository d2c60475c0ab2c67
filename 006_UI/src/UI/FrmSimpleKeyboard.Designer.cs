namespace UI
{
    partial class FrmSimpleKeyboard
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
            this.keyPad = new UI.FrmSimpleKeyboard.KeyPad(this);
            this.SuspendLayout();
            // 
            // keyPad
            // 
            this.keyPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyPad.Location = new System.Drawing.Point(1, 1);
            this.keyPad.Name = "keyPad";
            this.keyPad.Size = new System.Drawing.Size(638, 238);
            this.keyPad.TabIndex = 0;
            // 
            // FrmSimpleKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.ClientSize = new System.Drawing.Size(640, 240);
            this.Controls.Add(this.keyPad);
            this.Name = "FrmSimpleKeyboard";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "键盘";
            this.ResumeLayout(false);

        }

        #endregion

        private KeyPad keyPad;
    }
}
