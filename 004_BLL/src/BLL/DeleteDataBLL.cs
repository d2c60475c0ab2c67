/*
 * Purges soft-deleted rows from the local SQLite database and trims old history from two tables.
 * Delete scans sqlite_master for every table whose schema mentions both flag_delete and nlast, and
 * removes flagged rows inside one transaction. DeleteHistory asks each of two DALs for its latest
 * date and deletes records up to a cutoff that many days earlier.
 */
namespace BLL
{
    using DAL;
    using Model;
    using Model.Enums;
    using System;
    using System.Data;
    using System.Linq;
    using Utility;

    public class DeleteDataBLL : BaseBLL
    {
        /// <summary>
        /// Both history DALs are built with this flag type, while Delete works through
        /// BaseBLL.dbType.
        /// </summary>
        private readonly FlagDbType flagDbType = FlagDbType.Flag;

        public void Delete()
        {
            base.Transaction((conn, tran) =>
            {
                BaseResult result = new BaseResult
                {
                    Success = true
                };
                // The LIKE tests match the text of each table's CREATE statement, so any table
                // whose schema contains both words is picked.
                foreach (TableEntity entity in conn.QueryList<TableEntity>("select name from sqlite_master where type='table' and sql like '%flag_delete%' and sql like '%nlast%';", null, tran, null).ToList<TableEntity>())
                {
                    // Rows at the table's highest nlast are kept even when flagged, so max(nlast)
                    // returns the same value after the purge; the cast makes the maximum compare
                    // numerically.
                    conn.Execute("delete from " + entity.name + " where flag_delete=1 and nlast<(select max(cast(nlast as long)) from " + entity.name + ") ", null, null);
                }
                return result;
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
        }

        public BaseResult DeleteHistory(int day)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            Td_Ls_1cDAL tb_Ls_1cDAL = new Td_Ls_1cDAL(this.flagDbType);
            object obj4 = tb_Ls_1cDAL.GetMaxDate();
            if (obj4 != null)
            {
                string str3;
                DateTime time3;
                DateTime.TryParse(obj4.ToString(), out time3);
                // The cutoff is the end of the day that lies day days before the latest date. For
                // example, day 7 with a latest date on day N gives day N-7 at 23:59:59.
                str3 = time3.AddDays((double) -day).ToString("yyyy-MM-dd") + " 23:59:59";
                tb_Ls_1cDAL.DeleteHistory(str3);
            }
            Td_Pos_1DAL tb_Pos_1DAL = new Td_Pos_1DAL(this.flagDbType);
            object obj5 = tb_Pos_1DAL.GetMaxDate();
            if (obj5 != null)
            {
                string str4;
                DateTime time4;
                DateTime.TryParse(obj5.ToString(), out time4);
                str4 = time4.AddDays((double) -day).ToString("yyyy-MM-dd") + " 23:59:59";
                tb_Pos_1DAL.DeleteHistory(str4);
            }
            // Success stays true whatever the DAL calls do.
            return result;
        }
    }
}
