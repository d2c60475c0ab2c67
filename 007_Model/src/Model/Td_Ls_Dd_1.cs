/*
 * Holds the header of an online order as plain properties with no logic. Td_Ls_Dd_1_Query extends
 * it with the detail lines, payments and processing state. Most amounts and counts are nullable,
 * so a missing value stays null rather than 0. je_fy_ps and je_dabao_total are not nullable, so
 * they read 0 when unset.
 */
using System;

namespace Model
{
    /// <summary>
    /// 网上订单表头(td_ls_dd_1)
    /// </summary>
    public class Td_Ls_Dd_1
    {
        public string id_shop { get; set; } // 门店ID
        public string id { get; set; } // 主键
        public string dh { get; set; } // 单号
        /// <summary>
        /// rq is a DateTime, while rq_qh and rq_create are plain strings, so code that converts
        /// them must treat them differently.
        /// </summary>
        public DateTime rq { get; set; } // 下单时间
        public string rq_qh { get; set; } // 取货时间
        public string bm_djlx { get; set; } // 订单来源
        public string bm_djlx_origin { get; set; } // 单据来源
        public string id_bill_origin { get; set; } // 原单据ID
        public string dh_origin { get; set; }
        public string id_hy { get; set; } // 会员ID
        public string id_jbr { get; set; } // 经办人ID
        public decimal? je_mxtotal { get; set; } // 明细金额合计
        public decimal? je_yh { get; set; } // 优惠金额
        public decimal? je_ys { get; set; } // 应收金额
        public string pay_type { get; set; }
        public decimal? je_pay { get; set; } // 支付金额
        public decimal je_fy_ps { get; set; } // 配送费
        public string rq_create { get; set; } // 创建时间
        public int? datasource { get; set; }
        public string shr { get; set; } // 收货人
        public string shr_phone { get; set; } // 收货人电话
        public string shr_address { get; set; } // 收货地址
        public string shr_xxaddress { get; set; }
        public string shr_zip { get; set; }
        public string bz { get; set; } // 备注
        public string paihao { get; set; } // 牌号
        /// <summary>
        /// flag_type and flag_channel are nullable here but plain ints on Td_Pos_1, so copying them
        /// across needs a value for null.
        /// </summary>
        public int? flag_type { get; set; } // 就餐方式 1堂食 2外卖 3打包
        public string id_shdz { get; set; }
        public string id_table { get; set; } // 桌台ID
        public int? rs_table { get; set; } // 就餐人数
        public int? flag_channel { get; set; } // 下单渠道
        public decimal je_dabao_total { get; set; } // 打包费
    }
}
