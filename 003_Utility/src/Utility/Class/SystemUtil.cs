/*
 * Helpers that query and control the local Windows machine: restarting the process, listing serial
 * ports, reading network, OS and disk details, opening URLs, and keeping string values under a
 * per-process registry key. Native calls into wininet and advapi32 sit beside the managed
 * Registry, WMI and Process APIs, and most public methods catch their own exceptions and return a
 * fallback such as an empty result, "unknown" or an error message. The only state shared between
 * methods is the registry key path built from the current process name, used by the write, read
 * and delete helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Utility
{
    public static class SystemUtil
    {
        /// <summary>
        /// 监测网络是否已连接
        /// </summary>
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        /// <summary>
        /// 关闭注册键
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegCloseKey", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegCloseKey(IntPtr hKey);
        /// <summary>
        /// 打开注册键
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegOpenKey(IntPtr hKey, string lpSubKey, ref IntPtr phkResult);
        /// <summary>
        /// 枚举注册键的值
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegEnumValueA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegEnumValue(IntPtr hKey, int dwIndex, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, ref int lpcbValueName, int lpReserved, int lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref int lpcbData);
        /// <summary>
        /// Starts a fresh instance of the running program, then kills the current process at once,
        /// so no cleanup or closing handlers of this process run. Under Mono the host executable is
        /// the runtime, so the entry assembly path is passed to it as the first, quoted argument,
        /// followed by param.
        /// </summary>
        public static void Restart(string param = null)
        {
            //Mono 下当前进程是 mono 本身：把程序交给它再启动；工作目录要是程序的文件夹（给文件 Mono 起不来）
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Location of the entry assembly; it becomes the first argument only when running
            // under Mono.
            string exe = System.Reflection.Assembly.GetEntryAssembly().Location;
            var process = new Process
            {
                StartInfo =
                {
                    FileName = Process.GetCurrentProcess().MainModule.FileName,
                    WorkingDirectory = mono ? Path.GetDirectoryName(exe) : Application.ExecutablePath,
                    Arguments = mono ? "\"" + exe + "\" " + param : param
                }
            };
            // The new process is started before the kill, so for a short time both instances
            // exist.
            process.Start();
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Lists serial port device names by enumerating the values under the SERIALCOMM registry
        /// key with the native ANSI API. It returns an empty array, never null, when the key can't
        /// be opened, has no values, or enumeration throws.
        /// </summary>
        public static String[] GetSerialPortNames()
        {
            String[] strReturns = null;
            List<String> strKeyValueList = new List<string>();
            IntPtr hKey = new IntPtr(-2147483646); //HKEY_LOCAL_MACHINE
            IntPtr hOpenKey = IntPtr.Zero;
            const int ERROR_SUCCESS = 0;
            const int ERROR_NO_MORE_ITEMS = 259;
            // opResult is kept so that the finally block closes the key only when it was actually
            // opened.
            int opResult = RegOpenKey(hKey, "Hardware\\DEVICEMAP\\SERIALCOMM", ref hOpenKey);
            try
            {
                if (opResult == ERROR_SUCCESS)
                {
                    int index = 0;
                    // Each buffer is pre-filled with 255 spaces, because VBByRefStr marshalling
                    // hands the native call a string buffer of this length to write into.
                    int MAX_VALUE_LENGTH = 255;
                    int MAX_VALUE_LENGTH2 = 255;
                    String sEntryName = "";
                    String sData = "";
                    sEntryName = "".PadRight(MAX_VALUE_LENGTH, ' ');
                    int sEntryNameSize = MAX_VALUE_LENGTH;
                    int sDataSize = MAX_VALUE_LENGTH2;
                    sData = "".PadRight(MAX_VALUE_LENGTH2, ' ');
                    // Enumeration ends when the API reports ERROR_NO_MORE_ITEMS; index moves to
                    // the next value on each pass.
                    while (RegEnumValue(hOpenKey, index, ref sEntryName, ref sEntryNameSize, 0, 0, ref sData, ref sDataSize) != ERROR_NO_MORE_ITEMS)
                    {
                        #region 循环读取
                        if (sDataSize > 0)
                        {
                            // The reported data size may include the terminating NUL; dropping it
                            // gives clean names, e.g. a size of 5 for "COM1\0" becomes 4 and
                            // "COM1" is kept.
                            if (sData[sDataSize - 1] == 0)
                            {
                                sDataSize--;
                            }
                            strKeyValueList.Add(sData.Substring(0, sDataSize));
                        }
                        index++;
                        // RegEnumValue overwrites the size arguments with the lengths it actually
                        // wrote, so both are reset to the full buffer capacity before the next
                        // call.
                        sEntryName = "".PadRight(MAX_VALUE_LENGTH, ' ');
                        sEntryNameSize = MAX_VALUE_LENGTH;
                        sDataSize = MAX_VALUE_LENGTH2;
                        #endregion
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (opResult == ERROR_SUCCESS)
                {
                    RegCloseKey(hOpenKey);
                }
            }
            if (strKeyValueList.Count == 0)
            {
                strReturns = new String[0];
            }
            else
            {
                strReturns = strKeyValueList.ToArray();
            }
            return strReturns;
        }

        /// <summary>
        /// 获取COM口列表 GetPortNames()方法在串口被占用时无法获取串口名称,在某些机器上无法获取
        /// </summary>
        public static List<string> GetComList()
        {
            // The registry fallback below runs only when the framework call returns no ports;
            // values read from the key are cast to string and appended.
            List<string> comList = SerialPort.GetPortNames().ToList();
            if (comList == null || comList.Count <= 0)
            {
                RegistryKey keyCom = null;
                try
                {
                    keyCom = Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM");
                }
                catch
                {
                }
                if (keyCom != null)
                {
                    foreach (var var in keyCom.GetValueNames())
                    {
                        var portName = (string) keyCom.GetValue(var);
                        comList.Add(portName);
                    }
                }
            }
            return comList;
        }
        /// <summary>
        /// 取本机ip
        /// </summary>
        public static string GetLocalIp()
        {
            var strIp = default(string);
            try
            {
                // Queries WMI adapter configurations and takes the first entry in the IPAddress
                // array of the first IP-enabled adapter.
                var mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (var o in moc)
                {
                    var mo = (ManagementObject) o;
                    if (Convert.ToBoolean(mo["IPEnabled"]))
                    {
                        strIp = ((string[])(mo["IPAddress"]))[0];
                        break;
                    }
                    mo.Dispose();
                }
                if (strIp == null)
                {
                    // "unknown" is returned both when no IP-enabled adapter is found and when the
                    // WMI query throws.
                    return "unknown";
                }
                return strIp;
            }
            catch (Exception)
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 取本机mac
        /// </summary>
        public static string GetMacLocal()
        {
            var macAddress = default(string);
            try
            {
                // Same WMI walk as GetLocalIp, but reads the MAC of the first IP-enabled adapter.
                var mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (var o in moc)
                {
                    var mo = (ManagementObject) o;
                    if (Convert.ToBoolean(mo["IPEnabled"]))
                    {
                        macAddress = mo["MacAddress"].ToString();
                        // Colons become hyphens, e.g. "00:1A:2B:3C:4D:5E" turns into
                        // "00-1A-2B-3C-4D-5E".
                        macAddress = macAddress.Replace(':', '-');
                        break;
                    }
                    mo.Dispose();
                }
                if (macAddress == null)
                {
                    return "unknown";
                }
                return macAddress;
            }
            catch (Exception)
            {
                return "unknown";
            }
        }

        /// <summary>
        /// Maps Environment.OSVersion to a readable Windows name: minor numbers pick the 9x family,
        /// major numbers pick the NT family. Versions not matched give an empty string, and the
        /// "Windows " prefix and service pack are added only when a name was found, e.g. NT 6.1
        /// with "Service Pack 1" gives "Windows 7 Service Pack 1".
        /// </summary>
        public static string GetOSVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;
            string operatingSystem = "";
            if (os.Platform == PlatformID.Win32Windows)
            {
                switch (vs.Minor)
                {
                    case 0:
                        operatingSystem = "95";
                        break;
                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                            operatingSystem = "98SE";
                        else
                            operatingSystem = "98";
                        break;
                    case 90:
                        operatingSystem = "Me";
                        break;
                    default:
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                switch (vs.Major)
                {
                    case 3:
                        operatingSystem = "NT 3.51";
                        break;
                    case 4:
                        operatingSystem = "NT 4.0";
                        break;
                    case 5:
                        if (vs.Minor == 0)
                            operatingSystem = "2000";
                        else
                            operatingSystem = "XP";
                        break;
                    case 6:
                        // Any NT 6.x minor above 2 is reported as "8.1".
                        if (vs.Minor == 0)
                            operatingSystem = "Vista";
                        else if (vs.Minor == 1)
                            operatingSystem = "7";
                        else if (vs.Minor == 2)
                            operatingSystem = "8";
                        else
                            operatingSystem = "8.1";
                        break;
                    case 10:
                        // Every NT major version 10 is reported as "10", whatever its minor and
                        // build numbers.
                        operatingSystem = "10";
                        break;
                    default:
                        break;
                }
            }
            if (operatingSystem != "")
            {
                operatingSystem = "Windows " + operatingSystem;
                if (os.ServicePack != "")
                    operatingSystem = operatingSystem + " " + os.ServicePack;
            }
            return operatingSystem;
        }
        /// <summary>
        /// 监测网络
        /// </summary>
        public static bool ConnectedInternet
        {
            // Returns the result of InternetGetConnectedState; the connection flags it writes into
            // dwFlag are discarded.
            get
            {
                var dwFlag = 0;
                if (!InternetGetConnectedState(ref dwFlag, 0))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 打开浏览器
        /// </summary>
        public static void OpenBrowserUrl(string url)
        {
            // Tries Chrome first in both branches; the Chrome registry key only decides the
            // fallback: Internet Explorer when the key exists, the registered default browser when
            // it does not. Any exception also falls back to the default browser.
            try
            {
                var chromeKey = @"SOFTWARE\Wow6432Node\Google\Chrome";
                // A 4-byte pointer means a 32-bit process, which reads the non-Wow6432Node path.
                if (IntPtr.Size == 4)//x86
                    chromeKey = @"SOFTWARE\Google\Chrome";

                if (Registry.LocalMachine.OpenSubKey(chromeKey) != null)
                {
                    if (Process.Start("chrome.exe", url) == null)
                        OpenIe(url);
                }
                else
                {
                    if (Process.Start("chrome.exe", url) == null)
                        OpenDefaultBrowserUrl(url);
                }

            }
            catch
            {
                OpenDefaultBrowserUrl(url);
            }
        }


        /// <summary>
        /// Opens url with the program registered as the http handler, then explorer.exe, then the
        /// shell; every failure is swallowed.
        /// </summary>
        private static void OpenDefaultBrowserUrl(string url)
        {
            try
            {
                var defaultBrowser = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command\");
                if (defaultBrowser != null)
                {
                    // The command string is expected to begin with a quote before the executable
                    // path; Substring(1, position + 3) runs from after that quote to the end of
                    // ".exe", e.g. "\"a.exe\" %1" has position 2 and yields "a.exe".
                    var result = defaultBrowser.GetValue("").ToString();
                    int position = result.IndexOf(".exe", StringComparison.Ordinal);
                    if (position == -1)
                        position = result.IndexOf(".EXE", StringComparison.Ordinal);
                    if (Process.Start(result.Substring(1, position + 3), url) == null)
                        if (Process.Start("explorer.exe", url) == null)
                            Process.Start(url);
                }
                else
                {
                    if (Process.Start("explorer.exe", url) == null)
                        Process.Start(url);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取本地磁盘
        /// </summary>
        public static string GetLocalDisks()
        {
            // Picks the first fixed, ready drive that is not C:, falls back to C: when it is fixed
            // and ready, and throws when neither exists; the result is a root such as "D:\".
            var disk = string.Empty;
            DriveInfo[] drives = DriveInfo.GetDrives();
            bool BoolC = false;
            foreach (DriveInfo drive in drives)
            {
                // The disk == "" test keeps the first qualifying drive found instead of the last.
                if (drive.Name.ToUpper() != "C:\\" && drive.DriveType == DriveType.Fixed && drive.IsReady && disk == "")
                {
                    disk = drive.Name;
                }
                if (drive.Name.ToUpper() == "C:\\" && drive.DriveType == DriveType.Fixed && drive.IsReady)
                {
                    BoolC = true;
                }
            }
            if (string.IsNullOrEmpty(disk))
            {
                if (BoolC)
                {
                    disk = "C:\\";
                }
                else
                {
                    throw new Exception("没有可以使用的磁盘");
                }
            }
            return disk;
        }

        /// <summary>
        /// 打开IE浏览器
        /// </summary>
        public static void OpenIe(string url)
        {
            // Starts iexplore.exe through the shell; only if that throws does it try the two fixed
            // install paths directly, and failures there are swallowed.
            try
            {
                Process.Start("iexplore.exe", url);
            }
            catch (Exception)
            {
                try
                {
                    if (File.Exists(@"C:\Program Files\Internet Explorer\iexplore.exe"))
                    {
                        Process.Start(new ProcessStartInfo()
                        {
                            FileName = @"C:\Program Files\Internet Explorer\iexplore.exe",
                            Arguments = url,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        });
                    }
                    else if (File.Exists(@"C:\Program Files (x86)\Internet Explorer\iexplore.exe"))
                    {
                        Process.Start(new ProcessStartInfo()
                        {
                            FileName = @"C:\Program Files (x86)\Internet Explorer\iexplore.exe",
                            Arguments = url,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        });
                    }
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// 注册开机自动启动
        /// </summary>
        /// <param name="keyName">注册表subkey</param>
        /// <param name="keyValue">启动的程序</param>
        public static string WriteToRegistry(string keyName, string keyValue)
        {
            // Stores a value under HKCU\Software\<current process name>; returns an empty string
            // on success or the exception message on failure.
            try
            {
                // The subkey name comes from the process name, so a renamed executable reads and
                // writes a different key.
                RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + Process.GetCurrentProcess().ProcessName);
                if (rKey == null)
                {
                    throw new Exception("无法创建注册表子键");
                }
                rKey.SetValue(keyName, keyValue);
                rKey.Close();
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 读取指定注册表内容
        /// </summary>
        public static string ReadFromRegistry(string keyName)
        {
            try
            {
                // Returns "" when the key is missing, when the value is missing (ToString on null
                // throws and is caught), or on any other exception.
                RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + Process.GetCurrentProcess().ProcessName);
                if (rKey == null)
                {
                    return "";
                }
                var result = rKey.GetValue(keyName).ToString();
                rKey.Close();
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 移除指定注册表内容
        /// </summary>
        public static string DeleteFromRegistry(string keyName)
        {
            try
            {
                // The key is opened writable, which DeleteValue needs; a missing key is reported
                // as an error message.
                RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + Process.GetCurrentProcess().ProcessName, true);
                if (rKey == null)
                {
                    throw new Exception("注册表子键不存在");
                }
                // Passing false means a value that doesn't exist is not an error.
                rKey.DeleteValue(keyName, false);
                rKey.Close();
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

    }
}
