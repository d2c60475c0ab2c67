/*
 * Base class for business logic. It finds the shop, terminal and cashier context in local tables,
 * reads system parameters, builds bill numbers, wraps database transactions and sends form posts
 * to the business, member and coupon services. Most values are read again through a DAL call on
 * every access. The enterprise, shop and shift IDs are kept in static fields once they are
 * non-empty. The shop record and the MAC address are kept per instance. Member and coupon service
 * settings go into static fields once found, while the flags that stop repeat lookups are per
 * instance. Requests go through WebPost or SysPost, which resolve relative URLs with GetUrl, may
 * sign the parameters, log both directions and turn an empty or unreadable reply into a
 * NetException result.
 */
using DAL;
using log4net;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using Utility;

namespace BLL
{
    /// <summary>
    /// 业务逻辑基类：当前门店、终端、收银员，小数位数，数据库事务，后台接口请求，日志
    /// </summary>
    public class BaseBLL
    {
        #region 日志
        /// <summary>
        /// 系统日志
        /// </summary>
        public static ILog Log = LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// 支付日志
        /// </summary>
        public static ILog PayLog = LogManager.GetLogger("PAYLOG");
        /// <summary>
        /// 接口日志
        /// </summary>
        public static ILog ApiLog = LogManager.GetLogger("APILOG");
        #endregion

        #region 当前信息
        /// <summary>
        /// 企业ID（门店注册时写入ts_local，置空后重新读取）
        /// </summary>
        public static string _id_masteruser;
        /// <summary>
        /// 门店ID（门店注册时写入ts_local，置空后重新读取）
        /// </summary>
        public static string _id_shop;
        /// <summary>
        /// The field is static, so once loaded the shift ID is shared by every instance until it is
        /// set to null or empty through the id_lsjb setter.
        /// </summary>
        private static string _id_lsjb;

        /// <summary>
        /// 数据库：演示版用演示库，否则用正式库
        /// </summary>
        public static FlagDbType dbType
        {
            get
            {
                // Every DAL call here that uses dbType follows this flag, while id_lsjb always
                // reads the Pos database.
                return BaseDAL<Ts_Local>._IsDemo ? FlagDbType.Demo : FlagDbType.Main;
            }
        }

        /// <summary>
        /// 企业ID
        /// </summary>
        public static string id_masteruser
        {
            get
            {
                // The value is kept only once it is non-empty, so a missing value is read again on
                // every access. Setting the public field to null forces a reload.
                if (string.IsNullOrEmpty(_id_masteruser))
                {
                    _id_masteruser = GetLocal("id_masteruser");
                }
                return _id_masteruser;
            }
        }

        /// <summary>
        /// 门店ID
        /// </summary>
        public static string id_shop
        {
            get
            {
                if (string.IsNullOrEmpty(_id_shop))
                {
                    _id_shop = GetLocal("id_shop");
                }
                return _id_shop;
            }
        }

        /// <summary>
        /// 总店ID
        /// </summary>
        public string id_shop_master
        {
            // Read from ts_local again on every access, unlike the two static IDs.
            get { return GetLocal("id_shop_master"); }
        }

        /// <summary>
        /// 门店编码
        /// </summary>
        public string bm_shop
        {
            get { return GetLocal("bm"); }
        }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string mc_shop
        {
            get { return GetLocal("mc_shop"); }
        }

        private Tb_Shop _shop;
        /// <summary>
        /// 当前门店
        /// </summary>
        public Tb_Shop shop
        {
            get
            {
                if (_shop == null)
                {
                    // When the shop table has no row, this falls back to a record built from the
                    // local code and name, so shop is not null after the first read. The result is
                    // kept for this instance.
                    _shop = new Tb_ShopDAL(dbType).GetItem(new { id = id_shop }) ?? new Tb_Shop() { id = id_shop, bm = bm_shop, mc = mc_shop };
                }
                return _shop;
            }
            set { _shop = value; }
        }

        /// <summary>
        /// 零售终端ID（终端注册时写入ts_local）
        /// </summary>
        public string id_lszd
        {
            get { return GetLocal("id_lszd"); }
        }

