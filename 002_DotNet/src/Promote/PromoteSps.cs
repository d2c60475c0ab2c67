/*
 * One bill line that promotions read and write; the examiners group lines by is_group and sum
 * their id_sl.
 */
namespace Promote
{
    public class PromoteSps
    {
        public int ii_xh { get; set; }
        public string is_group { get; set; }
        public string is_bm { get; set; }
        public string is_mc { get; set; }
        public decimal id_sl { get; set; }
        public decimal id_dj { get; set; }
        public decimal id_je { get; set; }
        public decimal id_je_yh { get; set; }
        public decimal id_tj { get; set; }
        /// <summary>
        /// Running promoted quantity; id_sl − id_sl_cx is what remains available.
        /// </summary>
        public decimal id_sl_cx { get; set; } = 0;
        public decimal id_sl_cx_hyk { get; set; } = 0;
        public decimal id_sl_cx_gsjg { get; set; } = 0;
    }
}
