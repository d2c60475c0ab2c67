/*
 * Reads Tb_Kh rows in two ways. The parameterless Get returns rows with flag_delete = 0 and
 * flag_state = 1, ordered by mc. Get(param), which is also chosen for Get(null), passes the filter
 * object to QueryList.
 */
using System.Collections.Generic;
using Model;
using Dapper;
using System.Linq;
namespace DAL
{
    public class Tb_KhDAL : BaseDAL<Tb_Kh>
    {
        public Tb_KhDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取客户
        /// </summary>
        public List<Tb_Kh> Get() {

            string strSql = $@"select * from tb_kh where flag_delete =0 and flag_state=1 order by mc";
            return QueryList<Tb_Kh>(strSql).ToList();
        }
        public List<Tb_Kh> Get(object param)
        {
            return QueryList<Tb_Kh>(param).ToList();
        }
    }
}
