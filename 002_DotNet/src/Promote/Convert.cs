using System;
using System.ComponentModel;

namespace Promote
{
    /// <summary>  
    /// 类型转换类  
    /// </summary>  
    public class ConvertUtil
    {
        /// <summary>  
        /// 将值转换为布尔型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>布尔型</returns>  
        public static bool ToBoolean(object value)
        {
            return ToBoolean(value, false);
        }

        /// <summary>  
        /// 将值转换为布尔型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>布尔型</returns>  
        public static bool ToBoolean(object value, bool defaultValue)
        {
            // DBNull is turned into null first, so database nulls and missing values both return
            // defaultValue.
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                bool result;

                // bool.TryParse accepts "true" or "false" in any letter case, with surrounding
                // whitespace allowed. Only after it fails are "1" and "0" tried.
                if (bool.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                // Any other string, including an empty or whitespace-only one, falls through to
                // defaultValue instead of throwing.
                if (value.ToString().Trim() == "1")
                {
                    return true;
                }
                else if (value.ToString().Trim() == "0")
                {
                    return false;
                }
                else
                {
                    return defaultValue;
                }
            }
            else if (value is int || value is short || value is long)
            {
                // Only 1 and 0 are mapped for these integer types. Values such as 2 or -1 return
                // defaultValue, whereas Convert.ToBoolean would treat any nonzero value as true.
                long result = Convert.ToInt64(value);

                if (result == 1)
                {
                    return true;
                }
                else if (result == 0)
                {
                    return false;
                }
                else
                {
                    return defaultValue;
                }
            }

            // Other types, such as decimal, double or byte, go to Convert.ToBoolean, where any
            // nonzero value is true. Types with no boolean conversion, such as DateTime, throw
            // InvalidCastException here instead of returning defaultValue.
            return Convert.ToBoolean(value);
        }

        /// <summary>  
        /// 将值转换为字节型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>字节型</returns>  
        public static byte ToByte(object value)
        {
            return ToByte(value, 0);
        }

