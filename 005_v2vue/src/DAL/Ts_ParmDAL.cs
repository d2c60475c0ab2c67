/*
 * Inserts ts_parm rows through BaseDAL and reads every row of the table back as a list.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;
namespace DAL
{
    public class Ts_ParmDAL : BaseDAL<Ts_Parm>
    {
        public Ts_ParmDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        /// <summary>
        /// 添加系统公司参数
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Ts_Parm model)
        {
            return base.Insert<Ts_Parm>(model);
        }

        public List<Ts_Parm> Get()
        {
            // string.Format has no arguments here, so the SQL is used exactly as written.
            string sql = string.Format("select * from ts_parm");
            return base.QueryList<Ts_Parm>(sql).ToList();
        }
    }

}
