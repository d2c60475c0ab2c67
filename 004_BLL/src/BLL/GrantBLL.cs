/*
 * Checks the current user's front-desk permissions against rows from Tb_Role_Pos_FunctionDAL. Each
 * permission row is matched by bm, which is the BmFunction value as decimal text. IsGrant(bm)
 * allows a function the user has no row for, and denies it only when the row's flag_use is 0.
 * IsGrant() only checks that the user has at least one row. IsGrantHeight checks another user id
 * and denies a function that has no row as well as one that is disabled.
 */
using DAL;
using System.Linq;

namespace BLL
{
    public class GrantBLL : BaseBLL
    {
        Tb_Role_Pos_FunctionDAL DAL = new Tb_Role_Pos_FunctionDAL(dbType);
        public Model.BaseResult IsGrant(Model.Enums.BmFunction bm_function) {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            // An empty permission table fails every check before any user is looked up.
            if (DAL.GetCount() <= 0)
            {
                result.Success = false; result.Message.Add("没有权限数据"); return result;
            }
            var list = DAL.GetListByIdUser(id_user);
            // A user with no rows at all is refused with Debug level here, while the login check
            // below uses Error level.
            if (list == null || list.Count == 0) { result.Level = Model.Enums.ErrorLevel.Debug; result.Message.Add("无权限登录前台"); result.Success = false; return result; }
            var entity = list.FirstOrDefault(t => t.bm == ((int)bm_function).ToString());
            if (entity == null)
            {
                result.Success = true;
                return result;
            }
            if (entity.flag_use == 0)
            {
                switch (bm_function)
                {
                    // These functions are denied with a visible message; every other denied
                    // function falls to the default branch, which sets level Comput and adds no
                    // message.
                    case Model.Enums.BmFunction.商品销售管理:
                    case Model.Enums.BmFunction.会员管理:
                    case Model.Enums.BmFunction.收银活动设置:
                    case Model.Enums.BmFunction.综合查询:
                    case Model.Enums.BmFunction.交班盘点:
                    case Model.Enums.BmFunction.退出:
                    case Model.Enums.BmFunction.价格调整:
                    case Model.Enums.BmFunction.集团管理:
                    case Model.Enums.BmFunction.营业员:
                    case Model.Enums.BmFunction.软件设置:
                        {
                            result.Success = false;
                            result.Message.Add("无权限操作此功能");
                            break;
                        }
                    default:
                        {
                            result.Level = Model.Enums.ErrorLevel.Comput;
                            result.Success = false;
                            break;
                        }
                }
                return result;
            }
            // On success the caller receives the matching permission row in Data.
            result.Data = entity;
            return result;
        }
        /// <summary>
        /// 登录时检测当前用户能否登录前台：用户没有任何前台权限时不允许（Level Error）
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult IsGrant()
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            if (DAL.GetCount() <= 0)
            {
                result.Success = false; result.Message.Add("没有权限数据"); return result;
            }
            var list = DAL.GetListByIdUser(id_user);
            if (list == null || list.Count == 0) { result.Level = Model.Enums.ErrorLevel.Error; result.Message.Add("无权限登录前台"); result.Success = false; return result; }
            return result;
        }
        /// <summary>
        /// 检测用户是否有权限
        /// </summary>
        /// <param name="bm_function"></param>
        /// <param name="id_user"></param>
        /// <returns></returns>
        public Model.BaseResult IsGrantHeight(Model.Enums.BmFunction bm_function, string id_user)
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            // Reads through GetListByIdUser1 with the given id instead of the logged-in user, and
            // does not check for an empty table first.
            var list = DAL.GetListByIdUser1(id_user);
            var entity = list.FirstOrDefault(t => t.bm == ((int)bm_function).ToString());
            // Stricter than IsGrant: a missing row also denies.
            if (entity == null || entity.flag_use == 0)
            {
                result.Success = false;
                result.Message.Add("此用户无权限操作此功能");
                return result;
            }
            result.Data = entity;
            return result;
        }
    }
}
