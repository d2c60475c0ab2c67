/*
 * Gets every industry row from the industry DAL; GetName finds the row whose bm equals
 * flag_industry as text and returns its mc. It returns null when no row matches and "" when the
 * list is null.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace BLL
{
    public class Tb_IndustryBLL:BaseBLL
    {
        private DAL.Tb_IndustryDAL industryDAL = new DAL.Tb_IndustryDAL(dbType);
        /// <summary>
        /// 获取所有行业（后台搜索）
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Industry> Get()
        {
            return industryDAL.Get();
        }
        /// <summary>
        /// 获取当前行业名称
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            var data = Get();
            if (data != null)
            {
                return data.Where(t => t.bm == flag_industry + "").FirstOrDefault()?.mc;
            }
            return "";
        }
    }
}
