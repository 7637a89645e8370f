/*
 * Builds the main window's chrome: a green title bar with logo, login text, labels and a
 * right-aligned row of icon buttons, and a navigation strip of module menu labels that sits inside
 * the title bar. The constructor fixes both menu lists and captures the form's three panels.
 * Builder then fills the panels and hands them to TitleBar and NavigationBar to bind events. Each
 * build step returns early when its panel already has controls, so calling it again adds nothing.
 * BuilderLs reads a layout template from local storage for the cashier screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Other;
using UI.Properties;
using Utility;
using log4net;
using System.Drawing;

namespace UI
{
    /// <summary>
    /// Implements IMainBuilde. Controls are named after each MenuEntity.Code, so other code can
    /// find them by those names.
    /// </summary>
    public class MainTableBuilde : IMainBuilde
    {
        protected static readonly ILog Log = LogManager.GetLogger("SYSLOG");

        private Panel TitleBarPanle { get; set; }

        private Panel NavigationBarPanle { get; set; }

        private Panel MainBodyPanle { get; set; }

        /// <summary>
        /// Navigation menu entries, kept in ascending Sort order so they appear left to right as
        /// 收银, 订单, … 设置.
        /// </summary>
        private List<MenuEntity> menus { get; set; }

        /// <summary>
        /// Title bar button entries, kept in descending Sort order because their panel lays out
        /// right to left.
        /// </summary>
        private List<MenuEntity> titlemenus { get; set; }

        public FrmMain _form { get; set; }

        public MainTableBuilde(FrmMain form)
        {
            //菜单排序
            menus = new List<MenuEntity>()
            {
                new MenuEntity(){Name="收银", Code="FrmLs",Image=Resources.menu_dinner,Sort=10},
                new MenuEntity(){Name="订单", Code="FrmOrderList",Image=Resources.menu_order,Sort=20},
                new MenuEntity(){Name="会员", Code="FrmMemberlist",Image=Resources.menu_member,Sort=30},
                new MenuEntity(){Name="调价", Code="FrmTj",Image=Resources.menu_tj,Sort=40},
                new MenuEntity(){Name="库存", Code="FrmKC",Image=Resources.menu_kc,Sort=45},
                new MenuEntity(){Name="报表", Code="FrmReport",Image=Resources.menu_report,Sort=50},
                new MenuEntity(){Name="设置", Code="FrmSetting",Image=Resources.menu_setting,Sort=60}
            };
            // Sort is what fixes the display order, not the order of the list literal; 库存 at 45
            // falls between 40 and 50.
            menus = menus.OrderBy(t => t.Sort).ToList();

            titlemenus = new List<MenuEntity>()
            {
                new MenuEntity(){Name="更多功能", Code="btnMore",Image=Resources.btn_more,Sort=10},
                new MenuEntity(){ Name = "???", Code = "btnyiwen",Image=Resources.yiwen,Sort = 20 },
                new MenuEntity(){Name = "上传数据", Code = "btnUpload",Image=Resources.upload,Sort = 30 },
                new MenuEntity(){Name="下载数据", Code="btnDownload",Image=Resources.download,Sort=40},
                new MenuEntity(){Name="是否联网", Code="lblWLAN", Image=Resources.wlan,Sort=50},
                new MenuEntity(){Name="锁屏", Code="btnlock",Image=Resources._lock,Sort=60},
                new MenuEntity(){Name="打印小票", Code="btnPrint",Image=Resources.print,Sort=70},
                new MenuEntity(){Name="最小化", Code="btnMinimized",Image=Resources.minimize,Sort=80},
                new MenuEntity(){Name="关闭", Code="btnExit",Image=Resources.exit,Sort=90}
            };
            // Sorting descending puts btnExit (90) first, so it becomes the rightmost button in
            // the right-to-left panel.
            titlemenus = titlemenus.OrderByDescending(t => t.Sort).ToList();

            // The panel references are read once, here; the build methods work on these captured
            // panels.
            _form = form;
            TitleBarPanle = _form.titlebarpanle;
            NavigationBarPanle = _form.navigationbarpanle;
            MainBodyPanle = _form.mainBody;
        }

        public void Builder()
        {
            // Both Build calls run before the event binders are created, so the panels already
            // hold their controls when BindEvent is called.
            BuildTitleBar();
            BuildNavigationBar();
            // The title bar binder also gets the main body panel and the form's tip control.
            new TitleBar(_form, TitleBarPanle, MainBodyPanle, _form.tip).BindEvent();
            new NavigationBar(NavigationBarPanle, MainBodyPanle).BindEvent();
        }

        public void BuilderLs(string json)
        {
            var controller = new MainController();
            var js = JsonConvert.DeserializeObject<Jsontemplate>(json);
            controller.FrmMain = _form;
            // Looks up the local record whose bm is "ls_layout_template"; if there is none,
            // FirstOrDefault yields null and ?.value makes jsonv null rather than throwing.
            var jsonv = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "ls_layout_template")?.value;
            string.IsNullOrEmpty(jsonv);

        }

        public void BuildTitleBar()
        {
            // A non-empty panel is taken as already built, so repeated calls leave the existing
            // controls as they are.
            if (TitleBarPanle.Controls.Count > 0) return;
            TitleBarPanle.Controls.Clear();
            // TitleBarPanle refers to this same panel, so the logo's Y below is (70 - 28) / 2 =
            // 21, centring it vertically.
            _form.titlebarpanle.Height = 70;
            // The navigation panel becomes a child of the title bar; BuildNavigationBar later
            // places it at (180, 0) with height 70, so it fills the bar's height beside the 140 px
            // logo.
            _form.titlebarpanle.Controls.Add(_form.navigationbarpanle);
            PictureBox picLogo = new PictureBox()
            {
                BackColor = Color.Transparent,
                BackgroundImage = Resources.logo_light,
                BackgroundImageLayout = ImageLayout.Zoom,
                Location = new Point(8, (TitleBarPanle.Height - 28) / 2),
                Name = "picLogo",
                Size = new Size(140, 28),
                TabStop = false,
            };
            // Anchored right, like the other labels, so they keep their distance from the right
            // edge when the bar is resized; no text is set for this label here.
            Label lblDATE = new Label()
            {
                Anchor = AnchorStyles.Right,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Name = "lblDATE",
                Size = new Size(216, 21),
                Location = new Point(798, 5),
            };
            //加载当前登录人和店铺
            Label lblMaster = new Label()
            {
                Anchor = AnchorStyles.Right,
                AutoEllipsis = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(688, 5),
                Name = "lblMaster",
                Size = new Size(100, 19),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = (LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc) + ":" + LogonModel.user?.name
            };
            //版本
            Label version = new Label()
            {
                Anchor = AnchorStyles.Right,
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(578, 5),
                Name = "version",
                Size = new Size(0, 20),
            };

            TitleBarPanle.Controls.Add(picLogo);
            TitleBarPanle.Controls.Add(version);

            TitleBarPanle.Controls.Add(lblDATE);
            TitleBarPanle.Controls.Add(lblMaster);
            TitleBarPanle.BackColor = Color.FromArgb(43, 173, 143);

            // RightToLeft flow means the first label added sits at the right edge and later ones
            // extend leftwards.
            FlowLayoutPanel panel = new FlowLayoutPanel()
            {
                Anchor = AnchorStyles.Right,
                BackColor = Color.Transparent,
                FlowDirection = FlowDirection.RightToLeft,
                Location = new Point(626, 25),
                Name = "funcAreasPanle",
                Size = new Size(398, 45),
            };

            //按钮
            // Each title button is 45 px wide plus the label's default margin of 3 px on each
            // side, so the panel width caps how many are made. With 9 entries and the 398 px wide
            // panel, count is 7. Because the list is sorted descending, the lowest-Sort entries
            // (btnyiwen and btnMore) are the ones left out.
            int count = panel.Width / (45 + 6);
            if (titlemenus.Count < count)
            {
                count = titlemenus.Count;
            }
            for (var i = 0; i < count; i++)
            {
                // TabIndex carries the entry's Sort value, and Name carries its Code.
                Label label = new Label()
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Right,
                    BackColor = Color.Transparent,
                    Name = titlemenus[i].Code,
                    Image = titlemenus[i].Image,
                    TabIndex = titlemenus[i].Sort,
                    Size = new Size(45, 45)
                };

                // The comparison is case-insensitive through ToUpper, so only the upload button
                // gets the counter badge.
                if (titlemenus[i].Code.ToUpper() == "BTNUPLOAD")
                {
                    // A hidden badge showing "0", placed at (13, 0) over the top right of the 45
                    // px button (13 + 37 = 50 px, a little past its edge).
                    Label count_label = new Label()
                    {
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        Image = Resources.updateCount_Image,
                        Location = new Point(13, 0),
                        Name = "updateCount",
                        Size = new Size(37, 22),
                        TabIndex = 0,
                        Text = "0",
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false,

                    };
                    label.Controls.Add(count_label);
                }

                panel.Controls.Add(label);
            }
            TitleBarPanle.Controls.Add(panel);
        }

        public void BuildNavigationBar()
        {
            // Same guard as the title bar: a panel that already holds controls is not rebuilt.
            if (NavigationBarPanle.Controls.Count > 0) return;
            NavigationBarPanle.Controls.Clear();
            // Docking is turned off so the explicit size and location take effect inside the title
            // bar.
            NavigationBarPanle.Dock = DockStyle.None;
            NavigationBarPanle.Size = new Size(550, 70);
            NavigationBarPanle.Location = new Point(180, 0);
            NavigationBarPanle.BackColor = Color.FromArgb(30, 180, 151);
           
            
            FlowLayoutPanel flpMenu = new FlowLayoutPanel()
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom,
                Location = new Point(0, 0),
                Name = "flpMenu",
                Size = new Size(550, 70)
            };
            MainController li =  new MainController();

            // Each menu label is 70 px wide with zero margin, so 550 / 70 = 7 fit; with seven
            // menus, every entry is shown.
            int count = NavigationBarPanle.Width / 70;
            if (menus.Count < count)
            {
                count = menus.Count;
            }
            for (var i = 0; i < count; i++)
            {
                // The icon is aligned to the top and the text to the bottom, with 12 px top and
                // bottom padding inside the 70 × 70 label.
                Label label1 = new Label()
                {
                    Name = menus[i].Code,
                    BackColor = Color.FromArgb(30, 180, 151),
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    ImageAlign = ContentAlignment.TopCenter,
                    TextAlign = ContentAlignment.BottomCenter,
                    Margin = new Padding(0),
                    Image = menus[i].Image,
                    Padding = new Padding(0, 12, 0, 12),
                    Text = menus[i].Name,
                    Height = 70,
                    Width = 70
                };

                flpMenu.Controls.Add(label1);

                #region 在线订单

                // Only the order list menu gets the online order badge, again matched through
                // ToUpper.
                if (menus[i].Code.ToUpper() == "FRMORDERLIST")
                {
                    // A hidden "0" badge at (36, 0), 28 px wide, so its right edge lands at 64 px
                    // inside the 70 px menu label.
                    Label label2 = new Label()
                    {
                        Name = "TIPS_ONLINE_ORDER",
                        BackColor = Color.Transparent,
                        ForeColor = Color.FromArgb(248, 248, 248),
                        Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeSmall, FontStyle.Regular, GraphicsUnit.Pixel),
                        Image = Resources.tips_count,
                        ImageAlign = ContentAlignment.MiddleCenter,
                        TextAlign = ContentAlignment.TopCenter,
                        Margin = new Padding(0),
                        Padding = new Padding(0),
                        Location = new Point(36, 0),
                        Text = "0",
                        Height = 23,
                        Width = 28,
                        Visible = false
                    };

                    label1.Controls.Add(label2);
                }
                #endregion

                // The same flpMenu is passed on each pass of the loop; it is added to
                // NavigationBarPanle only once, since a control can have a single parent.
                NavigationBarPanle.Controls.Add(flpMenu);
            }
        }
    }
}