        /// <summary>
        /// 当前班次ID（交班表中未交班的记录）
        /// </summary>
        public string id_lsjb
        {
            get
            {
                if (string.IsNullOrEmpty(_id_lsjb))
                {
                    // Reads the shift record from the Pos database. If GetModel returns nothing,
                    // the ID stays null and the lookup runs again next time.
                    _id_lsjb = new Td_Ls_Jb_1DAL(FlagDbType.Pos).GetModel()?.id;
                }
                return _id_lsjb;
            }
            set { _id_lsjb = value; }
        }

        /// <summary>
        /// 当前收银员ID（登录时写入LogonModel）
        /// </summary>
        public string id_user
        {
            // This is null while no user is logged in.
            get { return LogonModel.user?.id; }
        }

        private string _mac;
        /// <summary>
        /// 本机MAC地址
        /// </summary>
        public string mac
        {
            get
            {
                // The address is looked up once per instance; setting it to null makes the next
                // read look it up again.
                if (_mac == null)
                {
                    _mac = SystemUtil.GetMacLocal();
                }
                return _mac;
            }
            set { _mac = value; }
        }

        /// <summary>
        /// 业务接口地址（门店注册时返回）
        /// </summary>
        public string busin_url
        {
            get { return GetLocal("appserviceadress"); }
        }

        /// <summary>
        /// 接口签名密钥（门店注册时返回）
        /// </summary>
        public string ticket
        {
            get { return GetLocal("ticket"); }
        }

        /// <summary>
        /// 本地设置
        /// </summary>
        public List<Ts_Local> ts_locals
        {
            // Every access returns a new list from the database.
            get { return new Ts_LocalDAL(dbType).Get(); }
        }

        /// <summary>
        /// 当前行业
        /// </summary>
        public string flag_industry
        {
            get { return GetParamList("flag_industry"); }
        }

        /// <summary>
        /// 支付时传会员ID（1 传）
        /// </summary>
        public static string flag_payment_use_hyid
        {
            // Returns the raw string, or null when the parameter row is missing.
            get { return GetParm("flag_payment_use_hyid"); }
        }
        #endregion

        #region 小数位数
        /// <summary>
        /// 金额小数位
        /// </summary>
        public static int je_digit
        {
            get { return GetDigit("je_digit"); }
        }

        /// <summary>
        /// 数量小数位
        /// </summary>
        public static int sl_digit
        {
            get { return GetDigit("sl_digit"); }
        }

        /// <summary>
        /// 单价小数位
        /// </summary>
        public static int dj_digit
        {
            get { return GetDigit("dj_digit"); }
        }

        /// <summary>
        /// 折扣小数位
        /// </summary>
        public static int zk_digit
        {
            get { return GetDigit("zk_digit"); }
        }

        private static int GetDigit(string parmcode)
        {
            // A missing or non-numeric value gives 0: "2" gives 2, and a missing row gives 0.
            int.TryParse(GetParm(parmcode), out int digit);
            return digit;
        }
        #endregion

        #region 参数
        /// <summary>
        /// 系统参数（ts_parm）
        /// </summary>
        public string GetParamList(string parmcode)
        {
            return GetParm(parmcode);
        }

        /// <summary>
        /// 门店参数（ts_parm_shop）
        /// </summary>
        public string GetParamShopList(string parmcode)
        {
            // Loads the whole table on each call and takes the first row with a matching code, or
            // null if there is none.
            return new Ts_Parm_ShopDAL(dbType).Get().FirstOrDefault(t => t.parmcode == parmcode)?.parmvalue;
        }

        /// <summary>
        /// 平台参数（ts_parm_terrace）
        /// </summary>
        public string GetParamTerraceList(string parmcode)
        {
            return new Ts_Parm_TerraceDAL(dbType).Get().FirstOrDefault(t => t.parmcode == parmcode)?.parmvalue;
        }

        private static string GetParm(string parmcode)
        {
            // Every call loads all ts_parm rows, so each read of a digit property or flag goes to
            // the database.
            return new Ts_ParmDAL(dbType).Get().FirstOrDefault(t => t.parmcode == parmcode)?.parmvalue;
        }

