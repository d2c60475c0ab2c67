/*
 * Returns all Tb_SelfstoreConfig rows by calling QueryList with no argument, on the database
 * selected through the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace DAL
{
    /// <summary>
    /// 自结算设置
    /// </summary>
    public class Tb_SelfstoreConfigDAL : BaseDAL<Tb_SelfstoreConfig>
    {
        public Tb_SelfstoreConfigDAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Tb_SelfstoreConfig> Get()
        {
            return QueryList<Tb_SelfstoreConfig>().ToList();
        }
    }
}
