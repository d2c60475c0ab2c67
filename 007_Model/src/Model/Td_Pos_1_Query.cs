/*
 * Groups one POS bill: header, detail lines with sort order and extension JSON, and payments.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// POS单据(表头、明细、收款)
    /// </summary>
    public class Td_Pos_1_Query
    {
        public Td_Pos_1 head { get; set; }
        public List<Td_Pos_2_Query> body { get; set; }
        public List<Td_Pos_Sk> sks { get; set; }
    }
}
