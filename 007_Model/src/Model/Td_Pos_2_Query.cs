namespace Model
{
    /// <summary>
    /// POS单据明细查询(td_pos_2 加排序与扩展信息)
    /// </summary>
    public class Td_Pos_2_Query : Td_Pos_2
    {
        public int sort_id { get; set; } // 排序
        public string json_str { get; set; } // 扩展信息(Td_Pos_2_Ext json)
    }
}
