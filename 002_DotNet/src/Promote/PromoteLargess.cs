/*
 * Describes a gift produced by a promotion rule, with an optional list of gifted item ids and
 * quantities.
 */
using System.Collections.Generic;

namespace Promote
{
    public class PromoteLargess
    {
        /// <summary>
        /// The preferential classes set this to a 1-based rule or result index.
        /// </summary>
        public int li_rule_xh { get; set; }
        public string is_largess { get; set; }
        public decimal id_sl_largess { get; set; }
        public decimal id_dj_largess { get; set; }
        public string ls_dh { get; set; }
        public string ls_cx_style_name { get; set; }
        public string ls_cx_rule_name { get; set; }
        //赠送商品的信息
        public List<LargessDetail> LargessDetails { get; set; }
    }

    public class  LargessDetail
    {
        public string id_sp { get; set; }
        public decimal sl { get; set; }
    }
}
