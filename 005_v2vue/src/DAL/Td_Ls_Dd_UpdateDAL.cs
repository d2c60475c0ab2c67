/*
 * Counts and records Td_Ls_Dd_Update entries for a bill, counting across td_ls_dd_update and
 * td_ls_dd_updatec.
 */
using Model;
using System;
using System.Linq;

namespace DAL
{
    /// <summary>
    ///  修改次数
    /// </summary>
    public class Td_Ls_Dd_UpdateDAL : BaseDAL<Td_Ls_Dd_Update>
    {
        public Td_Ls_Dd_UpdateDAL(Model.Enums.FlagDbType type) : base(type) { }
       
        /// <summary>
        /// 获取总次数
        /// </summary>
        public int GetCount(string id_bill)
        {
            id_bill = id_bill?.Replace("'", "''");
            // Each table is counted separately and sum adds the two counts; for example, 2 rows in
            // td_ls_dd_update and 1 in td_ls_dd_updatec give 3.
            string sql = $@"select sum(t.num) from ( select count(1) as num from td_ls_dd_update where id_bill = '{id_bill}' union all select count(1) as num from td_ls_dd_updatec where id_bill = '{id_bill}' ) as t";
            return Convert.ToInt32(base.ExecuteScalar(sql));
        }
        /// <summary>
        /// 添加修改记录
        /// </summary>
        public void Add(string id_bill)
        {
            // Each call adds one row with a fresh GUID and the current local time, so GetCount
            // rises by one per call. The insert result is discarded.
            base.Insert(new Td_Ls_Dd_Update
            {
                id = System.Guid.NewGuid().ToString(),
                rq_create = DateTime.Now,
                id_bill = id_bill,
            });
        }
    }
}
