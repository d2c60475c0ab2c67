/*
 * Reads the same promotion data from SQL Server, with every query limited to rows of the
 * id_masteruser given in ht. Each override builds SQL text and runs it through
 * SqlHelper.ExecuteList, passing SqlParameter values for shop, master user, group, bill and member
 * category. The date parts and the IN lists are still written into the text. The theme and
 * special-price queries apply the same window, flag_stop and shop-assignment tests as NewPosDAL,
 * and also return bm_djlx from the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace Promote {

    public class YunMssqlDAL : BaseDAL {

        /// <summary>
        /// Set in the constructor; every query below runs through it.
        /// </summary>
        private readonly SqlHelper helper;

        public YunMssqlDAL(string connection_string) {
            helper = new SqlHelper(connection_string);
        }

        /// <summary>
        /// 获取当前有效优惠主题
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override IList<Tb_Promote> GetPromoteTheme<T>(Hashtable ht) {
            // ht must hold 'datetime'; dt supplies the date, time, weeks and days text written
            // into the query.
            PromoteTime dt = DateTimeUtil.GetDateTime(Convert.ToDateTime(ht["datetime"].ToString()));
            //单品条件sql语句            
            string sql_dp = string.Empty;
            // id_object takes precedence over not_dp, as in NewPosDAL; the id_object list is
            // inserted unquoted into IN (...).
            if (ht.ContainsKey("id_object") && !string.IsNullOrEmpty(ht["id_object"].ToString())) {
                sql_dp = string.Format(" and style = 'dp' and id_object in ({0})", ht["id_object"]);
            } else if (ht.ContainsKey("not_dp") && !string.IsNullOrEmpty(ht["not_dp"].ToString())) {
                sql_dp = " and style <> 'dp'";
            }
            //获取当前有效的优惠方案
            string sql_theme = string.Format(@"
            select id_bill,id_billmx,yxj,day_b,day_e,time_b,time_e,weeks,days,
            rule_name,id_object,style,examine,preferential,strategy,zh_group,
            condition_1,condition_2,condition_3,result_1,result_2,result_3,
            sl_largess_1,sl_largess_2,sl_largess_3,sort_id,id_hyfl_list,sl_billxl,
            flag_zsz,flag_moling,bm_djlx
            from tb_promote
            where day_b<= '{0}' and day_e >= '{0}' and time_b <= '{1}' and time_e >= '{1}' 
            and (weeks like '%{2}%' or days like '%{3}%') and flag_stop = 0
            and exists (select id_bill from tb_promote_shop 
            where id_bill = tb_promote.id_bill 
            and (id_shop = '0' or id_shop = @id_shop) 
            and flag_delete = 0) and id_masteruser=@id_masteruser {4}",
                                         dt.date, dt.time, dt.weeks, dt.days, sql_dp);
            // Placeholders {0} and {1} each fill both bounds, so a rule qualifies only when its
            // day and time ranges contain the requested date and time. dt.date goes in as its own
            // string form, not reformatted as in NewPosDAL. Shop and master user travel as
            // parameters, and a tb_promote_shop row with id_shop '0' qualifies the rule for any
            // shop.
            IList<Tb_Promote> list = helper.ExecuteList<Tb_Promote>(sql_theme,
                new SqlParameter("@id_shop", Convert.ToString(ht["id_shop"])),
                new SqlParameter("@id_masteruser", Convert.ToString(ht["id_masteruser"])));
            return list;
        }

        /// <summary>
        /// 获取优惠方案排序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override IList<PromoteSort> GetPromoteSort<T>(Hashtable ht) {
            // Returns sort rows only for the given master user, in ascending sort_id.
            string sql_sort = @"
            select * from tb_promote_sort 
            where id_masteruser=@id_masteruser 
            order by sort_id asc";
            return helper.ExecuteList<PromoteSort>(sql_sort,
                new SqlParameter("@id_masteruser", Convert.ToString(ht["id_masteruser"])));
        }

        /// <summary>
        /// 获取商品分类信息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override IList<PromoteSpfl> GetSpfl<T>(Hashtable ht) {
            // Returns categories of the master user that are not deleted. A missing id_masteruser
            // becomes an empty-string parameter, so only rows whose id_masteruser is empty match.
            string sql_spfl = @"
            select id,path from tb_spfl 
            where flag_delete=0 
            and id_masteruser=@id_masteruser";
            return helper.ExecuteList<PromoteSpfl>(sql_spfl,
                new SqlParameter("@id_masteruser", Convert.ToString(ht["id_masteruser"])));
        }

        /// <summary>
        /// 加载赠送商品(优惠商品)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override IList<Tb_Promote_Largess> GetLwsp<T>(Hashtable ht) {
            // id_bill is formatted into IN (...) and must already be a comma-separated list; only
            // the master user is passed as a parameter.
            string sql_lwsp = string.Format(@"
            select id_sp,id_bill    
            FROM tb_promote_largess
            where tb_promote_largess.id_bill in ({0})
            and tb_promote_largess.zs_group = 'lw' 
            and id_masteruser=@id_masteruser", ht["id_bill"]);
            return helper.ExecuteList<Tb_Promote_Largess>(sql_lwsp,
                new SqlParameter("@id_masteruser", Convert.ToString(ht["id_masteruser"])));
        }

        /// <summary>
        /// 按组加载赠送商品
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override IList<LargessDetail> GetPromoteLargess<T>(Hashtable ht) {
            // All three filters are parameters, so zs_group and id_bill need no quoting or
            // escaping here.
            string sql_lwsp = @"
            select id_sp from tb_promote_largess where id_masteruser=@id_masteruser 
            and zs_group=@zs_group 
            and id_bill=@id_bill";
            return helper.ExecuteList<LargessDetail>(sql_lwsp,
                new SqlParameter("@id_masteruser", Convert.ToString(ht["id_masteruser"])),
                new SqlParameter("@zs_group", Convert.ToString(ht["zs_group"])),
                new SqlParameter("@id_bill", Convert.ToString(ht["id_bill"])));
        }

        /// <summary>
        /// 获取商品特价
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override IList<PromoteTj> GetPromoteTj<T>(Hashtable ht) {
            PromoteTime dt = DateTimeUtil.GetDateTime(Convert.ToDateTime(ht["datetime"].ToString()));
            // Both branches below replace this "(" with an opening parenthesis that the query
            // closes after id_hyfl_list = ',all,'.
            string sql_row_hyfl = "(";
            //会员分类
            string id_masteruser = Convert.ToString(ht["id_masteruser"]);
            string id_shop = Convert.ToString(ht["id_shop"]);
            string id_object = Convert.ToString(ht["id_object_tj"]);
            string id_hyfl = Convert.ToString(ht["id_hyfl"]);
            // With a category, charindex searches id_hyfl_list for ',' + @id_hyfl + ','. For
            // example, @id_hyfl = 7 builds ',7,', which is found in ',2,7,' but not in ',17,'.
            // Without a category, only ',nohy,' and ',all,' rules pass.
            if (!string.IsNullOrEmpty(id_hyfl)) {
                sql_row_hyfl = "(charindex(','+@id_hyfl+',',id_hyfl_list) > 0 or";
            } else {
                sql_row_hyfl = string.Format("(id_hyfl_list=',nohy,' or");
            }
            //获取商品特价
            string sql_json_t = string.Format(@"
            select id_bill,rule_name,
            cast(result_1 as decimal(18,7)) dj_tj,
            case isnull(condition_2,'') when ''then 0 else cast(condition_2 as decimal(18,7))  end sl_cl, 
            case isnull(result_2,'') when ''then 0 else cast(result_2 as decimal(18,7))  end dj_cltj,
            sl_billxl,bm_djlx,id_object id_sp
            from tb_promote
            where tb_promote.id_object in ({0})
            and style = 'dp' and preferential = 'tj' and strategy <> 'xl'
            and day_b <= '{1}' and day_e >= '{1}' 
            and time_b <= '{2}' and time_e >= '{2}'
            and flag_stop = 0
            and {3} id_hyfl_list = ',all,')
            and exists (select id_bill from tb_promote_shop 
            where id_bill = tb_promote.id_bill 
            and (id_shop = '0' or id_shop = @id_shop) and flag_delete = 0)
            and id_masteruser=@id_masteruser
            order by rq_create desc", id_object, dt.date, dt.time, sql_row_hyfl);
            // The same three parameters are passed whichever branch was taken. Unlike NewPosDAL,
            // result_1 is cast to decimal(18,7) and bm_djlx is returned. A condition_2 or result_2
            // that is null or empty becomes 0, and rows come newest first by rq_create.
            return helper.ExecuteList<PromoteTj>(sql_json_t,
                new SqlParameter("@id_hyfl", id_hyfl),
                new SqlParameter("@id_shop", id_shop),
                new SqlParameter("@id_masteruser", id_masteruser));
        }
    }
}
