/*
 * Reads retail bills from the local SQL database through one data-access object that each instance
 * creates and holds. It offers a count of bills and a lookup of the bills that match a bill
 * number.
 */
using System.Collections.Generic;
using Model;
using DAL;
using Model.Enums;
using Utility;

namespace BLL
{
    /// <summary>
    /// 零售单
    /// </summary>
    public class Td_Ls_1BLL : BaseBLL
    {
        private Td_Ls_1DAL DAL = new Td_Ls_1DAL(FlagDbType.SqlLocal);

        /// <summary>
        /// 获取已开单数
        /// </summary>
        public int GetCount()
        {
            // The empty anonymous object passes no filter properties to the count query.
            var model = new { };
            return this.DAL.GetCount(model);
        }
        /// <summary>
        /// 根据单据编号得到零售单
        /// </summary>
        /// <param name="id_bill">单据编号</param>
        public List<Td_Ls_1> GetLs1ListById_Bill(string id_bill)
        {
            return this.DAL.GetLs1ListById_Bill(id_bill);
        }
    }
}