        /// <summary>  
        /// 将值转换为字节型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>字节型</returns>  
        public static byte ToByte(object value, byte defaultValue)
        {
            // Strings that fail to parse or fall outside 0–255 return defaultValue. Only
            // non-string values can throw.
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                byte result;

                if (byte.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // Convert.ToByte throws OverflowException for out-of-range numbers, e.g. 300 or -1.
            // Doubles are rounded to even first, so 2.5 gives 2.
            return Convert.ToByte(value);
        }

        /// <summary>  
        /// 将值转换为字符型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>字符型</returns>  
        public static char ToChar(object value)
        {
            return ToChar(value, '\0');
        }

        /// <summary>  
        /// 将值转换为字符型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>字符型</returns>  
        public static char ToChar(object value, char defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                char result;

                // char.TryParse needs exactly one character, so "" or "ab" returns defaultValue.
                if (char.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // An integer becomes the character with that code. A double, decimal or bool throws
            // InvalidCastException.
            return Convert.ToChar(value);
        }

        /// <summary>  
        /// 将值转换为短日期型字符串  
        /// </summary>  
        /// <param name="obj">对象值</param>  
        /// <returns>短日期型字符串</returns>  
        public static string ToShortDateString(object obj)
        {
            // This overload is used when the argument's static type is object. A string argument
            // binds to the string overload below.
            if (obj == System.DBNull.Value || obj == null)
            {
                return "";
            }
            if (obj.ToString().Trim() == "")
            {
                return "";
            }
            // A non-empty string that does not parse yields DateTime.MinValue's short date, not
            // "", unlike the string overload.
            return ConvertUtil.ToDateTime(obj).ToShortDateString();
        }

        /// <summary>  
        /// 将值转换为日期时间字符串  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns></returns>  
        public static System.DateTime ToDateTime(object value)
        {
            // MinValue serves as the "no date" result that the ToShortDateString overloads turn
            // into "".
            return ToDateTime(value, System.DateTime.MinValue);
        }

        /// <summary>  
        /// 将时间转为短时间  
        /// </summary>  
        /// <param name="value"></param>  
        /// <returns></returns>  
        public static System.DateTime ToShortDateTime(System.DateTime value)
        {
            // This drops the time of day by a round trip through the current culture's short date
            // format, e.g. 14:30 on some day becomes 00:00 of that day. If that text does not
            // parse back, the result is MinValue.
            return ToDateTime(value.ToShortDateString());
        }

        /// <summary>  
        /// 返回时间的日期字符串  
        /// </summary>  
        /// <param name="value"></param>  
        /// <returns></returns>  
        public static string ToDateString(System.DateTime value)
        {
            // The format is built by hand, so it does not depend on culture. Month and day are
            // padded to two digits, e.g. month 3 and day 7 give "-03-07", but the year is not
            // padded.
            return value.Year + "-" + value.Month.ToString().PadLeft(2, '0') + "-" + value.Day.ToString().PadLeft(2, '0');
        }

        /// <summary>  
        /// 返回时间字符串  
        /// </summary>  
        /// <param name="value"></param>  
        /// <returns></returns>  
        public static string ToDateTimeString(System.DateTime value)
        {
            // The hour uses the 24-hour clock, so 5 pm gives "17".
            return value.Year + "-" + value.Month.ToString().PadLeft(2, '0') + "-" + value.Day.ToString().PadLeft(2, '0')
                + " " + value.Hour.ToString().PadLeft(2, '0') + ":" + value.Minute.ToString().PadLeft(2, '0') + ":" + value.Second.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// 返回最小时间字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToMinDateTimeString(System.DateTime value)
        {
            // The hour here is the unpadded "0", unlike ToDateTimeString's "00". ToMinDateTime
            // parses this text back with DateTime.TryParse.
            return value.Year + "-" + value.Month.ToString().PadLeft(2, '0') + "-" + value.Day.ToString().PadLeft(2, '0')
            + " 0:00:00";

        }

        /// <summary>
        /// 返回最大时间字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToMaxDateTimeString(System.DateTime value)
        {
            // Precision stops at whole seconds, so the result is 23:59:59.000. Times later within
            // that final second compare greater than it.
            return value.Year + "-" + value.Month.ToString().PadLeft(2, '0') + "-" + value.Day.ToString().PadLeft(2, '0') + " 23:59:59";
        }

        /// <summary>
        /// 返回最小时间
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime ToMinDateTime(System.DateTime value)
        {
            // The value comes from the string round trip, so a failed parse returns MinValue
            // rather than throwing.
            var str = ToMinDateTimeString(value);
            return ToDateTime(str);
        }

        /// <summary>
        /// 返回最大时间
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime ToMaxDateTime(System.DateTime value)
        {
            var str = ToMaxDateTimeString(value);
            return ToDateTime(str);
        }

        /// <summary>
        /// 返回时间片断字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToTimeString(System.DateTime value)
        {
            // Only hours and minutes are kept, both padded, e.g. 9:05 gives "09:05".
            return value.Hour.ToString().PadLeft(2, '0') + ":" + value.Minute.ToString().PadLeft(2, '0');
        }

        /// <summary>  
        /// 将值转换为日期时间字符串  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>日期时间字符串</returns>  
        public static System.DateTime ToDateTime(object value, System.DateTime defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                System.DateTime result;

                // TryParse uses the current culture, so day/month order in the input must match
                // it.
                if (System.DateTime.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // Non-string values that have no DateTime conversion, such as numbers, throw
            // InvalidCastException.
            return Convert.ToDateTime(value);
        }

        /// <summary>  
        /// 将值转换为短日期型字符串  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>短日期型字符串</returns>  
        public static string ToShortDateString(string value)
        {
            System.DateTime result = ConvertUtil.ToDateTime(value);

            // A string that parses to MinValue itself is also shown as empty.
            if (result == System.DateTime.MinValue)
            {
                return "";
            }

            return result.ToShortDateString();
        }

        /// <summary>  
        /// 将值转换为短日期型字符串  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>短日期型字符串</returns>  
        public static string ToShortDateString(System.DateTime value)
        {
            if (value == System.DateTime.MinValue)
            {
                return "";
            }

            return value.ToShortDateString();
        }

        /// <summary>  
        /// 将值转换为定点数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static decimal ToDecimal(object value)
        {
            return ToDecimal(value, 0);
        }

        /// <summary>  
        /// 将值转换为定点数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static decimal ToDecimal(object value, decimal defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                decimal result;

                // Parsing uses the current culture, so the decimal separator depends on the
                // machine's settings.
                if (decimal.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // Non-string values are converted directly. A value beyond decimal's range, such as a
            // large double, throws OverflowException.
            return Convert.ToDecimal(value);
        }

        /// <summary>  
        /// 将值转换为双精度浮点数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static double ToDouble(object value)
        {
            return ToDouble(value, 0);
        }

        /// <summary>  
        /// 将值转换为双精度浮点数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static double ToDouble(object value, double defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                double result;

                if (double.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // Strings such as "abc" return defaultValue. A bool becomes 1 or 0.
            return Convert.ToDouble(value);
        }

        /// <summary>  
        /// 将值转换为16位整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static short ToInt16(object value)
        {
            return ToInt16(value, 0);
        }

        /// <summary>  
        /// 将值转换为16位整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static short ToInt16(object value, short defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                short result;

                // Values outside -32768..32767 and strings with a fraction, e.g. "2.5", return
                // defaultValue.
                if (short.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // Numbers are rounded to even rather than truncated, e.g. 2.5 gives 2 and 3.5 gives 4.
            // Values out of range throw OverflowException.
            return Convert.ToInt16(value);
        }

        /// <summary>  
        /// 将值转换为32位整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static int ToInt32(object value)
        {
            return ToInt32(value, 0);
        }

        /// <summary>  
        /// 将值转换为32位整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static int ToInt32(object value, int defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                int result;

                // int.TryParse rejects "2.5" and "1e3", so those return defaultValue even though
                // the double 2.5 would convert to 2 below.
                if (int.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // Rounding is to even, e.g. 2.5 gives 2. A value beyond int's range throws instead of
            // returning defaultValue.
            return Convert.ToInt32(value);
        }

        /// <summary>  
        /// 将值转换为64位整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static long ToInt64(object value)
        {
            return ToInt64(value, 0);
        }

        /// <summary>  
        /// 将值转换为64位整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static long ToInt64(object value, long defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                long result;

                // Only integer text is accepted, so "2.0" returns defaultValue.
                if (long.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            return Convert.ToInt64(value);
        }

        /// <summary>  
        /// 将值转换为字节型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>字节型</returns>  
        public static sbyte ToSByte(object value)
        {
            return ToSByte(value, 0);
        }

        /// <summary>  
        /// 将值转换为字节型  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>字节型</returns>  
        public static sbyte ToSByte(object value, sbyte defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                sbyte result;

                // The accepted string range is -128..127. Anything outside it returns
                // defaultValue.
                if (sbyte.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            return Convert.ToSByte(value);
        }

        /// <summary>  
        /// 将值转换为单精度浮点数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static float ToSingle(object value)
        {
            return ToSingle(value, 0);
        }

        /// <summary>  
        /// 将值转换为单精度浮点数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static float ToSingle(object value, float defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                float result;

                // The parse follows the current culture. Values beyond float's range saturate to
                // infinity instead of failing.
                if (float.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            return Convert.ToSingle(value);
        }

        /// <summary>  
        /// 将值转换为16位无符号整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static ushort ToUInt16(object value)
        {
            return ToUInt16(value, 0);
        }

        /// <summary>  
        /// 将值转换为16位无符号整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static ushort ToUInt16(object value, ushort defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                ushort result;

                // Negative text such as "-1" returns defaultValue, while a negative number passed
                // to Convert.ToUInt16 below throws OverflowException.
                if (ushort.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            return Convert.ToUInt16(value);
        }

        /// <summary>  
        /// 将值转换为32位无符号整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static uint ToUInt32(object value)
        {
            return ToUInt32(value, 0);
        }

        /// <summary>  
        /// 将值转换为32位无符号整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static uint ToUInt32(object value, uint defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                uint result;

                if (uint.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            return Convert.ToUInt32(value);
        }

        /// <summary>  
        /// 将值转换为64位无符号整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>定点数</returns>  
        public static ulong ToUInt64(object value)
        {
            return ToUInt64(value, 0);
        }

        /// <summary>  
        /// 将值转换为64位无符号整数  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>定点数</returns>  
        public static ulong ToUInt64(object value, ulong defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            if (value is string)
            {
                ulong result;

                if (ulong.TryParse(value.ToString(), out result))
                {
                    return result;
                }

                return defaultValue;
            }

            // A negative number throws OverflowException, even -1.
            return Convert.ToUInt64(value);
        }

        /// <summary>  
        /// 将值转换为字符串  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>字符串</returns>  
        public static string ToString(object value)
        {
            return ToString(value, string.Empty);
        }

        /// <summary>  
        /// 将值转换为字符串  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <param name="defaultValue">默认值</param>  
        /// <returns>字符串</returns>  
        public static string ToString(object value, string defaultValue)
        {
            value = GetObjectValue(value);

            if (value == null)
            {
                return defaultValue;
            }

            // Numbers and dates are formatted with the current culture.
            return Convert.ToString(value);
        }

        /// <summary>  
        /// 获取对象值  
        /// </summary>  
        /// <param name="value">对象值</param>  
        /// <returns>对象值</returns>  
        private static object GetObjectValue(object value)
        {
            // Only DBNull is replaced. Every other value, including an empty string, passes
            // through unchanged.
            if (value == System.DBNull.Value)
            {
                value = null;
            }

            return value;
        }

        /// <summary>  
        /// 转换为数据库可识别的类型，可为Null的类型为DBNull  
        /// </summary>  
        /// <param name="value">类型的值</param>  
        /// <returns></returns>  
        public static object ToDbValue(object value)
        {
            // ADO.NET parameters need DBNull.Value rather than null to send a database NULL.
            if (value == null)
            {
                return System.DBNull.Value;
            }

            return value;
        }

        /// <summary>  
        /// 将值转换为目标类型  
        /// </summary>  
        /// <param name="destinationType">目标类型</param>  
        /// <param name="value">类型的值</param>  
        /// <returns>转换后的值</returns>  
        public static object ToDestinationType(Type destinationType, object value)
        {
            try
            {
                // Null is returned unchanged for every destination type, including value types.
                if (value == null)
                {
                    return null;
                }

                // Only an exact type match short-circuits. Subclasses and Nullable<T> destinations
                // go on to conversion.
                if (destinationType.Equals(value.GetType()))
                {
                    return value;
                }

                // The listed types go through the helpers above, where unparsable strings yield 0,
                // false or MinValue instead of throwing. For example, "abc" to int gives 0.
                try
                {
                    if (destinationType.Equals(typeof(int)))
                    {
                        return ConvertUtil.ToInt32(value);
                    }
                    else if (destinationType.Equals(typeof(System.Int16)))
                    {
                        return ConvertUtil.ToInt16(value);
                    }
                    else if (destinationType.Equals(typeof(Int64)))
                    {
                        return ConvertUtil.ToInt64(value);
                    }
                    else if (destinationType.Equals(typeof(decimal)))
                    {
                        return ConvertUtil.ToDecimal(value);
                    }
                    else if (destinationType.Equals(typeof(DateTime)))
                    {
                        return ConvertUtil.ToDateTime(value);
                    }
                    else if (destinationType.Equals(typeof(double)))
                    {
                        return ConvertUtil.ToDouble(value);
                    }
                    else if (destinationType.Equals(typeof(bool)))
                    {
                        return ConvertUtil.ToBoolean(value);
                    }
                    else if (destinationType.Equals(typeof(byte)))
                    {
                        return ConvertUtil.ToByte(value);
                    }
                    else
                    {
                        // Other types use their component-model converter. Many of these only
                        // accept strings, which is why the catch below retries with the string
                        // form.
                        return TypeDescriptor.GetConverter(destinationType).ConvertFrom(value);
                    }
                }
                catch
                {
                    // The value is retried as text. ToString maps DBNull to "" first.
                    return TypeDescriptor.GetConverter(destinationType).ConvertFrom(ConvertUtil.ToString(value));
                }
            }
            catch (Exception ex)
            {
                // Every failure, including one from the retry, is reported as FormatException.
                // Only the inner message is kept, not the exception itself.
                throw new System.FormatException("Can not convert value  to " + destinationType.ToString() + ", " + ex.Message);
            }
        }
    }

}
