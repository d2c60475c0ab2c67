namespace Model.Enums
{
    /// <summary>
    /// 本地参数编码（ts_local.bm），以名称与 bm 比较
    /// </summary>
    public enum TsLocalType
    {
        /// <summary>
        /// 是否打印预结单
        /// </summary>
        print_yjd,
        /// <summary>
        /// 整单抹零（后台参数导入时以它判断是否已导入过）
        /// </summary>
        orderzdml
    }
}
