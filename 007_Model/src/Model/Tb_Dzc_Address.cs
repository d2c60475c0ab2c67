/*
 * Carries only a string id for one electronic scale address row.
 */
namespace Model
{
    /// <summary>
    /// 电子秤地址（tb_dzc_address）
    /// </summary>
    public class Tb_Dzc_Address
    {
        public string id { get; set; }
    }
}
