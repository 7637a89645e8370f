/*
 * Builds the product-search input for the sales form in one of two layouts. It also wires the
 * search input's events to that form's search, paging and no-code item entry. The layout comes
 * from the search area's keyboard_style, unless the AI settings file enables identification, which
 * forces the "固定键盘" layout. The "小键盘" and "大键盘" styles build a rounded text box with clear and
 * keyboard buttons, plus separate paging buttons; the keyboard button later opens or toggles a
 * floating keyboard form. The "固定键盘" style docks a full on-screen keyboard into the panel and
 * routes its key codes through one action. That keyboard is stored on the form and reused by later
 * Build calls.
 */
using Model.Other;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using UI.Properties;
using Utility;
using Utility.Controls;
using Utility.Controls.Keyboard;
using BLL;
using Newtonsoft.Json;
using Model;

namespace UI.Forms
{
    /// <summary>
    /// Holds the target panel, the search area settings and the owning form, so that Build and the
    /// click handlers can find the controls Build created by name inside _search_box.
    /// </summary>
    public class KeyboardBuild
    {
        /// <summary>
        /// Panel that Build clears and fills; the handlers below search it recursively for
        /// "searchText", "searchTips" and "keyboardButton".
        /// </summary>
        public Panel _search_box { get; set; }
        /// <summary>
        /// Supplies keyboard_style, height and location; a null argument is replaced by a default
        /// instance, so Build never dereferences null here.
        /// </summary>
        public search_box _search_area { get; set; }
        /// <summary>
        /// Owning form whose panels, search, paging and line-entry methods the built controls call
        /// into.
        /// </summary>
        public FrmLs _FrmLs { get; set; }

