/*
 * Builds the function menu buttons in a given panel from a fixed list of menu entries. The
 * constructor fills and sorts the list and stores the panel. Builder then shows as many buttons as
 * the panel width allows and adds a "more" button whose Tag carries the entries that did not fit.
 * It returns how many menu buttons it created, and the pending-order button gets a badge with the
 * count of stored pending orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;
using Model;
using BLL; 
using System.Windows.Forms;
using System.Drawing;

namespace UI
{
    /// <summary>
    /// 定义生成 功能菜单 的类，根据传入的功能菜单列表来构建并显示菜单界面
    /// </summary>
    public class FuncMenuTableBuild
    {
        /// <summary>
        /// Menu entries in display order; the constructor sorts them by Sort, and Builder takes its
        /// buttons from the front of this list.
        /// </summary>
        public List<MenuEntity> _menuList { get; set; }

        //功能区
        public Panel _panel_fun_area { get; set; }
        /// <param name="panel_fun_area">左侧功能区面板</param>
        //构造方法
        public FuncMenuTableBuild(Panel panel_fun_area)
        {
            // Sort values set the display order, not the position in this initializer, and gaps
            // such as 6 and 11 have no effect. CC and KSCC both use 18, and because OrderBy is a
            // stable sort, CC stays ahead of KSCC.
            _menuList = new List<MenuEntity>()
            {
                new MenuEntity() { Name = "删行", Code = "SC", Sort = 1 },
                new MenuEntity() { Name = "挂单", Code = "GD", Sort = 2 },
                new MenuEntity() { Name = "整单取消", Code = "ZDQX", Sort = 3 },
                new MenuEntity() { Name = "优惠", Code = "YH", Sort = 4 },
                new MenuEntity() { Name = "赠送", Code = "ZS", Sort = 5 }, 
                new MenuEntity() { Name = "退货", Code = "TH", Sort = 7 },
                new MenuEntity() { Name = "弹钱箱", Code = "TQX", Sort = 8 },
                new MenuEntity() { Name = "改价", Code = "GJ", Sort=9 },
                new MenuEntity() { Name = "折扣", Code = "ZK", Sort=10 },
                
                new MenuEntity() { Name = "补打小票", Code = "BDXP",Sort=12 },
                new MenuEntity() { Name = "交班", Code = "JB", Sort=13 },
                new MenuEntity() { Name = "打预包装", Sort = 14, Code = "DBQ" },
                new MenuEntity() { Name = "商品查询", Sort=15,Code = "SPCX" },
                new MenuEntity() { Name = "新增商品", Sort=16, Code = "XZSP" },
                new MenuEntity() { Name = "标签打印", Sort = 17, Code = "BQDY" },
                new MenuEntity() { Name = "传秤", Sort=18, Code = "CC" },
                new MenuEntity() { Name = "快速传秤", Sort = 18, Code = "KSCC" },
                new MenuEntity() { Name = "查库存", Sort=19, Code = "CKC" },
                new MenuEntity() { Name = "待核销单据", Sort=20, Code = "JYYC" },
                new MenuEntity() { Name = "写卡", Sort=21, Code = "XK" },
                new MenuEntity() { Name = "寄货", Sort=22, Code = "JH" },
                new MenuEntity() { Name = "取货", Sort=23, Code = "QH" },
                new MenuEntity() { Name = "不促销", Sort=24, Code = "BCX" },
                new MenuEntity() { Name = "练习模式", Sort=25, Code = "LXMS" },
                new MenuEntity() { Name = "抖音团购券核销", Sort=26, Code = "DY" },
                new MenuEntity() { Name = "换货", Sort = 27, Code = "HH" },
                new MenuEntity() { Name = "换包装", Sort = 28, Code = "HBZ" },
                new MenuEntity() { Name = "换现", Sort = 29, Code = "HX" },
                new MenuEntity() { Name = "兑奖", Sort = 30, Code = "DJ" }
            };

                // The SETTING entry is added only when the shop parameter pos_auto_hide_leftcolumn
                // equals the string "1". Its Sort of 50 places it after every other entry.
                if (new Ts_Parm_ShopBLL().Get("pos_auto_hide_leftcolumn") == "1")
                {
                    _menuList.Add(new MenuEntity() { Name = "设置", Sort = 50, Code = "SETTING" });
                }
            this._menuList = _menuList.OrderBy(a => a.Sort).ToList();

            _panel_fun_area = panel_fun_area;
        }

        /// <summary>
        /// 计算界面的创建出来的列表数
        /// </summary>
        /// <returns></returns>
        public int Builder()
        {
            List<MenuEntity> menuLst = new List<MenuEntity>();
            //清除现有控件
            _panel_fun_area.RemoveControls();
            //防止重复添加
            if (_panel_fun_area.Controls.Count > 0)
            {
                // If any control is still in the panel after RemoveControls, no second set of
                // buttons is built, and the existing control count is returned instead of a button
                // count.
                return _panel_fun_area.Controls.Count;
            }
            int width = 100, height = 44; // 菜单按钮宽度和高度 
            // Each button takes 120 pixels: 100 wide plus a margin of 10 on each side. One slot is
            // kept for the "more" button, so a panel 850 wide gives 850 / 120 = 7, minus 1, which
            // is 6 menu buttons.
            int iSize = this._panel_fun_area.Width / 120; //指示器图标宽度的的+20
            // A panel narrower than 120 pixels gives -1 here. Skip treats a negative count as
            // zero, so every entry goes to the "more" list, no menu button is made and Builder
            // returns -1.
            iSize--;
            /*加载功能菜单列表－情景1：7款，则生成6款菜单按钮+1个指示器按钮，
                                    情景2：5款，则生成5款菜单按钮+1个指示器按钮，
                                    后面的功能菜单总数据点击指示器按钮后弹出的显示方式*/
            if (_menuList.Count <= iSize)
            {
                // When all entries fit, iSize shrinks to the list length and menuLst stays empty,
                // so the "more" button carries an empty list.
                iSize = _menuList.Count;
            }
            else
            {
                // With the 29 entries and no SETTING entry, an iSize of 6 makes the first 6
                // entries buttons and sends the other 23 to menuLst.
                menuLst = _menuList.Skip(iSize).ToList();
            }

            // Dock Fill makes this panel cover _panel_fun_area, so docking overrides the Location
            // and Size set here. Buttons flow left to right.
            FlowLayoutPanel panel1 = new FlowLayoutPanel
            {
                BackColor = Color.Transparent,
                Dock = DockStyle.Fill,
                Location = new Point(450, 0),
                Name = "flowLayoutPanel1",
                Size = new Size(this._panel_fun_area.Width, this._panel_fun_area.Height),
                FlowDirection = FlowDirection.LeftToRight
            };
            // 动态创建 XLabel 控件
            for (var i = 0; i < iSize; i++)
            {
                // Each button's Name is the entry Code, while its Text is the translated entry
                // Name.
                XLabel label = new XLabel
                {
                    Image = Properties.Resources.btn_func,
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSize18, GraphicsUnit.Pixel),
                    _ForeColor = Color.White,
                    _BackColor = Color.FromArgb(36,173,142),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(36, 173, 142),
                    _Radius = 8,
                    Margin = new Padding(10, 5, 10, 10),
                    Name = _menuList[i].Code.ToString(),
                    Size = new Size(width, height),
                    Text = LangUtil.GetLanguageText(_menuList[i].Name),
                    TextAlign = ContentAlignment.MiddleCenter,

                };

                //创建完成后生成【挂单】未取的单据数
                if (_menuList[i].Name == "挂单")
                {
                    // The pending-order check uses the untranslated Name, so it matches in any
                    // display language. The badge sits in the button's top right corner: the
                    // button is 100 wide, so x = 100 - 30 = 70.
                    Label pendingOrderCount = new Label
                    {
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        Image = Properties.Resources.corner_mark,
                        Location = new Point(label.Width - 30, 0),
                        Name = "pendingOrderCount",
                        Size = new Size(30, 22),
                        TabIndex = 0,
                        Text = "0",
                        TextAlign = ContentAlignment.MiddleCenter,
                    };

                    //左侧功能区的挂单数量，如果是0则隐藏,因为左侧功能区和右侧结果区都会单独创建
                    label.Controls.Add(pendingOrderCount);
                    // The badge shows the number of rows returned by Td_Ls_Gd_1BLL.GetList, read
                    // once when the menu is built.
                    pendingOrderCount.Text = (new Td_Ls_Gd_1BLL().GetList()).ToList().Count.ToString();
                    pendingOrderCount.Visible = pendingOrderCount.Text == "0" ? false : true;
                }
                panel1.Controls.Add(label);
            }
            // + 指示器按钮
            XLabel _xLabel = new XLabel
            {
                Image = Properties.Resources.btn_func,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSize18, GraphicsUnit.Pixel),
                _ForeColor = Color.White,
                _BackColor = Color.FromArgb(36, 173, 142),
                _Border = 1,
                _BorderColor = Color.FromArgb(36, 173, 142),
                _Radius = 8,
                Margin = new Padding(10, 5, 10, 10),
                Name = "more",
                Size = new Size(width, height),
                Text = LangUtil.GetLanguageText("更多..."),
                TextAlign = ContentAlignment.MiddleCenter,
                Tag = menuLst
            };
            // The "more" button is added whenever the build goes ahead, after all menu buttons, so
            // it is the last control in the flow.
            panel1.Controls.Add(_xLabel);

            this._panel_fun_area.Controls.Add(panel1);

            // The return value counts only the menu buttons, not the "more" button.
            return iSize;
        }
    }
}
