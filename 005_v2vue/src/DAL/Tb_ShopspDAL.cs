/*
 * Reads and updates shop products in tb_shopsp. The list queries LEFT JOIN tb_spfl to add the
 * category's path, mc_spfl and bm_spfl. GetListByIdSpfl filters by category id, and the value -1
 * switches it to a fixed query. GetAllList returns active products, GetItem returns one row for a
 * parameter object, and Update hands the model to the base partial update.
 */
using DAL.Tb;
using Model;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary> 
    /// 门店商品
    /// </summary> 
    public class Tb_ShopspDAL : BaseDAL<Tb_Shopsp>
    {
        public Tb_ShopspDAL( FlagDbType type ) : base( type )
        {

        }

        /// <summary>
        /// 获取门店商品
        /// </summary>
        /// <returns></returns>
        public List<Tb_Shopsp> GetList( object param )
        {
            // The category columns come back null for products whose id_spfl matches no category.
            // param and an empty string go on to the base QueryList, which decides how they narrow
            // the rows.
            string sql = @"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id";

            return this.QueryList<Tb_Shopsp>( sql, param, "" ).ToList();
        }
        /// <summary>
        /// 获取所有门店商品
        /// </summary>
        /// <returns></returns>
        public List<Tb_Shopsp> GetAllList()
        {
            // Leaves out deleted rows, rows with flag_state 2 or 9, and rows with flag_gq set.
            string sql = @"
            SELECT sp.*
            FROM tb_shopsp sp where flag_delete =0  AND sp.flag_state not in ('2','9') and flag_gq=0";

            return this.QueryList<Tb_Shopsp>( sql ).ToList();
        }

        /// <summary>
        /// 门店商品，根据GUID取一条数据
        /// </summary>
        /// <returns></returns>
        public Tb_Shopsp GetItem( object param )
        {
            string sql = "select * from tb_shopsp";
            return this.QueryModel( sql, param );
        }

        public int GetCount()
        {
            return Count( (object)null );
        }

        /// <summary>
        /// 查询门店商品数据,根据所选门店,商品分类ID查询
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<Tb_Shopsp> GetListByIdSpfl( object param )
        {
            //处理最热点单品过来的数据
            if ( param?.ToString() == "-1" )
            {
                // The check compares param as text, so an int -1 and the string "-1" both land
                // here. This query ignores category. It returns undeleted rows with flag_type 2,
                // not in state 2 or 9, whose id_sp equals id_xtsp.
                return this.QueryList<Tb_Shopsp>( @"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp 
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id
            WHERE sp.flag_type=2
                AND sp.flag_delete=0 
                AND sp.flag_state not in ('2','9')
                AND sp.id_sp=sp.id_xtsp", null ).ToList();
            }
            // Any other value is written into the literal with single quotes doubled. A null param
            // gives id_spfl='', because string.Format renders null as empty.
            return this.QueryList<Tb_Shopsp>( string.Format( @"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp 
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id
            WHERE sp.id_spfl='{0}' 
                AND sp.flag_delete=0 
                AND sp.flag_state not in ('2','9')
               ", param?.ToString()?.Replace( "'", "''" ) ), null ).ToList();
        }

        public bool Update( Model.Tb_Shopsp model )
        {
            return UpdatePart( model );
        }

    }
}
