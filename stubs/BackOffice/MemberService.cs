// 替身：会员系统（membersysurl：/MemberService/*、/WXMemberCard/SendTpMsg）。
// 会员来自 members 表（替身自带 Data/members.json）：{baseinfo, password, je {je_qm 余额, je_qm_zs
// 赠送余额}, jf {jf_qm 积分}, hycredit {je_ed 挂账额度, je_qm 已挂账}}。充值、消费、积分、挂账都改
// 会员并记一笔 member_flows（按单据 id_bill，退款时按原单冲回）。规则、参数来自 member_parm、
// member_cz_rules、member_jf_sp 表。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    public static class MemberService
    {
        public static void Map(Routes r)
        {
            r.Add("/MemberService/BaseQuery", q => Found(q, m => Reply.Done(Public(m))));
            r.Add("/MemberService/Add", Add);
            r.Add("/MemberService/Edit", q => Found(q, m =>
            {
                foreach (string f in new[] { "membercard", "phone", "name", "id_hyfl", "birthday", "flag_nl", "flag_sex", "id_shop_create" })
                {
                    if (q[f] != null)
                    {
                        m["baseinfo"][f] = q[f];
                    }
                }
                Level((JObject)m["baseinfo"]);
                m["baseinfo"]["nlast"] = Store.NextNlast();
                return Saved(m, "会员信息已修改");
            }, q["id"]));
            r.Add("/MemberService/CheckHY", q => Found(q, m => PwdOk(m, q["password"]) ? Reply.Done(Public(m)) : Reply.Fail("会员密码错误")));
            r.Add("/MemberService/ChangePwd", q => Found(q, m =>
            {
                if (!PwdOk(m, q["old_pwd"]))
                {
                    return Reply.Fail("原密码错误");
                }
                m["password"] = q["new_pwd"];
                return Saved(m, "密码已修改");
            }));
            r.Add("/MemberService/JeCz", q => Found(q, m =>
            {
                decimal je = q.Dec("je"), je_zs = q.Dec("je_zs");
                if (Num(m["je"], "je_qm") + je < 0 || Num(m["je"], "je_qm_zs") + je_zs < 0)
                {
                    return Reply.Fail("会员余额不足");
                }
                Change(m, q, "JeCz", je, je_zs, 0);
                return Done(m, JeResult(m, je + je_zs), "充值成功");
            }));
            r.Add("/MemberService/JeCL", q => Found(q, m => Consume(q, new List<JObject> { Card(q) }, 0, false, "JeCL", list => list[0])));
            r.Add("/MemberService/JeConsume", q => Found(q, m => Consume(q, new List<JObject> { Card(q) }, 0, q["flag_notcheck_hypwd"] != "1", "JeConsume", list => list[0])));
            r.Add("/MemberService/MoreCardsConsume", q => Consume(q, q.Rows("data"), 0, q["flag_notcheck_hypwd"] != "1", "MoreCardsConsume", list => new JArray(list)));
            r.Add("/MemberService/JeConsumeAndJfdx", q => Found(q, m =>
            {
                var cards = q.Rows("data");
                return Consume(q, cards.Count > 0 ? cards : new List<JObject> { Card(q) }, q.Dec("je_dx"), q["flag_notcheck_hypwd"] != "1", "JeConsumeAndJfdx",
                    list => new JObject { ["jf_qm"] = Num(m["jf"], "jf_qm"), ["BatchConsume"] = new JArray(list) });
            }));
            r.Add("/MemberService/Jfdx", q => Found(q, m => Consume(q, new List<JObject>(), q.Dec("je_dx"), q["flag_notcheck_hypwd"] != "1" && q["password"] != null, "Jfdx",
                list => new JObject { ["id_hy"] = Id(m), ["jf_qm"] = Num(m["jf"], "jf_qm"), ["je_dx"] = q.Dec("je_dx") })));
            r.Add("/MemberService/JeConsumeAndJfdx_Refund", q => Refund(q, true));
            r.Add("/MemberService/JfdxRefund", q => Refund(q, false));
            r.Add("/MemberService/JfdxQuery", q => Found(q, m => Reply.Done(JfdxQuery(m, q.Dec("je_ys")))));
            r.Add("/MemberService/JfQuery", q => Found(q, m => Reply.Done(m["jf"])));
            r.Add("/MemberService/Jftz", q => Found(q, m => Points(q, m, "Jftz")));
            r.Add("/MemberService/JfEdit", q => Found(q, m => Points(q, m, "JfEdit")));
            r.Add("/MemberService/JfConvertSpQuery", q => Found(q, m => Reply.Done(new JArray(Store.Rows("member_jf_sp").Where(s => Num(s, "jf") <= Num(m["jf"], "jf_qm"))))));
            r.Add("/MemberService/HyCreditConsume", q => Found(q, m =>
            {
                decimal owed = Num(m["hycredit"], "je_qm") + (q["op_type"] == "GZ" ? q.Dec("je") : -q.Dec("je"));
                if (q["op_type"] == "GZ" && q.Dec("je") > 0 && !PwdOk(m, q["password"]))
                {
                    return Reply.Fail("会员密码错误");
                }
                if (owed > Num(m["hycredit"], "je_ed"))
                {
                    return Reply.Fail("超出挂账额度" + Num(m["hycredit"], "je_ed").ToString("0.##"));
                }
                m["hycredit"] = m["hycredit"] ?? new JObject();
                m["hycredit"]["je_qm"] = Math.Max(0, owed);
                Flow(q, Id(m), "HyCreditConsume:" + q["op_type"], q.Dec("je"), 0, 0);
                return Done(m, m["hycredit"], "挂账已记下");
            }));
            r.Add("/MemberService/GetMemberCzRuleData", q => Reply.Done(new JArray(Store.Rows("member_cz_rules"))));
            r.Add("/MemberService/CZZSJeQuery", q =>
            {
                JObject rule = Store.Rows("member_cz_rules").Where(x => Num(x, "je") <= q.Dec("je")).OrderByDescending(x => Num(x, "je")).FirstOrDefault();
                return Reply.Done(new JObject { ["je"] = q.Dec("je"), ["je_zs"] = rule == null ? 0 : Num(rule, "je_zs") });
            });
            r.Add("/MemberService/GetParmByCode", q =>
            {
                string value = Parm(q["code"]);
                return value == null ? Reply.Fail("没有参数" + q["code"]) : Reply.Done(value);
            });
            r.Add("/WXMemberCard/SendTpMsg", q =>
            {
                Store.Add("wx_messages", new JObject { ["rq"] = Store.Now(), ["shopName"] = q["shopName"], ["json_param"] = q.Json("json_param") ?? q["json_param"] });
                return Reply.Done(null, "微信通知已发送");
            });
        }

        #region 会员
        private static string Id(JObject m)
        {
            return (string)m["baseinfo"]?["id"];
        }

        /// <summary>
        /// 按 id_hy（或给定的 id），没有时按手机号、卡号找会员
        /// </summary>
        private static Reply Found(Req q, Func<JObject, Reply> then, string id = null)
        {
            id = id ?? q["id_hy"];
            string phone = q["phone"];
            JObject m = Store.Rows("members").FirstOrDefault(x => !string.IsNullOrEmpty(id) ? Id(x) == id
                : !string.IsNullOrEmpty(phone) && ((string)x["baseinfo"]?["phone"] == phone || (string)x["baseinfo"]?["membercard"] == phone));
            return m == null ? Reply.Fail("会员不存在：" + (id ?? phone)) : then(m);
        }

        private static JObject Public(JObject m)
        {
            return new JObject(m.Properties().Where(p => p.Name != "password"));
        }

        private static Reply Saved(JObject m, string message)
        {
            Store.Save("members");
            return Reply.Done(Public(m), message);
        }

        private static Reply Done(JObject m, object data, string message)
        {
            Store.Save("members");
            return Reply.Done(data, message);
        }

        private static Reply Add(Req q)
        {
            if (Store.Rows("members").Any(x => (string)x["baseinfo"]?["phone"] == q["phone"] || (!string.IsNullOrEmpty(q["membercard"]) && (string)x["baseinfo"]?["membercard"] == q["membercard"])))
            {
                return Reply.Fail("手机号或卡号已是会员：" + q["phone"]);
            }
            string id = Store.NewId();
            JObject baseinfo = new JObject { ["id"] = id, ["id_shop"] = q["id_shop"], ["id_shop_create"] = q["id_shop"], ["flag_yhlx"] = 1, ["zk"] = 1, ["flag_jf"] = 1, ["flag_cz"] = 1,
                ["flag_delete"] = 0, ["flag_stop"] = 0, ["nlast"] = Store.NextNlast() };
            foreach (string f in new[] { "membercard", "phone", "name", "id_hyfl", "birthday", "flag_nl", "flag_sex", "rq_b", "rq_e", "credentialno" })
            {
                baseinfo[f] = q[f];
            }
            Level(baseinfo);
            Store.Add("members", new JObject
            {
                ["baseinfo"] = baseinfo,
                ["password"] = q["password"],
                ["je"] = new JObject { ["je_qm"] = q.Dec("je_qc"), ["je_qm_zs"] = 0m },
                ["jf"] = new JObject { ["jf_qm"] = q.Dec("jf_qc") },
                ["hycredit"] = new JObject { ["je_ed"] = 0m, ["je_qm"] = 0m }
            });
            return Reply.Done(id, "会员已开卡");
        }

        /// <summary>
        /// 会员等级的名称、优惠取自 tb_hyfl 里它的 id_hyfl
        /// </summary>
        private static void Level(JObject baseinfo)
        {
            JObject hyfl = Store.Find("tb_hyfl", "id", (string)baseinfo["id_hyfl"]);
            if (hyfl != null)
            {
                baseinfo["mc_hyfl"] = hyfl["mc"];
                baseinfo["zk"] = hyfl["zk"];
                baseinfo["flag_yhlx"] = hyfl["flag_yhlx"];
            }
        }

        /// <summary>
        /// 密码：会员没设密码时不查；明文、md5 都认
        /// </summary>
        private static bool PwdOk(JObject m, string pwd)
        {
            string stored = (string)m["password"] ?? "";
            pwd = pwd ?? "";
            return stored == "" || string.Equals(stored, pwd, StringComparison.OrdinalIgnoreCase)
                || string.Equals(stored, Md5(pwd), StringComparison.OrdinalIgnoreCase) || string.Equals(Md5(stored), pwd, StringComparison.OrdinalIgnoreCase);
        }

        private static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }

        private static decimal Num(JToken o, string field)
        {
            return (decimal?)o?[field] ?? 0;
        }

        private static string Parm(string code)
        {
            return (string)Store.Find("member_parm", "parmcode", code)?["parmvalue"];
        }

        private static decimal ParmNum(string code, decimal def)
        {
            return decimal.TryParse(Parm(code), out decimal d) && d > 0 ? d : def;
        }
        #endregion

        #region 余额、积分
        /// <summary>
        /// 单卡消费的卡：{id_hy, password, je}
        /// </summary>
        private static JObject Card(Req q)
        {
            return new JObject { ["id_hy"] = q["id_hy"], ["password"] = q["password"], ["je"] = q.Dec("je") };
        }

        private static JObject JeResult(JObject m, decimal je)
        {
            return new JObject { ["id_hy"] = Id(m), ["je"] = je, ["je_qm"] = Num(m["je"], "je_qm"), ["je_qm_zs"] = Num(m["je"], "je_qm_zs") };
        }

        /// <summary>
        /// 改余额、赠送余额、积分，记一笔流水
        /// </summary>
        private static void Change(JObject m, Req q, string kind, decimal je, decimal je_zs, decimal jf)
        {
            m["je"] = m["je"] ?? new JObject();
            m["jf"] = m["jf"] ?? new JObject();
            m["je"]["je_qm"] = Num(m["je"], "je_qm") + je;
            m["je"]["je_qm_zs"] = Num(m["je"], "je_qm_zs") + je_zs;
            m["jf"]["jf_qm"] = Num(m["jf"], "jf_qm") + jf;
            Flow(q, Id(m), kind, je, je_zs, jf);
        }

        private static void Flow(Req q, string id_hy, string kind, decimal je, decimal je_zs, decimal jf)
        {
            Store.Add("member_flows", new JObject
            {
                ["id"] = Store.NewId(),
                ["id_hy"] = id_hy,
                ["kind"] = kind,
                ["id_bill"] = q["id_bill"],
                ["id_bill_origin"] = q["id_bill_origin"],
                ["dh"] = q["dh"],
                ["bm_djlx"] = q["bm_djlx"],
                ["je"] = je,
                ["je_zs"] = je_zs,
                ["jf"] = jf,
                ["rq"] = Store.Now()
            });
        }

        /// <summary>
        /// 抵 je_dx 元要用的积分（member_parm：hy_jfdx_jf 积分抵 hy_jfdx_je 元）
        /// </summary>
        private static decimal JfFor(decimal je_dx)
        {
            return je_dx / ParmNum("hy_jfdx_je", 1) * ParmNum("hy_jfdx_jf", 100);
        }

        private static JObject JfdxQuery(JObject m, decimal je_ys)
        {
            decimal unit = ParmNum("hy_jfdx_je", 1);
            decimal min = ParmNum("hy_jfdx_min_xf", 0);
            decimal all = Math.Floor(Num(m["jf"], "jf_qm") / ParmNum("hy_jfdx_jf", 100)) * unit;
            decimal max = je_ys * ParmNum("hy_jfdx_bl", 1);
            return new JObject { ["hy_jfdx_je"] = unit, ["je_min_xf"] = min, ["je_dx"] = je_ys < min ? 0 : Math.Min(all, max) };
        }

        /// <summary>
        /// 储值卡扣款（先扣余额再扣赠送余额）和积分抵现（会员为 id_hy）：都够才扣
        /// </summary>
        private static Reply Consume(Req q, List<JObject> cards, decimal je_dx, bool checkPwd, string kind, Func<List<JObject>, JToken> result)
        {
            var members = new List<KeyValuePair<JObject, decimal>>();
            foreach (JObject card in cards)
            {
                JObject m = Store.Rows("members").FirstOrDefault(x => Id(x) == (string)card["id_hy"]);
                decimal je = Num(card, "je");
                if (m == null)
                {
                    return Reply.Fail("会员不存在：" + card["id_hy"]);
                }
                if (checkPwd && je > 0 && !PwdOk(m, (string)card["password"] ?? q["password"]))
                {
                    return Reply.Fail("会员密码错误");
                }
                if (je > Num(m["je"], "je_qm") + Num(m["je"], "je_qm_zs"))
                {
                    return Reply.Fail("会员" + m["baseinfo"]["name"] + "余额不足，余额" + (Num(m["je"], "je_qm") + Num(m["je"], "je_qm_zs")).ToString("0.##"));
                }
                members.Add(new KeyValuePair<JObject, decimal>(m, je));
            }
            JObject hy = null;
            decimal jf = JfFor(je_dx);
            if (je_dx > 0)
            {
                hy = Store.Rows("members").FirstOrDefault(x => Id(x) == q["id_hy"]);
                if (hy == null || jf > Num(hy["jf"], "jf_qm"))
                {
                    return Reply.Fail("会员积分不足，抵现" + je_dx.ToString("0.##") + "要" + jf.ToString("0.##") + "积分");
                }
                if (checkPwd && cards.Count == 0 && !PwdOk(hy, q["password"]))
                {
                    return Reply.Fail("会员密码错误");
                }
            }
            var list = new List<JObject>();
            foreach (var p in members)
            {
                decimal fromJe = p.Value < 0 ? p.Value : Math.Min(p.Value, Math.Max(0, Num(p.Key["je"], "je_qm")));
                Change(p.Key, q, kind, -fromJe, -(p.Value - fromJe), 0);
                list.Add(JeResult(p.Key, p.Value));
            }
            if (hy != null)
            {
                Change(hy, q, kind, 0, 0, -jf);
            }
            Store.Save("members");
            return Reply.Done(result(list), "消费成功");
        }

        /// <summary>
        /// 按原单（id_bill_origin）冲回：余额和积分（withJe）或只冲积分
        /// </summary>
        private static Reply Refund(Req q, bool withJe)
        {
            var flows = Store.Rows("member_flows").Where(f => (string)f["id_bill"] == q["id_bill_origin"] && !string.IsNullOrEmpty(q["id_bill_origin"])
                && (withJe || Num(f, "jf") != 0) && !((string)f["kind"]).EndsWith("_Refund") && !((string)f["kind"]).StartsWith("HyCredit")).ToList();
            if (flows.Count == 0)
            {
                return Reply.Fail("原单没有会员消费：" + q["id_bill_origin"]);
            }
            if (Store.Rows("member_flows").Any(f => (string)f["id_bill_origin"] == q["id_bill_origin"] && ((string)f["kind"]).EndsWith("_Refund")))
            {
                return Reply.Fail("原单已退过：" + q["id_bill_origin"]);
            }
            var list = new List<JObject>();
            JObject hy = null;
            foreach (var g in flows.GroupBy(f => (string)f["id_hy"]))
            {
                JObject m = Store.Rows("members").First(x => Id(x) == g.Key);
                decimal je = withJe ? -g.Sum(f => Num(f, "je")) : 0, je_zs = withJe ? -g.Sum(f => Num(f, "je_zs")) : 0;
                Change(m, q, (string)g.First()["kind"] + "_Refund", je, je_zs, -g.Sum(f => Num(f, "jf")));
                list.Add(JeResult(m, je + je_zs));
                hy = g.Key == q["id_hy"] || hy == null ? m : hy;
            }
            Store.Save("members");
            return Reply.Done(new JObject { ["jf_qm"] = Num(hy["jf"], "jf_qm"), ["BatchConsume"] = new JArray(list) }, "已退回");
        }

        private static Reply Points(Req q, JObject m, string kind)
        {
            decimal jf = q.Dec("jf");
            if (Num(m["jf"], "jf_qm") + jf < 0)
            {
                return Reply.Fail("会员积分不足");
            }
            Change(m, q, kind, 0, 0, jf);
            return Done(m, m["jf"], "积分已调整");
        }
        #endregion
    }
}
