namespace Model
{
    /// <summary>
    /// 门店验证（/SystemService/ShopRegister）返回的门店信息，写入 ts_local
    /// </summary>
    public class ShopRegister
    {
        public string appserviceadress { get; set; } // 业务服务地址
        public string ticket { get; set; } // 接口票据
        public string id_masteruser { get; set; } // 主用户ID
        public string id_shop { get; set; } // 门店ID
        public string id_shop_master { get; set; } // 总店ID
        public string id_cyuser { get; set; } // 餐饮用户ID
        public string data_url { get; set; } // 数据交换地址（posediadress）
        public string date_now { get; set; } // 服务器当前日期
        public int discern_no { get; set; } // 门店识别号
        public string init_date { get; set; } // 初始化日期
        public string picserviceadress { get; set; } // 图片服务地址
        public int version { get; set; } // 版本
        public int flag_state { get; set; } // 门店状态
        public string bm { get; set; } // 门店编码
        public string mc { get; set; } // 门店名称
    }
}
