namespace Model
{
    /// <summary>
    /// 打印模板是否在线模板（ts_print_template.flag_online）
    /// </summary>
    public enum PrintTemplateOnline
    {
        /// <summary>
        /// 在线模板
        /// </summary>
        Online = 1
    }
}
