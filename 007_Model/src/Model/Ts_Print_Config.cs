/*
 * Holds one kitchen or label printer configuration as plain properties with no logic.
 */
using System;

namespace Model
{
    /// <summary>
    /// 打印配置（厨打、标签）
    /// </summary>
    public class Ts_Print_Config
    {
        public string id { get; set; }
        public string name { get; set; }
        public string printername { get; set; }
        public int printtype { get; set; }
        public int printstyle { get; set; }
        /// <summary>
        /// 适用模板类型（1 无分类 2 按商品分类）
        /// </summary>
        public int templatetype { get; set; }
        /// <summary>
        /// 适用品类
        /// </summary>
        public string id_spfl { get; set; }
        /// <summary>
        /// 适用模板
        /// </summary>
        public string id_template { get; set; }
        public int sort_id { get; set; }
        /// <summary>
        /// flag_delete, flag_stop and flag_online are ints rather than bools, so a record that
        /// omits them reads 0.
        /// </summary>
        public int flag_delete { get; set; }
        /// <summary>
        /// rq_create is a DateTime here, unlike the string creation times on the POS models.
        /// </summary>
        public DateTime rq_create { get; set; }
        public long nalst { get; set; }
        public int flag_stop { get; set; }
        public int print_count { get; set; }
        public int flag_online { get; set; }
        public string size { get; set; }
        public string id_area { get; set; }
        public string id_sps { get; set; }
        public int printflorsp { get; set; }
    }
}
