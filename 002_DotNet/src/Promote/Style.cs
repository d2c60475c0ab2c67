using System.Collections.Generic;
using System.Linq;
using Model;

namespace Promote
{
    /// <summary>
    /// 促销样式
    /// 查询出来的初始化数据
    /// </summary>
    public abstract class Style
    {
        /// <summary>
        /// 返回促销单 数据已读取
        /// </summary>
        /// <param name="id_masteruser">企业编码</param>
        /// <param name="flag_zsz">0 增删改 1商品增删改</param>
        /// <param name="id_object">线上线下</param>
        /// <param name="id_spfl">商品分类编码 缩短范围</param>
        /// <param name="sps">商品资料集合总数据>=实际数据</param>
        /// <param name="promotes">促销活动单集合总数据>=实际数据</param>
        /// <param name="DAL">数据适配器</param>
        /// <returns>返回促销单活动</returns>
        public abstract PromoteTheme GetPromoteTheme(
            string id_masteruser,
            int flag_zsz,
            string id_object,
            string id_spfl,
            List<PromoteSp> sps,
            List<Tb_Promote> promotes,
            BaseDAL DAL);

        /// <summary>
        /// 更新促销单明细表 和写入促销单和规则
        /// </summary>
        /// <param name="promotes"></param>
        protected PromoteTheme WritePromote(List<Tb_Promote> promotes)
        {
            string style_name = "促销";
            PromoteTheme promoteTheme = new PromoteTheme();

            // An empty list returns a theme whose in_rules and other fields are left unset.
            if (promotes.Count <= 0) return promoteTheme;

            Tb_Promote zhCxsl = new Tb_Promote();
            // Sorting is by yxj ascending, then sort_id descending. Only the first promote is
            // used, so the lowest yxj wins and ties go to the highest sort_id. All other rows are
            // ignored.
            zhCxsl = (from t in promotes
                      orderby t.yxj, t.sort_id descending
                      select t).FirstOrDefault();
            promoteTheme.dh = zhCxsl.id_bill;
            promoteTheme.rule_name = zhCxsl.rule_name;
            promoteTheme.id_object = zhCxsl.id_object;
            promoteTheme.style = zhCxsl.style; 			// 促销样式
            promoteTheme.style_name = style_name;       // 因为往云后台发生变更 今后全部走差额交易
            // 后加----------------
            promoteTheme.examine = zhCxsl.examine; 								// 售 买 审查方式
            promoteTheme.preferential = zhCxsl.preferential;				// 优惠方式
            promoteTheme.strategy = zhCxsl.strategy;								// 促销策略
            promoteTheme.zh_group = zhCxsl.zh_group;							// 分组 是否相互参与的依据
            promoteTheme.sl_billxl = zhCxsl.sl_billxl;							// 活动单限量

            // sg  1是   moling  1是
            promoteTheme.flag_moling = zhCxsl.flag_moling;
            promoteTheme.bm_djlx = zhCxsl.bm_djlx;                                // 单据类型

            promoteTheme.cx_label = zhCxsl.cx_label;                       // 促销标签
            promoteTheme.sl_all_xl = zhCxsl.sl_all_xl;                          // 所有 商品促销上限
            promoteTheme.sl_hy_xl = zhCxsl.sl_hy_xl;                            // 会员 促销上限

            List<PromoteRule> rules = new List<PromoteRule>();
            string is_condition = "0";
            string is_result = "0";
            string is_largess = "";
            decimal sl_largess;
            // There are at most three tiers, read from the condition_n, result_n and sl_largess_n
            // fields with n from 1 to 3.
            for (int i = 1; i <= 3; i++)
            {
                // These are reset on every pass so that a tier never inherits the previous tier's
                // values.
                is_condition = "0";
                is_result = "0";
                is_largess = "";
                switch (i)
                {
                    case 1:
                        is_condition = zhCxsl.condition_1;
                        is_result = zhCxsl.result_1;
                        sl_largess = zhCxsl.sl_largess_1;
                        break;
                    case 2:
                        is_condition = zhCxsl.condition_2;
                        is_result = zhCxsl.result_2;
                        sl_largess = zhCxsl.sl_largess_2;
                        break;
                    case 3:
                        is_condition = zhCxsl.condition_3;
                        is_result = zhCxsl.result_3;
                        sl_largess = zhCxsl.sl_largess_3;
                        break;
                    default:
                        // This branch is unreachable. It only gives sl_largess a definite value
                        // for the compiler.
                        sl_largess = decimal.Zero;
                        break;
                }
                // A tier with a positive gift quantity gets its own tag, e.g. sl_largess_2 = 1
                // gives "zs2". Zero or negative quantities leave it "".
                if (sl_largess > decimal.Zero)
                {
                    is_largess = "zs" + System.Convert.ToString(i);
                }

                // A tier is kept when either its condition or its result is non-empty, and the
                // missing side becomes "0". A tier that has only a gift quantity is dropped.
                if (!string.IsNullOrEmpty(is_condition)
                    || !string.IsNullOrEmpty(is_result))
                {
                    PromoteRule rule = new PromoteRule();
                    if (string.IsNullOrEmpty(is_condition))
                        is_condition = "0";
                    if (string.IsNullOrEmpty(is_result))
                        is_result = "0";
                    rule.is_condition = is_condition;       // 满足促销条件
                    rule.is_result = is_result;				// 满足优惠结果
                    rule.is_largess = is_largess;			// 满足赠送信息
                    rule.id_sl_largess = sl_largess;       // 满足赠数量
                    rule.ii_count = 0;						// 用于计算条件需要的次数 初始值 0
                    rules.Add(rule);
                }
            }
            promoteTheme.in_rules = rules;
            return promoteTheme;
        }

        /// <summary>
        /// 把满足促销的商品集合和单据促销单销售添加到总集合
        /// </summary>
        /// <param name="promoteTheme"></param>
        /// <param name="promoteSpList"></param>
        /// <param name="flag_zsz"></param>
        protected void AddPromoteObject(ref PromoteTheme promoteTheme, List<PromoteSp> promoteSpList, int flag_zsz)
        {
            // When flag_zsz is 0, the original price and amount are kept. Otherwise an existing
            // discount je_yh is taken off first.
            List<PromoteSps> spsList = new List<PromoteSps>();
            PromoteSps sps;
            foreach (var item in promoteSpList)
            {
                sps = new PromoteSps();
                sps.ii_xh = item.xh;
                sps.is_group = item.zh_group;
                sps.is_bm = item.id_sp;
                sps.is_mc = item.mc;
                sps.id_sl = item.sl;
                if (flag_zsz == 0)
                {
                    sps.id_dj = item.dj;
                    sps.id_je = item.je;
                }
                else if (item.je_yh == decimal.Zero)
                {
                    sps.id_je = item.je;
                    sps.id_dj = item.dj;
                }
                else
                {
                    // The net amount is spread back over the quantity, e.g. je 100, je_yh 20 and
                    // sl 4 give je 80 and dj 20. A quantity of 0 throws DivideByZeroException.
                    sps.id_je = item.je - item.je_yh;
                    sps.id_dj = sps.id_je / sps.id_sl;
                }
                sps.id_sl_cx_hyk = item.sl_cx_hyk;
                sps.id_sl_cx_gsjg = item.sl_cx_gsjg;
                spsList.Add(sps);
            }
            // 促销的对象可能有所有 也有具体的
            promoteTheme.in_promote_sps = spsList;
        }
    }
}
