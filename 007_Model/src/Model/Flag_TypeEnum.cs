namespace Model
{
    /// <summary>
    /// 单据销售方式（td_pos_1.flag_type）
    /// </summary>
    public enum Flag_TypeEnum
    {
        /// <summary>
        /// 第三方外卖订单（bz 存外卖平台信息 Td_Ls_Dd_Wm）
        /// </summary>
        wmdd = 3
    }
}
