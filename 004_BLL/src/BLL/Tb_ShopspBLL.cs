/*
 * Business layer for shop product records, built on Tb_ShopspDAL. GetListByIdSpfl folds products
 * that share an id_xtsp into a single row and then sorts the list by the local "sporderby"
 * setting. The other public methods pass calls straight to the DAL, except Search, which runs its
 * own join query inside a ReadCommitted transaction.
 */
namespace  BLL
{
  using DAL;
  using Model;
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;

  public class Tb_ShopspBLL : BaseBLL
  {
    private readonly Tb_ShopspDAL DAL = new Tb_ShopspDAL(BaseBLL.dbType);

    public List<Tb_Shopsp> GetListByIdSpfl(object param)
    {
      List<Tb_Shopsp> list = this.DAL.GetListByIdSpfl(param);
      if (list.Count<Tb_Shopsp>() > 0)
      {
        // Only id_xtsp values that appear more than once are processed. If any row in such a group
        // has flag_gq 0, every row in the group gets 0. Then only the row whose id_sp equals
        // id_xtsp is kept. Example: rows A, B and C share id_xtsp A with flag_gq 1, 0 and 1; only
        // A remains, with flag_gq 0. A group with no such row disappears entirely.
        foreach (string x in (from x in list
                             group x by x.id_xtsp into g
                             where g.Count<Tb_Shopsp>() > 1
                             select g).Select(y => y.Key).ToList<string>())
        {
          List<Tb_Shopsp> list2 = list.Where(a => a.id_xtsp == x).ToList<Tb_Shopsp>();
          if (list2.Any<Tb_Shopsp>(a => a.flag_gq == 0))
            list2.ForEach(delegate(Tb_Shopsp a) {
                a.flag_gq = 0;
            });
          list2.Where(a => a.id_sp != a.id_xtsp).ToList<Tb_Shopsp>().ForEach(delegate(Tb_Shopsp a) {
              list.Remove(a);
          });
        }
      }
      // ts_locals is searched for the "sporderby" setting. When the setting is missing, str is
      // null and the default branch sorts by sort_id.
      string str = (from a in ts_locals
                   where a.bm == "sporderby"
                   select a).FirstOrDefault<Ts_Local>()?.value;
      switch (str)
      {
        case "bm":
          list = list.OrderBy(a => a.bm).ToList<Tb_Shopsp>();
          break;
        case "dj_ls_asc":
          list = list.OrderBy(a => a.dj_ls).ToList<Tb_Shopsp>();
          break;
        case "dj_ls_desc":
          list = list.OrderByDescending(a => a.dj_ls).ToList<Tb_Shopsp>();
          break;
        // "0" and any unknown value both sort by sort_id ascending.
        case "0":
          list = list.OrderBy(a => a.sort_id).ToList<Tb_Shopsp>();
          break;
        default:
          list = list.OrderBy(a => a.sort_id).ToList<Tb_Shopsp>();
          break;
      }
      return list;
    }

    public List<Tb_Shopsp> GetList(object param)
    {
      return this.DAL.GetList(param);
    }

    public List<Tb_Shopsp> GetAllList()
    {
      return this.DAL.GetAllList();
    }

    public Tb_Shopsp GetItem(object param)
    {
      return this.DAL.GetItem(param);
    }

    public bool Update(Tb_Shopsp model)
    {
      return this.DAL.Update(model);
    }

    public List<Tb_Shopsp_Query> Search()
    {
      List<Tb_Shopsp_Query> spList = new List<Tb_Shopsp_Query>();
      this.Transaction((conn, tran) => {
        // The left join keeps products that have no category, and their mc_spfl is null. spList is
        // assigned inside the lambda, so the result is only valid after Transaction returns.
        string sql = "select a.*,b.mc as mc_spfl from tb_shopsp a left join tb_spfl b on a.id_spfl=b.id ";
        spList = SqlMapperExtensions.QueryList<Tb_Shopsp_Query>(conn, sql, null, tran, new int?()).ToList<Tb_Shopsp_Query>();
      }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
      return spList;
    }

    private BaseResult Sellout(Line line, Decimal sl)
    {
      BaseResult baseResult = new BaseResult();
      baseResult.Success = true;
      return baseResult;
    }
  }
}
