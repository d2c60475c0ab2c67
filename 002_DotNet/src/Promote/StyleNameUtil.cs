using System;
using Model;

namespace Promote
{
    public class StyleNameUtil
    {
        public static string GetStyleName(Tb_Promote promote)
        {
            // Combination-product promotions get no display text.
            if (promote.examine == "zhsp") { return ""; }
            // An empty field counts as 0, and null also converts to 0. Non-numeric text throws
            // FormatException. Values are rounded to two decimals.
            decimal condition_1 = Math.Round(Convert.ToDecimal((promote.condition_1 == "" ? "0" : promote.condition_1)), 2);
            decimal condition_2 = Math.Round(Convert.ToDecimal((promote.condition_2 == "" ? "0" : promote.condition_2)), 2);
            decimal condition_3 = Math.Round(Convert.ToDecimal((promote.condition_3 == "" ? "0" : promote.condition_3)), 2);

            decimal result_1 = Math.Round(Convert.ToDecimal((promote.result_1 == "" ? "0" : promote.result_1)), 2);
            decimal result_2 = Math.Round(Convert.ToDecimal((promote.result_2 == "" ? "0" : promote.result_2)), 2);
            decimal result_3 = Math.Round(Convert.ToDecimal((promote.result_3 == "" ? "0" : promote.result_3)), 2);
            decimal zp_count_1 = Math.Round(Convert.ToDecimal(promote.sl_largess_1), 2);
            decimal zp_count_2 = Math.Round(Convert.ToDecimal(promote.sl_largess_2), 2);
            decimal zp_count_3 = Math.Round(Convert.ToDecimal(promote.sl_largess_3), 2);
            // 促销单方式 + 审查方式
            // 结果 + 赠品
            // 满足
            //----------------------

            string resultInfo = string.Empty;
            string result_style = string.Empty;
            string result_style_2 = string.Empty;
            string result_style_3 = string.Empty;

            // "man" prefixes "满" and "mei" prefixes "每". Any other strategy gets no prefix.
            switch (promote.strategy)
            {
                case "man":
                    result_style = result_style_2 = result_style_3 = "满";
                    break;
                case "mei":
                    result_style = result_style_2 = result_style_3 = "每";
                    break;
            }
            switch (promote.examine)
            {
                case "sl":
                    // "0.##" drops trailing zeros, e.g. 2.00 gives "2" and 1.50 gives "1.5".
                    // Quantity conditions get the unit "件".
                    result_style = result_style + condition_1.ToString("0.##") + "件";
                    result_style_2 = result_style_2 + condition_2.ToString("0.##") + "件";
                    result_style_3 = result_style_3 + condition_3.ToString("0.##") + "件";
                    break;
                case "je":
                    // Amount conditions carry no unit, e.g. strategy man, condition_1 100 and yh
                    // result 20 give "满100减20".
                    result_style += condition_1.ToString("0.##");
                    result_style_2 += condition_2.ToString("0.##");
                    result_style_3 += condition_3.ToString("0.##");
                    break;
            }
            // 优惠方式
            switch (promote.preferential)
            {
                // yh
                case "yh":
                    if (result_1 == decimal.Zero) result_style = result_style + "";
                    else result_style = result_style + "减" + result_1.ToString("0.##");
                    if (result_2 == decimal.Zero) result_style_2 = result_style_2 + "";
                    else result_style_2 = result_style_2 + "减" + result_2.ToString("0.##");
                    if (result_3 == decimal.Zero) result_style = result_style + "";
                    else result_style_3 = result_style_3 + "减" + result_3.ToString("0.##");
                    break;
                case "zk":
                    if (result_1 == decimal.Zero) result_style = result_style + "";
                    else result_style = result_style + "打" + (result_1 * 10).ToString("0.##") + "折";
                    if (result_2 == decimal.Zero) result_style_2 = result_style_2 + "";
                    else result_style_2 = result_style_2 + "打" + (result_2 * 10).ToString("0.##") + "折";
                    if (result_3 == decimal.Zero) result_style = result_style + "";
                    else
                        result_style_3 = result_style_3 + "打" + (result_3 * 10).ToString("0.##") + "折";
                    break;
                case "jj":
                    if (result_1 == decimal.Zero) result_style = result_style + "";
                    else result_style = result_style + "加" + result_1.ToString("0.##") + "元";
                    if (result_2 == decimal.Zero) result_style_2 = result_style_2 + "";
                    else result_style_2 = result_style_2 + "加" + result_2.ToString("0.##") + "元";
                    if (result_3 == decimal.Zero) result_style = result_style + "";
                    else result_style_3 = result_style_3 + "加" + result_3.ToString("0.##") + "元";
                    break;
            }
            // 赠送
            if (zp_count_1 > decimal.Zero) { result_style = result_style + "送" + zp_count_1.ToString("0.##") + "件"; }
            // Gift counts are appended only when positive, e.g. 1 gives "送1件".
            if (zp_count_2 > decimal.Zero) { result_style_2 = result_style_2 + "送" + zp_count_2.ToString("0.##") + "件"; }
            if (zp_count_3 > decimal.Zero) { result_style_3 = result_style_3 + "送" + zp_count_3.ToString("0.##") + "件"; }

            // A tier appears only when its condition is above zero. Tiers 2 and 3 are always
            // preceded by ";", so leaving tier 1 out produces a leading ";".
            if (condition_1 > decimal.Zero) { resultInfo += result_style; }
            if (condition_2 > decimal.Zero) { resultInfo = resultInfo + ";" + result_style_2; }
            if (condition_3 > decimal.Zero) { resultInfo = resultInfo + ";" + result_style_3; }
            return resultInfo;
        }
    }
}
