/*
 * Builds the cashier's shift-handover screen, then commits the handover and ends the process. On
 * load, the form reads the payment-method list, the "yj" and "hygz" parameters and the shift query
 * result. It then fills the fixed summary labels, adds one row per cash-related entry to
 * flowLayoutPanel2 through BuilderPayInfo, and renders a receipt-style preview into canvas through
 * BuildControls. The fields set during load (_list, yj_qx, hygz_qx, showje, _head, _body, lsjb)
 * are read later by the builders and by NewMethod, so the load handler must run before any of
 * them. Both submit buttons go through NewMethod, which saves the handover, optionally prints it,
 * may clear a stored number, shows a success message and exits the application. The reprint button
 * opens a separate dialog and closes this form when that dialog returns OK.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 交班
    /// </summary>
    public partial class FrmNextshift : FormBase
    {
        /// <summary>
        /// Header record taken from lsjb.jb_1 during load. Its rq_create is stamped with the load
        /// time, and it is the object NewMethod saves and hands to the printer.
        /// </summary>
        private Td_Ls_Jb_1 _head;
        /// <summary>
        /// Detail rows taken from lsjb.jb_2. They are saved together with _head in NewMethod and
        /// included in the print table.
        /// </summary>
        private List<Td_Ls_Jb_2> _body;
        /// <summary>
        /// 财务模式隐藏
        /// </summary>
        private int showje;

        /// <summary>
        /// The whole shift query result is kept here, not just head and body, because BuildControls
        /// reads its body_ls/body_cz/body_yj/body_hygz totals and printing passes it under the
        /// "_lsjb" key.
        /// </summary>
        private Lsjb_Query lsjb;
        /// <summary>
        /// 支付方式
        /// </summary>
        List<Tb_Pay> _list;

        /// <summary>
        /// The designer builds the controls first. The rounded-corner radius of the form base is
        /// then set to 15.
        /// </summary>
        public FrmNextshift()
        {
            InitializeComponent();
            _Radius = 15;
        }

        /// <summary>
        /// Handler for the btnClose label's Click. It only closes this form: nothing is saved and
        /// the process keeps running.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Reads system parameters by key. Load uses it for the "yj" and "hygz" switches.
        /// </summary>
        Ts_ParmBLL ts_ParmBLL = new Ts_ParmBLL();
        /// <summary>
        /// Deposit switch. Only the exact string "1" turns the deposit sections on; any other
        /// value, including null from a missing parameter, hides them. It holds "0" until load
        /// overwrites it.
        /// </summary>
        string yj_qx = "0";
        /// <summary>
        /// Member-repayment switch, with the same rule: only "1" shows the 会员还款 rows in both the
        /// side list and the preview.
        /// </summary>
        string hygz_qx = "0";
        /// <summary>
        /// Load order matters here. _list, both switches and showje must be set before
        /// BuilderPayInfo and BuildControls run, because those methods read the fields rather than
        /// take them as arguments.
        /// </summary>
        private void FrmNextShift_Load(object sender, EventArgs e)
        {
            // Payment types are loaded first. Every detail and payment-total row in BuildControls
            // looks up its display name here by flag_type.
            _list = new Tb_PayBLL().GetAllList();
            yj_qx = ts_ParmBLL.Get("yj");
            hygz_qx = ts_ParmBLL.Get("hygz");
            // When deposits are off, the deposit amount panel is hidden together with the
            // deposit-count label pair in xPanel6. Because flowLayoutPanel1 is a flow layout,
            // xPanel4 (if shown) moves up into the freed slot.
            if (yj_qx != "1")
            {
                xPanel_yj.Visible = false;
                lbl_yj_bs.Visible = false;
                label45.Visible = false;
            }
            // The same BLL instance is used again later for GetShowJe. GetList is called with an
            // empty string argument.
            Td_Ls_Jb_1BLL bll = new Td_Ls_Jb_1BLL();
            lsjb = bll.GetList("");
            _head = lsjb.jb_1;
            _body = lsjb.jb_2;
            // The handover time is written onto the header that NewMethod saves. The period label
            // on the next line makes its own DateTime.Now call, so the two can differ by a
            // fraction of a second.
            _head.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The period runs from the shift start held in lsjb.head.rq to now. The caption text
            // goes through LangUtil, but the dates do not.
            rq.Text = $"{LangUtil.GetLanguageText("当班时段")}： " + lsjb.head.rq + "  ~  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            mc_user.Text = $"{LangUtil.GetLanguageText("收银员")}：" + lsjb.head.mc_user;

            // The total document count adds sales, refunds and recharges. For example, sl_ys 10,
            // sl_th 2 and bs 3 give 15, while the sales line below shows 12.
            sl_total.Text = (lsjb.head.sl_ys + lsjb.body_cz.bs + lsjb.head.sl_th).ToString();
            // The sales count shown here includes refunds (sl_ys + sl_th). The preview's 销售笔数 row
            // uses the same sum.
            sl_ys.Text = (lsjb.head.sl_ys + lsjb.head.sl_th).ToString();
            sl_cz.Text = lsjb.body_cz.bs.ToString();
            // The deposit count comes from jb_1, not head, and is shown only if the deposit switch
            // left the label visible.
            lbl_yj_bs.Text = lsjb.jb_1.yj_bs.ToString();

            // Each amount is rounded with the amount-digit setting _je_digit and prefixed with ¥.
            // These values are shown even when showje is 1; only the cash total and the side-list
            // values are masked further down.
            je_ss.Text = "¥" + lsjb.head.je_ss.Digit(_je_digit);
            je_ys.Text = "¥" + lsjb.head.je_ys.Digit(_je_digit);
            je_th.Text = "¥" + lsjb.head.je_th.Digit(_je_digit);
            // Maps translated caption to formatted amount for the side list. The keys are
            // translated text, so two captions translating to the same string would make Add throw
            // ArgumentException.
            Dictionary<string, string> pay = new Dictionary<string, string>();
            je_cz.Text = "¥" + lsjb.body_cz.je.Digit(_je_digit);
            je_cl.Text = "¥" + lsjb.head.je_cl.Digit(_je_digit);
            yj_ss.Text = "¥" + lsjb.jb_1.yj_ss.Digit(_je_digit);
            // The cash total includes the backup fund. For example, je_xj_total 500 plus je_backup
            // 200 shows ¥700, unless showje masks it afterwards.
            je_xj_total.Text = "¥" + (lsjb.head.je_xj_total + lsjb.jb_1.je_backup).Digit(_je_digit);
            // Must be read before the loop below, because BuilderPayInfo masks its value label
            // based on this field, not on a parameter.
            showje = bll.GetShowJe();
            // Each entry is added in the order it should appear in the side list. Values are
            // already rounded strings, and BuilderPayInfo adds the ¥ prefix.
            pay.Add(LangUtil.GetLanguageText("收银现金"), lsjb.body_ls.je_xj.Digit(_je_digit).ToString());
            pay.Add(LangUtil.GetLanguageText("充值现金"), lsjb.body_cz.je_xj.Digit(_je_digit).ToString());
            pay.Add(LangUtil.GetLanguageText("押金抵扣"), lsjb.jb_1.yj_dk.Digit(_je_digit).ToString());
            // The remaining deposit here comes straight from jb_1.yj_sy. The preview instead
            // computes yj_ss - yj_dk.
            pay.Add(LangUtil.GetLanguageText("剩余押金"), lsjb.jb_1.yj_sy.Digit(_je_digit).ToString());
            pay.Add(LangUtil.GetLanguageText("会员还款"), lsjb.body_hygz.je_xj.Digit(_je_digit).ToString());
            pay.Add(LangUtil.GetLanguageText("备用金"), lsjb.jb_1.je_backup.Digit(_je_digit).ToString());
            // Keys are compared against freshly translated captions, so the match works in any
            // language. Deposit entries are skipped when yj_qx is not "1", and the repayment entry
            // when hygz_qx is not "1"; the empty branches exist only to do that skipping.
            foreach (var item in pay)
            {
                if ((item.Key == LangUtil.GetLanguageText("押金抵扣") || item.Key == LangUtil.GetLanguageText("剩余押金")) && yj_qx != "1")
                {

                }
                else if (item.Key == LangUtil.GetLanguageText("会员还款") && hygz_qx != "1")
                {

                }
                else
                {
                    // Each surviving entry becomes one row in flowLayoutPanel2, which stacks the
                    // fixed-size rows top to bottom inside xPanel5.
                    BuilderPayInfo(flowLayoutPanel2, item.Key, item.Value);
                }


            }



            // The preview is built with the already-loaded lsjb and showje. BuildControls also
            // reads the yj_qx and hygz_qx fields set above.
            BuildControls(lsjb, showje);
            // In the hidden-amount mode (showje == 1), the cash total set earlier is overwritten
            // with asterisks. This happens after all other assignments so nothing restores the
            // figure.
            if (showje == 1)
            {
                string tips = "***";
                je_xj_total.Text = tips;
            }
        }


        /// <summary>
        /// Adds one 215×25 row to the given panel. The caption sits at x=0, and the value is
        /// right-aligned in an 80-wide label at x=135, so it ends exactly at the row's 215 width.
        /// The value reads "***" when showje is 1, otherwise ¥ plus the given string; the caption
        /// is used as passed.
        /// </summary>
        private void BuilderPayInfo(Panel panle, string paytype, string value)
        {
            Panel item = new Panel()
            {
                Width = 215,
                Height = 25
            };
            // The caption auto-sizes, so a long translated caption can run under the value label
            // that starts at x=135.
            Label lbl = new Label()
            {
                AutoSize = true,
                BackColor = System.Drawing.Color.Transparent,
                Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(102, 102, 102),
                Name = "lbl",
                Size = new System.Drawing.Size(65, 20),
                Location = new System.Drawing.Point(0, 0),
                TabIndex = 0,
                Text = paytype,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft
            };
            // Both child labels are transparent, so the row panel's background shows through.
            Label sl = new Label()
            {
                BackColor = System.Drawing.Color.Transparent,
                Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(102, 102, 102),
                Location = new System.Drawing.Point(135, 0),
                Name = "je_xj",
                Size = new System.Drawing.Size(80, 20),
                TabIndex = 0,
                Text = showje == 1 ? "***" : "¥" + value,
                TextAlign = System.Drawing.ContentAlignment.MiddleRight
            };

            item.Controls.Add(lbl);
            item.Controls.Add(sl);
            // Rows are appended and never cleared, so calling this twice for the same entry would
            // show it twice.
            panle.Controls.Add(item);
        }

        /// <summary>
        /// Submit-and-print: the same commit as btnSumbit, but the print step inside NewMethod runs
        /// as well.
        /// </summary>
        private void btnSumbitPrint_Click(object sender, EventArgs e)
        {
            NewMethod(true);
        }

        /// <summary>
        /// Submit without printing. NewMethod's print parameter defaults to false.
        /// </summary>
        private void btnSumbit_Click(object sender, EventArgs e)
        {

            NewMethod();
        }
        /// <summary>
        /// 交班 修改
        /// </summary>
        /// <param name="print"></param>
        private void NewMethod(bool print = false)
        {

            // The first delegate does the work and returns br; the second runs afterwards with
            // that result. The success message and exit happen whatever value comes back.
            this.DoWorkAsync(br =>
            {
                // Saves the header stamped at load time together with its detail rows. This
                // happens before printing, so a print failure cannot stop the save.
                new Td_Ls_Jb_1BLL().Update(_head, _body);
                // Printing receives the saved header, the body rows and the full query result in a
                // Hashtable under the keys "_head", "_body" and "_lsjb". Print_Jb's return value
                // replaces br.
                if (print)
                {
                    Hashtable table = new Hashtable();
                    table.Add("_head", _head);
                    table.Add("_body", _body);
                    table.Add("_lsjb", lsjb);
                    br = new PrinterBLL().Print_Jb(table);
                }

                //自动零牌号修改
                List<Ts_Local> Tslo = new Ts_LocalBLL().Get();
                // Local settings are looked up by their bm key. The null-conditional means a
                // missing "base_jb_init_paihao" entry compares null to "1" and skips the block.
                var item = Tslo.FirstOrDefault(t => t.bm == "base_jb_init_paihao");
                if (item?.value == "1")
                {
                    var autoli = Tslo.FirstOrDefault(t => t.bm == "autopaihao")?.value;
                    var autoks = Tslo.FirstOrDefault(t => t.bm == "autopaihaoks")?.value;

                    // Only when both base_jb_init_paihao and autopaihao are "1" is the stored
                    // last_paihao written back as an empty value.
                    if (autoli == "1")
                    {
                        // A new Ts_Local with bm "last_paihao" and an empty value is passed to
                        // Add, which runs after the handover is saved.
                        new Ts_LocalBLL().Add(new Ts_Local { bm = "last_paihao", value = "" });
                    }
                }
                // Without printing, br is returned as the delegate received it.
                return br;

            }, (res) =>
            {

                // The confirmation is modal over this form. After it closes, a log line is written
                // and Environment.Exit(0) ends the whole application, so the handover always
                // finishes by quitting.
                using (var m = new Messages("交班成功", true))
                {
                    m.ShowDialog(this);
                    Log.Info($"交班并退出系统\r\n");
                    Environment.Exit(0);
                }
            });
        }

        /// <summary>
        /// Renders a receipt-style preview as a column of labels. It builds rows of
        /// DataSourceModel, each with a sort key, then adds rows only for non-zero amounts, removes
        /// switched-off sections, orders everything by sort and creates one Label per row. The sort
        /// bands are: 1–8 heading, 10–120 sales summary, 131–165 sales detail, 171–199 recharge,
        /// 210–313 deposit, 315–356 member repayment, 380–390 backup fund, 400–610 per-method
        /// payment totals, and 1000 for the trailing row.
        /// </summary>
        private void BuildControls(Lsjb_Query lsjb, int showje)
        {
            // Clearing first lets the preview be rebuilt without stacking a second copy under the
            // first.
            canvas.Controls.Clear();
            canvas.Width = 320;
            // The outer panel is widened by the vertical scroll bar width, so a scroll bar does
            // not cover the 320-wide canvas.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            // Content width is canvas width minus the 10-pixel padding on each side: 320 - 20 =
            // 300. Half-width rows use (int)(300 × 0.45) = 135, so a caption and its value (270)
            // share a line, and a third 135 would exceed 300 and wrap.
            int width = canvas.Width - 20;
            List<Model.DataSourceModel> lslist = new List<DataSourceModel>();
            // Static rows. A width of 0 means full width, fontsize 0 means 14 px, and textalign
            // 0/1/2 means left/centre/right. The field becomes part of the label name "xp_"+field;
            // "nolang" keeps the text untranslated, and "yj"/"hygz" mark rows removed by the
            // switches. The shop name falls back to Tb_ShopBLL().GetItem() when LogonModel.shop or
            // its name is null.
            var _labels = new List<DataSourceModel>() {
                new DataSourceModel() { name = "",   field = "headpic",      sort = 1,   },
                new DataSourceModel() { name = "交班单",   field = "head",       fontsize=20, textalign=1, sort = 2,   },
                new DataSourceModel() { name = Utility.LogonModel.shop?.mc??new Tb_ShopBLL().GetItem()?.mc,   field = "nolang",      fontsize=20, textalign=1, sort = 3, },
                new DataSourceModel() { name = LangUtil.GetLanguageText("打印时间") +": " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),   field = "nolang",         sort = 4, },
                new DataSourceModel() { name = LangUtil.GetLanguageText("操作员") + ": " + lsjb.head.mc_user,   field ="nolang",         sort = 6,   },
                new DataSourceModel() { name =LangUtil.GetLanguageText("当班时间") + ": " + lsjb.head.rq,    field = "nolang",         sort = 7,   },
                new DataSourceModel() { name = LangUtil.GetLanguageText("交班时间") +": " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),   field = "nolang",         sort = 8,   },
                new DataSourceModel() { name = "----------------------------------------------------------------------------------",
                     sort = 9,   },
                new DataSourceModel() { name = "销售总数量",   field = "je_pre_t",      width = ((int)(width*0.45)), textalign=0,   sort =10,  },
                new DataSourceModel() { name = (lsjb.jb_1.sl_sum).Digit(_sl_digit).ToString("0.###"),   field = "je_pre",      width = ((int)(width*0.45)), textalign=2,   sort = 20,  },

                new DataSourceModel() { name = "销售金额",   field = "je_yh_t",     width = ((int)(width*0.45)), textalign=0,   sort = 30,  },
                new DataSourceModel() { name = lsjb.head.je_ys.Digit(_je_digit).ToString(),   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 40,  },
                new DataSourceModel() { name = "销售笔数",   field = "je_ys",    width = ((int)(width*0.45)), textalign=0,   sort = 50,  },
                new DataSourceModel() { name = (lsjb.head.sl_ys+lsjb.head.sl_th).ToString(),   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 60,  },
                new DataSourceModel() { name = "退单金额",   field = "je_ys",    width = ((int)(width*0.45)), textalign=0,   sort = 70,  },
                new DataSourceModel() { name = lsjb.head.je_th.Digit(_je_digit).ToString(),   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 80,  },
                new DataSourceModel() { name = "退单笔数",   field = "je_ys",    width = ((int)(width*0.45)), textalign=0,   sort = 90,  },
                new DataSourceModel() { name =  (lsjb.head.sl_th).ToString(),   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 100,  },
                new DataSourceModel() { name = "销售实收",   field = "je_ys",    width = ((int)(width*0.45)), textalign=0,   sort = 110,  },
                new DataSourceModel() { name = lsjb.head.je_ss.Digit(_je_digit).ToString(),   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 120,  },


                new DataSourceModel() { name = "明细",   field = "je_qm",     sort = 130,  },
                new DataSourceModel() { name = "----------------------------------------------------------------------------------",
                     sort = 170,   },
                new DataSourceModel() { name = "充值总金额",   field = "je_yh",      width =		((int)(width*0.45)),      sort = 171,  },
                new DataSourceModel() { name = lsjb.body_cz.je.Digit(_je_digit).ToString(),   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 172,  },
                new DataSourceModel() { name = "充值笔数",   field = "je_ys",    width = ((int)(width*0.45)), textalign=0,   sort = 173,  },
                new DataSourceModel() { name =  (lsjb.body_cz.bs).ToString(),   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 174,  },
                new DataSourceModel() { name = "明细",   field = "je_qm",     sort = 175,  },
                new DataSourceModel() { name = "----------------------------------------------------------------------------------",
                     sort = 200,   },

                new DataSourceModel() { name = "押金实收",   field = "yj",         width =	((int)(width*0.45)),   sort = 210,  },
                new DataSourceModel() { name = lsjb.jb_1.yj_ss.Digit(_je_digit).ToString(),   field = "yj",     width = ((int)(width*0.45)), textalign=2,   sort = 220,  },
                new DataSourceModel() { name = "押金笔数",   field = "yj",         width =	((int)(width*0.45)),   sort = 230,  },
                new DataSourceModel() { name =  (lsjb.jb_1.yj_bs).ToString(),   field = "yj",     width = ((int)(width*0.45)), textalign=2,   sort = 240,  },
                new DataSourceModel() { name = "押金抵扣",   field = "yj",         width =	((int)(width*0.45)),   sort = 250,  },
                new DataSourceModel() { name = lsjb.jb_1.yj_dk.Digit(_je_digit).ToString(),   field = "yj",     width = ((int)(width*0.45)), textalign=2,   sort = 260,  },
                new DataSourceModel() { name = "剩余押金",   field = "yj",         width =	((int)(width*0.45)),   sort = 270,  },
                new DataSourceModel() { name = (lsjb.jb_1.yj_ss-lsjb.jb_1.yj_dk).Digit(_je_digit).ToString(),   field = "yj",     width = ((int)(width*0.45)), textalign=2,   sort = 280,  },
                new DataSourceModel() { name = "明细",   field = "yj",     sort = 290,  },
                new DataSourceModel() { name = "----------------------------------------------------------------------------------",   field = "yj",
                     sort = 314,   },


                 new DataSourceModel() { name = "会员还款",   field = "hygz",         width =	((int)(width*0.45)),   sort = 315,  },
                new DataSourceModel() { name = lsjb.body_hygz.je.ToString(),   field = "hygz",     width = ((int)(width*0.45)), textalign=2,   sort = 320,  },
                new DataSourceModel() { name = "明细",   field = "hygz",     sort = 330,  },
                new DataSourceModel() { name = "----------------------------------------------------------------------------------",   field = "hygz",
                     sort = 357,   },

                new DataSourceModel() { name = "备用金",   field = "je_qm",         width =	((int)(width*0.45)),   sort = 380,  },
                new DataSourceModel() { name = showje!=1? (lsjb.jb_1.je_backup).Digit(_je_digit).ToString() : "***",   field = "je_yh",     width = ((int)(width*0.45)), textalign=2,   sort = 390,  },

                new DataSourceModel() { name = " ",   field = "headpic",  sort = 1000,   }

            };
            // Works on a copy list so the dynamic rows below can be added and filtered without
            // touching _labels.
            lslist = _labels.ToList();
            // Every static row whose field is not "nolang" is passed through LangUtil, including
            // number rows and divider rows with no field. Rows added after this line keep their
            // text as built, so the "缴款" suffix and payment-type names are not translated here.
            lslist.Where(a => a.field != "nolang").ToList().ForEach(a => a.name = LangUtil.GetLanguageText(a.name));
            // Sales detail: each payment method with a positive amount adds a pair, an indented
            // name from _list matched by flag_type plus a right-aligned value, at sorts 131–163
            // below the 明细 row at 130. _list must hold a type for every flag_type whose amount
            // qualifies, because FirstOrDefault returns null otherwise. Only the cash value is
            // masked by showje.
            if (lsjb.body_ls.je_xj > 0)
            {
                // flag_type 1 supplies the cash payment name. Later blocks map 2, 3, 4 and 5 to
                // je_yhk, je_czk, je_zfb and je_wx, map 99–104 to je_qt through je_qt6, and map 10
                // to je_ysf.
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 1).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 131 });
                lslist.Add(new DataSourceModel() { name = showje != 1 ? lsjb.body_ls.je_xj.Digit(_je_digit).ToString() : "***", field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 132 });
            }
            if (lsjb.body_ls.je_yhk > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 2).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 135 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_yhk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 136 });

            }

            if (lsjb.body_ls.je_czk > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 3).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 137 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_czk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 138 });

            }
            if (lsjb.body_ls.je_zfb > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 4).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 139 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_zfb.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 140 });

            }
            if (lsjb.body_ls.je_wx > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 5).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 141 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_wx.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 142 });

            }
            // Deposit-paid sales use flag_type 105 and member-repayment-paid sales use 106. These
            // two appear only in the sales detail and do not feed the payment totals further down.
            if (lsjb.body_ls.je_yj > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 105).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 143 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_yj.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 144 });
            }
            if (lsjb.body_ls.je_hygz > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 106).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 145 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_hygz.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 146 });
            }
            if (lsjb.body_ls.je_qt > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 99).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 147 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_qt.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 148 });
            }
            if (lsjb.body_ls.je_qt2 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 100).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 149 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_qt2.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 150 });
            }
            if (lsjb.body_ls.je_qt3 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 101).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 151 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_qt3.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 152 });
            }
            if (lsjb.body_ls.je_qt4 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 102).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 153 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_qt4.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 154 });
            }
            if (lsjb.body_ls.je_qt5 > 0)
            {
                // Sort keys jump from 154 to 156 here. Only relative order matters, so the gap has
                // no effect.
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 103).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 156 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_qt5.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 157 });
            }
            if (lsjb.body_ls.je_qt6 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 104).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 158 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_qt6.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 159 });

            }
            if (lsjb.body_ls.je_ysf > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 10).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 160 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_ysf.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 161 });

            }
            // The coupon and points amounts are tested with != 0 rather than > 0, so negative
            // values also get a row. They use flag_types 44 and 7.
            if (lsjb.body_ls.je_dycoupon != 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 44).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 162 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_dycoupon.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 163 });

            }
            if (lsjb.body_ls.je_jfdx != 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 7).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 164 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_ls.je_jfdx.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 165 });

            }


            // Recharge detail uses sorts 176–199, placed after the recharge 明细 row at 175 and
            // before the divider at 200. Again, only the cash value is masked.
            if (lsjb.body_cz.je_xj > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 1).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 176 });
                lslist.Add(new DataSourceModel() { name = showje != 1 ? lsjb.body_cz.je_xj.Digit(_je_digit).ToString() : "***", field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 177 });
            }
            if (lsjb.body_cz.je_yhk > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 2).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 178 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_yhk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 179 });

            }

            if (lsjb.body_cz.je_czk > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 3).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 180 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_czk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 181 });

            }
            if (lsjb.body_cz.je_zfb > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 4).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 182 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_zfb.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 183 });

            }
            if (lsjb.body_cz.je_wx > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 5).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 184 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_wx.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 185 });

            }

            if (lsjb.body_cz.je_qt > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 99).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 186 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_qt.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 187 });
            }
            if (lsjb.body_cz.je_qt2 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 100).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 188 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_qt2.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 189 });
            }
            if (lsjb.body_cz.je_qt3 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 101).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 190 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_qt3.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 191 });
            }
            if (lsjb.body_cz.je_qt4 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 102).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 192 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_qt4.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 193 });
            }
            if (lsjb.body_cz.je_qt5 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 103).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 194 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_qt5.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 195 });
            }
            if (lsjb.body_cz.je_qt6 > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 104).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 196 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_qt6.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 197 });
            }
            if (lsjb.body_cz.je_ysf > 0)
            {
                lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 10).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 198 });
                lslist.Add(new DataSourceModel() { name = lsjb.body_cz.je_ysf.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 199 });
            }


            // With deposits off, every static row tagged "yj", including its divider, is removed.
            // Dynamic deposit rows carry the field "je_ys"/"dynamic" and would survive RemoveAll,
            // which is why they are only added in the else branch.
            if (yj_qx != "1")
            {
                lslist.RemoveAll(a => a.field == "yj");
            }
            else
            {
                if (lsjb.body_yj.je_xj > 0)
                {
                    // The cash row at sort 290 ties with the static 明细 row at 290. LINQ's OrderBy
                    // is stable, so the 明细 row, which is earlier in the list, prints first.
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 1).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 290 });
                    lslist.Add(new DataSourceModel() { name = showje != 1 ? lsjb.body_yj.je_xj.Digit(_je_digit).ToString() : "***", field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 291 });
                }
                if (lsjb.body_yj.je_yhk > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 2).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 292 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_yhk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 293 });

                }

                if (lsjb.body_yj.je_czk > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 3).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 294 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_czk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 295 });

                }
                if (lsjb.body_yj.je_zfb > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 4).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 296 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_zfb.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 297 });

                }
                if (lsjb.body_yj.je_wx > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 5).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 298 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_wx.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 299 });

                }

                if (lsjb.body_yj.je_qt > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 99).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 300 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_qt.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 301 });
                }
                if (lsjb.body_yj.je_qt2 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 100).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 302 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_qt2.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 303 });
                }
                if (lsjb.body_yj.je_qt3 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 101).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 304 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_qt3.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 305 });
                }
                if (lsjb.body_yj.je_qt4 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 102).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 306 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_qt4.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 307 });
                }
                if (lsjb.body_yj.je_qt5 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 103).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 308 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_qt5.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 309 });
                }
                if (lsjb.body_yj.je_qt6 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 104).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 310 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_qt6.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 311 });
                }
                if (lsjb.body_yj.je_ysf > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 10).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 312 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_yj.je_ysf.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 313 });
                }

            }


            // Same pattern for member repayment. Static "hygz" rows are dropped when the switch is
            // off, and the detail rows at 331–356 are added only when it is on.
            if (hygz_qx != "1")
            {
                lslist.RemoveAll(a => a.field == "hygz");
            }
            else
            {
                if (lsjb.body_hygz.je_xj > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 1).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 331 });
                    lslist.Add(new DataSourceModel() { name = showje != 1 ? lsjb.body_hygz.je_xj.Digit(_je_digit).ToString() : "***", field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 332 });
                }
                if (lsjb.body_hygz.je_yhk > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 2).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 333 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_yhk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 334 });

                }

                if (lsjb.body_hygz.je_czk > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 3).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 335 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_czk.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 336 });

                }
                if (lsjb.body_hygz.je_zfb > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 4).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 337 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_zfb.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 338 });

                }
                if (lsjb.body_hygz.je_wx > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 5).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 339 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_wx.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 340 });

                }

                if (lsjb.body_hygz.je_qt > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 99).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 341 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_qt.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 342 });
                }
                if (lsjb.body_hygz.je_qt2 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 100).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 343 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_qt2.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 344 });
                }
                if (lsjb.body_hygz.je_qt3 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 101).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 345 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_qt3.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 346 });
                }
                if (lsjb.body_hygz.je_qt4 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 102).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 347 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_qt4.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 348 });
                }
                if (lsjb.body_hygz.je_qt5 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 103).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 349 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_qt5.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 350 });
                }
                if (lsjb.body_hygz.je_qt6 > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 104).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 351 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_qt6.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 352 });
                }
                // Only this section includes a flag_type 106 row, using body_hygz's own je_hygz
                // amount.
                if (lsjb.body_hygz.je_hygz > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 106).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 353 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_hygz.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 354 });
                }

                if (lsjb.body_hygz.je_ysf > 0)
                {
                    lslist.Add(new DataSourceModel() { name = "    " + _list.Where(a => a.flag_type == 10).FirstOrDefault().mc, field = "je_ys", width = ((int)(width * 0.45)), textalign = 0, sort = 355 });
                    lslist.Add(new DataSourceModel() { name = lsjb.body_hygz.je_ysf.Digit(_je_digit).ToString(), field = "dynamic", width = ((int)(width * 0.45)), textalign = 2, sort = 356 });
                }

            }


            // Cash to hand in is backup fund plus cash from sales, recharge, deposit and
            // repayment, then rounded. For example, 200 + 300 + 100 + 50 + 0 = 650. The row is
            // shown only when the total is positive and is the only payment total masked by
            // showje.
            decimal jx = (lsjb.jb_1.je_backup + lsjb.body_ls.je_xj + lsjb.body_cz.je_xj + lsjb.body_yj.je_xj + lsjb.body_hygz.je_xj).Digit(_je_digit);
            if (jx > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 1).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 400 });
                lslist.Add(new DataSourceModel() { name = showje != 1 ? jx.ToString() : "***", field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 410 });

            }
            // Each payment-total block sums one method across the four bodies, rounds it, and adds
            // a caption/value pair when positive. The sort steps by 20 per method from 420 to 610,
            // keeping them in this order.
            decimal wx = (lsjb.body_ls.je_wx + lsjb.body_cz.je_wx + lsjb.body_yj.je_wx + lsjb.body_hygz.je_wx).Digit(_je_digit);
            if (wx > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 5).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 420 });
                lslist.Add(new DataSourceModel() { name = wx.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 430 });

            }
            decimal zfb = (lsjb.body_ls.je_zfb + lsjb.body_cz.je_zfb + lsjb.body_yj.je_zfb + lsjb.body_hygz.je_zfb).Digit(_je_digit);
            if (zfb > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 4).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 440 });
                lslist.Add(new DataSourceModel() { name = zfb.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 450 });

            }
            decimal yhk = (lsjb.body_ls.je_yhk + lsjb.body_cz.je_yhk + lsjb.body_yj.je_yhk + lsjb.body_hygz.je_yhk).Digit(_je_digit);
            if (yhk > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 2).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 460 });
                lslist.Add(new DataSourceModel() { name = yhk.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 470 });

            }
            // flag_type 10 (je_ysf) totals come after bank card and before the 99–104 group in the
            // printed order, because their sorts are 480/490.
            decimal ysf = (lsjb.body_ls.je_ysf + lsjb.body_cz.je_ysf + lsjb.body_yj.je_ysf + lsjb.body_hygz.je_ysf).Digit(_je_digit);
            if (ysf > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 10).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 480 });
                lslist.Add(new DataSourceModel() { name = ysf.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 490 });

            }
            decimal qt = (lsjb.body_ls.je_qt + lsjb.body_cz.je_qt + lsjb.body_yj.je_qt + lsjb.body_hygz.je_qt).Digit(_je_digit);
            if (qt > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 99).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 500 });
                lslist.Add(new DataSourceModel() { name = qt.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 510 });

            }
            decimal qt2 = (lsjb.body_ls.je_qt2 + lsjb.body_cz.je_qt2 + lsjb.body_yj.je_qt2 + lsjb.body_hygz.je_qt2).Digit(_je_digit);
            if (qt2 > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 100).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 520 });
                lslist.Add(new DataSourceModel() { name = qt2.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 530 });

            }
            decimal qt3 = (lsjb.body_ls.je_qt3 + lsjb.body_cz.je_qt3 + lsjb.body_yj.je_qt3 + lsjb.body_hygz.je_qt3).Digit(_je_digit);
            if (qt3 > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 101).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 540 });
                lslist.Add(new DataSourceModel() { name = qt3.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 550 });

            }
            decimal qt4 = (lsjb.body_ls.je_qt4 + lsjb.body_cz.je_qt4 + lsjb.body_yj.je_qt4 + lsjb.body_hygz.je_qt4).Digit(_je_digit);
            if (qt4 > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 102).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 560 });
                lslist.Add(new DataSourceModel() { name = qt4.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 570 });

            }
            decimal qt5 = (lsjb.body_ls.je_qt5 + lsjb.body_cz.je_qt5 + lsjb.body_yj.je_qt5 + lsjb.body_hygz.je_qt5).Digit(_je_digit);
            if (qt5 > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 103).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 580 });
                lslist.Add(new DataSourceModel() { name = qt5.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 590 });

            }
            decimal qt6 = (lsjb.body_ls.je_qt6 + lsjb.body_cz.je_qt6 + lsjb.body_yj.je_qt6 + lsjb.body_hygz.je_qt6).Digit(_je_digit);
            if (qt6 > 0)
            {
                lslist.Add(new DataSourceModel() { name = _list.Where(a => a.flag_type == 104).FirstOrDefault().mc + "缴款", field = "je_qm", width = ((int)(width * 0.45)), sort = 600 });
                lslist.Add(new DataSourceModel() { name = qt6.ToString(), field = "je_yh", width = ((int)(width * 0.45)), textalign = 2, sort = 610 });

            }

            // Rows are ordered by sort, not by insertion. A dynamic row therefore lands inside its
            // section as long as its sort falls in that section's band.
            foreach (var item in lslist.OrderBy(t => t.sort))
            {
                // The stated width is 0 → full 300 px, and fontsize 0 → 14 px. The height of 20
                // set here is replaced after measuring.
                Label lblinfo = new Label
                {
                    Size = new Size(item.width == 0 ? width : item.width, 20),
                    Margin = new Padding(0),
                    Font = new Font(PublicUtil.DefaultFontName, item.fontsize == 0 ? 14.0f : item.fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign = item.textalign == 0 ? ContentAlignment.MiddleLeft : (item.textalign == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight),
                    Name = "xp_" + item.field,
                    Text = item.name
                };
                string label1Text = lblinfo.Text;
                Font label1Font = lblinfo.Font;
                // MeasureString with no width limit measures a single line, so the resulting
                // height depends on the font size. The 20 px heading rows come out taller than the
                // 14 px rows.
                SizeF sizeFLabel1 = this.CreateGraphics().MeasureString(label1Text, label1Font);
                lblinfo.Height = (int)Math.Round(sizeFLabel1.Height);
                // Because canvas is a FlowLayoutPanel with zero label margins, full-width rows
                // stack and half-width pairs sit side by side.
                this.canvas.Controls.Add(lblinfo);
            }

        }

        /// <summary>
        /// Opens the reprint dialog modally; the using statement disposes it on return. Only an OK
        /// result closes this form; any other result leaves the handover screen open.
        /// </summary>
        private void btn_bd_Click(object sender, EventArgs e)
        {
            using (FrmNextshiftBd frm = new FrmNextshiftBd())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
