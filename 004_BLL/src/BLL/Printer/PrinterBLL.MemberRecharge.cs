/*
 * Prints a member top-up receipt from the values passed in a Hashtable. It first reads print
 * template "500". That template can stop printing, send the job to the online printing service, or
 * set the printer, paper width and number of copies. For a local print, each copy is a new printer
 * object that writes a title and the shop name. It then writes the time, operator, receipt number,
 * member details, the four balance amounts, a payment line and a closing line, and calls Finish.
 * Any exception is logged and its message is returned in the result instead of being thrown.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Web;
using System.Linq;
using Model;
using System.Drawing;
using DAL;
using Utility;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {


        /// <summary>
        /// 打印会员充值单
        /// </summary>
        public BaseResult Print_Hycz(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                // If no template with id "500" exists, template is null and the later steps fall
                // back to the default printer, 80 mm paper and one copy.
                Ts_Print_Template template = new Ts_Print_TemplateDAL(dbType).Get(new { id = "500" }).FirstOrDefault();

                // Style "0" ends the call with a failure message before any Hashtable value is
                // read.
                if (template != null && template.Style == "0")
                {
                    br.Success = false;
                    br.Message.Add("设置的打印方式为不打印");
                    return br;
                }

                // The "_czk_test" key keeps the print on the local path even when the template is
                // marked online.
                if (template != null && template.flag_online == 1 && !ht.ContainsKey("_czk_test"))
                    return new PrinterOnlineBLL().Print_OnlineHyCz(ht, "500");

                // A missing key among dh, title, je_pre, je_cz, je_zs, je_qm or pay_type makes
                // ToString throw, and the catch below turns that into a result message; a
                // non-Member value under "member" becomes null, so the member lines print only
                // their labels.
                Member miMember = ht["member"] as Member;

                string number = ht["dh"].ToString();
                string title = ht["title"].ToString();
                decimal je1 = 0;//充值前余额
                // A value that fails to parse leaves the amount at 0, so it prints as zero rather
                // than failing.
                decimal.TryParse(ht["je_pre"].ToString(), out je1);
                decimal je2 = 0;//充值余额
                decimal.TryParse(ht["je_cz"].ToString(), out je2);
                decimal je3 = 0;//赠送余额
                decimal.TryParse(ht["je_zs"].ToString(), out je3);
                decimal je4 = 0;//充值后余额
                decimal.TryParse(ht["je_qm"].ToString(), out je4);
                string payName = ht["pay_type"].ToString();
                Tb_UserBLL tm = new Tb_UserBLL();
                Tb_User user = tm.GetItem(new { id = id_user });
                // The time is taken once, so every copy shows the same timestamp.
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Log.Info(string.Format("打印会员结账单, 单号:" + number + " "));

                int printNum;
                // With no template the string is null, TryParse yields 0 and one copy prints; a
                // Count of 3 prints three complete receipts.
                int.TryParse(template?.Count.ToString(), out printNum);
                if (printNum == 0) printNum = 1;
                for (int i = 0; i < printNum; i++)
                {

                    #region 打印机设置

                    // The PrintDocument is used only to read the system default printer name.
                    PrintDocument printDoc = new PrintDocument();
                    string printer = printDoc.PrinterSettings.PrinterName;
                    PaperWidth pw = Model.PaperWidth._80;
                    if (template == null)
                    {
                        printer = printDoc.PrinterSettings.PrinterName;
                        pw = Model.PaperWidth._80;
                    }
                    else
                    {
                        // A blank PrintName falls back to the default printer; Size 58 maps to _58
                        // and 76 to _76, and any other value, such as 80 or 0, maps to _80.
                        printer = (template?.PrintName == "" || template?.PrintName == null) ? printDoc.PrinterSettings.PrinterName : template.PrintName;
                        pw = (template?.Size == 58) ? Model.PaperWidth._58 : (template.Size == 76) ? Model.PaperWidth._76 : Model.PaperWidth._80;
                    }

                    IPrinter printer2;
                    // A driver-based printer comes from the factory only for Style "1" or a
                    // missing template; any other style gets NoDriverPrint.
                    if (template == null || template.Style == "1")
                        printer2 = new PrinterFactory().GetPrinter(printer, pw);
                    else
                        printer2 = new NoDriverPrint(pw);

                    #endregion

                    #region 标题

                    printer2.NewRow();
                    printer2.PrintText(title, 20, StringAlignment.Center);
                    printer2.NewRow();
                    // The shop name comes from the logged-on shop, then from a Tb_ShopBLL lookup,
                    // and falls back to an empty string.
                    printer2.PrintText(Utility.LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc ?? "", 12, StringAlignment.Center);

                    #endregion

                    #region 单据主信息

                    printer2.NewRow();
                    printer2.PrintText("时间：" + time, 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText("操作员：" + user.name, 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText("单号：" + number, 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText("会员姓名：" + miMember?.baseinfo.name, 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText("会员电话：" + miMember?.baseinfo.phone, 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText("会员卡号：" + miMember?.baseinfo.membercard, 12, StringAlignment.Near);

                    printer2.NewRow();
                    printer2.PrintLine(9);
                    printer2.NewRow();
                    printer2.PrintText(string.Format("充值前余额：{0}", je1.Digit(je_digit)), 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText(string.Format("充值金额  ：{0}", je2.Digit(je_digit)), 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText(string.Format("赠送金额  ：{0}", je3.Digit(je_digit)), 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintText(string.Format("充值后余额：{0}", je4.Digit(je_digit)), 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintLine(9);
                    printer2.NewRow();
                    // The payment line shows the top-up amount je2, not the gift amount.
                    printer2.PrintText(string.Format("{0}：{1}", payName, je2.Digit(je_digit)), 12, StringAlignment.Near);

                    printer2.NewRow();
                    printer2.PrintLine(9);
                    printer2.NewRow();
                    printer2.PrintText("谢谢惠顾！", 12, StringAlignment.Near);
                    printer2.NewRow();
                    printer2.PrintLine(9);
                    printer2.NewRow();

                    #endregion

                    printer2.Finish();
                }




                // Success is set only after every copy has finished.
                br.Success = true;
            }
            catch (Exception ex)
            {
                br.Message.Add(ex.Message);
                Log.Error(ex);

            }

            return br;



        }



    }
}
