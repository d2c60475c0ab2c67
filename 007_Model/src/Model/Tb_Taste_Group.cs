namespace Model
{
    /// <summary>
    /// 口味组（tb_taste_group）
    /// </summary>
    public class Tb_Taste_Group
    {
        public string id { get; set; }

        public string mc { get; set; }

        /// <summary>
        /// 是否多选
        /// </summary>
        public int flag_multiple { get; set; }
    }
}
