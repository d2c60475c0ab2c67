// 替身：EDI 数据通道（posediadress），POST /MQDataService/Send（EDI.MQDataService：查询串 id、mode、
// length 和门店等公共参数，请求体是数据）。
// - 上传（mode=update）：EDI.SendBLL/ResendBLL 的 _BinaryData（Id、Mode、Body=压缩的 SQLite 中间库
//   send.zip）。文件可作 multipart 文件、表单字段 Body（Base64）或请求体本身传来。每个文件原样存到
//   数据目录 edi/<序号>_<Id>.zip（字段存同名 .json），包里的 td_ls_1/td_ls_2/td_ls_sk 记成后台的零售单
//   （退货、补打按单号查得到）。
// - 下载资料（mode=select）：BLL.DataAsyncBLL.Download，请求体是 ts_project_receive 每行的
//   [{table_name, ex_sql, n_last}]。回 Data = Base64 的 zip，里面一个 SQLite 库 receive.db，每张有新数据的
//   表一张同名表：替身的那张表（菜品 tb_shopsp、桌台 tb_dinnertable、用户 tb_user、参数 ts_parm……，
//   会员 tb_hy 取 members 的 baseinfo）里本门店 nlast 比 n_last 新的行（没有 nlast 的行每次都下发）；
//   都没有新数据时 Data 为空。
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class EdiChannel
    {
        public static void Map(Routes r)
        {
            r.Add("/MQDataService/Send", q => q["mode"] == "select" ? Select(q) : Send(q));
        }

        private static Reply Send(Req q)
        {
            byte[] zip = q.Files.Values.Select(f => f.Value).FirstOrDefault();
            if (zip == null && !string.IsNullOrEmpty(q["Body"]))
            {
                try
                {
                    //值没有 URL 编码时，Base64 里的 + 到这里成了空格
                    zip = Convert.FromBase64String(q["Body"].Replace(' ', '+'));
                }
                catch (FormatException)
                {
                    return Reply.Fail("Body 不是 Base64");
                }
            }
            if (zip == null && !q.ContentType.Contains("form") && q.Body.Length > 0)
            {
                zip = q.Body;
            }
            if (zip == null || zip.Length == 0)
            {
                return Reply.Fail("没有上传的数据文件");
            }
            string dir = Store.SubDir("edi");
            string name = (Directory.GetFiles(dir, "*.zip").Length + 1).ToString("0000") + "_" + Path.GetFileName(q["Id"] ?? "send");
            File.WriteAllBytes(Path.Combine(dir, name + ".zip"), zip);
            JObject fields = JObject.FromObject(q.Form.Where(f => f.Key != "Body").ToDictionary(f => f.Key, f => f.Value));
            File.WriteAllText(Path.Combine(dir, name + ".json"), fields.ToString(), new UTF8Encoding(false));
            int bills;
            try
            {
                bills = ReadBills(zip);
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is SQLiteException)
            {
                return Reply.Fail("上传的文件不是压缩的 SQLite 库：" + ex.Message);
            }
            return Reply.Done("edi/" + name + ".zip", "数据已接收，零售单" + bills + "张");
        }

        /// <summary>
        /// 下载资料：每张表本门店比 n_last 新的行写进一个新的 SQLite 库，压缩后 Base64 回去
        /// </summary>
        private static Reply Select(Req q)
        {
            string db = Path.GetTempFileName();
            int count = 0;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db))
                {
                    conn.Open();
                    foreach (JObject item in JArray.Parse(Encoding.UTF8.GetString(q.Body)).OfType<JObject>())
                    {
                        string table = (string)item["table_name"];
                        long nlast = (long?)item["n_last"] ?? 0;
                        var rows = (table == "tb_hy" ? Store.Rows("members").Select(m => (JObject)m["baseinfo"]) : Store.Rows(table))
                            .Where(x => Store.SameShop(x, q) && (x["nlast"] == null || (long)x["nlast"] > nlast)).ToList();
                        if (rows.Count == 0)
                        {
                            continue;
                        }
                        var columns = rows.SelectMany(x => x.Properties()).Select(p => p.Name).Distinct().ToList();
                        using (SQLiteTransaction tran = conn.BeginTransaction())
                        using (SQLiteCommand create = new SQLiteCommand("create table \"" + table + "\" (" + string.Join(",", columns.Select(c => "\"" + c + "\" " + ColumnType(rows.Select(x => x[c])))) + ")", conn, tran))
                        {
                            create.ExecuteNonQuery();
                            foreach (JObject row in rows)
                            {
                                using (SQLiteCommand cmd = new SQLiteCommand("insert into \"" + table + "\" values (" + string.Join(",", columns.Select((c, i) => "@p" + i)) + ")", conn, tran))
                                {
                                    for (int i = 0; i < columns.Count; i++)
                                    {
                                        JToken v = row[columns[i]];
                                        cmd.Parameters.AddWithValue("@p" + i, v == null || v.Type == JTokenType.Null ? DBNull.Value : v is JValue jv ? jv.Value : v.ToString(Newtonsoft.Json.Formatting.None));
                                    }
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            tran.Commit();
                        }
                        count += rows.Count;
                    }
                }
                if (count == 0)
                {
                    return Reply.Done(null, "没有新的资料");
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    using (ZipArchive archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    using (Stream to = archive.CreateEntry("receive.db").Open())
                    using (FileStream from = File.OpenRead(db))
                    {
                        from.CopyTo(to);
                    }
                    return Reply.Done(Convert.ToBase64String(ms.ToArray()), "下发资料" + count + "行");
                }
            }
            finally
            {
                SQLiteConnection.ClearAllPools();
                File.Delete(db);
            }
        }

        /// <summary>
        /// 列的类型，如后台的表有类型：按各行的值，有小数的是 decimal，全是整数的是 integer，其余 varchar
        /// （没有类型时，程序读进 DataTable 的列随第一行：1 和 0.9 的列成了整数列）
        /// </summary>
        private static string ColumnType(IEnumerable<JToken> values)
        {
            var types = values.Where(v => v != null && v.Type != JTokenType.Null).Select(v => v.Type).ToList();
            if (types.Count > 0 && types.All(t => t == JTokenType.Integer || t == JTokenType.Boolean))
            {
                return "integer";
            }
            return types.Count > 0 && types.All(t => t == JTokenType.Integer || t == JTokenType.Float) ? "decimal(28,7)" : "varchar";
        }

        /// <summary>
        /// 包里每个 SQLite 库的 td_ls_1/td_ls_2/td_ls_sk 记成零售单；回单数
        /// </summary>
        private static int ReadBills(byte[] zip)
        {
            int bills = 0;
            bool db = false;
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.Length > 16))
                {
                    string temp = Path.GetTempFileName();
                    try
                    {
                        using (Stream from = entry.Open())
                        using (FileStream to = File.Create(temp))
                        {
                            from.CopyTo(to);
                        }
                        byte[] head = new byte[16];
                        using (FileStream f = File.OpenRead(temp))
                        {
                            f.Read(head, 0, 16);
                        }
                        if (Encoding.ASCII.GetString(head, 0, 15) != "SQLite format 3")
                        {
                            continue;
                        }
                        db = true;
                        bills += ReadDb(temp);
                    }
                    finally
                    {
                        SQLiteConnection.ClearAllPools();
                        File.Delete(temp);
                    }
                }
            }
            if (!db)
            {
                throw new InvalidDataException("包里没有 SQLite 库");
            }
            return bills;
        }

        private static int ReadDb(string file)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                var tables = new HashSet<string>(Select(conn, "select name from sqlite_master where type='table'").Select(t => (string)t["name"]));
                if (!tables.Contains("td_ls_1"))
                {
                    return 0;
                }
                var lines = tables.Contains("td_ls_2") ? Select(conn, "select * from td_ls_2") : new List<JObject>();
                var sks = tables.Contains("td_ls_sk") ? Select(conn, "select * from td_ls_sk") : new List<JObject>();
                var heads = Select(conn, "select * from td_ls_1");
                foreach (JObject head in heads)
                {
                    string id = (string)head["id"];
                    BillService.AddLs(head, lines.Where(l => (string)l["id_bill"] == id), sks.Where(s => (string)s["id_bill"] == id));
                }
                return heads.Count;
            }
        }

        private static List<JObject> Select(SQLiteConnection conn, string sql)
        {
            var rows = new List<JObject>();
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    JObject row = new JObject();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : JToken.FromObject(reader.GetValue(i));
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
