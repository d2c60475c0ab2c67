namespace Model
{
    /// <summary>
    /// 点单行（购物车中的一行菜品），计价、促销、积分、打印共用
    /// </summary>
    public class Line
    {
        #region 基本信息
        public string id { get; set; } // 行ID
        public int xh { get; set; } // 行号
        public string id_shop { get; set; } // 门店ID
        public string id_shopsp { get; set; } // 门店商品ID
        public string id_sp { get; set; } // 商品ID
        public string id_xtsp { get; set; } // 系统商品ID(同款多规格)
        public string id_spfl { get; set; } // 商品分类ID
        public string id_spjs_rule { get; set; } // 计时规则ID
        public string id_table { get; set; } // 桌台ID
        public string id_th { get; set; } // 退菜对应的原行ID
        public string paihao { get; set; } // 牌号
        public string bm { get; set; } // 编码
        public string barcode { get; set; } // 条码
        public string mc { get; set; } // 名称
        public string gg { get; set; } // 规格
        public string dw { get; set; } // 单位
        public string bz { get; set; } // 备注
        public string taste { get; set; } // 口味/加料(json)
        public string taocan { get; set; } // 套餐明细(json)
        public string rq_create { get; set; } // 点单时间
        #endregion

        #region 商品标志
        public int flag_czfs { get; set; } // 称重方式 1称重 3计时
        public int flag_nozk { get; set; } // 不打折
        public int flag_nojf { get; set; } // 不积分
        public int flag_zk { get; set; } // 已手工打折
        public int flag_dj { get; set; } // 已手工改价
        public int flag_zddj { get; set; } // 整单打折
        public int flag_cc { get; set; } // 催菜/叫起
        public int flag_teaseat { get; set; } // 茶位费
        public int flag_jf { get; set; } // 已按规则计积分
        public int is_dj_hy { get; set; } // 执行会员价 0否 1会员价 2会员折扣
        public int? flagdy { get; set; } // 已打印 1已打印 0/null未打印
        public int printFlag { get; set; } // 打印标志
        public string printConfigId { get; set; } // 指定厨打方案ID
        public bool ischeck { get; set; } // 界面勾选
        #endregion

        #region 价格与数量
        public decimal sl { get; set; } // 数量
        public decimal sl_minxs { get; set; } // 起售数量
        public decimal sl_sellout { get; set; } // 估清数量
        public decimal sl_tuicai { get; set; } // 退菜数量
        public decimal sl_tuicai_qx { get; set; } // 取消退菜数量
        public decimal dj { get; set; } // 单价
        public decimal dj_ls { get; set; } // 零售价
        public decimal dj_hy { get; set; } // 会员价
        public decimal dj_hy2 { get; set; } // 会员价2
        public decimal dj_hy3 { get; set; } // 会员价3
        public decimal dj_jl { get; set; } // 加料单价
        public decimal dj_dabao { get; set; } // 打包单价
        public decimal zk { get; set; } // 折扣
        public decimal je { get; set; } // 金额
        public decimal je_zk { get; set; } // 折后金额
        public decimal je_yh { get; set; } // 优惠金额(抹零等)
        public decimal je_yh_total { get; set; } // 优惠总额
        public decimal je_yh_fp { get; set; } // 整单优惠分摊
        public decimal je_payyh_fp { get; set; } // 支付优惠分摊
        public decimal je_ys { get; set; } // 应收金额
        public decimal je_dabao { get; set; } // 打包金额
        public decimal je_tuicai { get; set; } // 退菜金额
        public decimal je_moling_zd { get; set; } // 整单抹零
        public decimal je_prom { get; set; } // 优惠金额(打印)
        public string cause_tuicai { get; set; } // 退菜原因
        public decimal jf_sp { get; set; } // 商品积分
        public decimal jf_yd { get; set; } // 应得积分
        #endregion

        #region 促销
        /// <summary>
        /// 参与促销（促销赠品为false）
        /// </summary>
        public bool exec_cx { get; set; } = true;
        /// <summary>
        /// 参与会员价（使用优惠券时为false）
        /// </summary>
        public bool exec_hy { get; set; } = true;
        public bool exec_zs_cx { get; set; } // 执行买赠促销
        public bool flag_zs_jj { get; set; } // 促销赠品
        public decimal sl_cx { get; set; } // 促销数量
        public decimal je_yh_cx { get; set; } // 促销优惠金额
        public decimal dj_tj_cx { get; set; } // 特价
        public string cx_style_name { get; set; } // 促销方式名
        public string cx_rule_name { get; set; } // 促销规则名
        public string style { get; set; } // 促销方式
        public string preferential { get; set; } // 优惠说明
        public string id_billcx { get; set; } // 促销单ID
        public string cx_zh_group { get; set; } // 促销组合分组
        public string cx_examine { get; set; } // 促销审核
        public string bm_djlx { get; set; } // 促销单据类型
        public decimal sl_billxl { get; set; } // 单据限量
        public decimal sl_dbcx_xl { get; set; } // 单品促销限量
        public decimal sl_dbcx_hyxl { get; set; } // 单品促销会员限量
        public decimal sl_cx_zsz { get; set; } // 买赠数量
        public decimal je_yh_cx_zsz { get; set; } // 买赠优惠金额
        public decimal je_cx_yh_zsz { get; set; } // 买赠优惠金额(促销返回)
        public string rulename_cx_zsz { get; set; } // 买赠规则名
        public string id_billcx_zsz { get; set; } // 买赠促销单ID
        public string bm_djlx_zsz { get; set; } // 买赠单据类型
        #endregion

        /// <summary>
        /// 复制一行（所有属性值相同的新对象）
        /// </summary>
        public Line Mapper()
        {
            return (Line)this.MemberwiseClone();
        }
    }
}
