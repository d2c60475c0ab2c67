/*
 * Downloads reference data and print templates from the back end into the local SQLite database.
 * Download reads each configured table's largest local nlast, sends all of them in one request
 * through the data channel, and unpacks the zipped database that comes back. It then moves each
 * table's rows through its staging table into its target table. GetOnlineTemplate posts to the
 * print-template service and replaces matching tb_print_template rows. Both public methods share
 * the private helpers, which work on the connection and transaction that Transaction supplies.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Utility;

namespace BLL
{
    /// <summary>
    /// 下载资料：按ts_project_receive的配置，把后台比本地新（nlast）的数据经数据通道取回，
    /// 写入临时表（im_from）后更新到正式表（update_table）；在线打印模板从后台取回写入tb_print_template
    /// </summary>
    public class DataAsyncBLL : EDI.BaseBLL
    {
        /// <summary>
        /// 下载资料
        /// </summary>
        /// <param name="bw">报告进度用，可为空</param>
        /// <returns></returns>
        public BaseResult Download(BackgroundWorker bw = null)
        {
            BaseResult result = new BaseResult() { Success = true };
            // The sort_id order fixes the order of the request list, the import order and the
            // progress steps below.
            List<Ts_Project_Receive> projects = new Ts_Project_ReceiveDAL(dbType).GetList().OrderBy(t => t.sort_id).ToList();
            // An empty configuration is not an error: Success is already true and no message is
            // added.
            if (projects.Count == 0)
            {
                return result;
            }
            if (!SetParams())
            {
                result.Success = false;
                result.Message.Add("未找到数据服务地址");
                return result;
            }
            Log.Info("开始下载资料......");

            #region 请求：每张表的取数语句和本地最大nlast
            List<Dictionary<string, string>> request = new List<Dictionary<string, string>>();
            // Transaction supplies the conn and tran that the static helpers need for the nlast
            // reads.
            Transaction((conn, tran) =>
            {
                foreach (var item in projects)
                {
                    // ifnull turns an empty table's null max into 0, so it asks for everything.
                    // Example: if the largest local nlast is 1200, n_last is sent as "1200".
                    object nlast = ExecuteScalar(conn, tran, string.Format("select ifnull(max(nlast),0) from {0}", Quote(item.link_table)));
                    request.Add(new Dictionary<string, string>()
                    {
                        { "table_name", item.table_name },
                        { "ex_sql", item.ex_sql },
                        { "n_last", Convert.ToString(nlast) }
                    });
                }
            });
            // One "receive"/"select" envelope carries every table's request as a UTF-8 JSON array,
            // and Length must match the body byte count.
            _BinaryData.Id = "receive";
            _BinaryData.Mode = "select";
            _BinaryData.Body = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(request));
            _BinaryData.Length = _BinaryData.Body.Length;
            ServiceResult sr = _MQDataService.Send(_BinaryData);
            if (sr.State != ServiceState.Done)
            {
                result.Success = false;
                result.Level = sr.Level;
                result.Message.Add(sr.Message ?? "下载资料失败");
                Log.Info("     下载资料失败：" + sr.Message);
                return result;
            }
            // No data still counts as success, with only an informational message.
            if (sr.Data == null || string.IsNullOrEmpty(sr.Data.ToString()))
            {
                Log.Info("     没有需要下载的资料");
                result.Message.Add("没有需要下载的资料");
                return result;
            }
            #endregion

            #region 解压收到的数据库（不放在 Data\Temp：上传单据时把那个目录整个打包）
            string receiveDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Receive");
            Directory.CreateDirectory(receiveDir);
            string zipFile = Path.Combine(receiveDir, "receive.zip");
            string receivePath = Path.Combine(receiveDir, "receive");
            // The reply is a Base64 zip. It is written to receive.zip and unpacked into the
            // receive folder.
            File.WriteAllBytes(zipFile, Convert.FromBase64String(sr.Data.ToString()));
            ZipFileUtil.ExeAllDeComp(zipFile, receivePath, true);
            // The first .db file found anywhere under the unpacked folder is used.
            string receiveDb = Directory.GetFiles(receivePath, "*.db", SearchOption.AllDirectories).FirstOrDefault();
            if (receiveDb == null)
            {
                result.Success = false;
                result.Message.Add("下载的资料不完整");
                Log.Info("     下载的资料中没有数据库文件");
                return result;
            }
            EDI.SQLiteHelper receiveHelper = new EDI.SQLiteHelper(receiveDb);
            #endregion

            #region 更新到本地
            for (int i = 0; i < projects.Count; i++)
            {
                var item = projects[i];
                DataTable data = null;
                // A configured table may be missing from the received database. It is checked by
                // parameterised name in sqlite_master, and a missing table leaves data null so the
                // table is skipped.
                if (Convert.ToInt32(receiveHelper.ExecuteScalar("select count(1) from sqlite_master where type='table' and name=@name", new System.Data.SQLite.SQLiteParameter("@name", item.table_name))) > 0)
                {
                    data = receiveHelper.ExecuteDataTable(string.Format("select * from {0}", Quote(item.table_name)));
                }
                if (data != null && data.Rows.Count > 0)
                {
                    // Per table, inside one Transaction call: clear the staging table, load the
                    // rows, delete target rows that match staging rows, insert the staged rows,
                    // then clear staging again. Because staging is cleared first, rows left over
                    // from an earlier run cannot be imported twice.
                    Transaction((conn, tran) =>
                    {
                        ExecuteNonQuery(conn, tran, string.Format("delete from {0}", Quote(item.im_from)));
                        ImportRows(conn, tran, item.im_from, data);
                        // im_filter and im_column are inserted as raw SQL text, not quoted.
                        // im_filter is the predicate that pairs a target row with a staging row,
                        // and im_column is the select list whose order must fit the target table's
                        // columns.
                        ExecuteNonQuery(conn, tran, string.Format("delete from {0} where exists (select 1 from {1} where {2})", Quote(item.update_table), Quote(item.im_from), item.im_filter));
                        ExecuteNonQuery(conn, tran, string.Format("insert into {0} select {1} from {2}", Quote(item.update_table), item.im_column, Quote(item.im_from)));
                        ExecuteNonQuery(conn, tran, string.Format("delete from {0}", Quote(item.im_from)));
                    });
                    Log.Info(string.Format("     {0}({1})下载{2}条", item.table_mc, item.table_name, data.Rows.Count));
                }
                if (bw != null && bw.WorkerReportsProgress)
                {
                    // Integer percentage after each table, including skipped ones. Example: with 3
                    // tables it reports 33, 66, 100.
                    bw.ReportProgress((i + 1) * 100 / projects.Count);
                }
            }
            #endregion
            Log.Info("下载资料结束");
            result.Message.Add("下载资料成功");
            return result;
        }

        /// <summary>
        /// 从后台取回在线打印模板，替换本地同类型的在线模板
        /// </summary>
        /// <param name="templateType">模板类型</param>
        /// <param name="id">只取这个模板，为空时取该类型的全部</param>
        /// <returns></returns>
        public BaseResult GetOnlineTemplate(int templateType, string id = null)
        {
            BaseResult result = new BaseResult();
            Dictionary<string, string> param = new Dictionary<string, string>()
            {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "type", templateType.ToString() }
            };
            // Without an id, every template of the type is fetched and every local one of that
            // type is replaced.
            if (!string.IsNullOrEmpty(id))
            {
                param.Add("id", id);
            }
            ServiceResult sr = DoPost(ApiUrl.PrintTplService, param);
            // On failure the method returns before the local table is touched, so the existing
            // templates stay.
            result.Success = sr.State == ServiceState.Done;
            result.Message.Add(sr.Message);
            result.Level = sr.Level;
            if (!result.Success)
            {
                return result;
            }
            // A null payload becomes an empty array. With no id, an empty result then deletes all
            // templates of the type and inserts none.
            DataTable data = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(sr.Data == null ? "[]" : sr.Data.ToString()) ?? new DataTable();
            Transaction((conn, tran) =>
            {
                if (string.IsNullOrEmpty(id))
                {
                    ExecuteNonQuery(conn, tran, "delete from tb_print_template where type=@type", new KeyValuePair<string, object>("@type", templateType));
                }
                else
                {
                    ExecuteNonQuery(conn, tran, "delete from tb_print_template where id=@id", new KeyValuePair<string, object>("@id", id));
                }
                ImportRows(conn, tran, "tb_print_template", data);
            });
            // Data carries the number of templates written.
            result.Data = data.Rows.Count;
            return result;
        }

        #region 私有方法
        /// <summary>
        /// 把数据写入表，只写表里有的列
        /// </summary>
        private static void ImportRows(IDbConnection conn, IDbTransaction tran, string table, DataTable data)
        {
            List<string> tableColumns = new List<string>();
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = string.Format("pragma table_info({0})", Quote(table));
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tableColumns.Add(reader["name"].ToString().ToLower());
                    }
                }
            }
            // Data columns the table lacks are dropped. Example: table columns id and name, data
            // columns ID, Name and extra give insert into "t" ("ID","Name") values (@p0,@p1).
            List<DataColumn> columns = data.Columns.Cast<DataColumn>().Where(c => tableColumns.Contains(c.ColumnName.ToLower())).ToList();
            // No common column means nothing is inserted, even if there are rows.
            if (columns.Count == 0)
            {
                return;
            }
            string sql = string.Format("insert into {0} ({1}) values ({2})",
                Quote(table),
                string.Join(",", columns.Select(c => Quote(c.ColumnName))),
                string.Join(",", columns.Select((c, i) => "@p" + i)));
            // One insert per row, each on a fresh command with parameters @p0..@pn in the same
            // order as the column list.
            foreach (DataRow row in data.Rows)
            {
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.Transaction = tran;
                    cmd.CommandText = sql;
                    for (int i = 0; i < columns.Count; i++)
                    {
                        IDbDataParameter parameter = cmd.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = row[columns[i]] ?? DBNull.Value;
                        cmd.Parameters.Add(parameter);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Parameters are bound by name, with null values sent as DBNull. Returns the affected row
        /// count.
        /// </summary>
        private static int ExecuteNonQuery(IDbConnection conn, IDbTransaction tran, string sql, params KeyValuePair<string, object>[] parameters)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sql;
                foreach (var p in parameters)
                {
                    IDbDataParameter parameter = cmd.CreateParameter();
                    parameter.ParameterName = p.Key;
                    parameter.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(parameter);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        private static object ExecuteScalar(IDbConnection conn, IDbTransaction tran, string sql)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Double-quotes an identifier and doubles any embedded quote, so my"tab becomes "my""tab".
        /// Null becomes "".
        /// </summary>
        private static string Quote(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
        #endregion
    }
}
