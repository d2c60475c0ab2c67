// 替身：后台押金服务（/YJService/Add、GetListData、Refund、Use）。押金记在 tz_yj 表：
// je 收的押金，je_qm 剩余；flag_state "0" 未用，"1" 用过，"9" 退完。
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class DepositService
    {
        public static void Map(Routes r)
        {
            r.Add("/YJService/Add", q =>
            {
                if (q.Dec("je") <= 0)
                {
                    return Reply.Fail("押金金额必须大于0");
                }
                JObject yj = new JObject
                {
                    ["id"] = Store.NewId(),
                    ["id_shop"] = q["id_shop"],
                    ["dh"] = Store.NewDh("YJ"),
                    ["phone"] = q["phone"],
                    ["kh_name"] = q["kh_name"],
                    ["paihao"] = q["paihao"],
                    ["bz"] = q["bz"],
                    ["je"] = q.Dec("je"),
                    ["je_qm"] = q.Dec("je"),
                    ["id_pay"] = q["id_pay"],
                    ["paymc"] = Store.Find("tb_pay", "id", q["id_pay"])?["mc"],
                    ["flag_state"] = "0",
                    ["id_create"] = q["id_create"],
                    ["rq_create"] = Store.Now()
                };
                Store.Add("tz_yj", yj);
                return Reply.Done(yj);
            });
            r.Add("/YJService/GetListData", q =>
            {
                string word = q["keyword"] ?? "";
                return Reply.Done(new JArray(Store.Rows("tz_yj").Where(y => Store.SameShop(y, q)
                    && (string.IsNullOrEmpty(q["flag_state"]) || q["flag_state"].Split(',').Contains((string)y["flag_state"]))
                    && (string.IsNullOrEmpty(q["paihao"]) || (string)y["paihao"] == q["paihao"])
                    && (word == "" || new[] { "dh", "phone", "kh_name" }.Any(f => ((string)y[f] ?? "").Contains(word))))));
            });
            r.Add("/YJService/Refund", q => Take(q, "9"));
            r.Add("/YJService/Use", q => Take(q, "1"));
        }

        /// <summary>
        /// 退押金（9）或用押金付款（1）：从剩余里减去 je
        /// </summary>
        private static Reply Take(Req q, string state)
        {
            JObject yj = Store.Find("tz_yj", "id", q["id_yj"]);
            if (yj == null)
            {
                return Reply.Fail("押金不存在：" + q["id_yj"]);
            }
            decimal left = (decimal)yj["je_qm"];
            if ((string)yj["flag_state"] == "9" || q.Dec("je") > left)
            {
                return Reply.Fail("押金余额不足，剩余" + left.ToString("0.##"));
            }
            yj["je_qm"] = left - q.Dec("je");
            yj["flag_state"] = state == "9" || (decimal)yj["je_qm"] == 0 ? "9" : state;
            Store.Save("tz_yj");
            Store.Add("tz_yj_flow", new JObject
            {
                ["id"] = Store.NewId(),
                ["id_yj"] = yj["id"],
                ["je"] = -q.Dec("je"),
                ["flag_state"] = state,
                ["id_bill"] = q["id_bill"],
                ["bm_djlx"] = q["bm_djlx"],
                ["dh"] = q["dh"],
                ["bz"] = q["bz"],
                ["id_create"] = q["id_create"],
                ["rq"] = q["rq"] ?? Store.Now()
            });
            return Reply.Done(yj);
        }
    }
}
