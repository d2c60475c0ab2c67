using System;

namespace Model
{
    /// <summary>
    /// 促销单（tb_promote）
    /// </summary>
    public class Tb_Promote
    {
        /// <summary>
        /// 促销单ID
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
        /// 促销方式
        /// </summary>
        public string style { get; set; }

        /// <summary>
        /// 优惠方式
        /// </summary>
        public string preferential { get; set; }

        /// <summary>
        /// 审查方式
        /// </summary>
        public string examine { get; set; }

        /// <summary>
        /// 促销策略
        /// </summary>
        public string strategy { get; set; }

        /// <summary>
        /// 分组
        /// </summary>
        public string zh_group { get; set; }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string rule_name { get; set; }

        /// <summary>
        /// 促销对象
        /// </summary>
        public string id_object { get; set; }

        /// <summary>
        /// 适用会员等级，逗号分隔
        /// </summary>
        public string id_hyfl_list { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string bm_djlx { get; set; }

        /// <summary>
        /// 促销标签
        /// </summary>
        public string cx_label { get; set; }

        public string condition_1 { get; set; }

        public string condition_2 { get; set; }

        public string condition_3 { get; set; }

        public string result_1 { get; set; }

        public string result_2 { get; set; }

        public string result_3 { get; set; }

        /// <summary>
        /// 赠品数量
        /// </summary>
        public decimal sl_largess_1 { get; set; }

        /// <summary>
        /// 赠品数量
        /// </summary>
        public decimal sl_largess_2 { get; set; }

        /// <summary>
        /// 赠品数量
        /// </summary>
        public decimal sl_largess_3 { get; set; }

        /// <summary>
        /// 活动单限量
        /// </summary>
        public decimal sl_billxl { get; set; }

        /// <summary>
        /// 所有商品促销上限
        /// </summary>
        public decimal sl_all_xl { get; set; }

        /// <summary>
        /// 会员促销上限
        /// </summary>
        public decimal sl_hy_xl { get; set; }

        /// <summary>
        /// 是否抹零
        /// </summary>
        public int flag_moling { get; set; }

        /// <summary>
        /// 是否增值赠
        /// </summary>
        public int flag_zsz { get; set; }

        /// <summary>
        /// 优先级
        /// </summary>
        public int yxj { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int sort_id { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime day_b { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime day_e { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string time_b { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string time_e { get; set; }

        /// <summary>
        /// 特价（result_1）
        /// </summary>
        public decimal dj { get; set; }
    }
}
