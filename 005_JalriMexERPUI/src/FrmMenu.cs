/*
 * Builds a popup list of clickable labels from List; clicking one asks the FrmMain stored in Tag
 * to open the module by its code and then closes. The popup also closes as soon as it loses focus,
 * and its height is sized to the number of items.
 */
using JalriMex.ERP.Model;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 左侧主菜单的子菜单弹窗：列出 List 中的子模块，点击后由主窗体（Tag）打开该模块
    /// </summary>
    public class FrmMenu : FrmBase
    {
        private readonly FlowLayoutPanel navMenu;
        private List<MenuEntity> _list;

        public FrmMenu()
        {
            ShowInTaskbar = false;
            Width = 160;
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
            // Closing on Deactivate dismisses the menu when the user clicks anywhere else.
            Deactivate += (o, e) => Close();
        }

        /// <summary>
        /// 子菜单项
        /// </summary>
        public List<MenuEntity> List
        {
            get { return _list; }
            set
            {
                _list = value;
                // Each set replaces all labels; null clears the menu, leaving a height of 2.
                navMenu.Controls.Clear();
                foreach (var item in value ?? new List<MenuEntity>())
                {
                    var l = new Label
                    {
                        AutoSize = false,
                        Size = new Size(158, 38),
                        Margin = new Padding(0),
                        Name = item.Code,
                        Text = item.Name,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(81, 81, 81),
                        Cursor = Cursors.Hand
                    };
                    l.MouseMove += (o, e) => { l.BackColor = Color.FromArgb(240, 247, 255); l.ForeColor = Color.FromArgb(144, 140, 247); };
                    l.MouseLeave += (o, e) => { l.BackColor = Color.White; l.ForeColor = Color.FromArgb(81, 81, 81); };
                    // The module is chosen by the label's Name, which holds item.Code; if Tag is
                    // not a FrmMain the click only closes the popup.
                    l.Click += (o, e) =>
                    {
                        (Tag as FrmMain)?.openModule(l.Name);
                        Close();
                    };
                    navMenu.Controls.Add(l);
                }
                // 38 pixels per label plus 2 for the 1-pixel padding at top and bottom, so three
                // items give 3 * 38 + 2 = 116.
                Height = navMenu.Controls.Count * 38 + 2;
            }
        }
    }
}
