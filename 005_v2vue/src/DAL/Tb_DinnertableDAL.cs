/*
 * Reads dining tables joined with their tb_dinnertable_state row and area name, for lists, paging
 * and single-table detail.
 */
using System.Linq;
using Model;
using Model.Enums;
using System.Collections.Generic;

namespace DAL
{
    public class Tb_DinnertableDAL : BaseDAL<Tb_Dinnertable>
    {
        public Tb_DinnertableDAL(FlagDbType type)
            : base(type)
        {
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        public List<Tb_Dinnertable> GetAll(object param)
        {
            return QueryList<Tb_Dinnertable>(param).ToList();
        }

        /// <summary>
        /// 点餐界面，查询所有已点菜的桌台
        /// </summary>
        public List<Tb_Dinnertable_Query> GetUsedList()
        {
            // The conditions on b make this behave like an inner join. Tables with no state row, a
            // flag_state other than 2, or a null maindinnertable are left out; only an
            // empty-string maindinnertable passes.
            string sql = @"select a.*,b.flag_state,b.rq_dinner,b.je_dinner,b.dinnerrs,b.dh_ls,b.id_bill,b.maindinnertable from tb_dinnertable a
                           left join tb_dinnertable_state b on a.id=b.dinnertable where a.flag_delete=0 and a.flag_stop=0 and b.flag_state=2 and maindinnertable==''";
            return QueryList<Tb_Dinnertable_Query>(sql).ToList();
        }

        /// <summary>
        /// 分页的查询
        /// </summary>
        /// <param name="pcp">分页类</param>
        /// <returns></returns>
        public PageData<Tb_Dinnertable_Query> GetPage(PageParameters pcp, object param)
        {
            // Writes into the caller's pcp: ShowField holds the columns and Sql holds only the
            // from-and-join text. param is forwarded to PageList unchanged.
            pcp.ShowField = "a.*,b.flag_state,b.rq_dinner,b.je_dinner,b.dinnerrs,b.dh_ls,c.mc mc_area,b.id_bill,b.maindinnertable";
            pcp.Sql = @"tb_dinnertable a left join tb_dinnertable_state b on a.id=b.dinnertable left join tb_dinnerarea c on c.id=a.id_area ";
            return PageList<Tb_Dinnertable_Query>(pcp, param);
        }

        public Tb_Dinnertable GetItem(object param)
        {
            return QueryList<Tb_Dinnertable>(param).FirstOrDefault();
        }

        public Tb_Dinnertable_Query GetTableDetail(string id)
        {
            // Returns null through FirstOrDefault when no table has this id. The left joins keep
            // the table even without a state or area row, with those columns null.
            string sql = @"select a.*,b.flag_state,b.rq_dinner,b.je_dinner,b.dinnerrs,b.dh_ls,c.mc mc_area,b.id_bill,b.maindinnertable from tb_dinnertable a left join tb_dinnertable_state b on a.id=b.dinnertable left join tb_dinnerarea c on c.id=a.id_area where a.id=@id";
            return QueryList<Tb_Dinnertable_Query>(sql, new { id = id }).ToList().FirstOrDefault();
        }

        public List<Tb_Dinnertable_Query> GetTableDetailIsMain(string id)
        {
            // Lists the tables whose state row names id as maindinnertable. The table with that id
            // appears only if its own state row names itself.
            string sql = @" select a.*,b.flag_state,b.rq_dinner,b.je_dinner,b.dinnerrs,b.dh_ls,c.mc mc_area,b.id_bill,b.maindinnertable
 from tb_dinnertable a  
 left join tb_dinnertable_state b on a.id=b.dinnertable left join tb_dinnerarea c on c.id=a.id_area where b.maindinnertable= @id";
            return QueryList<Tb_Dinnertable_Query>(sql, new { id = id }).ToList();
        }
    }
}
