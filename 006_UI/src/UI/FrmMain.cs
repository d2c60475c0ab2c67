/*
 * Runs the main cashier window. The constructor builds the left menu tiles, and Redirect swaps
 * pages into mainBody and highlights the matching tile. FrmMain_Load starts background threads for
 * the clock, data and image downloads, uploading pending bills, polling online orders (with
 * optional auto-accept and printing), member messages and log upload. These threads update labels
 * through BeginInvoke, and only after the target handle exists. Shared state is _count (pending
 * bills, set by RefreshCount), the _tips badge, lock_obj around auto-accept, and _is_auto_wlddjd,
 * which ParamLoad sets before the polling thread starts.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class FrmMain : FormBase
    {
        /// <summary>
        /// Number of pending local bills, set only by RefreshCount. The upload thread sends only
        /// when it is above zero, and Upload_Click refuses to run when it is zero. It is static, so
        /// every FrmMain instance sees the same value.
        /// </summary>
        private static long _count = 0;
        /// <summary>
        /// True once a fade-in has started since the last minimize. FrmMain_Resize uses it so that
        /// a restore or maximize starts the fade only once, and a minimize clears it again.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// Held by the online-order thread while it saves and accepts each order. It is public
        /// static, so other code can lock the same object to avoid running alongside that loop.
        /// </summary>
        public static object lock_obj = new object();
        private GrantBLL grantBLL = new GrantBLL();
        /// <summary>
        /// Drives the fade-in: each 10 ms tick raises Opacity by 0.2, so the window goes from 0 to
        /// fully opaque in about five ticks.
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer() { Interval = 10 };
        /// <summary>
        /// The online-order count badge on the order-list tile, looked up by name in FrmMain_Load.
        /// If it is not found, the polling thread is never started.
        /// </summary>
        private Control _tips;
        private BLL.Tb_LogUploadBLL tb_LogUploadBLL = new Tb_LogUploadBLL();
        /// <summary>
        /// Wait between log-upload polls: 30 * 60 * 1000 = 1,800,000 ms, which is 30 minutes.
        /// </summary>
        private int timeAP = 30 * 60 * 1000;
        /// <summary>
        /// Newest online-order creation time already announced by voice. A new announcement plays
        /// only when the polled max_rq_create is later than this value.
        /// </summary>
        private DateTime _MaxTime = Convert.ToDateTime("2020-07-01 00:00:00");
        /// <summary>
        /// Local setting value; "1" turns on automatic acceptance of online orders. It is read on
        /// every polling cycle and written by ParamLoad.
        /// </summary>
        private string _is_auto_wlddjd;
        /// <summary>
        /// Matched in ProcessCmdKey against each menu tile's Tag, which holds the untranslated menu
        /// name.
        /// </summary>
        private List<Ts_Key> _keys = new Ts_KeyBLL().GetCustomList();//快捷键，重启系统生效
        /// <summary>
        /// Builds one 70x70 tile per menu entry, in Sort order, inside flpMenu. Each tile gets a
        /// child text label. Both carry the entry Code as Name, so Menus_MouseDown can resolve
        /// either one to the same NavbarController page.
        /// </summary>
        public FrmMain()
        {
            this.InitializeComponent();
            FrmBase.Log.Info("初始化主窗体开始");

            this.Minimized = true;
            this.WindowState = FormWindowState.Maximized;
            FrmBase.Log.Info("构建菜单信息");
            NavbarController navbarController = new NavbarController();

            // The list is sorted by Sort, so tile order follows Sort and not the order written
            // here.
            List<Model.MenuEntity> list = new List<Model.MenuEntity>
            {
                new Model.MenuEntity { Name = "桌台", Code = "FrmTable", Image = Resources.menu_table, Sort = 5 },
                new Model.MenuEntity { Name = "点餐", Code = "FrmOrder", Image = Resources.menu_dinner, Sort = 10 },
                new Model.MenuEntity { Name = "订单", Code = "FrmOrderList", Image = Resources.menu_order, Sort = 20 },
                new Model.MenuEntity { Name = "估清", Code = "FrmSellout", Image = Resources.menu_dishes, Sort = 30 },
                new Model.MenuEntity { Name = "会员", Code = "FrmMemberlist", Image = Resources.menu_member, Sort = 40 },
                new Model.MenuEntity { Name = "报表", Code = "FrmReport", Image = Resources.menu_report, Sort = 50 },
                new Model.MenuEntity { Name = "设置", Code = "FrmSetting", Image = Resources.menu_setting, Sort = 60 }
            }.OrderBy((Model.MenuEntity t) => t.Sort).ToList();



            using (List<MenuEntity>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    MenuEntity menu = enumerator.Current;
                    // Only the child label shows translated text. The outer tile keeps the
                    // untranslated Name in Tag for shortcut matching.
                    string languageText = LangUtil.GetLanguageText(menu.Name);
                    // #14468D is the unselected tile colour. Redirect restores a tile to it when
                    // another page is shown.
                    Label label = new Label
                    {
                        Name = menu.Code,
                        Tag = menu.Name,
                        BackColor = ColorTranslator.FromHtml("#14468D"),
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        ImageAlign = ContentAlignment.TopCenter,
                        TextAlign = ContentAlignment.BottomCenter,
                        Margin = new Padding(0),
                        Image = menu.Image,
                        Padding = new Padding(0, 12, 0, 12),
                        Height = 70,
                        Width = 70
                    };
                    flpMenu.Controls.Add(label);
                    // Top is 70 - 25 - 8 = 37, so the text band covers y 37 to 62 inside the tile,
                    // below the image.
                    Label label2 = new Label
                    {
                        Name = menu.Code,
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        TextAlign = ContentAlignment.BottomCenter,
                        Margin = new Padding(0),
                        Padding = new Padding(0, 6, 0, 0),
                        Text = languageText,
                        Height = 25,
                        Width = 70,
                        Location = new Point(0, label.Height - 25 - 8),
                    };
                    label.Controls.Add(label2);
                    // Only the order-list tile gets the online-order badge.
                    if (menu.Code.ToUpper() == "FRMORDERLIST")
                    {
                        // The badge sits at the tile's top right (x 36, 28 px wide). It stays
                        // hidden with "0" until the polling thread sets a count.
                        Label label3 = new Label
                        {
                            Name = "TIPS_ONLINE_ORDER",
                            BackColor = Color.Transparent,
                            ForeColor = Color.FromArgb(248, 248, 248),
                            Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                            Image = Resources.tips_count,
                            ImageAlign = ContentAlignment.MiddleCenter,
                            TextAlign = ContentAlignment.TopCenter,
                            Margin = new Padding(0),
                            Padding = new Padding(0),
                            Location = new Point(36, 0),
                            Text = "0",
                            Height = 23,
                            Width = 28,
                            Visible = false
                        };
                        label.Controls.Add(label3);
                        // Clicking the badge is routed through Tips_MouseDown so it opens the
                        // order list.
                        label3.MouseDown += Tips_MouseDown;
                    }
                    // Both the tile and its text label handle MouseDown. The text label covers
                    // part of the tile and would otherwise swallow clicks.
                    label.MouseDown += Menus_MouseDown;
                    label2.MouseDown += Menus_MouseDown;
                }
            }
            FrmBase.Log.Info("加载主页信息");
            // Shows the table page first. FrmMain_Load may switch to the order page once the shop
            // mode is known.
            Redirect(navbarController.FrmTable);
            navbarController.FrmMain = this;
        }

        /// <summary>
        /// Runs the load-time setup in order: header labels, print toggle state, pending count,
        /// second screen, then the background threads. Mode selection, the remaining threads and
        /// log upload run only if the online-order badge is found.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            FrmBase.Log.Info("读取基本信息");
            // Centres the date label across the primary screen. Example: a 1920 px screen and a
            // 216 px label give x = (1920 - 216) / 2 = 852.
            lblDATE.Location = new Point((Screen.PrimaryScreen.Bounds.Width - lblDATE.Width) / 2, lblDATE.Location.Y);
            version.Text = "V" + VersionUtil.VERSION + (FoodDemoUtil.IS_DEMO_LOGIN ? "演示版" : "");
            // Uses the logged-on shop name, and falls back to the first shop row in the local
            // table when that is null.
            lblMaster.Text = LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc;
            lblCashier.Text = LogonModel.user?.name;
            // A missing "print" setting counts as "0", which shows the print-off icon.
            string text = new Ts_LocalBLL().Get().FirstOrDefault((Model.Ts_Local t) => t.bm == "print")?.value ?? "0";
            if (text == "1")
            {
                btnPrint.Image = Resources.print;
                tip.SetToolTip(btnPrint, "收款后打印小票");
            }
            else
            {
                btnPrint.Image = Resources.print_off;
                tip.SetToolTip(btnPrint, "收款后不打印小票");
            }
            tip.SetToolTip(btnUpload, "上传单据");
            tip.SetToolTip(btnDownload, "下载数据");
            tip.SetToolTip(btnExit, "退出系统");
            FrmBase.Log.Info("刷新单据信息");
            // Runs before the threads start, so _count holds a real value on the upload thread's
            // first check.
            RefreshCount();

            //显示副屏信息
            FrmBase.Log.Info("副屏显示");
            // The second-screen window opens only when more than one screen exists and the local
            // fp_enable setting is "1". It is placed over the bounds of the second screen in
            // Screen.AllScreens.
            string fpStatus = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "fp_enable")?.value ?? "0";
            Screen[] allScreens = Screen.AllScreens;
            if (allScreens.Count() > 1 && fpStatus == "1")
            {
                int left = allScreens[1].Bounds.Left;
                int y = allScreens[1].Bounds.Top;
                int width = allScreens[1].Bounds.Width;
                int height = allScreens[1].Bounds.Height;
                FrmViceScreen frmViceScreen = new FrmViceScreen();
                frmViceScreen.StartPosition = FormStartPosition.Manual;
                frmViceScreen.Location = new Point(left, y);
                frmViceScreen.Width = width;
                frmViceScreen.Height = height;
                frmViceScreen.Show();
            }
            FrmBase.Log.Info("构建动态时间");
            // Clock thread: once a second it posts a text update to lblDATE. The IsHandleCreated
            // check avoids calling BeginInvoke before the label has a window handle.
            new Thread(delegate ()
            {
                while (true)
                {
                    try
                    {
                        if (lblDATE.IsHandleCreated)
                        {
                            lblDATE.BeginInvoke(new MethodInvoker(delegate
                            {
                                try
                                {
                                    lblDATE.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss dddd");

                                }
                                catch (Exception ex)
                                {
                                    FrmBase.Log.Error("FrmMain.FrmMain_Load.刷新时间" + ex.Message + ex.StackTrace);
                                }
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error(ex);
                    }
                    Thread.Sleep(1000);
                }
            })
            {
                IsBackground = true
            }.Start();

            //多线程下载大数据
            new Thread(delegate ()
            {
                DataAsyncBLL bll = new DataAsyncBLL();
                while (true)
                {
                    try
                    {
                        Thread.Sleep(1);
                        bll.Download(null);
                        Thread.Sleep(5 * 60 * 1000);
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error("FrmMain.FrmMain_Load.多线程上传零售单据DataAsyncBLL.Download" + ex.Message + ex.StackTrace);
                    }
                }
            })
            {
                IsBackground = true
            }.Start();
            //多线程下载图片
            new Thread(delegate ()
            {
                EDI.DownloadImagesBLL bll = new EDI.DownloadImagesBLL();
                while (true)
                {
                    try
                    {
                        Thread.Sleep(1);
                        bll.Download();
                        Thread.Sleep(5 * 60 * 1000);
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error("FrmMain.FrmMain_Load.多线程上传零售单据DownloadImagesBLL.Download" + ex.Message + ex.StackTrace);
                    }
                }
            })
            {
                IsBackground = true
            }.Start();
            FrmBase.Log.Info("初始化单据上传线程");
            // Created on the UI thread and reused by the upload thread on every cycle.
            EDI.SendBLL sendBLL = new EDI.SendBLL();
            // Every 60 seconds, sends pending bills when _count is above zero. It skips the cycle
            // while a FrmPaymentScan or FrmPayment window is open. After a send it refreshes the
            // count badge on the UI thread.
            new Thread(delegate ()
            {
                while (true)
                {
                    try
                    {
                        if (_count > 0)
                        {
                            bool sendFlag = true;
                            foreach (Form form in Application.OpenForms)
                            {
                                if (form is FrmPaymentScan || form is FrmPayment)
                                {
                                    sendFlag = false;
                                    break;
                                }
                            }
                            if (sendFlag)
                            {
                                sendBLL.Send();                      
                                if(updateCount.IsHandleCreated)
                                {
                                    updateCount.BeginInvoke(new MethodInvoker(delegate
                                    {
                                        RefreshCount();
                                    }));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error("FrmMain.FrmMain_Load.初始化单据上传线程SendBLL.Send" + ex.Message + ex.StackTrace);
                    }
                    Thread.Sleep(60 * 1000);
                }
            })
            {
                IsBackground = true
            }.Start();
            // Must run before the polling thread starts, because that thread reads
            // _is_auto_wlddjd.
            ParamLoad();//参数加载
            FrmBase.Log.Info("初始化获取网上订单线程");
            // Without the badge the method returns here. The polling thread, mode selection,
            // RefreshForm, the ini defaults, the member message thread and UploadLog are then all
            // skipped.
            _tips = flpMenu.Controls.Find("TIPS_ONLINE_ORDER", true).FirstOrDefault();
            if (_tips == null)
            {
                return;
            }
            Td_Ls_Dd_1BLL ddBLL = new Td_Ls_Dd_1BLL();
            SaveBillBLL saveBLL = new SaveBillBLL();
            Tb_ShopspBLL spBLL = new Tb_ShopspBLL();
            Td_Ls_Dd_UpdateBLL ddUpdateBLL = new Td_Ls_Dd_UpdateBLL();
            // Online-order poller: it waits 5 s after start, then runs every 30 s.
            new Thread(delegate ()
            {
                Thread.Sleep(5000);
                while (true)
                {
                    try
                    {
                        Model.BaseResult br = new Model.BaseResult();
                        decimal real_pay_je = new decimal(0.00);
                        // A null count result waits 30 s and loops again through continue, which
                        // skips the badge update and the closing sleep.
                        ordercount countTotal = ddBLL.GetCount();
                        if (countTotal == null)
                        {
                            Thread.Sleep(30000);
                            continue;
                        }
                        // Voice plays once per new batch. Example: a poll with max time T1 later
                        // than _MaxTime announces and stores T1; the next poll with the same T1
                        // stays silent until a later order arrives.
                        DateTime maxtime = Convert.ToDateTime(countTotal.max_rq_create);
                        if (countTotal.count > 0 && (_MaxTime < maxtime))
                        {
                            FrmBase.Log.Info("调用语音播报");
                            new BLL.Hardware().AsyncCall(Model.Enums.VoiceType.NEW_ORDER, countTotal.count);
                            _MaxTime = maxtime;
                        }
                        // Auto-accept runs only when the setting is "1" and orders are waiting.
                        if (_is_auto_wlddjd == "1" && countTotal.count > 0)
                        {
                            FrmBase.Log.Info(string.Format("开始自动接单业务，单据总条数：{0}", countTotal.count));
                            // The list result's Data is concatenated to a JSON string,
                            // deserialized into queries, and ordered newest rq first.
                            List<Td_Ls_Dd_1_Query> bill = JsonConvert.DeserializeObject<List<Td_Ls_Dd_1_Query>>(string.Concat(ddBLL.GetList(0, 100, "", true, "", "", "nojd").Data));
                            if (bill != null)
                            {
                                bill = bill.OrderByDescending(t => t.rq).ToList();
                            }
                            lock (lock_obj)
                            {
                                foreach (Td_Ls_Dd_1_Query query in bill)
                                {
                                    // An id already recorded in ddUpdateBLL was saved locally on
                                    // an earlier pass, so only the status update is sent again and
                                    // the order is not saved twice.
                                    if (ddUpdateBLL.GetCount(query.id) > 0)
                                    {
                                        FrmBase.Log.Info("订单已经接单,订单状态未更新，单号id_bill=" + query.id);
                                        ddBLL.Update(query.id);
                                    }
                                    else
                                    {
                                        // Fills the table name and the member name and phone
                                        // before saving. A missing table or member leaves those
                                        // fields null.
                                        Tb_Dinnertable dinnertable = new Tb_DinnertableBLL().GetItem(new { id = query?.id_table });
                                        query.paihao = dinnertable?.mc;
                                        Baseinfo member = new MemberBLL().GetItem(query?.id_hy);
                                        query.shr = member?.name;
                                        query.shr_phone = member?.phone;
                                        if (query.body != null)
                                        {
                                            foreach (Td_Ls_Dd_2 detail in query.body)
                                            {
                                                Tb_Shopsp shopsp = spBLL.GetItem(new { id_sp = detail.id_sp });
                                                detail.mc = shopsp?.mc;
                                                // A remark holding JSON (it contains {") is moved
                                                // into taste, and the remark is cleared.
                                                if (!string.IsNullOrEmpty(detail.bz) && detail.bz.Contains("{\""))
                                                {
                                                    detail.taste = detail.bz;
                                                    detail.bz = "";
                                                }
                                            }
                                        }
                                        FrmBase.Log.Info("单据转为零售单并保存");
                                        // Converts the online order into a local sale and saves
                                        // it.
                                        br = saveBLL.SaveOnline(query);
                                        if (br.Success)
                                        {
                                            real_pay_je = query.real_pay_je;
                                            // The id is recorded before ddBLL.Update. If the
                                            // status update fails, the next poll takes the branch
                                            // above and retries only the update.
                                            ddUpdateBLL.Add(query.id);
                                            FrmBase.Log.Info("更新接单完成状态");
                                            ddBLL.Update(query.id);
                                            // Prints only when the save result carries print data.
                                            if (br.Data is Td_Ls_Dd_1_Print print)
                                            {
                                                Print(print, real_pay_je);
                                            }
                                            // Uses the count taken before this loop, so during a
                                            // batch the badge can show orders already accepted.
                                            _tips.BeginInvoke(new MethodInvoker(delegate
                                            {
                                                _tips.Text = countTotal.count.ToString();
                                                _tips.Visible = countTotal.count > 0 && !(mainBody.Controls[0] is FrmOrderList);
                                            }));
                                            FrmBase.Log.Info("自动接单业务结束\r\n");

                                        }
                                    }
                                }
                            }
                            // Counts again after the batch so the badge below shows what remains.
                            countTotal = ddBLL.GetCount();
                        }
                        // The badge shows the waiting count. It is hidden when the count is 0 or
                        // when the order list is the page at mainBody.Controls[0].
                        _tips.BeginInvoke(new MethodInvoker(delegate
                        {
                            _tips.Text = countTotal.count.ToString();
                            _tips.Visible = countTotal.count > 0 && !(mainBody.Controls[0] is FrmOrderList);
                        }));
                        if(updateCount.IsHandleCreated)
                        {
                            updateCount.BeginInvoke(new MethodInvoker(delegate
                            {
                                RefreshCount();
                            }));
                        }                        
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error(ex);
                    }
                    Thread.Sleep(30 * 1000);
                }
            })
            {
                IsBackground = true
            }.Start();
            FrmBase.Log.Info("展示桌台或快餐模式");
            // flag_syms "1" shows only the table tile, "2" shows only the order tile, and any
            // other value shows both. With both, the order page opens when there is no dinner
            // table with flag_delete 0 and flag_stop 0.
            NavbarController navbarController = new NavbarController();
            string value = new Ts_Parm_ShopBLL().Get("flag_syms");
            Control control = flpMenu.Controls.Find(navbarController.FrmOrder.Name, true).FirstOrDefault();
            Control control2 = flpMenu.Controls.Find(navbarController.FrmTable.Name, true).FirstOrDefault();
            if (value == "1")
            {
                control.Visible = false;
                control2.Visible = true;
                Redirect(navbarController.FrmTable);
                FrmBase.Log.Info("桌台模式");
            }
            else if (value == "2")
            {
                control.Visible = true;
                control2.Visible = false;
                Redirect(navbarController.FrmOrder);
                FrmBase.Log.Info("快餐模式");
            }
            else
            {
                control.Visible = (control2.Visible = true);
                if (new Tb_DinnertableBLL().GetItem(new { flag_delete = 0, flag_stop = 0 }) == null)
                {
                    FrmBase.Log.Info("快餐模式");
                    Redirect(navbarController.FrmOrder);
                }
                else
                {
                    FrmBase.Log.Info("桌台+快餐模式");
                    Redirect(navbarController.FrmTable);
                }
            }
            RefreshForm();

            // RefreshForm binds areas but does not refresh the tables themselves, so the table
            // page also gets RefreshTable(false).
            FrmTable frmTable = mainBody.Controls[0] as FrmTable;
            if (frmTable != null)
            {
                frmTable.RefreshTable(false);
            }
            FrmBase.Log.Info("初始化主窗体完成");

            // Writes zero margins once, when MaginLeft has no value yet. Existing values are left
            // as they are.
            IniUtil iniUtil = new IniUtil(PublicUtil.SettingIni);
            if (String.IsNullOrEmpty(iniUtil.GetValue("Remember", "MaginLeft")))
            {
                iniUtil.SetValue("Remember", "MaginLeft", "0");
                iniUtil.SetValue("Remember", "MaginRight", "0");
            }
            //每30秒执行一次发送会员消息
            new Thread(delegate ()
            {
                EDI.WxTemplateSendBLL bll = new EDI.WxTemplateSendBLL();
                while (true)
                {
                    Thread.Sleep(1);
                    try
                    {
                        bll.Send();
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error("30秒执行一次发送会员微消息异常Send()" + ex.Message + "," + ex.StackTrace);
                    }
                    Thread.Sleep(30000);
                }
            })
            {
                IsBackground = true
            }.Start();

            UploadLog();
        }
        /// <summary>
        /// The polling thread reads this field on every cycle, so calling this again after the
        /// setting changes switches auto-accept on or off without a restart.
        /// </summary>
        public void ParamLoad()
        {
            _is_auto_wlddjd = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "is_auto_wlddjd")?.value;
        }
        /// <summary>
        /// Prints an accepted online order. Every order goes to the kitchen (logged as 厨房打印).
        /// Orders from a takeout platform also get a takeout slip with the paid amount; all others
        /// get a checkout slip. The same Hashtable feeds each printer call.
        /// </summary>
        private void Print(Td_Ls_Dd_1_Print print, decimal real_pay_je)
        {
            BaseResult baseResult = new BaseResult();
            Tb_ShopspBLL sp = new Tb_ShopspBLL();
            // Body lines are mapped to Line objects. Name, category and spec are then filled by
            // matching each line's id and looking up its product by id_sp.
            List<Line> lines = EntityUtil.Mapper<Line, Td_Pos_2>(print.body);
            foreach (Td_Pos_2 item in print.body)
            {
                Line line = lines.FirstOrDefault((Line t) => t.id == item.id);
                if (line != null)
                {
                    Tb_Shopsp shopsp = sp.GetItem(new { id_sp = line.id_sp });
                    line.mc = shopsp?.mc;
                    line.id_spfl = shopsp?.id_spfl;
                    line.gg = shopsp?.gg;
                }
            }
            // A flag_type of 2 is printed as 3. Other values pass through unchanged.
            if (print.head.flag_type == 2)
            {
                print.head.flag_type = 3;
            }
            PrinterBLL p = new PrinterBLL();
            Hashtable table = new Hashtable
            {
                {
                    "_head",
                    print.head
                },
                {
                    "_lines",
                    lines
                },
                {
                     "_sks",
                     print.sks
                }
            };
            baseResult = p.Print_Cf(table);
            FrmBase.Log.Info("厨房打印 " + baseResult.Message.FirstOrDefault());
            // The takeout slip needs two extra keys, _title and real_pay_je. They are added to the
            // same table after the kitchen print.
            if (p.IsTakeoutPlatform(print.head.bm_djlx_origin))
            {
                table.Add("_title", "外卖单");
                table.Add("real_pay_je", real_pay_je);
                baseResult = p.Print_Wmd(table);
                FrmBase.Log.Info("接单时外卖单打印 " + baseResult.Message.FirstOrDefault());
            }
            else
            {
                baseResult = p.Print_Jzd(table);
                FrmBase.Log.Info("接单时结账单打印 " + baseResult.Message.FirstOrDefault());
            }
        }

        /// <summary>
        /// Forwards a badge click as a click on a temporary label named and titled like the
        /// order-list page. This way the permission check and the badge handling in Menus_MouseDown
        /// apply.
        /// </summary>
        private void Tips_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Label)
            {
                Label label = new Label();
                NavbarController navbarController = new NavbarController();
                label.Name = navbarController.FrmOrderList.Name;
                label.Text = navbarController.FrmOrderList.Text;
                Menus_MouseDown(label, e);
            }
        }
        /// <summary>
        /// Opens the page for a menu label. The member list, sell-out and order-list pages first
        /// need a permission grant; all other pages open directly. ProcessCmdKey calls this with
        /// null event args, which is fine because e is never read.
        /// </summary>
        private void Menus_MouseDown(object sender, MouseEventArgs e)
        {
            Label label;
            if ((label = (sender as Label)) != null)
            {
                BmFunction function = BmFunction.NONE;
                switch (label.Name.ToUpper())
                {
                    case "FRMMEMBERLIST":
                        function = BmFunction.F330;
                        break;
                    case "FRMSELLOUT":
                        function = BmFunction.F50;
                        break;
                    case "FRMORDERLIST":
                        function = BmFunction.F90;
                        break;
                }
                if (function != BmFunction.NONE)
                {
                    BaseResult baseResult = grantBLL.IsGrant(function);
                    // A failure at Comput level opens FrmGrant and continues only if it returns
                    // OK. Any other failure shows its first message and stops.
                    if (!baseResult.Success && baseResult.Level == Model.Enums.ErrorLevel.Comput)
                    {
                        using (FrmGrant frm = new FrmGrant(function))
                        {
                            if (frm.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    else if (!baseResult.Success)
                    {
                        new Messages(baseResult.Message.FirstOrDefault(), false).ShowDialog();
                        return;
                    }
                }
                NavbarController navbarController = new NavbarController();
                // Finds the NavbarController property whose name equals the label Name, ignoring
                // case. Example: "FrmOrderList" matches the FrmOrderList property, and that page
                // is shown.
                object value = (from t in navbarController.GetType().GetProperties()
                                where t.Name.ToUpper() == label.Name.ToUpper()
                                select t).FirstOrDefault()?.GetValue(navbarController, null);
                FrmBase.Log.Info("打开" + label.Text + "页面");
                Redirect((FormBase)value);
                // Opening the order list hides the badge. Any other page shows it again when its
                // count text is not "0".
                if (label.Name.ToUpper() == "FRMORDERLIST")
                {
                    _tips.Visible = false;
                }
                else
                {
                    _tips.Visible = _tips.Text != "0";
                }
            }
            // Runs even when sender is not a Label, which reloads the current page.
            RefreshForm();
        }

        /// <summary>
        /// Blocks exit while the table order page or the quick order page holds unsent lines, and
        /// switches to that page. Otherwise it asks whether to cancel, exit directly, or hand over
        /// the shift and then exit.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            NavbarController navbarController = new NavbarController();
            Control c = mainBody.Controls[0];
            FrmOrderTable frmOrderTable;
            // The check applies only when the page NavbarController exposes as FrmTable is a
            // FrmOrderTable with at least one line.
            if ((frmOrderTable = (navbarController.FrmTable as FrmOrderTable)) != null && frmOrderTable._lines != null && frmOrderTable._lines.Count > 0)
            {
                using (Messages messages = new Messages("当前桌台" + frmOrderTable._table.mc + "未下单，不能退出", true))
                {
                    messages.ShowDialog(this);
                    if (!c.Equals(frmOrderTable))
                    {
                        Redirect(frmOrderTable);
                    }
                    return;
                }
            }
            FrmOrder frmOrder;
            if ((frmOrder = (navbarController.FrmOrder as FrmOrder)) != null && frmOrder._lines != null && frmOrder._lines.Count > 0)
            {
                using (Messages messages2 = new Messages("当前点餐未结账，不能退出", true))
                {
                    messages2.ShowDialog(this);
                    if (!c.Equals(frmOrder))
                    {
                        Redirect(frmOrder);
                    }
                    return;
                }
            }
            using (Messages messages3 = new Messages("是否退出系统？", "取消", "直接退出", "交班并退出"))
            {
                messages3.ShowDialog(this);
                // OK means exit directly. Environment.Exit(0) ends the process after
                // Application.Exit closes the forms.
                if (messages3.DialogResult == DialogResult.OK)
                {
                    FrmBase.Log.Info("直接退出系统\r\n");
                    Application.Exit();
                    Environment.Exit(0);
                    return;
                }
                // Yes means hand over the shift. It needs the F10 grant, with the same
                // Comput-level dialog rule as Menus_MouseDown, before FrmNextshift opens.
                if (messages3.DialogResult == DialogResult.Yes)
                {
                    BaseResult baseResult = new GrantBLL().IsGrant(BmFunction.F10);
                    if (!baseResult.Success && baseResult.Level == Model.Enums.ErrorLevel.Comput)
                    {
                        using (FrmGrant frm = new FrmGrant(BmFunction.F10))
                        {
                            if (frm.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    else if (!baseResult.Success)
                    {
                        new Messages(baseResult.Message.FirstOrDefault(), false).ShowDialog();
                        return;
                    }
                    using (FrmNextshift frmNextshift = new FrmNextshift())
                    {
                        frmNextshift.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the back-office site in the default browser.
        /// </summary>
        private void OpenWeb_Click(object sender, EventArgs e)
        {
            FrmBase.Log.Info("打开后台");
            SystemUtil.OpenBrowserUrl("http://backend.example");
        }

        /// <summary>
        /// Reloads the current page after the function dialog closes, because settings changed
        /// there may affect it.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            using (FrmFunction frmFunction = new FrmFunction())
            {
                frmFunction.ShowDialog(this);
                RefreshForm();
            }
        }

        /// <summary>
        /// Toggles the local "print" setting between "1" and "0" and updates the icon and tooltip.
        /// Turning printing on requires a print template with id 100; without one it shows a
        /// message and changes nothing.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            string text = ts_LocalBLL.Get().FirstOrDefault((Model.Ts_Local t) => t.bm == "print")?.value ?? "0";
            if (text == "1")
            {
                btnPrint.Image = Resources.print_off;
                ts_LocalBLL.Add(new Model.Ts_Local
                {
                    bm = "print",
                    value = "0"
                });
                tip.SetToolTip(btnPrint, "收款后不打印小票");
            }
            else
            {
                Ts_Print_TemplateBLL bLL = new Ts_Print_TemplateBLL();
                if (bLL.Get(new { id = 100 }).FirstOrDefault() == null)
                {
                    using (Messages messages = new Messages("请先保存设置小票打印机", false))
                    {
                        messages.ShowDialog();
                        return;
                    }
                }
                btnPrint.Image = Resources.print;
                ts_LocalBLL.Add(new Model.Ts_Local
                {
                    bm = "print",
                    value = "1"
                });
                tip.SetToolTip(btnPrint, "收款后打印小票");
            }
        }
        /// <summary>
        /// Uploads pending bills on demand. Success is judged by whether RefreshCount finds zero
        /// pending bills afterwards, not by anything Send returns. Example: with 3 pending bills
        /// and 1 still unsent, the failure message is shown.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            FrmBase.Log.Info("点击了上传数据");
            // Nothing to send, so the upload work never starts.
            if (_count == 0)
            {
                using (Messages messages = new Messages("无数据上传", false))
                {
                    messages.ShowDialog();
                    return;
                }
            }
            this.DoWorkAsync((BaseResult br) =>
            {
                new EDI.SendBLL().Send();
                return br;
            }, delegate (BaseResult br)
            {
                string text = string.Empty;
                RefreshCount();
                if (_count == 0)
                {
                    text = "单据上传成功";
                }
                else
                {
                    text = "单据上传失败";
                }
                using (Messages messages = new Messages(text, false))
                {
                    messages.ShowDialog();
                    messages.Dispose();
                }
            }, true);
        }
        /// <summary>
        /// Downloads data and images together. Only the data download result decides success and
        /// supplies the message. On success the tile visibility for flag_syms is reapplied, and the
        /// page switches only if the current page belongs to the mode that is now hidden.
        /// </summary>
        private void Download_Click(object sender, EventArgs e)
        {
            FrmBase.Log.Info("点击了下载数据");
            mainBody.Controls[0].DoWorkAsync((BaseResult br) =>
            {
                br = new DataAsyncBLL().Download(null);
                new EDI.DownloadImagesBLL().Download();
                return br;
            }, delegate (BaseResult br)
            {
                try
                {
                    if (br.Success)
                    {
                        NavbarController navbarController = new NavbarController();
                        string value = new Ts_Parm_ShopBLL().Get("flag_syms");
                        Control control = flpMenu.Controls.Find(navbarController.FrmOrder.Name, true).FirstOrDefault();
                        Control control2 = flpMenu.Controls.Find(navbarController.FrmTable.Name, true).FirstOrDefault();
                        Control control3 = mainBody.Controls[0];
                        if (value == "1")
                        {
                            control.Visible = false;
                            control2.Visible = true;
                            // In table-only mode, leave the order page only when it is the page
                            // being shown.
                            if (control3 is FrmOrder)
                            {
                                Redirect(navbarController.FrmTable);
                            }
                        }
                        else if (value == "2")
                        {
                            control.Visible = true;
                            control2.Visible = false;
                            if (control3 is FrmTable)
                            {
                                Redirect(navbarController.FrmOrder);
                            }
                        }
                        else
                        {
                            control.Visible = (control2.Visible = true);
                        }
                        RefreshForm();
                    }
                    using (Messages messages = new Messages(br.Message.FirstOrDefault(), false))
                    {
                        messages.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmMain.Download_Click下载数据" + ex.Message + ex.StackTrace);
                }
            }, true);
        }

        /// <summary>
        /// Finds the page being shown and rebinds it by its type. It takes the first visible
        /// control in mainBody and falls back to Controls[0]. Pages of other types are left as they
        /// are, and exceptions, such as an empty mainBody, are logged.
        /// </summary>
        private void RefreshForm()
        {
            try
            {
                Control control = mainBody.Controls[0];
                foreach (Control control2 in mainBody.Controls)
                {
                    if (control2.Visible)
                    {
                        control = control2;
                        break;
                    }
                }
                FrmBase.Log.Info("刷新" + control.Text + "页面");
                FrmTable frmTable;
                if ((frmTable = (control as FrmTable)) != null)
                {
                    frmTable.BindArea();
                }
                else
                {
                    FrmTableOrder frmTableOrder;
                    if ((frmTableOrder = (control as FrmTableOrder)) != null)
                    {
                        frmTableOrder.BindArea(null, null);
                    }
                    else
                    {
                        FrmOrder frmOrder;
                        if ((frmOrder = (control as FrmOrder)) != null)
                        {
                            frmOrder.BindCategory(null, null);
                        }
                        else
                        {
                            FrmOrderTable frmOrderTable;
                            if ((frmOrderTable = (control as FrmOrderTable)) != null)
                            {
                                frmOrderTable.BindCategory(null, null);
                            }
                            else
                            {
                                FrmSellout frmSellout;
                                if ((frmSellout = (control as FrmSellout)) != null)
                                {
                                    frmSellout.BindCategory();
                                    frmSellout.BindData();
                                }
                                else
                                {
                                    FrmMemberList frmMemberList;
                                    if ((frmMemberList = (control as FrmMemberList)) != null)
                                    {
                                        frmMemberList.BindData();
                                    }
                                    else
                                    {
                                        FrmOrderList frmOrderList;
                                        if ((frmOrderList = (control as FrmOrderList)) != null)
                                        {
                                            frmOrderList.BindData();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error(ex);
            }
        }

        /// <summary>
        /// Reports whether SystemUtil.ConnectedInternet is true, using one of two messages.
        /// </summary>
        private void CheckWLAN_Click(object sender, EventArgs e)
        {
            FrmBase.Log.Info("点击了检查网络");
            if (SystemUtil.ConnectedInternet)
            {
                using (Messages messages = new Messages("网络连接正常", false))
                {
                    messages.ShowDialog();
                    return;
                }
            }
            using (Messages messages2 = new Messages("无法连接到互联网", false))
            {
                messages2.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the page in mainBody, then moves the highlight. The tile coloured #3489FB goes
        /// back to #14468D, and the tile named after the page is coloured #3489FB. A page with no
        /// matching tile leaves no tile highlighted.
        /// </summary>
        public void Redirect(FormBase frmFrame)
        {
            try
            {
                this.ShowForm(mainBody, frmFrame);
                // Child text labels are transparent, so only outer tiles can match the highlight
                // colour.
                Label label = flpMenu.Controls.Find<Label>(true).FirstOrDefault((Label t) => t.BackColor == ColorTranslator.FromHtml("#3489FB"));
                if (label != null)
                {
                    label.BackColor = ColorTranslator.FromHtml("#14468D");
                }
                Control control = flpMenu.Controls.Find(frmFrame.Name, true).FirstOrDefault();
                if (control != null)
                {
                    control.BackColor = ColorTranslator.FromHtml("#3489FB");
                }
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("FrmMain.Redirect" + ex.Message + ex.StackTrace);
            }
        }
       
       
        /// <summary>
        /// Reloads the pending local bill count into _count and shows it on the upload badge, which
        /// is hidden at zero. It touches the label directly, so background threads call it through
        /// BeginInvoke.
        /// </summary>
        public void RefreshCount()
        {
            try
            {
                _count = new Td_Ls_1BLL().GetCount();
                // Before the handle exists only _count is updated; the badge is refreshed on a
                // later call.
                if(updateCount.IsHandleCreated)
                {
                    updateCount.Text = _count.ToString();
                    updateCount.Visible = _count != 0;
                }                
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("FrmMain.RefreshCount" + ex.Message + ex.StackTrace);
            }
        }

        private void Minimized_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Fades the window in from fully transparent whenever it returns from minimized to normal
        /// or maximized.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                flag = false;
            }
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
            {
                // A fade already ran since the last minimize, so a normal-to-maximized change does
                // not start another.
                if (flag)
                {
                    return;
                }
                flag = true;
                base.Opacity = 0.0;
                _timer.Tick += delegate (object _o, EventArgs _e)
                {
                    if (base.Opacity >= 1.0)
                    {
                        _timer.Stop();
                        return;
                    }
                    base.Opacity += 0.2;
                };
                _timer.Start();
            }
        }

        /// <summary>
        /// Ctrl+F12 opens the database dialog and then still falls through to shortcut matching. A
        /// saved shortcut triggers the visible menu tile whose Tag equals its mc.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.F12))
            {
                using (FrmDatabase frmDatabase = new FrmDatabase())
                {
                    frmDatabase.ShowDialog(this);
                }
            }
            //快捷键：按下保存的键，同点击对应的菜单（"无"不对应任何键）；快捷键设置页显示时键留给它
            Control menu = flpMenu.Controls.Cast<Control>().FirstOrDefault(c => c.Visible && _keys.Exists(t => t.mc == (string)c.Tag && Enum.TryParse(t.key_name.Replace('+', ','), out Keys key) && key == keyData));
            if (menu != null && !mainBody.Controls.OfType<FrmSettingShortcuts>().Any(f => f.Visible))
            {
                Menus_MouseDown(menu, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 上传日志
        /// </summary>
        private void UploadLog()
        {
            // Maps the requested log type codes to log file name prefixes. Codes not in this map
            // are ignored.
            Dictionary<string, string> dicLoad = new Dictionary<string, string>
            {
                { "1","sys"},
                {"3","scale"},
                {"4","api"},
                 { "5","edi"},
                 { "6","pay"}
            };
            // Log upload thread: it waits 5 minutes after start, then polls every timeAP. For each
            // requested row without a file path, it copies the matching daily log files into
            // Log\LogZip, zips them, uploads the zip, and records the returned path and upload
            // time.
            new Thread(delegate ()
            {
                Thread.Sleep(5 * 60 * 1000);
                while (true)
                {
                    try
                    {
                        Model.BaseResult br = tb_LogUploadBLL.GetLog();
                        // A failed request or empty data waits the full interval and skips the
                        // loop's end.
                        if (!br.Success)
                        {
                            Thread.Sleep(timeAP);
                            continue;
                        }
                        if (br.Data == null)
                        {
                            Thread.Sleep(timeAP);
                            continue;
                        }
                        List<Model.TB_LogUpload> row = JsonConvert.DeserializeObject<List<Model.TB_LogUpload>>(br.Data.ToString());
                        // Only rows not yet uploaded (empty or null file_path) are handled.
                        row = row.Where(a => a.file_path == null || a.file_path == "").ToList();
                        foreach (Model.TB_LogUpload r in row)
                        {
                            // Rows are stored locally only the first time their id is seen.
                            if (tb_LogUploadBLL.GetCount(new { id = r.id }) == 0)
                            {
                                tb_LogUploadBLL.Insert(r);
                            }
                            var begin = Convert.ToDateTime(r.rq_begin);
                            var end = Convert.ToDateTime(r.rq_end);
                            System.TimeSpan diff = end.Subtract(begin);
                            // Whole days between begin and end. The loop below runs day + 1 times,
                            // so both end days are included. Example: begin on day 1 and end on
                            // day 3 at the same time give Days = 2 and copy three days of files.
                            int day = diff.Days;
                            string[] logs_lx = r.rz_lx.Split(',');

                            string logpath = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
                            string newPath = AppDomain.CurrentDomain.BaseDirectory + "Log\\LogZip";
                            bool flag = false;
                            // Without a Log folder the delegate returns, which ends this thread.
                            if (!Directory.Exists(logpath))
                            {
                                return;
                            }
                            // The staging folder is recreated for each row, so a zip holds only
                            // that row's files.
                            if (Directory.Exists(newPath))
                            {
                                Directory.Delete(newPath, true);
                            }
                            Directory.CreateDirectory(newPath);
                            for (int d = 0; d <= day; d++)
                            {
                                var date = begin.ToString("yyyyMMdd");
                                for (int i = 0; i < logs_lx.Length; i++)
                                {
                                    if (dicLoad.ContainsKey(logs_lx[i]))
                                    {
                                        // Copies name+yyyyMMdd.txt and its .txt.1 and .txt.2 files
                                        // when they exist. Only the base .txt file sets flag, so a
                                        // day with just rotated files does not cause an upload.
                                        string fileName = dicLoad[logs_lx[i]] + date + ".txt";
                                        string oldFilePath = logpath + fileName;
                                        string newFilePath = newPath + "\\" + fileName;
                                        if (File.Exists(oldFilePath))
                                        {
                                            if (File.Exists(newFilePath))
                                            {
                                                File.Delete(newFilePath);
                                            }
                                            File.Copy(oldFilePath, newFilePath);
                                            flag = true;
                                        }
                                        fileName = dicLoad[logs_lx[i]] + date + ".txt.1";
                                        oldFilePath = logpath + fileName;
                                        newFilePath = newPath + "\\" + fileName;
                                        if (File.Exists(oldFilePath))
                                        {
                                            if (File.Exists(newFilePath))
                                            {
                                                File.Delete(newFilePath);
                                            }
                                            File.Copy(oldFilePath, newFilePath);
                                        }
                                        fileName = dicLoad[logs_lx[i]] + date + ".txt.2";
                                        oldFilePath = logpath + fileName;
                                        newFilePath = newPath + "\\" + fileName;
                                        if (File.Exists(oldFilePath))
                                        {
                                            if (File.Exists(newFilePath))
                                            {
                                                File.Delete(newFilePath);
                                            }
                                            File.Copy(oldFilePath, newFilePath);
                                        }
                                    }
                                }
                                begin = begin.AddDays(1);
                            }
                            if (flag)
                            {
                                string zip = r.id + ".zip";
                                // The zip is named after the row id and written inside the staging
                                // folder. A failed compress is only logged, and the upload is
                                // still attempted.
                                if (!ZipFileUtil.ExeComp(newPath, Path.GetFullPath(Path.Combine(newPath, zip))))
                                {
                                    FrmBase.Log.Info("压缩日志失败");
                                }
                                br = tb_LogUploadBLL.LogToUpload(r.id, newPath + "\\" + zip);
                                if (br.Success && br.Data != null)
                                {
                                    Model.FileAttr file = JsonConvert.DeserializeObject<Model.FileAttr>(br.Data.ToString());
                                    r.file_path = file.filepath;
                                    r.rq_upload = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    // The staging folder is removed only after an upload that
                                    // returned file data. Otherwise it stays until the next row
                                    // recreates it.
                                    Directory.Delete(newPath, true);
                                }
                            }
                        }
                        // Rows whose file_path is not empty are reported back in one batch. The
                        // local upload records are then cleared.
                        if (row.Where(a => a.file_path != "").Count() > 0)
                        {
                            tb_LogUploadBLL.UpdateLogDownload(row.Where(a => a.file_path != "").ToList());
                        }
                        tb_LogUploadBLL.DeleteLogUpload();
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Info("上传日志失败:" + ex.Message);
                    }
                    Thread.Sleep(timeAP);
                }
            })
            {
                IsBackground = true
            }.Start();
        }

        /// <summary>
        /// Opens the skin picker as a modal dialog.
        /// </summary>
        private void btn_skin_Click(object sender, EventArgs e)
        {
            using (FrmSkinSelect frm = new FrmSkinSelect())
            {
                frm.ShowDialog(this);
            }
        }

        private IContainer components;
        private Panel headerBack;
        private Panel menuBack;
        private PictureBox picLogo;
        private Label lblDATE;
        private Label version;
        private Label btnExit;
        private Label lblWLAN;
        private Label btnDownload;
        private Label btnPrint;
        private Label btnUpload;
        private Label memnShop;
        private Label btnOpenWeb;
        private FlowLayoutPanel flpMenu;
        /// <summary>
        /// Host panel for the pages. Code here treats Controls[0] as the page being shown.
        /// </summary>
        public Panel mainBody;
        private Label lblMaster;
        private Label lblCashier;
        private Label btnMinimized;
        /// <summary>
        /// Pending bill count badge, nested inside btnUpload. Clicking it also runs Upload_Click.
        /// </summary>
        private Label updateCount;
        private ToolTip tip;
        private Label btnMore;
        private Label btn_skin;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 45 px header docked at the top with the action buttons, a 70 px menu strip
        /// docked left holding flpMenu and the shop and cashier labels, and mainBody filling the
        /// rest. It also wires the Click handlers and the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.tip = new ToolTip(this.components);
            this.mainBody = new Panel();
            this.menuBack = new Panel();
            this.lblCashier = new Label();
            this.lblMaster = new Label();
            this.btnOpenWeb = new Label();
            this.flpMenu = new FlowLayoutPanel();
            this.memnShop = new Label();
            this.headerBack = new Panel();
            this.btn_skin = new Label();
            this.btnMinimized = new Label();
            this.btnExit = new Label();
            this.lblWLAN = new Label();
            this.btnDownload = new Label();
            this.btnMore = new Label();
            this.btnPrint = new Label();
            this.btnUpload = new Label();
            this.updateCount = new Label();
            this.lblDATE = new Label();
            this.version = new Label();
            this.picLogo = new PictureBox();
            this.menuBack.SuspendLayout();
            this.headerBack.SuspendLayout();
            this.btnUpload.SuspendLayout();
            ((ISupportInitialize)this.picLogo).BeginInit();
            this.SuspendLayout();
            // 
            // mainBody
            // 
            this.mainBody.BackColor = Color.Transparent;
            this.mainBody.Dock = DockStyle.Fill;
            this.mainBody.Location = new Point(70, 45);
            this.mainBody.Name = "mainBody";
            this.mainBody.Size = new Size(954, 723);
            this.mainBody.TabIndex = 2;
            // 
            // menuBack
            // 
            this.menuBack.BackColor = Color.Transparent;
            this.menuBack.BackgroundImage = Resources.menu_bg;
            this.menuBack.BackgroundImageLayout = ImageLayout.Stretch;
            this.menuBack.Controls.Add(this.lblCashier);
            this.menuBack.Controls.Add(this.lblMaster);
            this.menuBack.Controls.Add(this.btnOpenWeb);
            this.menuBack.Controls.Add(this.flpMenu);
            this.menuBack.Controls.Add(this.memnShop);
            this.menuBack.Dock = DockStyle.Left;
            this.menuBack.Location = new Point(0, 45);
            this.menuBack.Name = "menuBack";
            this.menuBack.Size = new Size(70, 723);
            this.menuBack.TabIndex = 1;
            // 
            // lblCashier
            // 
            this.lblCashier.AccessibleName = "nolang";
            this.lblCashier.AutoEllipsis = true;
            this.lblCashier.BackColor = Color.Transparent;
            this.lblCashier.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCashier.ForeColor = Color.White;
            this.lblCashier.Location = new Point(0, 72);
            this.lblCashier.Name = "lblCashier";
            this.lblCashier.Size = new Size(70, 17);
            this.lblCashier.TabIndex = 2;
            this.lblCashier.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMaster
            // 
            this.lblMaster.AccessibleName = "nolang";
            this.lblMaster.AutoEllipsis = true;
            this.lblMaster.BackColor = Color.Transparent;
            this.lblMaster.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblMaster.ForeColor = Color.FromArgb(243, 150, 26);
            this.lblMaster.Location = new Point(0, 52);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new Size(70, 19);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOpenWeb
            // 
            this.btnOpenWeb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOpenWeb.BackColor = Color.Transparent;
            this.btnOpenWeb.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOpenWeb.ForeColor = Color.White;
            this.btnOpenWeb.Image = Resources.menu_web;
            this.btnOpenWeb.ImageAlign = ContentAlignment.TopCenter;
            this.btnOpenWeb.Location = new Point(0, 653);
            this.btnOpenWeb.Name = "btnOpenWeb";
            this.btnOpenWeb.Padding = new Padding(0, 12, 0, 12);
            this.btnOpenWeb.Size = new Size(70, 70);
            this.btnOpenWeb.TabIndex = 0;
            this.btnOpenWeb.Text = "后台";
            this.btnOpenWeb.TextAlign = ContentAlignment.BottomCenter;
            this.btnOpenWeb.Click += new EventHandler(this.OpenWeb_Click);
            // 
            // flpMenu
            // 
            this.flpMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.flpMenu.Location = new Point(0, 100);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new Size(70, 550);
            this.flpMenu.TabIndex = 1;
            // 
            // memnShop
            // 
            this.memnShop.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.memnShop.ForeColor = Color.White;
            this.memnShop.Image = Resources.header;
            this.memnShop.ImageAlign = ContentAlignment.TopCenter;
            this.memnShop.Location = new Point(0, 0);
            this.memnShop.Name = "memnShop";
            this.memnShop.Padding = new Padding(0, 5, 0, 10);
            this.memnShop.Size = new Size(70, 55);
            this.memnShop.TabIndex = 0;
            this.memnShop.TextAlign = ContentAlignment.BottomCenter;
            // 
            // headerBack
            // 
            this.headerBack.BackColor = Color.FromArgb(22, 74, 146);
            this.headerBack.BackgroundImage = Resources.title_bg;
            this.headerBack.Controls.Add(this.btn_skin);
            this.headerBack.Controls.Add(this.btnMinimized);
            this.headerBack.Controls.Add(this.btnExit);
            this.headerBack.Controls.Add(this.lblWLAN);
            this.headerBack.Controls.Add(this.btnDownload);
            this.headerBack.Controls.Add(this.btnMore);
            this.headerBack.Controls.Add(this.btnPrint);
            this.headerBack.Controls.Add(this.btnUpload);
            this.headerBack.Controls.Add(this.lblDATE);
            this.headerBack.Controls.Add(this.version);
            this.headerBack.Controls.Add(this.picLogo);
            this.headerBack.Dock = DockStyle.Top;
            this.headerBack.Location = new Point(0, 0);
            this.headerBack.Name = "headerBack";
            this.headerBack.Size = new Size(1024, 45);
            this.headerBack.TabIndex = 0;
            // 
            // btn_skin
            // 
            this.btn_skin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_skin.BackColor = Color.Transparent;
            this.btn_skin.Image = Resources.skin;
            this.btn_skin.Location = new Point(698, 0);
            this.btn_skin.Name = "btn_skin";
            this.btn_skin.Size = new Size(45, 45);
            this.btn_skin.TabIndex = 4;
            this.btn_skin.Click += new EventHandler(this.btn_skin_Click);
            // 
            // btnMinimized
            // 
            this.btnMinimized.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMinimized.BackColor = Color.Transparent;
            this.btnMinimized.Image = Resources.minimize;
            this.btnMinimized.Location = new Point(933, 0);
            this.btnMinimized.Name = "btnMinimized";
            this.btnMinimized.Size = new Size(45, 45);
            this.btnMinimized.TabIndex = 3;
            this.btnMinimized.Click += new EventHandler(this.Minimized_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackColor = Color.Transparent;
            this.btnExit.Image = Resources.exit;
            this.btnExit.Location = new Point(979, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(45, 45);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new EventHandler(this.Exit_Click);
            // 
            // lblWLAN
            // 
            this.lblWLAN.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblWLAN.BackColor = Color.Transparent;
            this.lblWLAN.Image = Resources.wlan;
            this.lblWLAN.Location = new Point(887, 0);
            this.lblWLAN.Name = "lblWLAN";
            this.lblWLAN.Size = new Size(45, 45);
            this.lblWLAN.TabIndex = 2;
            this.lblWLAN.Click += new EventHandler(this.CheckWLAN_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDownload.BackColor = Color.Transparent;
            this.btnDownload.Image = Resources.download;
            this.btnDownload.Location = new Point(841, 0);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(45, 45);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.Click += new EventHandler(this.Download_Click);
            // 
            // btnMore
            // 
            this.btnMore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMore.BackColor = Color.Transparent;
            this.btnMore.Image = Resources.btn_more;
            this.btnMore.Location = new Point(647, 0);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new Size(45, 45);
            this.btnMore.TabIndex = 2;
            this.btnMore.Click += new EventHandler(this.btnMore_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.BackColor = Color.Transparent;
            this.btnPrint.Image = Resources.print;
            this.btnPrint.Location = new Point(749, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(45, 45);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Click += new EventHandler(this.Print_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpload.BackColor = Color.Transparent;
            this.btnUpload.Controls.Add(this.updateCount);
            this.btnUpload.Image = Resources.upload;
            this.btnUpload.Location = new Point(795, 0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(45, 45);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Click += new EventHandler(this.Upload_Click);
            // 
            // updateCount
            // 
            this.updateCount.BackColor = Color.Transparent;
            this.updateCount.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.updateCount.ForeColor = Color.White;
            this.updateCount.Image = (Image)resources.GetObject("updateCount.Image");
            this.updateCount.Location = new Point(13, 0);
            this.updateCount.Name = "updateCount";
            this.updateCount.Size = new Size(37, 22);
            this.updateCount.TabIndex = 0;
            this.updateCount.Text = "0";
            this.updateCount.TextAlign = ContentAlignment.MiddleCenter;
            this.updateCount.Click += new EventHandler(this.Upload_Click);
            // 
            // lblDATE
            // 
            this.lblDATE.BackColor = Color.Transparent;
            this.lblDATE.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDATE.ForeColor = Color.White;
            this.lblDATE.Location = new Point(404, 12);
            this.lblDATE.Name = "lblDATE";
            this.lblDATE.Size = new Size(216, 21);
            this.lblDATE.TabIndex = 1;
            // 
            // version
            // 
            this.version.AutoSize = true;
            this.version.BackColor = Color.Transparent;
            this.version.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.version.ForeColor = Color.White;
            this.version.Location = new Point(154, 12);
            this.version.Name = "version";
            this.version.Size = new Size(0, 20);
            this.version.TabIndex = 1;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = Color.Transparent;
            this.picLogo.BackgroundImage = Resources.logo_light;
            this.picLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.picLogo.Location = new Point(8, 8);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(140, 28);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.mainBody);
            this.Controls.Add(this.menuBack);
            this.Controls.Add(this.headerBack);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmMain";
            this.ShowInTaskbar = true;
            this.Text = "餐饮收银台";
            this.Load += new EventHandler(this.FrmMain_Load);
            this.menuBack.ResumeLayout(false);
            this.headerBack.ResumeLayout(false);
            this.headerBack.PerformLayout();
            this.btnUpload.ResumeLayout(false);
            ((ISupportInitialize)this.picLogo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
