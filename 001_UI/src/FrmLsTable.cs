/*
 * Cashier screen in table form. It keeps the current cart in `_lines`, with `_line` as the line
 * last added or edited. Codes typed into the "searchText" box pass through SearchText_KeyPress and
 * Search. Long codes that CodeTranslator.To accepts go to pay. Eleven-digit numbers starting with
 * '1' can go to Member_Search. Everything else goes through SearchValue into ViewLine, which
 * builds or merges a line, reprices the whole cart with PriceFactory and redraws it through
 * buildLine.Fill. Shortcut keys, the scale callback and BindMember also rewrite `_lines` and
 * `_member` and redraw the same way. UpdateInfo resets the cart for each new bill, and BeforeOrder
 * shows the totals of the previous bill.
 */
using BLL;
using Model;
using static Model.Enums;
using Model.Other;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Utility;
using AForge.Video.DirectShow;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Threading.Tasks;
using IBLL;

namespace UI
{
    public partial class FrmLsTable : FormBase
    {
        /// <summary>
        /// Member attached to the current bill, or null when none is chosen. Every PriceFactory run
        /// in this form receives it, and UpdateInfo clears it back to null for each new bill.
        /// </summary>
        public Member _member;
        /// <summary>
        /// Created on demand by the NFC callback in FrmOrder_Load, which stores the reported
        /// alipayUid on it before starting the payment.
        /// </summary>
        public ThirdPartyHy _thirdPartyHy;
        /// <summary>
        /// Clerk shown on the "btnyyy" head label. UpdateInfo sets it from Tb_UserBLL.usertojbr and
        /// leaves it null when no clerk is returned.
        /// </summary>
        public Tb_User _user;
        /// <summary>
        /// Filled in FrmOrder_Load from the local setting "dzc_bs". It stays null when that setting
        /// is absent.
        /// </summary>
        private string _dzc_bs;
        /// <summary>
        /// Line being worked on. ViewLine rebuilds it for every added goods item, and the scale
        /// callback points it at the cart line whose xh matches the head panel's TabIndex. Dialogs
        /// such as FrmTaste, FrmZL and FrmPrice can replace the whole object through their
        /// TransfEvent.
        /// </summary>
        public Line _line = new Line();
        /// <summary>
        /// Renders `_lines` into the grid. Each path that changes the cart ends with a Fill call on
        /// it.
        /// </summary>
        public RetailTableBuild buildLine = new RetailTableBuild();
        /// <summary>
        /// Cart lines kept in xh order. PriceFactory receives it by ref, so after a pricing run it
        /// may hold a different list object than before.
        /// </summary>
        public List<Line> _lines = new List<Line>();
        /// <summary>
        /// Supplies the scale form that ShowScale hosts.
        /// </summary>
        MainController nav = new MainController();
        /// <summary>
        /// Live reference to Application.OpenForms. SearchValue walks it to close an open on-screen
        /// keyboard before showing the product picker.
        /// </summary>
        System.Windows.Forms.FormCollection collection = Application.OpenForms;
        /// <summary>
        /// Payment methods reloaded on each pay call, limited to the flag_type values listed there
        /// and sorted by sort_id.
        /// </summary>
        private List<Tb_Pay> _pays = new List<Tb_Pay>();
        Tb_UserBLL _tb_UserBLL = new Tb_UserBLL();
        /// <summary>
        /// Scale form from `nav`. It is set only when the "dzc_is_link" setting is "1", so every
        /// use of it is behind that check.
        /// </summary>
        public FrmScale _frmScale;
        /// <summary>
        /// Column layout of the goods grid. FrmOrder_Load reads it from JSON, updatetitle edits it
        /// and writes it back to disk, and custom_layout replaces it completely.
        /// </summary>
        public Model.Other.Jsontemplate_Table _reportColDetails = new Model.Other.Jsontemplate_Table();
        /// <summary>
        /// "1" turns on the weighing paths in ShowScale and ViewLine. Any other value, or a missing
        /// setting, leaves the scale unused.
        /// </summary>
        public string _dzc_is_link;
        /// <summary>
        /// "1" makes ViewLine open the scale as a modal dialog for each weighed item. Any other
        /// value embeds the scale in a top panel and reads the live weight label instead.
        /// </summary>
        private string _dzc_show_type;
        /// <summary>
        /// A value of 1 makes ViewLine reject a weighed item while the scale reports an unstable
        /// reading. A missing or non-numeric setting parses to 0, which turns the check off.
        /// </summary>
        private int _dzc_is_read_wdzl;
        /// <summary>
        /// A value of 1 enables cumulative weighing, in which each new item is charged only for the
        /// weight added since the last item. For example, with 0.50 already recorded and a reading
        /// of 0.80, the new line gets 0.30.
        /// </summary>
        private int _dzc_lxcz;
        /// <summary>
        /// Total weight already charged in cumulative mode. ViewLine adds each charged weight to
        /// it, and the scale's weight-label handler sets it back to 0 whenever the reading drops to
        /// zero or below.
        /// </summary>
        private decimal result_last_weight = 0;
        SearchGoodsBLL searchGoodsBLL = new SearchGoodsBLL();
        ILsBuild _lsBuild;
        Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();
        /// <summary>
        /// Current table/number tag. It starts as "0001", is recomputed by UpdatePaihao, and is set
        /// to "" when numbering is off.
        /// </summary>
        public string _paihao = "0001";
        /// <summary>
        /// Order type. It is 1 after btntangshi is selected and 2 after btndabao is selected;
        /// btntangshi_Click also saves it as the local "ordertype" setting.
        /// </summary>
        public int _flag_type = 1;
        /// <summary>
        /// Payment method code used by the shortcut-key handler. Each payment shortcut sets it just
        /// before btnPayment_Click and puts it back to 0 right after, so it is non-zero only during
        /// that call.
        /// </summary>
        public int pay_key = 0;
        /// <summary>
        /// When false, the next UpdateInfo does not save the current number as "last_paihao".
        /// UpdateInfo then sets it back to true, so the skip happens only once.
        /// </summary>
        public bool _isupdatepaihao = true;
        private List<Ts_Local> _local;
        /// <summary>
        /// When true, every pricing run is followed by a second Execute call with the extra `true`
        /// flag. It is set from the UI ini key "realtimepromotion" being "1".
        /// </summary>
        public bool _realtimepromotion;
        /// <summary>
        /// When true, Search treats an 11-character keyword that starts with '1' as a member phone
        /// lookup, provided the POSAPP006 grant allows it.
        /// </summary>
        private bool _pos_spinput_queryhy;
        /// <summary>
        /// Turns on scanner detection in SearchText_KeyPress. Keystrokes are buffered and timed,
        /// and Search receives whether the input arrived fast enough to count as a scan.
        /// </summary>
        public bool _scan_nosearchnocode;
        /// <summary>
        /// Set to true once updatetitle has saved a column layout change.
        /// </summary>
        private bool isupdatelayout;
        /// <summary>
        /// Time the current keystroke burst began. SearchText_KeyPress resets it whenever the
        /// buffer or the search box is empty.
        /// </summary>
        private DateTime _inputStartTime;
        /// <summary>
        /// Longest average gap allowed per character, in milliseconds, for input to count as a
        /// scan. The full burst must take less than this value times the number of buffered
        /// characters.
        /// </summary>
        private const int SCAN_THRESHOLD = 50;
        private const char SCAN_END_CHAR = '\r';
        /// <summary>
        /// Screen position of the cursor at the previous drag step of the member hint label. It is
        /// in screen coordinates because it comes from Cursor.Position.
        /// </summary>
        private Point _Point;
        /// <summary>
        /// Shortcut bindings, loaded once when the form is created. ProcessCmdKey matches each key
        /// press against this list, so changes made later in FrmSettingShortcuts are not seen by
        /// this instance.
        /// </summary>
        private List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();
        /// <summary>
        /// Characters typed since the current burst began, used only when `_scan_nosearchnocode` is
        /// on. It is cleared when a carriage return ends the burst.
        /// </summary>
        private readonly StringBuilder _scanBuffer = new StringBuilder();
        /// <summary>
        /// Form without a build strategy. `_lsBuild` stays null, and FrmOrder_Load calls
        /// BuilderAfter on it when the form is shown.
        /// </summary>
        public FrmLsTable()
        {
            InitializeComponent();
            Ts_LocalBLL localbll = new Ts_LocalBLL();
            // Missing setting rows give null to TryParse, which fails and leaves the field at 0,
            // so the stable-weight check and cumulative weighing default to off.
            int.TryParse(localbll.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
            int.TryParse(localbll.Get().FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out _dzc_lxcz);
        }

        /// <summary>
        /// Form that receives the build strategy used by FrmOrder_Load. Apart from storing
        /// `lsBuild`, it reads the same two scale settings as the parameterless constructor.
        /// </summary>
        public FrmLsTable(ILsBuild lsBuild)
        {
            InitializeComponent();
            _lsBuild = lsBuild;
            Ts_LocalBLL localbll = new Ts_LocalBLL();
            int.TryParse(localbll.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
            int.TryParse(localbll.Get().FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out _dzc_lxcz);
        }

        // 显示表格页面
        private void FrmOrder_Load(object sender, EventArgs e)
        {
            // Layout source. When the local setting "jsonfilename" is set, the whole template is
            // read from CustomLayout\Table\<name>.json. Otherwise only the column list is read,
            // from ReportLayout\<form Text>.json. Any exception here is logged and the default
            // layout object is kept.
            try
            {
                // 模板改造
                var jsonfilename = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "jsonfilename")?.value;
                if (!string.IsNullOrEmpty(jsonfilename))
                {
                    string jsonStr = JsonUtil.Readjson_report(@"CustomLayout\Table\", jsonfilename + ".json");
                    if (jsonStr != null && jsonStr != "")
                    {
                        // Deserialising replaces the whole layout object, so the template's
                        // ticket_Area settings and theme come with the column list.
                        _reportColDetails = JsonConvert.DeserializeObject<Model.Other.Jsontemplate_Table>(jsonStr);

                    }
                    else
                    {
                        _reportColDetails = new Model.Other.Jsontemplate_Table();
                    }
                }
                else
                {
                    // The file name follows the form's Text, which InitializeComponent sets to
                    // "收银". Changing that caption therefore changes which layout file is read and
                    // written.
                    string jsonStr = JsonUtil.Readjson_report(@"ReportLayout\", this.Text + ".json");
                    if (jsonStr != null && jsonStr != "")
                    {
                        // Only the column list is replaced here; the rest of the default template
                        // object stays as it was built.
                        _reportColDetails.ticket_Area.items = JsonConvert.DeserializeObject<List<Model.ReportColDetail>>(jsonStr);
                    }
                    else
                    {
                        _reportColDetails.ticket_Area.items = new List<ReportColDetail>();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("读取模板失败:" + ex.Message);
            }

            // An empty DataError handler stops DataGridView from showing its default error dialog
            // when a cell value cannot be formatted or parsed.
            this.flpLines.DataError += delegate (object _o, DataGridViewDataErrorEventArgs _e)
            { };
            // In `_ScanOrder` mode, cell text wraps instead of being clipped.
            if (BaseBLL._ScanOrder == "1")
            {
                this.flpLines.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            // BuilderAfter and ShowScale run before the lookup of "searchText". If no control with
            // that name exists under panel_foot_area at this point, the key handler is never
            // attached and typed codes are not searched.
            _lsBuild.BuilderAfter();
            ShowScale();

            Control control = panel_foot_area.Controls.Find("searchText", true).FirstOrDefault();
            if (control != null)
            {
                control.KeyPress += SearchText_KeyPress;
                control.Focus();
            }

            // Called with no head, so it shows no previous-bill totals at startup.
            BeforeOrder();
            // Settings snapshot kept for the form's lifetime. Search reads "base_seach_paycode"
            // from this copy, so later changes to that setting are not picked up until the form is
            // reloaded.
            _local = new Ts_LocalBLL().Get();
            _dzc_bs = _local.FirstOrDefault(t => t.bm == "dzc_bs")?.value;
            // Read from the UI ini file, not from `_local`. An empty value leaves
            // `_realtimepromotion` at false.
            var realtimepromotion = new Ts_LocalBLL().GettUIIni("realtimepromotion");
            if (!string.IsNullOrEmpty(realtimepromotion))
            {
                _realtimepromotion = realtimepromotion == "1" ? true : false;
            }
            // Starts a fresh bill: new bill id and number, empty cart, no member, default clerk
            // and the next table/number.
            UpdateInfo();
            // Centres the summary panel in panel_fill and lifts it 30 px. With the default sizes,
            // 954×587 around 812×350, it lands at ((954−812)/2, (587−350)/2−30), which is (71,
            // 88).
            xflp_shangdan.Location = new Point((panel_fill.Width - xflp_shangdan.Width) / 2, (panel_fill.Height - xflp_shangdan.Height) / 2 - 30);

            Ts_LocalBLL tsbll = new Ts_LocalBLL();
            var is_show_lbl_hy_yh_tx = tsbll.GetItem("base_hy_yh_tx");
            // The hint is enabled unless the setting is exactly "0"; a missing row gives null,
            // which also enables it.
            if (is_show_lbl_hy_yh_tx?.value != "0")
            {
                var local_x = tsbll.GettUIIni("lstable_hy_yh_tx_location_x");
                var local_y = tsbll.GettUIIni("lstable_hy_yh_tx_location_y");
                // The saved position is applied only when both coordinates parse. Otherwise the
                // label keeps the location from InitializeComponent, (626, 464).
                if (local_x != "" && int.TryParse(local_x, out int x) && local_y != "" && int.TryParse(local_y, out int y))
                {
                    lbl_hy_yh_tx.Location = new System.Drawing.Point(x, y);
                }
                // These three handlers let the hint be dragged, and Label_MouseUp saves where it
                // is dropped.
                lbl_hy_yh_tx.MouseDown += new MouseEventHandler(this.Label_MouseDown);
                lbl_hy_yh_tx.MouseMove += new MouseEventHandler(this.Label_MouseMove);
                lbl_hy_yh_tx.MouseUp += new MouseEventHandler(this.Label_MouseUp);
            }
            else
            {
                lbl_hy_yh_tx.Visible = false;
            }

            // Reordering or resizing a grid column saves the layout through updatetitle.
            flpLines.ColumnDisplayIndexChanged += DataGridView1_ColumnDisplayIndexChanged;
            flpLines.ColumnWidthChanged += DataGridView1_ColumnWidthChanged;
            xflp_shangdan.Visible = false;

            // Handler for NFC reads. Reads with an empty barCode are ignored. Reads that arrive
            // while FrmPayScan or FrmPayment is open do nothing, so a payment that is already in
            // progress is not started a second time.
            alipaynfc.TransfEvent += delegate (extInfo_1 extinfo)
            {              
                if (string.IsNullOrEmpty(extinfo.barCode))
                {
                    return;
                }

                foreach (System.Windows.Forms.Form form in Application.OpenForms)
                {
                    if (form is FrmPayScan || form is FrmPayment)
                    {
                        return;
                    }
                }

                // The uid is stored on `_thirdPartyHy` before pay is queued, so the payment
                // started by this read can see it.
                if (!string.IsNullOrEmpty(extinfo.alipayUid))
                {
                    if (_thirdPartyHy == null)
                    {
                        _thirdPartyHy = new ThirdPartyHy();
                    }
                    _thirdPartyHy.alipayUid = extinfo.alipayUid;
                }

                // BeginInvoke runs pay on the form's UI thread and returns without waiting for it.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    pay(extinfo.barCode);
                });
            };

            // Both flags are true only when their setting is exactly "1"; missing rows make them
            // false.
            _pos_spinput_queryhy = _local.FirstOrDefault(t => t.bm == "pos_spinput_queryhy")?.value == "1";
            _scan_nosearchnocode = _local.FirstOrDefault(t => t.bm == "scan_nosearchnocode")?.value == "1";
        }

        /// <summary>
        /// Column resize handler; it saves the layout through updatetitle.
        /// </summary>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }

        /// <summary>
        /// Column reorder handler; it saves the layout through updatetitle.
        /// </summary>
        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            updatetitle(e);
        }

        /// <summary>
        /// Lock object for updatetitle, so at most one layout save edits `_reportColDetails` and
        /// writes the file at a time.
        /// </summary>
        object obj = new object();
        /// <summary>
        /// Records one column's name, display index, width, visibility and header text into the
        /// layout and writes the layout to disk. The work runs on a thread-pool task under `obj`.
        /// Several quick resize events are therefore saved one after another, each writing the
        /// whole layout.
        /// </summary>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            Task.Run(() =>
            {
                lock (obj)
                {
                    var column = e.Column.Name;
                    var colindex = e.Column.DisplayIndex;
                    var width = e.Column.Width;
                    var visible = e.Column.Visible;
                    var showttext = e.Column.HeaderText;

                    // The "id", "dj_tj" and "sl" columns are never saved, so changes to them are
                    // lost on reload.
                    if (column == "id" || column == "dj_tj" || column == "sl")
                    {
                        return;
                    }

                    try
                    {
                        var add = new Model.ReportColDetail();
                        add.type = this.Name;
                        add.titlevalue = column;
                        add.sort_id = colindex;
                        add.width = width;
                        add.visible = visible ? "1" : "0";
                        add.titleshowtext = showttext;

                        // The old entry for the column is removed and a new one is added, keeping
                        // only its titletext. As a result, an edited column moves to the end of
                        // the items list.
                        var item = _reportColDetails.ticket_Area.items.FirstOrDefault(a => a.titlevalue == add.titlevalue);
                        if (item != null)
                        {
                            add.titletext = item.titletext;
                            _reportColDetails.ticket_Area.items.Remove(item);
                        }

                        _reportColDetails.ticket_Area.items.Add(add);


                        isupdatelayout = true;

                        var jsonfilename = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "jsonfilename")?.value;
                        // Saves to the same place FrmOrder_Load read from. With "jsonfilename"
                        // set, the whole template is written to CustomLayout\Table; otherwise only
                        // the column list goes to ReportLayout.
                        if (!string.IsNullOrEmpty(jsonfilename))
                        {

                            string path = AppDomain.CurrentDomain.BaseDirectory + @"\CustomLayout\Table\" + jsonfilename + ".json";
                            if (File.Exists(path))
                            {
                                // The existing template file is deleted before the new content is
                                // written.
                                File.Delete(path);
                            }
                            var savejson = JsonConvert.SerializeObject(_reportColDetails, "");
                            JsonUtil.Writejson(@"CustomLayout\Table\", jsonfilename + ".json", savejson);
                        }
                        else
                        {
                            var savejson = JsonConvert.SerializeObject(_reportColDetails.ticket_Area.items, "");
                            JsonUtil.Writejson(@"ReportLayout\", this.Text + ".json", savejson);

                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }

                }
            });

        }

        // 展示电子秤或者挂在桌子右侧
        public void ShowScale()
        {
            // First FlowLayoutPanel directly under the head area. The scale callback uses its
            // TabIndex as the xh of the cart line to reweigh.
            var flpCart = panel_head_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            Ts_LocalBLL localbll = new Ts_LocalBLL();
            _dzc_is_link = localbll.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            if (_dzc_is_link == "1")
            {

                // Any weight label change that reads zero or below, or that cannot be parsed,
                // clears the cumulative weight. Emptying the pan therefore starts a new cumulative
                // series.
                _frmScale = nav.FrmScale;
                _frmScale.lblWeight.TextChanged += delegate (object _o, EventArgs _e)
                {
                    decimal weight;
                    decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                    if (weight <= 0)
                    {
                        result_last_weight = 0;
                    }
                };
                _dzc_show_type = localbll.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
                // Embedded mode. A 100 px panel named "scalePanel" is docked at the top of the
                // form and the scale form is placed inside it. The name check stops a second panel
                // from being added when ShowScale runs again.
                if (_dzc_show_type != "1")
                {
                    // 嵌入到枱面的左侧
                    if (Controls.Find("scalePanel", false).FirstOrDefault() == null)
                    {
                        Panel panel = new Panel()
                        {
                            Name = "scalePanel",
                            Dock = DockStyle.Top,
                            Height = 100,
                            BackColor = Color.FromArgb(65, 78, 103),
                        };
                        this.Controls.Add(panel);
                        // A Form can be added to another control only when TopLevel is false;
                        // WinForms throws otherwise.
                        _frmScale.TopLevel = false;
                        _frmScale.Dock = DockStyle.Fill;
                        _frmScale.Parent = panel;
                        _frmScale.Height = 100;
                        _frmScale.container.Dock = DockStyle.Fill;
                        _frmScale.container.BringToFront();
                        panel.Controls.Add(_frmScale);
                    }

                    // When the scale reports a value, the line at the head panel's TabIndex is
                    // reweighed. This happens only for a weighed line (flag_czfs 1). Its quantity
                    // becomes the current reading, the whole cart is repriced, and the grid is
                    // redrawn.
                    _frmScale.TransfEvent += delegate (decimal val)
                    {
                        decimal weight;
                        decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                        _line = _lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                        if (_line != null && _line.flag_czfs == 1)
                        {
                            _line.sl = weight;
                            PriceFactory f = new PriceFactory();
                            f.Create().Execute(_member, ref _lines);
                            if (_realtimepromotion)
                            {
                                f.Create().Execute(_member, ref _lines, true);
                            }
                            buildLine.Fill(_lines);
                        }
                    };
                    _frmScale.Show();
                }
                else
                {
                    // 显示到右侧
                    Control panel = this.Controls.Find("scalePanel", false).FirstOrDefault();
                    if (panel != null)
                    {
                        this.Controls.Remove(panel);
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


        #region 查找匹配的商品
        /// <summary>
        /// Finds goods and adds them to the cart. With `model` set, it adds one unit of that model
        /// directly. Otherwise `str` is searched. A single letter is first tried as a shortcut key,
        /// and the full search is used if that fails. On the paths that add or pick goods, it
        /// returns the cart in Data. `isthis` false means a quiet call: zero-price or ambiguous
        /// matches fail instead of prompting, and nothing is shown when no match is found.
        /// </summary>
        public BaseResult SearchValue(Tb_Shopsp model, string str, bool isthis = true, bool issaomaqiang = false)
        {
            BaseResult result = new BaseResult();
            if (model == null)
            {
                if (str.Length == 1)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(str, "^[A-Za-z]+$"))
                    {
                        result = searchGoodsBLL.ShortcutsKeySp(str);
                    }
                }
                if (!result.Success)
                {
                    result = searchGoodsBLL.Search(str, false, isthis, false, issaomaqiang);
                }

                if (result.Success)
                {
                    // A list result gives a single match, which is taken directly, or several
                    // matches, for which the user picks. A Tb_Shopsp_Query result carries its own
                    // quantity, price and amount.
                    if (result.Data is List<Tb_Shopsp> list)
                    {
                        if (list.Count == 1)
                        {
                            model = list.FirstOrDefault();

                            // When called with `isthis` false, a single item priced 0 is refused
                            // rather than sent to the price prompt in ViewLine.
                            if (!isthis && list[0].dj_ls == 0)
                            {
                                result.Success = false;
                                result.Message.Add("商品价格为0,不能购买！");
                                return result;
                            }
                        }
                        else
                        {
                            if (!isthis)
                            {
                                result.Success = false;
                                result.Message.Add("查询到多个商品,不能购买！");
                                return result;
                            }

                            // Any open FrmKeyboardNew is closed before the picker opens, and only
                            // the first one found is closed.
                            foreach (System.Windows.Forms.Form form in collection)
                            {
                                if (form is Utility.FrmKeyboardNew)
                                {
                                    // 收银界面弹出键盘覆盖
                                    form.Close();
                                    break;
                                }
                            }
                            // If the picker closes without raising TransfEvent, `model` stays null
                            // and nothing is added.
                            using (FrmSearchFood frm = new FrmSearchFood(list))
                            {
                                frm.TransfEvent += delegate (Tb_Shopsp r)
                                {
                                    model = r;
                                };
                                frm.ShowDialog(this);
                                frm.Dispose();
                            }
                        }

                        if (model != null)
                        {
                            ViewLine(model, 1, 0, 0, false, isthis);
                        }
                    }
                    else if (result.Data is Tb_Shopsp_Query query)
                    {
                        // IsPlu is true here, so ViewLine uses the quantity, price and amount
                        // carried by the code and skips the scale reading.
                        ViewLine(query, query.sl, query.dj, query.je, true, isthis);
                    }
                }
                else
                {
                    if (isthis)
                    {
                        #region 新增商品

                        // A missing product is recognised by words in the first message text. Any
                        // other failure falls to the else branch, which shows the message and
                        // returns it.
                        if (result.Message.FirstOrDefault().Contains("未录入此条码") || result.Message.FirstOrDefault().Contains("未查询") || result.Message.FirstOrDefault().Contains("不存在"))
                        {
                            GrantBLL bll = new GrantBLL();
                            // Without the POS230 grant, and with a FAIL level, only a not-found
                            // notice is shown. Otherwise the user is offered FrmAddShopSp. An item
                            // created there is not added to the cart by this call.
                            BaseResult g = bll.IsGrant(BmFunction.POS230);
                            if (!g.Success && g.Level == ErrorLevel.FAIL)
                            {
                                using (Messages ms = new Messages("没有找到匹配的商品", false))
                                {
                                    ms.ShowDialog();
                                }
                            }
                            else
                            {
                                using (Messages ms = new Messages("没有找到匹配的商品，是否要新增商品？", false, false, "是", "否", 5, true))
                                {
                                    if (ms.ShowDialog(this) == DialogResult.OK)
                                    {
                                        using (FrmAddShopSp frm = new FrmAddShopSp())
                                        {
                                            frm.ShowDialog(this);
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        else
                        {
                            using (Messages ms = new Messages(result.Message.FirstOrDefault(), true, false, null, null, 5, true))
                            {
                                ms.ShowDialog();
                            }
                            // This early return leaves result.Data as the search produced it, not
                            // the cart.
                            return result;
                        }

                    }
                }
            }
            else
            {
                // A passed model always goes in with quantity 1 and `isthis` true, whatever
                // `isthis` the caller gave.
                ViewLine(model, 1, 0, 0, false, true);
            }
            result.Data = _lines;
            return result;
        }

        /// <summary>
        /// Turns one product into a cart line and adds or merges it. Steps in order: build the
        /// line, check the discount code, read the weight, ask for a price if it is 0, merge or
        /// append, price the cart, report line errors, redraw, and mirror to the customer display.
        /// Returning early at any check leaves `_lines` unchanged.
        /// </summary>
        private void ViewLine(Tb_Shopsp model, decimal sl = 1, decimal dj = 0, decimal je = 0, bool IsPlu = false, bool isthis = true)
        {
            if (BaseBLL._ScanOrder == "1")
            {
                // In `_ScanOrder` mode the packaging price is taken from the first packaging
                // record, when one exists.
                var l = shopspBLL.getSpDabao(model.id_kcsp);
                if (l.Count > 0)
                {
                    model.dj_dabao = l.FirstOrDefault().dj_dabao;
                }
            }

            if (BaseBLL._ScanOrder == "1" && new Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_kcsp).Count > 0)
            {
                // Products with taste groups get their line from FrmTaste. If the dialog is
                // cancelled, nothing is added, and amounts are not computed here for that line.
                using (FrmTaste frm = new FrmTaste(new Line() { id_shopsp = model.id, id_kcsp = model.id_kcsp, id_sp = model.id_sp,dj_dabao = model.dj_dabao, }, new List<Tb_Shopsp>() { model }))
                {
                    frm.TransfEvent += delegate (Line res)
                    {
                        _line = res;
                    };
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else
            {
                // Normal path. A dj or je of 0 means none was supplied, so the list price and
                // dj×sl are used. For example, with dj_ls 12.50, sl 2 and no dj or je, this gives
                // dj 12.50, je 25.00, je_ys 25.00 and je_zk 25.00 at zk 1.
                _line = model.Mapper<Line, Tb_Shopsp>();
                _line.sl = sl;
                _line.zk = 1;
                _line.dj_ls = model.dj_ls.Digit(_dj_digit);
                _line.dj = dj == 0 ? model.dj_ls.Digit(_dj_digit) : dj;
                _line.id_shopsp = model.id;
                _line.dw = model.dw;
                _line.je = je == 0 ? (_line.dj * _line.sl).Digit(_je_digit) : je.Digit(_je_digit);
                _line.je_ys = _line.je;
                // Lines whose dzc_type is "je" take their discounted amount from je. Other lines
                // recompute it from dj×sl×zk.
                if (_line.dzc_type != "je")
                {
                    _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_je_digit);
                }
                else
                {
                    _line.je_zk = (_line.je * _line.zk).Digit(_je_digit);
                }
                _line.is_dj_hy = 0;
            }


            //判断是否有手动改过单价
            decimal cur_dj = _line.dj_ls;

            // flag_dj becomes 1 when the unit price differs from the list price, for example a
            // price carried by a code. Lines with flag_dj 1 are never merged below.
            _line.flag_dj = cur_dj == _line.dj ? 0 : 1;
            if (_member != null)
            {
                if (_member.baseinfo.flag_yhlx != 1) // 不是打折会员，执行会员单价
                {
                    cur_dj = _line.dj_hy;
                }
            }

            // For lines whose id_sp is "0", the "wmsp_nozk" setting "1" marks them as no-discount
            // and excludes them from promotion.
            if (_line.id_sp == "0")
            {
                var wmsp = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "wmsp_nozk")?.value;
                if (wmsp == "1")
                {
                    _line.flag_nozk = 1;
                    _line.exec_cx = false; // 外卖商品不计算促销
                }
            }

            // 判断是否存在重复的审核码
            if (_lines.Any(a => a.zkm == model.zkm))
            {
                // The line is refused only when the code's flag_reuse is exactly 0. An unknown
                // code gives null and is allowed.
                var zkm_is_reuse = new Tb_Promote_ZkmBLL().GetZkm(model.zkm).FirstOrDefault()?.flag_reuse;
                if (zkm_is_reuse == 0)
                {
                    // 如果不可复用则不允许加到购物车
                    using (Messages ms = new Messages(LangUtil.GetLanguageText("折扣码") + model.zkm + LangUtil.GetLanguageText("已存在购物车") + "," + LangUtil.GetLanguageText("不允许重复使用") + "!", true, false, null, null, 5, false))
                    {
                        ms.ShowDialog();
                    }
                    return;
                }
            }

            decimal weight = 0;
            // The weight is read only for weighed lines (flag_czfs 1), and only when the call did
            // not supply both a price and an amount above 0. IsPlu calls skip the reading.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
            {

                //扫描进来的单价和金额都是0
                if (dj <= 0 || je <= 0)
                {
                    if (!IsPlu)
                    {
                        _frmScale.lblPrice.Text = _line.dj.Digit(_dj_digit).ToString();

                        if (_dzc_show_type == "1")
                        {
                            // 实体秤
                            _frmScale.txtName.Text = _line.mc;
                            // Dialog scale mode. Cancelling adds nothing. The weight must be above
                            // 0, and when stable readings are required, the Tag of txtWeight must
                            // parse as true.
                            if (_frmScale.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                            decimal.TryParse(_frmScale.txtWeight.Text, out weight);
                            bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out bool isstable);
                            if (weight <= 0)
                            {
                                using (Messages ms = new Messages("重量不能为零", false))
                                {
                                    ms.ShowDialog();
                                    return;
                                }
                            }
                            if (_dzc_is_read_wdzl == 1 && !isstable)
                            {
                                using (Messages ms = new Messages("重量不稳定", false))
                                {
                                    ms.ShowDialog();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            _frmScale.lblName.Text = _line.mc;
                            //读取实际重量
                            var de = decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                            bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out bool isstable);
                            //是否手输重量
                            if (weight <= 0)
                            {
                                using (FrmZL frm = new FrmZL(_line, ""))
                                {
                                    frm.TransfEvent += delegate (Line line)
                                    {
                                        weight = line.sl;
                                        _line = line;
                                    };
                                    frm.ShowDialog(this);
                                }
                            }
                            else if (_dzc_is_read_wdzl == 1 && !isstable)
                            {
                                using (Messages ms = new Messages("重量不稳定", false))
                                {
                                    ms.ShowDialog();
                                    return;
                                }
                            }
                        }
                        // In cumulative mode only the increase is charged. For example, a reading
                        // of 1.20 after 0.70 was already charged gives 0.50.
                        if (_dzc_lxcz == 1)
                        {
                            weight = weight - result_last_weight;
                        }
                        // This check applies in both modes. A zero result, including one caused by
                        // the cumulative subtraction, stops the add.
                        if (weight <= 0)
                        {
                            using (Messages ms = new Messages("请放商品后再操作", false))
                            {
                                ms.ShowDialog();
                                return;
                            }
                        }
                    }
                }

            }

            // A zero price opens FrmPrice. If the price is still 0 afterwards, a warning is shown,
            // but the line is still added.
            if (_line.dj == 0)
            {
                using (FrmPrice frm = new FrmPrice(_line, _lines, BillController.id, BillController.dh, true))
                {
                    frm.TransfEvent += delegate (Line line)
                    {
                        _line = line;
                    };
                    frm.ShowDialog(this);
                }
                if (_line.dj == 0)
                {
                    using (Messages ms = new Messages("单价为0,请检查是否正常", false))
                    {
                        ms.ShowDialog();
                    }
                }
            }

            // 同一个商品合并
            var tmp = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;
            // A line is merged only into an existing line with the same product that is not
            // weighed, has no manual price, no time card, a non-zero price and no discount code on
            // either side. The "mergextsp" setting "0" turns merging off.
            var sameLine = _lines.FirstOrDefault(t => t.id_sp == _line.id_sp && t.flag_czfs != 1 && _line.id_sp != "0" && t.flag_dj == 0 && t.id_timecard == "" && t.dj != 0 && string.IsNullOrEmpty(t.zkm) && string.IsNullOrEmpty(_line.zkm));
            if (sameLine != null && tmp != "0")
            {
                // For example, if the cart already holds 2 of the product at xh 3, sameLine.sl
                // becomes 3 and `_line` takes sl 3 and xh 3. `_line` itself is not appended.
                // sameLine's own je fields are not recomputed here.
                sameLine.sl += _line.sl;
                _line.sl = sameLine.sl;
                _line.xh = sameLine.xh;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                if (_line.dzc_type != "je")
                {
                    _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_je_digit);
                }
                else
                {
                    _line.je_zk = (_line.je * _line.zk).Digit(_je_digit);
                }
                // 对于同一形状的商品如果有加菜码，则加菜码累计
                if (!string.IsNullOrEmpty(_line.plucode) && !string.IsNullOrEmpty(AIApiResult.URL))
                {
                    // Each merge adds the new plucode to the list, separated by commas, but only
                    // when AIApiResult.URL is set.
                    sameLine.plucode = sameLine.plucode + "," + _line.plucode;
                }
            }
            else
            {
                if (_lines != null && _lines.Count > 0)
                {
                    // A new line gets the highest xh plus one. For xh values 1, 2 and 5, that is
                    // 6, so gaps left by deleted lines are not refilled. The cart is then
                    // re-sorted by xh.
                    _line.xh = _lines.Max(t => t.xh) + 1;
                }
                else
                {
                    _line.xh = 1;
                }
                _line.id = Guid.NewGuid().ToString();
                _lines.Add(_line);

                _lines = _lines.OrderBy(t => t.xh).ToList();
            }

            // The weight is written after the line is placed. Weighed lines are never merged, so
            // this always sets the new line's quantity. The cumulative total then grows by the
            // weight just charged.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && !IsPlu)
            {
                _line.sl = weight;
                if (_dzc_lxcz == 1)
                {
                    result_last_weight += weight;
                }
            }

            PriceFactory factory = new PriceFactory();
            // The whole cart is repriced, not just the new line. A second pass with `true` follows
            // when real-time promotion is on.
            factory.Create().Execute(_member, ref _lines, false);



            if (_realtimepromotion)
            {
                factory.Create().Execute(_member, ref _lines, true);
            }

            // Every line carrying a message is shown to the user one at a time. Lines whose
            // message says their uses are exhausted are removed, and the cart is priced again
            // without them.
            var error = _lines.Where(a => a.msg != "").ToList();

            if (error.Count() > 0)
            {
                bool linesRemoved = false;
                for (int i = 0; i < error.Count; i++)
                {

                    using (Messages ms = new Messages(error[i].msg ?? "", true, false, null, null, 5, true))
                    {
                        ms.ShowDialog(this);
                    }
                    if (error[i].msg.Contains("并且次数已经使用完,不能销售"))
                    {
                        _lines.Remove(error[i]);
                        linesRemoved = true;
                    }
                }

                if (linesRemoved)
                {
                    factory.Create().Execute(_member, ref _lines, false);
                    if (_realtimepromotion)
                    {
                        factory.Create().Execute(_member, ref _lines, true);
                    }
                }
            }


            var td_Pos_1 = panel_head_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            // Redraws the grid with `_line` as the current line. Pricing may have changed other
            // lines as well.
            buildLine.Fill(_lines, _line, isthis);
            Log.Info($"选中商品 ID:{_line.id} 编码:{_line.bm}  名称:{_line.mc} 数量:{_line.sl} 单价:{_line.dj} 金额:{_line.je} 折扣:{_line.zk} 原价:{_line.dj_ls} 促销:{_line.je_yh_cx} 特价:{_line.dj_tj} 会员价:{_line.dj_hy}");
            // Adding an item hides the previous-bill summary.
            xflp_shangdan.Visible = false;

            // Customer display. The first line of a bill also sends a start banner, a rule and
            // column headers. Each added item then sends its name followed by code, quantity,
            // price and amount.
            if (DjqHelper.IsStart == "1")
            {
                string djqText = string.Empty;

                if (_lines != null && _line != null)
                {
                    // 第一行的
                    if (_lines.Count == 1)
                    {
                        djqText = "                  交易开始";
                        new DjqHelper().Send(djqText, djqText.Length * 2);

                        djqText = "--------------------------------------";
                        new DjqHelper().Send(djqText, djqText.Length * 2);

                        djqText = "商品           数量      单价      金额";
                        new DjqHelper().Send(djqText, djqText.Length * 2);

                    }

                    djqText = $"{_line.mc}\n{_line.bm}      {_line.sl.Digit(_sl_digit)}      {_line.dj.Digit(_dj_digit)}     {_line.je_ys.Digit(_je_digit)}";
                    new DjqHelper().Send(djqText, djqText.Length * 2);
                }
            }

            // Clears gd_rq_create_temp on Td_Ls_Gd_1BLL whenever an item is added.
            if (!string.IsNullOrEmpty(Td_Ls_Gd_1BLL.gd_rq_create_temp))
            {
                Td_Ls_Gd_1BLL.gd_rq_create_temp = string.Empty;
            }

            // The search box gets focus back only for interactive calls.
            if (isthis)
            {
                setFocus();
            }
        }

        /// <summary>
        /// 重新聚焦
        /// </summary>
        public void setFocus()
        {
            // Gives the search box focus only when it exists and is not already focused, and logs
            // each refocus.
            var txt = panel_search.Controls.Find("searchText", true).FirstOrDefault();
            if (txt != null)
            {
                if (!txt.Focused)
                { 
                    // 并尝试将将焦点重新设置该控件（“searchText”查找文本框控件）
                    Log.Info("重新获得焦点....");   
                    txt.Focus();
                }
            }
        }
        #endregion

        #region 快捷键
        /// <summary>
        /// Runs before normal key handling. Tab is swallowed. A few modifier combinations are
        /// passed on untouched. Arrow keys move the grid selection while the search box has focus.
        /// Keys are then normalised to text and matched against `listKey`. A match runs its
        /// function and returns true, which stops further handling. An unmatched key goes to the
        /// base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Tab)
                return true;

            // 合理拦截会体现为一个组合键，一般用户不会用到的特殊符号组合键
            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control))
                return false;

            if (keyData == (Keys.ShiftKey | Keys.Shift))
                return false;

            if (keyData == (Keys.ProcessKey | Keys.Shift))
                return false;

            if (keyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt))
                return false;

            var str = keyData.ToString().Replace(" ", "");
            if (str == "Up")
            {
                if (panel_search.Controls.Find("searchText", true).FirstOrDefault() is Control txt && txt.Focused)
                {
                    // The row above the selection becomes current through column 1. For example,
                    // with row 3 selected, Up moves to row 2. Row 0 or no selection does nothing.
                    var index = flpLines.SelectedRows.Count > 0 ? flpLines.SelectedRows[0].Index : -1;
                    if (index > 0)
                    {
                        flpLines.CurrentCell = flpLines.Rows[index - 1].Cells[1];
                    }
                }
                else
                {
                    return false;
                }
            }

            else if (str == "Down")
            {
                if (panel_search.Controls.Find("searchText", true).FirstOrDefault() is Control txtDown && txtDown.Focused)
                {
                    var index = flpLines.SelectedRows.Count > 0 ? flpLines.SelectedRows[0].Index : -1;
                    // Down moves only when a following row exists. With no selection the index is
                    // −1, which fails the first test.
                    if (index >= 0 && index < flpLines.Rows.Count - 1)
                    {
                        flpLines.CurrentCell = flpLines.Rows[index + 1].Cells[1];
                    }
                }
                else
                {
                    return false;
                }
            }

            // Numeric keypad and main keyboard keys for the same symbol are folded into one string
            // so that a single shortcut definition matches both.
            if (str == "Multiply" || str == "D8,Shift")
                str = "*";
            else if (str == "Divide" || str == "OemQuestion")
                str = "/";
            else if (str == "Subtract" || str == "OemMinus")
                str = "-";
            else if (str == "Decimal" || str == "OemPeriod")
                str = ".";
            else if (str == "Add" || str == "Oemplus,Shift")
                str = "+";
            else if (str == "Return" || str == "A,Control" || str == "C,Control")
            {
                if (str == "Return")
                    str = "Enter";
                // Enter, Ctrl+A and Ctrl+C are not treated as shortcuts while the search box has
                // text. Returning false lets the box receive the key, so Enter reaches
                // SearchText_KeyPress and runs the search.
                Control txtObj = panel_search.Controls.Find("searchText", true).FirstOrDefault();
                if (txtObj != null)
                {
                    if (!txtObj.Focused)
                    {
                        Log.Info("此时未捕获到焦点则使程序重新获得焦点...");
                        txtObj.Focus();
                        // 控件未聚焦，按下快捷键返回
                        return false;
                    }
                    else
                    {
                        // 控件聚焦，按下快捷键返回
                        if (txtObj.Text.Trim().Length > 0)
                            return false;
                    }
                }
            }
            else if (str == "F1")
            {
                // F1 opens the shortcut settings and returns false without looking at `listKey`.
                using (FrmSettingShortcuts frm = new FrmSettingShortcuts(true))
                {
                    frm.ShowDialog(this);
                }
                return false;
            }

            // keyData text lists the key first and then the modifiers. For example, Ctrl+S becomes
            // "S,Control" after spaces are removed, giving ["S","Control"].
            var curr_arr = str.Split(',');
            BaseResult br = new BaseResult();

            foreach (Ts_Key item in listKey)
            {
                var name = item.key_name;
                string[] name_arr = null;
                // A name made only of '+' characters cannot be split on '+', so it is split on
                // spaces. For example, "+" gives ["+"]. Other names split on '+', so "Control+S"
                // gives ["Control","S"], which matches the example above in either order.
                if (name.Replace("+", "").Length == 0)
                {
                    name_arr = name.Split(' ');
                }
                else
                {
                    name_arr = name.Split('+');
                }
                if (compareArr(name_arr, curr_arr))
                {
                    var key = item.funcname;

                    switch (key)
                    {
                        case "modify_jbr":
                            // Opens the clerk selection as if btnyyy were clicked, by calling a
                            // new HeadTableBuild for the head area.
                            Control jbr = panel_head_area.Controls.Find("btnyyy", true).FirstOrDefault();
                            new HeadTableBuild(this, panel_head_area).btnyyy_Click(jbr, null);
                            break;
                        case "hyk":
                            Control hyk = panel_head_area.Controls.Find("btnMember", true).FirstOrDefault();
                            // The member shortcut acts only when btnMember is a Label.
                            if (!(hyk is Label))
                            {
                                break;
                            }
                            new HeadTableBuild(this, panel_head_area).btnMember_Click(hyk, null);
                            break;

                        case "modify_sl":
                            // If the function panel has no XGSL control, a new unparented Label
                            // with that Name is passed instead. The current search text goes along
                            // as the input value, and the box is cleared afterwards.
                            Control sl = panel_func.Controls.Find("XGSL", true).FirstOrDefault();
                            if (sl == null)
                            {
                                sl = new Label { Name = "XGSL" };
                            }

                            Control txt1 = panel_search.Controls.Find("searchText", true).FirstOrDefault();
                            new FuncMenuTable(this).MemuLabel_MouseClick(sl, txt1.Text);
                            txt1.Text = string.Empty;
                            break;
                        case "modify_je":
                            // Same pattern for the YH function, with the search text passed as
                            // input and then cleared.
                            Control yh = panel_func.Controls.Find("YH", true).FirstOrDefault();
                            if (yh == null)
                            {
                                yh = new Label { Name = "YH" };
                            }

                            Control txt2 = panel_search.Controls.Find("searchText", true).FirstOrDefault();
                            new FuncMenuTable(this).MemuLabel_MouseClick(yh, txt2.Text);
                            txt2.Text = string.Empty;
                            break;

                        case "modify_dj":
                            // Same pattern for the GJ function, with the search text passed as
                            // input and then cleared.
                            Control gj = panel_func.Controls.Find("GJ", true).FirstOrDefault();
                            if (gj == null)
                            {
                                gj = new Label { Name = "GJ" };
                            }
                            if (gj == null)
                            {
                                return false;
                            }
                            Control txt0 = panel_search.Controls.Find("searchText", true).FirstOrDefault();
                            new FuncMenuTable(this).MemuLabel_MouseClick(gj, txt0.Text);
                            txt0.Text = string.Empty;
                            break;
                        case "modify_zk":
                            // Same pattern for the ZK function, with the search text passed as
                            // input and then cleared.
                            Control zk = panel_func.Controls.Find("ZK", true).FirstOrDefault();
                            if (zk == null)
                            {
                                zk = new Label { Name = "ZK" };
                            }
                            if (zk == null)
                            {
                                return false;
                            }
                            Control txt3 = panel_search.Controls.Find("searchText", true).FirstOrDefault();
                            new FuncMenuTable(this).MemuLabel_MouseClick(zk, txt3.Text);
                            txt3.Text = string.Empty;
                            break;
                        case "deleterow":
                            // Delete-row function. No search text is passed.
                            Control sc = panel_func.Controls.Find("SC", true).FirstOrDefault();
                            if (sc == null)
                            {
                                sc = new Label { Name = "SC" };
                            }
                            if (sc == null)
                            {
                                return false;
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(sc, null);
                            break;
                        case "gqd":
                            // GD function. No search text is passed.
                            Control gd = panel_func.Controls.Find("GD", true).FirstOrDefault();
                            if (gd == null)
                            {
                                gd = new Label { Name = "GD" };
                            }
                            if (gd == null)
                            {
                                return false;
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(gd, null);
                            break;
                        case "deleteall":
                            // ZDQX function, which clears the whole bill. No search text is
                            // passed.
                            Control zdqx = panel_func.Controls.Find("ZDQX", true).FirstOrDefault();
                            if (zdqx == null)
                            {
                                zdqx = new Label { Name = "ZDQX" };
                            }
                            if (zdqx == null)
                            {
                                return false;
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(zdqx, null);
                            break;
                        case "zs":
                            Control zs = panel_func.Controls.Find("ZS", true).FirstOrDefault();
                            if (zs == null)
                            {
                                zs = new Label { Name = "ZS" };
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(zs, null);
                            break;

                        case "scanpay":
                            // Starts scan payment with an empty code.
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnScanPay_Click("");
                            break;
                        case "sk":
                            // Each payment shortcut sets its method code, opens the payment flow,
                            // and puts the code back to 0 once btnPayment_Click returns.
                            pay_key = 1;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_bank":
                            pay_key = 2;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_czk":
                            pay_key = 3;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_alipay":
                            pay_key = 4;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_wxpay":
                            pay_key = 5;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_qt":
                            pay_key = 99;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_qt2":
                            pay_key = 100;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_qt3":
                            pay_key = 101;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_ysfpay":
                            pay_key = 10;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_yhqpay":
                            pay_key = 6;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_jfdxpay":
                            pay_key = 7;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_jdpay":
                            pay_key = 12;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_szrmbpay":
                            pay_key = 66;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_dypay":
                            pay_key = 44;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "sk_bestpay":
                            pay_key = 9;
                            new PayTableBuild(this, panel_pay, panel_foot_area).btnPayment_Click(null, null);
                            pay_key = 0;
                            break;
                        case "lsjc":
                            // Opens FrmMemberJh for the current member, which may be null.
                            using (FrmMemberJh frm = new FrmMemberJh(_member))
                            {
                                frm.ShowDialog(this);
                            }
                            break;
                        case "lsqh":
                            // Opens FrmMemberQh for the current member, which may be null.
                            using (FrmMemberQh frm = new FrmMemberQh(_member))
                            {
                                frm.ShowDialog(this);
                            }
                            break;
                        case "noexecpromote":
                            Control bcx = panel_func.Controls.Find("BCX", true).FirstOrDefault();
                            if (bcx == null)
                            {
                                bcx = new Label { Name = "BCX" };
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(bcx, null);
                            break;
                        case "hbz":
                            Control hbz = panel_func.Controls.Find("HBZ", true).FirstOrDefault();
                            if (hbz == null)
                            {
                                hbz = new Label { Name = "HBZ" };
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(hbz, null);
                            break;
                        case "capcash":
                            Control dj = panel_func.Controls.Find("DJ", true).FirstOrDefault();
                            if (dj == null)
                            {
                                dj = new Label { Name = "DJ" };
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(dj, null);
                            break;
                        case "quick_cc":
                            Control kscc = panel_func.Controls.Find("KSCC", true).FirstOrDefault();
                            if (kscc == null)
                            {
                                kscc = new Label { Name = "KSCC" };
                            }
                            new FuncMenuTable(this).MemuLabel_MouseClick(kscc, null);
                            break;
                        default:
                            // An unknown function name still counts as handled, because true is
                            // returned after the switch.
                            base.ProcessCmdKey(ref msg, keyData);
                            break;
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enter-key handler for the search box. With scanner detection off, it only turns Enter
        /// into a search. With it on, it also buffers and times the characters of each burst so
        /// that Search learns whether a scanner produced the input.
        /// </summary>
        private void SearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_scan_nosearchnocode)
            {
                // Backspace removes the last buffered character so the buffer keeps matching the
                // box text, and it never starts a search.
                if (e.KeyChar == (char)8) // 退格删除键
                {
                    if (_scanBuffer.Length > 0)
                        _scanBuffer.Remove(_scanBuffer.Length - 1, 1); // 删除最后一个字符
                    return; // 退格键不触发搜索
                }

                // The timer starts at the first buffered character, so totalTime covers the whole
                // burst up to the terminating '\r'. An emptied box starts a new burst.
                if (_scanBuffer.Length == 0 || ((Control)sender).Text.Length == 0)
                {
                    _scanBuffer.Clear();
                    _inputStartTime = DateTime.Now;
                }

                if (e.KeyChar != SCAN_END_CHAR)
                {
                    // Ordinary characters are only buffered; the box still receives them because
                    // Handled stays false.
                    _scanBuffer.Append(e.KeyChar);
                    return;
                }
            }

            if (e.KeyChar == SCAN_END_CHAR)
            {
                bool isscan = false; // 是否触发扫描枪快速输入事件
                if (_scan_nosearchnocode)
                {
                    // 计算输入总耗时
                    double totalTime = (DateTime.Now - _inputStartTime).TotalMilliseconds;
                    // 扫描枪特征：每字符输入平均间隔 < SCAN_THRESHOLD 毫秒
                    if (_scanBuffer.Length >= 3 && totalTime < SCAN_THRESHOLD * _scanBuffer.Length)
                    {
                        isscan = true;
                    }
                    // 重置缓冲区
                    _scanBuffer.Clear();

                }
                // Marking the carriage return handled keeps it out of the text box.
                e.Handled = true; // 阻止换行
                Search(isscan); // 触发搜索
            }
        }

        /// <summary>
        /// 搜索商品
        /// </summary>
        /// <param name="issaomaqiang">扫描枪扫描搜索</param>
        private void Search(bool issaomaqiang = false)
        {
            // 1. 搜索获取商品信息
            System.Windows.Forms.Control control = panel_foot_area.Controls.Find("searchText", true).FirstOrDefault();

            // Routes the trimmed keyword. Codes of at least 16 characters that CodeTranslator.To
            // maps to a non-zero value are payments. Member phone lookups come next, and the rest
            // are goods searches. The box is cleared on every route that acts.
            if (!string.IsNullOrEmpty(control.Text.Trim()))
            {
                string keyword = control.Text.Trim();
                Log.Info("搜索内容:" + keyword);
                if (keyword.Length >= 16 && CodeTranslator.To(keyword) != 0)
                {
                    // 不识别付款码
                    if (_local.FirstOrDefault(t => t.bm == "base_seach_paycode")?.value == "1")
                    {
                        // With "base_seach_paycode" set to "1", a recognised payment code is
                        // dropped and the box cleared. No goods search is tried for it.
                        Log.Info("设置了搜索框不识别付款码:" + keyword);
                        if (control != null)
                        {
                            control.Text = "";
                        }
                        return;
                    }
                    pay(keyword);
                    if (control != null)
                    {
                        control.Text = "";
                    }
                }
                else
                {
                    // 查询会员码
                    if (_pos_spinput_queryhy && keyword.Length == 11 && keyword[0] == '1' && new GrantBLL().IsGrant(BmFunction.POSAPP006).Success)
                    {
                        if (control != null)
                        {
                            control.Text = "";
                        }
                        if (_member != null)
                        {
                            using (Messages ms = new Messages("当前已选择会员,是否切换会员？", false, false, "是", "否", 5, true))
                            {
                                if (ms.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                        }
                        Member_Search(keyword);
                        return;
                    }


                    // The scanner flag from SearchText_KeyPress is passed through to the goods
                    // search.
                    SearchValue(null, keyword, true, issaomaqiang);
                    control.Text = "";
                }
            }
        }
        private void pay(string keyword)
        {
            _pays = new Tb_PayBLL().Get().Where(t => t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 3
            || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 9 || t.flag_type == 10 || t.flag_type == 12 || t.flag_type == 66).OrderBy(t => t.sort_id).ToList();
            // Scan payment starts only when CodeTranslator.To maps the code to the flag_type of a
            // configured method in the list above. For example, a result of 4 needs a method with
            // flag_type 4; otherwise nothing happens.
            if (_pays.FirstOrDefault(t => t.flag_type == (int)CodeTranslator.To(keyword)) != null)
            {
                new PayTableBuild(this, panel_pay, panel_foot_area).btnScanPay_Click(keyword);
            }
        }


        // 获取促销商品
        private string HotSpTitle()
        {
            // Returns the "hotsptitle" setting when "hotspstart" is "1". The title is null if that
            // row is missing, and "" when the feature is off.
            var ls = new Ts_LocalBLL().Get();
            if (ls.FirstOrDefault(t => t.bm == "hotspstart")?.value == "1")
            {
                var title = ls.FirstOrDefault(t => t.bm == "hotsptitle")?.value;
                return title;
            }
            return "";
        }

        private List<Tb_Shopsp_Query> HotSpInfo()
        {
            // Hot goods sorted by xh. Only the first entry of each id_xtsp is kept. For example,
            // entries at xh 1 and 4 for the same product keep only the one at xh 1.
            var splist = new Tb_HotshopspBLL().GetList().OrderBy(a => a.xh).ToList();
            if (splist.Count >= 0)
            {
                splist = splist.GroupBy(x => x.id_xtsp).Select(y => y.First()).ToList(); //不允许重复商品;
                return splist;
            }
            return null;
        }
        #endregion

        // 上单情况的合计统计回显
        public void BeforeOrder(Td_Pos_1 head = null, List<Line> lines = null, List<Td_Pos_Sk> sks = null)
        {
            // Fills the previous-bill summary, in both the head labels and the centred panel, on
            // completion of an async call. With no head the worker returns an empty list, so the
            // completion step finds no row and changes nothing.
            Control before_ys = panel_head_area.Controls.Find("before_ys", true).FirstOrDefault();
            Control before_ss = panel_head_area.Controls.Find("before_ss", true).FirstOrDefault();
            Control before_zl = panel_head_area.Controls.Find("before_zl", true).FirstOrDefault();

            AsyncExtension.DoWorkAsync(this, delegate (BaseResult br)
            {
                List<Td_Ls_1> head_list = new List<Td_Ls_1>();
                if (head == null)
                {
                    br.Data = head_list;
                }
                return br;
            }, delegate (BaseResult br)
            {
                if (head == null)
                {
                    var data = br.Data as List<Td_Ls_1>;
                    if (data.Count() > 0)
                    {
                        var first = data[0];
                        var _je_cl = first.je_cl;
                        var _je_zh = first.je_zh;
                        if (before_ys != null)
                        {
                            before_ys.Text = first.je_ys.Digit(_je_digit).ToString();
                        }
                        if (before_ss != null)
                        {
                            before_ss.Text = first.je_ss.Digit(_je_digit).ToString();
                        }
                        lbl_ys.Text = first.je_ys.Digit(_je_digit).ToString();
                        lbl_ss.Text = first.je_ss.Digit(_je_digit).ToString();
                        lbl_yh.Text = first.je_yh_total.Digit(_je_digit).ToString();
                        lbl_sddh.Text = LangUtil.GetLanguageText("上单单号:") + first.dh;
                        lbl_sdrq.Text = LangUtil.GetLanguageText("销售时间:") + first.rq;
                        if (_je_cl > 0)
                        {
                            lbl_title_cl.Visible = lbl_cl.Visible = true;
                            lbl_cl.Text = _je_cl.Digit(_je_digit) + "";
                        }
                        else
                        {
                            lbl_title_cl.Visible = lbl_cl.Visible = false;
                        }
                        if (before_zl != null)
                        {
                            // Change shown is je_zh minus the stored change je_cl, never below 0.
                            // For example, je_zh 10.00 with je_cl 0.50 shows 9.50. It is written
                            // only when the head panel has "before_zl".
                            if (first.je_zh - _je_cl >= 0)
                            {
                                lbl_zl.Text = before_zl.Text = (first.je_zh - _je_cl).Digit(_je_digit).ToString();
                            }
                            else
                            {
                                lbl_zl.Text = before_zl.Text = 0m.Digit(_je_digit).ToString();
                            }
                        }
                    }
                }
                else
                {
                    if (before_ys != null)
                    {
                        before_ys.Text = head.je_ys.Digit(_je_digit).ToString();
                    }
                    if (before_ss != null)
                    {
                        before_ss.Text = head.je_ss.Digit(_je_digit).ToString();
                    }
                    if (before_zl != null)
                    {
                        before_zl.Text = head.je_zh.Digit(_je_digit).ToString();
                    }
                    lbl_ys.Text = head.je_ys.Digit(_je_digit).ToString();
                    lbl_ss.Text = head.je_ss.Digit(_je_digit).ToString();
                    lbl_yh.Text = head.je_yh_total.Digit(_je_digit).ToString();
                    lbl_sddh.Text = LangUtil.GetLanguageText("上单单号:") + head.dh;
                    lbl_sdrq.Text = LangUtil.GetLanguageText("销售时间:") + head.rq;

                    if (lines != null)
                    {
                        // Item count: non-weighed lines add the absolute value of their quantity,
                        // and each weighed line adds 1. For example, quantities 2 and −1 plus one
                        // weighed line give 4, shown as "4".
                        lbl_sl.Text = lines.Sum(t => t.flag_czfs == 0 ? Math.Abs(t.sl) : 1).ToString("0.####");
                    }
                    var _je_cl = head.je_cl;
                    var _je_zh = head.je_zh;
                    // The stored-change labels appear only when je_cl is above 0.
                    if (_je_cl > 0)
                    {
                        lbl_cl.Visible = lbl_title_cl.Visible = true;
                        lbl_cl.Text = string.Format("{0}", _je_cl.Digit(_je_digit));
                    }
                    else
                    {
                        lbl_cl.Visible = lbl_title_cl.Visible = false;
                    }
                    if (before_zl != null)
                    {
                        if (head.je_zh - _je_cl >= 0)
                        {
                            lbl_zl.Text = before_zl.Text = (head.je_zh - _je_cl).Digit(_je_digit).ToString();
                        }
                        else
                        {
                            lbl_zl.Text = before_zl.Text = 0m.Digit(_je_digit).ToString();
                        }

                    }

                    StringBuilder sb = new StringBuilder();
                    if (sks != null)
                    {
                        var plist = new Tb_PayBLL().GetAllList();
                        foreach (var sk in sks)
                        {
                            // Payments with flag_sk 2 are left out. An id_pay with no matching
                            // method is shown as "未知". The trailing ", " is cut, so "A10, B5, "
                            // becomes "A10, B5".
                            if (sk.flag_sk != 2)
                            {
                                var model = plist.FirstOrDefault(a => a.id == sk.id_pay);
                                if (model == null)
                                {
                                    sb.Append("未知" + sk.je + ", ");
                                }
                                else
                                {
                                    sb.Append(model.mc + sk.je + ", ");
                                }
                            }
                        }
                        var payinfo = sb.ToString();
                        lbl_sdpayinfo.Text = LangUtil.GetLanguageText("支付方式:") + (payinfo.Length >= 2 ? payinfo.Substring(0, payinfo.Length - 2) : payinfo);
                    }

                    xflp_shangdan.Visible = true;


                    // The secondary screen is refreshed with the current cart, the member and the
                    // previous bill's head.
                    new HardwareHandle().ViceSceeenFill(_lines, 0, _member, 0, head);
                }
            }, false);
        }


        /// <summary>
        ///比较数组，抽取是否相等
        /// </summary>
        /// <param name="arr1">数据长度小的放在参数1</param>
        /// <param name="arr2"></param>
        /// <returns></returns>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            // True only when both arrays have the same length and the join finds as many matches
            // as arr1 has elements. Order does not matter: ["S","Control"] matches
            // ["Control","S"].
            var legth = arr1.Length;
            var same = arr1.Join(arr2, a => a, b => b, (a, b) => a);
            return arr1.Length == arr2.Length && same.Count() == legth;
        }

        /// <summary>
        /// 绑定会员
        /// </summary>
        public void BindMember(bool isthis = true)
        {
            // Shows the member on the btnMember label, reprices the cart for that member, reports
            // line errors as ViewLine does, then redraws and refocuses. Any exception is logged
            // and swallowed, so a failure leaves the cart as the last successful step left it.
            try
            {
                Control member = panel_head_area.Controls.Find("btnMember", true).FirstOrDefault();
                if ((member) is Label)
                {
                    member.Tag = _member;
                    var phone = _member?.baseinfo?.phone ?? "";
                    var phontext = "";
                    // An 11-character phone is masked to its first 3 and last 4 characters. For
                    // example, "12345678901" becomes "123****8901".
                    if (phone.Length == 11)
                    {
                        phontext = phone.Substring(7);
                        phone = phone.Substring(0, 3) + "****" + phontext;
                    }

                    // Names longer than 7 characters are cut to 5 plus "...". A name equal to the
                    // last four phone digits is hidden to avoid showing it twice.
                    member.Text = _member == null ? LangUtil.GetLanguageText("选择会员") : _member?.baseinfo?.name.Length > 7 ? phone + "\n" + _member?.baseinfo?.name.Substring(0, 5) + "..." : phone + "\n" + (phontext == _member?.baseinfo?.name ? "" : _member?.baseinfo?.name);
                }

                PriceFactory factory = new PriceFactory();
                // 新增会员则刷新校验
                var td_Pos_1 = panel_head_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                // Called with a null member too, as UpdateInfo does, so removing the member also
                // reprices the cart.
                factory.Create().Execute(_member, ref _lines);
                if (_realtimepromotion)
                {
                    factory.Create().Execute(_member, ref _lines, true);
                }

                var error = _lines.Where(a => a.msg != "").ToList();

                if (error.Count() > 0)
                {
                    bool linesRemoved = false;
                    for (int i = 0; i < error.Count; i++)
                    {
                        using (Messages ms = new Messages(error[i].msg ?? "", true, false, null, null, 5, true))
                        {
                            ms.ShowDialog(this);
                        }
                        if (error[i].msg.Contains("并且次数已经使用完,不能销售"))
                        {
                            _lines.Remove(error[i]);
                            linesRemoved = true;
                        }
                    }

                    if (linesRemoved)
                    {
                        factory.Create().Execute(_member, ref _lines, false);
                        if (_realtimepromotion)
                        {
                            factory.Create().Execute(_member, ref _lines, true);
                        }
                    }
                }

                Log.Info("Fill begin");
                buildLine.Fill(_lines, null, isthis);
                Log.Info("Fill end");
                setFocus();
            }
            catch (Exception ex)
            {
                Log.Info("BindMember " + ex.Message);
            }
        }
        #region 会员搜索
        /// <summary>
        /// Created on first use in Member_Search and reused afterwards.
        /// </summary>
        private MemberBLL memberBLL;
        /// <summary>
        /// 搜索会员手机
        /// </summary>
        private void Member_Search(string membercard)
        {
            // Looks up a member by phone or card on a worker. The result is handled on completion:
            // several matches open FrmMemberSelect, a single match is checked with CheckMember
            // before it is bound, and failures show their message.
            if (string.IsNullOrEmpty(membercard))
            {
                return;
            }
            if (memberBLL == null)
            {
                memberBLL = new MemberBLL();
            }
            AsyncExtension.DoWorkAsync(this, delegate (BaseResult br)
            {
                br = memberBLL.Search(membercard);
                return br;
            }, delegate (BaseResult br)
            {
                var id_shop = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;
                if (br.Success && br.Level == ErrorLevel.SUCCESS)
                {
                    // A SUCCESS-level result whose first message mentions several members and
                    // whose Data is a list opens the picker. Any other SUCCESS-level result just
                    // shows its message.
                    if (br.Message.FirstOrDefault().Contains("多个会员") && br.Data is List<Baseinfo> list)
                    {
                        using (FrmMemberSelect frm = new FrmMemberSelect(list, membercard))
                        {
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                if (frm.member != null && frm.member.baseinfo != null)
                                {
                                    // A picked member that fails CheckMember is not bound. A
                                    // picker that closes with OK but no baseinfo binds whatever
                                    // frm.member holds.
                                    Model.BaseResult checkResult = memberBLL.CheckMember(frm.member.baseinfo);
                                    if (!checkResult.Success)
                                    {
                                        using (Messages ms = new Messages(checkResult.Message.FirstOrDefault(), true, false, null, null, 5, true))
                                        {
                                            ms.ShowDialog();
                                            return;
                                        }
                                    }
                                }
                                _member = frm.member;
                                BindMember();
                            }
                        }
                    }
                    else
                    {
                        using (Messages ms = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5, true))
                        {
                            ms.ShowDialog();
                        }
                    }
                }
                else if (br.Success && br.Data != null)
                {
                    Member member = (Member)br.Data;
                    Model.BaseResult checkResult = memberBLL.CheckMember(member.baseinfo);

                    if (!checkResult.Success)
                    {
                        using (Messages ms = new Messages(checkResult.Message.FirstOrDefault(), true, false, null, null, 5, true))
                        {
                            ms.ShowDialog();
                        }
                        return;
                    }

                    _member = member;
                    BindMember();
                }
                else if (!br.Success && br.Message.Count() > 0)
                {
                    using (Messages ms = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5, true))
                    {
                        ms.ShowDialog(this);
                    }
                }
                else
                {
                    using (Messages ms = new Messages("会员手机号不存在，请检查!", true, false, null, null, 5, true))
                    {
                        ms.ShowDialog(this);
                    }
                }
            }, true);
        }
        #endregion
        #region 结账验证
        /// <summary>
        /// Checkout precondition: a non-empty cart whose je_ys total is above 0 and within the
        /// MaxLimit ceiling. Each failure shows its message and returns false.
        /// </summary>
        private bool CheckJZ()
        {
            if (_lines == null || _lines.Count == 0)
            {
                using (Messages ms = new Messages("未选商品不能结账", false))
                {
                    ms.ShowDialog();
                }
                return false;
            }

            if (_lines.Sum(t => t.je_ys) <= 0)
            {
                using (Messages ms = new Messages("请使用现金收款", false))
                {
                    ms.ShowDialog();
                }
                return false;
            }

            if (!MaxLimit())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 限额不限额
        /// </summary>
        /// <returns></returns>
        public bool MaxLimit()
        {
            // 最大限额不能超过多少
            decimal max = 0;
            // A ceiling of 0, or an "sz_max" value that does not parse, means no limit. Otherwise
            // the sum of je must not exceed it. For example, with max 5000 a cart of 5200 is
            // refused.
            var tmp = new ParamController().GetParam("sz_max");
            decimal.TryParse(tmp, out max);
            if (max > 0)
            {
                if (_lines.Sum(t => t.je) > max)
                {
                    using (Messages ms = new Messages("超过系统最大值" + string.Format("{0:N}", max), true, false, null, null, 5, true))
                    {
                        ms.ShowDialog(this);
                        return false;
                    }
                }
            }

            return true;
        }

        public bool MinLimit()
        {
            // Stops at the first line below its minimum sale quantity and names it in the message.
            foreach (var item in _lines)
            {
                if (item.sl < item.sl_minxs)
                {
                    using (Messages ms = new Messages(string.Format("{0} 最低{1}份起", item.mc, item.sl_minxs), true, false, null, null, 5, true))
                    {
                        ms.ShowDialog(this);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 更新信息
        /// <summary>
        /// Starts a new bill. It assigns a new BillController id and number, empties the cart,
        /// clears the member, sets the clerk label, and advances the table/number. Any exception is
        /// logged, leaving whatever steps already ran.
        /// </summary>
        public void UpdateInfo()
        {
            try
            {
                BillController.id = Guid.NewGuid().ToString();
                BillController.dh = new Td_Pos_1BLL().BuildBillDhNumber;
                _lines = new List<Line>();
                _member = null;
                // 刷新界面
                BindMember();

                Label txtyyy = panel_head_area.Controls.Find("btnyyy", true).FirstOrDefault() as Label;
                if (txtyyy is Label)
                {
                    _user = _tb_UserBLL.usertojbr();
                    if (_user == null)
                    {
                        txtyyy.Text = LangUtil.GetLanguageText("选择营业员");
                        txtyyy.Tag = null;
                        _user = null;
                    }
                    else
                    {
                        txtyyy.Text = _user.name;
                        txtyyy.Tag = _user;
                    }
                }

                if (BaseBLL._ScanOrder == "1")
                {
                    // The number just used is saved as "last_paihao" with today's date before
                    // UpdatePaihao runs, so the next number is derived from it. When
                    // `_isupdatepaihao` is false this save is skipped once.
                    if (_isupdatepaihao)
                    {
                        List<Ts_Local> locals = new List<Ts_Local>
                        {
                        new Ts_Local(){ bm= "last_paihao", value= _paihao },
                        new Ts_Local(){ bm= "today", value= DateTime.Now.ToString("yyyy-MM-dd") },
                        };
                        new Ts_LocalBLL().Add(locals);


                    }
                    if (!_isupdatepaihao)
                    {
                        _isupdatepaihao = true;
                    }

                }
                UpdatePaihao();

            }
            catch (Exception ex)
            {
                Log.Info("FrmOrder.UpdateInfo" + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 桌/牌号与部份打包


        /// <summary>
        /// Opens the table/number editor for the clicked control.
        /// </summary>
        public void btnpaihao_Click(object sender, EventArgs e)
        {
            var m = (Control)sender;
            editpaihao(m);
        }
        /// <summary>
        /// Returns true when the dialog closes with OK. The dialog's update-rule callback
        /// recomputes the automatic number. A chosen value is applied only when the target is a
        /// Label: it sets `_paihao`, updates the text, highlights btntangshi for type 1 or btndabao
        /// otherwise, and then stores the type.
        /// </summary>
        public bool editpaihao(Control ctr_paihao)
        {
            using (FrmPaihao frm = new FrmPaihao(_paihao, _flag_type, false))
            {
                frm.TransfEventUpdateRule += delegate ()
                {
                    UpdatePaihao();
                    return _paihao;
                };
                frm.TransfEvent += delegate (string text, int flag_type)
                {
                    if (ctr_paihao is Label lbl)
                    {
                        _paihao = text;
                        lbl.Text = LangUtil.GetLanguageText("桌/牌号") + "：" + text;
                        if (flag_type == 1)
                        {
                            Control m = panel_head_area.Controls.Find("btntangshi", true).FirstOrDefault();
                            btntangshi_Click(m, null);
                        }
                        else
                        {
                            Control m = panel_head_area.Controls.Find("btndabao", true).FirstOrDefault();
                            btntangshi_Click(m, null);
                        }
                        _flag_type = flag_type;
                    }
                };
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;

                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Computes the next table/number, only in `_ScanOrder` mode. "autopaihao" "0" turns
        /// numbering off. "1" uses the range from autopaihaoks to autopaihaojs, and other values
        /// start at "0001". Errors are logged and the label is left as it was.
        /// </summary>
        public void UpdatePaihao()
        {
            try
            {
                if (BaseBLL._ScanOrder != "1")
                {
                    return;
                }
                var ctr_paihao = panel_head_area.Controls.Find("btnpaihao", true).FirstOrDefault();
                var paihao = "0001";
                var localbll = new Ts_LocalBLL();
                var localItems = localbll.Get();
                var autopaihao = localItems.FirstOrDefault(t => t.bm == "autopaihao")?.value;//默认规则
                var autopaihaoks = localItems.FirstOrDefault(t => t.bm == "autopaihaoks")?.value; //起始编号
                var autopaihaojs = localItems.FirstOrDefault(t => t.bm == "autopaihaojs")?.value; //结束编号
                var last_paihao = localItems.FirstOrDefault(t => t.bm == "last_paihao")?.value;//上一个桌/牌号
                var today = localItems.FirstOrDefault(t => t.bm == "today")?.value;
                if (autopaihao == "0")
                {
                    var ctr = (Label)ctr_paihao;
                    ctr.Text = LangUtil.GetLanguageText("桌/牌号") + "：" + LangUtil.GetLanguageText("无");
                    _paihao = "";
                    return;
                }
                // 取范围
                if (autopaihao == "1")
                {
                    paihao = autopaihaoks;
                }
                // Without a saved last number, the range start, or "0001" in other modes, is used.
                if (!string.IsNullOrEmpty(last_paihao))
                {
                    // A missing "today" converts to DateTime.MinValue, so it counts as a new day.
                    // A new day restarts at the range start and saves both values.
                    if (Convert.ToDateTime(today) < Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")))
                    {
                        today = DateTime.Now.ToString("yyyy-MM-dd");
                        localbll.Add(new Ts_Local() { bm = "today", value = today });
                        if (autopaihao == "1")
                        {
                            paihao = autopaihaoks;
                        }
                        localbll.Add(new Ts_Local() { bm = "last_paihao", value = paihao });
                    }
                    //每日重置模式
                    else if (autopaihao == "1" && !string.IsNullOrEmpty(autopaihaojs) && autopaihaojs == last_paihao)
                    {
                        paihao = autopaihaoks;
                    }
                    else
                    {
                        // 取上一次的值
                        paihao = Utility.NextUtil.Next(last_paihao);
                    }
                }
                ((Label)ctr_paihao).Text = LangUtil.GetLanguageText("桌/牌号") + "：" + paihao;
                _paihao = paihao;

            }
            catch (Exception ex)
            {
                Log.Error("FrmPaihao.UpdatePaihao" + ex.Message + ex.StackTrace);
            }
        }




        /// <summary>
        /// Highlights the clicked order-type button and resets the other. btntangshi sets type 1
        /// and hides the packaging labels; any other XLabel sets type 2 and shows them. The type is
        /// saved, and the cart is redrawn with the new type.
        /// </summary>
        public void btntangshi_Click(object sender, EventArgs e)
        {
            XLabel labeltangshi = (XLabel)panel_head_area.Controls.Find("btntangshi", true).FirstOrDefault();
            XLabel labelbaoqian = (XLabel)panel_head_area.Controls.Find("btndabao", true).FirstOrDefault();

            labeltangshi._BackColor = Color.Transparent;
            labelbaoqian._BackColor = Color.Transparent;
            labeltangshi._ForeColor = Color.Black;
            labelbaoqian._ForeColor = Color.Black;

            if (sender is Control m && m is XLabel lbl)
            {
                lbl._BackColor = Color.FromArgb(30, 180, 152);
                lbl._ForeColor = Color.White;

                if (lbl.Name == "btntangshi")
                {
                    _flag_type = 1;
                    new Ts_LocalBLL().Add(new Ts_Local() { bm = "ordertype", value = "1" });
                    Control panellbl = panel_Lines_foot.Controls.Find("lbl_dabao_title", true).FirstOrDefault();
                    Control panaellbl2 = panel_Lines_foot.Controls.Find("lbl_dabao", true).FirstOrDefault();
                    if (panaellbl2 != null)
                    {
                        panaellbl2.Visible = false;
                    }
                    if (panellbl != null)
                    {
                        panellbl.Visible = false;
                    }
                }
                else
                {
                    _flag_type = 2;
                    new Ts_LocalBLL().Add(new Ts_Local() { bm = "ordertype", value = "2" });
                    Control panellbl = panel_Lines_foot.Controls.Find("lbl_dabao_title", true).FirstOrDefault();
                    Control panaellbl2 = panel_Lines_foot.Controls.Find("lbl_dabao", true).FirstOrDefault();
                    if (panaellbl2 != null)
                    {
                        panaellbl2.Visible = true;
                    }
                    if (panellbl != null)
                    {
                        panellbl.Visible = true;
                    }
                }
                var td_Pos_1 = panel_head_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                buildLine.Fill(_lines, _line, true);
            }

        }

        #endregion

        /// <summary>
        /// Drag start. It records the cursor in screen coordinates.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            _Point = Cursor.Position;
        }

        /// <summary>
        /// Moves the hint by the cursor movement since the last step, but only while it stays
        /// inside the form. A refused step leaves `_Point` unchanged, so the movement is applied
        /// later once the target fits. For example, a label at (626, 464) moved by (+10, −5) goes
        /// to (636, 459).
        /// </summary>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (sender is XLabel panel)
                {
                    int x = Cursor.Position.X - _Point.X; //计算鼠标的移动距离
                    int y = Cursor.Position.Y - _Point.Y;
                    int width = panel.Location.X + x;
                    int height = panel.Location.Y + y;
                    // 如果已经超过边界就不现实location
                    if (width < 0 || height < 0)
                    {
                        return;
                    }
                    if ((width + panel.Width) > this.Width || (height + panel.Height) > this.Height)
                    {
                        return;
                    }

                    panel.Location = new Point(panel.Location.X + x, panel.Location.Y + y); //尝试窗体location
                    _Point = Cursor.Position; //记录鼠标位置
                    panel.BringToFront();
                }
            }
        }

        /// <summary>
        /// Saves the dropped position to the UI ini keys that FrmOrder_Load reads on the next show.
        /// </summary>
        private void Label_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is XLabel panel)
            {
                Ts_LocalBLL localbll = new Ts_LocalBLL();
                Ts_Local lob_x = new Ts_Local() { bm = "lstable_hy_yh_tx_location_x", value = panel.Location.X.ToString() };
                localbll.SaveUIIni(lob_x);
                Ts_Local lob_y = new Ts_Local() { bm = "lstable_hy_yh_tx_location_y", value = panel.Location.Y.ToString() };
                localbll.SaveUIIni(lob_y);

            }
        }

        private void FrmLsTable_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Draws a 1 px border in the theme green around the previous-bill totals.
        /// </summary>
        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.flowLayoutPanel1.ClientRectangle, Color.FromArgb(30, 180, 152), 1, ButtonBorderStyle.Solid,
            Color.FromArgb(30, 180, 152), 1, ButtonBorderStyle.Solid, Color.FromArgb(30, 180, 152), 1, ButtonBorderStyle.Solid, Color.FromArgb(30, 180, 152), 1, ButtonBorderStyle.Solid);
        }
        #region 自定义模板
        /// <summary>
        /// 自定义模板
        /// </summary>
        public void custom_layout(Model.Other.Jsontemplate_Table items)
        {
            // Applies a template. Row and header heights, colours and fonts come first, then
            // per-column visibility, width, order and header text, and finally the dark theme when
            // theme_color is "black". If FrmOrder_Load has already attached the column handlers,
            // the width and order assignments raise them, and updatetitle saves each change.
            this.flpLines.RowTemplate.Height = items.ticket_Area.height;
            this.flpLines.ColumnHeadersHeight = items.ticket_Area.height;
            this.flpLines.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml(items.ticket_Area.select_color);
            this.flpLines.RowTemplate.DefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml(items.ticket_Area.font_color);

            this.flpLines.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", items.ticket_Area.font_size, FontStyle.Regular, GraphicsUnit.Pixel);
            this.flpLines.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", items.ticket_Area.font_size, FontStyle.Bold, GraphicsUnit.Pixel);
            this.flpLines.RowTemplate.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(items.ticket_Area.font_color);
            this.flpLines.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml(items.ticket_Area.font_color);
            // 主体内容
            if (items != null && items.ticket_Area.items.Count > 0)
            {
                // Columns are applied from the highest sort_id down. A sort_id of 0 leaves the
                // current position, and hidden columns keep their width and header.
                foreach (var item in items.ticket_Area.items.OrderByDescending(a => a.sort_id))
                {
                    if (this.flpLines.Columns[item.titlevalue] != null)
                    {
                        // The visibility of "id" and "sl" is never changed by a template.
                        if (item.titlevalue != "id" && item.titlevalue != "sl")
                        {
                            this.flpLines.Columns[item.titlevalue].Visible = item.visible != "0";
                        }
                        if (this.flpLines.Columns[item.titlevalue].Visible)
                        {
                            if (item.width > 0)
                            {
                                this.flpLines.Columns[item.titlevalue].Width = item.width;
                            }
                            if (item.sort_id > 0)
                            {
                                this.flpLines.Columns[item.titlevalue].DisplayIndex = item.sort_id;
                            }
                            if (!string.IsNullOrEmpty(item.titleshowtext))
                            {
                                this.flpLines.Columns[item.titlevalue].HeaderText = item.titleshowtext;
                            }
                        }
                    }
                }
            }
            // The template becomes the layout that updatetitle edits and saves.
            _reportColDetails = items;
            if (items.theme_color.ToLower() == "black")
            {
                #region 设置暗黑
                this.BackColor = Color.FromArgb(50, 50, 50);
                this.flpLines.BackgroundColor = Color.FromArgb(50, 50, 50);

                this.flpLines.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(93, 93, 93);
                this.flpLines.GridColor = Color.FromArgb(93, 93, 93);
                this.flpLines.RowHeadersDefaultCellStyle.ForeColor = Color.White;
                this.flpLines.RowsDefaultCellStyle.BackColor = Color.FromArgb(50, 50, 50);
                this.flpLines.DefaultCellStyle.BackColor = Color.FromArgb(50, 50, 50);
                this.flpLines.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(50, 50, 50);

                this.panel_Lines_foot.BackColor = Color.FromArgb(32, 32, 32);
                var foots = panel_Lines_foot.Controls.Find<Label>(true);
                foreach (var item in foots)
                {
                    if (item is Label label)
                    {
                        // In the dark theme, foot labels turn white except those currently red.
                        // Every label in the summary panel turns white.
                        if (label.ForeColor != Color.Red)
                        {
                            label.ForeColor = Color.White;
                        }
                    }

                }
                var heads2 = xflp_shangdan.Controls.Find<Label>(true);
                foreach (var item in heads2)
                {
                    if (item is Label label)
                    {
                        label.ForeColor = Color.White;
                    }

                }
                #endregion
            }

        }
        #endregion

        /// <summary>
        /// Each time the form is shown or hidden, focus is returned to the search box.
        /// </summary>
        private void FrmLsTable_VisibleChanged(object sender, EventArgs e)
        {
            setFocus();
        }

    }
}
