/*
 * Passes query parameters straight to Tb_HyflDAL for a single Tb_Hyfl row or a list, adding no
 * filtering of its own.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections.Generic;

    public class Tb_HyflBLL : BaseBLL
    {
        private Tb_HyflDAL DAL = new Tb_HyflDAL(BaseBLL.dbType);

        public Tb_Hyfl GetItem(object param)
        {
            return this.DAL.GetItem(param);
        }

        public List<Tb_Hyfl> GetList(object param)
        {
            return this.DAL.GetList(param);
        }
    }
}
