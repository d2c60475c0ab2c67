/*
 * Keeps the local ts_parm_pos table in step with a remote service. Get reads a single value
 * through the inherited GetParamList, and list returns the rows from this DAL. GetPosParm sends
 * the local nlast version, then replaces each returned row locally. add writes values pushed from
 * elsewhere. Both write paths run inside the inherited Transaction and pair the private ExecuteSql
 * helper with conn.Insert.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// POS 系统参数
    /// </summary>
    public class Ts_Parm_PosBLL : BaseBLL
    {
        private readonly Ts_Parm_PosDAL DAL = new Ts_Parm_PosDAL(dbType);

        /// <summary>
        /// 获取设置项参数值（本地）
        /// </summary>
        /// <param name="parmcode"></param>
        /// <returns></returns>
        public string Get(string parmcode)
        {
            return GetParamList(parmcode);
        }
        public List<Ts_Parm_Pos> list()
        {
            return DAL.Get();
        }

        /// <summary>
        /// 获取最新的pos参数
        /// </summary>
        /// <returns></returns>
        public BaseResult GetPosParm()
        {
            BaseResult baseResult = new BaseResult();

            // GetNlast(null) supplies the local version number that goes out in the nlast header.
            long version = new Ts_Parm_PosDAL(dbType).GetNlast(null);

            var heads = new Dictionary<string, string>()
            {
                { "id_masteruser",id_masteruser },
                { "id_shop",id_shop },
                { "nlast",version.ToString() }
            };

            // A timeout argument of 3000 is passed. A null reply is treated as failure and adds no
            // message.
            ServiceResult sr = WebPost<ServiceResult>(ApiUrl.GetPosParm, heads, true, 3000);
            if (sr == null)
            {
                baseResult.Success = false;
                return baseResult;
            }

            // Success requires State Done. The service message and data are copied even when the
            // call fails.
            baseResult.Success = sr.State == Model.ServiceState.Done;
            baseResult.Message.Add(sr.Message);
            baseResult.Data = sr.Data;
            //数据
            if (baseResult.Success)
            {
                // Data is turned back into text and parsed as a list of Ts_Parm_Pos. Each row is
                // deleted by id and then reinserted, so an incoming row replaces the local one
                // wholesale. All rows are written in one Transaction call.
                List<Ts_Parm_Pos> data = JsonConvert.DeserializeObject<List<Ts_Parm_Pos>>(baseResult.Data.ToString());
                Transaction((conn, tran) =>
                {
                    foreach (var item in data)
                    {
                        ExecuteSql(conn, tran, "delete from ts_parm_pos where id=@id;", new Dictionary<string, object> { { "@id", item.id } });
                        conn.Insert(item, tran);
                    }

                });
            }

            return baseResult;
        }

        /// <summary>
        /// 小程序订单修改更新本地POS本地参数
        /// </summary>
        /// <param name="list"></param>
        public void add(List<Ts_Parm_Pos> list)
        {
            Transaction((conn, tran) =>
            {
                foreach (var item in list)
                {
                    // The update runs first. When it affects zero rows the item is inserted, so
                    // existing rows change only parmvalue while new ids are added whole.
                    if (ExecuteSql(conn, tran, "update  ts_parm_pos set parmvalue =@parmvalue where id=@id;", new Dictionary<string, object> { { "@parmvalue", item.parmvalue }, { "@id", item.id } }) == 0)
                        conn.Insert(item, tran);
                }

            });
        }

        /// <summary>
        /// Builds one command bound to the given transaction and adds each dictionary entry as a
        /// parameter, with null mapped to DBNull.Value. Returns the affected row count, which add
        /// relies on.
        /// </summary>
        private static int ExecuteSql(IDbConnection conn, IDbTransaction tran, string sql, Dictionary<string, object> parameters)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sql;
                foreach (var p in parameters)
                {
                    IDbDataParameter parameter = cmd.CreateParameter();
                    parameter.ParameterName = p.Key;
                    parameter.Value = p.Value ?? DBNull.Value;
                    cmd.Parameters.Add(parameter);
                }
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