        protected static string GetLocal(string bm)
        {
            // Returns null when the row is missing, and callers in this class coalesce that or
            // test it for empty.
            return new Ts_LocalDAL(dbType).Get(bm)?.value;
        }
        #endregion

        #region 单号
        /// <summary>
        /// 单号：终端识别码(4位) + 日期(yyMMdd) + 当日流水(4位)；取下一个单号，赋值记下已用单号
        /// </summary>
        public string BuildBillDhNumber
        {
            get
            {
                // The prefix is the terminal code left-padded with '0' to 4 characters, followed
                // by today's yyMMdd. PadLeft never shortens, so a code longer than 4 characters
                // makes the prefix longer.
                string prefix = (GetLocal("lszd_discern_no") ?? "").PadLeft(4, '0') + DateTime.Now.ToString("yyMMdd");
                string last = GetLocal("last_dh") ?? "";
                int xh = 0;
                // The counter only continues when the last used number carries today's prefix. A
                // new day, a changed terminal code or a suffix that does not parse starts again at
                // 0001.
                if (last.StartsWith(prefix) && last.Length > prefix.Length)
                {
                    int.TryParse(last.Substring(prefix.Length), out xh);
                }
                // A stored suffix of 0041 under today's prefix gives 0042. Past 9999 the suffix
                // just grows to 5 digits, because PadLeft does not cut.
                return prefix + (xh + 1).ToString().PadLeft(4, '0');
            }
            set
            {
                //只往前记：先开的单（如并台的单）后付款时，单号不退回，下一单不重用已用过的单号
                if (string.CompareOrdinal(value, GetLocal("last_dh") ?? "") > 0)
                {
                    // The value is written only when it sorts after the stored number by ordinal
                    // comparison. For example, with ...0042 stored, setting ...0040 leaves 0042 in
                    // place.
                    new Ts_LocalDAL(dbType).Add(new Ts_Local() { bm = "last_dh", value = value });
                }
            }
        }

        /// <summary>
        /// 记下已用单号
        /// </summary>
        public void SetBuildBillDhNumber(string dh)
        {
            BuildBillDhNumber = dh;
        }

        /// <summary>
        /// 支付单号：终端识别码(4位) + 时间(yyMMddHHmmssfff) + 随机数(3位)，不重复
        /// </summary>
        public string BuildBillNumber
        {
            get
            {
                // The number is a 4-character terminal code, a timestamp to the millisecond and a
                // random 000–999 suffix. Random is seeded from a new GUID's hash each time, so
                // instances created in quick succession do not share a seed.
                return (GetLocal("lszd_discern_no") ?? "").PadLeft(4, '0') + DateTime.Now.ToString("yyMMddHHmmssfff") + new Random(Guid.NewGuid().GetHashCode()).Next(0, 1000).ToString().PadLeft(3, '0');
            }
        }
        #endregion

        #region 外卖平台
        /// <summary>
        /// 是否外卖平台单（WD003 饿了么、WD004 美团）
        /// </summary>
        public bool IsTakeoutPlatform(string bm_djlx_origin)
        {
            // Only the two codes that GetTakeoutName maps give true; any other code, including
            // null, falls to the default empty name.
            return !string.IsNullOrEmpty(GetTakeoutName(bm_djlx_origin));
        }

