/*
 * Recursively translates the Text of every child control through LangUtil.
 */
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 界面多语言：把控件及其子控件的文字换成当前语言
    /// </summary>
    public static class MultiLangUtil
    {
        /// <summary>
        /// 翻译控件及所有子控件的 Text；AccessibleName 有值（如 "nolang"）的控件保留原文
        /// </summary>
        public static void SetControlLanguageText(Control control)
        {
            // Only the children are translated; the control passed in keeps its own Text.
            foreach (Control item in control.Controls)
            {
                // A non-empty AccessibleName keeps the original text, and an empty Text is
                // skipped.
                if (string.IsNullOrEmpty(item.AccessibleName) && !string.IsNullOrEmpty(item.Text))
                {
                    item.Text = LangUtil.GetLanguageText(item.Text);
                }
                if (item.HasChildren)
                {
                    SetControlLanguageText(item);
                }
            }
        }
    }
}
