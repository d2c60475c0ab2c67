/*
 * Exercises ticket and kitchen printing from the settings forms through to real PDF output. Every
 * test starts from rebuilt databases. It then either drives a settings form, reading its private
 * fields with Field and calling its private handlers with Call, or hands PrinterBLL a Hashtable
 * with _head, _lines and _sks entries. Printed wraps each print: it notes the PDFs already in the
 * cups-pdf directory, runs the print, then polls for new files, reads them with pdftotext and
 * keeps those holding a marker unique to the test, usually built from DateTime.Now.Ticks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Model;
using UI;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 打印设置：小票设置（FrmSettingTicketNew）存结账单、预结单、交班单模板，结账、预结、交班按它们打印；厨打设置里新增的打印机
    /// （FrmSettingKitchenPrinter）打测试小票和单据的厨打小票，在线（后台下发的）厨打模板打出桌号、服务员、订单号。都经 CUPS 的 PDF 打印机打出、读回（同一台打印机上
    /// 也有别的打印，按内容认出本测试的 PDF）。每个测试用由 Data/*.sql 新建、再经 DbUpdateBLL 升级的三个库
    /// </summary>
    [Collection("Database")]
    public sealed class PrintSettingsTests
    {
        /// <summary>
        /// Name of the CUPS queue; it is chosen in the forms' printer combos and written as
        /// printername in the kitchen printer rows.
        /// </summary>
        private const string PdfPrinter = "PDF";

        /// <summary>
        /// Runs before each test: new databases, the schema upgrade, then OpenShop and the print
        /// key set to '1' in ts_local, in that order so later inserts meet upgraded tables.
        /// </summary>
        public PrintSettingsTests()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('print', '1');");
        }

        [Fact]
        public void Ticket_settings_keep_the_printer_copies_and_fields_saved_and_the_test_print_prints_them()
        {
            // Ticks % 100000 adds up to five digits, for example ticks ending in 12345 give
            // 欢迎再来12345, so a footer from another print cannot be taken for this one.
            string foot = "欢迎再来" + DateTime.Now.Ticks % 100000;
            // One Answer spans both form instances, so a Messages form met during saving or the
            // test print gets DialogResult OK from its lambda.
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                using (FrmSettingTicketNew frm = new FrmSettingTicketNew())
                {
                    frm.Show();
                    Field<ComboBox>(frm, "printName").SelectedItem = PdfPrinter;
                    Field<TextBox>(frm, "printCount").Text = "2";
                    TextBox foot1 = Field<TextBox>(frm, "foot1");
                    foot1.Text = foot;
                    // TextBox_KeyUp is invoked with a null event after the text is set, so the
                    // handler has seen the new footer before btnSave_Click runs.
                    Call(frm, "TextBox_KeyUp", foot1, null);
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                }
                //再打开：存下的打印机、份数、模板内容都在，打印测试按它们打
                using (FrmSettingTicketNew frm = new FrmSettingTicketNew())
                {
                    frm.Show();
                    Assert.Equal(PdfPrinter, Field<ComboBox>(frm, "printName").Text);
                    Assert.Equal("2", Field<TextBox>(frm, "printCount").Text);
                    Assert.Equal(foot, Field<TextBox>(frm, "foot1").Text);

                    // Two copies were saved, so exactly two new PDFs must carry the footer.
                    List<string> receipts = Printed(foot, 2, () => Call(frm, "btnPrintTest_Click", null, EventArgs.Empty));

                    Assert.All(receipts, r =>
                    {
                        // The footer must appear once per receipt, and each receipt must show the
                        // form's sample line 金汤肥牛 1/份 29.00.
                        Assert.Single(Regex.Matches(r, foot).Cast<Match>());
                        Assert.Matches(@"金汤肥牛\s+1/份 29\.00", r);
                    });
                }
            }
        }

        [Fact]
        public void Fresh_install_sets_up_receipt_and_prebill_in_ticket_settings_and_checkout_and_prebill_print_them()
        {
            // The first tab is saved with the PDF printer; then tab2 is selected and saved with
            // the same printer and paihao unchecked.
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            using (FrmSettingTicketNew frm = new FrmSettingTicketNew())
            {
                frm.Show();
                Field<ComboBox>(frm, "printName").SelectedItem = PdfPrinter;
                Call(frm, "btnSave_Click", null, EventArgs.Empty);
                Call(frm, "TabType_Click", Field<Label>(frm, "tab2"), EventArgs.Empty);
                Field<ComboBox>(frm, "printName").SelectedItem = PdfPrinter;
                //预结单不打桌/牌号（按桌号查桌台的条件另行修复）
                CheckBox paihao = Field<CheckBox>(frm, "paihao");
                paihao.Checked = false;
                // As with TextBox_KeyUp above, the handler is called directly after the change and
                // before saving.
                Call(frm, "CheckBox_CheckedChanged", paihao, EventArgs.Empty);
                Call(frm, "btnSave_Click", null, EventArgs.Empty);
            }
            string dish = "鸡丁" + DateTime.Now.Ticks % 100000;
            // The totals agree: 2 × 28 = 56 due and 60 paid with pay1, so the change is 60 - 56 =
            // 4, printed as 找零 4.00.
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = "0001D20240001", rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), flag_type = 1, rs_table = 2, je_mxtotal = 56m, je_ys = 56m, je_ss = 60m, je_zh = 4m } },
                { "_lines", new List<Line> { new Line { id_sp = "p1", mc = dish, gg = "份", sl = 2m, dj = 28m, je = 56m, je_ys = 56m } } },
                { "_sks", new List<Td_Pos_Sk> { new Td_Pos_Sk { id_pay = "pay1", je = 60m, flag_sk = 1 } } }
            };

            // Each print has its own Printed call expecting one PDF with the dish. The second call
            // starts after the receipt's PDF exists, so that file counts as already seen and
            // cannot be taken for the prebill.
            string receipt = Printed(dish, 1, () => Assert.True(new PrinterBLL().Print_Jzd(ht).Success)).Single();
            string prebill = Printed(dish, 1, () => Assert.True(new PrinterBLL().Print_Yjd(ht).Success)).Single();

            // Both must start with their title; the receipt prints the quantity as 2/份, the
            // prebill as 2.00/份.
            Assert.Matches(@"^\s*结账单", receipt);
            Assert.Matches(dish + @"\s+2/份 56\.00", receipt);
            Assert.Contains("找零 4.00", receipt);
            Assert.Matches(@"^\s*预结单", prebill);
            Assert.Matches(dish + @"\s+2\.00/份 56\.00", prebill);
        }

        [Fact]
        public void Shift_ticket_tab_opens_and_keeps_its_printer()
        {
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                // For each tab, the printer is saved in one form instance and read back in a fresh
                // one after selecting the same tab again.
                foreach (string tab in new[] { "tab4", "tab5" })    //交班单、会员充值单
                {
                    using (FrmSettingTicketNew frm = new FrmSettingTicketNew())
                    {
                        frm.Show();
                        Call(frm, "TabType_Click", Field<Label>(frm, tab), EventArgs.Empty);
                        Field<ComboBox>(frm, "printName").SelectedItem = PdfPrinter;
                        Field<TextBox>(frm, "printCount").Text = "1";
                        Call(frm, "btnSave_Click", null, EventArgs.Empty);
                    }
                    using (FrmSettingTicketNew frm = new FrmSettingTicketNew())
                    {
                        frm.Show();
                        Call(frm, "TabType_Click", Field<Label>(frm, tab), EventArgs.Empty);

                        Assert.Equal(PdfPrinter, Field<ComboBox>(frm, "printName").Text);
                    }
                }
            }
        }

        [Fact]
        public void Shift_ticket_prints_with_the_shift_ticket_tabs_printer_copies_and_paper()
        {
            // The shift ticket must carry the logged-in user's name, so a unique name serves as
            // the marker.
            string cashier = "交班员" + DateTime.Now.Ticks % 100000;
            LogonModel.user.name = cashier;
            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            using (FrmSettingTicketNew frm = new FrmSettingTicketNew())
            {
                frm.Show();
                Call(frm, "TabType_Click", Field<Label>(frm, "tab4"), EventArgs.Empty);    //交班单：58mm
                Field<ComboBox>(frm, "printName").SelectedItem = PdfPrinter;
                Field<TextBox>(frm, "printCount").Text = "2";
                Call(frm, "btnSave_Click", null, EventArgs.Empty);
            }
            // Opens a shift so GetList has one to return; its parts go into the Hashtable as
            // _head, _body and _lsjb.
            new Td_Ls_Jb_1BLL().Add(0);
            Lsjb_Query lsjb = new Td_Ls_Jb_1BLL().GetList();    //交班并打印（FrmNextshift）打的
            Hashtable ht = new Hashtable { { "_head", lsjb.jb_1 }, { "_body", lsjb.jb_2 }, { "_lsjb", lsjb } };

            // Two copies were saved on tab4, so two tickets with the name are expected.
            List<string> tickets = Printed(cashier, 2, () => Assert.True(new PrinterBLL().Print_Jb(ht).Success));

            // \S+ then a line end means the text after 打印时间: holds no space, so a time with a
            // space between date and clock cannot sit whole on that line.
            Assert.All(tickets, t => Assert.Matches(@"打印时间:\S+\r?\n", t));    //58mm 纸上时间折行
        }

        [Fact]
        public void Kitchen_printer_added_for_a_category_prints_its_test_ticket_and_an_orders_ticket_with_its_copies()
        {
            // Builds the local template's field list as one JSON object per name with FontSize 10,
            // such as {"Name":"pai","FontSize":10}.
            string attribute = "[" + string.Join(",", new[] { "pai", "pt", "dh", "sj", "slt", "pmt", "czy" }.Select(n => "{\"Name\":\"" + n + "\",\"FontSize\":10}")) + "]";
            // Seeds kitchen categories F01 and F02 with one dish each, the local 58 template K58,
            // the kitchen print switch, and an existing printer k2 on queue Kitchen2 for F02,
            // whose id_spfl holds the quoted list 'F02',.
            Databases.Exec("yposmain", @"insert into tb_spfl (id, id_father, mc, path, sort_id, flag_delete, flag_kitchen) values ('F01', '0', '热菜', '/F01/', 1, 0, 1), ('F02', '0', '主食', '/F02/', 2, 0, 1);
                insert into tb_shopsp (id_shop, id, id_spfl, id_sp, id_xtsp, id_kcsp, bm, mc, dw, dj_ls, flag_state, flag_delete, flag_type, flag_czfs, flag_gq)
                values ('S001', 'p1', 'F01', 'p1', 'p1', 'p1', '1001', '宫保鸡丁', '份', 28, 1, 0, 1, 0, 0),
                       ('S001', 'p3', 'F02', 'p3', 'p3', 'p3', '1003', '扬州炒饭', '份', 18, 1, 0, 1, 0, 0);
                insert into ts_print_template (id, name, size, attribute, style, port, param, printname, count, blank, sleep, width, height, type, flag_online, id_online)
                values ('K58', '厨打小票', '58', '" + attribute + @"', '1', '', '', '', 1, 0, 0, 0, 0, 3, 0, '');
                insert into ts_local (bm, value) values ('kitchen_flag_print', '1');
                insert into ts_print_config (id, name, printername, printtype, printstyle, templatetype, id_spfl, id_template, sort_id, flag_delete, rq_create, flag_stop, print_count, flag_online, size, id_area, id_sps, printflorsp)
                values ('k2', '主食', 'Kitchen2', 1, 2, 1, '''F02'',', 'K58', 0, 0, '2024-01-01 00:00:00', 0, 1, 0, '58', '', '', 0);");

            using (Answer.When<Messages>(f => f.DialogResult = DialogResult.OK))
            {
                //厨打设置：新增打印机，菜品分单打印，打印机 PDF，分类热菜，模板，2 份
                using (FrmSettingKitchenPrinter frm = new FrmSettingKitchenPrinter { _model = null, _printtype = 0 })
                {
                    frm.Show();
                    Call(frm, "btnType_Click", Field<CheckBox>(frm, "btnType1"), EventArgs.Empty);
                    Field<ComboBox>(frm, "comboBox1").SelectedItem = PdfPrinter;
                    // The category choice is put straight into comboBox2.Tag as a list holding
                    // only F01.
                    Field<ComboBox>(frm, "comboBox2").Tag = new Tb_SpflBLL().GetList().Where(t => t.id == "F01").ToList();
                    ComboBox template = Field<ComboBox>(frm, "comboBox4");
                    // The template is picked from the combo's items by its id K58.
                    template.SelectedItem = template.Items.Cast<Ts_Print_Template>().Single(t => t.Id == "K58");
                    Call(frm, "btnAdd_Click", null, EventArgs.Empty);
                    Call(frm, "btnSave_Click", null, EventArgs.Empty);
                }
                //编辑它：打印测试只打它自己（另一台打主食的打印机 Kitchen2 不在这台机器上）
                Ts_Print_Config_Query printer = new Ts_Print_ConfigBLL().GetList().Single(t => t.flag_delete == 0 && t.id != "k2");
                using (FrmSettingKitchenPrinter frm = new FrmSettingKitchenPrinter { _model = printer, _printtype = printer.printtype })
                {
                    frm.Show();
                    // The test ticket carries the form's sample items; two copies are expected.
                    List<string> tests = Printed("金桔柠檬", 2, () => Call(frm, "btnTest_Click", null, EventArgs.Empty));

                    // The sample items must come in this order, 原味奶茶 before 手磨咖啡, each with
                    // quantity 1.00.
                    Assert.All(tests, t => Assert.Matches(@"原味奶茶\s+1\.00[\s\S]*手磨咖啡\s+1\.00", t));
                }
            }
            //单据的厨打小票：只打这台打印机的分类
            string dh = "0001D" + DateTime.Now.Ticks % 1000000000;
            // dh is 0001D plus up to nine digits of the tick count; Substring(4) drops the leading
            // 0001, so for 0001D123456789 the marker is 单号:D123456789.
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = dh, paihao = "A009", flag_type = 1, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_ys = 46m } },
                { "_lines", new List<Line>
                    {
                        new Line { id_sp = "p1", id_spfl = "F01", mc = "宫保鸡丁", dw = "份", sl = 1m, dj = 28m, je = 28m, je_ys = 28m },
                        new Line { id_sp = "p3", id_spfl = "F02", mc = "扬州炒饭", dw = "份", sl = 1m, dj = 18m, je = 18m, je_ys = 18m }
                    } },
                { "_sks", new List<Td_Pos_Sk>() }
            };

            // Two copies are expected from the new printer; each must hold the F01 dish and not
            // the F02 one, which belongs to k2.
            List<string> tickets = Printed("单号:" + dh.Substring(4), 2, () => new PrinterBLL().Print_Cf(ht));

            Assert.All(tickets, t =>
            {
                Assert.Matches(@"宫保鸡丁\s+1\.00份", t);
                Assert.DoesNotContain("扬州炒饭", t);
            });
        }

        [Fact]
        public void Dish_printer_prints_only_its_dishes_and_not_one_whose_id_is_part_of_theirs()
        {
            //按菜品打印的打印机（一菜一单）只打 p11，不打 p1
            string attribute = "[" + string.Join(",", new[] { "dh", "pmt" }.Select(n => "{\"Name\":\"" + n + "\",\"FontSize\":10}")) + "]";
            // k3 is a per-dish printer (printtype 3) on PDF, limited by id_sps to p11, with
            // kitchen_flag_type ,3. p1 is in the same category, and its id is a prefix of p11.
            Databases.Exec("yposmain", @"insert into tb_spfl (id, id_father, mc, path, sort_id, flag_delete, flag_kitchen) values ('F01', '0', '热菜', '/F01/', 1, 0, 1);
                insert into ts_print_template (id, name, size, attribute, style, port, param, printname, count, blank, sleep, width, height, type, flag_online, id_online)
                values ('K58', '厨打小票', '58', '" + attribute + @"', '1', '', '', '', 1, 0, 0, 0, 0, 3, 0, '');
                insert into ts_local (bm, value) values ('kitchen_flag_print', '1'), ('kitchen_flag_type', ',3');
                insert into ts_print_config (id, name, printername, printtype, printstyle, templatetype, id_spfl, id_template, sort_id, flag_delete, rq_create, flag_stop, print_count, flag_online, size, id_area, id_sps, printflorsp)
                values ('k3', '凉菜', 'PDF', 3, 1, 1, '', 'K58', 0, 0, '2024-01-01 00:00:00', 0, 1, 0, '58', '', 'p11,', 1);");
            string dh = "0001D" + DateTime.Now.Ticks % 1000000000;
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = dh, paihao = "A010", flag_type = 1, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_ys = 30m } },
                { "_lines", new List<Line>
                    {
                        new Line { id_sp = "p1", id_spfl = "F01", mc = "宫保鸡丁", dw = "份", sl = 1m, dj = 28m, je = 28m, je_ys = 28m },
                        new Line { id_sp = "p11", id_spfl = "F01", mc = "拍黄瓜", dw = "份", sl = 1m, dj = 2m, je = 2m, je_ys = 2m }
                    } },
                { "_sks", new List<Td_Pos_Sk>() }
            };

            // Exactly one PDF may carry the order number: a ticket for p1 would be a second one
            // and fail Printed's count check. The one ticket must be for 拍黄瓜.
            string ticket = Printed("单号:" + dh.Substring(4), 1, () => new PrinterBLL().Print_Cf(ht)).Single();

            Assert.Contains("拍黄瓜", ticket);
        }

        [Fact]
        public void Kitchen_ticket_of_a_table_order_on_an_online_template_names_its_table_and_waiter()
        {
            //后台的厨打模板（在线模板）：桌/牌号、服务员、单号各一行，再是菜品；组件都带 user_label（没改名的为空）
            Func<string, string> line = p => "{\"blankNumber\":0,\"showLine\":false,\"components\":[{\"type\":\"text\",\"label\":\"" + p + "\",\"user_label\":\"\",\"value\":\"\",\"placeholder\":\"#{" + p + "}\",\"isShow\":true,\"width\":0,\"valueStyle\":{\"fontSize\":\"1\",\"fontWeight\":\"\",\"align\":\"left\"}}]}";
            // column builds one table column with a label and an alignment, 50 wide.
            Func<string, string, string> column = (label, align) => "{\"label\":\"" + label + "\",\"value\":\"\",\"width\":\"50\",\"isShow\":true,\"valueStyle\":{\"fontSize\":\"1\",\"fontWeight\":\"\",\"align\":\"" + align + "\"}}";
            // The dish grid: a header row whose two columns show 品名 and 数量, and a body row filled
            // from flag_typecp and flag_typesl.
            string grid = "{\"blankNumber\":0,\"showLine\":false,\"components\":[{\"type\":\"gridShowChildren\",\"label\":\"菜品\",\"user_label\":\"\",\"isShow\":true,\"width\":0,\"valueStyle\":{\"fontSize\":\"1\",\"fontWeight\":\"\",\"align\":\"left\"},"
                + "\"thead\":{\"tableRowSet\":{\"columnSet\":[" + column("品名", "left").Replace("\"value\":\"\"", "\"value\":\"品名\"") + "," + column("数量", "right").Replace("\"value\":\"\"", "\"value\":\"数量\"") + "]}},"
                + "\"tbody\":{\"tableRowSet\":[{\"columnSet\":[" + column("flag_typecp", "left") + "," + column("flag_typesl", "right") + "]}]}}]}";
            // Module 1 holds the rows in print order: table or plate number, waiter, order number,
            // then the dish grid.
            string attribute = "[{\"moduleId\":1,\"rows\":[" + line("paihao") + "," + line("fwy") + "," + line("dh") + "," + grid + "]}]";
            // Seeds category F01, table T01 named A1, the online template TPL301 in
            // tb_print_template, and printer k1 on PDF with flag_online 1, pointing at TPL301 for
            // F01.
            Databases.Exec("yposmain", @"insert into tb_spfl (id, id_father, mc, path, sort_id, flag_delete, flag_kitchen) values ('F01', '0', '热菜', '/F01/', 1, 0, 1);
                insert into tb_dinnertable (id_masteruser, id, mc, rs, id_area, id_shop, sort_id, flag_delete, flag_stop) values ('M001', 'T01', 'A1', 4, 'a1', 'S001', 1, 0, 0);
                insert into tb_print_template (id, id_masteruser, name, size, attribute, type, rq_create, flag_delete, nlast) values ('TPL301', 'M001', '厨打单', '80', '" + attribute + @"', 3, '2024-01-01 00:00:00', 0, 1);
                insert into ts_local (bm, value) values ('kitchen_flag_print', '1'), ('kitchen_flag_type', ',1');
                insert into ts_print_config (id, name, printername, printtype, printstyle, templatetype, id_spfl, id_template, sort_id, flag_delete, rq_create, flag_stop, print_count, flag_online, size, id_area, id_sps, printflorsp)
                values ('k1', '', 'PDF', 1, 2, 1, '''F01'',', 'TPL301', 0, 0, '2024-01-01 00:00:00', 0, 1, 1, '80', '', '', 0);");
            //桌台 A1 上服务员张三（u1）的单下单
            string dh = "0001D" + DateTime.Now.Ticks % 1000000000;
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = dh, id_table = "T01", paihao = "A1", id_jbr = "u1", flag_type = 1, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_ys = 28m } },
                { "_lines", new List<Line> { new Line { id_sp = "p1", id_spfl = "F01", mc = "宫保鸡丁", dw = "份", sl = 1m, dj = 28m, je = 28m, je_ys = 28m } } },
                { "_sks", new List<Td_Pos_Sk>() }
            };

            // This online template labels the order number 订单号: rather than 单号:, so that is the
            // marker here.
            string ticket = Printed("订单号:" + dh.Substring(4), 1, () => new PrinterBLL().Print_Cf(ht)).Single();

            Assert.Contains("桌号:A1", ticket);
            // id_jbr u1 must come out as the waiter's name 张三, and the table as 桌号:A1.
            Assert.Contains("服务员：张三", ticket);
            Assert.Contains("宫保鸡丁", ticket);
        }

        [Fact]
        public void Kitchen_ticket_on_the_template_the_back_office_hands_down_prints_the_order_number_under_its_label()
        {
            // The StandIn is needed only for the download; it is disposed before printing, so the
            // print itself works from local data.
            using (StandIn standIn = new StandIn())
            {
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "'), ('posediadress', '" + standIn.Url + "');");
                // The download runs as user U001.
                LogonModel.user = new Tb_User { id = "U001" };
                BaseResult downloaded = new DataAsyncBLL().Download();    //登录时下载主数据：桌台、菜品、后台的厨打模板 TPL301
                Assert.True(downloaded.Success, string.Join(" ", downloaded.Message));
            }
            // The printer row is inserted after Download and refers to TPL301 by id.
            Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('kitchen_flag_print', '1'), ('kitchen_flag_type', ',1');
                insert into ts_print_config (id, name, printername, printtype, printstyle, templatetype, id_spfl, id_template, sort_id, flag_delete, rq_create, flag_stop, print_count, flag_online, size, id_area, id_sps, printflorsp)
                values ('k1', '', 'PDF', 1, 2, 1, '''F01'',', 'TPL301', 0, 0, '2024-01-01 00:00:00', 0, 1, 1, '80', '', '', 0);");
            string dh = "0001D" + DateTime.Now.Ticks % 1000000000;
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = dh, id_table = "T01", paihao = "A1", flag_type = 1, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_ys = 38m } },
                { "_lines", new List<Line> { new Line { id_sp = "SP001", id_spfl = "F01", mc = "宫保鸡丁", dw = "份", sl = 1m, dj = 38m, je = 38m, je_ys = 38m } } },
                { "_sks", new List<Td_Pos_Sk>() }
            };

            // The bare order number is the marker, so the PDF is found whatever label precedes it;
            // the label is then checked on its own.
            string ticket = Printed(dh.Substring(4), 1, () => new PrinterBLL().Print_Cf(ht)).Single();

            Assert.Contains("订单号:" + dh.Substring(4), ticket);
        }

        [Fact]
        public void Kitchen_ticket_with_offline_printers_only_is_printed_and_reported_done()
        {
            string attribute = "[" + string.Join(",", new[] { "pai", "pt", "dh", "sj", "slt", "pmt", "czy" }.Select(n => "{\"Name\":\"" + n + "\",\"FontSize\":10}")) + "]";
            Databases.Exec("yposmain", @"insert into tb_spfl (id, id_father, mc, path, sort_id, flag_delete, flag_kitchen) values ('F01', '0', '热菜', '/F01/', 1, 0, 1);
                insert into ts_print_template (id, name, size, attribute, style, port, param, printname, count, blank, sleep, width, height, type, flag_online, id_online)
                values ('K58', '厨打小票', '58', '" + attribute + @"', '1', '', '', '', 1, 0, 0, 0, 0, 3, 0, '');
                insert into ts_local (bm, value) values ('kitchen_flag_print', '1');
                insert into ts_print_config (id, name, printername, printtype, printstyle, templatetype, id_spfl, id_template, sort_id, flag_delete, rq_create, flag_stop, print_count, flag_online, size, id_area, id_sps, printflorsp)
                values ('k1', '热菜', 'PDF', 1, 2, 1, '''F01'',', 'K58', 0, 0, '2024-01-01 00:00:00', 0, 1, 0, '58', '', '', 0);");
            string dh = "0001D" + DateTime.Now.Ticks % 1000000000;
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = dh, paihao = "A009", flag_type = 1, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_ys = 28m } },
                { "_lines", new List<Line> { new Line { id_sp = "p1", id_spfl = "F01", mc = "宫保鸡丁", dw = "份", sl = 1m, dj = 28m, je = 28m, je_ys = 28m } } },
                { "_sks", new List<Td_Pos_Sk>() }
            };
            // Set inside the print action; the assert after Printed reads it, and by then the
            // print has run.
            BaseResult result = null;

            Printed("单号:" + dh.Substring(4), 1, () => result = new PrinterBLL().Print_CDXP(ht, "1"));    //菜品分单打印，只有一台本地（非在线）打印机

            // Success must be reported as well as the single PDF produced.
            Assert.True(result.Success, string.Join(" ", result.Message));
        }

        #region 辅助

        /// <summary>
        /// Reads an instance field by name, public or not. GetField returns null for an unknown
        /// name, which then fails with a NullReferenceException, and a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a non-public instance method by name, with args as its parameters, here sender
        /// and event args.
        /// </summary>
        private static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// 打印，读回打印机 PDF 新打出的、含 marker 的小票：等到 count 张，再稍等看有没有多打的
        /// </summary>
        private static List<string> Printed(string marker, int count, Action print)
        {
            // Files present before printing are recorded as seen and never read.
            string dir = PdfDirectory();
            HashSet<string> seen = new HashSet<string>(Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0]);
            List<string> mine = new List<string>();
            print();
            Stopwatch watch = Stopwatch.StartNew();
            long enough = long.MaxValue;
            // Polls every 100 ms for at most 30 s. Once enough is set, the limit drops to 1.5 s
            // after the expected count was reached: found at 4.2 s, stop at 5.7 s.
            while (watch.ElapsedMilliseconds < Math.Min(30000, enough))
            {
                foreach (string pdf in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Where(f => !seen.Contains(f)).ToList() : new List<string>())
                {
                    string text = PdfText(pdf);
                    // An unreadable or empty PDF may still be being written; it is not added to
                    // seen, so it is read again on the next pass.
                    if (text == null)
                    {
                        continue;
                    }
                    // A readable file is read only once; files without the marker, from other
                    // prints on the same printer, are ignored.
                    seen.Add(pdf);
                    if (text.Contains(marker))
                    {
                        mine.Add(text);
                    }
                }
                if (mine.Count >= count && enough == long.MaxValue)
                {
                    enough = watch.ElapsedMilliseconds + 1500;
                }
                // DoEvents lets forms on this thread handle their messages while the test waits.
                Application.DoEvents();
                Thread.Sleep(100);
            }
            // Too few or too many matching PDFs both fail here.
            Assert.Equal(count, mine.Count);
            return mine;
        }

        /// <summary>
        /// PDF 的文字；还没写完（读不出）时为 null
        /// </summary>
        private static string PdfText(string pdf)
        {
            // pdftotext -layout writes the text to standard output (the trailing -) and keeps
            // column positions, which the tests' spacing regexes rely on.
            using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            }))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot block
                // the process.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // A nonzero exit or blank text gives null, which Printed takes as not yet written.
                return p.ExitCode == 0 && text.Trim().Length > 0 ? text : null;
            }
        }

        /// <summary>
        /// cups-pdf 放 PDF 的目录：/etc/cups/cups-pdf.conf 的 Out（Debian 为 ${HOME}/PDF）
        /// </summary>
        private static string PdfDirectory()
        {
            const string conf = "/etc/cups/cups-pdf.conf";
            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // Takes the value after Out on the last Out line of the config; with no file or no
            // such line, the default ${HOME}/PDF is used.
            string dir = File.Exists(conf) ? File.ReadAllLines(conf).Select(l => l.Trim()).Where(l => l.StartsWith("Out ")).Select(l => l.Substring(4).Trim()).LastOrDefault() : null;
            // ${HOME} and ${USER} are replaced, so Out ${HOME}/PDF becomes the PDF folder in the
            // current user's home.
            return (dir ?? "${HOME}/PDF").Replace("${HOME}", home).Replace("${USER}", Environment.UserName);
        }

        #endregion
    }
}
