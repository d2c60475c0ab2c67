/*
 * Sends stored-value card operations to the member service: single-card payment, multi-card
 * payment, combined card and points payment, and their refund. Each public method checks that the
 * required Hashtable keys are present. It copies them as strings into a parameter dictionary,
 * together with the shop and app identity inherited from the base class, and hands that to the
 * private Post. Post completes the URL, appends a signature, logs a masked copy and deserializes
 * the reply. The reply's state, message, data and level are copied onto a BaseResult, and a null
 * reply becomes a timeout message, while CheckMember goes through the base class's MemberPost
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;
using Model;
using Model.Enums;

namespace BLL
{
    /// <summary>
    /// 储值卡支付
    /// </summary>
    public class CzkPayBLL : BasePayBLL
    {
        /// <summary>
        /// 储值卡支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override BaseResult Pay(Hashtable ht)
        {
            // Success starts false so every early return reports failure; Message is a list, so
            // later steps may append to it.
            var result = new BaseResult() { Success = false };
            PayLog.Info("开始使用储值卡支付");
            // The check is on key presence only, so a key that holds null passes here and then
            // throws at its ToString call below.
            if (!ht.ContainsKey("flag_type")
                || !ht.ContainsKey("dh")
                || !ht.ContainsKey("id_hy")
                || !ht.ContainsKey("openid")
                || !ht.ContainsKey("bm_djlx")
                || !ht.ContainsKey("id_bill")
                || !ht.ContainsKey("je_pay")
                )
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return result;
            }
            var flag_type = ht["flag_type"].ToString();
            var dh = ht["dh"].ToString();
            var id_hy = ht["id_hy"].ToString();
            var openid = ht["openid"].ToString();
            var bm_djlx = ht["bm_djlx"].ToString();
            var id_bill = ht["id_bill"].ToString();
            var je_pay = ht["je_pay"].ToString();
            // Optional; when absent it is treated as "0", and in that case it is not sent unless
            // the amount is negative.
            var flag_notcheck_hypwd = ht.ContainsKey("flag_notcheck_hypwd") ? ht["flag_notcheck_hypwd"].ToString() : "0";

            // The value read from "openid" is sent under the "password" key; "rq" is the local
            // current time in the current culture's default format, and "je" is the amount string
            // passed through unchanged.
            var parameters = new Dictionary<string, string>
            {
                {"password",openid},
                {"APPID",member_appid},
                { "bm_djlx", bm_djlx},
                { "dh", dh},
                { "flag_type",flag_type},
                { "id_bill", id_bill},
                { "id_hy", id_hy},
                { "id_shop",id_shop},
                { "id_shop_master",id_shop_master},
                { "je", je_pay},
                { "name_shop", mc_shop},
                { "push_url",busin_url},
                { "rq", DateTime.Now.ToString()}
            };
            // A negative amount, such as je_pay "-5", adds flag_notcheck_hypwd "1" whatever the
            // caller sent; a non-numeric je_pay makes Convert.ToDecimal throw FormatException
            // here, before any request is sent.
            if (Convert.ToDecimal(je_pay) < 0 || flag_notcheck_hypwd == "1")
            {
                parameters.Add("flag_notcheck_hypwd", "1");
            }
            // An exception inside Post is logged and rethrown, so it reaches the caller of Pay
            // rather than becoming a failed BaseResult.
            var r = Post(Utility.ApiUrl.JeConsume, parameters);
            if (r != null)
            {
                // Only ServiceState.Done counts as success; the message list is cleared so the
                // caller sees just the service's message.
                result.Success = r.State == ServiceState.Done;
                result.Message.Clear();
                result.Message.Add(r.Message);
                result.Data = r.Data;
                result.Level = r.Level;
            }
            else
            {
                // A null reply is reported as a payment timeout at Info level.
                result.Success = false;
                result.Level = ErrorLevel.Info;
                result.Message.Add("支付超时");
            }
            return result;
        }

        /// <summary>
        /// 会员验证
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult CheckMember(Hashtable ht)
        {
            var result = new BaseResult() { Success = false };
            // Needs four keys; pay_pwd is sent as "password", and the whole result, including
            // success and message, comes from MemberPost unchanged.
            if (!ht.ContainsKey("flag_type")
                || !ht.ContainsKey("dh")
                || !ht.ContainsKey("id_hy")
                || !ht.ContainsKey("pay_pwd"))
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                return result;
            }
            var flag_type = ht["flag_type"].ToString();
            var dh = ht["dh"].ToString();
            var id_hy = ht["id_hy"].ToString();
            var pay_pwd = ht["pay_pwd"].ToString();

            var parameters = new Dictionary<string, string>
            {
                {"APPID",member_appid},
                { "flag_type",flag_type},
                { "dh", dh},
                { "id_hy", id_hy},
                { "id_shop",id_shop},
                { "id_shop_master",id_shop_master},
                {"password", pay_pwd}
            };
            result = MemberPost(Utility.ApiUrl.CheckHY, parameters);

            return result;
        }

        /// <summary>
        /// Shared sender for the four payment endpoints. It adds "sign" to the caller's own
        /// dictionary, so the same dictionary can be posted only once: a second call would throw on
        /// the duplicate key.
        /// </summary>
        private ServiceResult Post(string url, Dictionary<string, string> parameters)
        {
            try
            {
                if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
                {
                    url = membersysurl + url;
                }
                // The signature is computed with member_appkey over every parameter added so far,
                // so a parameter must be in the dictionary before this line to be covered; the URL
                // is not part of the signature.
                parameters.Add("sign", SignUtil.SignRequestForHySys(parameters, member_appkey));
                if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
                {
                    url = "http://" + url;
                }
                // Logs a copy with the password replaced by asterisks; the unmasked dictionary is
                // what is actually posted.
                var logParameters = new Dictionary<string, string>(parameters);
                if (logParameters.ContainsKey("password"))
                {
                    logParameters["password"] = "******";
                }
                PayLog.Info("储值卡消费请求报文：" + url + "?" + HttpUtil.BuildQuery(logParameters));
                var str = HttpUtil.Post(url, parameters);
                if (!string.IsNullOrEmpty(str))
                {
                    PayLog.Info("储值卡消费返回报文：" + str + "\r");
                }
                // The callers treat a null result from this deserialization as a timeout.
                return JsonConvert.DeserializeObject<ServiceResult>(str);
            }
            catch (Exception e)
            {
                // Logs the exception message and rethrows, so callers receive the exception
                // instead of a result.
                PayLog.Error("调用储值卡消费异常：" + e.Message + "\r");
                throw e;
            }
        }

        /// <summary>
        /// 多卡支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult MoreCardsConsume(Hashtable ht)
        {
            // Unlike Pay, no member id, password or amount is sent at top level; the per-card
            // details travel inside the "data" string, which is forwarded without parsing.
            var result = new BaseResult() { Success = false };

            #region - 验证请求参数 -

            PayLog.Info("开始使用多储值卡支付");

            if (!ht.ContainsKey("flag_type")
                || !ht.ContainsKey("dh")
                || !ht.ContainsKey("bm_djlx")
                || !ht.ContainsKey("id_bill")
                || !ht.ContainsKey("data"))
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return result;
            }

            #endregion

            #region - 构建参数 -
            var flag_type = ht["flag_type"].ToString();
            var dh = ht["dh"].ToString();
            var bm_djlx = ht["bm_djlx"].ToString();
            var id_bill = ht["id_bill"].ToString();
            var data = ht["data"].ToString();
            var parameters = new Dictionary<string, string>
            {
                {"APPID",member_appid},
                { "bm_djlx", bm_djlx},
                { "dh", dh},
                { "flag_type",flag_type},
                { "id_bill", id_bill},
                { "id_shop",id_shop},
                { "id_shop_master",id_shop_master},
                { "name_shop", mc_shop},
                { "push_url",busin_url},
                { "rq", DateTime.Now.ToString()},
                { "data",data}
            };
            
            // Forwarded verbatim only when supplied; there is no negative-amount rule here because
            // no amount is read.
            if (ht.ContainsKey("flag_notcheck_hypwd"))
            {
                parameters.Add("flag_notcheck_hypwd", ht["flag_notcheck_hypwd"].ToString());
            }

            #endregion

            #region - 请求支付 -

            // Same reply mapping as Pay: Done means success, the service message replaces any
            // earlier one, and a null reply becomes "支付超时".
            var r = Post(Utility.ApiUrl.MoreCardsConsume, parameters);
            if (r != null)
            {
                result.Success = r.State == ServiceState.Done;
                result.Message.Clear();
                result.Message.Add(r.Message);
                result.Data = r.Data;
                result.Level = r.Level;
            }
            else
            {
                result.Success = false;
                result.Level = ErrorLevel.Info;
                result.Message.Add("支付超时");
            }

            #endregion

            return result;
        }

        /// <summary>
        /// 储值、积分退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult JeConsumeAndJfdx_Refund(Hashtable ht)
        {
            var result = new BaseResult() { Success = false };

            #region - 验证请求参数 -

            PayLog.Info("开始使用储值卡支付跟积分抵现");

            // Requires seven keys, including id_bill_origin and id_hy; no password is sent, and
            // the refund details travel in the "data" string.
            if (!ht.ContainsKey("flag_type")
                || !ht.ContainsKey("dh")
                || !ht.ContainsKey("bm_djlx")
                || !ht.ContainsKey("id_bill")
                || !ht.ContainsKey("id_hy")
                || !ht.ContainsKey("id_bill_origin")
                || !ht.ContainsKey("data")
                )
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return result;
            }

            #endregion

            #region - 构建参数 -
            var flag_type = ht["flag_type"].ToString();
            var dh = ht["dh"].ToString();
            var bm_djlx = ht["bm_djlx"].ToString();
            var id_bill = ht["id_bill"].ToString();
            var id_hy = ht["id_hy"].ToString();
            var id_bill_origin = ht["id_bill_origin"].ToString();
            var data = ht["data"].ToString();

            var parameters = new Dictionary<string, string>
            {
                {"APPID",member_appid},
                { "bm_djlx", bm_djlx},
                { "dh", dh},
                { "flag_type",flag_type},
                { "id_bill", id_bill},
                { "id_hy",id_hy},
                { "id_shop",id_shop},
                { "id_shop_master",id_shop_master},
                { "name_shop", mc_shop},
                { "push_url",busin_url},
                { "rq", DateTime.Now.ToString()},
                { "data",data},
                 { "id_bill_origin",id_bill_origin}
            };

            // Like the multi-card call, the flag is forwarded only when the caller supplied it.
            if (ht.ContainsKey("flag_notcheck_hypwd"))
            {
                parameters.Add("flag_notcheck_hypwd", ht["flag_notcheck_hypwd"].ToString());
            }
            #endregion

            #region - 请求支付 -

            var r = Post(Utility.ApiUrl.JeConsumeAndJfdx_Refund, parameters);
            if (r != null)
            {
                result.Success = r.State == ServiceState.Done;
                result.Message.Clear();
                result.Message.Add(r.Message);
                result.Data = r.Data;
                result.Level = r.Level;
            }
            else
            {
                result.Success = false;
                result.Level = ErrorLevel.Info;
                // A null reply is reported as a refund timeout, at the same Info level as the
                // payment methods.
                result.Message.Add("退款超时");
            }

            #endregion
            return result;
        }
        /// <summary>
        /// 储值、积分支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult PayandJfdx(Hashtable ht)
        {
            var result = new BaseResult() { Success = false };
            
            #region - 验证请求参数 -

            PayLog.Info("开始使用储值卡支付跟积分抵现");

            // Requires ten keys; je_pay, je_dx and je_ys are passed on as strings without being
            // checked or combined here.
            if (!ht.ContainsKey("flag_type")
                || !ht.ContainsKey("dh")
                || !ht.ContainsKey("id_hy")
                || !ht.ContainsKey("pwd_czk")
                || !ht.ContainsKey("bm_djlx")
                || !ht.ContainsKey("id_bill")
                || !ht.ContainsKey("je_pay")
                || !ht.ContainsKey("je_dx")
                || !ht.ContainsKey("je_ys")
                || !ht.ContainsKey("data")
                )
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return result;
            }

            #endregion

            #region - 构建参数 -
            var flag_type = ht["flag_type"].ToString();
            var dh = ht["dh"].ToString();
            var id_hy = ht["id_hy"].ToString();
            var pwd_czk = ht["pwd_czk"].ToString();
            var bm_djlx = ht["bm_djlx"].ToString();
            var id_bill = ht["id_bill"].ToString();
            var je_pay = ht["je_pay"].ToString();
            var je_dx = ht["je_dx"].ToString();
            var je_ys = ht["je_ys"].ToString();
            var data = ht["data"].ToString();
            // Unlike Pay, this flag is always sent, as "0" when absent, and no negative-amount
            // rule applies.
            var flag_notcheck_hypwd = ht.ContainsKey("flag_notcheck_hypwd") ? ht["flag_notcheck_hypwd"].ToString() : "0";

            // pwd_czk goes out as "password", which Post masks in its log line.
            var parameters = new Dictionary<string, string>
            {
                {"password",pwd_czk},
                {"APPID",member_appid},
                { "bm_djlx", bm_djlx},
                { "dh", dh},
                { "flag_type",flag_type},
                { "id_bill", id_bill},
                { "id_hy",id_hy},
                { "id_shop",id_shop},
                { "id_shop_master",id_shop_master},
                { "je", je_pay},
                { "name_shop", mc_shop},
                { "push_url",busin_url},
                { "rq", DateTime.Now.ToString()},
                { "je_dx",je_dx},
                { "je_ys",je_ys},
                {"flag_notcheck_hypwd",flag_notcheck_hypwd},
                { "data",data}
            };
            #endregion

            #region - 请求支付 -

            // Reply mapping matches Pay; a null reply is reported as "支付超时".
            var r = Post(Utility.ApiUrl.JeConsumeAndJfdx, parameters);
            if (r != null)
            {
                result.Success = r.State == ServiceState.Done;
                result.Message.Clear();
                result.Message.Add(r.Message);
                result.Data = r.Data;
                result.Level = r.Level;
            }
            else
            {
                result.Success = false;
                result.Level = ErrorLevel.Info;
                result.Message.Add("支付超时");
            }

            #endregion
            return result;
        }
    }
}
