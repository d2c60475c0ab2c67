/*
 * Gives tests direct access to the program's three SQLite databases under Data: Fresh recreates
 * them from their .sql scripts, OpenShop adds a logged-in shop and clears BaseBLL's remembered
 * values so they are read again, and Exec and Scalar run raw SQL. The static constructor runs
 * before any of these and makes the test AppDomain's base directory end with a separator, like the
 * program's.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using BLL;
using Model;
using Utility;

namespace Pos.Tests
{
    /// <summary>
    /// 程序目录 Data/ 下的三个库（BaseDAL 打开的就是它们）：由 Data/*.sql 新建，测试自己写入、读出
    /// </summary>
    internal static class Databases
    {
        static Databases()
        {
            //程序的 BaseDirectory 以分隔符结尾（有的代码写 BaseDirectory + @"Data\yposbill.db"），测试的 AppDomain（xunit 建的）没有：补上
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The non-public SetupInformationNoCopy property is read by reflection; when the
            // runtime has no such property, or the path already ends with a separator, nothing is
            // changed.
            PropertyInfo setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
            if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()) && setup != null)
            {
                ((AppDomainSetup)setup.GetValue(AppDomain.CurrentDomain)).ApplicationBase = dir + Path.DirectorySeparatorChar;
            }
        }

        public static string Dir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"); }
        }

        /// <summary>
        /// 删掉旧库，按 Data/*.sql 新建 yposmain、yposbill、poslite
        /// </summary>
        public static void Fresh()
        {
            foreach (string name in new[] { "yposmain", "yposbill", "poslite" })
            {
                // File.Delete does not throw for a missing file, so a first run works; opening the
                // connection in Exec then creates an empty file for the script to fill.
                File.Delete(Path.Combine(Dir, name + ".db"));
                Exec(name, File.ReadAllText(Path.Combine(Dir, name + ".sql")));
            }
        }

        /// <summary>
        /// 门店 S001（替身的数据也是这家店）、终端、收银员 u1 已登录，小数位，现金和微信两种付款方式；
        /// BaseBLL 记住的门店、班次、会员和券系统地址清空，重新读
        /// </summary>
        public static void OpenShop()
        {
            Exec("yposmain", @"insert into ts_local (bm, value) values ('id_shop', 'S001'), ('id_masteruser', 'M001'), ('id_lszd', 'Z001'), ('lszd_discern_no', '0001'), ('bm', '001'), ('mc_shop', '测试门店');
                insert into ts_parm (parmcode, parmvalue) values ('je_digit', '2'), ('sl_digit', '2'), ('dj_digit', '2'), ('zk_digit', '2');
                insert into tb_shop (id, bm, mc) values ('S001', '001', '测试门店');
                insert into tb_user (id, id_shop, name) values ('u1', 'S001', '张三');
                insert into tb_pay (id, bm, mc, flag_type, flag_stop, sort_id) values ('pay1', '01', '现金', 1, 0, 1), ('pay2', '02', '微信', 5, 0, 2);");
            // BaseBLL keeps these in statics that outlive a test; clearing them makes the next
            // access read the rows just inserted.
            BaseBLL._id_shop = null;
            BaseBLL._id_masteruser = null;
            new BaseBLL().id_lsjb = null;
            foreach (string field in new[] { "_membersysurl", "_couponsysurl" })
            {
                // These two private statics are cleared by reflection; if either is renamed
                // GetField returns null and this line throws.
                typeof(BaseBLL).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
            LogonModel.user = new Tb_User { id = "u1", name = "张三" };
        }

        public static void Exec(string db, string sql)
        {
            using (SQLiteConnection conn = Open(db))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public static string Scalar(string db, string sql)
        {
            using (SQLiteConnection conn = Open(db))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        private static SQLiteConnection Open(string db)
        {
            // db is either the path of an existing file or a bare name such as yposmain, which
            // maps to Data/yposmain.db.
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + (File.Exists(db) ? db : Path.Combine(Dir, db + ".db")));
            conn.Open();
            return conn;
        }
    }
}
