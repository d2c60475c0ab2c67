/*
 * Handles store registration, retail-terminal registration, user login checks and local data
 * re-initialisation for a POS client, backed by remote HTTP calls and a local key-value table
 * (Ts_Local, keyed by bm). Store verification posts signed credentials to the SSO service,
 * restores or snapshots the local SQLite files, saves the returned shop settings and then
 * registers the terminal by its mac. User verification tries the local user table first and falls
 * back to the remote login API, then optionally checks that the terminal is still active. The
 * methods rely on inherited state such as mac, shop, id_shop, id_masteruser, busin_url and dbType.
 * The terminal methods can overwrite mac and null the static _id_masteruser and _id_shop.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace BLL
{
    public class AuthenMgrBLL : BaseBLL
    {
        /// <summary>
        /// 是否验证门店
        /// </summary>
        /// <returns></returns>
        public BaseResult IsVerifyStores(string flag_type=null)
        {
            BaseResult result = new BaseResult()
            {   Success =true
            };
            // A non-empty value under key "bm" is taken as proof that store verification already
            // ran. Without it the result fails with no message.
            var ts_localdata = new Ts_LocalBLL().Get().Where(t => t.bm == "bm")?.FirstOrDefault()?.value ?? string.Empty;
            if (string.IsNullOrEmpty(ts_localdata))
            {
                result.Success = false;
                return result;
            }
            DAL.Ts_LocalDAL dal_loc = new Ts_LocalDAL(dbType);
            // If the stored mac differs from the current one, including when none is stored,
            // terminal registration is attempted. RegisterLszd still returns success at once while
            // an id_lszd row exists, so a mac change alone does not re-register.
            var c = dal_loc.Get().Where(t => t.bm == "mac")?.FirstOrDefault()?.value;
            if (c != mac)
            {
                result = RegisterLszd(null, flag_type);
            }
            return result;
        }
        /// <summary>
        /// 验证门店
        /// </summary>
        /// <param name="user"></param>
        /// <param name="flag_type"></param>
        /// <returns></returns>
        public BaseResult VerifyStores(Tb_User user,string flag_type=null)
        {
            BaseResult result = new BaseResult()
            {
                Success = true
            };
            //根据前台页面录入的用户名和密码调用接口远程验证
            Dictionary<string, string> postParam = new Dictionary<string, string>
            {
                {"username",user.username },
                {"yzm",Utility.EncryptUtil.Md5(user.password) }
            };
            // The sign is computed over username and yzm only, so it must be added after them and
            // before the post.
            postParam.Add("sign", SignUtil.SignRequest(postParam, "<shop-register-sign-key>"));
            Log.Info("开始验证门店操作");
            var serviceResult = DoPost(PublicUtil.SSOUrl + ApiUrl.ShopRegister, postParam, false);
            // When the server gives no reason, a fixed "cannot connect to remote server" message
            // is used. Nothing local is touched in that case.
            if (serviceResult.State != ServiceState.Done)
            {
                result.Success = false;
                if (string.IsNullOrEmpty(serviceResult.Message))
                {
                    serviceResult.Message = "无法连接到远程服务器";
                }
                result.Message.Add(serviceResult.Message);
                return result;
            }
            else
            {
                try
                {
                    string _UpDir = System.AppDomain.CurrentDomain.BaseDirectory;
                    string _DbPathDefault = _UpDir + @"Data\yposmain.db";
                    string _DbNewPath = _UpDir + @"Data\yposmainbase.db";
                    string _DbBillMan = _UpDir + @"Data\yposbill.db";
                    string _DbBillPath = _UpDir + @"Data\yposbillbase.db";
                    // On the first successful verification the working main and bill databases are
                    // copied to *base.db snapshots.
                    if (!File.Exists(_DbNewPath))
                    {
                        File.Copy(_DbPathDefault, _DbNewPath, true);
                        File.Copy(_DbBillMan, _DbBillPath, true);
                    }
                    else//备份然后覆盖
                    {
                        // On later verifications, outside demo login, the whole Data folder is
                        // zipped with a timestamped name, and the working databases are then
                        // overwritten by the first-run snapshots. Each re-verification therefore
                        // resets local data to that snapshot.
                        if (!FoodDemoUtil.IS_DEMO_LOGIN)
                        {
                            Log.Info("开始备份数据库");

                            string sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Data";
                            string zipPath = AppDomain.CurrentDomain.BaseDirectory + "Data_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
                            ZipFileUtil.ExeComp(sourcePath, zipPath);
                            Log.Info("备份数据库完毕"+zipPath);
                            File.Copy(_DbNewPath, _DbPathDefault, true);
                            File.Copy(_DbBillPath, _DbBillMan, true);
                        }
                       
                    }
                }
                catch (Exception e)
                {
                    // Any copy or zip error is logged and ends the call here, before the shop
                    // settings are stored or the terminal is registered.
                    Log.Error(string.Format("验证门店异常：{0}", e));
                    result.Success = true;
                    result.Message.Clear();
                    result.Message.Add("无法连接数据库！");
                    return result;
                }
                // The response fields are flattened into Ts_Local rows. data_url is stored as
                // "posediadress" and mc as "mc_shop", while numeric fields are stored as their
                // ToString text.
                var data = Utility.JsonConvert.DeserializeObject<ShopRegister>(serviceResult.Data.ToString());
                var list = new List<Ts_Local>()
                {
                    new Ts_Local(){bm="appserviceadress",value=data.appserviceadress},
                    new Ts_Local(){bm="ticket",value=data.ticket},
                    new Ts_Local(){bm="id_masteruser",value=data.id_masteruser},
                    new Ts_Local(){bm="id_shop",value=data.id_shop},
                    new Ts_Local(){bm="id_shop_master",value=data.id_shop_master},
                    new Ts_Local(){bm="id_cyuser",value=data.id_cyuser},
                    new Ts_Local(){bm="posediadress",value=data.data_url},
                    new Ts_Local(){bm="date_now",value=data.date_now},
                    new Ts_Local(){bm="shop_discern_no",value=data.discern_no.ToString()},
                    new Ts_Local(){bm="init_date",value=data.init_date},
                    new Ts_Local(){bm="picserviceadress",value=data.picserviceadress},
                    new Ts_Local(){bm="version",value=data.version.ToString()},
                    new Ts_Local(){bm="flag_state",value=data.flag_state.ToString()},
                    new Ts_Local(){bm="bm",value=data.bm},
                    new Ts_Local(){bm="mc_shop",value=data.mc}
                };
                Ts_LocalDAL dal = new Ts_LocalDAL(dbType);
                dal.Add(list);
                // The inherited shop is set from the response, so a later VerifyUser can publish
                // it through LogonModel.
                shop = new Tb_Shop() { mc = data.mc, bm = data.bm, id = data.id_shop };
                // The final result is the terminal registration result, so a store can verify but
                // still fail here.
                result = RegisterLszd(null, flag_type);
                return result;
            }
        }

        //验证用户信息
        public BaseResult VerifyUser(Tb_User user,bool check)
        {
            var result =new BaseResult();
            // The one-argument overload does the credential check. On failure its result is
            // returned unchanged.
            result = VerifyUser(user);
            if (!result.Success) 
            {
                return result; 
            }
          
            // Data holds either the local record or the server's user, and that replaces the
            // caller's object.
            if(result.Data is Tb_User)
            {
                user = result.Data as Tb_User;
            }            
            if (check)
            {
                // With check set, the terminal status result replaces the login result, so its
                // Data no longer carries the user.
                result = GetPosLszd(null);
            }            

            if (result.Success)
            {
                // VerifyLastLoginTime may return an empty string, which is still added as a
                // message.
                result.Message.Add(VerifyLastLoginTime());
                result.Level = ErrorLevel.Info;
            }
            // The globals are assigned even when the terminal check failed.
            LogonModel.user = user;
            LogonModel.shop = this.shop;
            return result;
        }
        public BaseResult VerifyUser(Tb_User user)
        {
            BaseResult result = new BaseResult();

            // The plaintext password is kept so the remote call can hash it again after the local
            // attempt.
            var password = user.password;
            //先从本地数据查询用户信息验证
            result = VerifyLocalUser(ref user);
            // A local failure with a message, such as a wrong password, is final. An unknown user
            // (no message) or a locally disabled user ("停用") falls through to the server check.
            if (!result.Success && !string.IsNullOrEmpty(result.Message.FirstOrDefault()) && result.Message.FirstOrDefault().IndexOf("停用") == -1)
            {
                return result;
            }
            if (!result.Success)
            {
                Log.Info("开始调用接口验证用户");
                user.password = password;
                result = VerifyServiceUser(ref user);
                if (!result.Success)
                {
                    return result;
                }
            }
            // On success Data carries the user from whichever source matched.
            result.Data = user;
            return result;
        }

        public BaseResult MsfMerchantCheck()
        {
            BaseResult result = new BaseResult()
            {
                Success = true
            };
            string msf_payinfo_limit = new Ts_ParmBLL().Get("msf_payinfo_limit");
            // The check only applies when parameter msf_payinfo_limit is exactly "1". Any other
            // value passes.
            if (msf_payinfo_limit != "1")
            {
                result.Success = true;
                return result;
            }
            var id_lszd = new Ts_LocalBLL().Get().Where(t => t.bm == "id_lszd")?.FirstOrDefault()?.value ?? string.Empty;
            // Without a registered terminal id there is nothing to check, so it passes.
            if (string.IsNullOrEmpty(id_lszd))
            {
                result.Success = true;
                return result;
            }
            Dictionary<string, string> postParam = new Dictionary<string, string>()
            {
                {"id_shop",id_shop},
                {"id_masteruser",id_masteruser},
                 {"id_lszd",id_lszd}
            };
            var serviceResult = DoPost(ApiUrl.MsfMerchantCheck, postParam);
            //网络未连接的，POST请求错误数据判断
            if (serviceResult.Level == ErrorLevel.NetException)
            {
                // The marker "NetworkException" in Data lets callers tell a lost connection apart
                // from a rejection.
                serviceResult.Data = "NetworkException";
                serviceResult.Message = "网络已断开验证服务失败，请先连接网络";
            }
            // Success mirrors only State == Done. Message, Data and Level are passed through as
            // returned.
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            result.Level = serviceResult.Level;
            return result;
        }

        //检查是否需要下发数据
        public BaseResult NeedInit()
        {
            // Here Success means a data download is needed, not that the call worked.
            BaseResult result = new BaseResult() { Success = false };
            Tb_ShopDAL dal = new Tb_ShopDAL(dbType);
            var shop = dal.GetItem(new { id = id_shop });
            if (shop != null && !string.IsNullOrEmpty(shop.init_date))
            {
                Ts_LocalDAL tsl_dal = new Ts_LocalDAL(dbType);
                var init_date = tsl_dal.Get().Where(t => t.bm == "init_date").FirstOrDefault()?.value;
                // Init is needed when no local init_date exists or it is earlier than the shop's.
                // Both strings go through Convert.ToDateTime, which throws on unparsable text.
                if (string.IsNullOrEmpty(init_date) || Convert.ToDateTime(init_date) < Convert.ToDateTime(shop.init_date))
                {
                    result.Success = true;
                }
            }
            return result;
        }

        public BaseResult InitData()
        {
            BaseResult result = new BaseResult();
            result.Success = true;

            //1：备份数据库
            string sourcePath = AppDomain.CurrentDomain.BaseDirectory + "Data";
            string zipPath = AppDomain.CurrentDomain.BaseDirectory + "Data_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
            // The Data folder is zipped before any rows are deleted.
            ZipFileUtil.ExeComp(sourcePath, zipPath);


            //2：清理sqlite数据
            Tb_ShopDAL dal = new Tb_ShopDAL(dbType);
            // The shop row is read before clearing so its init_date can be recorded at the end.
            var shop = dal.GetItem(new { id = id_shop });
            // In the main database, rows are deleted from each table listed in ts_project_receive.
            // The table structures are kept.
            Transaction((conn, tran) =>
            {
                var tableNames = conn.GetDataTable("select table_name from ts_project_receive", null, CommandType.Text);
                foreach (DataRow r in tableNames.Rows)
                {
                    conn.Execute($"delete from {QuoteIdentifier(r["table_name"])};", null);
                }
            }, dbType);
            // In the config database every table found in sqlite_master is emptied, in a separate
            // transaction from the main one.
            Transaction((conn, tran) =>
            {
                var tableNames = conn.GetDataTable("select name from sqlite_master where type='table'", null, CommandType.Text);
                foreach (DataRow t in tableNames.Rows)
                {
                    conn.Execute($"delete from {QuoteIdentifier(t["name"])};", null);
                }
            }, (FlagDbType.config));

            //3：记录初始化时间
            Ts_LocalDAL ldal = new Ts_LocalDAL(dbType);
            // Recording the shop's init_date makes NeedInit report false until the shop's date
            // moves forward.
            ldal.Add(new Ts_Local() { bm = "init_date", value = shop.init_date });

            return result;
        }


        #region privateMthod
        private static string QuoteIdentifier(object name)
        {
            // Wraps a table name in double quotes and doubles embedded quotes, e.g. a"b becomes
            // "a""b", so names from data can be spliced into SQL.
            return "\"" + Convert.ToString(name).Replace("\"", "\"\"") + "\"";
        }

        //验证本地数据库的用户信息
        private BaseResult VerifyLocalUser(ref Tb_User user)
        {
            BaseResult result = new BaseResult()
            {
                Success = true
            };
            // Local users are matched on the MD5 hash of the typed password.
            var pwd = EncryptUtil.Md5(user.password);
            Tb_User item = null;
            Tb_UserDAL dal = new Tb_UserDAL(dbType);
            // A full-width colon is normalised first. "abc：01" becomes "abc:01" and is looked up
            // with GetChild("01", "abc"), and any parts after a second colon are ignored.
            user.username = user.username.Replace("：", ":");
            var usernames = user.username.Split(':');
            if (user.username.Contains(":"))
            {
                item = dal.GetChild(usernames[1], usernames[0]);
            }
            else
            {
                item = dal.GetItem(new { username = user.username });
            }
            if (item == null)
            {
                // Not found adds no message, which VerifyUser reads as "try the server".
                result.Success = false;
            }
            else if (item != null && item.flag_state == 0)
            {
                result.Message.Add("用户已停用");
                result.Success = false;
            }
            else if (item != null && pwd == item.password)
            {
                // On a match the caller's user is replaced by the stored record.
                user = item;//将查询的有权限信息的用户赋值给将要保存在全局的变量
                result.Success = true;
            }
            else
            {
                result.Message.Add("密码错误");
                result.Success = false;
            }
            return result;
        }

        //调用接口验证用户信息
        private BaseResult VerifyServiceUser(ref Tb_User user)
        {
            BaseResult result = new BaseResult()
            {
                Success = true
            };
            Dictionary<string, string> postParam = new Dictionary<string, string>
            {
                {"id_masteruser",id_masteruser },
                { "id_shop",id_shop},
                {"username",user.username },
                {"pwd",Utility.EncryptUtil.Md5(user.password) }
            };
            // The login goes to the business service at busin_url, with the password MD5-hashed as
            // in the local check.
            var serviceResult = DoPost(busin_url + ApiUrl.UserLogin, postParam);
            if (serviceResult.State != ServiceState.Done)
            {
                result.Data = serviceResult.Data;
                // A null server message becomes "账号或密码错误".
                result.Message.Add(serviceResult.Message ?? "账号或密码错误");
                result.Success = false;
            }
            else
            {
                // On success the caller's user is replaced by the user deserialised from the
                // server's Data.
                user = Utility.JsonConvert.DeserializeObject<Tb_User>(serviceResult.Data.ToString());
                result.Success = true;
                result.Message.Clear();
            }
            return result;
        }

        private string VerifyLastLoginTime()
        {
            string msg = string.Empty;
            // 验证是否修改日期
            Utility.IniUtil ini = new IniUtil(PublicUtil.SettingIni);
            // The date comes from the Remember section of the settings ini. This method reads it
            // but does not write it.
            string lastDate = ini.GetValue("Remember", "LastLoginTime");
            string format = "yyyy-MM-dd";
            DateTime now = DateTime.Now;
            if (lastDate != null && lastDate != "")
            {
                DateTime last = Convert.ToDateTime(lastDate);
                // A warning is produced when the last login is two or more days back. For example,
                // last login on day 1 at 10:00 and now day 3 at 10:00 gives now minus two days
                // equal to last, so the message is built.
                if (now.AddDays(-2) >= last)
                {
                    msg = "您上次登入日期：" + last.ToString(format) + "\r" + "当前的电脑日期：" + now.ToString(format) + "\r" + "确定日期是否正确？                 ";
                }
            }
            return msg;
        }


        //根据mac验证零售终端信息
        private BaseResult RegisterLszd(string app_type = null, string flag_type = null)
        {
            BaseResult result = new BaseResult() { Success =true};
            var ts_locdal = new Ts_LocalDAL(dbType);
            var ts_locdata = ts_locdal.Get();
            // An existing terminal id means the terminal is already registered, so no request is
            // sent.
            var id_lszd = ts_locdata?.Where(t => t.bm == "id_lszd")?.FirstOrDefault()?.value ?? string.Empty;
            if (id_lszd != null && !string.IsNullOrEmpty(id_lszd))
            {
                return result;
            }
            // With an app_type the first two characters of mac are replaced by "00", e.g. "A1B2…"
            // becomes "00B2…". This changes the inherited mac for later calls too.
            if (!string.IsNullOrEmpty(app_type))//迁移工具的处理（mac前置双0）
            {
                mac = "00" + mac.Remove(0, 2);
            }
            // Screen is sent as "width*height" of the primary screen. app_type is always included,
            // even when null.
            Dictionary<string, string> postParam = new Dictionary<string, string>()
            {
                {"computer",System.Environment.MachineName },
                {"id_masteruser",id_masteruser },
                {"id_shop",id_shop },
                {"mac",mac },
                {"os","Windows" },
                {"osversion",SystemUtil.GetOSVersion()},
                {"screen",Screen.PrimaryScreen.Bounds.Width+"*"+ Screen.PrimaryScreen.Bounds.Height },
                {"app_type",app_type }
            };
            if (!string.IsNullOrEmpty(flag_type))
            {
                postParam.Add("flag_type", flag_type);
            }
            // The sign covers every parameter added above, including the optional flag_type, so it
            // must be added last.
            postParam.Add("sign", SignUtil.SignRequest(postParam, "<terminal-register-sign-key>"));
            Log.Info("开始验证零售终端");
            var serviceResult = DoPost(ApiUrl.LszdRegister, postParam, false);
            // Only a Done state with non-empty Data counts as registered. The terminal id, the mac
            // used and its discern number are then saved locally.
            if (serviceResult.State == Model.ServiceState.Done && !string.IsNullOrEmpty(serviceResult.Data + ""))
            {
                var init = new { id = "", discern_no = "" };
                var data = Utility.JsonConvert.DeserializeAnonymousType(serviceResult.Data.ToString(), init);

                var list = new List<Ts_Local>()
                {
                    new Ts_Local{bm="id_lszd",value=data.id},
                    new Ts_Local{bm="mac",value=mac},
                    new Ts_Local{bm="lszd_discern_no",value=data.discern_no}
                };

                ts_locdal.Add(list);
                result.Success = true;
            }
            else
            {
                // Each failure branch clears the static _id_masteruser and _id_shop and returns an
                // Info-level failure. An expired service gets a fixed renewal message.
                if (serviceResult.State == ServiceState.Exp)
                {
                    BaseBLL._id_masteruser = null;
                    BaseBLL._id_shop = null;
                    result.Level = ErrorLevel.Info;
                    result.Success = false;
                    result.Message.Add("购买服务已过期，\r\n请登录后台进行购买服务！");
                    return result;
                }
                else if (serviceResult.State == ServiceState.Fail && serviceResult.Level == ErrorLevel.Info)
                {
                    // An Info-level Fail also calls ClearTsLocal before passing the server message
                    // through.
                    ts_locdal.ClearTsLocal();
                    BaseBLL._id_masteruser = null;
                    BaseBLL._id_shop = null;
                    result.Level = ErrorLevel.Info;
                    result.Success = false;
                    result.Message.Add(serviceResult.Message);
                    return result;
                }
                else
                {
                    BaseBLL._id_masteruser = null;
                    BaseBLL._id_shop = null;
                    result.Level = ErrorLevel.Info;
                    result.Success = false;
                    result.Message.Add("终端不可用，请登录后台POS管理查看。");
                    return result;
                }
            }
            return result;
        }

        //验证注册的零售终端有效性
        private BaseResult GetPosLszd(string app_type = null)
        {
            var result = new BaseResult();
            // y counts stop replies. A second stop reply ends the loop, so at most one retry is
            // made.
            int y = 0;
            if (!string.IsNullOrEmpty(app_type))//迁移工具的处理
            {
                mac = "00" + mac.Remove(0, 2);
            }

            // The first request uses the current mac. A retry may switch to the one stored in
            // Ts_Local.
            string app_mac = mac;

            while (true)
            {
                Dictionary<string, string> postParam = new Dictionary<string, string>()
                {
                    {"id_masteruser",id_masteruser },
                    {"id_shop",id_shop },
                    {"mac",app_mac },
                };

                if (!string.IsNullOrEmpty(app_type))
                {
                    postParam.Add("app_type", app_type);
                }
                Log.Info("开始获取零售终端");
                var serviceResult = DoPost(ApiUrl.GetPosLszd, postParam, true);
                // A reply with no State is treated as success without further checks.
                if (serviceResult.State == null)
                {
                    result.Success = true;
                    return result;
                }
                if (serviceResult.State == ServiceState.Done && !string.IsNullOrEmpty(serviceResult.Data + ""))
                {
                    result.Success = true;
                    var init = new { flag_stop = 0 };
                    var data = Utility.JsonConvert.DeserializeAnonymousType(serviceResult.Data.ToString(), init);
                    // Any flag_stop other than 1 means the terminal is active.
                    if (data.flag_stop != 1)
                    {
                        return result;
                    }
                    if (y != 0)
                    {
                        break;
                    }
                    y++;
                    var mac_l = new Ts_LocalBLL().Get().Where(t => t.bm == "mac")?.FirstOrDefault()?.value;
                    // On the first stop reply, a different stored mac is tried. For example,
                    // current M1 stopped with M2 stored leads to a retry with M2, and M2 also
                    // stopped leads to the failure below.
                    if (mac_l != "" && mac_l != null && mac_l != app_mac)
                    {
                        app_mac = mac_l;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    // Expired service fails. Done with empty Data passes. Anything else fails with
                    // the server message or "验证终端失败".
                    if (serviceResult.State == ServiceState.Exp)
                    {
                        result.Success = false;
                        result.Message.Add("您还未购买服务信息或已超过有效期 不允许操作");
                        result.Level = ErrorLevel.Info;
                    }
                    else if (serviceResult.State == ServiceState.Done)
                    {
                        result.Success = true;
                    }
                    else
                    {
                        result.Success = false;
                        result.Message.Add(serviceResult.Message ?? "验证终端失败");
                        result.Level = ErrorLevel.Info;
                    }
                    return result;
                }
            }
            // Reached only through break, i.e. when every mac tried was reported stopped.
            result.Success = false;
            result.Message.Add("当前POS终端已停用，请检查后台【POS管理】");
            result.Level = ErrorLevel.Info;
            return result;
        }
        #endregion
    }
}
