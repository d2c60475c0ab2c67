/*
 * Finds active products whose mc contains the keyword anywhere. It uses the same one-or-many
 * result shape as the bm search.
 */
using Dapper;
using log4net;
using Model;
using Model.Enums;
using Model.Tool;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace DAL
{
    public class SearchMcDAL : BaseSearchDAL
    {
        public SearchMcDAL(FlagDbType type)
            : base(type)
        {
        }
        /// <summary>
        /// 按名称搜索商品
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
            // The keyword is wrapped as %keyword%, so "ab" matches "ab", "cab" and "abc". SQLite's
            // LIKE ignores ASCII letter case by default.
            List<Tb_Shopsp> sps = this.QueryList<Tb_Shopsp>("select id from tb_shopsp where flag_delete = 0 and flag_state not in ('2','9') and mc like @keyword", new { keyword = "%" + keyword + "%" }).ToList();
            Log.Info(string.Format("按名称查找({0})记录数:{1}", keyword, sps.Count));
            if (sps.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查询到此商品");
                return result;
            }
            if (sps.Count == 1)
            {
                // A single hit is reloaded in full through GetSpById, so Data is a one-row list.
                result.Success = true;
                result.Data = GetSpById(sps.First().id);
                return result;
            }
            else
            {
                string wheresql = string.Empty;
                List<string> ids = new List<string>();
                // Multiple ids are joined as quoted literals, e.g. "and id in ('a','b')", and
                // reloaded with all columns under the same active filter.
                sps.ToList().ForEach(t => ids.Add("'" + t.id + "'"));
                wheresql = string.Join(",", ids.ToArray());
                string strwheresql = "and id in (" + wheresql + ")";
                sps = this.QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state not in ('2','9') " + strwheresql).ToList();
            }

            // These checks apply to the reloaded rows, not to the first id-only query.
            if (sps.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查找到对应的商品");
                return result;
            }
            if (sps.Count == 1)
            {
                result.Success = true;
                result.Data = GetSpById(sps.First().id);
                return result;
            }
            // Two or more products: Data is the full rows themselves, for the caller to pick from.
            result.Success = true;
            result.Data = sps;
            return result;
        }
    }
}
