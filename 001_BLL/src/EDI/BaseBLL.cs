using log4net;
using System;
using System.Collections.Generic;
using System.IO;

namespace EDI
{
    /// <summary>
    /// 数据交换基类：中间数据库、临时目录、数据通道，当前门店和会员系统信息沿用BLL.BaseBLL
    /// </summary>
    public class BaseBLL : BLL.BaseBLL
    {
        /// <summary>
        /// 数据交换日志
        /// </summary>
        public static new ILog Log = LogManager.GetLogger("EDILOG");

        /// <summary>
        /// 中间数据库（上传用的空库）
        /// </summary>
        protected string poslitedb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "poslite.db");

        /// <summary>
        /// 临时目录
        /// </summary>
        protected string data_temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Temp");

        /// <summary>
        /// 上传的目录（打包成zip）
        /// </summary>
        protected string data_temp_request
        {
            // The upload folder and the temp folder are the same, so everything under Data\Temp
            // goes into the zip.
            get { return data_temp; }
        }

        /// <summary>
        /// 本次上传的中间数据库
        /// </summary>
        protected string poslitedb_temp
        {
            get { return Path.Combine(data_temp_request, "poslite.db"); }
        }

        /// <summary>
        /// 传送的文件
        /// </summary>
        protected BinaryData _BinaryData = new BinaryData();

        /// <summary>
        /// 数据通道
        /// </summary>
        protected MQDataService _MQDataService = new MQDataService();

        /// <summary>
        /// 主数据库
        /// </summary>
        protected MainDbDAL mainDbDAL = new MainDbDAL();

        public BaseBLL()
        {
            // Runs on every construction; CreateDirectory does nothing when the folder already
            // exists.
            Directory.CreateDirectory(data_temp);
        }

        /// <summary>
        /// 会员系统APPID
        /// </summary>
        protected string appid
        {
            get { return member_appid; }
        }

        /// <summary>
        /// 会员系统签名密钥
        /// </summary>
        protected string appkey
        {
            get { return member_appkey; }
        }

        /// <summary>
        /// 会员系统地址
        /// </summary>
        protected string member_url
        {
            get { return membersysurl; }
        }

        /// <summary>
        /// 系统参数
        /// </summary>
        public string GetParm(string parmcode)
        {
            return GetParamList(parmcode);
        }

        /// <summary>
        /// 设置数据通道的地址（ts_local posediadress）和公共参数（企业、门店、终端）
        /// </summary>
        /// <returns>没有数据服务地址或门店信息时返回false</returns>
        protected bool SetParams()
        {
            string url = GetLocal("posediadress");
            // id_lszd is passed on as it is, even when empty.
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(id_shop) || string.IsNullOrEmpty(id_masteruser))
            {
                Log.Info("     未找到数据服务地址或门店信息");
                return false;
            }
            _MQDataService.Url = GetUrl(url, "");
            Dictionary<string, string> parameters = new Dictionary<string, string>()
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "id_lszd", id_lszd }
            };
            // Replaces the whole dictionary; MQDataService.Send copies it per request, so id, mode
            // and length must not be keys here.
            _MQDataService.Parameters = parameters;
            return true;
        }
    }
}
