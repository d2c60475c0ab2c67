/*
 * Returns rows from Tb_Kh_SpDAL by loading all of them and then filtering in memory by id_kh when
 * the Hashtable has that key; without the key the whole list is returned.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;

namespace BLL
{
    public class Tb_Kh_SpBLL : BaseBLL
    {
        readonly DAL.Tb_Kh_SpDAL DAL = new DAL.Tb_Kh_SpDAL(dbType);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public List<Model.Tb_Kh_Sp> Get(Hashtable ht)
        {
            var list = DAL.Get();
            if (ht.ContainsKey("id_kh"))
            {
                var id_kh = ht["id_kh"].ToString();
                return list.Where(t => t.id_kh == id_kh).ToList();
            }
            return list;
        }
    }
}
