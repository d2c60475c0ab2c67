/*
 * Shows the order number, payment name, amount and payment number of a scan-code payment, and on
 * confirm runs RefundBLL.ScanCodeRefund through DoWorkAsync. The second callback receives the
 * BaseResult, sets the dialog result from Success and raises TransfEvent with it whether the
 * refund worked or not.
 */
using BLL;
using Model;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 线上退款（退货原因之后，扫码类收款）：按原支付单号原路退回（RefundBLL.ScanCodeRefund：
    /// 查支付结果、调支付网关退款、必要时查退款结果，成功后生成本地退货单），结果经 TransfEvent 交给调用方
    /// </summary>
    public partial class FrmRefundOnline : FormBase
    {
        public delegate void TransfDelegate(BaseResult result);
        /// <summary>
        /// 退款结束（成功或失败）
        /// </summary>
        public event TransfDelegate TransfEvent;

        Td_Ls_Skc _sk;
        Td_Ls_1c _order;
        Tb_Pay _pay;
        string _remark;
        string _djlx;

        public FrmRefundOnline(Td_Ls_Skc sk, Td_Ls_1c order, Tb_Pay pay, string remark, string djlx)
        {
            InitializeComponent();
            _sk = sk;
            _order = order;
            _pay = pay;
            _remark = remark;
            _djlx = djlx;
        }

        private void FrmRefundOnline_Load(object sender, EventArgs e)
        {
            lblDhValue.Text = _order?.dh;
            lblPayValue.Text = _pay?.mc;
            lblJeValue.Text = "¥" + _sk.je.Digit(_je_digit);
            lblDhPayValue.Text = _sk.dh_pay;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled first, so the refund cannot be started twice and the
            // dialog cannot be closed while it runs.
            btnConfirm.Enabled = false;
            btnClose.Enabled = false;
            this.DoWorkAsync(br =>
            {
                Log.Info(string.Format("线上退款,单号:{0} , {1} ¥{2} 支付单号:{3}", _order?.dh, _pay.mc, _sk.je, _sk.dh_pay));
                // The refund uses the order, payment line, remark, pay type flag, payment number
                // and document type captured in the constructor.
                br = new RefundBLL().ScanCodeRefund(_order, _sk, _remark, _pay.flag_type, _sk.dh_pay, _djlx);
                return br;
            }, br =>
            {
                // Failure maps to Cancel, so a caller can check either the dialog result or
                // br.Success.
                DialogResult = br.Success ? DialogResult.OK : DialogResult.Cancel;
                TransfEvent?.Invoke(br);
                Close();
            }, true, 10, "退款中...", true);
        }
    }
}
