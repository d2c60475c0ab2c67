namespace Model
{
    /// <summary>
    /// 打印模板类型（ts_print_template.type：1 结账单，2 预结单，3 厨打小票，4 厨打标签，5 外卖单，6 会员充值单，40 交班单）
    /// 与厨打的补打、插入
    /// </summary>
    public enum PrintTypeEnum
    {
        /// <summary>
        /// 厨打小票模板
        /// </summary>
        YCODE标准模板单排68丝纸带二联流水单 = 3,
        /// <summary>
        /// 厨打标签模板
        /// </summary>
        YCODE标准模板二排58丝纸带标签 = 4,
        // 补打、插入与厨打打印方式（ts_local.kitchen_flag_type：1、2、3）比较，取打印方式以外的值
        /// <summary>
        /// 插入：只打未打过的菜（flagdy 为 0 或空）
        /// </summary>
        插入 = 11,
        /// <summary>
        /// 补打：只打已打过的菜（flagdy=1）
        /// </summary>
        补打 = 12
    }
}
