namespace Utility
{
    /// <summary>
    /// ini 文件读写：即 DAL.IniUtils（kernel32 GetPrivateProfileString/WritePrivateProfileString），Utility 里用这个名字
    /// </summary>
    public class IniUtil : DAL.IniUtils
    {
        public IniUtil(string iniPath) : base(iniPath)
        {
        }
    }
}
