using System;

namespace Model
{
    /// <summary>
    /// 桌台查询结果（tb_dinnertable 左连 tb_dinnertable_state、tb_dinnerarea）
    /// </summary>
    public class Tb_Dinnertable_Query : Tb_Dinnertable
    {
        /// <summary>
        /// 桌台状态
        /// </summary>
        public int flag_state { get; set; }

        /// <summary>
        /// 开台时间
        /// </summary>
        public DateTime? rq_dinner { get; set; }

        /// <summary>
        /// 消费金额
        /// </summary>
        public decimal je_dinner { get; set; }

        /// <summary>
        /// 就餐人数
        /// </summary>
        public int dinnerrs { get; set; }

        /// <summary>
        /// 流水单号
        /// </summary>
        public string dh_ls { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string mc_area { get; set; }

        /// <summary>
        /// 单据ID
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
        /// 并台的主桌ID
        /// </summary>
        public string maindinnertable { get; set; }
    }
}
