namespace Model
{
    /// <summary>
    /// 挂单明细(td_ls_gd_2)
    /// </summary>
    public class Td_Ls_Gd_2
    {
        public string id_shop { get; set; } // 门店ID
        public string id { get; set; } // 主键
        public string id_bill { get; set; } // 单据ID
        public int xh { get; set; } // 序号
        public string id_shopsp { get; set; } // 门店商品ID
        public string id_sp { get; set; } // 商品ID
        public string dw { get; set; } // 单位
        public decimal sl { get; set; } // 数量
        public decimal dj { get; set; } // 单价
        public decimal dj_hy { get; set; } // 会员价
        public decimal dj_ls { get; set; } // 零售价
        public decimal je { get; set; } // 金额
        public decimal zk { get; set; } // 折扣
        public decimal je_zk { get; set; } // 折后金额
        public decimal je_yh { get; set; } // 优惠金额
        public decimal je_yh_total { get; set; } // 优惠总额
        public decimal je_yh_fp { get; set; } // 整单优惠分摊
        public decimal je_ys { get; set; } // 应收金额
        public decimal sl_cx { get; set; } // 促销数量
        public string id_billcx { get; set; } // 促销单ID
        public string rulename_cx { get; set; } // 促销规则名
        public decimal je_yh_cx { get; set; } // 促销优惠金额
        public decimal sl_cx_zsz { get; set; } // 买赠数量
        public string id_billcx_zsz { get; set; } // 买赠促销单ID
        public decimal je_yh_cx_zsz { get; set; } // 买赠优惠金额
        public string rulename_cx_zsz { get; set; } // 买赠规则名
        public decimal jf_sp { get; set; } // 商品积分
        public decimal jf_yd { get; set; } // 应得积分
        public string rq_create { get; set; } // 创建时间
        public string bz { get; set; } // 备注
        public string id_timecard { get; set; } // 次卡ID
        public decimal dj_tj { get; set; } // 特价
        public int flag_nojf { get; set; } // 不积分
        public int flag_nozk { get; set; } // 不参与整单折扣
        public int isczm { get; set; }
        public int isprintlabeled { get; set; } // 已打印标签
        public decimal sl_tuicai { get; set; } // 退菜数量
        public decimal je_tuicai { get; set; } // 退菜金额
        public string cause_tuicai { get; set; } // 退菜原因
        public decimal dj_jl { get; set; } // 加料单价
        public string taste { get; set; } // 口味(json)
        public decimal dj_dabao { get; set; } // 打包单价
        public decimal je_dabao { get; set; } // 打包金额
        public decimal je_payyh_fp { get; set; } // 支付优惠分摊
        public string taocan { get; set; } // 套餐(json)
        public string json_str { get; set; } // 扩展信息(Td_Pos_2_Ext json)
    }
}
