/*
 * Sends barcode payments and refunds for the current shop to a unified payment gateway and turns
 * the gateway's reply into a BaseResult. Pay and Refund are overridable entry points that by
 * default call IntegrationPayment and IntegrationRefund. Both build a parameter dictionary, append
 * a signature computed over it with the unified key, post it to the unified URL and log the
 * request and the reply. Each reply falls into one of three outcomes: success, definite failure or
 * unknown. In the unknown case Data carries a Hashtable of identifiers that the caller can use to
 * query the result later. GetPayType turns the shop's pay_type codes into the gateway's paytype
 * names for both flows.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Utility;

namespace BLL
{
    /// <summary>
    /// 支付基类：支付配置，机构统一支付、退款（签名请求支付网关）
    /// </summary>
    public class BasePayBLL : BaseBLL
    {
        /// <summary>
        /// 支付，默认走机构统一支付
        /// </summary>
        public virtual BaseResult Pay(Hashtable ht)
        {
            // Subclasses can override this to use another channel; the base version hands the
            // whole Hashtable to the gateway flow.
            return IntegrationPayment(ht);
        }

        /// <summary>
        /// 退款，默认走机构统一退款
        /// </summary>
        public virtual BaseResult Refund(Hashtable ht)
        {
            return IntegrationRefund(ht);
        }

        /// <summary>
        /// 本门店的支付配置
        /// </summary>
        public List<Tb_Pay_Config> GetPayConfig()
        {
            // Filters configuration rows by the id_shop value available on this instance, so the
            // result depends on which shop the instance serves.
            return new Tb_Pay_ConfigDAL(dbType).Get(new { id_shop });
        }

        /// <summary>
        /// 机构统一支付（付款码支付）
        /// 成功：Data为支付结果；明确失败：Data为支付结果；结果未知：Data为查询支付结果用的参数，超过20秒返回Level为超20s
        /// </summary>
        /// <param name="ht">je_pay、auth_code、pay_type、dh、json_data、op_device_id、mch_id、bm_shop、mc_shop，可有paytype</param>
        public BaseResult IntegrationPayment(Hashtable ht)
        {
            BaseResult result = new BaseResult() { Success = false };
            string pay_type = ht["pay_type"].ToString();
            // An explicit paytype in the input wins; otherwise the numeric pay_type is mapped, and
            // a code GetPayType does not list, such as "7", is sent unchanged.
            string paytype = ht.ContainsKey("paytype") ? ht["paytype"].ToString() : GetPayType(pay_type);
            string mch_id = ht["mch_id"].ToString();
            string out_trade_no = ht["dh"].ToString();
            string store_id = ht["bm_shop"].ToString();
            decimal je_pay = Convert.ToDecimal(ht["je_pay"]);
            // The gateway takes the amount in cents: je_pay 12.34 becomes total_fee "1234", and
            // Convert.ToInt32 rounds a half cent to even (1234.5 becomes 1234). An mc_shop in the
            // input overrides the shop name as body.
            Dictionary<string, string> paydic = new Dictionary<string, string>()
            {
                { "method", "micropay" },
                { PayParm.agent_id.ToString(), PublicUtil.AgentID },
                { PayParm.mch_id.ToString(), mch_id },
                { PayParm.out_trade_no.ToString(), out_trade_no },//商户订单号
                { PayParm.body.ToString(), ht.ContainsKey("mc_shop") ? ht["mc_shop"].ToString() : mc_shop }, //商品描述
                { PayParm.total_fee.ToString(), Convert.ToInt32(je_pay * 100).ToString() },
                { "auth_code", ht["auth_code"].ToString() },
                { PayParm.paytype.ToString(), paytype },
                { "version", VersionUtil.APIVERSION },//版本号
                { "goods_detail", ht.ContainsKey("json_data") ? ht["json_data"].ToString() : "" }, //商品详情
                { PayParm.op_shop_id.ToString(), store_id },
                { "op_device_id", ht.ContainsKey("op_device_id") ? ht["op_device_id"].ToString() : "" },
                { "pid", "evmetix" }
            };
            // Member identifiers are optional and are added only when present, before signing, so
            // that the signature covers them.
            if (ht.ContainsKey("member_user_code_en"))
            {
                paydic.Add("member_user_code_en", ht["member_user_code_en"].ToString());
            }
            if (ht.ContainsKey("member_openid"))
            {
                paydic.Add("member_openid", ht["member_openid"].ToString());
            }
            // The signature must be the last entry added: it is computed over the dictionary as it
            // stands, so a key added afterwards would not be covered.
            paydic.Add(PayParm.sign.ToString(), SignUtil.SignRequestNew(paydic, PublicUtil.UnifiedPayKey));

            //查询支付结果用的参数
            Hashtable query = new Hashtable()
            {
                { "mch_id", mch_id },
                { "pay_type", pay_type },
                { "out_trade_no", out_trade_no },
                { "bm_shop", store_id }
            };

            // Timing starts before the request so that the 20-second threshold below counts the
            // whole round trip, including a request that ends in an exception.
            Stopwatch watch = Stopwatch.StartNew();
            PayResultQuery payResult;
            try
            {
                PayLog.Info("     支付请求报文：" + PublicUtil.UnifiedPayUrl + "?" + HttpUtil.BuildQuery(paydic, false));
                string strResult = HttpUtil.Post(PublicUtil.UnifiedPayUrl, paydic, 60000, false);
                PayLog.Info("     支付返回报文：" + strResult);
                // A reply that deserializes to null becomes an object with unset fields. It then
                // matches neither the success test nor the failure test and ends as the unknown
                // outcome.
                payResult = Newtonsoft.Json.JsonConvert.DeserializeObject<PayResultQuery>(strResult) ?? new PayResultQuery();
            }
            catch (Exception ex)
            {
                PayLog.Error("     支付请求异常：" + ex.Message);
                result.Message.Add("支付结果确认中");
                result.Data = query;
                // A thrown request counts as unknown, not failed, because the payment may still
                // have gone through. Level tells the caller whether 20 seconds had passed (超20s)
                // or the exception came sooner (NetException).
                result.Level = watch.Elapsed.TotalSeconds >= 20 ? ErrorLevel.超20s : ErrorLevel.NetException;
                return result;
            }
            // Success needs all three fields together: state and trade_state both SUCCESS and code
            // 10000. If any one differs, the reply falls through to the checks below.
            if (payResult.state == "SUCCESS" && payResult.trade_state == "SUCCESS" && payResult.code == "10000")
            {
                result.Success = true;
                result.Message.Add(payResult.msg);
                result.Data = payResult;
                return result;
            }
            // FAIL in either field is a definite failure; Data still carries the reply so the
            // caller can show its details.
            if (payResult.trade_state == "FAIL" || payResult.state == "FAIL")
            {
                result.Message.Add(payResult.msg);
                result.Data = payResult;
                return result;
            }
            //支付中、待查询：返回查询参数
            result.Message.Add("支付结果确认中：" + payResult.msg);
            result.Data = query;
            // For the unknown outcome, Level is set only when 20 seconds passed; otherwise it
            // keeps the BaseResult default.
            if (watch.Elapsed.TotalSeconds >= 20)
            {
                result.Level = ErrorLevel.超20s;
            }
            return result;
        }

        /// <summary>
        /// 机构统一退款
        /// 成功：Data为退款结果；处理中：Data为查询退款结果用的参数
        /// </summary>
        /// <param name="ht">je_pay、je_refund、dh、out_refund_no、pay_type、mch_id、bm_shop，可有out_trade_no或transaction_id、op_device_id</param>
        public BaseResult IntegrationRefund(Hashtable ht)
        {
            BaseResult result = new BaseResult() { Success = false };
            string pay_type = ht["pay_type"].ToString();
            string mch_id = ht["mch_id"].ToString();
            string bm_shop = ht["bm_shop"].ToString();
            string dh = ht["dh"].ToString();
            string out_refund_no = ht["out_refund_no"].ToString();
            Dictionary<string, string> tmpIn = new Dictionary<string, string>()
            {
                { "method", "refund" },
                { "agent_id", PublicUtil.AgentID },
                { "version", VersionUtil.APIVERSION },
                { "paytype", GetPayType(pay_type) },
                { "mch_id", mch_id }
            };
            // transaction_id is used only when out_trade_no is absent. Otherwise the input's
            // out_trade_no identifies the original payment, or the bill number dh when that is
            // missing too.
            if (ht.ContainsKey("transaction_id") && !ht.ContainsKey("out_trade_no"))
            {
                tmpIn.Add("transaction_id", ht["transaction_id"].ToString());
            }
            else
            {
                tmpIn.Add("out_trade_no", ht.ContainsKey("out_trade_no") ? ht["out_trade_no"].ToString() : dh);
            }
            tmpIn.Add("out_refund_no", out_refund_no);
            // Both amounts are converted to cents as in the payment flow: je_pay 50 and je_refund
            // 20.5 give total_fee "5000" and refund_fee "2050".
            tmpIn.Add("total_fee", Convert.ToInt32(Convert.ToDecimal(ht["je_pay"]) * 100).ToString());
            tmpIn.Add("refund_fee", Convert.ToInt32(Convert.ToDecimal(ht["je_refund"]) * 100).ToString());
            tmpIn.Add("op_user_id", mch_id);
            tmpIn.Add("op_shop_id", bm_shop);
            if (ht.ContainsKey("op_device_id"))
            {
                tmpIn.Add("op_device_id", ht["op_device_id"].ToString());
            }
            tmpIn.Add("pid", "evmetix");
            // Signed last so that every key before it, including the optional op_device_id, is
            // covered.
            tmpIn.Add("sign", SignUtil.SignRequestNew(tmpIn, PublicUtil.UnifiedPayKey));

            //查询退款结果用的参数
            Hashtable query = new Hashtable()
            {
                { "mch_id", mch_id },
                { "pay_type", pay_type },
                { "out_trade_no", dh },
                { "out_refund_no", out_refund_no },
                { "bm_shop", bm_shop }
            };

            // The query parameters above always use dh as out_trade_no, even when the request
            // named the payment by a different out_trade_no or by transaction_id.
            PayResultQuery refundResult;
            try
            {
                PayLog.Info("     退款请求报文：" + PublicUtil.UnifiedPayUrl + "?" + HttpUtil.BuildQuery(tmpIn, false));
                string respon = HttpUtil.Post(PublicUtil.UnifiedPayUrl, tmpIn, 120000, false);
                PayLog.Info("     退款返回报文：" + respon);
                refundResult = Newtonsoft.Json.JsonConvert.DeserializeObject<PayResultQuery>(respon) ?? new PayResultQuery();
            }
            catch (Exception ex)
            {
                PayLog.Error("     退款请求异常：" + ex.Message);
                result.Message.Add("需要查询退款结果");
                result.Data = query;
                // A thrown refund request returns the query parameters without setting Level,
                // unlike the payment flow.
                return result;
            }
            if (refundResult.state == "SUCCESS" && refundResult.trade_state == "SUCCESS" && refundResult.code == "10000")
            {
                result.Success = true;
                result.Message.Add(refundResult.msg);
                result.Data = refundResult;
                return result;
            }
            if (refundResult.trade_state == "FAIL" || refundResult.state == "FAIL")
            {
                result.Message.Add(refundResult.msg);
                // A definite refund failure returns only the message; Data stays unset here,
                // unlike a payment failure.
                return result;
            }
            //处理中、待查询：返回查询参数
            result.Message.Add("需要查询退款结果：" + refundResult.msg);
            result.Data = query;
            return result;
        }

        /// <summary>
        /// 支付方式类型 → 网关支付类型
        /// </summary>
        private static string GetPayType(string pay_type)
        {
            switch (pay_type)
            {
                case "4":
                    return "ALIPAY";
                case "5":
                    return "WECHAT";
                case "9":
                    return "BESTPAY";
                case "10":
                    return "UNIONPAY";
                case "12":
                    return "JDPAY";
                case "66":
                    return "ECNY";
                // Codes not listed fall to default and pass through unchanged, so a caller may
                // also pass a gateway name directly.
                default:
                    return pay_type;
            }
        }
    }
}
