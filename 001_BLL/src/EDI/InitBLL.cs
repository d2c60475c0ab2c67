using DAL;
using System.ComponentModel;
using System.Data;

namespace EDI
{
    /// <summary>
    /// 初始化资料：首次下载、完整下载
    /// </summary>
    public class InitBLL : BaseBLL
    {
        /// <summary>
        /// 下载全部资料
        /// </summary>
        /// <param name="bw">报告进度用</param>
        /// <param name="isDelete">是否先清空已下载的资料</param>
        /// <returns>是否成功</returns>
        public bool Init(BackgroundWorker bw, bool isDelete)
        {
            if (isDelete)
            {
                // Clearing first makes the download fetch everything again.
                Delete();
            }
            Log.Info("开始初始化资料");
            var br = new BLL.DataAsyncBLL().Download(bw);
            Log.Info("初始化资料" + (br.Success ? "成功" : "失败"));
            return br.Success;
        }

        /// <summary>
        /// 清空已下载的资料（ts_project_receive中的表），下次下载时全部重新下载
        /// </summary>
        public void Delete()
        {
            Log.Info("清空已下载的资料");
            var projects = new Ts_Project_ReceiveDAL(dbType).GetList();
            // The table list is read before the transaction; all deletes commit together or not at
            // all.
            Transaction((conn, tran) =>
            {
                foreach (var item in projects)
                {
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.Transaction = tran;
                        // Quotes inside the table name are doubled so the name stays one
                        // identifier.
                        cmd.CommandText = "delete from \"" + item.table_name.Replace("\"", "\"\"") + "\";";
                        cmd.ExecuteNonQuery();
                    }
                }
            });
        }
    }
}