        /// <summary>
        /// 外卖平台名称
        /// </summary>
        public string GetTakeoutName(string bm_djlx_origin)
        {
            switch (bm_djlx_origin)
            {
                case "WD003":
                    return "饿了么";
                case "WD004":
                    return "美团";
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region 事务
        /// <summary>
        /// 在当前数据库上执行事务
        /// </summary>
        public void Transaction(Action<IDbConnection, IDbTransaction> action)
        {
            // Runs on the current demo or main database with ReadCommitted isolation.
            Transaction(action, dbType);
        }

        /// <summary>
        /// 在指定数据库上执行事务
        /// </summary>
        public void Transaction(Action<IDbConnection, IDbTransaction> action, FlagDbType type, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            new BaseDAL<Ts_Local>(type).ExecTransaction(action, isolation);
        }

        /// <summary>
        /// 在当前数据库上执行事务，返回结果
        /// </summary>
        public BaseResult Transaction(Func<IDbConnection, IDbTransaction, BaseResult> func)
        {
            return Transaction(func, dbType);
        }

        /// <summary>
        /// 在指定数据库上执行事务，返回结果
        /// </summary>
        public BaseResult Transaction(Func<IDbConnection, IDbTransaction, BaseResult> func, FlagDbType type, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            return new BaseDAL<Ts_Local>(type).ExecTransaction(func, isolation);
        }
        #endregion

        #region 会员、券系统
        /// <summary>
        /// These fields are static, so once a service's settings are found every instance shares
        /// them.
        /// </summary>
        private static string _member_appid;
        private static string _member_appkey;
        private static string _membersysurl;
        private static string _coupon_appid;
        private static string _coupon_appkey;
        private static string _couponsysurl;
        /// <summary>
        /// These flags are per instance, so a failed lookup stops retries only on this object and a
        /// new instance tries again.
        /// </summary>
        private bool _memberSysTried;
        private bool _couponSysTried;

        /// <summary>
        /// 会员系统APPID
        /// </summary>
        public string member_appid
        {
            get { LoadMemberSysInfo(); return _member_appid; }
        }

        /// <summary>
        /// 会员系统签名密钥
        /// </summary>
        public string member_appkey
        {
            get { LoadMemberSysInfo(); return _member_appkey; }
        }

        /// <summary>
        /// 会员系统地址
        /// </summary>
        public string membersysurl
        {
            get { LoadMemberSysInfo(); return _membersysurl; }
        }

        /// <summary>
        /// 券系统APPID
        /// </summary>
        public string coupon_appid
        {
            get { LoadCouponSysInfo(); return _coupon_appid; }
        }

        /// <summary>
        /// 向后台查询会员系统信息（appid、appkey、url），查到后记住；查不到时本对象不再重查
        /// </summary>
        private void LoadMemberSysInfo()
        {
            // The request is skipped when the URL is already known or this instance has already
            // tried. The flag is set before posting, so a failed or empty reply is not retried.
            if (!string.IsNullOrEmpty(_membersysurl) || _memberSysTried)
            {
                return;
            }
            _memberSysTried = true;
            var sr = DoPost(ApiUrl.GetMemberSysInfo, new Dictionary<string, string>()
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop }
            });
            if (sr.State == ServiceState.Done && sr.Data != null)
            {
                // Data is turned back into JSON text with ToString and read into an anonymous
                // shape. Any field missing from the reply comes back null.
                var data = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(sr.Data.ToString(), new { appid = "", appkey = "", url = "" });
                _member_appid = data.appid;
                _member_appkey = data.appkey;
                _membersysurl = data.url;
            }
        }

