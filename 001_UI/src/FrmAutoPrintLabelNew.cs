/*
 * Drives a two-pane label screen: the right side pages through top-level and child categories and
 * their goods, and a keyword search can fill the same goods grid or open a picker. Picking a
 * product maps it into the shared _line and shows its details on the left. The load handler reads
 * settings, caches the picture folder and starts scale polling, then binds categories, which
 * selects the first one and binds its goods. _line leaves the form through TransfEvent with sl set
 * from the scale weight, either from a background poll once a stable weight follows an empty
 * scale, or when Return is pressed.
 */
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Controls.Keyboard;

namespace UI
{
    public class FrmAutoPrintLabelNew : FormBase
    {
        /// <summary>
        /// Handlers receive the current _line after its sl has been set from the scale; the polling
        /// task raises it through BeginInvoke so it runs on the UI thread, while the Return key
        /// path raises it directly on the UI thread.
        /// </summary>
        public delegate void TransfDelegate(Model.Line line);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Category whose goods BindGoods loads when no list is passed; set by a category click or
        /// by BindCategory's default first selection, and cleared when the category page changes.
        /// </summary>
        private string _categoryId = string.Empty;

        /// <summary>
        /// Category paging state: total top-level categories, slots per page as returned by
        /// CateBuild.Build, and the zero-based page shown.
        /// </summary>
        private int _categoryCount;
        private int _categorySize;
        private int _categoryIndex;

        /// <summary>
        /// Goods paging state, kept like the category fields; _searchGoods holds the last grid
        /// search result so paging keeps showing it, and null means goods come from the selected
        /// category.
        /// </summary>
        private int _goodsCount;
        private int _goodsSize;
        private int _goodsIndex;
        private List<Tb_Shopsp> _searchGoods;

        private int _pageindex;
        private List<Model.LsTableLine> headList;
        /// <summary>
        /// Every category row, reloaded on each BindCategory call; getChildList and ifChilds walk
        /// it, so they see whatever the last bind loaded.
        /// </summary>
        private List<Tb_Spfl> _list;
        /// <summary>
        /// Local setting rows read at load; values are looked up by their bm key.
        /// </summary>
        private List<Ts_Local> _local;
        /// <summary>
        /// Taken from the navigation controller only when scale link or identify mode is on,
        /// otherwise it stays null, which the Return key path checks.
        /// </summary>
        public FrmScale _frmScale;

        /// <summary>
        /// Setting strings read in ShowScale; a value of "1" in _dzc_is_link turns on scale
        /// polling.
        /// </summary>
        public string _dzc_realtime_show_zl = "";
        public string _dzc_is_link = "";
        private string _dzc_show_type = "";
        /// <summary>
        /// Filled by int.TryParse, so a missing setting row leaves these at 0.
        /// </summary>
        private int _dzc_is_read_wdzl = 0;
        private int _dzc_lxcz = 0;

        decimal result_last_weight = 0;
        /// <summary>
        /// Snapshot of the picture folder taken once at load; it stays null when the folder is
        /// missing, which the image lookups tolerate with the null-conditional call.
        /// </summary>
        FileInfo[] files;
        /// <summary>
        /// Counts how many times the polling task has sent a weighed line.
        /// </summary>
        private int count;
        private FrmKeyboardNew frmKeyboard;
        private int _pagesize = 8;
        /// <summary>
        /// All descendant categories of the selected category, passed with _categoryId so goods of
        /// sub-categories are included.
        /// </summary>
        List<Model.Tb_Spfl> _child_sps = new List<Model.Tb_Spfl>();
        /// <summary>
        /// Product line being prepared; ViewLine replaces it on each pick, and the polling task and
        /// Return key both write sl into it before sending it.
        /// </summary>
        private Model.Line _line = new Model.Line();
        #region  变量
        /// <summary>
        ///  自动计算分页
        /// </summary>
        bool aotusize = true;
        /// <summary>
        /// 搜索js
        /// </summary>
        BLL.SearchGoodsBLL searchGoodsBLL = new BLL.SearchGoodsBLL();
        decimal _sz_max = 1000000;
        /// <summary>
        /// 导航
        /// </summary>
        MainController nav = new MainController();
        /// <summary>
        /// 本地BLL
        /// </summary>
        BLL.Ts_LocalBLL _localBLL = new BLL.Ts_LocalBLL();
        /// <summary>
        /// 系统设置BLL
        /// </summary>
        BLL.Ts_ParmBLL _ts_parmBLL = new BLL.Ts_ParmBLL();
        /// <summary>
        /// 门店BLL
        /// </summary>
        BLL.Tb_ShopBLL _tb_shopbll = new BLL.Tb_ShopBLL();
        /// <summary>
        /// 门店Model
        /// </summary>
        Model.Tb_Shop shop_master = new Model.Tb_Shop();
        /// <summary>
        /// 商品图片
        /// </summary>
        BLL.Tb_Sp_Pic_InitBLL _tb_Sp_Pic_InitBLL = new BLL.Tb_Sp_Pic_InitBLL();
        /// <summary>
        /// 输入自动搜索
        /// </summary>
        private string base_cp_autosearch = "0";
        //本地数据
        BLL.Ts_LocalBLL localBLL = new BLL.Ts_LocalBLL();

        /// <summary>
        /// 识别模式
        /// </summary>
        public string _enable_identify = "0";
        #endregion

        /// <summary>
        /// Only builds the controls; data loading waits for the Load handler wired in
        /// InitializeComponent.
        /// </summary>
        public FrmAutoPrintLabelNew()
        {
            InitializeComponent();
           
        }



