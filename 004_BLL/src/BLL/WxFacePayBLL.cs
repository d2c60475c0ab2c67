/*
 * Handles WeChat face payment against a unified payment gateway in two calls. GetAuthInfo sends
 * the device's raw data to get the SDK credentials, and Pay turns the amount into an integer and
 * calls _FaceCodePay with the face code. Both calls read the pay configuration, require
 * pay_wx_is_use to be "1" and a pay_wx_mch_id_face value, and resolve the store id. Each then
 * signs a parameter dictionary with PublicUtil.UnifiedPayKey, posts it with a 60 second timeout,
 * and judges the JSON reply by the same three fields.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Utility;
using System.Web;

namespace BLL
{
    /// <summary>
    /// 微信刷脸支付
    /// </summary>
    public class WxFacePayBLL : BasePayBLL
    {
        public override BaseResult Pay(Hashtable ht)
        {

            PayLog.Info("开始使用微信刷脸支付");

            // The starting value matters only on the missing-parameter path; otherwise the result
            // from _FaceCodePay is returned.
            BaseResult result = new BaseResult() { Success = false };
            // The caller must also supply auth_code, openid and dh, which are read directly
            // without this check.
            if (!ht.ContainsKey("json_data") || !ht.ContainsKey("je_pay"))
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                return result;
            }

            var goodsInfo = ht["json_data"].ToString();
            decimal total_fee = Convert.ToDecimal(ht["je_pay"].ToString());
            var auth_code = ht["auth_code"].ToString();
            var openid = ht["openid"].ToString();
            var out_trade_no = ht["dh"].ToString();

            // Multiplies the amount by 100 to get an integer total_fee, e.g. 12.34 gives 1234.
            // Convert.ToUInt32 rounds any leftover fraction to the nearest whole number (to even
            // on ties) and throws OverflowException on a negative amount.
            uint total_fee_f = Convert.ToUInt32(total_fee * 100);

            result = _FaceCodePay(auth_code, openid, out_trade_no, total_fee_f,goodsInfo);

            return result;
        }

        /// <summary>
        /// Puts the gateway reply in Data both on success and on a failed check, so callers can
        /// read either the credential fields or the error.
        /// </summary>
        public BaseResult GetAuthInfo(string rawdata) {


            BaseResult result = new BaseResult() { Success = true };

            var pay_config = GetPayConfig();
            if (pay_config == null || !pay_config.Any())
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信刷脸支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }

            // These lookups do not filter by flag_type; only the store id lookup requires
            // flag_type 5.
            var is_use = pay_config.FirstOrDefault(d => d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_wx_is_use.ToString() && d.parmvalue == "1");
            if (is_use == null) {

                result.Success = false;
                result.Message.Add(string.Format("商家未启用微信刷脸支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }

            var mch_config = pay_config.FirstOrDefault(d => d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_wx_mch_id_face.ToString() && !String.IsNullOrEmpty(d.parmvalue));
            if (mch_config == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信刷脸支付子商户号，请使用其他支付"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }

            string mch_id = mch_config.parmvalue;

            // The store id defaults to the inherited bm_shop and is replaced by any non-empty
            // pay_wx_store_id row; it is sent as both store_id and op_shop_id.
            string storeId = bm_shop;
            var storeConfig = pay_config.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_wx_store_id.ToString() && !string.IsNullOrEmpty(d.parmvalue));
            if (storeConfig != null)
            {
                storeId = storeConfig.parmvalue;
            }
            var store_name = mc_shop;

            //请求机构统一支付
            Dictionary<string, string> paydic = new Dictionary<string, string>() { 
            {"method","getfaceauth"},
            {PayParm.agent_id.ToString(),PublicUtil.AgentID},
            {PayParm.mch_id.ToString(),mch_id},
            {PayParm.store_id.ToString(),storeId},
            {PayParm.store_name.ToString(),store_name},
            {PayParm.device_id.ToString(),mac},
            {"rawdata",rawdata},
            {PayParm.paytype.ToString(),"WECHAT"},
            {"version",VersionUtil.APIVERSION },//版本号
            {PayParm.op_shop_id.ToString(),storeId},
            {"pid","evmetix"}
            };


            // The signature is computed while rawdata is still unencoded. Only afterwards is
            // rawdata replaced by its URL-encoded form, so the signed value and the posted value
            // differ in encoding.
            string sign = SignUtil.SignRequestNew(paydic, PublicUtil.UnifiedPayKey);
            paydic.Add(PayParm.sign.ToString(), sign);
            paydic["rawdata"] = System.Web.HttpUtility.UrlEncode(rawdata);


            var url = PublicUtil.FaceAuthUrl;
            PayLog.Info("     凭证请求报文：" + url +"?"+ HttpUtil.BuildQuery(paydic, false));
            //获取微信返回数据
            string reMark = HttpUtil.Post(url, paydic, 60 * 1000,false);
            PayLog.Info("     凭证返回报文：" + reMark);

            //解析返回数据
            PayResult wxpayresult = Newtonsoft.Json.JsonConvert.DeserializeObject<PayResult>(reMark) ?? new PayResult();
            // All three fields must match: state and trade_state must be SUCCESS and code must be
            // 10000. Any mismatch, including a missing field, counts as failure.
            if (wxpayresult.state != "SUCCESS" || wxpayresult.trade_state != "SUCCESS" || wxpayresult.code != "10000")
            {
                result.Success = false;
                result.Data = wxpayresult;
                result.Message.Add("     获取SDK调用凭证失败，错误信息：["+ wxpayresult.msg + "]!");
                return result;
            }

            result.Data = wxpayresult;
            return result;
        }

        /// <summary>
        /// Sends the facepay request with an already integer total_fee; the store name is sent as
        /// the order body.
        /// </summary>
        private BaseResult _FaceCodePay(string face_code, string openid, string out_trade_no, uint total_fee, string json_data)
        {
            BaseResult result = new BaseResult() { Success = false };

            var pay_config = GetPayConfig();
            if (pay_config == null || !pay_config.Any())
            {
                result.Success = false;
                result.Message.Add(string.Format("没有设置微信支付类型，不能支付！"));
                PayLog.Info("    " + result.Message.FirstOrDefault());
                return result;
            }

            var is_use = pay_config.FirstOrDefault(d => d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_wx_is_use.ToString() && d.parmvalue == "1");
            if (is_use == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("没有启用微信支付，不能支付！"));
                PayLog.Info("    " + result.Message.FirstOrDefault());
                return result;
            }
            var mch_id = pay_config.FirstOrDefault(d => d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_wx_mch_id_face.ToString() && !String.IsNullOrEmpty(d.parmvalue)).parmvalue;
            string storeId = bm_shop;
            var storeConfig = pay_config.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_wx_store_id.ToString() && !string.IsNullOrEmpty(d.parmvalue));
            if (storeConfig != null)
            {
                storeId = storeConfig.parmvalue;
            }
            var store_name = mc_shop;
            //请求机构统一支付
            Dictionary<string, string> paydic = new Dictionary<string, string>() { 
                {"method","facepay"},
                {PayParm.agent_id.ToString(),PublicUtil.AgentID},
                {PayParm.mch_id.ToString(),mch_id},
                {PayParm.openid.ToString(),openid},
                {PayParm.out_trade_no.ToString(),out_trade_no},//商户订单号
                {PayParm.body.ToString(),store_name}, //商品描述
                {PayParm.total_fee.ToString(),total_fee.ToString()},
                {PayParm.face_code.ToString(),face_code},
                {PayParm.paytype.ToString(),"WECHAT"},
                {"version",VersionUtil.APIVERSION },//版本号
                {"goods_detail",json_data}, //商品详情
                {PayParm.op_shop_id.ToString(),storeId},
                {"pid","evmetix"}
            };


            // The sign entry is added after signing, so it is not part of its own signature input.
            string sign = SignUtil.SignRequestNew(paydic, PublicUtil.UnifiedPayKey);
            paydic.Add(PayParm.sign.ToString(), sign);

            var url = PublicUtil.FacePayUrl;
            PayLog.Info("     刷脸支付请求报文：" + url + "?" + HttpUtil.BuildQuery(paydic, false));
            //获取微信返回数据
            string reMark = HttpUtil.Post(url, paydic, 60 * 1000,false);
            PayLog.Info("     刷脸支付返回报文：" + reMark);

            //解析返回数据
            PayResult wxpayresult = Newtonsoft.Json.JsonConvert.DeserializeObject<PayResult>(reMark) ?? new PayResult();
            // Uses the same three-field success rule as GetAuthInfo, but on failure returns only a
            // fixed message, without the gateway reply.
            if (wxpayresult.state != "SUCCESS" || wxpayresult.trade_state != "SUCCESS" || wxpayresult.code != "10000")
            {
                result.Success = false;
                result.Message.Add("支付失败,请重试");
                return result;
            }

            // Success is set only after the reply passes the check; the result carries no Data.
            result.Success = true;
            return result;
        }
    }
}
