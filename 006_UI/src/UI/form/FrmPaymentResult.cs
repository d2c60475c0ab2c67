/*
 * Shows a fixed-size 355 by 355-area dialog with a "paying" image on a transparent label over the
 * payment-process background. It has no logic beyond setting both images and disposing its
 * component container.
 */
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmPaymentResult : FormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;

        public FrmPaymentResult()
        {
            InitializeComponent();
            _Background = global::UI.Properties.Resources.pay_process;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = global::UI.Properties.Resources.paying;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 275);
            this.label1.TabIndex = 0;
            // 
            // FrmPaymenting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::UI.Properties.Resources.pay_process;
            this.ClientSize = new System.Drawing.Size(355, 315);
            this.Controls.Add(this.label1);
            this.Name = "FrmPaymenting";
            this.Text = "支付中";
            this.ResumeLayout(false);
        }
    }
}
