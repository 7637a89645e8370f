/*
 * Helpers for child controls: a typed search over a control tree, and hosting a form inside a
 * container control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.CcTool.Utility
{
    public static class ControlExtensions
    {
        /// <summary>
        /// 按类型查找子控件
        /// </summary>
        public static List<TChild> Find<TChild>(this Control.ControlCollection controlCollection, bool searchAllChildren = false)
            where TChild : Control
        {
            List<TChild> children = new List<TChild>();
            foreach (Control c in controlCollection)
            {
                if (c is TChild child) children.Add(child);
                // The search is depth-first, so a control's descendants follow it in the list; a
                // matching control is still searched into when searchAllChildren is true.
                if (searchAllChildren && c.Controls.Count > 0) children.AddRange(c.Controls.Find<TChild>(true));
            }
            return children;
        }

        /// <summary>
        /// 在容器控件中显示子窗体
        /// </summary>
        public static void ShowForm(this Form _this, Control ctl, Form frm)
        {
            // Clear removes previously hosted forms from the container without disposing them.
            ctl.Controls.Clear();
            // TopLevel must be false before Parent is set, because a top-level form cannot be
            // added to another control.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Parent = ctl;
            frm.Dock = DockStyle.Fill;
            frm.Show();
        }
    }
}
