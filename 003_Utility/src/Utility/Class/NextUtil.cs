/*
 * Increments a code string like an odometer. It starts at the last character and carries leftward
 * through digits, uppercase letters and lowercase letters, keeping each character in its own
 * range. When every position overflows, it adds one more character in front.
 */
namespace Utility
{
    /// <summary>
    /// 编号递增（牌号）
    /// </summary>
    public static class NextUtil
    {
        /// <summary>
        /// 下一个编号：从末位加一，数字 0-9、字母 A-Z/a-z 逐位进位，位数不变（A001→A002，A009→A010，A999→B000）；
        /// 最高位也进位时在前面补一位（999→1000，Z99→AA00）
        /// </summary>
        public static string Next(string str)
        {
            // Null or empty input starts numbering at 1.
            if (string.IsNullOrEmpty(str))
            {
                return "1";
            }
            char[] chars = str.ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                char c = chars[i];
                // Each upper bound is exclusive, so only a character that can rise without a carry
                // takes this branch; e.g. A009 rolls its 9 to 0, then its 0 becomes 1, giving
                // A010.
                if ((c >= '0' && c < '9') || (c >= 'A' && c < 'Z') || (c >= 'a' && c < 'z'))
                {
                    chars[i]++;
                    return new string(chars);
                }
                if (c == '9')
                {
                    chars[i] = '0';
                }
                else if (c == 'Z')
                {
                    chars[i] = 'A';
                }
                else if (c == 'z')
                {
                    chars[i] = 'a';
                }
                else
                {
                    //其他字符不参与进位：在它后面补一位
                    return new string(chars, 0, i + 1) + "1" + new string(chars, i + 1, chars.Length - i - 1);
                }
            }
            // Reached only when every character carried; the prefix follows the kind of the
            // original first character, e.g. Z99 becomes A00 and gets A in front, giving AA00.
            char first = str[0];
            string carry = first == 'Z' ? "A" : first == 'z' ? "a" : "1";
            return carry + new string(chars);
        }
    }
}
