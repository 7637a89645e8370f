/*
 * Translates interface text in both directions, using a key/value table read once from the
 * language workbook.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiniExcelLibs;

namespace System.Windows.Utility
{
    /// <summary>
    /// 界面文字翻译：词条表 cache\lang.xlsx（列 key 为中文，value 为译文）
    /// </summary>
    public class LangTranslator
    {
        /// <summary>
        /// Filled on the first call and never reloaded afterwards. If the workbook is missing on
        /// that call, the cache stays an empty dictionary and every text is returned unchanged for
        /// the rest of the run.
        /// </summary>
        private static Dictionary<string, string> _langs;

        /// <summary>
        /// 有译文时返回译文，否则原样返回；reverse 为 true 时由译文查回中文
        /// </summary>
        public static string Translator(string text, bool reverse)
        {
            if (string.IsNullOrEmpty(text)) return text;
            if (_langs == null)
            {
                var langs = new Dictionary<string, string>();
                string file = JalriMex.CcTool.Utility.DirUtil.LangExcel;
                if (File.Exists(file))
                {
                    foreach (IDictionary<string, object> row in MiniExcel.Query(file, useHeaderRow: true).Cast<IDictionary<string, object>>())
                    {
                        string key = row.TryGetValue("key", out var k) ? k?.ToString() : null;
                        string value = row.TryGetValue("value", out var v) ? v?.ToString() : null;
                        // Rows with a blank key or value are skipped. If a key appears twice, the
                        // first row wins.
                        if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value) && !langs.ContainsKey(key)) langs.Add(key, value);
                    }
                }
                _langs = langs;
            }
            if (reverse)
                return _langs.FirstOrDefault(t => t.Value == text).Key ?? text;
            return _langs.TryGetValue(text, out var result) ? result : text;
        }
    }
}
