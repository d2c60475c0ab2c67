using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace EDI
{
    /// <summary>
    /// 主数据库（Data\yposmain.db）
    /// </summary>
    public class MainDbDAL
    {
        /// <summary>
        /// Each call opens its own connection to this file.
        /// </summary>
        private SQLiteHelper helper = new SQLiteHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "yposmain.db"));

        /// <summary>
        /// 需要上传的表
        /// </summary>
        /// <returns>table_name</returns>
        public DataTable GetProjectSend()
        {
            string sql = "select table_name from ts_project_send";
            return helper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 会员姓名
        /// </summary>
        /// <param name="id_hy"></param>
        /// <returns></returns>
        public string GetHyName(string id_hy)
        {
            string sql = "select name from tb_hy where id=@id_hy";
            // Convert.ToString turns null and DBNull into an empty string, so an unknown id gives
            // an empty name.
            return Convert.ToString(helper.ExecuteScalar(sql, new SQLiteParameter("@id_hy", id_hy ?? string.Empty)));
        }

        /// <summary>
        /// 会员资料
        /// </summary>
        /// <param name="id_hy"></param>
        /// <returns>membercard、phone</returns>
        public DataTable GeTbHy(string id_hy)
        {
            string sql = "select * from tb_hy where id=@id_hy";
            return helper.ExecuteDataTable(sql, new SQLiteParameter("@id_hy", id_hy ?? string.Empty));
        }

        /// <summary>
        /// 支付方式类型
        /// </summary>
        /// <param name="id_pay"></param>
        /// <returns>flag_type</returns>
        public string GetPay(string id_pay)
        {
            string sql = "select flag_type from tb_pay where id=@id_pay";
            // An unknown id gives an empty string.
            return Convert.ToString(helper.ExecuteScalar(sql, new SQLiteParameter("@id_pay", id_pay ?? string.Empty)));
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        /// <returns>id_sp</returns>
        public DataTable GetSpList()
        {
            // distinct gives each id_sp once even when it appears in several rows.
            string sql = "select distinct id_sp from tb_shopsp";
            return helper.ExecuteDataTable(sql);
        }
    }
}
