/*
 * Builds the chrome of the main window, which is a title bar and a left navigation bar, and can
 * also swap in the checkout layout. The constructor prepares two sorted menu lists and takes the
 * form's title, navigation and body panels. Builder fills the two bars and then hands the panels
 * to TitleBar and NavigationBar to bind events. That order matters because binding can only reach
 * controls that already exist. Both build methods return early once their panel has children, so a
 * repeated call only reapplies the background image. Each created control is named after its menu
 * Code, and that name is its only link back to the menu entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;
using System.Drawing;
using Model.Other;


namespace UI
{
    public class MainBuilde : IMainBuilde
    {
        /// <summary>
        /// Assigned once in the constructor from the form's navigation panel; its Visible flag is
        /// what the title-bar toggle shows and hides.
        /// </summary>
        private Panel NavigationBarPanle { get; set; }

        private Panel TitleBarPanle { get; set; }

        /// <summary>
        /// The form's body panel, searched by the toggle handler for the form that is open.
        /// </summary>
        private Panel MainBodyPanle { get; set; }

        /// <summary>
        /// Left navigation entries, kept in ascending Sort order so the loop in BuildNavigationBar
        /// lays them out top to bottom.
        /// </summary>
        private List<MenuEntity> menus { get; set; }
        /// <summary>
        /// Title-bar buttons, kept in descending Sort order for use with a right-to-left flow
        /// panel.
        /// </summary>
        private List<MenuEntity> titlemenus { get; set; }

        public FrmMain _form { get; set; }

        /// <summary>
        /// Primary screen width, read once when the object is created; 1366 is the threshold that
        /// picks the wider title-bar sizes.
        /// </summary>
        private int SW = Screen.PrimaryScreen.Bounds.Width;

        public MainBuilde(FrmMain form)
        {
            // The second entry depends on LangUtil.Lang: "1" gives Code FrmOrderList, and any
            // other value gives FrmPrintTicket. Only the former gets an online-order badge later.
            menus = new List<MenuEntity>
            {
                new MenuEntity{Name="收银",Code="FrmLs",Image=Properties.Resources.menu_dinner,Sort=10},
                new MenuEntity{Name=LangUtil.Lang=="1"?"订单":"单据",Code=LangUtil.Lang=="1"?"FrmOrderList":"FrmPrintTicket",Image=Properties.Resources.menu_order,Sort=20},
                new MenuEntity{Name="会员",Code="FrmMemberlist",Image=Properties.Resources.menu_member,Sort=30},
                new MenuEntity{Name="调价",Code="FrmTJ",Image=Properties.Resources.menu_tj,Sort=40},
                new MenuEntity{Name="库存",Code="FrmKC",Image=Properties.Resources.menu_kc,Sort=45},
                new MenuEntity{Name="报表",Code="FrmReport",Image=Properties.Resources.menu_report,Sort=50},
                new MenuEntity{Name="设置",Code="FrmSetting",Image=Properties.Resources.menu_setting,Sort=60}
            };
            // The entries are already written in Sort order; the sort keeps that order true if an
            // entry is added or reordered.
            menus = menus.OrderBy(t => t.Sort).ToList();

            titlemenus = new List<MenuEntity>
             {
                new MenuEntity{Name="带核销单据",Code="btnexception",Image=Properties.Resources.btn_exception,Sort=10},
                new MenuEntity{Name="更多功能",Code="btnMore",Image=Properties.Resources.btn_more,Sort=20},
                new MenuEntity{Name="上传数据",Code="btnUpload",Image=Properties.Resources.upload,Sort=30},
                new MenuEntity{Name="下载数据",Code="btnDownload",Image=Properties.Resources.download,Sort=40},
                new MenuEntity{Name="是否联网",Code="lblWLAN",Image=Properties.Resources.wlan,Sort=50},
                new MenuEntity{Name="锁屏",Code="btnlock",Image=Properties.Resources._lock,Sort=60},
                new MenuEntity{Name="打印小票",Code="btnPrint",Image=Properties.Resources.print,Sort=70},
                new MenuEntity{Name="最小化",Code="btnMinimized",Image=Properties.Resources.minimize,Sort=80},
                new MenuEntity{Name="关闭",Code="btnExit",Image=Properties.Resources.exit,Sort=90}
            };
            // The notification button appears only when the iskt_notification parameter is exactly
            // "1". Any other value, including a missing one, leaves nine buttons.
            if(new Ts_ParmBLL().Get("iskt_notification")== "1")
            {
                // Sort 5 is the lowest value, so after the descending sort this button is added
                // last and sits leftmost in the title bar.
                titlemenus.Add(new MenuEntity { Name = "公告", Code = "btnNotification", Image = Properties.Resources.btnNotification, Sort = 5 });
            }
            // Descending order plus the RightToLeft flow puts the first-added button, btnExit
            // (Sort 90), at the far right, with lower Sort values placed further left.
            titlemenus = titlemenus.OrderByDescending(t => t.Sort).ToList();

            this._form = form;
            // The panels are taken here, so the form's titlebarpanle, navigationbarpanle and
            // mainBody must already exist when the builder is constructed.
            TitleBarPanle = _form.titlebarpanle;
            NavigationBarPanle = _form.navigationbarpanle;
            MainBodyPanle = _form.mainBody;
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public void Builder()
        {
            // The form is registered with MainController before the bars are built. The navigation
            // header's double-click handler later reads FrmMain and FrmLs through a separate new
            // MainController.
            MainController main = new MainController();
            main.FrmMain = _form;

            // Both bars are filled before any BindEvent call, so the named controls are present
            // when events are attached.
            BuildTitleBar();
            BuildNavigationBar();

            // TitleBar also receives the form's tip control; NavigationBar works only with the
            // navigation and body panels.
            new TitleBar(_form, TitleBarPanle, MainBodyPanle, _form.tip).BindEvent();
            new NavigationBar(NavigationBarPanle, MainBodyPanle).BindEvent();
        }

        /// <summary>
        /// 自定义样式
        /// </summary>
        /// <param name="json"></param>
        public void BuilderLs(string json)
        {
            MainController main = new MainController();
            // The JSON is always deserialized, but the template is used only when the stored
            // layout name is exactly "LsBuild".
            var template = Utility.JsonConvert.DeserializeObject<Jsontemplate>(json);
            // Reads the ls_layout_template entry from local storage; the value is null when no
            // entry exists.
            var template_bm = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "ls_layout_template")?.value;
            ILsBuild lsbuild;

            // Three cases: "LsTableBuild" gives the table layout, which does not take the
            // template. "LsBuild" gives LsBuild with the parsed template. Anything else, null
            // included, gives LsBuild(null).
            if (template_bm == "LsTableBuild")
                lsbuild = new LsTableBuild();
            else if (template_bm == "LsBuild")
                lsbuild = new LsBuild(template);
            else
                lsbuild = new LsBuild(null);

            // The built form is stored on the controller first and then shown in the main window
            // through Redirect.
            main.FrmLs = lsbuild.Getthis();
            _form.Redirect(main.FrmLs);
        }

        public void BuildTitleBar()
        {
            // The background image is set before the guard, so it is reapplied even when the bar
            // is already built.
            TitleBarPanle.BackgroundImage = Properties.Resources.生鲜版_01;

            // Any existing child control counts as built, so every call after the first leaves the
            // layout alone.
            if (TitleBarPanle.Controls.Count > 0)
            {
                return;
            }
            TitleBarPanle.Controls.Clear();

            // The shop-level auto-hide setting applies only to the LsTableBuild layout. For any
            // other layout it is blanked, so the local ShowNavBar value decides.
            var parm = new Ts_Parm_ShopBLL().Get("pos_auto_hide_leftcolumn");
            var lsTemplate = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "ls_layout_template")?.value;
            if (lsTemplate != "LsTableBuild") parm = "";
            var isShowNavBar = new Ts_LocalBLL().GettUIIni("ShowNavBar");
            // The shop setting overrides the local one. For example, a parm of "1" forces the
            // navigation bar hidden even if ShowNavBar is "1", and "0" forces it shown. Any other
            // non-empty value changes nothing.
            if (!string.IsNullOrEmpty(parm))
            {
                if (parm == "1")
                {
                    isShowNavBar = "0";
                }
                else if (parm == "0")
                {
                    isShowNavBar = "1";
                }
            }
            // 是否隐藏左侧导航
            Label btn_show_hide = new Label
            {
                AccessibleName = "nolang",
                AutoSize = false,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(10, (TitleBarPanle.Height - 45) / 2),
                Name = "btn_show_hide",
                Size = new Size(45, 45),
                Image = isShowNavBar == "0" ? Properties.Resources.u537 : Properties.Resources.u536
            };
            // Only the exact value "0" hides the bar, so a missing ini value shows it.
            NavigationBarPanle.Visible = isShowNavBar == "0" ? false : true;
            // Each click flips visibility, swaps the icon to match, saves the new state, and asks
            // the visible page to rebuild its panels.
            btn_show_hide.Click += (_o, _e) =>
            {
                if (NavigationBarPanle.Visible)
                {
                    NavigationBarPanle.Visible = false;
                    btn_show_hide.Image = Properties.Resources.u537;
                }
                else
                {
                    NavigationBarPanle.Visible = true;
                    btn_show_hide.Image = Properties.Resources.u536;
                }
                // Saved as "1" or "0", which are the exact values the startup check reads back.
                new Ts_LocalBLL().SaveUIIni(new Ts_Local() { bm = "ShowNavBar", value = NavigationBarPanle.Visible ? "1" : "0" });
                // Picks the first visible FormBase among the body panel's controls, or null when
                // none is visible. A null value matches no branch below.
                var openfrm = Utility.FormControlExtensions.Find<FormBase>(MainBodyPanle.Controls, false).FirstOrDefault(a => a.Visible == true);
                if (openfrm is FrmLs)
                {
                    // The checkout form rebuilds its first category panel.
                    var Frm = openfrm as FrmLs;
                    Frm.BindCategory("catepanel0", null, true);
                }
                else if (openfrm is FrmTj)
                {
                    // The price-adjustment form rebuilds its goods first and then its category
                    // panel.
                    var Frm = openfrm as FrmTj;
                    Frm.BindGoods(null, true);
                    Frm.BindCategory("catepanel0", null, true);
                }
                else if (openfrm is FrmLsTable)
                {
                    // The table-layout form rebuilds its function menu and then rebinds that
                    // menu's events, since the rebuilt controls need handlers.
                    var Frm = openfrm as FrmLsTable;
                    new FuncMenuTableBuild(Frm.panel_func).Builder();
                    new FuncMenuTable(Frm).BindEvent();
                }

            };

            // A logo file under image\logo_light in the application folder takes priority, with
            // .png tried before .jpg.
            String logofile = AppDomain.CurrentDomain.BaseDirectory + "image\\logo_light";
            Image img = StreamUtil.ReadImageFile(logofile + ".png");
            if (img == null)
                img = StreamUtil.ReadImageFile(logofile + ".jpg");

            if (img == null)
            {
                // With no file present, two specific product names each get their own built-in
                // logo. After that, any non-empty Lang other than "1" gets the English logo.
                // Everything else gets the default logo.
                if (PublicUtil.productName == "超赢领航云")
                    img = Properties.Resources.logo_light_LHY;
                else if(PublicUtil.productName == "商海赢家")
                    img = Properties.Resources.logo_light_CYVIBEX;
                else if (!string.IsNullOrEmpty(LangUtil.Lang) && LangUtil.Lang != "1")
                    img = Properties.Resources.logo_light_en;
                else
                    img = Properties.Resources.logo_light;
            }
            // The 140-by-28 logo starts at x 67, just right of the 45-pixel toggle at x 10, and is
            // centred vertically.
            PictureBox pic = new PictureBox
            {
                BackColor = Color.Transparent,
                BackgroundImage = img,
                BackgroundImageLayout = ImageLayout.Zoom,
                Location = new Point(67, (TitleBarPanle.Height - 28) / 2),
                Name = "picLogo",
                Size = new Size(140, 28),
                TabStop = false
            };
            //version
            Label label = new Label
            {
                AccessibleName = "nolang",
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(211, (TitleBarPanle.Height - 20) / 2),
                Name = "version",
                Size = new Size(0, 20)
            };
            //phone_shopname
            Label label1 = new Label
            {
                AccessibleName = "nolang",
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(211, 0),
                Name = "phone_shopname",
                Size = new Size(200, TitleBarPanle.Height),
                TextAlign = ContentAlignment.MiddleCenter
            };

            //lblDATE
            var iskt = new BLL.Ts_ParmBLL().Get("iskt_notification");
            // Width of the date label. For example, at width 1920 it is 216. At 1280 it is 100
            // when notifications are on, to leave room for the extra button, and 145 when they are
            // off.
            var lblWidth = SW >= 1366 ? 216 : iskt == "1" ? 100 : 145;
            // Placed at (panel width minus label width) / 2, which centres it horizontally.
            Label label2 = new Label
            {
                BackColor = Color.Transparent,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 20F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Name = "lblDATE",
                Size = new Size(lblWidth, 30),
                Location = new Point((TitleBarPanle.Width - lblWidth) / 2, (TitleBarPanle.Height - 30) / 2)
            };
            TitleBarPanle.Controls.Add(btn_show_hide);
            TitleBarPanle.Controls.Add(pic);
            TitleBarPanle.Controls.Add(label);
            TitleBarPanle.Controls.Add(label1);
            TitleBarPanle.Controls.Add(label2);
            // A solid colour is set behind the background image; it shows wherever the image does
            // not cover.
            TitleBarPanle.BackColor = Color.FromArgb(30, 180, 151);

            // Narrower buttons and a smaller badge offset are used below 1366 pixels.
            int btnWidth = SW >= 1366 ? 50 : 40;
            int btnMarginLeft = SW >= 1366 ? 20 : 5;
            // Each button gets 6 extra pixels for its left and right margins. For example, ten
            // buttons at 1366 or wider give (50 + 6) × 10 = 560, and nine give 504.
            int funcWidth = (btnWidth + 6) * titlemenus.Count();

            // The panel is anchored right and starts exactly funcWidth from the right edge, so the
            // buttons hug the right side of the bar.
            FlowLayoutPanel panle = new FlowLayoutPanel
            {
                Anchor = AnchorStyles.Right,
                BackColor = Color.Transparent,
                FlowDirection = FlowDirection.RightToLeft,
                Location = new Point(TitleBarPanle.Width - funcWidth, 0),
                Name = "funcAreasPanle",
                Size = new Size(funcWidth, TitleBarPanle.Height)
            };
            TitleBarPanle.Controls.Add(panle);

            for (int i = 0; i < titlemenus.Count; i++)
            {
                // The button is named after its Code and has no text; only the image shows.
                // TabIndex reuses the Sort value.
                Label label4 = new Label
                {
                    Anchor = AnchorStyles.Right | AnchorStyles.Top,
                    BackColor = Color.Transparent,
                    Name = titlemenus[i].Code,
                    Image = titlemenus[i].Image,
                    TabIndex = titlemenus[i].Sort,
                    Size = new Size(btnWidth, TitleBarPanle.Height)
                };
                panle.Controls.Add(label4);
                // Codes are compared in upper case, so the match ignores case. The upload button
                // gets a counter badge that starts hidden with "0".
                if (titlemenus[i].Code.ToUpper() == "BTNUPLOAD")
                {
                    Label label5 = new Label
                    {
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        Image = Properties.Resources.updateCount_Image,
                        Location = new Point(13, 0),
                        Name = "updateCount",
                        Size = new Size(37, 22),
                        TabIndex = 0,
                        Text = "0",
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    label4.Controls.Add(label5);
                }
                // The exception and notification buttons get the same kind of hidden counter
                // badge, named exceptionCount and NotificationCount.
                if (titlemenus[i].Code.ToUpper() == "BTNEXCEPTION")
                {
                    Label label6 = new Label
                    {
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        Image = Properties.Resources.updateCount_Image,
                        Location = new Point(btnMarginLeft, 0),
                        Name = "exceptionCount",
                        Size = new Size(37, 22),
                        TabIndex = 0,
                        Text = "0",
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    label4.Controls.Add(label6);
                }
                if (titlemenus[i].Code.ToUpper() == "BTNNOTIFICATION")
                {
                    Label label6 = new Label
                    {
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        Image = Properties.Resources.updateCount_Image,
                        Location = new Point(btnMarginLeft, 0),
                        Name = "NotificationCount",
                        Size = new Size(37, 22),
                        TabIndex = 0,
                        Text = "0",
                        TextAlign = ContentAlignment.MiddleCenter,
                        Visible = false
                    };
                    label4.Controls.Add(label6);
                }
            }
        }

        public void BuildNavigationBar()
        {
            // This follows the same pattern as the title bar: the image is always applied, and the
            // controls are built only once.
            NavigationBarPanle.BackgroundImage = Properties.Resources.menu_bg1;


            if (NavigationBarPanle.Controls.Count > 0)
            {
                return;
            }
            NavigationBarPanle.Controls.Clear();

            // Used as the top and bottom padding on the header, the back-office button and each
            // menu tile, and to lift each tile's caption.
            int document_gap = 8; //上下左右的 document

            // A 52-pixel header at the top of the bar, as wide as the panel.
            Label label = new Label
            {
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeSmall, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Image = Properties.Resources.header,
                ImageAlign = ContentAlignment.MiddleCenter,
                Location = new Point(0, 0),
                Name = "lblImg",
                Padding = new System.Windows.Forms.Padding(0, document_gap, 0, document_gap),
                Size = new Size(NavigationBarPanle.Width, 52)
            };
            // The double-click reloads the default checkout layout, but only when no layout
            // template is stored and the controller's current FrmLs is an FrmLs.
            label.DoubleClick += (_o, _e) =>
            {
                if (string.IsNullOrEmpty(new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "ls_layout_template")?.value))
                {
                    MainController main = new MainController();
                    ILsBuild lsbuild = new LsBuild(null);
                    if (main.FrmLs is FrmLs)
                    {
                        main.FrmLs = lsbuild.Getthis();
                        main.FrmMain.Redirect(main.FrmLs);
                    }
                }
            };

            // The cashier label is empty when no user is logged in.
            var user_name = LogonModel.user?.name;

            Label label1 = new Label
            {
                AccessibleName = "nolang",
                AutoEllipsis = true,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new Point(0, 52),
                Name = "lblCashier",
                Size = new Size(NavigationBarPanle.Width, 30),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = user_name
            };

            // A square button as wide as the panel, placed 5 pixels above the bottom edge and
            // anchored to the bottom.
            Label label2 = new Label
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Image = Properties.Resources.menu_web,
                ImageAlign = ContentAlignment.TopCenter,
                TextAlign = ContentAlignment.BottomCenter,
                Location = new Point(0, NavigationBarPanle.Height - NavigationBarPanle.Width - 5),
                Name = "btnOpenWeb",
                Padding = new System.Windows.Forms.Padding(0, document_gap, 0, document_gap),
                Size = new Size(NavigationBarPanle.Width, NavigationBarPanle.Width),
                Text = "后台"
            };
            NavigationBarPanle.Controls.Add(label);
            NavigationBarPanle.Controls.Add(label1);
            NavigationBarPanle.Controls.Add(label2);
            // The menu area starts at y 90, below the 52-pixel header and the 30-pixel cashier
            // label, with 8 pixels to spare. Its height is fixed at 550.
            FlowLayoutPanel panle = new FlowLayoutPanel
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom,
                Location = new Point(0, 90),
                Name = "flpMenu",
                Size = new Size(NavigationBarPanle.Width, 550)
            };

            NavigationBarPanle.Controls.Add(panle);

            var controller = new MainController();
            // The number of square tiles that fit the panel's full height, capped at the menu
            // count. For example, a 600-high, 100-wide panel fits 6 tiles, so the last entry by
            // Sort (FrmSetting) is left out. A 700-high, 90-wide panel shows all 7.
            int count = NavigationBarPanle.Height / NavigationBarPanle.Width;
            if (menus.Count < count)
            {
                count = menus.Count;
            }
            for (int i = 0; i < count; i++)
            {
                // The caption is the entry's name run through the language lookup.
                var name = LangUtil.GetLanguageText(menus[i].Name);

                // The tile is a square the width of the panel; its caption lives in a child label
                // rather than in the tile's own Text.
                Label btn_menu = new Label
                {
                    Name = menus[i].Code,
                    BackColor = Color.FromArgb(30, 180, 151),
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    ImageAlign = ContentAlignment.TopCenter,
                    TextAlign = ContentAlignment.BottomCenter,
                    Margin = new System.Windows.Forms.Padding(0),
                    Image = menus[i].Image,
                    Padding = new System.Windows.Forms.Padding(0, document_gap, 0, document_gap),
                    Height = NavigationBarPanle.Width,
                    Width = NavigationBarPanle.Width
                };
                panle.Controls.Add(btn_menu);
                // The caption label carries the same Code name as its tile, so either control
                // identifies the same menu entry.
                Label lblText = new Label
                {
                    Name = menus[i].Code,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    TextAlign = ContentAlignment.BottomCenter,
                    Margin = new System.Windows.Forms.Padding(0),
                    Padding = new System.Windows.Forms.Padding(0,6,0,0),
                    Text = name,
                    Height = 25,
                    Width = NavigationBarPanle.Width,
                    Location = new Point(0, btn_menu.Height - 25 - document_gap)
                };
                btn_menu.Controls.Add(lblText);

                // This badge exists only when the menu has an FrmOrderList entry, which requires
                // LangUtil.Lang to be "1". It starts hidden with "0".
                if (menus[i].Code.ToUpper() == "FRMORDERLIST")
                {
                    Label TIPS_ONLINE_ORDER = new Label
                    {
                        Name = "TIPS_ONLINE_ORDER",
                        BackColor = Color.Transparent,
                        ForeColor = Color.FromArgb(248, 248, 248),
                        Font = new Font(Utility.PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeSmall, FontStyle.Regular, GraphicsUnit.Pixel),
                        Image = Properties.Resources.tips_count,
                        ImageAlign = ContentAlignment.MiddleCenter,
                        TextAlign = ContentAlignment.TopCenter,
                        Margin = new System.Windows.Forms.Padding(0),
                        Padding = new System.Windows.Forms.Padding(0),
                        Location = new Point(36, 0),
                        Text = "0",
                        Height = 23,
                        Width = 28,
                        Visible = false
                    };
                    btn_menu.Controls.Add(TIPS_ONLINE_ORDER);
                }
            }
        }

        /// <summary>
        /// A shared logger named SYSLOG.
        /// </summary>
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
    }
}
