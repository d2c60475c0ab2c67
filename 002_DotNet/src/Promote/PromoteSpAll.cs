/*
 * A product entry with an id, a category id, an is_dj_hy flag and a decimal dj, plus a list of
 * detail rows.
 */
using System.Collections.Generic;

namespace Promote
{
    public class PromoteSpAll
    {
        public string id_sp { get; set; }
        public string id_spfl { get; set; }
        public int is_dj_hy { get; set; }
        public decimal dj { get; set; }
        public List<PromoteSpAllDetail> promote_sp_all_details { get; set; } 
    }

    /// <summary>
    /// One promotion on the product, with a bill id, decimal dj_cx, zk_cx and sl_hy_xl values,
    /// begin and end times held as strings, and a preferential name.
    /// </summary>
    public class PromoteSpAllDetail
    {
        public int xh { get; set; }
        public string cx_style_name { get; set; }
        public string bm_djlx { get; set; }
        public string id_billcx { get; set; }
        public decimal dj_cx { get; set; }
        public decimal zk_cx { get; set; }
        public string cx_label { get; set; }
        public string datetime_b { get; set; }
        public string datetime_e { get; set; }
        public decimal sl_hy_xl { get; set; }
        public string preferential { get; set; }
        public string id_object { get; set; }

    }
}
