namespace Model
{
    /// <summary>
    /// 会员积分规则（tb_hy_jfrule）
    /// </summary>
    public class Tb_Hy_Jfrule
    {
        public string id_shop { get; set; }

        /// <summary>
        /// 会员等级
        /// </summary>
        public string id_hyfl { get; set; }

        /// <summary>
        /// 规则方式：dp 单品，spfl 商品分类，bill 整单
        /// </summary>
        public string style { get; set; }

        /// <summary>
        /// 规则对象（商品或分类）
        /// </summary>
        public string id_object { get; set; }

        /// <summary>
        /// 每消费金额
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public decimal jf { get; set; }

        /// <summary>
        /// 最小消费金额
        /// </summary>
        public decimal je_min { get; set; }

        /// <summary>
        /// 是否积分
        /// </summary>
        public int flag_jf { get; set; }

        /// <summary>
        /// 促销是否积分
        /// </summary>
        public int flag_cxjf { get; set; }

        /// <summary>
        /// 取整方式：1 四舍五入，2 向下取整，3 向上取整，4 去掉小数
        /// </summary>
        public int flag_digitlx { get; set; }
    }
}