        /// <summary>
        /// 向后台查询券系统信息（appid、appkey、url），查到后记住；查不到时本对象不再重查
        /// </summary>
        private void LoadCouponSysInfo()
        {
            // Of the properties, only coupon_appid triggers this lookup. CouponPost and
            // CouponPost2 call it directly before they read the cached URL and key.
            if (!string.IsNullOrEmpty(_couponsysurl) || _couponSysTried)
            {
                return;
            }
            _couponSysTried = true;
            var sr = DoPost(ApiUrl.GetCouponSysInfo, new Dictionary<string, string>()
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop }
            });
            if (sr.State == ServiceState.Done && sr.Data != null)
            {
                var data = Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(sr.Data.ToString(), new { appid = "", appkey = "", url = "" });
                _coupon_appid = data.appid;
                _coupon_appkey = data.appkey;
                _couponsysurl = data.url;
            }
        }
        #endregion

        #region 接口请求
        /// <summary>
        /// 请求业务接口（相对地址接在业务接口地址后），返回ServiceResult
        /// </summary>
        /// <param name="url">接口地址</param>
        /// <param name="parameters">表单参数</param>
        /// <param name="isAddShopParams">是否补上企业ID、门店ID（门店、终端注册自带参数和签名，不补）</param>
        public ServiceResult DoPost(string url, Dictionary<string, string> parameters, bool isAddShopParams = true)
        {
            return WebPost<ServiceResult>(url, parameters, isAddShopParams);
        }

        /// <summary>
        /// 请求业务接口，返回T；连不上时返回的ServiceResult为NetException
        /// </summary>
        /// <param name="url">接口地址</param>
        /// <param name="parameters">表单参数</param>
        /// <param name="isAddShopParams">是否补上企业ID、门店ID</param>
        /// <param name="timeout">超时（毫秒）</param>
        /// <param name="isEncryptParamDict">是否对参数签名（sign，用ticket）</param>
        public T WebPost<T>(string url, Dictionary<string, string> parameters, bool isAddShopParams = true, int timeout = 30000, bool isEncryptParamDict = false) where T : class, new()
        {
            // A relative path is joined to busin_url, and a full http or https URL passes through
            // unchanged.
            url = GetUrl(busin_url, url);
            if (isAddShopParams)
            {
                // The caller's dictionary is changed in place, and any ID the caller already set
                // is kept.
                if (!parameters.ContainsKey("id_masteruser"))
                {
                    parameters.Add("id_masteruser", id_masteruser);
                }
                if (!parameters.ContainsKey("id_shop"))
                {
                    parameters.Add("id_shop", id_shop);
                }
            }
            if (isEncryptParamDict)
            {
                // An earlier sign is removed first, so Add does not hit a duplicate key and the
                // old sign is not part of the new signature.
                parameters.Remove("sign");
                parameters.Add("sign", SignUtil.SignRequest(parameters, ticket));
            }
            ApiLog.Info("请求报文：" + url + "?" + HttpUtil.BuildQuery(parameters, false));
            string json = HttpUtil.Post(url, parameters, timeout);
            ApiLog.Debug("返回报文：" + json);
            T t = null;
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    // A reply that is not valid JSON for T is logged and then handled the same way
                    // as no reply.
                    t = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
                }
                catch (Exception ex)
                {
                    ApiLog.Error("返回报文格式错误：" + ex.Message);
                }
            }
            // Callers never get null. An empty, failed or unreadable reply gives a new T, and when
            // that T is a ServiceResult it is marked NetException with a connection message.
            if (t == null)
            {
                t = new T();
                if (t is ServiceResult sr)
                {
                    sr.Level = ErrorLevel.NetException;
                    sr.Message = "无法连接到远程服务器";
                }
            }
            return t;
        }

        /// <summary>
        /// 请求业务接口，返回BaseResult
        /// </summary>
        public BaseResult WebPost(string url, Dictionary<string, string> parameters)
        {
            // Goes through DoPost, so the shop IDs are added and no signature is made.
            return ToBaseResult(DoPost(url, parameters));
        }

        /// <summary>
        /// 请求会员系统（APPID签名）
        /// </summary>
        /// <param name="url">接口地址</param>
        /// <param name="parameters">表单参数</param>
        /// <param name="isSign">是否用会员系统密钥签名</param>
        public BaseResult MemberPost(string url, Dictionary<string, string> parameters, bool isSign = true)
        {
            // Reading membersysurl runs the one-time member lookup before the key is read. When
            // isSign is false the key is null and SysPost sends the request unsigned.
            return ToBaseResult(SysPost(GetUrl(membersysurl, url), parameters, isSign ? member_appkey : null));
        }

        /// <summary>
        /// 请求券系统（APPID签名）
        /// </summary>
        public BaseResult CouponPost(string url, Dictionary<string, string> parameters)
        {
            LoadCouponSysInfo();
            return ToBaseResult(SysPost(GetUrl(_couponsysurl, url), parameters, _coupon_appkey));
        }

        /// <summary>
        /// 请求券系统，返回分页数据
        /// </summary>
        public PageData CouponPost2(string url, Dictionary<string, string> parameters)
        {
            LoadCouponSysInfo();
            ServiceResult sr = SysPost(GetUrl(_couponsysurl, url), parameters, _coupon_appkey);
            if (sr.State == ServiceState.Done && sr.Data != null)
            {
                // A null result from deserialization, or any failed call, gives an empty PageData
                // instead of null.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<PageData>(sr.Data.ToString()) ?? new PageData();
            }
            return new PageData();
        }

        /// <summary>
        /// 请求运维服务（日志下载任务）
        /// </summary>
        public BaseResult ApiywservicePost(string url, Dictionary<string, string> parameters)
        {
            // The base is the operations service URL instead of busin_url. The URL is already
            // absolute, so GetUrl inside WebPost leaves it as it is, and the shop IDs are still
            // added.
            return ToBaseResult(WebPost<ServiceResult>(GetUrl(PublicUtil.ApiywUrl, url), parameters));
        }

        /// <summary>
        /// 上传日志文件到运维服务
        /// </summary>
        /// <param name="url">接口地址</param>
        /// <param name="id">日志下载任务ID</param>
        /// <param name="filepath">文件路径</param>
        public BaseResult WebClientLogToUpload(string url, string id, string filepath)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>()
            {
                { "id", id },
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop }
            };
            // The parameters travel in the query string because the request body carries the file.
            url = GetUrl(PublicUtil.ApiywUrl, url) + "?" + HttpUtil.BuildQuery(parameters);
            try
            {
                ApiLog.Info("上传文件：" + url + " " + filepath);
                string json;
                using (WebClient client = new WebClient())
                {
                    // UploadFile sends the file and returns the raw reply bytes, which are decoded
                    // as UTF-8.
                    json = Encoding.UTF8.GetString(client.UploadFile(url, "POST", filepath));
                }
                ApiLog.Debug("返回报文：" + json);
                // A null result from deserialization becomes an empty ServiceResult, so
                // ToBaseResult always gets an object.
                return ToBaseResult(Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceResult>(json) ?? new ServiceResult());
            }
            catch (Exception ex)
            {
                // Any exception in the try block, whether from reading the file, the network or
                // JSON parsing, ends as the same NetException result.
                ApiLog.Error("上传文件" + filepath + "异常：" + ex.Message);
                BaseResult result = new BaseResult();
                result.Success = false;
                result.Level = ErrorLevel.NetException;
                result.Message.Add("无法连接到远程服务器");
                return result;
            }
        }

        /// <summary>
        /// 请求会员、券系统：按系统密钥签名（SignRequestForHySys）；连不上时返回NetException
        /// </summary>
        private ServiceResult SysPost(string url, Dictionary<string, string> parameters, string appkey)
        {
            if (appkey != null)
            {
                parameters.Remove("sign");
                // Signs with the member and coupon scheme using that system's appkey, not the
                // ticket that business calls use.
                parameters.Add("sign", SignUtil.SignRequestForHySys(parameters, appkey));
            }
            ApiLog.Info("请求报文：" + url + "?" + HttpUtil.BuildQuery(parameters, false));
            // No timeout is passed here, so HttpUtil.Post's default applies.
            string json = HttpUtil.Post(url, parameters);
            ApiLog.Debug("返回报文：" + json);
            ServiceResult sr = null;
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    sr = Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceResult>(json);
                }
                catch (Exception ex)
                {
                    ApiLog.Error("返回报文格式错误：" + ex.Message);
                }
            }
            // An empty or unreadable reply gives a NetException result instead of null, the same
            // as in WebPost.
            return sr ?? new ServiceResult() { Level = ErrorLevel.NetException, Message = "无法连接到远程服务器" };
        }

        /// <summary>
        /// 相对地址接在服务地址后；没有协议的补http://
        /// </summary>
        protected static string GetUrl(string baseUrl, string url)
        {
            if (!url.ToLower().StartsWith("http"))
            {
                url = baseUrl + url;
            }
            // This second check adds a scheme when the base URL itself had none.
            if (!url.ToLower().StartsWith("http"))
            {
                url = "http://" + url;
            }
            return url;
        }

        /// <summary>
        /// Success is true only when State is Done. The single message becomes one entry in the
        /// result's message list, and Data and Level are copied across.
        /// </summary>
        private static BaseResult ToBaseResult(ServiceResult sr)
        {
            BaseResult result = new BaseResult();
            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Data = sr.Data;
            result.Level = sr.Level;
            return result;
        }
        #endregion
    }
}
