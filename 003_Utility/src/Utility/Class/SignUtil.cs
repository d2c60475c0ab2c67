/*
 * Builds MD5 request signatures for three back ends. Every variant gets its parameters from
 * Sorted, which drops entries with an empty key or value and any key equal to sign in any letter
 * case. Sorted then orders the rest by key using ordinal comparison. Each variant builds one
 * string from the result and hashes it with EncryptUtil.MD5Encrypt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 接口签名
    /// 三种签名都先取出值不为空、名不为 sign 的参数，按参数名升序（序数比较）排列，再做 MD5（UTF-8，32 位大写）
    /// </summary>
    public static class SignUtil
    {
        /// <summary>
        /// 业务服务签名（门店注册、终端注册、银飞退款）：
        /// MD5(secret + 名1值1名2值2… + secret)
        /// </summary>
        public static string SignRequest(IDictionary<string, string> parameters, string secret)
        {
            // The secret wraps the sorted pairs on both sides, with no separators; e.g. secret s
            // with {b:2, a:1} hashes sa1b2s.
            StringBuilder sb = new StringBuilder(secret);
            foreach (KeyValuePair<string, string> item in Sorted(parameters))
            {
                sb.Append(item.Key).Append(item.Value);
            }
            sb.Append(secret);
            return EncryptUtil.MD5Encrypt(sb.ToString());
        }

        /// <summary>
        /// 统一支付签名：
        /// MD5(名1=值1&amp;名2=值2…&amp;key=key)
        /// </summary>
        public static string SignRequestNew(IDictionary<string, string> parameters, string key)
        {
            // e.g. {b:2, a:1, sign:x} with key k hashes a=1&b=2&key=k, because sign is filtered
            // and a sorts first.
            return EncryptUtil.MD5Encrypt(Join(parameters) + "&key=" + key);
        }

        /// <summary>
        /// 会员系统签名：
        /// MD5(名1=值1&amp;名2=值2…&amp;appkey=appkey)
        /// </summary>
        public static string SignRequestForHySys(IDictionary<string, string> parameters, string appkey)
        {
            return EncryptUtil.MD5Encrypt(Join(parameters) + "&appkey=" + appkey);
        }

        /// <summary>
        /// 名1=值1&amp;名2=值2…
        /// </summary>
        private static string Join(IDictionary<string, string> parameters)
        {
            // If every parameter is filtered out, the joined part is empty and the hash covers
            // only the suffix, such as &key=k.
            return string.Join("&", Sorted(parameters).Select(t => t.Key + "=" + t.Value));
        }

        /// <summary>
        /// 参与签名的参数：值不为空、名不为 sign，按名升序
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> Sorted(IDictionary<string, string> parameters)
        {
            return parameters
                .Where(t => !string.IsNullOrEmpty(t.Key) && !string.IsNullOrEmpty(t.Value) && !string.Equals(t.Key, "sign", StringComparison.OrdinalIgnoreCase))
                .OrderBy(t => t.Key, StringComparer.Ordinal);
        }
    }
}
