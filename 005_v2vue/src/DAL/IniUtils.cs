/*
 * Reads and writes key values in a Windows INI file through the kernel32 private-profile
 * functions, with the file path fixed per instance. BaseDAL uses it to read the IsDemo flag from
 * Setting.ini.
 */
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace DAL
{
    public class IniUtils
    {

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private string _iniPath;
        public IniUtils(string iniPath)
        {
            _iniPath = iniPath;
        }

        public string GetValue(string Section, string Key)
        {
            // A missing file yields an empty string, and so does a missing key, because "" is
            // passed as the default. The 500-character buffer holds at most 499 characters, so
            // longer values come back cut short.
            if (File.Exists(_iniPath))
            {
                StringBuilder sb = new StringBuilder(500);
                GetPrivateProfileString(Section, Key, "", sb, 500, _iniPath);
                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public void SetValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, _iniPath);
        }

    }
}
