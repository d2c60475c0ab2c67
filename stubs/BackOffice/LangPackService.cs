// 替身：后台语言包服务（/LangPackService/*）。语言包记在 langpacks 表：flag_type 1 系统内置、
// 2 自定义；items 是词条 [{key, value}]（Save 传来的是 GZip 压缩后 Base64 的词条 JSON）。
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class LangPackService
    {
        public static void Map(Routes r)
        {
            r.Add("/LangPackService/GetPageList", q =>
            {
                int size = (int)Math.Max(1, q.Long("pageSize"));
                var packs = Packs(q).Where(p => ((string)p["name"] ?? "").Contains(q["keyword"] ?? "")).ToList();
                return Reply.Done(new JObject
                {
                    ["Data"] = new JArray(packs.Skip((int)Math.Max(0, q.Long("page") - 1) * size).Take(size).Select(Head)),
                    ["TotalCount"] = packs.Count
                });
            });
            r.Add("/LangPackService/GetSystemList", q => Reply.Done(new JArray(Store.Rows("langpacks").Where(p => (int?)p["flag_type"] == 1 && (long?)p["nlast"] > q.Long("nlast")).Select(Head))));
            r.Add("/LangPackService/GetV2", q =>
            {
                JObject p = Store.Find("langpacks", "id", q["id"]);
                return p == null ? Reply.Fail("语言包不存在：" + q["id"]) : Reply.Done(Full(p));
            });
            r.Add("/LangPackService/GetListDataByIds", q =>
            {
                string[] ids = (q["ids"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                return Reply.Done(new JArray(Packs(q).Where(p => ids.Length == 0 || ids.Contains((string)p["id"])).Select(Full)));
            });
            r.Add("/LangPackService/Save", Save);
            r.Add("/LangPackService/Del", q => Edit(q, p => p.Remove(), "语言包已删除"));
            r.Add("/LangPackService/ModifyName", q => Edit(q, p => p["name"] = q["name"], "名称已修改"));
        }

        private static IEnumerable<JObject> Packs(Req q)
        {
            return Store.Rows("langpacks").Where(p => string.IsNullOrEmpty(q["flag_type"]) || (string)p["flag_type"] == q["flag_type"]);
        }

        /// <summary>
        /// 语言包（不带词条）：Ts_Langpack
        /// </summary>
        private static JObject Head(JObject p)
        {
            return new JObject(p.Properties().Where(x => x.Name != "items"));
        }

        private static JObject Full(JObject p)
        {
            return new JObject { ["lang"] = Head(p), ["langItem"] = p["items"] ?? new JArray() };
        }

        private static Reply Save(Req q)
        {
            JArray items = new JArray();
            if (!string.IsNullOrEmpty(q["data"]))
            {
                try
                {
                    //值没有 URL 编码时，Base64 里的 + 到这里成了空格
                    using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(q["data"].Replace(' ', '+'))), CompressionMode.Decompress))
                    using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
                    {
                        items = JArray.Parse(reader.ReadToEnd());
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidDataException || ex is Newtonsoft.Json.JsonException)
                {
                    return Reply.Fail("data 不是压缩的词条：" + ex.Message);
                }
            }
            string id = string.IsNullOrEmpty(q["id"]) ? Store.NewId() : q["id"];
            JObject p = Store.Find("langpacks", "id", id) ?? new JObject { ["id"] = id, ["flag_type"] = 2, ["flag_delete"] = 0, ["id_create"] = q["id_user"], ["rq_create"] = Store.Now() };
            p["language"] = q["language"];
            p["name"] = q["name"];
            p["flag_state"] = items.Count > 0 ? 1 : 0;
            p["items"] = items;
            p["id_edit"] = q["id_user"];
            p["rq_edit"] = Store.Now();
            p["nlast"] = Store.NextNlast();
            Store.Put("langpacks", "id", p);
            return Reply.Done(new { result = "ok", ID = id }, "保存成功");
        }

        private static Reply Edit(Req q, Action<JObject> change, string message)
        {
            JObject p = Store.Find("langpacks", "id", q["id"]);
            if (p == null)
            {
                return Reply.Fail("语言包不存在：" + q["id"]);
            }
            change(p);
            p["nlast"] = Store.NextNlast();
            Store.Save("langpacks");
            return Reply.Done(null, message);
        }
    }
}
