/*
 * Returns the Tb_Gys rows from Tb_GysDAL.Get with no further filtering or sorting.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections.Generic;

    public class Tb_GysBLL : BaseBLL
    {
        private readonly Tb_GysDAL DAL = new Tb_GysDAL(BaseBLL.dbType);

        public List<Tb_Gys> GetList()
        {
            return this.DAL.Get();
        }
    }
}
