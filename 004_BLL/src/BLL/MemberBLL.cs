/*
 * Handles member lookup, editing, stored value, points and coupons for a shop by posting to a
 * remote member service and mirroring some results into local tables. Most methods build a
 * dictionary from shop, master and app identifiers inherited from BaseBLL plus values read from a
 * Hashtable, post it to an ApiUrl endpoint and return the BaseResult unchanged. Lookups go through
 * Search or GetList, which choose a local query by the keyword's shape; Search then hands single
 * hits to GetMemberByPhone, which asks the remote service first, falls back to local tables and
 * fills display labels. Points start in CalculationIntegral, which validates the member, lets
 * MultiIntegral choose the highest applicable multiplier from shop parameters, and passes it to
 * MemberJfrule. Add, Update and HyGz write their local rows only after the remote call reports
 * success.
 */
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Utility;
using System.Collections;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace BLL
{
    /// <summary>
    /// Every method reads shop and user context from BaseBLL members such as dbType, id_shop,
    /// id_shop_master, member_appid, busin_url and id_user, so that context must be set before any
    /// call. Each call creates new DAL objects from dbType rather than holding them in fields.
    /// </summary>
    public class MemberBLL : BaseBLL
    {
        /// <summary>
        /// 计算会员积分
        /// </summary>
        /// <param name="member"></param>
        /// <param name="lines"></param>
        /// <param name="jf_yd"></param>
        /// <returns></returns>
        public BaseResult CalculationIntegral(Member member, ref List<Line> lines, ref decimal jf_yd)
        {
            // The result starts as a success. Each early exit below flips Success and adds a
            // message the caller can show.
            BaseResult result = new BaseResult { Success = true };
            // Precondition: a member whose baseinfo has a non-empty id, plus at least one line.
            // Because of the ?. operator, a member with no baseinfo also fails here instead of
            // throwing.
            if(member == null || String.IsNullOrEmpty(member.baseinfo?.id) || lines == null || lines.Count <= 0)
            {
                result.Message.Add("参数不合法或无会员不积分");
                result.Success = false;
                return result;
            }
            // Only flag_jf equal to 1 earns points. Any other value, including 0, stops here
            // before any parameter or rule lookup.
            if (member.baseinfo.flag_jf != 1)
            {
                result.Message.Add("此会员不积分");
                result.Success = false;
                return result;
            }
            // The member class id selects which points rules MemberJfrule applies to this member.
            string hyflid = member.baseinfo.id_hyfl;
            // The multiplier starts at 1, so the rules run at the normal rate when no promotion
            // matches. MultiIntegral can only raise it.
            decimal hy_nbjf = 1;
            // MultiIntegral repeats the same checks. If it fails, its result is returned as-is and
            // Calculate never runs.
            result = MultiIntegral(member, lines, ref hy_nbjf);
            if(!result.Success)
            {
                return result;
            }
            // Calculate receives the class id, the final multiplier, and both lines and jf_yd by
            // reference. Whatever it writes to them reaches the caller of CalculationIntegral,
            // while this method's result stays a success.
            new MemberJfrule().Calculate(hyflid, hy_nbjf, ref lines, ref jf_yd);
            
            return result;
        }

        /// <summary>
        /// 计算会员多倍积分
        /// </summary>
        /// <param name="member"></param>
        /// <param name="lines"></param>
        /// <param name="hy_nbjf"></param>
        /// <returns></returns>
        private BaseResult MultiIntegral(Member member, List<Line> lines, ref decimal hy_nbjf)
        {
            // The multiplier is returned through hy_nbjf. Because the week, day and spending rules
            // each replace it only with a strictly larger value, the outcome is the largest
            // multiplier that applies. Example: birthday rule 2, matching weekday rule 3, matching
            // day rule 3 gives 3, and the day rule does not replace it because it is not strictly
            // greater.
            BaseResult result = new BaseResult { Success = true };
            if (member == null || String.IsNullOrEmpty(member.baseinfo?.id) || lines == null || lines.Count <= 0)
            {
                result.Success = false;
                result.Message.Add("参数不合法或无会员不积分");
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }
            if (member.baseinfo.flag_jf != 1)
            {
                result.Success = false;
                result.Message.Add("此会员不积分");
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }
            if (member.baseinfo.flag_jf != 1)
            {
                result.Success = false;
                result.Message.Add("此会员不积分，id_hy:" + member.baseinfo.id);
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }
            // The clock is read once, so every rule below judges the same instant.
            DateTime now = DateTime.Now;
            // The birthday rule is skipped when hysr is empty. hysr is compared with MMdd text, so
            // it is expected as four month-and-day digits such as 0315.
            if (!String.IsNullOrEmpty(member.baseinfo.hysr))
            {
                // TryParse leaves 0 when the parameter is missing or not numeric, so the > 1 test
                // turns the birthday rule off. A configured multiplier of exactly 1 is ignored as
                // well.
                decimal.TryParse(GetParamShopList("hy_jfsz_hysr_nbjf"), out decimal hysrnbjf);
                if (hysrnbjf > 1)
                {
                    // hy_jfsz_hysr_lx chooses the window: day, week or month. Any other value
                    // leaves the multiplier unchanged.
                    string hysr_lx = GetParamShopList("hy_jfsz_hysr_lx");
                    switch (hysr_lx)
                    {
                        case "day":
                            // flag_nl equal to 1 compares against DateTimeUtil.LunarMMdd of the
                            // date, which matches the lunar wording in the log. Other values
                            // compare against the plain MMdd text.
                            if (member.baseinfo.flag_nl == 1)
                            {
                                if (member.baseinfo.hysr == DateTimeUtil.LunarMMdd(now))
                                {
                                    // The birthday rule assigns the multiplier without comparing
                                    // because it runs first and the caller passes in 1.
                                    hy_nbjf = hysrnbjf;
                                    Log.Info($"会员农历生日当天{hy_nbjf}倍积分");
                                }
                            }
                            else
                            {
                                if (member.baseinfo.hysr == now.ToString("MMdd"))
                                {
                                    hy_nbjf = hysrnbjf;
                                    Log.Info($"会员公历生日当天{hy_nbjf}倍积分");
                                }
                            }
                            break;
                        case "week":
                            // Trace: on a Wednesday (DayOfWeek 3), days is -3 and weekStart is now
                            // minus 2, a Monday. On a Sunday, days is 0, so weekStart is now plus
                            // 1 and is then moved back 7 days to the Monday six days earlier. The
                            // window therefore always runs Monday through Sunday around today.
                            int days = -1 * (int)now.Date.DayOfWeek; //今天是星期日，要找本星期的话，就是本星期应该往前数0天（算起始）
                            DateTime weekStart = now.AddDays(days + 1); //获取本星期开始时间
                            if (days == 0)
                                weekStart = weekStart.AddDays(-7); //如果今天是这个周的开始时间，那么下面计算的weekEnd会是当前时间，而不是本周结束时间
                            DateTime weekEnd = weekStart.AddDays(6); //加上6天获取本周结束时间
                            // The birthday is compared as an integer: 0315 becomes 315 and lies in
                            // a week whose start and end, as MMdd integers, bracket it
                            // inclusively, for example 312 to 318.
                            int hysrweek = Convert.ToInt32(member.baseinfo.hysr);
                            if (member.baseinfo.flag_nl == 1)
                            {
                                // The lunar variant converts both ends of the week with LunarMMdd
                                // and applies the same inclusive range test.
                                if (Convert.ToInt32(DateTimeUtil.LunarMMdd(weekStart)) > hysrweek || Convert.ToInt32(DateTimeUtil.LunarMMdd(weekEnd)) < hysrweek)
                                    break;
                                hy_nbjf = hysrnbjf;
                                Log.Info($"会员农历生日星期{hy_nbjf}倍积分");
                            }
                            else
                            {
                                if (Convert.ToInt32(weekStart.ToString("MMdd")) > hysrweek || Convert.ToInt32(weekEnd.ToString("MMdd")) < hysrweek)
                                    break;
                                hy_nbjf = hysrnbjf;
                                Log.Info($"会员公历生日星期{hy_nbjf}倍积分");
                            }
                            break;
                        case "month":
                            // The first two characters of hysr give the birth month, for example
                            // 0315 gives 3.
                            int yf = Convert.ToInt32(member.baseinfo.hysr.Substring(0, 2));
                            if (member.baseinfo.flag_nl == 1)
                            {
                                // Both tests break unless the current lunar month equals yf, so
                                // together they act as an equality check.
                                if (Convert.ToInt32(DateTimeUtil.LunarMMdd(now).Substring(0, 2)) > yf)
                                    break;
                                if (Convert.ToInt32(DateTimeUtil.LunarMMdd(now).Substring(0, 2)) < yf)
                                    break;
                                hy_nbjf = hysrnbjf;
                                Log.Info($"会员农历生日月份{hy_nbjf}倍积分");
                            }
                            else
                            {
                                // This is the same equality test on the Gregorian month text.
                                if (Convert.ToInt32(now.ToString("MM")) > yf)
                                    break;
                                if (Convert.ToInt32(now.ToString("MM")) < yf)
                                    break;
                                hy_nbjf = hysrnbjf;
                                Log.Info($"会员公历生日月份{hy_nbjf}倍积分");
                            }
                            break;
                    }
                }
            }
            // The weekday rule needs a multiplier above 1 and strictly above the one chosen so
            // far, so a tie keeps the earlier rule.
            decimal.TryParse(GetParamShopList("hy_jfsz_week_nbjf"), out decimal weeknbjf);
            if (weeknbjf > 1 && weeknbjf > hy_nbjf)
            {
                // Maps the day so that Sunday gives "1", Monday "2" and so on up to Saturday "7".
                string week = ((int)now.DayOfWeek == 0) ? ("1") : ((int)now.DayOfWeek + 1).ToString();
                string week_val = GetParamShopList("hy_jfsz_week_val");
                // The configured list is checked with Contains, so a value such as 2,4,6 enables
                // Monday, Wednesday and Friday.
                if (week_val.Contains(week))
                {
                    hy_nbjf = weeknbjf;
                    Log.Info($"会员星期{hy_nbjf}倍积分");
                }
            }
            // The day-of-month rule uses the same strictly-greater gate as the weekday rule.
            decimal.TryParse(GetParamShopList("hy_jfsz_day_nbjf"), out decimal daynbjf);
            if (daynbjf > 1 && daynbjf > hy_nbjf)
            {
                string dayval = GetParamShopList("hy_jfsz_day_val");
                // The day is searched as ",day,", so the parameter needs a comma on both sides of
                // each day. Example: ",1,15," matches the 15th through ",15,", but "1,15" matches
                // neither day.
                if (dayval.Contains("," + now.Day + ","))
                {
                    hy_nbjf = daynbjf;
                    Log.Info($"会员日({dayval}){hy_nbjf}倍积分");
                }
            }
            // The spending-period rule applies only when its multiplier is above 1, the current
            // time lies within the inclusive date range, and the sale total reaches the threshold.
            decimal.TryParse(GetParamShopList("hy_jfsz_xs_nbjf"), out decimal xsnbjf);
            if (xsnbjf > 1)
            {
                string xqjb = GetParamShopList("hy_jfsz_xs_rq_b");
                string xqje = GetParamShopList("hy_jfsz_xs_rq_e");
                string xsje = GetParamShopList("hy_jfsz_xs_je");
                // The range and amount parameters go through Convert, so they must hold parseable
                // text whenever this multiplier is above 1.
                if (Convert.ToDateTime(xqjb) <= now && Convert.ToDateTime(xqje) >= now)
                {
                    // The rule sums je over all lines: lines of 30 and 25 reach a threshold of 50.
                    if (lines.Sum(t => t.je) >= Convert.ToDecimal(xsje))
                    {
                        // A qualifying sale with a lower multiplier than the one already chosen
                        // leaves the earlier multiplier in place.
                        if (xsnbjf > hy_nbjf)
                        {
                            hy_nbjf = xsnbjf;
                            Log.Info($"{xqjb}-{xqje}满消费金额{xsje}元{hy_nbjf}倍积分");
                        }

                    }
                }
            }
            // Once validation passes, the method returns success whether or not any rule matched.
            // The outcome travels only through hy_nbjf.
            return result;
        }
        private DateTime LunarCalendar(DateTime dt)
        {
            try
            {

                System.Globalization.ChineseLunisolarCalendar cc = new System.Globalization.ChineseLunisolarCalendar();
                int year = cc.GetYear(dt);
                int month = cc.GetMonth(dt);
                int day = cc.GetDayOfMonth(dt);
                int leapMonth = cc.GetLeapMonth(year);
                if (leapMonth > 0 && leapMonth <= month)
                {
                    month--;
                }
                return Convert.ToDateTime($"{year}-{month.ToString().PadLeft(2, '0')}-{day.ToString().PadLeft(2, '0')} {dt.ToLongTimeString()}");
            }
            catch (Exception)
            {
                return dt;
            }
        }
        /// <summary>
        /// 获取会员单条信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Baseinfo GetItem(string id)
        {
            // Reads only the local member table; no remote call is made.
            return new DAL.Tb_HyDAL(dbType).GetItem(id);
        }
        /// <summary>
        /// 搜索查询会员
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public BaseResult Search(string keyword)
        {
            // keyword must not be null, because Regex.IsMatch throws on null input.
            BaseResult result = new BaseResult { Success = true };
            List<Baseinfo> list = null;
            // The pattern only requires the keyword to end in CJK ideographs, so text such as A
            // followed by a Chinese name also takes the name branch.
            if (Regex.IsMatch(keyword, "[\\u4E00-\\u9FA5]+$"))
            {
                list = new DAL.Tb_HyDAL(dbType).GetForName(keyword);
            }
            else if (Regex.IsMatch(keyword, "^[0-9]*$") && keyword.Length == 4)
            {
                list = new DAL.Tb_HyDAL(dbType).GetForLast(keyword);
            }
            else
            {
                // Other keywords use Get. If the local table finds nothing, the keyword is retried
                // as a phone number through GetMemberByPhone, and that result is returned
                // directly.
                list = new DAL.Tb_HyDAL(dbType).Get(keyword);
                if(list == null || list.Count == 0)
                {
                    result = GetMemberByPhone(keyword, "");
                    return result;
                }
            }
            // This is reached from the name and four-digit branches, or when Get found at least
            // one member.
            if (list == null || list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查询到会员信息");
                return result;
            }
            // Several matches give a success with warning level and the raw Baseinfo list in Data.
            // Callers must check Level or the type of Data to tell this case apart from a single
            // member.
            if (list.Count > 1)
            {
                result.Success = true;
                result.Message.Add("查询到多个会员信息");
                result.Level = ErrorLevel.warning;
                result.Data = list;
                return result;
            }
            // A single hit is queried again by id through GetMemberByPhone, so the remote data and
            // display labels are filled in.
            result = GetMemberByPhone("", list.FirstOrDefault()?.id);
            return result;
        }
        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public List<Baseinfo> GetList(string keyword)
        {
            // zk1 is the discount threshold and mc_zk2 the scale used to build the discount label
            // below.
            int zk1 = 1;
            int mc_zk2 = 100;
            List<Baseinfo> list = new List<Baseinfo>();
            // A null or empty keyword lists every local member. This check comes before the regex
            // tests, which would throw on null.
            if (String.IsNullOrEmpty(keyword))
            {
                list = new DAL.Tb_HyDAL(dbType).GetList();
            }
            else if (Regex.IsMatch(keyword, "[\\u4E00-\\u9FA5]+$"))
            {
                list = new DAL.Tb_HyDAL(dbType).GetForName(keyword);
            }
            else if (keyword.Length == 4 && Regex.IsMatch(keyword, "^[0-9]*$"))
            {
                list = new DAL.Tb_HyDAL(dbType).GetForLast(keyword);
            }
            else
            {
                list = new DAL.Tb_HyDAL(dbType).Get(keyword);
            }
            // Fills the display-only fields mc_zk and mc_sex on each item.
            foreach (Baseinfo item in list)
            {
                // For a discount-type member with zk below 1, zk is multiplied by 100, passed
                // through Digit(3), every '0' character is removed from the text, and the
                // localized 折 is appended. For example, text of 80 becomes 8. A discount-type zk
                // of 1 or more falls through to the 无折扣 label.
                if (item.flag_yhlx == (int)FlagHylx.Discount && item.zk < zk1)
                {
                    item.mc_zk = (item.zk * mc_zk2).Digit(3).ToString().Replace("0", "") + LangUtil.GetLanguageText("折");
                }
                else if (item.flag_yhlx == (int)FlagHylx.memberPrice)
                {
                    item.mc_zk = LangUtil.GetLanguageText("会员价");
                }
                else if (item.flag_yhlx == (int)FlagHylx.memberPrice2)
                {
                    item.mc_zk = LangUtil.GetLanguageText("会员价2");
                }
                else if (item.flag_yhlx == (int)FlagHylx.memberPrice3)
                {
                    item.mc_zk = LangUtil.GetLanguageText("会员价3");
                }
                else
                {
                    item.mc_zk = LangUtil.GetLanguageText("无折扣");
                }
                // flag_sex equal to 1 gives 男; any other value gives 女.
                item.mc_sex = item.flag_sex == 1 ? LangUtil.GetLanguageText("男") : LangUtil.GetLanguageText("女");
            }
            // Unless parameter hy_listshop is "1", only members whose id_shop_create equals the
            // current shop's id are kept.
            if (new Ts_ParmBLL().Get("hy_listshop") != "1")
            {
                list.RemoveAll(a => a.id_shop_create != shop.id);
            }
            return list;
        }
        /// <summary>
        /// 根据手机号或会员机查询会员查询
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="id_hy"></param>
        /// <returns></returns>
        public BaseResult GetMemberByPhone(string phone, string id_hy)
        {
            int zk1 = 1;
            int mc_zk2 = 100;
            BaseResult result = new BaseResult { Success = true };
            // These identifiers are always sent. Phone and id_hy are added only when they are not
            // the empty string.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "APPID", member_appid },
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "id_shop_master", id_shop_master },
                { "version", VersionUtil.APIVERSION }
            };
            if (phone != "")
                param.Add("phone", phone);
            if (id_hy != "")
                param.Add("id_hy", id_hy);
            // The remote BaseQuery runs first. On success, result.Data holds JSON text that is
            // deserialized into a Member.
            result = MemberPost(ApiUrl.BaseQuery, param);
            Model.Member member = null;
            if (result.Success)
            {
                member = JsonConvert.DeserializeObject<Model.Member>(result.Data.ToString());
            }
            // Falls back to the local tables when the remote call fails or returns no baseinfo.
            if(member == null || member.baseinfo == null || !result.Success)
            {
                List<Baseinfo> list = new List<Baseinfo>();
                // Phone takes priority over id_hy. Get may return several members, but only
                // list[0] is used.
                if (phone != "")
                {
                    list = new DAL.Tb_HyDAL(dbType).Get(phone);
                }
                else if (id_hy != "")
                {
                    // When the id has no local record, the method ends with error level, replacing
                    // the first message with a lookup failure.
                    if (new DAL.Tb_HyDAL(dbType).GetItem(id_hy) == null)
                    {
                        result.Level = ErrorLevel.error;
                        result.Success = false;
                        result.Message.RemoveAt(0);
                        result.Message.Add("查询会员信息失败");
                        return result;
                    }
                    list.Add(new DAL.Tb_HyDAL(dbType).GetItem(id_hy));
                }
                if (list != null && list.Count > 0)
                {
                    // A local record whose rq_e parses to a time before now is rejected as
                    // expired. The remote path does not perform this check, and rq_e must be
                    // parseable text.
                    if (Convert.ToDateTime(list[0].rq_e) < DateTime.Now)
                    {
                        result.Level = ErrorLevel.error;
                        result.Success = false;
                        result.Message.RemoveAt(0);
                        result.Message.Add("会员已过期");
                        return result;
                    }
                    // A Member that deserialized without baseinfo is kept, and only its baseinfo
                    // is replaced by the local row.
                    if (member == null)
                    {
                        member = new Member();
                    }
                    member.baseinfo = list[0];
                }
            }
            // This is reached when neither source produced data, for example a phone that matches
            // no local member.
            if (member == null || member.baseinfo == null)
            {
                result.Success = false;
                result.Message.Add("未获取到相关会员信息");
                return result;
            }
            // The class name comes from the local Tb_Hyfl by id_hyfl. If the class is not found,
            // mc_hyfl is left null.
            Tb_Hyfl hyfl = new DAL.Tb_HyflDAL(dbType).GetItem(new { id = member.baseinfo.id_hyfl });
            member.baseinfo.mc_hyfl = hyfl?.mc;
            // Uses the same labeling rules as GetList, applied to the single member.
            if (member.baseinfo.flag_yhlx == (int)FlagHylx.Discount && member.baseinfo.zk < zk1)
            {
                member.baseinfo.mc_zk = (member.baseinfo.zk * mc_zk2).Digit(3).ToString().Replace("0", "") + LangUtil.GetLanguageText("折");
            }
            else if (member.baseinfo.flag_yhlx == (int)FlagHylx.memberPrice)
            {
                member.baseinfo.mc_zk = LangUtil.GetLanguageText("会员价");
            }
            else if (member.baseinfo.flag_yhlx == (int)FlagHylx.memberPrice2)
            {
                member.baseinfo.mc_zk = LangUtil.GetLanguageText("会员价2");
            }
            else if (member.baseinfo.flag_yhlx == (int)FlagHylx.memberPrice3)
            {
                member.baseinfo.mc_zk = LangUtil.GetLanguageText("会员价3");
            }
            else
            {
                member.baseinfo.mc_zk = LangUtil.GetLanguageText("无折扣");
            }
            member.baseinfo.mc_sex = member.baseinfo.flag_sex == 1 ? LangUtil.GetLanguageText("男") : LangUtil.GetLanguageText("女");


            // Data now holds the Member object rather than JSON text. Success is forced to true
            // even after a local fallback, while any messages from the remote call remain.
            result.Data = member;
            result.Success = true;
            return result;
        }
        /// <summary>
        /// 根据会员ID查询会员
        /// </summary>
        /// <param name="id_hy"></param>
        /// <returns></returns>
        public BaseResult GetMemberById(string id_hy)
        {
            // The id is always sent. Unlike GetMemberByPhone, this method has no expiry check and
            // fills no display labels.
            BaseResult result = new BaseResult { Success = true };
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "APPID", member_appid },
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "id_hy", id_hy },
                { "id_shop_master", id_shop_master },
                { "version", VersionUtil.APIVERSION }
            };
            result = MemberPost(ApiUrl.BaseQuery, param);
            if (result.Success)
            {
                Model.Member member = JsonConvert.DeserializeObject<Model.Member>(result.Data.ToString());
                result.Data = member;
            }
            else
            {
                // Local fallback. If the id is not found locally, the failed remote result is
                // returned unchanged; if it is found, Success is set but the remote messages stay.
                Baseinfo info = new DAL.Tb_HyDAL(dbType).GetItem(id_hy);
                if (info != null)
                {
                    Model.Member member = new Member();
                    member.baseinfo = info;
                    result.Data = member;
                    result.Success = true;
                }
            }
            return result;
        }
        /// <summary>
        /// 添加会员
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Add(Hashtable ht)
        {
            // Every Hashtable key read with ToString must be present, or the call throws
            // NullReferenceException before any request is sent. credentialno is always sent
            // empty.
            BaseResult result = new BaseResult { Success = true };
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "membercard", ht["membercard"].ToString() },
                { "phone", ht["phone"].ToString() },
                { "name", ht["name"].ToString() },
                { "id_hyfl", ht["id_hyfl"].ToString() },
                { "birthday", ht["birthday"].ToString() },
                { "flag_nl", ht["flag_nl"].ToString() },
                { "flag_sex", ht["flag_sex"].ToString() },
                { "password", ht["password"].ToString() },
                { "jf_qc", ht["jf_qc"].ToString() },
                { "je_qc", ht["je_qc"].ToString() },
                { "credentialno", "" },
                { "id_shop_master", id_shop_master },
                { "APPID", member_appid },
                { "push_url", busin_url },
                { "flag_type", "1" },
                { "rq_b", ht["rq_b"].ToString() },
                { "rq_e", ht["rq_e"].ToString() },
            };
            // The remote add happens first. The local row is written only on success, and its id
            // is taken from result.Data.
            result = MemberPost(ApiUrl.MemberAdd, param);
            if (result.Success)
            {
                // The local mirror starts nlast, flag_delete and flag_stop at 0. Unlike the
                // request, it also reads id_shop_create from the Hashtable. The flags are read
                // from keys spelled falg_jf and falg_cz, and Convert.ToByte of a missing (null)
                // entry gives 0.
                Tb_Hy info = new Tb_Hy
                {
                    id = result.Data.ToString(),
                    id_shop = id_shop,
                    membercard = ht["membercard"].ToString(),
                    phone = ht["phone"].ToString(),
                    name = ht["name"].ToString(),
                    id_hyfl = ht["id_hyfl"].ToString(),
                    flag_nl = Convert.ToByte(ht["flag_nl"]),
                    flag_sex = Convert.ToByte(ht["flag_sex"]),
                    birthday = Convert.ToDateTime(ht["birthday"].ToString()),
                    nlast = 0,
                    flag_delete = 0,
                    flag_stop = 0,
                    id_shop_create = ht["id_shop_create"].ToString(),
                    rq_b = ht["rq_b"].ToString(),
                    rq_e = ht["rq_e"].ToString(),
                    flag_jf = Convert.ToByte(ht["falg_jf"]),
                    flag_cz = Convert.ToByte(ht["falg_cz"])
                };
                new DAL.Tb_HyDAL(dbType).Add(info);
            }
            return result;
        }
        /// <summary>
        /// 编辑会员
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Update(Hashtable ht)
        {
            // Requires the same Hashtable keys as Add, plus id and id_shop_create.
            BaseResult result = new BaseResult() { Success = true };
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "membercard", ht["membercard"].ToString() },
                { "phone", ht["phone"].ToString() },
                { "name", ht["name"].ToString() },
                { "id_hyfl", ht["id_hyfl"].ToString() },
                { "birthday", ht["birthday"].ToString() },
                { "flag_nl", ht["flag_nl"].ToString() },
                { "flag_sex", ht["flag_sex"].ToString() },
                { "id_shop_master", id_shop_master },
                { "id", ht["id"].ToString() },
                { "id_user", id_user },
                { "APPID", member_appid },
                { "push_url", busin_url },
                { "flag_type", "1" }
            };
            // When hy_shopmodify is "1", editing reassigns the member to the current shop.
            // Otherwise the id_shop_create from the Hashtable is sent back.
            if (new Ts_ParmBLL().Get("hy_shopmodify") == "1")
            {
                param.Add("id_shop_create", id_shop);
            }
            else
            {
                param.Add("id_shop_create", ht["id_shop_create"].ToString());
            }
            // The remote edit happens first. The local update runs only on success and only when
            // the row already exists locally; this method never inserts one.
            result = MemberPost(ApiUrl.MemberEdit, param);
            if (result.Success)
            {
                Baseinfo base_info = new DAL.Tb_HyDAL(dbType).GetItem(ht["id"].ToString());
                // The member class is read again so that zk and flag_yhlx follow the newly chosen
                // class.
                Tb_Hyfl hyfl = new DAL.Tb_HyflDAL(dbType).GetItem(new { id = ht["id_hyfl"].ToString() });
                if (base_info != null)
                {
                    // Builds a Tb_Hy from the stored Baseinfo, then overwrites the edited fields.
                    Tb_Hy hy = EntityUtil.Mapper<Tb_Hy, Baseinfo>(base_info);
                    hy.name = ht["name"].ToString();
                    hy.membercard = ht["membercard"].ToString();
                    hy.phone = ht["phone"].ToString();
                    hy.id_hyfl = ht["id_hyfl"].ToString();
                    hy.birthday = Convert.ToDateTime(ht["birthday"]);
                    hy.flag_nl = Convert.ToByte(ht["flag_nl"]);
                    hy.flag_sex = Convert.ToByte(ht["flag_sex"]);
                    hy.nlast = 0;
                    hy.zk = hyfl?.zk;
                    // With no class found locally, zk becomes null and flag_yhlx falls back to 1.
                    hy.flag_yhlx = Convert.ToByte(hyfl?.flag_yhlx ?? 1);
                    // Like Add, these flags are read from the keys falg_jf and falg_cz.
                    hy.flag_jf = Convert.ToByte(ht["falg_jf"]);
                    hy.flag_cz = Convert.ToByte(ht["falg_cz"]);
                    new DAL.Tb_HyDAL(dbType).Update(hy);
                }
            }
            return result;
        }
        /// <summary>
        /// 会员积分调整
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult MemberJftz(Hashtable ht)
        {
            // The Hashtable must supply id_hy, jf and bz. The date is the current time, and dh
            // comes from BuildBillNumber.
            BaseResult result = new BaseResult();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_hy", ht["id_hy"].ToString() },
                { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "jf", ht["jf"].ToString() },
                { "bz", ht["bz"].ToString() },
                { "id_create", id_user },
                { "dh", BuildBillNumber },
                { "id_shop_master", id_shop_master },
                { "APPID", member_appid },
                { "push_url", busin_url },
                { "flag_type", "1" }
            };
            result = MemberPost(ApiUrl.MemberJftz, param);
            return result;
        }
        /// <summary>
        /// 获取中心储值支付方式
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Refund(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            // Takes the first local payment method with flag_type 1; if none exists, id_pay is
            // sent as null.
            Tb_Pay tb_pay = new DAL.Tb_PayDAL(dbType).GetList().Where(t => t.flag_type == 1).FirstOrDefault();
            // Posts to the same endpoint as MemberJeCz, but with flag_alloweditzsje fixed at "1",
            // flag_type "1" and id_pay chosen here rather than from the Hashtable.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_hy", ht["id_hy"].ToString() },
                { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "je", ht["je"].ToString() },
                { "je_zs", ht["je_zs"].ToString() },
                { "id_create", id_user },
                { "version", VersionUtil.APIVERSION },
                { "id_pay", tb_pay?.id },
                { "flag_alloweditzsje", "1" },
                { "dh", ht["dh"].ToString() },
                { "id_shop_master", id_shop_master },
                { "APPID", member_appid },
                { "push_url", busin_url },
                { "flag_type", "1" }
            };
            result = MemberPost(ApiUrl.MemberJeCz, param);
            return result;
        }
        /// <summary>
        /// 会员储值优惠规则查询
        /// </summary>
        /// <returns></returns>
        public BaseResult GetRechargeRule()
        {
            // Sends only the shop id and APPID.
            BaseResult result = new BaseResult();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "APPID", member_appid }
            };
            result = MemberPost(ApiUrl.GetMemberCzRuleData, param);
            return result;
        }
        /// <summary>
        /// 获取会员储值固定金额
        /// </summary>
        /// <returns></returns>
        public BaseResult GetParmByCode()
        {
            BaseResult result = new BaseResult();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "code", "hy_czje_select" },
                { "APPID", member_appid }
            };
            // The code is fixed to hy_czje_select, and true is passed as MemberPost's third
            // argument.
            result = MemberPost(ApiUrl.GetParmByCode, param, true);
            return result;
        }
        /// <summary>
        /// 会员储值赠送查询
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GivenQuery(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_hy", ht["id_hy"].ToString() },
                { "je", ht["je"].ToString() },
                { "id_shop_master", id_shop_master },
                { "APPID", member_appid },
                { "flag_type", "0" }
            };
            // Sends the amount je from the Hashtable with flag_type "0".
            result = MemberPost(ApiUrl.CZZSJeQuery, param);
            return result;
        }
        /// <summary>
        /// 会员储值
        /// </summary>
        public BaseResult MemberJeCz(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_hy", ht["id_hy"].ToString() },
                { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "je", ht["je"].ToString() },
                { "je_zs", ht["je_zs"].ToString() },
                { "id_create", id_user },
                { "version", VersionUtil.APIVERSION },
                { "id_pay", ht["id_pay"].ToString() },
                { "flag_alloweditzsje", ht["flag_alloweditzsje"].ToString() },
                { "dh", ht["dh"].ToString() },
                { "id_shop_master", id_shop_master },
                { "APPID", member_appid },
                { "push_url", busin_url },
                { "flag_type", "0" }
            };
            // Unlike Refund, id_pay and flag_alloweditzsje come from the Hashtable, and flag_type
            // is "0".
            result = MemberPost(ApiUrl.MemberJeCz, param);
            return result;
        }
        /// <summary>
        /// 会员密码修改
        /// </summary>
        /// <param name="id_hy"></param>
        /// <param name="new_pwd"></param>
        /// <param name="old_pwd"></param>
        /// <returns></returns>
        public BaseResult MemberChangePwd(string id_hy, string new_pwd, string old_pwd)
        {
            BaseResult result = new BaseResult();
            // Both passwords are hashed with EncryptUtil.Md5 before sending, so the request
            // carries only the hashes.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_hy", id_hy },
                { "new_pwd", EncryptUtil.Md5(new_pwd) },
                { "old_pwd", EncryptUtil.Md5(old_pwd) },
                { "APPID", member_appid },
                { "push_url", busin_url },
                { "flag_type", "0" }
            };
            result = MemberPost(ApiUrl.MemberChangePwd, param);
            return result;
        }
        /// <summary>
        /// 会员抽零
        /// </summary>
        /// <param name="id_hy"></param>
        /// <param name="id_bill_origin"></param>
        /// <param name="je"></param>
        /// <returns></returns>
        public BaseResult JeCL(string id_hy, string id_bill_origin, decimal je)
        {
            BaseResult result = new BaseResult();
            // bm_djlx_origin is the text of the enum member's name, because enum ToString returns
            // the name. je is formatted with decimal.ToString under the current culture.
            Dictionary<string, string> param = new Dictionary<string, string>
            {

                { "APPID", member_appid },
                { "bm_djlx_origin", FlagDjlx.hy_ye.ToString() },
                { "flag_type", "1" },
                { "id_bill_origin", id_bill_origin },
                { "id_create", id_user },
                { "id_hy", id_hy },
                { "id_shop", id_shop },
                { "id_shop_master", id_shop_master },
                { "je", je.ToString() },
                { "name_shop", mc_shop },
                { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }

            };
            result = MemberPost(ApiUrl.JeCL, param);
            return result;
        }
        /// <summary>
        /// Returns 0 when the shop parameter is missing or not an integer.
        /// </summary>
        public int GetParamShop(string parmcode)
        {
            int.TryParse(GetParamShopList(parmcode), out int val);
            return val;
        }
        /// <summary>
        /// Same conversion as GetParamShop, but reads from GetParamList.
        /// </summary>
        public int GetParam(string parmcode)
        {
            int.TryParse(GetParamList(parmcode), out int val);
            return val;
        }
        /// <summary>
        /// 会员储值选择券赠送
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult MemberJeCzZS(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            // Uses WebPost instead of MemberPost and adds no APPID or shop identifiers; every
            // value comes from the Hashtable.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                {"id_coupon",ht["id_coupon"].ToString() },
                {"ids_hyfl",ht["ids_hyfl"].ToString() },
                {"sendcount",ht["sendcount"].ToString() },
                {"use_shop",ht["use_shop"].ToString() },
                {"select_type",ht["select_type"].ToString() },

            };
            result = WebPost(ApiUrl.NotAutomaticSendCoupon, param);
            return result;
        }
        /// <summary>
        /// 余额消费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult HyGz(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "APPID", member_appid },
                { "id_shop", id_shop },
                { "id_hy", ht["id_hy"].ToString() },
                { "id_bill", ht["id_bill"].ToString() },
                { "bm_djlx", ht["bm_djlx"].ToString() },
                { "je", ht["je"].ToString() },
                { "dh", ht["dh"].ToString() },
                { "rq", ht["rq"].ToString() },
                { "bz", ht["bz"].ToString() },
                { "id_create", id_user },
                { "id_pay", ht["id_pay"].ToString() },
                { "op_type", ht["op_type"].ToString() },
                { "id_masteruser", id_masteruser },
                { "id_shop_master", id_shop_master },
                { "push_url", busin_url },
                { "flag_type", ht["flag_type"].ToString() },
                { "password", ht["password"].ToString() }
            };
            // The remote consume call happens first. The local flow row is recorded only on
            // success.
            result = MemberPost(ApiUrl.HyCreditConsume, param);
            if (result.Success)
            {
                // The local row fixes flag_pay_type at 1 and bz at blank regardless of the
                // Hashtable's bz. It sets rq_create equal to rq and takes id_lsjb from BaseBLL.
                Tz_Hy_Gzflow flow = new Tz_Hy_Gzflow
                {
                    rq = ht["rq"].ToString(),
                    id_shop = id_shop,
                    id_lsjb = id_lsjb,
                    id_pay = ht["id_pay"].ToString(),
                    flag_pay_type = 1,
                    id_hy = ht["id_hy"].ToString(),
                    je = Convert.ToDecimal(ht["je"]),
                    bz = "",
                    id_create = id_user,
                    rq_create = ht["rq"].ToString(),
                    op_type = ht["op_type"].ToString()
                };
                GzAdd(flow);
            }
            return result;
        }
        /// <summary>
        /// 余额消费记录添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int GzAdd(Tz_Hy_Gzflow model)
        {
            // Returns whatever the DAL Add reports.
            return new DAL.Tz_Hy_GzflowDAL(dbType).Add(model);
        }
        /// <summary>
        /// 会员领券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GiveCouponByHy(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            // Uses coupon_appid and CouponPost, a different service from the member calls above.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "APPID", coupon_appid },
                { "coupon_id", ht["coupon_id"].ToString() },
                { "user_list", ht["user_list"].ToString() },
                { "member", ht["member"].ToString() },
                { "member_name", ht["member_name"].ToString() },
                { "count", ht["count"].ToString() },
                { "member_phone", ht["member_phone"].ToString() }
            };
            result = CouponPost(ApiUrl.GiveCouponByHy, param);
            return result;
        }
        /// <summary>
        /// 积分兑现参数查询
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult JfdxQuery(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            // flag_type comes from shop.flag_type here, unlike the fixed values used by the
            // stored-value methods.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                {"APPID",member_appid },
                {"flag_type",shop.flag_type.ToString()},
                {"id_hy",ht["id_hy"].ToString()},
                {"id_shop",id_shop},
                {"id_shop_master",id_shop_master},
                {"je_ys",ht["je_ys"].ToString()}
            };
            result = MemberPost(ApiUrl.JfdxQuery, param);
            return result;
        }
        /// <summary>
        /// 会员积分查询
        /// </summary>
        /// <returns></returns>
        public BaseResult MemberJfQuery(string id_Hy)
        {
            BaseResult result = new BaseResult();
            // Sends the member id with the API version and the shop's flag_type.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                {"APPID",member_appid },
                {"flag_type",shop.flag_type.ToString() },
                {"id_hy",id_Hy },
                {"id_shop",id_shop },
                {"id_shop_master",id_shop_master },
                {"version",VersionUtil.APIVERSION }
            };
            result = MemberPost(ApiUrl.JfQuery, param);
            return result;
        }
        /// <summary>
        /// 积分兑换商品
        /// </summary>
        /// <returns></returns>
        public BaseResult JfConvertSpQuery(string id_hy)
        {
            BaseResult result = new BaseResult { Success = true };
            // The preset Success is replaced by the result of the post.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                {"APPID",member_appid },
                {"id_shop_master",id_shop_master },
                {"id_hy",id_hy},
                {"id_shop",id_shop },
                {"flag_type",shop.flag_type.ToString()}
            };
            result = MemberPost(ApiUrl.JfConvertSpQuery, param);
            return result;
        }
        /// <summary>
        /// 积分调整编辑
        /// </summary>
        /// <returns></returns>
        public BaseResult JfEdit(Hashtable ht)
        {
            BaseResult result = new BaseResult { Success = true };
            // The Hashtable must supply bm_djlx, dh, id_bill, id_hy and jf. The date is the
            // current time.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "APPID", member_appid },
                { "bm_djlx", ht["bm_djlx"].ToString() },
                { "dh", ht["dh"].ToString() },
                { "flag_type", shop.flag_type.ToString() },
                { "id_bill", ht["id_bill"].ToString() },
                { "id_hy", ht["id_hy"].ToString() },
                { "id_shop_master", id_shop_master },
                { "id_shop", id_shop },
                { "jf", ht["jf"].ToString() },
                { "name_shop",  mc_shop},
                { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };
            result = MemberPost(ApiUrl.JfEdit, param);
            return result;
        }
        /// <summary>
        /// 积分兑现
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult MemberJfdx(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            // Sends the redeemed amount je_dx and the amount due je_ys. flag_notcheck_hypwd from
            // the Hashtable is passed on with the password.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                { "APPID",member_appid },
                { "bm_djlx",ht["bm_djlx"].ToString() },
                { "dh",ht["dh"].ToString() },
                { "flag_type",shop.flag_type.ToString() },
                { "id_bill",ht["id_bill"].ToString() },
                { "id_hy",ht["id_hy"].ToString() },
                { "id_shop",id_shop },
                { "id_shop_master",id_shop_master },
                { "je_dx",ht["je_dx"].ToString() },
                { "je_ys",ht["je_ys"].ToString() },
                { "name_shop",mc_shop },
                { "password",ht["password"].ToString() },
                { "rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "flag_notcheck_hypwd",ht["flag_notcheck_hypwd"].ToString() },
            };
            result = MemberPost(ApiUrl.Jfdx, param);
            return result;
        }
        /// <summary>
        /// 积分兑现撤销
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult JfdxRefund(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            // id_bill_origin links the reversal to the earlier bill. No amount is sent.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                {"APPID",member_appid },
                {"bm_djlx",ht["bm_djlx"].ToString() },
                {"dh",ht["dh"].ToString() },
                {"flag_type",shop.flag_type.ToString() },
                {"id_bill",ht["id_bill"].ToString() },
                {"id_hy",ht["id_hy"].ToString() },
                {"id_shop",id_shop },
                {"id_shop_master",id_shop_master },
                {"name_shop",mc_shop },
                {"flag_notcheck_hypwd",ht["flag_notcheck_hypwd"].ToString() },
                {"id_bill_origin",ht["id_bill_origin"].ToString() },
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
            };
            result = MemberPost(ApiUrl.JfdxRefund, param);
            return result;
        }
    }
}
