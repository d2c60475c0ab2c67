/*
 * Runs a whole scan-code payment for a bill passed as a Hashtable. It builds the collection
 * records, saves the bill, calls the payment interface and polls for the result when the outcome
 * is unknown. On success it records the payer's transaction id, transfers the bill to retail,
 * removes the temporary bill, announces, prints and marks items sold out. Every failure path sets
 * a message, shows it on the owner form through ShowMessage and returns early; later steps never
 * run after a failure.
 */
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;

namespace BLL
{
    /// <summary>
    /// 扫码支付：用顾客的付款码支付当前单据（同扫码支付界面：生成收款记录、保存单据、调用支付接口，
    /// 结果未知时主动查询），支付成功后转零售单、语音播报、打印、估清，单号放在结果的 Code 里
    /// </summary>
    public class PayScan : BaseBLL
    {
        private SaveBillBLL saveBillBLL = new SaveBillBLL();

        /// <summary>
        /// 扫码支付并打印
        /// </summary>
        /// <param name="owner">发起支付的界面（失败提示显示在它上面）</param>
        /// <param name="bill">当前单据：_head、_body、_lines、_table、auth_code（付款码）</param>
        /// <param name="member">会员</param>
        /// <param name="pay">付款码对应的支付方式</param>
        /// <param name="br">返回结果</param>
        /// <returns>成功时 Code 为单号</returns>
        public BaseResult LodopPrint(Form owner, Hashtable bill, Member member, Tb_Pay pay, BaseResult br)
        {
            // Success is reset to false up front, so each early return reports failure.
            br.Success = false;
            if (bill == null || pay == null)
            {
                br.Message.Add(bill == null ? "单据数据异常，请关闭后重新收款" : "未识别的付款码");
                ShowMessage(owner, br.Message.FirstOrDefault());
                return br;
            }
            var _head = bill["_head"] as Td_Pos_1;
            var _body = bill["_body"] as List<Td_Pos_2>;
            var _lines = bill["_lines"] as List<Line>;
            var _table = bill["_table"] as Tb_Dinnertable_Query;
            string auth_code = bill["auth_code"]?.ToString();
            var flag_type = CodeTranslator.To(auth_code);
            var _sks = new List<Td_Pos_Sk>();
            Log.Info("接收付款码 " + auth_code + " 会员:" + member?.baseinfo?.id);

            //生成收款记录并将收款记录与head绑定
            string dh_pay = string.Empty;
            // Amount due = sum over lines of je_ys + je_dabao − je_moling_zd, plus the head's
            // je_fwf. Example: lines (30 + 2 − 0.5) and (20 + 0 − 0) with a fee of 5 give 56.5.
            var _je_pay = _lines.Sum(t => t.je_ys + t.je_dabao - t.je_moling_zd) + _head.je_fwf;
            decimal _je_zl = _je_pay;
            // Fills _sks with the collection records for the whole amount and sets dh_pay. _je_zl
            // starts equal to the amount and is passed by reference.
            new Td_Pos_SkBLL().Update(_sks, _head, pay, _je_pay, ref dh_pay, ref _je_zl);

            //保存零售单
            Log.Info("开始保存单据");
            // The bill is saved before the payment call, so an unknown or failed payment still
            // leaves a saved bill.
            var r_save = saveBillBLL.Save(_head, _body, _sks);
            if (!r_save.Success)
            {
                Log.Info("单据保存失败");
                br.Message.Add("单据保存失败");
                ShowMessage(owner, br.Message.FirstOrDefault());
                return br;
            }

            //调用支付接口
            Log.Info("开始调用支付接口");
            // Up to 5 result queries by default.
            int icount = 5;
            Hashtable _ht = null;
            try
            {
                br = saveBillBLL.Pay(_head, _body, _je_pay, flag_type, auth_code, dh_pay, false);
                //保存发起支付请求的参数
                _ht = br.Data as Hashtable;
                //UPSP返回超过2s,无需循环查询
                if (br.Level == ErrorLevel.超20s)
                {
                    // With one query, the wait below is skipped, because it needs icount > 1.
                    icount = 1;
                }
                //开始主动查询支付结果
                if (!br.Success && _ht != null)
                {
                    for (int i = 1; i <= icount; i++)
                    {
                        if (icount > 1)
                        {
                            // Waits 3.5 s before each query. Only when flag_payment_use_hyid is
                            // "1" does the first query run at once. Example: 5 queries can wait up
                            // to 17.5 s.
                            if (flag_payment_use_hyid != "1" || i > 1)
                            {
                                Thread.Sleep(3500);
                            }
                        }
                        // _ht holds the parameters of the original request and identifies the
                        // payment to query.
                        var r = new PaymentBLL().QueryPayResult(_ht);
                        Log.Info(string.Format("正在第{0}次查询\r\n{1}", i, r.Message.FirstOrDefault()));
                        br = r;
                        if (br.Success)
                        {
                            break;
                        }
                        var result1 = br.Data as PayResultQuery;
                        //主动查询时候无支付结果需重新提交支付请求
                        if (i == 1 && result1?.code == "20004")
                        {
                            // Only on the first query, code "20004" resends the same payment. If
                            // the resend fails, the loop goes on querying; if it succeeds, the
                            // loop stops.
                            br = saveBillBLL.Pay(_head, _body, _je_pay, flag_type, auth_code, dh_pay, false);
                            if (!br.Success)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        //明确支付失败，停止接下来的查询
                        if (result1 != null && (result1.trade_state == "FAIL" || result1.state == "FAIL"))
                        {
                            // An explicit FAIL state stops polling early.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                Log.Info("收款失败" + ex.Message);
            }

            if (!br.Success)
            {
                var dataGet = br.Data as PayResultQuery;
                string errMessage = br.Message.FirstOrDefault();
                // Only an explicit FAIL triggers the failure beep and keeps the service message.
                if (dataGet != null && (dataGet.trade_state == "FAIL" || dataGet.state == "FAIL"))
                {
                    //蜂鸣器提示
                    new Hardware().AsyncCall(VoiceType.支付失败, 0);
                }
                else
                {
                    // An unknown outcome replaces the message with a pointer to the saved bill in
                    // the exception list.
                    errMessage = "未获取到支付结果.单号[" + _head.dh + "]已保存到异常单据中,请在[交易异常]中查看!";
                }
                if (string.IsNullOrEmpty(errMessage))
                {
                    errMessage = "支付失败，请重新支付";
                }
                Log.Info(pay.mc + "支付失败 单号:" + _head.dh + " " + errMessage);
                br.Message.Clear();
                br.Message.Add(errMessage);
                ShowMessage(owner, errMessage);
                return br;
            }

            //将支付方订单号更新到收款流水表
            if (br.Data is PayResultQuery query)
            {
                // Each collection record gets the payer's transaction_id, and the first record is
                // then saved through Update.
                Log.Info("支付成功将支付单号更新到收款表");
                foreach (var item in _sks)
                {
                    item.dh_pay = query.transaction_id;
                }
                saveBillBLL.Update(_sks.FirstOrDefault());
            }

            //将正式表数据转到零售表
            var r_transfer = saveBillBLL.Transfer(_head.id);
            if (!r_transfer.Success && r_transfer.Message.Count > 0)
            {
                Log.Info(r_transfer.Message.FirstOrDefault());
                // A message containing "lock" gets one retry after 2 s. Any other failure is not
                // retried.
                if (r_transfer.Message.FirstOrDefault().Contains("lock"))
                {
                    Thread.Sleep(2000);
                    r_transfer = saveBillBLL.Transfer(_head.id);
                }
            }
            if (!r_transfer.Success)
            {
                Log.Info("保存零售单据失败");
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("保存零售单据失败.单号[" + _head.dh + "]保存到异常单据中,请在[交易异常]中查看!");
                ShowMessage(owner, br.Message.FirstOrDefault());
                return br;
            }

            //删除零售信息临时表
            new Td_Pos_1tBLL().DeletePos1t(_head.id);
            // The bill number is stored on a new Td_Pos_1BLL instance.
            new Td_Pos_1BLL().BuildBillDhNumber = _head.dh;

            //调用语音播报
            Log.Info("调用语音播报");
            new Hardware().AsyncCall(VoiceType.支付成功, _head.je_ys);

            //打印
            var ht = new Hashtable
            {
                { "_head", _head },
                { "_lines", _lines },
                { "_sks", _sks }
            };
            var printerBLL = new PrinterBLL();
            // No dinner table means a direct sale: only then are kitchen tickets printed and items
            // marked sold out. The receipt prints in both cases.
            if (_table == null)
            {
                Log.Info("扫码结账时厨房打印 " + printerBLL.Print_Cf(ht).Message.FirstOrDefault());
            }
            Log.Info("扫码结账时结账单打印 " + printerBLL.Print_Jzd(ht).Message.FirstOrDefault());

            //估清
            if (_table == null)
            {
                new SelloutFactory().Create().Sellout(_lines, _head.id);
            }

            Log.Info("扫码支付成功 单号:" + _head.dh);
            br.Success = true;
            br.Message.Clear();
            br.Code = _head.dh;
            return br;
        }

        /// <summary>
        /// 在发起支付的界面上提示（本方法在后台线程里执行）
        /// </summary>
        private void ShowMessage(Form owner, string message)
        {
            // BeginInvoke needs a live window handle, so a missing, disposed or not-yet-shown
            // owner means no message.
            if (owner == null || owner.IsDisposed || !owner.IsHandleCreated)
            {
                return;
            }
            // BeginInvoke queues the dialog onto the owner's UI thread and returns without waiting
            // for it to close.
            owner.BeginInvoke(new Action(() =>
            {
                using (var _f = new Messages(message, true))
                    _f.ShowDialog(owner);
            }));
        }
    }
}
