using System;

namespace Model
{
    /// <summary>
    /// 会员基础信息（tb_hy 与 tb_hyfl 联查，会员接口 baseinfo 节点）
    /// </summary>
    public class Baseinfo
    {
        public string id { get; set; } // 会员ID
        public string id_shop { get; set; } // 门店ID
        public string name { get; set; } // 姓名
        public string membercard { get; set; } // 会员卡号
        public string phone { get; set; } // 手机号
        public DateTime birthday { get; set; } // 生日
        public string hysr { get; set; } // 会员生日(未填写为空)
        public byte flag_sex { get; set; } // 性别 1男 0女
        public byte? flag_nl { get; set; } // 农历/公历
        public string id_hyfl { get; set; } // 会员等级ID
        public decimal? zk { get; set; } // 折扣
        public string rq_b { get; set; } // 有效期开始
        public string rq_e { get; set; } // 有效期结束
        public string rq_create { get; set; } // 开卡时间
        public string credentialno { get; set; } // 证件号
        public byte flag_jf { get; set; } // 积分标志
        public string id_shop_create { get; set; } // 开卡门店
        public string mc_hyfl { get; set; } // 会员等级名称
        public byte? flag_yhlx { get; set; } // 优惠类型(会员等级)
        public string mc_zk { get; set; } // 优惠说明(界面)
        public string mc_sex { get; set; } // 性别名称(界面)
    }
}
