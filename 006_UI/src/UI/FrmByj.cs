/*
 * Asks for the opening float at the start of a shift and exposes it through je_backup after the
 * dialog closes with OK. Input is filtered by the base TextBoxKeyPress, and Enter confirms. The
 * caller should read je_backup only when the result is OK; on cancel it keeps its default of 0.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 备用金：开班时录入本班的备用金（后台参数 pos_manage_byj=1 且没有未交班的班次时，登录后打开）
    /// </summary>
    public partial class FrmByj : FormBase
    {
        /// <summary>
        /// 录入的备用金
        /// </summary>
        public decimal je_backup { get; private set; }

        public FrmByj()
        {
            InitializeComponent();
        }

        private void FrmByj_Shown(object sender, EventArgs e)
        {
            txtJe.Focus();
            txtJe.SelectAll();
        }

        private void txtJe_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal je;
            // Zero is allowed and only negative or unparsable input is rejected, unlike the
            // discount dialogs, which reject 0.
            if (!decimal.TryParse(txtJe.Text.Trim(), out je) || je < 0)
            {
                using (Messages m = new Messages("请输入正确的备用金金额", false))
                {
                    m.ShowDialog(this);
                }
                txtJe.Focus();
                return;
            }
            // Rounded to _je_digit places from the base form; if that is 2, 100.456 becomes
            // 100.46.
            je_backup = Math.Round(je, _je_digit);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
