/*
 * Builds a quick stock-count sheet and submits it to the server. Goods enter the shared working
 * list `_list` in three ways: a search or scan, the goods selection dialog, or a file import. On
 * each path, `CheckKc` first validates the goods and fills in their current stock. `ViewLine` then
 * merges the goods into `_list`, and `BuildBody` renumbers, rounds and recalculates every line,
 * rebinds the grid and calls `totalFoot` to refresh the footer labels. The Load handler must run
 * first, because it builds `headList` and `footList`, hooks the grid events and creates the footer
 * labels that `totalFoot` later finds by name. Submitting turns `_list` into `kspd_sp` rows for
 * `KcBLL.QuickInventory` and can then offer template printing.
 */
using AForge.Controls;
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Controls;

namespace UI
{
    /// <summary>
    /// 库存快速盘点
    /// </summary>
    public partial class FrmKCKSPD : FormBase
    {
        /// <summary>
        /// Used only by the import handler, to look up goods by a list of barcodes.
        /// </summary>
        private Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
        /// <summary>
        /// Filled in Load from the category list sorted by sort_id, with a leading "全部" entry whose
        /// id and id_father are both "0".
        /// </summary>
        private List<Tb_Spfl> spflList = new List<Tb_Spfl>();

        /// <summary>
        /// The single working list behind the grid. Every add, delete and clear changes this list,
        /// and `BuildBody` rebinds it. `BindData` replaces it with a new sorted list, so any
        /// reference to the old list stops tracking later changes.
        /// </summary>
        List<Tb_Shopsp_Kc> _list = new List<Tb_Shopsp_Kc>();
        /// <summary>
        /// The line that `ViewLine` handled last. `BuildBody` uses its xh to decide which grid row
        /// receives the current cell after a rebind.
        /// </summary>
        Tb_Shopsp_Kc _line = new Tb_Shopsp_Kc();
        List<Tb_Shopsp_Query> _listCheckSp = new List<Tb_Shopsp_Query>();
        /// <summary>
        /// Set back to null whenever the list is cleared or submitted. The import handler clears
        /// the list before adding lines only when this is not null.
        /// </summary>
        private jhddNoFinish_head _head = null;
        private List<jhddNoFinish_body> _body = null;
        /// <summary>
        /// First data-authority record for "authority_dj_jh", or null. When flag_delete is "0", the
        /// unit price and amount columns are hidden, the footer money totals are blanked, and the
        /// Enter key skips the price column.
        /// </summary>
        private Tb_Role_Dataauthority _role_Dataauthoritie;
        string _id_spfl = string.Empty;

        ParameterModel local = new ParameterModel();
        Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
        /// <summary>
        /// Runs the stored-procedure queries for warehouses and stock, the count submission, and
        /// the print template lookup.
        /// </summary>
        KcBLL _kcBll = new KcBLL();
        /// <summary>
        /// 数值上限(数量,金额,辅助数量,辅助金额)
        /// </summary>
        private decimal _sz_max = 1000000;
        /// <summary>
        /// Comes from the shared controller in `ShowScale`. It is only set when a scale is linked
        /// or AI identification is on.
        /// </summary>
        public FrmScale _frmScale;               // 电子秤数据绑定
        public string _dzc_is_link;                // 是否启电子秤
        /// <summary>
        /// Reset to 0 by the scale's weight label handler whenever the reading is zero, negative or
        /// not a number.
        /// </summary>
        private decimal result_last_weight = 0;        // 稳定重量
        public string _dzc_realtime_show_zl;       // 实时显示重量
        /// <summary>
        /// When the value is "1", `SearchValue` opens the scale form as a modal dialog to get a
        /// weight. Any other value makes it read the live weight label.
        /// </summary>
        private string _dzc_show_type;   //弹出窗口 0 主界面 1 弹窗提交&&不能提交
        /// <summary>
        /// A value of 1 rejects any weight whose Tag does not parse as true, that is, a weight that
        /// is not stable. An unparseable setting leaves it at 0.
        /// </summary>
        private int _dzc_is_read_wdzl = 0;        // 仅读取稳定重量
        /// <summary>
        /// Passed to `PrintTemplateGetList` on load, on checkbox change and after submit, and to
        /// the order query screen.
        /// </summary>
        private string _print_style = "37"; // 打印模板
        /// <summary>
        /// Passed to the import dialog, the order query screen and the print template selection
        /// form.
        /// </summary>
        private string _bm_djlx = "KC010"; // 单据类型
        private string _bm_djlx_body = "KC010"; // 单据类型
        private string _flag_ckmanage = "0"; // 启用仓库功能
        /// <summary>
        /// Submit refuses to continue while this is false.
        /// </summary>
        private bool check_input = true;  // 输入正常
        /// <summary>
        /// Column definitions for the grid, built in Load. Their order sets the column indexes that
        /// the key, paint and edit handlers use.
        /// </summary>
        private List<LsTableLine> headList;
        /// <summary>
        /// Footer totals. Each val becomes the Name of a value label in `BindHead`, and `totalFoot`
        /// finds that label by the same name.
        /// </summary>
        private List<LsTableLine> footList;
        /// <summary>
        /// Zero-based page index. `ViewLine` moves it to the last page; the previous and next
        /// handlers move it one page at a time.
        /// </summary>
        private int _pageindex;
        /// <summary>
        /// Lines per page. The page count is (n + 7) / 8 in integer division, so 17 lines give 24 /
        /// 8 = 3 pages.
        /// </summary>
        private int _pagesize = 8;
        private MainController nav = new MainController();
        /// <summary>
        /// Lets the first keyboard click reopen an already open keyboard; later clicks close it
        /// instead.
        /// </summary>
        private bool first = true;

        #region 初始化定义

        /// <summary>
        /// The floating on-screen keyboard that `keyboard_Click` opens.
        /// </summary>
        private Utility.FrmKeyboardNew frmKeyboard;

        #endregion

