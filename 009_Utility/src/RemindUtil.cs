/*
 * Keeps one remembered user name in Setting.ini in the application's base directory, under section
 * "Remember" and key "UserName", through a single shared IniUtil. InitAutoCompleteCustomSource
 * loads that value and offers its part before the first '|' as the TextBox's only autocomplete
 * entry.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Utility
{

    /// <summary>
    /// 操作记住用户的工具
    /// </summary>
    public static class RemindUtil
    {
        public static void InitAutoCompleteCustomSource(TextBox textBox)
        {
            string result = GetRemind();

            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            string user = string.Empty;
            // Only the text before the first '|' is used, so "admin|1" yields "admin". A value
            // without '|' leaves user empty, and that empty string becomes the single entry.
            if (result.Contains("|"))
            {
                user = result.Split('|')[0];
            }
            AutoCompleteStringCollection source = new AutoCompleteStringCollection() { user };
            textBox.AutoCompleteCustomSource = source;
        }

        static readonly IniUtil ini = new IniUtil(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini"));

        /// <summary>
        /// 获取记住值
        /// </summary>
        /// <returns></returns>
        public static string GetRemind()
        {
            string result = ini.GetValue("Remember", "UserName");

            return result;
        }

        /// <summary>
        /// 保存记住值
        /// </summary>
        /// <param name="value"></param>
        public static void SaveRemind(string value)
        {
            ini.SetValue("Remember", "UserName", value);
        }

        /// <summary>
        /// 清除记住值
        /// </summary>
        /// <param name="value"></param>
        public static void RemoveRemind(string value)
        {
            // Clearing stores an empty string rather than deleting the key, and the IsNullOrEmpty
            // check in InitAutoCompleteCustomSource then skips it.
            ini.SetValue("Remember", "UserName", "");
        }
    }
}
