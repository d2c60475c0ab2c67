/*
 * Sends retail requests to a remote service: adding records, adding refunds, fetching one entry's
 * details and running named stored procedures remotely. Each method builds a string dictionary
 * from its arguments and the inherited id_user, id_masteruser and id_shop values. It then posts
 * the dictionary with WebPost and encryption enabled, and copies the service's state, message and
 * data into a BaseResult. The stored-procedure calls pack the procedure name and a comma-joined
 * parameter string into one JSON value sent as json_param.
 */
using Model;
using System;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    /// <summary>
    /// 零售交电
    /// </summary>
    public class Td_Ls_Jc_2BLL : BaseBLL
    {
        /// <summary>
        /// 添加零售交电
        /// </summary>
        public BaseResult Add(string id_hy, string shopspList)
        {
            // The initial true is replaced below by the service state, so the returned flag
            // reflects only the service's answer.
            var result = new BaseResult() { Success = true };
            // The signed-in user id fills both id_create and id_jbr, and rq is the current local
            // time in 24-hour format.
            Dictionary<string, string> paramDict = new Dictionary<string, string>() {
                    { "id_create", id_user },
                    { "id_hy", id_hy  },
                    { "id_jbr", id_user  },
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    { "shopspList", shopspList }
                };
            var res = WebPost<ServiceResult>(ApiUrl.AddLsjc, paramDict, true, isEncryptParamDict: true);
            result.Success = res.State == ServiceState.Done;
            // The service message is appended whether or not the call succeeded, so callers can
            // show it in either case.
            result.Message.Add(res.Message);
            result.Data = res.Data;
            return result;
        }

        /// <summary>
        /// 存储过程查询
        /// </summary>
        public BaseResult ProcedureQuery(string id_hy)
        {
            var result = new BaseResult() { Success = true };

            string proname = "p_query_bill_detail";
            // The parameter string is the fixed code LS070, the shop id, a start time exactly two
            // years before the call, and the current time, joined by commas in that order.
            string strParams = "LS070," + id_shop + "," + DateTime.Now.AddYears(-2).ToString("yyyy-MM-dd HH:mm:ss") + "," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The procedure name and its parameter string travel together as one serialized JSON
            // object rather than as separate dictionary entries.
            string json_param = JsonConvert.SerializeObject(new { proname = proname, param_list = strParams }, "");
            Dictionary<string, string> paramDict = new Dictionary<string, string>() {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "json_param", json_param }
                };
            // Uses the same endpoint as the other two stored-procedure methods; only the packed
            // json_param differs.
            var res = WebPost<ServiceResult>(ApiUrl.ProcedureQuery, paramDict, true, isEncryptParamDict: true);
            
            result.Success = res.State == ServiceState.Done;
            result.Message.Add(res.Message);
            result.Data = res.Data;
            return result;
        }

        #region DApp
        /// <summary>
        /// 订单详情
        /// </summary>
        public BaseResult GetLsjcZb(string id_hy)
        {
            // The lookup is scoped by the given id_hy together with the inherited master user and
            // shop ids.
            var result = new BaseResult() { Success = true };
            Dictionary<string, string> paramDict = new Dictionary<string, string>() {
                    { "id_hy", id_hy },
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop }
                };
            var res = WebPost<ServiceResult>(ApiUrl.GetLsjcZb, paramDict, true, isEncryptParamDict: true);
            result.Success = res.State == ServiceState.Done;
            result.Message.Add(res.Message);
            result.Data = res.Data;
            return result;
        }
        /// <summary>
        /// 添加退款
        /// </summary>
        public BaseResult AddLsqh(string id_hy, string shopspList)
        {
            // Sends the same parameter set as Add, including the current timestamp, and differs
            // only in the endpoint it posts to.
            var result = new BaseResult() { Success = true };
            Dictionary<string, string> paramDict = new Dictionary<string, string>() {
                    { "id_create", id_user },
                    { "id_hy", id_hy  },
                    { "id_jbr", id_user  },
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    { "shopspList", shopspList }
                };
            var res = WebPost<ServiceResult>(ApiUrl.AddLsqh, paramDict, true, isEncryptParamDict: true);
            result.Success = res.State == ServiceState.Done;
            result.Message.Add(res.Message);
            result.Data = res.Data;
            return result;
        }
        #endregion

        /// <summary>
        /// 存储过程查询
        /// </summary>
        public BaseResult ProcedureQuery(string proname, string bm_djlx, string date_b, string date_e)
        {
            var result = new BaseResult() { Success = true };

            // The caller supplies the bill type code and both date bounds as strings, which are
            // passed through unchanged. The shop id is always taken from the base class.
            string strParams = bm_djlx + "," + id_shop + "," + date_b + "," + date_e;
            string json_param = JsonConvert.SerializeObject(new { proname = proname, param_list = strParams }, "");
            Dictionary<string, string> paramDict = new Dictionary<string, string>() {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "json_param", json_param }
                };
            var res = WebPost<ServiceResult>(ApiUrl.ProcedureQuery, paramDict, true, isEncryptParamDict: true);

            result.Success = res.State == ServiceState.Done;
            result.Message.Add(res.Message);
            result.Data = res.Data;
            return result;
        }

        /// <summary>
        /// 存储过程查询--单据详情
        /// </summary>
        public BaseResult ProcedureQuery_Body(string proname, string bm_djlx, string id)
        {
            var result = new BaseResult() { Success = true };

            // The detail variant sends only the bill type code and the id in its parameter list,
            // with no shop or dates, though the shop id still goes in the dictionary.
            string strParams = bm_djlx + "," + id;
            string json_param = JsonConvert.SerializeObject(new { proname = proname, param_list = strParams }, "");
            Dictionary<string, string> paramDict = new Dictionary<string, string>() {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "json_param", json_param }
                };
            var res = WebPost<ServiceResult>(ApiUrl.ProcedureQuery, paramDict, true, isEncryptParamDict: true);

            // Unlike a thrown error, a failed service state comes back here as Success false, with
            // the service message attached.
            result.Success = res.State == ServiceState.Done;
            result.Message.Add(res.Message);
            result.Data = res.Data;
            return result;
        }

    }
}
