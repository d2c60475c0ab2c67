// 替身：券系统（券系统地址：/Coupon/*、/coupon/*）和后台的 /coupon/NotAutomaticSendCoupon。
// 会员的券来自 coupons 表（替身自带 Data/coupons.json）：{couponId, id_coupon 券种, name,
// flag_type 1 代金 2 折扣, je, zk, je_canUse 满多少可用, rq_b, rq_e, member 会员id, state unused/locked/used}。
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class CouponService
    {
        public static void Map(Routes r)
        {
            r.Add("/Coupon/GetAllByOrderInfo", q =>
            {
                decimal je_pay = q.Dec("je_pay");
                return Reply.Done(new JArray(Store.Rows("coupons")
                    .Where(c => (string)c["member"] == q["member"] && (string)c["state"] == "unused" && Num(c, "je_canUse") <= je_pay && BillService.InRange(Store.Now(), (string)c["rq_b"], (string)c["rq_e"]))
                    .Select(c => WithUse(c, je_pay))));
            });
            r.Add("/Coupon/LockCoupon", q => Change(q, "unused", "locked", "券已锁定"));
            r.Add("/Coupon/UnLockCoupon", q => Change(q, "locked", "unused", "券已解锁"));
            r.Add("/Coupon/ConsumeById", q => Change(q, "unused", "used", "券已核销"));
            r.Add("/coupon/UserCouponList", q =>
            {
                int size = (int)Math.Max(1, q.Long("pageSize"));
                int page = (int)Math.Max(1, q.Long("pageIndex"));
                var list = Store.Rows("coupons").Where(c => (string)c["member"] == q["member"] && (string.IsNullOrEmpty(q["state"]) || (string)c["state"] == q["state"])).ToList();
                return Reply.Done(new JObject
                {
                    ["PageIndex"] = page,
                    ["PageSize"] = size,
                    ["PageCount"] = (list.Count + size - 1) / size,
                    ["TotalCount"] = list.Count,
                    ["Data"] = new JArray(list.Skip((page - 1) * size).Take(size)).ToString(Newtonsoft.Json.Formatting.None)
                });
            });
            r.Add("/coupon/GiveCouponByHy", q =>
            {
                int n = Give(q["coupon_id"], new[] { q["member"] }, (int)Math.Max(1, q.Long("count")));
                return n > 0 ? Reply.Done(null, "已发券" + n + "张") : Reply.Fail("券种不存在：" + q["coupon_id"]);
            });
            //后台：给 ids_hyfl 等级的会员各发 sendcount 张
            r.Add("/coupon/NotAutomaticSendCoupon", q =>
            {
                string[] levels = (q["ids_hyfl"] ?? "").Split(',');
                var members = Store.Rows("members").Where(m => levels.Contains((string)m["baseinfo"]?["id_hyfl"])).Select(m => (string)m["baseinfo"]["id"]).ToList();
                int n = Give(q["id_coupon"], members, (int)Math.Max(1, q.Long("sendcount")));
                return n > 0 || members.Count == 0 ? Reply.Done(null, "已发券" + n + "张") : Reply.Fail("券种不存在：" + q["id_coupon"]);
            });
        }

        private static decimal Num(JObject c, string field)
        {
            return (decimal?)c[field] ?? 0;
        }

        /// <summary>
        /// 加上本单可抵的金额 je_use（代金券不超过应付；折扣券 zk 折）
        /// </summary>
        private static JObject WithUse(JObject c, decimal je_pay)
        {
            JObject o = new JObject(c);
            o["je_use"] = (int?)c["flag_type"] == 2 ? Math.Round(je_pay * (1 - Num(c, "zk") / 10), 2) : Math.Min(Num(c, "je"), je_pay);
            return o;
        }

        /// <summary>
        /// couponId（逗号分隔）里的券都从 from 状态改成 to；有一张不行就都不改
        /// </summary>
        private static Reply Change(Req q, string from, string to, string message)
        {
            string[] ids = (q["couponId"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var coupons = ids.Select(id => Store.Find("coupons", "couponId", id)).ToList();
            for (int i = 0; i < ids.Length; i++)
            {
                JObject c = coupons[i];
                bool lockedHere = c != null && (string)c["state"] == "locked" && (string)c["dh"] == q["dh"];
                if (c == null || ((string)c["state"] != from && !(to == "used" && lockedHere)) || (from == "locked" && !lockedHere))
                {
                    return Reply.Fail("券不可用：" + ids[i] + (c == null ? "（不存在）" : "（" + c["state"] + "）"));
                }
            }
            foreach (JObject c in coupons)
            {
                c["state"] = to;
                c["dh"] = to == "unused" ? null : q["dh"];
                c["rq_" + to] = Store.Now();
            }
            Store.Save("coupons");
            return ids.Length > 0 ? Reply.Done(null, message) : Reply.Fail("没有券号");
        }

        /// <summary>
        /// 照券种 id_coupon 的一张券给会员发券
        /// </summary>
        private static int Give(string id_coupon, IEnumerable<string> members, int count)
        {
            JObject kind = Store.Find("coupons", "id_coupon", id_coupon);
            if (kind == null)
            {
                return 0;
            }
            int n = 0;
            foreach (string member in members)
            {
                for (int i = 0; i < count; i++, n++)
                {
                    JObject c = new JObject(kind);
                    c["couponId"] = Store.NewId();
                    c["member"] = member;
                    c["state"] = "unused";
                    c["dh"] = null;
                    Store.Table("coupons").Add(c);
                }
            }
            Store.Save("coupons");
            return n;
        }
    }
}
