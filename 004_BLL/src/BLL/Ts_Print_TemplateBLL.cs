/*
 * Forwards print template reads and updates to Ts_Print_TemplateDAL. The parameter objects and the
 * type list pass through untouched, so what they filter on is decided entirely by the DAL.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 打印机模板操作
    /// </summary>
    public class Ts_Print_TemplateBLL : BaseBLL
    {
        private readonly Ts_Print_TemplateDAL DAL = new Ts_Print_TemplateDAL(dbType);

        public List<Ts_Print_Template> Get(object param)
        {
            return DAL.Get(param);
        }

        public int Update(Ts_Print_Template model)
        {
            return DAL.Update(model);
        }

        /// <summary>
        /// UpdateNew and UpdateNewAll return the DAL's int result as is.
        /// </summary>
        public int UpdateNew(object param)
        {
            return DAL.UpdateNew(param);
        }

        public int UpdateNewAll(object param)
        {
            return DAL.UpdateNewAll(param);
        }
        /// <summary>
        /// QueryJzdList and QueryKitchenList are separate DAL queries that take the same loosely
        /// typed parameter object.
        /// </summary>
        public List<Ts_Print_Template> QueryJzdList(object param)
        {
           return DAL.QueryJzdList(param);
        }

        public List<Ts_Print_Template> QueryKitchenList(object param)
        {
            return DAL.QueryKitchenList(param);
        }

        public List<Ts_Print_Template> GetListByTypes(List<int> templateTypeList)
        {
            return DAL.GetListByTypes(templateTypeList);
        }
    }
}
