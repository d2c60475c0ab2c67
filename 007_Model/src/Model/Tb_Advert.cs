namespace Model
{
    /// <summary>
    /// 广告（tb_advert）
    /// </summary>
    public class Tb_Advert
    {
        /// <summary>
        /// 门店ID，"0"为全部门店
        /// </summary>
        public string id_shop { get; set; }
    }
}
