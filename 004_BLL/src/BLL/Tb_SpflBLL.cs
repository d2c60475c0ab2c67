/*
 * Passes calls to the product-category DAL: GetList returns the result of its Get, and
 * GetListForCz returns the result of its GetListForCz.
 */
using System.Collections.Generic;
using Model;

namespace BLL
{
    public class Tb_SpflBLL:BaseBLL
    {
        private DAL.Tb_SpflDAL DAL = new DAL.Tb_SpflDAL(dbType);
        /// <summary>
        /// 获取商品分类列表
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Spfl> GetList()
        {
            return DAL.Get();
                    }
        public List<Model.Tb_Spfl> GetListForCz()
        {
            return DAL.GetListForCz();
        }

    }
}
