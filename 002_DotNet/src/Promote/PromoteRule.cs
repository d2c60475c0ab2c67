/*
 * One promotion rule: is_condition is a quantity string or '+'-joined group terms, and the
 * strategies set ii_count as the number of applications.
 */
namespace Promote
{
    public class PromoteRule
    {
        public string is_condition { get; set; }
        public string is_result { get; set; }
        public string is_largess { get; set; }
        public string is_zh_group { get; set; }
        public decimal id_sl_largess { get; set; }
        public int ii_count { get; set; }
    }
}
