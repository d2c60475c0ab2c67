/*
 * Checks Utility helpers: three signing variants over one parameter set, IniUtil reads and writes,
 * LangUtil lookups through an Excel language pack chosen by the setting ini, Digit rounding, and
 * SystemUtil.Restart through a small compiled program. Tests that touch files work in unique temp
 * paths or restore the originals in finally blocks, so they leave nothing behind.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Utility;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// Utility 的规则：接口签名、多语言、ini 配置、金额数量的小数位
    /// </summary>
    public class UtilityTests
    {
        [Fact]
        public void SignUtil_signs_sorted_non_empty_parameters_without_sign()
        {
            // The entry c is empty and sign is present; neither appears in the signed strings,
            // while a and b come out sorted whatever their insertion order.
            var parameters = new Dictionary<string, string> { { "b", "2" }, { "a", "1" }, { "c", "" }, { "sign", "old" } };

            // MD5("ka1b2k")
            Assert.Equal("A110B80A37AAB1B2B4E9A65E10D13A08", SignUtil.SignRequest(parameters, "k"));
            // MD5("a=1&b=2&key=k")
            Assert.Equal("F8F06AFA2E241A36469B9DAC959B3474", SignUtil.SignRequestNew(parameters, "k"));
            // MD5("a=1&b=2&appkey=k")
            Assert.Equal("3355AAC097A78C91E9903ED72A93BDE7", SignUtil.SignRequestForHySys(parameters, "k"));
        }

        [Fact]
        public void IniUtil_reads_what_it_wrote_each_instance_in_its_own_file()
        {
            // A unique folder keeps parallel or repeated runs from sharing ini files.
            string dir = Path.Combine(Path.GetTempPath(), "u1ini" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var setting = new IniUtil(Path.Combine(dir, "Setting.ini"));
                var ui = new IniUtil(Path.Combine(dir, "UISetting.ini"));
                setting.SetValue("Remember", "UserName", "张三");
                ui.SetValue("UISetting", "skin_theme", "2");
                setting.SetValue("Remember", "Lang", "3");

                Assert.Equal("张三", setting.GetValue("Remember", "UserName"));
                Assert.Equal("3", setting.GetValue("Remember", "Lang"));
                Assert.Equal("2", ui.GetValue("UISetting", "skin_theme"));
                // A key written only to the other file reads back as an empty string, not null.
                Assert.Equal("", ui.GetValue("Remember", "UserName"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LangUtil_translates_from_the_language_pack_falls_back_to_the_text_and_a_message_box_collects_it()
        {
            string ini = PublicUtil.SettingIni;
            string pack = AppDomain.CurrentDomain.BaseDirectory + "Files\\u1test.xlsx";
            // A null here marks that no setting ini existed, so finally deletes the file instead
            // of restoring it.
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            try
            {
                var table = new DataTable();
                table.Columns.Add("key");
                table.Columns.Add("value");
                table.Rows.Add("确定", "OK");
                table.Rows.Add("取消", "");
                // The pack file's name, u1test, is the language value the ini selects below.
                NPOIUtil.TableToExcel(table, pack);

                Assert.Equal("确定", "确定".GetLanguageText());   // 中文（缺省）

                File.WriteAllText(ini, "[Remember]\r\nLang=u1test\r\n");
                Assert.Equal("OK", "确定".GetLanguageText());
                // An empty translation falls back to the original text.
                Assert.Equal("取消", LangUtil.GetLanguageText("取消"));         // 没有译文
                Assert.Equal("未翻译的文本", LangUtil.GetLanguageText("未翻译的文本")); // 语言包里没有
                // Text missing from the pack is still added to the in-memory list.
                Assert.Contains(LangUtil.multiLang.langs, t => t.key == "未翻译的文本");

                using (new Messages(LangUtil.GetLanguageText("语言包里没有的提示"), false))    //提示框把没有译文的文本记进语言包（LangUtil.ToSimplified 比较原文）
                {
                }
                // The message box has written the new key into the pack file, so reading the file
                // back finds it.
                Assert.Contains(NPOIUtil.ReadExcelWithNPOI(pack), t => t.key == "语言包里没有的提示");
            }
            finally
            {
                if (saved == null) File.Delete(ini); else File.WriteAllText(ini, saved);
                File.Delete(pack);
            }
        }

        [Fact]
        public void DecimalExtension_Digit_rounds_amounts_half_away_from_zero()
        {
            // The value 2.345 rounds up to 2.35 and -2.345 down to -2.35, which is away from zero.
            Assert.Equal(2.35m, 2.345m.Digit(2));
            Assert.Equal(-2.35m, (-2.345m).Digit(2));
            Assert.Equal(3.46m, 3.456m.Digit());          // 不传位数：至多两位
            Assert.Equal(2.34m, 2.349m.Digit(2, false));  // 不四舍五入：截断
        }

        [Fact]
        public void SystemUtil_Restart_starts_the_program_again_in_its_folder()
        {
            //程序：再次启动时（带参数）写下参数和工作目录就退出，否则调 Restart（它结束自己）
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // The helper program references Pos.exe so that it can call
            // Utility.SystemUtil.Restart.
            string exe = Path.Combine(dir, "restart.exe"), said = Path.Combine(dir, "restart.txt");
            CompilerResults built = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(new[] { Path.Combine(dir, "Pos.exe") }, exe) { GenerateExecutable = true },
                "class P { static void Main(string[] a) { if (a.Length > 0) System.IO.File.WriteAllText(\"restart.txt\", a[0] + \" \" + System.Environment.CurrentDirectory); else Utility.SystemUtil.Restart(\"again\"); } }");
            Assert.Empty(built.Errors);
            try
            {
                // The first run starts in the temp folder, so a second run that reports dir shows
                // Restart used the program's folder as its working directory.
                using (Process first = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() }))
                {
                    first.WaitForExit(30000);
                }
                // Polls for up to 150 × 100 ms = 15 s for the restarted process to write its file.
                for (int i = 0; i < 150 && !File.Exists(said); i++)
                {
                    Thread.Sleep(100);
                }
                Thread.Sleep(200);
                // The second run received the argument "again" and wrote its working directory,
                // which must equal the program's folder.
                Assert.Equal("again " + dir, File.ReadAllText(said));
            }
            finally
            {
                File.Delete(exe);
                File.Delete(said);
            }
        }
    }
}
