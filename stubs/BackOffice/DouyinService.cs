// 替身：后台代理的抖音团购券服务（/DouYinClientService/CheckCoupon、AuditCoupon）。
// 券来自 douyin_coupons 表（替身自带 Data/douyin_coupons.json）；核销后记下核销信息，不能再用。
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class DouyinService
    {
        public static void Map(Routes r)
        {
            r.Add("/DouYinClientService/CheckCoupon", q =>
            {
                JObject c = Store.Find("douyin_coupons", "object_id", q["object_id"]);
                if (c == null)
                {
                    return Reply.Fail("券码不存在：" + q["object_id"]);
                }
                return c["audit_orderid"] != null ? Reply.Fail("券码已核销：" + q["object_id"]) : Reply.Done(new JArray(c));
            });
            r.Add("/DouYinClientService/AuditCoupon", q =>
            {
                JObject c = Store.Find("douyin_coupons", "object_id", q["object_id"]);
                if (c == null || c["audit_orderid"] != null)
                {
                    return Reply.Fail(c == null ? "券码不存在：" + q["object_id"] : "券码已核销：" + q["object_id"]);
                }
                foreach (string f in new[] { "audit_orderid", "audit_orderdh", "audit_userid", "audit_count", "audit_amount" })
                {
                    c[f] = q[f] ?? "";
                }
                c["audit_rq"] = Store.Now();
                Store.Save("douyin_coupons");
                return Reply.Done(c, "核销成功");
            });
        }
    }
}
