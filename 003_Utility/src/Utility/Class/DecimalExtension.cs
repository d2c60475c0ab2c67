using System;

namespace Utility
{
    public static class DecimalExtension
    {
        /// <summary>
        ///  根据长度截取小数点位数数值 四舍五入
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lenght">小数位数；0（不传）时保留至多两位小数</param>
        public static decimal Digit(this decimal value, int lenght = 0)
        {
            // lenght 0 means "at most two decimals", not zero: 3.456 gives 3.46 and 3.10 gives
            // 3.1.
            if (lenght == 0)
                return Convert.ToDecimal(value.ToString("0.##"));

            lenght = lenght < 0 ? 0 : lenght;   // lenght < 0 lenght ==0
            lenght = lenght > 28 ? 28 : lenght; // 限制 条件大于28 28
            var str = string.Empty;
            // lenght 3 gives the format "0.000".
            if (lenght > 0)                     // lenght>0
                str = "0." + "0".PadRight(lenght, '0');
            return Convert.ToDecimal(value.ToString(str));
        }

        /// <summary>
        ///  根据长度截取小数点位数数值 四舍五入 null
        /// </summary>
        /// <param name="value"></param>
        public static decimal? Digit(this decimal? value, int lenght)
        {
            if (value.HasValue)
            {
                lenght = lenght < 0 ? 0 : lenght;   // lenght < 0 lenght ==0
                lenght = lenght > 28 ? 28 : lenght; // 限制 条件大于28 28
                var str = string.Empty;
                if (lenght > 0)                     // lenght>0
                    str = "0." + "0".PadRight(lenght, '0');
                // Here lenght 0 gives the format "00", rounding to a whole number, unlike the
                // non-nullable overload.
                if (lenght == 0)
                    str = "0" + "0".PadRight(lenght, '0');
                return Convert.ToDecimal(value.Value.ToString(str));
            }
            else
                return null;
        }

        /// <summary>
        /// 根据长度截取小数点位数数值 四舍五入 不四舍五入
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lenght"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static decimal Digit(this decimal value, int lenght, bool flag)
        {
            // With flag true, lenght 0 still means two decimals.
            if (flag)
                return Digit(value, lenght);
            var str = "1";
            if (lenght > 0)
                str = "1" + "0".PadRight(lenght, '0');
            // Truncates toward zero: 1.239 with lenght 2 becomes 123.9, then 123, then 1.23. The
            // int cast throws OverflowException when value × 10^lenght is outside the int range.
            return Convert.ToDecimal((decimal)(int)(value * Convert.ToDecimal(str)) / Convert.ToDecimal(str));
        }
    }
}
