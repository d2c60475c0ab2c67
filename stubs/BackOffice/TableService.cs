// 替身：后台桌台状态服务（/FoodTableService/QueryState、UpdateState）。各收银端改的桌台状态
// 记在 tb_dinnertable_state，每次改动给一个新的 nlast；查询回比请求的 nlast 新的状态（还没有状态的桌台
// 先记为空闲）。
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class TableService
    {
        public static void Map(Routes r)
        {
            r.Add("/FoodTableService/QueryState", q =>
            {
                //没人开过的桌台是空闲的（flag_state 1）
                foreach (JObject table in Store.Rows("tb_dinnertable").Where(t => Store.SameShop(t, q) && !Store.Rows("tb_dinnertable_state").Any(s => (string)s["dinnertable"] == (string)t["id"])).ToList())
                {
                    Store.Add("tb_dinnertable_state", new JObject { ["id"] = Store.NewId(), ["id_masteruser"] = table["id_masteruser"], ["id_shop"] = table["id_shop"], ["dinnertable"] = table["id"], ["flag_state"] = 1, ["dinnerrs"] = 0, ["je_dinner"] = 0, ["maindinnertable"] = "", ["flag_delete"] = 0, ["nlast"] = Store.NextNlast() });
                }
                return Reply.Done(new JArray(Store.Rows("tb_dinnertable_state").Where(t => (long?)t["nlast"] > q.Long("nlast") && Store.SameShop(t, q))));
            });
            r.Add("/FoodTableService/UpdateState", q =>
            {
                int n = UpdateStates(q);
                return n > 0 ? Reply.Done(null, "桌台状态已更新") : Reply.Fail("json_param 里没有桌台状态");
            });
        }

        /// <summary>
        /// json_param 里的桌台状态按桌台（dinnertable）记下
        /// </summary>
        public static int UpdateStates(Req q)
        {
            var states = q.Rows("json_param");
            foreach (JObject s in states)
            {
                JObject old = Store.Rows("tb_dinnertable_state").FirstOrDefault(t => (string)t["dinnertable"] == (string)s["dinnertable"] && Store.SameShop(t, q));
                string id = (string)old?["id"];
                id = string.IsNullOrEmpty(id) ? (string)s["id"] : id;
                s["id"] = string.IsNullOrEmpty(id) ? Store.NewId() : id;
                s["id_shop"] = q["id_shop"];
                s["id_masteruser"] = q["id_masteruser"];
                s["nlast"] = Store.NextNlast();
                s["maindinnertable"] = (string)s["maindinnertable"] ?? "";    //没有主桌记为空串（程序按 maindinnertable == "" 认非并台的桌，如 GetUsedList、并台）
                old?.Remove();
                Store.Add("tb_dinnertable_state", s);
            }
            return states.Count;
        }
    }
}
