/*
 * Edits one order line's discount as a percentage. On confirm it writes the rate and recalculated
 * amounts into _line and raises TransfEvent with it. The constructor shows the current rate times
 * 100 and treats 0 or below as no discount. Enter and Escape go to confirm and cancel.
 */
using System;
using System.Windows.Forms;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 单品打折：输入折扣百分比（80 即八折），确定后通过 TransfEvent 返回该行
    /// </summary>
    public partial class FrmDiscount : FormBase
    {
        /// <summary>
        /// The line being edited; confirm writes into it and passes it to TransfEvent.
        /// </summary>
        private Line _line;

        public delegate void TransfDelegate(Line line);

        /// <summary>
        /// 数据传送事件
        /// </summary>
        public event TransfDelegate TransfEvent;

        public FrmDiscount(Line line)
        {
            InitializeComponent();
            _Radius = 15;
            _line = line;
            lblMc.Text = _line.mc;
            lblDj.Text = LangUtil.GetLanguageText("单价") + "：¥" + _line.dj.Digit(_dj_digit) + "    " + LangUtil.GetLanguageText("折扣(%)");
            // zk 0.85 shows "85"; zk 0 shows "100".
            txtValue.Text = ((_line.zk <= 0 ? 1 : _line.zk) * 100).ToString("0.####");
            txtValue.KeyPress += TextBoxKeyPress;
        }

        private void FrmDiscount_Shown(object sender, EventArgs e)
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
            // Accepts 0 < rate <= 100, where 100 means full price; invalid input is reselected so
            // the next keystroke replaces it.
            if (!decimal.TryParse(txtValue.Text.Trim(), out decimal rate) || rate <= 0 || rate > 100)
            {
                using (Messages m = new Messages("请输入0到100之间的折扣", false))
                {
                    m.ShowDialog(this);
                }
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }
            // 80 becomes 0.8.
            _line.zk = rate / 100;
            //手工打折后计价时保留该折扣
            _line.flag_zk = 1;
            // je stays the undiscounted amount so the discount can be seen against it.
            _line.je = (_line.dj * _line.sl).Digit(_je_digit);
            // The discounted unit price is rounded to _dj_digit first, then multiplied by quantity
            // and rounded to _je_digit, so rounding applies per unit. With dj 10, sl 3 and zk
            // 0.85: 8.5 × 3 = 25.5, while je is 30.
            _line.je_zk = ((_line.dj * _line.zk).Digit(_dj_digit) * _line.sl).Digit(_je_digit);
            _line.je_ys = _line.je_zk;
            FrmBase.Log.Info($"打折 {_line.mc}({_line.id_sp}) 折扣：{_line.zk}");
            TransfEvent?.Invoke(_line);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
