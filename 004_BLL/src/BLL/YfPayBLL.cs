/*
 * Implements the BasePayBLL contract for one payment channel through a signed business-service
 * API. Pay returns success straight away and makes no request. Refund and RefundQuery sign their
 * fields with SignUtil.SignRequest using the inherited ticket, and POST to busin_url plus a
 * PublicUtil path. They read a ServiceResult envelope whose Data holds a YfPayResult. A PROCESSING
 * reply returns a Hashtable of o_trade_no and refund_no, which is exactly the input RefundQuery
 * needs to poll.
 */
using Model;
using Model.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections;
using Utility;
using log4net;
using JsonConvert = Newtonsoft.Json.JsonConvert;

namespace BLL
{
    public class YfPayBLL : BasePayBLL
    {
        /// <summary>
        /// No request is made; every call reports success.
        /// </summary>
        public override BaseResult Pay(Hashtable ht)
        {
            // 构造返回值
            BaseResult result = new BaseResult();
            result.Success = true;
            return result;
        }
        public override BaseResult Refund(Hashtable ht)
        {
            // 构造返回值
            BaseResult result = new BaseResult();
            result.Success = true;

            PayLog.Info("开始读取支付配置");


            PayLog.Info("开始使用银飞退款");
            // ht must contain id_bill, dh_pay, je_bill and req_id. A missing key makes ToString
            // throw NullReferenceException.
            Dictionary<string, string> tmpIn = new Dictionary<string, string>();
            tmpIn.Add("id_masteruser", id_masteruser);
            tmpIn.Add("id_shop", id_shop);
            tmpIn.Add("id_bill", ht["id_bill"].ToString());
            tmpIn.Add("dh_pay", ht["dh_pay"].ToString());
            tmpIn.Add("je_bill", ht["je_bill"].ToString());
            tmpIn.Add("req_id", ht["req_id"].ToString());

            string sign = SignUtil.SignRequest(tmpIn, ticket);
            tmpIn.Add("sign", sign);
            PayLog.Info("     银飞退款请求报文：" + PublicUtil.YfRefundOrder + "?" + HttpUtil.BuildQuery(tmpIn, false));

            // Timeout is 30000 ms.
            string respon = HttpUtil.Post((busin_url + PublicUtil.YfRefundOrder), tmpIn, 30000, false);
            PayLog.Info("     银飞退款返回报文：" + respon);
            var res = (JsonConvert.DeserializeObject<ServiceResult>(respon) ?? new ServiceResult());
            // 后置参数传递
            result.Success = (res.State == ServiceState.Done);
            result.Data = res.Data;
            result.Message.Add(res.Message);
            Hashtable keyValuePairs = new Hashtable();
            // Data is turned back into text and parsed again. Null Data parses to null and is
            // replaced with an empty YfPayResult.
            YfPayResult payResult = JsonConvert.DeserializeObject<YfPayResult>(res.Data == null ? "" : res.Data.ToString()) ?? new YfPayResult();
            if(payResult.code == "SUCCESS")
            {
                return result;
            }
            // Pending refunds replace Data with the identifiers needed by RefundQuery, and callers
            // poll on this Hashtable.
            if(payResult.code =="PROCESSING")
            {
                result.Success = false;
                keyValuePairs.Add("o_trade_no", payResult.o_trade_no);
                keyValuePairs.Add("refund_no", payResult.refund_no);
                result.Data = keyValuePairs;
                return result;
            }
            // FAIL keeps the envelope Data, which is not a Hashtable, so callers do not poll.
            if(payResult.code == "FAIL")
            {
                result.Success = false;
                return result;
            }
            // An empty reply is flagged at Error level; any other unknown code is simply a
            // failure.
            if (String.IsNullOrEmpty(respon))
                result.Level = ErrorLevel.Error;
            result.Success = false;
            return result;
        }
        /// <summary>
        /// 查询退款结果
        /// </summary>
        public BaseResult RefundQuery(Hashtable ht)
        {
            // 构造返回值
            BaseResult result = new BaseResult();
            result.Success = true;

            // ht must contain refund_no and o_trade_no, the keys produced by a pending Refund.
            Dictionary<string, string> tmpIn = new Dictionary<string, string>();
            tmpIn.Add("id_masteruser", id_masteruser);
            tmpIn.Add("id_shop", id_shop);
            tmpIn.Add("refund_no", ht["refund_no"].ToString());
            tmpIn.Add("o_trade_no", ht["o_trade_no"].ToString());

            string sign = SignUtil.SignRequest(tmpIn, ticket);
            tmpIn.Add("sign", sign);

            PayLog.Info("     银飞退款查询请求报文：" + PublicUtil.YfQueryRefundOrder + "?" + HttpUtil.BuildQuery(tmpIn, false));
            string respon = HttpUtil.Post((busin_url + PublicUtil.YfQueryRefundOrder), tmpIn, 30000, false);
            PayLog.Info("     银飞退款查询返回报文：" + respon);
            var res = (JsonConvert.DeserializeObject<ServiceResult>(respon) ?? new ServiceResult());
            // 后置参数传递
            result.Success = (res.State == ServiceState.Done);
            result.Data = res.Data;
            result.Message.Add(res.Message);
            Hashtable keyValuePairs = new Hashtable();
            YfPayResult payResult = JsonConvert.DeserializeObject<YfPayResult>(res.Data == null ? "" : res.Data.ToString()) ?? new YfPayResult();
            result.Message.Add(res.Message);
            // The rules match Refund. SUCCESS keeps the envelope outcome, PROCESSING returns the
            // identifiers again for another poll, and anything else fails.
            if (payResult.code == "SUCCESS")
            {
                return result;
            }
            if (payResult.code == "PROCESSING")
            {
                result.Success = false;
                keyValuePairs.Add("o_trade_no", payResult.o_trade_no);
                keyValuePairs.Add("refund_no", payResult.refund_no);
                result.Data = keyValuePairs;
                return result;
            }
            result.Success = false;
            return result;

        }
    }
}
