/*
 * Runs a retail checkout screen. It lays out category tiles, goods tiles and a cart from a JSON
 * layout template, and turns tile clicks, typed or scanned keywords, shortcut keys, NFC barcodes
 * and scale or AI-recognition events into cart lines. The cart lives in _lines, with _line as the
 * latest or selected line, and _pageindex and _pagesize pick the visible slice. Most paths reach
 * SearchValue, which resolves goods and hands one to ViewLine; ViewLine builds or merges the line
 * and calls LineHandle, which reprices through PriceFactory and redraws through LineBuild.Fill.
 * FrmOrder_Load, hooked to Shown, calls _lsBuild, so the form is meant to be built with the
 * two-argument constructor.
 */
using BLL;
using JalriMex.EDI.BLL;
using Model;
using static Model.Enums;
using Model.Other;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UI.Forms;
using Utility;
using Utility.Controls.Keyboard;

namespace UI
{
    public class FrmLs : FormBase
    {
        /// <summary>
        /// Selected category id. Besides real ids, the code uses "-2" for the tile labelled AI识别,
        /// "0" for the tile titled by HotSpTitle and "-1" for the add-category tile. BindGoods, the
        /// scale events, dj_Paint and the right-click handlers all branch on these values.
        /// </summary>
        private string _categoryId = string.Empty;

        // 商品分类分页
        private int _categoryCount;

        // 商品分类分页数量
        private int _categorySize;
        /// <summary>
        /// Zero-based page of the first-level category strip. BindCategory shows
        /// list.Skip(_categoryIndex * _categorySize).Take(_categorySize), and
        /// CategoryPage_MouseDown keeps it within the page count.
        /// </summary>
        private int _categoryIndex;

        //查商品子类数据
        private int _categoryChildCount;

        /// <summary>
        /// _categoryChildSize is set to the full child count when a parent tile is clicked, so the
        /// child strip starts as a single page; _categoryChildIndex is the page that
        /// CategoryPage_MouseDown moves.
        /// </summary>
        private int _categoryChildSize;
        private int _categoryChildIndex;
        /// <summary>
        /// Descendant categories of the selected one, gathered by getChildList. BindGoods passes
        /// them to GetListByIdSpfl together with _categoryId. Category_MouseDown replaces the list
        /// on each click; it is empty when the tile has no descendants or when categories are not
        /// split into two levels.
        /// </summary>
        private List<Tb_Spfl> _child_sps = new List<Tb_Spfl>();

        // 商品分页
        public int _goodsCount;

        /// <summary>
        /// _goodsSize is the number of tiles SpsBuild created, _goodsIndex the zero-based goods
        /// page, and _goodsCount the length of the full goods list before paging.
        /// </summary>
        public int _goodsSize;
        public int _goodsIndex;
        /// <summary>
        /// Cart paging: _pageindex is the zero-based cart page and _pagesize the rows per page. The
        /// 9 is only a start value; FrmOrder_Load replaces it from the cart panel height, and
        /// ShowScale can replace it from LineBuild.Build.
        /// </summary>
        public int _pageindex;
        public int _pagesize = 9;
        /// <summary>
        /// Static, so it is first captured when the type initializes and then overwritten in
        /// FrmOrder_Load with the UI thread's context. Scale, AI and edit-dialog callbacks Post
        /// through it so category clicks and rebinding run on the UI thread.
        /// </summary>
        private static SynchronizationContext SynContext = SynchronizationContext.Current;
        public Member _member;
        public ThirdPartyHy _thirdPartyHy;
        public Tb_User _user;
        public LineBuild buildLine;
        /// <summary>
        /// _line is the line ViewLine last built or merged, or the one the live scale event last
        /// looked up. _lines is the whole cart, ordered by xh ascending, or descending when the
        /// carorder setting is "1". UpdateInfo resets both.
        /// </summary>
        public Line _line = new Line();
        public Tb_UserBLL _tb_UserBLL = new Tb_UserBLL();
        public List<Line> _lines = new List<Line>();
        public FrmScale _frmScale;
        private MainController nav = new MainController();
        public string _dzc_realtime_show_zl;
        public string _dzc_is_link;
        private string _dzc_show_type;
        /// <summary>
        /// Both are read once in the constructors and stay 0 when the setting is missing or not a
        /// number. _dzc_is_read_wdzl 1 makes ViewLine refuse a weight the scale does not flag as
        /// stable; _dzc_lxcz 1 turns on cumulative weighing, handled with last_weight_sp and
        /// result_last_weight.
        /// </summary>
        private int _dzc_is_read_wdzl;
        private int _dzc_lxcz;
        /// <summary>
        /// Ids of cart lines whose weight is already on the scale in cumulative mode. ViewLine adds
        /// each new weighed line, the lblWeight TextChanged handler empties the list when the
        /// reading drops to zero or below, and the sum of those lines' sl is taken off the next
        /// reading.
        /// </summary>
        private List<string> last_weight_sp = new List<string>();
        /// <summary>
        /// Running total of weight already given to lines in cumulative mode; it is reset together
        /// with last_weight_sp.
        /// </summary>
        private decimal result_last_weight = 0;
        private Jsontemplate _jsontemplate;
        private ILsBuild _lsBuild;
        private bool aotusize;
        private readonly GrantBLL grantBLL = new GrantBLL();
        private List<Ts_Local> _local;
        private List<Tb_Spfl> _list;

        public int pay_key = 0;
        private List<Tb_Pay> _pays = new List<Tb_Pay>();
        private List<Tb_Shopsp> _list_ai;
        public KeyboardFullNew keyboardFull;
        /// <summary>
        /// Weight from the AI settings file, 0 when empty. Above it, an automatic search is
        /// narrowed to flag_czfs 1 or 2 goods and its results are routed into the AI list.
        /// </summary>
        public decimal _identify_qz_weight = 0m;

        private readonly SearchGoodsBLL searchGoodsBLL = new SearchGoodsBLL();
        private readonly Ts_LocalBLL localBLL = new Ts_LocalBLL();
        private readonly Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();
        private readonly KcBLL kcbll = new KcBLL();

        /// <summary>
        /// The AI settings are kept as strings and compared with "1" (and "2" for _sales_voice);
        /// "0" or any other value leaves the feature off.
        /// </summary>
        public string _enable_identify = "0";
        public string _search_not_identify = "0";
        public int _sel_row = 0;
        public string _auto_identify_print = "0";
        /// <summary>
        /// Feature string from the latest AI recognition, set by SearchAI. While it is non-empty, a
        /// goods click can save the captured image for goods without a picture, BindGoods shows the
        /// re-identify button, and ViewLine reports the sale to the scale and then clears it.
        /// </summary>
        public string _feature = string.Empty;
        public string _sales_voice = string.Empty;
        private bool _base_auto_printlable = false;
        public bool _dj_dw_Paint = true;
        /// <summary>
        /// Brush for the unit part drawn by dj_Paint, created on the first paint from the
        /// template's unit font color and reused on later paints.
        /// </summary>
        private SolidBrush brush_dw;
        public bool _realtimepromotion;
        /// <summary>
        /// The je labels of the goods tiles, looked up on the first TransfEventShowJe call in the
        /// AI category and reused on later calls.
        /// </summary>
        public List<Control> ctr_sp_je;

        private readonly Tb_Sp_Pic_InitBLL _tb_Sp_Pic_InitBLL = new Tb_Sp_Pic_InitBLL();
        private readonly Tb_Sp_PicBLL _tb_Sp_Pic = new Tb_Sp_PicBLL();

        /// <summary>
        /// When the base_only_seach_cz setting is "1", SearchValue keeps only goods with flag_czfs
        /// 1 or 2 from a result with several matches.
        /// </summary>
        private bool _base_only_seach_cz = false;

        /// <summary>
        /// Current number in ScanOrder mode. UpdatePaihao computes it, UpdateInfo saves it as
        /// last_paihao, and _isupdatepaihao false skips that save once.
        /// </summary>
        public string _paihao = "0001";
        /// <summary>
        /// 1 or 2, set by btntangshi_Click, saved as the ordertype setting and passed to each
        /// LineBuild.Fill call made in this form.
        /// </summary>
        public int _flag_type = 1;
        public bool _isupdatepaihao = true;
        /// <summary>
        /// Turns on the keystroke timing in SearchText_KeyPress that sets the issaomaqiang flag
        /// passed on to the search.
        /// </summary>
        public bool _scan_nosearchnocode = false;
        private bool _pos_czsp_gjzj = false;
        /// <summary>
        /// Token source for the running keyword search. Search cancels it and makes a new one
        /// before each plain keyword search, so an earlier search still running returns a cancel
        /// result instead of adding goods.
        /// </summary>
        public CancellationTokenSource _cts = new CancellationTokenSource();
        /// <summary>
        /// Shortcut table, loaded once when the form is built; ProcessCmdKey matches each key press
        /// against its key_name entries.
        /// </summary>
        private readonly List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();
        /// <summary>
        /// When set, an 11-character keyword starting with '1' goes to Member_Search instead of the
        /// goods search, provided the Find grant succeeds.
        /// </summary>
        private bool _pos_spinput_queryhy = false;
        private MemberBLL memberBLL = null;

        private IContainer components = null;
        public Panel PanelRight;
        public Panel panel_cate_area;
        public Panel PanelMiddle;
        private FlowLayoutPanel flpGoods;
        private Panel panelMeal;
        public Panel panel_ticket_area;
        private FontDialog fontDialog1;
        public Panel panel_goods_area;
        public Panel PanelLeft;
        private Panel panel_right_fill_fill;
        public Panel panel_right_bottom;
        private Label NotData;
        public Panel panel_search_box;
        public Panel panel_fy;
        private Panel scalePanel;

