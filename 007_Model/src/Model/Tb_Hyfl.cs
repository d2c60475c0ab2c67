namespace Model
{
    /// <summary>
    /// 会员等级（tb_hyfl）
    /// </summary>
    public class Tb_Hyfl
    {
        public string id { get; set; }

        /// <summary>
        /// 等级名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal zk { get; set; }

        /// <summary>
        /// 优惠类型
        /// </summary>
        public byte flag_yhlx { get; set; }

        /// <summary>
        /// 积分标志
        /// </summary>
        public byte flag_jf { get; set; }

        /// <summary>
        /// 储值标志
        /// </summary>
        public byte flag_cz { get; set; }
    }
}
