/*
 * Builds string-keyed request dictionaries from a caller's Hashtable plus the inherited
 * coupon_appid and id_shop, and posts them through CouponPost or CouponPost2 to endpoints held in
 * ApiUrl. Each method stands alone and keeps no state of its own. Every call except UserCouponList
 * and UnLockCoupon stamps rq with the current local time in "yyyy-MM-dd HH:mm:ss" form. Lock and
 * unlock both send couponId and dh, so an unlock names the same pair that the lock sent.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    /// <summary>
    /// 优惠券
    /// </summary>
    public class CouponBLL : BaseBLL
    {
        /// <summary>
        /// 查询可用的优惠券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetAllByOrderInfo(Hashtable ht)
        {
            // je, je_pay, id_hy and orderItem are read with a plain ToString, so a missing key
            // throws NullReferenceException before any request goes out; id_hy is sent under the
            // key "member".
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                {"APPID",coupon_appid },
                {"je",ht["je"].ToString() },
                {"je_pay",ht["je_pay"].ToString() },
                {"member",ht["id_hy"].ToString() },
                {"orderItem",ht["orderItem"].ToString() },
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"shop",id_shop }
            };
            return CouponPost(ApiUrl.GetAllByOrderInfo, param);
        }
        /// <summary>
        /// 锁定优惠券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult LockCoupon(Hashtable ht)
        {
            // Sends the same fields as GetAllByOrderInfo plus couponId and dh, and again throws
            // before posting if any of these keys is missing.
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                {"APPID",coupon_appid },
                {"couponId",ht["couponId"].ToString() },
                {"dh",ht["dh"].ToString() },
                {"je",ht["je"].ToString() },
                {"je_pay",ht["je_pay"].ToString() },
                {"member",ht["id_hy"].ToString() },
                {"orderItem",ht["orderItem"].ToString() },
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"shop",id_shop }
            };
            return CouponPost(ApiUrl.LockCoupon, param);
        }
        /// <summary>
        /// 解锁优惠券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult UnLockCoupon(Hashtable ht)
        {
            // Only the coupon and dh identify what to release; no amounts or member are sent.
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                {"APPID",coupon_appid },
                {"couponId",ht["couponId"].ToString() },
                {"dh",ht["dh"].ToString() }
            };
            return CouponPost(ApiUrl.UnLockCoupon, param);
        }

        /// <summary>
        /// 消费优惠券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult ConsumeById(Hashtable ht)
        {
            // Most values use ?. and become null entries when their key is absent, but je and
            // je_pay use plain ToString and so must be present. The member is read from "member"
            // here, not from "id_hy" as in the lock calls.
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                {"APPID",coupon_appid },
                {"couponId",ht["couponId"]?.ToString() },
                {"dh",ht["dh"]?.ToString() },
                {"employer",ht["employer"]?.ToString() },
                {"je",ht["je"].ToString() },
                {"je_pay",ht["je_pay"].ToString() },
                {"member",ht["member"]?.ToString() },
                {"member_hyfl_interface",ht["member_hyfl_interface"]?.ToString() },
                {"member_name",ht["member_name"]?.ToString() },
                {"member_phone",ht["member_phone"]?.ToString() },
                {"orderItem",ht["orderItem"]?.ToString() },
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"shop",id_shop },
                {"version",VersionUtil.APIVERSION }
            };
            return CouponPost(ApiUrl.ConsumeById, param);
        }

        /// <summary>
        /// 查询优惠券是否存在
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public PageData UserCouponList(Hashtable ht)
        {
            // pageIndex 1 with pageSize 1 and state "unused" asks for at most one unused coupon of
            // the member, which is enough to tell whether any exists.
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                {"pageIndex","1" },
                {"pageSize",  "1"},
                {"state","unused" },
                {"APPID",coupon_appid },
                {"member",ht["member"].ToString() },
                {"id_masteruser",id_masteruser },
                {"shop",id_shop },
                {"version",VersionUtil.APIVERSION }
            };
            return CouponPost2(ApiUrl.UserCouponList, param);
        }
    }
}
