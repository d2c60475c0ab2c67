/*
 * One promotion with its settings and inputs. in_rules and in_promote_sps feed the Examine,
 * Preferential and Strategy classes, which mutate both.
 */
using System.Collections.Generic;

namespace Promote
{
    public class PromoteTheme
    {
        public string dh { get; set; }
        public string bm_djlx { get; set; }
        public string style_name { get; set; }
        public string rule_name { get; set; }
        public string cx_label { get; set; }
        public string id_object { get; set; }
        public string style { get; set; }
        public string examine { get; set; }
        public string preferential { get; set; }
        public string strategy { get; set; }
        public string zh_group { get; set; }
        public string exception_sp { get; set; }
        /// <summary>
        /// When nonzero, ExamineSl uses this as its quantity limit.
        /// </summary>
        public decimal sl_billxl { get; set; }
        /// <summary>
        /// Selects PreferentialZk's rounding mode, 1 to 4.
        /// </summary>
        public int flag_moling { get; set; }
        public decimal sl_hy_xl { get; set; }
        public decimal sl_all_xl { get; set; }
        public List<PromoteRule> in_rules { get; set; }
        public List<PromoteSps> in_promote_sps { get; set; }
    }
}
