// 替身：图片服务器（picserviceadress：GET /images/<文件>，文件放在数据目录的 images/ 下）和
// 升级服务器（POST /esb.axd/upgrade，obj={AllowKey, ID, Soft:'[{bm_soft, version}]'}）。
// 升级包记在 updates 表 [{bm_soft, version, url, ...}]；有比请求的版本新的就在 Message 里回
// 最新的一条（JSON 数组文本，SysUpdateBLL 这样读），没有就回不办。
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class FileServers
    {
        public static void Map(Routes r)
        {
            r.AddPrefix("/images/", q =>
            {
                string path = Path.Combine(Store.Dir, "images", Uri.UnescapeDataString(q.Path.Substring("/images/".Length)));
                if (path.Contains("..") || !File.Exists(path))
                {
                    return Reply.Text(404, "BackOffice stand-in: no image " + q.Path);
                }
                string ext = Path.GetExtension(path).ToLowerInvariant();
                return Reply.File(File.ReadAllBytes(path), ext == ".png" ? "image/png" : ext == ".gif" ? "image/gif" : "image/jpeg");
            });
            r.Add("/esb.axd/upgrade", Upgrade);
        }

        private static Reply Upgrade(Req q)
        {
            JObject obj;
            JArray soft;
            try
            {
                obj = JObject.Parse(q["obj"] ?? "");
                soft = JArray.Parse((string)obj["Soft"] ?? "[]");
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return Reply.Fail("obj 不是升级请求：" + q["obj"]);
            }
            foreach (JObject s in soft.OfType<JObject>())
            {
                long.TryParse((string)s["version"], out long current);
                JObject newest = Store.Rows("updates")
                    .Where(u => (string)u["bm_soft"] == (string)s["bm_soft"] && long.TryParse((string)u["version"], out long v) && v > current)
                    .OrderByDescending(u => long.Parse((string)u["version"])).FirstOrDefault();
                if (newest != null)
                {
                    return Reply.Json(new JObject { ["State"] = 1, ["Message"] = new JArray(newest).ToString(Newtonsoft.Json.Formatting.None), ["Data"] = null, ["Level"] = "Normal" });
                }
            }
            return Reply.Fail("没有新版本");
        }
    }
}
