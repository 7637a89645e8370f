/*
 * Runs a stock-document entry screen: product lines are collected into an in-memory list, edited
 * in a grid and submitted with a supplier and a remark. Lines arrive from barcode or name search,
 * a product picker, an imported file or a chosen purchase order. Each input path calls CheckKc,
 * then ViewLine, which merges lines by product id into _list. BuildBody renumbers and computes the
 * lines and binds the grid, and totalFoot sums the footer from _list. _head and _body hold the
 * chosen order, and when they are set the submission carries origin fields and the search box and
 * picker stay hidden. Local settings are read at load from the UI ini first, then from the
 * Ts_Local list under the same key, and the checkboxes write them back when they change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;
using Utility.Controls;

namespace UI
{
    /// <summary>
    /// 采购退货
    /// </summary>
    public class FrmKCTH : FormBase
    {
        #region 声明
        Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
        /// <summary>
        /// btn_submit_Click and totalFoot read sl, dj_jh and je from these objects, not from grid
        /// cells, and BuildBody binds this same instance as the grid's DataSource.
        /// </summary>
        List<Tb_Shopsp_Query> _list = new List<Tb_Shopsp_Query>();   // 采购退货列表
        /// <summary>
        /// Holds the last line that ViewLine processed. BuildBody uses its xh to choose which grid
        /// row gets the current cell, and the delete handler compares the row count against it.
        /// </summary>
        Tb_Shopsp_Query _line = new Tb_Shopsp_Query();// 当前行
        List<Tb_Shopsp_Query> _listCheckSp = new List<Tb_Shopsp_Query>();
        string _id_spfl = string.Empty;
        ParameterModel local = new ParameterModel();
        private Ts_LabelFormat _labelformat = null;//标签打印模板
        /// <summary>
        /// Reads and writes the per-terminal settings used here: GettUIIni and SaveUIIni for ini
        /// values, Get for the Ts_Local list that Load falls back to, and Add when a supplier is
        /// picked.
        /// </summary>
        Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
        private List<Tb_Spfl> spflList;
        /// <summary>
        /// Loaded once at the end of Load; printlable takes the last promotion whose id_object
        /// equals a product's id_sp to fill the promotional price and period on a label.
        /// </summary>
        private List<Tb_Promote> _tb_Promotes;
        private KcBLL _kcBll = new KcBLL();
        /// <summary>
        /// Supplier list loaded at the end of Load; printlable looks a supplier up here by the
        /// product's id_gys to print its name.
        /// </summary>
        private List<Tb_Gys> _tb_gyss;
        /// <summary>
        /// _head and _body are the purchase order chosen through btn_select_jhd_Click. A non-null
        /// _head makes the submit add origin fields. Clearing the list, an import and a successful
        /// submit all reset both to null.
        /// </summary>
        private jhddNoFinish_head _head = null;
        private List<jhddNoFinish_body> _body = null;
        /// <summary>
        /// Replaced at load by the "sz_max" parameter when that value parses as a decimal. On
        /// submit, any quantity or unit price above this value stops the whole submission.
        /// </summary>
        private decimal _sz_max = 1000000;//数据范围
        /// <summary>
        /// Template type passed to PrintTemplateGetList wherever print availability is checked, and
        /// to FrmOrderQuery.
        /// </summary>
        private string _print_style = "2";//打印模板类型
        /// <summary>
        /// Sent as bm_djlx in the submitted Hashtable, and also passed to the import dialog, the
        /// template picker and the document query screen.
        /// </summary>
        private string _bm_djlx = "JH030";
        private string _bm_djlx_body = "JH030";
        /// <summary>
        /// First record for "authority_dj_jh", or null. When its flag_delete is "0", the price and
        /// amount columns and the amount footer are hidden, and Enter only moves down the quantity
        /// column.
        /// </summary>
        private Tb_Role_Dataauthority _role_Dataauthoritie;//数据权限
        #endregion

        public FrmKCTH()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs the setup in order: data permission, local settings, the column list, grid events,
        /// footer labels, the sz_max limit, then promotions and suppliers. headList must exist
        /// before BindHead, because BindHead sums its width rates.
        /// </summary>
        private void FrmKCTH_Load(object sender, EventArgs e)
        {
            _role_Dataauthoritie = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault();
            var tsLocalList = ts_LocalBLL.Get();
            string s_shopname = LogonModel.shop?.mc;
            if (s_shopname == null)
            {
                Tb_ShopBLL tb_ShopBLL = new Tb_ShopBLL();

                s_shopname = tb_ShopBLL.GetItem()?.mc;
            }
            string lbl_creater_text = LogonModel.user?.name;
            // Each setting is read from the UI ini first and from the Ts_Local list under the same
            // key only when the ini value is empty. An exception, such as decimal.Parse failing on
            // a non-numeric count, skips all settings after it.
            try
            {
                string gysid = ts_LocalBLL.GettUIIni("kcsh_gys");
                if (string.IsNullOrEmpty(gysid))
                {
                    gysid = tsLocalList.FirstOrDefault(t => t.bm == "kcsh_gys")?.value;
                }

                if (!string.IsNullOrEmpty(gysid))
                {
                    var gys = new Tb_GysBLL().Getitem(gysid);
                    if (gys != null)
                    {
                        // The supplier object goes into the label's Tag. The submit reads the
                        // supplier id from that Tag, not from the label text.
                        this.lbl_select_gys.Tag = gys;
                        this.lbl_select_gys.Text = gys.mc;

                    }
                }
                var ini_kcsh_scan_print_lable = ts_LocalBLL.GettUIIni("kcsh_scan_print_lable");
                if (string.IsNullOrEmpty(ini_kcsh_scan_print_lable))
                {
                    ini_kcsh_scan_print_lable = tsLocalList.FirstOrDefault(t => t.bm == "kcsh_scan_print_lable")?.value;
                }
                if (!string.IsNullOrEmpty(ini_kcsh_scan_print_lable))
                {
                    // Only "1" checks the box; any other non-empty value unchecks it. A change of
                    // state also runs ck_check_all_CheckedChanged, which writes the value back.
                    this.ck_scan_print_lable.Checked = (ini_kcsh_scan_print_lable == "1");
                }
                var value_kcsh_scan_print_lable_count = ts_LocalBLL.GettUIIni("kcsh_scan_print_lable_count");
                if (string.IsNullOrEmpty(value_kcsh_scan_print_lable_count))
                {
                    value_kcsh_scan_print_lable_count = tsLocalList.FirstOrDefault(t => t.bm == "kcsh_scan_print_lable_count")?.value;
                }
                if (!string.IsNullOrEmpty(value_kcsh_scan_print_lable_count))
                {
                    this.num_kcsh_scan_print_lable_count.Value = decimal.Parse(value_kcsh_scan_print_lable_count);
                }
                var ini_kcsh_submit_print = ts_LocalBLL.GettUIIni("kcsh_submit_print");
                if (string.IsNullOrEmpty(ini_kcsh_submit_print))
                {
                    ini_kcsh_submit_print = tsLocalList.FirstOrDefault(t => t.bm == "kcsh_submit_print")?.value;
                }
                if (!string.IsNullOrEmpty(ini_kcsh_submit_print))
                {
                    this.cb_submit_print.Checked = (ini_kcsh_submit_print == "1");
                }
                else
                {
                    // With no stored choice, print-after-submit is decided by whether print
                    // templates can be fetched for _print_style.
                    isOpenPrint();
                }

                var ini_scan_model = ts_LocalBLL.GettUIIni("scan_model");
                if (string.IsNullOrEmpty(ini_scan_model))
                {
                    ini_scan_model = tsLocalList.FirstOrDefault(t => t.bm == "scan_model")?.value;
                }
                if (!string.IsNullOrEmpty(ini_scan_model))
                {
                    // Scan mode decides where BuildBody leaves focus after a line is added: on the
                    // search box when checked, on the quantity cell when not.
                    this.cb_scan_model.Checked = (ini_scan_model == "1");
                }

            }
            catch (Exception)
            {
                //读取本地设置失败时忽略
            }


            spflList = new Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            // Puts a synthetic "全部" category with id "0" at the front, so the id_father == "0"
            // filter that follows keeps it along with the root categories.
            spflList.Insert(0, new Tb_Spfl()
            {
                mc = "全部",
                sort_id = 0,
                id = "0",
                id_father = "0"
            });
            List<Tb_Spfl> datasource = spflList.Where(a => a.id_father == "0").ToList();
            // By list position the editable columns sit at sl = 3, dj_jh = 4 and je = 5, which are
            // the indices ProcessCmdKey, CellPainting and CellEndEdit test. The width rates add up
            // to 91, and BindHead divides the footer width by that sum.
            headList = new List<LsTableLine>()
               {
                 new LsTableLine(){xh = "1",isshow = true,isedit = false,key = "序",val = "xh",width_rate = 4,align = 1},
                 new LsTableLine(){xh = "2",isshow = true,isedit = false,key = "品名/条码",val = "bz",width_rate = 28,align = 0},
                 new LsTableLine(){xh = "3",isshow = true,isedit = false,key = "单位",val = "dw",width_rate = 10,align = 1},
                 new LsTableLine(){xh = "4",isshow = true,isedit = true,key = "收货数量",val = "sl",width_rate = 12,align = 2},
                 new LsTableLine(){xh = "5",isshow = true,isedit = true,key = "单价",val = "dj_jh",width_rate = 12,align = 2},
                 new LsTableLine(){xh = "6",isshow = true,isedit = true,key = "金额",val = "je",width_rate = 12,align = 2},
                 new LsTableLine(){xh = "7",isshow = true,isedit = false,key = "售价",val = "dj_ls",width_rate = 12,align = 2},
                 new LsTableLine(){xh = "8",isshow = true,isedit = false,key = "",val = "delete_row",width_rate = 1,align = 1},
               };
            if (_role_Dataauthoritie != null)
            {
                if (_role_Dataauthoritie.flag_delete == "0")
                {
                    // Lookups use the exact key text, so renaming a column header here also
                    // requires changing these two lines.
                    headList.FirstOrDefault(a => a.key == "单价").isshow = false;
                    headList.FirstOrDefault(a => a.key == "金额").isshow = false;
                }
            }
            ucDataGridView1.InitData(headList, true);
            // CellClick removes a line, CellEndEdit keeps sl, dj_jh and je consistent, and
            // CellPainting draws the marked headers of the quantity and price columns.
            ucDataGridView1.TransfEvent_CellClick += new UcDataGridView.TransfDelegate_CellClick(UcDataGridView1_TransfEvent_CellClick);
            ucDataGridView1.TransfEvent_CellEndEdit += new UcDataGridView.TransfDelegate_CellEndEdit(UcDataGridView1_TransfEvent_CellEndEdit);
            ucDataGridView1.TransfEvent_CellPainting += new UcDataGridView.TransfDelegate_CellPainting(UcDataGridView1_TransfEvent_CellPainting);
            // Called after InitData so the footer labels are sized from the grid's panel_foot and
            // built from the same headList.
            BindHead();

            if (decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal result))
                _sz_max = result;
            _tb_Promotes = new Tb_PromoteBLL().Get();
            _tb_gyss = new Tb_GysBLL().GetList();
            this.txtSearch.Focus();
        }

        /// <summary>
        /// Checks the box when templates come back successfully and unchecks it otherwise. A change
        /// of state runs cb_submit_print_CheckedChanged, which queries the templates again and
        /// stores the choice.
        /// </summary>
        private void isOpenPrint()
        {
            this.DoWorkAsync((br) =>
            {
                br = _kcBll.PrintTemplateGetList(_print_style);
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    this.cb_submit_print.Checked = true;
                }
                else
                {
                    this.cb_submit_print.Checked = false;
                }

            });
        }

        /// <summary>
        /// 输入框内容变化事件
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtSearch))
            {
                // The placeholder label sits over the text box and is shown only while the box is
                // empty.
                if (this.txtSearch.Text.Length >= 1) { this.searchTips1.Visible = false; } else { this.searchTips1.Visible = true; }
            }

        }

        #region 标签按钮事件
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchTips1))
            {
                this.txtSearch.Focus();
            }

        }
        #endregion

        #region 输入框清除按钮事件
        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchClean1))
            {
                this.txtSearch.Text = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// 搜索按钮
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            // The box is cleared whatever the search finds, so the next scan starts empty.
            this.SearchValue(null, txtSearch.Text.Trim());
            this.txtSearch.Text = "";
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            var controller = new MainController();
            controller.FrmMain.Redirect(controller.FrmKC);
        }



        #region 选择商品
        /// <summary>
        /// Only an OK result with at least one picked product goes on. CheckKc checks the whole
        /// batch, and the first rejected product stops all of them from being added.
        /// </summary>
        private void lbl_selectsp_Click(object sender, EventArgs e)
        {
            using (FrmShopspList f = new FrmShopspList(null, false, true, false, true, false))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.OK)
                {

                    if (f._listsptj2.Count <= 0) return;
                    this.DoWorkAsync((br) =>
                    {
                        br = CheckKc(f._listsptj2);

                        return br;
                    }, (br) =>
                    {
                        if (!br.Success)
                        {
                            using (Utility.Messages msf = new Utility.Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true))
                            {
                                msf.ShowDialog();
                            }
                        }
                        else
                        {
                            List<Tb_Shopsp_Query> resultlist = new List<Tb_Shopsp_Query>();
                            ViewLine(f._listsptj2);
                        }
                    });
                }
            }
        }
        #endregion

        #region 打印预览
        /// <summary>
        /// Builds one preview entry per unit of quantity. With sl = 3 the do-while adds the line at
        /// xh 1, 2 and 3 and stops when 3 &lt; 3 fails. With sl = 2.5 it also adds 3, and with sl
        /// of 1 or less it adds 1, because the body runs before the test.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            this.txtSearch.Focus();
            if (_list == null || _list.Count <= 0)
            {
                using (Utility.Messages msf = new Utility.Messages("请选商品", false))
                {
                    msf.ShowDialog();
                    return;
                }
            }
            this.DoWorkAsync((br) =>
           {
               try
               {
                   List<Model.Tb_Shopsp_Query> _folist = new List<Model.Tb_Shopsp_Query>();
                   foreach (var line in _list)
                   {
                       int xh = 1;
                       // ViewLine merges lines by id, so this finds the very line being iterated,
                       // and the same object is added to _folist repeatedly.
                       var model = _list.FirstOrDefault(t => t.id == line.id);
                       do
                       {
                           _folist.Add(model);
                       }
                       while (xh++ < line.sl);
                   }
                   br.Data = _folist;
                   Log.Info("标签预览 " + br.Message.FirstOrDefault());
               }
               catch (Exception e1)
               {
                   Log.Error("FrmLablePrint.LablePrint" + e1.Message + e1.StackTrace);
               }

               return br;

           }, (br) =>
           {
               // Clone gives each entry its own object before sl is set to zero. Without it the
               // zeroing would reach the shared objects still held in _list and erase the entered
               // quantities.
               var tb_Shopsp_Querylist = Clone((List<Tb_Shopsp_Query>)br.Data);
               //将数量清零
               tb_Shopsp_Querylist.ForEach(item =>
               {
                   item.sl = 0;
               });
               FrmLabelPreview frm = new FrmLabelPreview(_labelformat, tb_Shopsp_Querylist, "标签打印", true);
               frm.ShowDialog(this);
           });

        }

        //按属性复制列表
        public static List<T> Clone<T>(List<T> list) where T : new()
        {
            List<T> copyList = new List<T>();
            foreach (var item in list)
            {
                T newItem = new T();
                PropertyInfo[] newItemProperties = newItem.GetType().GetProperties();
                PropertyInfo[] itemProperties = item.GetType().GetProperties();
                foreach (var itemProperty in itemProperties)
                {
                    foreach (var newItemProperty in newItemProperties)
                    {
                        if (newItemProperty.Name == itemProperty.Name)
                        {
                            newItemProperty.SetValue(newItem, itemProperty.GetValue(item));
                        }
                    }
                }
                copyList.Add(newItem);
            }
            return copyList;
        }

        #endregion

        #region 查询商品
        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        
        /// <summary>
        /// Only the model == null branch does anything, and the calls in this file pass null. The
        /// search result is either a product list, which may need the user to pick one, or a single
        /// Tb_Shopsp_Query that already carries a quantity.
        /// </summary>
        private void SearchValue(Tb_Shopsp model, string str)
        {
            if (model == null)
            {
                var br = new BLL.SearchGoodsBLL().Search(str, false, true, false, false);
                if (br.Success)
                {
                    if (br.Data is List<Tb_Shopsp> sps)
                    {
                        sps = sps.Where(a => (a.id_sp ?? "").ToString() != "0").ToList();//除去组合子商品
                        if (sps.Count == 0)
                        {
                            using (Utility.Messages msf = new Utility.Messages("没找到相关商品", false))
                            {
                                msf.ShowDialog();
                            }
                            return;
                        }
                        else if (sps.Count == 1 && (sps[0].id_sp ?? "").ToString() != "0")
                        {
                            model = sps.FirstOrDefault();
                        }
                        else
                        {
                            using (FrmSearchFood f = new FrmSearchFood(sps))
                            {
                                f.TransfEvent += x => { model = x; };
                                f.ShowDialog(this);
                                f.Dispose();
                            }
                        }
                        if (model != null)
                        {
                            // The mapped line usually starts at sl 0, which ViewLine turns into 1,
                            // so each scan of an existing product adds one unit.
                            Tb_Shopsp_Query newsp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(model);
                            List<Tb_Shopsp_Query> sp2 = new List<Tb_Shopsp_Query>() { newsp };
                            br = CheckKc(sp2);
                            if (!br.Success)
                            {
                                using (Utility.Messages msf = new Utility.Messages(br.Message.FirstOrDefault(), true))
                                {
                                    msf.ShowDialog();
                                }
                                return;
                            }
                            ViewLine(sp2);
                            if (ck_scan_print_lable.Checked)
                            {
                                // Prints the configured number of labels per scanned item. A count
                                // of zero or less prints none, and the designer allows values from
                                // -1000 to 1000.
                                for (int i = 0; i < num_kcsh_scan_print_lable_count.Value; i++)
                                {
                                    printlable(model);
                                }
                            }
                        }
                    }
                    else if (br.Data is Tb_Shopsp_Query spq)
                    {
                        // This branch keeps the quantity from the search result, normalized with
                        // _sl_digit, so ViewLine adds that amount rather than 1.
                        spq.sl = Utility.DecimalExtension.Digit(spq.sl, _sl_digit);
                        List<Tb_Shopsp_Query> sp2 = new List<Tb_Shopsp_Query>() { spq };
                        br = CheckKc(sp2);
                        if (!br.Success)
                        {
                            using (Utility.Messages msf = new Utility.Messages(br.Message.FirstOrDefault(), true))
                            {
                                msf.ShowDialog();
                            }
                            return;
                        }
                        ViewLine(sp2);
                        if (ck_scan_print_lable.Checked)
                        {
                            for (int i = 0; i < num_kcsh_scan_print_lable_count.Value; i++)
                            {
                                printlable(spq);
                            }
                        }
                    }
                    else
                    {
                        using (Utility.Messages msf = new Utility.Messages("没找到相关商品", false))
                        {
                            msf.ShowDialog();
                        }
                    }
                }
                else
                {
                    using (Utility.Messages msf = new Utility.Messages("没找到相关商品", false))
                    {
                        msf.ShowDialog();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// On Enter with an empty search box and rows in the grid, the current cell moves through
        /// the editable cells. A restricted user goes down the sl column only. Otherwise the order
        /// is sl, dj_jh, je, then sl of the next row. From the last row focus returns to the search
        /// box.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (this.txtSearch.Text == "" && ucDataGridView1.flpLines.RowCount > 0)
                {
                    var curRow = this.ucDataGridView1.flpLines.SelectedCells[0].RowIndex;
                    var curCol = this.ucDataGridView1.flpLines.SelectedCells[0].ColumnIndex;
                    var testRow = this.ucDataGridView1.flpLines.RowCount;
                    if (this._role_Dataauthoritie != null && this._role_Dataauthoritie.flag_delete == "0")
                    {
                        if (curCol == 3)
                        {
                            if (curRow >= (testRow - 1))
                            {
                                this.txtSearch.Focus();
                            }
                            else
                            {
                                this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[curRow + 1].Cells[3];
                            }
                        }
                    }
                    else
                    {
                        if (curCol == 3)
                        {
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[curRow].Cells[4];
                        }
                        else if (curCol == 4)
                        {
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[curRow].Cells[5];
                        }
                        else if (curCol == 5)
                        {
                            if (curRow >= (testRow - 1))
                            {
                                this.txtSearch.Focus();
                            }
                            else
                            {
                                this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[curRow + 1].Cells[3];
                            }
                        }
                    }
                    // Returns the base result instead of true, so Enter is still processed
                    // normally after the cell move.
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                // Any other Enter, including an empty box when the grid has no rows, runs a search
                // with the trimmed text and then clears the box.
                this.SearchValue(null, this.txtSearch.Text.Trim());
                this.txtSearch.Text = "";
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion



        /// <summary>
        /// lable 标签点击事件
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            // 供应商
            if (sender.Equals(this.lbl_select_gys))
            {
                // The current supplier is passed to the dialog only when the Tag holds a
                // Tb_Gys_Query. A supplier set at load or from an order otherwise opens the dialog
                // with null.
                Tb_Gys_Query tb_gys = null;
                if (this.lbl_select_gys.Tag != null)
                {
                    if (this.lbl_select_gys.Tag is Tb_Gys_Query tb_gys1)
                    {
                        tb_gys = tb_gys1;
                    }
                }

                using (FrmGysList wfrm = new FrmGysList(tb_gys))
                {
                    if (wfrm.ShowDialog(this) == DialogResult.OK)
                    {
                        this.lbl_select_gys.Text = wfrm._tb_Gys_Query.mc;
                        this.lbl_select_gys.Tag = wfrm._tb_Gys_Query;
                        // The choice is stored through Add in the Ts_Local list. Load reads that
                        // list when the ini value for "kcsh_gys" is empty.
                        ts_LocalBLL.Add(new Ts_Local() { bm = "kcsh_gys", value = wfrm._tb_Gys_Query.id });
                    }
                }
            }
        }
        #region 备注点击
        private void lbl_clean_bz_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.lbl_clean_bz))
            {
                this.txt_bz.Text = string.Empty;
            }
        }
        private void lbl_bz_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.lbl_bz))
            {
                this.txt_bz.Focus();
            }
        }
        private void txt_bz_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txt_bz))
            {
                if (this.txt_bz.Text.Length >= 1) { this.lbl_bz.Visible = false; } else { this.lbl_bz.Visible = true; }
            }
        }
        #endregion
        //清空列表
        private void btn_clean_sp_Click(object sender, EventArgs e)
        {
            // After confirmation, drops the order link, shows the picker and search box again and
            // empties _list. BindData then clears the grid, focuses the search box and zeroes the
            // footer totals.
            using (Utility.Messages f = new Utility.Messages("确定要清空列表数据吗？", false, false, "确定", "取消"))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    this._head = null;
                    this._body = null;
                    this.btn_selectsp.Visible = this.searchBox.Visible = true;
                    _list.Clear();
                    BindData();
                }
            }
        }

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        private void btn_submit_Click(object sender, EventArgs e)
        {
            // Checks in order that a Tb_Gys supplier is in the label's Tag, that the list is not
            // empty and that the user confirms. The per-line range checks come next, and the first
            // failing line stops the whole submission before any request is sent.
            try
            {
                this.txtSearch.Focus();
                string ts = "";
                if (this.lbl_select_gys.Tag == null)
                {
                    ts = "请选择供应商";
                }
                else if (!(this.lbl_select_gys.Tag is Tb_Gys tb_Gys))
                {
                    ts = "请选择供应商";
                }
                else if (_list == null || _list.Count <= 0)
                {
                    ts = "请选择商品";
                }
                if (!string.IsNullOrEmpty(ts))
                {
                    using (Utility.Messages msf = new Utility.Messages(ts, true))
                    {
                        msf.ShowDialog();
                    }
                    return;
                }
                DialogResult dralog;
                using (Utility.Messages msf = new Utility.Messages("确定要把数据提交到服务器？", false, false, "确定", "取消"))
                {
                    dralog = msf.ShowDialog(this);
                }
                if (dralog != DialogResult.OK)
                {
                    return;
                }
                List<cgsh_sp> cgsh_sps = new List<cgsh_sp>();
                foreach (var t in _list)
                {
                    if (t.sl > _sz_max)
                    {
                        using (Utility.Messages msf = new Utility.Messages(t.mc + "数量输入有误", true))
                        {
                            msf.ShowDialog();
                        }
                        return;
                    }
                    else if (t.sl < 0)
                    {
                        using (Utility.Messages msf = new Utility.Messages(t.mc + "数量不能小于0", true))
                        {
                            msf.ShowDialog();
                        }
                        return;
                    }
                    else if (t.dj_jh > _sz_max)
                    {
                        using (Utility.Messages msf = new Utility.Messages(t.mc + "单价输入有误", true))
                        {
                            msf.ShowDialog();
                        }
                        return;
                    }
                    else if (t.dj_jh < 0)
                    {
                        using (Utility.Messages msf = new Utility.Messages(t.mc + "数量不能小于0", true))
                        {
                            msf.ShowDialog();
                        }
                        return;
                    }
                    // A pack factor of 0 is written back as 1 on the list line itself, so sl_total
                    // equals sl. With sl = 2 and zhl = 12, sl_total is 24.
                    if (t.zhl == 0)
                    {
                        t.zhl = 1;
                    }
                    cgsh_sps.Add(new cgsh_sp
                    {
                        id_shopsp = t.id,
                        id_kcsp = t.id_kcsp,
                        id_sp = t.id_sp,
                        zhl = t.zhl,
                        sl = t.sl,
                        barcode = t.barcode,
                        dw = t.dw,
                        dj = t.dj_jh,
                        je = t.je,
                        sl_total = t.sl * t.zhl
                    });
                }
                // je_sf is always 0 here. The lines travel as one JSON string under shopspList,
                // with dj taken from the grid's dj_jh.
                Hashtable ht = new Hashtable()
                {
                    {"id_gys",(lbl_select_gys.Tag as Tb_Gys).id },
                    {"je_sf",0 },
                    {"remark",txt_bz.Text },
                    {"bm_djlx",_bm_djlx },
                    {"shopspList",JsonConvert.SerializeObject(cgsh_sps) }
                };
                // Present only when the lines came from a chosen order, linking the new document
                // to that order's number and id.
                if (_head != null)
                {
                    ht.Add("bm_djlx_origin", "JH010");
                    ht.Add("dh_origin", _head.dh);
                    ht.Add("id_bill_origin", _head.id);
                }

                // The result of the first delegate is handed to the second, which reports failure
                // or success. On success the form is reset, and print handling is started first
                // when print-after-submit is checked.
                this.DoWorkAsync((br) =>
                {
                    br = _kcBll.PurchaseReceipt(ht);
                    return br;
                }, (br) =>
                {
                    if (!br.Success)
                    {
                        using (Utility.Messages msf = new Utility.Messages(br.Message.FirstOrDefault() ?? "提交失败", true))
                        {
                            msf.ShowDialog();
                        }
                    }
                    else if (br.Success)
                    {
                        using (Utility.Messages msf = new Utility.Messages("提交成功", true))
                        {
                            msf.ShowDialog();
                        }

                        if (cb_submit_print.Checked)
                        {
                            //进行打印操作
                            var submit_result = JsonConvert.DeserializeObject<cgsh_result>(br.Data.ToString());
                            this.DoWorkAsync((br1) =>
                            {
                                br1 = _kcBll.PrintTemplateGetList(_print_style);
                                return br1;
                            }, (br1) =>
                            {
                                if (br1.Success)
                                {
                                    var printTemplateList = JsonConvert.DeserializeObject<List<yunPrintTemplate>>(br1.Data.ToString());
                                    string printEnable = new Ts_ParmBLL().Get("flag_enable_newversion_print");

                                    //未启用新版打印时弹出模板选择
                                    if (printEnable != "1")
                                    {
                                        using (FrmPrintTemplateSelect frm = new FrmPrintTemplateSelect(printTemplateList, submit_result.id, this._bm_djlx))
                                        {
                                            frm.ShowDialog(this);
                                        }
                                    }
                                }
                                else
                                {
                                    using (Utility.Messages msf = new Utility.Messages("暂未启用云打印功能\n\r请前往[后台-应用中心-云打印]进行打印机配置", true))
                                    {
                                        msf.ShowDialog(this);
                                    }
                                }
                            });

                            // The reset clears lines, supplier, remark and the order link, and
                            // shows the picker and search box again. Both branches perform it the
                            // same way.
                            _list.Clear();
                            BindData();
                            this.lbl_select_gys.Text = "请选择供应商";
                            this.lbl_select_gys.Tag = null;
                            this.txt_bz.Text = "";

                            // Saving an empty ini value makes the next Load fall back to the
                            // "kcsh_gys" entry in the Ts_Local list.
                            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_gys", value = "" });
                            this.btn_selectsp.Visible = this.searchBox.Visible = true;
                            this._head = null;
                            this._body = null;
                        }
                        else
                        {
                            this._list.Clear();
                            this.BindData();

                            this.lbl_select_gys.Text = "请选择供应商";
                            this.lbl_select_gys.Text = "";
                            this.lbl_select_gys.Tag = null;
                            this.txt_bz.Text = "";

                            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_gys", value = "" });
                            this.btn_selectsp.Visible = this.searchBox.Visible = true;
                            this._head = null;
                            this._body = null;
                        }

                    }
                });




            }
            catch (Exception ex)
            {
                // Any exception while preparing the submission is only logged; no message is
                // shown.
                Log.Info(ex.Message);
            }
        }
        #endregion

        #region 打开键盘
        /// <summary>
        /// Controls keyboard toggling. First click with no keyboard open: one opens. Second click:
        /// the open one closes, first becomes false and a new one opens. Third click: it closes and
        /// the method returns. Fourth: one opens again. After that, clicks alternate.
        /// </summary>
        private bool first = true;
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    if (!this.first)
                    {
                        return;
                    }
                    this.first = false;
                    break;
                }
            }
            this.frmKeyboard = new FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centres the keyboard horizontally on the form and lines its bottom up with the
            // form's bottom edge. With a 1160-wide form and an 800-wide keyboard, x is 180 plus
            // the form's X.
            int x = (this.Width - this.frmKeyboard.Width) / 2 + base.Location.X;
            int y = this.Height - this.frmKeyboard.Height + base.Location.Y;
            this.frmKeyboard.Location = new Point(x, y);
            this.frmKeyboard.KeyboardStyle(false);
            this.frmKeyboard.Show();
            // The form gives up TopMost so the keyboard can stay above it.
            base.TopMost = false;
            this.frmKeyboard.TopMost = true;
            this.Focus();
        }

        #endregion

        #region 扫描商品打印标签 设置
        /// <summary>
        /// Stores "1" or "0" under "kcsh_scan_print_lable" and swaps the checkbox image to match.
        /// </summary>
        private void ck_check_all_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_scan_print_lable", value = "1" });
                cb.Image = Properties.Resources.check_on;
            }
            else
            {
                ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_scan_print_lable", value = "0" });
                cb.Image = Properties.Resources.check_off;
            }
        }
        /// <summary>
        /// Checking is accepted only after templates are fetched, and then "1" is saved. On failure
        /// the box is unchecked, which runs this handler again and saves "0", and the server
        /// message is shown when there is one. Unchecking saves "0" at once.
        /// </summary>
        private void cb_submit_print_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                this.DoWorkAsync((br) =>
                {
                    br = _kcBll.PrintTemplateGetList(_print_style);
                    return br;
                }, (br) =>
                {
                    if (br.Success)
                    {
                        cb.Image = Properties.Resources.check_on;
                        ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_submit_print", value = "1" });
                    }
                    else
                    {
                        cb.Checked = false;
                        cb.Image = Properties.Resources.check_off;
                        string msg = "暂未启用云打印功能";
                        if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                        {
                            msg = br.Message.FirstOrDefault();
                        }
                        using (Utility.Messages msf = new Utility.Messages(msg, true))
                        {
                            msf.ShowDialog();
                        }
                    }

                });
                return;
            }
            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_submit_print", value = "0" });
            cb.Image = Properties.Resources.check_off;
        }
        private void btn_input_Click(object sender, EventArgs e)
        {
            using (FrmOrderImport frm = new FrmOrderImport(this._bm_djlx))
            {
                frm.TransfEvent += list =>
                {
                    // Removes duplicate barcodes, keeping the first of each. The result is used
                    // only to build the query, and the loop further down still walks every
                    // imported row.
                    List<Ts_LabelPrint> list2 = list.Where((x, i) => list.FindIndex(s => s.barcode == x.barcode) == i).ToList();

                    this.DoWorkAsync((br) =>
                     {
                         StringBuilder sb = new StringBuilder();
                         foreach (Ts_LabelPrint row in list2)
                         {
                             // Each barcode becomes a quoted SQL literal with single quotes
                             // doubled. The trailing empty literal closes the final comma, so
                             // barcodes A and B give 'A','B',''.
                             sb.Append($"'{row.barcode?.Replace("'", "''")}',");
                         }
                         sb.Append("''");
                         Hashtable ht = new Hashtable() {
                            {"___", SCBuild.Text($"a.barcode in ({sb})", null)}
                         };
                         var sqlData = new Tb_ShopspBLL().Search(ht);

                         List<Tb_Shopsp_Query> lines = new List<Tb_Shopsp_Query>();
                         foreach (var item in list)
                         {
                             // Cloning gives each imported row its own line object. ViewLine then
                             // merges rows for the same product: rows of 2 and 3 units make one
                             // line of 5 that keeps the first row's price. Rows with no matching
                             // product are dropped.
                             var model = Clone(sqlData.Where(a => a.barcode == item.barcode).Take(1).ToList()).FirstOrDefault();
                             if (model != null)
                             {
                                 model.sl = item.sl;
                                 model.dj_jh = item.dj;
                                 lines.Add(model);
                             }
                         }

                         br = CheckKc(lines);
                         if (!br.Success)
                         {
                             return br;
                         }

                         br.Data = lines;
                         return br;
                     }, (br) =>
                     {
                         List<Tb_Shopsp_Query> lines = (List<Tb_Shopsp_Query>)br.Data;

                         if (!br.Success)
                         {
                             using (Utility.Messages msf = new Utility.Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true))
                             {
                                 msf.ShowDialog();
                             }
                         }
                         else
                         {

                             // An import made while an order is loaded first discards that order's
                             // lines and link.
                             if (this._head != null)
                             {
                                 this._list.Clear();
                                 this.BindData();
                                 this._head = null;
                                 this._body = null;
                             }
                             ViewLine(lines);
                         }

                     });

                };
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Replaces the list with the chosen order's lines and takes the supplier from the order
        /// header. The ids are queried as in the import, with quotes doubled and a closing empty
        /// literal.
        /// </summary>
        private void btn_select_jhd_Click(object sender, EventArgs e)
        {
            using (FrmOrderSelect frm = new FrmOrderSelect())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this._list.Clear();
                    this.BindData();

                    this._head = frm._head;
                    this._body = frm._body;


                    Tb_Gys gys = new Tb_GysBLL().Getitem(this._head.id_gys);
                    if (gys != null)
                    {
                        this.lbl_select_gys.Tag = gys;
                        this.lbl_select_gys.Text = gys.mc;
                    }

                    var tmpBody = this._body.Where((x, i) => this._body.FindIndex(s => s.id_shopsp == x.id_shopsp) == i).ToList();
                    StringBuilder sb = new StringBuilder();
                    foreach (var row in tmpBody)
                    {
                        sb.Append($"'{row.id_shopsp?.Replace("'", "''")}',");
                    }
                    sb.Append("''");
                    Hashtable ht = new Hashtable() {
                        {"___", SCBuild.Text($"a.id in ({sb})", null)}
                    };
                    var tb_Shopsp = new Tb_ShopspBLL().Search(ht);

                    List<Tb_Shopsp_Query> lines = new List<Tb_Shopsp_Query>();
                    foreach (var item in this._body)
                    {
                        var model = Clone(tb_Shopsp.Where(a => a.id == item.id_shopsp).Take(1).ToList()).FirstOrDefault();
                        // A body row whose product is not in the search result leaves model null
                        // here and is skipped.
                        if (model == null) continue;
                        // dj is kept as dj_jh too. BuildBody later sets je to sl * dj_jh, so the
                        // amount copied from the order row does not survive.
                        model.sl = item.sl;
                        model.dj = item.dj;
                        model.je = item.je;
                        model.dj_jh = item.dj;
                        lines.Add(model);
                    }
                    ViewLine(lines);

                    // Hiding the picker and search box keeps additions out while an order is
                    // loaded. Clearing the list and a successful submit show them again.
                    this.btn_selectsp.Visible = this.searchBox.Visible = false;
                }
            }
        }
        private void btn_quert_dj_Click(object sender, EventArgs e)
        {
            var controller = new MainController();
            // Opens the document list for the same document types, the same print style and this
            // form.
            FrmOrderQuery frm = new FrmOrderQuery("采购收货单", this._bm_djlx, this._bm_djlx_body, this._print_style, this);
            controller.FrmMain.Redirect(frm);
        }
        #endregion

        #region 校验商品
        /// <summary>
        /// Returns at the first product that is a service item, deleted or disabled, with a message
        /// naming it. A null or empty list fails with no message, so callers fall back to their own
        /// text.
        /// </summary>
        private Model.BaseResult CheckKc(List<Tb_Shopsp_Query> sps)
        {
            Model.BaseResult br = new Model.BaseResult();
            try
            {
                br.Success = true;
                if (sps == null || sps.Count <= 0)
                {
                    br.Success = false;
                    return br;
                }
                foreach (var sp in sps)
                {
                    if (sp.flag_type == 2)
                    {
                        br.Success = false;
                        br.Message.Add($"商品{sp.bm}-{sp.mc}是服务商品,不能开单!");
                        return br;
                    }
                    if (sp.flag_delete == 1)
                    {
                        br.Success = false;
                        br.Message.Add($"商品{sp.bm}-{sp.mc}状态为删除,不能开单!");
                        return br;
                    }
                    if (sp.flag_state == 2 || sp.flag_state == 9)
                    {
                        br.Success = false;
                        br.Message.Add($"商品{sp.bm}-{sp.mc}状态为停用,不能开单!");
                        return br;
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
        #endregion

        #region 显示列表
        /// <summary>
        /// 加载表头
        /// </summary>
        private void BindHead()
        {
            // Footer labels mirror the columns. Widths use integer division: with viewWidth 1085
            // and a rate sum of 91, each unit is 11 pixels, so bz gets 308 and sl gets 132.
            int footHeight = this.ucDataGridView1.panel_foot.Height;
            int footHeight2 = footHeight - 1;
            int viewWidth = ucDataGridView1.panel_foot.Width - 20;
            int rate = this.headList.Sum(a => a.width_rate);
            var panelHead = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.Transparent,
                Margin = new System.Windows.Forms.Padding(0),
                Location = new Point(0, 1),
                Size = new Size(viewWidth, footHeight),
            };
            int flplHeadW = 0;
            foreach (var h in this.headList)
            {
                var label = new Label()
                {
                    Margin = new System.Windows.Forms.Padding(0, 1, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(viewWidth / rate * h.width_rate, footHeight2 - 4),
                    Name = h.val + "foot",
                    TextAlign = h.align == 0 ? ContentAlignment.MiddleLeft : h.align == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight
                };
                // Labels are named from the column's val plus "foot", and totalFoot finds "slfoot"
                // and "jefoot" under those names.
                if (label.Name == "mcfoot")
                {
                    label.Text = "合计";
                }
                if (label.Name == "foot" || label.Name == "sh_slfoot")
                {
                    label.TextAlign = ContentAlignment.MiddleRight;
                }
                if (label.Name == "jefoot")
                {
                    if (_role_Dataauthoritie != null)
                    {
                        if (_role_Dataauthoritie.flag_delete == "0")
                        {
                            // The amount total is hidden under the same restriction that hides the
                            // amount column.
                            label.Visible = false;
                        }
                    }
                }
                flplHeadW += label.Width;
                panelHead.Controls.Add(label);
            }
            this.ucDataGridView1.panel_foot.Controls.Add(panelHead);
        }
        /// <summary>
        /// 将(_line)计算成明细list
        /// </summary>
        public void BuildBody(List<Tb_Shopsp_Query> lines)
        {
            int xh = 1;
            foreach (Tb_Shopsp_Query q in lines.OrderBy(t => t.xh))
            {
                q.xh = xh++;
                q.sl = Utility.DecimalExtension.Digit(q.sl, _sl_digit);
                q.je = Utility.DecimalExtension.Digit(q.sl * q.dj_jh, _je_digit);
                q.dj_jh = Utility.DecimalExtension.Digit(q.dj_jh, _dj_digit);
                q.dj_ls = Utility.DecimalExtension.Digit(q.dj_ls, _dj_digit);
                q.bz = q.mc + Environment.NewLine + q.barcode;
            }
            // Setting DataSource to null first makes the grid rebind even when the same list
            // instance is passed again.
            this.ucDataGridView1.flpLines.DataSource = null;
            if (lines != null && lines.Count > 0)
            {
                this.ucDataGridView1.flpLines.DataSource = lines;
                // Without scan mode, focus goes to the sl cell of _line's row. With _line.xh 3 and
                // 5 rows, that is row index 2. If xh is past the end, the last row is used.
                if (cb_scan_model.Checked == false)
                {
                    this.ucDataGridView1.flpLines.Focus();
                    var testRow = this.ucDataGridView1.flpLines.Rows.Count;
                    if (testRow > _line.xh - 1)//序号比行数小1(Rows下标从0开始)
                    {
                        int indexRow = Convert.ToInt32(_line.xh - 1);
                        this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[indexRow].Cells[3];
                    }
                    else if (this.ucDataGridView1.flpLines.Rows.Count > 0)
                    {
                        this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[this.ucDataGridView1.flpLines.Rows.Count - 1].Cells[3];
                    }
                }
                else
                {
                    var testRow = this.ucDataGridView1.flpLines.Rows.Count;
                    if (testRow > _line.xh - 1)//序号比行数小1(Rows下标从0开始)
                    {
                        int indexRow = Convert.ToInt32(_line.xh - 1);
                        this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[indexRow].Cells[0];
                    }
                    else if (this.ucDataGridView1.flpLines.Rows.Count > 0)
                    {
                        this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[this.ucDataGridView1.flpLines.Rows.Count - 1].Cells[0];
                    }

                    this.txtSearch.Focus();

                }
            }
            else
            {
                this.txtSearch.Focus();
            }
            totalFoot();
        }

        /// <summary>
        /// 显示(由指定的商品生成list)
        /// </summary>
        private void ViewLine(List<Tb_Shopsp_Query> list_sp)
        {
            foreach (var q in list_sp)
            {
                _line = q;
                _line.xh = 1;
                _line.sl = _line.sl == 0 ? 1 : _line.sl;
                _line.dj_ls = Utility.DecimalExtension.Digit(q.dj_ls, _dj_digit);
                if (_list == null)
                {
                    _list = new List<Tb_Shopsp_Query>();
                }
                var find = _list.FirstOrDefault(t => t.id == _line.id);
                if (find != null)
                {

                    find.sl = find.sl + _line.sl;
                    _line.xh = find.xh;
                }
                else
                {
                    if (_list != null && _list.Count > 0)
                        _line.xh = _list.Max(t => t.xh) + 1;
                    _list.Add(_line);
                }
            }
            // Page is the ceiling of count / _pagesize. With 9 lines and 8 per page, page is 2 and
            // _pageindex is 1.
            int page = (_list.Count + _pagesize - 1) / _pagesize;
            _pageindex = page - 1;
            int xh = 1;
            foreach (var item in _list)
            {
                item.xh = xh++;
            }
            BuildBody(this._list);
        }

        private void BindData()
        {
            int xh = 1;
            // Lines are ordered by rq_create, newest first. OrderByDescending is stable, so lines
            // with equal times keep their relative order.
            _list = _list.OrderByDescending(t => t.rq_create).ToList();
            foreach (var item in _list)
            {
                item.xh = xh++;
            }
            BuildBody(_list);
        }


        /// <summary>
        /// Totals come from _list, not the grid cells, so a cell edit shows here only once it has
        /// reached the bound objects.
        /// </summary>
        void totalFoot()
        {
            var slfoot = ucDataGridView1.panel_foot.Controls.Find("slfoot", true).FirstOrDefault();
            var jefoot = ucDataGridView1.panel_foot.Controls.Find("jefoot", true).FirstOrDefault();
            if (slfoot != null)
            {
                slfoot.Text = DecimalExtension.Digit(_list.Sum(a => a.sl), _sl_digit).ToString();
            }
            if (jefoot != null)
            {
                jefoot.Text = DecimalExtension.Digit(_list.Sum(a => a.je), _je_digit).ToString();
            }
        }

        #region 打印条码 调用方法
        /// <summary>
        /// When "local_lableprint" is empty or "0", the label goes through FrmLabelBLL.Print with
        /// the id and retail price. Otherwise one label entry is built on a pool thread and sent to
        /// PrinterLableBLL.
        /// </summary>
        public void printlable(Tb_Shopsp line)
        {
            string _local_lableprint = new Ts_LocalBLL().GettUIIni("local_lableprint");
            if (string.IsNullOrEmpty(_local_lableprint) || _local_lableprint == "0")
            {
                var ts_LabelPrint = MainController.FrmLabelPrint_dtk;
                MainController.FrmLabelBLL.Print(line.id, 0, line.dj_ls, 0, false, "", "");
            }
            else
            {
                Task.Run(() =>
                {
                    List<Tb_Shopsp_Query> lablelist = new List<Tb_Shopsp_Query>();
                    // The supplier's name, not its id, is written into the label's id_gys field.
                    string gys_mc = _tb_gyss.FirstOrDefault(a => a.id == line.id_gys)?.mc;
                    Tb_Promote tb_Promote = this._tb_Promotes.LastOrDefault(a => a.id_object == line.id_sp);
                    lablelist.Add(
                             new Tb_Shopsp_Query()
                             {
                                 barcode = line.barcode,
                                 bm = line.bm,
                                 dj_ls = line.dj_ls,
                                 dj = line.dj_ls,
                                 sl = 0,
                                 dw = line.dw,
                                 je = (1 * line.dj_ls),
                                 mc = line.mc,
                                 dj_hy = line.dj_hy,
                                 flag_czfs = Convert.ToByte(line.flag_czfs),
                                 yxq = line.yxq,
                                 cd = line.cd,
                                 gg = line.gg,
                                 dj_pf = line.dj_pf,
                                 id_gys = gys_mc,
                                 dj_tj = tb_Promote?.dj ?? 0,
                                 day_b = tb_Promote == null || tb_Promote.day_b == "" ? "" : tb_Promote.day_b.Substring(0, 10),
                                 day_e = tb_Promote == null || tb_Promote.day_e == "" ? "" : tb_Promote.day_e.Substring(0, 10),
                                 time_b = tb_Promote == null || tb_Promote.time_b == "" ? "" : tb_Promote.time_b.Insert(2, ":"),
                                 time_e = tb_Promote == null || tb_Promote.time_e == "" ? "" : tb_Promote.time_e.Insert(2, ":"),
                                 bz = line.bz,
                             }
                        );

                    BLL.PrinterLableBLL printerLableBLL = new PrinterLableBLL(lablelist);
                    printerLableBLL.print();
                });

            }
        }
        #endregion
        #region 标签打印数量设置
        private void num_kcsh_scan_print_lable_count_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_scan_print_lable_count", value = num_kcsh_scan_print_lable_count.Value.ToString() });
        }
        #endregion

        #region 商品列表删除操作
        /// <summary>
        /// 单元格点击事件(触发删除行的功能)
        /// </summary>
        private void UcDataGridView1_TransfEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Removes the _list line whose xh equals the clicked row's xh cell; this handler
                // does not check which column was clicked. BindData then reorders and renumbers
                // the rest.
                var remove = _list.FirstOrDefault(t => t.xh == Convert.ToInt32(this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["xh"].Value));
                if (remove != null)
                {
                    _list.Remove(remove);
                    BindData();
                    if (remove != null)
                    {
                        // Tries to select the row that took the removed line's place, otherwise
                        // the last row. Errors, such as a header click with RowIndex -1, are only
                        // logged.
                        if (this.ucDataGridView1.flpLines.Rows.Count > this._line.xh - 1)//序号比行数小1(Rows下标从0开始)
                        {
                            int indexRow = Convert.ToInt32(remove.xh - 1);
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[indexRow].Cells[1];
                        }
                        else if (this.ucDataGridView1.flpLines.Rows.Count > 0)
                        {
                            this.ucDataGridView1.flpLines.CurrentCell = this.ucDataGridView1.flpLines.Rows[this.ucDataGridView1.flpLines.Rows.Count - 1].Cells[1];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }


        private void UcDataGridView1_TransfEvent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Paints the sl and dj_jh headers over a grey fill, with a red asterisk in front of
            // the caption, and sets e.Handled so the default painting is skipped.
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    //创建画笔对象
                    Brush brush = new SolidBrush(Color.Red);
                    Brush brush2 = new SolidBrush(Color.FromArgb(51, 51, 51));
                    using (Pen pen = new Pen(brush))
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), e.CellBounds);
                        Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        RectangleF rect2 = new RectangleF();
                        var font = new Font(Utility.PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        using (font)
                        {
                            var sizeF1 = e.Graphics.MeasureString("*" + e.Value.ToString(), font);
                            var sizeF2 = e.Graphics.MeasureString("*", font);
                            var sizeF3 = e.Graphics.MeasureString(e.Value.ToString(), font);
                            RectangleF rect3 = new RectangleF();
                            rect3.Location = new PointF(rect.X + (rect.Width - sizeF1.Width) / 2, rect.Y + (rect.Height - sizeF1.Height) / 2);
                            // Centres the asterisk plus text as a unit. The caption starts one
                            // asterisk width to the right: X + (W - textW + starW) / 2 equals the
                            // combined start plus starW.
                            rect2.Location = new PointF(rect.X + (rect.Width - sizeF3.Width + sizeF2.Width) / 2, rect.Y + (rect.Height - sizeF1.Height) / 2);
                            e.Graphics.DrawString("*", font, brush, rect3);
                            e.Graphics.DrawString(e.Value.ToString(), font, brush2, rect2);
                        }
                    }
                    e.Handled = true;
                }
            }
        }
        private void UcDataGridView1_TransfEvent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Editing quantity or price sets je to sl * dj_jh. Editing the amount sets
                    // dj_jh to je / sl, or 0 when sl is 0, so je 10 with sl 4 gives dj_jh 2.5.
                    if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                    {
                        if (decimal.TryParse(this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString(), out decimal sl))
                        {
                            if (decimal.TryParse(this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value.ToString(), out decimal dj_jh))
                            {
                                this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value = DecimalExtension.Digit(sl * dj_jh, _je_digit);
                                this.ucDataGridView1.check_input = true;
                                totalFoot();
                            }
                            else
                            {
                                using (Utility.Messages msf = new Utility.Messages("输入有误", true))
                                {
                                    msf.ShowDialog();
                                }
                            }
                        }
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        if (decimal.TryParse(this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString(), out decimal sl))
                        {
                            if (decimal.TryParse(this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value.ToString(), out decimal je))
                            {
                                if (sl != 0)
                                {
                                    this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = DecimalExtension.Digit(je / sl, _dj_digit);
                                }
                                else
                                {
                                    this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = DecimalExtension.Digit(0, _dj_digit);
                                }
                                this.ucDataGridView1.check_input = true;
                                totalFoot();
                            }
                            else
                            {
                                using (Utility.Messages msf = new Utility.Messages("输入有误", true))
                                {
                                    msf.ShowDialog();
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
        }
        #endregion
        #endregion

        #region 模块变量声明

        private List<LsTableLine> headList;  //整体表头配置
        /// <summary>
        /// Set by ViewLine to the last page for the current line count, counting from 0.
        /// </summary>
        private int _pageindex = 0;//商品列表界面所在页(从0开始)
        private int _pagesize = 8;//商品列表界面每页显示数量

        private FrmKeyboardNew frmKeyboard;

        #endregion


        /// <summary>
        /// Stores "1" or "0" under "scan_model" and swaps the image; BuildBody reads the box each
        /// time it binds.
        /// </summary>
        private void cb_scan_model_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                cb.Image = Properties.Resources.check_on;
            }
            else
            {
                cb.Image = Properties.Resources.check_off;
            }
            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "scan_model", value = cb.Checked ? "1" : "0" });
        }

        /// <summary>
        /// Public entry point that puts keyboard focus back on the search box.
        /// </summary>
        public void setFocus()
        {
            this.txtSearch.Focus();
        }

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;
        private Utility.XPanel searchBox;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.PictureBox searchClean1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnGoback;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private Utility.XLabel btn_clean_sp;
        private Utility.XLabel btn_selectsp;
        private Utility.XLabel btn_submit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label lbl_bz;
        private System.Windows.Forms.TextBox txt_bz;
        private System.Windows.Forms.PictureBox lbl_clean_bz;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lbl_select_gys;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label keyboard;
        private Utility.XPanel xPanel8;
        private Utility.NumericUpDownEx num_kcsh_scan_print_lable_count;
        private System.Windows.Forms.CheckBox ck_scan_print_lable;
        private Utility.XLabel btn_select_jhd;
        private Utility.XLabel btn_quert_dj;
        private Utility.XLabel btn_input;
        private System.Windows.Forms.CheckBox cb_submit_print;
        private System.Windows.Forms.Panel panel5;
        private Utility.Controls.UcDataGridView ucDataGridView1;
        private System.Windows.Forms.CheckBox cb_scan_model;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header buttons, the settings strip, the grid and the bottom bar, and wires
        /// their events. cb_submit_print is checked before its CheckedChanged handler is attached,
        /// so this default does not run the template check.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucDataGridView1 = new Utility.Controls.UcDataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cb_submit_print = new System.Windows.Forms.CheckBox();
            this.xPanel8 = new Utility.XPanel();
            this.num_kcsh_scan_print_lable_count = new Utility.NumericUpDownEx();
            this.ck_scan_print_lable = new System.Windows.Forms.CheckBox();
            this.xPanel2 = new Utility.XPanel();
            this.lbl_bz = new System.Windows.Forms.Label();
            this.txt_bz = new System.Windows.Forms.TextBox();
            this.lbl_clean_bz = new System.Windows.Forms.PictureBox();
            this.xPanel1 = new Utility.XPanel();
            this.lbl_select_gys = new System.Windows.Forms.Label();
            this.xLabel1 = new Utility.XLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.btn_select_jhd = new Utility.XLabel();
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
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.xPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_clean_bz)).BeginInit();
            this.xPanel1.SuspendLayout();
            this.header.SuspendLayout();
            this.panel4.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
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
            this.panel5.Location = new System.Drawing.Point(28, 68);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1105, 577);
            this.panel5.TabIndex = 25;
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
            this.panel3.Controls.Add(this.cb_submit_print);
            this.panel3.Controls.Add(this.xPanel8);
            this.panel3.Controls.Add(this.ck_scan_print_lable);
            this.panel3.Controls.Add(this.xPanel2);
            this.panel3.Controls.Add(this.xPanel1);
            this.panel3.Controls.Add(this.xLabel1);
            this.panel3.Controls.Add(this.label2);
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
            this.cb_submit_print.Image = Properties.Resources.check_on;
            this.cb_submit_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_submit_print.Location = new System.Drawing.Point(777, 12);
            this.cb_submit_print.Name = "cb_submit_print";
            this.cb_submit_print.Size = new System.Drawing.Size(179, 40);
            this.cb_submit_print.TabIndex = 58;
            this.cb_submit_print.Text = "提交后打印";
            this.cb_submit_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_submit_print.UseVisualStyleBackColor = true;
            this.cb_submit_print.CheckedChanged += new System.EventHandler(this.cb_submit_print_CheckedChanged);
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel8._Radius = 5;
            this.xPanel8.Controls.Add(this.num_kcsh_scan_print_lable_count);
            this.xPanel8.Location = new System.Drawing.Point(644, 12);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(127, 40);
            this.xPanel8.TabIndex = 57;
            // 
            // num_kcsh_scan_print_lable_count
            // 
            this.num_kcsh_scan_print_lable_count.BackColor = System.Drawing.Color.White;
            this.num_kcsh_scan_print_lable_count.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.num_kcsh_scan_print_lable_count.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_kcsh_scan_print_lable_count.Location = new System.Drawing.Point(3, 2);
            this.num_kcsh_scan_print_lable_count.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_kcsh_scan_print_lable_count.Minimum = new decimal(new int[] { 1000, 0, 0, int.MinValue });
            this.num_kcsh_scan_print_lable_count.Name = "num_kcsh_scan_print_lable_count";
            this.num_kcsh_scan_print_lable_count.Size = new System.Drawing.Size(120, 36);
            this.num_kcsh_scan_print_lable_count.TabIndex = 51;
            this.num_kcsh_scan_print_lable_count.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_kcsh_scan_print_lable_count.NumericValueChanged += new Utility.NumericUpDownEx.TextBoxChangedHandle(this.num_kcsh_scan_print_lable_count_NumericValueChanged);
            // 
            // ck_scan_print_lable
            // 
            this.ck_scan_print_lable.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_scan_print_lable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_scan_print_lable.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_scan_print_lable.FlatAppearance.BorderSize = 0;
            this.ck_scan_print_lable.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_scan_print_lable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_scan_print_lable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_scan_print_lable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_scan_print_lable.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_scan_print_lable.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_scan_print_lable.Image = Properties.Resources.check_off;
            this.ck_scan_print_lable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_scan_print_lable.Location = new System.Drawing.Point(486, 13);
            this.ck_scan_print_lable.Name = "ck_scan_print_lable";
            this.ck_scan_print_lable.Size = new System.Drawing.Size(154, 40);
            this.ck_scan_print_lable.TabIndex = 56;
            this.ck_scan_print_lable.Text = "扫码商品打印标签";
            this.ck_scan_print_lable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_scan_print_lable.UseVisualStyleBackColor = true;
            this.ck_scan_print_lable.CheckedChanged += new System.EventHandler(this.ck_check_all_CheckedChanged);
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
            this.xPanel2.Location = new System.Drawing.Point(223, 11);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(244, 42);
            this.xPanel2.TabIndex = 55;
            // 
            // lbl_bz
            // 
            this.lbl_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_bz.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lbl_bz.Location = new System.Drawing.Point(19, 6);
            this.lbl_bz.Name = "lbl_bz";
            this.lbl_bz.Size = new System.Drawing.Size(220, 31);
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
            this.txt_bz.Size = new System.Drawing.Size(191, 19);
            this.txt_bz.TabIndex = 10;
            this.txt_bz.TextChanged += new System.EventHandler(this.txt_bz_TextChanged);
            // 
            // lbl_clean_bz
            // 
            this.lbl_clean_bz.BackgroundImage = Properties.Resources.txtclean;
            this.lbl_clean_bz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lbl_clean_bz.Location = new System.Drawing.Point(208, 9);
            this.lbl_clean_bz.Name = "lbl_clean_bz";
            this.lbl_clean_bz.Size = new System.Drawing.Size(25, 25);
            this.lbl_clean_bz.TabIndex = 1;
            this.lbl_clean_bz.TabStop = false;
            this.lbl_clean_bz.Click += new System.EventHandler(this.lbl_clean_bz_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lbl_select_gys);
            this.xPanel1.Location = new System.Drawing.Point(25, 12);
            this.xPanel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(193, 42);
            this.xPanel1.TabIndex = 54;
            // 
            // lbl_select_gys
            // 
            this.lbl_select_gys.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_select_gys.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lbl_select_gys.Location = new System.Drawing.Point(9, 6);
            this.lbl_select_gys.Name = "lbl_select_gys";
            this.lbl_select_gys.Size = new System.Drawing.Size(177, 31);
            this.lbl_select_gys.TabIndex = 1;
            this.lbl_select_gys.Text = "请选择供应商 ";
            this.lbl_select_gys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_select_gys.Click += new System.EventHandler(this.label5_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.Transparent;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 3;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.White;
            this.xLabel1.Location = new System.Drawing.Point(1032, 12);
            this.xLabel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(115, 42);
            this.xLabel1.TabIndex = 53;
            this.xLabel1.Text = "批量标签打印";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 21);
            this.label2.TabIndex = 52;
            this.label2.Text = "*";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Controls.Add(this.btn_select_jhd);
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
            // btn_select_jhd
            // 
            this.btn_select_jhd._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_select_jhd._Border = 0;
            this.btn_select_jhd._BorderColor = System.Drawing.Color.White;
            this.btn_select_jhd._ForeColor = System.Drawing.Color.White;
            this.btn_select_jhd._Radius = 3;
            this.btn_select_jhd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_select_jhd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_jhd.ForeColor = System.Drawing.Color.White;
            this.btn_select_jhd.Location = new System.Drawing.Point(827, 4);
            this.btn_select_jhd.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_select_jhd.Name = "btn_select_jhd";
            this.btn_select_jhd.Size = new System.Drawing.Size(91, 42);
            this.btn_select_jhd.TabIndex = 55;
            this.btn_select_jhd.Text = "选择进货单";
            this.btn_select_jhd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_select_jhd.Click += new System.EventHandler(this.btn_select_jhd_Click);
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
            this.label1.Text = "采购退货";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGoback
            // 
            this.btnGoback.BackColor = System.Drawing.Color.Transparent;
            this.btnGoback.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGoback.ForeColor = System.Drawing.Color.White;
            this.btnGoback.Image = Properties.Resources.set_back;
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
            this.cb_scan_model.Image = Properties.Resources.check_off;
            this.cb_scan_model.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_scan_model.Location = new System.Drawing.Point(12, 16);
            this.cb_scan_model.Name = "cb_scan_model";
            this.cb_scan_model.Size = new System.Drawing.Size(116, 40);
            this.cb_scan_model.TabIndex = 59;
            this.cb_scan_model.Text = "扫码模式";
            this.cb_scan_model.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_scan_model.UseVisualStyleBackColor = true;
            this.cb_scan_model.CheckedChanged += new System.EventHandler(this.cb_scan_model_CheckedChanged);
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(440, 26);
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
            this.btn_selectsp.Location = new System.Drawing.Point(517, 15);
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
            this.btn_clean_sp.Location = new System.Drawing.Point(623, 16);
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
            this.searchBox.Location = new System.Drawing.Point(136, 14);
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
            this.searchTips1.Size = new System.Drawing.Size(219, 31);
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
            this.label4.Image = Properties.Resources.search_m;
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
            this.txtSearch.Size = new System.Drawing.Size(191, 19);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFoodName_KeyPress);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(213, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // FrmKCTH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1160, 768);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panel4);
            this.Name = "FrmKCTH";
            this.Text = "采购退货";
            this.Load += new System.EventHandler(this.FrmKCTH_Load);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.xPanel8.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_clean_bz)).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
