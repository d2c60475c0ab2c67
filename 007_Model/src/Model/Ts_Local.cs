namespace Model
{
    /// <summary>
    /// 本地参数（ts_local）
    /// </summary>
    public class Ts_Local
    {
        /// <summary>
        /// 参数编码
        /// </summary>
        public string bm { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string value { get; set; }
    }
}
