/*
 * Talks to a remote order service through DoPost for pending-order counts, paged pending orders
 * and order taking. Every request carries the current id_shop, id_masteruser and id_user inherited
 * from BaseBLL. Each call checks result.State against ServiceState.Done before it reads
 * result.Data. After a successful take, the bill's rows are copied from td_ls_dd_update into
 * td_ls_dd_updatec and then deleted, inside one system31 transaction. Add writes a bill header and
 * its detail rows to the same database under one transaction.
 */
using DAL;
using Model;
using Model.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BLL
{
    public class Td_Ls_Dd_1BLL : BaseBLL
    {
        /// <summary>
        /// 待接单数量
        /// </summary>
        /// <returns></returns>
        public ordercount GetCount()
        {
            // The query window runs from a fixed early start to the end of today, so a call made
            // on day D sends rq_end "D 23:59:59". flag_jdtype is always "auto" here.
            Dictionary<string, string> d = new Dictionary<string, string>()
            {
                 { "id_shop", id_shop},
                  {"id_masteruser",id_masteruser },
                  { "id_user",id_user},
                  { "flag_jdtype","auto"},
                  { "rq_begin","2020-01-01 00:00:00"},
                  {"rq_end",string.Concat(DateTime.Now.ToString("yyyy-MM-dd")," 23:59:59") }
            };
            var result = DoPost(Utility.ApiUrl.GetWaitingOrderCount, d);
            if (result.State == ServiceState.Done)
            {
                // This first tries the full ordercount shape. If that yields null, it falls back
                // to reading only a count field and fills time and max_rq_create with a fixed
                // timestamp.
                var r = Utility.JsonConvert.DeserializeObject<Model.ordercount>(result.Data.ToString());
                if (r!=null)
                {
                    return r;
                }
                var c = Utility.JsonConvert.DeserializeAnonymousType(result.Data.ToString(), new
                {
                    count=0
                });
                if (c != null)
                {
                    return new Model.ordercount()
                    {
                        count = c.count,
                        time = "2020-07-01 00:00:00",
                        max_rq_create = "2020-07-01 00:00:00"
                    };
                }
            }
            // Null means the service did not report Done, or neither parse produced an object, so
            // callers must check for it.
            return null;
        }
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="search_word"></param>
        /// <returns></returns>
        public PageData GetList(int pageIndex, int pageSize, string search_word, bool auto = false,string rq_begin="",string rq_end="",string jdtype= "nojd")
        {
            // Empty date bounds default to the same window that GetCount uses.
            if (string.IsNullOrEmpty(rq_begin))
            {
                rq_begin = "2020-01-01 00:00:00";
            }
            if (string.IsNullOrEmpty(rq_end))
            {
                rq_end = DateTime.Now.ToString("yyyy-MM-dd")+" 23:59:59";
            }
            var s = new PageData();
            Dictionary<string, string> d = new Dictionary<string, string>()
            {
                   { "id_shop", id_shop},
                  {"id_masteruser",id_masteruser },
                  { "id_user",id_user},
                  { "flag_jdtype",auto?"auto":jdtype},
                  { "rq_begin",rq_begin},
                  {"rq_end",rq_end },
                  {"page",pageIndex.ToString() },
                  {"pageSize",pageSize.ToString() },
                  { "search_word",search_word }
            };
            var result = DoPost(Utility.ApiUrl.GetWaitingOrderPageList, d);
            if (result.State == ServiceState.Done)
            {
                // If the call fails, s stays an empty PageData rather than null. A successful call
                // replaces it with whatever the Data text deserializes to.
                s = Utility.JsonConvert.DeserializeObject<PageData>(result.Data.ToString());
            }
            return s;
        }
        /// <summary>
        /// 抢单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BaseResult Update(string id)
        {
            var r = new BaseResult();
            Dictionary<string, string> d = new Dictionary<string, string>()
            {
                   { "id_shop", id_shop},
                  {"id_masteruser",id_masteruser },
                  { "id_user",id_user},
                  { "id",id}
            };
            var result = DoPost(Utility.ApiUrl.OrderTaking, d);
            // Message and Data are copied from the service reply whether or not it succeeded.
            r.Success = result.State == ServiceState.Done ? true : false;
            r.Message.Add(result.Message);
            r.Data = result.Data;
            if (r.Success)
            {
                //成功后删除本地数据
                Transaction((conn, tran) =>
                {
                    // One command with a single @id_bill parameter runs both statements in order.
                    // The copy into td_ls_dd_updatec must come before the delete, or there would
                    // be nothing left to copy.
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.Transaction = tran;
                        var p = cmd.CreateParameter();
                        p.ParameterName = "@id_bill";
                        // A null id binds as an empty string.
                        p.Value = id ?? string.Empty;
                        cmd.Parameters.Add(p);
                        cmd.CommandText = "insert into td_ls_dd_updatec select * from td_ls_dd_update where td_ls_dd_update.id_bill=@id_bill";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "delete from td_ls_dd_update where id_bill = @id_bill";
                        cmd.ExecuteNonQuery();
                    }
                }, FlagDbType.system31, IsolationLevel.ReadCommitted);
            }
            return r;
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public BaseResult Add(Td_Ls_Dd_1_Query query)
        {
            BaseResult b = new BaseResult();
            b.Success = true;
            Transaction((conn, tran) =>
            {
                var r = new BaseResult();
                r.Success = true;

                #region 主体
                // The query is mapped onto the Td_Ls_Dd_1 header entity. The header and the
                // query.body detail rows are then inserted with the same transaction tran.
                var entity = Utility.EntityUtil.Mapper<Td_Ls_Dd_1, Td_Ls_Dd_1_Query>(query);
                conn.Insert(entity, tran);
                #endregion
                #region 明细
                conn.Insert(query.body, tran);
                #endregion
                return r;
            }, FlagDbType.system31, IsolationLevel.ReadCommitted);

            return b;
        }
    }
}
