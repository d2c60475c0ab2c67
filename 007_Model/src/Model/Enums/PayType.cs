namespace Model.Enums
{
    /// <summary>
    /// 支付方式，值为收银方式类型（tb_pay.flag_type）：
    /// 1 现金，2 银行卡（POS刷卡），3 储值卡，4 支付宝，5 微信，6 优惠券，7 积分，9 翼支付，10 云闪付，
    /// 44 抖音券，66 数字钱包，105 押金，106 积分系统，-1 聚合支付。
    /// SaveBillBLL.Pay 以 ToString() 的名称找支付类（BasePayBLL 子类名含该名称）。同值多名时
    /// ToString() 取按值排序后二分查找命中的那个名称，所以成员按值从小到大声明（-1 按无符号最大，放最后），
    /// 同值各名的先后使命中的是支付类名：3→Czk、4→AliPay、5→WxPay、10→YsfPay。
    /// 增删成员会改变命中位置，改动后须保证这几个名称不变（见 tests/EnumsTests.cs）。
    /// </summary>
    public enum PayType
    {
        现金 = 1,
        Cash = 1,
        Money = 1,

        Pos = 2,
        POS = 2,

        会员卡 = 3,
        heying = 3,
        Czk = 3,
        PrivateMoney = 3,

        支付宝 = 4,
        ZhiFuBao = 4,
        AliPay = 4,
        Flag_AliPay = 4,

        微信 = 5,
        WeiXin = 5,
        Flag_WxPay = 5,
        WxPay = 5,

        优惠券 = 6,

        积分 = 7,
        JiFen = 7,

        /// <summary>
        /// 翼支付（付款码51开头）
        /// </summary>
        WeiXinBa = 9,

        /// <summary>
        /// 云闪付（付款码62开头）
        /// </summary>
        DouYin = 10,
        YsfPay = 10,

        抖音 = 44,
        团购券 = 44,

        钱包 = 66,

        Flag_YjPay = 105,

        TilNet = 106,

        // 以下几种收银方式在代码中看不到后台编码，取不与已知编码重复的值
        QQ = 201,
        整单折扣 = 202,
        分单折扣 = 203,
        BYCZK = 204,
        储值支付 = 205,

        聚合支付 = -1
    }
}
