namespace Model
{
    /// <summary>
    /// 客户的商品（tb_kh_sp）
    /// </summary>
    public class Tb_Kh_Sp
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        public string id_kh { get; set; }
    }
}
