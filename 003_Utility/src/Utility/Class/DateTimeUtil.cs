/*
 * Date helpers: an elapsed-time label between a date and now, and two conversions of a Gregorian
 * date to Chinese lunisolar month and day that renumber months after a leap month.
 */
using System;
using System.Globalization;
using System.Text;

namespace Utility
{
    public static class DateTimeUtil
    {
        /// <summary>
        /// 计算时间
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static string DateDiff(this DateTime datetime)
        {
            StringBuilder sb = new StringBuilder();
            DateTime now = DateTime.Now;
            try
            {
                TimeSpan ts = new TimeSpan(datetime.Ticks);
                TimeSpan ts1 = new TimeSpan(now.Ticks);
                // Duration makes the span absolute, so past and future dates give the same label.
                TimeSpan ts2 = ts.Subtract(ts1).Duration();

                //验证小时
                int temp = 0;
                // Whole days are folded into hours and seconds are dropped. A gap of 1 day 2 h 5
                // min 40 s gives 26 plus the hours text, then 5 plus the minutes text. A gap under
                // a minute appends nothing and falls through to the "0" minutes result below.
                if (ts2.Days > 0)
                {
                    temp = ts2.Days * 24;
                }
                if ((ts2.Hours > 0 || temp > 0))
                {
                    sb.Append(string.Format("{0}{1}", temp + ts2.Hours, LangUtil.GetLanguageText("小时")));
                }
                if (ts2.Minutes > 0)
                {
                    sb.Append(string.Format("{0}{1}", ts2.Minutes, LangUtil.GetLanguageText("分钟")));
                }
            }
            catch
            {

            }
            if (!string.IsNullOrEmpty(sb.ToString()))
                return sb.ToString();
            else
                return "0" + LangUtil.GetLanguageText("分钟");
        }

        /// <summary>
        /// 转农历
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DateTime LunarCalendar(DateTime dt)
        {
            try
            {
                ChineseLunisolarCalendar cc = new ChineseLunisolarCalendar();
                int year = cc.GetYear(dt);//获得农历年
                int month = cc.GetMonth(dt);//获得农历月
                int day = cc.GetDayOfMonth(dt);//获得农历日
                int leapMonth = cc.GetLeapMonth(year);//获得闰月

                // GetMonth counts a leap month as a month of its own. In a year where GetLeapMonth
                // returns 5, so that the leap month follows month 4, month numbers 5 and later are
                // lowered by one: the leap month reads as 4 and month 7 reads as 6.
                if (leapMonth > 0 && leapMonth <= month)//leapMonth>0说明存在闰月，leapMonth > m说加过闰月后的月份。
                {
                    month--;
                }
                // The lunar parts are rebuilt as a date string with the original time of day.
                // Lunar days such as the 30th of month 2 are not valid dates, so parsing throws
                // and the catch returns the input unchanged.
                return Convert.ToDateTime(string.Format("{0}-{1}-{2} {3}", year, month.ToString().PadLeft(2, '0'), day.ToString().PadLeft(2, '0'), dt.ToLongTimeString()));
            }
            catch (Exception)
            {
                return dt;
            }
        }

        /// <summary>
        /// 农历月日（MMdd）：农历有二月廿九、三十，不能构成公历日期，直接按月日拼
        /// </summary>
        public static string LunarMMdd(DateTime dt)
        {
            ChineseLunisolarCalendar cc = new ChineseLunisolarCalendar();
            int year = cc.GetYear(dt);//获得农历年
            int month = cc.GetMonth(dt);//获得农历月
            int day = cc.GetDayOfMonth(dt);//获得农历日
            int leapMonth = cc.GetLeapMonth(year);//获得闰月
            if (leapMonth > 0 && leapMonth <= month)
            {
                month--;
            }
            // Returns plain text, so a day such as the 30th of month 2 gives "0230" instead of
            // failing. Nothing here catches calendar exceptions.
            return month.ToString().PadLeft(2, '0') + day.ToString().PadLeft(2, '0');
        }
    }
}
