// 替身：保存下来的数据。每张表是数据目录里的一个 <名>.json（JSON 数组）；目录里还没有时，
// 从替身自带的 Data/<名>.json（后台下发的菜品、桌台、用户、会员、支付方式、网络订单……）读起；
// 一改就写回数据目录。程序发来的每个请求记在 requests.jsonl 和内存里。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class Store
    {
        public static string Dir;
        public static readonly List<JObject> Requests = new List<JObject>();
        private static readonly Dictionary<string, JArray> Tables = new Dictionary<string, JArray>();
        private static readonly Encoding Utf8 = new UTF8Encoding(false);
        private static long _nlast;

        public static void Open(string dir)
        {
            Dir = dir;
            Directory.CreateDirectory(dir);
            _nlast = long.TryParse(ReadText("nlast.txt"), out long nlast) ? nlast : 1;    //替身自带的行 nlast 是 1
        }

        /// <summary>
        /// 表（数据目录里的，没有时替身自带的，都没有时空表）
        /// </summary>
        public static JArray Table(string name)
        {
            if (!Tables.TryGetValue(name, out JArray table))
            {
                string text = ReadText(name + ".json") ?? Seed(name + ".json");
                table = text == null ? new JArray() : JArray.Parse(text);
                Tables[name] = table;
            }
            return table;
        }

        public static IEnumerable<JObject> Rows(string name)
        {
            return Table(name).OfType<JObject>();
        }

        public static JObject Find(string name, string field, string value)
        {
            return Rows(name).FirstOrDefault(o => (string)o[field] == value);
        }

        public static void Add(string name, JObject row)
        {
            Table(name).Add(row);
            Save(name);
        }

        /// <summary>
        /// 按 field 新增或替换一行
        /// </summary>
        public static void Put(string name, string field, JObject row)
        {
            Find(name, field, (string)row[field])?.Remove();
            Add(name, row);
        }

        public static void Save(string name)
        {
            File.WriteAllText(Path.Combine(Dir, name + ".json"), Table(name).ToString(Formatting.Indented), Utf8);
        }

        /// <summary>
        /// 后台版本号（nlast），只增不减
        /// </summary>
        public static long NextNlast()
        {
            _nlast++;
            File.WriteAllText(Path.Combine(Dir, "nlast.txt"), _nlast.ToString());
            return _nlast;
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 新单号：前缀 + 时间 + 序号
        /// </summary>
        public static string NewDh(string prefix)
        {
            return prefix + DateTime.Now.ToString("yyyyMMddHHmmss") + NextNlast().ToString().PadLeft(4, '0');
        }

        /// <summary>
        /// 行属于请求的门店（两边有一边没写门店时也算）
        /// </summary>
        public static bool SameShop(JObject row, Req q)
        {
            string a = (string)row["id_shop"];
            string b = q["id_shop"];
            return string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b) || a == b;
        }

        public static void LogRequest(Req req)
        {
            JObject files = new JObject();
            foreach (var f in req.Files)
            {
                files[f.Key] = f.Value.Key + " (" + f.Value.Value.Length + " bytes)";
            }
            JObject entry = new JObject
            {
                ["rq"] = Now(),
                ["method"] = req.Method,
                ["path"] = req.Path,
                ["form"] = JObject.FromObject(req.Form),
                ["files"] = files
            };
            Requests.Add(entry);
            File.AppendAllText(Path.Combine(Dir, "requests.jsonl"), entry.ToString(Formatting.None) + "\n", Utf8);
        }

        /// <summary>
        /// 数据目录里的子目录（上传的文件放这里）
        /// </summary>
        public static string SubDir(string name)
        {
            string dir = Path.Combine(Dir, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string ReadText(string file)
        {
            string path = Path.Combine(Dir, file);
            return File.Exists(path) ? File.ReadAllText(path, Utf8) : null;
        }

        private static string Seed(string file)
        {
            using (Stream s = typeof(Store).Assembly.GetManifestResourceStream(file))
            {
                if (s == null)
                {
                    return null;
                }
                using (StreamReader r = new StreamReader(s, Utf8))
                {
                    return r.ReadToEnd();
                }
            }
        }
    }
}
