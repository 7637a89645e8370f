/*
 * Translates text through per-language xlsx tables. The UI path caches one table for the current
 * Lang. The print path caches a table for each language ID. Both caches are filled lazily by Load
 * under one shared lock. Empty text, or a language ID that is empty or "1", returns the input
 * unchanged. Entries that are missing or have an empty value fall back to the original text.
 * stringext.Tolang is an extension shortcut for the UI translation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiniExcelLibs;

namespace Utility
{
    /// <summary>
    /// 多语言：界面语言包ID取自 Setting.ini [Remember] Lang，打印语言包ID由打印模板设置(Lang_print)。
    /// 空或 "1" 为中文，原文返回；其他语言从程序目录 Files\语言包ID.xlsx（key 原文，value 译文）查找译文，
    /// 找不到时返回原文。
    /// </summary>
    public class LangUtil
    {
        /// <summary>
        /// Guards the lazy loads of both the UI cache and the print cache.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// 各语言包的译文缓存（打印用）
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> _printLangs = new Dictionary<string, Dictionary<string, string>>();

        private static string _Lang;

        /// <summary>
        /// 当前界面语言包ID，首次读取时取 Setting.ini [Remember] Lang
        /// </summary>
        public static string Lang
        {
            get
            {
                // Null means the ini has not been read yet. GetValue returns "" rather than null,
                // so the file is read at most once until Lang is set back to null.
                if (_Lang == null)
                {
                    _Lang = new IniUtil(PublicUtil.SettingIni).GetValue("Remember", "Lang");
                }
                return _Lang;
            }
            set
            {
                _Lang = value;
            }
        }

        /// <summary>
        /// 当前打印模板的语言包ID
        /// </summary>
        public static string Lang_print { get; set; } = "";

        /// <summary>
        /// 界面语言包译文缓存，置为 null 后下次取译文时重新读取语言包文件
        /// </summary>
        public static Dictionary<string, string> langs;

        /// <summary>
        /// 取界面文字的译文
        /// </summary>
        public static string GetLanguageText(string text)
        {
            string lang = Lang;
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(lang) || lang == "1")
            {
                return text;
            }
            // The field is read once into a local, so the lookup below still has a table if
            // another thread sets langs to null meanwhile. The lock is only taken when no table is
            // cached, and the check is repeated inside the lock so that two threads do not both
            // load.
            var dic = langs;
            if (dic == null)
            {
                lock (_lock)
                {
                    if (langs == null)
                    {
                        // The table belongs to whatever Lang was when it loaded. Setting Lang does
                        // not clear langs, so the old table stays until langs is set to null.
                        langs = Load(lang);
                    }
                    dic = langs;
                }
            }
            // Example: a row with key "确定" and an empty value returns "确定" itself.
            return dic.TryGetValue(text, out string value) && !string.IsNullOrEmpty(value) ? value : text;
        }

        /// <summary>
        /// 取打印文字的译文
        /// </summary>
        /// <param name="text">原文</param>
        /// <param name="lang">语言包ID，为空时用 Lang_print</param>
        public static string GetLanguageText_print(string text, string lang = "")
        {
            if (string.IsNullOrEmpty(lang))
            {
                lang = Lang_print;
            }
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(lang) || lang == "1")
            {
                return text;
            }
            Dictionary<string, string> dic;
            lock (_lock)
            {
                // Each language ID is loaded once and kept for the life of the process, so later
                // edits to its file are not seen. The lookup below runs outside the lock on a
                // table that is never changed after it is stored.
                if (!_printLangs.TryGetValue(lang, out dic))
                {
                    dic = Load(lang);
                    _printLangs[lang] = dic;
                }
            }
            return dic.TryGetValue(text, out string value) && !string.IsNullOrEmpty(value) ? value : text;
        }

        /// <summary>
        /// 读取语言包文件 Files\语言包ID.xlsx，文件不存在或读取失败时为空表
        /// </summary>
        private static Dictionary<string, string> Load(string lang)
        {
            var dic = new Dictionary<string, string>();
            try
            {
                // Example: language ID "2" reads BaseDirectory\Files\2.xlsx.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", lang + ".xlsx");
                if (File.Exists(path))
                {
                    // Rows with an empty key are skipped, and for duplicate keys the first row
                    // wins.
                    foreach (var item in MiniExcel.Query<Model.Lang>(path).Where(a => !string.IsNullOrEmpty(a.key)))
                    {
                        if (!dic.ContainsKey(item.key))
                        {
                            dic.Add(item.key, item.value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows read before the exception stay in dic, and callers cache that partial
                // table.
                FrmBase.Log.Info("读取语言包失败：" + ex.Message);
            }
            return dic;
        }
    }

    /// <summary>
    /// 字符串多语言扩展
    /// </summary>
    public static class stringext
    {
        /// <summary>
        /// 取界面文字的译文
        /// </summary>
        public static string Tolang(this string text)
        {
            return LangUtil.GetLanguageText(text);
        }
    }
}
