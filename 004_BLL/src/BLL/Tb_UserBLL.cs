/*
 * Reads store user records through Tb_UserDAL and changes the current user's password. The remote
 * service is asked first, and only after it reports Done is the local record updated with the same
 * MD5 hash.
 */
using System.Collections.Generic;
using Model;
using Model.Enums;
using Utility;

namespace BLL
{
    /// <summary>
    /// 门店用户业务逻辑
    /// </summary>
    public class Tb_UserBLL : BaseBLL
    {
        readonly DAL.Tb_UserDAL DAL = new DAL.Tb_UserDAL(dbType);

        /// <summary>
        /// 获取所有可用用户
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_User> GetAll()
        {
            return DAL.GetList();
        }

        /// <summary>
        /// 查询记录数
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            return DAL.GetCount();
        }

        /// <summary>
        /// 获取单条用户数据
        /// </summary>
        /// <returns></returns>
        public Model.Tb_User GetItem()
        {
            // Uses the inherited id_user, so it returns the logged-in user's row.
            return DAL.GetItem(new { id = id_user });
        }

        /// <summary>
        /// 获取单条用户数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Model.Tb_User GetItem(object param)
        {
            return DAL.GetItem(param);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="new_pwd"></param>
        /// <param name="old_pwd"></param>
        /// <returns></returns>
        public BaseResult UpdatePwd(string new_pwd, string old_pwd)
        {
            var result = new BaseResult();
            // Both passwords are MD5-hashed before sending, so the request carries only hashes.
            var req = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"id_user", id_user},
                {"new_pwd", EncryptUtil.Md5(new_pwd)},
                {"old_pwd", EncryptUtil.Md5(old_pwd)}
            };
            var response = DoPost(ApiUrl.ChangePwd, req);
            result.Success = response.State == ServiceState.Done;
            result.Data = response.Data;
            result.Message.Add(response.Message);
            result.Level = response.Level;
            // The local row is written only after remote success, so a rejected change leaves the
            // stored hash untouched; on success the service message is replaced by a fixed one.
            if (result.Success)
            {
                var user = DAL.GetItem(new { id = id_user });
                // Stores the same hash that was sent as new_pwd, keeping local and remote in step;
                // if no local row is found, user is null here.
                user.password = EncryptUtil.Md5(new_pwd);
                DAL.Update(user);
                result.Message.Clear();
                result.Message.Add("密码修改成功，下次登录时请使用新密码");
            }
            return result;
        }
    }
}