        /// <summary>
        /// Parameterless constructor. It reads the same settings as the two-argument one but leaves
        /// _lsBuild and _jsontemplate unset, and FrmOrder_Load uses both.
        /// </summary>
        public FrmLs()
        {
            DoubleBuffer(this.Controls);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            InitializeComponent();
            // One try covers every read here, so a failure in any of them, such as an
            // identify_qz_weight that is not a number, skips the remaining reads and is only
            // logged.
            try
            {
                var ini = new Utility.IniUtil(PublicUtil.AiSettingIni);
                _enable_identify = ini.GetValue("parameter", "enable_identify");
                _search_not_identify = ini.GetValue("parameter", "search_not_identify");
                _sales_voice = ini.GetValue("parameter", "sales_voice");

                // A missing setting gives a null value; int.TryParse then fails and leaves the
                // field at 0.
                int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
                int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out _dzc_lxcz);
                var weight = ini.GetValue("parameter", "identify_qz_weight");
                // An empty value is read as "0"; anything decimal.Parse cannot read throws into
                // the catch and leaves the weight at 0.
                _identify_qz_weight = decimal.Parse(string.IsNullOrEmpty(weight) ? "0" : weight);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Main constructor. Only the weight parse is guarded, so a failure while reading the local
        /// settings reaches the caller. A null template is replaced by a default Jsontemplate and
        /// sets aotusize, which CateBuild and SpsBuild receive.
        /// </summary>
        public FrmLs(Jsontemplate jsontemplate, ILsBuild lsBuild)
        {
            Log.Info("零售界面构造");
            InitializeComponent();
            _lsBuild = lsBuild;

            var ini = new Utility.IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = ini.GetValue("parameter", "enable_identify");
            _search_not_identify = ini.GetValue("parameter", "search_not_identify");
            _sales_voice = ini.GetValue("parameter", "sales_voice");

            int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
            int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out _dzc_lxcz);
            try
            {
                var weight = ini.GetValue("parameter", "identify_qz_weight");
                _identify_qz_weight = decimal.Parse(string.IsNullOrEmpty(weight) ? "0" : weight);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
            if (jsontemplate == null)
            {
                _jsontemplate = new Jsontemplate();
                aotusize = true;
            }
            else
            {
                _jsontemplate = jsontemplate;
            }
            Log.Info("零售界面构造end");
        }

        /// <summary>
        /// Hooked to Shown, so it runs when the form is first displayed. Order matters: settings
        /// and the scale come first, then the cart page size from the ticket panel, then the
        /// categories (which select the first tile and bind its goods), the search box and paging
        /// labels, and last UpdateInfo to start an empty bill.
        /// </summary>
        private void FrmOrder_Load(object sender, EventArgs e)
        {
            // Replaces the context captured at type initialization with the UI thread's, so later
            // Post calls from scale and AI callbacks run on this form's thread.
            SynContext = SynchronizationContext.Current;
            Log.Info("零售界面加载");

            var dj_dw_Paint = localBLL.GettUIIni("dj_dw_Paint");
            if (!string.IsNullOrEmpty(dj_dw_Paint))
            {
                // Only "0" turns owner-drawn prices off; any other non-empty value turns them on,
                // and an empty value keeps the default true.
                _dj_dw_Paint = dj_dw_Paint == "0" ? false : true;
            }
            buildLine = new LineBuild(null, this);
            _lsBuild.BuilderAfter();

            _local = localBLL.Get();
            // ShowScale reads _local, so _local is loaded first. ShowScale may set _pagesize
            // itself; the calculation below then replaces it.
            ShowScale();

            _base_auto_printlable = _local.FirstOrDefault(t => t.bm == "base_auto_printlable")?.value == "1" ? true : false;
            _scan_nosearchnocode = _local.FirstOrDefault(t => t.bm == "scan_nosearchnocode")?.value == "1" ? true : false;
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            // Rows per cart page = panel height / (row height + 6), with 20 added to the row
            // height in ScanOrder mode. Example: a 400-pixel panel with 60-pixel rows in ScanOrder
            // mode gives 400 / 86 = 4 rows. A result of 0 falls back to 6.
            int lineHeight = _jsontemplate.ticket_Area.items.height;
            if (BLL.BaseBLL._ScanOrder == "1")
            {
                lineHeight += 20;
            }
            _pagesize = flpCart.Height / (lineHeight + 6);
            if (_pagesize <= 0)
            {
                _pagesize = 6;
            }
            Control btnUp = panel_ticket_area.Controls.Find("btn_up", true)?.FirstOrDefault();
            Control btnNext = panel_ticket_area.Controls.Find("btn_next", true)?.FirstOrDefault();
            // The template has to provide btn_up and btn_next in the ticket area; both are
            // subscribed without a null check.
            btnUp.Click += this.btn_Up_Cilck;
            btnNext.Click += this.btn_down_Cilck;

            // Unfiltered category list; BindCategory reloads it at once, keeping only entries with
            // flag_notouch 0.
            _list = new Tb_SpflBLL().GetList();
            BindCategory();
            Control searchText = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
            if (searchText != null)
            {
                searchText.KeyPress += SearchText_KeyPress;
                searchText.Focus();
            }

            // 翻页
            var xLabel = panel_right_bottom.Controls.Find<Label>(true).FirstOrDefault(a => a.Name == "PREVIOUS");
            // Both paging labels share one handler, which tells them apart by Name.
            var xLabel2 = panel_right_bottom.Controls.Find<Label>(true).FirstOrDefault(a => a.Name == "NEXT");
            if (xLabel != null)
            {
                xLabel.MouseClick += GoodsPage_MouseDown1;
            }
            if (xLabel2 != null)
            {
                xLabel2.MouseClick += GoodsPage_MouseDown1;
            }

            var realtimepromotion = localBLL.GettUIIni("realtimepromotion");
            if (!string.IsNullOrEmpty(realtimepromotion))
            {
                _realtimepromotion = realtimepromotion == "1" ? true : false;
            }

            // Starts a fresh bill: empty cart, no member, a new bill id and number.
            UpdateInfo();

            _base_only_seach_cz = _local.FirstOrDefault(t => t.bm == "base_only_seach_cz")?.value == "1";
            _pos_spinput_queryhy = _local.FirstOrDefault(t => t.bm == "pos_spinput_queryhy")?.value == "1";
            _pos_czsp_gjzj = _local.FirstOrDefault(t => t.bm == "pos_czsp_gjzj")?.value == "1";
            if (keyboardFull != null)
            {
                keyboardFull.Focus();
            }

            Log.Info("所有加载完毕");
            // Adds the draggable re-identify label only when identification is on; BindGoods later
            // toggles its visibility.
            build_ls_hand_identify();

            MQTTUpdateDataUI();

            // NFC callback. It ignores empty barcodes and any tap while a FrmPayScan or FrmPayment
            // form is open. A non-empty alipayUid is stored on _thirdPartyHy, which is created if
            // needed, and the barcode search is queued on the UI thread with BeginInvoke.
            alipaynfc.TransfEvent += (extinfo) =>
            {
                if (string.IsNullOrEmpty(extinfo.barCode))
                {
                    return;
                }
                foreach (Form f in Application.OpenForms)
                {
                    if (f is FrmPayScan || f is FrmPayment) return;
                }

                if (!string.IsNullOrEmpty(extinfo.alipayUid))
                {
                    if (_thirdPartyHy == null) _thirdPartyHy = new ThirdPartyHy();
                    _thirdPartyHy.alipayUid = extinfo.alipayUid;
                }

                this.BeginInvoke(new MethodInvoker(() =>
                {
                    Search(extinfo.barCode, issaomaqiang: false);
                }));
            };
        }

        /// <summary>
        /// Decides whether a scale is in use and how it appears. With identification on, the scale
        /// counts as linked and the AI service is checked in the background to set NotData;
        /// otherwise the dzc_is_link setting decides. A linked scale shows scalePanel, raises
        /// quantity precision to at least three decimals, and either embeds FrmScale in the panel
        /// for live display or identification, or keeps it as a separate dialog that ViewLine
        /// shows.
        /// </summary>
        public void ShowScale()
        {
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            if (_enable_identify == "1")
            {
                _dzc_is_link = "1";
                // DoWorkAsync gets a work callback and a result callback; the service check result
                // decides NotData's image and text.
                this.DoWorkAsync(br =>
                {
                    br.Success = FrmScale.AIBLL.CheckAiService().Success;
                    return br;
                }, br =>
                {
                    try
                    {
                        if (!br.Success)
                        {
                            NotData.Image = Properties.Resources.not_service;
                            NotData.Text = LangUtil.GetLanguageText("正在启动AI服务...");
                        }
                        else
                        {
                            NotData.Image = Properties.Resources.notczdata;
                            NotData.Text = LangUtil.GetLanguageText("暂无称重商品");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }, false, 0, null, true);
            }
            else
            {
                _dzc_is_link = _local.FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }
            if (_dzc_is_link == "1" || _enable_identify == "1")
            {
                scalePanel.Visible = true;
                // Weights need three decimals, so an sl_digit below 3 is raised to 3 in both the
                // stored parameter and the field.
                if (_sl_digit < 3)
                {
                    new BLL.Ts_ParmBLL().UpdateParm("sl_digit", "3");
                    _sl_digit = 3;
                }
                _frmScale = nav.FrmScale;
                // A reading of zero or below, or text that does not parse, ends a cumulative
                // weighing round by clearing the running total and the tracked line ids.
                _frmScale.lblWeight.TextChanged += (_o, _e) =>
                {
                    decimal weight = 0;
                    decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                    if (weight <= 0)
                    {
                        result_last_weight = 0;
                        last_weight_sp = new List<string>();
                    }
                };
                _dzc_realtime_show_zl = localBLL.Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;
                _dzc_show_type = localBLL.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
                // Embedded mode: FrmScale becomes a non-top-level child docked inside scalePanel,
                // and its events drive the live updates below.
                if ((_dzc_realtime_show_zl == "1") || _enable_identify == "1")
                {
                    _frmScale.TopLevel = false;
                    _frmScale.Dock = DockStyle.Fill;
                    _frmScale.Height = 70;
                    _frmScale.container.Dock = DockStyle.Fill;
                    _frmScale.container.BringToFront();
                    scalePanel.Controls.Add(_frmScale);
                    // Live weight feed. The cart line whose xh equals the cart panel's TabIndex is
                    // treated as selected; if it is a weighed line (flag_czfs 1), its sl follows
                    // the scale, then the cart is repriced and the current page redrawn.
                    _frmScale.TransfEvent += (val) =>
                    {
                        decimal weight = 0;
                        decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                        _line = this._lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                        if (_line != null && _line.flag_czfs == 1)
                        {
                            if (_dzc_lxcz == 1)
                            {
                                // Cumulative mode subtracts the weight of the other tracked lines.
                                // Example: the scale reads 1.500 and other tracked lines hold
                                // 1.000, so this line gets 0.500 and the running total becomes
                                // 1.500. A result of zero or below stops with a message.
                                result_last_weight = _lines.Where(a => last_weight_sp.Any(t => a.id.Equals(t)) && a.id != _line.id).Sum(a => a.sl);
                                weight = weight - result_last_weight;
                                if (weight <= decimal.Zero)
                                {
                                    using (Messages ms = new("请放商品后再操作", false)) { ms.ShowDialog(); }
                                    return;
                                }
                                else
                                {
                                    result_last_weight = result_last_weight + weight;
                                    _frmScale.lbl_lxcz.Text = weight.ToString();
                                }
                            }

                            _line.sl = weight;
                            var priceFactory = new PriceFactory();
                            // The first pass prices with the flag false; a second pass with true
                            // runs only when _realtimepromotion is set. LineHandle repeats the
                            // same pair.
                            priceFactory.Create().Execute(_member, ref _lines, false);
                            if (_realtimepromotion)
                            {
                                priceFactory.Create().Execute(_member, ref _lines, true);
                            }
                            List<Line> limits = _lines.Skip<Line>(_pageindex * _pagesize).Take<Line>(_pagesize).ToList<Line>();
                            buildLine.Fill(panel_ticket_area, flpCart, _lines, limits, _pagesize, _pageindex, line: _line, true, true, flagType: _flag_type);
                        }
                    };
                    // AI result feed. A failure with a message shows that message on NotData;
                    // otherwise NotData's text is reset and the recognised items go to SearchAI
                    // along with the timing figures for its log.
                    _frmScale.TransfEventAI += (val, b, msg, log_count, milli_second) =>
                    {
                        if (!b && msg != "")
                        {
                            NotData.Image = Properties.Resources.not_service;
                            NotData.Text = msg;
                        }
                        else
                        {
                            if (NotData.Text != "暂无称重商品")
                            {
                                NotData.Image = Properties.Resources.notczdata;
                            }
                            NotData.Text = "暂无称重商品";
                            SearchAI(val, null, log_count, milli_second);
                        }
                        if (_search_not_identify == "1" && !b)
                        {
                            if (log_count == -9 && keyboardFull != null)
                            {
                                keyboardFull.txtKeyword3.Text = "";
                            }
                        }
                    };
                    // Refreshes the je labels in the AI category to val times the price for each
                    // visible tile. The price is dj_ls, replaced by dj_hy, dj_hy2 or dj_hy3 when
                    // the member's flag_yhlx is 2, 3 or 4 and that price is above 0. Example: val
                    // 0.5 with dj_ls 12.00 shows 6.00, rounded to _je_digit.
                    _frmScale.TransfEventShowJe += (val) =>
                    {
                        if (_categoryId == "-2")
                        {
                            if (ctr_sp_je == null)
                            {
                                ctr_sp_je = flpGoods.Controls.Find("je", true).ToList();
                            }
                            if (ctr_sp_je != null)
                            {
                                foreach (var control in ctr_sp_je)
                                {
                                    if (control.Visible && control.Tag != null)
                                    {
                                        Tb_Shopsp sp = control.Tag as Tb_Shopsp;

                                        decimal dj = sp.dj_ls;
                                        if (_member != null && _member.baseinfo != null)
                                        {
                                            if (_member.baseinfo.flag_yhlx == 2 && sp.dj_hy > 0)
                                            {
                                                dj = sp.dj_hy;
                                            }
                                            else if (_member.baseinfo.flag_yhlx == 3 && sp.dj_hy2 > 0)
                                            {
                                                dj = sp.dj_hy2;
                                            }
                                            else if (_member.baseinfo.flag_yhlx == 4 && sp.dj_hy3 > 0)
                                            {
                                                dj = sp.dj_hy3;
                                            }
                                        }

                                        control.Visible = true;
                                        control.Text = (val * dj).Digit(_je_digit).ToString();
                                    }
                                }
                            }
                        }
                    };
                    _frmScale.Show();
                    // The cart rows are rebuilt and the page size taken from the builder; when
                    // this runs from FrmOrder_Load, the later height calculation there replaces
                    // the value.
                    _pagesize = new LineBuild(_jsontemplate?.ticket_Area, this).Build(panel_ticket_area);
                }
                else
                {
                    // Dialog mode: scalePanel is removed from the form and FrmScale gets a fixed
                    // 464 x 556 size, _Radius 15 and _MDIChild set; ViewLine shows it with
                    // ShowDialog when dzc_show_type is "1".
                    Control control = this.Controls.Find("scalePanel", false).FirstOrDefault();
                    if (control != null)
                    {
                        this.Controls.Remove(control);
                    }
                    _frmScale.Width = 464;
                    _frmScale.Height = 556;
                    _frmScale._Radius = 15;
                    _frmScale._MDIChild = true;
                    _frmScale.content.Dock = DockStyle.Fill;
                    _frmScale.content.BringToFront();
                }
            }
        }

        // 点击商品分类面板第一层使用模板    isClear表示是否清空商品栏
        public void BindCategory(string panelname = "catepanel0", List<Tb_Spfl> list = null, bool isClear = false)
        {
            //清空购物区面板
            if (isClear)
            {
                // isClear also clears the goods tiles and is passed to CateBuild so the strips are
                // rebuilt as well.
                flpGoods.RemoveControls();
            }
            // distinguish_cate "1" splits categories into a first-level strip (catepanel0) and a
            // child strip (catepanel1); "0" merges all categories into one list spread over both
            // panels. With list null, the first-level list is built here with pseudo tiles added;
            // a list that is given is shown as is on panelname.
            string distinguish_cate = _jsontemplate.goods_Area.cate_Area.items.distinguish_cate;
            // Build returns the number of tile slots in one panel, and both page sizes start from
            // it.
            _categoryChildSize = _categorySize = new CateBuild(_jsontemplate.goods_Area.cate_Area, aotusize).Build(panel_cate_area, isClear);

            // Reloaded on every call so new categories appear; getChildList and getspfl_father
            // read this filtered list.
            _list = new Tb_SpflBLL().GetList().Where(a => a.flag_notouch == 0).ToList(); //获取分类
            var temp = list;
            //查商品分类
            if (list == null)
            {
                if (distinguish_cate == "1")
                {
                    list = _list.Where<Tb_Spfl>(t => t.id_father == "0").OrderBy(t => t.sort_id).ToList<Tb_Spfl>();
                }
                else
                {
                    list = _list.OrderBy(t => t.sort_id).ToList<Tb_Spfl>();
                    // In merged mode one page spans row_count panel rows; for example 6 slots per
                    // panel and row_count 2 give 12 categories per page.
                    _categorySize = _categorySize * _jsontemplate.goods_Area.cate_Area.items.row_count;
                }
                if (_jsontemplate.goods_Area.cate_Area.items.cate_list.Count > 0)
                {
                    // Template overrides: categories listed with is_show_local "0" are removed,
                    // and those listed with "1" take the template's sort_num as sort_id.
                    var delList = list.Where(a => _jsontemplate.goods_Area.cate_Area.items.cate_list.Any(t => a.id.Equals(t.cate_id) && t.is_show_local == "0")).ToList<Tb_Spfl>();
                    foreach (var del in delList)
                    {
                        list.Remove(del);
                    }

                    foreach (var item in list)
                    {
                        var find = _jsontemplate.goods_Area.cate_Area.items.cate_list.Where<Model.Other.cate_area_items_list>(a => a.is_show_local == "1" && a.cate_id == item.id).FirstOrDefault();
                        if (find != null)
                        {
                            item.sort_id = find.sort_num;
                        }
                    }
                }

                // The hot tile (id "0") is added only when HotSpTitle returns something other than
                // an empty string.
                string title = HotSpTitle();
                //热门商品数量为0时则不显示第一个分类热销商品
                if (title != "")
                {
                    list.Insert(0, new Tb_Spfl() { mc = title, sort_id = 0, id = "0" });
                }

                // The AI tile (id "-2") is inserted at the front, ahead of the hot tile.
                if (_enable_identify == "1")
                {
                    list.Insert(0, new Tb_Spfl() { mc = LangUtil.GetLanguageText("AI识别"), sort_id = 0, id = "-2" });
                }

                // OrderBy is stable, so tiles sharing sort_id 0 keep their order: the AI tile,
                // then the hot tile, then categories sorted as 0. The add tile (id "-1") is
                // appended after sorting, so it always comes last, on the final page.
                list = list.OrderBy(a => a.sort_id).ToList();
                list.Insert(list.Count, new Tb_Spfl() { mc = "+" + LangUtil.GetLanguageText("新增类别"), sort_id = 0, id = "-1" });

                // One page of the full list; _categoryCount counts the pseudo tiles too. Example:
                // 20 entries, 8 per page and _categoryIndex 1 show entries 8 to 15.
                temp = list.Skip<Tb_Spfl>(this._categoryIndex * this._categorySize).Take<Tb_Spfl>(this._categorySize).ToList<Tb_Spfl>();
                _categoryCount = list.Count;
            }

            if (distinguish_cate == "0")
            {
                panelname = "catepanel0";
            }
            Control control = panel_cate_area.Controls.Find(panelname, false).FirstOrDefault();
            if (control == null)
            {
                return;
            }
            // All slot panels of the target strip. In merged mode the other strip's slots are
            // appended, so one page of categories fills both panels in turn.
            List<Panel> list2 = control.Controls.Find<Panel>(true);

            if (distinguish_cate == "0") //不区分一级分类和二级分类  合二为一
            {
                string panelname2 = panelname == "catepanel0" ? "catepanel1" : "catepanel0";
                Control control2 = panel_cate_area.Controls.Find(panelname2, false).FirstOrDefault();
                if (control2 != null)
                {
                    list2.AddRange(control2.Controls.Find<Panel>(true));
                    var categoryPrevious = control2.Controls.Find("categoryPrevious", true)?.FirstOrDefault();
                    var categoryNext = control2.Controls.Find("categoryNext", true)?.FirstOrDefault();
                    if (categoryPrevious != null)
                    {
                        // Handlers are removed before being added because this method runs on
                        // every click and page turn; a plain += would fire CategoryPage_MouseDown
                        // several times per click.
                        categoryPrevious.MouseDown -= new MouseEventHandler(this.CategoryPage_MouseDown);
                        categoryNext.MouseDown -= new MouseEventHandler(this.CategoryPage_MouseDown);

                        categoryPrevious.MouseDown += new MouseEventHandler(this.CategoryPage_MouseDown);
                        categoryNext.MouseDown += new MouseEventHandler(this.CategoryPage_MouseDown);
                    }
                }
            }

            //点击商品分页
            var currentCategoryPrevious = control.Controls.Find("categoryPrevious", true)?.FirstOrDefault();
            var currentCategoryNext = control.Controls.Find("categoryNext", true)?.FirstOrDefault();
            // The target strip must contain categoryPrevious and categoryNext; they are used here
            // without a null check.
            currentCategoryPrevious.MouseDown -= new MouseEventHandler(this.CategoryPage_MouseDown);
            currentCategoryNext.MouseDown -= new MouseEventHandler(this.CategoryPage_MouseDown);
            currentCategoryPrevious.MouseDown += new MouseEventHandler(this.CategoryPage_MouseDown);
            currentCategoryNext.MouseDown += new MouseEventHandler(this.CategoryPage_MouseDown);

            //遍历商品分类面板Panel集合
            for (int i = 0; i < list2.Count; i++)
            {
                // Slots beyond the page get blank text and a null Tag, and Category_MouseDown
                // ignores clicks on a null Tag.
                Tb_Spfl tb_SpflBLL = null;
                if (temp.Count > i)
                {
                    tb_SpflBLL = temp[i];
                }
                Panel panel = list2[i];
                Label label = panel.Controls.Find<Label>(true).FirstOrDefault();
                if (panelname == "catepanel0")
                {
                    // Base colors: first-level slots (83, 87, 105), child slots (104, 134, 154),
                    // the add tile (254, 173, 6). Category_MouseDown restores the first two when
                    // it moves the highlight, so they have to stay the same in both places.
                    panel.BackColor = System.Drawing.Color.FromArgb(83, 87, 105);
                }
                else
                {
                    panel.BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
                }
                if (tb_SpflBLL == null)
                {
                    label.Text = "";
                    label.Tag = null;
                }
                else
                {
                    if (tb_SpflBLL.id == "-1")
                    {
                        panel.BackColor = System.Drawing.Color.FromArgb(254, 173, 6);
                    }
                    panel.Tag = tb_SpflBLL;
                    if (label != null)
                    {
                        label.Text = tb_SpflBLL?.mc;
                        label.Tag = tb_SpflBLL;
                        label.MouseDown -= new MouseEventHandler(this.Category_MouseDown);
                        label.MouseDown += new MouseEventHandler(this.Category_MouseDown);
                        // The first slot of the first-level strip is selected by a synthetic click
                        // with null event args, which also binds its goods. The add tile is
                        // skipped there so no dialog opens, but _categoryId is set either way.
                        if (i == 0 && panelname == "catepanel0")
                        {
                            if (tb_SpflBLL.id != "-1")
                            {
                                Category_MouseDown(label, null);
                            }
                            _categoryId = tb_SpflBLL.id;
                        }
                    }
                }
            }
        }

        //分类点击事件
        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            // Null event args stand for a click made by code (BindCategory, SearchAI or the edit
            // dialog callback); otherwise only a single left click selects.
            if (e == null || (e.Button == MouseButtons.Left && e.Clicks == 1))
            {
                Label label = (Label)sender;
                Panel clickedPanel = (Panel)label.Parent;
                // Empty slots carry no Tag and are ignored.
                if (label.Tag == null)
                {
                    return;
                }
                Control control = label.Parent.Parent;
                // The add tile opens the new-category dialog and rebinds the strips after OK;
                // nothing else happens on that click.
                if (label.Tag != null && (label.Tag as Tb_Spfl).id == "-1")
                {
                    using (FrmAddShopSpfl frmAddShopSpfl = new())
                    {
                        if (frmAddShopSpfl.ShowDialog() == DialogResult.OK)
                        {
                            BindCategory();
                        }
                    }
                    return;
                }

                // The highlight colors, (252, 95, 106) for first-level tiles and (244, 164, 159)
                // for child tiles, also mark the selection: the previous selection is found by its
                // BackColor and set back to its base color. Goods_MouseDown's edit callback finds
                // the selected tile by looking for an XPanel whose _BackColor is the first color.
                if (control.Name == "catepanel0" || _jsontemplate.goods_Area.cate_Area.items.distinguish_cate == "0")
                {
                    if (_jsontemplate.goods_Area.cate_Area.items.distinguish_cate == "1")
                    {
                        Panel selectedPanel = control.Controls.Find<Panel>(true)?.FirstOrDefault(t => t.BackColor == System.Drawing.Color.FromArgb(252, 95, 106));
                        if (selectedPanel != null)
                        {
                            selectedPanel.BackColor = System.Drawing.Color.FromArgb(83, 87, 105);
                        }
                        clickedPanel.BackColor = System.Drawing.Color.FromArgb(252, 95, 106);
                    }
                    else
                    {
                        // Merged mode searches the parent of the strip, so a highlight in either
                        // panel is cleared.
                        Panel selectedPanel = control.Parent.Controls.Find<Panel>(true)?.FirstOrDefault(t => t.BackColor == System.Drawing.Color.FromArgb(252, 95, 106));
                        if (selectedPanel != null)
                        {
                            selectedPanel.BackColor = System.Drawing.Color.FromArgb(83, 87, 105);
                        }
                        clickedPanel.BackColor = System.Drawing.Color.FromArgb(252, 95, 106);
                    }
                }
                else
                {
                    Panel selectedPanel = control.Controls.Find<Panel>(true)?.FirstOrDefault(t => t.BackColor == System.Drawing.Color.FromArgb(244, 164, 159));
                    if (selectedPanel != null)
                    {
                        selectedPanel.BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
                    }
                    clickedPanel.BackColor = System.Drawing.Color.FromArgb(244, 164, 159);
                }

                if (label.Tag != null)
                {
                    Tb_Spfl spfl = label.Tag as Tb_Spfl;
                    List<Tb_Spfl> childlist = new List<Tb_Spfl>();
                    _categoryId = spfl.id;
                    // Two-level mode: a first-level tile with descendants fills the child strip
                    // with all of them on one page; a first-level tile without any clears the
                    // child strip; a child tile leaves the strip as it is. Example: A with child B
                    // and grandchild C puts B and C in the strip.
                    if (_jsontemplate.goods_Area.cate_Area.items.distinguish_cate == "1")
                    {
                        childlist = getChildList(spfl.id, childlist);
                        //判断此分类是否有子类
                        if (childlist.Count() > 0 && spfl.id_father == "0")
                        {
                            _categoryChildSize = childlist.Count;
                            _categoryChildIndex = 0;
                            _categoryChildCount = childlist.Count();
                            BindCategory("catepanel1", childlist);
                        }
                        else if (spfl.id_father == "0")
                        {
                            _categoryChildIndex = 0;
                            _categoryChildSize = 0;
                            _categoryChildCount = 0;
                            BindCategory("catepanel1", new List<Tb_Spfl>());
                        }
                    }
                    // Goods start again at page 0 and include the goods of the collected
                    // descendants.
                    _goodsIndex = 0;
                    _child_sps = childlist;
                    BindGoods();
                }
            }
            else if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // A right click in the AI category toggles the sim labels on tiles whose sim text
                // is not "0" and hides the rest.
                if (_categoryId == "-2")
                {
                    for (int i = 0; i < flpGoods.Controls.Count; i++)
                    {
                        Control control = flpGoods.Controls[i].Controls.Find("sim", true).FirstOrDefault();
                        if (control != null && control.Text != "0")
                        {
                            control.Visible = !control.Visible;
                        }
                        else
                        {
                            control.Visible = false;
                        }
                    }
                }
            }
        }

        //遍历该分类下所有的子级
        List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList)
        {
            // Depth-first walk over _list that collects every descendant of pId into reList, which
            // is also returned. Example: A has children B and D, and B has child C; with B before
            // D in _list, the result is B, C, D.
            foreach (var item in _list)
            {
                if (item.id_father == pId)
                {

                    reList.Add(item);

                    if (ifChilds(item.id))
                    {
                        getChildList(item.id, reList);
                    }
                }
            }
            return reList;
        }

