/*
 * Recomputes each line's amount fields from sl, dj and zk. It then applies a per-line rounding-off
 * chosen by the local setting "spzdml", storing the removed part in je_yh. An optional line whose
 * xh matches an item first overwrites that item's sl, dj and zk. PricePromoteNotHy calls Refresh
 * after every change to dj or zk.
 */
using Model;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    public class RefreshFormula : BaseBLL
    {
        public void Refresh(ref List<Model.Line> list, Model.Line line = null)
        {
            if (list == null)
            {
                return;
            }
            foreach (Model.Line item in list)
            {
                // Only the item whose xh equals that of the passed line takes over its sl, dj and
                // zk.
                if (item.xh == line?.xh)
                {
                    item.sl = line.sl;
                    item.dj = line.dj;
                    item.zk = line.zk;
                }
                item.je = (item.dj * item.sl).Digit(je_digit);
                // The discounted unit price is rounded to dj_digit before being multiplied by sl,
                // so je_zk can differ from je times zk.
                item.je_zk = ((item.dj * item.zk).Digit(dj_digit) * item.sl).Digit(je_digit);
                // The first pass still uses the je_yh left from any earlier refresh; the second
                // pass replaces it.
                item.je_yh_total = (item.je - item.je_zk + item.je_yh + item.je_yh_cx + item.je_yh_cx_zsz).Digit(je_digit);
                item.je_ys = (item.je_zk - item.je_yh - item.je_yh_cx - item.je_yh_cx_zsz).Digit(je_digit);
            }
            foreach (Model.Line item in list)
            {
                // je_ys is rebuilt without je_yh, so the rounding-off starts from the amount
                // before any earlier round-off and does not pile up across repeated refreshes.
                item.je_ys = item.je_zk - item.je_yh_cx - item.je_yh_cx_zsz;
                decimal je_z;
                je_z = 0;
                decimal je_ml;
                je_ml = 0;
                // Only je_ml is used afterwards; je_z is discarded.
                MoLing(item.je_ys, ref je_z, ref je_ml);
                item.je_yh = je_ml;
                item.je_ys = (item.je_zk - item.je_yh - item.je_yh_cx - item.je_yh_cx_zsz).Digit(je_digit);
                item.je_yh_total = (item.je - item.je_zk + item.je_yh + item.je_yh_cx + item.je_yh_cx_zsz).Digit(je_digit);
            }
        }

        /// <summary>
        /// 计算单品应收金额和免零金额
        /// </summary>
        /// <param name="je">未免零的金额</param>
        /// <param name="je_z">正确金额</param>
        /// <param name="je_ml">免零金额</param>
        /// <returns></returns>
        private static bool MoLing(decimal je, ref decimal je_z, ref decimal je_ml, string mode = null)
        {
            //格式化金额，按零取整
            var mlms = new Ts_LocalBLL().Get().Where(a => a.bm == "spzdml").FirstOrDefault()?.value;
            // The setting is read again for every line. Case "0", and any missing or unlisted
            // value, means no rounding-off.
            switch (mlms)
            {
                case "0":
                    je_z = je;
                    je_ml = 0;
                    break;
                case "1":
                    je_z = je.Digit(1, false);
                    je_ml = je - je_z;
                    break;
                case "2":
                    je_z = je.Digit(0, false);
                    je_ml = je - je_z;
                    break;
                case "3":
                    je_z = je.Digit(1);
                    je_ml = je - je_z;
                    break;
                case "4":
                    je_z = je.Digit(0);
                    je_ml = je - je_z;
                    break;
                case "5":
                    // For example, if je.Digit(1, false) yields 12.3 for a je of 12.37, the
                    // remainder of 0.07 reaches 0.05, so je_z becomes 12.35 and je_ml becomes
                    // 0.02.
                    if (je - je.Digit(1, false) >= 0.05M)
                    {
                        je_z = je.Digit(1, false) + 0.05M;
                    }
                    else
                    {
                        je_z = je.Digit(1, false);
                    }
                    je_ml = je - je_z;
                    break;
                case "6":
                    // This works like case "5" at whole units: a remainder of 0.5 or more keeps
                    // the half unit.
                    if (je - je.Digit(0, false) >= 0.5M)
                    {
                        je_z = je.Digit(0, false) + 0.5M;
                    }
                    else
                    {
                        je_z = je.Digit(0, false);
                    }
                    je_ml = je - je_z;
                    break;
                default:
                    je_z = je;
                    je_ml = 0;
                    break;
            }
            // Always returns true, and Refresh ignores the result.
            return true;
        }

    }
}
