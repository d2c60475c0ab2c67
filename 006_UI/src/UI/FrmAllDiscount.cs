/*
 * Takes a whole-order discount rate as a fraction and hands it to the TransfEvent subscriber
 * before closing with OK. The constructor shows the current rate only when it is strictly between
 * 0 and 1, so a rate of 1 or 0 leaves the box empty. Enter and Escape go to the confirm and close
 * handlers. Clearing the discount also raises the event, with 1.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 整单打折：录入整单折扣率（0.01~1，0.9 为九折），确定时经 TransfEvent 回传；
    /// “取消折扣”回传 1（不打折）。允许折扣的菜品按这个折扣率计算应收
    /// </summary>
    public partial class FrmAllDiscount : FormBase
    {
        public delegate void TransfDelegate(decimal zk);
        public event TransfDelegate TransfEvent;

        public FrmAllDiscount(decimal zk)
        {
            InitializeComponent();
            // For example, 0.85 shows "0.85", 0.9 shows "0.9", and 1 shows an empty box.
            txtZk.Text = (zk > 0 && zk < 1) ? zk.ToString("0.##") : string.Empty;
        }

        private void FrmAllDiscount_Shown(object sender, EventArgs e)
        {
            txtZk.Focus();
            txtZk.SelectAll();
        }

        private void txtZk_KeyPress(object sender, KeyPressEventArgs e)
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

        private void btnCancelZk_Click(object sender, EventArgs e)
        {
            TransfEvent?.Invoke(1m);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal zk;
            // Accepts 0 < zk <= 1, so "0" and "1.5" are rejected and focus goes back to the input.
            if (!decimal.TryParse(txtZk.Text.Trim(), out zk) || zk <= 0 || zk > 1)
            {
                using (Messages m = new Messages("请输入0.01~1之间的折扣率", false))
                {
                    m.ShowDialog(this);
                }
                txtZk.Focus();
                return;
            }
            // Rounded to two places before raising, e.g. 0.856 becomes 0.86. Subscribers get the
            // value before DialogResult is set.
            TransfEvent?.Invoke(Math.Round(zk, 2));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
