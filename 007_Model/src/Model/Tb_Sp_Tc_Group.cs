/*
 * A set-meal group of a goods item: id, name, type, two integer select values, a choose flag and a
 * sort order.
 */
namespace Model
{
    /// <summary>
    /// 商品套餐组（tb_sp_tc_group）
    /// </summary>
    public class Tb_Sp_Tc_Group
    {
        public string id { get; set; }

        public string id_sp { get; set; }

        public string mc { get; set; }

        public int flag_type { get; set; }

        public int select_1 { get; set; }

        public int select_2 { get; set; }

        public int flag_choose_xt { get; set; }

        public int sort_id { get; set; }
    }
}
