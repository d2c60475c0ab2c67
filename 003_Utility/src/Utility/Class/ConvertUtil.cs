/*
 * Converts loosely typed values into a requested type and decodes binary payloads.
 * ToDestinationType uses a Convert method for eight common types and a TypeDescriptor converter
 * for everything else. ToImage turns raw bytes into a GDI+ image, and TimeSpanToLong reads base64
 * bytes as one big-endian hexadecimal number. ReflectUtil.Build calls ToDestinationType whenever a
 * column value's type differs from its property's type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace Utility
{

    public static class ConvertUtil
    {
        /// <summary>
        /// 反射类型
        /// </summary>
        /// <param name="destinationType">对象类型（目标类型）</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public static object ToDestinationType(Type destinationType, object value)
        {
            try
            {
                // Null input yields null whatever the target type, and no conversion is tried.
                if (value == null)
                {
                    return null;
                }
                if (destinationType.Equals(value.GetType()))
                {
                    return value;
                }
                try
                {
                    // Only these exact types go through Convert. For example, an int target with
                    // "42" gives 42, and with the double 3.7 gives 4, because Convert.ToInt32
                    // rounds.
                    if (destinationType.Equals((typeof(int))))
                    {
                        return Convert.ToInt32(value);
                    }
                    else if (destinationType.Equals((typeof(short))))
                    {
                        return Convert.ToInt16(value);
                    }
                    else if (destinationType.Equals((typeof(long))))
                    {
                        return Convert.ToInt64(value);
                    }
                    else if (destinationType.Equals((typeof(decimal))))
                    {
                        return Convert.ToDecimal(value);
                    }
                    else if (destinationType.Equals((typeof(DateTime))))
                    {
                        return Convert.ToDateTime(value);
                    }
                    else if (destinationType.Equals((typeof(double))))
                    {
                        return Convert.ToDouble(value);
                    }
                    else if (destinationType.Equals((typeof(bool))))
                    {
                        return Convert.ToBoolean(value);
                    }
                    else if (destinationType.Equals((typeof(byte))))
                    {
                        return Convert.ToByte(value);
                    }
                    // Every other type, nullable and enum types included, goes to its
                    // TypeDescriptor converter with the raw value.
                    return TypeDescriptor.GetConverter(destinationType).ConvertFrom(value);
                }
                catch
                {
                    // If the chosen conversion throws, it is retried once from the value's string
                    // form, so converters that accept only strings can still succeed.
                    return TypeDescriptor.GetConverter(destinationType).ConvertFrom(Convert.ToString(value));
                }
            }
            catch (Exception exception)
            {
                // A failure in either attempt surfaces as FormatException, carrying the target
                // type name and the inner message.
                throw new FormatException("Can not convert value  to " + destinationType.ToString() + ", " + exception.Message);
            }
        }


        #region 二进制数据 转 图片

        /// <summary>
        /// 二进制数据 转 图片
        /// </summary>
        /// <param name="byteArrayIn"></param>
        /// <returns></returns>
        public static Image ToImage(this byte[] byteArrayIn)
        {
            // The stream is not disposed. An image created from a stream keeps reading from it, so
            // the stream must stay open while the image is in use.
            MemoryStream ms = new MemoryStream(byteArrayIn);

            return Image.FromStream(ms);
        }

        #endregion

        /// <summary>
        /// base64 Sting 转当前时间
        /// </summary>
        /// <param name="base64Str"></param>
        /// <returns></returns>
        public static string TimeSpanToLong(string base64Str)
        {
            // The decoded bytes are joined in order as hex and parsed as one number, so bytes 01
            // 02 give "0102", which is 258. More than eight bytes overflow Int64, and empty input
            // leaves an empty string that Parse rejects.
            long timeMillis = Int64.Parse(BitConverter.ToString(Convert.FromBase64String(base64Str)).Replace("-", ""), System.Globalization.NumberStyles.AllowHexSpecifier);
            return timeMillis.ToString();
        }
    }

}
