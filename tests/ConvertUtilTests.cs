/*
 * Pins how ConvertUtil.ToDestinationType turns a raw value into a property's type, as
 * reflection-based assignment of prices and quantities needs.
 */
using System;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 反射赋值时的类型转换：价格、数量从字符串或其他数值类型转成实体的属性类型
    /// </summary>
    public class ConvertUtilTests
    {
        [Fact]
        public void ToDestinationType_converts_prices_quantities_and_falls_back_on_strings()
        {
            Assert.Equal(12.5m, ConvertUtil.ToDestinationType(typeof(decimal), "12.5"));
            // 3L narrows to the int 3, null stays null instead of becoming 0, and text that is not
            // a number throws FormatException instead of giving a default.
            Assert.Equal(3, ConvertUtil.ToDestinationType(typeof(int), 3L));
            Assert.Null(ConvertUtil.ToDestinationType(typeof(decimal), null));
            Assert.Equal(Guid.Parse("0f8fad5b-d9cb-469f-a165-70867728950e"),
                ConvertUtil.ToDestinationType(typeof(Guid), "0f8fad5b-d9cb-469f-a165-70867728950e"));
            Assert.Throws<FormatException>(() => ConvertUtil.ToDestinationType(typeof(int), "abc"));
        }
    }
}
