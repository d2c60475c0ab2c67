/*
 * Gives the shape of the json_str JSON on detail lines. Each int flag reads 0 when absent.
 */
namespace Model
{
    /// <summary>
    /// POS明细扩展信息(json_str)
    /// </summary>
    public class Td_Pos_2_Ext
    {
        public int flag_zk { get; set; }
        public int flag_dj { get; set; }
        public int flag_zddj { get; set; }
        public int flag_cc { get; set; }
        public int flag_teaseat { get; set; } // 加收餐位费
    }
}
