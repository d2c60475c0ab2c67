using System.Drawing;
using System.Windows.Forms;
using Model.Enums;

namespace Utility
{
    /// <summary>
    /// 支付结果提示：标题、原因、确定
    /// </summary>
    public class MessagesPayResult : FrmBase
    {
        private System.ComponentModel.IContainer components;
        private PictureBox picture;
        private Label lblTitle;
        private Label lblMessage;
        private Label btnConfirm;

        /// <param name="type">结果类型（失败显示失败图标）</param>
        /// <param name="title">标题，如“支付失败!”</param>
        /// <param name="message">原因</param>
        public MessagesPayResult(PayResultType type, string title, string message)
        {
            InitializeComponent();
            // Only Fail sets an image. Any other type leaves the picture box empty, as
            // InitializeComponent sets none.
            if (type == PayResultType.Fail)
            {
                picture.Image = Properties.Resources.pay_fail;
            }
            lblTitle.Text = title;
            lblMessage.Text = message;
        }

        /// <summary>
        /// Closes with OK on mouse down of the confirm label.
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

        /// <summary>
        /// The reason text is cut with an ellipsis inside 352x66.
        /// </summary>
        private void InitializeComponent()
        {
            this.picture = new PictureBox();
            this.lblTitle = new Label();
            this.lblMessage = new Label();
            this.btnConfirm = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // picture
            // 
            this.picture.BackColor = Color.Transparent;
            this.picture.Location = new Point(156, 20);
            this.picture.Name = "picture";
            this.picture.Size = new Size(60, 60);
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(237, 118, 103);
            this.lblTitle.Location = new Point(0, 85);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(372, 40);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = Color.FromArgb(94, 94, 94);
            this.lblMessage.Location = new Point(10, 130);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(352, 66);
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
            // MessagesPayResult
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(372, 275);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picture);
            this.Name = "MessagesPayResult";
            this.Text = "支付结果";
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
