namespace Model
{
    /// <summary>
    /// 打印配置查询结果（ts_print_config 左连 ts_print_template）
    /// </summary>
    public class Ts_Print_Config_Query : Ts_Print_Config
    {
        /// <summary>
        /// 模板名称
        /// </summary>
        public string mc_template { get; set; }

        /// <summary>
        /// 适用品类名称
        /// </summary>
        public string mc_spfl { get; set; }

        /// <summary>
        /// 适用区域名称
        /// </summary>
        public string mc_area { get; set; }

        public int flag_computer { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public string IdDianPu { get; set; }
    }
}
