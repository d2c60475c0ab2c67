/*
 * Lists every tb_industry row ordered by sort_id, with no delete or state filter, using a fixed
 * SQL text passed to QueryList.
 */
using System.Collections.Generic;
using Model;
using Dapper;
using System.Linq;
namespace DAL
{
    public class Tb_IndustryDAL : BaseDAL<Tb_Industry>
    {
        public Tb_IndustryDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取工业
        /// </summary>
        public List<Tb_Industry> Get() {

            string sql = $@"select * from tb_industry order by sort_id";
            return QueryList<Tb_Industry>(sql).ToList();
        }
    }
}
