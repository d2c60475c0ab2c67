namespace Model
{
    /// <summary>
    /// 门店参数（ts_parm_shop）
    /// </summary>
    public class Ts_Parm_Shop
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
