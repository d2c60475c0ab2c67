/*
 * Works out the service charge for a dinner table. It loads the rule for the current shop and the
 * table's area, and starts from that rule's percentage je_sfbl. If a sub-rule matches the current
 * date range, time-of-day window and weekday, the first one found supplies the percentage instead.
 * The charge is je_ys times the percentage divided by 100, and it is 0 when the table is null or
 * no rule exists.
 */
namespace  BLL
{
    using DAL;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Tb_Fwf_RuleBLL : BaseBLL
    {
        private readonly Tb_Fwf_RuleDAL DAL = new Tb_Fwf_RuleDAL(BaseBLL.dbType);

        public decimal Refresh_Fwf(Tb_Dinnertable_Query _table, decimal je_ys)
        {
            decimal num = 0M;
            decimal num2 = 0M;
            if (_table != null)
            {
                // A negative amount is treated as 0, so the charge is never negative. For example,
                // je_ys 200 at 10 percent gives 20.
                if (je_ys < 0M)
                {
                    je_ys = 0M;
                }
                DateTime now = DateTime.Now;
                Tb_Fwf_Rule tbFwfRule = this.DAL.GetTb_Fwf_Rule(id_shop, _table.id_area);
                if (tbFwfRule == null)
                {
                    return num;
                }
                List<Tb_Fwf_Rule_1> tb_Fwf_Rule_s = this.DAL.GetTb_Fwf_Rule_1(tbFwfRule.id);
                num2 = tbFwfRule.je_sfbl;
                if (tb_Fwf_Rule_s.Count<Tb_Fwf_Rule_1>() > 0)
                {
                    // The date test passes when both day_b and day_e are empty, or when now lies
                    // between them. The time test passes when either time is empty, or when now
                    // lies between those times placed on today's date. A colon is inserted after
                    // the second character of each time, so "0930" becomes "09:30".
                    IEnumerable<Tb_Fwf_Rule_1> source = from a in tb_Fwf_Rule_s
                        where (string.IsNullOrEmpty(a.day_b) && string.IsNullOrEmpty(a.day_e) || ((Convert.ToDateTime(a.day_b) <= now) && (Convert.ToDateTime(a.day_e) >= now))) && (string.IsNullOrEmpty(a.time_b) || string.IsNullOrEmpty(a.time_e) || (Convert.ToDateTime(now.ToString("yyyy-MM-dd").Substring(0, 10) + " " + a.time_b.Insert(2, ":")) <= now) && (Convert.ToDateTime(now.ToString("yyyy-MM-dd").Substring(0, 10) + " " + a.time_e.Insert(2, ":")) >= now))
                        select a;
                    if (source.Count<Tb_Fwf_Rule_1>() > 0)
                    {
                        // DayOfWeek gives Sunday as 0, so it is remapped to 7 and days run 1 to 7
                        // from Monday. weeks is matched with a substring Contains, so a value like
                        // "135" matches days 1, 3 and 5.
                        int num3 = Convert.ToInt32(now.DayOfWeek.ToString("d"));
                        if (num3 == 0)
                        {
                            num3 = 7;
                        }
                        source = from a in source
                            where a.weeks.Contains(num3.ToString())
                            select a;
                        if (source.Count<Tb_Fwf_Rule_1>() > 0)
                        {
                            // The first match in DAL order wins. If no sub-rule passes every test,
                            // the base rule's je_sfbl set earlier stays in use.
                            num2 = source.FirstOrDefault<Tb_Fwf_Rule_1>().je_sfbl;
                        }
                    }
                }
                num = je_ys * num2 / 100M;
            }
            return num;
        }
    }
}
