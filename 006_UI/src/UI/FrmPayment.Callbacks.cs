/*
 * Handles the payment form's event handlers and dialog callbacks: paging the dish list, changing
 * the plate number, showing a member's balance and points, reacting to refreshed member data, and
 * results from the deposit, voucher, on-account and scan-payment dialogs. All of these share the
 * form's state, such as _pay, _sks, _head, _member, daishou, shishou and yishou. Small callbacks
 * store values like _pay_pwd_czk, _tz_yj or _pay, which later payment steps read, so they must run
 * before those steps. Receipt lines are written through Td_Pos_SkBLL().Update, and the outcome is
 * passed to PaymentResult.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using UI.Properties;
using System.Drawing;
using Utility;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        #region 菜品列表操作
        /// <summary>
        /// Goes back one page. With _bodysize 6 and _bodyindex 2, the index becomes 1 and items 6
        /// to 11 of result are shown.
        /// </summary>
        private void bt_down_Click(object o, EventArgs e)
        {
            if (_bodyindex < 1) { return; }//已经是最前面的一页
            _bodyindex--;
            // FillBody receives both the full result list and the current page slice.
            FillBody(flpLine, result, result.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
        }
        private void bt_up_Click(object o, EventArgs e)
        {
            // Page count by ceiling division. With 13 items and a page size of 6, (13 + 5) / 6 = 3
            // pages, so the last index is 2.
            int maxcount = (result.Count + _bodysize - 1) / _bodysize;
            if (_bodyindex == maxcount - 1) { return; }//已经是最后面的一页
            _bodyindex++;
            FillBody(flpLine, result, result.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
        }
        #endregion
        private void lblPaihao_Click(object _o, EventArgs _e)
        {
            // The dialog opens with the current plate number and _flag_type.
            using (FrmPaihao frm = new FrmPaihao(_paihao, _flag_type, true))
            {
                // Runs when the dialog raises TransfEvent. r is the new plate number and t is not
                // used.
                frm.TransfEvent += (r, t) =>
                {
                    _paihao = r;
                    lblPAIHAO.Text = LangUtil.GetLanguageText("牌号") + "：" + _paihao;
                    // Only the first open FrmViceScreen is refilled, so the second screen shows
                    // the new number.
                    foreach (Form item in Application.OpenForms)
                    {
                        if (item is FrmViceScreen)
                        {
                            // The number is stored on the first entry of _lines before that screen
                            // is refilled.
                            _lines.FirstOrDefault().paihao = _paihao;
                            (item as FrmViceScreen).Fill(_lines);
                            break;
                        }

                    }
                    // Lets subscribers of TransfEvent_Paihao know the plate number changed.
                    TransfEvent_Paihao?.Invoke(_paihao);
                };
                frm.ShowDialog(this);
            }
        }

        #region 绑定会员
        /// <summary>
        /// Fills the member balance and points labels. When online with a positive balance, it
        /// selects the stored-value card pay type (flag_type 3) and prefills the paid amount with
        /// the smaller of balance and amount due. It then auto-selects the first coupon. The br
        /// argument is not read, and any exception is only logged.
        /// </summary>
        private void BindMember(BaseResult br)
        {
            try
            {
                if (_member != null)
                {
                    #region 查询积分抵现的值
                    JfdxQuery();
                    #endregion
                    if (!SystemUtil.ConnectedInternet)
                    {
                        memberYe.Text = LangUtil.GetLanguageText("未联网");
                        memberJf.Text = LangUtil.GetLanguageText("未联网");
                    }
                    else
                    {
                        // The balance is the sum of je_qm and je_qm_zs, rounded to _je_digit. If
                        // either part is null the sum is null, and the later je > 0 checks fail.
                        decimal? je = (_member?.je?.je_qm + _member?.je?.je_qm_zs).Digit(_je_digit);
                        memberYe.Text = je.ToString();
                        memberJf.Text = _member?.jf?.jf_qm.Digit(_je_digit).ToString();
                        Label lblCZK = PNLPAYTYPE.Controls.Find<Label>(true).FirstOrDefault(t =>
                          {
                              return t.Tag is Tb_Pay && (t.Tag as Tb_Pay).flag_type == 3;
                          });
                        if (lblCZK != null && je > 0)
                        {
                            var onpayBack = lblCZK.Parent as XPanel;
                            if (onpayBack != null)
                            {
                                // The currently selected pay-type panel is found only by its
                                // highlight colour (85,155,225).
                                var backObj = PNLPAYTYPE.Controls.Find<XPanel>(false).FirstOrDefault(a => a._BackColor == Color.FromArgb(85, 155, 225));
                                if (backObj != null)
                                {
                                    // Un-highlights the previous selection: blue text, white
                                    // panel, normal icon.
                                    BindControls(false, true, false);
                                    var payObj = backObj.Controls.Find<Label>(false).FirstOrDefault();
                                    payObj.ForeColor = Color.FromArgb(85, 155, 225);
                                    backObj._BackColor = Color.White;
                                    Tb_Pay backPay = payObj.Tag as Tb_Pay;
                                    if (backPay != null)
                                    {
                                        payObj.Image = backPay.icon;
                                        payObj.Refresh();
                                    }
                                }
                                // Highlights the card pay type and makes it the current _pay.
                                lblCZK.ForeColor = Color.White;
                                onpayBack._BackColor = Color.FromArgb(85, 155, 225);
                                Tb_Pay pay = lblCZK.Tag as Tb_Pay;
                                if (pay != null)
                                {
                                    lblCZK.Image = pay.icon_on;
                                    _pay = pay;
                                }
                                lblZFLXNAME.Text = _pay.mc;
                                textback.BackgroundImage = Resources.pay_text_type;
                                txtShishou.Width = textback.Width - lblZFLXNAME.Width - lblRMB4.Width - 25;
                                // daishou is taken from the displayed due amount. If parsing fails
                                // it becomes 0.
                                decimal.TryParse(lblDaishou.Text, out daishou);
                                txtShishou.Text = daishou.Digit(_je_digit).ToString();
                                if (_pay.flag_type == 3 && _member != null && _member.je != null)
                                {
                                    // Caps the amount at the balance. With a balance of 30 and 50
                                    // due, 30 is entered and shishou becomes 30.
                                    if (je < daishou)
                                    {
                                        txtShishou.Text = je.Digit(_je_digit).ToString();
                                        decimal.TryParse(txtShishou.Text, out shishou);
                                    }
                                }
                            }
                        }
                        else if (je > 0)
                        {
                            //自动选中会员卡支付方式
                            _pay = _list.FirstOrDefault(a =>
                            {
                                return a.flag_type == 3;
                            });
                            // No card label was found on the panel, so the card pay type is taken
                            // from _list and the pay-type area is rebuilt.
                            BindPayType(false, true);
                        }
                    }
                }
                #region 自动选中优惠券
                // Only the first coupon is selected automatically. Without coupons, the "no more
                // coupons" image is shown.
                if (_coupons?.FirstOrDefault() != null)
                {
                    SetSelectedCoupon((_coupons).FirstOrDefault(), false);
                }
                else
                {
                    couponBack.BackgroundImage = Resources.coupon_not_more;
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("FrmPayment.BindMember" + ex.Message + ex.StackTrace);
            }
        }
        private BaseResult ReadMember(BaseResult br)
        {
            // The incoming br is replaced by the service result. _member.baseinfo must be set.
            br = new MemberBLL().GetMemberById(_member.baseinfo.id);
            return br;
        }
        private void ReadMemberCallBack(BaseResult br)
        {
            // On failure nothing on the form is updated.
            if (br.Success)
            {
                Member member = br.Data as Member;
                _member.je = member.je;
                _member.jf = member.jf;
                List<Td_Pos_Sk> skczks = _sks.Where(t => t.id_pay == _id_pay_czk).ToList();
                bool qtzf = _sks.Any(t => t.id_pay != _id_pay_czk);
                // Offers to charge the card again only when every recorded receipt is a card
                // payment.
                if (skczks != null && skczks.Count > 0 && !qtzf)
                {
                    decimal? je_use = (_member.je.je_qm + _member.je.je_qm_zs);
                    decimal? money = skczks.Sum(a => a.je);
                    // Only asked when the fresh balance is larger than the card total already
                    // recorded.
                    if (je_use > money)
                    {
                        using (Messages msg = new Messages("是否继续使用会员卡余额进行支付", false, false, "是", "否"))
                        {
                            if (msg.ShowDialog(this) == DialogResult.OK)
                            {
                                // Removes the first card receipt so it can be re-recorded with the
                                // new amount.
                                _sks.Remove(skczks.FirstOrDefault());
                                BindControls(false, false, false);
                                shishou = 0;
                                // Charges the smaller of balance and due amount. A balance of 80
                                // with 50 due gives shishou 50; a balance of 30 gives 30.
                                if (je_use > daishou)
                                {
                                    shishou = daishou;
                                }
                                else
                                {
                                    shishou = Convert.ToDecimal(je_use);
                                }
                                string msg2 = string.Empty;
                                // Balance left after this charge, for example 80 - 50 = 30, is
                                // passed to Update.
                                decimal shyue = Convert.ToDecimal((_member.je.je_qm + _member.je.je_qm_zs) - shishou);
                                string cardId = _member?.baseinfo?.membercard;
                                br = new Td_Pos_SkBLL().Update(_sks, _head, _pay, shishou, ref msg2, ref yishou, shyue, cardId, string.Empty, string.Empty, "");
                                PaymentResult(br, true);
                            }
                        }
                    }
                }
                #region 如果修改了支付方式，重新计算会员卡的余额
                // Refreshes the entered amount from the new balance when the card is still the
                // chosen pay type.
                if (_pay.flag_type == 3 && _member != null && _member.je != null)
                {
                    var shyue = _member.je.je_qm + _member.je.je_qm_zs;
                    // If the balance is null, the comparison is false and the full due amount is
                    // shown.
                    if (shyue < daishou)
                    {
                        txtShishou.Text = shyue.Digit(_je_digit).ToString();
                        decimal.TryParse(txtShishou.Text, out shishou);
                    }
                    else
                    {
                        txtShishou.Text = string.Format("{0}", daishou.Digit(_je_digit));
                    }

                }
                #endregion
                BindMember();
            }
        }
        #endregion

        #region 押金
        /// <summary>
        /// Matches card receipts; yklist below matches all other receipts.
        /// </summary>
        private bool ykelist(Td_Pos_Sk t)
        {
            return t.id_pay == _id_pay_czk;
        }
        private bool yklist(Td_Pos_Sk t)
        {
            return t.id_pay != _id_pay_czk;
        }
        /// <summary>
        /// Matches receipts made with the deposit pay type.
        /// </summary>
        private bool yjlist(Td_Pos_Sk t)
        {
            return t.id_pay == _id_pay_yj;
        }
        /// <summary>
        /// Stores the deposit record from the deposit dialog. open_ykCallBack reads _tz_yj, so this
        /// must run first.
        /// </summary>
        private void open_ykCallBacks(Tz_Yj s)
        {
            _tz_yj = s;
        }
        private BaseResult open_ykCallBack(BaseResult br)
        {
            try
            {
                // Finds the deposit pay type (flag_type 105). If there is none, the exception is
                // logged and the original br is returned.
                Tb_Pay yjypay = new Tb_PayBLL().Get().Where(a => a.flag_type == 105).FirstOrDefault();
                _id_pay_yj = yjypay.id;
                decimal ykje = _tz_yj.je - daishou;
                string msg1 = string.Empty;
                string membercard = _member?.baseinfo?.membercard;
                Log.Info("添加收款数据");
                // In both branches the full deposit amount _tz_yj.je is recorded, even when it is
                // more than daishou.
                if (ykje > decimal.Zero)
                {
                    br = new Td_Pos_SkBLL().Update(_sks, _head, yjypay, _tz_yj.je, ref msg1, ref yishou, decimal.Zero, membercard, string.Empty, string.Empty, "");
                }
                else
                {
                    br = new Td_Pos_SkBLL().Update(_sks, _head, yjypay, _tz_yj.je, ref msg1, ref yishou, decimal.Zero, membercard, string.Empty, string.Empty, "");
                }
                // Saves the bill once all receipts add up exactly to the amount due, for example
                // 100 against je_ys 100. Otherwise br keeps the Update result.
                if (_sks.Sum(a => a.je) == _head.je_ys)
                {
                    br = new SaveBillBLL().Save(_head, _body, _sks);
                }
            }
            catch (Exception ex)
            {
                Log.Error("关闭押金页面，回调刷新绑定桌台异常" + ex.Message + ex.StackTrace);
            }
            return br;
        }

        private void open_ykPaymentCallBack(BaseResult br)
        {
            PaymentResult(br, true);
        }
        #endregion
        #region 券支付
        /// <summary>
        /// Same test as ykelist: matches receipts with the card pay id.
        /// </summary>
        private bool Quanlist(Td_Pos_Sk t)
        {
            return t.id_pay == _id_pay_czk;
        }
        private void open_quanCallBacks(string str)
        {
            _pay_pwd_czk = str;
        }
        /// <summary>
        /// Records a member card used for a voucher payment. The card pay id becomes _pay.id and
        /// shishou becomes _je.
        /// </summary>
        private void open_quanCallBack(Member_More member, decimal _je)
        {
            Member_More mm1 = _member_mores.FirstOrDefault(a => a.id_hy == member.id_hy);
            _id_pay_czk = _pay.id;
            shishou = _je;
            if (mm1 == null)
            {
                _member_mores.Add(member);
            }
            else
            {
                // Repeated use of the same member adds up the amounts, so 20 then 15 gives 35,
                // while czkye keeps the latest balance.
                mm1.je += member.je;
                mm1.czkye = member.czkye;
            }
        }
        #endregion
        #region 挂账
        /// <summary>
        /// Overloaded by argument type: this one sets the pay type, the string overload below
        /// stores the password.
        /// </summary>
        private void open_gzCallBacks(Tb_Pay type)
        {
            _pay = type;
        }
        private bool Gzlist(Td_Pos_Sk t)
        {
            return t.id_pay == _id_pay_gz;
        }

        private void open_gzCallBacks(string str)
        {
            _pay_pwd_czk = str;
        }

        private void open_gzCallBack(BaseResult br)
        {
            PaymentResult(br, true);
        }

        #endregion
        #region 天翼支付
        private void OpenSMCallBacks(string str)
        {
            // Ignores the callback if the form has no window handle yet or is already disposed.
            if (!IsHandleCreated) { return; }
            if (IsDisposed) { return; }
            // Writes the same _pay_pwd_czk field as the voucher and on-account password callbacks.
            _pay_pwd_czk = str;
        }
        #endregion
    }
}
