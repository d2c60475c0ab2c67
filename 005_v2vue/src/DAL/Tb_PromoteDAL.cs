/*
 * Reads promotions. Get returns special-price single-product promotions running today for one
 * shop. Search returns promotions in groups A, B or C whose date range covers now, with product
 * details. GetPromoteLargess queries the largess table for a bill and product pair.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 促销
    /// </summary>
    public class Tb_PromoteDAL : BaseDAL<Tb_Promote>
    {
        public Tb_PromoteDAL( FlagDbType type ) : base( type )
        {
        }

        /// <summary>
        /// 获得促销
        /// </summary>
        /// <param name="id_shop"></param>
        /// <returns></returns>
        public List<Tb_Promote> Get( string id_shop )
        {
            // A row qualifies only when today lies between day_b and day_e, it is neither stopped
            // nor deleted, and a tb_promote_shop row for its bill names shop '0' or the given
            // shop. result_1 comes back as dj, cast to decimal(18,7). The shop is bound as
            // @id_shop.
            string sql = string.Format( @"select b.id_object,cast(b.result_1 as decimal(18,7)) as dj,day_b,day_e,time_b,time_e from tb_promote b where b.style = 'dp' 
 and b.preferential = 'tj' and b.day_b <= getdate() and getdate() <= b.day_e and b.flag_stop = 0 and b.flag_delete = 0 and exists
(select id_bill from tb_promote_shop where id_bill = b.id_bill 
 and (id_shop = '0' or id_shop = @id_shop))", id_shop );

            return this.QueryList<Tb_Promote>( sql, new { id_shop = id_shop } ).ToList();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public List<Tb_Promote_Query> Search()
        {
            // The LEFT JOIN keeps promotions whose id_object matches no product; their mc_sp, gg
            // and zjm come back null. The date bound is the application clock, not the database's
            // getdate().
            string sql = string.Format( @"  SELECT p.*,s.mc as mc_sp,s.gg,s.zjm FROM tb_promote p LEFT JOIN tb_shopsp s on p.id_object=s.id_sp where p.day_b <= @now_date  and p.day_e>= @now_date and (p.zh_group='A' or p.zh_group='B' or p.zh_group='C') " );

            return this.QueryList<Tb_Promote_Query>( sql, new
            {
                now_date = DateTime.Now,

            } ).ToList();
        }
		
		public int GetPromoteLargess(string id_bill, string id_sp)
		{
			// Selects a constant 1 per matching row. The value returned is what the base Count
			// makes of this query with both ids bound as parameters.
			string sql = "select 1 from tb_promote_largess where id_sp=@id_sp and id_bill=@id_bill";
			return this.Count(sql, new { id_sp = id_sp, id_bill = id_bill });
		}
    }
}
