using System.IO;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 文本文件读写（打印模板导入导出）
    /// </summary>
    public static class TextUtil
    {
        /// <summary>
        /// 读取文本文件全部内容
        /// </summary>
        public static string ReadToFile(this string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        /// <summary>
        /// 以 UTF-8 写文本文件
        /// </summary>
        /// <param name="path">文件</param>
        /// <param name="content">内容</param>
        /// <param name="isCover">true 覆盖原文件，false 追加到文件末尾</param>
        public static void WriteToFileUTF8(this string path, string content, bool isCover)
        {
            if (isCover)
            {
                File.WriteAllText(path, content, Encoding.UTF8);
            }
            else
            {
                File.AppendAllText(path, content, Encoding.UTF8);
            }
        }
    }
}
