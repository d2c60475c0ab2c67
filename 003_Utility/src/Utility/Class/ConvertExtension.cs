namespace Utility
{
    /// <summary>
    /// 类型转换扩展
    /// </summary>
    public static class ConvertExtension
    {
        /// <summary>
        /// bool 转标志位：true 为 1，false 为 0
        /// </summary>
        public static int ToInt(this bool value)
        {
            return value ? 1 : 0;
        }
    }
}
