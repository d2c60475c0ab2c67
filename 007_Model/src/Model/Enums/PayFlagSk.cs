namespace Model.Enums
{
    /// <summary>
    /// 收款标记（td_ls_sk.flag_sk）：1 实付，2 找零
    /// </summary>
    public enum PayFlagSk
    {
        实付 = 1
    }
}
