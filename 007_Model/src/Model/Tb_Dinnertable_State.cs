using System;

namespace Model
{
    /// <summary>
    /// 桌台状态（tb_dinnertable_state）
    /// </summary>
    public class Tb_Dinnertable_State
    {
        public string id { get; set; }

        public string id_masteruser { get; set; }

        public string id_shop { get; set; }

        /// <summary>
        /// 桌台ID
        /// </summary>
        public string dinnertable { get; set; }

        /// <summary>
        /// 桌台状态
        /// </summary>
        public byte flag_state { get; set; }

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
        /// 单据ID
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
        /// 并台的主桌ID
        /// </summary>
        public string maindinnertable { get; set; }

        public int flag_delete { get; set; }

        public string id_create { get; set; }

        public string id_edit { get; set; }

        public long nlast { get; set; }
    }
}
