/*
 * Adds stored-value flow records after stamping rq and rq_create with the same current time as
 * yyyy-MM-dd HH:mm:ss, and the creator, id_lsjb and shop with the inherited values; returns
 * DAL.Add's result.
 */
using System;
using DAL;
using Model;
using Utility;

namespace BLL
{
    /// <summary>
    /// 储值卡业务逻辑
    /// </summary>
    public class Tz_Hy_CzflowBLL : BaseBLL
    {
        DAL.Tz_Hy_CzflowDAL DAL = new Tz_Hy_CzflowDAL(dbType);

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Model.Tz_Hy_Czflow model)
        {
            model.rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.rq_create = model.rq;
            model.id_create = id_user;
            model.id_lsjb = id_lsjb;
            model.id_shop = id_shop;
            return DAL.Add(model);
        }
    }
}
