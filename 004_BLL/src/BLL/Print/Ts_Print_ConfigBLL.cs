/*
 * Passes printer configuration listing, adding, updating and deleting straight through to a
 * Ts_Print_ConfigDAL built with the inherited dbType. Results come back unchanged, and Delete maps
 * to the DAL's DeleteItem.
 */
using DAL;
using Model;
using Model.Enums;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    /// <summary>
    /// 打印机配置
    /// </summary>
    public class Ts_Print_ConfigBLL : BaseBLL
    {
        private readonly Ts_Print_ConfigDAL DAL = new Ts_Print_ConfigDAL(dbType);

        public List<Ts_Print_Config_Query> GetList()
        {
            return DAL.GetList();
        }

        public int Add(Ts_Print_Config model)
        {
            return DAL.Add(model);
        }

        public bool Update(Ts_Print_Config model)
        {
            return DAL.Update(model);
        }

        public bool Delete(Ts_Print_Config model)
        {
            return DAL.DeleteItem(model);
        }
    }
}
