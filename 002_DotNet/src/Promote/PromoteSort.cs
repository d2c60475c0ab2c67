namespace Promote
{
    /// <summary>
    /// 促销方式执行顺序（tb_promote_sort）
    /// </summary>
    public class PromoteSort
    {
        public string id_masteruser { get; set; }
        public string style { get; set; }
        /// <summary>
        /// Lower sort_id runs earlier; the per-user table is read in ascending sort_id.
        /// </summary>
        public int sort_id { get; set; }
    }
}
