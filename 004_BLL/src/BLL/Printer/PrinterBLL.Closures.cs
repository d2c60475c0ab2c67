/*
 * Small helper classes for PrinterBLL hold captured values in fields and expose predicate or print
 * callback methods built on them. LineScope.PrintLine handles a print-page event for one detail
 * line. It reaches the template through PageScope and TemplateScope, reads the order head and
 * system settings from the config scope's context, and draws one text box per template attribute.
 * cs.MatchesCategory decides whether a line's category falls under a print config. The other
 * classes filter payment and collection rows by pay id or pay type flag, and each reads its fields
 * unchecked, so callers must set them first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DAL;
using Model;
using Newtonsoft.Json;
using Utility;

namespace BLL
{
    /// <summary>
    /// 打印业务处理
    /// </summary>
    public partial class PrinterBLL : BaseBLL
    {
        private sealed partial class cs
        {
            internal bool MatchesCategory(Line t)
            {
                Ts_Print_Config config = item;
                // A config whose id_spfl is empty, null, "0", "'0'," or "''," applies to every
                // line. Otherwise the line matches when its own id_spfl is non-empty and occurs as
                // a substring of the config's list. For example, config "'12','15'," matches a
                // line with id_spfl "15". A line with an empty id_spfl matches only the catch-all
                // configs.
                return config.id_spfl == "''," || config.id_spfl == "0" || config.id_spfl == "'0'," || string.IsNullOrEmpty(config.id_spfl)
                    || !string.IsNullOrEmpty(config.id_spfl) && !string.IsNullOrEmpty(t.id_spfl) && config.id_spfl.Contains(t.id_spfl);
            }
        }

        /// <summary>
        /// Outermost of the scope chain LineScope → PageScope → TemplateScope → cs that PrintLine
        /// walks to reach the template, the full line list and the print context.
        /// </summary>
        private sealed class TemplateScope
        {
            public Ts_Print_Template template;
            /// <summary>
            /// Its Count is the denominator of the "ym" page counter.
            /// </summary>
            public List<Line> _linesPrintTemp;
            public cs configScope;
        }

        private sealed class PageScope
        {
            /// <summary>
            /// Current page number, printed as the numerator of the "ym" field.
            /// </summary>
            public int y;
            public TemplateScope templateScope;
        }

        private sealed class LineScope
        {
            public Line line;
            public PageScope pageScope;

            /// <summary>
            /// 按模板打印一行明细
            /// </summary>
            internal void PrintLine(object _o, PrintPageEventArgs _e)
            {
                List<TemplateAttribute> attributes = Utility.JsonConvert.DeserializeObject<List<TemplateAttribute>>(pageScope.templateScope.template?.Attribute);
                if (attributes == null)
                {
                    return;
                }
                var context = pageScope.templateScope.configScope.aic;
                var system = context.ahy.ahw;
                foreach (TemplateAttribute attribute in attributes)
                {
                    Graphics graphics = _e.Graphics;
                    graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    graphics.PixelOffsetMode = PixelOffsetMode.Half;
                    graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    StringFormat format = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };
                    string text = string.Empty;
                    // Parsed for every attribute but read only by the "tastes" case, which fills
                    // in any missing parts.
                    Tastes tastes = Utility.JsonConvert.DeserializeObject<Tastes>(line?.taste);
                    switch (attribute.Field)
                    {
                        case "custom_text":
                            text = attribute.Text;
                            break;
                        case "paihao":
                            // Takeout orders show "#", the platform's third-party serial, two
                            // spaces and the platform name instead of the store's own queue
                            // number.
                            if (system.IsTakeoutPlatform(context._head.bm_djlx_origin))
                            {
                                text = string.Concat("#", context.vm?.thirdSn, "  ", system.GetTakeoutName(context._head.bm_djlx_origin));
                                break;
                            }
                            text = context._head.paihao;
                            break;
                        case "flag_type":
                            // flag_type 1 gives 堂食 and 2 gives 外卖. Any other value, including 0,
                            // gives 打包.
                            text = context._head.flag_type == 1 ? "堂食" : context._head.flag_type == 2 ? "外卖" : "打包";
                            break;
                        case "dh":
                            if (system.IsTakeoutPlatform(context._head.bm_djlx_origin))
                            {
                                text = context.vm?.extOrderNo;
                                break;
                            }
                            // Non-takeout orders print the document number without its first four
                            // characters, so dh must be at least four characters long.
                            text = context._head.dh.Substring(4);
                            break;
                        case "rq":
                            text = context._head.rq;
                            break;
                        case "sl":
                            // Quantity is rounded to sl_digit places. Non-takeout orders add the
                            // unit, e.g. sl 2 with no gg gives "2/份", while takeout orders show
                            // the bare number.
                            text = DecimalExtension.Digit(line.sl, system.sl_digit).ToString();
                            if (!system.IsTakeoutPlatform(context._head.bm_djlx_origin))
                            {
                                text = string.Concat(text, "/", line.gg ?? "份");
                            }
                            break;
                        case "mc":
                            text = line.mc;
                            break;
                        case "tastes":
                            {
                                // The builder starts with one ";", which the Remove below strips.
                                // Each flavour (kw) adds ";text" and each add-on (jl) adds
                                // ";text*qty" with qty rounded to whole units. Each set-meal item
                                // adds "name*qty" plus ",tastes" when it has flavours, followed by
                                // ";". For example, no flavours and one item "Rice" with quantity
                                // 1 produce "Rice*1;".
                                StringBuilder builder = new StringBuilder();
                                builder.Append(";");
                                if (tastes == null)
                                {
                                    tastes = new Tastes();
                                    tastes.kw = new List<Taste>();
                                    tastes.jl = new List<Taste>();
                                }
                                if (tastes.kw == null)
                                {
                                    tastes.kw = new List<Taste>();
                                }
                                if (tastes.jl == null)
                                {
                                    tastes.jl = new List<Taste>();
                                }
                                foreach (Taste taste in tastes.kw)
                                {
                                    builder.Append(";");
                                    builder.Append(taste.text);
                                }
                                foreach (Taste taste in tastes.jl)
                                {
                                    builder.Append(";");
                                    builder.Append(taste.text);
                                    builder.Append("*");
                                    builder.Append(DecimalExtension.Digit(taste.sl, 0));
                                }
                                // A null taocan is replaced by "" before parsing. Only a non-null
                                // result adds set-meal parts.
                                List<MealItem> mealItems = Utility.JsonConvert.DeserializeObject<List<MealItem>>(line.taocan ?? "");
                                if (mealItems != null)
                                {
                                    foreach (MealItem mealItem in mealItems)
                                    {
                                        string mealTastes = string.Empty;
                                        if (mealItem.taste != null && mealItem.taste.kw != null)
                                        {
                                            mealTastes = string.Join(";", mealItem.taste.kw.Select(new Func<Taste, string>(PrinterBLL.ci.us.ack)).ToArray());
                                        }
                                        builder.Append(string.Format("{0}*{1}{2}{3};", mealItem.name, DecimalExtension.Digit(mealItem.sl, system.sl_digit), string.IsNullOrEmpty(mealTastes) ? "" : ",", mealTastes));
                                    }
                                }
                                // Always true here because of the leading ";", so exactly that
                                // first character is removed.
                                if (builder.Length > 0)
                                {
                                    builder.Remove(0, 1);
                                }
                                text = builder.ToString();
                                break;
                            }
                        case "mxbz":
                            text = line.bz;
                            break;
                        case "mc_jbr":
                            text = LogonModel.user?.name;
                            break;
                        case "je":
                            // Amount is quantity times unit price rounded to je_digit places, e.g.
                            // 2 × 12.5 gives 25.
                            text = DecimalExtension.Digit(line.sl * line.dj, system.je_digit).ToString();
                            break;
                        case "ym":
                            // Shown as "current/total", e.g. page 3 of 5 lines gives "3/5".
                            text = string.Format("{0}/{1}", pageScope.y, pageScope.templateScope._linesPrintTemp.Count);
                            break;
                        case "shopname":
                            text = system.shop.mc;
                            break;
                    }
                    using (SolidBrush brush = new SolidBrush(Color.Black))
                    {
                        // Font size is in pixels. The text is laid out and wrapped inside the
                        // attribute's rectangle, given in page coordinates.
                        graphics.DrawString(text,
                            new Font(new FontFamily(attribute.FontFamily), attribute.FontSize, attribute.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            brush,
                            new Rectangle(attribute.LocationX, attribute.LocationY, attribute.Width, attribute.Height),
                            format);
                    }
                }
                // Each page event prints exactly one line, so printing stops after this page and
                // each line needs its own print job or page call.
                _e.HasMorePages = false;
            }
        }

        private sealed class StoredCardSkFilter
        {
            public string czkid;

            /// <summary>
            /// Picks collection rows paid with the stored-card pay id held in czkid.
            /// </summary>
            internal bool IsStoredCard(Td_Pos_Sk t)
            {
                return t.id_pay == czkid;
            }
        }

        private sealed class SkPayMatch
        {
            public Td_Pos_Sk item;

            /// <summary>
            /// Finds the pay definition whose id equals the captured collection row's id_pay.
            /// </summary>
            internal bool Matches(Tb_Pay t)
            {
                return t.id == item.id_pay;
            }
        }

        private sealed class PayTypeFilter
        {
            /// <summary>
            /// Pay definitions that each IsPayTypeN predicate searches. It must be set before any
            /// predicate runs.
            /// </summary>
            public List<Tb_Pay> pays;
            /// <summary>
            /// Delegate slots that can hold the IsPayTypeN predicates, one per flag_type value.
            /// </summary>
            public Func<Td_Ls_Jb_2, bool> payType1Filter;
            public Func<Td_Ls_Jb_2, bool> payType2Filter;
            public Func<Td_Ls_Jb_2, bool> payType5Filter;
            public Func<Td_Ls_Jb_2, bool> payType4Filter;
            public Func<Td_Ls_Jb_2, bool> payType10Filter;
            public Func<Td_Ls_Jb_2, bool> payType99Filter;
            public Func<Td_Ls_Jb_2, bool> payType100Filter;
            public Func<Td_Ls_Jb_2, bool> payType101Filter;
            public Func<Td_Ls_Jb_2, bool> payType102Filter;
            public Func<Td_Ls_Jb_2, bool> payType103Filter;
            public Func<Td_Ls_Jb_2, bool> payType104Filter;

            internal bool IsPayType1(Td_Ls_Jb_2 t)
            {
                // Compares the row's pay id with the id of the first pay whose flag_type is 1. If
                // no such pay exists the target is null, so only rows with a null id_pay match.
                // The list is searched again for every row tested, and the other IsPayTypeN
                // methods follow the same rule for their flag_type.
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 1)?.id;
            }

            internal bool IsPayType2(Td_Ls_Jb_2 t)
            {
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 2)?.id;
            }

            internal bool IsPayType5(Td_Ls_Jb_2 t)
            {
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 5)?.id;
            }

            internal bool IsPayType4(Td_Ls_Jb_2 t)
            {
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 4)?.id;
            }

            internal bool IsPayType10(Td_Ls_Jb_2 t)
            {
                // Same rule for flag_type 10.
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 10)?.id;
            }

            internal bool IsPayType99(Td_Ls_Jb_2 t)
            {
                // Same rule for flag_type 99.
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 99)?.id;
            }

            internal bool IsPayType100(Td_Ls_Jb_2 t)
            {
                // Same rule for flag_type 100 and, in the next methods, 101 to 104.
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 100)?.id;
            }

            internal bool IsPayType101(Td_Ls_Jb_2 t)
            {
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 101)?.id;
            }

            internal bool IsPayType102(Td_Ls_Jb_2 t)
            {
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 102)?.id;
            }

            internal bool IsPayType103(Td_Ls_Jb_2 t)
            {
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 103)?.id;
            }

            internal bool IsPayType104(Td_Ls_Jb_2 t)
            {
                return t.id_pay == pays.FirstOrDefault(x => x.flag_type == 104)?.id;
            }
        }

        private sealed class JbPayMatch1
        {
            public Td_Ls_Jb_2 item;

            /// <summary>
            /// Finds the pay definition whose id equals the captured row's id_pay. JbPayMatch2 to
            /// JbPayMatch4 apply the same test to their own captured rows.
            /// </summary>
            internal bool Matches(Tb_Pay t)
            {
                return t.id == item.id_pay;
            }
        }

        private sealed class JbPayMatch2
        {
            public Td_Ls_Jb_2 item;

            internal bool Matches(Tb_Pay t)
            {
                return t.id == item.id_pay;
            }
        }

        private sealed class JbPayMatch3
        {
            public Td_Ls_Jb_2 item;

            internal bool Matches(Tb_Pay t)
            {
                return t.id == item.id_pay;
            }
        }

        private sealed class JbPayMatch4
        {
            public Td_Ls_Jb_2 item;

            internal bool Matches(Tb_Pay t)
            {
                return t.id == item.id_pay;
            }
        }

        private sealed class StoredCardSkFilter2
        {
            public string czkid;

            internal bool IsStoredCard(Td_Pos_Sk t)
            {
                // Same test as StoredCardSkFilter: a row matches when its id_pay equals czkid.
                return t.id_pay == czkid;
            }
        }

        private sealed class SkPayMatch2
        {
            public Td_Pos_Sk item;

            internal bool Matches(Tb_Pay t)
            {
                // Same test as SkPayMatch against its own captured collection row.
                return t.id == item.id_pay;
            }
        }
    }
}
