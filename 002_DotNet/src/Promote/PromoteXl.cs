/*
 * Links a sale bill line (id_bill_xs, bill_xs_xh) to a promotion bill with quantity sl_cx for an
 * item, shop and master user, plus the creator, creation time and a byte-array nlast.
 */
using System;
namespace Promote
{
    public class PromoteXl
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string id_hy { get; set; }
        public string id_bill_xs { get; set; }
        public int bill_xs_xh { get; set; }
        public string id_bill_cx { get; set; }
        public decimal sl_cx { get; set; }
        public string id_sp { get; set; }
        public string id_create { get; set; }
        public DateTime rq_create { get; set; }
        public byte[] nlast { get; set; }
    }
}
