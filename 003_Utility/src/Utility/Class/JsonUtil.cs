using System;
using System.IO;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 程序目录下 JSON 文件的读写（界面布局 CustomLayout\*.json）
    /// </summary>
    public static class JsonUtil
    {
        /// <summary>
        /// 读取程序目录下 dir 目录中的 JSON 文件，文件不存在时返回空字符串
        /// </summary>
        /// <param name="dir">相对程序目录的目录，如 "CustomLayout\\"</param>
        /// <param name="fileName">文件名</param>
        public static string Readjson(string dir, string fileName)
        {
            string file = GetPath(dir, fileName);
            if (!File.Exists(file))
            {
                return string.Empty;
            }
            return File.ReadAllText(file, Encoding.UTF8);
        }

        /// <summary>
        /// 写入程序目录下 dir 目录中的 JSON 文件（覆盖），目录不存在时建立
        /// </summary>
        public static void Writejson(string dir, string fileName, string json)
        {
            string file = GetPath(dir, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, json, Encoding.UTF8);
        }

        private static string GetPath(string dir, string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir.Trim('\\', '/'), fileName);
        }
    }
}
