/*
 * Group customer holding only a name and a phone number.
 */
namespace Model
{
    /// <summary>
    /// 团体客户
    /// </summary>
    public class Tb_Party
    {
        public string name { get; set; }

        public string phone { get; set; }
    }
}
