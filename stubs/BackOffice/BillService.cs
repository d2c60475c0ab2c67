// 替身：后台流水服务（/LsService/*、/lsservice/AddMTdLs、/BusinessService/ProcedureQuery、
// /OrderingFoodService/GetPosLsListByXchf、/SpTjService/AddSpTj）。
// - 桌台单（td_pos_*）：AddPosLs 记下单头、明细、收款，回新的 nlast；GetPosLsById 按 id 回单据。
// - 零售单（td_ls_*）：从 AddMTdLs 和 EDI 上传的包里记下（ls_1/ls_2/ls_sk），退货、补打按单号查。
// - 会员寄存/取货（LS070 寄存单、LS071 取货单）：AddLsjc、AddLsqh、GetLsjcZb、ProcedureQuery。
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class BillService
    {
        public static void Map(Routes r)
        {
            r.Add("/LsService/AddPosLs", AddPosLs);
            r.Add("/LsService/AddPosLsAndUpdateFoodTableState", q =>
            {
                TableService.UpdateStates(q);
                return AddPosLs(q);
            });
            r.Add("/LsService/AddPosLsZdqx", AddPosLsZdqx);
            r.Add("/LsService/GetPosLsById", GetPosLsById);
            r.Add("/lsservice/AddMTdLs", AddMTdLs);
            r.Add("/LsService/GetLsDataByTh", GetLsDataByTh);
            r.Add("/LsService/GetPageLsDataList", GetPageLsDataList);
            r.Add("/OrderingFoodService/GetPosLsListByXchf", q => Reply.Done(new JObject { ["data"] = new JArray(LsHeads(q).Where(h => ((string)h["dh"] ?? "").Contains(q["keyword"] ?? ""))) }));
            r.Add("/SpTjService/AddSpTj", q =>
            {
                var list = q.Rows("shopspList");
                Store.Add("sp_tj", new JObject { ["id"] = Store.NewId(), ["id_shop"] = q["id_shop"], ["id_user"] = q["id_user"], ["rq"] = Store.Now(), ["shopspList"] = new JArray(list) });
                return Reply.Done(null, "菜品统计已记下" + list.Count + "条");
            });
            r.Add("/LsService/AddLsjc", q => AddJc(q, "LS070"));
            r.Add("/LsService/AddLsqh", q => AddJc(q, "LS071"));
            r.Add("/LsService/GetLsjcZb", q => Reply.Done(new JArray(Store.Rows("lsjc_zb").Where(z => (string)z["id_hy"] == q["id_hy"] && (decimal)z["sl_qm"] > 0))));
            r.Add("/BusinessService/ProcedureQuery", ProcedureQuery);
        }

        #region 桌台单
        private static Reply AddPosLs(Req q)
        {
            JObject head = q.Json("ls_1_data") as JObject;
            if (head == null || string.IsNullOrEmpty((string)head["id"]))
            {
                return Reply.Fail("ls_1_data 里没有单头");
            }
            long nlast = Store.NextNlast();
            head["nlast"] = nlast;
            Store.Put("td_pos", "id", new JObject
            {
                ["id"] = head["id"],
                ["id_shop"] = q["id_shop"],
                ["nlast"] = nlast,
                ["head"] = head,
                ["body"] = new JArray(q.Rows("ls_2_data")),
                ["sks"] = new JArray(q.Rows("ls_sk_data"))
            });
            return Reply.Done(new { nlastBigInt = nlast });
        }

        /// <summary>
        /// 整单取消
        /// </summary>
        private static Reply AddPosLsZdqx(Req q)
        {
            JObject bill = Store.Find("td_pos", "id", q["id_bill"]);
            if (bill == null)
            {
                return Reply.Fail("单据不存在：" + q["id_bill"]);
            }
            bill["flag_cancel"] = 1;
            bill["id_cancel"] = q["id_create"];
            bill["rq_cancel"] = q["rq"];
            bill["nlast"] = Store.NextNlast();
            Store.Save("td_pos");
            return Reply.Done(null, "整单取消已记下");
        }

        /// <summary>
        /// 请求带的 nlast 不比后台的旧时不回单据（Data 为空）
        /// </summary>
        private static Reply GetPosLsById(Req q)
        {
            JObject bill = Store.Find("td_pos", "id", q["id"]);
            if (bill == null)
            {
                return Reply.Fail("单据不存在：" + q["id"]);
            }
            if (!string.IsNullOrEmpty(q["nlast"]) && q.Long("nlast") >= (long)bill["nlast"])
            {
                return Reply.Done(null, "单据没有变化");
            }
            return Reply.Done(new JObject { ["head"] = bill["head"], ["body"] = bill["body"], ["sks"] = bill["sks"] });
        }
        #endregion

        #region 零售单
        /// <summary>
        /// 记下一张零售单（单头、明细、收款），同 id 的旧单被替换
        /// </summary>
        public static void AddLs(JObject head, IEnumerable<JObject> lines, IEnumerable<JObject> sks)
        {
            string id = (string)head["id"];
            foreach (string table in new[] { "ls_2", "ls_sk" })
            {
                foreach (JObject old in Store.Rows(table).Where(l => (string)l["id_bill"] == id).ToList())
                {
                    old.Remove();
                }
            }
            Store.Find("ls_1", "id", id)?.Remove();
            Store.Table("ls_1").Add(head);
            foreach (JObject line in lines)
            {
                line["id_bill"] = string.IsNullOrEmpty((string)line["id_bill"]) ? id : (string)line["id_bill"];
                Store.Table("ls_2").Add(line);
            }
            foreach (JObject sk in sks)
            {
                sk["id_bill"] = string.IsNullOrEmpty((string)sk["id_bill"]) ? id : (string)sk["id_bill"];
                Store.Table("ls_sk").Add(sk);
            }
            Store.Save("ls_1");
            Store.Save("ls_2");
            Store.Save("ls_sk");
        }

        /// <summary>
        /// 补传：json_data = [{ls1, ls2, ls3(收款)}]
        /// </summary>
        private static Reply AddMTdLs(Req q)
        {
            var bills = q.Rows("json_data");
            foreach (JObject b in bills)
            {
                if (b["ls1"] is JObject head)
                {
                    AddLs(head, (b["ls2"] as JArray)?.OfType<JObject>() ?? new JObject[0], (b["ls3"] as JArray)?.OfType<JObject>() ?? new JObject[0]);
                }
            }
            return bills.Count > 0 ? Reply.Done(null, "单据已上传" + bills.Count + "张") : Reply.Fail("json_data 里没有单据");
        }

        private static IEnumerable<JObject> LsHeads(Req q)
        {
            return Store.Rows("ls_1").Where(h => Store.SameShop(h, q));
        }

        /// <summary>
        /// 单头连同明细、收款：Td_Ls_Th_Packet {head, body, skdata}
        /// </summary>
        private static JObject Packet(IEnumerable<JObject> heads)
        {
            var ids = new HashSet<string>(heads.Select(h => (string)h["id"]));
            return new JObject
            {
                ["head"] = new JArray(heads),
                ["body"] = new JArray(Store.Rows("ls_2").Where(l => ids.Contains((string)l["id_bill"]))),
                ["skdata"] = new JArray(Store.Rows("ls_sk").Where(s => ids.Contains((string)s["id_bill"])))
            };
        }

        private static Reply GetLsDataByTh(Req q)
        {
            var heads = LsHeads(q).Where(h => (string)h["dh"] == q["dh"]).ToList();
            return heads.Count == 0 ? Reply.Fail("没有找到单号为" + q["dh"] + "的零售单") : Reply.Done(Packet(heads));
        }

        /// <summary>
        /// 按单号（包含）、终端、日期分页；page 从 0 起
        /// </summary>
        private static Reply GetPageLsDataList(Req q)
        {
            int size = (int)Math.Max(1, q.Long("pageSize"));
            var heads = LsHeads(q).Where(h => ((string)h["dh"] ?? "").Contains(q["dh"] ?? "")
                    && (string.IsNullOrEmpty(q["id_lszd"]) || (string)h["id_lszd"] == q["id_lszd"])
                    && InRange(h["rq"], q["rq_begin"], q["rq_end"]))
                .OrderByDescending(h => (string)h["rq"]).Skip((int)q.Long("page") * size).Take(size).ToList();
            return Reply.Done(Packet(heads));
        }

        /// <summary>
        /// 日期在范围里（只写日期的结束日算到当天结束；没写的一端不限）
        /// </summary>
        public static bool InRange(JToken rq, string begin, string end)
        {
            if (!DateTime.TryParse((string)rq, out DateTime t))
            {
                return true;
            }
            if (DateTime.TryParse(begin, out DateTime b) && t < b)
            {
                return false;
            }
            if (DateTime.TryParse(end, out DateTime e))
            {
                if (e.TimeOfDay == TimeSpan.Zero && end.Trim().Length <= 10)
                {
                    e = e.AddDays(1).AddTicks(-1);
                }
                return t <= e;
            }
            return true;
        }
        #endregion

        #region 会员寄存、取货
        /// <summary>
        /// LS070 寄存：剩余数量加；LS071 取货：剩余数量减，不够时不办
        /// </summary>
        private static Reply AddJc(Req q, string bm_djlx)
        {
            var lines = q.Rows("shopspList");
            if (lines.Count == 0)
            {
                return Reply.Fail("shopspList 里没有商品");
            }
            decimal sign = bm_djlx == "LS070" ? 1 : -1;
            string id_hy = q["id_hy"];
            foreach (JObject line in lines)
            {
                JObject zb = Zb(id_hy, (string)line["id_shopsp"]);
                if (sign < 0 && (zb == null || (decimal)zb["sl_qm"] < (decimal?)line["sl"]))
                {
                    return Reply.Fail("取货数量不能大于剩余数量：" + line["shopspName"]);
                }
            }
            string id = Store.NewId();
            string dh = Store.NewDh(bm_djlx == "LS070" ? "JC" : "QH");
            foreach (JObject line in lines)
            {
                decimal sl = (decimal?)line["sl"] ?? 0;
                JObject zb = Zb(id_hy, (string)line["id_shopsp"]);
                if (zb == null)
                {
                    zb = new JObject
                    {
                        ["id_hy"] = id_hy,
                        ["id_shopsp"] = line["id_shopsp"],
                        ["id_kcsp"] = line["id_kcsp"],
                        ["mc"] = line["shopspName"],
                        ["barcode"] = line["barcode"],
                        ["gg"] = line["gg"],
                        ["dw"] = line["dw"],
                        ["bz"] = line["bz"],
                        ["sl_in"] = 0m,
                        ["sl_qh"] = 0m,
                        ["sl_qm"] = 0m
                    };
                    Store.Table("lsjc_zb").Add(zb);
                }
                zb[sign > 0 ? "sl_in" : "sl_qh"] = (decimal)zb[sign > 0 ? "sl_in" : "sl_qh"] + sl;
                zb["sl_qm"] = (decimal)zb["sl_qm"] + sign * sl;
                line["id_bill"] = id;
            }
            Store.Save("lsjc_zb");
            Store.Add("lsjc", new JObject
            {
                ["id"] = id,
                ["dh"] = dh,
                ["bm_djlx"] = bm_djlx,
                ["id_shop"] = q["id_shop"],
                ["id_hy"] = id_hy,
                ["id_jbr"] = q["id_jbr"],
                ["id_create"] = q["id_create"],
                ["rq"] = q["rq"] ?? Store.Now(),
                ["lines"] = new JArray(lines)
            });
            return Reply.Done(new { id, dh });
        }

        private static JObject Zb(string id_hy, string id_shopsp)
        {
            return Store.Rows("lsjc_zb").FirstOrDefault(z => (string)z["id_hy"] == id_hy && (string)z["id_shopsp"] == id_shopsp);
        }

        /// <summary>
        /// 存储过程查询：param_list = "单据类型,门店,开始,结束"（单据列表）或 "单据类型,单据id"（单据明细）
        /// </summary>
        private static Reply ProcedureQuery(Req q)
        {
            string[] p = ((string)q.Json("json_param")?["param_list"] ?? "").Split(',');
            var bills = Store.Rows("lsjc").Where(b => (string)b["bm_djlx"] == p[0] && Store.SameShop(b, q));
            if (p.Length == 4)
            {
                return Reply.Done(new JArray(bills.Where(b => InRange(b["rq"], p[2], p[3])).Select(b => new JObject(b.Properties().Where(x => x.Name != "lines")))));
            }
            if (p.Length == 2)
            {
                return Reply.Done(bills.FirstOrDefault(b => (string)b["id"] == p[1])?["lines"] ?? new JArray());
            }
            return Reply.Fail("json_param 的 param_list 不对：" + q["json_param"]);
        }
        #endregion
    }
}
