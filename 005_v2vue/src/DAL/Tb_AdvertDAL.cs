/*
 * Reads Tb_Advert rows. GetList hands param to the where-object QueryList overload, so null is
 * allowed and all columns are selected.
 */
using System.Linq;
using Model;
using Model.Enums;
using System.Collections.Generic;

namespace DAL
{
    public class Tb_AdvertDAL : BaseDAL<Tb_Advert>
    {
        public Tb_AdvertDAL(FlagDbType type)
            : base(type)
        {
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        public List<Tb_Advert> GetList(object param = null)
        {
            return QueryList<Tb_Advert>(param).ToList();
        }
    }
}
