/*
 * Edits the unit price of one order line in place, recomputes its amounts and hands the same Line
 * object back through TransfEvent. Bad or negative input keeps the dialog open, and Enter and
 * Escape map to confirm and cancel.
 */
using System;
using System.Windows.Forms;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 改价：给点单行输入新单价（也用于时价菜、零单价套餐的定价），确定后通过 TransfEvent 返回该行
    /// </summary>
    public partial class FrmPrice : FormBase
    {
        private Line _line;

        public delegate void TransfDelegate(Line line);

        /// <summary>
        /// 数据传送事件
        /// </summary>
        public event TransfDelegate TransfEvent;

        public FrmPrice(Line line)
        {
            InitializeComponent();
            _Radius = 15;
            _line = line;
            lblMc.Text = _line.mc;
            lblDj.Text = LangUtil.GetLanguageText("原价") + "：¥" + _line.dj_ls.Digit(_dj_digit);
            // The current price is shown with up to six decimals and trailing zeros dropped, so
            // 12.50 shows as 12.5.
            txtValue.Text = _line.dj.ToString("0.######");
            txtValue.KeyPress += TextBoxKeyPress;
        }

        private void FrmPrice_Shown(object sender, EventArgs e)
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
            if (!decimal.TryParse(txtValue.Text.Trim(), out decimal dj) || dj < 0)
            {
                using (Messages m = new Messages("请输入正确的单价", false))
                {
                    m.ShowDialog(this);
                }
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }
            // Zero passes the check above, so a line can be priced at 0.
            _line.dj = dj;
            //时价菜没有零售价，以输入的单价为准
            if (_line.dj_ls == 0)
            {
                _line.dj_ls = dj;
            }
            //改价后计价时保留手工单价
            _line.flag_dj = 1;
            // Amounts follow the new price: with dj 10, zk 0.8 and sl 3, je is 30, the discounted
            // unit price is 8, and je_zk and je_ys are 24.
            _line.je = (_line.dj * _line.sl).Digit(_je_digit);
            // The discounted unit price goes through Digit with _dj_digit before it is multiplied
            // by sl, and the product then goes through Digit with _je_digit.
            _line.je_zk = ((_line.dj * _line.zk).Digit(_dj_digit) * _line.sl).Digit(_je_digit);
            _line.je_ys = _line.je_zk;
            FrmBase.Log.Info($"改价 {_line.mc}({_line.id_sp}) 单价：{_line.dj}");
            TransfEvent?.Invoke(_line);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
