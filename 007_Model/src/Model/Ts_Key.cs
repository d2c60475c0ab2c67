namespace Model
{
    /// <summary>
    /// 快捷键（ts_key）
    /// </summary>
    public class Ts_Key
    {
        public string id { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 按键
        /// </summary>
        public string key_name { get; set; }

        /// <summary>
        /// Plain int with no range set in this type.
        /// </summary>
        public int sort_id { get; set; }
    }
}
