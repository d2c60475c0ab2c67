/*
 * Packs the arguments of one kitchen-ticket print request into a PrinterJob and returns whatever
 * job.Print produces. The request data goes into a PrintScope, the call options into a PrintArgs,
 * and the single printer setting sits beside them in the job. PrinterJob's predicates test
 * templates and lines against that printer's config. PrintScope's predicates test them against
 * request-level data: the test template id and the list of per-dish printers. TemplateHelper holds
 * the enclosing PrinterOnlineBLL, so the nested classes can reach its template-value and takeout
 * lookups and BaseBLL's digit settings.
 */
using Model;
using Model.Other;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// 厨打小票（在线模板）：按一个厨房打印机设置打印
        /// </summary>
        /// <param name="ht">打印参数</param>
        /// <param name="title">抬头参数</param>
        /// <param name="isTest">是否测试打印</param>
        /// <param name="result">本次打印的结果</param>
        /// <param name="kitchen_print_tc_fk">套餐分开打印</param>
        /// <param name="_title">抬头</param>
        /// <param name="_head">单头</param>
        /// <param name="_liness">要打印的行</param>
        /// <param name="vm">外卖平台信息</param>
        /// <param name="templateList">打印模板</param>
        /// <param name="printerList_temp">按菜品打印的打印机</param>
        /// <param name="id_online">测试打印选的在线模板</param>
        /// <param name="config">打印机设置</param>
        /// <returns></returns>
        private BaseResult PrintOnlineCDXPJob(Hashtable ht, string title, bool isTest, BaseResult result, string kitchen_print_tc_fk, string _title, Td_Pos_1 _head, List<Line> _liness, Td_Ls_Dd_Wm vm, List<Ts_Print_Template> templateList, IEnumerable<Ts_Print_Config_Query> printerList_temp, string id_online, Ts_Print_Config_Query config)
        {
            // The result passed in is not replaced here; it travels to Print as args.br. A new
            // TemplateHelper bound to this BLL instance is created for each call.
            PrinterJob job = new PrinterJob
            {
                scope = new PrintScope
                {
                    kitchen_print_tc_fk = kitchen_print_tc_fk,
                    _liness = _liness,
                    templateList = templateList,
                    vm = vm,
                    _head = _head,
                    _title = _title,
                    printerList_temp = printerList_temp,
                    id_online = id_online,
                    args = new PrintArgs
                    {
                        isTest = isTest,
                        br = result,
                        ht = ht,
                        title = title,
                        templateHelper = new TemplateHelper(this)
                    }
                },
                config = config
            };
            // No further handling happens here, so the return value and any exception come
            // straight from Print.
            return job.Print();
        }

        /// <summary>
        /// 打印一个厨房打印机：外层数据和当前打印机设置
        /// </summary>
        private sealed partial class PrinterJob
        {
            /// <summary>
            /// Request-level data, kept apart from config so the predicates can tell which side a
            /// test depends on.
            /// </summary>
            internal PrintScope scope;

            /// <summary>
            /// The one kitchen printer setting this job prints for. IsConfigTemplate, IsDishToPrint
            /// and IsLineToPrint all read it.
            /// </summary>
            internal Ts_Print_Config_Query config;

            /// <summary>
            /// 打印机设置的在线模板
            /// </summary>
            private bool IsConfigTemplate(Ts_Print_Template t)
            {
                // Both conditions must hold. A template whose Id matches config.id_template but
                // whose flag_online is not 1 is rejected.
                return t.Id == config.id_template && t.flag_online == 1;
            }

            /// <summary>
            /// 按菜品打印：打印机设置的菜品
            /// </summary>
            private bool IsDishToPrint(Line t)
            {
                // A null or empty id_sps sends every dish to this printer. Otherwise single quotes
                // are stripped, the text is split on commas and id_sp must equal one entry
                // exactly. For example, "'a','b'" becomes ["a","b"], so "b" passes and "ab" does
                // not.
                return string.IsNullOrEmpty(config.id_sps) || config.id_sps.Replace("'", "").Split(',').Contains(t.id_sp);
            }

            /// <summary>
            /// 按分类打印：打印机设置的分类
            /// </summary>
            private bool IsLineToPrint(Line t)
            {
                // The line passes when config.id_spfl is null, empty, "0", "-1", "'0'," or "'',",
                // or when the line has no id_spfl. Otherwise string.Contains does a plain text
                // search, with no splitting. For example, config "'12','15'," and a line category
                // of "15" gives true.
                return config.id_spfl == "''," || string.IsNullOrEmpty(t.id_spfl) || config.id_spfl == "0" || config.id_spfl == "-1" || config.id_spfl == "'0'," || string.IsNullOrEmpty(config.id_spfl) || (!string.IsNullOrEmpty(config.id_spfl) && !string.IsNullOrEmpty(t.id_spfl) && config.id_spfl.Contains(t.id_spfl));
            }
        }

        /// <summary>
        /// 厨打小票的外层数据
        /// </summary>
        private sealed class PrintScope
        {
            internal string kitchen_print_tc_fk;
            /// <summary>
            /// The lines to print; the predicates on this class and on PrinterJob are tests applied
            /// to its items.
            /// </summary>
            internal List<Line> _liness;
            internal List<Ts_Print_Template> templateList;
            internal Td_Ls_Dd_Wm vm;
            internal Td_Pos_1 _head;
            internal string _title;
            /// <summary>
            /// Read by IsCategoryLine, which compares each entry's id with a line's printConfigId.
            /// </summary>
            internal IEnumerable<Ts_Print_Config_Query> printerList_temp;
            /// <summary>
            /// Read only by IsTestTemplate.
            /// </summary>
            internal string id_online;
            internal PrintArgs args;

            /// <summary>
            /// 测试打印选的在线模板
            /// </summary>
            internal bool IsTestTemplate(Ts_Print_Template t)
            {
                // Same test as PrinterJob.IsConfigTemplate, but against id_online, the template
                // picked for a test print. flag_online must still be 1.
                return t.Id == id_online && t.flag_online == 1;
            }

            /// <summary>
            /// 按分类打印的行：没有指定到按菜品打印的打印机
            /// </summary>
            internal bool IsCategoryLine(Line x)
            {
                // A line counts as category-printed when it has no printConfigId, or when its
                // printConfigId matches no id in printerList_temp. printerList_temp is enumerated
                // again on every call.
                return string.IsNullOrEmpty(x.printConfigId) || !printerList_temp.Any(p => p.id == x.printConfigId);
            }

            /// <summary>
            /// 已设置按菜品打印的行
            /// </summary>
            internal bool IsDishPrintedLine(Line x)
            {
                // Only printFlag equal to 2 counts. Any other value, including 0, returns false.
                return x.printFlag == 2;
            }
        }

        /// <summary>
        /// 厨打小票的调用参数
        /// </summary>
        private sealed class PrintArgs
        {
            internal bool isTest;
            /// <summary>
            /// The same result object handed to PrintOnlineCDXPJob.
            /// </summary>
            internal BaseResult br;
            internal Hashtable ht;
            internal string title;
            /// <summary>
            /// Bound to the PrinterOnlineBLL instance that started the job.
            /// </summary>
            internal TemplateHelper templateHelper;
        }

        /// <summary>
        /// 模板取值
        /// </summary>
        private sealed class TemplateHelper
        {
            /// <summary>
            /// Needed because the instance methods forwarded below belong to the outer class, and a
            /// nested class has no implicit reference to it.
            /// </summary>
            private readonly PrinterOnlineBLL bll;

            internal TemplateHelper(PrinterOnlineBLL bll)
            {
                this.bll = bll;
            }

            /// <summary>
            /// Re-exposes BaseBLL's static value, so code holding only the helper can read it.
            /// </summary>
            internal int je_digit
            {
                get { return BaseBLL.je_digit; }
            }

            internal int sl_digit
            {
                get { return BaseBLL.sl_digit; }
            }

            /// <summary>
            /// Every argument is forwarded as given, including the out isPrint. Because this
            /// wrapper declares its own defaults (isTest true, printType 1, wmModel null) and
            /// always passes them on, the outer method's defaults never apply through it.
            /// </summary>
            internal string GetTemplateTextValue(Td_Pos_1 head, List<Line> lines, List<Td_Pos_Sk> _sks, Component component, Baseinfo member, decimal czkye, out bool isPrint, bool isTest = true, int printType = 1, Td_Ls_Dd_Wm wmModel = null)
            {
                return bll.GetTemplateTextValue(head, lines, _sks, component, member, czkye, out isPrint, isTest, printType, wmModel);
            }

            internal bool IsTakeoutPlatform(string bm_djlx_origin)
            {
                return bll.IsTakeoutPlatform(bm_djlx_origin);
            }

            internal string GetTakeoutName(string bm_djlx_origin)
            {
                return bll.GetTakeoutName(bm_djlx_origin);
            }
        }
    }
}
