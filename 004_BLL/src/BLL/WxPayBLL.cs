/*
 * Sends a WeChat payment or refund through the shared integration calls after loading the shop's
 * payment configuration. SetPayConfig must pass first: it checks that the configuration exists, is
 * enabled and names a sub-merchant, then writes mch_id and bm_shop into the request table. Pay
 * also adds mc_shop and paytype; Refund adds pay_type.
 */
using Model;
using System;
using System.Collections;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// 微信支付
    /// </summary>
    public class WxPayBLL : BasePayBLL
    {
        public override BaseResult Pay(Hashtable ht)
        {
            BaseResult result = new BaseResult() { Success = true };
            PayLog.Info("开始读取支付配置");
            // On a failed check, result already holds Success false and the message.
            if (!SetPayConfig(ht, result))
            {
                return result;
            }
            //门店
            ht.Add("mc_shop", mc_shop);
            // Hashtable.Add throws if the key already exists, so the caller must not preset
            // mc_shop or paytype.
            ht.Add("paytype", "WECHAT");

            result = IntegrationPayment(ht);

            return result;
        }

        public override BaseResult Refund(Hashtable ht)
        {
            BaseResult result = new BaseResult() { Success = true };
            PayLog.Info("开始读取支付配置");
            if (!SetPayConfig(ht, result))
            {
                return result;
            }
            ht.Add("pay_type", "WECHAT");

            result = IntegrationRefund(ht);
            return result;
        }

        /// <summary>
        /// 读取微信支付配置，把子商户号、门店编号放进参数
        /// </summary>
        private bool SetPayConfig(Hashtable ht, BaseResult result)
        {
            var pay_config = GetPayConfig();
            // The three checks run in order, and each failure stops with its own message: any rows
            // with flag_type 5, then pay_wx_is_use set to "1", then a non-empty
            // pay_wx_mch_id_child.
            if (pay_config == null || pay_config.Where(d => d.flag_type == 5).Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信支付，请使用其他支付方式"));
                PayLog.Info("     " + result.Message.FirstOrDefault());
                return false;
            }

            if (pay_config.Where(d => d.flag_type == 5 && d.parmcode == "pay_wx_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未启用微信支付，请使用其他支付方式"));
                PayLog.Info("     " + result.Message.FirstOrDefault());
                return false;
            }

            var mch_config = pay_config.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_mch_id_child" && !String.IsNullOrEmpty(d.parmvalue));
            if (mch_config == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信支付子商户号，请使用其他支付"));
                PayLog.Info("     " + result.Message.FirstOrDefault());
                return false;
            }

            // mch_id and bm_shop are removed before being added, so values the caller already set
            // are overwritten.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_config.parmvalue);

            //开启微信门店参数
            var storeConfig = pay_config.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_store_id" && !String.IsNullOrEmpty(d.parmvalue));
            if (ht.ContainsKey("bm_shop"))
            {
                ht.Remove("bm_shop");
            }
            // A non-empty pay_wx_store_id takes precedence over the shop's own bm_shop.
            ht.Add("bm_shop", storeConfig != null ? storeConfig.parmvalue : bm_shop);
            return true;
        }
    }
}
