/*
 * Service-backed version of ITb_Shopsp_SelloutBLL. Each operation posts id_shop and id_masteruser,
 * plus its own fields, through DoPost to an endpoint in Utility.ApiUrl. It then maps the
 * ServiceResult onto a BaseResult: Success is State == Done, and the message, data and level are
 * copied. Check_Sellout, Sellout and CancelLsdd also count an Error-level reply as success.
 * UpdateOrAadd is the only call that writes through the local DAL.
 */
namespace  BLL
{
  using DAL;
  using Model;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;

  public class Tb_Shopsp_SelloutBLL_New : BaseBLL, ITb_Shopsp_SelloutBLL
  {
    private readonly Tb_Shopsp_SelloutDAL DAL = new Tb_Shopsp_SelloutDAL(BaseBLL.dbType);

    public BaseResult GetListByGq(string param)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      string requestUri = Utility.ApiUrl.QueryGqList;
      // mc is sent empty, so the request carries no name filter.
      Dictionary<string, string> param1 = new Dictionary<string, string>()
      {
        {
          "id_shop",
          BaseBLL.id_shop
        },
        {
          "id_masteruser",
          BaseBLL.id_masteruser
        },
        {
          "mc",
          string.Empty
        }
      };
      ServiceResult serviceResult = this.DoPost(requestUri, param1);
      if (serviceResult.State == ServiceState.Done)
      {
        // Data is deserialized from its string form. Each service row is joined to its local
        // product by id_sp, and rows with no local match are dropped. sl_sellout takes sl, and
        // sl_dd adds the plain and set-meal order counts, for example 2 + 3 = 5. The enriched list
        // replaces Data only when the call succeeded.
        List<Sellout_result> selloutResultList = Utility.JsonConvert.DeserializeObject<List<Sellout_result>>(serviceResult.Data.ToString());
        List<Tb_Shopsp> tbShopspList = new List<Tb_Shopsp>();
        foreach (Sellout_result sellout_result in selloutResultList)
        {
          Tb_Shopsp tbShopsp = this.DAL.GetList(new { id_sp = sellout_result.id_sp }).FirstOrDefault<Tb_Shopsp>();
          if (tbShopsp == null)
            continue;
          tbShopsp.sl_sellout = sellout_result.sl;
          tbShopsp.sl_dd = sellout_result.sl_dd + sellout_result.sl_dd_taocan;
          tbShopspList.Add(tbShopsp);
        }
        serviceResult.Data = tbShopspList;
      }
      baseResult.Success = serviceResult.State == ServiceState.Done;
      baseResult.Message.Add(serviceResult.Message);
      baseResult.Data = serviceResult.Data;
      baseResult.Level = serviceResult.Level;
      return baseResult;
    }

