/*
 * Checks for an application upgrade and launches it. ExecUpdate records the update settings in the
 * settings INI file and compares the locally stored version with the target from
 * GetParamTerraceList. It then posts the product name and version to the upgrade service and
 * parses the reply. Only when the server version is numerically newer and the updater executable
 * exists does it optionally overwrite that executable with the given bytes and start it.
 */
namespace BLL
{
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using Utility;

    public class SysUpdateBLL : BaseBLL
    {
        public bool ExecUpdate(byte[] bytes, string version_code)
        {
            string processName;
            string str2;
            string str3;
            string str4;
            string str5;
            Log.Info("开始读取参数并写入配置");
            string requestUriString = "http://update.example/esb.axd/upgrade";
            processName = Process.GetCurrentProcess().ProcessName;
            str2 = Process.GetCurrentProcess().MainModule.FileName;
            str3 = "YOUR_ALLOW_KEY";
            str4 = "YOUR_APP_ID";
            IniUtil iniUtil = new IniUtil(PublicUtil.SettingIni);
            iniUtil.SetValue("Update", "Url", requestUriString);
            iniUtil.SetValue("Update", "FileName", str2);
            iniUtil.SetValue("Update", "ProductName", processName);
            // The stored version falls back to VersionUtil.LASTVERSION when empty. It is written
            // back to the INI below whenever the check goes on past the match test, so later runs
            // read the same value.
            str5 = iniUtil.GetValue("Update", "Version");
            if (string.IsNullOrEmpty(str5))
            {
                str5 = VersionUtil.LASTVERSION;
            }
            // Matching versions return true without contacting the service, the same value
            // returned when the updater is started.
            if (this.GetParamTerraceList(version_code) == str5)
            {
                Log.Info("后台设置版本与当前版本一致不需要升级");
                return true;
            }
            iniUtil.SetValue("Update", "Version", str5);
            Dictionary<string, string> parameterList = new Dictionary<string, string> {
                { 
                    "obj",
                    $"{{AllowKey:'{str3}',ID:'{str4}',Soft:'[{{bm_soft:\\'{processName}\\',version:\\'{str5}\\'}}]'}}"
                }
            };
            // A separate copy, with the allow key replaced by ***, is what gets logged; the
            // unmasked one is posted.
            Dictionary<string, string> logParameterList = new Dictionary<string, string> {
                { 
                    "obj",
                    parameterList["obj"].Replace(str3, "***")
                }
            };
            ApiLog.Info("请求报文：" + requestUriString + "?" + HttpUtil.BuildQuery(logParameterList, false));
            string o = HttpUtil.Post(requestUriString, parameterList, 30000, false);
            if (!string.IsNullOrEmpty(o))
            {
                ApiLog.Debug("返回报文：" + o + "\r");
            }
            // A null deserialization becomes an empty ServiceResult, whose state is then checked
            // like any other.
            ServiceResult result = JsonConvert.DeserializeObject<ServiceResult>(o) ?? new ServiceResult();
            if (result.State != ServiceState.Done)
            {
                return false;
            }
            var anonymousTypeObject = new {
                cs = "",
                cw = "",
                cwfw = "",
                mc = "",
                msg = "",
                status = "",
                url = "",
                ver = "",
                ver_nr = "",
                ver_yt = "",
                version = ""
            };
            // Square brackets are stripped so that a one-element JSON array in Message parses as a
            // single object; every bracket in the text is removed, not only the outer pair.
            var type = JsonConvert.DeserializeAnonymousType(result.Message.ToString().Replace("[", "").Replace("]", ""), anonymousTypeObject);
            // Versions are compared as 64-bit integers. For example, local 105 against server 106
            // continues, while 106 against 106 returns false; non-numeric text makes
            // Convert.ToInt64 throw.
            if (Convert.ToInt64(str5) >= Convert.ToInt64(type.version))
            {
                Log.Info("当前版本：" + str5 + "服务器版本：" + type.version);
                return false;
            }
            Log.Info("开始启动升级服务");
            string path = AppDomain.CurrentDomain.BaseDirectory + @"Update\AuxiliaryToolUpdate.exe";
            if (!File.Exists(path))
            {
                return false;
            }
            // A null byte array launches the updater already on disk; otherwise the file is
            // overwritten first, and only because the existence check above passed.
            if (bytes != null)
            {
                File.WriteAllBytes(path, bytes);
            }
            Process.Start(path);
            return true;
        }
    }
}
