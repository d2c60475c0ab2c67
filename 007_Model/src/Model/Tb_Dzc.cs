namespace Model
{
    /// <summary>
    /// 电子秤（tb_dzc）
    /// </summary>
    public class Tb_Dzc
    {
        public string id { get; set; }

        /// <summary>
        /// 组号
        /// </summary>
        public string zh { get; set; }
    }
}
