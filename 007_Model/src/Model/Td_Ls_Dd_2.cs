/*
 * Holds one detail line of an online order as plain properties with no logic. Td_Ls_Dd_1_Query
 * collects these lines in its body list. Quantities and most amounts are nullable. The
 * dish-return, add-on, packing and payment-discount fields are plain decimals, so they read 0 when
 * unset.
 */
using System;

namespace Model
{
    /// <summary>
    /// 网上订单明细(td_ls_dd_2)
    /// </summary>
    public class Td_Ls_Dd_2
    {
        public string id { get; set; } // 主键
        public string id_bill { get; set; } // 单据ID
        public int? sort_id { get; set; } // 排序
        public string id_shopsp { get; set; } // 门店商品ID
        public string id_sp { get; set; } // 商品ID
        public string id_kcsp { get; set; } // 库存商品ID
        public decimal? zhl { get; set; } // 转换率
        public decimal? sl { get; set; } // 数量
        public decimal? sl_total { get; set; }
        public string barcode { get; set; } // 条码
        public string dw { get; set; } // 单位
        /// <summary>
        /// dj is a plain decimal while je is nullable, so an unset price reads 0 but an unset
        /// amount stays null. A line with dj 12 and no je therefore keeps je null.
        /// </summary>
        public decimal dj { get; set; } // 单价
        public decimal? je { get; set; } // 金额
        public decimal? je_yh_fp { get; set; } // 整单优惠分摊
        public string bz { get; set; } // 备注
        public string id_billmx_origin { get; set; }
        public decimal? sl_origin { get; set; }
        public DateTime? rq_create { get; set; } // 创建时间
        public decimal? je_yh_cx { get; set; } // 促销优惠金额
        public decimal? je_cx_fp { get; set; }
        /// <summary>
        /// taste and taocan hold raw JSON text, and nothing in this class parses or validates it.
        /// </summary>
        public string taste { get; set; } // 口味(json)
        public decimal? zk { get; set; } // 折扣
        public decimal? je_yh { get; set; } // 优惠金额
        public decimal? sl_cx { get; set; } // 促销数量
        public decimal? sl_cx_zsz { get; set; } // 买赠数量
        public decimal? je_yh_cx_zsz { get; set; } // 买赠优惠金额
        public string id_billcx { get; set; } // 促销单ID
        public string rulename_cx { get; set; } // 促销规则名
        public string id_billcx_zsz { get; set; } // 买赠促销单ID
        public string rulename_cx_zsz { get; set; } // 买赠规则名
        public string mc { get; set; } // 名称
        public decimal sl_tuicai { get; set; } // 退菜数量
        public decimal je_tuicai { get; set; } // 退菜金额
        public string cause_tuicai { get; set; } // 退菜原因
        public decimal dj_jl { get; set; } // 加料单价
        public decimal dj_dabao { get; set; } // 打包单价
        public decimal je_dabao { get; set; } // 打包金额
        public decimal je_payyh_fp { get; set; } // 支付优惠分摊
        public string taocan { get; set; } // 套餐(json)
    }
}
