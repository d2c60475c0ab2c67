/*
 * Tests drive the program's device code and check what reaches each device: receipts from
 * PrinterBLL, the cash drawer and customer display through Hardware, scales from ScaleFactory, and
 * the card reader through CardHelper. Every test starts from databases rebuilt by Data scripts and
 * upgraded by DbUpdateBLL, with the shop opened. Each test also gets its own temporary directory,
 * published as POS_DEVICES; tests place inputs there (a weight, a card) and read back logs the
 * program writes. Printing tests go through Printed, which notes the PDFs already in the directory
 * named by PdfDirectory, prints, and waits for a new PDF whose text it returns. The display test
 * starts a Socat pair whose link is the program's serial port and whose other end appends to a log
 * file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BLL;
using Model;
using Newtonsoft.Json;
using Utility.Scale;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 设备：小票经 CUPS 的 PDF 打印机（.ci/run 建的打印机 PDF，cups-pdf）打出、钱箱、计价秤、读卡器、客显。
    /// 设备替身（stubs/）的状态在 POS_DEVICES 目录：测试在那里放上重量、卡，读回程序送去的指令；
    /// 串口设备在测试起的 socat 伪终端对的另一端。每个测试用由 Data/*.sql 新建、再经 DbUpdateBLL 升级的三个库
    /// </summary>
    [Collection("Database")]
    public sealed class DevicesTests : IDisposable
    {
        /// <summary>
        /// Queue name written into the print templates and into ts_local so output goes to the PDF
        /// queue; Printed names it in its timeout message.
        /// </summary>
        private const string PdfPrinter = "PDF";
        /// <summary>
        /// Per-test directory, also the value of POS_DEVICES; tests write inputs such as scale and
        /// card into it and read drawer.log and display.log from it.
        /// </summary>
        private readonly string _devices;

        public DevicesTests()
        {
            // xUnit makes a new instance for every test, so every test gets fresh, upgraded
            // databases and an opened shop before its own inserts run.
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            // The "N" format gives 32 hex digits with no dashes, so each test gets a directory of
            // its own under the temp path.
            _devices = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_devices);
            // An environment variable is process-wide; the Collection attribute keeps these tests
            // from running in parallel with others of the same collection that also use it.
            Environment.SetEnvironmentVariable("POS_DEVICES", _devices);
        }

        public void Dispose()
        {
            // The variable is cleared before the directory goes, and the recursive delete also
            // removes every log and input file the test left there.
            Environment.SetEnvironmentVariable("POS_DEVICES", null);
            Directory.Delete(_devices, true);
        }

        [Fact]
        public void Receipt_printed_by_PrinterBLL_reaches_the_pdf_printer_with_the_bill_lines_and_total()
        {
            // Template attributes are serialized to JSON and pasted into the SQL text; "insert or
            // replace" lets template '100' replace a row of the same key left by the upgrade.
            string attribute = JsonConvert.SerializeObject(new[]
            {
                new TemplateAttribute { Field = "head", Text = "结账单", FontSize = 12, StringAlignment = "1" },
                new TemplateAttribute { Field = "dh" }
            });
            Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('print', '1');"
                + "insert or replace into ts_print_template (id, name, size, attribute, style, printname, count, blank, sleep) values ('100', '结账单模板', '80', '"
                + attribute + "', '1', '" + PdfPrinter + "', 1, 0, 0);");
            // Bill totals are made to agree: 2 × 28 = 56 and 1 × 22 = 22 give 78 for je_mxtotal
            // and je_ys; 100 paid leaves je_zh 22 of change.
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = "0001D20240001", rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), flag_type = 1, je_mxtotal = 78m, je_ys = 78m, je_ss = 100m, je_zh = 22m } },
                { "_lines", new List<Line>
                    {
                        new Line { id_sp = "p1", mc = "宫保鸡丁", gg = "份", sl = 2m, dj = 28m, je = 56m, je_ys = 56m },
                        new Line { id_sp = "p2", mc = "鱼香肉丝", gg = "份", sl = 1m, dj = 22m, je = 22m, je_ys = 22m }
                    } },
                { "_sks", new List<Td_Pos_Sk> { new Td_Pos_Sk { id_pay = "pay1", je = 100m, flag_sk = 1 } } }
            };

            string receipt = Printed(() => new PrinterBLL().Print_Jzd(ht));

            // Patterns are regular expressions, with \s+ absorbing the column spacing of pdftotext
            // -layout; the bill number is expected without its first four characters, and the
            // total quantity 3 is 2 + 1.
            foreach (string line in new[] { "结账单", "单号：D20240001", @"宫保鸡丁\s+2/份\s+56\.00", @"鱼香肉丝\s+1/份\s+22\.00",
                @"合计数量 3\.00\s+合计金额 78\.00", "应付金额 78.00", "现金 100.00", "找零 22.00" })
            {
                Assert.Matches(line, receipt);
            }
        }

        [Fact]
        public void Member_recharge_gift_slip_shows_the_cash_paid()
        {
            // Template '500' has an empty attribute list, so the slip's content comes from the
            // printing code and not from template fields.
            Databases.Exec("yposmain", "insert or replace into ts_print_template (id, name, size, attribute, style, printname, count, blank, sleep) values ('500', '会员充值赠品单', '80', '[]', '1', '" + PdfPrinter + "', 1, 0, 0);");
            // je_ys 95 plus je_yhzd 5 makes 100, which is also je_ss; the slip must show 100 as
            // the cash.
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = "0001D20240002", je_ys = 95m, je_yhzd = 5m, je_ss = 100m, je_zh = 5m } },
                { "_lines", new List<Line> { new Line { id_sp = "p1", mc = "宫保鸡丁", sl = 1m, je = 100m } } },
                { "_sks", new List<Td_Pos_Sk>() }
            };

            string slip = Printed(() => new PrinterBLL().Print_HyczZs(ht));

            // The \b after 100 accepts "100" or "100.00" (the dot is not a word character) but
            // rejects a longer number such as "1000".
            Assert.Matches(@"现金：100\b", slip);
        }

        [Fact]
        public void Takeout_receipt_of_an_order_whose_customer_left_no_note_is_printed()
        {
            // An update and not an insert, so this relies on the upgraded database already holding
            // template '300'.
            Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('print', '1');"
                + "update ts_print_template set attribute = '" + JsonConvert.SerializeObject(new[] { new TemplateAttribute { Field = "head", Text = "外卖单", FontSize = 12, StringAlignment = "1" }, new TemplateAttribute { Field = "head1", Text = "门店", FontSize = 10 } })
                + "', printname = '" + PdfPrinter + "' where id = '300';");
            //美团的单：收货人、地址，没有备注（userNote）
            Hashtable ht = new Hashtable
            {
                { "_head", new Td_Pos_1 { dh = "0001D20240002", rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), flag_type = 1, bm_djlx_origin = "WD004", je_mxtotal = 22m, je_ys = 22m,
                    bz = "{\"thirdSn\":\"2\",\"extOrderNo\":\"1\",\"shr\":\"李四\",\"shr_address\":\"人民路1号\",\"discounts\":[]}" } },
                { "_lines", new List<Line> { new Line { id_sp = "p2", mc = "鱼香肉丝", gg = "份", sl = 1m, dj = 22m, je = 22m, je_ys = 22m } } },
                { "_sks", new List<Td_Pos_Sk> { new Td_Pos_Sk { id_pay = "pay1", je = 22m, flag_sk = 1 } } }
            };

            string receipt = Printed(() => new PrinterBLL().Print_Wmd(ht));

            Assert.Contains("美团#2外卖", receipt);
            Assert.Contains("人民路1号", receipt);
        }

        [Fact]
        public void Cash_drawer_opens_through_the_receipt_printer_with_the_set_command()
        {
            // Besides the drawer type, command and printer, the user-role-function rows give role
            // r1 the function coded 1015.
            Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('yj_qx_type', '1'), ('yj_qx_command', '27,112,0,60,255'), ('printname', '" + PdfPrinter + @"');
                insert into tb_user_role (id_user, id_role, flag_delete) values ('u1', 'r1', 0);
                insert into tb_pos_function (id, bm, mc, flag_stop) values ('f1', '1015', '打开钱箱', 0);
                insert into tb_role_pos_function (id_role, id_pos_function, flag_use) values ('r1', 'f1', 1);");

            BaseResult opened = new Hardware().OpenCashBox();

            Assert.True(opened.Success);
            Assert.Equal(new[] { "钱箱已打开" }, opened.Message);
            // drawer.log must hold exactly one line: the configured command, a space, then the
            // printer name.
            Assert.Equal(new[] { "27,112,0,60,255 " + PdfPrinter }, File.ReadAllLines(Path.Combine(_devices, "drawer.log")));
            //钱箱挂在打印机上：设置的打印机不是系统的打印机时打不开
            Databases.Exec("yposmain", "update ts_local set value = 'NoSuchPrinter' where bm = 'printname';");
            BaseResult shut = new Hardware().OpenCashBox();
            Assert.False(shut.Success);
            Assert.Equal(new[] { "钱箱未打开" }, shut.Message);
        }

        [Theory]
        [InlineData("3")]    //顶尖 PBX（SensorDll.dll）
        [InlineData("4")]    //顶尖 PS1X（PS1DLL.dll）
        [InlineData("7")]    //托利多 PC（pos_ad_dll.dll）
        public void Scale_gives_the_weight_lying_on_it(string dzc_pp)
        {
            // One weight file serves all three brands; the expected weight 1.05 must come back
            // unchanged whichever scale class the factory returns.
            File.WriteAllText(Path.Combine(_devices, "scale"), "1.05");
            IScale scale = new ScaleFactory().GetScale(dzc_pp);
            string msg = "", state = "";
            decimal weight = 0;

            // Open returns 0 on success; the weight is read only after a successful open.
            Assert.Equal(0, scale.Open("COM3", 9600, ref msg));
            scale.of_getweight(ref weight, ref state, ref msg);

            Assert.Equal(1.05m, weight);
        }

        [Theory]
        [InlineData("0", "80000001")]      //卡号写在卡上（扇区 1 块 1）
        [InlineData("1", "3735928559")]    //卡号即卡的序列号
        public void Card_reader_reads_the_member_card_on_it(string card_cardmodel, string cardnum)
        {
            Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('card_is_link', '1'), ('card_type', '1'), ('card_port', '0'), ('card_baud', '9600'),
                ('card_sqaddress', '1'), ('card_kuaiaddress', '1'), ('card_cardmodel', '" + card_cardmodel + "');");
            // The card file has two entries: snr and block5. For model 0 the expected number is
            // the first eight characters of block5; for model 1 it is the snr value.
            File.WriteAllText(Path.Combine(_devices, "card"), "snr=3735928559\nblock5=80000001FFFFFFFFFFFFFFFFFFFFFFFF\n");
            CardHelper helper = new CardHelper();
            helper.paramModel = null;    //设置按这次的读

            BaseResult read = helper.readCard();

            // On failure the reader's messages are joined into the assertion text so the cause
            // shows in the test output.
            Assert.True(read.Success, string.Join(";", read.Message));
            Assert.Equal(cardnum, read.Data);
        }

        [Fact]
        public void Customer_display_shows_the_change_sent_over_the_serial_port()
        {
            // The port path lies inside the device directory and is written to yj_kx_port, so the
            // program opens socat's pseudo-terminal as its display port.
            string port = Path.Combine(_devices, "COM1"), display = Path.Combine(_devices, "display.log");
            // With -u, socat copies only from the pseudo-terminal to the file; raw,echo=0 passes
            // bytes through unchanged, and disposing the Socat ends the process.
            using (new Socat("-u pty,link=" + port + ",raw,echo=0 OPEN:" + display + ",creat,append", port))
            {
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('yj_kx_type', '1'), ('yj_kx_port', '" + port + "'), ('yj_kx_param', '9600,0,8,1');");

                new Hardware().Send(CustomerDispiayType.DisplayPayChange, "22.00");

                string sent = "";
                // Polls for up to 50 × 100 ms = 5 s, stopping early once the text ends in "\r",
                // the last byte expected.
                for (int i = 0; i < 50 && !sent.EndsWith("\r"); i++)
                {
                    Thread.Sleep(100);
                    sent = File.Exists(display) ? File.ReadAllText(display, Encoding.ASCII) : "";
                }
                Assert.True(sent.Length > 0, "nothing reached the display; Mono's SerialPort opens a pseudo-terminal only with libptyserial.so preloaded (LD_PRELOAD="
                    + Environment.GetEnvironmentVariable("LD_PRELOAD") + ", tests/Pos.Tests.csproj's run settings)");
                Assert.Equal("\f\n\u001bs4\n\u001bQA22.00\r", sent);    //清屏、“找零”灯、数字
            }
        }

        /// <summary>
        /// 打印后 cups-pdf 新写出的 PDF 的文字（pdftotext -layout）
        /// </summary>
        private static string Printed(Func<BaseResult> print)
        {
            // Files present before printing are recorded so that a PDF left by an earlier test is
            // never taken as this print's output.
            string dir = PdfDirectory();
            HashSet<string> before = new HashSet<string>(Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0]);
            BaseResult result = print();
            Assert.True(result.Success, string.Join(";", result.Message));
            // Up to 600 passes of 100 ms, about one minute, for the queue to produce a PDF.
            for (int i = 0; i < 600; i++)
            {
                string pdf = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").FirstOrDefault(f => !before.Contains(f)) : null;
                if (pdf != null)
                {
                    // The "-" argument makes pdftotext write the text to standard output; UTF-8
                    // decoding keeps the Chinese text intact.
                    using (Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -")
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        StandardOutputEncoding = Encoding.UTF8
                    }))
                    {
                        // Standard output is read to the end before WaitForExit, so a full pipe
                        // cannot block the child while the test waits for it.
                        string text = p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                        // A new PDF that fails to convert or gives no text yet is tried again on a
                        // later pass rather than failing the test.
                        if (p.ExitCode == 0 && text.Trim().Length > 0)
                        {
                            return text;
                        }
                    }
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no PDF from the print queue " + PdfPrinter + " in " + dir);
        }

        /// <summary>
        /// cups-pdf 放 PDF 的目录：/etc/cups/cups-pdf.conf 的 Out（Debian 为 ${HOME}/PDF）
        /// </summary>
        private static string PdfDirectory()
        {
            const string conf = "/etc/cups/cups-pdf.conf";
            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // The last line starting with "Out " wins, and Substring(4) drops that keyword;
            // without the file or such a line the default below is used.
            string dir = File.Exists(conf) ? File.ReadAllLines(conf).Select(l => l.Trim()).Where(l => l.StartsWith("Out ")).Select(l => l.Substring(4).Trim()).LastOrDefault() : null;
            // Expands the two placeholders, so with a home of /root the default "${HOME}/PDF"
            // becomes "/root/PDF".
            return (dir ?? "${HOME}/PDF").Replace("${HOME}", home).Replace("${USER}", Environment.UserName);
        }

        /// <summary>
        /// 测试起的 socat（伪终端对，link 为程序这一端），用完结束它
        /// </summary>
        internal sealed class Socat : IDisposable
        {
            private readonly Process _process;

            public Socat(string args, string link)
            {
                // Started directly without a shell, so args go to socat as written.
                _process = Process.Start(new ProcessStartInfo("socat", args) { UseShellExecute = false });
                // Waits up to 50 × 100 ms = 5 s for socat to create the link that the program will
                // open.
                for (int i = 0; i < 50 && !File.Exists(link); i++)
                {
                    Thread.Sleep(100);
                }
                if (!File.Exists(link))
                {
                    // The process is stopped before throwing, so a failed start does not leave
                    // socat running.
                    Dispose();
                    throw new TimeoutException("socat made no " + link);
                }
            }

            public void Dispose()
            {
                // The process is killed only if still running, then given up to 5 s to exit before
                // its handle is released.
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit(5000);
                }
                _process.Dispose();
            }
        }
    }
}
