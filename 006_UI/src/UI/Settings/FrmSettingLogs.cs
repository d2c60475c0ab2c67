/*
 * Lists the log files found under the program's Log folder and shows the chosen one in a text box.
 * BindFiles fills the list newest first and selects the first entry. That selection raises
 * SelectedIndexChanged, which reads the file, so loading, refreshing and picking a file all end in
 * the same read. Files are opened with sharing that lets the logger keep writing while they are
 * shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 查看日志：程序目录 Log 下的日志文件（sys/scale/api/edi/pay + 日期 .txt，滚动的 .txt.1、.txt.2），新的在前
    /// </summary>
    public partial class FrmSettingLogs : FormBase
    {
        /// <summary>
        /// 日志目录（Program.ConfigureLog 写日志的地方）
        /// </summary>
        private readonly string _logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public FrmSettingLogs()
        {
            InitializeComponent();
            // Same Name as the other settings pages.
            this.Name = "FrmSetting";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            NavbarController navbar = new NavbarController();
            // A fresh settings menu is created each time before redirecting back to it.
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        private void FrmSettingLogs_Load(object sender, EventArgs e)
        {
            BindFiles();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BindFiles();
        }

        /// <summary>
        /// 日志文件列表
        /// </summary>
        private void BindFiles()
        {
            // The list and the text are cleared first so a refresh never leaves an old list or old
            // text behind.
            lstFiles.Items.Clear();
            txtLog.Text = string.Empty;
            if (!Directory.Exists(_logPath))
            {
                txtLog.Text = "暂无日志";
                return;
            }
            // The pattern "*.txt*" matches plain .txt files and rolled ones such as .txt.1.
            // Sorting by last write time puts the file being written at the top.
            var files = new DirectoryInfo(_logPath).GetFiles("*.txt*")
                .OrderByDescending(t => t.LastWriteTime)
                .Select(t => t.Name)
                .ToArray();
            lstFiles.Items.AddRange(files);
            if (lstFiles.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which loads this file.
                lstFiles.SelectedIndex = 0;
            }
            else
            {
                txtLog.Text = "暂无日志";
            }
        }

        /// <summary>
        /// 显示选中的日志（日志文件正被写入，按共享方式读）
        /// </summary>
        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // There is nothing to read when no item is selected.
            if (lstFiles.SelectedItem == null)
            {
                return;
            }
            try
            {
                string file = Path.Combine(_logPath, lstFiles.SelectedItem.ToString());
                // ReadWrite and Delete sharing let the logger append to, rename or remove the file
                // while it is open here.
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (StreamReader reader = new StreamReader(fs, Encoding.UTF8))
                {
                    txtLog.Text = reader.ReadToEnd();
                }
                // Moves the caret to the end and scrolls there so the latest lines are visible.
                txtLog.SelectionStart = txtLog.TextLength;
                txtLog.ScrollToCaret();
            }
            catch (Exception ex)
            {
                // Errors, such as a file removed after the list was built, are shown in place of
                // the log text.
                txtLog.Text = "读取日志失败：" + ex.Message;
            }
        }
    }
}
