/*
 * Groups a POS header, its detail lines and its payments into the print data of an accepted online
 * order.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 网上订单接单后打印数据
    /// </summary>
    public class Td_Ls_Dd_1_Print
    {
        public Td_Pos_1 head { get; set; }
        public List<Td_Pos_2> body { get; set; }
        public List<Td_Pos_Sk> sks { get; set; }
    }
}
