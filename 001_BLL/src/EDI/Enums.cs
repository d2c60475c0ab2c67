namespace EDI
{
    /// <summary>
    /// 系统使用到的枚举
    /// </summary>
    public class Enums
    {

        /// <summary>
        /// 上传标识
        /// </summary>
        public enum FlagType
        {
            /// <summary>
            /// Members have no explicit values, so all is 0 and unload is 3.
            /// </summary>
            all,
            ywzl,
            jbzl,
            unload
        }

    }
}
