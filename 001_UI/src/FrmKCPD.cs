/*
 * Builds a stock-count entry screen. Lines come from a keyword or barcode search, a product
 * picker, or a file import, and are sent together with a chosen count plan as one count document.
 * Every add path maps products to Tb_Shopsp_Kc and runs CheckKc, which rejects unusable products
 * and fills in book stock, then hands the lines to ViewLine; ViewLine merges them into _list and
 * calls BuildBody to renumber, round and rebind the grid and refresh the footer totals. _list, the
 * last added line in _line, and the plan and warehouse objects kept in lbl_select_gys.Tag and
 * lbl_ck.Tag are the state that btn_submit_Click validates and posts through KcBLL.PdEntry. Local
 * settings decide the print-after-submit box, scan mode and whether the warehouse field is shown,
 * and ShowScale wires a linked scale at the end of loading.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;
using Utility.Controls;

namespace UI
{
    public partial class FrmKCPD : FormBase
    {
        public FrmKCPD()
        {
            InitializeComponent();
        }

        #region 变量

        Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
        List<Tb_Spfl> spflList;
        /// <summary>
        /// Working list of count lines shown in the grid: each add path merges into it, BuildBody
        /// numbers and rounds it, totalFoot sums it and btn_submit_Click turns it into the
        /// submitted lines.
        /// </summary>
        List<Tb_Shopsp_Kc> _list = new List<Tb_Shopsp_Kc>();//商品清单集
        /// <summary>
        /// Last line handled by ViewLine. BuildBody uses its xh to choose which row receives the
        /// current cell, so it has to be updated before BuildBody runs after an add.
        /// </summary>
        Tb_Shopsp_Kc _line = new Tb_Shopsp_Kc();
        List<Tb_Shopsp_Query> _listCheckSp = new List<Tb_Shopsp_Query>();//已扫描商品条码集
        /// <summary>
        /// Reset to null together with _body whenever the list is cleared; btn_input_Click clears
        /// the current list before importing when this is set.
        /// </summary>
        jhddNoFinish_head _head;
        List<jhddNoFinish_body> _body;
        List<LsTableLine> headList;

        string _id_spfl = string.Empty;//商品分类ID
        ParameterModel local = new ParameterModel();
        Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();

        public FrmScale _frmScale;
        public String _dzc_is_link;//电子秤启动情况
        private decimal result_last_weight = 0;//静止后的第一次重量

        KcBLL _kcBll = new KcBLL();
        /// <summary>
        /// Upper limit for both counted quantity and unit price at submit; FrmKCPD_Load replaces it
        /// with the sz_max parameter when that value parses as a decimal.
        /// </summary>
        decimal _sz_max = 1000000;
        /// <summary>
        /// Print style code sent to PrintTemplateGetList and handed to the order query page.
        /// </summary>
        string _print_style = 38.ToString();
        /// <summary>
        /// Document type code used by the import form, the order query page and the print template
        /// picker.
        /// </summary>
        readonly string _bm_djlx = "KC110";
        readonly string _bm_djlx_body = "KC110";

        public String _dzc_realtime_show_zl;//实时显示重量
        private String _dzc_show_type;//电子秤显示方式
        /// <summary>
        /// When 1, SearchValue refuses a weight that the scale form has not flagged as stable;
        /// stays 0 when the setting is missing or not an integer.
        /// </summary>
        private int _dzc_is_read_wdzl;//读取稳定重量

        /// <summary>
        /// Copy of the flag_ckmanage parameter; only "1" keeps the warehouse field visible and lets
        /// a chosen plan fill it in.
        /// </summary>
        private string _flag_ckmanage = "0";
        #endregion

        #region 按键按下事件
        /// <summary>
        /// Makes searchTips1 act as a placeholder: it is visible only while the search box is
        /// empty.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                searchTips1.Visible = txtSearch.Text.Length < 1;
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                txtSearch.Focus();
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                // Clearing the text raises Text_TextChanged, which shows the placeholder again.
                txtSearch.Text = string.Empty;
            }
        }
        #endregion

        #region 加载

        /// <summary>
        /// Reads settings first, then builds the grid columns and the footer, and ends by focusing
        /// the search box and wiring the scale.
        /// </summary>
        private void FrmKCPD_Load(object sender, EventArgs e)
        {
            
            var tsLocalBLL = ts_LocalBLL.Get();
            string kcjine = LogonModel.shop?.mc;
            if (kcjine == null)
                kcjine = new Tb_ShopBLL().GetItem()?.mc;
            string user = LogonModel.user?.name;

            // Any value other than "1", including null, hides the warehouse field, so lbl_ck.Tag
            // stays null and submit sends an empty id_ck.
            _flag_ckmanage = new Ts_ParmBLL().Get("flag_ckmanage");
            if (_flag_ckmanage != "1")
            {
                panel_ck.Visible = false;
            }

            try
            {
                // A saved preference wins: "1" checks the box and any other non-empty value
                // unchecks it. With no saved value, isOpenPrint asks the server whether print
                // templates exist.
                var localSubmitPrint = tsLocalBLL.FirstOrDefault(t => t.bm == "kcsh_scan_print_lable")?.value;
                if (!string.IsNullOrEmpty(localSubmitPrint))
                {
                    // Changing Checked raises cb_submit_print_CheckedChanged only when the value
                    // actually changes; the designer starts the box checked, so setting it to true
                    // here triggers no server check.
                    cb_submit_print.Checked = localSubmitPrint == "1" ? true : false;
                }
                else
                {
                    isOpenPrint();
                }

                //扫码模式是否启动
                string scanmodel = ts_LocalBLL.GettUIIni("scan_model");
                // The UI ini value, which cb_scan_model_CheckedChanged writes, takes precedence
                // over the local settings table.
                if(string.IsNullOrEmpty(scanmodel))
                    scanmodel = tsLocalBLL.FirstOrDefault(t => t.bm == "scan_model")?.value;
                if (!string.IsNullOrEmpty(scanmodel))
                {
                    // A real change of Checked raises cb_scan_model_CheckedChanged, which swaps
                    // the image and writes the value back to the UI ini.
                    cb_scan_model.Checked = (scanmodel == "1" ? true : false);
                }
            }
            catch (Exception)
            {
            }



            spflList = new Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            // A synthetic "全部" category with id "0" and sort_id 0 is put at the head of the sorted
            // category list.
            spflList.Insert(0, new Tb_Spfl() { mc = "全部", sort_id = 0, id = "0", id_father = "0" });
            List<Tb_Spfl> flList = spflList.Where(a => a.id_father == "0").ToList();



            // Column order matters. val names the bound Tb_Shopsp_Kc property, and index 3 (sl,
            // the only editable column) is the cell that ProcessCmdKey, BuildBody, the end-edit
            // handler and the header painter address by number. The width_rate shares add up to
            // 73.
            headList = new List<LsTableLine>
            {new LsTableLine(){ xh="1",isshow=true,isedit=false,key="序",val = "xh",width_rate = 4,align=1 },
                new LsTableLine(){ xh="2",isshow=true,isedit=false,key="品名/条码",val = "mc_desc",width_rate = 26,align=0 },
                new LsTableLine(){ xh="3",isshow=true,isedit=false,key="单位",val = "dw",width_rate = 10,align=1 },
                new LsTableLine(){ xh="4",isshow=true,isedit=true,key="数量",val = "sl",width_rate = 10,align=2 },
                new LsTableLine(){ xh="5",isshow=true,isedit=false,key="库存数量",val = "sl_kc",width_rate = 10,align=2 },
                new LsTableLine(){ xh="6",isshow=true,isedit=false,key="售价",val = "dj_ls",width_rate = 10,align=2 },
                new LsTableLine(){ xh="7",isshow=true,isedit=false,key="",val = "delete_row",width_rate = 3,align=1 }
            };
            ucDataGridView1.InitData(headList, true);
            // The grid raises cell click, end edit and painting through these events; the handlers
            // work on _list and on the column positions fixed above.
            ucDataGridView1.TransfEvent_CellClick += UcDataGridView1_TransfEvent_CellClick;
            ucDataGridView1.TransfEvent_CellEndEdit += UcDataGridView1_TransfEvent_CellEndEdit;
            ucDataGridView1.TransfEvent_CellPainting += UcDataGridView1_TransfEvent_CellPainting;
            // Creates footer labels named "foot_" plus each column's val; totalFoot later finds
            // them by those names.
            BindHead(headList);

            // Keeps the default limit of 1000000 when the parameter is missing or not numeric.
            if (decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal szMax))
            {
                _sz_max = szMax;
            }

 

            txtSearch.Focus();
            // Scale wiring is done last; SearchValue depends on _frmScale and the dzc settings it
            // reads.
            ShowScale();

        }

        private void InitData(){

        }

        /// <summary>
        /// 显示重量信息
        /// </summary>
        public void ShowScale()
        {
            var scaleSet = new IniUtil(PublicUtil.AiSettingIni);
            // enable_identify "1" in the AI settings ini counts as a linked scale even when
            // dzc_is_link is not "1".
            _enable_identify = scaleSet.GetValue("parameter", "enable_identify");
            if (_enable_identify == "1")
            {
                _dzc_is_link = "1";
            }
            else
            {
                var tsLocalBLL = new Ts_LocalBLL();
                _dzc_is_link = tsLocalBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }
            if (_dzc_is_link == "1" || _enable_identify == "1")
            {
                // Uses the shared scale form from the nav field; SearchValue reads its weight
                // labels or shows it as a dialog.
                _frmScale = nav.FrmScale;

                // On each weight change, a value that parses to zero or less resets
                // result_last_weight to 0; a text that fails to parse does the same, because
                // TryParse leaves 0.
                _frmScale.lblWeight.TextChanged += new EventHandler((_o, _e) => {

                    decimal currentWeight;
                        decimal.TryParse(_frmScale.lblWeight.Text, out currentWeight);
                       

                    if (currentWeight <= 0)
                    {
                        result_last_weight = 0;

                    }

                    return;
                });

                // Missing or non-numeric dzc_is_read_wdzl leaves 0, meaning stability is not
                // required.
                int.TryParse(new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value,out _dzc_is_read_wdzl);
                _dzc_realtime_show_zl = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;
                _dzc_show_type = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;

            }
        }

        #endregion

        #region 菜单
        int _pagesize = 8;
        private int _pageindex = 0;

        /// <summary>
        /// Moves back one page of _pagesize lines; on the first page it returns without change.
        /// Lines are renumbered from 1 before BuildBody rebinds.
        /// </summary>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            int xhIndex = 1;
            if (_pageindex < 1) return;
            _pageindex--;
            foreach (Tb_Shopsp_Kc line in _list)
            {
                line.xh = xhIndex++;
            }
            BuildBody(_list);
        }

        private void bodyNext_Click(object sender, EventArgs e)
        {

            int xhIndex = 1;
            // Ceiling division: 17 lines give (17 + 7) / 8 = 3 pages, so the last page index is 2
            // and the handler stops there.
            int pageCount = (_list.Count + _pagesize - 1) / _pagesize;
            if (_pageindex == pageCount - 1) return;
            _pageindex++;
            foreach (Tb_Shopsp_Kc line in _list)
            {
                line.xh = xhIndex++;
            }
            BuildBody(_list);
        }

        #endregion

        private void label4_Click(object sender, EventArgs e)
        {
            // The search icon does the same as pressing Enter: look up the trimmed text, then
            // clear the box for the next entry.
            SearchValue(null, txtSearch.Text.Trim());
            txtSearch.Text = "";
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            // Goes back to the stock page through the main form's Redirect.
            MainController nav = new MainController();
            nav.FrmMain.Redirect(nav.FrmKC);
        }

        private void lbl_selectsp_Click(object sender, EventArgs e)
        {
            // Opens the product picker; on OK the chosen products are in _listsptj2.
            using (FrmShopspList form = new FrmShopspList(null, false, true, false, true, false))
            {
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK)
                {
                    if (form._listsptj2.Count > 0)
                    {

                        // Products are mapped and the warehouse id is read before the work starts,
                        // so the work delegate uses the values from the moment of the click.
                        var temp = form._listsptj2.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                        string id_ck = lbl_ck.Tag?.ToString();
                        this.DoWorkAsync(br => {

                            // CheckKc writes sl_kc into the mapped lines themselves, so the
                            // completion step can pass temp straight to ViewLine.
                            br = CheckKc(temp,id_ck);
                        return br;
                    }, br =>
                    {
                        if (!br.Success)
                        {
                            using (var msg = new Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true, false, null, null, 5, true))
                            {
                                msg.ShowDialog(this);
                            }
                        }
                        else
                        {
                            var barcodeErrorList = new List<Tb_Shopsp_Query>();
                                // ViewLine adds new products and raises the quantity of ones
                                // already listed.
                                ViewLine(temp);
                            }
                        }, loading: true);
                                
                    }
                }
            }
        }

        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box looks up the trimmed text and clears the box.
            if (e.KeyChar == '\r')
            {
                SearchValue(null, txtSearch.Text.Trim());
                txtSearch.Text = "";
            }
        }

        /// <summary>
        /// 获取搜索商品
        /// </summary>
        /// <param name="str">搜索内容</param>
        private void SearchValue(Tb_Shopsp model, string str)
        {
            // With a null model, an empty string returns at once. Otherwise SearchGoodsBLL looks
            // the string up and the type of br.Data picks the branch: a product list goes through
            // choice and optional weighing, while a single Tb_Shopsp_Query is added directly.
            if (model == null)
            {
                if (string.IsNullOrEmpty(str))
                {
                    return;
                }
                BaseResult br = new SearchGoodsBLL().Search(str , false, true, false,false);
                if (br.Success)
                {
                    if (br.Data is List<Tb_Shopsp> List_shopsp)
                    {
                        // Entries whose id_sp is "0" are dropped before the matches are counted.
                        List_shopsp = List_shopsp.Where(a => a.id_sp != "0").ToList();
                        if (List_shopsp.Count == 0)
                        {
                            using (var msg = new Messages("没找到相关商品", false))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                        else if (List_shopsp.Count == 1 && List_shopsp[0].id_sp != "0")
                        {
                            // Exactly one match is used without asking.
                            model = List_shopsp.FirstOrDefault();
                        }
                        else
                        {
                            // With several matches the picker sets model through TransfEvent;
                            // closing it without a choice leaves model null, and nothing is added.
                            using (FrmSearchFood form = new FrmSearchFood(List_shopsp))
                            {
                                form.TransfEvent += (Tb_Shopsp r) =>
                                {
                                    model = r;
                                };
                                form.ShowDialog(this);
                                form.Dispose();
                            }
                        }

                        if (model != null)
                        {
                            //商品转换
                            Tb_Shopsp_Kc _line = model.Mapper<Tb_Shopsp_Kc, Tb_Shopsp>();
                            List<Tb_Shopsp_Kc> temp = new List<Tb_Shopsp_Kc>() { _line };
                            string id_ck = lbl_ck.Tag?.ToString();
                            // Runs the product checks and stock lookup synchronously; on failure
                            // the first message is shown and the line is not added.
                            br =  CheckKc(temp,id_ck);
                            if (!br.Success)
                            {
                                using (var msg = new Messages(br.Message.FirstOrDefault(), false))
                                {
                                    msg.ShowDialog(this);
                                }
                                return;
                            }

                            
                            decimal num = 0;
                            // Weighing applies only when a scale is linked and the product's
                            // flag_czfs is 1; other products keep their mapped quantity, which
                            // ViewLine raises to 1 when it is 0.
                            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
                            {
                                _frmScale.lblPrice.Text = _line.dj.Digit(_dj_digit) + "";
                                // Show type "1" opens the scale form as a modal weighing dialog.
                                // The weight must be above zero and, when _dzc_is_read_wdzl is 1,
                                // txtWeight.Tag must parse as true.
                                if (_dzc_show_type == "1")
                                {
                                    //手动称重休息商品名称
                                    _frmScale.txtName.Text = _line.mc;
                                    if(_frmScale.ShowDialog(this) != DialogResult.OK) return;

                                    Decimal.TryParse(_frmScale.txtWeight.Text, out num);
                                    bool is_wdzl;
                                    bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out is_wdzl);
                                    if (num <= 0)
                                    {
                                        using (var _m = new Messages("重量不能为零", false))
                                            _m.ShowDialog();
                                        return;
                                    }
                                    else if (_dzc_is_read_wdzl == 1 && !is_wdzl)
                                    {
                                        using (var _m = new Messages("重量不稳定", false))
                                            _m.ShowDialog();
                                        return;
                                    }
                                    
                                }
                                else
                                {
                                    // Other show types take the live weight and its stability flag
                                    // from lblWeight and its Tag.
                                    Decimal.TryParse(_frmScale.lblWeight.Text, out num);
                                    bool is_wdzl;
                                    bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out is_wdzl);
                                    if (num <= 0)
                                    {
                                        _line.sl = 1;
                                    }
                                    else if (_dzc_is_read_wdzl == 1 && !is_wdzl)
                                    {
                                        using (var _m = new Messages("重量不稳定", false))
                                            _m.ShowDialog();
                                        return;
                                    }
                                 }

                                // A weight of zero or less stops here with a prompt to place the
                                // item, so the product is not added.
                                if(num <=0)
                                {
                                    using (var _m = new Messages("请放商品后再操作", false))
                                        _m.ShowDialog();
                                    return;
                                }

                                // The weight becomes the counted quantity; a reading of 1.25 adds
                                // a line with sl 1.25.
                                _line.sl = num;
                            }
                            this.ViewLine(temp);
                        }
                    }
                    else
                    {
                        // A single Tb_Shopsp_Query result keeps its own quantity, rounded with
                        // _sl_digit before mapping, and goes through the same CheckKc step.
                        if(br.Data is Tb_Shopsp_Query modelQurey)
                        {
                            modelQurey.sl = modelQurey.sl.Digit(_sl_digit);
                            string id_ck = lbl_ck.Tag?.ToString();
                            var _line = modelQurey.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                            List<Tb_Shopsp_Kc> temp = new List<Tb_Shopsp_Kc>() { _line };
                            br = CheckKc(temp,id_ck);
                            if (!br.Success)
                            {
                                using (var msg = new Messages(br.Message.FirstOrDefault(), false))
                                {
                                    msg.ShowDialog(this);
                                }
                                return;
                            }
                            ViewLine(temp);
                            }
                         else
                        {
                            using (var msg = new Messages("没找到相关商品", false))
                            {
                                msg.ShowDialog(this);
                            }
                        }
                        

                    }

                    

                }
                else
                {
                    using (var msg = new Messages("没找到相关商品", false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Enter with an empty search box and at least one grid row moves through the quantity
        /// column: from column 3 it goes to the next row's column 3, and from the last row back to
        /// the search box. Any other Enter looks up the box text and clears it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {

                if (txtSearch.Text == "" && ucDataGridView1.flpLines.RowCount > 0)
                {
                    int rowindex = ucDataGridView1.flpLines.SelectedCells[0].RowIndex;
                    int columnindex = ucDataGridView1.flpLines.SelectedCells[0].ColumnIndex;
                    int rowcount = ucDataGridView1.flpLines.RowCount;

                    if (columnindex == 3)
                    {
                        if (rowindex >= rowcount - 1)
                        {
                            txtSearch.Focus();
                        }
                        else
                        {
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[rowindex + 1].Cells[3];
                        }
                    }
                    // The key still goes on to the base handler after the focus move.
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else
                {
                    SearchValue(null, txtSearch.Text.Trim());
                    txtSearch.Text = "";
                }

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
                // Placeholder for the remark box: the hint shows only while the remark is empty.
                lbl_bz.Visible = txt_bz.Text.Length < 1;
            }
        }

        private void btn_clean_sp_Click(object sender, EventArgs e)
        {
              // Asks first; clearing drops the list and the plan detail but keeps the chosen plan,
              // warehouse and remark.
              using (var msg = new Messages("确定要清空列表数据吗？", false, false, "确定", "取消", 5, true))
            {
                if (msg.ShowDialog(this) == DialogResult.OK)
                {
                    _head = null;
                    _body = null;
                    // Brings back the product picker button and the search box.
                    btn_selectsp.Visible = searchBox.Visible = true;
                    _list.Clear();
                    // BindData on an empty list makes BuildBody bind nothing, focus the search box
                    // and reset the footer totals.
                    BindData();
                }
            }
        }

        #region 提交数据到服务器
        /// <summary>
        /// Submit refuses while this is false.
        /// </summary>
        bool check_input = true;
        public string _enable_identify = "0";
        /// <summary>
        /// Field initializers run before the constructor body, so ShowScale can take the scale form
        /// from this instance.
        /// </summary>
        MainController nav = new MainController();
        private void btn_submit_Click(object sender, EventArgs e)
        {
            try
            {
            txtSearch.Focus();
            // EndEdit commits a quantity still being typed, so _list holds it before validation.
            ucDataGridView1.flpLines.EndEdit();


                if (!check_input)
                {
                    using (var msg = new Messages("输入有误", true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }

                }
            string str = "";
            // The plan object must be in the label's Tag; the label text alone does not count as a
            // selection.
            if (lbl_select_gys.Tag == null || !(lbl_select_gys.Tag is QueryPdBatchResult))
            {
                str = "请选择盘点计划单";
            }
            else if (_list == null || _list.Count <= 0)
            {
                str = "请选择商品";
            }
            if (!string.IsNullOrEmpty(str))
            {
                    using (var msg = new Messages(str, true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
            }
                // No count is posted while server migration is in progress.
                if (new ServerMigrationBLL().isserver_migration())
                {
                    using (var msg = new Messages("正在迁移数据,不允许进行操作", false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                //判断是否要提交
                using (var msg = new Messages("确定要把数据提交到服务器？", false, false, "确定", "取消", 5, true))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                List<kspd_sp> list = new List<kspd_sp>();
                int sort_id = 1;
                foreach (var item in _list)
                {
                    // Checks run item by item, and the first failing line stops the whole submit
                    // before anything is sent.
                    if (item.sl > _sz_max)
                    {
                        using (var msg = new Messages(item.mc + "数量输入有误", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    else if (item.sl < 0)
                    {
                        using (var msg = new Messages(item.mc + "数量不能小于0", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    else if (item.dj > _sz_max)
                    {
                        using (var msg = new Messages(item.mc + "单价输入有误", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    else if (item.dj < 0)
                    {
                        using (var msg = new Messages(item.mc + "数量不能小于0", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    // A zhl of 0 is treated as 1, so sl_total then equals sl.
                    if (item.zhl == 0)
                    {
                        item.zhl = 1;
                    }
                    // sort_id follows list order from 1. sl_yk is the difference: counted 8
                    // against stock 10 gives -2. sl_total is sl times zhl: 3 packs of 12 give 36.
                    list.Add(new kspd_sp()
                    {
                        sort_id = sort_id++,
                        id_shopsp = item.id,
                        id_kcsp = item.id_kcsp,
                        id_sp = item.id_sp,
                        zhl = item.zhl,
                        sl = item.sl,
                        sl_kc = item.sl_kc,
                        sl_yk = item.sl - item.sl_kc,
                        barcode = item.barcode,
                        dw = item.dw,
                        dj_ls = item.dj_ls,
                        sl_total = item.sl * item.zhl,
                    });
                }
                var data = lbl_select_gys.Tag as QueryPdBatchResult;
                // The plan supplies the origin type, number and id, pdcs is "1", the lines go as
                // JSON, and id_ck is empty when no warehouse was chosen.
                Hashtable ht = new Hashtable() { { "bm_djlx_origin", data.bm_djlx },
                {"dh_origin",data.dh },{"id_bill_origin",data.id }, { "pdcs", "1" },{ "shopspList", JsonConvert.SerializeObject(list, "")},
                        { "bz",txt_bz.Text},{"id_ck",lbl_ck.Tag!=null? lbl_ck.Tag.ToString():"" }};


                // PdEntry runs in the work delegate; the completion delegate reads its BaseResult.
                this.DoWorkAsync(br =>
                  {
                      br = _kcBll.PdEntry(ht);
                    return br;
                }, br =>
                {
                    // On failure the list, plan and remark are kept so the user can correct them
                    // and submit again.
                    if (!br.Success)
                    {
                        using (var msg = new Messages(br.Message.FirstOrDefault() ?? "提交失败", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else if (br.Success)
                    {
                        using (var msg = new Messages("提交成功", true, false, null, null, 5, true))
                            msg.ShowDialog(this);
                        // br.Data is parsed for the new document id before the template request
                        // starts; the template picker appears only when
                        // flag_enable_newversion_print is not "1".
                        if (cb_submit_print.Checked)
                        {
                            var submit_result = JsonConvert.DeserializeObject<cgsh_result>(br.Data.ToString());

                            this.DoWorkAsync(br1 =>
                            {
                                br1 = _kcBll.PrintTemplateGetList(_print_style);
                                return br1;
                            }, br1 =>
                            {           
                                if (br1.Success)
                                {
                                    List<yunPrintTemplate> tempList = JsonConvert.DeserializeObject<List<yunPrintTemplate>>(br1.Data.ToString());
                                    if (new Ts_ParmBLL().Get("flag_enable_newversion_print") != "1")
                                    {
                                        using (FrmPrintTemplateSelect frmContract = new FrmPrintTemplateSelect(tempList, submit_result.id, _bm_djlx))
                                        {
                                            frmContract.ShowDialog(this);
                                        }
                                    }
                                }
                                else
                                {
                                    using (var msg = new Messages("暂未启用云打印功能\n\r请前往[后台-应用中心-云打印]进行打印机配置", true, false, null, null, 5, true))
                                    {
                                        msg.ShowDialog(this);
                                    }
                                }
                            }, loading: true
            );

                            // The form resets right after the template request starts, without
                            // waiting for it; the picker needs only submit_result, which is
                            // already read.
                            _list.Clear();
                            BindData();
                            lbl_select_gys.Text = "请选择盘点计划单";
                            lbl_select_gys.Tag = null;
                            txt_bz.Text = "";
                                btn_selectsp.Visible = searchBox.Visible = true;
                            _head = null;
                            _body = null;
                        }
                        else
                        {
                            // Same reset as above when printing is off.
                            _list.Clear();
                            BindData();
                            lbl_select_gys.Text = "请选择盘点计划单";
                            lbl_select_gys.Tag = null;
                            txt_bz.Text = "";
                                btn_selectsp.Visible = searchBox.Visible = true;
                            _head = null;
                            _body = null;
                        }
                    }
                }, loading: true
                );
            }
            catch (Exception ex)
            {
                // Any exception during submit is logged and nothing else is shown.
                Log.Info(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 键盘显示
        /// </summary>
        Utility.FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Starts true. The first click that finds a keyboard open closes it and opens a fresh one
        /// at this form's position; later clicks with one open just close it, so the icon works as
        /// a toggle.
        /// </summary>
        private bool first = true;
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is Utility.FrmKeyboardNew)
                {
                    form.Close();
                    if (!first)
                    {
                        return;
                    }
                    else
                    {
                        first = false;
                        break;
                    }
                }
            }
            frmKeyboard = new Utility.FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual,
            };
            // Centers the keyboard horizontally and puts its bottom edge at the form's bottom; a
            // form 1160 wide with an 800 wide keyboard gives x = 180 + Location.X.
            int x = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int y = Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays above this form, and focus returns here so key presses go to this
            // form's controls.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }


        /// <summary>
        /// 是否开启云打印
        /// </summary>
        private void isOpenPrint()
        {

            // Sets the print box from whether the template list request succeeds; used at load
            // only when no preference is saved.
            this.DoWorkAsync(br =>
            {
                br = _kcBll.PrintTemplateGetList(_print_style);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    // If the box is already checked no event fires; if it changes,
                    // cb_submit_print_CheckedChanged asks the server again.
                    cb_submit_print.Checked = true;
                }
                else
                {
                    cb_submit_print.Checked = false;
                }

            }, loading: true
);
        }

        /// <summary>
        /// 提交后打印选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_submit_print_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            // Checking is accepted only after the template list loads; unchecking just swaps the
            // image.
            if (checkbox.Checked)
            {
                this.DoWorkAsync(br =>
                {
                    br = _kcBll.PrintTemplateGetList(_print_style);
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        checkbox.Image = Properties.Resources.check_on;
                    }
                    else
                    {
                        // Unchecking here raises this handler again, which takes the else branch
                        // and sets the off image.
                        checkbox.Checked = false;
                        checkbox.Image = Properties.Resources.check_off;
                        var msge = "暂未启用云打印功能";
                        // The server's message replaces the default text when it has one.
                        if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                        {
                            msge = br.Message.FirstOrDefault();
                        }
                        using (var msg = new Messages(msge, true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }

                }, loading: true
);

            }
            else
            {
                checkbox.Image = Properties.Resources.check_off;
            }
        }

        private void btn_input_Click(object sender, EventArgs e)
        {
            using (FrmOrderImport form = new FrmOrderImport(_bm_djlx))
            {
                // The import form returns rows with barcode and sl; lookup and stock checks run in
                // the work delegate.
                form.TransfEvent += (list) =>
                {
                    string id_ck = lbl_ck.Tag?.ToString();
                    this.DoWorkAsync(br => {
                        
                        // Keeps the first row for each barcode: FindIndex returns the first
                        // position of that barcode, which equals i only there, so [A, B, A]
                        // becomes [A, B].
                        var sps=list.Where((x, i) => list.FindIndex(s => s.barcode == x.barcode) == i).ToList();
                        StringBuilder _barcodes = new StringBuilder();
                        foreach (var item in sps)
                        {
                            // Single quotes in a barcode are doubled; barcodes A and B'C build
                            // 'A','B''C','' and the closing '' also keeps the list valid when it
                            // is empty.
                            _barcodes.Append("'" + item.barcode?.Replace("'", "''") + "',");
                        }
                        _barcodes.Append("''");
                        Hashtable _ht = new Hashtable();

                        // The condition text is sent under the key "___" to tb_ShopspBLL.Search.
                        _ht.Add("___", SCBuild.Text(string.Format("a.barcode in ({0})", _barcodes), null));
                        var sp_list = tb_ShopspBLL.Search(_ht);

                        List<Tb_Shopsp_Kc> temp = new List<Tb_Shopsp_Kc>();
                        // Loops over the full import, so barcodes with no product are skipped and
                        // repeated barcodes make more than one line; ViewLine adds up quantities
                        // of lines that share an id.
                        foreach (var item in list)
                        {
                            var spmodel = sp_list.Where(a => a.barcode == item.barcode).FirstOrDefault();
                            if (spmodel != null)
                            {
                                spmodel.sl = item.sl;
                                var _line = spmodel.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                                temp.Add(_line);
                            }
                        }

                        br = CheckKc(temp, id_ck);
                        if (!br.Success)
                        {
                            return br;
                        }
                        // On success Data is replaced with the lines, since CheckKc leaves the raw
                        // stock query result there.
                        br.Data = temp;
                        return br;

                    }, br => {
                        List<Tb_Shopsp_Kc> list_sp = (List<Tb_Shopsp_Kc>)br.Data;
                        if (!br.Success)
                        {
                            using (var msg = new Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true, false, null, null, 5, true))
                            {
                                msg.ShowDialog(this);
                            }
                        }
                        else
                        {
                                // When plan detail is loaded, the current list is cleared first so
                                // the imported lines replace it.
                                if (_head != null)
                                {
                                    _list.Clear();
                                    BindData();
                                    _head = null;
                                    _body = null;
                                }
                                ViewLine(list_sp);
                        }
                        
                    },loading: true);
               };
                form.ShowDialog(this);
            }
        }

        private void btn_quert_dj_Click(object sender, EventArgs e)
        {
            MainController nav = new MainController();
            // Opens the order list for this document type; this form is passed along with the
            // codes and print style.
            FrmOrderQuery form = new FrmOrderQuery("商品盘点单", _bm_djlx,_bm_djlx_body, _print_style, this);
            nav.FrmMain.Redirect(form);
        }

        /// <summary>
        /// Returns a failed result with no message for a null or empty list; the async callers then
        /// show "检查商品失败". Otherwise it rejects the first unusable product, queries book stock for
        /// all lines and copies it into sl_kc on the passed objects.
        /// </summary>
        private BaseResult CheckKc(List<Tb_Shopsp_Kc> sps,string id_ck)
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
                // The query key starts with the first line's id_shop, so all lines are treated as
                // belonging to that shop.
                string id_kcsps = sps[0].id_shop + "|";
                foreach (var item in sps)
                {
                    // flag_type 2 (service item), flag_delete 1, and flag_state 2 or 9 each stop
                    // the check with a message naming the product.
                    if (item.flag_type == 2)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + item.bm + "-" + item.mc + "是服务商品,不能开单!");
                        return br;
                    }

                    if (item.flag_delete == 1)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + item.bm + "-" + item.mc + "状态为删除,不能开单!");
                        return br;
                    }
                    if (item.flag_state == 2 || item.flag_state == 9)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + item.bm + "-" + item.mc + "状态为停用,不能开单!");
                        return br;
                    }
                    id_kcsps += item.id_kcsp + ",";
                }
                // Drops the trailing comma from the id list.
                id_kcsps = id_kcsps.Substring(0, id_kcsps.Length - 1);
                string jsondata = JsonConvert.SerializeObject(new
                { p_query_spkc = id_kcsps + "|||" + id_ck }, "");
                br = _kcBll.ProcedureQuery(jsondata);
                if (br.Success)
                {
                    // "[]" means no stock rows, and the lines keep their current sl_kc.
                    if (br.Data.ToString() != "[]")
                    {
                        List<sp_kc_result> list_result = JsonConvert.DeserializeObject<List<sp_kc_result>>(br.Data.ToString());
                        foreach (var item in list_result)
                        {
                            // Each result row is matched by its id_shopsp to a line's id_kcsp, and
                            // its sl_qm becomes that line's book stock.
                            Tb_Shopsp_Kc or = sps.FirstOrDefault(a => a.id_kcsp == item.id_shopsp);
                            or.sl_kc = item.sl_qm;
                        }
                    }
                }
                // The ProcedureQuery result is returned, so on success Data holds the stock JSON,
                // not the lines.
                return br;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the current result is returned.
                Log.Info(ex.Message);
                return br;
            }
        }
        #region 绑定表头--加载表头
        /// <summary>
        /// 绑定表头--加载表头
        /// </summary>
        /// <param name="headList">当前存在的表头列数据</param>
        private void BindHead(List<LsTableLine> headList)
        {
            // Lays one footer label per column into a flow panel, with widths proportional to
            // width_rate.
            int rowheight = ucDataGridView1.panel_foot.Height;

            int _height = rowheight - 1;//单行高度
            int _width = ucDataGridView1.panel_foot.Width - 20;//总宽度
            int _totalWidth = headList.Sum(a => a.width_rate);//所有表头宽度的总份数
            FlowLayoutPanel flp = new FlowLayoutPanel
            {
                Name = "head",
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(_width, rowheight),
            };

            int xIndex = 0;//在本表头的位置
            Label lbl;//标题样式
            foreach (LsTableLine item in headList)
            {
                lbl = new Label
                {
                    Margin = new Padding(0, 1, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51,51,51),
                    Size = new Size(_width / _totalWidth * item.width_rate, _height - 4),
                    Name = "foot_" + item.val,
                    TextAlign = item.align == 0 ? ContentAlignment.MiddleLeft : item.align == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight
                };

                if (lbl.Name == "foot_mc_desc")
                {
                    // The name column's footer cell carries the localized "合计" label.
                    lbl.Text = LangUtil.GetLanguageText("合计");
                }
                if (lbl.Name == "foot_sl" || lbl.Name == "foot_sl_kc")
                {
                    lbl.TextAlign = ContentAlignment.MiddleRight;
                }

                xIndex += lbl.Width;
                flp.Controls.Add(lbl);
            }

            ucDataGridView1.panel_foot.Controls.Add(flp);
        }
        #endregion

        /// <summary>
        /// 生成表体--填充表体数据
        /// </summary>
        /// <param name="lines"></param>

        public void BuildBody(List<Tb_Shopsp_Kc> lines)
        {
            // Sorts by xh, renumbers from 1, rounds the figures, rebinds the grid, places the
            // current cell and refreshes the totals.
            int xH = 1;
            foreach (var item in lines.OrderBy(t => t.xh))
            {
                item.xh = xH++;
                item.sl = item.sl.Digit(_sl_digit);
                item.sl_kc = item.sl_kc.Digit(_sl_digit);
                // sl_cy holds counted minus book stock: 8 - 10 gives -2.
                item.sl_cy = (item.sl - item.sl_kc).Digit(_sl_digit);
                item.dj_ls = item.dj_ls.Digit(_je_digit);
                // The name cell shows the product name with the barcode on a second line.
                item.mc_desc = item.mc + Environment.NewLine + item.barcode;
            }

            // DataSource is reset to null before rebinding so the grid rebuilds its rows from the
            // same list instance.
            ucDataGridView1.flpLines.DataSource = null;
            if (lines != null && lines.Count > 0)
            {
                ucDataGridView1.flpLines.DataSource = lines;
                ucDataGridView1.flpLines.Focus();
                // Outside scan mode the quantity cell of _line's row is selected so the count can
                // be typed. In scan mode column 0 is selected and focus goes back to the search
                // box for the next scan.
                if (!cb_scan_model.Checked)
                {
                    // _line.xh - 1 is used as the row index; if it is past the last row, the last
                    // row is selected.
                    if (_line.xh - 1 < ucDataGridView1.flpLines.Rows.Count)
                    {
                        int nn = Convert.ToInt32(_line.xh - 1);
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[nn].Cells[3];
                    }
                    else
                    {
                        if (ucDataGridView1.flpLines.Rows.Count > 0)
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[3];
                    }
                }
                else
                {
                    if (_line.xh - 1 < ucDataGridView1.flpLines.Rows.Count)
                    {
                        int nn = Convert.ToInt32(_line.xh - 1);
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[nn].Cells[0];
                    }
                    else
                    {
                        if (ucDataGridView1.flpLines.Rows.Count > 0)
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[0];
                    }
                    txtSearch.Focus();
                }
            }
            else
            {
                txtSearch.Focus();
            }

            // Totals are recomputed on every rebuild, including an empty one.
            totalFoot();
        }

        /// <summary>
        /// 列表展示商品信息,若商品已经存在则累加
        /// </summary>
        /// <param name="list_sp"></param>
        
        private void ViewLine(List<Tb_Shopsp_Kc> list_sp)
        {
            // Each incoming line becomes _line, so after the loop _line is the last one and
            // BuildBody selects its row.
            foreach (var item in list_sp)
            {
                _line = item;
                _line.xh = 1;

                // A quantity of 0 becomes 1, so a scan counts one unit.
                _line.sl = _line.sl == 0 ? 1 : _line.sl;
                _line.dj_ls = item.dj_ls.Digit(_dj_digit);
                if (_list == null)
                {
                    _list = new List<Tb_Shopsp_Kc>();
                }
                // A product already listed, matched by id, gets its quantity raised: scanning it
                // twice with sl 1 gives one line with sl 2, and _line takes that line's xh.
                var old = _list.FirstOrDefault(t => t.id == _line.id);
                if (old != null)
                {
                    old.sl += _line.sl;
                    _line.xh = old.xh;
                }
                else
                {
                    if (_list != null && _list.Count > 0)
                    {
                        // A new line is numbered after the highest xh so it sorts to the end.
                        _line.xh = _list.Max(t => t.xh) + 1;
                    }
                    _list.Add(_line);
                }
            }
            // Jumps to the last page, where the newest line is.
            int pageCount = (_list.Count + _pagesize - 1) / _pagesize;
            _pageindex = pageCount - 1;
            int xhIndex = 1;

            // Renumbers 1 to n in list order before BuildBody sorts by xh.
            foreach (Tb_Shopsp_Kc line in _list)
            {
                line.xh = xhIndex++;
            }

            BuildBody(_list);
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            int xhIndex = 1;
            // Newest lines by rq_create come first; the renumbering makes BuildBody keep that
            // order.
            _list = _list.OrderByDescending(t => t.rq_create).ToList();
            foreach (Tb_Shopsp_Kc line in _list)
            {
                line.xh = xhIndex++;
            }
            BuildBody(_list);
        }

        #region 表格操作

        /// <summary>
        /// 统计合计栏信息
        /// </summary>
        private void totalFoot()
        {
            // Finds the footer labels that BindHead created by name; any label missing is skipped.
            var sl = ucDataGridView1.panel_foot.Controls.Find("foot_sl", true).FirstOrDefault();
            var sl_kc = ucDataGridView1.panel_foot.Controls.Find("foot_sl_kc", true).FirstOrDefault();

            if (sl != null)
            {
                // Sums the whole list, not only the visible page.
                sl.Text = _list.Sum(a => a.sl).Digit(_sl_digit).ToString();
            }

            if (sl_kc != null)
            {
                sl_kc.Text = _list.Sum(a => a.sl_kc).Digit(_sl_digit).ToString();
            }

        }

        /// <summary>
        /// 按钮动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcDataGridView1_TransfEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The line to remove is found by the xh shown in the clicked row; the handler
                // itself does not check which column was clicked.
                Tb_Shopsp_Kc linedelete = _list.FirstOrDefault(t => t.xh == Convert.ToInt32(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["xh"].Value));

                if (linedelete != null)
                {
                    _list.Remove(linedelete);
                    BindData();

                    if (linedelete != null)
                    {
                        // The removed line keeps its old xh because renumbering skips it, so the
                        // row that moved into its place is selected; removing row 3 of 5 selects
                        // index 2, formerly row 4, and removing the last selects the new last row.
                        if (linedelete.xh - 1 < ucDataGridView1.flpLines.Rows.Count)
                        {
                            int nn = Convert.ToInt32(linedelete.xh - 1);
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[nn].Cells[1];
                        }
                        else
                        {
                            if (ucDataGridView1.flpLines.Rows.Count > 0)
                                ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[1];
                        }
                    }
                    else
                    {
                        if (ucDataGridView1.flpLines.Rows.Count > 0)
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[1];
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);

            }
        }


        /// <summary>
        /// 绘制动态的行表头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcDataGridView1_TransfEvent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the header cell of the quantity column is drawn here, with a red asterisk
            // before the title to mark it as the required input.
            if(e.RowIndex==-1 && e.ColumnIndex == 3)
            {
                Brush systembrush = new SolidBrush(Color.Red);
                Brush mybrush = new SolidBrush(Color.FromArgb(51, 51, 51));
                var pen = new Pen(systembrush);
                // Fills the header background before drawing text, since default painting is
                // turned off below.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), e.CellBounds);
                var leftRec = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width,
                            e.CellBounds.Height);

                RectangleF rightRec = new RectangleF();
                Font font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                SizeF aSizeF = e.Graphics.MeasureString("*" + e.Value.ToString(), font);//获取总宽度

                SizeF rightSize = e.Graphics.MeasureString("*", font);
                SizeF otherRight = e.Graphics.MeasureString(e.Value.ToString(), font);
                RectangleF rightPointF = new RectangleF();
                rightPointF.Location = new PointF(leftRec.X + (leftRec.Width - aSizeF.Width) / 2,
                 leftRec.Y + (leftRec.Height - aSizeF.Height) / 2);

                // The asterisk and title are centered as one string: in a 100 wide cell with an
                // asterisk 8 wide and a title 40 wide, the asterisk starts at 26 and the title at
                // (100 - 40 + 8) / 2 = 34, right after it.
                rightRec.Location = new PointF(leftRec.X + (leftRec.Width - otherRight.Width + rightSize.Width) / 2,
                        leftRec.Y + (leftRec.Height - aSizeF.Height) / 2);

                e.Graphics.DrawString("*", font, systembrush, rightPointF);
                e.Graphics.DrawString(e.Value.ToString(), font, mybrush, rightRec);
                // Handled stops the grid from painting over the custom header.
                e.Handled = true;
            }
        }
        #endregion

        #region
        /// <summary>
        /// 编辑后的输入框数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcDataGridView1_TransfEvent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Only edits in the quantity column, index 3, are checked.
                    if (e.ColumnIndex == 3)
                    {
                        decimal slkc;
                        // The test parses the row's sl_kc cell; a null cell value throws, and the
                        // catch below logs it.
                        if(decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl_kc"].Value.ToString(),out slkc))
                        {
                            // A valid row sets the grid's check_input and refreshes the footer so
                            // the quantity total follows the edit.
                            ucDataGridView1.check_input = true;
                            totalFoot();
                        }
                        else
                        {
                            using (var msg = new Messages("输入有误", true, false, null, null, 5, true))
                            {
                                msg.ShowDialog(this);
                                return;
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
        #endregion

        #region 盘点计划单选择
        private void lbl_select_gys_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_select_gys))
            {
                // The current plan, if any, is passed to the dialog so it can start from that
                // selection.
                QueryPdBatchResult cache = null;
                if (this.lbl_select_gys.Tag != null)
                {
                    if (this.lbl_select_gys.Tag is QueryPdBatchResult batchResult)
                    {
                        cache = batchResult;
                    }
                }
                using (FrmSelectPDList frmSelectGys = new FrmSelectPDList(cache))
                {
                    if (frmSelectGys.ShowDialog(this) == DialogResult.OK)
                    {
                        // The plan number is shown and the plan object is kept in Tag, where
                        // submit reads the origin fields.
                        this.lbl_select_gys.Text = frmSelectGys._tb_Gys_Query.dh;
                        this.lbl_select_gys.Tag = frmSelectGys._tb_Gys_Query;
                        // The plan's warehouse fills the warehouse field only under warehouse
                        // management; otherwise lbl_ck keeps its previous text and Tag.
                        if (_flag_ckmanage == "1")
                        {
                            lbl_ck.Text = frmSelectGys._tb_Gys_Query.ck_name;
                            lbl_ck.Tag = frmSelectGys._tb_Gys_Query.id_ck;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 扫码模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_scan_model_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            if (checkbox.Checked)
            {
                checkbox.Image = Properties.Resources.check_on;
            }
            else
            {
                checkbox.Image = Properties.Resources.check_off;
            }
            Ts_Local lsModel = new Ts_Local();
            lsModel.bm = "scan_model";
            lsModel.value = checkbox.Checked ? "1" : "0";
            // Saves the choice to the UI ini, which FrmKCPD_Load reads before the local settings
            // table.
            ts_LocalBLL.SaveUIIni(lsModel);
        }

        /// <summary>
        /// Lets other code put the cursor back in the search box.
        /// </summary>
        public void setFocus()
        {
            txtSearch.Focus();
        }
    }
}
