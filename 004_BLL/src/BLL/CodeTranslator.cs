/*
 * Guesses the payment channel from a scanned payment code using its length and first two digits.
 * The checks run in a fixed order and the first match wins. Anything unmatched, including null or
 * codes shorter than two characters, maps to PayType.JiFen. For example, an 18-digit code starting
 * "13" gives WeiXin, and a 19-digit code starting "62" gives DouYin.
 */
using Model.Enums;

namespace BLL
{
    /// <summary>
    /// 支付方式翻译
    /// </summary>
    public class CodeTranslator
    {
        /// <summary>
        /// 转成支付方式
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static PayType To(string code)
        {
            if (string.IsNullOrEmpty(code) || code.Length < 2)
            {
                return PayType.JiFen;
            }
            var firso = code.Substring(0, 2);
            if (code.Length == 18)
            {
                if (firso == "10" || firso == "11" || firso == "12" || firso == "13" || firso == "14" || firso == "15")
                {
                    return PayType.WeiXin;
                }
            }
            // Checked after the WeiXin rule; the two rules use different prefixes (25–30 here,
            // 10–15 above), so their order does not change the outcome.
            if (code.Length >= 16 && code.Length <= 24)
            {
                if (firso == "25" || firso == "26" || firso == "27" || firso == "28" || firso == "29" || firso == "30")
                {
                    return PayType.ZhiFuBao;
                }
            }
            if (code.Length == 18 && firso == "51")
            {
                return PayType.WeiXinBa;
            }
            if (code.Length == 19 && firso == "62")
            {
                return PayType.DouYin;
            }

            return PayType.JiFen;
        }
    }
}
