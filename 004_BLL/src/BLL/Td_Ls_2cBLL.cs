/*
 * Gathers a bill's line items from two tables in the system31 database, Td_Ls_2c and Td_Ls_2, and
 * returns them as one list of Td_Ls_2c. GetList also fills in each line's name and spec from
 * Tb_Shopsp in the system11 database, looking up one product per line. GetReCheckOutList returns
 * the merged rows as read. GetOrderList reads both tables with a single UNION ALL query inside a
 * read-committed transaction.
 */
using DAL;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;

namespace BLL
{
    public class Td_Ls_2cBLL : BaseBLL
    {
        /// <summary>
        /// 获取指定单据的明细列表
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Model.Td_Ls_2c> GetList(string id_bill)
        {
            Td_Ls_2cDAL d = new Td_Ls_2cDAL(FlagDbType.system31);
            var list = d.GetList(new
            {
                id_bill
            }).ToList();
            var list1 = new Td_Ls_2DAL(FlagDbType.system31).GetList(new
            {
                id_bill
            }).ToList();
            // Td_Ls_2 rows are mapped into Td_Ls_2c so both sets share one type. Union then drops
            // entries that Td_Ls_2c's equality treats as the same.
            list = list.Union(list1.Mapper<Td_Ls_2c, Td_Ls_2>()).ToList();
            Tb_ShopspDAL dal = new Tb_ShopspDAL(FlagDbType.system11);
            foreach (var item in list)
            {
                // A line whose id_sp and id_shopsp are both "0" has no product record, so fixed
                // placeholder name and unit text are set instead of doing a lookup.
                if (item.id_sp=="0" && item.id_shopsp == "0")
                {
                    item.mc = "无码商品";
                    item.gg = "个";
                }
                else
                {
                    var w = new Tb_Shopsp();
                    w.id = item.id_sp;
                    // The product is looked up by id = item.id_sp. When nothing matches, _m is
                    // null and both mc and gg become null.
                    var _m = dal.GetList(new { w.id }).ToList().FirstOrDefault();
                    item.mc = _m?.mc;
                    item.gg = _m?.gg;
                }
            }
            return list;
        }
        /// <summary>
        /// 获取指定驳回账单的明细列表
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Model.Td_Ls_2c> GetReCheckOutList(string id_bill)
        {
            Td_Ls_2cDAL d = new Td_Ls_2cDAL(FlagDbType.system31);
            var list = d.GetList(new
            {
                id_bill
            }).ToList();
            var list1 = new Td_Ls_2DAL(FlagDbType.system31).GetList(new
            {
                id_bill
            }).ToList();       
            list = list.Union(list1.Mapper<Td_Ls_2c, Td_Ls_2>()).ToList();
            return list;
        }
        /// <summary>
        /// 限时抢单订单明细，待抢dd1+抢过的dd2
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_2c> GetOrderList(string id_bill)
        {
            var list = new List<Td_Ls_2c>();
            Transaction((conn, tran) =>
            {
                var sql = @"select * from Td_Ls_2 where id_bill = @id_bill union all select * from Td_Ls_2c where id_bill = @id_bill ";
                // UNION ALL keeps duplicate rows, unlike Union in the other methods. A null
                // id_bill is sent as an empty string.
                list = conn.QueryList<Td_Ls_2c>(sql, new { id_bill = id_bill ?? string.Empty }, tran).ToList();
            }, FlagDbType.system31, IsolationLevel.ReadCommitted);
            return list;
        }
    }
}
