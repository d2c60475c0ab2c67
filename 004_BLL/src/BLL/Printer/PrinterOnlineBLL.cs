/*
 * Turns one component of a receipt or label template into the text to print for a sale, and
 * reports whether that line should print at all. The caller passes the sale head, its item lines,
 * payment rows, the component, member data, a stored-value balance and an optional takeout order.
 * The method strips the "#{" and "}" wrapper from the component's placeholder and switches on the
 * key that remains. Most keys build "label：value", using the component's user_label or a built-in
 * default label, and member fields can be masked when ischeck is set. The isPrint out flag starts
 * true and is cleared for empty or zero values and for some payment keys, so the caller can skip
 * those lines.
 */
using DAL.Tt_Pos_SkDALTableAdapters;
using Model;
using Model.Other;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace BLL
{
    /// <summary>
    /// 在线打印Bll
    /// </summary>
    public partial class PrinterOnlineBLL : BaseBLL
    {


        /// <summary>
        /// 得到模板文本
        /// </summary>
        /// <param name="isPrint">是否打印</param>
        /// <param name="isTest">是否测试打印</param>
        /// <param name="printType">打印类型（1正式，2预览，3称重/二维码标签）</param>
        public string GetTemplateTextValue(Td_Pos_1 head, List<Line> lines, List<Td_Pos_Sk> _sks,Component component, Baseinfo member, decimal czkye, out bool isPrint, bool isTest = true, int printType = 1, Td_Ls_Dd_Wm wmModel = null)
        {
            // isPrint starts true and only specific branches clear it, so every key that no branch
            // clears prints, even when text ends up empty.
            isPrint = true;
            string text = string.Empty;
            // Test printing skips every lookup and returns the component's stored value unchanged,
            // with isPrint left true.
            if (isTest)
            {
                return component.value;
            }
            // Example: placeholder "#{shop_name}" yields key "shop_name". A null placeholder gives
            // a null key, which matches no case and falls to default.
            string key = component.placeholder?.Replace("#{", "").Replace("}", "");
            switch (key)
            {
                case "shop_name":
                    // Here user_label replaces the shop name itself rather than acting as a
                    // prefix, unless it is empty or still equals the default label text.
                    text = component.user_label == "" || component.user_label == "店铺名称" ? shop.mc : component.user_label;
                    break;
                case "shop_address":
                    text = shop.address;
                    break;
                case "paihao":
                    string paihaoStr = "牌号:";
                    // The prefix becomes the table-number wording when head.id_table resolves to a
                    // dinner-table record, and otherwise stays as the tag-number wording.
                    if (new Tb_DinnertableBLL().GetItem(new { guid = head?.id_table }) != null)
                    {
                        paihaoStr = "桌号:";
                    }
                    // With no paihao the prefix is dropped as well, so the result is an empty
                    // string rather than a bare label.
                    if (string.IsNullOrEmpty(head.paihao))
                    {
                        paihaoStr = "";
                    }
                    text = paihaoStr + head.paihao;
                    break;
                case "flag_type":
                    // flag_type 1 prints the dine-in text; every other value, including 2, prints
                    // the takeout text.
                    text = head.flag_type == 1 ? "堂食" : head.flag_type == 2 ? "外卖" : "外卖";
                    break;
                case "dinnerrs":
                    text = string.Format("{0}：{1}", component.user_label == "" ? "人数" : component.user_label, head.rs_table);
                    break;
                case "dh":
                    string dh = head.dh;
                    // Only the part after the first four characters of dh prints, e.g. "ABCD12345"
                    // prints "12345"; order numbers of four characters or fewer print whole.
                    if (dh.Length > 4) 
                    {
                        dh = dh.Substring(4);
                    }
                    text = (component.user_label == "" ? "订单号" : component.user_label) + ":" + dh;
                    break;
                case "mc_jbr":
                    // The cashier name comes from the logged-in user in LogonModel, not from the
                    // order head.
                    text = (component.user_label == "" ? "收银员" : component.user_label) + "：" + LogonModel.user?.name.ToString();
                    break;
                case "fwy":
                    // The server name is looked up in Tb_User by head.id_jbr; an empty id, or an
                    // id with no matching user, suppresses the line.
                    if (head.id_jbr != null && head.id_jbr != "")
                    {
                        Tb_User dModel = new Tb_UserBLL().GetItem(new { guid = head.id_jbr });
                        if (dModel != null)
                        {
                            text = (component.user_label == "" ? "服务员" : component.user_label) + "：" + (dModel?.name);
                        }
                        else
                        {
                            isPrint = false;
                        }

                    }
                    else
                    {
                        text = "";
                        isPrint = false;
                    }
                    break;
                case "rq":
                    text = (component.user_label == "" ? "时间" : component.user_label) + "：" + head.rq;
                    break;
                case "hy":
                    // The hy key serves several member fields. The name label is removed from
                    // component.value, and if that shortened the string the component is treated
                    // as the name field. Otherwise the phone label, then the card label, then the
                    // bare "会员" label are tried in turn. The bare label is tried last because it
                    // is contained in the others. Example: value "会员手机号" with an empty user_label
                    // contains no name label, so the phone branch runs.
                    string v = component.value.Replace(string.IsNullOrEmpty(component.user_label) ? "会员姓名" : component.user_label, "");
                    if (v.Length != component.value.Length)
                    {
                        text = member?.name;
                        if (string.IsNullOrEmpty(member?.name))
                        {
                            // A missing name only clears isPrint; the text is still built below.
                            isPrint = false;
                        }

                        // Without masking, label and raw value are joined; a missing name gives
                        // just "label:".
                        if (!component.ischeck)
                        {
                            text = (component.user_label == "" ? "会员姓名" : component.user_label) + ":" + text;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                // Masking example: a two-character name "AB" becomes "A*", and
                                // "ABCD" becomes "A*CD" because only the second character is
                                // hidden. One-character names print unmasked. When masking is on
                                // and the name is empty, text stays empty with no label.
                                if (text.Length == 2)
                                {
                                    text = (component.user_label == "" ? "会员姓名" : component.user_label) + ":" + (text.Substring(0, 1) + "*");
                                }
                                else if (text.Length > 2)
                                {
                                    text = (component.user_label == "" ? "会员姓名" : component.user_label) + ":" + (text.Substring(0, 1) + "*" + text.Substring(2));
                                }
                                else
                                {
                                    text = (component.user_label == "" ? "会员姓名" : component.user_label) + ":" + text;
                                }
                            }
                        }
                    }
                    else
                    {
                        string phone = component.value.Replace(string.IsNullOrEmpty(component.user_label) ? "会员手机号" : component.user_label, "");
                        if (phone.Length != component.value.Length)
                        {
                            text = member?.phone;
                            if (string.IsNullOrEmpty(member?.phone))
                            {
                                isPrint = false;
                            }
                            if (!component.ischeck)
                            {
                                text = (component.user_label == "" ? "会员手机号" : component.user_label) + ":" + text;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(text))
                                {
                                    // Only 11-character phones are masked, keeping the first 3 and
                                    // last 4, e.g. "12345678901" becomes "123****8901". Under
                                    // ischeck, a phone of any other length prints bare, without a
                                    // label.
                                    if (text.Length == 11)
                                    {
                                        text = (component.user_label == "" ? "会员手机号" : component.user_label) + ":" + (text.Substring(0, 3) + "****" + text.Substring(7));
                                    }
                                }
                            }
                        }
                        else 
                        {
                            string cardNo = component.value.Replace(string.IsNullOrEmpty(component.user_label) ? "会员卡号" : component.user_label, "");
                            if (cardNo.Length != component.value.Length) 
                            {
                                text = member?.membercard;
                                if (string.IsNullOrEmpty(member?.membercard))
                                {
                                    isPrint = false;
                                }
                                if (!component.ischeck)
                                {
                                    text = (component.user_label == "" ? "会员卡号" : component.user_label) + ":" + text;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        // Card numbers longer than four characters lose their last
                                        // four, e.g. "12345678" becomes "1234****". Lengths 2 to 4
                                        // print in full with the label, and a one-character card
                                        // prints bare.
                                        if (text.Length > 4)
                                        {
                                            text = (component.user_label == "" ? "会员卡号" : component.user_label) + ":" + (text.Substring(0, text.Length - 4) + "****");
                                        }
                                        else if (text.Length > 1 && text.Length <= 4) 
                                        {
                                            text = (component.user_label == "" ? "会员卡号" : component.user_label) + ":" + text;
                                        }
                                    }
                                }
                            }
                            else 
                            {
                                // Fallback when no specific member label is found: "会员" plus the
                                // member name, or "无" with the line suppressed. This uses a
                                // full-width colon, unlike the other member branches.
                                if (component.value.Replace(component.user_label == "" ? "会员" : component.user_label, "").Length != component.value.Length) { 
                                    text = (component.user_label == "" ? "会员" : component.user_label) + "：" + (member?.name ?? "无");
                                    if (string.IsNullOrEmpty(member?.name))
                                    {
                                        isPrint = false;
                                    }
                                }
                            }   
                        }
                    }
                    break;
                case "hy_phone":
                    // Same phone logic as in hy, but the default label is chosen by comparing with
                    // "" rather than IsNullOrEmpty. When the label is absent from value, text
                    // stays empty while isPrint stays true.
                    string phoneStr = component.value.Replace(component.user_label == "" ? "会员手机号" : component.user_label, "");
                    if (phoneStr.Length != component.value.Length)
                    {
                        text = member?.phone;
                        if (string.IsNullOrEmpty(member?.phone))
                        {
                            isPrint = false;
                        }

                        if (!component.ischeck)
                        {
                            text = (component.user_label == "" ? "会员手机号" : component.user_label) + ":" + text;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                if (text.Length == 11)
                                {
                                    text = (component.user_label == "" ? "会员手机号" : component.user_label) + ":" + (text.Substring(0, 3) + "****" + text.Substring(7));
                                }
                            }
                        }
                    }
                    break;
                case "hy_card_no":
                    // Card-number logic as in hy; when the card label is absent, this falls back
                    // to the "会员" name line.
                    string cardStr = component.value.Replace(component.user_label == "" ? "会员卡号" : component.user_label, "");
                    if (cardStr.Length != component.value.Length)
                    {
                        text = member?.membercard;
                        if (string.IsNullOrEmpty(member?.membercard))
                        {
                            isPrint = false;
                        }
                        if (!component.ischeck)
                        {
                            text = (component.user_label == "" ? "会员卡号" : component.user_label) + ":" + text;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                if (text.Length > 4)
                                {
                                    text = (component.user_label == "" ? "会员卡号" : component.user_label) + ":" + (text.Substring(0, text.Length - 4) + "****");
                                }
                                else if (text.Length > 1 && text.Length <= 4)
                                {
                                    text = (component.user_label == "" ? "会员卡号" : component.user_label) + ":" + text;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (component.value.Replace(component.user_label == "" ? "会员" : component.user_label, "").Length != component.value.Length)
                        {
                            text = (component.user_label == "" ? "会员" : component.user_label) + "：" + (member?.name ?? "无");
                            if (string.IsNullOrEmpty(member?.name))
                            {
                                isPrint = false;
                            }
                        }
                    }
                    break;
                case "head_bz":
                    // An empty remark still builds "label：无", but the line is then suppressed.
                    text = (component.user_label == "" ? "整单备注" : component.user_label) + "：" + (string.IsNullOrEmpty(head?.bz) ? "无" : head.bz);
                    if (string.IsNullOrEmpty(head?.bz))
                    {
                        isPrint = false;
                    }
                    break;
                case "je_dabao_total":
                    // The packing fee always prints, including when it is zero.
                    text = string.Format("{0}：{1}", component.user_label == "" ? "打包费" : component.user_label, head.je_dabao_total.Digit(je_digit));
                    break;
                case "je_fwf":
                    // A zero service fee leaves the switch early with empty text and printing off.
                    if (head.je_fwf == 0)
                    {
                        isPrint = false;
                        break;
                    }
                    text = string.Format("{0}：{1}", component.user_label == "" ? "服务费" : component.user_label, head.je_fwf.Digit(je_digit));
                    break;
                case "sl_total":
                    // printType 3 (weighing or QR labels) uses a compact pair: sl_total prints
                    // only "合计", and je_total prints the summed quantity of the lines instead of
                    // an amount.
                    if (printType == 3) 
                    {
                        text = "合计";
                    }
                    else
                    {
                        text = string.Format("{0}：{1}", component.user_label == "" ? "合计数量" : component.user_label, lines.Sum(t => t.sl).Digit(sl_digit));
                    }
                    break;
                case "je_total":
                    if (printType == 3)
                    {
                        text = string.Format("{0}", lines.Sum(t => t.sl).Digit(sl_digit));
                    }
                    else
                    {
                        // The total amount comes from head.je_mxtotal, not from a sum over lines.
                        text = string.Format("{0}：{1}", component.user_label == "" ? "合计金额" : component.user_label, head.je_mxtotal.Digit(je_digit));
                    }
                    break;
                case "je_yh":
                    text = string.Format("{0}：{1}", component.user_label == "" ? "优惠金额" : component.user_label, head.je_yh_total.Digit(je_digit));
                    // The discount text is built first and then suppressed when the discount is
                    // zero.
                    if (head.je_yh_total == 0)
                    {
                        isPrint = false;
                    }
                    break;
                case "je_ys":
                    text = string.Format("{0}：{1}", component.user_label == "" ? "应付金额" : component.user_label, head.je_ys.Digit(je_digit));
                    break;
                case "card_balance":
                    text = string.Format("{0}：{1}", component.user_label == "" ? "储值卡余额" : component.user_label, czkye.Digit(je_digit));
                    // The balance line depends only on whether the head has a member id; czkye
                    // itself is not checked, so a member sale prints even a zero balance.
                    if (string.IsNullOrEmpty(head.id_hy))
                    {
                        isPrint = false;
                    }
                    break;
                case "pay_zl":
                    // Change is formatted with no separator after the label, and the line is
                    // always suppressed, as is pay_sy.
                    text = string.Format("{0}{1}", component.user_label == "" ? "找零" : component.user_label, head.je_zh.Digit(je_digit));
                    isPrint = false;
                    break;
                case "pay_sy":
                    isPrint = false;
                    break;
                case "shr_address":
                    // The takeout fields are copied raw from wmModel. Without a takeout order they
                    // are null, but isPrint stays true.
                    text = wmModel?.shr_address;
                    break;
                case "shr":
                    text = wmModel?.shr;
                    break;
                case "shr_phone":
                    text = wmModel?.shr_phone;
                    break;
                case "sendTime":
                    text = wmModel?.sendTime;
                    break;
                case "userNote":
                    text = wmModel?.userNote;
                    break;
                case "thirdSn":
                    // Example: thirdSn "12" gives the takeout platform name from GetTakeoutName,
                    // then "#12外卖".
                    if (wmModel?.thirdSn != null)
                    {
                        text = GetTakeoutName(head.bm_djlx_origin) + "#" + wmModel.thirdSn + "外卖";
                    }
                    break;
                case "je_ls_ys":
                    // This is the list-price total, sum of dj_ls*sl, minus the sum of je_ys less
                    // both allocated discounts, with each sum passed through Digit before
                    // subtracting. Example: one line at 10 × 2 = 20, with je_ys 18, je_yh_fp 1 and
                    // je_payyh_fp 0, gives 17, so 3 prints.
                    text = string.Format("{0} {1}", component.user_label == "" ? "原价优惠金额" : component.user_label, (lines.Sum(a => a.dj_ls * a.sl).Digit(je_digit) - lines.Sum(a => (a.je_ys - a.je_yh_fp-a.je_payyh_fp)).Digit(je_digit)));
                    break;
                default:
                    // Unknown keys, including a null key, print the component's static value.
                    text = component.value;
                    break;
            }
            // This runs after the switch, so a component labelled "付款方式" is suppressed whatever
            // its key produced.
            if (component.label == "付款方式")
            {
                isPrint = false;
            }
            return text;
        }

    }
}
