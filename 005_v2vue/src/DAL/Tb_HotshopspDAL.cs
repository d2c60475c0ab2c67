/*
 * Maintains the tb_hotshopsp list in three ways: removing one entry by id_shopsp, reading the
 * linked tb_shopsp rows in xh order, and replacing entries in bulk on one transaction.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DAL
{
    public class Tb_HotshopspDAL : BaseDAL<Tb_Hotshopsp>
    {
        public Tb_HotshopspDAL(Model.Enums.FlagDbType type) : base(type) { }
        public bool DeleteHotShopsp(object param)
        {
            // Convert.ToString turns a null param into an empty string, so the delete then targets
            // id_shopsp = ''.
            string id_shopsp = Convert.ToString(param)?.Replace("'", "''");
            string sql = $@"delete from tb_hotshopsp where id_shopsp='{id_shopsp}'";
            return Delete(sql);
        }
        public List<Tb_Shopsp_Query> GetList()
        {
            // The inner join leaves out tb_hotshopsp entries whose id_shopsp has no tb_shopsp row.
            var sql =
                $@"  select tb_shopsp.* from tb_shopsp   
                                INNER JOIN tb_hotshopsp ON tb_shopsp.id=id_shopsp order by tb_hotshopsp.xh";
            return QueryList<Tb_Shopsp_Query>(sql).ToList();
        }
        /// <summary>
        /// 插入热销商品
        /// </summary>
        public int InsertHotShopsp(List<Tb_Hotshopsp> list)
        {
            int res = 0;
            ExecTransaction((conn, tran) =>
            {
                // Each id_shopsp is deleted before the batch insert, so calling again with the
                // same ids replaces the earlier rows instead of adding second copies. The deletes
                // and the insert share tran.
                foreach (var item in list)
                {
                    string delSql = "delete from Tb_Hotshopsp where id_shopsp ='" + item.id_shopsp?.Replace("'", "''") + "'";
                    conn.Delete(delSql, transaction: tran);
                }
                res = conn.BatchInsert<Tb_Hotshopsp>(list, 500, transaction: tran);
            });
            return res;
        }
    }
}
