/*
 * Removes the punctuation characters in a fixed list from a barcode string and trims surrounding
 * whitespace, so "AB-12#3 " becomes "AB123"; str must not be null.
 */
using System;

namespace Utility
{
    public static class FilterUtil
    {
        /// <summary>
        /// 去除条码中的特殊字符
        /// </summary>
        /// <param name="str">条码</param>
        /// <returns></returns>
        public static string DelQuota(this string str)
        {
            string result = str;
            var array = new[] { "~", "+", "-", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "`", ";", "'", ",", "/", ":", "/,", "<", ">", "?", "|" };
            foreach (var item in array)
            {
                if (result.Contains(item))
                {
                    result = result.Replace(item, "");
                }
            }
            return result.Trim();
        }
    }
}
