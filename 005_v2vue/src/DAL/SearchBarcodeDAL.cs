/*
 * Finds a product by barcode. It looks first through the tb_sp_barcode mapping table and, if that
 * has no hit, through the barcode column of tb_shopsp itself. Candidates are narrowed to active
 * rows (flag_delete 0, flag_state not 2 or 9). The outcome is a failure message, the full record
 * of one product from GetSpById, or, on the mapping-table path only, a set of id/dj_ls rows with a
 * warning when their prices differ.
 */
using Dapper;
using log4net;
using Model;
using Model.Enums;
using Model.Tool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace DAL
{
    public class SearchBarcodeDAL : BaseSearchDAL
    {
        public SearchBarcodeDAL(FlagDbType type)
            : base(type)
        {
        }
        /// <summary>
        /// 按条码搜索商品
        /// </summary>
        /// <param name="keyword">搜索关键词</param>
        /// <returns>返回一个结果</returns>
        public BaseResult Search(string keyword)
        {
            BaseResult result = new BaseResult() { Success = true };
            if (string.IsNullOrEmpty(keyword))
            {
                result.Success = false;
                result.Message.Add("搜索条件不可为空");
                return result;
            }
            // Only id_sp is selected, so every other field of these Tb_Shopsp objects stays at its
            // default.
            List<Tb_Shopsp> sps = this.QueryList<Tb_Shopsp>("select id_sp from tb_sp_barcode where flag_delete = 0 and barcode = @keyword", new { keyword = keyword }).ToList();
            Log.Info(string.Format("按条码查找({0})记录数:{1}", keyword, sps.Count));
            // No mapping row exists, so the barcode is matched directly against tb_shopsp.
            if (sps.Count == 0)
            {
                sps = this.QueryList<Tb_Shopsp>("select id,dj_ls from tb_shopsp where flag_delete = 0 and flag_state not in ('2','9') and barcode = @keyword", new { keyword = keyword }).ToList();
                if (sps.Count == 0)
                {
                    result.Success = false;
                    result.Message.Add("未查询到此商品");
                    return result;
                }
                if (sps.Count == 1)
                {
                    result.Success = true;
                    result.Data = GetSpById(sps.First().id);
                    return result;
                }
                // Several direct matches are accepted only if they share one dj_ls. For example,
                // prices 5.0 and 5.0 give one distinct value and the first row is used, while 5.0
                // and 6.0 end here with Success false.
                if (sps.Select(t => t.dj_ls).Distinct().Count() > 1)
                {
                    result.Success = false;
                    result.Message.Add("查询到此条码存在多商品，请联系商家");
                    return result;
                }
                result.Success = true;
                result.Data = GetSpById(sps.First().id);
                return result;
            }
            // Exactly one mapping row: look up its active product. ExecuteScalar returns null when
            // no row matches, and Convert.ToString turns that into an empty string.
            if (sps.Count == 1)
            {

                string id = Convert.ToString(this.ExecuteScalar("select id from tb_shopsp where flag_delete = 0 and flag_state not in ('2','9') and id_sp = @id_sp", new { id_sp = sps.First().id_sp }));
                if (string.IsNullOrEmpty(id))
                {
                    // The mapped product is missing or inactive, so retry by the barcode column of
                    // tb_shopsp before giving up.
                    id = Convert.ToString(this.ExecuteScalar("select id from tb_shopsp where flag_delete = 0 and  flag_state not in ('2','9')  and barcode = @keyword", new { keyword = keyword }));
                    if (string.IsNullOrEmpty(id))
                    {
                        result.Success = false;
                        result.Message.Add("未查询到此商品");
                        return result;
                    }
                }
                result.Success = true;
                result.Data = GetSpById(id);
                return result;
            }
            else
            {
                string wheresql = string.Empty;
                List<string> ids = new List<string>();
                // Builds a quoted list; for example, id_sp values A1 and B2 give "and id_sp in
                // ('A1','B2')". Only id and dj_ls are loaded, for the price check below.
                sps.ToList().ForEach(t => ids.Add("'" + t.id_sp + "'"));
                wheresql = string.Join(",", ids.ToArray());
                string strwheresql = "and id_sp in (" + wheresql + ")";
                sps = this.QueryList<Tb_Shopsp>("select id,dj_ls from tb_shopsp where flag_delete=0 and flag_state not in ('2','9') " + strwheresql).ToList();
            }

            if (sps.Count == 0)
            {
                result.Success = false;
                result.Message.Add("条码表存在此条码，但未查找到对应的商品");
                return result;
            }
            if (sps.Count == 1)
            {
                result.Success = true;
                result.Data = GetSpById(sps.First().id);
                return result;
            }
            // Unlike the direct-match branch, differing prices here still succeed: Data is the
            // id/dj_ls rows and the message carries the warning.
            if (sps.Select(t => t.dj_ls).Distinct().Count() > 1)
            {
                result.Success = true;
                result.Message.Add("查询到此条码存在多商品，请联系商家");
                result.Data = sps;
                return result;
            }

            result.Success = true;
            result.Data = GetSpById(sps.First().id);
            return result;
        }
    }
}
