/*
 * Plain data record: a table name and caption, an ex_sql string, im_column, im_from and im_filter
 * strings, link and update table names, and an int sort order.
 */
namespace Model
{
    /// <summary>
    /// 数据同步配置（ts_project_receive）
    /// </summary>
    public class Ts_Project_Receive
    {
        public string table_name { get; set; }

        public string table_mc { get; set; }

        public string ex_sql { get; set; }

        public string im_column { get; set; }

        public string im_from { get; set; }

        public string im_filter { get; set; }

        public string link_table { get; set; }

        public string update_table { get; set; }

        public int sort_id { get; set; }
    }
}
