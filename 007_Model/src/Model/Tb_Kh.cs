/*
 * Customer entry reduced to an id and a name (mc).
 */
namespace Model
{
    /// <summary>
    /// 客户（tb_kh）
    /// </summary>
    public class Tb_Kh
    {
        public string id { get; set; }

        public string mc { get; set; }
    }
}
