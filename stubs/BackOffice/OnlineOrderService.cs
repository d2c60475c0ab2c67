// 替身：后台网络订单服务（/LsDdService/GetWaitingOrderCount、GetWaitingOrderPageList、OrderTaking）。
// 订单来自 online_orders 表（替身自带 Data/online_orders.json，测试可放自己的）；flag_procstate
// "0" 待接单，"50" 已接单。接单后订单记为已接单，谁接的、何时接的也记下。
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class OnlineOrderService
    {
        private const string Waiting = "0";
        private const string Taken = "50";

        public static void Map(Routes r)
        {
            r.Add("/LsDdService/GetWaitingOrderCount", q =>
            {
                var orders = Orders(q).ToList();
                return Reply.Done(new JObject
                {
                    ["count"] = orders.Count,
                    ["max_rq_create"] = orders.Select(o => (string)o["rq_create"]).Max() ?? "2020-01-01 00:00:00",
                    ["time"] = Store.Now()
                });
            });
            r.Add("/LsDdService/GetWaitingOrderPageList", PageList);
            r.Add("/LsDdService/OrderTaking", OrderTaking);
        }

        /// <summary>
        /// flag_jdtype：auto、nojd 待接单，jd 已接单，all 全部；下单时间在 rq_begin～rq_end 里
        /// </summary>
        private static IEnumerable<JObject> Orders(Req q)
        {
            //替身自带的订单没写下单时间：第一次查到时算作那时下的单
            foreach (JObject o in Store.Rows("online_orders").Where(o => o["rq"] == null).ToList())
            {
                o["rq"] = o["rq_create"] = Store.Now();
                Store.Save("online_orders");
            }
            string type = q["flag_jdtype"];
            string word = q["search_word"] ?? "";
            return Store.Rows("online_orders").Where(o => Store.SameShop(o, q)
                && BillService.InRange(o["rq"], q["rq_begin"], q["rq_end"])
                && (type == "all" || (string)o["flag_procstate"] == (type == "jd" ? Taken : Waiting))
                && (word == "" || new[] { "dh", "shr", "shr_phone", "paihao" }.Any(f => ((string)o[f] ?? "").Contains(word))));
        }

        /// <summary>
        /// PageData {PageIndex, PageSize, PageCount, TotalCount, Data}；page 从 0 起，Data 为订单列表的 JSON 文本
        /// </summary>
        private static Reply PageList(Req q)
        {
            int size = (int)Math.Max(1, q.Long("pageSize"));
            int page = (int)q.Long("page");
            var orders = Orders(q).OrderByDescending(o => (string)o["rq"]).ToList();
            return Reply.Done(new JObject
            {
                ["PageIndex"] = page,
                ["PageSize"] = size,
                ["PageCount"] = (orders.Count + size - 1) / size,
                ["TotalCount"] = orders.Count,
                ["Data"] = new JArray(orders.Skip(page * size).Take(size)).ToString(Newtonsoft.Json.Formatting.None)
            });
        }

        private static Reply OrderTaking(Req q)
        {
            JObject order = Store.Rows("online_orders").FirstOrDefault(o => (string)o["id"] == q["id"] && Store.SameShop(o, q));
            if (order == null)
            {
                return Reply.Fail("订单不存在：" + q["id"]);
            }
            if ((string)order["flag_procstate"] != Waiting)
            {
                return Reply.Fail("订单" + order["dh"] + "已被接单");
            }
            order["flag_procstate"] = Taken;
            order["id_user_jd"] = q["id_user"];
            order["rq_jd"] = Store.Now();
            Store.Save("online_orders");
            return Reply.Done((string)order["id"], "接单成功");
        }
    }
}
