/*
 * Builds the function-button area of a checkout panel from a fun_area configuration. The
 * constructor either fills an empty function list with defaults or patches an existing one
 * (renaming one entry and appending missing names). It then keeps the visible entries as
 * MenuEntity items sorted by Sort. Builder must run after the constructor: it clears the panel,
 * sizes buttons for a horizontal or vertical dock, creates one XLabel per function that fits and
 * hands the remaining entries to a "more" button through its Tag. The "挂单" button also gets a
 * count badge taken from the Td_Ls_Gd_1BLL list.
 */
using BLL;
using Model;
using Model.Other;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// Keeps the sorted menu, target panel and configuration between construction and Builder. The
    /// constructor changes the caller's fun_area list in place, by reassigning it or appending to
    /// it, unless the argument was null.
    /// </summary>
    public class FuncMenuBuild
    {
        /// <summary>
        /// Holds only entries whose visible is "1", ordered ascending by Sort. Builder indexes it
        /// from zero for the buttons it shows.
        /// </summary>
        public List<MenuEntity> _menuList { get; set; }
        public Panel _panel_fun_area { get; set; }
        /// <summary>
        /// Holds the same object the caller passed, or the new one made for a null argument, so it
        /// reflects the list changes made by the constructor.
        /// </summary>
        public fun_area _fun_area { get; set; }

        public FuncMenuBuild(Panel panel_fun_area, fun_area fun_Area)
        {
            // A null argument is replaced by a new fun_area, whose items.fun_list is then read
            // directly.
            if (fun_Area == null) fun_Area = new fun_area();

            // An empty list gets the full default set, all visible. Sort numbers here are not
            // unique: "待核销单据" shares 14 with "弹钱箱", and "传秤" and "快速传秤" both use 21. Because
            // OrderBy is stable, tied entries keep their list order in the menu.
            if (fun_Area.items.fun_list.Count == 0)
            {
                fun_Area.items.fun_list = new List<fun_area_fun_list>()
                {
                    new fun_area_fun_list() { fun_name="加",sort_num=1,visible="1"},
                    new fun_area_fun_list() { fun_name="减",sort_num=2,visible="1"},
                    new fun_area_fun_list() { fun_name="数量",sort_num=3,visible="1"},
                    new fun_area_fun_list() { fun_name="赠送",sort_num=4,visible="1"},
                    new fun_area_fun_list() { fun_name="删除",sort_num=5,visible="1"},
                    new fun_area_fun_list() { fun_name="改价",sort_num=6,visible="1"},
                    new fun_area_fun_list() { fun_name="折扣",sort_num=7,visible="1"},
                    new fun_area_fun_list() { fun_name="清空",sort_num=10,visible="1"},
                    new fun_area_fun_list() { fun_name="挂单",sort_num=11,visible="1"},
                    new fun_area_fun_list() { fun_name="优惠",sort_num=12,visible="1"},
                    new fun_area_fun_list() { fun_name="退货",sort_num=13,visible="1"},
                    new fun_area_fun_list() { fun_name="弹钱箱",sort_num=14,visible="1"},
                    new fun_area_fun_list() { fun_name="补打小票",sort_num=15,visible="1"},
                    new fun_area_fun_list() { fun_name="交班",sort_num=16,visible="1"},
                    new fun_area_fun_list() { fun_name="打预包装",sort_num=17,visible="1"},
                    new fun_area_fun_list() { fun_name="商品查询",sort_num=18,visible="1"},
                    new fun_area_fun_list() { fun_name="新增商品",sort_num=19,visible="1"},
                    new fun_area_fun_list() { fun_name="标签打印",sort_num=20,visible="1"},
                    new fun_area_fun_list() { fun_name="待核销单据",sort_num=14,visible="1"},
                    new fun_area_fun_list() { fun_name="传秤",sort_num=21,visible="1"},
                    new fun_area_fun_list() { fun_name="快速传秤",sort_num=21,visible="1"},
                    new fun_area_fun_list() { fun_name="查库存",sort_num=22,visible="1"},
                    new fun_area_fun_list() { fun_name="写卡",sort_num=23,visible="1"},
                    new fun_area_fun_list() { fun_name="寄货",sort_num=24,visible="1"},
                    new fun_area_fun_list() { fun_name="取货",sort_num=25,visible="1"},
                    new fun_area_fun_list() { fun_name="不促销",sort_num=26,visible="1"},
                    new fun_area_fun_list() { fun_name="练习模式",sort_num=27,visible="1"},
                    new fun_area_fun_list() { fun_name="抖音团购券核销", sort_num=28,visible="1" },
                    new fun_area_fun_list() { fun_name="换货", sort_num=29,visible="1" },
                    new fun_area_fun_list() { fun_name="换包装", sort_num=30,visible="1" },
                    new fun_area_fun_list() { fun_name="换现", sort_num=31,visible="1" },
                    new fun_area_fun_list() { fun_name="兑奖", sort_num=32,visible="1" }
                };
            }
            else
            {
                // Only the first entry named "交易异常" is renamed, and it keeps its own sort_num and
                // visible values.
                var jysc = fun_Area.items.fun_list.FirstOrDefault(a => a.fun_name == "交易异常");
                if (jysc != null)
                {
                    jysc.fun_name = "待核销单据";
                }
                // After the rename, each check below appends a visible entry with its default sort
                // number only when no entry of that name exists. Entries already present keep
                // their stored sort_num and visible, so user settings survive.
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "待核销单据").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "待核销单据", sort_num = 14, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "查库存").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "查库存", sort_num = 22, visible = "1" });
                }
                if(fun_Area.items.fun_list.Where(a => a.fun_name == "写卡").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "写卡", sort_num = 23, visible = "1" });
                }
                if(fun_Area.items.fun_list.Where(a => a.fun_name == "寄货").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "寄货", sort_num = 24, visible = "1" });
                }
                if(fun_Area.items.fun_list.Where(a => a.fun_name == "取货").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "取货", sort_num = 25, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "不促销").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "不促销", sort_num = 26, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "练习模式").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "练习模式", sort_num = 27, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "抖音团购券核销").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "抖音团购券核销", sort_num = 28, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "换货").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "换货", sort_num = 29, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "换包装").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "换包装", sort_num = 30, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "换现").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "换现", sort_num = 31, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "兑奖").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "兑奖", sort_num = 32, visible = "1" });
                }
                if (fun_Area.items.fun_list.Where(a => a.fun_name == "快速传秤").Count() == 0)
                {
                    fun_Area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "快速传秤", sort_num = 21, visible = "1" });
                }
            }
            _fun_area = fun_Area;

            List<MenuEntity> menulist = new List<MenuEntity>();

            // Only entries whose visible is exactly "1" become menu items; any other value, null
            // included, hides the entry.
            foreach (fun_area_fun_list fun_area in fun_Area.items.fun_list)
            {
                if (fun_area.visible == "1")
                {
                    string name = fun_area.fun_name;
                    // "加" and "减" are mapped to "+" and "-" before translation and before being
                    // used as Code. Button names and the later styling checks therefore see the
                    // symbols, not the original words.
                    if (name == "加") name = "+";
                    if (name == "减") name = "-";
                    // Name is the translated label. Code keeps the untranslated name, which
                    // becomes the button's control Name and drives the "挂单" check. sort_num goes
                    // through Convert.ToInt32.
                    menulist.Add(
                    new MenuEntity
                    {
                        Name = LangUtil.GetLanguageText(name),
                        Code = name,
                        Sort = Convert.ToInt32(fun_area.sort_num)
                    });
                }
            }
            _menuList = menulist.OrderBy(a => a.Sort).ToList();
            _panel_fun_area = panel_fun_area;
        }

        /// <summary>
        /// 生成按钮并插入至容器panel；返回生成按钮数
        /// </summary>
        /// <returns></returns>
        public int Builder()
        {
            // Collects the entries that do not fit. It stays empty when everything fits, in which
            // case the "more" button's Tag is an empty list.
            List<MenuEntity> menulist = new List<MenuEntity>();
            Boolean isLeft = false;
            // Starts from the configured per-page count and can only be lowered below, never
            // raised.
            int amount = _fun_area.items.fun_amount;  //每一页显示的数量

            // The width default is overwritten by both layout branches; the height of 44 is used
            // as is.
            int btnWidth = 86;
            int btnHeight = 44;
            int num = 0;

            _panel_fun_area.RemoveControls();

            // If controls are still present after RemoveControls, Builder returns their count
            // without adding a second set of buttons on top.
            if (_panel_fun_area.Controls.Count > 0) return _panel_fun_area.Controls.Count;

            MainController mainController = new MainController();

            // Only Top or Bottom docking gives the horizontal layout; every other Dock value,
            // including Fill and None, takes the vertical branch.
            if (_panel_fun_area.Dock == System.Windows.Forms.DockStyle.Top || _panel_fun_area.Dock == System.Windows.Forms.DockStyle.Bottom)
            {
                // Horizontal layout: the width is split into 13 equal slots, each less one
                // frame_spacing. Each button also takes a margin of frame_spacing on both sides,
                // and one slot is kept for the "more" button.
                btnWidth = (_panel_fun_area.Width / 13) - _fun_area.items.frame_spacing;
                isLeft = true;
                // The panel height becomes one button plus frame_spacing above and below, for
                // example 44 + 2×5 = 54 with a spacing of 5.
                _panel_fun_area.Height = (btnHeight + (_fun_area.items.frame_spacing * 2));
                // Example with Width 1300 and spacing 5: btnWidth = 1300/13 − 5 = 95, each button
                // needs 95 + 10 = 105, 1300/105 = 12, and subtracting the "more" slot leaves 11.
                // Math.Max stops a narrow panel from going negative.
                num = Math.Max(0, _panel_fun_area.Width / (btnWidth + (_fun_area.items.frame_spacing * 2)) - 1);
            }
            else
            {
                // In the vertical layout each button spans the full panel width, less
                // frame_spacing on both sides.
                btnWidth = (_panel_fun_area.Width) - (_fun_area.items.frame_spacing * 2);
                isLeft = false;
                // Vertical layout: the number of buttons that fit is the panel height, less the
                // 100-pixel bottom panel holding the "more" button, divided by one button plus its
                // spacing.
                num = Math.Max(0, (_panel_fun_area.Height - 100) / (btnHeight + _fun_area.items.frame_spacing));
            }

            // After this step amount is the smaller of the configured count and the number that
            // fits.
            if (num < amount)
            {
                amount = num;
            }

            // Example: with 30 menu entries and amount 11, the overflow list is entries 12 to 30
            // (19 items). With 11 or fewer entries, amount drops to the entry count and no
            // overflow is taken.
            if (_menuList.Count <= amount)
            {
                amount = _menuList.Count;
            }
            else
            {
                menulist = _menuList.Skip(amount).ToList();
            }

            // This bottom-docked, 100-pixel strip holds the "more" button only in the vertical
            // layout. In the horizontal layout it is built but never added to the panel.
            FlowLayoutPanel fl_Menu = new FlowLayoutPanel()
            {
                Margin = new System.Windows.Forms.Padding(0),
                Padding = new System.Windows.Forms.Padding(0, 0, 0, 12),
                BackColor = System.Drawing.Color.Transparent,
                Dock = System.Windows.Forms.DockStyle.Bottom,
                Location = new System.Drawing.Point(0, 0),
                Name = "flowLayoutPanel2",
                Size = new System.Drawing.Size(_panel_fun_area.Width, 100),
                FlowDirection = (isLeft == true ? FlowDirection.LeftToRight : FlowDirection.BottomUp)
            };
            // Fills the remaining panel area and receives the function buttons. Its flow direction
            // follows the layout, left to right or top down.
            FlowLayoutPanel fl = new FlowLayoutPanel()
            {
                Margin = new System.Windows.Forms.Padding(0),
                Padding = new System.Windows.Forms.Padding(0, 0, 0, 0),
                BackColor = System.Drawing.Color.Transparent,
                Dock = System.Windows.Forms.DockStyle.Fill,
                Location = new System.Drawing.Point(0, 0),
                Name = "flowLayoutPanel1",
                Size = new System.Drawing.Size(_panel_fun_area.Width, _panel_fun_area.Height),
                FlowDirection = (isLeft == true ? FlowDirection.LeftToRight : FlowDirection.TopDown)
            };

            // Tag carries the overflow list, so whatever handles this button can reach the
            // functions that had no room.
            XLabel btnMore = new XLabel()
            {
                _Radius = 10,
                Image = UI.Properties.Resources.btn_func,
                Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, _fun_area.items.font_size, System.Drawing.GraphicsUnit.Pixel),
                _ForeColor = System.Drawing.Color.White,
                _BackColor = System.Drawing.Color.FromArgb(25, 133, 97),
                Margin = new Padding(_fun_area.items.frame_spacing, _fun_area.items.frame_spacing, _fun_area.items.frame_spacing, 0),
                Name = "more",
                Size = new System.Drawing.Size(btnWidth, btnHeight),
                Text = LangUtil.GetLanguageText("更多") + "...",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Tag = menulist
            };
            // In the horizontal layout the "more" button goes into fl before the loop runs, so it
            // sits first in the left-to-right flow, ahead of the function buttons.
            if (isLeft)
            {
                btnMore.Margin = new Padding(_fun_area.items.frame_spacing, 7, _fun_area.items.frame_spacing, _fun_area.items.frame_spacing / 2);
                fl.Controls.Add(btnMore);
            }
            else
            {
                // In the vertical layout it goes into the bottom strip, which flows bottom up.
                btnMore.Margin = new Padding(_fun_area.items.frame_spacing, _fun_area.items.frame_spacing, _fun_area.items.frame_spacing, 0);
                fl_Menu.Controls.Add(btnMore);
            }
            // Uses the first amount entries of _menuList in Sort order, which are exactly the
            // entries left out of the overflow list.
            for (int i = 0; i < amount; i++)
            {
                XLabel btn = new XLabel()
                {
                    _Radius = 10,
                    Image = UI.Properties.Resources.btn_func,
                    Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, _fun_area.items.font_size, System.Drawing.GraphicsUnit.Pixel),
                    _ForeColor = System.Drawing.Color.White,
                    _BackColor = System.Drawing.Color.FromArgb(25, 133, 97),
                    Margin = new Padding(_fun_area.items.frame_spacing, _fun_area.items.frame_spacing / 2, _fun_area.items.frame_spacing, _fun_area.items.frame_spacing / 2),
                    Name = _menuList[i].Code.ToString(),
                    Size = new System.Drawing.Size(btnWidth, btnHeight),
                    Text = _menuList[i].Name,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                };

                // The first button, and every button in the horizontal layout, gets a fixed top
                // margin of 7 instead of half the spacing.
                if (i == 0 || isLeft)
                {
                    btn.Margin = new Padding(_fun_area.items.frame_spacing, 7, _fun_area.items.frame_spacing, _fun_area.items.frame_spacing / 2);
                }
                // This compares the translated Name with "+", so the larger bold styling applies
                // only when GetLanguageText returns the symbol unchanged. The same holds for "-"
                // below.
                if (_menuList[i].Name == "+")
                {
                    btn._BackColor = Color.FromArgb(254, 173, 6);
                    btn.Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, 30f, FontStyle.Bold, GraphicsUnit.Pixel);
                }
                if (_menuList[i].Name == "-")
                {
                    btn._BackColor = Color.FromArgb(253, 207, 49);
                    btn.Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, 30f, FontStyle.Bold, GraphicsUnit.Pixel);
                }

                // Compared on Code, which is untranslated, so the match holds whatever the display
                // language is.
                if (_menuList[i].Code == "挂单")
                {
                    // The badge is 30×22 and is placed at the button's top-right corner (btn.Width
                    // − 30, 0) as a child control.
                    Label PendingOrderCount = new Label()
                    {
                        BackColor = Color.Transparent,
                        Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, Utility.PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        Image = UI.Properties.Resources.corner_mark,
                        Location = new System.Drawing.Point(btn.Width - 30, 0),
                        Name = "pendingOrderCount",
                        Size = new System.Drawing.Size(30, 22),
                        TabIndex = 0,
                        Text = "0",
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                    };
                    btn.Controls.Add(PendingOrderCount);
                    Td_Ls_Gd_1BLL td_Ls_Gd_1BLL = new Td_Ls_Gd_1BLL();
                    // The badge shows the count of GetList results and is hidden when the count is
                    // zero. When any exist, the button text switches to the translated "取单", while
                    // its Name keeps the "挂单" code.
                    var pendingOrderCount = td_Ls_Gd_1BLL.GetList().ToList().Count;
                    PendingOrderCount.Text = pendingOrderCount.ToString();
                    PendingOrderCount.Visible = PendingOrderCount.Text != "0" ? true : false;
                    if (pendingOrderCount > 0)
                    {
                        btn.Text = LangUtil.GetLanguageText("取单");
                    }
                }

                fl.Controls.Add(btn);
            }

            // The horizontal layout adds only fl. The vertical layout adds fl and then the bottom
            // strip that holds the "more" button.
            if (isLeft)
            {
                _panel_fun_area.Controls.Add(fl);
            }
            else
            {
                _panel_fun_area.Controls.Add(fl);
                _panel_fun_area.Controls.Add(fl_Menu);
            }
            // Returns the number of function buttons built, not counting the "more" button. The
            // early return above gives the existing control count instead.
            return amount;
        }
    }
}
