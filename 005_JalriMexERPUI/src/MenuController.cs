/*
 * Builds the main window's left-hand menu from a fixed list of menu entries. Entries whose
 * ParentCode equals their own Code become top-level buttons in the given container, and each
 * button keeps its group's entries in Tag. Hovering a button highlights it and, when its group has
 * children, shows one shared FrmMenu popup beside it. Pressing a button asks FrmMain to open the
 * module named by the button's Code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalriMex.ERP.Model;
using JalriMex.ERP.Properties;
using JalriMex.ERP.Utility;
using Utility;

namespace JalriMex.ERP.UI
{
    public class MenuController
    {
        /// <summary>
        /// Returns a fresh list on each call. A top-level entry is marked by ParentCode equal to
        /// its own Code, and its children carry that same ParentCode.
        /// </summary>
        public static List<MenuEntity> GetMenuList()
        {
            return new List<MenuEntity>
            {
                new MenuEntity{ Code="FrmHome",Name="首页",Sort=10 },
                new MenuEntity{ Code="FrmSPZL",ParentCode="FrmSPZL",Title="商品",Image=Resources.menuSPXS,Name="商品资料",Sort=10},
                new MenuEntity{ Code="FrmSPDW",ParentCode="FrmSPZL",Name="商品单位",Sort=20},
                new MenuEntity{ Code="FrmSpfl_New",ParentCode="FrmSPZL",Name="商品分类",Sort=30},
                new MenuEntity{ Code="FrmShopspTJ",ParentCode="FrmShopspTJ",Title="调价",Image=Resources.menuTJ,Name="调价单",Sort=10},
                new MenuEntity{ Code="FrmGYSLIST",ParentCode="FrmGYSLIST",Title="采购",Image=Resources.menuCG,Name="供应商管理",Sort=10},
                new MenuEntity{ Code="FrmCGRK",ParentCode="FrmGYSLIST",Title="采购",Name="采购收货",Sort=10},
                new MenuEntity{ Code="FrmDYBQ",ParentCode="FrmDYBQ",Title="标签",Image=Resources.menuBQ,Name="标签打印",Sort=10},
                new MenuEntity{ Code="FrmCCGJ",ParentCode="FrmCCGJ",Title="传秤",Image=Resources.menuCC,Name="传秤",Sort=10},
            };
        }
        
        /// <summary>
        /// 组装菜单
        /// </summary>
        /// <param name="menu"></param>
        public static void Create(FrmMain _this, Control menu)
        {
            var menuList= MenuController.GetMenuList();

            // OrderBy is a stable sort, so entries with equal Sort (all top-level ones here use
            // 10) keep their list order.
            var listMenu = menuList
                .Where(t => t.ParentCode == t.Code)
                .OrderBy(t => t.Sort)
                .ToList();
            // One popup variable is captured by every button's handlers, so at most one FrmMenu
            // from this call is open at a time.
            FrmMenu frm = null;
            foreach (var item in listMenu)
            { 
                // Tag holds every entry whose ParentCode is this Code, including the entry itself.
                // For FrmSPZL that is three entries; for FrmShopspTJ it is only one.
                var button = new ButtonEx()
                {
                    Name = item.Code,
                    Font = new System.Drawing.Font(Global.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.White,
                    Margin = new System.Windows.Forms.Padding(0, 10, 0, 0),
                    Image = item.Image,
                    TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText,
                    TabIndex = item.Sort,
                    Padding = new System.Windows.Forms.Padding(10, 0, 0, 0),
                    Height = 44,
                    Width = menu.Width,
                    BackColor = SkinUtil.ColorDefault,
                    Text = " " + item.Title,
                    Tag = menuList.Where(t=>t.ParentCode==item.Code).ToList(),
                };
                menu.Controls.Add(button);
                button.MouseLeave += (sender, e) =>
                { 
                    // Leaving a button clears whichever button currently shows the selected
                    // colour, found by that colour.
                    ButtonEx menuFirst = menu.Controls.Find<ButtonEx>(false).FirstOrDefault(t => t.BackColor == SkinUtil.ColorSelect);
                    if (menuFirst != null)
                    {
                        menuFirst.BackColor = SkinUtil.ColorDefault;
                    }
                };
                button.MouseMove += (sender, e) =>
                {
                    ButtonEx current = sender as ButtonEx;
                    if (current != null)
                    {
                        // The old highlight is cleared before the current button is marked, so
                        // only one button shows the selected colour.
                        var menuFirst = menu.Controls.Find<ButtonEx>(false).FirstOrDefault(t => t.BackColor == SkinUtil.ColorSelect);
                        if(menuFirst != null)
                        {
                            menuFirst.BackColor = SkinUtil.ColorDefault;
                        }
                     
                        current.BackColor = SkinUtil.ColorSelect;
                        var menuFile = current.Tag as List<MenuEntity>;
                        // A count above 1 means there is at least one child besides the entry
                        // itself. Groups holding only themselves close any open popup instead.
                        if (menuFile != null && menuFile.Count > 1)
                        {
                            // The popup is reused across hovers and only resolved again once it
                            // has been disposed.
                            if (frm == null || frm.IsDisposed)
                            {
                                frm = AutoFac.Resolve<FrmMenu>();
                            }
                            frm.Tag = _this;
                            frm.List = menuFile;
                            frm.TopMost = true;
                            frm.StartPosition = FormStartPosition.Manual;
                            // Places the popup just right of the button: form left plus button
                            // left plus button width, with a fixed 86 added to the vertical
                            // offset.
                            frm.Left = _this.Left + current.Left + current.Width;
                            frm.Top = _this.Top + current.Top + 86;
                            frm.Show();
                            frm.Focus();
                        }
                        else if(frm!= null && !frm.IsDisposed)
                        {
                            frm.Close();
                            frm = null;
                        }
                    }


                };
                button.MouseDown += (sender, e) =>
                {
                    ButtonEx current = sender as ButtonEx;
                    if (current != null)
                    {
                        // The button's Name is the entry Code, so FrmMain receives a code such as
                        // FrmSPZL.
                        _this.openModule(current.Name);
                    }
                };
            }
        }

    }
}
