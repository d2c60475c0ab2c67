/*
 * Industry entry with a code (bm) and a name (mc).
 */
namespace Model
{
    /// <summary>
    /// 行业（tb_industry）
    /// </summary>
    public class Tb_Industry
    {
        public string bm { get; set; }

        public string mc { get; set; }
    }
}
