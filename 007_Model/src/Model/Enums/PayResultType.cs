namespace Model.Enums
{
    /// <summary>
    /// 支付结果提示的类型
    /// </summary>
    public enum PayResultType
    {
        Fail
    }
}
