/*
 * Plain data record for an exception bill: string ids and bill numbers, int type and solved flags,
 * a note, and a DateTime creation time, with no logic.
 */
using System;

namespace Model
{
    /// <summary>
    /// 异常单据记录（ts_exception）
    /// </summary>
    public class Ts_Exception
    {
        public string id { get; set; }

        public string id_bill { get; set; }

        public string dh { get; set; }

        public string dh_trade_no { get; set; }

        public int flag_type { get; set; }

        /// <summary>
        /// 是否已处理
        /// </summary>
        public int flag_solved { get; set; }

        public string bz { get; set; }

        public DateTime rq_create { get; set; }
    }
}
