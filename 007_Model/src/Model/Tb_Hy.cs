using System;

namespace Model
{
    /// <summary>
    /// 会员（tb_hy）
    /// </summary>
    public class Tb_Hy
    {
        public string id { get; set; }

        public string id_shop { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        public string membercard { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        public DateTime birthday { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public byte flag_sex { get; set; }

        /// <summary>
        /// 农历/公历
        /// </summary>
        public byte flag_nl { get; set; }

        /// <summary>
        /// 会员等级
        /// </summary>
        public string id_hyfl { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal? zk { get; set; }

        /// <summary>
        /// 有效期开始
        /// </summary>
        public string rq_b { get; set; }

        /// <summary>
        /// 有效期结束
        /// </summary>
        public string rq_e { get; set; }

        public int flag_stop { get; set; }

        public long nlast { get; set; }

        public int flag_delete { get; set; }

        /// <summary>
        /// 积分标志
        /// </summary>
        public byte flag_jf { get; set; }

        /// <summary>
        /// 储值标志
        /// </summary>
        public byte flag_cz { get; set; }

        /// <summary>
        /// 优惠类型
        /// </summary>
        public byte? flag_yhlx { get; set; }

        /// <summary>
        /// 开卡门店
        /// </summary>
        public string id_shop_create { get; set; }
    }
}
