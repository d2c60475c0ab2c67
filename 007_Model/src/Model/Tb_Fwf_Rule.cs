namespace Model
{
    /// <summary>
    /// 服务费规则（tb_fwf_rule）
    /// </summary>
    public class Tb_Fwf_Rule
    {
        public string id { get; set; }

        /// <summary>
        /// 收费比例
        /// </summary>
        public decimal je_sfbl { get; set; }
    }
}
