/*
 * Shows the number of a paid order in a dialog, with its owner set only when one is given; the
 * confirm button closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 支付成功：扫付款码结账成功后显示已付款的单号
    /// </summary>
    public partial class FrmPayed : FormBase
    {
        /// <summary>
        /// 已付款的单号
        /// </summary>
        /// <param name="owner">所属窗体，可为 null</param>
        /// <param name="code">单号</param>
        public FrmPayed(Form owner, string code)
        {
            InitializeComponent();
            if (owner != null)
            {
                Owner = owner;
            }
            // The label shows the prefix followed by code exactly as passed.
            lblCode.Text = "单号：" + code;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
