/*
 * Posts a product list string, along with the shop, master user and user ids, to the AddSpTj
 * service with a timeout argument of 30000. The reply's state, message and data are copied into a
 * BaseResult.
 */
using Utility;
using System.Collections.Generic;

namespace BLL
{
    public class Td_Sp_TjBLL:BaseBLL
    {
        public Model.BaseResult Add(string shopspList)
        {
            Model.BaseResult baseResult = new Model.BaseResult() { Success = true };
            var heads = new Dictionary<string, string>()
            {
                { "id_shop",id_shop },
                { "id_masteruser",id_masteruser },
                { "id_user",id_user },
                { "shopspList",shopspList }
            };
            Model.ServiceResult sr = WebPost<Model.ServiceResult>(ApiUrl.AddSpTj, heads, true, 30000);
            baseResult.Success = sr.State == Model.ServiceState.Done;
            baseResult.Message.Add(sr.Message);
            baseResult.Data = sr.Data;

            return baseResult;
        }
    }
}
