/*
 * Confirms one payment on the checkout form and, once the bill is fully paid, completes it. The
 * button handler reads the on-screen amounts, checks them against the change limit, the due amount
 * and a configured maximum, then branches on the payment type's flag_type. Depending on that type
 * it collects a card password, a multi-card split or a process dialog, then records the receipt
 * through Td_Pos_SkBLL.Update. PaymentResult consumes that result: it refreshes the received and
 * due amounts, and when the receipts reach the bill total it runs member payment, saves and
 * transfers the bill, drives display, voice, cash box and Print. On failure it or rollbackUI
 * removes receipts and gives the bill, lines and receipts fresh ids. The shared fields yingshou,
 * yishou, daishou, shishou, zhaoling, _sks, _head and _body carry state between these calls.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;
using BLL;
using Model.Enums;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // A click can arrive when the form has no window handle or is already disposed;
                // both guards stop before any modal dialog or background work is started on a form
                // that cannot host it.
                if (!IsHandleCreated)
                {
                    new Messages("请退出收款重试", false).ShowDialog();
                    return;
                }
                if (IsDisposed)
                {
                    new Messages("请退出收款重试", false).ShowDialog();
                    return;
                }
                // While hy_pay runs inside PaymentResult's background worker, _is_exec_hy_bind is
                // true, so a repeated click with a member attached is silently ignored.
                if (_is_exec_hy_bind && _member != null)
                {
                    return;
                }
                string dh_pay = string.Empty;
                string membercard = string.Empty;
                // Card balance left after this payment; stays zero unless the stored-value or
                // credit branch sets it, and is always passed on to Td_Pos_SkBLL.Update.
                decimal pay_czk_je_ye = default(decimal);
                // TryParse writes zero when the text does not parse, so an unreadable due amount
                // ends up in the "not more than zero" check below for every flag_type other than
                // 1.
                decimal.TryParse(lblYingshou.Text, out yingshou);
                decimal.TryParse(lblYishou.Text, out yishou);
                decimal.TryParse(lblDaishou.Text, out daishou);
                decimal.TryParse(txtShishou.Text, out shishou);
                decimal.TryParse(txtZhaoling.Text, out zhaoling);
                // Change over the configured limit is refused; for example with _max_zh_je at 100,
                // change of 120 stops here.
                if (zhaoling > (decimal)_max_zh_je)
                {
                    new Messages(string.Format("找零金额不能大于{0}", _max_zh_je)).ShowDialog(this);
                    return;
                }
                // Only flag_type 1 may take more than the due amount; for example due 50 and
                // entered 60 with any other flag_type is rejected.
                if (shishou > daishou && _pay.flag_type != 1)
                {
                    new Messages("非现金收款金额不能大于待收金额").ShowDialog(this);
                    return;
                }
                if (daishou <= 0 && _pay.flag_type != 1)
                {
                    new Messages("支付金额不能少于等于零").ShowDialog(this);
                    return;
                }
                decimal num;
                // When sz_max is missing or unparseable, num stays 0 and the bill-size check is
                // skipped; otherwise the sum of line je is compared against it.
                decimal.TryParse(new ParamController().GetParam("sz_max"), out num);
                if (num > 0 && _lines.Sum((Line t) => t.je) > num)
                {
                    new Messages("超过系统最大值" + string.Format("{0:N}", num)).ShowDialog(this);
                    return;
                }
                // Stored-value card branch, as its messages state; it either takes one card with a
                // password or hands a split to FrmMemberMore, depending on _use_morecardxf.
                if (_pay.flag_type == 3)
                {
                    // Unless _use_morecardxf is "1", one stored-value receipt per bill is allowed:
                    // an existing receipt whose id_pay equals _id_pay_czk blocks another.
                    if (_use_morecardxf != "1" && _sks != null && _sks.FirstOrDefault((Td_Pos_Sk t) => t.id_pay == _id_pay_czk) != null)
                    {
                        new Messages("已经使用过储值卡支付").ShowDialog(this);
                        return;
                    }
                    // No member or no balance record ends the click without a message.
                    if (_member == null || _member.je == null)
                    {
                        return;
                    }
                    // Usable balance is je_qm plus je_qm_zs; for example 80 + 20 = 100 covers a
                    // payment of 90 but not 120, and a total of zero refuses any amount.
                    if (_use_morecardxf != "1" && (shishou > _member.je.je_qm + _member.je.je_qm_zs || _member.je.je_qm + _member.je.je_qm_zs == 0))
                    {
                        new Messages("储值卡余额不足").ShowDialog(this);
                        return;
                    }
                    if (_use_morecardxf != "1")
                    {
                        if (shishou > _member.je.je_qm + _member.je.je_qm_zs || _member.je.je_qm + _member.je.je_qm_zs == 0)
                        {
                            new Messages("储值卡余额不足").ShowDialog(this);
                            return;
                        }
                        // The password from the dialog arrives through TransfEvent into
                        // _pay_pwd_czk; the dialog is shown only when isallow_freepay rejects this
                        // amount, and any result other than OK abandons the payment before
                        // anything is recorded.
                        using (FrmMemberTradePwd frmMemberTradePwd = new FrmMemberTradePwd(_member))
                        {
                            frmMemberTradePwd.TransfEvent += delegate (string str)
                            {
                                _pay_pwd_czk = str;
                            };
                            //判断当前金额是否可以免密支付
                            this.hy_isallow_freepay = frmMemberTradePwd.isallow_freepay(this.shishou);
                            if (!hy_isallow_freepay)
                            {
                                if (frmMemberTradePwd.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                        }
                        Log.Info("选择储值卡消费");
                        // Example: balance 100 and payment 90 leave 10, which goes into the
                        // Member_More entry and to Update.
                        pay_czk_je_ye = Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs - shishou);
                        // Storing _pay.id in _id_pay_czk is what lets the duplicate-card check
                        // above recognise this payment type on the next click.
                        _id_pay_czk = _pay.id;
                        membercard = _member?.baseinfo?.membercard;
                        // _member_mores accumulates the card debits for hy_pay; PaymentResult
                        // replaces it with an empty list when member payment fails.
                        _member_mores.Add(new Member_More
                        {
                            id_hy = _member.baseinfo.id,
                            membercard = _member.baseinfo.membercard,
                            pwd = _pay_pwd_czk,
                            je = shishou,
                            czkye = pay_czk_je_ye
                        });
                    }
                    else
                    {
                        // In the multi-card path a zero or negative amount just reselects the
                        // entry box so the cashier can retype.
                        if (shishou <= 0m)
                        {
                            txtShishou.SelectAll();
                            return;
                        }
                        // Each TransfEvent raise merges by id_hy: an existing member gets je added
                        // and czkye overwritten with the newest balance, otherwise the entry is
                        // appended. shishou is replaced by je_ys, so the amount recorded below is
                        // the one the dialog reports, not the typed one.
                        using (FrmMemberMore frmMemberMore = new FrmMemberMore(_member, shishou, daishou, _member_mores))
                        {
                            frmMemberMore.TransfEvent += delegate (Member_More member, decimal je_ys)
                            {
                                Member_More member_More = _member_mores.FirstOrDefault((Member_More a) => a.id_hy == member.id_hy);
                                _id_pay_czk = _pay.id;
                                shishou = je_ys;
                                if (member_More != null)
                                {
                                    member_More.je += member.je;
                                    member_More.czkye = member.czkye;
                                }
                                else
                                {
                                    _member_mores.Add(member);
                                }
                            };
                            if (frmMemberMore.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                }
                else if (_pay.flag_type == -1 || _pay.flag_type == 4 || _pay.flag_type == 5 || _pay.flag_type == 10 || _pay.flag_type == 9)
                {
                    // decimal Equals compares value, so 50.00 equals 50; any other amount is
                    // refused for these payment types.
                    if (!shishou.Equals(daishou))
                    {
                        new Messages("移动支付必须等于待收金额").ShowDialog(this);
                        return;
                    }
                    Log.Info("选择" + _pay.mc);
                    // The receipt is recorded synchronously before the dialog because Update fills
                    // dh_pay through ref, and FrmPaymentProcess needs that number.
                    new Td_Pos_SkBLL().Update(_sks, _head, _pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty);

                    Log.Info("弹出移动支付页面");
                    // The dialog reports its outcome through TransfEvent into PaymentResult and
                    // can switch the active payment type through TransfEventpaytype. That switch
                    // changes which _pay PaymentResult logs and removes on failure. The return
                    // after it skips the shared background recording below.
                    using (FrmPaymentProcess frmPaymentProcess = new FrmPaymentProcess(_list, _pay, _head, _body, _sks, dh_pay))
                    {
                        frmPaymentProcess.TransfEvent += delegate (BaseResult res)
                        {
                            // The outcome is only applied while the process dialog still has a
                            // live handle.
                            if (!frmPaymentProcess.IsHandleCreated)
                            {
                                return;
                            }
                            if (frmPaymentProcess.IsDisposed)
                            {
                                return;
                            }
                            PaymentResult(res);
                        };
                        frmPaymentProcess.TransfEventpaytype += delegate (Tb_Pay type)
                        {
                            _pay = type;
                        };
                        frmPaymentProcess.ShowDialog(this);
                    }
                    return;
                }
                else if (_pay.flag_type == 106)
                {
                    // Member credit branch, as its messages state: at most one credit receipt per
                    // bill via _id_pay_gz, and it needs a member, a member id on the bill and a
                    // hycredit record.
                    if (_sks != null && _sks.FirstOrDefault((Td_Pos_Sk t) => t.id_pay == _id_pay_gz) != null)
                    {
                        new Messages("已经使用过会员挂账").ShowDialog(this);
                        return;
                    }
                    if (_member == null || string.IsNullOrEmpty(_head.id_hy))
                    {
                        new Messages("请先选择会员再使用会员挂账").ShowDialog(this);
                        return;
                    }
                    Hycredit hycredit = _member.hycredit;
                    if (hycredit == null)
                    {
                        new Messages("该会员不允许挂账").ShowDialog(this);
                        return;
                    }
                    // Remaining credit is je_ed minus the used je_qm, with null counted as 0; for
                    // example a limit of 500 with 420 used leaves 80, so 100 is refused.
                    decimal d_gz = _member.hycredit.je_qm ?? 0m;
                    if (_member.hycredit.je_ed - d_gz < shishou)
                    {
                        new Messages($"该会员的剩余挂账额度不足，会员挂账总额度:¥{_member.hycredit.je_ed}，剩余额度:¥{_member.hycredit.je_ed - d_gz}").ShowDialog(this);
                        return;
                    }
                    using (FrmMemberTradePwd frmMemberTradePwd = new FrmMemberTradePwd(_member))
                    {
                        frmMemberTradePwd.TransfEvent += delegate (string str)
                        {
                            _pay_pwd_czk = str;
                        };
                        //判断当前金额是否可以免密支付
                        this.hy_isallow_freepay = frmMemberTradePwd.isallow_freepay(this.shishou);
                        if (!hy_isallow_freepay)
                        {
                            if (frmMemberTradePwd.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    Log.Info("选择会员挂账消费");
                    // With no balance record the remaining balance passed to Update is zero;
                    // otherwise it is the stored-value balance minus this payment.
                    pay_czk_je_ye = _member.je == null ? default(decimal) : Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs - shishou);
                    _id_pay_gz = _pay.id;
                    membercard = _member?.baseinfo?.membercard;
                }
                // Every path that did not return above reaches here: flag_type 1, the stored-value
                // card, member credit and any flag_type not matched earlier.
                Log.Info("现金收款");
                // The first delegate runs on the worker and returns Update's result; the second
                // receives it and hands it to PaymentResult. yishou comes back through ref and is
                // what PaymentResult then displays as received.
                this.DoWorkAsync(delegate
                {
                    Log.Info("添加收款数据");
                    BaseResult baseResult = new Td_Pos_SkBLL().Update(_sks, _head, _pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty);
                    if (_pay.flag_type == 1)
                    {
                        // _id_pay_cash is only set for flag_type 1, and only after the update has
                        // run.
                        _id_pay_cash = _pay.id;
                    }
                    return baseResult;
                }, delegate (BaseResult br)
                {
                    PaymentResult(br);
                }, true, 0);
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the form stays open with whatever state was reached.
                Log.Error("结账异常:" + ex.Message);
            }
        }

        /// <summary>
        /// Passing is_jz as false refreshes the amounts without entering the bill-completion path.
        /// </summary>
        private void PaymentResult(BaseResult br, bool is_jz = true)
        {
            try
            {
                if (br.Success)
                {
                    // Example: receivable 100 and yishou 60 give daishou 40, shown in both the due
                    // label and the entry box to prefill the next payment.
                    lblYishou.Text = yishou.Digit(_je_digit).ToString();
                    daishou = yingshou - yishou;
                    lblDaishou.Text = daishou.Digit(_je_digit).ToString();
                    txtShishou.Text = daishou.Digit(_je_digit).ToString();
                    Log.Info($"{_pay.mc}支付 单号:{_head.dh},总金额:{_head.je_ys}元,收款：{shishou}元,待收:{daishou}元");
                    // The bill counts as complete only when the rounded sum of receipt je equals
                    // _head.je_ys exactly; anything less goes to the partial-payment branch.
                    if (_sks.Sum((Td_Pos_Sk t) => t.je).Digit(_je_digit) == _head.je_ys && is_jz)
                    {
                        // A receipt with id_pay "-1" stops completion and asks the cashier to
                        // leave and retry.
                        if (_sks.Any((Td_Pos_Sk a) => a.id_pay == "-1"))
                        {
                            new Messages("保存收款信息失败,请退出收款界面重新操作.", false).ShowDialog();
                            return;
                        }
                        //如果正确收款，就进行会员支付处理
                        this.DoWorkAsync(delegate (BaseResult br_hy)
                        {
                            _is_exec_hy_bind = true;
                            br_hy = hy_pay();
                            _is_exec_hy_bind = false;

                            return br_hy;
                        }, delegate (BaseResult br_hy)
                        {
                            //如果支付失败，进行更新会员什么的
                            if (!br_hy.Success && !br_hy.Success && br_hy.Level != ErrorLevel.ERROR)
                            {
                                new Messages(br_hy.Message.FirstOrDefault() ?? "会员支付失败").ShowDialog();
                                _member_mores = new List<Member_More>();
                                rollbackUI(rollback_sks);
                            }
                            else
                            {
                                //如果收款金额的汇总和应收的金额是一致的情况，执行新增收款处理
                                if (_sks.Sum((Td_Pos_Sk t) => t.je).Digit(_je_digit) == _head.je_ys)
                                {
                                    // Save writes head, lines and receipts together; on failure
                                    // only the first message is logged and the form stays open.
                                    br = new SaveBillBLL().Save(_head, _body, _sks);
                                    if (!br.Success)
                                    {
                                        if (br.Message.Count > 0)
                                        {
                                            Log.Info(br.Message.FirstOrDefault());
                                        }
                                        new Messages("保存收款信息失败", false).ShowDialog();
                                        return;
                                    }
                                }
                                Log.Info("收款成功");
                                // Transfer is retried only while its first message contains "lock"
                                // and the cashier answers OK on the retry prompt; no message or
                                // any other message ends the loop with the last result in br.
                                while (!(br = new SaveBillBLL().Transfer(_head.id)).Success)
                                {
                                    if (br.Message.Count <= 0)
                                    {
                                        break;
                                    }
                                    Log.Info(br.Message.FirstOrDefault());
                                    if (!br.Message.FirstOrDefault().Contains("lock"))
                                    {
                                        break;
                                    }
                                    Messages messages = new Messages("保存收款信息失败,是否重试？", false, false, "是", "否");
                                    if (messages.ShowDialog(this) == DialogResult.OK)
                                    {
                                        Log.Info("保存零售单-重试");
                                        continue;
                                    }
                                    break;
                                }
                                if (!br.Success)
                                {
                                    // The shown error includes the bill number and the first
                                    // message, or points to the exception list when there is no
                                    // message.
                                    new Messages((!string.IsNullOrEmpty(br.Message.FirstOrDefault())) ? ("保存收款信息失败.单号[" + _head.dh + "] " + br.Message.FirstOrDefault()) : ("保存收款信息失败.单号[" + _head.dh + "]保存到异常单据中,请在[交易异常]中查看!")).ShowDialog();
                                }
                                else
                                {
                                    //如果正确的保存了，那么就执行打印的操作
                                    new Td_Pos_1BLL().BuildBillDhNumber = _head.dh;
                                    // After a successful transfer, subscribers get head, lines and
                                    // receipts, and the temporary rows keyed by _head.id are
                                    // deleted.
                                    TransfEventSks?.Invoke(_head, _body, _sks);
                                    new Td_Pos_1tBLL().DeletePos1t(_head.id);

                                    Log.Info("调用客显找零");
                                    // The customer display shows the change rounded to _je_digit,
                                    // then voice announces the bill total.
                                    new Hardware().Send(CustomerDispiayType.DisplayPayChange, zhaoling.Digit(_je_digit).ToString());

                                    Log.Info("调用语音播报");
                                    new Hardware().AsyncCall(VoiceType.Paying, _head.je_ys);

                                    // The cash box opens when the current payment type has
                                    // flag_tqx set. It also opens when a coupon with a couponId
                                    // and a member are present and the first active flag_type 6
                                    // payment type has flag_tqx. _opencash is reset before opening
                                    // so it fires once.
                                    if (_coupon != null && _coupon.couponId != null && _member != null)
                                    {
                                        Tb_Pay tb_Pay2 = new Tb_PayBLL().Get().FirstOrDefault((Tb_Pay t) => t.flag_type == 6 && t.flag_stop == 0);
                                        if (tb_Pay2 != null && Convert.ToBoolean(tb_Pay2.flag_tqx))
                                        {
                                            _opencash = true;
                                        }
                                    }
                                    if (Convert.ToBoolean(_pay.flag_tqx))
                                    {
                                        _opencash = true;
                                    }
                                    if (_opencash)
                                    {
                                        Log.Info("结账界面打开钱箱");
                                        _opencash = false;
                                        string text = new Hardware().OpenCashBox().Message.FirstOrDefault();
                                        if (!string.IsNullOrEmpty(text))
                                        {
                                            new Messages(text, false).ShowDialog();
                                        }
                                    }
                                    // Print closes the form after printing; the sellout update
                                    // runs in the background only when no table is attached.
                                    Print();
                                    if (_table == null)
                                    {
                                        this.DoWorkAsync(delegate (BaseResult br1)
                                        {
                                            tb_Shopsp_SelloutBLL.Sellout(_lines, _head.id, false);
                                            return br1;
                                        }, delegate
                                        {
                                        });
                                    }
                                }
                            }
                        }, true);
                    }
                    else
                    {
                        // A partial payment only marks the cash box for later and shows the
                        // running received total on the customer display.
                        if (Convert.ToBoolean(_pay.flag_tqx))
                        {
                            _opencash = true;
                        }
                        Log.Info($"部分收款  总金额:{_head.je_ys}元 已收金额：{_sks.Sum((Td_Pos_Sk t) => t.je).Digit(_je_digit)}元 " + ((zhaoling > 0m) ? ("找零：" + zhaoling + "元") : ""));
                        new Hardware().Send(CustomerDispiayType.DisplayPayMoney, _sks.Sum((Td_Pos_Sk t) => t.je).Digit(_je_digit).ToString());
                    }
                }
                else
                {
                    Log.Info("收款失败");
                    // Only the first receipt whose id_pay matches the current _pay is removed, and
                    // yishou is rebuilt from the rest.
                    _sks.Remove(_sks.FirstOrDefault((Td_Pos_Sk t) => t.id_pay == _pay.id));
                    yishou = _sks.Sum((Td_Pos_Sk t) => t.je);
                    // The head, every line and every remaining receipt get new Guid ids and are
                    // relinked by id_bill, so a retry saves under fresh keys; the labels are not
                    // refreshed on this path.
                    _head.id = Guid.NewGuid().ToString();
                    foreach (Td_Pos_2 item in _body)
                    {
                        item.id_bill = _head.id;
                        item.id = Guid.NewGuid().ToString();
                    }
                    foreach (Td_Pos_Sk item2 in _sks)
                    {
                        item2.id_bill = _head.id;
                        item2.id = Guid.NewGuid().ToString();
                    }
                    if (br.Message.Count > 0)
                    {
                        new Messages(br.Message.FirstOrDefault()).ShowDialog(this);
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmPayment.PaymentResult" + ex.Message + ex.StackTrace);
            }
        }
        private void Print()
        {
            // Printing needs a live form because its completion callback closes it.
            if (!IsHandleCreated)
            {
                Log.Info("结账打印时,没有关联的句柄 IsHandleCreated");
                return;
            }
            if (IsDisposed)
            {
                Log.Info("结账打印时,控件已被释放 IsDisposed");
                return;
            }
            this.DoWorkAsync(delegate (BaseResult br)
            {
                try
                {
                    // These keys, plus the optional ones below, are what PrinterBLL reads from the
                    // table.
                    Hashtable hashtable = new Hashtable
                    {
                        {
                            "_head",
                            _head
                        },
                        {
                            "_lines",
                            _lines
                        },
                        {
                            "_sks",
                            _sks
                        }
                    };
                    if (_coupon != null)
                    {
                        hashtable.Add("_coupnname", _coupon.name);
                    }
                    if (_tz_yj != null && _tz_yj.yjzh > 0m)
                    {
                        hashtable.Add("_yjzh", _tz_yj.yjzh.Digit(_je_digit).ToString());
                    }
                    // A total quantity of zero across all lines marks the slip with a
                    // whole-bill-return title.
                    if (_lines.Sum((Line t) => t.sl) == 0m)
                    {
                        hashtable.Add("_title", "【整单退菜】");
                    }
                    // The kitchen print runs only when no table is attached and _istable is false;
                    // the checkout slip is printed in every case.
                    if (_table == null && !_istable)
                    {
                        br = new PrinterBLL().Print_Cf(hashtable);

                        Log.Info("结账时厨房打印 " + br.Message.FirstOrDefault());
                    }
                    br = new PrinterBLL().Print_Jzd(hashtable);
                    Log.Info("结账时结账单打印 " + br.Message.FirstOrDefault());
                }
                catch (Exception ex)
                {
                    Log.Error("FrmPayment.Print" + ex.Message + ex.StackTrace);
                }
                // After an exception br is returned as it stood, which may be the kitchen print
                // result or the value passed in.
                return br;
            }, delegate (BaseResult br)
            {
                Log.Info("打印 end");
                // The form closes with OK only if its handle still exists when printing ends.
                if (IsHandleCreated)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            });
        }

        /// <summary>
        /// 当出现保存数据失败的情况下的UI处理，恢复结账界面的数据，这样重新操作的情况下就可以保存了
        /// </summary>
        /// <param name="tmps"></param>
        private void rollbackUI(List<string> tmps)
        {
            //清理掉收款时新增的收款信息
            foreach (string item2 in tmps)
            {
                // For each pay id in tmps the first matching receipt is removed; when none
                // matches, FirstOrDefault gives null and List.Remove(null) simply returns false.
                _sks.Remove(_sks.FirstOrDefault((Td_Pos_Sk t) => t.id_pay == item2));
            }
            //对于收款时修改的单头重新更新，避免数据库中已经修改了的情况
            this._head.id = Guid.NewGuid().ToString();
            // As in PaymentResult's failure path, lines and remaining receipts get new ids tied to
            // the new head id.
            foreach (Td_Pos_2 item3 in _body)
            {
                item3.id_bill = _head.id;
                item3.id = Guid.NewGuid().ToString();
            }
            foreach (Td_Pos_Sk item4 in _sks)
            {
                item4.id_bill = _head.id;
                item4.id = Guid.NewGuid().ToString();
            }
            //对于收款时处理的已收款金额和待处理金额进行重新的处理，保证一切都像没操作处理。
            if (_sks.Count > 0)
            {
                yishou = _sks.Sum((Td_Pos_Sk a) => a.je);
            }
            else
            {
                yishou = 0m;
            }
            // Unlike the failure path in PaymentResult, the received, due and entry fields are
            // refreshed here, so the next payment starts from the restored due amount.
            lblYishou.Text = yishou.Digit(_je_digit).ToString();
            daishou = yingshou - yishou;
            lblDaishou.Text = daishou.Digit(_je_digit).ToString();
            txtShishou.Text = daishou.Digit(_je_digit).ToString();
        }
    }
}