        public KeyboardBuild(Panel search_box, search_box search_area, FrmLs FrmLs)
        {
            _search_box = search_box;
            // A default search_box keeps keyboard_style and location readable when the caller has
            // no saved area settings.
            if (search_area == null)
            {
                _search_area = new search_box();
            }
            else
            {
                _search_area = search_area;
            }
            _FrmLs = FrmLs;
        }
        //创建搜索键盘
        public void Build()
        {
            //移除空板上的控件
            _search_box.RemoveControls();
            //搜索显示方式
            string key_style = _search_area.keyboard_style;
            // When enable_identify is "1", the style from the area settings is ignored and the
            // fixed keyboard is always built.
            IniUtil ini = new IniUtil(PublicUtil.AiSettingIni);
            if (ini.GetValue("parameter", "enable_identify") == "1")
            {
                key_style = "固定键盘";
            }
            // Each setting is read from the local settings list by its bm key; a missing entry
            // yields null, which matches neither "1" nor any other compared value.
            string base_cp_autosearch = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "base_cp_autosearch")?.value;
            string scan_nosearchnocode = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "scan_nosearchnocode")?.value;
            // Read separately from the UI ini; only the fixed-keyboard search handler uses it, and
            // there any value but "0" enables identify-mode search.
            string base_cp_autosearch_ini = new Ts_LocalBLL().GettUIIni("base_cp_autosearch");
            decimal nocodesale_maxdj;
            // If the parameter is missing or not a number, TryParse leaves 0, which hides the
            // no-code button and builds the fixed keyboard without its no-code option.
            decimal.TryParse(new Ts_ParmBLL().Get("nocodesale_maxdj"), out nocodesale_maxdj);
            //按钮式
            if (key_style == "小键盘" || key_style == "大键盘")
            {
                // Button layout: the right-bottom panel and the search panel both take the
                // configured height, so the form's lower area matches the search row.
                _search_box.BringToFront();
                _FrmLs.panel_right_bottom.Height = _search_box.Height = _search_area.height;
                #region 新按钮面板
                // Outer row is capped at 390 px wide, e.g. panel width 500 gives 390 and width 300
                // gives 290, which leaves room for the no-code button beside it.
                Panel search_box = new Panel()
                {
                    BackColor = Color.Transparent,
                    Location = new Point(10, 9),
                    Name = "searchBack",
                    Size = new Size(_search_box.Width > 390 ? 390 : _search_box.Width - 10, 45)
                };
                //输入框
                XPanel textpanel = new XPanel()
                {
                    _BackColor = Color.FromArgb(255, 255, 255),
                    _Border = 1,
                    _Radius = 10,
                    Location = new Point(0, 0),
                    Name = "searchBack",
                    Size = new Size(search_box.Width - 20, 45),
                    TabIndex = 0,
                    Margin = new Padding(0, 5, 0, 15),
                };
                // Replacing "top" changes the length only if the location string contains it; a
                // top placement then stretches the row across the whole panel with a 7 px inset.
                if (_search_area.location.Replace("top", "").Length != _search_area.location.Length)
                {
                    search_box.Width = _search_box.Width;
                    search_box.Location = new Point(7, 9);
                    textpanel.Width = search_box.Width - 14;
                }
                // Placeholder label drawn over the text box; Text_TextChanged hides it once there
                // is text, and clicking it moves focus to the text box underneath.
                Label lblTips = new Label()
                {
                    AutoEllipsis = true,
                    Anchor = (AnchorStyles.Left | AnchorStyles.Right),
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(134, 134, 134),
                    Location = new Point(50, 0),
                    Name = "searchTips",
                    Size = new Size(textpanel.Width - 50 - 3 - 40 - 10, 45),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("编码/条码/名称/助记码/支付码/无码商品"),
                    TextAlign = ContentAlignment.MiddleLeft
                };
                lblTips.Click += new EventHandler(Label_Click);
                // Width leaves room for the search icon on the left and the clear and keyboard
                // buttons on the right; e.g. text panel 370 wide gives a 245 px box.
                TextBox txtSearch = new TextBox()
                {
                    Anchor = (AnchorStyles.Left | AnchorStyles.Right),
                    BackColor = Color.FromArgb(255, 255, 255),
                    BorderStyle = BorderStyle.None,
                    Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    ImeMode = ImeMode.NoControl,
                    Location = new Point(45, 10),
                    Name = "searchText",
                    Size = new Size(textpanel.Width - 25 - 50 - 40 - 10, 25),
                    TabIndex = 0
                };
                // The handler finds controls by name, so the names "searchText" and "searchTips"
                // must stay as set here.
                txtSearch.TextChanged += new EventHandler(Text_TextChanged);
                // Sits just left of the keyboard button: with a 370 px text panel it lands at x
                // 292, and the keyboard button at x 320.
                PictureBox btnClean = new PictureBox()
                {
                    Anchor = (AnchorStyles.Right),
                    BackgroundImage = Resources.txtclean,
                    BackgroundImageLayout = ImageLayout.Zoom,
                    Location = new Point(textpanel.Width - 25 - 3 - 40 - 10, 9),
                    Name = "searchClean",
                    Size = new Size(25, 25),
                    TabIndex = 0,
                    TabStop = false
                };
                btnClean.Click += new EventHandler(btnClean_Click);
                Label btnSearch = new Label()
                {
                    Anchor = (AnchorStyles.Left),
                    Image = Resources.search_m,
                    Location = new Point(1, 1),
                    Name = "searchButton",
                    Size = new Size(45, 45),
                    TabIndex = 0
                };
                // Tag carries the chosen style, and keyboard_Click reads it to decide which
                // floating keyboard form to open.
                Label btnFullKeyboard = new Label()
                {
                    Anchor = AnchorStyles.Right,
                    Image = Resources.btnkeyboard,
                    Location = new Point(textpanel.Width - 40 - 10, (textpanel.Height - 40) / 2),
                    Name = "keyboardButton",
                    Size = new Size(40, 40),
                    TabIndex = 0,
                    Tag = key_style,
                };
                btnFullKeyboard.Click += new EventHandler(keyboard_Click);

                textpanel.Controls.Add(lblTips);
                textpanel.Controls.Add(btnClean);
                textpanel.Controls.Add(txtSearch);
                textpanel.Controls.Add(btnSearch);
                textpanel.Controls.Add(btnFullKeyboard);

                search_box.Controls.Add(textpanel);
                _search_box.Controls.Add(search_box);
                // Putting the keyboard button at the back of the z-order keeps the text box and
                // clear button above it where they overlap.
                btnFullKeyboard.SendToBack();
                #endregion
                #region 无码商品
                // The width tested here is the panel width before it is narrowed further down, so
                // the button appears only when the panel was wider than the 390 px row.
                if (_search_box.Width > 390 && nocodesale_maxdj > 0)
                {
                    XLabel btn_nocode = new XLabel()
                    {
                        _BackColor = Color.FromArgb(30, 180, 152),
                        _ForeColor = Color.White,
                        Text = LangUtil.GetLanguageText("无码商品"),
                        Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Regular, GraphicsUnit.Pixel),
                        _Radius = 8,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Location = new Point(search_box.Right + 1, 9),
                        Name = "btn_nocaode",
                        Size = new Size(80, 45)
                    };
                    _search_box.Controls.Add(btn_nocode);
                    // Each click opens a modal no-code dialog; an item it returns is added to the
                    // sale through ViewLine with the quantity and price the dialog supplies.
                    btn_nocode.MouseClick += (_o, _e) =>
                    {
                        using (FrmNoCodeSp frm = new FrmNoCodeSp())
                        {
                            frm.TransfEvent += delegate (Model.Tb_Shopsp sp, decimal sl, decimal dj)
                            {
                                _FrmLs.ViewLine(sp, sl, dj, 0, false);
                            };
                            frm.ShowDialog(_FrmLs);
                        }
                    };
                }
                #endregion
                #region 下页控件
                //下页Panel
                Panel panel_page = new Panel();
                panel_page.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                panel_page.Location = new Point(0, 9);
                panel_page.Name = "page";
                panel_page.Size = new Size(190, 45);
                panel_page.TabIndex = 0;
                panel_page.BackColor = System.Drawing.Color.Transparent;
                //下页按钮
                XLabel _lblNext = new XLabel();
                _lblNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _lblNext._Radius = 8;
                _lblNext.Cursor = Cursors.Hand;
                _lblNext.Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Regular, GraphicsUnit.Pixel); ;
                _lblNext._ForeColor = Color.White;
                _lblNext._BackColor = Color.FromArgb(30, 180, 152);
                // Previous sits at x 1 and Next at x 100, each 90 px wide, inside the 190 px
                // paging panel.
                _lblNext.Location = new Point(100, 1);
                _lblNext.Name = "NEXT";
                _lblNext.Text = LangUtil.GetLanguageText("下一页");
                _lblNext.Size = new Size(90, 45);
                _lblNext.TabIndex = 0;
                _lblNext.TextAlign = ContentAlignment.MiddleCenter;

                //上页按钮
                XLabel _lblPrevious = new XLabel();
                _lblPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                _lblPrevious._Radius = 8;
                _lblPrevious.Cursor = Cursors.Hand;
                _lblPrevious.Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Regular, GraphicsUnit.Pixel); ;
                _lblPrevious._BackColor = Color.FromArgb(228, 228, 228);
                _lblPrevious.Location = new Point(1, 1);
                _lblPrevious._ForeColor = Color.FromArgb(94, 94, 94);
                _lblPrevious.Name = "PREVIOUS";
                _lblPrevious.Text = LangUtil.GetLanguageText("上一页");
                _lblPrevious.Size = new Size(90, 45);
                _lblPrevious.TabIndex = 0;
                _lblPrevious.TextAlign = ContentAlignment.MiddleCenter;

                // Narrows the search panel to the right-bottom panel width less 108 px, after the
                // no-code check above has already used the earlier width.
                _search_box.Width = _FrmLs.panel_right_bottom.Width - 108;

                panel_page.Controls.Add(_lblNext);
                panel_page.Controls.Add(_lblPrevious);

                _FrmLs.panel_fy.Controls.Add(panel_page);
                _FrmLs.panel_fy.Visible = true;
                #endregion
            }
            else if (key_style == "固定键盘")//键盘式
            {
                // Fixed-keyboard layout: paging is done through keyboard keys, so the separate
                // paging panel is hidden.
                _FrmLs.panel_fy.Visible = false;
                //创建键盘
                Utility.Controls.Keyboard.KeyboardFullNew keyboard;
                // An existing keyboardFull is reused. The handlers the first Build added to it stay
                // attached, so a later Build does not add them again.
                bool isNewKeyboard = _FrmLs.keyboardFull == null;
                if (isNewKeyboard)
                {
                    // A new keyboard receives whether no-code sale is enabled (a positive price
                    // limit) and the scan_nosearchnocode setting at construction.
                    keyboard = new KeyboardFullNew(nocodesale_maxdj > 0, scan_nosearchnocode) { Dock = DockStyle.Fill };
                }
                else
                {
                    keyboard = _FrmLs.keyboardFull;
                }
                // Language text is applied only when the language is not "1"; any failure while
                // translating is ignored and the keyboard keeps its built-in text.
                try
                {
                    if (LangUtil.Lang != "1")
                    {
                        MultiLangUtil.SetControlLanguageText(keyboard);
                    }
                }
                catch (Exception) { }
                // Fixed height of 270; the right-bottom panel is sized to match so the keyboard
                // fits without clipping.
                keyboard.Height = 270;
                _FrmLs.panel_right_bottom.Height = keyboard.Height;
                
                keyboard.Location = new Point(0, 0);
                // The panel was cleared at the start of Build, so a reused keyboard must be added
                // back here.
                _search_box.Controls.Add(keyboard);
                // Stored on the form so the next Build reuses this instance instead of creating
                // another.
                _FrmLs.keyboardFull = keyboard;
                _FrmLs.panel_right_bottom.Height = Convert.ToInt32(keyboard.Height);

                keyboard.Dock = DockStyle.Fill;
                keyboard.SetStyle();
                // Focus goes to the keyboard's text box so typing or scanning lands in the search
                // field straight away.
                keyboard.txtKeyword3.Focus();
                // Flags shared by the key action, the AI callbacks and the TextChanged handler;
                // each is true while a speech or handwriting session is open, which blocks a
                // second start.
                bool ismic = false; bool ishand = false;
                // Maps each key code the keyboard raises to an action; codes it does not know fall
                // through to default and do nothing.
                Action<string> keyAction = key =>
                {
                    switch (key)
                    {
                        case "CLEAN":
                            keyboard.txtKeyword3.Text = "";
                            break;
                        // ENTER searches with mode 0 and ENTER_SMQ passes true as an extra
                        // argument; both clear the text afterwards so the next entry starts empty.
                        case "ENTER":
                            _FrmLs.Search(keyboard.txtKeyword3.Text, 0);
                            keyboard.txtKeyword3.Text = "";
                            break;
                        case "ENTER_SMQ":
                            _FrmLs.Search(keyboard.txtKeyword3.Text, 0, true);
                            keyboard.txtKeyword3.Text = "";
                            break;
                        // Both paging keys pass their key code on, so GoodsPage_MouseDown chooses
                        // the direction from it.
                        case "PREVIOUS":
                            _FrmLs.GoodsPage_MouseDown(key);
                            break;
                        case "NEXTKEY":
                            _FrmLs.GoodsPage_MouseDown(key);
                            break;
                        // Speech input runs only when identification is enabled on the form, and
                        // only one session at a time.
                        case "MIC":
                            if (_FrmLs._enable_identify != "1") break;
                            if (ismic == true)
                            {
                                return;
                            }
                            ismic = true;
                            // The AI popup is placed just below the search panel, in screen
                            // coordinates, at 400 by 190.
                            var pot = keyboard.searchPanel.PointToScreen(new Point(0, 0));
                            JalriMex.AI.BaseResult result = FrmScale.AIBLL.SpeechToText(pot.X, pot.Y + keyboard.searchPanel.Height, 400, 190, keyboard.txtKeyword3);

                            // The service reports 1 when speech input ends; the icon is reset and
                            // the flag cleared so the next MIC press can start again.
                            FrmScale.AIBLL.CallbackReceived += (ojb) =>
                            {
                                if (Convert.ToInt32(ojb) == 1)
                                {
                                    keyboard.searchIcon_mic.Image = Resources.mic_of;
                                    ismic = false;
                                }
                            };
                            // If the start fails, the first message is shown in a modal box and
                            // the flag is cleared at once, because no end callback will come.
                            if (!result.Success)
                            {
                                using (var mes = new Messages(result.Message.FirstOrDefault(), true))
                                {
                                    mes.ShowDialog(_FrmLs);
                                }
                                ismic = false;
                                break;
                            }
                            keyboard.searchIcon_mic.Image = Resources.mic_on;
                            break;
                        // Handwriting follows the same pattern as MIC, using callback value 2 and
                        // the pen icon.
                        case "HAND_INPUT":
                            if (_FrmLs._enable_identify != "1") break;
                            if (ishand == true)
                            {
                                return;
                            }
                            ishand = true;
                            var poth = keyboard.searchPanel.PointToScreen(new Point(0, 0));
                            JalriMex.AI.BaseResult resulth = FrmScale.AIBLL.Handwritten(poth.X, poth.Y + keyboard.searchPanel.Height, 400, 190, keyboard.txtKeyword3, false);

                            FrmScale.AIBLL.CallbackReceived += (ojb) =>
                            {
                                if (Convert.ToInt32(ojb) == 2)
                                {
                                    keyboard.searchIcon.Image = Resources.pen;
                                    ishand = false;
                                }
                            };
                            if (!resulth.Success)
                            {
                                using (var mes = new Messages(resulth.Message.FirstOrDefault(), true))
                                {
                                    mes.ShowDialog(_FrmLs);
                                }
                                ishand = false;
                                break;
                            }
                            keyboard.searchIcon.Image = Resources.pen;
                            break;
                        // SQ toggles between the docked full keyboard and a collapsed bar showing
                        // only the search row and a few keys.
                        case "SQ":
                            if (keyboard.Dock == DockStyle.Fill)
                            {
                                keyboard.Dock = DockStyle.None;
                                keyboard.Width = _FrmLs.panel_right_bottom.Width;
                                keyboard.Height = _FrmLs.panel_right_bottom.Height;
                                // Collapsed, the right-bottom panel shrinks to the search panel
                                // height plus 18 px; the keyboard keeps its old size, so the rest
                                // is clipped by the panel.
                                _FrmLs.panel_right_bottom.Height = Convert.ToInt32(keyboard.searchPanel.Height) + 18;
                                keyboard.Location = new Point(0, 0);

                                // Moves SQ to child index 0 and renames it; every RLabel not on
                                // the kept list is hidden, and the numeric pad is hidden too.
                                foreach (var item in keyboard.searchBack.Controls.Find<RLabel>(false))
                                {
                                    if (item.Name == "SQ")
                                    {
                                        keyboard.searchBack.Controls.SetChildIndex(item, 0);
                                        item.Text = LangUtil.GetLanguageText("展开");
                                    }
                                    if (item.Name != "SQ" && item.Name != "ENTER" && item.Name != "searchPanel" && item.Name != "Previous" && item.Name != "NEXTKEY" && item.Name != "BACKSPACE" && item.Name != "CLEAN" && item.Name != "NOCODE")
                                    {
                                        item.Visible = false;
                                    }
                                }
                                keyboard.numerickeyboard.Visible = false;
                            }
                            else
                            {
                                // Expanding restores the panel height from the keyboard height,
                                // which stays at the value set when collapsing.
                                _FrmLs.panel_right_bottom.Height = Convert.ToInt32(keyboard.Height);
                                keyboard.Dock = DockStyle.Fill;
                                foreach (var item in keyboard.searchBack.Controls.Find<RLabel>(false))
                                {
                                    if (item.Name != "SQ" && item.Name != "ENTER" && item.Name != "searchPanel" && item.Name != "Previous" && item.Name != "NEXTKEY" && item.Name != "BACKSPACE" && item.Name != "CLEAN" && item.Name != "NOCODE")
                                    {
                                        item.Visible = true;
                                    }
                                }
                                foreach (var item in keyboard.searchBack.Controls.Find("SQ", false))
                                {
                                    if (item.Name == "SQ")
                                    {
                                        // Child index 27 puts SQ back at its place among the
                                        // keyboard's children when it is shown in full.
                                        keyboard.searchBack.Controls.SetChildIndex(item, 27);
                                        item.Text = LangUtil.GetLanguageText("收起");
                                    }
                                }
                                keyboard.numerickeyboard.Visible = true;
                            }
                            // The goods area depends on the right-bottom panel height, so it is
                            // rebound after each toggle.
                            _FrmLs.BindGoods(null, true);//重绘面板
                            break;
                        // Same no-code dialog as the button layout: a returned item is added to
                        // the sale through ViewLine.
                        case "NOCODE":
                            using (var frm = new FrmNoCodeSp())
                            {
                                frm.TransfEvent += delegate (Model.Tb_Shopsp sp, decimal sl, decimal dj)
                                {
                                    _FrmLs.ViewLine(sp, sl, dj, 0, false);
                                };
                                frm.ShowDialog(_FrmLs);
                            }
                            break;
                        default:
                            break;
                    }
                };
                // A reused keyboard keeps the handlers from the first Build, including that call's
                // captured keyboard, flags and settings, so the action made in this call is not
                // attached.
                if (!isNewKeyboard) return;
                // As text is entered: with identification on and the ini value not "0", it
                // searches in mode 1; otherwise autosearch "1" gives mode 2, and any other value
                // does no live search.
                keyboard.TransfEvent_Search += (s) =>
                {
                    if (_FrmLs._enable_identify == "1" && base_cp_autosearch_ini != "0")
                    {
                        _FrmLs.Search(s, 1);
                        return;
                    }
                    if (base_cp_autosearch == "1")
                    {
                        _FrmLs.Search(s, 2);
                    }
                };
                // Key codes from the keyboard reach keyAction through this delegate.
                keyboard.TransfEvent += new KeyboardFullNew.TransfDelegate(keyAction);
                // Text filled in by a speech or handwriting session starts a mode 1 search at each
                // change; typed text with both flags false does not.
                if (_FrmLs._enable_identify == "1")
                {
                    keyboard.txtKeyword3.TextChanged += (_o, _e) =>
                    {
                        if (ismic || ishand)
                        {
                            _FrmLs.Search(keyboard.txtKeyword3.Text, 1);
                        }
                    };
                }
            }
        }
        /// <summary>
        /// Shows the placeholder only while the text box is empty; clearing the text, for example
        /// with the clear button, makes it visible again.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            // Both controls are found by name anywhere under the search panel, so they exist only
            // after the button layout has been built.
            Control searchText = _search_box.Controls.Find("searchText", true).FirstOrDefault();
            Control searchTips = _search_box.Controls.Find("searchTips", true).FirstOrDefault();
            if (sender.Equals(searchText))
            {
                searchTips.Visible = searchText.Text.Length < 1;
            }
        }
        /// <summary>
        /// Opens or toggles the floating keyboard that matches the style stored in the keyboard
        /// button's Tag.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            Control txtKeyword = _search_box.Controls.Find("searchText", true).FirstOrDefault();
            Control btnKeyboard = _search_box.Controls.Find("keyboardButton", true).FirstOrDefault();
            txtKeyword.Focus();

            FormCollection frms = Application.OpenForms;
            // Read on every click, so a changed autosearch setting applies to a newly created
            // keyboard form.
            string autosearch = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "base_cp_autosearch")?.value;
            if (btnKeyboard.Tag.ToString() == "小键盘")
            {
                // Only the first open FrmKeyboardNew is toggled; if its parent is the sales form
                // it stops there, otherwise the loop ends and another keyboard form is created
                // below.
                foreach (Form frm in frms)
                {
                    if (frm is FrmKeyboardNew)
                    {
                        frm.Visible = !frm.Visible;
                        if (frm.Parent is FrmLs)
                        {
                            txtKeyword.Focus();
                            return;
                        }
                        break;
                    }
                }
                // Created as a child of the sales form instead of a top-level window, so it stays
                // within the form and is brought to the front.
                FrmKeyboardNew numKeyboard = new FrmKeyboardNew()
                {
                    StartPosition = FormStartPosition.Manual,
                };
                numKeyboard.TopLevel = false;
                numKeyboard.TopMost = true;
                numKeyboard.isautosearch = autosearch == "1";
                _FrmLs.Controls.Add(numKeyboard);
                numKeyboard.BringToFront();
                var scrWidth = Screen.PrimaryScreen.WorkingArea.Width;
                var scrHeight = Screen.PrimaryScreen.WorkingArea.Height;
                // Centred across the primary working area and raised 110 px from its bottom; e.g.
                // a 1920x1040 area and an 800x300 form give (560, 630).
                numKeyboard.Location = new Point((scrWidth - numKeyboard.Width) / 2, scrHeight - numKeyboard.Height - 110);
                numKeyboard.Show();
                txtKeyword.Focus();
                if (autosearch == "1")
                {
                    
                    // With autosearch on, the keyboard's event starts a mode 2 search with empty
                    // text.
                    numKeyboard.TransfEvent += delegate ()
                    {
                        _FrmLs.Search("", 2);
                    };
                }
            }
            else if (btnKeyboard.Tag.ToString() == "大键盘")
            {
                // Any open FrmKeyboardBigNew is toggled and the method returns, whatever its
                // parent.
                foreach (Form frm in frms)
                {
                    if (frm is FrmKeyboardBigNew)
                    {
                        frm.Visible = !frm.Visible;
                        txtKeyword.Focus();
                        return;
                    }
                }
                // Built the same way as the small keyboard: a child of the sales form, with the
                // same centred placement and autosearch hook.
                FrmKeyboardBigNew numKeyboard = new FrmKeyboardBigNew()
                {
                    StartPosition = FormStartPosition.Manual
                };
                numKeyboard.TopLevel = false;
                numKeyboard.TopMost = true;
                numKeyboard.isautosearch = autosearch == "1";
                _FrmLs.Controls.Add(numKeyboard);
                numKeyboard.BringToFront();
                var scrWidth = Screen.PrimaryScreen.WorkingArea.Width;
                var scrHeight = Screen.PrimaryScreen.WorkingArea.Height;
                numKeyboard.Location = new Point((scrWidth - numKeyboard.Width) / 2, scrHeight - numKeyboard.Height - 110);
                numKeyboard.Show();
                if (autosearch == "1")
                {
                    numKeyboard.TransfEvent += delegate ()
                    {
                        _FrmLs.Search("", 2);
                    };
                }
                txtKeyword.Focus();
            }

        }
        //txtBox清除按键事件
        private void btnClean_Click(object sender, EventArgs e)
        {
            // Setting the text to empty raises TextChanged, so Text_TextChanged shows the
            // placeholder again.
            Control txtKeyword = _search_box.Controls.Find("searchText", true).FirstOrDefault();
            txtKeyword.Text = string.Empty;
        }
        //TextBox获取焦点
        private void Label_Click(object sender, EventArgs e)
        {
            // The placeholder label lies over the text box, so clicking it would otherwise leave
            // the box without focus.
            Control txtKeyword = _search_box.Controls.Find("searchText", true).FirstOrDefault();
            txtKeyword.Focus();
        }
    }
}
