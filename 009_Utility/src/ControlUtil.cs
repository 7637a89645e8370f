/*
 * Finds controls by a recursive, depth-first search of a Windows Forms control tree, either by
 * name and type or by type alone. Children are scanned in Controls order, and each child's subtree
 * is searched before its next sibling, so the first match in that order wins. The Form overload
 * checks each top-level control itself before passing it to the Control overload, which compares
 * only descendants.
 */
using System.Windows.Forms;
namespace Utility
{

    public static class ControlUtil
    {
        /// <summary>
        /// Returns null for a null root or when nothing matches; the root passed in is never
        /// compared itself.
        /// </summary>
        public static T GetControl<T>(Control control, string controlsName) where T : Control
        {
            if (control == null) { return null; }
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control ctl = control.Controls[i];
                // A null entry ends the whole search with null rather than moving on to the next
                // sibling.
                if (ctl == null) return null;
                if (ctl.Name == controlsName && ctl is T) { return (T)ctl; }
                if (ctl.HasChildren)
                {
                    ctl = GetControl<T>(ctl, controlsName);
                    if (ctl != null) { return (T)ctl; }
                }
            }
            return null;
        }

        //父容器可以为null  
        //控件类型不可以为null 
        public static T GetControl<T>(Control control) where T : TextBox
        {
            if (control == null) { return null; }
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control ctl = control.Controls[i];
                if (ctl == null) return null;
                // Matches on type alone, so the first T in depth-first order is returned whatever
                // its name.
                if (ctl is T) { return (T)ctl; }
                if (ctl.HasChildren)
                {
                    ctl = GetControl<T>(ctl);
                    if (ctl != null) { return (T)ctl; }
                }
            }
            return null;
        }
        /// <summary>
        /// 获取指定窗口中的控件
        /// </summary>
        /// <typeparam name="T">控件类型</typeparam>
        /// <param name="form">窗口对象</param>
        /// <param name="controlsName">控制名称</param>
        /// <returns>控件实例</returns>
        public static T GetControl<T>(Form form, string controlsName) where T : Control
        {
            T result = null;
 
            // Each top-level control is compared first, then its descendants are searched.
            for (int i = 0; i < form.Controls.Count; i++)
            {
                if (form.Controls[i].Name == controlsName && form.Controls[i] is T) { return (T)form.Controls[i]; }
                result = GetControl<T>(form.Controls[i], controlsName);
                if (null != result)
                {
                    return result;
                }
            }
 
            return null;
        }
    }
}
