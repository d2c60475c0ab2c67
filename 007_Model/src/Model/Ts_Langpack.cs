/*
 * Plain data record for one language pack: language, name and file name, int type, enabled and
 * deleted flags, creator and editor ids with string timestamps, and a long nlast.
 */
namespace Model
{
    /// <summary>
    /// 语言包（ts_langpack）
    /// </summary>
    public class Ts_Langpack
    {
        public string id { get; set; }

        public string language { get; set; }

        public string name { get; set; }

        public string filename { get; set; }

        public int flag_type { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public int flag_state { get; set; }

        public int flag_delete { get; set; }

        public string id_create { get; set; }

        public string rq_create { get; set; }

        public string id_edit { get; set; }

        public string rq_edit { get; set; }

        public long nlast { get; set; }
    }
}
