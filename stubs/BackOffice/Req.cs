// 替身：一次请求。程序发表单 POST（application/x-www-form-urlencoded）；日志和 EDI 文件以
// multipart/form-data 或原始字节上传；查询串里的字段也算表单字段。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public class Req
    {
        public string Method;
        public string Path;
        public Dictionary<string, string> Form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// 上传的文件：字段名 → (文件名, 内容)
        /// </summary>
        public Dictionary<string, KeyValuePair<string, byte[]>> Files = new Dictionary<string, KeyValuePair<string, byte[]>>();
        public byte[] Body;
        public string ContentType;

        public string this[string key]
        {
            get { return Form.TryGetValue(key, out string v) ? v : null; }
        }

        public decimal Dec(string key)
        {
            decimal.TryParse(this[key], NumberStyles.Any, CultureInfo.InvariantCulture, out decimal d);
            return d;
        }

        public long Long(string key)
        {
            long.TryParse(this[key], out long n);
            return n;
        }

        /// <summary>
        /// 字段里的 JSON；空或不是 JSON 时为 null
        /// </summary>
        public JToken Json(string key)
        {
            string s = this[key];
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }
            try
            {
                return JToken.Parse(s);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// 字段里的 JSON 数组（单个对象当一行）
        /// </summary>
        public List<JObject> Rows(string key)
        {
            JToken t = Json(key);
            if (t is JObject o)
            {
                return new List<JObject> { o };
            }
            return t is JArray a ? a.OfType<JObject>().ToList() : new List<JObject>();
        }

        public static Req Read(HttpListenerRequest r)
        {
            Req req = new Req { Method = r.HttpMethod, Path = r.Url.AbsolutePath, ContentType = r.ContentType ?? "" };
            ParseForm(r.Url.Query.TrimStart('?'), req.Form);
            using (MemoryStream ms = new MemoryStream())
            {
                r.InputStream.CopyTo(ms);
                req.Body = ms.ToArray();
            }
            if (req.ContentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                ParseMultipart(req);
            }
            else if (req.ContentType.IndexOf("urlencoded", StringComparison.OrdinalIgnoreCase) >= 0 || (req.ContentType == "" && req.Body.Length > 0))
            {
                ParseForm(Encoding.UTF8.GetString(req.Body), req.Form);
            }
            return req;
        }

        private static void ParseForm(string text, Dictionary<string, string> form)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int i = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(i < 0 ? pair : pair.Substring(0, i));
                form[key] = i < 0 ? "" : WebUtility.UrlDecode(pair.Substring(i + 1));
            }
        }

        private static void ParseMultipart(Req req)
        {
            Match m = Regex.Match(req.ContentType, "boundary=\"?([^\";]+)\"?");
            if (!m.Success)
            {
                return;
            }
            byte[] body = req.Body;
            byte[] boundary = Encoding.ASCII.GetBytes("--" + m.Groups[1].Value);
            byte[] headEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int pos = IndexOf(body, boundary, 0);
            while (pos >= 0)
            {
                int start = pos + boundary.Length + 2;
                if (start > body.Length || body[start - 2] == '-')
                {
                    break;
                }
                int head = IndexOf(body, headEnd, start);
                int next = head < 0 ? -1 : IndexOf(body, boundary, head + 4);
                if (next < 0)
                {
                    break;
                }
                string headers = Encoding.UTF8.GetString(body, start, head - start);
                byte[] data = new byte[Math.Max(0, next - 2 - (head + 4))];
                Array.Copy(body, head + 4, data, 0, data.Length);
                string name = Regex.Match(headers, "[; ]name=\"([^\"]*)\"").Groups[1].Value;
                Match file = Regex.Match(headers, "filename=\"([^\"]*)\"");
                if (file.Success)
                {
                    req.Files[name == "" ? "file" : name] = new KeyValuePair<string, byte[]>(file.Groups[1].Value, data);
                }
                else
                {
                    req.Form[name] = Encoding.UTF8.GetString(data);
                }
                pos = next;
            }
        }

        private static int IndexOf(byte[] data, byte[] find, int from)
        {
            for (int i = from; i <= data.Length - find.Length; i++)
            {
                int j = 0;
                while (j < find.Length && data[i + j] == find[j])
                {
                    j++;
                }
                if (j == find.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
