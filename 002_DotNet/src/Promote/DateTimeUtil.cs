using System;

namespace Promote
{
    public static class DateTimeUtil
    {
        /// <summary>
        /// The week number is DayOfWeek plus one: Sunday gives 1 and Saturday gives 7.
        /// </summary>
        public static PromoteTime GetDateTime(DateTime datetime)
        {
            var result = new PromoteTime();
            switch (datetime.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    result.weeks = 2;
                    break;
                case DayOfWeek.Tuesday:
                    result.weeks = 3;
                    break;
                case DayOfWeek.Wednesday:
                    result.weeks = 4;
                    break;
                case DayOfWeek.Thursday:
                    result.weeks = 5;
                    break;
                case DayOfWeek.Friday:
                    result.weeks = 6;
                    break;
                case DayOfWeek.Saturday:
                    result.weeks = 7;
                    break;
                case DayOfWeek.Sunday:
                    result.weeks = 1;
                    break;
            }
            // The day is wrapped in commas, e.g. day 5 gives ",5,", so a substring search in a
            // comma-wrapped list cannot match 15 or 25.
            result.days = "," + datetime.Day + ",";
            result.date = datetime.ToString("yyyy-MM-dd");
            // The time uses 24-hour "HHmm" with no separator, e.g. 09:05 gives "0905".
            // Equal-length strings like this compare in time order.
            result.time = datetime.ToString("HHmm");
            return result;
        }
    }
}
