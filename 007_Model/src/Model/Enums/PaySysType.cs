namespace Model.Enums
{
    /// <summary>
    /// 收银方式的系统标记（Tb_Pay.dot，未赋值即 Dot）
    /// </summary>
    public enum PaySysType
    {
        /// <summary>
        /// 默认收银方式
        /// </summary>
        Dot = 0
    }
}
