/*
 * Keeps table-occupancy state in step between the local database and the server. Get pulls state
 * rows newer than the local maximum nlast, writes them locally and returns every non-deleted local
 * row; IsCanOpen and IsCanClearTable decide from that refreshed list. Update pushes a change to
 * the server and then writes it locally, while UpdateServiceTable and UpdateLocalTable each do
 * only one side. UpdateTable rewrites je_dinner for many rows in one transaction.
 */
namespace BLL
{
    using DAL;
    using Model;
    using Model.Enums;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading;
    using Utility;

    public class Tb_Dinnertable_StateBLL : BaseBLL
    {
        private Tb_Dinnertable_StateDAL DAL = new Tb_Dinnertable_StateDAL(BaseBLL.dbType);
        /// <summary>
        /// This is a per-instance lock, so it serializes Get only among calls on the same object;
        /// separate instances can refresh concurrently.
        /// </summary>
        private object obj_lock = new object();

        public BaseResult Get()
        {
            Monitor.Enter(this.obj_lock);
            try
            {
                BaseResult result3 = new BaseResult
                {
                    Success = true
                };
                // The highest nlast stored locally is sent so the server can answer with newer
                // state rows only.
                long num = this.DAL.GetNlast(null);
                Dictionary<string, string> dictionary = new Dictionary<string, string> {
                    { 
                        "id_masteruser",
                        BaseBLL.id_masteruser
                    },
                    { 
                        "id_shop",
                        BaseBLL.id_shop
                    },
                    { 
                        "nlast",
                        num.ToString()
                    }
                };
                // The request line is built before the call but logged only when the server
                // returns rows, so empty polls do not reach the API log.
                string str = string.Format("请求开始 接口名:{0}：时间:{1}:nlast={2}\r", ApiUrl.QueryState, DateTime.Now, num);
                ServiceResult result = DoPost(ApiUrl.QueryState, dictionary);
                result3.Success = result.State == ServiceState.Done;
                result3.Data = result.Data;
                result3.Message.Add(result.Message);
                if (result3.Success && (result3.Data != null))
                {
                    List<Tb_Dinnertable_State> list = JsonConvert.DeserializeObject<List<Tb_Dinnertable_State>>(result3.Data.ToString());
                    if ((list != null) && list.Any<Tb_Dinnertable_State>())
                    {
                        ApiLog.Debug(str);
                        ApiLog.Debug("返回报文：" + JsonConvert.SerializeObject(result, "") + "\r");
                        // Each incoming row is passed to Delete before the whole list is
                        // batch-inserted, 500 rows per batch, all within one transaction.
                        this.DAL.ExecTransaction(delegate (IDbConnection conn, IDbTransaction tran) {
                            foreach (Tb_Dinnertable_State state in list)
                            {
                                conn.Delete<Tb_Dinnertable_State>(state, tran, null);
                            }
                            conn.BatchInsert<Tb_Dinnertable_State>(list, 500, tran, null);
                        }, IsolationLevel.ReadCommitted);
                    }
                }
                // Data is replaced by the local rows whatever the server answered, and Success is
                // forced true. A failed request therefore still yields the last known local state.
                result3.Data = (from t in this.DAL.GetList(null)
                    where t.flag_delete != 1
                    select t).ToList<Tb_Dinnertable_State>();
                result3.Success = true;
                return result3;
            }
            finally
            {
                Monitor.Exit(this.obj_lock);
            }
        }

