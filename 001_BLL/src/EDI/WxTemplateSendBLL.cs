/*
 * Sends member purchase notifications through the member service. It gathers member bills from the
 * last 24 hours that are not yet recorded in td_sendwxmessage, and looks up names, card codes and
 * payment kinds through mainDbDAL. It builds one or two message entries per bill and posts them
 * all as a single signed JSON request to member_url plus /WXMemberCard/SendTpMsg. When the service
 * answers Done, each fetched bill id is recorded so later runs skip it. Any other outcome leaves
 * the bills to be retried while they are still inside the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections;
using Utility;
using Model;

namespace EDI
{
    public class WxTemplateSendBLL : BaseBLL
    {
        public void Send()
        {
            try
            {
                //判断是否开启消息通知
                if (GetParm("iskt_wxxxtz") != "1")
                {
                    return;
                }
                DateTime dt = DateTime.Now;
                dt = dt.AddDays(-1);
                // The window runs from one day ago to now, inclusive, in the same text format as
                // rq. A bill older than that is never picked up by this method.
                string time1 = dt.ToString("yyyy-MM-dd HH:mm:ss");

                dt = DateTime.Now;
                string time2 = dt.ToString("yyyy-MM-dd HH:mm:ss");  
                BillDbDAL billDbDAL = new BillDbDAL();

                DataTable ls1 = billDbDAL.GetHyXf(time1, time2);
                if (ls1 == null || ls1.Rows.Count <= 0)
                {
                    return;
                }
                Log.Info("开始执行发送微信通知业务");
                foreach (DataRow dr in ls1.Rows)
                {
                    if (!string.IsNullOrEmpty(dr["id_hy"].ToString()))
                        dr["name"] = mainDbDAL.GetHyName(dr["id_hy"].ToString());
                }

                if (ls1.Rows.Count > 0)
                {
                    Log.Info(string.Format("     有({0})张会员单据需发送", ls1.Rows.Count));
                }
                else
                {
                    return;
                }

                // Without APPID, APPKEY and the member URL nothing is sent or recorded, so the
                // bills stay pending.
                if (string.IsNullOrEmpty(appid) || string.IsNullOrEmpty(appkey)||string.IsNullOrEmpty(member_url))
                {
                    Log.Info("     未找到APPID APPKEY");
                    return;
                }              

                List<Hashtable> lmsg = new List<Hashtable>();
                //取出消息发送的参数
                Hashtable para = null;
                for (int i = 0; i < ls1.Rows.Count; i++)
                {
                    DataRow dr = ls1.Rows[i];//会员小票表头
                    para = new Hashtable()
                    {                      
                        {"id_hy",dr["id_hy"]},
                        {"userName",dr["name"]},//会员姓名
                        {"id_bill",dr["id"]},//小票id
                        {"bonus",Convert.ToDecimal(dr["jf_yd_mxtotal"]).ToString("0.00")},//消费积分
                        {"totalamount",Convert.ToDecimal(dr["je_ys"]).ToString("0.00")}//消费金额
                    };
                    DataTable sk = billDbDAL.GetVTdLsSk(dr["id"].ToString());//根据小票ID获取收款

                    //通过会员ID 获取会员卡号
                    DataTable hytable=mainDbDAL.GeTbHy(dr["id_hy"].ToString());
                    // Bills whose member has no row from GeTbHy get no message entry at all. The
                    // card code is membercard, or phone when membercard is empty.
                    if (hytable != null && hytable.Rows.Count > 0)
                    {
                        string memberCard=string.Empty;
                        if(!string.IsNullOrEmpty(hytable.Rows[0]["membercard"].ToString()))
                            memberCard  = hytable.Rows[0]["membercard"].ToString(); //会员卡号
                        else
                            memberCard = hytable.Rows[0]["phone"].ToString();               
                        para.Add("cardCode", memberCard);

                        //根据支付方式取支付方式名称
                        foreach (DataRow mydr in sk.Rows)
                        {
                            if (!string.IsNullOrEmpty(mydr["id_pay"].ToString()))
                                mydr["flag_type"] = mainDbDAL.GetPay(mydr["id_pay"].ToString());
                        }
                        //如果有储值卡支付这添加两条信息 一条为积分变动信息 一条为支付方式消费通知
                        DataRow mdr = sk.Select("flag_type = '3'").FirstOrDefault();

                        // A payment whose kind from GetPay is '3' yields two entries: type 3 with
                        // that payment's amount, and type 1 with the bill's amount due. For
                        // example, je_ys 100 with 60 paid by kind 3 gives amount 60.00 type 3 and
                        // amount 100.00 type 1. Only the first matching payment row is used.
                        if (mdr != null)
                        {
                            para.Add("amount", Convert.ToDecimal(mdr["je_czk"]).ToString("0.00"));//支付方式金额
                            para.Add("msg_type", "3");//消息类型
                            lmsg.Add(para);

                            //还需添加一条消费通知信息
                            //取出消息发送的参数
                            Hashtable para_pt = new Hashtable()
                            {                      
                                {"id_hy",dr["id_hy"]},
                                {"userName",dr["name"]},//会员姓名
                                {"id_bill",dr["id"]},//小票id
                                {"bonus",Convert.ToDecimal(dr["jf_yd_mxtotal"]).ToString("0.00")},//消费积分
                                {"totalamount",Convert.ToDecimal(dr["je_ys"]).ToString("0.00")}//消费金额
                            };

                            para_pt.Add("cardCode", memberCard);
                            para_pt.Add("amount", Convert.ToDecimal(dr["je_ys"]).ToString("0.00"));
                            para_pt.Add("msg_type", "1");//消息类型
                            lmsg.Add(para_pt);
                        }
                        else
                        { 
                            para.Add("amount",Convert.ToDecimal(dr["je_ys"]).ToString("0.00"));
                            para.Add("msg_type","1");
                            lmsg.Add(para);
                        }                        
                    }                    
                }
                  
                string json_param = JsonConvert.SerializeObject(lmsg, "");//转换成JSON String

                Dictionary<string, string> parameters = new Dictionary<string, string>()
                {
                    {"id_masteruser",id_masteruser},
                    {"id_shop",id_shop}
                };
                // After Clear, the request carries only APPID, json_param and shopName, plus sign.
                // The signature is computed over those three before sign itself is added.
                parameters.Clear();
                parameters.Add("APPID", appid);                    
                parameters.Add("json_param", json_param);
                parameters.Add("shopName", mc_shop);
              
                string sign;
                sign = SignUtil.SignRequestForHySys(parameters, appkey);
                parameters.Add("sign", sign);

                string url = member_url + "/WXMemberCard/SendTpMsg";

                string json = string.Empty;
                try
                {
                    Log.Debug("     请求报文：" + url + "?" + HttpUtil.BuildQuery(parameters, false));

                    // A failed post ends the run without recording anything, so the same bills are
                    // picked up again next run while still within the window.
                    json = HttpUtil.Post(url, parameters, 30000, false);

                    Log.Debug("     返回报文：" + json);
                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("     {0}",ex));
                    return;
                }
                ServiceResult result = JsonConvert.DeserializeObject<ServiceResult>(json);
                  
                if (result.State == ServiceState.Done)
                {
                    Log.Info("     微信通知发送成功"+result.Message);
                    // Every fetched bill is recorded, including ones that produced no entry
                    // because no member row was found, so GetHyXf will not return them again.
                    for (int i = 0; i < ls1.Rows.Count; i++)
                    {
                        DataRow dr = ls1.Rows[i];//会员小票表头

                        billDbDAL.AddSendWxMessage(dr["id"].ToString());
                    }                  
                }
                Log.Info("执行发送微信通知业务结束");
            }
            catch (Exception ex)
            {
                // Other exceptions are logged at Info level and swallowed, since Send has no
                // return value.
                Log.Info(string.Format("发送微信通知出错：{0}",ex));
            }
        }
    }
}
