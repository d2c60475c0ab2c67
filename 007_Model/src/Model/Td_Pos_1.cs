/*
 * Holds a POS bill header. The first region mirrors the td_pos_1 columns. The second adds values
 * used outside the table: print fields, coupon use, the cashier and recomputation state.
 * Td_Pos_1_Query pairs it with Td_Pos_2_Query lines and Td_Pos_Sk payments. Dates are strings.
 * Amounts are plain decimals, so an unset total reads 0 rather than null.
 */
namespace Model
{
    /// <summary>
    /// POS单据表头(td_pos_1)
    /// </summary>
    public class Td_Pos_1
    {
        #region 表字段
        public string id_shop { get; set; } // 门店ID
        public string id { get; set; } // 主键
        public string dh { get; set; } // 单号
        /// <summary>
        /// rq is text in the stated format. String order matches time order only while every writer
        /// keeps exactly that pattern; for example, "2024-01-05 09:00:00" sorts before "2024-01-05
        /// 10:00:00".
        /// </summary>
        public string rq { get; set; } // 营业日期(yyyy-MM-dd HH:mm:ss)
        public string id_bill_origin { get; set; } // 原单据ID
        public string id_lszd { get; set; } // 终端ID
        public string id_lsjb { get; set; } // 班次ID
        public string id_hy { get; set; } // 会员ID
        public decimal zk { get; set; } // 折扣
        public decimal je_yhzd { get; set; } // 整单优惠金额
        public decimal je_yh_mxtotal { get; set; } // 明细优惠合计
        public decimal je_yh_total { get; set; } // 优惠总额
        public decimal je_ys_mxtotal { get; set; } // 明细应收合计
        public decimal je_mxtotal { get; set; } // 明细金额合计
        public decimal je_ys { get; set; } // 应收金额
        public decimal je_ss { get; set; } // 实收金额
        public decimal je_zh { get; set; } // 找零金额
        public decimal jf_sp_mxtotal { get; set; } // 商品积分合计
        public decimal jf_yd_mxtotal { get; set; } // 应得积分合计
        public string id_user { get; set; } // 操作员ID
        public string bz { get; set; } // 备注
        public string rq_create { get; set; } // 创建时间
        public string bm_djlx { get; set; } // 单据类型
        public string bm_djlx_origin { get; set; } // 单据来源
        public int flag_type { get; set; } // 就餐方式 1堂食 2外卖 3打包
        public string paihao { get; set; } // 牌号
        public decimal je_cl { get; set; }
        public string id_jbr { get; set; } // 经办人ID
        public string softversion { get; set; } // 软件版本
        public int flag_channel { get; set; } // 下单渠道
        public int rs_table { get; set; } // 就餐人数
        public string id_table { get; set; } // 桌台ID
        public decimal je_dabao_total { get; set; } // 打包费
        public decimal je_fy_ps { get; set; } // 配送费
        /// <summary>
        /// third_remark keeps the delivery platform's data as JSON text, and nothing here parses
        /// it.
        /// </summary>
        public string third_remark { get; set; } // 第三方单据信息(外卖json)
        public string id_create { get; set; } // 创建人ID
        public decimal je_fwf { get; set; } // 服务费(餐位费)
        #endregion

        #region 非表字段
        public string destType { get; set; }
        public string ls { get; set; }
        public string riqi { get; set; }
        public string shop_name { get; set; }
        public string shr_time { get; set; }
        public string sn { get; set; }
        public string st { get; set; }
        public string takeno { get; set; }
        public string wmNum { get; set; }
        public string xsy_name { get; set; }
        public string id_party { get; set; }
        public decimal je_tf { get; set; } // 退菜金额
        public decimal je_ys_tf { get; set; } // 退菜应收金额
        public int zhxylx { get; set; } // 使用的优惠券活动方式
        public string proc_newzhxy { get; set; } // 使用的优惠券
        public string cashier_id { get; set; } // 收银员ID
        /// <summary>
        /// recompute_price marks the bill for recomputation, and rec_ver carries its version.
        /// Td_Pos_Sk has the same rec_ver field, so both sides can be compared against one pass.
        /// </summary>
        public bool recompute_price { get; set; } // 是否需要重算
        public int rec_ver { get; set; } // 重算版本
        /// <summary>
        /// _action is an int, so it reads 0 when never set. That is the same value as the
        /// network-error case, which is shown only on the customer display, so an unset value
        /// cannot be told apart from a coupon that failed to lock.
        /// </summary>
        public int _action { get; set; } // 用券时后台锁券结果 1已锁定 0网络异常仅对客显示
        #endregion
    }
}