        //判断该分类是否有子类
        bool ifChilds(string pId)
        {
            // True as soon as one entry of _list names pId as its father.
            bool b = false;
            foreach (var item in _list)
            {
                if (item.id_father == pId)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        //根据子分类Id获取父类Id
        string getspfl_father(string pId)
        {
            // Returns the top-level ancestor of pId, or pId itself when its father is "0" or not
            // in _list. Example: D under C under B under A, where A has father "0": the call for D
            // finds C, sees that C's father B is not top level and recurses on B; B's father A is
            // top level, so A is returned.
            Tb_Spfl retuen_spfl = _list.FirstOrDefault(a => a.id == pId);
            string f_id = retuen_spfl.id_father;
            if (f_id != "0")
            {
                var sp = _list.FirstOrDefault(a => a.id == f_id);
                if (sp != null)
                {
                    if (sp.id_father != "0")
                    {
                        return getspfl_father(sp.id_father);
                    }
                    else
                    {
                        return sp.id;
                    }
                }
            }
            return pId;
        }

        // 商品分类分页逻辑
        private void CategoryPage_MouseDown(object sender, MouseEventArgs e)
        {
            // Pages either strip. First-level or merged paging moves _categoryIndex and rebuilds
            // through BindCategory, which selects the first tile of the new page. Child paging
            // rebuilds the descendant list from the top-level ancestor of the current category and
            // shows one slice of it.
            Control control = sender as Control;
            if (control.Parent.Name == "catepanel0" || _jsontemplate.goods_Area.cate_Area.items.distinguish_cate == "0")
            {
                //点击上一页
                if ((sender as Control).Name == "categoryPrevious")
                {
                    if (_categoryIndex < 1) return;
                    _categoryIndex--;
                }
                else //点击下一页按钮
                {
                    // Ceiling division: 14 categories at 6 per page give (14 + 5) / 6 = 3 pages,
                    // so Next stops at index 2.
                    int totalPage = ((_categoryCount + _categorySize - 1) / _categorySize);
                    if (_categoryIndex == totalPage - 1) return;
                    _categoryIndex++;
                }
                // The selection is dropped; BindCategory sets it again from the first tile of the
                // new page.
                _categoryId = null;
                _goodsIndex = 0;

                BindCategory();
            }
            //查商品子类分页逻辑
            else if (control.Parent.Name == "catepanel1")
            {
                List<Tb_Spfl> childlist = new List<Tb_Spfl>();
                // By now _categoryId may be a child, so its top-level ancestor is looked up first
                // to rebuild the same list that the strip shows.
                string pid = _categoryId;
                pid = getspfl_father(pid);
                childlist = getChildList(pid, childlist);

                if ((sender as Control).Name == "categoryPrevious")
                {
                    if (_categoryChildIndex < 1) return;
                    _categoryChildIndex--;
                }
                else
                {
                    // While the child page size equals the child count, as Category_MouseDown sets
                    // it, there is a single page and Next returns at once.
                    int totalPage = ((_categoryChildCount + _categoryChildSize - 1) / _categoryChildSize);
                    if (_categoryChildIndex == totalPage - 1) return;
                    _categoryChildIndex++;
                }
                _goodsIndex = 0;

                childlist = childlist.Skip<Tb_Spfl>(this._categoryChildIndex * this._categoryChildSize).Take<Tb_Spfl>(this._categoryChildSize).ToList();
                BindCategory("catepanel1", childlist);
            }
            setFocus();
        }

        public void BindGoods(List<Tb_Shopsp> _temp = null, bool isClear = false)
        {
            try
            {
                // Fills the goods tiles. Source order: the AI list in the AI category, then a list
                // that is passed in (search results), then hot goods for id "0", else the goods of
                // the category and its descendants. The list is sorted by sort_id and paged by
                // _goodsIndex; images and stock are filled in later by background calls.
                panelMeal.Visible = false;
                List<Tb_Shopsp> total;
                if (_categoryId == "-2")
                {
                    total = _list_ai ?? new List<Tb_Shopsp>();
                }
                else if (_temp != null)
                {
                    total = _temp ?? new List<Tb_Shopsp>();
                }
                else if (_categoryId == "0")
                {
                    // Hot goods come as Tb_Shopsp_Query and are mapped to Tb_Shopsp; on screen
                    // they follow sort_id from the sort below, not the xh order used in HotSpInfo.
                    total = HotSpInfo().Mapper<Tb_Shopsp, Tb_Shopsp_Query>();
                }
                else
                {
                    //通过子分类获取商品
                    total = shopspBLL.GetListByIdSpfl(_categoryId, _child_sps).ToList();
                }
                _goodsCount = total == null ? 0 : total.Count;

                // SpsBuild creates or reuses the tiles in flpGoods and returns how many there are.
                _goodsSize = new SpsBuild(_jsontemplate.goods_Area, aotusize, this).Build(flpGoods, true, _enable_identify, isClear);
                // Example: 30 goods, 12 tiles and _goodsIndex 2 show goods 24 to 29 by sort_id.
                List<Tb_Shopsp> temp = total.OrderBy(a => a.sort_id).Skip(_goodsIndex * _goodsSize).Take(_goodsSize).ToList();

                if (temp == null || temp.Count <= 0)
                {
                    NotData.Visible = true;
                }
                else
                {
                    NotData.Visible = false;
                }

                // The picture folder is listed once here and the list is passed to every downpic
                // call of this bind.
                FileInfo[] files = null;
                string filePath = PublicUtil.PicPath;
                if (Directory.Exists(filePath))
                {
                    DirectoryInfo folder = new(filePath);
                    files = folder.GetFiles();
                }

                bool hasKc = false;
                for (int i = 0; i < flpGoods.Controls.Count; i++)
                {
                    Tb_Shopsp model = null;
                    if (temp.Count > i)
                    {
                        model = temp[i];
                    }
                    Control item = flpGoods.Controls[i];

                    // When the page holds fewer goods than tiles minus one, the last tile stays
                    // visible with _categoryId as its Tag instead of goods. Example: 12 tiles and
                    // 5 goods leave tiles 5 to 10 hidden and tile 11 showing.
                    if (i == flpGoods.Controls.Count - 1 && temp.Count < flpGoods.Controls.Count - 1)
                    {
                        item.Tag = _categoryId;
                        item.Visible = true;
                    }
                    else if (model == null)
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        item.Visible = true;

                        Control mc = item.Controls.Find("mc", true).FirstOrDefault();
                        Control dj = item.Controls.Find("dj", true).FirstOrDefault();
                        PictureBox im = item.Controls.Find("im", true).FirstOrDefault() as PictureBox;
                        Control bm = item.Controls.Find("bm", true).FirstOrDefault();
                        Control barcode = item.Controls.Find("barcode", true).FirstOrDefault();
                        Control gg = item.Controls.Find("gg", true).FirstOrDefault();
                        Control sim = item.Controls.Find("sim", true).FirstOrDefault();
                        Control je = item.Controls.Find("je", true).FirstOrDefault();
                        XLabel flag_czfs = item.Controls.Find("flag_czfs", true).FirstOrDefault() as XLabel;
                        Control kc = item.Controls.Find("kc", true).FirstOrDefault();

                        mc.Text = model.mc ?? "";
                        bm.Text = model.bm;
                        barcode.Text = model.barcode;
                        gg.Text = model.gg;

                        // Member prices apply only in the AI category: dj_hy, dj_hy2 or dj_hy3 for
                        // flag_yhlx 2, 3 or 4 when that price is above 0, otherwise dj_ls.
                        decimal _temp_dj_hy = model.dj_ls;
                        if (_categoryId == "-2" && _member != null && _member.baseinfo != null)
                        {
                            if (_member.baseinfo.flag_yhlx == 2 && model.dj_hy > 0)
                            {
                                _temp_dj_hy = model.dj_hy;
                            }
                            else if (_member.baseinfo.flag_yhlx == 3 && model.dj_hy2 > 0)
                            {
                                _temp_dj_hy = model.dj_hy2;
                            }
                            else if (_member.baseinfo.flag_yhlx == 4 && model.dj_hy3 > 0)
                            {
                                _temp_dj_hy = model.dj_hy3;
                            }
                        }

                        // sim and je are AI-category details. For weighed goods je shows the price
                        // times the current scale reading; 8.00 at 0.250 shows 2.00.
                        if (_categoryId != "-2")
                        {
                            sim.Visible = false;
                            je.Visible = false;
                        }
                        else if (model.flag_czfs == 1)
                        {
                            sim.Text = model.ai_sim.ToString();
                            decimal weight = 0;
                            decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                            je.Text = (_temp_dj_hy * weight).Digit(_je_digit).ToString();
                            je.Visible = true;
                        }
                        else
                        {
                            je.Visible = false;
                        }

                        // flag_czfs 1 and 2 each get a tag with their own text and color; 0 hides
                        // the tag.
                        if (flag_czfs != null)
                        {
                            if (model.flag_czfs != 0)
                            {
                                flag_czfs.Visible = true;
                                flag_czfs.Text = model.flag_czfs == 1 ? "称重" : "计件";
                                flag_czfs._BackColor = model.flag_czfs == 1 ? Color.FromArgb(255, 85, 85) : Color.FromArgb(255, 153, 0);
                            }
                            else
                            {
                                flag_czfs.Visible = false;
                            }
                        }

                        // A placeholder stock text is set now; bindUIkc writes real figures for
                        // this page once its background call returns.
                        if (kc != null && kc.Visible)
                        {
                            kc.Text = "库存 -";
                            if (!hasKc)
                            {
                                hasKc = true;
                            }
                        }

                        // A tile still marked as selected from the previous page gets the plain
                        // background back; its AccessibleName mark is left as it is.
                        if (item is Panel p && p.AccessibleName == "select")
                        {
                            p.BackgroundImage = Properties.Resources.sp_image;
                        }

                        // The tile, its children and grandchildren all get the goods in Tag and
                        // the same click handler, removed first so rebinding does not stack
                        // handlers. Goods_MouseDown then reads the goods from whichever control
                        // was hit.
                        item.MouseDown -= this.Goods_MouseDown;
                        item.MouseDown += this.Goods_MouseDown;
                        item.Tag = model;
                        foreach (Control c in item.Controls)
                        {
                            c.MouseDown -= this.Goods_MouseDown;
                            c.MouseDown += this.Goods_MouseDown;
                            c.Tag = model;

                            foreach (Control c2 in c.Controls)
                            {
                                c2.MouseDown -= this.Goods_MouseDown;
                                c2.MouseDown += this.Goods_MouseDown;
                                c2.Tag = model;
                            }
                        }

                        //单价绘画显示KG/件
                        if (_dj_dw_Paint)
                        {
                            // Owner-drawn price: the label text ends up empty and dj_Paint draws
                            // price and unit from the Tag. In the else branch the text holds the
                            // price (member price in the AI category) and the unit.
                            dj.Paint -= this.dj_Paint;
                            dj.Paint += this.dj_Paint;
                            string dw = model.dw == "" ? "" : "/" + model.dw;
                            dj.Text = model.dj_ls.Digit(_dj_digit).ToString() + dw;
                            dj.Text = "";
                        }
                        else
                        {
                            dj.Text = _temp_dj_hy.Digit(this._dj_digit) + "/" + model.dw;
                        }
                        
                        // The default image is shown first; downpic loads the real one
                        // asynchronously and applies it only to a tile that still carries this
                        // goods id.
                        if (im.Visible)
                        {
                            try
                            {
                                im.SetOwnedImage(new Bitmap(Properties.Resources.image_default));
                                downpic(files, model.id, model.id_sp, model.mc, (byte)model.flag_czfs);
                            }
                            catch (Exception ee)
                            {
                                Log.Info("绑定商品图片异常 :" + ee.Message);
                            }
                        }
                    }
                }

                if (hasKc)
                {
                    bindUIkc(temp);
                }

                // lbltext's parent is shown when a page outside the AI category is not full.
                Control new_lbltext = flpGoods.Controls.Find("lbltext", true).FirstOrDefault();
                Control lbltext_sb = this.Controls.Find("lbltext_sb", false).FirstOrDefault();
                if (new_lbltext != null)
                {
                    if (_categoryId == "-2")
                    {
                        new_lbltext.Parent.Visible = false;
                    }
                    else
                    {
                        if (temp.Count < _goodsSize)
                        {
                            new_lbltext.Parent.Visible = true;
                        }
                        else new_lbltext.Parent.Visible = false;
                    }
                }

                // The re-identify button shows in the AI category while a feature is pending,
                // except when a keyword is typed and the page is full.
                if (lbltext_sb != null)
                {
                    if (_categoryId == "-2" && _feature != "")
                    {
                        if (keyboardFull != null && keyboardFull.txtKeyword3.Text.Length > 0 && temp.Count == _goodsSize)
                        {
                            lbltext_sb.Visible = false;
                        }
                        else
                        {
                            lbltext_sb.Visible = true;
                        }
                    }
                    else
                    {
                        lbltext_sb.Visible = false;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void dj_Paint(object sender, PaintEventArgs e)
        {
            // Draws the price in the label's fore color and "/unit" in the template's unit color
            // side by side, placed according to TextAlign. Nothing is drawn without a goods Tag or
            // with an empty unit.
            Label label = (Label)sender;
            if (label.Tag != null)
            {
                Tb_Shopsp shopsp = label.Tag as Tb_Shopsp;
                if (shopsp != null && shopsp.dw != "")
                {
                    var rect = new Rectangle(0, 0, label.Width, label.Height);
                    using (var foreBrush = new SolidBrush(label.ForeColor))
                    {
                        if (brush_dw == null)
                        {
                            brush_dw = new SolidBrush(ColorTranslator.FromHtml(_jsontemplate.goods_Area.items.unit.font_color));
                        }
                        RectangleF numRect = default;
                        RectangleF unitRect = default;
                        string dw = shopsp.dw == "" ? "" : "/" + shopsp.dw;
                        decimal dj = shopsp.dj_ls.Digit(_dj_digit);
                        // Same member price choice as BindGoods, used only in the AI category.
                        if (_categoryId == "-2" && _member != null && _member.baseinfo != null)
                        {
                            if (_member.baseinfo.flag_yhlx == 2 && shopsp.dj_hy > 0)
                            {
                                dj = shopsp.dj_hy.Digit(_dj_digit);
                            }
                            else if (_member.baseinfo.flag_yhlx == 3 && shopsp.dj_hy2 > 0)
                            {
                                dj = shopsp.dj_hy2.Digit(_dj_digit);
                            }
                            else if (_member.baseinfo.flag_yhlx == 4 && shopsp.dj_hy3 > 0)
                            {
                                dj = shopsp.dj_hy3.Digit(_dj_digit);
                            }
                        }

                        // With pos_czsp_gjzj on, weighed goods priced per KG are drawn per 斤 at
                        // half the price, so 20.00/KG is drawn as 10.00/斤. Only the drawing
                        // changes; the goods price is untouched.
                        if (_pos_czsp_gjzj && shopsp.flag_czfs == 1)
                        {
                            // The unit must equal "KG", "kg" or "公斤" exactly. An empty unit is
                            // ruled out earlier by the dw != "" check.
                            if (new[] { "KG", "kg", "公斤" }.Contains(shopsp.dw))
                            {
                                dj = dj / 2;
                                dw = "/斤";
                            }
                        }

                        // Widths are measured for the whole text, the price alone and the unit
                        // alone, so the unit can start where the price ends.
                        string price = ParamController._money_symbol + dj.ToString();
                        SizeF szDw = e.Graphics.MeasureString(price + dw, label.Font); //总
                        SizeF szNum = e.Graphics.MeasureString(price, label.Font);
                        SizeF szUnit = e.Graphics.MeasureString(dw, label.Font);
                        numRect.Size = szDw;
                        if (label.TextAlign == ContentAlignment.MiddleLeft)
                        {
                            numRect.Location = new PointF(rect.X, rect.Y + ((rect.Height - szDw.Height) / 2));
                            unitRect.Location = new PointF(rect.X + szNum.Width, rect.Y + ((rect.Height - szDw.Height) / 2));
                        }
                        else if (label.TextAlign == ContentAlignment.MiddleRight)
                        {
                            // Right aligned: the unit ends at the right edge and the price ends
                            // where the unit begins.
                            unitRect.Location = new PointF(rect.X + (rect.Width - szUnit.Width), rect.Y + ((rect.Height - szDw.Height) / 2));
                            numRect.Location = new PointF((rect.X + (rect.Width - szNum.Width - szUnit.Width)), rect.Y + ((rect.Height - szDw.Height) / 2));
                        }
                        else
                        {
                            // Centered: the pair is centered as one text. Example: width 100,
                            // price 40, unit 20, combined 60: the price starts at (100 - 60) / 2 =
                            // 20 and the unit at (100 - 20 + 40) / 2 = 60, just where the price
                            // ends.
                            numRect.Location = new PointF(rect.X + ((rect.Width - szDw.Width) / 2), rect.Y + ((rect.Height - szDw.Height) / 2));
                            unitRect.Location = new PointF((rect.X + (rect.Width - szUnit.Width + szNum.Width) / 2), rect.Y + ((rect.Height - szDw.Height) / 2));
                        }
                        e.Graphics.DrawString(price, label.Font, foreBrush, numRect);
                        e.Graphics.DrawString(dw, label.Font, brush_dw, unitRect);
                    }
                }
            }
        }

        public void GoodsPage_MouseDown1(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            GoodsPage_MouseDown(control.Name);
        }

        /// <summary>
        /// Turns the goods page and rebinds. Previous stops at 0. Next uses ceiling division: 25
        /// goods at 10 per page give 3 pages, and at index 2, with 25 % 10 = 5 left over, it stops.
        /// </summary>
        public void GoodsPage_MouseDown(string sender)
        {
            if (sender == "PREVIOUS")
            {
                if (_goodsIndex < 1) return;
                _goodsIndex--;
            }
            else
            {
                int totalPage = ((_goodsCount + _goodsSize - 1) / _goodsSize);
                if (_goodsIndex == totalPage - 1 && _goodsCount % _goodsSize != 0) return;
                _goodsIndex++;
            }
            BindGoods();
        }

        //商品点击事件
        private async void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            // async void handler for tiles and their inner controls. It marks the hit tile with
            // AccessibleName "select" and the selected background, clearing the previous one. A
            // left click may save the AI capture as the goods picture, lets flag_industry 90 users
            // pick a variant, then adds the goods through SearchValue and may speak the result; a
            // right click opens the AI goods editor.
            Log.Info("点击商品");
            if (sender is Control c)
            {
                if (c.Tag is Tb_Shopsp model)
                {
                    Panel panel = null;
                    if (c is Panel pp)
                    {
                        panel = pp;
                        Panel selectedPanel = flpGoods.Controls.Find<Panel>(false).FirstOrDefault(a => a.AccessibleName == "select");
                        if (selectedPanel != null)
                        {
                            selectedPanel.AccessibleName = "";
                            selectedPanel.BackgroundImage = Properties.Resources.sp_image;
                        }
                        pp.BackgroundImage = Properties.Resources.sp_image_select;
                        pp.AccessibleName = "select";
                    }
                    else if (c.Parent is Panel ppl)
                    {
                        panel = ppl;
                        Panel selectedPanel = flpGoods.Controls.Find<Panel>(false).FirstOrDefault(a => a.AccessibleName == "select");
                        if (selectedPanel != null)
                        {
                            selectedPanel.AccessibleName = "";
                            selectedPanel.BackgroundImage = Properties.Resources.sp_image;
                        }
                        ppl.BackgroundImage = Properties.Resources.sp_image_select;
                        ppl.AccessibleName = "select";
                    }

                    if (e == null || (e.Button == MouseButtons.Left && e.Clicks == 1))
                    {
                        // With a pending feature and goods that have no picture, the AI capture
                        // feature.jpg is copied into the picture folder as <id_sp>.<extension>,
                        // after deleting an existing file whose name contains id_sp.
                        if (model != null && panel != null && _feature != "")
                        {
                            PictureBox im = panel.Controls.Find("im", true).FirstOrDefault() as PictureBox;
                            if (!model.is_pic)
                            {
                                var filePath = AppDomain.CurrentDomain.BaseDirectory + @"AI\Images\Temp\feature.jpg";
                                if (File.Exists(filePath))
                                {
                                    FileInfo[] files = null;
                                    if (!Directory.Exists(PublicUtil.PicPath))
                                    {
                                        Directory.CreateDirectory(PublicUtil.PicPath);
                                    }
                                    if (Directory.Exists(PublicUtil.PicPath))
                                    {
                                        DirectoryInfo folder = new(PublicUtil.PicPath);
                                        files = folder.GetFiles();
                                    }

                                    FileInfo imgfile = files?.FirstOrDefault(t => t.Name.Contains(model.id_sp));
                                    if (imgfile != null)
                                    {
                                        imgfile.Delete();
                                    }

                                    // The extension comes from the source file name, so the copy
                                    // is named <id_sp>.jpg.
                                    var pic = filePath.Split('.');
                                    var tx = pic[pic.Length - 1];
                                    var path = PublicUtil.PicPath + "\\" + model.id_sp + "." + tx;

                                    File.Copy(filePath, path, true);
                                }
                            }
                        }

                        if (Utility.LogonModel.user.flag_industry == 90)
                        {
                            // When the same id_xtsp has more than one goods, FrmColorSize picks
                            // one; closing it without OK adds nothing.
                            List<Tb_Shopsp> spById = shopspBLL.getSpListByidxtsp(model.id_xtsp);
                            if (spById.Count > 1)
                            {
                                using FrmColorSize frm = new(spById);
                                frm.TransfEvent += temp =>
                                {
                                    model = temp;
                                };
                                if (frm.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                        }
                        // Goods with ai_sim 0 are reloaded through GetSale_sp before they are
                        // sold.
                        if (model.ai_sim == decimal.Zero)
                        {
                            model = shopspBLL.GetSale_sp(model);
                        }

                        // With goods given, SearchValue goes straight to ViewLine.
                        BaseResult br = await SearchValue(model, null, _cts.Token, isthis: true);

                        var txtSearch = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
                        if (txtSearch != null)
                        {
                            txtSearch.Text = "";
                        }
                        // Speech follows only a successful add in the AI category: _sales_voice
                        // "1" speaks the name of _line, "2" the name and je_ys.
                        if(br.Success && _categoryId == "-2")
                        {
                            if (this._sales_voice == "1")
                            {
                                SpeechUtil.Speaking(_line.mc ?? "");
                            }
                            else if (this._sales_voice == "2")
                            {
                                SpeechUtil.Speaking(_line.mc + "  " + _line.je_ys.ToString("0.###") + " " + LangUtil.GetLanguageText("元"));
                            }
                        }

                        Log.Info("点击商品End");
                    }
                    else if (e.Button == MouseButtons.Right && e.Clicks == 1)
                    {
                            using (FrmEditAISp frm = new(model))
                            {
                                frm.TransfEvent += b =>
                                {
                                    // After an edit, the highlighted category tile is found by its
                                    // _BackColor and clicked again through SynContext, so the
                                    // goods refresh on the UI thread.
                                    var ctr_ctebtn = panel_cate_area.Controls.Find<XPanel>(true).FirstOrDefault(t => t._BackColor == System.Drawing.Color.FromArgb(252, 95, 106));
                                    var label = ctr_ctebtn?.Controls.Find<Label>(false)?.FirstOrDefault();
                                    if (ctr_ctebtn != null && SynContext != null)
                                    {
                                        SynContext.Post(d =>
                                        {
                                            Category_MouseDown(label, null);
                                        }, null);
                                    }
                                };
                                frm.ShowDialog(this);
                            }                        
                    }
                }
            }
        }

        /// <summary>
        /// Resolves goods and adds them through ViewLine. With model given, ViewLine is called
        /// directly. Otherwise str is searched off the UI thread: autosearch 2 binds the results
        /// into the goods tiles instead of adding, 3 returns failures quietly to Search's
        /// multi-code loop, and only 0 treats single letters as shortcut keys or shows not-found
        /// prompts. In identification mode, results other than a single item sold directly go to
        /// the AI list. On success br.Data becomes the cart.
        /// </summary>
        public async Task<BaseResult> SearchValue(Tb_Shopsp model, string str, CancellationToken token, byte autosearch = 0, bool isthis = true, bool issaomaqiang = false)
        {
            BaseResult br = new() { Success = false };
            if (model == null)
            {
                //仅精确查找称重
                bool base_only_seach_cz = false;
                // An exact weighed-only search applies when identification is on, the last scale
                // weight exceeds _identify_qz_weight and autosearch is 1.
                if (_enable_identify == "1" && _frmScale.weight_last > _identify_qz_weight && autosearch == 1)
                {
                    base_only_seach_cz = true;
                }
                
                // A single letter typed by hand is first tried as a goods shortcut key; other
                // input, or a miss, falls through to the full search.
                if (autosearch == 0 && str.Length == 1)
                {
                    if (Regex.IsMatch(str ?? "", @"^[A-Za-z]+$"))
                    {
                        br = searchGoodsBLL.ShortcutsKeySp(str);
                    }
                }

                if (!br.Success)
                {
                    // Runs on the thread pool. The token is checked before and after the query,
                    // and any exception becomes a cancel result, so callers treat cancellation and
                    // errors alike and return quietly.
                    br = await Task.Run(() =>
                    {
                        try
                        {
                            if (token.IsCancellationRequested)
                            {
                                return new BaseResult() { Success = false, Level = ErrorLevel.cancel };
                            }
                            var val = searchGoodsBLL.Search(str, base_only_seach_cz, isthis: isthis, autosearch: autosearch == 1, issaomaqiang: issaomaqiang);
                            if (token.IsCancellationRequested)
                            {
                                return new BaseResult() { Success = false, Level = ErrorLevel.cancel };
                            }
                            return val;
                        }
                        catch (Exception) {
                            return new BaseResult() { Success = false, Level = ErrorLevel.cancel };
                        }
                    }, token);
                }

                if (!br.Success && br.Level == ErrorLevel.cancel) return br;

                if (br.Success)
                {
                    //先找商品
                    if (br.Data as List<Tb_Shopsp> != null)
                    {
                        List<Tb_Shopsp> sps = br.Data as List<Tb_Shopsp>;
                        // Several matches can be narrowed to flag_czfs 1 or 2 by the
                        // base_only_seach_cz setting.
                        if (sps.Count > 1 && _base_only_seach_cz)
                        {
                            sps = sps.Where(a => a.flag_czfs == 1 || a.flag_czfs == 2).ToList();
                        }

                        if (_enable_identify != "1")
                        {
                            if (autosearch == 2)
                            {
                                _goodsIndex = 0;
                                BindGoods(sps);
                            }
                            else if (sps.Count == 1)
                            {
                                model = sps.FirstOrDefault();
                            }
                            else
                            {
                                // Several matches open the FrmSearchFood picker; closing it
                                // without a pick leaves model null and nothing is added.
                                using (FrmSearchFood g = new(sps))
                                {
                                    g.TransfEvent += r =>
                                    {
                                        model = r;
                                    };
                                    g.ShowDialog(this);
                                    g.Dispose();
                                }
                            }

                            if (model != null)
                            {
                                ViewLine(model);
                            }
                        }
                        else if (sps.Count == 1)
                        {
                            model = sps.FirstOrDefault();
                            // Identification mode with one match: goods with flag_czfs 0 or 2, or
                            // with a zkm, found by a manual search are sold directly; weighed
                            // goods, or goods found by another autosearch value, go to the AI list
                            // for the cashier to pick.
                            if ((model.flag_czfs == 0 || model.flag_czfs == 2 || !string.IsNullOrEmpty(model.zkm)) && autosearch == 0)
                            {
                                ViewLine(model);
                            }
                            else
                            {
                                this.SearchAI(null, sps);
                            }
                        }
                        else
                        {
                            // Several matches, or a heavy enough reading, fill the AI list; on an
                            // automatic search with such a reading only flag_czfs 1 or 2 goods
                            // stay. No match with a light reading changes nothing.
                            if (_frmScale.weight_last > _identify_qz_weight || sps.Count > 1)
                            {
                                if (_frmScale.weight_last > _identify_qz_weight && autosearch == 1)
                                {
                                    sps = sps.Where(a => a.flag_czfs == 1 || a.flag_czfs == 2).ToList();
                                }
                                this.SearchAI(null, sps);
                            }
                        }
                    }
                    //AI识别
                    else if (br.Data as Tb_Shopsp_Query != null)
                    {
                        // A Tb_Shopsp_Query result carries its own sl, dj and je and is added with
                        // IsPlu true, which skips the scale steps in ViewLine.
                        Tb_Shopsp_Query temp = br.Data as Tb_Shopsp_Query;
                        br = ViewLine(temp, temp.sl, temp.dj, temp.je, true);
                    }

                    // On success the caller gets the cart in br.Data, whatever the search
                    // returned.
                    br.Data = _lines;
                    return br;
                }
                else
                {
                    // Failure paths: autosearch 3 returns the message to Search's multi-code loop;
                    // a manual search on this form shows either an add-goods prompt (for the three
                    // not-found texts) or the message itself; autosearch 2 empties the goods
                    // tiles; anything else empties the AI list.
                    if (autosearch == 3)
                    {
                        return br;
                    }
                    if (isthis && autosearch == 0)
                    {
                        if (br.Message.FirstOrDefault()?.Contains("未录入此条码") == true || br.Message.FirstOrDefault()?.Contains("未查询") == true || br.Message.FirstOrDefault()?.Contains("不存在") == true)
                        {
                            using (Utility.Messages ms = new("没有找到匹配的商品，是否要新增商品？", single_button: false))
                            {
                                if (ms.ShowDialog(this) == DialogResult.OK)
                                {
                                    using (FrmAddShopSp r = new("", str))
                                    {
                                        if (r.ShowDialog(this) == DialogResult.OK)
                                        {
                                            BindGoods();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            using (Messages ms = new(br.Message.FirstOrDefault(), single_button: true))
                            {
                                ms.ShowDialog();
                            }

                            return br;
                        }
                    }
                    else if (autosearch == 2)
                    {
                        BindGoods(new List<Tb_Shopsp>());
                    }
                    else
                    {
                        this.SearchAI(null, new List<Tb_Shopsp>());
                    }
                    br.Success = false;
                    return br;
                }
            }
            else
            {
                br = ViewLine(model);
            }
            return br;
        }

        /// <summary>
        /// Turns goods into a cart line. sl defaults to 1; dj and je of 0 mean take the goods price
        /// and compute the amount; IsPlu true marks a line that already carries weight and price.
        /// Steps: build the line (or a taste line through FrmTaste), apply discount rules, take a
        /// weight for weighed goods, ask for a price when dj is 0, then merge into a matching line
        /// or append, and redraw the page. Each refusal returns Success false before the cart
        /// changes.
        /// </summary>
        public BaseResult ViewLine(Tb_Shopsp model, decimal sl = 1.0M, decimal dj = 0, decimal je = 0, bool IsPlu = false)
        {
            BaseResult br = new() { Success = true };

            // 识图
            if (model != null && _feature != "")
            {
                // A pending AI feature is reported to the scale with the chosen goods and recorded
                // as an AI sale, then cleared so the next add does not repeat it; failures are
                // only logged.
                try
                {
                    _frmScale.SalesItem(model, this._feature);
                    _feature = "";
                    shopspBLL.SaveAIspSale(model.id);
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            }
            if (keyboardFull != null)
            {
                keyboardFull.txtKeyword3.Text = "";
            }

            //查询打包价
            if (BLL.BaseBLL._ScanOrder == "1")
            {
                // ScanOrder mode takes the first packing price found for id_kcsp into dj_dabao.
                List<Tb_Sp_Dabao> lst_dabao = shopspBLL.getSpDabao(model.id_kcsp);
                if (lst_dabao.Count > 0) model.dj_dabao = lst_dabao.FirstOrDefault()?.dj_dabao ?? 0;
            }
            
            // ScanOrder goods with taste groups get their line from FrmTaste; cancelling it
            // returns without adding a line, and br still has Success true.
            bool iscook = BLL.BaseBLL._ScanOrder == "1" && new BLL.Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_kcsp).Count > 0;
            if (iscook)
            {
                FrmTaste frmTaste = new(new Line() {id_shopsp = model.id , id_kcsp = model.id_kcsp,id_sp = model.id_sp,dj_dabao = model.dj_dabao }, new List<Tb_Shopsp>() { model });
                try
                {
                    frmTaste.TransfEvent += (Line res) => { _line = res; };
                    if (frmTaste.ShowDialog(this) != DialogResult.OK) return br;
                }
                finally
                {
                    frmTaste?.Dispose();
                }
            }
            else
            {
                // Otherwise the line is mapped from the goods with a new Guid id and zk 1. dj
                // falls back to dj_ls rounded to _dj_digit, and je falls back to dj * sl; for
                // example dj 3.50 with sl 2 gives je and je_ys 7.00.
                _line = model.Mapper<Line, Tb_Shopsp>();
                _line.id = Guid.NewGuid().ToString();
                _line.sl = sl;
                _line.zk = 1.0M;
                _line.dj_ls = model.dj_ls.Digit(_dj_digit);
                _line.dj = dj == 0 ? model.dj_ls.Digit(_dj_digit) : dj;
                _line.id_shopsp = model.id;
                _line.dw = model.dw;

                _line.je = je == 0 ? (_line.dj * _line.sl).Digit(_je_digit) : je.Digit(_je_digit);
                _line.je_ys = _line.je;
                // je_zk uses je * zk when dzc_type is "je", otherwise dj * sl * zk.
                _line.je_zk = _line.dzc_type != "je" ? (_line.dj * _line.sl * _line.zk).Digit(_je_digit) : (_line.je * _line.zk).Digit(_je_digit);
                _line.is_dj_hy = 0;
            }

            // flag_dj 1 marks a line whose dj differs from dj_ls; only lines with flag_dj 0 are
            // merged later.
            _line.flag_dj = _line.dj_ls == _line.dj ? (byte)0 : (byte)1;
            // For id_sp "0" lines, the wmsp_nozk setting "1" sets flag_nozk and turns exec_cx off.
            if (_line.id_sp == "0")
            {
                //小票外码商品不参与折扣
                if (new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "wmsp_nozk")?.value == "1")
                {
                    _line.flag_nozk = 1;
                    _line.exec_cx = false;
                }
            }


            //折扣码扫描 判断是否可以复用
            if (this._lines.Any(a => a.zkm == model.zkm))
            {
                // A zkm already present in the cart may be used again only when its promotion
                // record has a flag_reuse other than 0; with 0 the add is refused.
                var zkm = new Tb_Promote_ZkmBLL().GetZkm(model.zkm).FirstOrDefault();
                if (zkm?.flag_reuse == 0)
                {
                    using (Messages mes = new("折扣码" + model.zkm + "已存在购物车,不允许重复使用!", single_button: true)) { mes.ShowDialog(); }
                    br.Success = false;
                    return br;
                }
            }

            // weight stays 0 unless the scale steps below run; it later becomes the line's sl and
            // decides whether a label is printed automatically.
            decimal weight = 0;
            // Scale steps run only for weighed goods on a linked scale when no positive dj and je
            // were both passed, the line is not a PLU line and it carries no zkm.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
            {
                if (dj <= decimal.Zero || je <= decimal.Zero)
                {
                    if (IsPlu == false && string.IsNullOrEmpty(model.zkm))
                    {
                        // Dialog mode: FrmScale is shown modally with the name and the price,
                        // doubled when _conver_units is "1" and _unit is "2". The entered weight
                        // must be above 0, and its Tag must read true when _dzc_is_read_wdzl is 1.
                        if (_dzc_show_type == "1")
                        {
                            if (this._frmScale._conver_units == "1" && this._frmScale._unit == "2")
                            {
                                this._frmScale.lblPrice.Text = ((_line.dj * 2).Digit(_dj_digit)).ToString();
                            }
                            else
                            {
                                this._frmScale.lblPrice.Text = ((_line.dj).Digit(_dj_digit)).ToString();
                            }
                            _frmScale.lblName.Text = _line.mc;
                            _frmScale.txtName.Text = _line.mc;  //手动称重商品输入商品名称
                            if (_frmScale.ShowDialog(this) != DialogResult.OK)
                            {
                                br.Success = false;
                                return br;
                            }
                            decimal.TryParse(_frmScale.txtWeight.Text, out weight);
                            bool tag = false;
                            bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out tag);
                            if (weight <= 0)
                            {
                                using (Messages ss = new("重量不能为零", false)) { ss.ShowDialog(); }
                                br.Success = false;
                                return br;
                            }
                            else if (_dzc_is_read_wdzl == 1 && !tag)
                            {
                                using (Messages ss = new("重量不稳定", false)) { ss.ShowDialog(); }
                                br.Success = false;
                                return br;
                            }
                        }
                        else
                        {
                            // Live mode uses the displayed weight. The text "未归零" blocks the sale;
                            // a zero reading opens FrmZL so a weight can be entered by hand; an
                            // unstable reading is refused when stability is required or
                            // identification is on.
                            _frmScale.lblName.Text = _line.mc;
                            decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                            bool tag = false;
                            bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out tag);

                            if (_frmScale.lblWeight.Text == "未归零")
                            {
                                using (Messages ss = new("未归零, 不允许销售!!\n请先清空秤盘, 点归零按钮", single_button: true)) { ss.ShowDialog(); }
                                br.Success = false;
                                return br;
                            }

                            if (weight <= 0)
                            {
                                using (FrmZL frmZL = new(_line,this._frmScale.dw_last))
                                {
                                    frmZL.TransfEvent += line =>
                                    {
                                        weight = line.sl;
                                        _line = line;
                                    };
                                    frmZL.ShowDialog(this);
                                }
                            }
                            else if ((_dzc_is_read_wdzl == 1 && !tag) || (_enable_identify == "1" && !_frmScale._stable_last))
                            {
                                using (Messages ss = new("重量不稳定", false)) { ss.ShowDialog(); }
                                br.Success = false;
                                return br;
                            }
                        }

                        // Cumulative mode takes the tracked lines' weight off the reading: 2.000
                        // on the scale with 1.200 tracked leaves 0.800. Zero or less is refused.
                        if (_dzc_lxcz == 1)
                        {
                            result_last_weight = _lines.Where<Line>(a => last_weight_sp.Any<string>(t => a.id.Equals(t))).Sum(a => a.sl);
                            weight -= result_last_weight;
                        }
                        if (weight <= decimal.Zero)
                        {
                            using (Messages ms = new("请放商品后再操作", false)) { ms.ShowDialog(); }
                            br.Success = false;
                            return br;
                        }
                    }
                }
            }

            // A zero price is asked for through FrmPrice; if it is still zero, a warning is shown
            // but the line is still added.
            if (this._line.dj == decimal.Zero)
            {
                using (FrmPrice frmPrice = new(this._line, this._lines, BillController.id, BillController.dh, true))
                {
                    frmPrice.TransfEvent += line =>
                    {
                        _line = line;
                    };
                    frmPrice.ShowDialog(this);
                }
                if (this._line.dj == decimal.Zero)
                {
                    using (Messages ms = new("单价为0,请检查是否正常", false)) { ms.ShowDialog(); }
                }
            }

            if (_dzc_is_link == "1" && IsPlu == false && string.IsNullOrEmpty(model.zkm) && _line.flag_czfs == 1)
            {
                // The weight is doubled under the same _conver_units and _unit condition that
                // doubles the price shown on the scale.
                if (this._frmScale._conver_units == "1" && this._frmScale._unit == "2")
                {
                    weight = weight * 2;
                }
                //开启不归零不允许销售
                if (this._frmScale._not_change_not_sale == "1" && this._frmScale._is_return_zero == false && Math.Abs(this._frmScale._last_zl - weight) < this._frmScale._not_change_not_sale_zl)
                {
                    using (Messages ms = new("重量无变化,不允许销售", false)) { ms.ShowDialog(); }
                    br.Success = false;
                    return br;
                }
                // The check above refuses a sale when the scale has not returned to zero since the
                // last sale and the weight differs from _last_zl by less than
                // _not_change_not_sale_zl; 0.502 after 0.500 with a limit of 0.005 is refused.
                // Past it, the weight becomes sl and _last_zl, and in cumulative mode the line
                // joins the tracked set.
                _line.sl = weight;
                if (_dzc_lxcz == 1)
                {
                    result_last_weight = result_last_weight + weight;
                    last_weight_sp.Add(_line.id);
                    _frmScale.lbl_lxcz.Text = weight.ToString();
                }
                
                this._frmScale._is_return_zero = false;
                this._frmScale._last_zl = weight;
            }

            //合并商品             
            string mergextsp = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;
            // A new line merges into an existing one only when both share id_sp other than "0",
            // the existing line is not weighed, has flag_dj 0, no time card, a non-zero dj and no
            // zkm, the new line has no zkm, and both have the same taste. A mergextsp setting of
            // "0" turns merging off.
            Line line_was = _lines.FirstOrDefault(t => t.id_sp == _line.id_sp && t.flag_czfs != 1 && _line.id_sp != "0" && t.flag_dj == 0 && t.id_timecard == "" && t.dj != 0 && string.IsNullOrEmpty(t.zkm) && string.IsNullOrEmpty(_line.zkm) && t.taste == _line.taste);
            if (line_was != null && mergextsp != "0")
            {
                // On merge the existing line gains the new sl and _line takes its xh so paging
                // finds that row; _line itself is not added, and its je fields cover only the
                // added sl.
                line_was.sl += _line.sl;
                _line.xh = line_was.xh;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                _line.je_zk = _line.dzc_type != "je" ? (_line.dj * _line.sl * _line.zk).Digit(_zk_digit) : (_line.je * _line.zk).Digit(_zk_digit);
                if (!string.IsNullOrEmpty(_line.plucode) && !string.IsNullOrEmpty(Model.AIApiResult.URL))
                {
                    // PLU codes are joined with commas when an AI API URL is set.
                    line_was.plucode = line_was.plucode + "," + _line.plucode;
                }
            }
            else
            {
                if (this._lines != null && this._lines.Count > 0)
                {
                    // A new line gets xh = highest xh + 1, or 1 in an empty cart; carorder "1"
                    // then sorts newest first, otherwise oldest first.
                    _line.xh = _lines.Max(t => t.xh) + 1;
                }
                else
                {
                    _line.xh = 1;
                }
                _lines.Add(this._line);
                if (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "carorder")?.value == "1")
                {
                    _lines = _lines.OrderByDescending(t => t.xh).ToList();
                }
                else
                {
                    _lines = _lines.OrderBy(t => t.xh).ToList();
                }
            }

            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            // findline picks the page holding _line; LineHandle reprices the cart and draws that
            // page.
            List<Line> limits = findline();
            LineHandle(flpCart, limits, _line, true, true);

            // The scale's price display is refreshed from the line after pricing, doubled under
            // the unit conversion setting.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
            {
                if (dj <= decimal.Zero || je <= decimal.Zero)
                {
                    if (IsPlu == false && string.IsNullOrEmpty(model.zkm))
                    {
                        if (this._frmScale._conver_units == "1" && this._frmScale._unit == "2")
                        {
                            this._frmScale.lblPrice.Text = ((_line.dj * 2).Digit(_dj_digit)).ToString();
                        }
                        else
                        {
                            this._frmScale.lblPrice.Text = ((_line.dj).Digit(_dj_digit)).ToString();
                        }
                    }
                }
            }

            // Automatic label printing needs a linked scale, a scale weight above 0, the
            // base_auto_printlable setting and a flag_czfs other than 0; autoprintlable then
            // applies the allow list.
            if (_dzc_is_link == "1" && IsPlu == false && weight > 0 && this._base_auto_printlable && model.flag_czfs != 0)
            {
                autoprintlable(_line, model);
            }
            if (_lines != null || _lines.Count > 0)
            {
                Control control = PanelMiddle.Controls.Find("挂单", true)?.FirstOrDefault();
                if (control != null)
                {
                    control.Text = LangUtil.GetLanguageText("挂单");
                }
            }
            Log.Info(string.Format("选中商品 编码:{0}  名称:{1} 数量:{2} 单价:{3} 金额:{4} 折扣:{5} 原价:{6} 促销:{7} 特价:{8} 会员价:{9}",
                _line.bm, _line.mc, _line.sl, _line.dj, _line.je, _line.zk, _line.dj_ls, _line.je_yh_cx, _line.dj_tj, _line.dj_hy));

            if (!string.IsNullOrEmpty(Td_Ls_Gd_1BLL.gd_rq_create_temp))
            {
                Td_Ls_Gd_1BLL.gd_rq_create_temp = string.Empty;
            }

            setFocus();

            return br;
        }

        private void autoprintlable(Line line, Tb_Shopsp model)
        {
            // With auto_printlable_allsp "0", only goods listed in the auto-print table are
            // printed and others are logged; any other value, or no setting, prints every goods.
            if (_local.FirstOrDefault(a => a.bm == "auto_printlable_allsp")?.value == "0")
            {
                var res = new Ts_AutoPrintLable_SpBLL().Get(new { id_shopsp = line.id_shopsp }).Count();

                if (res == 0)
                {
                    Log.Info(line.barcode + " " + line.mc + " 没在自动打印白名单内");
                    return;
                }

            }

            printlable(_line, model);
        }

        public void setFocus()
        {
            // The on-screen keyboard takes focus when it exists, otherwise the searchText box
            // does; focus moves only when it is not already there.
            if (keyboardFull != null)
            {
                if (!keyboardFull.txtKeyword3.Focused)
                {
                    Log.Info("此时未捕获到焦点则使程序重新获得焦点..");
                    //如果此时未捕获到焦点则使程序重新获得焦点..
                    keyboardFull.Focus();
                }
            }
            else
            {
                Control control = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
                if (control != null)
                {
                    if (!control.Focused)
                    {
                        Log.Info("此时未捕获到焦点则使程序重新获得焦点.");
                        //如果此时未捕获到焦点则使程序重新获得焦点..
                        control.Focus();
                    }
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab is swallowed so focus stays on the input box. A lone Ctrl, Shift, ProcessKey
            // with Shift, or Alt is reported as not handled.
            if (keyData == Keys.Tab)
            {
                return true;
            }
            if (keyData == (Keys.ControlKey | Keys.Control))
            {
                return false;
            }
            if (keyData == (Keys.ShiftKey | Keys.Shift))
            {
                return false;
            }
            if (keyData == (Keys.ProcessKey | Keys.Shift))
            {
                return false;
            }
            if (keyData == (Keys.Menu | Keys.Alt))
            {
                return false;
            }

            // Keys.ToString on a combined value gives names like "D8, Shift"; with spaces removed
            // this becomes "D8,Shift", which is split on commas below. Keypad and main-row symbol
            // keys are folded into one character so either key matches the same shortcut.
            string k = keyData.ToString().Replace(" ", "");
            if (k == "Multiply" || k == "D8,Shift")
            {
                k = "*";
            }
            else if (k == "Divide" || k == "OemQuestion")
            {
                k = "/";
            }
            else if (k == "Subtract" || k == "OemMinus")
            {
                k = "-";
            }
            else if (k == "Decimal" || k == "OemPeriod")
            {
                k = ".";
            }
            else if (k == "Add" || k == "Oemplus,Shift")
            {
                k = "+";
            }
            else if (k == "Return" || k == "A,Control" || k == "C,Control")
            {
                // Enter, Ctrl+A and Ctrl+C first pull focus back to the input box and stop there.
                // When the existing input boxes all hold text, the key is left to the box, so
                // Enter runs a search; with an empty box it goes on to shortcut matching and can
                // run a bound command.
                if (k == "Return")
                {
                    k = "Enter";
                }
                Control searchTxt = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
                //如果此时未捕获到焦点则使程序重新获得焦点.
                if (searchTxt != null && !searchTxt.Focused)
                {
                    Log.Info("此时未捕获到焦点则使程序重新获得焦点.");
                    searchTxt.Focus();
                    return false;
                }
                //如果此时未捕获到焦点则使程序重新获得焦点..
                if (keyboardFull != null && !keyboardFull.txtKeyword3.Focused)
                {
                    Log.Info("此时未捕获到焦点则使程序重新获得焦点..");
                    keyboardFull.Focus();
                    return false;
                }
                if ((searchTxt == null || searchTxt.Text.Trim().Length > 0) && (keyboardFull == null || keyboardFull.txtKeyword3.Text.Length > 0))
                {
                    return false;
                }
            }
            else if (k == "F1")
            {
                // F1 opens the shortcut settings and is not matched against the table.
                new FrmSettingShortcuts(true).ShowDialog();
                return false;
            }

            // Shortcut match: key_name is split on '+', so "Control+F5" gives Control and F5,
            // which matches k "F5,Control" in any order. A key_name made only of '+' signs is
            // split on spaces instead, so the plus key itself can be a shortcut.
            string[] keys = k.Split(',');
            foreach (Ts_Key item in listKey)
            {
                string key_name = item.key_name;
                string[] keyArr;
                if (key_name.Replace("+", "").Length == 0)
                {
                    keyArr = key_name.Split(' ');
                }
                else
                {
                    keyArr = key_name.Split('+');
                }

                bool b = compareArr(keyArr, keys);
                if (b == true)
                {
                    // Any match returns true, even for a funcname the switch does not know (after
                    // base processing), so the key goes no further.
                    Log.Info("快捷键:" + k + "执行" + item.funcname);
                    switch (item.funcname)
                    {
                        case "modify_jbr":
                            var control = panel_ticket_area.Controls.Find("btnyyy", true).FirstOrDefault();
                            new Retail(panel_ticket_area, this).btnyyy_Click(control, null);
                            break;
                        case "hyk":
                            var control1 = panel_ticket_area.Controls.Find("btnMember", true).FirstOrDefault();
                            if (!(control1 is Label))
                            {
                                break;
                            }
                            new Retail(panel_ticket_area, this).btnMember_Click(control1, null);
                            break;
                        case "modify_sl":
                            // Menu commands reuse FuncMenu by passing the middle-panel control of
                            // that name, or a new Label with the same Name when the panel has
                            // none. Some commands also pass the typed text as the argument and
                            // then clear the box.
                            var control2 = PanelMiddle.Controls.Find("数量", true).FirstOrDefault();
                            if (control2 == null)
                            {
                                control2 = new Label()
                                {
                                    Name = "数量"
                                };
                            }
                            Control contro11 = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
                            if (contro11 == null && keyboardFull != null)
                            {
                                contro11 = keyboardFull.txtKeyword3;
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control2, contro11 == null ? null : contro11.Text);
                            contro11.Text = string.Empty;
                            break;
                        case "modify_je":
                            var control3 = PanelMiddle.Controls.Find("优惠", true).FirstOrDefault();
                            if (control3 == null)
                            {
                                control3 = new Label()
                                {
                                    Name = "优惠"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control3, null);
                            break;
                        case "modify_dj":
                            var control4 = PanelMiddle.Controls.Find("改价", true).FirstOrDefault();
                            if (control4 == null)
                            {
                                control4 = new Label()
                                {
                                    Name = "改价"
                                };
                            }
                            Control contro12 = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
                            if (contro12 == null && keyboardFull != null)
                            {
                                contro12 = keyboardFull.txtKeyword3;
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control4, contro12.Text);
                            contro12.Text = string.Empty;
                            break;
                        case "modify_zk":
                            var control5 = PanelMiddle.Controls.Find("折扣", true).FirstOrDefault();
                            if (control5 == null)
                            {
                                control5 = new Label()
                                {
                                    Name = "折扣"
                                };
                            }
                            Control contro13 = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
                            if (contro13 == null && keyboardFull != null)
                            {
                                contro13 = keyboardFull.txtKeyword3;
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control5, contro13.Text);
                            contro13.Text = string.Empty;
                            break;
                        case "deleterow":
                            var control6 = PanelMiddle.Controls.Find("删除", true).FirstOrDefault();
                            if (control6 == null)
                            {
                                control6 = new Label()
                                {
                                    Name = "删除"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control6, null);
                            break;
                        case "gqd":
                            var control7 = PanelMiddle.Controls.Find("挂单", true).FirstOrDefault();
                            if (control7 == null)
                            {
                                control7 = PanelMiddle.Controls.Find("取单", true).FirstOrDefault();
                            }
                            if (control7 == null)
                            {
                                break;
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control7, null);
                            break;
                        case "deleteall":
                            var control8 = PanelMiddle.Controls.Find("清空", true).FirstOrDefault();
                            if (control8 == null)
                            {
                                control8 = new Label()
                                {
                                    Name = "清空"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control8, null);
                            break;
                        case "zs":
                            var control9 = PanelMiddle.Controls.Find("赠送", true).FirstOrDefault();
                            if (control9 == null)
                            {
                                control9 = new Label()
                                {
                                    Name = "赠送"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control9, null);
                            break;
                        case "priorrow":
                            btn_key_Up_Cilck(null, null);
                            break;
                        case "nextrow":
                            btn_key_down_Cilck(null, null);
                            break;
                        case "scanpay":
                            new Retail(this.panel_ticket_area, this).btnScanPay_Click("");
                            break;
                        case "sk":
                            // pay_key is public and set only around btnPayment_Click, then reset
                            // to 0, so it is non-zero only during that call.
                            pay_key = 1;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_bank":
                            pay_key = 2;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_czk":
                            pay_key = 3;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_alipay":
                            pay_key = 4;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_wxpay":
                            pay_key = 5;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_qt":
                            pay_key = 99;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_qt2":
                            pay_key = 100;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_qt3":
                            pay_key = 101;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_ysfpay":
                            pay_key = 10;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_yhqpay":
                            pay_key = 6;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_jfdxpay":
                            pay_key = 7;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_jdpay":
                            pay_key = 12;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_szrmbpay":
                            pay_key = 66;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_dypay":
                            pay_key = 44;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_bestpay":
                            pay_key = 9;
                            new Retail(this.panel_ticket_area, this).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "lsjc":
                            using (FrmMemberJh frmMemberJh = new(_member))
                            {
                                frmMemberJh.ShowDialog(this);
                            }
                            break;
                        case "lsqh":
                            using (FrmMemberQh frmMemberQh = new(_member))
                            {
                                frmMemberQh.ShowDialog(this);
                            }
                            break;
                        case "noexecpromote":
                            var control10 = PanelMiddle.Controls.Find("不促销", true).FirstOrDefault();
                            if (control10 == null)
                            {
                                control10 = new Label()
                                {
                                    Name = "不促销"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control10, null);
                            break;
                        case "hbz":
                            var control11 = PanelMiddle.Controls.Find("换包装", true).FirstOrDefault();
                            if (control11 == null)
                            {
                                control11 = new Label()
                                {
                                    Name = "换包装"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control11, null);
                            break;
                        case "capcash":
                            var control12 = PanelMiddle.Controls.Find("兑奖", true).FirstOrDefault();
                            if (control12 == null)
                            {
                                control12 = new Label()
                                {
                                    Name = "兑奖"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control12, null);
                            break;
                        case "quick_cc":
                            var control13 = PanelMiddle.Controls.Find("快速传秤", true).FirstOrDefault();
                            if (control13 == null)
                            {
                                control13 = new Label()
                                {
                                    Name = "快速传秤"
                                };
                            }
                            new FuncMenu(this).MemuLabel_MouseClick(control13, null);
                            break;
                        default:
                            base.ProcessCmdKey(ref msg, keyData);
                            break;
                    }
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// True when both arrays have the same length and every element of arr1 has an equal
        /// element in arr2, ignoring order: {"Control","F5"} matches {"F5","Control"}. The join
        /// counts every equal pair, so {"A","A"} against {"A","B"} also counts 2 and returns true.
        /// </summary>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            //使用Join内连接查询相同的元素
            var res = from x in arr1
                      join y in arr2 on x equals y
                      select x;
            //数组长度相同并且内连接的结果与任意数组所含的元素数量相同
            return arr1.Length == arr2.Length && res.Count() == arr1.Length;
        }

        /// <summary>
        /// Keystroke buffer for the issaomaqiang check: characters since the burst started, allowed
        /// at most SCAN_THRESHOLD milliseconds per character on average.
        /// </summary>
        private readonly StringBuilder _scanBuffer = new StringBuilder();
        private DateTime _inputStartTime;
        private const int SCAN_THRESHOLD = 50;
        private const char SCAN_END_CHAR = '\r';

        /// <summary>
        /// With _scan_nosearchnocode on, characters are buffered and timed but still reach the box.
        /// On a carriage return, a buffer of 3 or more characters typed at under 50 ms each sets
        /// issaomaqiang: 13 characters in 180 ms is below 650 ms and counts, while 4 characters in
        /// one second is above 200 ms and does not. The search reads the keyword from the box, not
        /// from the buffer.
        /// </summary>
        private void SearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_scan_nosearchnocode)
            {
                // Backspace trims the buffer too, so deleted characters stop counting.
                if (e.KeyChar == (char)Keys.Back)
                {
                    if (_scanBuffer.Length > 0)
                    {
                        _scanBuffer.Remove(_scanBuffer.Length - 1, 1);
                    }
                    return;
                }

                // The clock starts on the first buffered character, so the measured time covers
                // the whole burst up to the carriage return. An emptied box starts a new burst.
                if (_scanBuffer.Length == 0 || ((Control)sender).Text.Length == 0)
                {
                    _scanBuffer.Clear();
                    _inputStartTime = DateTime.Now;
                }

                if (e.KeyChar != SCAN_END_CHAR)
                {
                    _scanBuffer.Append(e.KeyChar);
                    return;
                }
            }

            if (e.KeyChar == SCAN_END_CHAR)
            {
                bool issaomaqiang = false;
                if (_scan_nosearchnocode)
                {
                    var totalTime = (DateTime.Now - _inputStartTime).TotalMilliseconds;
                    if (_scanBuffer.Length >= 3 && (totalTime < SCAN_THRESHOLD * _scanBuffer.Length))
                    {
                        issaomaqiang = true;
                    }
                    _scanBuffer.Clear();
                }
                // Handled stops the carriage return from reaching the box.
                e.Handled = true;
                this.Search("", 0, issaomaqiang);
            }
        }

        /// <summary>
        /// Entry for keyword searches. It routes by the keyword's shape: empty clears the AI list;
        /// commas (ASCII or full-width) split it into codes searched one by one; 16 or more
        /// characters recognised as a payment code start a scan payment; an 11-character keyword
        /// starting with '1' may select a member; anything else is a goods search that cancels the
        /// one before it.
        /// </summary>
        public async void Search(string keyword = "", byte autosearch = 0, bool issaomaqiang = false)
        {
            Control searchText = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
            if (keyword == "" && searchText != null && !string.IsNullOrEmpty(searchText.Text.Trim()))
            {
                keyword = searchText.Text.Trim();
            }
            Log.Info("搜索内容:" + keyword);
            if (keyword == "")
            {
                SearchAI(null, new List<Tb_Shopsp>());
                return;
            }
            else if (keyword.Contains(",") || keyword.Contains("，"))
            {
                Log.Info("搜索合码:" + keyword);
                StringBuilder sb = new();
                keyword = keyword.Replace('，', ',');
                string[] keywordArr = keyword.Split(',');
                foreach (string item in keywordArr)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // autosearch 3 keeps SearchValue quiet on failure; failures are collected
                        // as code plus message and shown together once.
                        BaseResult Br = await SearchValue(null, item, this._cts.Token, autosearch: 3);
                        if (!Br.Success)
                        {
                            sb.Append(Br.Message.FirstOrDefault() != null ? item + Br.Message.FirstOrDefault() + "\n" : "");
                        }
                    }
                }
                if (sb.Length > 1)
                {
                    using Messages frm = new(sb.ToString(), single_button: true);
                    frm.ShowDialog(this);
                }
                if (searchText != null)
                {
                    searchText.Text = "";
                }
            }
            else if (keyword.Length >= 16 && CodeTranslator.To(keyword) != PayType.None)
            {
                // The base_seach_paycode setting "1" discards payment codes typed into the search
                // box.
                if (_local.FirstOrDefault(t => t.bm == "base_seach_paycode")?.value == "1")
                {
                    Log.Info("设置了搜索框不识别付款码:" + keyword);
                    if (searchText != null)
                    {
                        searchText.Text = "";
                    }
                    return;
                }
                PayType paytype = CodeTranslator.To(keyword);
                _pays = new Tb_PayBLL().Get();
                // A union pay code uses the unionPayJH tender when only that one is set up.
                if (PayType.unionPay == paytype)
                {
                    Tb_Pay unionPayUP = _pays.FirstOrDefault(a => a.flag_type == (int)PayType.unionPay);
                    Tb_Pay unionPayJH = _pays.FirstOrDefault(t => t.flag_type == (int)PayType.unionPayJH);
                    if (unionPayUP == null && unionPayJH != null)
                    {
                        paytype = PayType.unionPayJH;
                    }
                }

                // Only these tender types may take a scanned code; a code whose type is not among
                // them is ignored and left in the box.
                _pays = _pays.Where(t => t.flag_type == (int)PayType.cash
                || t.flag_type == (int)PayType.bankcard
                || t.flag_type == (int)PayType.membercard
                || t.flag_type == (int)PayType.alipay
                || t.flag_type == (int)PayType.wepay
                || t.flag_type == (int)PayType.bestpay
                || t.flag_type == (int)PayType.unionPay
                || t.flag_type == (int)PayType.unionPayJH
                || t.flag_type == (int)PayType.rmb).OrderBy(t => t.sort_id).ToList();
                
                if (_pays.FirstOrDefault(t => t.flag_type == (int)paytype) != null)
                {
                    new Retail(this.panel_ticket_area, this).btnScanPay_Click(keyword);
                    if(searchText!=null) searchText.Text = "";
                }
            }
            else if (_pos_spinput_queryhy && keyword.Length == 11 && keyword[0] == '1' && new GrantBLL().IsGrant(BmFunction.Find).Success)
            {
                if (searchText != null)
                {
                    searchText.Text = "";
                }
                if (_member != null)
                {
                    using Messages frm1 = new("当前已选择会员,是否切换会员？", single_button: false);
                    if (frm1.ShowDialog(this) != DialogResult.OK) return;
                }
                Member_Search(keyword);
            }
            else
            {
                try
                {
                    // Cancelling the previous token makes an earlier search still running return a
                    // cancel result instead of adding goods.
                    this._cts?.Cancel();
                    this._cts = new CancellationTokenSource();
                    // Short keywords on automatic searches wait 300 ms on the new token, so a
                    // newer keystroke cancels this one before it queries; the
                    // TaskCanceledException is swallowed below.
                    if (keyword.Length < 2 && (autosearch == 1 || autosearch == 2))
                        await Task.Delay(300, _cts.Token);

                    await SearchValue(null, keyword, this._cts.Token, autosearch, issaomaqiang: issaomaqiang);
                }
                catch (TaskCanceledException) {  }
                // Only manual searches clear the box; automatic ones leave the text for the next
                // keystroke.
                if (searchText != null && autosearch == 0)
                {
                    searchText.Text = "";
                }
            }
        }

        //获取热门商品title参数
        private string HotSpTitle()
        {
            // Returns the hotsptitle setting when hotspstart is "1", else an empty string, which
            // BindCategory reads as no hot tile.
            List<Ts_Local> ts_locals = localBLL.Get();
            if (ts_locals.FirstOrDefault(t => t.bm == "hotspstart")?.value ==
                "1")
            {
                return ts_locals.FirstOrDefault(t => t.bm == "hotsptitle")?.value;
            }

            return "";
        }

        private List<Tb_Shopsp_Query> HotSpInfo()
        {
            // Hot goods in xh order.
            var shopsp =
                    new Tb_HotshopspBLL().GetList().OrderBy<Tb_Shopsp_Query, int?>(a => a.xh).ToList<Tb_Shopsp_Query>();
                
            if (shopsp.Count >= 0)
            {
                return shopsp;
            }

            return null;
        }

        public bool CheckJZ()
        {
            // Checkout gate, checked in order: cart not empty, sum of je_ys above 0, then MaxLimit
            // and MinLimit. The first failure shows its message and returns false.
            if (_lines == null || _lines.Count == 0)
            {
                using Messages ms = new("未选商品不能结账", false);
                ms.ShowDialog();
                return false;
            }
            //不允许负结算
            else if (_lines.Sum(t => t.je_ys) <= 0)
            {
                using Messages ms = new("请使用现金收款", false);
                ms.ShowDialog();
                return false;
            }
            else if (!MaxLimit())
            {
                return false;
            }
            else if (!MinLimit())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 结算时 二次确认 上限
        /// </summary>
        /// <returns></returns>
        public bool MaxLimit()
        {
            // An sz_max that is 0, negative or unreadable disables the cap; otherwise the sum of
            // je, not je_ys, must not exceed it.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal max);
            if (max > 0)
            {
                if (_lines.Sum(t => t.je) > max)
                {
                    using Messages war = new("超过系统最大值" + string.Format("{0:N}", max), single_button: true);
                    war.ShowDialog(this);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 结算时 二次确认 下限
        /// </summary>
        /// <returns></returns>
        public bool MinLimit()
        {
            // The first line whose sl is below sl_minxs blocks checkout with its name and minimum.
            foreach (var item in this._lines)
            {
                if (item.sl < item.sl_minxs)
                {
                    using Messages war = new(string.Format("{0} 最低{1}份起", item.mc, item.sl_minxs), single_button: true);
                    war.ShowDialog(this);
                    return false;
                }
            }
            return true;
        }

        public void UpdateInfo()
        {
            try
            {
                Log.Info("刷新界面begin");
                // Resets the sale: clears cart, line and member, redraws through BindMember,
                // restores the saved salesperson and issues a new bill id and number. In ScanOrder
                // mode the current _paihao is saved as last_paihao with today's date before
                // UpdatePaihao derives the next number from it.
                _lines = new List<Line>();
                _line = null;
                this._member = null;
                BindMember(true);

                Control contro1 = panel_ticket_area.Controls.Find("btnyyy", true)?.FirstOrDefault();
                if (contro1 is Label btnYybBtn)
                {
                    //读保存的营业员
                    _user = _tb_UserBLL.usertojbr();
                    // No saved salesperson leaves the button in its prompt state with a null Tag.
                    if (_user == null)
                    {
                        btnYybBtn.Text = LangUtil.GetLanguageText("选择营业员");
                        btnYybBtn.Tag = null;
                        _user = null;
                    }
                    else
                    {   
                        contro1.Text=_user.name;
                        contro1.Tag = _user;
                    }
                }
                // BillController.id and dh are static; FrmPrice receives them, and a new pair
                // starts each sale.
                BillController.id = Guid.NewGuid().ToString();
                BillController.dh = new Td_Pos_1BLL().BuildBillDhNumber;
                
                if (BLL.BaseBLL._ScanOrder == "1")
                {
                    if (_isupdatepaihao)
                    {
                        List<Ts_Local> ts_Locals = new();
                        ts_Locals.Add(new Ts_Local() { bm = "last_paihao", value = _paihao });

                        ts_Locals.Add(new Ts_Local() { bm = "today", value = DateTime.Now.ToString("yyyy-MM-dd") });
                        new Ts_LocalBLL().Add(ts_Locals);
                    }
                    if (!_isupdatepaihao)
                    {
                        _isupdatepaihao = true;
                    }
                }

                UpdatePaihao();
                
                Log.Info("刷新界面end");
            }
            catch (Exception ex)
            {
                Log.Error("FrmOrder.UpdateInfo" + ex.Message + ex.StackTrace);
            }
        }

        public void UpdatePaihao()
        {
            try
            {
                // Only ScanOrder mode uses these numbers.
                if (BLL.BaseBLL._ScanOrder != "1")
                {
                    return;
                }

                Control btn = panel_ticket_area.Controls.Find("btnpaihao", true)?.FirstOrDefault();
                string paihao = "0001";
                var Ts_LocalBLL = new Ts_LocalBLL();
                var ts_Localslist = Ts_LocalBLL.Get();
                string autopaihao = ts_Localslist.FirstOrDefault(t => t.bm == "autopaihao")?.value;
                string autopaihaoks = ts_Localslist.FirstOrDefault(t => t.bm == "autopaihaoks")?.value;
                string autopaihaojs = ts_Localslist.FirstOrDefault(t => t.bm == "autopaihaojs")?.value;
                string last_paihao = ts_Localslist.FirstOrDefault(t => t.bm == "last_paihao")?.value;
                var today = ts_Localslist.FirstOrDefault(t => t.bm == "today")?.value;
                // autopaihao "0" means no number. "1" starts numbering at autopaihaoks. With a
                // saved last_paihao, a new day restarts at the start value (or "0001") and saves
                // it; reaching autopaihaojs wraps to the start, e.g. start 0001, end 0050, last
                // 0050 gives 0001; otherwise NextUtil.Next gives the number after last_paihao.
                if (autopaihao == "0")
                {
                    btn.Text = LangUtil.GetLanguageText("桌/牌号") + "：" + LangUtil.GetLanguageText("无");
                    this._paihao = "";
                    return;
                }
                if (autopaihao == "1")
                {
                    paihao = autopaihaoks;
                }
                if (!string.IsNullOrEmpty(last_paihao))
                {
                    // Both dates go through Convert.ToDateTime; today is stored as yyyy-MM-dd
                    // text.
                    if (Convert.ToDateTime(today) < Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")))
                    {
                        today = DateTime.Now.ToString("yyyy-MM-dd");
                        Ts_LocalBLL.Add(new Ts_Local() { bm = "today", value = today });

                        if (autopaihao == "1")
                        {
                            paihao = autopaihaoks;
                        }
                        Ts_LocalBLL.Add(new Ts_Local() { bm = "last_paihao", value = paihao });
                    }
                    else if (autopaihao == "1" && !string.IsNullOrEmpty(autopaihaojs) && autopaihaojs == last_paihao)
                    {
                        paihao = autopaihaoks;
                    }
                    else
                    {
                        paihao = NextUtil.Next(last_paihao);
                    }
                }
                btn.Text = LangUtil.GetLanguageText("桌/牌号") + "：" + paihao;
                this._paihao = paihao;

            }
            catch (Exception ex)
            {
                Log.Error("FrmPaihao.UpdatePaihao" + ex.Message + ex.StackTrace);
            }
        }

        //优先级切换
        public void btntangshi_Click(object sender, EventArgs e)
        {
            // Switches between the two order types. Both labels turn transparent and the clicked
            // one gets the highlight; btntangshi means _flag_type 1 and hides flp_line_dabao, the
            // other label means 2 and shows it. The choice is saved as ordertype and the cart
            // redrawn.
            Control label = panel_ticket_area.Controls.Find("btntangshi", true)?.FirstOrDefault() as XLabel;
            Control label1 = panel_ticket_area.Controls.Find("btndabao", true)?.FirstOrDefault() as XLabel;
            if (label == null || label1 == null)
            {
                return;
            }
            XLabel xl = label as XLabel;
            XLabel xl_dabao = label1 as XLabel;

            xl._BackColor = System.Drawing.Color.Transparent;
            xl_dabao._BackColor = System.Drawing.Color.Transparent;

            if (sender is Control c)
            {
                if (c is XLabel xlabel)
                {
                    xlabel._BackColor = System.Drawing.Color.FromArgb(254, 173, 6);
                    if (xlabel.Name == "btntangshi")
                    {
                        _flag_type = 1;
                        new Ts_LocalBLL().Add(new Ts_Local() { bm = "ordertype", value = "1" });

                        var control9 = panel_ticket_area.Controls.Find("flp_line_dabao", true).FirstOrDefault();
                        if (control9 != null)
                            control9.Visible = false;

                    }
                    else
                    {
                        _flag_type = 2;
                        new Ts_LocalBLL().Add(new Ts_Local() { bm = "ordertype", value = "2" });

                        var control9 = panel_ticket_area.Controls.Find("flp_line_dabao", true).FirstOrDefault();
                        if (control9 != null)
                            control9.Visible = true;

                    }

                    FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                    buildLine.Fill(panel_ticket_area, flpCart, _lines, null, _pagesize, _pageindex, null, true, true, true, _flag_type);
                }
            }
        }

        public void BindMember(bool isthis = true)
        {
            try
            {
                // Shows the member on btnMember. An 11-character phone is masked, 13812345678
                // becoming 138****5678, and the second line shows the name unless it equals the
                // last four digits. The cart is then redrawn, repriced when isthis is true, and
                // AI-category tiles rebind because their prices depend on member level.
                Control btn = panel_ticket_area.Controls.Find("btnMember", true)?.FirstOrDefault();
                if (btn is Label)
                {
                    btn.Tag = _member;
                    string phone =_member?.baseinfo?.phone??"";
                    string phone4 = "";
                    if (phone.Length == 11)
                    {
                        phone4 = phone.Substring(7);
                        phone = phone.Substring(0, 3) + "****" + phone4;
                    }
                    btn.Text = _member==null? LangUtil.GetLanguageText("选择会员/注册") :phone + "\n" +(phone4 == _member?.baseinfo?.name?"":_member?.baseinfo?.name);
                }

                FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                LineHandle(flpCart, null, null, true, true,isthis);
                if (_categoryId == "-2")
                {
                    this.BindGoods();
                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmOrder.BindMember" + ex.Message + ex.StackTrace);
            }
        }

        public void BeforeOrder(Td_Pos_1 head = null)
        {
            try
            {
                // Shows the previous sale's figures in LastPanel and moves NotLine below it.
                // Without a head the latest sale from Td_Ls_1BLL is read; with one, its figures
                // are used and the customer display is updated. je_cl shows only when above 0;
                // je_zh minus je_cl shows only when positive in the first case and is floored at 0
                // in the second.
                Log.Info("刷新上单找零begin");

                var panelBefore = panel_ticket_area.Controls.Find("LastPanel", true)?.FirstOrDefault();
                var before_ys = panel_ticket_area.Controls.Find("before_ys", true)?.FirstOrDefault();
                var before_ss = panel_ticket_area.Controls.Find("before_ss", true)?.FirstOrDefault();
                var before_zh = panel_ticket_area.Controls.Find("before_zh", true)?.FirstOrDefault();
                var before_cl = panel_ticket_area.Controls.Find("before_cl", true)?.FirstOrDefault();
                var before_cl_title = panel_ticket_area.Controls.Find("before_cl_title", true)?.FirstOrDefault();
                var label_data = panel_ticket_area.Controls.Find("NotLine", true).FirstOrDefault();

                //panel位置改变  底层label位置改变
                label_data.Location = new Point(label_data.Location.X, panelBefore.Location.Y + panelBefore.Height + 6); //记录体位置改变
                // NotLine takes the height left below LastPanel, minus 10 pixels.
                label_data.Height = panel_ticket_area.Height - panelBefore.Height - panelBefore.Location.Y - 10;
                //显示
                panelBefore.Visible = true;

                if (head == null)
                {
                    List<Td_Ls_1> ls1s = new Td_Ls_1BLL().GetLs1ListLast();
                    if (ls1s.Count > 0)
                    {
                        Td_Ls_1 ls1 = ls1s[0];
                        decimal cl = ls1.je_cl;
                        if (before_cl != null && cl > 0)
                        {
                            before_cl.Visible = true;
                            before_cl_title.Visible = true;
                            before_cl.Text = cl.Digit(_je_digit).ToString();
                        }
                        else
                        {
                            before_cl.Visible = false;
                            before_cl_title.Visible = false;
                        }
                        if (before_zh != null && (ls1.je_zh - cl) > 0)
                        {
                            before_zh.Text = (ls1.je_zh - cl).Digit(_je_digit).ToString();
                        }
                        if (before_ys != null)
                        {
                            before_ys.Text = (ls1.je_ys).Digit(_je_digit).ToString();
                        }
                        if (before_ss != null)
                        {
                            before_ss.Text = (ls1.je_ss).Digit(_je_digit).ToString();
                        }
                    }
                }
                else
                {
                    decimal cl = head.je_cl;
                    if (before_cl != null && cl > 0)
                    {
                        before_cl_title.Visible = true;
                        before_cl.Visible = true;
                        before_cl.Text = cl.Digit(_je_digit).ToString();
                    }
                    else
                    {
                        before_cl.Visible = false;
                        before_cl_title.Visible = false;
                    }
                    if (before_zh != null)
                    {
                        if (head.je_zh - cl >= 0)
                        {
                            before_zh.Text = (head.je_zh - cl).Digit(_je_digit).ToString();
                        }
                        else
                        {
                            before_zh.Text = ((0M).Digit(_je_digit)).ToString();
                        }
                    }
                    if (before_ys != null)
                    {
                        before_ys.Text = (head.je_ys).Digit(_je_digit).ToString();
                    }
                    if (before_ss != null)
                    {
                        before_ss.Text = (head.je_ss).Digit(_je_digit).ToString();
                    }
                    new HardwareHandle().ViceSceeenFill(_lines, 0, _member, 0, head);
                    setFocus();
                }
                Log.Info("刷新上单找零end");
            }
            catch (Exception ex)
            {
                Log.Info("刷新上单找零异常" + ex.Message);
            }
        }

        //商品或套餐分页逻辑
        private void btn_Up_Cilck(object sender, EventArgs e)
        {
            // Previous cart page; stops at page 0.
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            if (_pageindex < 1)
                return;
            _pageindex--;
            buildLine.Fill(panel_ticket_area, flpCart, _lines, _lines.Skip<Line>(_pageindex * _pagesize).Take<Line>(_pagesize).ToList<Line>(), _pagesize, _pageindex, null, true, true, true, _flag_type);
        }

        //键盘上
        private void btn_key_Up_Cilck(object sender, EventArgs e)
        {
            // Keyboard row selection within the cart page. Rows are controls named content_<row>,
            // and _sel_row tracks the selected one. Going above row 0 turns to the previous page
            // and resets _sel_row.
            int row = _sel_row - 1;
            if (row < 0)
            {
                _sel_row = 1;
                btn_Up_Cilck(null, null);
            }
            Control control = panel_ticket_area.Controls.Find("content_" + row, true).Where(a => a.Visible).FirstOrDefault();
            if (control != null)
            {
                _sel_row -= 1;
                buildLine.Line_MouseClick(control.Controls[0], null);
            }
        }

        //键盘下
        private void btn_key_down_Cilck(object sender, EventArgs e)
        {
            // Going past the last row of the page turns to the next page and resets _sel_row to 0;
            // a visible row found is clicked through LineBuild.Line_MouseClick.
            int row = _sel_row + 1;
            if (row >= _pagesize)
            {
                _sel_row = 0;
                btn_down_Cilck(null, null);
            }
            Control control = panel_ticket_area.Controls.Find("content_" + row, true).Where(a => a.Visible).FirstOrDefault();
            if (control != null)
            {
                _sel_row += 1;
                buildLine.Line_MouseClick(control.Controls[0], null);
            }
        }

        //商品或套餐分页逻辑
        private void btn_down_Cilck(object sender, EventArgs e)
        {
            // Ceiling division: 13 lines at 6 per page give 3 pages, so Next stops at index 2.
            int totalPage = ((_lines.Count + _pagesize - 1) / _pagesize);
            if (_pageindex == totalPage - 1)
                return;
            _pageindex++;
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault();
            buildLine.Fill(panel_ticket_area, flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>(), _pagesize, _pageindex, null, true, true, true, _flag_type);
        }

        /// <summary>
        /// Reprices (when isthis) and redraws the cart. Lines that carry a msg after pricing are
        /// shown one by one; those whose message contains the used-up phrase are removed, the cart
        /// repriced and the page moved to _line. limits null means page 0, and isthis false
        /// recomputes the page holding _line. The line is then echoed to the DjqHelper display when
        /// it is on.
        /// </summary>
        public void LineHandle(FlowLayoutPanel flpCart, List<Line> limits, Line line, bool isShowMeal, bool isclear, bool isthis = true)
        {
            if (flpCart == null)
            {
                flpCart = this.panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            }

            PriceFactory priceFactory = new();
            if (isthis)
            {
                priceFactory.Create().Execute(_member, ref _lines, false);
                if (_realtimepromotion)
                {
                    priceFactory.Create().Execute(_member, ref _lines, true);
                }
            }
            //判断是否还有未处理完的行
            List<Line> undone = _lines.Where(a => a.msg != "").ToList();
            if (undone.Count() > 0)
            {
                bool linesRemoved = false;
                for (int i = 0; i < undone.Count(); i++)
                {
                    using (Messages war = new(undone[i].msg, single_button: true))
                    {
                        war.ShowDialog(this);
                    }
                    if (undone[i].msg.Contains("并且次数已经使用完,不能销售"))
                    {
                        _lines.Remove(undone[i]);
                        linesRemoved = true;
                    }
                }
                if (linesRemoved)
                {
                    priceFactory.Create().Execute(_member, ref _lines);
                    if (limits != null)
                    {
                        // The page test uses xh as the position. Example: 14 lines at 6 per page
                        // give last page index 2, covering 13 to 18; xh 14 passes 13 < 14 < 18 and
                        // keeps that page, while xh 5 fails and gives page (5 - 1) / 6 = 0.
                        int totalPage = ((_lines.Count + _pagesize - 1) / _pagesize);
                        _pageindex = totalPage - 1;
                        limits = null;
                        if (_pageindex * _pagesize + 1 < _line.xh && _line.xh < (_pageindex + 1) * _pagesize)
                        {
                            limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                        }
                        else
                        {
                            _pageindex = (_line.xh - 1) / _pagesize;
                            limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                        }
                    }
                }
            }

            Log.Info("绑定到购物车begin");
            if (limits == null)
            {
                _pageindex = 0;
            }
            if (isthis == false)
            {
                int totalPage = ((_lines.Count + _pagesize - 1) / _pagesize);
                _pageindex = totalPage - 1;
                if (_line != null && _pageindex * _pagesize + 1 < _line.xh && _line.xh < (_pageindex + 1) * _pagesize)
                {
                    limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                }
                else if (_line != null)
                {
                    _pageindex = (_line.xh - 1) / _pagesize;
                    limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                }
            }
            buildLine.Fill(panel_ticket_area, flpCart, _lines, limits, _pagesize, _pageindex, line, isShowMeal, isclear, isthis, _flag_type);

            Log.Info("绑定到购物车end");
            // The first line of a sale sends three header lines first; each line then sends mc,
            // bm, sl, dj and je_ys, passing twice the string length as the second argument.
            if (DjqHelper.IsStart == "1") //开启电子秤交易显示
            {
                string val = string.Empty;
                if (_lines != null && line != null)
                {
                    if (_lines.Count == 1)
                    {
                        val = "                  交易开始";
                        new DjqHelper().Send(val, val.Length * 2, 0, 0);
                        val = "--------------------------------------";
                        new DjqHelper().Send(val, val.Length * 2, 0, 0);
                        val = "商品           数量      单价      金额";
                        new DjqHelper().Send(val, val.Length * 2, 0, 0);
                    }
                    val = (line.mc + "\n" + $"{line.bm}      {line.sl.Digit(_sl_digit)}      {line.dj.Digit(_dj_digit)}     {line.je_ys.Digit(_je_digit)}");
                    new DjqHelper().Send(val, val.Length * 2, 0, 0);
                }
            }
        }

        public void Refresh_Form()
        {
            // Rereads the AI settings file. Everything except the enable flag updates quietly;
            // only a change of enable_identify rebuilds the scale panel, search box and category
            // strip and re-hooks the search box.
            var ini = new Utility.IniUtil(PublicUtil.AiSettingIni);
            string identifyEnable = ini.GetValue("parameter", "enable_identify");
            decimal.TryParse(ini.GetValue("parameter", "identify_qz_weight"), out _identify_qz_weight);
            this._sales_voice = ini.GetValue("parameter", "sales_voice");
            _auto_identify_print = ini.GetValue("parameter", "auto_identify_print");
            this._search_not_identify = ini.GetValue("parameter", "search_not_identify");
            if (_enable_identify == identifyEnable)
            {
                return;
            }
            _enable_identify = identifyEnable;
            Control control = this.Controls.Find("scalePanel", false).FirstOrDefault();
            if (control != null)
            {
                if (_enable_identify == "0")
                {
                    control.Visible = false;
                }
                else
                {
                    this.ShowScale();
                    control.Visible = true;
                }
            }
            if (_enable_identify == "1")
            {
                // Enabling needs at least two quantity decimals; otherwise it warns and stops with
                // the flag already switched and the tiles not rebuilt.
                if (_sl_digit < 2)
                {
                    using Messages war = new("使用称重功能,请到后台设置数量小数位大于2", single_button: true);
                    war.ShowDialog();
                    return;    
                }
                _dzc_is_link = "1"; 
                if (control == null)
                {
                    this.ShowScale();
                }
            }
            else
            {
                // Disabling removes the on-screen keyboard and falls back to the dzc_is_link
                // setting.
                this.panel_right_bottom.Controls.Remove(keyboardFull);
                keyboardFull = null;
                _dzc_is_link = _local.FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }


            flpGoods.RemoveControls();

            new UI.Forms.KeyboardBuild(panel_search_box, _jsontemplate?.goods_Area.search_box, this).Build();

            BindCategory();

            Control searchText = panel_search_box.Controls.Find("searchText", true)?.FirstOrDefault();
            if (searchText != null)
            {
                // Removing before adding keeps a single KeyPress handler whether the box was
                // rebuilt or reused.
                searchText.KeyPress -= SearchText_KeyPress;
                searchText.KeyPress += SearchText_KeyPress;
                searchText.Focus();
            }
        }

        public void printlable(Line line, Tb_Shopsp sp)
        {
            // Two print paths chosen by local_lableprint: empty or "0" uses the MainController
            // label factory with a barcode built for the line; anything else builds a label record
            // and prints it on a pool thread through PrinterLableBLL.
            string lableprint = new Ts_LocalBLL().GettUIIni("local_lableprint");
            if (string.IsNullOrEmpty(lableprint) || lableprint == "0")
            {
                var dtkLabelform = MainController.FrmLabelPrint_dtk;
                var frmLabelFactory = MainController.FrmLabelBLL;

                if (sp == null)
                {
                    sp = new Tb_ShopspBLL().GetItem(new { id = line.id_shopsp });
                }

                if (sp == null)
                {
                    using Messages war = new("未找该商品", single_button: true);
                    war.ShowDialog();
                    return;
                }


                decimal sl = line.sl;
                bool yn = false;

                // yn is true for weighed lines when the scale has dzc_zl_scale 1 or its last unit
                // was "斤" or "500g"; it is logged and passed to Print.
                if (line.flag_czfs == 1 && _frmScale != null)
                {
                    if (_frmScale._model.dzc_zl_scale == 1 || _frmScale.dw_last == "斤" || _frmScale.dw_last == "500g")
                    {
                        yn = true;
                    }
                }
                Log.Info($"打预包装 参数: id_shopsp {line.id_shopsp}, sl {sl}, dj {line.dj}, je {line.je}, 是否公斤转斤 {yn}");
                frmLabelFactory.Print(line.id_shopsp, sl,
                   line.dj, line.je, yn, new Tb_ShopspBLL().GetBarcode(new Tb_Shopsp_Query
                   {
                       barcode = sp.barcode,
                       flag_czfs = sp.flag_czfs,
                       sl = line.sl,
                       je = line.je,
                       dj = line.dj,
                       bm = sp.bm,
                   }));
            }
            else
            {
                // The record is built inside the pool-thread callback, so the goods, supplier and
                // promotion lookups also run off the UI thread.
                WaitCallback printLable = (object state) =>
                {
                    // Label打印
                    var list = new List<Tb_Shopsp_Query>();
                    if (sp == null)
                    {
                        sp = new Tb_ShopspBLL().GetItem(new { id = line.id_shopsp });
                    }
                    string id_gys = new Tb_GysBLL().Getitem(sp.id_gys)?.mc;
                    // The last promotion whose id_object equals the goods' id_sp supplies dates
                    // and times: dates keep their first 10 characters, and times get a colon after
                    // two digits, "0830" becoming "08:30".
                    var promote = new Tb_PromoteBLL().Get().LastOrDefault(a => a.id_object == sp.id_sp);
                    list.Add(new Tb_Shopsp_Query()
                    {
                        barcode = line.barcode,
                        bm = line.bm,
                        dj_ls = line.dj_ls,
                        dj = line.dj,
                        sl = line.sl,
                        dw = line.dw,
                        je = line.je_ys,
                        mc = line.mc,
                        dj_hy = line.dj_hy,
                        flag_czfs = Convert.ToByte(line.flag_czfs),
                        yxq = sp.yxq,
                        cd = sp.cd,
                        gg = sp.gg,
                        dj_pf = sp.dj_pf,
                        id_gys = id_gys,
                        day_b = promote != null && promote.day_b != "" ? promote.day_b.Substring(0, 10) : "",
                        day_e = promote != null && promote.day_e != "" ? promote.day_e.Substring(0, 10) : "",
                        time_b = promote != null && promote.time_b != "" ? promote.time_b.Insert(2, ":") : "",
                        time_e = promote != null && promote.time_e != "" ? promote.time_e.Insert(2, ":") : "",
                        bz = sp.bz,
                    });

                    new PrinterLableBLL(list).print();
                };
                Task.Run(() => printLable.Invoke(null));
            }
        }

        /// <summary>
        /// 构造手输识别
        /// </summary>
        private void build_ls_hand_identify()
        {
            // Built only with identification on, and skipped when base_ls_hand_identify is "0".
            if (_enable_identify != "1")
                return;

            var ts_LocalBLL = new Ts_LocalBLL();
            var ui_show = ts_LocalBLL.GetItem("base_ls_hand_identify")?.value;
            if (ui_show == "0")
                return;

            string x = ts_LocalBLL.GettUIIni("ls_hand_identify_location_x");
            string y = ts_LocalBLL.GettUIIni("ls_hand_identify_location_y");

            // Default position: 159 pixels in from the right edge (150 wide plus 9) and 326 down;
            // saved coordinates replace either value when they parse.
            int point_x = this.Width - 9 - 150;
            int point_y = 326;

            if (x != "" && int.TryParse(x, out int temp))
            {
                point_x = temp;
            }
            if (y != "" && int.TryParse(y, out int temp1))
            {
                point_y = temp1;
            }

            Label label = new()
            {
                Name = "lbltext_sb",
                Font = new Font(PublicUtil.DefaultFontName, 16, GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.White,
                Location = new Point(point_x, point_y),
                BackgroundImageLayout = ImageLayout.Center,
                ImageAlign = System.Drawing.ContentAlignment.TopCenter,
                Size = new System.Drawing.Size(150, 120),
                BackColor = Color.FromArgb(30, 180, 152),
                Image=Properties.Resources.u804,
                Text = LangUtil.GetLanguageText("重新识别"),
                TextAlign=ContentAlignment.BottomCenter,
                Padding =new Padding(3,3,3,10),
                Visible = false,
            };
            // The label starts hidden; BindGoods shows it while an AI feature is pending.
            this.Controls.Add(label);
            label.BringToFront();
            label.MouseDown += new MouseEventHandler(this.Label_MouseDown);
            label.MouseMove += new MouseEventHandler(this.Label_MouseMove);
            label.MouseUp += new MouseEventHandler(this.Label_MouseUp);
        }

        private void FrmLs_VisibleChanged(object sender, EventArgs e)
        {
            // Coming back to the form puts focus back on the input box.
            if (this.Visible)
            {
                setFocus();
            }
        }

        /// <summary>
        /// Cursor position at the last mouse down or accepted drag step, used to move the
        /// re-identify label.
        /// </summary>
        private Point _Point;

        #region 手动识别重量的按键
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Flashes the label in a lighter color for 400 ms with a one-shot timer, then restores
            // its base color.
            _Point = Cursor.Position;

            var ctr = sender as Control;
            ctr.BackColor = Color.FromArgb(107, 231, 209);
            System.Windows.Forms.Timer timer1 = new();
            timer1.Interval = 400;
            timer1.Enabled = true;
            timer1.Tick += new EventHandler((object _o, EventArgs _e) =>
            {
                ctr.BackColor = Color.FromArgb(30, 180, 152);
                timer1.Stop();
            });
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (sender is Label lab)
                {
                    // Moves the label by the cursor delta, ignoring any step that would push it
                    // past the form's edges; _Point advances only on accepted steps.
                    int x = Cursor.Position.X - _Point.X;
                    int y = Cursor.Position.Y - _Point.Y;

                    int new_x = lab.Location.X + x;
                    int new_y = lab.Location.Y + y;

                    if (new_x < 0 || new_y < 0)
                        return;

                    if (new_x + lab.Width > this.Width || new_y + lab.Height > this.Height)
                        return;

                    lab.Location = new Point(lab.Location.X + x, lab.Location.Y + y);
                    _Point = Cursor.Position;
                    lab.BringToFront();
                }
            }
        }

        private void Label_MouseUp(object sender, MouseEventArgs e)
        {
            // Every release, including the end of a drag, clears the keyword, starts a manual
            // identification on the scale and saves the label position to the UI settings.
            if (sender is Label lab)
            {
                if (keyboardFull != null)
                {
                    keyboardFull.txtKeyword3.Text = "";
                }
                _frmScale.btn_hand_Click(null, null);

                Ts_LocalBLL ts_LocalBLL = new();
                Ts_Local ts_Local1 = new() { bm = "ls_hand_identify_location_x", value = lab.Location.X.ToString() };
                ts_LocalBLL.SaveUIIni(ts_Local1);
                Ts_Local ts_Local2 = new() { bm = "ls_hand_identify_location_y", value = lab.Location.Y.ToString() };
                ts_LocalBLL.SaveUIIni(ts_Local2);
            }
        }
        #endregion

        /// <summary>
        /// MQTT 更新数据刷新UI
        /// </summary>
        private void MQTTUpdateDataUI()
        {
            // Subscribes to data-change notices. For tb_shopsp changes, each visible tile whose
            // goods id is listed is reloaded: Tags and click handlers are set at once, and the
            // label texts through BeginInvoke on the UI thread. Tiles whose goods are not found
            // again are left as they are.
            MQTTBLL.ReceiveMqttUpdateData += (string type, List<string> data) =>
            {
                try
                {
                    if (type.ToLower() == "tb_shopsp" && data.Count() > 0)
                    {
                        for (int i = 0; i < flpGoods.Controls.Count; i++)
                        {
                            Control item = flpGoods.Controls[i];
                            if (item.Visible)
                            {
                                Tb_Shopsp model;
                                if (item.Tag is Tb_Shopsp mm && data.Any(a => a == mm.id))
                                {
                                    model = mm;
                                    Tb_Shopsp temp = shopspBLL.GetItem(new { id = model.id });
                                    if (temp != null)
                                    {
                                        Log.Info("商品数据发生变化,刷新界面 " + temp.barcode + " " + temp.mc);

                                        item.Tag = temp;
                                        foreach (Control c in item.Controls)
                                        {
                                            c.MouseDown -= this.Goods_MouseDown;
                                            c.MouseDown += this.Goods_MouseDown;
                                            c.Tag = temp;

                                            foreach (Control c2 in c.Controls)
                                            {
                                                c2.MouseDown -= this.Goods_MouseDown;
                                                c2.MouseDown += this.Goods_MouseDown;
                                                c2.Tag = temp;
                                            }
                                        }

                                        this.BeginInvoke(new MethodInvoker(() =>
                                        {
                                            Control dj = item.Controls.Find("dj", true).FirstOrDefault();
                                            Control mc = item.Controls.Find("mc", true).FirstOrDefault();
                                            Control bm = item.Controls.Find("bm", true).FirstOrDefault();
                                            Control barcode = item.Controls.Find("barcode", true).FirstOrDefault();
                                            Control gg = item.Controls.Find("gg", true).FirstOrDefault();
                                            Control je = item.Controls.Find("je", true).FirstOrDefault();
                                            XLabel flag_czfs = item.Controls.Find("flag_czfs", true).FirstOrDefault() as XLabel;
                                            
                                            dj.Text = temp.dj_ls.Digit(_dj_digit).ToString();
                                            dj.Text = "";
                                            mc.Text = temp.mc ?? "";
                                            bm.Text = temp.bm;
                                            barcode.Text = temp.barcode;
                                            gg.Text = temp.gg;
                                            // je here is dj_ls times the reading, without the
                                            // member prices BindGoods applies.
                                            if (_categoryId == "-2" && temp.flag_czfs == 1)
                                            {
                                                decimal weight = 0;
                                                decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                                                je.Text = (temp.dj_ls * weight).Digit(_je_digit).ToString();
                                                je.Visible = true;
                                            }
                                            if (flag_czfs != null)
                                            {
                                                if (temp.flag_czfs != 0)
                                                {
                                                    flag_czfs.Visible = true;
                                                    flag_czfs.Text = temp.flag_czfs == 1 ? "称重" : "计件";
                                                    flag_czfs._BackColor = temp.flag_czfs == 1 ? Color.FromArgb(255, 85, 85) : Color.FromArgb(255, 153, 0);
                                                }
                                                else
                                                {
                                                    flag_czfs.Visible = false;
                                                }
                                            }
                                        }));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Info("MQTTUpdateDataUI: " + e.Message);
                }

            };
        }

        /// <summary>
        /// 对已经绑定的数量ui的车重对象 进行绑定库存
        /// </summary>
        /// <param name="sps"></param>
        private void bindUIkc(List<Tb_Shopsp> sps)
        {
            // Fetches stock for the page in the background, then writes it into each visible
            // tile's kc label, matching tile goods by id_kcsp. Stock is sl_qm divided by zhl,
            // rounded to 2 places, so 24 with zhl 12 shows 2.
            this.DoWorkAsync(br =>
            {
                br = kcbll.getkc_bindUI(sps,true);
                return br;
            }, br =>
            {
                try
                {
                    if (br.Success == true)
                    {
                        List<sp_kc_result> spss;
                        if (br.Data as List<sp_kc_result> != null)
                        {
                            spss = br.Data as List<sp_kc_result>;
                            for (int i = 0; i < flpGoods.Controls.Count; i++)
                            {
                                Control control = flpGoods.Controls[i];
                                if (control.Visible)
                                {
                                    Tb_Shopsp model;
                                    if (control.Tag is Tb_Shopsp m)
                                    {
                                        model = m;
                                        var find = spss.FirstOrDefault(a => a.id_shopsp == model.id_kcsp);
                                        if (find != null)
                                        {
                                            decimal sl = (find.sl_qm / model.zhl).Digit(2);//库存
                                            Control kc = control.Controls.Find("kc", true).FirstOrDefault();
                                            if (kc != null && kc.Visible)
                                            {
                                                kc.Text = "库存 " + sl.ToString("0.###") + model.dw;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            }, false, 0,null,true);
        }

        /// <summary>
        /// 会员查询 by 直接输入的手机号码
        /// </summary>
        /// <param name="membercard"></param>
        private void Member_Search(string membercard)
        {
            // Looks up a member by the keyword in the background. Branch order matters: a success
            // at level Suc is checked for the several-members message, which opens
            // FrmMemberSelect, and any other Suc message is just shown; other successes carry a
            // Member in Data; failures show their message or a fallback text. A chosen member must
            // pass CheckMember before it becomes _member and is bound.
            if (string.IsNullOrEmpty(membercard))
            {
                return;
            }

            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }

            this.DoWorkAsync(br =>
            {
                br = memberBLL.Search(membercard);
                return br;
            }, br =>
            {
                if (br.Success == true && br.Level == ErrorLevel.Suc)
                {
                    if (br.Message.ToArray().FirstOrDefault().Contains("多个会员") == true)
                    {
                        List<Baseinfo> baseinfos;
                        if (br.Data as List<Baseinfo> != null)
                        {
                            baseinfos = br.Data as List<Baseinfo>;
                            using FrmMemberSelect frm = new(baseinfos, membercard);
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                if (frm.member != null && frm.member.baseinfo != null)
                                {
                                    BaseResult br1 = memberBLL.CheckMember(frm.member.baseinfo);
                                    if (!br1.Success == true)
                                    {
                                        using Messages ts = new(br1.Message.FirstOrDefault(), single_button: true);
                                        ts.ShowDialog();
                                        return;
                                    }
                                }
                                _member = frm.member;
                                this.BindMember(isthis: true);
                            }
                            return;
                        }
                    }
                    using Messages ms = new(br.Message.FirstOrDefault(), single_button: true);
                    ms.ShowDialog();
                }
                else if (br.Success == true && br.Data != null)
                {
                    Member model = (Member)br.Data;
                    BaseResult br1 = memberBLL.CheckMember(model.baseinfo);
                    if (!br1.Success == true)
                    {
                        using Messages ts = new(br1.Message.FirstOrDefault(), single_button: true);
                        ts.ShowDialog();
                        return;
                    }
                    _member = model;
                    this.BindMember(isthis: true);
                    return;
                }
                else if (br.Success == false && br.Message.Count() > 0)
                {
                    using Messages ms = new(br.Message.FirstOrDefault(), single_button: true);
                    ms.ShowDialog(this);
                    return;
                }
                else
                {
                    using Messages ms = new("会员手机号不存在，请检查!", single_button: true);
                    ms.ShowDialog(this);
                }
            }, true, 5,null,true);



        }

        /// <summary>
        /// Fills the AI list and shows it. A given sps replaces the list as is; otherwise the
        /// recognition items are matched to goods by shopspBLL.SearchAI. The first item's feature
        /// becomes _feature, and with no items and no sps it is cleared. If the AI category is
        /// selected its tile is clicked again; otherwise a non-empty list resets category paging
        /// and rebinds the strips. Both run through SynContext.Post.
        /// </summary>
        private void SearchAI(List<shopsp_ai> sps_ai, List<Tb_Shopsp> sps, int log_count = 0, double milli_second = 0, SynchronizationContext context = null)
        {
            try
            {
                if (sps_ai != null && sps_ai.Count > 0)
                {
                    _feature = sps_ai[0].feature;
                }
                else if (sps == null)
                {
                    _feature = "";
                }

                //正在搜索，不识别，继续返回识别结果直接拦截,ai重量识别的时候不要受到影响
                if (_search_not_identify == "1" && sps_ai != null && sps_ai.Count > 0 &&
                    keyboardFull != null && keyboardFull.txtKeyword3.Text.Length > 0)
                {
                    Log.Info("当前正在搜索,不展示识别商品");
                    return;
                }

                DateTime dt_begin = System.DateTime.Now;
                Log.Info(log_count + ". 开始绑定AI识别商品");
                if (sps != null)
                {
                    _list_ai = sps;
                }
                else if (sps_ai.Count > 0)
                {
                    _list_ai = shopspBLL.SearchAI(sps_ai, log_count);
                    if (_list_ai.Count <= 0)
                    {
                        _list_ai = new List<Tb_Shopsp>();
                    }
                }
                else
                {
                    _list_ai = new List<Tb_Shopsp>();
                }

                if (_categoryId == "-2")
                {
                    Label ctr_item = panel_cate_area.Controls.Find<Label>(true).Where(a => a.Text == LangUtil.GetLanguageText("AI识别")).FirstOrDefault();


                    if (ctr_item != null && SynContext != null)
                    {
                        SynContext.Post(d =>
                        {
                            try
                            {
                                Category_MouseDown(ctr_item, null);
                                // The logged time adds the recognition time passed in as
                                // milli_second.
                                double dt_end = (System.DateTime.Now - dt_begin).TotalMilliseconds + milli_second;
                                Log.Info(log_count + ". 绑定AI识别商品结束,耗时(毫秒)" + dt_end + "\r");
                            }
                            catch (Exception e)
                            {
                                Log.Info(e.Message);
                            }
                        }, null);
                    }
                }
                else if (_list_ai.Count > 0)
                {
                    _categoryIndex = 0;

                    if (SynContext != null)
                    {
                        SynContext.Post(d =>
                        {
                            BindCategory();
                            double dt_end = (System.DateTime.Now - dt_begin).TotalMilliseconds + milli_second;
                            Log.Info(log_count + ".. 绑定AI识别商品结束,耗时(毫秒)" + dt_end + "\r");
                        }, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("FrmLs.SearchAI:" + ex.Message);
            }
        }

        /// <summary>
        /// Loads one goods picture asynchronously. After the await the form may be closed or the
        /// tiles rebound, so it checks disposal and then looks for a visible tile still tagged with
        /// this id; a null image becomes the default one. Only the first matching tile is updated.
        /// </summary>
        private async void downpic(FileInfo[] files, string id, string id_sp, string mc, byte flag_czfs)
        {
            try
            {
                Image image = await _tb_Sp_Pic.searchgoods_pic_async(files, id, id_sp, mc, flag_czfs);
                if (this.IsDisposed || this.Disposing || this.flpGoods.IsDisposed)
                {
                    return;
                }

                for (int i = 0; i < flpGoods.Controls.Count; i++)
                {
                    Control item = flpGoods.Controls[i];
                    if (item.Visible)
                    {
                        Tb_Shopsp model;
                        if (item.Tag is Tb_Shopsp mm && mm.id == id)
                        {
                            model = mm;
                            if (item.Controls.Find("im", true).FirstOrDefault() is PictureBox im && !im.IsDisposed)
                            {
                                if (image == null)
                                {
                                    image = new Bitmap(Properties.Resources.image_default);
                                }
                                im.SetOwnedImage(image);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception.downpic " + ex.Message);
            }
        }

        private List<Line> findline()
        {
            // Chooses the cart page that shows _line from its position in _lines. With carorder
            // "1" it keeps the current page when the position falls on it, else jumps to (position
            // - 1) / _pagesize. Otherwise it starts from the last page: 10 lines at 4 per page
            // give page 2, covering 9 to 12; position 10 passes 9 < 10 < 12 and stays, position 3
            // gives (3 - 1) / 4 = 0.
            string carorder = localBLL.Get().FirstOrDefault(t => t.bm == "carorder")?.value;
            List<Line> limits = null;
            if (carorder == "1")
            {
                int lineXH = _lines.FindIndex(a => a.xh == _line.xh) + 1;
                int pagexh = _pageindex * _pagesize + 1;
                int pagexh1 = (_pageindex + 1) * _pagesize;

                if (lineXH >= pagexh && lineXH <= pagexh1)
                {
                    limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                }
                else
                {
                    _pageindex = (lineXH - 1) / _pagesize;
                    limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                }
            }
            else
            {
                int totalPage = ((_lines.Count + _pagesize - 1) / _pagesize);
                _pageindex = totalPage - 1;
                int linePos = _lines.FindIndex(a => a.xh == _line.xh) + 1;
                if (_pageindex * _pagesize + 1 < linePos && linePos < (_pageindex + 1) * _pagesize)
                {

                    limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                }
                else
                {
                    _pageindex = (linePos - 1) / _pagesize;
                    limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
                }
            }
            return limits;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: scalePanel docks at the top, PanelLeft holds the ticket area, and
        /// PanelRight holds the middle button column, the search and paging bar, and the category
        /// and goods area. FrmOrder_Load is hooked to Shown rather than Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.PanelRight = new System.Windows.Forms.Panel();
            this.panel_goods_area = new System.Windows.Forms.Panel();
            this.panel_right_fill_fill = new System.Windows.Forms.Panel();
            this.panelMeal = new System.Windows.Forms.Panel();
            this.NotData = new System.Windows.Forms.Label();
            this.flpGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_cate_area = new System.Windows.Forms.Panel();
            this.panel_right_bottom = new System.Windows.Forms.Panel();
            this.panel_search_box = new System.Windows.Forms.Panel();
            this.panel_fy = new System.Windows.Forms.Panel();
            this.PanelMiddle = new System.Windows.Forms.Panel();
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.panel_ticket_area = new System.Windows.Forms.Panel();
            this.scalePanel = new System.Windows.Forms.Panel();
            this.PanelRight.SuspendLayout();
            this.panel_goods_area.SuspendLayout();
            this.panel_right_fill_fill.SuspendLayout();
            this.panel_right_bottom.SuspendLayout();
            this.PanelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelRight
            // 
            this.PanelRight.BackColor = System.Drawing.Color.Transparent;
            this.PanelRight.Controls.Add(this.panel_goods_area);
            this.PanelRight.Controls.Add(this.panel_right_bottom);
            this.PanelRight.Controls.Add(this.PanelMiddle);
            this.PanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRight.Location = new System.Drawing.Point(320, 70);
            this.PanelRight.Name = "PanelRight";
            this.PanelRight.Size = new System.Drawing.Size(634, 637);
            this.PanelRight.TabIndex = 0;
            // 
            // panel_goods_area
            // 
            this.panel_goods_area.BackColor = System.Drawing.Color.Transparent;
            this.panel_goods_area.Controls.Add(this.panel_right_fill_fill);
            this.panel_goods_area.Controls.Add(this.panel_cate_area);
            this.panel_goods_area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_goods_area.Location = new System.Drawing.Point(94, 0);
            this.panel_goods_area.Name = "panel_goods_area";
            this.panel_goods_area.Size = new System.Drawing.Size(540, 584);
            this.panel_goods_area.TabIndex = 2;
            // 
            // panel_right_fill_fill
            // 
            this.panel_right_fill_fill.Controls.Add(this.panelMeal);
            this.panel_right_fill_fill.Controls.Add(this.NotData);
            this.panel_right_fill_fill.Controls.Add(this.flpGoods);
            this.panel_right_fill_fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right_fill_fill.Location = new System.Drawing.Point(0, 56);
            this.panel_right_fill_fill.Name = "panel_right_fill_fill";
            this.panel_right_fill_fill.Size = new System.Drawing.Size(540, 528);
            this.panel_right_fill_fill.TabIndex = 2;
            // 
            // panelMeal
            // 
            this.panelMeal.AccessibleName = "A";
            this.panelMeal.BackColor = System.Drawing.Color.Transparent;
            this.panelMeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeal.Location = new System.Drawing.Point(0, 0);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new System.Drawing.Size(540, 528);
            this.panelMeal.TabIndex = 1;
            this.panelMeal.Visible = false;
            // 
            // NotData
            // 
            this.NotData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NotData.BackColor = System.Drawing.Color.Transparent;
            this.NotData.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NotData.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.NotData.Image = Properties.Resources.not_data;
            this.NotData.Location = new System.Drawing.Point(152, 220);
            this.NotData.Name = "NotData";
            this.NotData.Size = new System.Drawing.Size(237, 168);
            this.NotData.TabIndex = 0;
            this.NotData.Text = "该分类暂无商品";
            this.NotData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // flpGoods
            // 
            this.flpGoods.BackColor = System.Drawing.Color.Transparent;
            this.flpGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpGoods.Location = new System.Drawing.Point(0, 0);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new System.Drawing.Size(540, 528);
            this.flpGoods.TabIndex = 0;
            // 
            // panel_cate_area
            // 
            this.panel_cate_area.AccessibleName = "A";
            this.panel_cate_area.BackColor = System.Drawing.Color.Transparent;
            this.panel_cate_area.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_cate_area.Location = new System.Drawing.Point(0, 0);
            this.panel_cate_area.Name = "panel_cate_area";
            this.panel_cate_area.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panel_cate_area.Size = new System.Drawing.Size(540, 56);
            this.panel_cate_area.TabIndex = 0;
            // 
            // panel_right_bottom
            // 
            this.panel_right_bottom.BackColor = System.Drawing.Color.Transparent;
            this.panel_right_bottom.Controls.Add(this.panel_search_box);
            this.panel_right_bottom.Controls.Add(this.panel_fy);
            this.panel_right_bottom.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_right_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_right_bottom.Location = new System.Drawing.Point(94, 584);
            this.panel_right_bottom.Name = "panel_right_bottom";
            this.panel_right_bottom.Size = new System.Drawing.Size(540, 53);
            this.panel_right_bottom.TabIndex = 3;
            // 
            // panel_search_box
            // 
            this.panel_search_box.BackColor = System.Drawing.Color.Transparent;
            this.panel_search_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_search_box.Location = new System.Drawing.Point(0, 0);
            this.panel_search_box.Name = "panel_search_box";
            this.panel_search_box.Size = new System.Drawing.Size(340, 53);
            this.panel_search_box.TabIndex = 0;
            // 
            // panel_fy
            // 
            this.panel_fy.BackColor = System.Drawing.Color.Transparent;
            this.panel_fy.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_fy.Location = new System.Drawing.Point(340, 0);
            this.panel_fy.Name = "panel_fy";
            this.panel_fy.Size = new System.Drawing.Size(200, 53);
            this.panel_fy.TabIndex = 1;
            // 
            // PanelMiddle
            // 
            this.PanelMiddle.BackColor = System.Drawing.Color.FromArgb(14, 73, 51);
            this.PanelMiddle.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelMiddle.Location = new System.Drawing.Point(0, 0);
            this.PanelMiddle.Name = "PanelMiddle";
            this.PanelMiddle.Size = new System.Drawing.Size(94, 637);
            this.PanelMiddle.TabIndex = 1;
            // 
            // PanelLeft
            // 
            this.PanelLeft.BackColor = System.Drawing.Color.Transparent;
            this.PanelLeft.Controls.Add(this.panel_ticket_area);
            this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelLeft.Location = new System.Drawing.Point(0, 70);
            this.PanelLeft.Name = "PanelLeft";
            this.PanelLeft.Size = new System.Drawing.Size(320, 637);
            this.PanelLeft.TabIndex = 0;
            // 
            // panel_ticket_area
            // 
            this.panel_ticket_area.BackColor = System.Drawing.Color.Transparent;
            this.panel_ticket_area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ticket_area.Location = new System.Drawing.Point(0, 0);
            this.panel_ticket_area.Name = "panel_ticket_area";
            this.panel_ticket_area.Size = new System.Drawing.Size(320, 637);
            this.panel_ticket_area.TabIndex = 5;
            // 
            // scalePanel
            // 
            this.scalePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.scalePanel.Location = new System.Drawing.Point(0, 0);
            this.scalePanel.Name = "scalePanel";
            this.scalePanel.Size = new System.Drawing.Size(954, 70);
            this.scalePanel.TabIndex = 1;
            this.scalePanel.Visible = false;
            // 
            // FrmLs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(4, 35, 24);
            this.ClientSize = new System.Drawing.Size(954, 707);
            this.Controls.Add(this.PanelRight);
            this.Controls.Add(this.PanelLeft);
            this.Controls.Add(this.scalePanel);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmLs";
            this.Text = "收银";
            this.Shown += new System.EventHandler(this.FrmOrder_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmLs_VisibleChanged);
            this.PanelRight.ResumeLayout(false);
            this.panel_goods_area.ResumeLayout(false);
            this.panel_right_fill_fill.ResumeLayout(false);
            this.panel_right_bottom.ResumeLayout(false);
            this.PanelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
