using log4net;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Utility;

namespace EDI
{
    /// <summary>
    /// 数据通道：把文件POST到数据服务地址，参数放在地址上，返回ServiceResult
    /// </summary>
    public class MQDataService
    {
        private static ILog Log = LogManager.GetLogger("EDILOG");

        /// <summary>
        /// 数据服务地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 公共参数（企业、门店、终端）
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// 发送文件
        /// </summary>
        /// <param name="data">文件</param>
        /// <returns>服务返回</returns>
        public ServiceResult Send(BinaryData data)
        {
            // Copy so per-request keys never enter the shared Parameters. Add throws if Parameters
            // already holds id, mode or length, and this is outside the try.
            Dictionary<string, string> query = new Dictionary<string, string>(Parameters)
            {
                { "id", data.Id },
                { "mode", data.Mode },
                { "length", data.Length.ToString() }
            };
            // Url must be set by SetParams first; a null Url throws here, outside the try. TrimEnd
            // avoids a double slash.
            string url = Url.TrimEnd('/') + "/MQDataService/Send?" + HttpUtil.BuildQuery(query, true);
            try
            {
                Log.Debug("     数据通道请求：" + url);
                string json;
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/octet-stream";
                    // A null body is sent as zero bytes; length is sent separately and not
                    // compared with it.
                    json = Encoding.UTF8.GetString(client.UploadData(url, "POST", data.Body ?? new byte[0]));
                }
                Log.Debug("     数据通道返回：" + (json.Length > 500 ? json.Substring(0, 500) : json));
                // Any failure, including bad JSON, ends as NetException; a "null" reply becomes a
                // default ServiceResult.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceResult>(json) ?? new ServiceResult();
            }
            catch (Exception ex)
            {
                Log.Error("     数据通道请求出错：" + ex.Message);
                return new ServiceResult() { Level = ErrorLevel.NetException, Message = "无法连接到数据服务" };
            }
        }
    }
}
