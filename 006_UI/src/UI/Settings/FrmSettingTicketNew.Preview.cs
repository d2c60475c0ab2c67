/*
 * Builds an on-screen preview of a printed ticket. It sizes the canvas from the selected paper
 * width, picks a fixed list of DataSourceModel rows for the current templateId, sorts them and
 * turns each row into a Label on canvas. In each row, width, fontsize and textalign of zero mean
 * the full line width, 14 px and left alignment. The shift handover template ("400") reads its
 * figures from a Lsjb_Query and adds one label/value pair per payment method with a positive
 * amount; their sort values place them between the fixed rows. Labels are named from each row's
 * field, and FillControls runs only after every label is on canvas, so templateId and
 * printPaperWidth must be set before the call.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using BLL;
using log4net;
using System.Data;

namespace UI
{
    public partial class FrmSettingTicketNew : FormBase
    {
        /// <summary>
        /// 模拟小票
        /// </summary>
        private void BuildControls()
        {
            // Each call rebuilds the preview from nothing. Without clearing, labels from an
            // earlier template or paper width would stay on the canvas next to the new ones.
            canvas.Controls.Clear();
            // Appending an empty string turns a null SelectedValue into "", so the comparisons
            // below never see null. Any value other than "76" or "80", including nothing selected,
            // falls through to the narrowest layout.
            string paperWidth = printPaperWidth.SelectedValue+"";
            if (paperWidth == "76")
            {
                // 76 is matched with a 304 px canvas. The refresh button moves with the canvas so
                // it stays near its right edge.
                canvas.Width = 304;
                btnReflesh.Location = new Point(220, 11);
            }
            else if (paperWidth == "80")
            {
                // 80 is matched with a 320 px canvas, and the refresh button moves right by the
                // same 16 px the canvas grew.
                canvas.Width = 320;
                btnReflesh.Location = new Point(236, 11);
            }
            else
            {
                // Fallback for every other paper value: a 232 px canvas, with the refresh button
                // placed a little higher at y = 6.
                canvas.Width = 232;
                btnReflesh.Location = new Point(180, 6);
            }
            // The scrolling panel is one vertical scrollbar wider than the canvas, so a scrollbar
            // that appears for a long ticket does not cover the right-aligned amounts.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            // widthx is the usable line width, 20 px less than the canvas, and every row width
            // below is a fraction of it. Example: on an 80 canvas of 320 px, widthx is 300, so a
            // 0.6/0.4 split gives 180 and 120 and the 0.5/0.2/0.3 item columns give 150, 60 and
            // 90.
            int widthx = canvas.Width - 20;


            // Stays empty when templateId matches none of the branches. The loop below then adds
            // no labels, but FillControls is still called.
            List<Model.DataSourceModel> conlist = new List<Model.DataSourceModel>();
            // templateId is compared as a string. Each branch swaps in its own fixed row list, and
            // only "400" computes any values.
            if (templateId == "100")
            {
                // Sample rows for template "100". Rows with a width split one printed line into
                // columns: table number 0.6 with dine-in 0.4; item name 0.5, quantity 0.2 and
                // amount the rest. Rows with no width, such as the dashed separators, take the
                // whole line. Rows with no field all produce labels named just "xp_". The rows for
                // headpic, head2, head3, foot2, foot3 and footpic have empty text, so their labels
                // start hidden.
                List<Model.DataSourceModel> litTemp1 = new List<Model.DataSourceModel>()
                {
                    new Model.DataSourceModel(){name="",field="headpic"},
                    new Model.DataSourceModel(){name="结账单",field="head",fontsize=20,textalign=1},
                    new Model.DataSourceModel(){name="—示例餐厅演示分店",field="head1",fontsize=16,textalign=1},
                    new Model.DataSourceModel(){name="",field="head2",fontsize=16,textalign=1},
                    new Model.DataSourceModel(){name="",field="head3",fontsize=16,textalign=1},
                    new Model.DataSourceModel(){name="桌/牌号:A001",field="paihao",width=(int)(widthx*0.6)},
                    new Model.DataSourceModel(){name="堂食",field="flag_type",width=(int)(widthx-widthx*0.6)},
                    new Model.DataSourceModel(){name="人数: 2",field="dinnerrs"},
                    new Model.DataSourceModel(){name="单号: 1000200126111502136199",field="dh"},
                    new Model.DataSourceModel(){name="收银员: 张三",field="mc_jbr"},
                    new Model.DataSourceModel(){name="时间:2020-10-31 13:35:21",field="rq"},
                    new Model.DataSourceModel(){name="会员: 无",field="hy"},
                    new Model.DataSourceModel(){name="整单备注:无",field="head_bz"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="菜品",field="mc" ,width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="数量",field="sl" ,width=(int)(widthx*0.2),textalign=2},
                    new Model.DataSourceModel(){name="金额",field="je",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="手撕包菜",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="1",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="24.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(常规; 微辣; 加蒜; 加底)",field="body_bz1"},
                    new Model.DataSourceModel(){name="金汤肥牛",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="1",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="39.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(备注: 少放点油)",field="body_bz4"},
                    new Model.DataSourceModel(){name="五常大米饭",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="2",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="0.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(赠送)",field="body_bz5"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="合计数量 4",field="sl_total",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="合计金额 63.00",field="je_total",width=(int)(widthx-widthx*0.5),textalign=2},
                    new Model.DataSourceModel(){name="优惠金额 10.00",field="je_yh",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="应付金额 53.00",field="je_ys",width=(int)(widthx-widthx*0.5),textalign=2},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="付款",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="现金 100.00",field="pay_type",width=(int)(widthx-widthx*0.5),textalign=2},
                    new Model.DataSourceModel(){name="找零 47.00",field="je_zh",textalign=2},
                    new Model.DataSourceModel(){name="储值卡余额：0.00",width=(int)(widthx*0.5),field="hy_czkye" },
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="谢谢惠顾!",field="foot1"},
                    new Model.DataSourceModel(){name="",field="foot2"},
                    new Model.DataSourceModel(){name="",field="foot3"},
                    new Model.DataSourceModel(){name="",field="footpic"},

                };
                // ToList gives conlist its own new list built from the template rows. The loop
                // below only reads it.
                conlist = litTemp1.ToList();
            }
            else if (templateId == "200")
            {
                // Template "200" has the same layout as "100", but it has no order-number row, its
                // time row reads as an order time, and it has no payment, change or stored-value
                // rows between the totals and the footer.
                List<Model.DataSourceModel> litTemp1 = new List<Model.DataSourceModel>()
                {
                    new Model.DataSourceModel(){name="",field="headpic"},
                    new Model.DataSourceModel(){name="预结单",field="head",fontsize=20,textalign=1},
                    new Model.DataSourceModel(){name="—示例餐厅演示分店",field="head1",fontsize=16,textalign=1},
                    new Model.DataSourceModel(){name="",field="head2",fontsize=16,textalign=1},
                    new Model.DataSourceModel(){name="",field="head3",fontsize=16,textalign=1},
                    new Model.DataSourceModel(){name="桌/牌号:A001",field="paihao",width=(int)(widthx*0.6)},
                    new Model.DataSourceModel(){name="堂食",field="flag_type",width=(int)(widthx-widthx*0.6)},
                    new Model.DataSourceModel(){name="人数: 2",field="dinnerrs"},
                    new Model.DataSourceModel(){name="收银员: 张三",field="mc_jbr"},
                    new Model.DataSourceModel(){name="下单时间:2020-10-31 13:35:21",field="rq"},
                    new Model.DataSourceModel(){name="会员: 无",field="hy"},
                    new Model.DataSourceModel(){name="整单备注:无",field="head_bz"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="菜品",field="mc" ,width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="数量",field="sl" ,width=(int)(widthx*0.2),textalign=2},
                    new Model.DataSourceModel(){name="金额",field="je",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="手撕包菜",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="1",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="24.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(常规; 微辣; 加蒜; 加底)",field="body_bz1"},
                    new Model.DataSourceModel(){name="金汤肥牛",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="1",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="39.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(备注: 少放点油)",field="body_bz4"},
                    new Model.DataSourceModel(){name="五常大米饭",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="2",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="0.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(赠送)",field="body_bz5"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="合计数量 4",field="sl_total",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="合计金额 63.00",field="je_total",width=(int)(widthx-widthx*0.5),textalign=2},
                    new Model.DataSourceModel(){name="优惠金额 10.00",field="je_yh",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="应付金额 53.00",field="je_ys",width=(int)(widthx-widthx*0.5),textalign=2},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="谢谢惠顾!",field="foot1"},
                    new Model.DataSourceModel(){name="",field="foot2"},
                    new Model.DataSourceModel(){name="",field="foot3"},
                    new Model.DataSourceModel(){name="",field="footpic"},
                };
                // Same hand-off as the other branches: conlist takes a copy of this template's
                // rows.
                conlist = litTemp1.ToList();
            }
            else if (templateId == "300")
            {
                // Template "300" is a delivery layout. It has no table, headcount, cashier or
                // member rows. It adds promotion lines and customer lines (address, name, masked
                // phone, delivery time, note) that have no field, so their labels are named "xp_".
                // Here the je_yh row is a full widthx wide instead of half, so it fills its line.
                // The address and note rows are full width, and name and phone share a line at 0.5
                // each.
                List<Model.DataSourceModel> litTemp1 = new List<Model.DataSourceModel>()
                {
                    new Model.DataSourceModel(){name="",field="headpic"},
                    new Model.DataSourceModel(){name="#001美团外卖",field="head",fontsize=20,textalign=1},
                    new Model.DataSourceModel(){name="—示例餐厅演示分店",field="head1",fontsize=16,textalign=1},
                    new Model.DataSourceModel(){name="单号: 1000200126111502136199",field="dh"},
                    new Model.DataSourceModel(){name="时间:2020-10-31 13:35:21",field="rq"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="菜品",field="mc" ,width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="数量",field="sl" ,width=(int)(widthx*0.2),textalign=2},
                    new Model.DataSourceModel(){name="金额",field="je",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="手撕包菜",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="1",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="24.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(常规; 微辣; 加蒜; 加底)",field="body_bz1"},
                    new Model.DataSourceModel(){name="金汤肥牛",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="1",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="39.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(备注: 少放点油)",field="body_bz4"},
                    new Model.DataSourceModel(){name="五常大米饭",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="2",width=(int)(widthx*0.2),textalign=2 },
                    new Model.DataSourceModel(){name="0.00",width=(int)(widthx-widthx*0.7),textalign=2},
                    new Model.DataSourceModel(){name="(赠送)",field="body_bz5"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="[百亿补贴]",width=widthx},
                    new Model.DataSourceModel(){name="[大额红包]",width=widthx},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="合计数量 4",field="sl_total",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="合计金额 63.00",field="je_total",width=(int)(widthx-widthx*0.5),textalign=2},
                    new Model.DataSourceModel(){name="优惠金额 10.00",field="je_yh",width=(widthx)},
                    new Model.DataSourceModel(){name="应付金额 53.00",field="je_ys",width=(int)(widthx-widthx*0.5)},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="付款 53.00",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="XX区XX街XX小区XX室",width=widthx},
                    new Model.DataSourceModel(){name="李四",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="136****8888",width=(int)(widthx*0.5)},
                    new Model.DataSourceModel(){name="MM-DD HH:mm 送达",width=widthx },
                    new Model.DataSourceModel(){name="不要放葱",width=widthx},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="谢谢惠顾!",field="foot1"},
                    new Model.DataSourceModel(){name="",field="foot2"},
                    new Model.DataSourceModel(){name="",field="foot3"},
                    new Model.DataSourceModel(){name="",field="footpic"},

                };
                // conlist receives this template's rows; unlike "400", nothing is added
                // afterwards.
                conlist = litTemp1.ToList();
            }
            else if (templateId == "400")
            {
                // When this is 1, every amount cell shows "***" instead of the figure; counts stay
                // visible either way. It is 0 here, so the preview shows the amounts from
                // queryModel.
                int iszfhide = 0;
                // Source of every figure in the handover preview. Its head, body_ls, body_cz,
                // body_yj, body_hygz and jb_1 parts are read directly, with no null checks, so
                // they must all exist once it is constructed.
                Model.Lsjb_Query queryModel = new Model.Lsjb_Query();
                // Fixed handover rows. Unlike the other templates, each row carries an explicit
                // sort. Label/value pairs use 0.45 of widthx each (135 + 135 of 300, leaving 30
                // px). The gaps between sort values (131–148, 155–166, 291–301, 331–342) are where
                // the payment-method rows appended below land. Several rows share the same field,
                // so their labels share the same name.
                List<Model.DataSourceModel> litTemp1 = new List<Model.DataSourceModel>()
                {
                    new Model.DataSourceModel(){name="",field="headpic",sort=1},
                    new Model.DataSourceModel(){name="交班单",field="head",fontsize=20,textalign=1,sort=2},
                    new Model.DataSourceModel(){name="店铺名称",field="dp",fontsize=20,textalign=1,sort=3},
                    new Model.DataSourceModel(){name="打印时间: "+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),field="rq",sort=4},
                    new Model.DataSourceModel(){name="操作员: "+queryModel.head.mc_user,field="user",sort=6},
                    new Model.DataSourceModel(){name="当班时间: "+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),field="rq",sort=7},
                    new Model.DataSourceModel(){name="交班时间: "+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),field="rq",sort=8},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------",sort=9},


                    new Model.DataSourceModel(){name="销售总数量",field="je_pre_t",width=(int)(widthx*0.45),textalign=0,sort=10},
                    new Model.DataSourceModel(){name=(queryModel.head.sl_ys-queryModel.head.sl_th).ToString(),field="je_pre",width=(int)(widthx*0.45),textalign=2,sort=20},
                    new Model.DataSourceModel(){name="销售金额",field="je_yh_t",width=(int)(widthx*0.45),textalign=0,sort=30},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.head.je_ys.Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=40},
                    new Model.DataSourceModel(){name="销售笔数",field="je_ys",width=(int)(widthx*0.45),textalign=0,sort=50},
                    new Model.DataSourceModel(){name=queryModel.head.sl_ys.ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=60},                   
                    new Model.DataSourceModel(){name="退单金额",field="je_ys",width=(int)(widthx*0.45),textalign=0,sort=70},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.head.je_th.Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=80},
                    new Model.DataSourceModel(){name="退单笔数",field="je_ys" ,width=(int)(widthx*0.45),textalign=0,sort=90},
                    new Model.DataSourceModel(){name=queryModel.head.sl_th.ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=100},
                    new Model.DataSourceModel(){name="销售实收",field="je_ys" ,width=(int)(widthx*0.45),textalign=0,sort=110},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.head.je_ss.Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=120},
                   
                    new Model.DataSourceModel(){name="明细",field="je_qm",sort=130},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------",sort=150},
                    new Model.DataSourceModel(){name="充值总金额",field="je_yh",width=(int)(widthx*0.45),sort=151},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.body_cz.je.Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=152},
                    new Model.DataSourceModel(){name="充值笔数",field="je_ys" ,width=(int)(widthx*0.45),textalign=0,sort=153},
                    new Model.DataSourceModel(){name=queryModel.body_cz.bs.ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=154},
                    new Model.DataSourceModel(){name="明细",field="je_qm",sort=155},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------",sort=200},
                    new Model.DataSourceModel(){name="押金实收",field="yj",width=(int)(widthx*0.45),sort=210},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.jb_1.yj_ss.Digit(2).ToString(),field="yj",width=(int)(widthx*0.45),textalign=2,sort=220},
                    new Model.DataSourceModel(){name="押金笔数",field="yj",width=(int)(widthx*0.45),sort=230},
                    new Model.DataSourceModel(){name=queryModel.jb_1.yj_bs.ToString(),field="yj",width=(int)(widthx*0.45),textalign=2,sort=240},
                    new Model.DataSourceModel(){name="押金抵扣",field="yj" ,width=(int)(widthx*0.45),sort=250},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.jb_1.yj_dk.Digit(2).ToString(),field="yj",width=(int)(widthx*0.45),textalign=2,sort=260},
                    new Model.DataSourceModel(){name="剩余押金",field="yj" ,width=(int)(widthx*0.45),sort=270},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":(queryModel.jb_1.yj_ss-queryModel.jb_1.yj_dk).Digit(2).ToString(),field="yj",width=(int)(widthx*0.45),textalign=2,sort=280},
                    new Model.DataSourceModel(){name="明细",field="yj",sort=290},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------",field="yj",sort=300},
                    new Model.DataSourceModel(){name="会员还款",field="hygz",width=(int)(widthx*0.45),sort=310},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.body_hygz.je.ToString(),field="hygz",width=(int)(widthx*0.45),textalign=2,sort=320},
                    new Model.DataSourceModel(){name="明细",field="hygz",sort=330},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------",field="hygz",sort=349},
                    new Model.DataSourceModel(){name="存零金额",field="je_qm" ,width=(int)(widthx*0.45),sort=350},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":"0.00",field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=360},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------",sort=370},
                    new Model.DataSourceModel(){name="备用金",field="je_qm" ,width=(int)(widthx*0.45),sort=380},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":queryModel.jb_1.je_backup.Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=390},
                    new Model.DataSourceModel(){name="现金缴款",field="je_qm" ,width=(int)(widthx*0.45),sort=400},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":(queryModel.jb_1.je_backup+queryModel.body_ls.je_xj+queryModel.body_cz.je_xj+queryModel.body_yj.je_xj+queryModel.body_hygz.je_xj).Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=410},
                    new Model.DataSourceModel(){name="微信缴款",field="je_qm" ,width=(int)(widthx*0.45),sort=420},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":(queryModel.body_ls.je_wx+queryModel.body_cz.je_wx+queryModel.body_yj.je_wx+queryModel.body_hygz.je_wx).Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=430},
                    new Model.DataSourceModel(){name="支付宝缴款",field="je_qm" ,width=(int)(widthx*0.45),sort=440},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":(queryModel.body_ls.je_zfb+queryModel.body_cz.je_zfb+queryModel.body_yj.je_zfb+queryModel.body_hygz.je_zfb).Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=450},
                    new Model.DataSourceModel(){name="银行卡缴款",field="je_qm" ,width=(int)(widthx*0.45),sort=460},
                    new Model.DataSourceModel(){name=iszfhide==1?"***":(queryModel.body_ls.je_yhk+queryModel.body_cz.je_yhk+queryModel.body_yj.je_yhk+queryModel.body_hygz.je_yhk).Digit(2).ToString(),field="je_yh",width=(int)(widthx*0.45),textalign=2,sort=470},
                    new Model.DataSourceModel(){name=" ",field="footpic",sort=480},

                };
                // Payment-method rows are added only after this copy, so their position comes from
                // their sort values and not from where they are added.
                conlist = litTemp1.ToList();
                // Sales detail rows: each payment method with an amount above zero adds a
                // left-aligned label (sort 131, 135, …) and a right-aligned value (132, 136, …).
                // These sit after the sales detail heading at 130 and before the separator at 150.
                // Zero or negative amounts add no row.
                if (queryModel.body_ls.je_xj > 0)
                {
                    // Labels get field "je_ys" and values get field "dynamic", so every added
                    // value label is named "xp_dynamic".
                    conlist.Add(new DataSourceModel() { name = "    现金", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 131 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_xj.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 132 });
                }
                if (queryModel.body_ls.je_yhk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    银行卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 135 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_yhk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 136 });
                }
                if (queryModel.body_ls.je_czk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    储值卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 137 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_czk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 138 });
                }
                if (queryModel.body_ls.je_zfb > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    支付宝", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 139 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_zfb.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 140 });
                }
                if (queryModel.body_ls.je_wx > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    微信", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 141 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_wx.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 142 });
                }
                // Deposit deductions that settled sales are listed inside the sales detail block,
                // at sorts 143/144.
                if (queryModel.body_ls.je_yj > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    押金抵扣", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 143 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_yj.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 144 });
                }
                // Sales charged to member credit (je_hygz) appear as the charge-account line at
                // sorts 145/146.
                if (queryModel.body_ls.je_hygz > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    挂账", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 145 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_hygz.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 146 });
                }
                // The catch-all "other" method closes the sales detail block at 147/148, just
                // before the separator at 150.
                if (queryModel.body_ls.je_qt > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    其他", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 147 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_ls.je_qt.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 148 });
                }
                // Recharge detail uses sorts 155–166. The first label shares 155 with the recharge
                // detail heading. OrderBy is stable, so equal sort values keep list order, and the
                // heading, which is in the fixed list added first, prints before the cash row.
                if (queryModel.body_cz.je_xj > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    现金", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 155});
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_cz.je_xj.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 156 });
                }
                if (queryModel.body_cz.je_yhk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    银行卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 157});
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_cz.je_yhk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 158 });
                }
                // Stored-value card amounts used for recharge, at sorts 159/160.
                if (queryModel.body_cz.je_czk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    储值卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 159});
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_cz.je_czk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 160});
                }
                if (queryModel.body_cz.je_zfb > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    支付宝", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 161});
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_cz.je_zfb.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 162});
                }
                if (queryModel.body_cz.je_wx > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    微信", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 163});
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_cz.je_wx.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 164 });
                }
                if (queryModel.body_cz.je_qt > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    其他", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 165 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_cz.je_qt.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 166 });
                }
                // Deposit detail uses sorts 291–301, after the deposit detail heading at 290. Both
                // cash rows have sort 291, and stable ordering keeps the label before its value
                // because the label is added first.
                if (queryModel.body_yj.je_xj > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    现金", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 291 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_yj.je_xj.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 291});
                }
                if (queryModel.body_yj.je_yhk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    银行卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 292 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_yj.je_yhk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 293 });
                }
                if (queryModel.body_yj.je_czk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    储值卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 294 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_yj.je_czk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 295 });
                }
                if (queryModel.body_yj.je_zfb > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    支付宝", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 296 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_yj.je_zfb.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 297 });
                }
                if (queryModel.body_yj.je_wx > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    微信", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 298 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_yj.je_wx.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 299 });
                }
                // The "other" deposit rows use sorts 300 and 301. At 300, the fixed separator
                // comes before this label because fixed rows are earlier in conlist.
                if (queryModel.body_yj.je_qt > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    其他", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 300 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_yj.je_qt.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 301 });
                }
                // Member repayment detail uses sorts 331–342. These fall between its detail
                // heading at 330 and the separator at 349, so the block stays self-contained.
                if (queryModel.body_hygz.je_xj > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    现金", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 331 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_hygz.je_xj.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 332 });
                }
                if (queryModel.body_hygz.je_yhk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    银行卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 333 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_hygz.je_yhk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 334 });
                }
                if (queryModel.body_hygz.je_czk > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    储值卡", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 335});
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_hygz.je_czk.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 336});
                }
                if (queryModel.body_hygz.je_zfb > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    支付宝", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 337 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_hygz.je_zfb.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 338 });
                }
                if (queryModel.body_hygz.je_wx > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    微信", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 339 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" : queryModel.body_hygz.je_wx.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 340 });
                }
                // Last dynamic pair: the "other" method for member repayments, at 341/342.
                if (queryModel.body_hygz.je_qt > 0)
                {
                    conlist.Add(new DataSourceModel() { name = "    其他", field = "je_ys", width = (int)(widthx * 0.45), textalign = 0, sort = 341 });
                    conlist.Add(new DataSourceModel() { name = iszfhide == 1 ? "***" :queryModel.body_hygz.je_qt.Digit(2).ToString(), field = "dynamic", width = (int)(widthx * 0.45), textalign = 2, sort = 342 });
                }
            }
            else if (templateId == "500")
            {
                // Template "500" is a member recharge slip made only of fixed sample text. Several
                // rows reuse fields from the bill templates (rq, hy, mc, sl, foot1), so their
                // labels get names also used in other templates.
                List<Model.DataSourceModel> litTemp1 = new List<Model.DataSourceModel>()
                {
                    new Model.DataSourceModel(){name="",field="headpic"},
                    new Model.DataSourceModel(){name="会员充值单",field="head",fontsize=20,textalign=1},
                    new Model.DataSourceModel(){name="时间: 2020-10-31 13:35:21",field="rq"},
                    new Model.DataSourceModel(){name="操作员: Boss",field="rq"},
                    new Model.DataSourceModel(){name="单号: 1000210918101013044194",field="hy"},
                    new Model.DataSourceModel(){name="会员姓名: 张三",field="hy"},
                    new Model.DataSourceModel(){name="会员电话: 136****8888",field="head_bz"},
                    new Model.DataSourceModel(){name="会员卡号: 10000",field="mc"},
                    new Model.DataSourceModel(){name="会员折扣: 0.8折",field="sl"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="充值前余额: 4.00",field="je_pre"},
                    new Model.DataSourceModel(){name="充值金额: 20.00",field="je_cz"},
                    new Model.DataSourceModel(){name="赠送金额: 0.00",field="je_ys"},
                    new Model.DataSourceModel(){name="充值后余额: 24.00",field="je_qm"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="现金: 20.00",field="foot1"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="谢谢惠顾!",field="foot1"},
                    new Model.DataSourceModel(){name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel(){name="",field="footpic"}
                };
                // Hands the recharge rows to the shared label loop, the same way as the other
                // templates.
                conlist = litTemp1.ToList();
            }
            // Rows are ordered by sort before labels are created. For templates other than "400",
            // no sort is set, so all rows share one value and the stable sort keeps list order.
            // ToList takes a snapshot before the loop runs.
            foreach (var control in conlist.OrderBy(t => t.sort).ToList())
            {
                Label label = new Label();
                // A width of 0 means full line. Example: a dashed separator on the 76 paper gets
                // 284 px, while an item name gets (int)(284*0.5) = 142. The height of 20 is only a
                // starting value and is replaced after measuring.
                label.Size = new Size(control.width == 0 ? widthx : control.width, 20);
                label.Margin = new Padding(0);
                // Font sizes are in pixels because of GraphicsUnit.Pixel. A fontsize of 0 becomes
                // 14, so only titles that set 16 or 20 print larger.
                label.Font = new Font(PublicUtil.DefaultFontName, control.fontsize == 0 ? 14 : control.fontsize, FontStyle.Regular, GraphicsUnit.Pixel);
                label.ForeColor = Color.FromArgb(51, 51, 51);
                // textalign 0 gives left alignment and 1 gives center. Any other value, including
                // 2, gives right alignment, which is why amount and quantity columns use 2.
                label.TextAlign = control.textalign == 0 ? System.Drawing.ContentAlignment.MiddleLeft : control.textalign == 1 ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleRight; ;
                // The name is built from the row's field, so rows without a field all get "xp_",
                // and rows sharing a field, common in template "400", get identical names.
                label.Name = "xp_" + control.field;
                label.Text = control.name;
                var temp= label;
                string labelText = temp.Text;
                // Measures the row's text in the label's own font on this form's graphics. The
                // label therefore gets the height of its text instead of the fixed 20, so the 20
                // px title and the 14 px rows get different heights.
                SizeF tempSize = this.CreateGraphics().MeasureString(labelText, temp.Font);
                // The measured height is rounded to the nearest pixel; for example, 18.6 becomes
                // 19 and 23.2 becomes 23.
                temp.Height = (int)Math.Round(tempSize.Height);
                // Rows with empty text, such as the picture and spare header or footer slots, are
                // hidden instead of left out. They are still added to canvas.
                if (String.IsNullOrEmpty(temp.Text))
                {
                    temp.Visible = false;
                }
                // Labels are added in sorted order, and that order is the order they appear on
                // canvas.
                canvas.Controls.Add(temp);
            }
            // Runs only after every label for the current template is on canvas.
            FillControls();
        }
    }
}