        /// <summary>
        /// Returns false only when the refreshed state for dinnertable holds a non-empty id_bill
        /// that differs from id_bill. A table with no row, no bill, or the same bill returns true.
        /// </summary>
        public bool IsCanClearTable(string id_bill, string dinnertable)
        {
            bool flag = true;
            BaseResult result = this.Get();
            if (result.Success)
            {
                List<Tb_Dinnertable_State> list = result.Data as List<Tb_Dinnertable_State>;
                if (list != null)
                {
                    // If several rows share the same dinnertable value, only the first is
                    // examined.
                    Tb_Dinnertable_State state = list.FirstOrDefault<Tb_Dinnertable_State>(s => s.dinnertable == dinnertable);
                    if (((state != null) && !string.IsNullOrEmpty(state.id_bill)) && (state.id_bill != id_bill))
                    {
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Refuses opening when the table's row carries any non-empty id_bill; with no row, or an
        /// empty bill, it returns true.
        /// </summary>
        public bool IsCanOpen(string id)
        {
            bool flag = true;
            BaseResult result = this.Get();
            if (result.Success)
            {
                List<Tb_Dinnertable_State> list = result.Data as List<Tb_Dinnertable_State>;
                if (list != null)
                {
                    Tb_Dinnertable_State state = list.FirstOrDefault<Tb_Dinnertable_State>(s => s.dinnertable == id);
                    if ((state != null) && !string.IsNullOrEmpty(state.id_bill))
                    {
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// A server failure is only logged. The value returned comes from UpdateLocalTable, so a
        /// failed post still reports success when the local write succeeds.
        /// </summary>
        public BaseResult Update(List<Tb_Dinnertable_State> list, FlagTableType type)
        {
            BaseResult result = new BaseResult {
                Success = true
            };
            string str = JsonConvert.SerializeObject(list, "");
            Dictionary<string, string> parameters = new Dictionary<string, string> {
                { 
                    "id_masteruser",
                    BaseBLL.id_masteruser
                },
                { 
                    "id_shop",
                    BaseBLL.id_shop
                },
                { 
                    "flag_type",
                    ((int) type).ToString()
                },
                { 
                    "json_param",
                    str
                }
            };
            ServiceResult result2 = DoPost(ApiUrl.UpdateState, parameters);
            if (result2 != null)
            {
                result.Success = result2.State == ServiceState.Done;
                result.Data = result2.Data;
                result.Message.Add(result2.Message);
            }
            else
            {
                result.Success = false;
            }
            if (!result.Success)
            {
                Log.Info("同步后台桌台数据失败");
            }
            result = this.UpdateLocalTable(list, type);
            return result;
        }

        /// <summary>
        /// Only the first list element is written. A null or empty list returns Success false
        /// without touching the database.
        /// </summary>
        public BaseResult UpdateLocalTable(List<Tb_Dinnertable_State> list, FlagTableType type)
        {
            BaseResult result = new BaseResult {
                Success = true
            };
            if ((list == null) || (list.Count == 0))
            {
                result.Success = false;
                return result;
            }
            Tb_Dinnertable_State local = this.DAL.GetItem(new { dinnertable = list.FirstOrDefault<Tb_Dinnertable_State>()?.dinnertable });
            Tb_Dinnertable_State state = list[0];
            // Null text fields of the incoming row are normalised to empty strings before it is
            // stored.
            state.dh_ls = (state.dh_ls == null) ? "" : state.dh_ls;
            state.id_bill = (state.id_bill == null) ? "" : state.id_bill;
            state.id_create = (state.id_create == null) ? "" : state.id_create;
            state.id_edit = (state.id_edit == null) ? "" : state.id_edit;
            state.maindinnertable = (state.maindinnertable == null) ? "" : state.maindinnertable;
            if (local != null)
            {
                // A stored row marked Busy with neither dh_ls nor id_bill is only logged; the
                // update still goes ahead.
                if ((local.flag_state == (int)FlagTableState.Busy) && (local.dh_ls == "") && (local.id_bill == ""))
                {
                    Log.Info("同步桌台失败,桌台id:" + local.id);
                }
                // An incoming nlast of 0 keeps the stored value: incoming 0 with stored 42 saves
                // 42, while incoming 50 saves 50.
                state.nlast = (state.nlast == 0L) ? local.nlast : state.nlast;
                if ((list != null) && (list.Count > 0))
                {
                    // The stored row's id overwrites the incoming one so the update targets the
                    // existing record.
                    state.id = local.id;
                    result.Success = this.DAL.Update(state);
                    return result;
                }
            }
            else
            {
                // New rows get a fresh GUID only when no id was supplied, and Success requires Add
                // to report exactly one row.
                state.id = string.IsNullOrEmpty(state.id) ? Guid.NewGuid().ToString() : state.id;
                result.Success = this.DAL.Add(state) == 1;
                return result;
            }
            result.Success = false;
            return result;
        }

        /// <summary>
        /// Posts to the server only, leaving the local table untouched.
        /// </summary>
        public BaseResult UpdateServiceTable(List<Tb_Dinnertable_State> list, FlagTableType type)
        {
            BaseResult result = new BaseResult {
                Success = true
            };
            string str = JsonConvert.SerializeObject(list, "");
            Dictionary<string, string> parameters = new Dictionary<string, string> {
                { 
                    "id_masteruser",
                    BaseBLL.id_masteruser
                },
                { 
                    "id_shop",
                    BaseBLL.id_shop
                },
                { 
                    "flag_type",
                    ((int) type).ToString()
                },
                { 
                    "json_param",
                    str
                }
            };
            ServiceResult result2 = DoPost(ApiUrl.UpdateState, parameters);
            result.Success = result2.State == ServiceState.Done;
            result.Data = result2.Data;
            result.Message.Add(result2.Message);
            return result;
        }

        public void UpdateTable(List<Tb_Dinnertable_State> tables)
        {
            this.DAL.ExecTransaction(delegate (IDbConnection conn, IDbTransaction tran) {
                foreach (Tb_Dinnertable_State state in tables)
                {
                    // Single quotes are doubled so the values can sit inside quoted SQL literals;
                    // a null id becomes an empty literal.
                    string je_dinner = Convert.ToString(state.je_dinner)?.Replace("'", "''");
                    string id = state.id?.Replace("'", "''");
                    string sql = $"Update Tb_Dinnertable_State set je_dinner ='{je_dinner}' WHERE ID ='{id}'";
                    conn.Execute(sql, tran, null);
                }
            }, IsolationLevel.ReadCommitted);
        }
    }
}
