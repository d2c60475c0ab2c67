/*
 * Reads product categories from tb_spfl. Get returns undeleted categories ordered by sort_id, then
 * nlast. GetListForCz returns categories whose id appears in the path of a category holding
 * products with flag_czfs 1 or 2. GetPage fills in a page request for the table.
 */
using Dapper;
using DAL.Tb;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 商品分类DAL
    /// </summary>
    public class Tb_SpflDAL : BaseDAL<Tb_Spfl>
    {
        public Tb_SpflDAL( FlagDbType type ) : base( type )
        {
        }

        /// <summary>
        /// 获取商品分类
        /// </summary>
        /// <returns></returns>
        public List<Tb_Spfl> Get()
        {
            string sql = string.Format( @"select * from tb_spfl where flag_delete = 0 order by sort_id,nlast;" );

            return this.QueryList<Tb_Spfl>( sql ).ToList();
        }

        /// <summary>
        /// 查成品开单商品分类
        /// </summary>
        /// <returns></returns>
        public List<Tb_Spfl> GetListForCz()
        {
            // The inner query collects distinct paths of undeleted categories that own a product
            // with flag_czfs '1' or '2'. Category t is kept when charindex finds its id inside one
            // of those paths. Every row is given flag_level '0'.
            string sql = string.Format(@"select distinct t.path,t.id, t.id_father, t.mc, '0' as flag_level,t.bm from tb_spfl t, ( select distinct a.path from tb_spfl a, tb_shopsp b where a.id = b.id_spfl and a.flag_delete = 0 and b.flag_czfs in ('1', '2') ) c where charindex(t.id, c.path) > 0;");
            return this.QueryList<Tb_Spfl>(sql).ToList();
        }
        /// <summary>
        /// 商品分类列表，分页形式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public PageData<Tb_Spfl> GetPage(PageParameters page, object param)
        {
            // These assignments change the caller's page object. Sql holds only the table name,
            // and the base PageList builds the paged query from it.
            page.ShowField = "*";
            page.Sql = "tb_spfl";
            return this.PageList<Tb_Spfl>(page, param);
        }
    }
}
