/*
 * Reads tb_shopsp rows, usually with their tb_spfl path, mc and bm, and keeps tb_shopsp_sellout in
 * step with the flag_gq column of tb_shopsp. The category reads skip deleted rows and flag_state
 * '2' or '9', and require id_sp = id_xtsp. The write replaces a product's sellout row and sets
 * flag_gq on one transaction.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Shopsp_SelloutDAL : BaseDAL<Tb_Shopsp_Sellout>
    {
        public Tb_Shopsp_SelloutDAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Tb_Shopsp> GetList(object param)
        {
            string strSql =@"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id";
            return QueryList<Tb_Shopsp>(strSql, param, "").ToList();
        }
        public List<Tb_Shopsp> GetAllList()
        {
            string strSql =@"
            SELECT sp.*
            FROM tb_shopsp sp where flag_delete =0  AND sp.flag_state not in ('2','9') and flag_gq=0";
            return QueryList<Tb_Shopsp>(strSql).ToList();
        }
        /// <summary>
        /// 获取数量
        /// </summary>
        public int GetCount()
        {
            return base.Count();
        }
        public List<Tb_Shopsp> GetListByIdSpfl(object param)
        {
            // "-1" selects every category but only rows with flag_type = 2. Any other value
            // filters on id_spfl; a null value becomes '' through Convert.ToString.
            if (param?.ToString() == "-1") {
                return QueryList<Tb_Shopsp>(@"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp 
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id
            WHERE sp.flag_type=2
                AND sp.flag_delete=0 
                AND sp.flag_state not in ('2','9')
                AND sp.id_sp=sp.id_xtsp").ToList();
            }
            string id_spfl = Convert.ToString(param)?.Replace("'", "''");
            return QueryList<Tb_Shopsp>($@"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp 
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id
            WHERE sp.id_spfl='{id_spfl}' 
                AND sp.flag_delete=0 
                AND sp.flag_state not in ('2','9')
                AND sp.id_sp=sp.id_xtsp").ToList();
        }
        /// <summary>
        /// 添加或设置沽清
        /// </summary>
        public bool UpdateOrAadd(Tb_Shopsp item)
        {
            bool res = true;
            string id = item.id?.Replace("'", "''");
            string id_xtsp = item.id_xtsp?.Replace("'", "''");
            ExecTransaction((conn, tran) =>
            {
                string delSql = "delete from tb_shopsp_sellout where id_xtsp ='" + id_xtsp + "'";
                conn.Delete(delSql, transaction: tran);
                // A new row is written only when sl_sellout is above 0 or flag_gq is 1. For
                // example, sl_sellout 0 with flag_gq 0 leaves no row and clears flag_gq, while
                // sl_sellout 5 stores sl 5.
                if (item.sl_sellout > 0 || item.flag_gq == 1)
                {
                    var sql = string.Format("INSERT into tb_shopsp_sellout(id, id_xtsp, sl) VALUES('{0}','{1}','{2}'); ", id, id_xtsp, item.sl_sellout);
                    res = conn.Delete(sql, transaction: tran);
                }
                // Every tb_shopsp row sharing this id_xtsp gets the new flag_gq, and res ends up
                // holding this last statement's result.
                var sql1 = string.Format("	update tb_shopsp set flag_gq ='{0}' where id_xtsp='{1}'; ", item.flag_gq, id_xtsp);
                res = conn.Delete(sql1, transaction: tran);
            });
            return res;
        }
        public Tb_Shopsp_Sellout GetItem(object param)
        {
            return base.QueryModel("select * from Tb_Shopsp_Sellout", param);
        }

        public List<Tb_Shopsp> GetListByGq(string flag_gq)
        {
            flag_gq = flag_gq?.Replace("'", "''");
            // The left join keeps products without a sellout row; those match only when flag_gq
            // equals the argument. A product whose sellout sl is above 0 is returned whatever its
            // flag.
            string strSql =$@"
              SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl,s.sl as sl_sellout
            FROM tb_shopsp sp
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id
							left JOIN tb_shopsp_sellout s on sp.id_xtsp = s.id_xtsp
							where flag_gq='{flag_gq}' or s.sl>0";
            return QueryList<Tb_Shopsp>(strSql).ToList();
        }
    }
}
