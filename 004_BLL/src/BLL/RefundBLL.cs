/*
 * Sends refund requests to a unified payment gateway and turns its reply into a BaseResult. Both
 * Refund overloads build a parameter dictionary, sign it with SignUtil.SignRequestNew and
 * PublicUtil.UnifiedPayKey, POST it to PublicUtil.UnifiedPayUrl, log both directions, and grant
 * success only when state, trade_state and code all match. ScanCodeRefund drives a full refund of
 * one scan payment. It asks PaymentBLL which identifier kind scanpayNo is, dispatches to the
 * BasePayBLL subclass for the pay type, and polls the refund result while the reply stays pending.
 * It calls Td_Ls_1cBLL.OrderBack only after the refund succeeds.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Utility;
using log4net;
namespace BLL
{
    public class RefundBLL : BaseBLL
    {
        /// <summary>
        /// 微信支付退款
        /// </summary>
        public BaseResult Refund(string out_trade_no, string out_refund_no, int refund_fee, int paytype)
        {
            //构造返回值
            BaseResult result = new BaseResult();
            result.Success = true;
            //读取支付配置
            List<Tb_Pay_Config> listConfig = new Tb_Pay_ConfigDAL(dbType).Get(new { id_shop });
            // Any row with flag_type 5 counts as the payment setup existing; the next check then
            // needs the pay_wx_is_use row set to exactly "1".
            if (listConfig == null || listConfig.Where(d => d.flag_type == 5).Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("没有设置微信支付类型！"));
                return result;
            }
            if (listConfig.Where(d => d.flag_type == 5 && d.parmcode == "pay_wx_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("没有启用微信支付！"));
                return result;
            }
            // The first matching row with a non-empty value is used, and its value is sent as both
            // mch_id and op_user_id.
            var sub_mch_id = listConfig.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue));
            if(sub_mch_id == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("没有设置微信支付子商户号！"));
                return result;
            }
            string mch_id = sub_mch_id.parmvalue;
            Dictionary<string, string> tmpIn = new Dictionary<string, string>();
            tmpIn.Add("method", "refund");
            tmpIn.Add("agent_id", PublicUtil.AgentID);
            tmpIn.Add("version", VersionUtil.APIVERSION);
            tmpIn.Add("pid", "YOUR_PID");
            tmpIn.Add("mch_id", mch_id);
            // Only 5 maps to WECHAT; every other paytype value is sent as ALIPAY.
            tmpIn.Add("paytype", paytype == 5 ? "WECHAT" : "ALIPAY");
            tmpIn.Add("out_trade_no", out_trade_no);
            tmpIn.Add("out_refund_no", out_refund_no);
            // total_fee and refund_fee both receive refund_fee unchanged, so the amount must
            // already be in the gateway's integer unit.
            tmpIn.Add("total_fee", refund_fee + "");
            tmpIn.Add("refund_fee", refund_fee + "");
            tmpIn.Add("op_user_id", mch_id);
            //7、签名
            string sign = SignUtil.SignRequestNew(tmpIn, PublicUtil.UnifiedPayKey);
            // The signature is computed over the dictionary before "sign" is added, so the sign
            // field is never part of its own input.
            tmpIn.Add("sign", sign);
            //发送请求
            PayLog.Info("     退款请求报文：" + PublicUtil.UnifiedPayUrl + "?" + HttpUtil.BuildQuery(tmpIn, false));
            // Timeout is 120000 ms, or two minutes.
            string respon = HttpUtil.Post(PublicUtil.UnifiedPayUrl, tmpIn, 120000, false);
            PayLog.Info("     退款返回报文：" + respon);
            // A null deserialization result is replaced with an empty PayResult so the field
            // checks below cannot dereference null.
            PayResult queryObj = JsonConvert.DeserializeObject<PayResult>(respon) ?? new PayResult();
            // All three conditions are required: state and trade_state must both be "SUCCESS" and
            // code must be "10000". Anything else fails.
            if (queryObj.state != "SUCCESS" || queryObj.trade_state != "SUCCESS" || queryObj.code != "10000")
            {
                result.Success = false;
            }
            // The gateway message is returned on both success and failure.
            result.Message.Add(queryObj.msg);
            return result;
            

        }
        /// <summary>
        /// 统一退款
        /// </summary>
        public BaseResult Refund(Hashtable ht)
        {
            //构造返回值
            BaseResult result = new BaseResult();
            result.Success = true;
            // All seven keys must be present, but only their presence is checked here, not their
            // values.
            if (!ht.ContainsKey("je_pay") || !ht.ContainsKey("je_refund") || !ht.ContainsKey("pay_type") || !ht.ContainsKey("dh") || !ht.ContainsKey("mch_id") || !ht.ContainsKey("bm_shop") || !ht.ContainsKey("out_refund_no"))
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                return result;
            }
            decimal je_pay = Convert.ToDecimal(ht["je_pay"]);
            decimal je_refund = Convert.ToDecimal(ht["je_refund"]);
            string pay_type = ht["pay_type"].ToString();
            string dh = ht["dh"].ToString();
            string out_refund_no = ht["out_refund_no"].ToString();
            string mch_id = ht["mch_id"].ToString();
            string bm_shop = ht["bm_shop"].ToString();
            // Decimal amounts become integer hundredths, for example je_pay 12.34 gives "1234".
            // Convert.ToInt32 rounds half to even, so 12.345 gives 1234.
            string total_fee = Convert.ToInt32(je_pay * 100).ToString();
            string refund_fee = Convert.ToInt32(je_refund * 100).ToString();
            Dictionary<string, string> tmpIn = new Dictionary<string, string>
            {
                {"method", "refund"},
                {"agent_id", PublicUtil.AgentID},
                {"version", VersionUtil.APIVERSION},
                {"paytype", GetPayType(pay_type)},
                {"mch_id", mch_id},
                {"out_trade_no", dh},
                {"out_refund_no", out_refund_no},
                {"total_fee", total_fee},
                {"refund_fee", refund_fee},
                {"op_user_id", mch_id},
                {"op_shop_id", bm_shop},
                {"pid", "your_pid"},
            };

            //7、签名
            string sign = SignUtil.SignRequestNew(tmpIn, PublicUtil.UnifiedPayKey);
            tmpIn.Add("sign", sign);
            //发送请求
            PayLog.Info("     退款请求报文：" + PublicUtil.UnifiedPayUrl + "?" + HttpUtil.BuildQuery(tmpIn, false));
            string respon = HttpUtil.Post(PublicUtil.UnifiedPayUrl, tmpIn, 120000, false);
            PayLog.Info("     退款返回报文：" + respon);
            PayResultQuery queryObj = JsonConvert.DeserializeObject<PayResultQuery>(respon) ?? new PayResultQuery();
            // This table holds the keys a later payment or refund query needs, and it is attached
            // to every pending or abnormal outcome.
            Hashtable data = new Hashtable
            {
                {"mch_id", mch_id}, {"pay_type", pay_type}, {"out_trade_no", dh}, {"bm_shop", bm_shop}
            };
            if (queryObj.state != "SUCCESS" || queryObj.trade_state != "SUCCESS" || queryObj.code != "10000")
            {
                result.Success = false;
                // PROCESSING is checked before the FAIL test. A pending trade_state therefore wins
                // even if state is also "FAIL".
                if (queryObj.trade_state == "PROCESSING")
                {
                    result.Message.Add(string.Format("正在处理中，需要查询订单结果："+queryObj.msg));
                    result.Data = data;
                    return result;
                }
                if (queryObj.trade_state == "NEED_QUERY")
                {
                    result.Message.Add(string.Format("需要查询订单结果：" + queryObj.msg));
                    result.Data = data;
                    return result;
                }
                // A definite failure returns without Data, so callers that poll only when Data is
                // a Hashtable will stop here.
                if (queryObj.trade_state == "FAIL" || queryObj.state == "FAIL")
                {
                    result.Message.Add(string.Format(queryObj.msg));
                    return result;
                }
                // An unrecognised state is treated as uncertain and keeps the query data, so the
                // result can still be checked later.
                result.Message.Add(string.Format("支付结果异常：" + queryObj.msg));
                result.Data = data;
                return result;
            }
            // On success Data is the parsed gateway reply, not the query table.
            result.Data = queryObj;
            return result;
        }
        /// <summary>
        /// 扫码退款
        /// </summary>
        public BaseResult ScanCodeRefund(Td_Ls_1c order, Td_Ls_Skc sk, string remark, int payType, string scanpayNo = "", string djlx ="LS020")
        {
            BaseResult result = new BaseResult
            {
                Success = true
            };
            // A GUID without hyphens gives a 32-character hex refund number, unique for each call.
            string out_refund_no = Guid.NewGuid().ToString().Replace("-", "");
            Hashtable htRefund = new Hashtable();
            // Original amount and refund amount are both sk.je, so this is always a full refund of
            // that payment line.
            htRefund.Add("je_pay", sk.je); //支付原金额
            htRefund.Add("je_refund", sk.je); //本次退款金额
            htRefund.Add("dh", scanpayNo); //商户订单号
            htRefund.Add("out_refund_no", out_refund_no);//退款单号
            // The terminal id is cut to its first 32 characters.
            htRefund.Add("op_device_id", id_lszd.Length > 32 ? id_lszd.Substring(0, 32) : id_lszd);
            Hashtable hTable = new Hashtable
            {
                {"mch_id", ""},
                {"pay_type", payType},
                {"out_trade_no", scanpayNo},
                {"bm_shop", ""}
            };
            // First treat scanpayNo as the merchant order number, and if that lookup fails, retry
            // it as the channel transaction id.
            result = new PaymentBLL().QueryPayResult(hTable);
            if (result.Success)
            {
                htRefund.Add("out_trade_no", scanpayNo);
            }
            else
            {
                hTable = new Hashtable
                {
                    {"mch_id", ""},
                    {"pay_type", payType},
                    {"transaction_id", scanpayNo},
                    {"bm_shop", ""}
                };
                result = new PaymentBLL().QueryPayResult(hTable);
                // Whether or not the second lookup succeeds, the refund is keyed by
                // transaction_id.
                if (result.Success)
                {
                    htRefund.Add("transaction_id", scanpayNo);
                }
                else
                {
                    htRefund.Add("transaction_id", scanpayNo);
                }
            }
            string type = ((PayType)payType).ToString();
            // The implementation is chosen by passing the PayType enum member name for payType to
            // ReflectUtil.Create. Any earlier query result in result is overwritten here.
            result = ReflectUtil.Create<BasePayBLL>(type, null).Refund(htRefund);
            if (!result.Success)
            {
                // A failed refund that carries a Hashtable in Data is taken as pending. Subclasses
                // such as YfPayBLL return exactly that table on PROCESSING.
                Hashtable value = result.Data as Hashtable;
                if (value != null)
                {
                    // Polls at most 5 times, sleeping 5 seconds before each try, which blocks the
                    // thread for up to 25 seconds.
                    for (int i = 1; i <= 5; i++)
                    {
                        // 休眠5秒
                        System.Threading.Thread.Sleep(5000);
                        result = new PaymentBLL().QueryRefundResult(value);
                        if (result.Success)
                        {
                            break;
                        }
                        PayResultQuery queryObj = result.Data as PayResultQuery;
                        // A missing trade_state or an explicit FAIL is final, so polling stops
                        // early with a failed result.
                        if (!result.Success && (queryObj.trade_state == null || queryObj.trade_state == "FAIL" || queryObj.state == "FAIL"))
                        {
                            break;
                        }
                    }
                }
            }
            if (result.Success)
            {
                // The sales order is reversed only after a confirmed refund. out_refund_no links
                // the reversal to the refund that was sent.
                result = new Td_Ls_1cBLL().OrderBack(order, sk, remark, payType, "", out_refund_no, djlx);
            }
            return result;
        }

        /// <summary>
        /// Maps the numeric pay-type code to the gateway's paytype name: "5" becomes WECHAT, "4"
        /// becomes ALIPAY and "9" becomes BESTPAY.
        /// </summary>
        private string GetPayType(string payType)
        {
            string result = string.Empty;
            switch (payType)
            {
                case "5":
                    result = "WECHAT";
                    break;
                case "4":
                    result = "ALIPAY";
                    break;
                case "9":
                    result = "BESTPAY";
                    break;
                // Unknown codes yield an empty string, which Refund then sends as paytype.
                default:
                    break;
            }
            return result;
        }

    }
}
