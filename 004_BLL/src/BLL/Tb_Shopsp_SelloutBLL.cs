/*
 * Local-database version of ITb_Shopsp_SelloutBLL. Each id_xtsp has a sellout limit read through
 * Tb_Shopsp_SelloutDAL. Check_Sellout compares the quantity already ordered plus a new line
 * against that limit. Sellout subtracts each line's quantity from the limit, stores the remainder
 * through UpdateOrAadd, and reports the items that reached zero to the SetSellStatus service in a
 * single post.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
  public class Tb_Shopsp_SelloutBLL : BaseBLL, ITb_Shopsp_SelloutBLL
  {
    private readonly Tb_Shopsp_SelloutDAL DAL = new Tb_Shopsp_SelloutDAL(BaseBLL.dbType);

    public BaseResult GetListByGq(string param)
    {
      BaseResult baseResult = new BaseResult();
      baseResult.Success = true;
      // Keeps only rows whose id_sp equals their id_xtsp, so variants that share a base product
      // are not listed twice.
      List<Tb_Shopsp> list = this.DAL.GetListByGq(param).Where<Tb_Shopsp>(t=>t.id_sp == t.id_xtsp).ToList();
      baseResult.Data = list;
      return baseResult;
    }

    public BaseResult SetSellStatus(string json_data, int flag_opt)
    {
      BaseResult baseResult = new BaseResult();
      baseResult.Success = true;
      Dictionary<string, string> param = new Dictionary<string, string>();
      param.Add("id_shop", BaseBLL.id_shop);
      param.Add("id_masteruser", BaseBLL.id_masteruser);
      param.Add("json_data", json_data);
      param.Add("flag_opt", flag_opt.ToString());
      ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.SetSellStatus, param);
      // Success follows the service state alone, while the message, data and level are copied
      // through unchanged.
      baseResult.Success = serviceResult.State == ServiceState.Done;
      baseResult.Message.Add(serviceResult.Message);
      baseResult.Data = serviceResult.Data;
      baseResult.Level = serviceResult.Level;
      return baseResult;
    }

    public BaseResult Check_Sellout(List<Line> lines, Line line, bool istable)
    {
      BaseResult baseResult = new BaseResult();
      baseResult.Success = true;
      // A missing line, or an item with no sellout row, is always allowed.
      if (line == null || line.id == null)
        return baseResult;
      Tb_Shopsp_Sellout firstOrDefault = this.DAL.GetItem(new { id_xtsp = line.id_xtsp });
      if (firstOrDefault == null)
        return baseResult;
      // Sums the quantities on lines with the same id_xtsp and adds the new line's quantity. For
      // example, existing lines of 2 and 1 plus a new 2 make 5, which fails against a limit of 4;
      // a total equal to the limit passes.
      decimal numA = lines.Where<Line>(a=>a.id_xtsp == line.id_xtsp).Sum<Line>(b=>b.sl);
      if (numA + line.sl > firstOrDefault.sl)
        baseResult.Success = false;
      return baseResult;
    }

    public BaseResult Sellout(List<Line> lines, string id_bill, bool istable)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      List<object> objectList = new List<object>();
      foreach (Line line in lines)
      {
        Tb_Shopsp_Sellout itemp = this.DAL.GetItem(new { id_xtsp = line.id_xtsp });
        if (itemp != null)
        {
          Tb_Shopsp list = new Tb_Shopsp()
          {
            id_sp = line.id_shopsp,
            sl_sellout = line.sl,
            id_xtsp = line.id_xtsp
          };
          // The remaining count is the stored limit minus the line quantity. For example, a limit
          // of 3 sold 3 leaves 0, so the item is flagged flag_gq 1 and queued for the service. The
          // record is written even when the remainder is positive.
          list.sl_sellout = itemp.sl - list.sl_sellout;
          if (list.sl_sellout <= new Decimal())
          {
            list.flag_gq = 1;
            objectList.Add(new
            {
              id_sp = line.id_sp,
              id_xtsp = line.id_xtsp
            });
          }
          this.UpdateOrAadd(list);
        }
      }
      // All exhausted items go out in one call with flag_opt 1, and that call's result replaces
      // the success result. With none exhausted, the method returns success without contacting the
      // service.
      if (objectList.Count > 0)
      {
        string json_data = Utility.JsonConvert.SerializeObject(objectList);
        baseResult = this.SetSellStatus(json_data, 1);
      }
      return baseResult;
    }

    public bool UpdateOrAadd(Tb_Shopsp list)
    {
      return this.DAL.UpdateOrAadd(list);
    }

    public bool CancelLsdd(Hashtable ht)
    {
      return true;
    }
  }
}
