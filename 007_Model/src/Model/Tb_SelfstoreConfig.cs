/*
 * Self-service ordering configuration record carrying only its id.
 */
namespace Model
{
    /// <summary>
    /// 自助点餐配置（tb_selfstoreconfig）
    /// </summary>
    public class Tb_SelfstoreConfig
    {
        public string id { get; set; }
    }
}
