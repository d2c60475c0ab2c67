/*
 * Handles one payment channel by checking the shop's configuration and then handing off to shared
 * helpers. Pay and Refund both read GetPayConfig and require rows with flag_type 10, a
 * pay_union_is_use value of "1" and a non-empty pay_union_mch_id. Either check failing returns
 * early with a logged message. Each method writes mch_id and bm_shop into the caller's Hashtable
 * and then calls IntegrationPayment or IntegrationRefund. The caller's table is changed in place.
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
using System.Web;
using Newtonsoft.Json;

namespace BLL
{
    public class YsfPayBLL : BasePayBLL
    {
        public override BaseResult Pay(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;

            PayLog.Info("开始读取支付配置");


            PayLog.Info("开始云闪付扫码支付");

            var listConfig = GetPayConfig();
            // Any row with flag_type 10 counts as this channel being configured.
            if (listConfig == null || listConfig.Where(d => d.flag_type == 10).Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置云闪付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            if (listConfig.Where(d => d.flag_type == 10 && d.parmcode == "pay_union_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未启用云闪付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            // The first non-empty merchant number wins.
            var sub_mch_id = listConfig.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
            if(sub_mch_id == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置云闪付子商户号，请使用其他支付"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            string mch_id = sub_mch_id.parmvalue;
            // mch_id is removed first so the configured value replaces any value the caller
            // passed, and the Add cannot hit a duplicate key.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id",mch_id);
            // The store id from configuration is preferred, with the inherited bm_shop field as
            // fallback. Hashtable.Add throws if the caller already put bm_shop, mc_shop or paytype
            // in ht.
            var bm_shop = listConfig.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if(bm_shop != null)
            {
                ht.Add("bm_shop",bm_shop.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", this.bm_shop);
            }
            ht.Add("mc_shop", this.mc_shop);
            // Payment uses the key "paytype", while Refund below uses "pay_type".
            ht.Add("paytype", "UNIONPAY");
            result = IntegrationPayment(ht);
            return result;
        }
        public override BaseResult Refund(Hashtable ht)
        {
            //构造返回值
            BaseResult result = new BaseResult();
            result.Success = true;

            PayLog.Info("开始读取支付配置");


            PayLog.Info("开始使用云闪付退款");
            var listConfig = GetPayConfig();
            if (listConfig == null || listConfig.Where(d => d.flag_type == 10).Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置云闪付支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            if (listConfig.Where(d => d.flag_type == 10 && d.parmcode == "pay_union_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未启用云闪付支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            var sub_mch_id = listConfig.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (sub_mch_id == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置云闪付支付子商户号，请使用其他支付"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            string mch_id = sub_mch_id.parmvalue;
            // As in Pay, a caller-supplied mch_id is replaced, while bm_shop and pay_type must not
            // already be in ht.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            // Configured store id first, inherited bm_shop otherwise.
            var bm_shop = listConfig.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (bm_shop != null)
            {
                ht.Add("bm_shop", bm_shop.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", this.bm_shop);
            }
            ht.Add("pay_type", "UNIONPAY");
            // IntegrationRefund receives the caller's refund fields plus the mch_id, bm_shop and
            // pay_type added here.
            result = IntegrationRefund(ht);
            return result;
        }
    }
}
