namespace Model
{
    /// <summary>
    /// 平台参数（ts_parm_terrace）
    /// </summary>
    public class Ts_Parm_Terrace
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
