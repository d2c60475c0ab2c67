namespace Model.Enums
{
    /// <summary>
    /// 前台功能权限编码（tb_pos_function.bm）。
    /// GrantBLL 以 ((int)功能).ToString() 与 tb_pos_function.bm 比较，值即后台的功能编码。
    /// 名称里带编码的（F10、OPENTABLEINFO_30 等）取名称中的数字；
    /// 不同界面对同一功能的叫法（打开同一窗体、做同一件事）共用一个编码。
    /// </summary>
    public enum BmFunction
    {
        /// <summary>
        /// 无（不需要授权）
        /// </summary>
        None = 0,
        NONE = None,

        #region 主界面、更多
        /// <summary>
        /// 交班（FrmNextshift）
        /// </summary>
        F10 = 10,
        Shift = F10,
        /// <summary>
        /// 沽清（FrmSellout）
        /// </summary>
        F50 = 50,
        /// <summary>
        /// 订单（FrmOrderList）
        /// </summary>
        F90 = 90,
        /// <summary>
        /// 会员列表（FrmMemberList）
        /// </summary>
        F330 = 330,
        商品销售管理 = 1001,
        会员管理 = 1002,
        收银活动设置 = 1003,
        综合查询 = 1004,
        交班盘点 = 1005,
        退出 = 1006,
        价格调整 = 1007,
        集团管理 = 1008,
        营业员 = 1009,
        软件设置 = 1010,
        /// <summary>
        /// 交易异常
        /// </summary>
        jyyc = 1011,
        /// <summary>
        /// 完整下载资料
        /// </summary>
        ClearSet = 1012,
        /// <summary>
        /// 导出数据
        /// </summary>
        dcsj = 1013,
        /// <summary>
        /// 删除历史单据
        /// </summary>
        deletebill = 1014,
        /// <summary>
        /// 打开钱箱
        /// </summary>
        打开钱箱 = 1015,
        opencashbox = 打开钱箱,
        /// <summary>
        /// 退货（FrmRefund）
        /// </summary>
        svreturn = 1016,
        /// <summary>
        /// 重打小票
        /// </summary>
        re_print = 1017,
        /// <summary>
        /// 重打厨打单
        /// </summary>
        re_print_cf = 1018,
        foodsearch = 1019,
        promotesearch = 1020,
        replay_su = 1021,
        /// <summary>
        /// 反结账
        /// </summary>
        fjz = 1022,
        #endregion

        #region 桌台
        /// <summary>
        /// 开台
        /// </summary>
        OPENTABLEINFO_30 = 30,
        OrderOpeningTable = OPENTABLEINFO_30,
        /// <summary>
        /// 清台
        /// </summary>
        CLEANTABLE_40 = 40,
        OrderClearTable = CLEANTABLE_40,
        #endregion

        #region 点餐、结账
        /// <summary>
        /// 菜品赠送
        /// </summary>
        赠送 = 2001,
        点餐界面菜品赠送 = 赠送,
        OrderNeitherMoney = 赠送,
        /// <summary>
        /// 菜品改价
        /// </summary>
        改价 = 2002,
        点餐界面菜品改价 = 改价,
        OrderChangePrice = 改价,
        /// <summary>
        /// 菜品打折
        /// </summary>
        打折 = 2003,
        点餐界面菜品打折 = 打折,
        OrderDiscount = 打折,
        草稿单 = 2004,
        派人 = 2005,
        /// <summary>
        /// 结账（打开 FrmPayment）
        /// </summary>
        结账 = 2006,
        OrderAccounts = 结账,
        退单 = 2007,
        OrderReturns = 2008,
        OrderCancel = 2009,
        OrderSuppKitchenPrinting = 2010,
        OrderChangeTable = 2011,
        OrderTogetherTable = 2012,
        /// <summary>
        /// 整单折扣
        /// </summary>
        OrderwholeDiscount = 2013,
        XiaoPiaoRuDing = 2014,
        待结界面_删除 = 2015,
        待结界面_下账 = 2016,
        #endregion

        #region 设置
        厨打设置 = 3001,
        小票设置 = 3002,
        修改密码 = 3003,
        #endregion

        #region 会员列表
        会员列表添加页 = 4001,
        会员列表编辑 = 4002,
        会员列表充值按钮 = 4003,
        会员列表兑换积分 = 4004,
        会员列表退卡弹框 = 4005,
        会员列表修改密码 = 4006,
        #endregion

        #region 报表
        CpxshzReport = 5001,
        CpxsmxReport = 5002,
        SybbReport = 5003,
        XsdReport = 5004,
        XsrbbReport = 5005,
        #endregion
    }
}
