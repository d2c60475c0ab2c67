/*
 * Takes a whole-order discount amount, checks it against the limit passed in as je_hb, and reports
 * it through TransfEvent before closing with OK. Enter maps to confirm and Escape to close. The
 * close path returns Cancel and raises no event, while "取消优惠" raises the event with 0 and also
 * returns OK, so callers must read the event value, not the dialog result, to tell those two
 * apart.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 整单优惠：在应收上直接减一个金额，最多减到允许折扣的菜品金额（je_hb）。
    /// 确定时经 TransfEvent 回传优惠金额；“取消优惠”回传 0
    /// </summary>
    public partial class FrmPreferential : FormBase
    {
        public delegate void TransfDelegate(decimal je_yhzd);
        public event TransfDelegate TransfEvent;

        private decimal _je_hb;

        /// <param name="je_yhzd">当前的整单优惠金额</param>
        /// <param name="je_ys">单据应收</param>
        /// <param name="je_hb">允许优惠的金额（允许折扣的菜品应收）</param>
        public FrmPreferential(decimal je_yhzd, decimal je_ys, decimal je_hb)
        {
            InitializeComponent();
            _je_hb = je_hb;
            lblYs.Text = string.Format("{0}：¥{1}", LangUtil.GetLanguageText("应收"), je_ys.Digit(_je_digit));
            lblHb.Text = string.Format("{0}：¥{1}", LangUtil.GetLanguageText("最多可优惠"), je_hb.Digit(_je_digit));
            // An existing discount of 0 or less leaves the box empty instead of showing 0.
            txtJe.Text = je_yhzd > 0 ? je_yhzd.Digit(_je_digit).ToString() : string.Empty;
        }

        private void FrmPreferential_Shown(object sender, EventArgs e)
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
            if (keyData == Keys.Escape)
            {
                btnClose_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnCancelYh_Click(object sender, EventArgs e)
        {
            TransfEvent?.Invoke(0m);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal je;
            // Blank, non-numeric and negative input are rejected here, and focus returns to the
            // box.
            if (!decimal.TryParse(txtJe.Text.Trim(), out je) || je < 0)
            {
                using (Messages m = new Messages("请输入正确的优惠金额", false))
                {
                    m.ShowDialog(this);
                }
                txtJe.Focus();
                return;
            }
            // The value goes through Digit before the limit check, so the amount compared and the
            // amount reported are the same.
            je = je.Digit(_je_digit);
            // With je_hb 50, an input of 60 is refused and 30 is sent to TransfEvent; 50 itself is
            // allowed.
            if (je > _je_hb)
            {
                using (Messages m = new Messages(string.Format("优惠金额不能大于{0}", _je_hb.Digit(_je_digit)), false))
                {
                    m.ShowDialog(this);
                }
                txtJe.Focus();
                return;
            }
            TransfEvent?.Invoke(je);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
