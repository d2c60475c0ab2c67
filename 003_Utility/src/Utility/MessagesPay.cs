using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 支付成功提示：显示“支付成功”，点确定关闭
    /// </summary>
    public class MessagesPay : FrmBase
    {
        private System.ComponentModel.IContainer components;
        private Label lblMessage;
        private Label btnConfirm;

        public MessagesPay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes with OK on mouse down, not click, of the confirm label.
        /// </summary>
        private void btnConfirm_MouseDown(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnConfirm = new Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("微软雅黑", 22F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = Color.FromArgb(0, 153, 68);
            this.lblMessage.Location = new Point(0, 60);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(372, 110);
            this.lblMessage.Text = "支付成功";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = Color.FromArgb(0, 153, 204);
            this.btnConfirm.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = Color.White;
            this.btnConfirm.Location = new Point(10, 202);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(352, 63);
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.btnConfirm.MouseDown += new MouseEventHandler(this.btnConfirm_MouseDown);
            // 
            // MessagesPay
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(372, 275);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblMessage);
            this.Name = "MessagesPay";
            this.Text = "支付成功";
            this.ResumeLayout(false);
        }
    }
}
