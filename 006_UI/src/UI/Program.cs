/*
 * Runs the POS start-up sequence on the UI thread: logging is configured, the database is
 * upgraded, old orders are pruned, and then the store-verification, login and cash-float dialogs
 * are shown in turn before the main form runs. Cancelling any of these dialogs makes Start return,
 * so Main exits without opening the main form. Exceptions thrown while starting are logged and
 * shown by Main. Exceptions thrown inside form event handlers are logged and shown by
 * OnThreadException, and the program keeps running.
 */
using BLL;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 程序入口：日志 → 数据库升级 → 删除历史单据 → 门店验证（未验证时）→ 登录 → 备用金（开班）→ 主窗体
    /// </summary>
    public static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Sets up the log4net loggers before the first Log call below.
            ConfigureLog();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Attached before any dialog is shown, so errors raised in event handlers of the
            // dialogs shown by Start also reach this handler.
            Application.ThreadException += OnThreadException;
            try
            {
                Log.Info("程序启动");
                Start();
            }
            catch (Exception ex)
            {
                Log.Error("程序启动失败" + ex.Message + ex.StackTrace);
                using (Messages m = new Messages(ex.Message, true))
                {
                    m.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 界面线程上未处理的异常（窗体事件处理中的错误）：记日志、提示，程序继续
        /// </summary>
        public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Log.Error("未处理的异常" + e.Exception.Message + e.Exception.StackTrace);
            using (Messages m = new Messages(e.Exception.Message, true))
            {
                m.ShowDialog();
            }
        }

        /// <summary>
        /// 启动流程
        /// </summary>
        public static void Start()
        {
            // The upgrade runs before DeleteHistory and the verification queries below read the
            // database.
            new DbUpdateBLL().Update();
            DeleteHistory();

            // StartForm is checked again after each successful FrmRegister, so registration
            // repeats until verification succeeds or the user cancels.
            while (StartForm() == typeof(FrmRegister))
            {
                using (FrmRegister frm = new FrmRegister())
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            using (FrmLogin frm = new FrmLogin())
            {
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // A false result means the user cancelled the cash-float dialog, so start-up stops
            // here.
            if (!OpenShift())
            {
                return;
            }

            Log.Info("登录完成，打开主窗体");
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// 启动时打开哪个窗体：门店未验证（或本机终端未通过验证）时是门店验证 FrmRegister，否则是登录 FrmLogin
        /// </summary>
        /// <returns></returns>
        public static Type StartForm()
        {
            return new AuthenMgrBLL().IsVerifyStores().Success ? typeof(FrmLogin) : typeof(FrmRegister);
        }

        /// <summary>
        /// 开班：需要备用金时（后台参数 pos_manage_byj=1 且没有未交班的班次）先录入备用金；
        /// Add 写入未交班的班次（已有则沿用）并记下当前班次。录入时退出返回 false
        /// </summary>
        /// <returns></returns>
        public static bool OpenShift()
        {
            Td_Ls_Jb_1BLL bll = new Td_Ls_Jb_1BLL();
            decimal byj = 0;
            if (bll.IsNeed())
            {
                using (FrmByj frm = new FrmByj())
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    // When no cash float is needed, byj stays 0 and Add still records the shift
                    // with zero.
                    byj = frm.je_backup;
                }
            }
            bll.Add(byj);
            return true;
        }

        /// <summary>
        /// 开机时删除历史单据（删除历史单据 FrmCleardata 里的设置，没设置过时按该窗体显示的默认值）：
        /// flag_delete_fordays=1 删除 delete_fordays 天以前的单据；flag_delete_fordate=1 删除 delete_fordate 之前的单据
        /// </summary>
        public static void DeleteHistory()
        {
            var ls = new Ts_LocalBLL().Get();
            // A missing setting falls back to the defaults below. With no settings at all, both
            // rules are on and both delete orders older than 90 days.
            var fvdate = ls.FirstOrDefault(t => t.bm == "flag_delete_fordate")?.value ?? "1";
            var vdate = ls.FirstOrDefault(t => t.bm == "delete_fordate")?.value ?? DateTime.Now.AddDays(-90).ToString("yyyy-MM-dd");
            var fvdays = ls.FirstOrDefault(t => t.bm == "flag_delete_fordays")?.value ?? "1";
            var vdays = ls.FirstOrDefault(t => t.bm == "delete_fordays")?.value ?? "90";

            DeleteDataBLL bll = new DeleteDataBLL();
            int days;
            // The day-count rule and the date rule are independent, so both can run. A non-numeric
            // day count skips this rule, and a flag of "0" turns it off.
            if (fvdays != "0" && int.TryParse(vdays, out days))
            {
                Log.Info("开机删除" + days + "天以前的历史单据");
                bll.DeleteHistory(days);
            }
            DateTime date;
            if (fvdate != "0" && DateTime.TryParse(vdate, out date))
            {
                // The date is turned into a day count. For example, a date 30 days before today
                // gives days = 30, while a future date gives a negative count.
                days = (DateTime.Now.Date - date.Date).Days;
                Log.Info("开机删除" + vdate + "之前的历史单据");
                bll.DeleteHistory(days);
            }
        }

        #region 日志
        /// <summary>
        /// 日志写到程序目录的 Log 下，每种日志每天一个文件（sys20240101.txt），
        /// 超过 10MB 时滚动为 .txt.1、.txt.2（主窗体上传日志时按这些文件名取）
        /// </summary>
        public static void ConfigureLog()
        {
            Hierarchy hierarchy = (Hierarchy)log4net.LogManager.GetRepository();
            AddLog(hierarchy, "SYSLOG", "sys");
            AddLog(hierarchy, "SCALELOG", "scale");
            AddLog(hierarchy, "APILOG", "api");
            AddLog(hierarchy, "EDILOG", "edi");
            AddLog(hierarchy, "PAYLOG", "pay");
            // Marks the repository as configured, since no config file is loaded.
            hierarchy.Configured = true;
        }

        private static void AddLog(Hierarchy hierarchy, string name, string file)
        {
            PatternLayout layout = new PatternLayout("%date [%thread] %-5level %message%newline");
            // The layout must be activated before the appender uses it.
            layout.ActivateOptions();
            RollingFileAppender appender = new RollingFileAppender
            {
                Name = name,
                File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", file),
                AppendToFile = true,
                StaticLogFileName = false,
                DatePattern = "yyyyMMdd'.txt'",
                RollingStyle = RollingFileAppender.RollingMode.Composite,
                MaxSizeRollBackups = 2,
                MaximumFileSize = "10MB",
                Encoding = Encoding.UTF8,
                Layout = layout
            };
            // Applies the settings above and opens the file; without this call the appender writes
            // nothing.
            appender.ActivateOptions();
            Logger logger = (Logger)hierarchy.GetLogger(name);
            logger.Level = Level.All;
            // Turning additivity off keeps each log's events in its own file, not also in the root
            // logger's appenders.
            logger.Additivity = false;
            logger.AddAppender(appender);
        }
        #endregion
    }
}