    public BaseResult SetSellStatus(string json_data, int flag_opt)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      // json_data must deserialize to a list of Sellout.
      List<Sellout> sellouts = Utility.JsonConvert.DeserializeObject<List<Sellout>>(json_data);
      foreach (Sellout sellout in sellouts)
      {
        // With flag_opt 1, each item is posted to SetGqSp. Every pass overwrites Success, Data and
        // Level, so the final result reflects the last item's call, while messages accumulate in
        // order.
        if (flag_opt == 1)
        {
          Dictionary<string, string> param = new Dictionary<string, string>()
          {
            {
              "id_shop",
              BaseBLL.id_shop
            },
            {
              "id_masteruser",
              BaseBLL.id_masteruser
            },
            {
              "id_shopsp",
              sellout.id_shopsp
            },
            {
              "sl",
              sellout.sl.ToString()
            }
          };
          ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.SetGqSp, param);
          baseResult.Success = serviceResult.State == ServiceState.Done;
          baseResult.Message.Add(serviceResult.Message);
          baseResult.Data = serviceResult.Data;
          baseResult.Level = serviceResult.Level;
          continue;
        }
        // For any other flag_opt, each item is removed through RemoveGqSp. One failure sets
        // Success to false, and later items never set it back to true.
        Hashtable ht = new Hashtable()
        {
          {
            "id_shopsp",
            sellout.id_shopsp
          }
        };
        if (!this.RemoveGqSp(ht))
          baseResult.Success = false;
      }
      return baseResult;
    }

    public BaseResult Check_Sellout(List<Line> lines, Line line, bool istable)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      // Table orders and empty or null line lists pass without any call to the service.
      if (istable)
        return baseResult;
      if (lines == null || lines.Count<Line>() == 0)
        return baseResult;
      List<checkgq_entity> checkgqEntityList = new List<checkgq_entity>();
      foreach (Line line1 in lines)
      {
        // Each line becomes a checkgq_entity with id taken from id_shopsp, and the whole list is
        // sent as sp_json.
        checkgqEntityList.Add(new checkgq_entity()
        {
          id = line1.id_shopsp,
          id_sp = line1.id_sp,
          sl = line1.sl,
          taocan = line1.taocan
        });
      }
      string requestUri = Utility.ApiUrl.CheckGqLsdd;
      Dictionary<string, string> param = new Dictionary<string, string>()
      {
        {
          "id_shop",
          BaseBLL.id_shop
        },
        {
          "id_masteruser",
          BaseBLL.id_masteruser
        },
        {
          "sp_json",
          Utility.JsonConvert.SerializeObject(checkgqEntityList)
        }
      };
      ServiceResult serviceResult = this.DoPost(requestUri, param);
      baseResult.Success = serviceResult.State == ServiceState.Done;
      baseResult.Message.Add(serviceResult.Message);
      baseResult.Data = serviceResult.Data;
      baseResult.Level = serviceResult.Level;
      // An Error-level reply still counts as success, so the check fails only when the call did
      // not finish and its level is not Error. The service message is still added for display.
      if (serviceResult.Level == Enums.ErrorLevel.Error)
        baseResult.Success = true;
      return baseResult;
    }

    public BaseResult Sellout(List<Line> lines, string id_bill, bool istable)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      // Table orders skip recording. Other orders send every line together with id_bill to
      // AddGqLsdd.
      if (istable)
        return baseResult;
      List<checkgq_entity> checkgqEntityList = new List<checkgq_entity>();
      foreach (Line line in lines)
      {
        checkgqEntityList.Add(new checkgq_entity()
        {
          id = line.id_shopsp,
          id_sp = line.id_sp,
          sl = line.sl,
          taocan = line.taocan
        });
      }
      string requestUri = Utility.ApiUrl.AddGqLsdd;
      Dictionary<string, string> param = new Dictionary<string, string>()
      {
        {
          "id_shop",
          BaseBLL.id_shop
        },
        {
          "id_masteruser",
          BaseBLL.id_masteruser
        },
        {
          "id_bill",
          id_bill
        },
        {
          "sp_json",
          Utility.JsonConvert.SerializeObject(checkgqEntityList)
        }
      };
      ServiceResult serviceResult = this.DoPost(requestUri, param);
      baseResult.Success = serviceResult.State == ServiceState.Done;
      baseResult.Message.Add(serviceResult.Message);
      baseResult.Data = serviceResult.Data;
      baseResult.Level = serviceResult.Level;
      if (serviceResult.Level == Enums.ErrorLevel.Error)
        baseResult.Success = true;
      return baseResult;
    }

    public bool UpdateOrAadd(Tb_Shopsp list)
    {
      return this.DAL.UpdateOrAadd(list);
    }

    /// <summary>
    /// ht must hold an "id_bill" entry, and its string form is sent to CancelLsdd. As in
    /// Check_Sellout, an Error-level reply is reported as success.
    /// </summary>
    public bool CancelLsdd(Hashtable ht)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      Dictionary<string, string> param = new Dictionary<string, string>()
      {
        {
          "id_shop",
          BaseBLL.id_shop
        },
        {
          "id_masteruser",
          BaseBLL.id_masteruser
        },
        {
          "id_bill",
          ht["id_bill"].ToString()
        }
      };
      ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.CancelLsdd, param);
      baseResult.Success = serviceResult.State == ServiceState.Done;
      baseResult.Message.Add(serviceResult.Message);
      baseResult.Data = serviceResult.Data;
      baseResult.Level = serviceResult.Level;
      if (serviceResult.Level == Enums.ErrorLevel.Error)
        baseResult.Success = true;
      return baseResult.Success;
    }

    /// <summary>
    /// ht must hold an "id_shopsp" entry. Unlike CancelLsdd, an Error-level reply is not turned
    /// into success, so the result is true only when the call finished.
    /// </summary>
    public bool RemoveGqSp(Hashtable ht)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      Dictionary<string, string> param = new Dictionary<string, string>()
      {
        {
          "id_shop",
          BaseBLL.id_shop
        },
        {
          "id_masteruser",
          BaseBLL.id_masteruser
        },
        {
          "id_shopsp",
          ht["id_shopsp"].ToString()
        }
      };
      ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.RemoveGqSp, param);
      baseResult.Success = serviceResult.State == ServiceState.Done;
      baseResult.Message.Add(serviceResult.Message);
      baseResult.Data = serviceResult.Data;
      baseResult.Level = serviceResult.Level;
      return baseResult.Success;
    }

    /// <summary>
    /// Posts the "id_bill" entry of ht to ClearGqSps and returns true only when the call finished,
    /// with no Error-level override.
    /// </summary>
    public bool ClearGqSps(Hashtable ht)
    {
      BaseResult baseResult = new BaseResult()
      {
        Success = true
      };
      Dictionary<string, string> param = new Dictionary<string, string>()
      {
        {
          "id_shop",
          BaseBLL.id_shop
        },
        {
          "id_masteruser",
          BaseBLL.id_masteruser
        },
        {
          "id_bill",
          ht["id_bill"].ToString()
        }
      };
      ServiceResult serviceResult = this.DoPost(Utility.ApiUrl.ClearGqSps, param);
      baseResult.Success = serviceResult.State == ServiceState.Done;
      baseResult.Message.Add(serviceResult.Message);
      baseResult.Data = serviceResult.Data;
      baseResult.Level = serviceResult.Level;
      return baseResult.Success;
    }
  }
}
