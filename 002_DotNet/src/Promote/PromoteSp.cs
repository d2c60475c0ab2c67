namespace Promote
{
    /// <summary>
    /// 参与促销的商品行（由销售行生成，促销计算后带回促销数量、优惠等）
    /// </summary>
    public class PromoteSp
    {
        public int xh { get; set; }
        public string id_shop { get; set; }
        public string id_shopsp { get; set; }
        public string id_sp { get; set; }
        public string id_spfl { get; set; }
        public string bm { get; set; }
        public string barcode { get; set; }
        public string mc { get; set; }
        public string dw { get; set; }
        public decimal sl { get; set; }
        public decimal dj { get; set; }
        public decimal dj_ls { get; set; }
        public decimal je { get; set; }
        public decimal je_yh { get; set; }
        public int is_dj_hy { get; set; }
        public string zh_group { get; set; }
        public int isenable { get; set; }

        #region 促销结果
        /// <summary>
        /// Everything below is written back by the promotion calculation; the fields above describe
        /// the sale line itself.
        /// </summary>
        public decimal sl_cx { get; set; }
        public decimal dj_ms_cx { get; set; }
        public decimal dj_pt_cx { get; set; }
        public decimal dj_tj_cx { get; set; }
        public string cx_style_name { get; set; }
        public string cx_rule_name { get; set; }
        /// <summary>
        /// Shares its name with PromoteSort.style and Tb_Promote.style, which carry codes like
        /// 'dp', 'zh' and 'bill'.
        /// </summary>
        public string style { get; set; }
        public string preferential { get; set; }
        public string id_billcx { get; set; }
        public string cx_zh_group { get; set; }
        public string cx_examine { get; set; }
        public string bm_djlx { get; set; }
        /// <summary>
        /// sl_billxl and sl_hy_xl have the names of the limit columns that the promote queries
        /// select.
        /// </summary>
        public decimal sl_billxl { get; set; }
        public decimal sl_hy_xl { get; set; }
        public decimal sl_dbcx_xl { get; set; }
        public decimal sl_dbcx_hyxl { get; set; }
        public decimal sl_cx_hyk { get; set; }
        public decimal sl_cx_gsjg { get; set; }
        /// <summary>
        /// The _zsz fields hold a second rule's quantity, discount, name, bill and document type
        /// beside cx_rule_name, id_billcx and bm_djlx, so one line can carry both results.
        /// </summary>
        public decimal sl_cx_zsz { get; set; }
        public decimal je_cx_yh_zsz { get; set; }
        public string rulename_cx_zsz { get; set; }
        public string id_billcx_zsz { get; set; }
        public string bm_djlx_zsz { get; set; }
        #endregion
    }
}
