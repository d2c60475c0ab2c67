namespace Model
{
    /// <summary>
    /// 计时递加规则（tb_spjs_rule_2）
    /// </summary>
    public class Tb_Spjs_Rule_2
    {
        public decimal je { get; set; }

        /// <summary>
        /// 时长（分钟）
        /// </summary>
        public int ntime { get; set; }

        public int sort_id { get; set; }
    }
}
