namespace Model.Enums
{
    /// <summary>
    /// 删除标记（flag_delete）
    /// </summary>
    public enum FlagDelete
    {
        /// <summary>
        /// 有效（未删除，flag_delete=0）
        /// </summary>
        Effective = 0
    }
}