        public FrmKCKSPD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the saved UI choices, the permission and the warehouses, then defines the grid and
        /// footer and hooks the grid events. The footer must be built before any line is shown,
        /// because `totalFoot` only fills labels that already exist.
        /// </summary>
        private void FrmKCKSPD_Load(object sender, EventArgs e)
        {
            // Takes the first matching record, or null, so that all later checks test for null
            // first.
            _role_Dataauthoritie = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault(); //进货价权限

            // The local settings table acts as the fallback whenever the UI ini file has no value
            // for a key.
            List<Ts_Local> list_loca = ts_LocalBLL.Get();
            string name = LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc;
            string user = LogonModel.user?.name;
            // Any error while reading these settings is swallowed. The checkboxes then keep their
            // designer states: print on and scan mode off.
            try
            {
                // The UI ini is read first and the local table second. A value of "1" checks the
                // box and any other non-empty value unchecks it.
                string submit_print = ts_LocalBLL.GettUIIni("kcsh_submit_print");//提交后打印
                if (string.IsNullOrEmpty(submit_print))
                {
                    submit_print = list_loca.FirstOrDefault(t => t.bm == "kcsh_submit_print")?.value;
                }
                if (!string.IsNullOrEmpty(submit_print))
                {
                    cb_submit_print.Checked = submit_print == "1" ? true : false;
                }
                else
                {
                    // With no saved choice, the box follows whether the server has print
                    // templates, which `isOpenPrint` checks in the background.
                    isOpenPrint();//是否启用模板A                
                }
                // Scan mode is resolved the same way: ini first, then the local table. An empty
                // result leaves the box unchanged.
                string scan_model = ts_LocalBLL.GettUIIni("scan_model");//扫码模式
                if (string.IsNullOrEmpty(scan_model))
                {
                    scan_model = list_loca.FirstOrDefault(t => t.bm == "scan_model")?.value;
                }
                if (!string.IsNullOrEmpty(scan_model))
                {
                    cb_scan_model.Checked = scan_model == "1" ? true : false;
                }
            }
            catch (Exception ex)
            {
            }
            //列表绑定下拉
            spflList = new Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            // Puts a "全部" entry at index 0 with id "0", so it appears first ahead of the sorted
            // categories.
            spflList.Insert(0, new Tb_Spfl
            {
                mc = "全部",
                sort_id = 0,
                id = "0",
                id_father = "0"
            });
            spflList.Where(a => a.id_father == "0").ToList();

            // Any value other than "1" hides the warehouse picker. `initck` then returns at once,
            // so `cb_ck.SelectedValue` stays null and the warehouse id sent to the server is null
            // or "".
            _flag_ckmanage = new Ts_ParmBLL().Get("flag_ckmanage");
            if (_flag_ckmanage != "1")
            {
                panel_ck.Visible = false;
            }
            initck();

            // The handlers below address cells by index 3, 5 and 6. In this list's order those are
            // 数量, 差异 and 单价. Inserting or reordering entries shifts those indexes.
            headList = new List<LsTableLine>()
            {
                new LsTableLine{ xh="1", isshow = true, isedit=false,  key="序", val="xh", width_rate = 4,align = 1 },
                new LsTableLine{ xh="2", isshow = true, isedit=false,  key="品名/条码", val="mc_desc", width_rate = 26,align = 0},
                new LsTableLine{ xh="3", isshow = true, isedit=false,  key="单位", val="dw", width_rate = 10,align = 1 },
                new LsTableLine{ xh="4", isshow = true, isedit=true,  key="数量", val="sl", width_rate = 10 ,align = 2},
                new LsTableLine{ xh="5", isshow = true, isedit=false,  key="库存数量", val="sl_kc", width_rate =10,align = 2 },
                new LsTableLine{ xh="6", isshow = true, isedit=false,  key="差异", val="sl_cy", width_rate =10,align = 2 },
                new LsTableLine{ xh="7", isshow = true, isedit=false,  key="单价", val="dj", width_rate = 10 ,align = 2},
                new LsTableLine{ xh="8", isshow = true, isedit=false,  key="金额", val="je", width_rate = 10,align = 2 },
                new LsTableLine{ xh="9", isshow = true, isedit=false,  key="售价", val="dj_ls", width_rate = 10,align = 2},
                new LsTableLine{ xh="10", isshow = false, isedit=false,  key="进货价", val="dj_jh", width_rate = 1,align = 2},
                new LsTableLine{ xh="11", isshow = true, isedit=false,  key="", val="delete_row", width_rate = 3,align = 1 }
            };
            // Without purchase-price permission, the unit price and amount columns are hidden.
            // Both key lookups must match the entries above exactly, or `FirstOrDefault` returns
            // null.
            if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
            {
                ////权限 --是：进货价isshow = false,  --否：进货价显示
                var dj_cheng = headList.FirstOrDefault(a => a.key == "单价");//数量 * 单价
                dj_cheng.isshow = false;
                var je_group = headList.FirstOrDefault(a => a.key == "金额");//数量 * 单价
                je_group.isshow = false;
            }

            // The width rates add up to 92. `BindHead` divides the footer width by this total to
            // size each label pair.
            footList = new List<LsTableLine>
            {
                new LsTableLine{  key="盘点数量", val="foot_pdsl", width_rate = 18,align =0 },
                new LsTableLine{  key="库存",val="foot_kc", width_rate =18,align = 1 },
                new LsTableLine{  key="差异数",val="foot_cys", width_rate =18,align = 2 },
                new LsTableLine{  key="盘点金额", val="foot_pdje" , width_rate = 18,align = 2},
                new LsTableLine{  key="盘盈金额",val="foot_pyje", width_rate = 20,align = 2 },
            };
            // The grid has to be initialised from `headList` before its events are hooked and
            // before any data is bound.
            ucDataGridView1.InitData(headList, true);
            ucDataGridView1.TransfEvent_CellClick += UcDataGridView1_TransfEvent_CellClick;
            ucDataGridView1.TransfEvent_CellEndEdit += UcDataGridView1_TransfEvent_CellEndEdit;
            ucDataGridView1.TransfEvent_CellPainting += UcDataGridView1_TransfEvent_CellPainting;

            // Creates the footer labels, which `totalFoot` fills in every time `BuildBody` runs.
            BindHead(headList);

            // The server parameter replaces the default limit of 1,000,000 only when it parses as
            // a decimal.
            if (decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal maxvalue))
            {
                _sz_max = maxvalue;
            }
            txtSearch.Focus();
            // Hooks the scale last, after the grid is ready and the search box has focus.
            ShowScale();
        }
        /// <summary>
        /// Loads the shop's warehouses through the `p_rep_shopck` procedure in the background. It
        /// binds them to the picker with id as value and mc as text, and preselects the one whose
        /// flag_default is "1".
        /// </summary>
        private void initck()
        {
            if (_flag_ckmanage != "1")
            {
                return;
            }
            this.DoWorkAsync(
                    br =>
                    {
                        string par = JsonConvert.SerializeObject(new { procedure = "p_rep_shopck", parameter = LogonModel.shop.id ?? "" });
                        br = _kcBll.ProcedureQuery(par);
                        return br;
                    },
                    br =>
                    {
                        // A failed call or an empty JSON array "[]" leaves the picker empty.
                        if (br.Success && br.Data.ToString() != "[]")
                        {
                            List<Ck> list = br.Data.ToString().DeserializeObject<List<Ck>>();
                            cb_ck.DataSource = new BindingSource(list, null);
                            cb_ck.DisplayMember = "mc";
                            cb_ck.ValueMember = "id";
                            Ck _ck = list.FirstOrDefault(a => a.flag_default == "1");
                            if (_ck != null)
                            {
                                cb_ck.SelectedValue = _ck.id;
                            }
                        }
                    }, true);
        }
        private void InitData()
        {

        }
        /// <summary>
        /// Read from the AI settings ini. A value of "1" forces the scale on whatever the local
        /// scale setting says.
        /// </summary>
        public string _enable_identify = "0";
        /// <summary>
        /// Decides whether a scale is used and, if it is, hooks its weight label and reads the
        /// scale options from the local settings table.
        /// </summary>
        public void ShowScale()
        {
            var config = new IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = config.GetValue("parameter", "enable_identify");
            if (_enable_identify == "1")
            {
                // 支持AI识别的
                _dzc_is_link = "1";
            }
            else
            {
                _dzc_is_link = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }

            if (_dzc_is_link == "1" || _enable_identify == "1")
            {
                // 设置电子秤
                _frmScale = nav.FrmScale;
                // `TryParse` yields 0 for text that is not a number, so both an empty or odd
                // reading and a real zero or negative weight reset the stored stable weight to 0.
                _frmScale.lblWeight.TextChanged += (_o, _e) =>
                {
                    decimal.TryParse(_frmScale.lblWeight.Text, out decimal weight);
                    {
                        if (weight <= 0)
                        {
                            result_last_weight = 0;
                        }
                    }
                };
                // An unparseable value leaves this at 0, which turns the stable-weight check off.
                int.TryParse(new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
                _dzc_realtime_show_zl = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;
                _dzc_show_type = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;

            }
        }
        /// <summary>
        /// Shows the search placeholder label only while the box is empty.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                searchTips1.Visible = txtSearch.Text.Length < 1;
            }
        }
        /// <summary>
        /// Clicking the placeholder moves focus to the text box it covers.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                txtSearch.Focus();
            }
        }
        /// <summary>
        /// Empties the search box, which in turn makes the placeholder reappear through
        /// `Text_TextChanged`.
        /// </summary>
        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                txtSearch.Text = string.Empty;
            }
        }
        /// <summary>
        /// 往前的点击函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Moves back one page, stopping at page 0. It then renumbers xh from 1 in list order
            // and rebinds the whole list through `BuildBody`.
            int index = 1;
            if (_pageindex < 1)
                return;
            _pageindex--;
            foreach (var item in _list)
            {
                item.xh = index++;
            }
            BuildBody(_list);
        }
        /// <summary>
        /// 往后的点击函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            int index = 1;
            // This is the number of pages: ceiling of line count divided by page size. With 9
            // lines, (9 + 7) / 8 = 2 pages, so the last index is 1 and the handler stops there.
            int count = ((_list.Count + _pagesize - 1) / _pagesize);
            if (_pageindex == count - 1)
                return;
            _pageindex++;
            foreach (var item in _list)
            {
                item.xh = index++;
            }
            BuildBody(_list);
        }


        /// <summary>
        /// The search icon does the same as Enter: search with the trimmed text, then empty the
        /// box.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            SearchValue(null, txtSearch.Text.Trim());
            txtSearch.Text = "";
        }


        /// <summary>
        /// Goes back to the stock screen through a new `MainController`'s main form.
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            MainController main = new MainController();
            main.FrmMain.Redirect(main.FrmKC);
        }
        /// <summary>
        /// Opens the goods picker. The picked rows are mapped to stock lines, stock-checked in the
        /// background, and then added with the unit price set from the purchase price.
        /// </summary>
        private void lbl_selectsp_Click(object sender, EventArgs e)
        {
            using (FrmShopspList frm = new FrmShopspList(null, false, true, false, true, false))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Closing the picker with OK but no rows selected adds nothing.
                    if (frm._listsptj2.Count <= 0) return;

                    List<Tb_Shopsp_Kc> _listsptj = frm._listsptj2.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                    // The warehouse is read on the UI thread before the background work starts,
                    // and is passed into `CheckKc`.
                    string id_ck = cb_ck.SelectedValue?.ToString();
                    this.DoWorkAsync(
                        br =>
                        {
                            br = CheckKc(_listsptj, id_ck);
                            return br;
                        },
                        br =>
                        {
                            if (!br.Success)
                            {
                                using (Messages messages = new Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true, false, null, null, 5, true))
                                {
                                    messages.ShowDialog();
                                }
                                return;
                            }
                            else
                            {
                                List<Tb_Shopsp_Query> spCheckList = new List<Tb_Shopsp_Query>();
                                ViewLine(_listsptj, true);
                            }
                        }, true);
                }
            }
        }
        /// <summary>
        /// Enter in the search box runs the search and empties the box. `SearchValue` returns at
        /// once when the text is empty.
        /// </summary>
        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SearchValue(null, txtSearch.Text.Trim());
                txtSearch.Text = "";
            }
        }
        /// <summary>
        /// 查询列表
        /// </summary>
        // 搜索值
        private void SearchValue(Tb_Shopsp model, string str)
        {
            if (model == null)//前面没有选择商品
            {
                if (string.IsNullOrEmpty(str))
                {
                    return;
                }
                // `Data` comes back either as a list of `Tb_Shopsp` or as one `Tb_Shopsp_Query`,
                // and the two are handled in separate branches.
                var res = new SearchGoodsBLL().Search(str, false, true, false, false);
                if (res.Success)
                {
                    if (res.Data is List<Tb_Shopsp> spList)
                    {
                        // Entries whose id_sp is "0" are dropped before counting matches.
                        spList = spList.Where(a => a.id_sp != "0").ToList();
                        if (spList.Count == 0)
                        {
                            using (Messages messages = new Messages("没找到相关商品", false))
                            {
                                messages.ShowDialog();
                            }
                            return;
                        }
                        else if (spList.Count == 1 && spList[0].id_sp != "0")
                        {
                            model = spList.FirstOrDefault();
                        }
                        else
                        {
                            using (FrmSearchFood frm = new FrmSearchFood(spList))
                            {
                                frm.TransfEvent += (Tb_Shopsp r) =>
                                {
                                    model = r;
                                };
                                frm.ShowDialog(this);
                                frm.Dispose();
                            }
                        }
                        if (model != null)
                        {
                            Tb_Shopsp_Kc _spModel = model.Mapper<Tb_Shopsp_Kc, Tb_Shopsp>();
                            List<Tb_Shopsp_Kc> _listsptj = new List<Tb_Shopsp_Kc>() { _spModel };
                            string id_ck = cb_ck.SelectedValue?.ToString();
                            // Fills in `sl_kc` from the server. On failure the first message is
                            // shown and the goods are not added.
                            res = CheckKc(_listsptj, id_ck);
                            if (!res.Success)
                            {
                                using (Messages messages = new Messages(res.Message.FirstOrDefault(), false))
                                {
                                    messages.ShowDialog();
                                }
                                return;
                            }
                            decimal _sl = 0M;
                            #region 添加校验条件，校验是否启用电子秤且计价方式为称重计价，如果是称重计价则需获取重量值
                            // A scale quantity applies only when a scale is linked and the goods
                            // are weighed (`flag_czfs` 1). All other goods keep their quantity,
                            // which `ViewLine` turns into 1 when it is 0.
                            if (_dzc_is_link == "1" && _spModel.flag_czfs == 1)
                            {
                                // 设置结算价格                        
                                _frmScale.lblPrice.Text = _spModel.dj.Digit(_dj_digit).ToString();
                                // In dialog mode, cancelling the scale form aborts the add. A
                                // weight of 0 or less is rejected. With stable-only reading on, an
                                // unstable weight is rejected too.
                                if (_dzc_show_type == "1")
                                {
                                    //电子秤不能提交
                                    _frmScale.txtName.Text = _spModel.mc;//设置显示商品名字

                                    if (_frmScale.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return;
                                    }
                                    decimal.TryParse(_frmScale.txtWeight.Text, out _sl);
                                    // The scale form marks stability in the weight field's Tag, as
                                    // text that parses to a bool.
                                    bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out bool g_b);
                                    if (_sl <= 0)
                                    {
                                        using (Messages messages = new Messages("重量不能为零", false))
                                        {
                                            messages.ShowDialog();
                                        }
                                        return;
                                    }
                                    if (_dzc_is_read_wdzl == 1 && !g_b)
                                    {
                                        using (Messages messages = new Messages("重量不稳定", false))
                                        {
                                            messages.ShowDialog();
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    // In main-screen mode the live weight label is read. A reading
                                    // of 0 sets `sl` to 1 here, but still ends at the zero-weight
                                    // check below.
                                    decimal.TryParse(_frmScale.lblWeight.Text, out _sl);
                                    bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out bool g_b);
                                    if (_sl <= 0)
                                    {
                                        _spModel.sl = 1M;
                                    }
                                    else
                                    {
                                        //判断稳定的重量
                                        if (_dzc_is_read_wdzl == 1 && !g_b)
                                        {
                                            using (Messages messages = new Messages("重量不稳定", false))
                                            {
                                                messages.ShowDialog();
                                            }
                                            return;
                                        }
                                    }
                                }
                                // Both scale modes meet here. A positive weight becomes the
                                // quantity, so a reading of 0.356 gives `sl` 0.356.
                                if (_sl <= 0)
                                {
                                    using (Messages messages = new Messages("请放商品后再操作", false))
                                    {
                                        messages.ShowDialog();
                                    }
                                    return;
                                }
                                else
                                {
                                    _spModel.sl = _sl;
                                }
                            }
                            #endregion
                            // `updatedj` takes its default of true, so the unit price becomes the
                            // purchase price rounded to price precision.
                            ViewLine(_listsptj);
                        }
                    }
                    else if (res.Data is Tb_Shopsp_Query _sp)
                    {
                        _sp.sl = _sp.sl.Digit(_sl_digit);                        
                        Tb_Shopsp_Kc _spModel = _sp.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                        List<Tb_Shopsp_Kc> _listsptj = new List<Tb_Shopsp_Kc>() { _spModel };
                        string id_ck = cb_ck.SelectedValue?.ToString();
                        res = CheckKc(_listsptj, id_ck);
                        if (!res.Success)
                        {
                            using (Messages messages = new Messages(res.Message.FirstOrDefault(), false))
                            {
                                messages.ShowDialog();
                            }
                            return;
                        }
                        ViewLine(_listsptj);
                    }
                    else
                    {
                        using (Messages messages = new Messages("没找到相关商品", false))
                        {
                            messages.ShowDialog();
                        }
                    }
                }
                else//没找到相关商品
                {
                    using (Messages messages = new Messages("没找到相关商品", false))
                    {
                        messages.ShowDialog();
                    }
                }
            }
        }

        //回车键以及快捷键设置
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (txtSearch.Text == "" && ucDataGridView1.flpLines.RowCount > 0)
                {
                    Int32 index = this.ucDataGridView1.flpLines.SelectedCells[0].RowIndex;//选中行
                    Int32 column = this.ucDataGridView1.flpLines.SelectedCells[0].ColumnIndex;//选中列
                    Int32 Rows_Count = this.ucDataGridView1.flpLines.RowCount;//总行数

                    // When the price column is hidden, Enter on a quantity cell goes to the next
                    // row's quantity. On the last row it goes back to the search box.
                    if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")//隐藏进货价
                    {
                        if (column == 3) //数量
                        {
                            if (index < Rows_Count - 1)//不是最后一行
                            {
                                this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[index + 1].Cells[3];
                            }
                            else//是最后一行
                            {
                                txtSearch.Focus();
                            }
                        }
                    }
                    else
                    {
                        // When the price column is visible, Enter goes from quantity (index 3) to
                        // the same row's unit price (index 6). From the price it goes to the next
                        // row's quantity, or to the search box on the last row.
                        if (column == 3) //数量
                        {
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[index].Cells[6];
                        }
                        if (column == 6)//单价
                        {
                            if (index < Rows_Count - 1)//不是最后一行
                            {
                                this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[index + 1].Cells[3];
                            }
                            else//是最后一行
                            {
                                txtSearch.Focus();
                            }
                        }
                    }
                    // The key is still passed to the base handler, so the grid and form can react
                    // to it as well.
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                SearchValue(null, txtSearch.Text.Trim());
                txtSearch.Text = "";
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void lbl_clean_bz_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_clean_bz))
            {
                txt_bz.Text = string.Empty;
            }
        }

        private void lbl_bz_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_bz))
            {
                txt_bz.Focus();
            }
        }

        private void txt_bz_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txt_bz))
            {
                lbl_bz.Visible = txt_bz.Text.Length < 1;
            }
        }

        /// <summary>
        /// 清空已选商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_clean_sp_Click(object sender, EventArgs e)
        {
            // After confirmation, drops all lines and the held head and body, shows the select and
            // search controls again, and rebinds an empty grid.
            using (Messages message = new Messages("确定要清空列表数据吗？", false, false, "确定", "取消", 5, true))
            {
                if (message.ShowDialog(this) == DialogResult.OK)
                {
                    _head = null;
                    _body = null;
                    btn_selectsp.Visible = searchBox.Visible = true;
                    _list.Clear();
                    BindData();
                }
            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_submit_Click(object sender, EventArgs e)
        {
            // Any exception during validation or building the payload is logged, and nothing is
            // submitted.
            try
            {
                txtSearch.Focus();
                
                // Committing the open cell edit first runs `CellEndEdit`. The grid is bound to
                // `_list`'s objects, so the typed values reach the lines checked below.
                ucDataGridView1.flpLines.EndEdit();

                if (!check_input)
                {
                    using (var messages = new Messages("输入有误", true, false, null, null, 5, true))
                    {
                        messages.ShowDialog();
                        return;
                    }
                }
                string msg = "";

                if (_list == null || _list.Count <= 0)
                {
                    msg += "请选择商品";
                }
                if (!string.IsNullOrEmpty(msg))
                {
                    using (var messages = new Messages(msg, true, false, null, null, 5, true))
                    {
                        messages.ShowDialog();
                        return;
                    }
                }
                // Submission is blocked while a data migration is in progress.
                if (new ServerMigrationBLL().isserver_migration())
                {
                    using (Messages messages = new Messages("正在迁移数据,不允许进行操作", false))
                    {
                        messages.ShowDialog();
                        return;
                    }
                }
                using (Messages m = new Messages("确定要把数据提交到服务器？", false, false, "确定", "取消", 5, true))
                {
                    if (m.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Lines are checked in list order, and the first one that breaks a limit stops the
                // whole submit. `sort_id` numbers the submitted rows from 1.
                List<kspd_sp> spList = new List<kspd_sp>();
                int sort_id = 1;//排序
                foreach (Tb_Shopsp_Kc _sp in _list)
                {
                    if (_sp.sl > _sz_max)
                    {
                        using (var messages = new Messages(_sp.mc + Utility.LangUtil.GetLanguageText("数量输入有误"), true, false, null, null, 5, false))
                        {
                            messages.ShowDialog();
                            return;
                        }
                    }
                    if (_sp.sl < 0)
                    {
                        using (var messages = new Messages(_sp.mc +Utility.LangUtil.GetLanguageText("数量不能小于0"), true, false, null, null, 5, false))
                        {
                            messages.ShowDialog();
                            return;
                        }
                    }
                    if (_sp.dj > _sz_max)
                    {
                        using (var messages = new Messages(_sp.mc + LangUtil.GetLanguageText("单价输入有误"), true, false, null, null, 5, false))
                        {
                            messages.ShowDialog();
                            return;
                        }
                    }
                    if (_sp.dj < 0)
                    {
                        using (var messages = new Messages(_sp.mc + LangUtil.GetLanguageText("数量不能小于0"), true, false, null, null, 5, false))
                        {
                            messages.ShowDialog();
                            return;
                        }
                    }
                    // A conversion rate of 0 is stored as 1 so that `sl_total` equals `sl`.
                    if (_sp.zhl == 0)
                    {
                        _sp.zhl = 1;
                    }
                    // For `sl` 12, `sl_kc` 10, `dj` 3.5 and `zhl` 1, this gives `sl_yk` 2, `je_yk`
                    // 7 and `sl_total` 12.
                    spList.Add(new kspd_sp
                    {
                        sort_id = sort_id++,
                        id_shopsp = _sp.id,
                        id_kcsp = _sp.id_kcsp,
                        id_sp = _sp.id_sp,
                        zhl = _sp.zhl,
                        sl = _sp.sl,
                        sl_kc = _sp.sl_kc,
                        sl_yk = _sp.sl - _sp.sl_kc,
                        barcode = _sp.barcode,
                        dw = _sp.dw,
                        dj_jh = _sp.dj_jh,
                        dj_ls = _sp.dj_ls,
                        je_yk = (_sp.sl - _sp.sl_kc) * _sp.dj,
                        sl_total = _sp.sl * _sp.zhl,
                        dj = _sp.dj
                    });
                }


                // The server receives the lines as a JSON string, plus the remark and the
                // warehouse id ("" when none is selected).
                Hashtable ht = new Hashtable
                {
                    {"shopspList",JsonConvert.SerializeObject(spList)},
                    {"bz", txt_bz.Text },
                    {"id_ck", cb_ck.SelectedValue ?? "" }
                };

                // The submit runs in the background. The list is cleared only after the server
                // reports success, so a failure keeps the entered lines.
                this.DoWorkAsync(
                        br =>
                        {
                            br = _kcBll.QuickInventory(ht);
                            return br;
                        },
                        br =>
                        {
                            if (!br.Success)
                            {
                                using (var messages = new Messages(br.Message.FirstOrDefault() ?? "提交失败", true, false, null, null, 5, true))
                                {
                                    messages.ShowDialog();
                                }
                            }
                            else if (br.Success)
                            {
                                using (var messages = new Messages("提交成功", true, false, null, null, 5, true))
                                {
                                    messages.ShowDialog();
                                }
                                //提交后打印
                                if (cb_submit_print.Checked)
                                {
                                    // The returned document id is what the print template picker
                                    // needs.
                                    var submit_result = br.Data.ToString().DeserializeObject<cgsh_result>();
                                    // The template lookup is only started here, and the list is
                                    // cleared right after. The print dialog works from the saved
                                    // document id, not from the lines.
                                    this.DoWorkAsync(
                                        br1 =>
                                        {
                                            br1 = _kcBll.PrintTemplateGetList(_print_style);
                                            return br1;
                                        },
                                        br1 =>
                                        {
                                            if (br1.Success)
                                            {
                                                var list = br1.Data.ToString().DeserializeObject<List<yunPrintTemplate>>();
                                                // With the new-version print flag set to "1", no
                                                // template picker is shown.
                                                var _flag_enable_newversion_print = new Ts_ParmBLL().Get("flag_enable_newversion_print");
                                                if (_flag_enable_newversion_print != "1")
                                                {
                                                    using (FrmPrintTemplateSelect frm = new FrmPrintTemplateSelect(list, submit_result.id, _bm_djlx))
                                                    {
                                                        frm.ShowDialog(this);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                using (var messages = new Messages("暂未启用云打印功能\n\r请前往[后台-应用中心-云打印]进行打印机配置", true, false, null, null, 5, true))
                                                {
                                                    messages.ShowDialog(this);
                                                }
                                            }
                                        }, true);
                                    // Resets the sheet for the next count: no lines, no remark,
                                    // search and select visible again, head and body dropped.
                                    _list.Clear();
                                    BindData();
                                    txt_bz.Text = "";
                                    btn_selectsp.Visible = searchBox.Visible = true;
                                    this._head = null;
                                    this._body = null;
                                }
                                else
                                {
                                    _list.Clear();
                                    BindData();
                                    txt_bz.Text = "";
                                    btn_selectsp.Visible = searchBox.Visible = true;
                                    this._head = null;
                                    this._body = null;
                                }

                            }
                        }, true);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// With no keyboard open, opens one centred horizontally at the bottom of this form and
        /// keeps it on top. If one is already open, the first click closes it and opens a new one;
        /// later clicks just close it.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    if (!first)
                        return;
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            int x = (Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = (Height - frmKeyboard.Height) + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        /// <summary>
        /// Checks the print box only if the server returns print templates. Changing `Checked`
        /// raises `cb_submit_print_CheckedChanged`, which queries again and saves the choice.
        /// </summary>
        private void isOpenPrint()
        {
            this.DoWorkAsync(
                br =>
                {
                    br = _kcBll.PrintTemplateGetList(_print_style);
                    return br;
                },
                br =>
                {
                    if (br.Success)
                    {
                        cb_submit_print.Checked = true;
                    }
                    else
                    {
                        cb_submit_print.Checked = false;
                    }
                }, true);
        }

        /// <summary>
        /// Checking verifies that print templates exist and saves "1". If the check fails, the box
        /// is unchecked again, which re-enters this handler and saves "0", and the server message
        /// or a default notice is shown.
        /// </summary>
        private void cb_submit_print_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            if (checkbox.Checked)
            {
                this.DoWorkAsync(
                    br =>
                    {
                        br = _kcBll.PrintTemplateGetList(_print_style);
                        return br;
                    },
                    br =>
                    {
                        if (br.Success)
                        {
                            checkbox.Image = Resources.check_on;
                            ts_LocalBLL.SaveUIIni(new Ts_Local { bm = "kcsh_submit_print", value = "1" });
                        }
                        else
                        {
                            checkbox.Checked = false;
                            checkbox.Image = Resources.check_off;
                            string message = "暂未启用云打印功能";
                            if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                            {
                                message = br.Message.FirstOrDefault();
                            }
                            using (var messages = new Messages(message, true, false, null, null, 5, true))
                            {
                                messages.ShowDialog();
                            }
                        }
                    }, true);

            }
            else
            {
                ts_LocalBLL.SaveUIIni(new Ts_Local { bm = "kcsh_submit_print", value = "0" });
                checkbox.Image = Resources.check_off;
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_input_Click(object sender, EventArgs e)
        {
            // Imports barcodes with quantities and prices. It looks up the matching goods in one
            // query, keeps each file line's quantity and price, stock-checks them, and adds them
            // without replacing the unit price.
            using (FrmOrderImport frm = new FrmOrderImport(_bm_djlx))
            {
                frm.TransfEvent += (List<Ts_LabelPrint> list) =>
                {
                    this.DoWorkAsync(
                    br =>
                    {
                        //去重
                        var temp = list.Where((x, i) => list.FindIndex(s => s.barcode == x.barcode) == i).ToList();
                        StringBuilder strBuilder = new StringBuilder();
                        foreach (Ts_LabelPrint item in temp)
                        {
                            // Each barcode is quoted with its single quotes doubled. The trailing
                            // empty string closes the list, so barcodes A and B give 'A','B',''.
                            strBuilder.Append("'" + item.barcode?.Replace("'", "''") + "',");
                        }
                        strBuilder.Append("''");//最后追加一个空的    
                        Hashtable ht = new Hashtable
                            {
                                { "___",  SCBuild.Text(
                            $@"a.barcode in ({strBuilder})",
                            null) } };
                        //根据条码ids
                        List<Tb_Shopsp_Query> spList = tb_ShopspBLL.Search(ht);
                        List<Tb_Shopsp_Kc> spList1 = new List<Tb_Shopsp_Kc>();
                        // Walks the full imported list, not the de-duplicated one. A barcode that
                        // appears twice is looked up once but mapped each time, and `ViewLine`
                        // then merges lines with the same id by adding their quantities.
                        foreach (var item in list)
                        {
                            var sp = spList.Where(a => a.barcode == item.barcode).FirstOrDefault();
                            if (sp != null)
                            {
                                //重量为数量
                                sp.sl = item.sl;
                                sp.dj = item.dj.Digit(_dj_digit);
                                var sp2 = sp.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                                spList1.Add(sp2);
                            }
                        }

                        string id_ck = cb_ck.SelectedValue?.ToString();
                        br = CheckKc(spList1, id_ck);
                        if (!br.Success)
                        {
                            return br;
                        }
                        // On success the mapped lines replace `Data` so the UI callback can add
                        // them.
                        br.Data = spList1;
                        return br;
                    },
                    br =>
                    {
                        List<Tb_Shopsp_Kc> sps = (List<Tb_Shopsp_Kc>)br.Data;
                        if (!br.Success)
                        {
                            using (var messages = new Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true, false, null, null, 5, true))
                            {
                                messages.ShowDialog();
                            }
                        }
                        else
                        {
                            // If a held head is present, the current lines are dropped before the
                            // import is added.
                            if (this._head != null)
                            {
                                _list.Clear();
                                BindData();
                                this._head = null;
                                this._body = null;
                            }
                            // `updatedj` is false, so the imported unit prices are kept.
                            ViewLine(sps, false);
                        }
                    }, true);
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 查看单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_quert_dj_Click(object sender, EventArgs e)
        {
            // Opens the list of saved quick-count documents, passing this form and the document
            // types and print style.
            MainController _nav = new MainController();
            FrmOrderQuery frm = new FrmOrderQuery("快速盘点单", _bm_djlx, _bm_djlx_body, _print_style, this);
            _nav.FrmMain.Redirect(frm);
        }

        #region 方法
        /// <summary>
        /// 检查商品库存
        /// </summary>
        /// <param name="sps"></param>
        /// <param name="id_ck"></param>
        private BaseResult CheckKc(List<Tb_Shopsp_Kc> sps, string id_ck)
        {
            BaseResult br = new BaseResult();
            try
            {
                br.Success = true;
                if (sps == null || sps.Count <= 0)
                {
                    br.Success = false;
                    return br;
                }
                // The parameter starts with the first item's shop id. Every item is assumed to
                // belong to that shop.
                var checkStr = sps[0].id_shop + "|";//门店校验
                foreach (var sp in sps)
                {
                    if (sp.flag_type == 2)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + sp.bm + "-" + sp.mc + "是服务商品,不能开单!");
                        return br;
                    }
                    if (sp.flag_delete == 1)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + sp.bm + "-" + sp.mc + "状态为删除,不能开单!");
                        return br;
                    }
                    if (sp.flag_state == 2 || sp.flag_state == 9)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + sp.bm + "-" + sp.mc + "状态为停用,不能开单!");
                        return br;
                    }
                    checkStr = checkStr + sp.id_kcsp + ",";
                }
                // Drops the trailing comma. Shop S1, stock ids K1 and K2, and warehouse C1 give
                // "S1|K1,K2|||C1".
                checkStr = checkStr.Substring(0, checkStr.Length - 1);
                string par = JsonConvert.SerializeObject(new { procedure = "p_query_spkc", parameter = checkStr + "|||" + id_ck });
                br = _kcBll.ProcedureQuery(par);
                if (br.Success && br.Data.ToString() != "[]")
                {
                    var skspList = br.Data.ToString().DeserializeObject<List<sp_kc_result>>();
                    foreach (var item in skspList)
                    {
                        // Server rows are matched back to lines by the stock id `id_kcsp`, not by
                        // the line id.
                        Tb_Shopsp_Kc sp = sps.FirstOrDefault(a => a.id_kcsp == item.id_shopsp);
                        //可用库存
                        sp.sl_kc = item.sl_qm;
                    }
                }
                return br;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return br;
            }
        }

        /// <summary>
        /// 设置记录的样式
        /// </summary>
        private void BindHead(List<Model.LsTableLine> headList)
        {
            var foot_height = this.ucDataGridView1.panel_foot.Height;
            var panelsh_height = foot_height - 1;
            // The width is reduced by 20 to leave room for a scrollbar.
            var foot_width = this.ucDataGridView1.panel_foot.Width - 20;//加上一点滚动条的宽度
            int total_width_rate = footList.Sum(a => a.width_rate);        // 地步表头总长度

            var pn1 = new FlowLayoutPanel
            {
                Name = "foot",
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(foot_width, foot_height),
            };
            //作为开始的X轴
            int totalWidth = 0;
            foreach (var head in footList)
            {

                Label lab = new Label
                {
                    Margin = new Padding(0, 1, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(foot_width / total_width_rate * head.width_rate / 2, panelsh_height - 4),
                    Text = LangUtil.GetLanguageText(head.key) + ":",
                    TextAlign = ContentAlignment.MiddleRight
                };
                Label labval = new Label
                {
                    Margin = new Padding(0, 1, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(255, 85, 85),
                    Size = new Size(foot_width / total_width_rate * head.width_rate / 2, panelsh_height - 4),
                    Name = head.val,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                totalWidth += lab.Width * 2;
                pn1.Controls.Add(lab);
                pn1.Controls.Add(labval);
            }
            this.ucDataGridView1.panel_foot.Controls.Add(pn1);
        }
        /// <summary>
        /// 绑定行里面的数据
        /// </summary>
        public void BuildBody(List<Tb_Shopsp_Kc> lines)
        {
            //加载库存
            int i = 1;
            // `OrderBy` only sets the visiting order. The list itself is not reordered, so the
            // lines get 1..n by their previous xh while the grid shows them in list order.
            foreach (var line in lines.OrderBy(t => t.xh))
            {
                line.xh = i++;
                //数量精度
                line.sl = line.sl.Digit(_sl_digit);
                line.sl_kc = line.sl_kc.Digit(_sl_digit);
                // The difference is counted minus stock, so counting 8 against a stock of 10 gives
                // −2, which the paint handler shows in red.
                line.sl_cy = (line.sl - line.sl_kc).Digit(_sl_digit);
                // The amount is quantity times unit price, rounded to amount precision: 12 × 3.5 =
                // 42.
                line.je = (line.sl * line.dj).Digit(_je_digit);
                line.dj_jh = line.dj_jh.Digit(_je_digit);
                line.dj_ls = line.dj_ls.Digit(_je_digit);
                line.mc_desc = line.mc + Environment.NewLine + line.barcode;
            }
            //先行清掉src
            ucDataGridView1.flpLines.DataSource = null;
            if (lines != null && lines.Count > 0)
            {
                ucDataGridView1.flpLines.DataSource = lines;
                this.ucDataGridView1.flpLines.Focus();
                if (!cb_scan_model.Checked)
                {
                    // The `_line.xh` value is 1-based, so xh 3 selects row index 2. If that row
                    // does not exist, the last row is used instead.
                    if (ucDataGridView1.flpLines.Rows.Count > Convert.ToInt32(_line.xh - 1))
                    {
                        int INdex = Convert.ToInt32(_line.xh - 1);
                        this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[INdex].Cells[3];
                    }
                    else
                    {
                        if (ucDataGridView1.flpLines.Rows.Count > 0)
                        {
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[3];
                        }
                    }
                }
                else
                {
                    if (ucDataGridView1.flpLines.Rows.Count > Convert.ToInt32(_line.xh - 1))
                    {
                        int INdex = Convert.ToInt32(_line.xh - 1);
                        this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[INdex].Cells[0];
                    }
                    else
                    {
                        if (ucDataGridView1.flpLines.Rows.Count > 0)
                        {
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[0];
                        }
                    }
                    txtSearch.Focus();
                }

            }
            else
            {
                txtSearch.Focus();
            }
            // 计算表尾
            totalFoot();
        }
        /// <summary>
        /// 查询商品信息后追加行(匹配单个)
        /// </summary>
        private void ViewLine(List<Tb_Shopsp_Kc> list_sp, bool updatedj = true)
        {
            foreach (var item in list_sp)
            {
                _line = item;
                // Starts every item at xh 1. This is the value an item keeps when the list is
                // still empty.
                _line.xh = 1;
                _line.sl = _line.sl == 0 ? 1M : _line.sl;
                _line.dj_ls = item.dj_ls.Digit(_dj_digit);
                if (updatedj)
                {
                    _line.dj = item.dj_jh.Digit(_dj_digit);
                }
                if (_list == null)
                {
                    _list = new List<Tb_Shopsp_Kc>();
                }
                Tb_Shopsp_Kc _line1 = _list.FirstOrDefault(t => t.id == _line.id);

                // If the list holds 2 of an item and 1 more is scanned, the line shows 3. `_line`
                // takes the merged line's xh so `BuildBody` focuses that row.
                if (_line1 != null)//重复的就合计数量,因为库存是一样的。
                {
                    _line1.sl = _line1.sl + _line.sl;
                    _line.xh = _line1.xh;
                }
                else
                {
                    if (_list != null && _list.Count > 0)
                    {
                        _line.xh = _list.Max(t => t.xh) + 1;
                    }
                    _list.Add(_line);
                }
            }

            // Jumps to the last page. For example, 9 lines give 2 pages, so the page index becomes
            // 1.
            int count = ((_list.Count + _pagesize - 1) / _pagesize);
            _pageindex = count - 1;//最大那一页
            int j = 1;
            foreach (var item in _list)
            {
                item.xh = j++;
            }

            BuildBody(_list);
        }
        private void BindData()
        {
            int i = 1;
            _list = _list.OrderByDescending(t => t.rq_create).ToList();
            foreach (var item in _list)
            {
                item.xh = i++;
            }
            BuildBody(_list);
        }
        /// <summary>
        /// Writes the footer sums into the labels that `BindHead` created, rounding quantities and
        /// amounts to their precision. Both money totals are blanked when the permission hides
        /// prices.
        /// </summary>
        private void totalFoot()
        {
            foreach (var foot in footList)
            {
                Control ctl = this.ucDataGridView1.panel_foot.Controls.Find(foot.val, true).FirstOrDefault();
                if (ctl != null)
                {
                    switch (foot.val)
                    {
                        case "foot_pdsl":
                            ctl.Text = _list.Sum(a => a.sl).Digit(_sl_digit).ToString();
                            break;
                        case "foot_kc":
                            ctl.Text = _list.Sum(a => a.sl_kc).Digit(_sl_digit).ToString();
                            break;
                        case "foot_cys":
                            ctl.Text = _list.Sum(a => a.sl_cy).Digit(_sl_digit).ToString();
                            break;
                        case "foot_pdje":
                            if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
                            {
                                ctl.Text = "";
                            }
                            else
                            {
                                ctl.Text = _list.Sum(a => a.je).Digit(_je_digit).ToString();
                            }
                            break;
                        case "foot_pyje":
                            if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
                            {
                                ctl.Text = "";
                            }
                            else
                            {
                                // Surplus value is the sum of difference times unit price. Lines
                                // with (−2 × 3) and (1 × 5) give −1.
                                ctl.Text = _list.Sum(a => a.sl_cy * a.dj).Digit(_je_digit).ToString();
                            }
                            break;
                    }
                }
            }

        }
        /// <summary>
        /// Removes the line whose xh matches the clicked row and rebinds. The cursor goes to the
        /// same position in the first column, or to the last row if that position no longer exists.
        /// Errors are logged.
        /// </summary>
        private void UcDataGridView1_TransfEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Tb_Shopsp_Kc sp = _list.FirstOrDefault(t => t.xh == Convert.ToInt32(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["xh"].Value));
                if (sp != null)
                {
                    _list.Remove(sp);
                    BindData();
                    if (sp != null)
                    {
                        if (ucDataGridView1.flpLines.Rows.Count > Convert.ToInt32(sp.xh - 1))//行数大于被删除的行的序号 就光标放在被删除的那行
                        {
                            int INdex = Convert.ToInt32(sp.xh - 1);
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[INdex].Cells[1];
                        }
                        else//否则光标放在最后一行
                        {
                            if (ucDataGridView1.flpLines.Rows.Count > 0)
                            {
                                this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[1];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        //可编辑列的表头加红色星号,差异为负时标红
        void UcDataGridView1_TransfEvent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && (e.ColumnIndex == 3 | e.ColumnIndex == 6))//数量、单价列表头
            {
                Brush _brush = new SolidBrush(Color.Red);
                Brush _brush1 = new SolidBrush(Color.FromArgb(51, 51, 51));
                using (Pen p = new Pen(_brush))
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), e.CellBounds);
                    Rectangle _lineRec = new Rectangle(e.CellBounds.X, e.CellBounds.Y,
                        e.CellBounds.Width, e.CellBounds.Height);
                    RectangleF _lineRecf = new RectangleF();
                    Font font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                    SizeF _strzf = e.Graphics.MeasureString("*" + e.Value.ToString(), font);        //整体的长度
                    SizeF _strf = e.Graphics.MeasureString("*", font);             //星号的长度
                    SizeF _strf1 = e.Graphics.MeasureString(e.Value.ToString(), font); //标题的长度

                    RectangleF _lineRec1 = new RectangleF();
                    // The asterisk starts where the centred text "*title" would start. The title
                    // is shifted right by half the asterisk width: with a 100 px cell, an 8 px
                    // asterisk and a 30 px title, they land at about 31 and 39.
                    _lineRec1.Location = new PointF(_lineRec.X + (_lineRec.Width - _strzf.Width) / 2,
            _lineRec.Y + (_lineRec.Height - _strzf.Height) / 2);
                    _lineRecf.Location = new PointF(_lineRec.X + (_lineRec.Width - _strf1.Width + _strf.Width) / 2,
                       _lineRec.Y + (_lineRec.Height - _strzf.Height) / 2);
                    e.Graphics.DrawString("*", font, _brush, _lineRec1);
                    e.Graphics.DrawString(e.Value.ToString(), font, _brush1, _lineRecf);
                }
                // Marking the paint as handled stops the grid from drawing the default header over
                // the custom one.
                e.Handled = true;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 5)//差异
            {
                // Both the normal and the selected text colour are set, so the red stays visible
                // when the row is selected.
                if (Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_cy"].Value) < 0)
                {
                    ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_cy"].Style.ForeColor = Color.Red;
                    ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_cy"].Style.SelectionForeColor = Color.Red;
                }
                else
                {
                    ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_cy"].Style.ForeColor = Color.FromArgb(51, 51, 51);
                    ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_cy"].Style.SelectionForeColor = Color.FromArgb(51, 51, 51);
                }
            }
        }
        /// <summary>
        /// After an edit of quantity or unit price, the row's values are checked against the limit.
        /// The difference and the amount are then recalculated in the grid cells and the footer is
        /// refreshed.
        /// </summary>
        private void UcDataGridView1_TransfEvent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && (e.ColumnIndex == 3 || e.ColumnIndex == 6))
                {
                    // The stock cell has to parse as a decimal. If it does not, "输入有误" is shown
                    // and nothing is recalculated.
                    if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_kc"].Value.ToString(), out decimal _kcsl_qm))
                    {
                        decimal sl_dw = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value);
                        decimal _dj = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj"].Value);
                        if (sl_dw > _sz_max)
                        {
                            using (var messages = new Messages("数量输入有误", true, false, null, null, 5, true))
                            {
                                messages.ShowDialog();
                                return;
                            }
                        }
                        if (_dj > _sz_max)
                        {
                            using (var messages = new Messages("单价输入有误", true, false, null, null, 5, true))
                            {
                                messages.ShowDialog();
                                return;
                            }
                        }
                        // Counting 12 against a stock of 10 at a price of 3.5 gives a difference
                        // of 2 and an amount of 42, rounded to amount precision.
                        decimal _cysl = sl_dw - _kcsl_qm;
                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_cy"].Value = _cysl;
                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value = (sl_dw * _dj).Digit(_je_digit);
                        // This resets the grid control's own `check_input`, not the field with the
                        // same name on this form.
                        ucDataGridView1.check_input = true;
                        totalFoot();
                    }
                    else
                    {
                        using (var messages = new Messages("输入有误", true, false, null, null, 5, true))
                        {
                            messages.ShowDialog();
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        //扫码模式
        private void cb_scan_model_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            if (checkbox.Checked)
            {
                checkbox.Image = Resources.check_on;
            }
            else
            {
                checkbox.Image = Resources.check_off;
            }

            ts_LocalBLL.SaveUIIni(new Ts_Local { bm = "scan_model", value = checkbox.Checked ? "1" : "0" });
        }

        #endregion


        #region 转移焦点
        /// <summary>
        /// 设置父窗体的焦点
        /// </summary>
        public void setFocus()
        {
            this.txtSearch.Focus();
        }
        #endregion


        #region 定义所有控件

        private IContainer components = null;

        private XPanel searchBox;
        private Label searchTips1;
        private TextBox txtSearch;
        private PictureBox searchClean1;
        private Label pageline;
        private Label label4;
        private Panel header;
        private Label btnGoback;
        private Label lblTitle;
        private Panel panel2;
        private Panel panel4;
        private Panel panel1;
        private Label label1;
        private XLabel btn_clean_sp;
        private XLabel btn_selectsp;
        private XLabel btn_submit;
        private Panel panel3;
        private XPanel xPanel2;
        private Label lbl_bz;
        private TextBox txt_bz;
        private PictureBox lbl_clean_bz;
        private Label keyboard;
        private XLabel btn_quert_dj;
        private XLabel btn_input;
        private CheckBox cb_submit_print;
        private Panel panel5;
        private UcDataGridView ucDataGridView1;
        private CheckBox cb_scan_model;
        private FlowLayoutPanel flowLayoutPanel1;
        private XPanel panel_ck;
        private ComboBox cb_ck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The header is docked at the top (50 px), the button bar at the bottom
        /// (68 px), and the grid area fills the rest. `cb_submit_print` starts checked and
        /// `cb_scan_model` unchecked, and Load falls back on these states when no saved choice
        /// exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucDataGridView1 = new Utility.Controls.UcDataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cb_submit_print = new System.Windows.Forms.CheckBox();
            this.xPanel2 = new Utility.XPanel();
            this.lbl_bz = new System.Windows.Forms.Label();
            this.txt_bz = new System.Windows.Forms.TextBox();
            this.lbl_clean_bz = new System.Windows.Forms.PictureBox();
            this.header = new System.Windows.Forms.Panel();
            this.btn_quert_dj = new Utility.XLabel();
            this.btn_input = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cb_scan_model = new System.Windows.Forms.CheckBox();
            this.keyboard = new System.Windows.Forms.Label();
            this.btn_selectsp = new Utility.XLabel();
            this.btn_submit = new Utility.XLabel();
            this.btn_clean_sp = new Utility.XLabel();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.pageline = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_ck = new Utility.XPanel();
            this.cb_ck = new System.Windows.Forms.ComboBox();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.xPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_clean_bz)).BeginInit();
            this.header.SuspendLayout();
            this.panel4.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_ck.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1160, 650);
            this.panel2.TabIndex = 36;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.ucDataGridView1);
            this.panel5.Location = new System.Drawing.Point(28, 70);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1105, 577);
            this.panel5.TabIndex = 24;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.AccessibleName = "nolang";
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.Size = new System.Drawing.Size(1105, 577);
            this.ucDataGridView1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1160, 64);
            this.panel3.TabIndex = 19;
            // 
            // cb_submit_print
            // 
            this.cb_submit_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_submit_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_submit_print.Checked = true;
            this.cb_submit_print.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_submit_print.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatAppearance.BorderSize = 0;
            this.cb_submit_print.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_submit_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_submit_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_submit_print.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_submit_print.Image = global::UI.Properties.Resources.check_on;
            this.cb_submit_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_submit_print.Location = new System.Drawing.Point(581, 10);
            this.cb_submit_print.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.cb_submit_print.Name = "cb_submit_print";
            this.cb_submit_print.Size = new System.Drawing.Size(200, 40);
            this.cb_submit_print.TabIndex = 59;
            this.cb_submit_print.Text = "提交后打印";
            this.cb_submit_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_submit_print.UseVisualStyleBackColor = true;
            this.cb_submit_print.CheckedChanged += new System.EventHandler(this.cb_submit_print_CheckedChanged);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.lbl_bz);
            this.xPanel2.Controls.Add(this.txt_bz);
            this.xPanel2.Controls.Add(this.lbl_clean_bz);
            this.xPanel2.Location = new System.Drawing.Point(194, 9);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(384, 42);
            this.xPanel2.TabIndex = 55;
            // 
            // lbl_bz
            // 
            this.lbl_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_bz.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lbl_bz.Location = new System.Drawing.Point(19, 6);
            this.lbl_bz.Name = "lbl_bz";
            this.lbl_bz.Size = new System.Drawing.Size(354, 31);
            this.lbl_bz.TabIndex = 1;
            this.lbl_bz.Text = "请填写备注";
            this.lbl_bz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_bz.Click += new System.EventHandler(this.lbl_bz_Click);
            // 
            // txt_bz
            // 
            this.txt_bz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_bz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_bz.Location = new System.Drawing.Point(11, 12);
            this.txt_bz.Name = "txt_bz";
            this.txt_bz.Size = new System.Drawing.Size(328, 19);
            this.txt_bz.TabIndex = 1;
            this.txt_bz.TextChanged += new System.EventHandler(this.txt_bz_TextChanged);
            // 
            // lbl_clean_bz
            // 
            this.lbl_clean_bz.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.lbl_clean_bz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lbl_clean_bz.Location = new System.Drawing.Point(345, 9);
            this.lbl_clean_bz.Name = "lbl_clean_bz";
            this.lbl_clean_bz.Size = new System.Drawing.Size(25, 25);
            this.lbl_clean_bz.TabIndex = 1;
            this.lbl_clean_bz.TabStop = false;
            this.lbl_clean_bz.Click += new System.EventHandler(this.lbl_clean_bz_Click);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.btn_quert_dj);
            this.header.Controls.Add(this.btn_input);
            this.header.Controls.Add(this.panel1);
            this.header.Controls.Add(this.label1);
            this.header.Controls.Add(this.btnGoback);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1160, 50);
            this.header.TabIndex = 34;
            // 
            // btn_quert_dj
            // 
            this.btn_quert_dj._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_quert_dj._Border = 0;
            this.btn_quert_dj._BorderColor = System.Drawing.Color.White;
            this.btn_quert_dj._ForeColor = System.Drawing.Color.White;
            this.btn_quert_dj._Radius = 3;
            this.btn_quert_dj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_quert_dj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_quert_dj.ForeColor = System.Drawing.Color.White;
            this.btn_quert_dj.Location = new System.Drawing.Point(1053, 4);
            this.btn_quert_dj.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_quert_dj.Name = "btn_quert_dj";
            this.btn_quert_dj.Size = new System.Drawing.Size(91, 42);
            this.btn_quert_dj.TabIndex = 54;
            this.btn_quert_dj.Text = "查看单据";
            this.btn_quert_dj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_quert_dj.Click += new System.EventHandler(this.btn_quert_dj_Click);
            // 
            // btn_input
            // 
            this.btn_input._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_input._Border = 0;
            this.btn_input._BorderColor = System.Drawing.Color.White;
            this.btn_input._ForeColor = System.Drawing.Color.White;
            this.btn_input._Radius = 3;
            this.btn_input.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_input.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_input.ForeColor = System.Drawing.Color.White;
            this.btn_input.Location = new System.Drawing.Point(940, 4);
            this.btn_input.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_input.Name = "btn_input";
            this.btn_input.Size = new System.Drawing.Size(91, 42);
            this.btn_input.TabIndex = 53;
            this.btn_input.Text = "导入";
            this.btn_input.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_input.Click += new System.EventHandler(this.btn_input_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panel1.Location = new System.Drawing.Point(93, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 39);
            this.panel1.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(105, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 38);
            this.label1.TabIndex = 51;
            this.label1.Text = "快速盘点";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGoback
            // 
            this.btnGoback.BackColor = System.Drawing.Color.Transparent;
            this.btnGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGoback.ForeColor = System.Drawing.Color.White;
            this.btnGoback.Image = global::UI.Properties.Resources.set_back;
            this.btnGoback.Location = new System.Drawing.Point(17, 8);
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.Size = new System.Drawing.Size(65, 34);
            this.btnGoback.TabIndex = 1;
            this.btnGoback.Text = " 返回";
            this.btnGoback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoback.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1160, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cb_scan_model);
            this.panel4.Controls.Add(this.keyboard);
            this.panel4.Controls.Add(this.btn_selectsp);
            this.panel4.Controls.Add(this.btn_submit);
            this.panel4.Controls.Add(this.btn_clean_sp);
            this.panel4.Controls.Add(this.searchBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 700);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1160, 68);
            this.panel4.TabIndex = 38;
            // 
            // cb_scan_model
            // 
            this.cb_scan_model.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_scan_model.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_scan_model.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatAppearance.BorderSize = 0;
            this.cb_scan_model.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_scan_model.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_scan_model.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_scan_model.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_scan_model.Image = Resources.check_off;
            this.cb_scan_model.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_scan_model.Location = new System.Drawing.Point(10, 15);
            this.cb_scan_model.Name = "cb_scan_model";
            this.cb_scan_model.Size = new System.Drawing.Size(111, 40);
            this.cb_scan_model.TabIndex = 61;
            this.cb_scan_model.Text = "扫码模式";
            this.cb_scan_model.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_scan_model.UseVisualStyleBackColor = true;
            this.cb_scan_model.CheckedChanged += new System.EventHandler(this.cb_scan_model_CheckedChanged);
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(430, 26);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 51;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // btn_selectsp
            // 
            this.btn_selectsp._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_selectsp._Border = 0;
            this.btn_selectsp._BorderColor = System.Drawing.Color.White;
            this.btn_selectsp._ForeColor = System.Drawing.Color.White;
            this.btn_selectsp._Radius = 3;
            this.btn_selectsp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_selectsp.ForeColor = System.Drawing.Color.White;
            this.btn_selectsp.Location = new System.Drawing.Point(507, 15);
            this.btn_selectsp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_selectsp.Name = "btn_selectsp";
            this.btn_selectsp.Size = new System.Drawing.Size(91, 42);
            this.btn_selectsp.TabIndex = 38;
            this.btn_selectsp.Text = "选择商品";
            this.btn_selectsp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_selectsp.Click += new System.EventHandler(this.lbl_selectsp_Click);
            // 
            // btn_submit
            // 
            this.btn_submit._BackColor = System.Drawing.Color.Transparent;
            this.btn_submit._Border = 1;
            this.btn_submit._BorderColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.btn_submit._ForeColor = System.Drawing.Color.White;
            this.btn_submit._Radius = 3;
            this.btn_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_submit.BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.btn_submit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_submit.ForeColor = System.Drawing.Color.White;
            this.btn_submit.Location = new System.Drawing.Point(988, 17);
            this.btn_submit.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.Size = new System.Drawing.Size(143, 42);
            this.btn_submit.TabIndex = 37;
            this.btn_submit.Text = "提交";
            this.btn_submit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_submit.Click += new System.EventHandler(this.btn_submit_Click);
            // 
            // btn_clean_sp
            // 
            this.btn_clean_sp._BackColor = System.Drawing.Color.Transparent;
            this.btn_clean_sp._Border = 1;
            this.btn_clean_sp._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_clean_sp._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_clean_sp._Radius = 3;
            this.btn_clean_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_clean_sp.ForeColor = System.Drawing.Color.White;
            this.btn_clean_sp.Location = new System.Drawing.Point(613, 16);
            this.btn_clean_sp.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_clean_sp.Name = "btn_clean_sp";
            this.btn_clean_sp.Size = new System.Drawing.Size(91, 42);
            this.btn_clean_sp.TabIndex = 36;
            this.btn_clean_sp.Text = "清空列表";
            this.btn_clean_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clean_sp.Click += new System.EventHandler(this.btn_clean_sp_Click);
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.label4);
            this.searchBox.Controls.Add(this.txtSearch);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(126, 14);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(289, 42);
            this.searchBox.TabIndex = 13;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips1.Location = new System.Drawing.Point(19, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(220, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "商品名称/条码/PLU码/助记码";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Image = global::UI.Properties.Resources.search_m;
            this.label4.Location = new System.Drawing.Point(240, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 40);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new System.Drawing.Point(11, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(197, 19);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFoodName_KeyPress);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(213, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(48, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 26);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel_ck);
            this.flowLayoutPanel1.Controls.Add(this.xPanel2);
            this.flowLayoutPanel1.Controls.Add(this.cb_submit_print);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(795, 56);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // panel_ck
            // 
            this.panel_ck._BackColor = System.Drawing.Color.White;
            this.panel_ck._Border = 1;
            this.panel_ck._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panel_ck._Radius = 8;
            this.panel_ck.Controls.Add(this.cb_ck);
            this.panel_ck.Location = new System.Drawing.Point(5, 9);
            this.panel_ck.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.panel_ck.Name = "panel_ck";
            this.panel_ck.Size = new System.Drawing.Size(184, 42);
            this.panel_ck.TabIndex = 56;
            // 
            // cb_ck
            // 
            this.cb_ck.BackColor = System.Drawing.Color.White;
            this.cb_ck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_ck.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_ck.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_ck.FormattingEnabled = true;
            this.cb_ck.Location = new System.Drawing.Point(13, 7);
            this.cb_ck.Name = "cb_ck";
            this.cb_ck.Size = new System.Drawing.Size(160, 28);
            this.cb_ck.TabIndex = 2;
            // 
            // FrmKCKSPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1160, 768);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panel4);
            this.Name = "FrmKCKSPD";
            this.Text = "快速盘点";
            this.Load += new System.EventHandler(this.FrmKCKSPD_Load);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_clean_bz)).EndInit();
            this.header.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_ck.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
