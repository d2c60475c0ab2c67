/*
 * Maps one dining table: its owner, shop and area, name, seat count and sort order, with integer
 * delete and stop flags.
 */
namespace Model
{
    /// <summary>
    /// 桌台
    /// </summary>
    public class Tb_Dinnertable
    {
        public string id_masteruser { get; set; }
        public string id { get; set; }
        public string mc { get; set; }
        /// <summary>
        /// 座位数
        /// </summary>
        public int rs { get; set; }
        /// <summary>
        /// Area the table belongs to.
        /// </summary>
        public string id_area { get; set; }
        public string id_shop { get; set; }
        public int sort_id { get; set; }
        public int flag_delete { get; set; }
        public int flag_stop { get; set; }
    }
}
