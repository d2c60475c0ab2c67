/*
 * Lists tb_gys rows with flag_delete = 0, ordered by mc. It adds a constant '0' column named
 * id_father to every row so that column maps onto Tb_Gys.
 */
using System.Collections.Generic;
using Model;
using Dapper;
using System.Linq;
namespace DAL
{
    public class Tb_GysDAL : BaseDAL<Tb_Gys>
    {
        public Tb_GysDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取供应商
        /// </summary>
        public List<Tb_Gys> Get() {

            string strSql = $@"select *,'0' as id_father from tb_gys where flag_delete =0 order by mc";
            return QueryList<Tb_Gys>(strSql).ToList();
        }
    }
}
