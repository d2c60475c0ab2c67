/*
 * A schedule record with a weeks number and days, date and time strings.
 */
namespace Promote
{
    public class PromoteTime
    {
        public int weeks { get; set; }
        public string days { get; set; }
        public string date { get; set; }
        public string time { get; set; }
    }
}
