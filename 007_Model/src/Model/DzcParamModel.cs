namespace Model
{
    /// <summary>
    /// 电子秤设置（本机设置 ts_local 中 dzc_*）
    /// </summary>
    public class DzcParamModel
    {
        public int dzc_is_link { get; set; } // 启用电子秤 1是
        public int dzc_show_type { get; set; } // 显示方式
        public int dzc_lxcz { get; set; } // 连续称重 1是
        public string dzc_pp { get; set; } // 品牌
        public string dzc_port { get; set; } // 端口
        public string dzc_parm_set { get; set; } // 串口参数 如 9600,N,8,1
        public string dzc_send_str { get; set; } // 发送指令
        public int dzc_send_str_asc { get; set; } // 指令按ASCII发送 1是
        public int dzc_send_type { get; set; } // 发送方式
        public decimal dzc_wait_time { get; set; } // 等待时间
        public int dzc_str_min_len { get; set; } // 数据最小长度
        public int dzc_data_format { get; set; } // 数据格式
        public int dzc_zl_digit { get; set; } // 重量小数位
        public int dzc_out_str_first { get; set; } // 截取起始位
        public int dzc_out_str_len { get; set; } // 截取长度
        public decimal dzc_zl_scale { get; set; } // 重量单位 1千克
        public int dzc_is_read_wdzl { get; set; } // 读取稳定重量 1是
    }
}
