namespace Model
{
    /// <summary>
    /// 零售终端（ts_lszd）
    /// </summary>
    public class Ts_Lszd
    {
        /// <summary>
        /// The terminal ID that the bill headers carry in id_lszd.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 终端名称
        /// </summary>
        public string computer { get; set; }
    }
}
