/*
 * Carries the retail bill data returned for a return lookup as three lists: headers, detail lines
 * and payments.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 退货查询的零售单数据(后台返回)
    /// </summary>
    public class Td_Ls_Th_Packet
    {
        public List<Td_Ls_1> head { get; set; }
        public List<Td_Ls_2> body { get; set; }
        public List<Td_Ls_Sk> skdata { get; set; }
    }
}
