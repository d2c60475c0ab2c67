// 替身：后台系统与账号服务（SSO 的 /SystemService/ShopRegister，业务接口的 /SystemService/*、
// /AccountService/*，在线打印模板 /PrintTplService/GetList）。门店注册、终端注册、终端有效性校验和美收付商户校验是产品的授权校验：
// 替身一律拒绝，像真后台拒绝没有购买服务的门店一样（终端注册回 Level Error：程序报"终端不可用"，
// 不清本地设置）。用户登录、改密码按 tb_user 表回答。
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class SystemService
    {
        private const string NotPaid = "门店未购买收银服务或服务已过期";

        public static void Map(Routes r)
        {
            r.Add("/SystemService/ShopRegister", q => Reply.Fail("门店验证失败：账号" + q["username"] + "的" + NotPaid + "，不能注册。"));
            r.Add("/SystemService/LszdRegister", q => Reply.Fail("终端注册失败：" + NotPaid + "，终端" + q["computer"] + "（" + q["mac"] + "）不能注册。", null, "Error"));
            r.Add("/SystemService/GetPosLszd", q => Reply.Fail("终端校验失败：" + NotPaid + "，终端" + q["mac"] + "不可用。"));
            r.Add("/SystemService/MsfMerchantCheck", q => Reply.Fail("商户校验失败：" + NotPaid + "。", "NotAllowUse"));
            //会员、券系统的地址就是替身自己
            r.Add("/SystemService/GetMemberSysInfo", q => Reply.Done(new { appid = "member_" + q["id_masteruser"], appkey = "member_" + q["id_shop"], url = Program.BaseUrl }));
            r.Add("/SystemService/GetCouponSysInfo", q => Reply.Done(new { appid = "coupon_" + q["id_masteruser"], appkey = "coupon_" + q["id_shop"], url = Program.BaseUrl }));
            r.Add("/SystemService/GetPosParm", q => Reply.Done(new JArray(Store.Rows("ts_parm_pos").Where(p => (long?)p["nlast"] > q.Long("nlast") && Store.SameShop(p, q)))));
            //在线打印模板（小票设置、厨打设置取）：tb_print_template 里 type 类的，给了 id 时只那一个
            r.Add("/PrintTplService/GetList", q => Reply.Done(new JArray(Store.Rows("tb_print_template").Where(t => (string)t["type"] == q["type"] && (string.IsNullOrEmpty(q["id"]) || (string)t["id"] == q["id"])))));
            r.Add("/AccountService/UserLogin", UserLogin);
            r.Add("/AccountService/ChangePwd", ChangePwd);
        }

        /// <summary>
        /// 登录：username + md5 密码（pwd）
        /// </summary>
        private static Reply UserLogin(Req q)
        {
            JObject user = Store.Rows("tb_user").FirstOrDefault(u => (string)u["username"] == q["username"] && Store.SameShop(u, q));
            if (user == null || !string.Equals((string)user["password"], q["pwd"], StringComparison.OrdinalIgnoreCase))
            {
                return Reply.Fail("账号或密码错误");
            }
            if ((int?)user["flag_state"] == 0)
            {
                return Reply.Fail("用户已停用");
            }
            return Reply.Done(user);
        }

        private static Reply ChangePwd(Req q)
        {
            JObject user = Store.Find("tb_user", "id", q["id_user"]);
            if (user == null)
            {
                return Reply.Fail("用户不存在");
            }
            if (!string.Equals((string)user["password"], q["old_pwd"], StringComparison.OrdinalIgnoreCase))
            {
                return Reply.Fail("原密码错误");
            }
            user["password"] = q["new_pwd"];
            Store.Save("tb_user");
            return Reply.Done(null, "密码修改成功");
        }
    }
}
