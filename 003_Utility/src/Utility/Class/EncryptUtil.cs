/*
 * Produces MD5 hex digests of UTF-8 text. Both public methods share one hashing routine that
 * builds uppercase hex, and Md5 lowercases its result.
 */
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 加密
    /// </summary>
    public static class EncryptUtil
    {
        /// <summary>
        /// MD5（UTF-8），32 位小写十六进制：用户密码、会员密码
        /// </summary>
        public static string Md5(string str)
        {
            return Hash(str).ToLowerInvariant();
        }

        /// <summary>
        /// MD5（UTF-8），32 位大写十六进制
        /// </summary>
        public static string MD5Encrypt(string str)
        {
            return Hash(str);
        }

        private static string Hash(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder(32);
                foreach (byte b in bytes)
                {
                    // X2 writes each byte as two uppercase hex digits, so 16 digest bytes give 32
                    // characters; e.g. byte 0x0A becomes "0A".
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
