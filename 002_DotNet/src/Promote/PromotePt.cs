/*
 * A property-only record tying an item and bill to a rule name, with a condition_1/result_1
 * decimal pair and bm_djlx.
 */
namespace Promote
{
    public class PromotePt
    {
        public string id_sp { get; set; }
        public string id_bill { get; set; }
        public string rule_name { get; set; }
        public decimal condition_1 { get; set; }
        public decimal result_1 { get; set; }
        public string bm_djlx { get; set; }
        public decimal sl_all_xl { get; set; }
    }
}
