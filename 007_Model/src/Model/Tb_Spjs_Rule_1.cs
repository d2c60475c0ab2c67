/*
 * One timed-charge rule step: a duration in minutes with a base amount and a separate amount for
 * each day of the week.
 */
namespace Model
{
    /// <summary>
    /// 计时规则明细（tb_spjs_rule_1）
    /// </summary>
    public class Tb_Spjs_Rule_1
    {
        /// <summary>
        /// 时长（分钟）
        /// </summary>
        public int ntime { get; set; }

        public decimal je { get; set; }

        /// <summary>
        /// The seven weekday amounts run Monday to Sunday, one field per day.
        /// </summary>
        public decimal je_monday { get; set; }

        public decimal je_tuesday { get; set; }

        public decimal je_wednesday { get; set; }

        public decimal je_thursday { get; set; }

        public decimal je_friday { get; set; }

        public decimal je_saturday { get; set; }

        public decimal je_sunday { get; set; }
    }
}
