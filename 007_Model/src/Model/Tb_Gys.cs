namespace Model
{
    /// <summary>
    /// 供应商（tb_gys）
    /// </summary>
    public class Tb_Gys
    {
        /// <summary>
        /// Neither has an initializer, so both stay null until assigned.
        /// </summary>
        public string id { get; set; }

        public string mc { get; set; }

        /// <summary>
        /// 固定为"0"
        /// </summary>
        public string id_father { get; set; }
    }
}
