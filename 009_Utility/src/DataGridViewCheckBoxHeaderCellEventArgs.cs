/*
 * Carries one read-only Checked flag, set once in the constructor, as event data for a header
 * select-all.
 */
using System;

namespace Utility
{
    /// <summary>
    /// DataGridView 标题栏全选事件参数
    /// </summary>
    public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
    {
        public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
        {
            Checked = bChecked;
        }

        public bool Checked { get; }
    }
}
