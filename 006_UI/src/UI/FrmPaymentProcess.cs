/*
 * Takes a customer's payment code for one payment number, charges the summed amount of the
 * matching receipt records (or the head's receivable), and polls for the outcome when the first
 * answer is not final. Enter and Escape drive the form through Pay and btnClose_Click. Query does
 * the charge and polling in its first callback; its second callback shows the outcome. _processing
 * blocks re-entry while a request runs. _finished makes sure TransfEvent gets one result, whether
 * the form ends through Finish or is closed some other way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Enums;
using Utility;

namespace UI
{
    /// <summary>
    /// 移动支付：收银员扫顾客的付款码，按收款记录（单号 dh_pay）的金额向支付网关发起付款码支付，
    /// 结果未知时按返回的查询参数轮询。“扫码支付”（flag_type -1）按付款码认出实际的支付方式（CodeTranslator），
    /// 把收款记录改成该方式并经 TransfEventpaytype 回传。付款结果（成功、失败或取消）经 TransfEvent 回传，
    /// 成功时 DialogResult.OK
    /// </summary>
    public partial class FrmPaymentProcess : FormBase
    {
        /// <summary>
        /// Subscribers get the final result: the gateway result on success, or a failed BaseResult
        /// on cancel or close.
        /// </summary>
        public delegate void TransfDelegate(BaseResult br);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Raised only in scan mode, once the payment code has been matched to a concrete, active
        /// payment method.
        /// </summary>
        public delegate void TransfDelegatePaytype(Tb_Pay pay);
        public event TransfDelegatePaytype TransfEventpaytype;

        private List<Tb_Pay> _list;
        private Tb_Pay _pay;
        private Td_Pos_1 _head;
        private List<Td_Pos_2> _body;
        private List<Td_Pos_Sk> _sks;
        private string _dh_pay;
        private decimal _je_pay;
        /// <summary>
        /// True from Pay until Query's result callback runs; while set, Enter, Escape and the close
        /// button do nothing.
        /// </summary>
        private bool _processing;
        /// <summary>
        /// Set before TransfEvent fires in Finish, so FormClosed does not report a second, failed
        /// result.
        /// </summary>
        private bool _finished;
        private bool _scan;

        /// <param name="list">收银方式</param>
        /// <param name="pay">选中的收银方式</param>
        /// <param name="head">单头（押金等没有细单的收款只有 je_ys、dh、id）</param>
        /// <param name="body">细单，可为 null</param>
        /// <param name="sks">收款记录，可为 null（金额取单头应收）</param>
        /// <param name="dh_pay">支付单号（商户订单号）</param>
        public FrmPaymentProcess(List<Tb_Pay> list, Tb_Pay pay, Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks, string dh_pay)
        {
            InitializeComponent();
            _list = list ?? new List<Tb_Pay>();
            _pay = pay;
            _head = head;
            _body = body;
            _sks = sks;
            _dh_pay = dh_pay;
            // A null pay yields false here, so only a method whose flag_type is -1 enables
            // code-based detection.
            _scan = pay?.flag_type == -1;
            List<Td_Pos_Sk> paySks = PaySks();
            // Two matching records of 30 and 20 give 50; with no matching records the head's je_ys
            // is used, so head must be non-null then.
            _je_pay = paySks.Count > 0 ? paySks.Sum(t => t.je) : head.je_ys;
            lblTitle.Text = pay?.mc;
            lblJe.Text = string.Format("{0}：¥{1}", LangUtil.GetLanguageText("支付金额"), _je_pay.Digit(_je_digit));
        }

        /// <summary>
        /// 这次支付的收款记录
        /// </summary>
        private List<Td_Pos_Sk> PaySks()
        {
            if (_sks == null)
            {
                return new List<Td_Pos_Sk>();
            }
            // Only records that carry this payment number and have flag_sk 1 count; later steps
            // rewrite id_pay and dh_pay on exactly this set.
            return _sks.Where(t => t.dh_pay == _dh_pay && t.flag_sk == 1).ToList();
        }

        private void FrmPaymentProcess_Shown(object sender, EventArgs e)
        {
            txtCode.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The form handles Enter before the focused control does, so the code in txtCode is
            // submitted from anywhere on the form.
            if (keyData == Keys.Enter)
            {
                Pay();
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
            if (_processing)
            {
                return;
            }
            Log.Info("取消移动支付 单号:" + _dh_pay);
            Finish(new BaseResult { Success = false }, DialogResult.Cancel);
        }

        private void FrmPaymentProcess_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!_finished)
            {
                _finished = true;
                // Covers closes that bypass Finish, so the caller still learns the payment did not
                // complete.
                TransfEvent?.Invoke(new BaseResult { Success = false });
            }
        }

        /// <summary>
        /// 回传结果并关闭
        /// </summary>
        private void Finish(BaseResult br, DialogResult dialogResult)
        {
            _finished = true;
            TransfEvent?.Invoke(br);
            DialogResult = dialogResult;
            Close();
        }

        /// <summary>
        /// 按付款码发起支付
        /// </summary>
        private void Pay()
        {
            if (_processing)
            {
                return;
            }
            string auth_code = txtCode.Text.Trim();
            // The box is cleared before the empty check, so a blank or whitespace scan leaves it
            // empty and ready for the next code.
            txtCode.Text = string.Empty;
            if (string.IsNullOrEmpty(auth_code))
            {
                return;
            }
            // Taken from the selected method; in scan mode it is replaced by the type decoded from
            // the code.
            PayType pay_type = (PayType)_pay.flag_type;
            if (_scan)
            {
                //扫码支付：按付款码认出实际支付方式
                pay_type = CodeTranslator.To(auth_code);
                // A method counts only if its type matches the decoded code and flag_stop is 0;
                // otherwise the user is told and nothing is charged.
                Tb_Pay realPay = _list.FirstOrDefault(t => t.flag_type == (int)pay_type && t.flag_stop == 0);
                if (realPay == null)
                {
                    using (Messages m = new Messages("未识别的付款码", false))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                // The records are retagged to the real method before the charge is sent, and the
                // caller is told through TransfEventpaytype.
                PaySks().ForEach(t => t.id_pay = realPay.id);
                _pay = realPay;
                lblTitle.Text = realPay.mc;
                TransfEventpaytype?.Invoke(realPay);
            }
            Log.Info(string.Format("开始{0}支付 单号:{1} 金额:{2}", _pay.mc, _dh_pay, _je_pay));
            _processing = true;
            lblTips.Text = LangUtil.GetLanguageText("支付中，请稍候……");
            Query(pay_type, auth_code, null);
        }

        /// <summary>
        /// 支付并查询结果；ht 不为 null 时只按 ht 查询
        /// </summary>
        private void Query(PayType pay_type, string auth_code, Hashtable queryHt)
        {
            Hashtable ht = queryHt;
            this.DoWorkAsync(br =>
            {
                try
                {
                    // A non-null ht means this is a resumed query: the charge is not sent again,
                    // and only polling runs.
                    if (ht == null)
                    {
                        br = new SaveBillBLL().Pay(_head, _body, _je_pay, pay_type, auth_code, _dh_pay);
                        ht = br.Data as Hashtable;
                    }
                    //结果未知时主动查询
                    for (int i = 0; !br.Success && ht != null && i < 5; i++)
                    {
                        Thread.Sleep(3500);
                        br = new PaymentBLL().QueryPayResult(ht);
                        Log.Info(string.Format("第{0}次查询支付结果 {1}", i + 1, br.Message.FirstOrDefault()));
                        PayResultQuery query = br.Data as PayResultQuery;
                        if (br.Success || (query != null && (query.trade_state == "FAIL" || query.state == "FAIL")))
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("FrmPaymentProcess.Query" + ex.Message + ex.StackTrace);
                    br.Success = false;
                    br.Message.Add("支付异常");
                }
                return br;
            }, br =>
            {
                _processing = false;
                lblTips.Text = LangUtil.GetLanguageText("请扫描顾客付款码");
                PayResultQuery query = br.Data as PayResultQuery;
                if (br.Success)
                {
                    if (query != null && !string.IsNullOrEmpty(query.transaction_id))
                    {
                        // Done just before closing, because once dh_pay is replaced these records
                        // no longer match PaySks.
                        PaySks().ForEach(t => t.dh_pay = query.transaction_id);
                    }
                    Log.Info(_pay.mc + "支付成功 单号:" + _dh_pay);
                    Finish(br, DialogResult.OK);
                    return;
                }
                bool failed = query != null && (query.trade_state == "FAIL" || query.state == "FAIL");
                // With no definite failure and query parameters still held, the user may keep
                // polling with the same ht, which sends no new charge.
                if (!failed && ht != null)
                {
                    using (Messages m = new Messages("未获取到支付结果，是否继续查询？", false, false, "是", "否"))
                    {
                        if (m.ShowDialog(this) == DialogResult.OK)
                        {
                            _processing = true;
                            lblTips.Text = LangUtil.GetLanguageText("支付中，请稍候……");
                            Query(pay_type, auth_code, ht);
                            return;
                        }
                    }
                }
                // Uses the first non-empty message, or a default one. The form stays open
                // afterwards so another code can be scanned.
                string message = br.Message.FirstOrDefault(s => !string.IsNullOrEmpty(s)) ?? "支付失败，请重新支付";
                Log.Info(_pay.mc + "支付失败 单号:" + _dh_pay + " " + message);
                using (Messages m = new Messages(message, false))
                {
                    m.ShowDialog(this);
                }
            });
        }
    }
}
