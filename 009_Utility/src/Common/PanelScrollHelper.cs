/*
 * Makes clicks on a panel, or on the containers and labels nested inside it, select that outermost
 * panel. The public method wires the root panel itself, then the private overload recurses through
 * the child controls, passing the same root down unchanged.
 */
using System.Linq;
using System.Windows.Forms;


namespace Utility.Common
{
    public class PanelScrollHelper
    {
        /// <summary>
        /// 初始化Panel Scroll事件
        /// </summary>
        public static void InitializePanelScroll(Panel panel)
        {
            panel.Click += (obj, arg) =>
            {
                panel.Select();
            };
            InitializePanelScroll(panel, panel);
        }

        /// <summary>
        /// 初始化Panel Scroll事件
        /// </summary>
        /// <param name="container">当前组合控件</param>
        /// <param name="panelRoot">最外层Panel</param>
        private static void InitializePanelScroll(Control container, Control panelRoot)
        {
            foreach (Control control in container.Controls)
            {
                // Containers get a handler and are searched recursively, labels get a handler but
                // are not searched, and other controls keep their own click behavior. Only
                // controls already present at this call are wired.
                if (control is Panel || control is GroupBox
                    || control is SplitContainer || control is TabControl
                    || control is UserControl)
                {
                    control.Click += (obj, arg) =>
                    {
                        panelRoot.Select();
                    };
                    InitializePanelScroll(control, panelRoot);
                }
                else if (control is Label)
                {
                    control.Click += (obj, arg) =>
                    {
                        panelRoot.Select();
                    };
                }
            }
        }
    }
}
