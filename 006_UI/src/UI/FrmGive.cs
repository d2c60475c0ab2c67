/*
 * Turns one order line into a free item by zeroing its price and amounts, then passes it back
 * through TransfEvent. The constructor only shows quantity and current amount; nothing on the line
 * changes until confirm. Enter and Escape go to confirm and cancel.
 */
using System;
using System.Windows.Forms;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 赠送：把点单行改为赠送（单价、金额为0），确定后通过 TransfEvent 返回该行
    /// </summary>
    public partial class FrmGive : FormBase
    {
        private Line _line;

        public delegate void TransfDelegate(Line line);

        /// <summary>
        /// 数据传送事件
        /// </summary>
        public event TransfDelegate TransfEvent;

        public FrmGive(Line line)
        {
            InitializeComponent();
            _Radius = 15;
            _line = line;
            lblMc.Text = _line.mc;
            // "0.######" drops trailing zeros, so 2.000 shows "2" and 1.5 shows "1.5".
            lblInfo.Text = string.Format("{0}：{1}{2}    {3}：¥{4}",
                LangUtil.GetLanguageText("数量"), _line.sl.ToString("0.######"), _line.dw,
                LangUtil.GetLanguageText("金额"), _line.je.Digit(_je_digit));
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
            //赠送菜品单价为0，改价标志使计价时不再恢复零售价
            _line.dj = 0;
            _line.flag_dj = 1;
            // All three amounts are cleared so the line adds nothing to any total, whatever
            // discount it carried before.
            _line.je = 0;
            _line.je_zk = 0;
            _line.je_ys = 0;
            // The log keeps the quantity given away.
            FrmBase.Log.Info($"赠送 {_line.mc}({_line.id_sp}) 数量：{_line.sl}");
            TransfEvent?.Invoke(_line);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
