/*
 * Keeps one remembered login name under the [Remember] section of Setting.ini and feeds it to a
 * text box's auto-complete list. Each method builds its own IniUtil on the PublicUtil.SettingIni
 * path, so reads and writes share no state in memory.
 */
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 登录时记住用户名（Setting.ini [Remember] UserName）
    /// </summary>
    public static class RemindUtil
    {
        private const string Section = "Remember";
        private const string UserNameKey = "UserName";

        /// <summary>
        /// 记住的用户名，没有时为空字符串
        /// </summary>
        public static string GetRemind()
        {
            // Returns whatever IniUtil yields for the key; callers here check it with
            // IsNullOrEmpty.
            return new IniUtil(PublicUtil.SettingIni).GetValue(Section, UserNameKey);
        }

        /// <summary>
        /// 记住用户名
        /// </summary>
        public static void SaveRemind(string username)
        {
            new IniUtil(PublicUtil.SettingIni).SetValue(Section, UserNameKey, username);
        }

        /// <summary>
        /// 清除记住的项
        /// </summary>
        /// <param name="key">[Remember] 下的项名，如 UserName</param>
        public static void RemoveRemind(string key)
        {
            // Clearing writes an empty value instead of removing the entry;
            // InitAutoCompleteCustomSource then treats that as nothing remembered.
            new IniUtil(PublicUtil.SettingIni).SetValue(Section, key, string.Empty);
        }

        /// <summary>
        /// 用户名输入框按记住的用户名自动完成
        /// </summary>
        public static void InitAutoCompleteCustomSource(TextBox textBox)
        {
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            string user = GetRemind();
            // An empty name adds no entry, leaving an empty custom source that suggests nothing.
            if (!string.IsNullOrEmpty(user))
            {
                source.Add(user);
            }
            // The source is filled before it is assigned, and the mode is set last, so the box
            // starts suggesting from the complete list.
            textBox.AutoCompleteCustomSource = source;
            textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }
    }
}
