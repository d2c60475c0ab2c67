/*
 * Handles customer deposits: registering, listing, refunding and using them against a bill. Every
 * operation except the local lookup posts a dictionary carrying id_masteruser and id_shop to a
 * remote endpoint through DoPost. Registration, refund and use then add a tz_yj_flow row through
 * YjflowDAL, and only when the reply is Done. BillRefund chains the deposit refund with a WeChat
 * or Alipay refund of the same amount, and GetItem reads one flow row back by id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model.Enums;

namespace BLL
{
    /// <summary>
    /// 押金业务逻辑
    /// </summary>
    public class Tz_YjBLL : BaseBLL
    {
        private DAL.Tz_YjDAL DAL = new DAL.Tz_YjDAL(dbType);
        private DAL.Tz_YjflowDAL YjflowDAL = new DAL.Tz_YjflowDAL(dbType);
        /// <summary>
        /// 押金登记
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dh_pay"></param>
        /// <returns></returns>
        public Model.BaseResult Add(Model.Tz_Yj model, string dh_pay)
        {
            var result = new Model.BaseResult { Success = true };
            var req = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},

                {"phone", model.phone},
                {"kh_name", model.kh_name},
                {"paihao", model.paihao},
                {"bz", model.bz},
                {"je", model.je.ToString() },
                {"id_pay", model.id_pay },
                {"id_create", id_user }

            };
            var response = DoPost(Utility.ApiUrl.YJAdd, req);
            result.Message.Add(response.Message);
            // Success needs state Done and non-null Data, because the flow row below is built from
            // that Data.
            if (response != null 
                && response.State == Model.ServiceState.Done 
                && response.Data != null)
            {
                result.Success = true;
                result.Data = response.Data;
                // The reply's Data is a JSON deposit record; the flow row takes its
                // server-assigned id, dh and rq_create from it.
                var data = Utility.JsonConvert.DeserializeObject<Model.Tz_Yj_Query>(response.Data.ToString());
                // The registration row records the full deposit amount as a positive je with
                // flag_state 0; rq comes from the server's creation time, while rq_create here is
                // only today's date as yyyy-MM-dd.
                var m = new Model.tz_yj_flow 
                { 
                    id_masteruser = id_masteruser, 
                    id = Guid.NewGuid().ToString(), 
                    id_yj = data.id, 
                    rq = data.rq_create, 
                    id_shop = id_shop, 
                    dh = data.dh, 
                    id_bill = "", 
                    bm_djlx = "", 
                    je = model.je, 
                    je_qm_last = 0, 
                    id_create = "", 
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd"), 
                    dh_pay = dh_pay, 
                    id_pay = model.id_pay, 
                    id_lsjb = id_lsjb, 
                    flag_state = 0 };
                YjflowDAL.Add(m);
                return result;
            }
            else
            {
                result.Success = false;
                result.Message.Add(response.Message);
                return result;
            }
        }

        /// <summary>
        /// 查询押金列表
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult GetList(System.Collections.Hashtable ht)
        {
            var result = new Model.BaseResult { Success = true };
            var paihao = "";
            var keyword = "";
            // paihao and keyword default to empty strings when absent, whereas flag_state is
            // required: a missing key makes ht["flag_state"] null, and ToString then throws.
            if (ht.ContainsKey("paihao"))
            {
                paihao = ht["paihao"].ToString();
            }
            if (ht.ContainsKey("keyword"))
            {
                keyword = ht["keyword"].ToString();
            }
            var req = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"paihao", paihao },
                {"keyword", keyword },
                {"flag_state", ht["flag_state"].ToString() },

            };
            var response = DoPost(Utility.ApiUrl.YJGetList, req);
            result.Message.Add(response.Message);
            // Nothing is written locally here; on failure the reply's Data is still passed back to
            // the caller.
            if (response != null
                && response.State == Model.ServiceState.Done
                && response.Data != null)
            {
                result.Success = true;
                result.Data = response.Data;
                return result;
            }
            else
            {
                result.Success = false;
                result.Data = response.Data;
                return result;
            }
        }

        /// <summary>
        /// 押金退款
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dh_pay"></param>
        /// <returns></returns>
        public Model.BaseResult YjRefund(Model.Tz_Yj model, string dh_pay)
        {
            var result = new Model.BaseResult { Success = true };
            // Refunds model.je in full for deposit model.id; rq sends the deposit's own creation
            // time, not the refund time.
            var req = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"id_yj", model.id },
                {"je", model.je.ToString() },
                {"rq",model.rq_create },
                {"id_create", id_user },
                {"bz", model.bz }

            };
            var response = DoPost(Utility.ApiUrl.YJRefund, req);
            result.Message.Add(response.Message);
            // Unlike Add and YjUse, Done alone is enough here; Data may be null.
            if (response != null 
                && response.State == Model.ServiceState.Done )
            {
                result.Success = true;
                result.Data = response.Data;
                // The refund row stores the amount negated, so je 100 becomes -100, and it uses
                // flag_state 9.
                var m = new Model.tz_yj_flow { id_masteruser = id_masteruser, id = Guid.NewGuid().ToString(), id_yj = model.id, rq = model.rq_create, id_shop = id_shop, dh = model.dh, id_bill = "", bm_djlx = "", je = -model.je, je_qm_last = 0, id_create = "", rq_create = DateTime.Now.ToString("yyyy-MM-dd"), dh_pay = dh_pay, id_pay = model.id_pay, id_lsjb = id_lsjb, flag_state = 9 };
                YjflowDAL.Add(m);
                return result;
            }
            else
            {
                result.Success = false;
                result.Message.Add(response.Message);
                return result;
            }
        }

        /// <summary>
        /// 押金使用
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id_bill"></param>
        /// <param name="bm_djlx"></param>
        /// <param name="dh"></param>
        /// <param name="je_use"></param>
        /// <returns></returns>
        public Model.BaseResult YjUse(Model.Tz_Yj model, string id_bill, string bm_djlx, string dh, decimal je_use)
        {
            var result = new Model.BaseResult();
            var req = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"id_yj", model.id },
                {"je", je_use.ToString() },
                {"rq",model.rq_create },
                {"id_bill",id_bill },
                {"bm_djlx",bm_djlx },
                {"dh",dh },
                {"id_create", id_user },

            };
            var response = DoPost(Utility.ApiUrl.YJUse, req);
            result.Message.Add(response.Message);
            if (response != null
                && response.State == Model.ServiceState.Done 
                && response.Data != null)
            {
                result.Success = true;
                result.Data = response.Data;
                // On success the deposit object passed in is changed in place: flag_state becomes
                // "1" and je_qm may be updated, so the caller sees the new state.
                model.flag_state = "1";
                // qm is the deposit minus this use: je 100 and je_use 30 give qm 70, so je_qm
                // becomes 70; if je_use is 100 or more, qm is 0 or negative and je_qm keeps its
                // previous value.
                var qm = (model.je - je_use);
                model.je_qm = qm > 0 ? qm : model.je_qm;
                var payTypeList = new Tb_PayBLL().Get();
                // id_pay is taken from the pay type whose flag_type equals PayType.Flag_YjPay's
                // value; when there is none, id_pay is null.
                var yjpay = payTypeList.ToList().FirstOrDefault(s => s.flag_type == PayType.Flag_YjPay.GetHashCode());

                // je holds -qm and je_qm_last holds the amount used, so the example above writes
                // je -70 and je_qm_last 30; id_bill, bm_djlx and dh_pay are stored empty even
                // though the request carried the bill.
                var m = new Model.tz_yj_flow
                {
                    id_masteruser = id_masteruser,
                    id = Guid.NewGuid().ToString(),
                    id_yj = model.id,
                    rq = model.rq_create,
                    id_shop = id_shop,
                    dh = model.dh,
                    id_bill = "",
                    bm_djlx = "",
                    je = -qm,
                    je_qm_last = je_use,
                    id_create = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd"),
                    dh_pay = "",
                    id_pay = yjpay?.id,
                    id_lsjb = id_lsjb,
                    flag_state = 1
                };
                YjflowDAL.Add(m);
                return result;
            }
            else
            {
                result.Success = false;
                result.Message.Add(response.Message);
                return result;
            }
        }

        /// <summary>
        /// 退款（包含原路退款）
        /// </summary>
        /// <param name="tz_Yj"></param>
        /// <param name="pay_type"></param>
        /// <param name="payList"></param>
        /// <param name="dh_pay"></param>
        /// <returns></returns>
        public Model.BaseResult BillRefund(Model.Tz_Yj tz_Yj, int? pay_type, List<Model.Tb_Pay> payList, string dh_pay)
        {
            var result = new Model.BaseResult { Success = true };

            // The deposit refund runs first, and a failure returns at once, so no payment refund
            // is attempted.
            result = YjRefund(tz_Yj, dh_pay);
            if (!result.Success)
            {
                return result;
            }

            #region - 订单退款 -
            var p = payList.FirstOrDefault(t => t.flag_type == pay_type);

            
            // The payment refund is always for the whole deposit amount, with dh_pay as the
            // original trade number and the deposit's dh as the refund number.
            var je_pay = tz_Yj.je;                                          //总金额
            var out_refund_no = tz_Yj.dh;                                     //退款单号
            var out_trade_no = dh_pay;      //小票号

            // Only the WeChat and Alipay pay types trigger a payment refund; any other pay_type,
            // including null, keeps the YjRefund result.
            if (pay_type == PayType.Flag_WxPay.GetHashCode())
            {
                var data = new Hashtable()
                    {
                        {"je_pay", je_pay},
                        {"je_refund",je_pay},
                        {"dh", out_trade_no },
                        {"out_refund_no", out_refund_no },
                    };
                result = new WxPayBLL().Refund(data);
            }

            if (pay_type == PayType.Flag_AliPay.GetHashCode())
            {
                var data = new Hashtable()
                    {
                        {"je_pay", je_pay},
                        {"je_refund",je_pay},
                        {"dh", out_trade_no },
                        {"out_refund_no", out_refund_no },
                    };
                result = new AliPayBLL().Refund(data);
            }


            // Whatever path was taken, Data is replaced with the deposit's dh, overwriting any
            // data returned by the refund calls.
            result.Data = tz_Yj.dh; 
            #endregion

            return result;
        }

        /// <summary>
        /// 通过id查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.tz_yj_flow GetItem(string id)
        {
            // Reads from the local flow table through YjflowDAL, not from the remote service.
            return YjflowDAL.GetItem(id);
        }
    }
}
