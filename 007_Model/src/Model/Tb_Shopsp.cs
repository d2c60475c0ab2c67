namespace Model
{
    /// <summary>
    /// 门店商品（tb_shopsp）
    /// </summary>
    public class Tb_Shopsp
    {
        public string id_shop { get; set; }

        public string id { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        public string id_spfl { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string bm { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        public string cd { get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        public string zjm { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        public int yxq { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }

        public decimal zhl { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        public decimal dj_hy { get; set; }

        /// <summary>
        /// 进货价
        /// </summary>
        public decimal dj_jh { get; set; }

        /// <summary>
        /// 配送价
        /// </summary>
        public decimal dj_ps { get; set; }

        /// <summary>
        /// 批发价
        /// </summary>
        public decimal dj_pf { get; set; }

        /// <summary>
        /// 称重方式：1 称重，3 加料
        /// </summary>
        public int flag_czfs { get; set; }

        public int flag_state { get; set; }

        public string rq_create { get; set; }

        public int flag_delete { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }

        public string color { get; set; }

        public string size { get; set; }

        /// <summary>
        /// 系统商品ID
        /// </summary>
        public string id_xtsp { get; set; }

        /// <summary>
        /// 不打折
        /// </summary>
        public int flag_nozk { get; set; }

        /// <summary>
        /// 不积分
        /// </summary>
        public int flag_nojf { get; set; }

        public string id_shop_create { get; set; }

        /// <summary>
        /// 商品类型：2 套餐
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// 最低零售价
        /// </summary>
        public decimal dj_ls_min { get; set; }

        /// <summary>
        /// 会员价2
        /// </summary>
        public decimal dj_hy2 { get; set; }

        /// <summary>
        /// 会员价3
        /// </summary>
        public decimal dj_hy3 { get; set; }

        public decimal dj_pf2 { get; set; }

        public decimal dj_pf3 { get; set; }

        public decimal dj_pf4 { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string id_gys { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int sort_id { get; set; }

        /// <summary>
        /// 规格排序号
        /// </summary>
        public int gg_sort_id { get; set; }

        /// <summary>
        /// 是否估清
        /// </summary>
        public int flag_gq { get; set; }

        /// <summary>
        /// 打包费
        /// </summary>
        public decimal dj_dabao { get; set; }

        /// <summary>
        /// 起售份数
        /// </summary>
        public decimal sl_minxs { get; set; }

        /// <summary>
        /// 计时规则
        /// </summary>
        public string id_spjs_rule { get; set; }

        /// <summary>
        /// 可售数量
        /// </summary>
        public decimal sl_sellout { get; set; }

        /// <summary>
        /// 已点数量
        /// </summary>
        public decimal sl_dd { get; set; }
    }
}
