/*
 * Returns every Tb_SelfstoreConfig row the DAL reads, copied into a list, using a new DAL for each
 * call.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections.Generic;
    using System.Linq;

    public class Tb_SelfstoreConfigBLL : BaseBLL
    {
        public List<Tb_SelfstoreConfig> Get()
        {
            return new Tb_SelfstoreConfigDAL(BaseBLL.dbType).Get().ToList<Tb_SelfstoreConfig>();
        }
    }
}
