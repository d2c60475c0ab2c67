/*
 * Checks ScaleFactory.GetScale against the listed brand codes: 3 and 4 give the two JJC_DJ
 * drivers, 7 and 8 share JJC_TLD_PC, and 1 and 2 give null, which scale?.GetType() turns into a
 * null type.
 */
using System;
using Utility.Scale;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 计价秤：设置里的秤品牌（ts_local dzc_pp）决定走厂家动态库还是串口协议（FrmScale 拿到 null 时自己读串口）
    /// </summary>
    public class ScaleTests
    {
        [Theory]
        [InlineData("3", typeof(JJC_DJ_PBX))]
        [InlineData("4", typeof(JJC_DJ_PS1X))]
        [InlineData("7", typeof(JJC_TLD_PC))]
        [InlineData("8", typeof(JJC_TLD_PC))]
        [InlineData("1", null)]
        [InlineData("2", null)]
        public void GetScale_picks_the_vendor_driver_by_brand_and_leaves_serial_brands_to_the_port(string dzc_pp, Type expected)
        {
            IScale scale = new ScaleFactory().GetScale(dzc_pp);

            Assert.Equal(expected, scale?.GetType());
        }
    }
}
