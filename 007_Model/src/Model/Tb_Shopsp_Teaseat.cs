/*
 * Tea-seat settings for one goods item; flag_peoplecount is held as a string, flag_nottc as an
 * int.
 */
namespace Model
{
    /// <summary>
    /// 茶位商品配置（tb_shopsp_teaseat）
    /// </summary>
    public class Tb_Shopsp_Teaseat
    {
        public string id_sp { get; set; }

        public string flag_peoplecount { get; set; }

        public int flag_nottc { get; set; }
    }
}
