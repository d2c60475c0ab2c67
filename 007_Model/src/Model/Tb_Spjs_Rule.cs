namespace Model
{
    /// <summary>
    /// 计时规则（tb_spjs_rule）
    /// </summary>
    public class Tb_Spjs_Rule
    {
        /// <summary>
        /// 计时方向：1 递减
        /// </summary>
        public int flag_jsfx { get; set; }

        public int flag_lx { get; set; }

        /// <summary>
        /// 是否封顶
        /// </summary>
        public int flag_fd { get; set; }

        /// <summary>
        /// 规则：1 按比例，2 递加
        /// </summary>
        public int flag_rule { get; set; }

        /// <summary>
        /// 封顶金额
        /// </summary>
        public decimal je_fd { get; set; }

        /// <summary>
        /// 首段金额
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 首段时长（分钟）
        /// </summary>
        public int ntime { get; set; }
    }
}
