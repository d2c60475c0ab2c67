namespace Model.Enums
{
    /// <summary>
    /// 停用标记（flag_stop）
    /// </summary>
    public enum FlagRecordStateStop
    {
        /// <summary>
        /// 有效（未停用，flag_stop=0）
        /// </summary>
        Effective = 0
    }
}
