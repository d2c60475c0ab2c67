/*
 * Groups a held POS bill: its header and its detail lines.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// POS挂单(表头、明细)
    /// </summary>
    public class Td_Pos_1t_Query
    {
        public Td_Pos_1t head { get; set; }
        public List<Td_Pos_2t_Query> body { get; set; }
    }
}
