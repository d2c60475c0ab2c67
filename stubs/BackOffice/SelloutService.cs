// 替身：后台估清服务（/GuqingSpService/*、/ShopspService/SetSellStatus）。估清的菜记在 sellout
// 表（限量 sl）；各单据点的数量记在 sellout_dd 表（按单据 id_bill），点单超出剩余数量时不办。
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class SelloutService
    {
        public static void Map(Routes r)
        {
            r.Add("/GuqingSpService/QueryGqList", q => Reply.Done(new JArray(Store.Rows("sellout").Where(s => Store.SameShop(s, q) && ((string)s["mc"] ?? "").Contains(q["mc"] ?? "")).Select(Result))));
            r.Add("/GuqingSpService/SetGqSp", q =>
            {
                Set(q, q["id_shopsp"], q.Dec("sl"));
                return Reply.Done(new JArray(Store.Rows("sellout").Where(s => Store.SameShop(s, q)).Select(s => new JObject { ["id_shopsp"] = s["id_shopsp"], ["sl"] = s["sl"] })));
            });
            r.Add("/GuqingSpService/RemoveGqSp", q => Remove(q, q["id_shopsp"]) ? Reply.Done(null, "已取消估清") : Reply.Fail("这道菜没有估清：" + q["id_shopsp"]));
            r.Add("/GuqingSpService/ClearGqSps", q =>
            {
                foreach (JObject s in Store.Rows("sellout").Where(s => Store.SameShop(s, q)).ToList())
                {
                    Remove(q, (string)s["id_shopsp"]);
                }
                return Reply.Done(null, "已清空估清");
            });
            r.Add("/GuqingSpService/CheckGqLsdd", q => Check(q, q.Rows("sp_json"), null) ?? Reply.Done(null, "估清数量足够"));
            r.Add("/GuqingSpService/AddGqLsdd", q =>
            {
                var lines = q.Rows("sp_json");
                Reply refused = Check(q, lines, q["id_bill"]);
                if (refused != null)
                {
                    return refused;
                }
                Cancel(q["id_bill"]);
                foreach (JObject line in lines.Where(l => Find(q, (string)l["id"], (string)l["id_sp"]) != null))
                {
                    Store.Table("sellout_dd").Add(new JObject { ["id_bill"] = q["id_bill"], ["id_shopsp"] = Find(q, (string)line["id"], (string)line["id_sp"])["id_shopsp"], ["sl"] = line["sl"], ["taocan"] = line["taocan"] });
                }
                Store.Save("sellout_dd");
                return Reply.Done(null, "点单数量已记下");
            });
            r.Add("/GuqingSpService/CancelLsdd", q => Cancel(q["id_bill"]) > 0 ? Reply.Done(null, "点单数量已撤销") : Reply.Fail("这张单没有点估清的菜：" + q["id_bill"]));
            //本地估清模式：json_data = [{id_shopsp, sl}]，flag_opt 1 估清，其他取消
            r.Add("/ShopspService/SetSellStatus", q =>
            {
                var list = q.Rows("json_data");
                foreach (JObject s in list)
                {
                    if (q["flag_opt"] == "1")
                    {
                        Set(q, (string)s["id_shopsp"], (decimal?)s["sl"] ?? 0);
                    }
                    else
                    {
                        Remove(q, (string)s["id_shopsp"]);
                    }
                }
                return list.Count > 0 ? Reply.Done(null, "估清状态已更新") : Reply.Fail("json_data 里没有菜");
            });
        }

        private static JObject Find(Req q, string id_shopsp, string id_sp)
        {
            return Store.Rows("sellout").FirstOrDefault(s => Store.SameShop(s, q) && ((string)s["id_shopsp"] == id_shopsp || (id_sp != null && (string)s["id_sp"] == id_sp)));
        }

        /// <summary>
        /// 估清一道菜（菜名、商品 id 从 tb_shopsp 取）
        /// </summary>
        private static void Set(Req q, string id_shopsp, decimal sl)
        {
            JObject sp = Store.Find("tb_shopsp", "id", id_shopsp);
            JObject s = Find(q, id_shopsp, null) ?? new JObject { ["id_shopsp"] = id_shopsp, ["id_shop"] = q["id_shop"] };
            s["id_sp"] = sp?["id_sp"] ?? s["id_sp"];
            s["mc"] = sp?["mc"] ?? s["mc"];
            s["sl"] = sl;
            Store.Put("sellout", "id_shopsp", s);
        }

        private static bool Remove(Req q, string id_shopsp)
        {
            JObject s = Find(q, id_shopsp, null);
            s?.Remove();
            Store.Save("sellout");
            return s != null;
        }

        private static int Cancel(string id_bill)
        {
            var rows = Store.Rows("sellout_dd").Where(d => (string)d["id_bill"] == id_bill).ToList();
            rows.ForEach(d => d.Remove());
            Store.Save("sellout_dd");
            return rows.Count;
        }

        /// <summary>
        /// 已点数量（套餐里的分开算），不算 except_bill 这张单
        /// </summary>
        private static decimal Ordered(string id_shopsp, bool taocan, string except_bill)
        {
            return Store.Rows("sellout_dd").Where(d => (string)d["id_shopsp"] == id_shopsp && (string)d["id_bill"] != except_bill && IsTaocan(d) == taocan).Sum(d => (decimal?)d["sl"] ?? 0);
        }

        private static bool IsTaocan(JObject line)
        {
            string t = ((string)line["taocan"] ?? "").ToLower();
            return t == "true" || t == "1";
        }

        private static JObject Result(JObject s)
        {
            return new JObject
            {
                ["id_shopsp"] = s["id_shopsp"],
                ["id_sp"] = s["id_sp"],
                ["mc"] = s["mc"],
                ["sl"] = s["sl"],
                ["sl_dd"] = Ordered((string)s["id_shopsp"], false, null),
                ["sl_dd_taocan"] = Ordered((string)s["id_shopsp"], true, null)
            };
        }

        /// <summary>
        /// 点的数量超出剩余数量时回不办（Level Info：程序不放过）；都够时回 null
        /// </summary>
        private static Reply Check(Req q, List<JObject> lines, string id_bill)
        {
            foreach (var g in lines.GroupBy(l => Find(q, (string)l["id"], (string)l["id_sp"])).Where(g => g.Key != null))
            {
                string id_shopsp = (string)g.Key["id_shopsp"];
                decimal left = (decimal)g.Key["sl"] - Ordered(id_shopsp, false, id_bill) - Ordered(id_shopsp, true, id_bill);
                decimal want = g.Sum(l => (decimal?)l["sl"] ?? 0);
                if (want > left)
                {
                    return Reply.Fail("【" + g.Key["mc"] + "】已估清，剩余" + left.ToString("0.##") + "，不够点" + want.ToString("0.##"));
                }
            }
            return null;
        }
    }
}
