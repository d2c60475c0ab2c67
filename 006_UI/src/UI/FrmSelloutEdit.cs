/*
 * Shows a dish's name, with its spec in parentheses when one is set, and its current sell-out
 * quantity in an editable box. On confirm, the entered value is rounded, written back into the
 * same Line object passed in, and sent to subscribers of TransfEvent before the dialog closes.
 * Input that is negative or does not parse shows a message and keeps the dialog open. Enter and
 * Escape are routed to confirm and close.
 */
using System;
using System.Windows.Forms;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 估清--编辑菜品的估清数量：0 为估清（售完），大于 0 为剩余可售数量
    /// </summary>
    public partial class FrmSelloutEdit : FormBase
    {
        public delegate void TransfDelegate(Line line);

        /// <summary>
        /// 确定后回传修改了估清数量的菜品
        /// </summary>
        public event TransfDelegate TransfEvent;

        private Line _line;

        public FrmSelloutEdit(Line line)
        {
            InitializeComponent();
            this._Radius = 15;
            this._line = line;
            string gg = string.IsNullOrEmpty(line.gg) ? "" : $"({line.gg})";
            this.lblMc.Text = line.mc + gg;
            // The "0.###" format drops trailing zeros and shows up to three decimals, so 5.000
            // displays as "5" and 2.5 as "2.5".
            this.txtSl.Text = line.sl_sellout.Digit(_sl_digit).ToString("0.###");
        }

        private void FrmSelloutEdit_Shown(object sender, EventArgs e)
        {
            this.txtSl.Focus();
            this.txtSl.SelectAll();
        }

        private void txtSl_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Returning true stops Enter from also reaching the focused control.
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
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal sl;
            if (!decimal.TryParse(this.txtSl.Text.Trim(), out sl) || sl < 0)
            {
                using (Messages msg = new Messages("请输入正确的估清数量", true))
                {
                    msg.ShowDialog(this);
                }
                this.txtSl.Focus();
                return;
            }
            // The caller's Line is changed in place before the event fires, so subscribers read
            // the new sl_sellout.
            this._line.sl_sellout = sl.Digit(_sl_digit);
            this.DialogResult = DialogResult.OK;
            TransfEvent?.Invoke(this._line);
            this.Close();
        }
    }
}
