namespace Promote
{
    /// <summary>
    /// 促销计算用的扩展方法
    /// </summary>
    public static class PromoteExtension
    {
        /// <summary>
        /// 转换为定点数，转换不了为0
        /// </summary>
        public static decimal ToDecimal(this object value)
        {
            return ConvertUtil.ToDecimal(value);
        }

        /// <summary>
        /// 保留两位小数 四舍五入
        /// </summary>
        public static decimal Digit(this decimal value)
        {
            return Utility.DecimalExtension.Digit(value, 2);
        }
    }
}