        /// <summary>
        /// Order matters: settings and scale polling come first, the picture list must exist before
        /// BindCategory triggers BindGoods, and the page buttons are hooked last.
        /// </summary>
        private void FrmSellout_Load(object sender, EventArgs e)
        {
            _local = localBLL.Get();
            IniUtil file = new IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = file.GetValue("parameter", "enable_identify");
            // A missing row yields a null value, TryParse fails and the field becomes 0.
            int.TryParse(_local.FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
            int.TryParse(_local.FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out _dzc_lxcz);

            ShowScale();//加载电子秤

            string path = PublicUtil.PicPath;
            if (Directory.Exists(path))
            {
                // Listing is taken once, so pictures added later show only after the form is
                // reopened.
                files = new DirectoryInfo(path).GetFiles();
            }
            BindCategory();
            // Load runs once per form, so these lambda handlers are attached a single time and
            // cannot be removed later.
            this.Previous.MouseDown+= (object o, MouseEventArgs ee) => GoodsPage_MouseDown("PREVIOUS");
            this.Next.MouseDown += (object o, MouseEventArgs ee) => GoodsPage_MouseDown("NEXT");
        }

        /// <summary>
        /// Identify mode forces scale link on and reads a weight threshold; otherwise link comes
        /// from the local setting and the threshold stays 0. decimal.Parse throws when the
        /// threshold value is missing or not numeric.
        /// </summary>
        public void ShowScale()
        {
            decimal _identify_qz_weight = 0;
            IniUtil file = new IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = file.GetValue("parameter", "enable_identify");
            _identify_qz_weight = 0;
            if (_enable_identify == "1")
            {
                _dzc_is_link = "1";
                _identify_qz_weight = decimal.Parse(file.GetValue("parameter", "identify_qz_weight"));
            }
            else
            {
                _dzc_is_link = _localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }
            if ((_dzc_is_link == "1" || _enable_identify == "1"))
            {
                _frmScale = nav.FrmScale;
                // Arming flag for the poll: it becomes true whenever the weight is at or below the
                // threshold, and a send needs it true, so one placement sends once. Example with
                // threshold 0: empty scale reads 0, flag arms; a stable 0.5 sets sl, sends and
                // disarms; further stable reads of 0.5 send nothing until the scale returns to 0.
                bool finish = false;
                // Background loop reading the scale form's fields off the UI thread; it runs until
                // the form loses its handle, is disposed, or an exception occurs.
                Task.Run(delegate
                {
                    while (true)
                    {
                        // Either check failing logs and ends the loop for good; a reopened form
                        // starts a fresh loop from its own ShowScale.
                        if (this.IsHandleCreated)
                        {
                            if (!this.IsDisposed)
                            {
                                try
                                {
                                    bool stable = _frmScale._stable_last;
                                    decimal weight = _frmScale._weight;
                                    if (stable && weight > _identify_qz_weight && finish)
                                    {
                                        // Weight passed through Digit with the quantity digit
                                        // setting, the same treatment the Return key path applies.
                                        _line.sl = weight.Digit(_sl_digit);
                                        finish = false;
                                        // Marshals the event to the UI thread, since handlers may
                                        // touch controls.
                                        this.BeginInvoke((MethodInvoker)delegate
                                        {
                                            TransfEvent?.Invoke(_line);
                                        });
                                        count++;
                                    }
                                    else
                                    {
                                        if (weight <= _identify_qz_weight)
                                        {
                                            result_last_weight = 0;
                                            finish = true;
                                        }
                                    }

                                    // With the 1000 ms sleep in finally, each pass waits about 1.1
                                    // s, so a placement is noticed within roughly a second after
                                    // it is stable.
                                    Thread.Sleep(100);
                                }
                                catch (Exception exp)
                                {
                                    // Any exception ends polling permanently after logging; the
                                    // finally sleep still runs before the break.
                                    Log.Info(exp.Message);
                                    break;
                                }
                                finally
                                {
                                    Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                Log.Info("AutoPrintLabel IsDisposed:false");
                                break;
                            }
                        }
                        else
                        {
                            Log.Info("AutoPrintLabel IsHandleCreated:false");
                            break;
                        }
                    }
                });
                // These settings are read after polling starts and only in link or identify mode.
                int.TryParse(_localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
                _dzc_realtime_show_zl = _localBLL.Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;
                _dzc_show_type = _localBLL.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
            }
        }

        /// <summary>
        /// 绑定分类
        /// </summary>
        /// <param name="panelname">panelname[显示在哪个panel]</param>
        public void BindCategory(string panelname = "catepanel0",
            List<Model.Tb_Spfl> list = null, bool isClear = false)
        {
            // CateBuild lays out the category strip and returns how many slots one page holds.
            CateBuild build = new CateBuild(aotusize);
            this._categorySize = build.Build(this.flowLayoutPanel1, isClear);

            _list = new BLL.Tb_SpflBLL().GetList();
            // A list passed in is shown whole with no paging and leaves _categoryCount untouched;
            // only the default call pages top-level categories.
            List<Model.Tb_Spfl> _temp = list;
            if (list == null)
            {
                // Example: 20 top-level categories, 8 slots, page index 2 gives Skip(16).Take(8),
                // four categories, and the other four slots are blanked below.
                list = _list.Where(t => t.id_father == "0")
                    .OrderBy(t => t.sort_id).ToList();
                _temp = list.Skip(_categoryIndex * _categorySize)
                    .Take(_categorySize).ToList();
                _categoryCount = list.Count;
            }

            var _panel = this.flowLayoutPanel1.Controls.Find(panelname, false)?.FirstOrDefault();
            // Returns quietly if CateBuild did not create the named panel.
            if (_panel == null) return;
            List<Panel> CateList = _panel.Controls.Find<Panel>(true);

            var p = flowLayoutPanel1.Controls.Find("categoryPrevious", true)?.FirstOrDefault();
            var n = flowLayoutPanel1.Controls.Find("categoryNext", true)?.FirstOrDefault();
            // Removing before adding keeps exactly one handler per button across repeated binds.
            p.MouseDown -= this.CategoryPage_MouseDown;
            n.MouseDown -= this.CategoryPage_MouseDown;

            p.MouseDown += this.CategoryPage_MouseDown;
            n.MouseDown += this.CategoryPage_MouseDown;

            for (int i = 0; i < CateList.Count(); i++)
            {
                Model.Tb_Spfl _spfl = null;
                if (_temp.Count > i)
                    _spfl = _temp[i];

                var Panel = CateList[i];
                var name = Panel.Controls.Find<Label>(true).FirstOrDefault();
                // Each strip gets its own base colour; Category_MouseDown relies on these to
                // restore a slot when the selection moves.
                if (panelname == "catepanel0")
                {
                    Panel.BackColor = Color.FromArgb(83, 87, 105);
                }
                else
                {
                    Panel.BackColor = Color.FromArgb(104, 134, 154);
                }

                if (_spfl == null)
                {
                    name.Text = "";
                    name.Tag = null;
                }
                else
                {
                    // An entry with id "-1" gets its own colour; clicking it opens FrmAddShopSpfl
                    // instead of selecting.
                    if (_spfl.id == "-1")
                        Panel.BackColor = Color.FromArgb(254, 173, 6);

                    Panel.Tag = _spfl;
                    if (name != null)
                    {
                        name.Text = _spfl?.mc;
                        name.Tag = _spfl;
                        name.MouseDown -= this.Category_MouseDown;
                        name.MouseDown += this.Category_MouseDown;

                        // The first top-level slot is auto-selected, which binds child categories
                        // and goods; _categoryId is still set when that slot is the "-1" entry.
                        if (i == 0 && panelname == "catepanel0")
                        {
                            //默认选中第一个分类
                            if (_spfl.id != "-1")
                                Category_MouseDown(name, null);
                            _categoryId = _spfl.id;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Selection is stored only as a panel colour: the old highlight is found by its highlight
        /// colour and reset to the strip's base colour before the clicked panel is highlighted.
        /// </summary>
        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            Label name = (Label)sender;
            Panel panel = (Panel)name.Parent;
            if (name.Tag == null) return;
            Control _panel = name.Parent.Parent;
            // The "-1" entry opens a modal dialog and returns without changing selection or goods.
            if (name.Tag != null && (name.Tag as Tb_Spfl).id == "-1")
            {
                using (var frm = new FrmAddShopSpfl())
                {
                    frm.ShowDialog();
                }
                return;
            }

            if (_panel.Name == "catepanel0")
            {
                var p = _panel.Controls.Find<Panel>(true).Where(t => t.BackColor == Color.FromArgb(252, 95, 106)).FirstOrDefault();
                if (p != null)
                {
                    p.BackColor = Color.FromArgb(83, 87, 105);
                }

                panel.BackColor = Color.FromArgb(252, 95, 106);
            }
            else
            {
                var p = _panel.Controls.Find<Panel>(true).Where(t => t.BackColor == Color.FromArgb(244, 164, 159)).FirstOrDefault();
                if (p != null)
                {
                    p.BackColor = Color.FromArgb(104, 134, 154);
                }

                panel.BackColor = Color.FromArgb(244, 164, 159);
            }

            if (name.Tag != null)
            {
                Tb_Spfl _tb_spfl = (Tb_Spfl)name.Tag;
                _categoryId = _tb_spfl.id;
                List<Tb_Spfl> child_list = new List<Tb_Spfl>();
                child_list = getChildList(_tb_spfl.id, child_list);
                // Only top-level clicks rebuild the child strip, with the descendants or with
                // nothing; a child click leaves that strip as it is.
                if (child_list.Count() > 0 && _tb_spfl.id_father == "0")
                {
                    BindCategory("catepanel1", child_list);
                }
                else if (_tb_spfl.id_father == "0")
                {
                    BindCategory("catepanel1", new List<Tb_Spfl>());
                }
                // Resets to the first goods page and drops search results so the grid shows the
                // selected category and its descendants.
                _goodsIndex = 0;
                _child_sps = child_list;
                _searchGoods = null;
                BindGoods();
            }
        }
        private void CategoryPage_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender as Control).Name == "categoryPrevious")
            {
                if (_categoryIndex < 1) return;
                _categoryIndex--;
            }
            else
            {
                // Ceiling division for page count; example: 20 categories and 8 slots give
                // (20+7)/8 = 3 pages, so Next stops at index 2.
                var pageCount = (_categoryCount + _categorySize - 1) / _categorySize;
                if (_categoryIndex == pageCount - 1) return;
                _categoryIndex++;
            }
            // Clears the category and goods page; the rebind then auto-selects the first slot of
            // the new page.
            _categoryId = null;
            _goodsIndex = 0;
            BindCategory();
        }

        public void BindGoods(List<Tb_Shopsp> _temp=null, bool isClear = false)
        {
            // SpsBuild lays out the goods slots and returns how many one page holds.
            SpsBuild build = new SpsBuild(aotusize,false);
            this._goodsSize = build.Build(this.flpGoods, true, "0", isClear);
            List<Model.Tb_Shopsp> list;
            BLL.Tb_ShopspBLL _list = new BLL.Tb_ShopspBLL();
            if (_temp!=null)
            {
                // A passed list, even an empty one, replaces category goods; null loads the
                // selected category plus its descendants.
                list = _temp ?? new List<Tb_Shopsp>();
            }
            else
            {
                list = _list.GetListByIdSpfl(_categoryId, _child_sps).ToList();
            }

            _goodsCount = list.Count;
            // Example: 30 goods, 12 slots, page 2 shows items 24 to 29, and the remaining six
            // slots are hidden.
            var _list2 = list.Skip(_goodsIndex * _goodsSize).Take(_goodsSize).ToList();
            if (_list2 == null || _list2.Count <= 0)
            {
                // The empty-grid tip shows whenever the current page has no goods.
                notDatatips.Visible = true;
            }
            else
            {
                notDatatips.Visible = false;
            }

            for (int i = 0; i < flpGoods.Controls.Count; i++)
            {
                Model.Tb_Shopsp _gds = null;
                if (_list2.Count > i)
                    _gds = _list2[i];

                Control panel = flpGoods.Controls[i];
                if (_gds == null)
                {
                    panel.Visible = false;
                }
                else
                {
                    panel.Visible = true;
                    panel.Tag = _gds;

                    //绑定菜品
                    Control mc = panel.Controls.Find("mc", true).FirstOrDefault();
                    Control dj = panel.Controls.Find("dj", true).FirstOrDefault();
                    PictureBox img = (PictureBox)panel.Controls.Find("im", true).FirstOrDefault();
                    var gq = panel.Controls.Find("gq", true).FirstOrDefault();

                    mc.Text = _gds.mc ?? "";


                    if (img.Visible)
                    {
                        try
                        {
                            // Picks the first file in folder order whose name contains id_sp as a
                            // substring; if none, GetBitmap is tried, then the default picture.
                            var FileInfo = files?.FirstOrDefault(t => t.Name.Contains(_gds.id_sp));
                            if (FileInfo != null)
                            {
                                img.Image = StreamUtil.ReadImageFile(FileInfo.FullName) ?? Resources.image_default;
                            }
                            else
                            {

                                Bitmap bmp = _tb_Sp_Pic_InitBLL.GetBitmap(_gds.id,_gds.mc,_gds.flag_czfs);
                                if (bmp!=null)
                                    img.Image = bmp;
                                else
                                    img.Image = Resources.image_default;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A picture failure is logged and the slot keeps whatever image it
                            // had.
                            Log.Info("绑定商品图片异常" + ex.Message);
                        }
                    }


                    dj.Paint -= new PaintEventHandler(dj_Paint);
                    dj.Paint += new PaintEventHandler(dj_Paint);
                    dj.Text = _gds.dj_ls.Digit(_dj_digit).ToString();
                    // Label text is left empty so only the price drawn by dj_Paint shows.
                    dj.Text = "";
                    //绑定事件
                    foreach (Control ctl in panel.Controls)
                    {
                        //绑定两次事件是因为在循环中
                        ctl.MouseDown -= new MouseEventHandler(this.Goods_MouseDown);
                        ctl.MouseDown += new MouseEventHandler(this.Goods_MouseDown);
                        // Tag and handler go on every child and grandchild so a click anywhere on
                        // the slot resolves to the same product.
                        ctl.Tag = _gds;

                        foreach (Control ctl_ctl in ctl.Controls)
                        {
                            //绑定两次事件是因为在循环中
                            ctl_ctl.MouseDown -= new MouseEventHandler(this.Goods_MouseDown);
                            ctl_ctl.MouseDown += new MouseEventHandler(this.Goods_MouseDown);
                            ctl_ctl.Tag = _gds;
                        }
                    }
                }
            }

            
        }

        /// <summary>
        /// Draws the price centred with the unit after it in black; the unit's x is (width -
        /// unitWidth + priceWidth) / 2. Example: width 100, price 40, unit 20: the whole 60 starts
        /// at 20, and the unit starts at (100-20+40)/2 = 60, right after the price.
        /// </summary>
        private void dj_Paint(object sender, PaintEventArgs e)
        {
            Label label = (Label)sender;
            if (label.Tag != null)
            {
                Tb_Shopsp _res = label.Tag as Tb_Shopsp;
                if (_res!=null && _res.dw!="")
                {
                    var rect = new Rectangle(0, 0, label.Width, label.Height);

                    var wordBrush = new SolidBrush(label.ForeColor);
                    var wordBrush1 = new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#000000"));
                    RectangleF rectangleF = new RectangleF();
                    RectangleF rectangleF1 = new RectangleF();
                    var weightstr = _res.dw==""?"":"/" + _res.dw;
                    var moneystr = ParamController._money_symbol + _res.dj_ls.Digit(_dj_digit);
                    var moneyF = e.Graphics.MeasureString(moneystr + weightstr, label.Font);
                    var moneyF1 = e.Graphics.MeasureString(moneystr, label.Font);
                    var moneyF2 = e.Graphics.MeasureString(weightstr, label.Font);
                    rectangleF.Size = moneyF;
                    rectangleF.Location = new PointF(rect.X + (rect.Width - moneyF.Width) / 2, rect.Y + (rect.Height - moneyF.Height) / 2);
                    rectangleF1.Location = new PointF(rect.X + (rect.Width - moneyF2.Width + moneyF1.Width) / 2, rect.Y + (rect.Height - moneyF.Height) / 2);
                    e.Graphics.DrawString(moneystr, label.Font, wordBrush, rectangleF);
                    e.Graphics.DrawString(weightstr, label.Font, wordBrush1, rectangleF1);
                }
            }
        }

        private void GoodsPage_MouseDown(string key)
        {
            if (key == "PREVIOUS")
            {
                if (_goodsIndex < 1) return;
                _goodsIndex--;
            }
            else
            {
                // Same ceiling paging as categories; passing _searchGoods keeps paging within
                // search results, and null falls back to category goods.
                var pageCount = (_goodsCount + _goodsSize - 1) / _goodsSize;
                if (_goodsIndex == pageCount - 1) return;
                _goodsIndex++;
            }

            BindGoods(_searchGoods);
        }

        /// <summary>
        /// Clicked slot's product goes straight to ViewLine through SearchValue, and the search box
        /// is cleared.
        /// </summary>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Control control)
            {
                if (control.Tag is Tb_Shopsp model)
                {
                    SearchValue(model);
                    txbFoodName.Text = "";
                }
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="str"></param>
        /// <param name="model"></param>
        private void SearchValue(Tb_Shopsp model, string str=null, byte autosearch = 0)
        {
            #region 搜索
            // With no product, a keyword search runs; rows with id_sp "0" are removed, and an
            // empty result shows a message and stops.
            if (model == null)
            {
                BaseResult searchResult = searchGoodsBLL.Search(str, false, true, false, false);
                if (searchResult.Success)
                {
                    var list = searchResult.Data as List<Tb_Shopsp>;
                    list = list.Where(a => a.id_sp != "0").ToList();
                    if (list.Count == 0)
                    {
                        using (Messages frm = new Messages("没找到相关商品", false))
                        {
                            frm.ShowDialog();
                        }
                        return;
                    }
                    #region 弹窗显示相关数据
                    {
                        #region 键盘输入后，显示相关数据
                        // Mode 2, used by keyboard auto-search, shows results in the goods grid
                        // from page one and selects nothing.
                        if (autosearch == 2)
                        {
                            _goodsIndex = 0;
                            _searchGoods = list;
                            BindGoods(list);
                        }
                        #endregion 键盘输入后，显示相关数据
                        #region 其他
                        else
                        {
                            // Otherwise one match is taken directly and several open a picker;
                            // closing the picker without a choice leaves model null, so nothing is
                            // shown.
                            if (list.Count == 1 && list[0].id_sp != "0")
                            {
                                model = list.FirstOrDefault();
                            }
                            else
                            {
                                using (FrmSearchFood frm = new FrmSearchFood(list))
                                {
                                    frm.TransfEvent += delegate (Tb_Shopsp r) { model = r; };
                                    frm.ShowDialog(this);
                                }
                            }
                        }
                        #endregion 其他
                        if (model != null)
                        {
                            ViewLine(model);
                        }
                    }
                    #endregion
                }
                else
                {
                    // A failed search in mode 2 empties the grid, which shows the empty tip; other
                    // modes show a message.
                    if (autosearch == 2)
                    {
                        _goodsIndex = 0;
                        _searchGoods = new List<Tb_Shopsp>();
                        BindGoods(_searchGoods);
                    }
                    else
                    {
                        using (Messages frm = new Messages("没找到相关商品", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                }
            }
            #endregion
            else ViewLine(model);
        }

        /// <summary>
        /// 查看商品
        /// </summary>
        /// <param name="model"></param>
        private void ViewLine(Tb_Shopsp model)
        {
            // Builds a fresh line from the product with xh and sl of 1 and prices passed through
            // Digit, replacing the previous _line.
            _line = Utility.EntityUtil.Mapper<Line, Tb_Shopsp>(model);
            _line.xh = 1;
            _line.sl = 1;
            _line.dj_ls = model.dj_ls.Digit(_dj_digit);
            _line.dj_hy = _line.dj_hy.Digit(_dj_digit);
            //商品名称
            lbl_mc.Text = _line.mc;
            //条码
            lbl_barcode.Text = _line.barcode;
            //单价/单位
            lbl_djdw.Text = _line.dj_ls + "/" + _line.dw;
            //单位
            lbl_dw.Text = _line.dw;
            // Setting this text fires TextChanged, which recomputes the total.
            txt_dj.Text = _line.dj_ls.Digit(_dj_digit).ToString();
            txt_printcount.Text = "1";
            #region 绑定商品图片
            // Focuses and selects the price so typing overwrites it at once.
            txt_dj.Focus();
            txt_dj.SelectAll();
            try
            {
                // Same picture lookup as the goods grid, shown in the detail picture box.
                var FileInfo = files?.FirstOrDefault(t => t.Name.Contains(model.id_sp));
                if (FileInfo != null)
                {
                    pictureBox1.Image = StreamUtil.ReadImageFile(FileInfo.FullName) ?? Resources.image_default;
                }
                else
                {
                    var bmp = _tb_Sp_Pic_InitBLL.GetBitmap(model.id, model.mc, model.flag_czfs);
                    if (bmp != null)
                        pictureBox1.Image = bmp;
                    else
                        pictureBox1.Image = Resources.image_default;
                }
            }
            catch (Exception ex)
            {
                Log.Info("绑定商品图片异常" + ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// 重写ProcessCmdKey对按键事件进行处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return runs a search when the box has text; otherwise, once a product is picked, it
            // sends the line with the current weight, but only if the scale reports stable, and
            // shows a message when it is not stable or no scale is linked.
            if (keyData == Keys.Return)
            {
                if (!string.IsNullOrEmpty(this.txbFoodName.Text))
                {
                    Search(this.txbFoodName.Text);
                    txbFoodName.Text = "";
                }
                else if (_line != null && !string.IsNullOrEmpty(_line.id))
                {
                    if (_frmScale != null && _frmScale._stable_last)
                    {
                        var _weight = _frmScale._weight;
                        _line.sl = _weight.Digit(_sl_digit);
                        TransfEvent?.Invoke(this._line);
                    }
                    else
                    {
                        using (Messages frm = new Messages("重量不稳定", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                }
            }

            // The key is always passed on to the base handler, even after it was handled here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Exit: when the main controller's FrmLs is an FrmLs, the main form shows it and its scale
        /// handling restarts, then this form closes.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            MainController _main = new MainController();
            FrmLs lslist;
            if ((lslist = _main.FrmLs as FrmLs) != null)
            {
                _main.FrmMain.Redirect(_main.FrmLs);
                lslist.ShowScale();
            }
            this.Close();
        }

        /// <summary>
        /// Depth-first collection of all descendants, in _list order. Example: A has children B and
        /// C, and B has child D; for A the result is B, D, C.
        /// </summary>
        private List<Model.Tb_Spfl> getChildList(string pId, List<Model.Tb_Spfl> reList)
        {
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
        /// <summary>
        /// True when any category names pId as its father.
        /// </summary>
        private bool ifChilds(string pId)
        {
            bool hashChild = false;

            foreach (var item in _list)
            {
                if (item.id_father == pId)
                {
                    hashChild = true;
                    break;
                }
            }
            return hashChild;
        }


        /// <summary>
        ///手动触发搜索
        /// </summary>
        public void Search(string keyword,byte autosearch=0)
        {
            if (keyword == "")
            {
                keyword = this.txbFoodName.Text;
                if (keyword == "")
                {
                    return;
                }
            }
            SearchValue(null, keyword, autosearch);
        }

        private void txbFoodName_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txbFoodName))
            {
                // Hint label shows only while the search box is empty.
                searchTips1.Visible = txbFoodName.Text.Length < 1;
            }
        }

        private void searchTips1_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchTips1))
            {
                txbFoodName.Focus();
            }
        }

        private void searchClean1_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchClean1))
            {
                // Clearing the text also brings the hint back through TextChanged.
                this.txbFoodName.Text = string.Empty;
            }
        }

        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// 重量变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_zl_TextChanged(object sender, EventArgs e)
        {
            totalje();
        }

        private void txt_dj_TextChanged(object sender, EventArgs e)
        {
            totalje();
        }
        /// <summary>
        /// 合计金额
        /// </summary>
        private void totalje()
        {
            // Both fields must parse, or the total keeps its last value; negative weight counts as
            // 0. Example: weight 1.5 and price 12 give 18, then Digit applies the amount digits.
            if (decimal.TryParse(txt_zl.Text, out decimal zl) && decimal.TryParse(txt_dj.Text, out decimal dj))
            {
                if (zl < 0) zl = 0;
                this.lbl_je.Text = ((zl.Digit(_sl_digit)) * dj.Digit(_dj_digit)).Digit(_je_digit).ToString();
            }
        }

        private void txt_dj_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            #region 判断是否立即关闭，关闭或启动键盘
            // An open keyboard is shown or hidden; when it sits inside this form type that toggle
            // is all, otherwise a new keyboard is embedded here.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Visible = !item.Visible;
                    if (item.Parent is FrmAutoPrintLabelNew)
                    {
                        this.txbFoodName.Focus();
                        return;
                    }
                    break;
                }
            }
            #endregion 判断是否立即关闭，关闭或启动键盘
            //新show一个键盘
            FrmKeyboardNew frm = new FrmKeyboardNew();
            frm.StartPosition = FormStartPosition.Manual;
            // Embedded as a child control, centred horizontally and raised 110 px above the
            // working-area bottom.
            frm.TopLevel = false;
            frm.TopMost = true;
            #region 输入自动搜索
            frm.isautosearch = base_cp_autosearch == "1" ? true : false;
            #endregion 输入自动搜索
            this.Controls.Add(frm);
            frm.BringToFront();
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;
            frm.Location = new Point((width - frm.Width) / 2, height - frm.Height - 110);
            frm.Show();
            this.txbFoodName.Focus();
            #region 获得键盘输入后开始搜索
            // Only when base_cp_autosearch is "1" does keyboard input trigger Search in mode 2,
            // which fills the grid instead of opening a picker.
            if (base_cp_autosearch == "1")
                frm.TransfEvent += delegate () { Search("", 2); };
            #endregion
        }

        /// <summary>
        /// Puts focus back in the search box when it is lost, and logs that it did.
        /// </summary>
        public void setFocus()
        {
            if (this.txbFoodName != null && this.txbFoodName.Focused == false)
            {
                Log.Info("此时未捕获到焦点则使程序重新获得焦点..");
                this.txbFoodName.Focus();
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the left pane holds the title, exit button, product details, weight,
        /// price, copies and total, and a keyboard; the right pane holds the category strip, goods
        /// grid, search box and page buttons. Load, text-change and click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBody = new System.Windows.Forms.Panel();
            this.notDatatips = new System.Windows.Forms.Label();
            this.flpGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.PnlBottom = new System.Windows.Forms.Panel();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbFoodName = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.xPanel1 = new Utility.XPanel();
            this.Next = new Utility.XLabel();
            this.Previous = new Utility.XLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.Panel();
            this.PnlHead = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.keyboardblack1 = new Utility.Controls.Keyboard.Keyboardblack();
            this.xPanel4 = new Utility.XPanel();
            this.lbl_je = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.xPanel6 = new Utility.XPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_printcount = new System.Windows.Forms.TextBox();
            this.xPanel5 = new Utility.XPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_dj = new System.Windows.Forms.TextBox();
            this.panel_xj = new Utility.XPanel();
            this.lbl_dw = new System.Windows.Forms.Label();
            this.lbl_xj = new System.Windows.Forms.Label();
            this.txt_zl = new System.Windows.Forms.TextBox();
            this.xPanel3 = new Utility.XPanel();
            this.lbl_djdw = new System.Windows.Forms.Label();
            this.lbl_barcode = new System.Windows.Forms.Label();
            this.lbl_mc = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PnlBody.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.xPanel1.SuspendLayout();
            this.PnlHead.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.panel_xj.SuspendLayout();
            this.xPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBody
            // 
            this.PnlBody.BackColor = System.Drawing.Color.Transparent;
            this.PnlBody.Controls.Add(this.notDatatips);
            this.PnlBody.Controls.Add(this.flpGoods);
            this.PnlBody.Controls.Add(this.PnlBottom);
            this.PnlBody.Controls.Add(this.flowLayoutPanel1);
            this.PnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlBody.Location = new System.Drawing.Point(452, 0);
            this.PnlBody.Name = "PnlBody";
            this.PnlBody.Size = new System.Drawing.Size(778, 650);
            this.PnlBody.TabIndex = 0;
            // 
            // notDatatips
            // 
            this.notDatatips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.notDatatips.BackColor = System.Drawing.Color.Transparent;
            this.notDatatips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = System.Drawing.Color.Transparent;
            this.notDatatips.Image = global::UI.Properties.Resources.not_data;
            this.notDatatips.Location = new System.Drawing.Point(87, 210);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new System.Drawing.Size(604, 210);
            this.notDatatips.TabIndex = 0;
            this.notDatatips.Text = "该分类暂无商品";
            this.notDatatips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // flpGoods
            // 
            this.flpGoods.AccessibleName = "nolang";
            this.flpGoods.BackColor = System.Drawing.Color.Transparent;
            this.flpGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpGoods.Location = new System.Drawing.Point(0, 51);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new System.Drawing.Size(778, 532);
            this.flpGoods.TabIndex = 0;
            // 
            // PnlBottom
            // 
            this.PnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.PnlBottom.Controls.Add(this.searchBox);
            this.PnlBottom.Controls.Add(this.xPanel1);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 583);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(778, 67);
            this.PnlBottom.TabIndex = 0;
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.label4);
            this.searchBox.Controls.Add(this.txbFoodName);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(8, 12);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(285, 42);
            this.searchBox.TabIndex = 14;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.Black;
            this.searchTips1.Location = new System.Drawing.Point(19, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(210, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "编码/条码/PLU码/助记码";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.searchTips1_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Image = global::UI.Properties.Resources.btnkeyboard;
            this.label4.Location = new System.Drawing.Point(235, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 40);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // txbFoodName
            // 
            this.txbFoodName.BackColor = System.Drawing.Color.White;
            this.txbFoodName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbFoodName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txbFoodName.ForeColor = System.Drawing.Color.Black;
            this.txbFoodName.Location = new System.Drawing.Point(11, 11);
            this.txbFoodName.Name = "txbFoodName";
            this.txbFoodName.Size = new System.Drawing.Size(201, 22);
            this.txbFoodName.TabIndex = 1;
            this.txbFoodName.TextChanged += new System.EventHandler(this.txbFoodName_TextChanged);
            this.txbFoodName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFoodName_KeyPress);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(187, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.searchClean1_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Transparent;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.Transparent;
            this.xPanel1._Radius = 15;
            this.xPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel1.Controls.Add(this.Next);
            this.xPanel1.Controls.Add(this.Previous);
            this.xPanel1.Location = new System.Drawing.Point(505, 12);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(261, 42);
            this.xPanel1.TabIndex = 17;
            // 
            // Next
            // 
            this.Next._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.Next._Border = 0;
            this.Next._BorderColor = System.Drawing.Color.White;
            this.Next._ForeColor = System.Drawing.Color.White;
            this.Next._Radius = 8;
            this.Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Next.BackColor = System.Drawing.Color.Transparent;
            this.Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Next.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Next.Image = global::UI.Properties.Resources.btn_gray_down;
            this.Next.Location = new System.Drawing.Point(147, 1);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(110, 40);
            this.Next.TabIndex = 0;
            this.Next.Text = "下一页";
            this.Next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Previous
            // 
            this.Previous._BackColor = System.Drawing.Color.White;
            this.Previous._Border = 0;
            this.Previous._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.Previous._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.Previous._Radius = 8;
            this.Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Previous.BackColor = System.Drawing.Color.Transparent;
            this.Previous.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Previous.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Previous.Image = global::UI.Properties.Resources.btn_gray_up;
            this.Previous.Location = new System.Drawing.Point(21, 1);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(110, 40);
            this.Previous.TabIndex = 0;
            this.Previous.Text = "上一页";
            this.Previous.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(7, 37, 26);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(778, 51);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // PnlHead
            // 
            this.PnlHead.BackColor = System.Drawing.Color.Transparent;
            this.PnlHead.Controls.Add(this.panel2);
            this.PnlHead.Controls.Add(this.panel1);
            this.PnlHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlHead.Location = new System.Drawing.Point(0, 0);
            this.PnlHead.Name = "PnlHead";
            this.PnlHead.Size = new System.Drawing.Size(452, 650);
            this.PnlHead.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.keyboardblack1);
            this.panel2.Controls.Add(this.xPanel4);
            this.panel2.Controls.Add(this.xPanel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(452, 598);
            this.panel2.TabIndex = 17;
            // 
            // keyboardblack1
            // 
            this.keyboardblack1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboardblack1.BackColor = System.Drawing.Color.White;
            this.keyboardblack1.Location = new System.Drawing.Point(7, 295);
            this.keyboardblack1.Name = "keyboardblack1";
            this.keyboardblack1.Size = new System.Drawing.Size(436, 299);
            this.keyboardblack1.TabIndex = 2;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 0;
            this.xPanel4._BorderColor = System.Drawing.Color.White;
            this.xPanel4._Radius = 8;
            this.xPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xPanel4.Controls.Add(this.lbl_je);
            this.xPanel4.Controls.Add(this.label11);
            this.xPanel4.Controls.Add(this.xPanel6);
            this.xPanel4.Controls.Add(this.xPanel5);
            this.xPanel4.Controls.Add(this.panel_xj);
            this.xPanel4.Location = new System.Drawing.Point(8, 151);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(435, 132);
            this.xPanel4.TabIndex = 1;
            // 
            // lbl_je
            // 
            this.lbl_je.AutoSize = true;
            this.lbl_je.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_je.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lbl_je.Location = new System.Drawing.Point(331, 101);
            this.lbl_je.Name = "lbl_je";
            this.lbl_je.Size = new System.Drawing.Size(53, 27);
            this.lbl_je.TabIndex = 17;
            this.lbl_je.Text = "0.00";
            this.lbl_je.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(288, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 21);
            this.label11.TabIndex = 16;
            this.label11.Text = "小计:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel6._Radius = 8;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Controls.Add(this.label9);
            this.xPanel6.Controls.Add(this.label10);
            this.xPanel6.Controls.Add(this.txt_printcount);
            this.xPanel6.Location = new System.Drawing.Point(222, 56);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(206, 41);
            this.xPanel6.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(170, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 21);
            this.label9.TabIndex = 12;
            this.label9.Text = "份";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(7, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 21);
            this.label10.TabIndex = 11;
            this.label10.Text = "打印分数";
            // 
            // txt_printcount
            // 
            this.txt_printcount.BackColor = System.Drawing.Color.White;
            this.txt_printcount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_printcount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_printcount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_printcount.Location = new System.Drawing.Point(87, 7);
            this.txt_printcount.Name = "txt_printcount";
            this.txt_printcount.Size = new System.Drawing.Size(70, 27);
            this.txt_printcount.TabIndex = 0;
            this.txt_printcount.Text = "1";
            this.txt_printcount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Radius = 8;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Controls.Add(this.label7);
            this.xPanel5.Controls.Add(this.label8);
            this.xPanel5.Controls.Add(this.txt_dj);
            this.xPanel5.Location = new System.Drawing.Point(13, 56);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(200, 41);
            this.xPanel5.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(163, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 21);
            this.label7.TabIndex = 12;
            this.label7.Text = "元";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(7, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 21);
            this.label8.TabIndex = 11;
            this.label8.Text = "单价:";
            // 
            // txt_dj
            // 
            this.txt_dj.BackColor = System.Drawing.Color.White;
            this.txt_dj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_dj.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_dj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_dj.Location = new System.Drawing.Point(50, 7);
            this.txt_dj.Name = "txt_dj";
            this.txt_dj.Size = new System.Drawing.Size(107, 27);
            this.txt_dj.TabIndex = 0;
            this.txt_dj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_dj.TextChanged += new System.EventHandler(this.txt_dj_TextChanged);
            // 
            // panel_xj
            // 
            this.panel_xj._BackColor = System.Drawing.Color.White;
            this.panel_xj._Border = 1;
            this.panel_xj._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_xj._Radius = 8;
            this.panel_xj.BackColor = System.Drawing.Color.Transparent;
            this.panel_xj.Controls.Add(this.lbl_dw);
            this.panel_xj.Controls.Add(this.lbl_xj);
            this.panel_xj.Controls.Add(this.txt_zl);
            this.panel_xj.Location = new System.Drawing.Point(13, 8);
            this.panel_xj.Name = "panel_xj";
            this.panel_xj.Size = new System.Drawing.Size(352, 41);
            this.panel_xj.TabIndex = 13;
            // 
            // lbl_dw
            // 
            this.lbl_dw.AutoSize = true;
            this.lbl_dw.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dw.ForeColor = System.Drawing.Color.Black;
            this.lbl_dw.Location = new System.Drawing.Point(302, 10);
            this.lbl_dw.Name = "lbl_dw";
            this.lbl_dw.Size = new System.Drawing.Size(42, 21);
            this.lbl_dw.TabIndex = 12;
            this.lbl_dw.Text = "单位";
            this.lbl_dw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_xj
            // 
            this.lbl_xj.AutoSize = true;
            this.lbl_xj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_xj.ForeColor = System.Drawing.Color.Black;
            this.lbl_xj.Location = new System.Drawing.Point(7, 11);
            this.lbl_xj.Name = "lbl_xj";
            this.lbl_xj.Size = new System.Drawing.Size(46, 21);
            this.lbl_xj.TabIndex = 11;
            this.lbl_xj.Text = "重量:";
            // 
            // txt_zl
            // 
            this.txt_zl.BackColor = System.Drawing.Color.White;
            this.txt_zl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_zl.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_zl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_zl.Location = new System.Drawing.Point(50, 7);
            this.txt_zl.Name = "txt_zl";
            this.txt_zl.Size = new System.Drawing.Size(241, 27);
            this.txt_zl.TabIndex = 0;
            this.txt_zl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_zl.TextChanged += new System.EventHandler(this.txt_zl_TextChanged);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 0;
            this.xPanel3._BorderColor = System.Drawing.Color.White;
            this.xPanel3._Radius = 8;
            this.xPanel3.Controls.Add(this.lbl_djdw);
            this.xPanel3.Controls.Add(this.lbl_barcode);
            this.xPanel3.Controls.Add(this.lbl_mc);
            this.xPanel3.Controls.Add(this.pictureBox1);
            this.xPanel3.Location = new System.Drawing.Point(8, 4);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(435, 100);
            this.xPanel3.TabIndex = 0;
            // 
            // lbl_djdw
            // 
            this.lbl_djdw.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_djdw.ForeColor = System.Drawing.Color.Black;
            this.lbl_djdw.Location = new System.Drawing.Point(123, 66);
            this.lbl_djdw.Name = "lbl_djdw";
            this.lbl_djdw.Size = new System.Drawing.Size(306, 21);
            this.lbl_djdw.TabIndex = 4;
            this.lbl_djdw.Text = "单价/单位";
            this.lbl_djdw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_barcode
            // 
            this.lbl_barcode.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_barcode.ForeColor = System.Drawing.Color.Black;
            this.lbl_barcode.Location = new System.Drawing.Point(123, 39);
            this.lbl_barcode.Name = "lbl_barcode";
            this.lbl_barcode.Size = new System.Drawing.Size(306, 21);
            this.lbl_barcode.TabIndex = 3;
            this.lbl_barcode.Text = "条码";
            this.lbl_barcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_mc
            // 
            this.lbl_mc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_mc.ForeColor = System.Drawing.Color.Black;
            this.lbl_mc.Location = new System.Drawing.Point(123, 8);
            this.lbl_mc.Name = "lbl_mc";
            this.lbl_mc.Size = new System.Drawing.Size(306, 25);
            this.lbl_mc.TabIndex = 2;
            this.lbl_mc.Text = "菜名";
            this.lbl_mc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Image = global::UI.Properties.Resources.image_default;
            this.pictureBox1.Location = new System.Drawing.Point(17, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 69);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(452, 52);
            this.panel1.TabIndex = 11;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.Transparent;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 8;
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.Controls.Add(this.label2);
            this.xPanel2.Location = new System.Drawing.Point(367, 14);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(70, 30);
            this.xPanel2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 30);
            this.label2.TabIndex = 2;
            this.label2.Text = "退出";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(452, 52);
            this.label1.TabIndex = 1;
            this.label1.Text = "打预包装";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmAutoPrintLabelNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(3, 35, 24);
            this.ClientSize = new System.Drawing.Size(1230, 650);
            this.Controls.Add(this.PnlBody);
            this.Controls.Add(this.PnlHead);
            this.Name = "FrmAutoPrintLabelNew";
            this.Text = "打预包装";
            this.Load += new System.EventHandler(this.FrmSellout_Load);
            this.PnlBody.ResumeLayout(false);
            this.PnlBottom.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.PnlHead.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel5.PerformLayout();
            this.panel_xj.ResumeLayout(false);
            this.panel_xj.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PnlHead;
        private System.Windows.Forms.Panel PnlBody;
        private System.Windows.Forms.Label notDatatips;
        /// <summary>
        /// Its slots come from SpsBuild; BindGoods walks Controls by index and finds mc, dj, im and
        /// gq inside each slot.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpGoods;
        private System.Windows.Forms.Panel PnlBottom;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Declared as a Panel; CateBuild fills it with the catepanel strips and the category page
        /// buttons that BindCategory looks up by name.
        /// </summary>
        private System.Windows.Forms.Panel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Utility.XPanel xPanel1;
        private Utility.XLabel Next;
        private Utility.XLabel Previous;
        private Utility.XPanel searchBox;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbFoodName;
        private System.Windows.Forms.PictureBox searchClean1;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel xPanel4;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label lbl_djdw;
        private System.Windows.Forms.Label lbl_barcode;
        private System.Windows.Forms.Label lbl_mc;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_printcount;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Its TextChanged recomputes the total with the weight field.
        /// </summary>
        private System.Windows.Forms.TextBox txt_dj;
        private Utility.XPanel panel_xj;
        private System.Windows.Forms.Label lbl_dw;
        private System.Windows.Forms.Label lbl_xj;
        /// <summary>
        /// Its TextChanged recomputes the total with the price field.
        /// </summary>
        private System.Windows.Forms.TextBox txt_zl;
        private System.Windows.Forms.Label lbl_je;
        private System.Windows.Forms.Label label11;
        private Utility.Controls.Keyboard.Keyboardblack keyboardblack1;
    }
}
