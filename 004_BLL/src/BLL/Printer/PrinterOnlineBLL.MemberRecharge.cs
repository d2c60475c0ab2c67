/*
 * Prints a member top-up receipt from a configured template. Print_OnlineHyCz loads the template
 * by id and stops early if the template is missing, is set to not print, or has no printer where
 * one is needed. It then derives the paper width, font sizes, copy count and delay between copies,
 * and loads the online layout: sections of rows, each row holding components. For every copy it
 * opens a printer, walks the layout, fills text components from the Hashtable and the current
 * operator, downloads image components, and calls Finish. Any exception is logged and returned as
 * a failed BaseResult. Two helpers format an item as its text, '*' and its quantity.
 */
#define TRACE
namespace BLL
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Linq;
   using System.Threading;
   using System.Web;
   using DAL;
   using Model;
   using Model.Other;
   using Utility;

    public partial class PrinterOnlineBLL : BaseBLL
    {
        #region 会员充值单
        /// <summary>
        /// 打印会员充值单
        /// </summary>
        /// <param name="ht">ht</param>
        /// <param name="templateId">打印模板Id</param>
        /// <param name="isTest">是否是测试打印</param>
        /// <returns>请求结果</returns>
        public BaseResult Print_OnlineHyCz(Hashtable ht, string templateId, bool isTest = true)
        {
            // The result starts as success and is only flipped by the early exits or the outer
            // catch, so a run that prints nothing can still report success.
            var br = new BaseResult { Success = true };

            try
            {
                // 票据名称
                string title = string.Empty;
                // 打印类型
                int printtype = 6;
                // Only template id "500" gets a receipt name; for any other id title stays empty,
                // so the error messages below omit the name.
                if(templateId == "500")
                {
                    title = "会员充值单";
                }
                //加载打印模板
                var dal = new Ts_Print_TemplateDAL(BaseBLL.dbType);
                var template = dal.Get(new { Id = templateId }).FirstOrDefault();
                if (template == null)
                {
                    br.Success = false;
                    br.Message.Add($"未找到{title}打印模板");
                    return br;
                }

                // Style "0" means do not print; "1" selects a driver-based printer further down,
                // and any other value selects the driverless printer.
                if (template.Style == "0")
                {
                    br.Success = false;
                    br.Message.Add("设置的打印方式为不打印");
                    return br;
                }

                // 打印标题
                string _title = "会员充值单";

                // Every key read here must be present: a missing key makes ToString throw, the
                // outer catch reports failure, and nothing is printed. Amounts that fail to parse
                // become 0 instead.
                var member = (ht["member"] as Model.Member); // 会员
                var dh = ht["dh"].ToString();   // 单号
                decimal.TryParse(ht["je_pre"].ToString(), out decimal je_pre);    // 充值前金额                
                decimal.TryParse(ht["je_cz"].ToString(), out decimal je_cz);      // 充值金额                
                decimal.TryParse(ht["je_zs"].ToString(), out decimal je_zs);      // 赠送金额                
                decimal.TryParse(ht["je_qm"].ToString(), out decimal je_qm);      // 充值后金额                
                var pay_type = ht["pay_type"].ToString();               // 支付方式

                // 根据操作员id获取操作员信息
                var user = new Tb_UserBLL().GetItem(new { Id = id_user });
                // 开单时间
                string kd_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                Log.Info(string.Format($"打印会员结账单-后台, 单号:{dh} "));
                // 判断是否有传开单标题
                if (ht.ContainsKey("title"))
                {
                    _title = ht["title"].ToString();
                }

                // 打印机名称
                var printName = template.PrintName;
                // A printer name is only required for the driver-based style; the driverless
                // printer is built from the paper width alone.
                if (string.IsNullOrEmpty(printName) && template.Style == "1")
                {
                    br.Success = false;
                    br.Message.Add($"{title}未设置打印机");
                    return br;
                }
                // Widths other than 58 and 76 are treated as 80, so the cast to PaperWidth always
                // gets one of these three values.
                int print_width = template.Size == 58 ? 58 : (template.Size == 76 ? 76 : 80);
                var clientSetting = JsonConvert.DeserializeObject<List<TemplateAttribute>>(template?.Attribute);
                // 票据字体大小
                int fontSize = 9;
                // Base font size grows with the paper: 9 for 58, 11 for 76 and 12 for 80.
                // Component font codes are added to this base further down.
                if (template.Size == 58)
                {
                    fontSize = 9;
                }
                else if (template.Size == 76)
                {
                    fontSize = 11;
                }
                else
                {
                    fontSize = 12;
                }

                // 字体最大值
                int maxFontSize = 20;
                // The narrow 58 paper caps the largest component fonts at 16 instead of 20.
                if (template.Size == 58)
                {
                    maxFontSize = 16;
                }

                // A copy count of 0 or one that fails to parse still prints one copy.
                int.TryParse(template?.Count.ToString(), out int printTime);
                if (printTime == 0)
                {
                    printTime = 1;
                }

                // The configured delay is in seconds and is converted to milliseconds for
                // Thread.Sleep; 2 becomes 2000. The delay is only applied between copies, never
                // before the first.
                int.TryParse(template?.Sleep.ToString(), out int sleepTime);
                if (sleepTime > 0)
                {
                    sleepTime = 1000 * sleepTime;
                }

                int.TryParse(template?.Blank.ToString(), out int blank);
                // The online layouts are queried for this template with print type 6; the one
                // actually used is chosen by id_online below.
                var templateList_temp = new Ts_Print_TemplateBLL().QueryJzdList(new { templateId, printtype });

                string id_online = template.id_online;
                // A caller-supplied _onlineId in the Hashtable overrides the layout id stored on
                // the template.
                if (ht.ContainsKey("_onlineId"))
                {
                    id_online = ht["_onlineId"]?.ToString();
                }
                // The layout is taken from the entry whose Id matches and whose flag_online is 1,
                // and deserialized from its Attribute JSON.
                var clientSettingOnline = JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(templateList_temp.FirstOrDefault(s => s.Id == id_online && s.flag_online == 1)?.Attribute);

                // 打印次数
                for (int i = 0; i < printTime; i++)
                {
                    // If the layout deserialized to null, the loop exits on its first pass, so
                    // nothing is printed while the result still reports success.
                    if (clientSettingOnline == null)
                    {
                        break;
                    }
                    if (i > 0)
                    {
                        Thread.Sleep(sleepTime);
                    }
                    IPrinter printer;
                    // A new printer is created for each copy, and Finish is called at the end of
                    // the same pass.
                    if (template.Style == "1")
                    {
                        printer = new PrinterFactory().GetPrinter(printName, (PaperWidth)print_width);
                    }
                    else
                    {
                        printer = new NoDriverPrint((PaperWidth)print_width);
                    }

                    foreach (var item in clientSettingOnline)
                    {
                        foreach (var item2 in item.rows)
                        {
                            // Blank counts of 24 or more are scaled down to rows and written back
                            // into the layout: 48 becomes 48/24+1 = 3. The loop below then emits
                            // blankNumber-1 empty rows, so 3 gives 2 rows, and 0 or 1 gives none.
                            if (item2.blankNumber >= 24)
                            {
                                item2.blankNumber = item2.blankNumber / 24 + 1;
                            }
                            for (int k = 1; k < item2.blankNumber; k++)
                            {
                                printer.NewRow();
                            }
                            foreach (var item3 in item2.components)
                            {
                                bool isRow = true;
                                int fs = fontSize;
                                // The style's font code is added to the base size. With 80 paper,
                                // code "2" gives 12+2 = 14. Code 4 jumps to the maximum (20, or 16
                                // on 58 paper) and 6 to maximum+2. A missing style counts as 1,
                                // and a non-numeric code throws and aborts the whole print via the
                                // outer catch.
                                int fontsize = int.Parse(item3.valueStyle?.fontSize ?? "1");
                                fs += fontsize;
                                if (fontsize == 4)
                                {
                                    fs = maxFontSize;
                                }
                                else if (fontsize == 6)
                                {
                                    fs = maxFontSize + 2;
                                }
                                StringAlignment sa = StringAlignment.Near;
                                // Empty or "left" aligns near and "center" centers. Any other
                                // value, including "right" and a null align or style, aligns far.
                                switch (item3.valueStyle?.align)
                                {
                                    case "":
                                    case "left":
                                        sa = StringAlignment.Near;
                                        break;
                                    case "center":
                                        sa = StringAlignment.Center;
                                        break;
                                    default:
                                        sa = StringAlignment.Far;
                                        break;
                                }
                                if (item3.type == "text")
                                {
                                    // A hidden component is skipped with continue, which also
                                    // skips the trailing NewRow, so it leaves no empty row.
                                    if (!item3.isShow)
                                    {
                                        continue;
                                    }
                                    string labelValue = string.Empty;
                                    // The component label picks the data source; labels not listed
                                    // print the component's own value text unchanged.
                                    switch (item3.label)
                                    {
                                        case "票据名称":
                                            labelValue = _title;
                                            break;
                                        case "店铺名称":
                                            labelValue = (Utility.LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc);
                                            break;
                                        case "开单时间":
                                            labelValue = ($"时间:{kd_time}");
                                            break;
                                        case "操作员名称":
                                            labelValue = ($"操作员:{user.name}");
                                            break;
                                        case "操作员编码":
                                            labelValue = ($"操作员编码:{user.bm}");
                                            break;
                                        case "单号":
                                            labelValue = ($"单号:{dh}");
                                            break;
                                        case "会员":
                                            // The component value decides which member field is
                                            // shown by testing whether it contains the name, phone
                                            // or card caption. Removing the caption changes the
                                            // length only when the caption is present.
                                            if(item3.value.Replace("会员姓名", "").Length != item3.value.Length)
                                            {
                                                labelValue = member?.baseinfo.name;
                                                // With masking on, the second character is starred:
                                                // a two-character name "AB" prints as "A*", and
                                                // "ABCD" prints as "A*CD". A one-character name
                                                // prints unmasked, and an empty name leaves the
                                                // switch with labelValue empty, so PrintText still
                                                // gets that empty value.
                                                if (item3.ischeck)
                                                {
                                                    if (string.IsNullOrEmpty(labelValue))
                                                    {
                                                        break;
                                                    }
                                                    else if (labelValue.Length == 2)
                                                    {
                                                        labelValue = ($"会员姓名:{labelValue.Substring(0, 1)}*");
                                                    }
                                                    else if (labelValue.Length > 2)
                                                    {
                                                        labelValue = ($"会员姓名:{labelValue.Substring(0, 1)}*{labelValue.Substring(2)}");
                                                    }
                                                    else
                                                    {
                                                        labelValue = ($"会员姓名:{labelValue}");
                                                    }
                                                }
                                                else
                                                {
                                                    labelValue = ($"会员姓名:{labelValue}");
                                                }
                                            }
                                            else if (item3.value.Replace("会员手机号", "").Length != item3.value.Length)
                                            {
                                                labelValue = member?.baseinfo.phone;
                                                // Masking applies only to 11-character phones,
                                                // keeping the first 3 and last 4: "13812345678"
                                                // becomes "138****5678".
                                                if (item3.ischeck)
                                                {
                                                    if (string.IsNullOrEmpty(labelValue) || labelValue.Length != 11)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        labelValue = ($"会员手机号:{labelValue.Substring(0, 3)}****{labelValue.Substring(7)}");
                                                    }
                                                }
                                                else
                                                {
                                                    labelValue = ($"会员手机号:{labelValue}");
                                                }
                                            }
                                            else if (item3.value.Replace("会员卡号", "").Length != item3.value.Length)
                                            {
                                                labelValue = member?.baseinfo.membercard;
                                                // With masking on, cards longer than 4 characters
                                                // have their last 4 replaced: "12345678" becomes
                                                // "1234****". Cards of 2 to 4 characters print in
                                                // full.
                                                if (item3.ischeck)
                                                {
                                                    if (string.IsNullOrEmpty(labelValue))
                                                    {
                                                        break;
                                                    }
                                                    if(labelValue.Length > 4)
                                                    {
                                                        labelValue = ($"会员卡号:{labelValue.Substring(0, labelValue.Length - 4)}****");
                                                    }
                                                    else if(labelValue.Length > 1 && labelValue.Length <= 4)
                                                    {
                                                        labelValue = ($"会员卡号:{labelValue}");
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    labelValue = ($"会员卡号:{labelValue}");
                                                }
                                            }
                                            break;
                                        case "充值前余额":
                                            {
                                                // When the component value equals the caption
                                                // itself, the component is a caption. It prints the
                                                // caption and sets isRow false so the next
                                                // component, usually the amount, is printed without
                                                // starting a new row. Otherwise the amount is
                                                // printed, formatted through Digit with je_digit.
                                                if (item3.value == "充值前余额")
                                                {
                                                    labelValue = item3.value;
                                                    isRow = false;
                                                }
                                                else
                                                    labelValue = je_pre.Digit(je_digit).ToString();
                                            }
                                            break;
                                        case "充值金额":
                                            {
                                                if (item3.value == "充值金额")
                                                {
                                                    labelValue = item3.value;
                                                    isRow = false;
                                                }
                                                else
                                                    labelValue = je_cz.Digit(je_digit).ToString();
                                            }
                                            break;
                                        case "赠送金额":
                                            {
                                                if (item3.value == "赠送金额")
                                                {
                                                    labelValue = item3.value;
                                                    isRow = false;
                                                }
                                                else
                                                    labelValue = je_zs.Digit(je_digit).ToString();
                                            }
                                            break;
                                        case "充值后余额":
                                            {
                                                if (item3.value == "充值后余额")
                                                {
                                                    labelValue = item3.value;
                                                    isRow = false;
                                                }
                                                else
                                                    labelValue = je_qm.Digit(je_digit).ToString();
                                            }
                                            break;
                                        case "付款方式":
                                            labelValue = pay_type;
                                            break;
                                        case "实收金额":
                                            // The amount received is printed from the top-up
                                            // amount je_cz; the bonus amount is not added.
                                            labelValue = je_cz.Digit(je_digit).ToString();
                                            break;
                                        default:
                                            labelValue = item3.value;
                                            break;
                                    }
                                    // The final argument is true only when the style's fontWeight
                                    // is "bold".
                                    printer.PrintText(labelValue, fs, sa, 1f, 0f, (item3.valueStyle?.fontWeight == "bold" ? 1 : 0) != 0);
                                }
                                if (item3.type == "img")
                                {
                                    if (!item3.isShow)
                                    {
                                        continue;
                                    }
                                    try
                                    {

                                        // Image alignment is resolved with the same rules as text
                                        // alignment above.
                                        switch (item3.valueStyle?.align)
                                        {
                                            case "":
                                            case "left":
                                                sa = StringAlignment.Near;
                                                break;
                                            case "center":
                                                sa = StringAlignment.Center;
                                                break;
                                            default:
                                                sa = StringAlignment.Far;
                                                break;
                                        }
                                        // The image is downloaded from the component's placeholder
                                        // URL. Any download or decode failure is swallowed by the
                                        // empty catch, so the receipt continues without the image.
                                        NewWebClient wc = new NewWebClient(3000);
                                        var img = Image.FromStream(wc.OpenRead(item3.placeholder));
                                        // The image always starts on a fresh row and is printed at
                                        // its own pixel width and height.
                                        printer.NewRow();
                                        int w = img.Width;
                                        int h = img.Height;
                                        printer.PrintImage(img, sa, w, h);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                // Each component normally ends its row. A caption component
                                // suppresses this once, and the flag is reset so the following
                                // component ends the row as usual.
                                if (isRow)
                                {
                                    printer.NewRow();
                                }
                                else
                                {
                                    isRow = true;
                                }
                            }

                            // A row marked with showLine is followed by a separator line and a new
                            // row.
                            if (item2.showLine)
                            {
                                printer.PrintLine(9);
                                printer.NewRow();
                            }
                        }
                    }
                    printer.Finish();
                }

                return br;
            }
            catch (Exception e)
            {
                // Any failure, such as a missing Hashtable key, a bad font code or a missing
                // operator, ends up here. It is logged and returned as a failed result with the
                // exception message, and copies not yet started are not printed.
                br.Success = false;
                br.Message.Add(e.Message);
                BaseBLL.Log.Error(e);
            }

            return br;
        }
        #endregion
        /// <summary>
        /// 套餐项目数量
        /// </summary>
        /// <param name="s"></param>
        private string ml(Taste s)
        {
            // Builds "text*quantity" with the quantity formatted through Digit with sl_digit; a
            // null item yields just "*".
            return s?.text + "*" + s?.sl.Digit(sl_digit);
        }
        /// <summary>
        /// 套餐明细
        /// </summary>
        /// <param name="s"></param>
        private string mm(Taste s)
        {
            // Same format as ml: the item's text, '*' and its quantity formatted with sl_digit,
            // and "*" alone for a null item.
            return s?.text + "*" + s?.sl.Digit(sl_digit);
        }
    }
}
