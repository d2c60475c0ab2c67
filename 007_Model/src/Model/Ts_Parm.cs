namespace Model
{
    /// <summary>
    /// 系统参数（ts_parm）
    /// </summary>
    public class Ts_Parm
    {
        /// <summary>
        /// 参数编码
        /// </summary>
        public string parmcode { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string parmvalue { get; set; }
    }
}
