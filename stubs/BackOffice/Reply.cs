// 替身：回复。后台、会员、券服务回 ServiceResult {State, Message, Number, Data, ErrorColumn, Level}，
// State 为 Model.ServiceState（Fail=0, Done=1, Exp=2），Data 为 JSON 文本（调用方再反序列化一次）
// 或普通字符串；Level 用 ErrorLevel 的名字。支付网关回它自己的 JSON。
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public class Reply
    {
        public int Status = 200;
        public string Type = "application/json; charset=utf-8";
        public byte[] Body;

        public static Reply Json(JToken json)
        {
            return new Reply { Body = Encoding.UTF8.GetBytes(json.ToString(Formatting.None)) };
        }

        public static Reply Done(object data, string message = "成功")
        {
            return Service(1, message, data, "Normal");
        }

        /// <summary>
        /// 业务上不办：State Fail，Level Info（程序显示 Message）
        /// </summary>
        public static Reply Fail(string message, object data = null, string level = "Info")
        {
            return Service(0, message, data, level);
        }

        private static Reply Service(int state, string message, object data, string level)
        {
            return Json(new JObject
            {
                ["State"] = state,
                ["Message"] = message,
                ["Number"] = null,
                ["Data"] = data == null ? null : data is string s ? s : JsonConvert.SerializeObject(data),
                ["ErrorColumn"] = null,
                ["Level"] = level
            });
        }

        public static Reply Text(int status, string text)
        {
            return new Reply { Status = status, Type = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(text) };
        }

        public static Reply File(byte[] bytes, string type)
        {
            return new Reply { Type = type, Body = bytes };
        }

        public void Write(HttpListenerResponse r)
        {
            r.StatusCode = Status;
            r.ContentType = Type;
            r.ContentLength64 = Body.Length;
            r.OutputStream.Write(Body, 0, Body.Length);
            r.Close();
        }
    }
}
