/*
 * Sends Douyin coupon requests to the backend service: CheckCoupon validates a coupon and
 * AuditCoupon redeems it. Each method builds a string dictionary from the inherited shop and
 * master-user ids plus values taken from the caller's Hashtable. It then posts the dictionary and
 * maps the returned ServiceResult onto a BaseResult. Any missing Hashtable key throws a
 * NullReferenceException from ToString, because neither method checks the keys.
 */
using System.Collections.Generic;
using System.Collections;

namespace BLL
{
    public class DouyinBLL : BaseBLL
    {
        /// <summary>
        /// 核验是否是有效券
        /// </summary>
        /// <param name="ht"></param>
        public Model.BaseResult CheckCoupon(Hashtable ht) {
            Model.BaseResult result = new Model.BaseResult();
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {"id_shop", id_shop },
                {"id_masteruser", id_masteruser },
                {"app_type", ht["app_type"].ToString() },
                {"object_id", ht["object_id"].ToString() },

            };
            // Uses WebPost with a 30000 timeout argument, while AuditCoupon goes through DoPost.
            Model.ServiceResult sr = WebPost<Model.ServiceResult>(Utility.ApiUrl.CheckCoupon, dic, true, 30000, true);
            // A null State is treated as no usable reply; otherwise success means State is exactly
            // Done, and the service's message, data and level are passed through.
            if (sr.State != null)
            {
                result.Success = sr.State == Model.ServiceState.Done;
                result.Message.Add(sr.Message);
                result.Data = sr.Data;
                result.Level = sr.Level;
            }
            else
            {
                result.Success= false; result.Message.Add("获取券信息失败"); 
            }
            return result;
        }
        /// <summary>
        /// 核销券
        /// </summary>
        /// <param name="ht"></param>
        public Model.BaseResult AuditCoupon(Hashtable ht)
        {
            Model.BaseResult result = new Model.BaseResult();
            // Besides the coupon identity, redemption needs the order id, order number, user
            // open_id, count and amount from the Hashtable.
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                {"id_shop", id_shop },
                {"id_masteruser", id_masteruser },
                {"app_type", ht["app_type"].ToString() },
                {"object_id", ht["object_id"].ToString() },
                {"audit_orderid", ht["order_id"].ToString() },
                {"audit_orderdh", ht["order_dh"].ToString() },
                {"audit_userid", ht["open_id"].ToString() },
                {"audit_count", ht["audit_count"].ToString() },
                {"audit_amount", ht["audit_amount"].ToString() }

            };
            Model.ServiceResult sr = DoPost(Utility.ApiUrl.AuditCoupon, dic);
            if (sr.State != null)
            {
                result.Success = sr.State == Model.ServiceState.Done;
                result.Message.Add(sr.Message);
                result.Data = sr.Data;
                result.Level = sr.Level;
            }
            else
            {
                result.Success = false; result.Message.Add("核销券失败");
            }
            return result;
        }
    }
}
