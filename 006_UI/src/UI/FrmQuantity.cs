/*
 * Asks for a new quantity or weight, shown with up to six decimals, and passes the parsed value
 * through TransfEvent before closing with OK. The caller decides what to do with the value; this
 * form only checks that the input is a number of at least zero. Enter confirms and Escape cancels.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 修改数量（点单行的数量、称重菜品的重量）：输入新数量，确定后通过 TransfEvent 返回
    /// </summary>
    public partial class FrmQuantity : FormBase
    {
        public delegate void TransfDelegate(decimal sl);

        /// <summary>
        /// 数据传送事件
        /// </summary>
        public event TransfDelegate TransfEvent;

        public FrmQuantity(decimal sl)
        {
            InitializeComponent();
            _Radius = 15;
            txtValue.Text = sl.ToString("0.######");
            txtValue.KeyPress += TextBoxKeyPress;
        }

        private void FrmQuantity_Shown(object sender, EventArgs e)
        {
            txtValue.Focus();
            txtValue.SelectAll();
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
                btnCancel_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Zero passes this check; only blank, non-numeric and negative input keep the dialog
            // open, with the text selected for retyping.
            if (!decimal.TryParse(txtValue.Text.Trim(), out decimal sl) || sl < 0)
            {
                using (Messages m = new Messages("请输入正确的数量", false))
                {
                    m.ShowDialog(this);
                }
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }
            // The event runs before DialogResult is set, so the handler's work is done while the
            // dialog is still open.
            TransfEvent?.Invoke(sl);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
