/*
 * Shows the chosen deposit and refunds it on confirm. It matches the deposit's payment method in
 * the passed list and re-reads the deposit on a worker thread to get its payment number. It then
 * calls `Tz_YjBLL.BillRefund`; on success it prints a voucher with a negative amount, opens the
 * cash box if the method requires it, and closes with OK.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 押金退款（押金管理 → 退款）：退还选中的押金（Tz_YjBLL.BillRefund：/YJService/Refund，
    /// 微信、支付宝收的押金按原支付单号原路退回），成功后打印退款凭证
    /// </summary>
    public partial class FrmYjRefund : FormBase
    {
        /// <summary>
        /// The deposit being refunded, as it was listed by the caller.
        /// </summary>
        Tz_Yj_Query _yj;
        /// <summary>
        /// The payment methods; they are used to find the deposit's method and are passed on to
        /// `BillRefund`.
        /// </summary>
        List<Tb_Pay> _list;

        public FrmYjRefund(Tz_Yj_Query tz_Yj, List<Tb_Pay> list)
        {
            InitializeComponent();
            _yj = tz_Yj;
            _list = list;
        }

        private void FrmYjRefund_Load(object sender, EventArgs e)
        {
            lblDhValue.Text = _yj.dh;
            // Name and phone are joined as "name（phone）"; a null part shows as empty.
            lblNameValue.Text = _yj.kh_name + "（" + _yj.phone + "）";
            lblJeValue.Text = "¥" + _yj.je.Digit(_je_digit);
            lblPayValue.Text = _yj.paymc;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Null when the deposit's payment method is not in the list; `BillRefund` then gets a
            // null `flag_type` and the cash box is never opened.
            Tb_Pay pay = _list.FirstOrDefault(t => t.id == _yj.id_pay);
            // The refund record takes the current time and the trimmed remark; that same time is
            // printed on the voucher.
            Tz_Yj model = new Tz_Yj
            {
                id = _yj.id,
                dh = _yj.dh,
                phone = _yj.phone,
                kh_name = _yj.kh_name,
                je = _yj.je,
                id_pay = _yj.id_pay,
                bz = txtBz.Text.Trim(),
                rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            this.DoWorkAsync(br =>
            {
                Tz_YjBLL bll = new Tz_YjBLL();
                //收押金时的支付单号（原路退款用）
                string dh_pay = bll.GetItem(_yj.id)?.dh_pay ?? "";
                br = bll.BillRefund(model, pay?.flag_type, _list, dh_pay);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    Hashtable ht = new Hashtable
                    {
                        { "dh", _yj.dh },
                        { "title", "退款凭证" },
                        { "name", _yj.kh_name },
                        { "phone", _yj.phone },
                        { "je", -_yj.je.Digit(_je_digit) },
                        { "pay_type", _yj.paymc },
                        { "date", model.rq_create }
                    };
                    // The voucher is printed before the cash box and the success message, and only
                    // after the BLL reports success.
                    new PrinterBLL().Print_Yj(ht);
                    // The cash box opens only when a method was found and its `flag_tqx` converts
                    // to true.
                    if (pay != null && Convert.ToBoolean(pay.flag_tqx))
                    {
                        BaseResult box = new Hardware().OpenCashBox();
                        // A cash-box result is shown only when it carries a non-empty message; the
                        // refund counts as done either way.
                        string text = box.Message.FirstOrDefault();
                        if (!string.IsNullOrEmpty(text))
                        {
                            using (Messages messages = new Messages(text, false))
                            {
                                messages.ShowDialog(this);
                            }
                        }
                    }
                    using (Messages msg = new Messages("退款成功", true))
                    {
                        msg.ShowDialog(this);
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Uses the first non-empty message, or a generic failure text; the form stays
                    // open for another try.
                    string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                    using (Messages msg = new Messages(string.IsNullOrEmpty(s) ? "退款失败" : s, true))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }, true, 10, null, true);
        }
    }
}
