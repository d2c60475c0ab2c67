/*
 * Plain data record for one POS parameter row: owner, id, shop and version keys, a
 * parmcode/parmvalue pair with name and description, int flags for edit style, type, editability,
 * visibility and edit control, a sort order, a regex string and a long nlast. flag_updatetype is a
 * string rather than an int like the other flags, so it has to be compared with string values such
 * as "0" or "2".
 */
namespace Model
{
    /// <summary>
    /// POS 参数（ts_parm_pos）
    /// </summary>
    public class Ts_Parm_Pos
    {
        public string id_masteruser { get; set; }

        public string id { get; set; }

        public string id_shop { get; set; }

        public string version { get; set; }

        /// <summary>
        /// 参数编码
        /// </summary>
        public string parmcode { get; set; }

        public string parmname { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string parmvalue { get; set; }

        public string parmdescribe { get; set; }

        public int flag_editstyle { get; set; }

        public int flag_type { get; set; }

        public int flag_allowedit { get; set; }

        public int sort_id { get; set; }

        public string regex { get; set; }

        public int isvisible { get; set; }

        /// <summary>
        /// 更新方式："0" 不更新，"2" 强制更新
        /// </summary>
        public string flag_updatetype { get; set; }

        public int flag_control_edit { get; set; }

        public long nlast { get; set; }
    }
}
