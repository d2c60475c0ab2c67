/*
 * Translates UI text into the language chosen in the settings file. The current language is read
 * from the ini file on every call. The language pack is loaded from an Excel file once per
 * language and cached under a lock, and it is reloaded only when the language changes.
 * GetLanguageText looks up the trimmed text and returns the translation when one exists; otherwise
 * it records the text once in the shared MultiLang list. The file also converts Traditional to
 * Simplified Chinese through the Windows LCMapString API.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 多语言
    /// 当前语言为 Setting.ini [Remember] Lang（ts_langpack.id，"1" 为中文，缺省中文）；
    /// 译文在 Files\语言.xlsx（列 key 原文、value 译文），找不到译文时显示原文
    /// </summary>
    public static class LangUtil
    {
        /// <summary>
        /// Guards the cached pack, its language tag and the list of untranslated texts.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// 已加载的语言包对应的语言
        /// </summary>
        private static string _langsFor;

        private static List<Model.Lang> _langs;

        private static readonly MultiLang _multiLang = new MultiLang();

        /// <summary>
        /// 当前语言（ts_langpack.id），"1" 为中文
        /// </summary>
        public static string Lang
        {
            get
            {
                // A new IniUtil reads the file each time, so a language change in Setting.ini
                // applies to the next call without a restart.
                string lang = new IniUtil(PublicUtil.SettingIni).GetValue("Remember", "Lang");
                return string.IsNullOrEmpty(lang) ? "1" : lang;
            }
        }

        /// <summary>
        /// 当前语言的语言包（中文或没有语言包文件时为 null）
        /// </summary>
        public static List<Model.Lang> langs
        {
            get
            {
                string lang = Lang;
                lock (_lock)
                {
                    // Reloads only when the language differs from the cached one. For Chinese, or
                    // when the file is missing, the cache holds null and is not checked again
                    // until the language changes.
                    if (_langsFor != lang)
                    {
                        _langs = null;
                        string file = AppDomain.CurrentDomain.BaseDirectory + "Files\\" + lang + ".xlsx";
                        if (lang != "1" && File.Exists(file))
                        {
                            _langs = NPOIUtil.ReadExcelWithNPOI(file);
                        }
                        _langsFor = lang;
                    }
                    return _langs;
                }
            }
        }

        /// <summary>
        /// 取过但语言包里没有译文的文本
        /// </summary>
        public static MultiLang multiLang
        {
            get { return _multiLang; }
        }

        #region 取译文

        /// <summary>
        /// 取当前语言的文本：中文原样返回；其他语言按原文查语言包，没有译文时记下原文并返回原文
        /// </summary>
        public static string GetLanguageText(this string text)
        {
            if (string.IsNullOrEmpty(text) || Lang == "1")
            {
                return text;
            }
            // The key is trimmed on both sides, so " Save " matches a pack key "Save"; the
            // untrimmed original is what gets returned when no translation exists.
            string key = text.Trim();
            List<Model.Lang> list = langs;
            lock (_lock)
            {
                // A pack entry with an empty value counts as untranslated.
                Model.Lang item = list?.FirstOrDefault(t => t.key != null && t.key.Trim() == key);
                if (item != null && !string.IsNullOrEmpty(item.value))
                {
                    return item.value;
                }
                // Each missing key is recorded only once per run.
                if (!_multiLang.langs.Any(t => t.key == key))
                {
                    _multiLang.langs.Add(new Model.Lang() { key = key });
                }
            }
            return text;
        }

        /// <summary>
        /// 取打印内容的文本（小票按当前语言打印）
        /// </summary>
        public static string GetLanguageText_print(this string text)
        {
            return GetLanguageText(text);
        }

        #endregion

        #region 繁体转简体

        private const int LOCALE_ZH_CN = 0x0804;
        private const int LCMAP_SIMPLIFIED_CHINESE = 0x02000000;

        [DllImport("kernel32", CharSet = CharSet.Unicode, EntryPoint = "LCMapStringW")]
        private static extern int LCMapString(int Locale, int dwMapFlags, string lpSrcStr, int cchSrc, StringBuilder lpDestStr, int cchDest);

        /// <summary>
        /// 繁体转简体
        /// </summary>
        public static string ToSimplified(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            StringBuilder sb = new StringBuilder(text.Length);
            LCMapString(LOCALE_ZH_CN, LCMAP_SIMPLIFIED_CHINESE, text, text.Length, sb, text.Length);
            return sb.ToString();
        }

        #endregion
    }
}
