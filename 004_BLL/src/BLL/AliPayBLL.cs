/*
 * Prepares Alipay payment and refund requests from the merchant's stored pay configuration, then
 * hands them to the inherited integration calls. Pay and Refund run the same three checks in
 * order: rows with flag_type 4 exist, the pay_alipay_is_use row is "1", and a non-empty
 * pay_alipay_partner row exists. The first check that fails returns an unsuccessful result with
 * one message. Otherwise each method adds the merchant id and shop fields to the caller's
 * Hashtable, and IntegrationPayment or IntegrationRefund produces the result.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Utility;
using System.Web;
using Newtonsoft.Json.Linq;

namespace BLL
{
    /// <summary>
    /// 支付宝支付
    /// </summary>
    public class AliPayBLL : BasePayBLL
    {
        /// <summary>
        /// The incoming table is changed in place, so the caller sees mch_id, bm_shop and mc_shop
        /// added after the call.
        /// </summary>
        public override BaseResult Pay(Hashtable ht)
        {
            BaseResult result = new BaseResult() { Success = true };
            PayLog.Info("开始读取支付配置");
            var pay_config = GetPayConfig();
            // A null config and a config with no flag_type 4 rows both return the same "not set"
            // message.
            if (pay_config == null || pay_config.Where(d => d.flag_type == 4).Count() <= 0)
            {
                //找不到该配置真么回事？
                result.Success = false;
                result.Message.Add(string.Format("商家未设置支付宝支付，请使用其他支付方式"));
                PayLog.Info("     " + result.Message.FirstOrDefault());
                return result;
            }

            // Only the exact string "1" enables Alipay; any other value, or a missing row, stops
            // here.
            if (pay_config.Where(d => d.flag_type == 4 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_alipay_is_use.ToString() && d.parmvalue == "1").Count() <= 0)
            {
                //找不到该配置真么回事？
                result.Success = false;
                result.Message.Add(string.Format("商家未启用支付宝支付，请使用其他支付方式"));
                PayLog.Info("     " + result.Message.FirstOrDefault());
                return result;
            }

            var mch_config = pay_config.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_alipay_partner.ToString() && !String.IsNullOrEmpty(d.parmvalue));
            if (mch_config == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置支付宝商户身份编号，请使用其他支付"));
                PayLog.Info("     " + result.Message.FirstOrDefault());
                return result;
            }

            string mch_id = mch_config.parmvalue;
            // Removing the key first lets the configured partner id replace any mch_id the caller
            // supplied, because Hashtable.Add throws on a key that already exists.
            if (ht.ContainsKey(PayParm.mch_id.ToString()))
            {
                ht.Remove(PayParm.mch_id.ToString());
            }
            ht.Add(PayParm.mch_id.ToString(), mch_id);

            //开启支付宝门店参数
            var storeConfig = pay_config.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_alipay_store_id.ToString() && !String.IsNullOrEmpty(d.parmvalue));
            // A non-empty pay_alipay_store_id row takes precedence; otherwise the inherited
            // bm_shop is used. Because Add is used, the caller must not already have a bm_shop
            // key.
            if (storeConfig != null)
            {
                ht.Add("bm_shop", storeConfig.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }

            //门店
            ht.Add("mc_shop", mc_shop);

            // The initial result is discarded; from here the outcome is whatever
            // IntegrationPayment returns.
            result = IntegrationPayment(ht);

            return result;
        }

        /// <summary>
        /// Runs the same configuration checks as Pay, but logs the messages without the leading
        /// indentation.
        /// </summary>
        public override Model.BaseResult Refund(Hashtable ht)
        {
            BaseResult result = new BaseResult() { Success = true };
            PayLog.Info("开始读取支付配置");
            var pay_config = GetPayConfig();
            if (pay_config == null || pay_config.Where(d => d.flag_type == 4).Count() <= 0)
            {
                //找不到该配置真么回事？
                result.Success = false;
                result.Message.Add(string.Format("商家未设置支付宝支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }

            if (pay_config.Where(d => d.flag_type == 4 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_alipay_is_use.ToString() && d.parmvalue == "1").Count() <= 0)
            {
                //找不到该配置真么回事？
                result.Success = false;
                result.Message.Add(string.Format("商家未启用支付宝支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }

            var mch_config = pay_config.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_alipay_partner.ToString() && !String.IsNullOrEmpty(d.parmvalue));
            if (mch_config == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置支付宝商户身份编号，请使用其他支付"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }

            string mch_id = mch_config.parmvalue;
            if (ht.ContainsKey(PayParm.mch_id.ToString()))
            {
                ht.Remove(PayParm.mch_id.ToString());
            }
            ht.Add(PayParm.mch_id.ToString(), mch_id);

            //开启支付宝门店参数
            var storeConfig = pay_config.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == Tb_Pay_Config_Code.Tb_Pay_Config_Code_Type.pay_alipay_store_id.ToString() && !String.IsNullOrEmpty(d.parmvalue));
            // Fills bm_shop the same way as Pay, but Refund adds no mc_shop entry.
            if (storeConfig != null)
            {
                ht.Add("bm_shop", storeConfig.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }

            // Refund tags the request with the fixed pay type ALIPAY, which Pay does not add; a
            // pay_type key already in the table would make Add throw.
            ht.Add("pay_type", "ALIPAY");


            result = IntegrationRefund(ht);
            return result;
        }
    }
}
