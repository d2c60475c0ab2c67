using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 支付超时：未查到支付结果时由收银员选择
    /// [查询支付结果] Retry，[确认已收款] OK，[取消支付] Cancel
    /// </summary>
    public class MessagesPayTiemout : FrmBase
    {
        private System.ComponentModel.IContainer components;
        private Label lblMessage;
        private Label btnQuery;
        private Label btnConfirm;
        private Label btnCancel;

        /// <param name="hideConfirm">不提供[确认已收款]（只能查询或取消）</param>
        public MessagesPayTiemout(bool hideConfirm)
        {
            InitializeComponent();
            btnConfirm.Visible = !hideConfirm;
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == btnQuery)
            {
                this.DialogResult = DialogResult.Retry;
            }
            else if (sender == btnConfirm)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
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
            this.btnQuery = new Label();
            this.btnConfirm = new Label();
            this.btnCancel = new Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = Color.FromArgb(237, 118, 103);
            this.lblMessage.Location = new Point(0, 40);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(372, 140);
            this.lblMessage.Text = "未获取到支付结果\r\n请向顾客确认是否已付款";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = Color.FromArgb(0, 153, 204);
            this.btnQuery.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnQuery.ForeColor = Color.White;
            this.btnQuery.Location = new Point(248, 202);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(114, 63);
            this.btnQuery.Text = "查询支付结果";
            this.btnQuery.TextAlign = ContentAlignment.MiddleCenter;
            this.btnQuery.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = Color.Transparent;
            this.btnConfirm.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = Color.FromArgb(107, 107, 107);
            this.btnConfirm.Location = new Point(124, 202);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(123, 63);
            this.btnConfirm.Text = "确认已收款";
            this.btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.btnConfirm.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.FromArgb(107, 107, 107);
            this.btnCancel.Location = new Point(10, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(113, 63);
            this.btnCancel.Text = "取消支付";
            this.btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCancel.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            // 
            // MessagesPayTiemout
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(372, 275);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblMessage);
            this.Name = "MessagesPayTiemout";
            this.Text = "支付超时";
            this.ResumeLayout(false);
        }
    }
}
