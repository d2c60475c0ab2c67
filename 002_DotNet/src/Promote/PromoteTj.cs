/*
 * A property-only record for one item and bill under a named rule, with decimal dj_tj, sl_cl,
 * dj_cltj and sl_billxl values and a bm_djlx code.
 */
namespace Promote
{
    public class PromoteTj
    {
        public string id_sp { get; set; }
        public string id_bill { get; set; }
        public string rule_name { get; set; }
        public decimal dj_tj { get; set; }
        public decimal sl_cl { get; set; }
        public decimal dj_cltj { get; set; }
        public decimal sl_billxl { get; set; }
        public string bm_djlx { get; set; }
        public decimal sl_hy_xl { get; set; }
        public decimal sl_all_xl { get; set; }
    }
}
