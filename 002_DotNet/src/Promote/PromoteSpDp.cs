/*
 * A flat property-only row joining an item and its category with one promotion: bill id, bm_djlx,
 * label, a sequence number xh, several decimal dj values, zk_cx and is_dj_hy.
 */
namespace Promote
{
    public class PromoteSpDp
    {
        public int xh { get; set; }
        public string id_sp { get; set; }
        public string id_spfl { get; set; }
        public string cx_style_name { get; set; }
        public string id_billcx { get; set; }
        public string bm_djlx { get; set; }
        public decimal dj_cx { get; set; }
        public decimal zk_cx { get; set; }
        public decimal sl_hy_xl { get; set; }
        public string cx_label { get; set; }
        public decimal dj_ms_cx { get; set; }
        public decimal dj_tj_cx { get; set; }
        public decimal dj_pt_cx { get; set; }
        public int is_dj_hy { get; set; }
        public decimal dj { get; set; }
    }
}
