/*
 * Describes one log upload record: the user, shop and computer it belongs to, the date range and
 * log types to collect, the upload time and resulting file path, and integer state and delete
 * flags. Dates are kept as strings, not DateTime.
 */
namespace Model
{
    /// <summary>
    /// 日志上传（tb_logupload）
    /// </summary>
    public class TB_LogUpload
    {
        public string id { get; set; }

        public string id_masteruser { get; set; }

        public string username { get; set; }

        public string id_shop { get; set; }

        public string shop_name { get; set; }

        public string computer { get; set; }

        /// <summary>
        /// Identifies the computer separately from its display name in computer.
        /// </summary>
        public string id_computer { get; set; }

        /// <summary>
        /// 日志开始日期
        /// </summary>
        public string rq_begin { get; set; }

        /// <summary>
        /// 日志结束日期
        /// </summary>
        public string rq_end { get; set; }

        public int flag_state { get; set; }

        /// <summary>
        /// 日志类型，逗号分隔
        /// </summary>
        public string rz_lx { get; set; }

        public int flag_delete { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public string rq_upload { get; set; }

        public string rq_create { get; set; }

        public long nlast { get; set; }

        /// <summary>
        /// 上传后的文件路径
        /// </summary>
        public string file_path { get; set; }

        /// <summary>
        /// os and mac describe the machine the logs come from, alongside computer and id_computer.
        /// </summary>
        public string os { get; set; }

        public string mac { get; set; }
    }
}
