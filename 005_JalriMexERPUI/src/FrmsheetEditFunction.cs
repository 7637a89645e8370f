/*
 * A popup shell whose public navMenu panel is filled with menu entries by callers; entries stack
 * top-down without wrapping on a white panel inside a 1-pixel grey frame.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 工具栏“更多”按钮的下拉菜单窗体：调用方把菜单项放进 navMenu，失去焦点时关闭
    /// </summary>
    public class FrmsheetEditFunction : FrmBase
    {
        public FlowLayoutPanel navMenu;

        public FrmsheetEditFunction()
        {
            ShowInTaskbar = false;
            Size = new Size(138, 115);
            BackColor = Color.FromArgb(216, 216, 216);
            navMenu = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(1),
                BackColor = Color.White
            };
            Controls.Add(navMenu);
            // The form is disposed, not just closed, when it loses focus, so each showing needs a
            // new instance and navMenu is gone afterwards.
            Deactivate += (o, e) => Dispose();
        }
    }
}
