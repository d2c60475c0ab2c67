/*
 * Looks up the result of an earlier payment or refund by sending a signed "orderquery" or
 * "refundquery" request to PublicUtil.UnifiedPayUrl and turning the JSON reply into a BaseResult.
 * Both public methods follow the same path: read the caller's Hashtable, map the numeric pay type
 * to the text code the gateway expects, and fill a missing merchant or shop id from the rows
 * GetPayConfig returns. They then build the parameter dictionary, sign it with
 * PublicUtil.UnifiedPayKey, post it, log the request and reply to BaseBLL.PayLog, and classify the
 * reply by its state, trade_state and code. Where the config fallback runs, the caller's Hashtable
 * is rewritten in place.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// 执行二维条码支付主要逻辑
    /// </summary>
    /// <remarks>
    /// 执行二维条码支付主要逻辑
    /// </remarks>
    public class PaymentBLL : BasePayBLL
    {
        /// <summary>
        /// 支付查询
        /// </summary>
        /// <param name="ht">请求参数组装的哈希表</param>
        /// <returns>返回BaseResult对象</returns>
        public BaseResult QueryPayResult(Hashtable ht)
        {
            // Success starts true and is set to false only by a config lookup that finds nothing
            // or by a reply that is not fully successful, so a query that gets past both is
            // reported as successful.
            BaseResult result = new BaseResult() { Success = true };
            // Precondition: ht must hold mch_id, pay_type and bm_shop, though their values may be
            // empty. The Hashtable indexer gives null for a missing key, so ToString here would
            // throw NullReferenceException.
            string mch_id = ht["mch_id"].ToString();
            string pay_type = ht["pay_type"].ToString();
            // out_trade_no and transaction_id are optional; an absent key leaves the empty string,
            // which later means "not supplied" when the lookup key is chosen.
            string out_trade_no = "";
            if (ht.ContainsKey("out_trade_no"))
            {
                out_trade_no = ht["out_trade_no"].ToString();
            }
            string transaction_id = "";
            if (ht.ContainsKey("transaction_id"))
            {
                transaction_id = ht["transaction_id"].ToString();
            }
            // bm_shop is the caller's shop id. It is kept in a local so it can still serve as the
            // fallback shop after the key is removed from ht.
            string bm_shop= ht["bm_shop"].ToString();
            // The numeric pay type is replaced by the text code that is sent as paytype, for
            // example "5" becomes "WECHAT". Any other value, such as "3" or "9", is sent
            // unchanged.
            if (pay_type == "10")
            {
                pay_type = "UNIONPAY";
            }
            else if (pay_type == "4")
            {
                pay_type = "ALIPAY";
            }
            else if (pay_type == "5")
            {
                pay_type = "WECHAT";
            }
            else if (pay_type == "66")
            {
                pay_type = "ECNY";
            }
            else if (pay_type == "12")
            {
                pay_type = "JDPAY";
            }
            // The config fallback runs when either id is empty, even if the other was supplied.
            // For example, mch_id "M1" with bm_shop "" and pay type 5 still replaces mch_id with
            // the configured child merchant id.
            if (mch_id == ""||bm_shop=="")
            {
                // bm_shop is removed first so that each case below can re-add it with
                // Hashtable.Add, which throws ArgumentException on a key that already exists.
                if (ht.ContainsKey("bm_shop"))
                {
                    ht.Remove("bm_shop");
                }
                // Each case below picks rows from this list by flag_type, which matches the
                // numeric pay type, and by parmcode. Rows whose parmvalue is null or empty are
                // skipped.
                List<Tb_Pay_Config> PayConfigList = GetPayConfig();
                // The switch reads the original numeric code from ht because the local pay_type
                // was already rewritten to its text form above.
                switch (ht["pay_type"].ToString())
                {
                    // Pay type 3 takes no config values. mch_id stays as given, and bm_shop is
                    // left removed from ht, so op_shop_id falls back to the local bm_shop.
                    case "3":
                        break;
                    case "10"://云闪付
                        // FirstOrDefault takes the first matching row with a non-empty value. The
                        // null-conditional gives null when no row matches, which the next check
                        // turns into an error result.
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        // The method stops here with Success false and a message asking the
                        // merchant to configure the sub-merchant id or use another payment. No
                        // request is sent.
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add("商家未设置云闪付子商户号，请使用其他支付");
                            BaseBLL.PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        // The old mch_id is removed before the new one is added because
                        // Hashtable.Add rejects a duplicate key. This leaves the configured id in
                        // ht for the caller as well.
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        // The shop id is optional in config. If a non-empty store row exists it
                        // overrides the caller's bm_shop; otherwise the original local value is
                        // put back.
                        var store_id = PayConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id != null)
                        {
                            ht.Add("bm_shop", store_id.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        // Hashtable.Add throws if ht already contains mc_shop, so callers that
                        // reach this fallback must not supply that key.
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "4"://支付宝
                        // The same lookup pattern as the previous case is used with flag_type 4,
                        // taking the merchant id from pay_alipay_partner and the shop from
                        // pay_alipay_store_id.
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_partner" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add(string.Format("商家未设置支付宝商户身份编号，请使用其他支付"));
                            BaseBLL.PayLog.Info("     "+result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_two = PayConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_two != null)
                        {
                            ht.Add("bm_shop", store_id_two.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "5"://微信
                        // For pay type 5 the merchant id comes from the pay_wx_mch_id_child row
                        // rather than from a parent merchant row.
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add(string.Format("商家未设置微信支付子商户号，请使用其他支付"));
                            BaseBLL.PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_three = PayConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_three != null)
                        {
                            ht.Add("bm_shop", store_id_three.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "66"://数字人民币
                        // For pay type 66 both ids come from the pay_ecny_* rows. The gateway
                        // receives paytype "ECNY" from the mapping above.
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_mch_id" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add("商家未设置数字人民币子商户号，请使用其他支付");
                            BaseBLL.PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_four = PayConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_four != null)
                        {
                            ht.Add("bm_shop", store_id_four.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "12"://京东金融
                        // For pay type 12 the ids come from the pay_jd_* rows, and paytype is sent
                        // as "JDPAY".
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_mch_id" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add(string.Format("商家未设置京东商户身份编号，请使用其他支付"));
                            BaseBLL.PayLog.Info("     "+result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_five = PayConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_five != null)
                        {
                            ht.Add("bm_shop", store_id_five.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "9"://翼支付
                        // Pay type 9 has no text mapping above, so the request carries paytype "9"
                        // alongside the merchant id read here.
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 9 && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add(string.Format("商家未设置翼商户身份编号，请使用其他支付"));
                            BaseBLL.PayLog.Info("     "+result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_six = PayConfigList.FirstOrDefault(d => d.flag_type == 9 && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_six != null)
                        {
                            ht.Add("bm_shop", store_id_six.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    default:
                        break;
                }
            }

            // The gateway parameters are built from the possibly replaced mch_id. op_shop_id uses
            // ht's bm_shop when present, else the original local value. For example, pay type 3
            // with an empty mch_id sends op_shop_id equal to the caller's bm_shop and mch_id "".
            Dictionary<string, string> paramsDic = new Dictionary<string, string>
            {
                { "method","orderquery" },
                { "agent_id", PublicUtil.AgentID },
                { "version",VersionUtil.APIVERSION },
                { "mch_id",mch_id },
                { "paytype",pay_type },
                { "op_shop_id",ht["bm_shop"]?.ToString() ?? bm_shop },
                { "pid","evmetix" }
            };
            // Only one lookup key is sent. transaction_id wins when both are given. If neither is
            // given, the query goes out with no order key at all.
            if(transaction_id!="")
            {
                paramsDic.Add("transaction_id", transaction_id);
            }
            else if(out_trade_no!="")
            {
                paramsDic.Add("out_trade_no", out_trade_no);
            }
            // The signature is computed over every parameter already in the dictionary, so it must
            // be created after all other keys are added and before "sign" itself is added.
            var sign = SignUtil.SignRequestNew(paramsDic, PublicUtil.UnifiedPayKey);
            paramsDic.Add("sign", sign);
            // The logged line is the full query string, including the sign, so the exact request
            // can be reproduced from the pay log.
            BaseBLL.PayLog.Info("     支付查询请求报文："+PublicUtil.UnifiedPayUrl+"?"+ HttpUtil.BuildQuery(paramsDic, false));
            // The post uses a timeout argument of 10000, while the refund query uses 60000.
            string strResult = HttpUtil.Post(PublicUtil.UnifiedPayUrl, paramsDic, 10000,false);
            BaseBLL.PayLog.Info("     支付查询返回报文："+strResult);
            // If the reply deserializes to null, an empty PayResultQuery is used instead. Its null
            // fields then fail the success test below rather than causing a null dereference
            // there.
            PayResultQuery payResultQuery = JsonConvert.DeserializeObject<PayResultQuery>(strResult) ?? new PayResultQuery();
            // Success requires all three fields at once: state "SUCCESS", trade_state "SUCCESS"
            // and code "10000". For example, state SUCCESS with trade_state PROCESSING is treated
            // as a failure.
            if (payResultQuery.state != "SUCCESS"||payResultQuery.trade_state!="SUCCESS" || payResultQuery.code!="10000")
            {
                result.Success = false;
                // PROCESSING means the payment is still under way. The gateway message is reported
                // with an order-status prefix so the caller can query again later.
                if (payResultQuery.trade_state == "PROCESSING")//支付中
                {
                    result.Message.Add(string.Format("订单状态：" + payResultQuery.msg));
                }
                else if(payResultQuery.trade_state == "NEED_QUERY")//待查询
                {
                    // With NEED_QUERY, a message containing ORDERNOTEXIST returns at once with
                    // Data left unset. Any other NEED_QUERY message falls through and still
                    // attaches the reply.
                    if (!payResultQuery.msg.Contains("ORDERNOTEXIST"))//订单不存在
                    {
                        result.Message.Add( string.Format("订单状态：" + payResultQuery.msg));
                    }
                    else
                    {
                        result.Message.Add(payResultQuery.msg);
                        return result;
                    }
                }
                else if (payResultQuery.trade_state == "FAIL"||payResultQuery.state== "FAIL")
                {
                    // An explicit FAIL in either trade_state or state passes the gateway message
                    // through as is. string.Format with no arguments only returns the text, and it
                    // would throw FormatException if msg held unmatched braces.
                    result.Message.Add(string.Format(payResultQuery.msg));
                }
                else
                {
                    // Every other non-success combination, including the empty object from an
                    // unparsable reply, is reported with a payment-result-abnormal prefix.
                    result.Message.Add(string.Format("支付结果异常："+ payResultQuery.msg));
                }
            }
            // The parsed reply is attached on success and on most failures, so callers can inspect
            // trade_state themselves rather than relying on Message alone.
            result.Data = payResultQuery;
            return result;
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="ht">请求参数组装的哈希表</param>
        /// <returns>返回BaseResult对象</returns>
        public BaseResult QueryRefundResult(Hashtable ht)
        {
            // The refund query follows the same flow as the payment query. Its differences are
            // that out_refund_no is the lookup key, the method is "refundquery", the timeout
            // argument is 60000 and the switch has no case for pay types 3 or 9.
            BaseResult result = new BaseResult() { Success = true };
            string mch_id = ht["mch_id"].ToString();
            string pay_type = ht["pay_type"].ToString();
            // out_refund_no is required here, unlike the optional payment keys: a missing key
            // makes ToString throw.
            string out_refund_no = ht["out_refund_no"].ToString();
            string bm_shop = ht["bm_shop"].ToString();
            if (pay_type == "10")
            {
                pay_type = "UNIONPAY";
            }
            else if (pay_type == "4")
            {
                pay_type = "ALIPAY";
            }
            else if (pay_type == "5")
            {
                pay_type = "WECHAT";
            }
            else if (pay_type == "66")
            {
                pay_type = "ECNY";
            }
            else if (pay_type == "12")
            {
                pay_type = "JDPAY";
            }
            // Either id being empty triggers the config fallback, which overwrites mch_id and may
            // replace bm_shop.
            if (mch_id == "" || bm_shop == "")
            {
                if (ht.ContainsKey("bm_shop"))
                {
                    ht.Remove("bm_shop");
                }

                List<Tb_Pay_Config> PayConfigList = GetPayConfig();
                // Pay types 3 and 9 go to default here. bm_shop then stays removed from ht, and
                // op_shop_id later falls back to the local value.
                switch (ht["pay_type"].ToString())
                {
                    case "10"://云闪付
                        // This lookup matches the payment query: the first non-empty
                        // pay_union_mch_id row, or an error result if none exists.
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add("商家未设置云闪付子商户号，请使用其他支付");
                            BaseBLL.PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        // ht is updated in place so the caller sees the mch_id that was actually
                        // sent.
                        ht.Add("mch_id", mch_id);
                        var store_id = PayConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id != null)
                        {
                            ht.Add("bm_shop", store_id.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        // As in the payment query, this Add throws if the caller already supplied
                        // mc_shop.
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "4"://支付宝
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_partner" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add(string.Format("商家未设置支付宝商户身份编号，请使用其他支付"));
                            BaseBLL.PayLog.Info("     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_two = PayConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_two != null)
                        {
                            ht.Add("bm_shop", store_id_two.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "5"://微信
                        // The child merchant id row is used for pay type 5, the same as in the
                        // payment query.
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add(string.Format("商家未设置微信支付子商户号，请使用其他支付"));
                            BaseBLL.PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_three = PayConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_three != null)
                        {
                            ht.Add("bm_shop", store_id_three.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "66"://数字人民币
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_mch_id" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add("商家未设置数字人民币子商户号，请使用其他支付");
                            BaseBLL.PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_four = PayConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_four != null)
                        {
                            ht.Add("bm_shop", store_id_four.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "12"://京东金融
                        mch_id = PayConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_mch_id" && !string.IsNullOrEmpty(d.parmvalue))?.parmvalue;
                        if (mch_id == null)
                        {
                            result.Success = false;
                            result.Message.Add(string.Format("商家未设置京东商户身份编号，请使用其他支付"));
                            BaseBLL.PayLog.Info("     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        if (ht.ContainsKey("mch_id"))
                        {
                            ht.Remove("mch_id");
                        }
                        ht.Add("mch_id", mch_id);
                        var store_id_five = PayConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (store_id_five != null)
                        {
                            ht.Add("bm_shop", store_id_five.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", bm_shop);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    default:
                        break;
                }
            }

            // out_refund_no is always included, so the request never lacks a lookup key, unlike
            // the payment query when neither of its keys is given.
            Dictionary<string, string> paramsDic = new Dictionary<string, string>
            {
                {"method","refundquery" },
                { "agent_id", PublicUtil.AgentID },
                { "version",VersionUtil.APIVERSION },
                { "mch_id",mch_id },
                { "paytype",pay_type },
                { "out_refund_no",out_refund_no },
                { "op_shop_id", ht["bm_shop"]?.ToString() ?? bm_shop },
                { "pid","evmetix" }
            };
            // The signature covers every entry added above, so "sign" must be added last.
            var sign = SignUtil.SignRequestNew(paramsDic, PublicUtil.UnifiedPayKey);
            paramsDic.Add("sign", sign);
            BaseBLL.PayLog.Info("     退款查询请求报文："+PublicUtil.UnifiedPayUrl+"?"+ HttpUtil.BuildQuery(paramsDic, false));
            // The longer timeout argument of 60000 allows the gateway more time for a refund
            // lookup.
            string strResult = HttpUtil.Post(PublicUtil.UnifiedPayUrl, paramsDic, 60000, false);
            BaseBLL.PayLog.Info("     退款查询返回报文：" + strResult);
            PayResultQuery payResultQuery = JsonConvert.DeserializeObject<PayResultQuery>(strResult) ?? new PayResultQuery();
            // A refund counts as successful under the same three-field test as a payment: state
            // "SUCCESS", trade_state "SUCCESS" and code "10000".
            if (payResultQuery.state != "SUCCESS" || payResultQuery.trade_state != "SUCCESS" || payResultQuery.code != "10000")
            {
                result.Success = false;
                if (payResultQuery.trade_state == "PROCESSING")//支付中
                {
                    result.Message.Add(string.Format("订单状态："+payResultQuery.msg));
                }
                else if (payResultQuery.trade_state == "NEED_QUERY")//待查询
                {
                    // As in the payment query, an ORDERNOTEXIST message ends the call early
                    // without attaching the reply as Data.
                    if (!payResultQuery.msg.Contains("ORDERNOTEXIST"))//订单不存在
                    {
                        result.Message.Add(string.Format("订单状态："+payResultQuery.msg));
                    }
                    else
                    {
                        result.Message.Add(payResultQuery.msg);
                        return result;
                    }
                }
                else if (payResultQuery.trade_state == "FAIL"||payResultQuery.state== "FAIL")
                {
                    result.Message.Add( string.Format(payResultQuery.msg));
                }
                else
                {
                    // When msg is null, such as after an empty or unparsable reply that produced a
                    // blank object, a fixed text saying the remote server could not be reached is
                    // reported instead.
                    string remark = payResultQuery.msg == null ? "无法连接到远程服务器" : payResultQuery.msg;
                    result.Message.Add(string.Format("支付结果异常："+remark));
                }
            }
            // Data carries the parsed reply whether or not the refund succeeded, except after the
            // ORDERNOTEXIST return above.
            result.Data = payResultQuery;
            return result;
        }
    }
}
