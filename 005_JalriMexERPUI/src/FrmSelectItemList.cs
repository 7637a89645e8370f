/*
 * A product picker dialog. It fills a supplier dropdown and a category tree, then queries products
 * by name or barcode text, supplier and category. The results appear in the M2_2 grid. On confirm,
 * the checked rows are turned into Tb_Shopsp objects and passed to ReturnResult subscribers. Tree
 * selection sets _id_spfl, and each search refills _query, which confirm reads back through each
 * row's xh number. Tb_ShopspBLL must be assigned before the form loads, because loading already
 * calls it.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmSelectItemList : FrmBase
    {
        /// <summary>
        /// Handler type for ReturnResult; it receives the products built from the checked rows when
        /// the user confirms.
        /// </summary>
        public delegate void ReturnResultHandle(List<Tb_Shopsp> obj);
        public event ReturnResultHandle ReturnResult;
        /// <summary>
        /// Business-layer service behind the supplier list, category list, barcode list, product
        /// query and download; Load reaches it through InitGYS, BindSPFL and BindSPS, so it must be
        /// set before showing the form.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// Optional preset supplier; keys "mc_gys" and "id_gys" fill the supplier box text and Tag
        /// on load, and the Tag then filters the first search.
        /// </summary>
        public Hashtable gysInfo { get; set; } = null;
        public FrmSelectItemList()
        {
            InitializeComponent();
            // The name box searches on Enter, and focusing it or clicking M1_2 closes any open
            // dropdown menu.
            headName.txtText.KeyDown += HeadName_KeyDown;
            headName.txtText.GotFocus += HeadName_GotFocus;
            M1_2.MouseClick += HeadName_GotFocus;
            lab_fl_refresh.Click += Lab_fl_refresh_Click;
            Init();
        }

        private void HeadName_GotFocus(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }

        /// <summary>
        /// Category id taken from the selected tree node's Name; the "全部" root has an empty Name,
        /// and an empty value adds no category filter.
        /// </summary>
        private string _id_spfl = "";
        /// <summary>
        /// Rows of the last successful search, numbered through xh; btnConfirm_Click finds selected
        /// rows here by that number, so it must match what the grid shows.
        /// </summary>
        private List<Tb_ShopSPList> _query = new List<Tb_ShopSPList>();

        #region 窗体事件
        /// <summary>
        /// When the form loses activation, the grid is unbound and refilled empty, and open menus
        /// are closed.
        /// </summary>
        private void FrmItemList_Deactivate(object sender, EventArgs e)
        {
            M2_2.dgv.DataSource = null;
            Init();
            CloseOtherDropDown();
        }

        private void FrmItemList_Leave(object sender, EventArgs e)
        {
            M2_2.dgv.DataSource = null;
            CloseOtherDropDown();
        }
        #endregion

        #region 数据初始化
        private void Init()
        {
            //表格
            M2_2.Fill(new List<Tb_ShopSPList>(), false);
            M2_2.Fill(new List<Tb_ShopSPList>(), false);
        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// InitGYS and BindSPFL are async void and are not awaited, so the first search below can
        /// start before the supplier table and tree arrive; the preset supplier Tag is set
        /// synchronously, so that search already uses it.
        /// </summary>
        private void FrmSelectItemList_Load(object sender, EventArgs e)
        {
            InitGYS();
            BindSPFL();
            if (gysInfo != null)
            {
                if (gysInfo.ContainsKey("mc_gys"))
                    headGYS.Value = gysInfo["mc_gys"].ToString();
                if (gysInfo.ContainsKey("id_gys"))
                    headGYS.Tag = gysInfo["id_gys"].ToString();
            }
            BtnSearch_Click(null, null);

            //默认焦点
            SendKeys.Flush();
            headSearch.SelectStyle(); headName.Focus(); headName.txtText.Select(0, headName.Value.Length);
        }
        /// <summary>
        /// Sets up the supplier dropdown: rows pick back the Id and 名称 columns, typing filters on
        /// 编码, 名称 and 助记码, and the bottom panel is hidden so the grid fills the dropdown.
        /// </summary>
        private async void InitGYS()
        {
            headGYS.Dgv.AllowUserToResizeRows = false;
            headGYS.DropDownMenu.Width = 650;
            headGYS.DropDownMenu.MenuWidth = 650;
            headGYS.DropDownMenu.CallBackColumns = "Id,名称";
            headGYS.DropDownMenu.KeyWordsFilter = "编码,名称,助记码";
            DataTable dt = await GetData_Gys();
            headGYS.Dgv.DataSource = dt;
            headGYS.Dgv.Columns.GetLastColumn(
                DataGridViewElementStates.Visible, DataGridViewElementStates.Displayed).Visible = false;
            headGYS.Dgv.Columns.GetFirstColumn(
                DataGridViewElementStates.Visible, DataGridViewElementStates.Displayed).Visible = false;
            headGYS.DropDownMenu.RowFilterVisible = true;
            headGYS.DropDownMenu.MenuHeight = headGYS.DropDownMenu.MenuHeight - 20;
            headGYS.DropDown.tbLayout.RowCount = 1;
            headGYS.DropDown.panelBottom.Visible = false;
            headGYS.DropDown.tbLayout.RowCount = 1;
            headGYS.DropDown.Height = headGYS.Dgv.Height;

            headGYS.DropDownMenu.Need_flag = false;
            // After a choice in the menu, a Tab keystroke moves focus on to the next control.
            headGYS.DropDownMenu.NextTodoAction = k =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };

            // A chosen supplier puts its name in the box and its id in Tag; BindSPS reads Tag as
            // the id_gys filter, so both must be set together.
            headGYS.DropDown.SelectChanged += (data) =>
            {
                headGYS.Value = data.Text;
                headGYS.Tag = data.Id;
                headGYS.CloseMenu();
                headName.Focus();
            };
            headGYS.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };
            headGYS.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            headGYS.SearchClick += (object o, EventArgs e) =>
            {
                CloseOtherDropDown();
                headGYS.DropDownMenu.OpenMenu(headGYS.Value);
                headGYS.Focus();
            };

            // Refresh reloads suppliers; clearing DataSource before rebinding regenerates the
            // columns, so column 0 (Id) and the last column (地址) have to be hidden again.
            headGYS.DropDown.UpdateEvent += async () =>
            {
                DataTable dt = await GetData_Gys();
                headGYS.Dgv.DataSource = null;
                headGYS.Dgv.DataSource = dt;
                headGYS.Dgv.Columns[0].Visible = false;
                headGYS.Dgv.Columns[headGYS.Dgv.Columns.Count - 1].Visible = false;
                headGYS.DropDownMenu.RowFilterVisible = true;
            };
            headGYS.DropDown.AddEvent += () =>
            {
            };
        }
        /// <summary>
        /// Builds an eight-column table of suppliers with 序号 as a 1-based counter in list order, so
        /// three suppliers get 1, 2 and 3. On failure, a missing list or an empty list, only the
        /// empty columns come back.
        /// </summary>
        public async Task<DataTable> GetData_Gys()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id");
            dt.Columns.Add("序号");
            dt.Columns.Add("编码");
            dt.Columns.Add("名称");
            dt.Columns.Add("助记码");
            dt.Columns.Add("联系电话");
            dt.Columns.Add("公司电话");
            dt.Columns.Add("地址");

            // The service call runs on a thread-pool thread; the await resumes on the UI thread
            // before the table is filled.
            BaseResult result = await Task.Run(() => Tb_ShopspBLL.Get_Gys());
            if (result.Success)
            {
                List<Tb_Gys> data = result.Data as List<Tb_Gys>;
                if (data != null)
                {
                    if (data.Count <= 0)
                    {
                        return dt;
                    }

                    int i = 1;
                    data.ForEach(t =>
                    {
                        dt.LoadDataRow(new object[] {
                                    t.id.ToString(),(i++).ToString(),t.bm,t.mc,t.zjm,t.tel,t.companytel,t.address
                                }, true);
                    });
                }
            }
            return dt;
        }

        /// <summary>
        /// 关闭其他dropdown
        /// </summary>
        public void CloseOtherDropDown()
        {
            // Searches all child controls recursively and closes the menus of every UCSearch and
            // UCTreeViewSearch found.
            this.Controls.Find<UCSearch>(true).ForEach(t => { t.DropDownMenu.CloseMenu(); });
            this.Controls.Find<UCTreeViewSearch>(true).ForEach(t => { t.DropDownMenu.CloseMenu(); });
        }
        #endregion

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            BindSPS();
        }

        #region 绑定商品分类
        private async void BindSPFL()
        {
            // The mask covers the form while categories load; if Data is not a List<Tb_Spfl>, the
            // tree stays unchanged.
            MaskPanel mask = new MaskPanel(this, 30);
            BaseResult result = await Task.Run(() => Tb_ShopspBLL.Get_Spfl());
            mask.Dispose();
            List<Tb_Spfl> list = result.Data as List<Tb_Spfl>;
            if (list == null)
                return;

            BuildSPFL(list, treeView1);
            // Removing before adding keeps a single AfterSelect handler when the refresh label
            // reloads the tree.
            treeView1.AfterSelect -= TreeView1_AfterSelect;
            treeView1.AfterSelect += TreeView1_AfterSelect;
        }
        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            _id_spfl = e.Node.Name;
            BindSPS();
        }
        /// <summary>
        /// Clears the tree, adds a "全部" root with an empty Name, hangs categories under it from
        /// parent id "0", expands all and scrolls the root into view.
        /// </summary>
        private void BuildSPFL(List<Tb_Spfl> list, TreeView treeView)
        {
            TreeNode root = new TreeNode { Name = "", Text = "全部" };
            treeView.Nodes.Clear();
            treeView.Nodes.Add(root);
            BindSPFL(root, list, "0");
            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();
        }
        /// <summary>
        /// Each item whose id_father equals nodeId becomes a child, and its own children are found
        /// by its id. For example, A(id 1, father "0") and B(id 2, father 1) give 全部 &gt; A &gt; B.
        /// Items not reachable from "0" never appear.
        /// </summary>
        private void BindSPFL(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            foreach (Tb_Spfl item in list.FindAll(t => t.id_father == nodeId))
            {
                TreeNode node = new TreeNode { Name = item.id, Text = item.mc };
                parNode.Nodes.Add(node);
                BindSPFL(node, list, item.id);
            }
        }
        #endregion

        #region 绑定表格
        /// <summary>
        /// Collects filters in a Hashtable: "___" holds raw condition text, plus id_gys, id_spfl,
        /// and the fixed flag_state "1" and flag_type "1".
        /// </summary>
        private async void BindSPS()
        {
            Hashtable ht = new Hashtable();


            string mc = headName.Value ==null?"":headName.Value;
            string gys = headGYS.Tag == null?"":headGYS.Tag.ToString();


            // Non-empty text is matched as a substring of the name, barcode or zjm.
            if (!string.IsNullOrEmpty(mc))
            {
               string id_sp = "";
                var spbarcodes = Tb_ShopspBLL.Get_MultBarCodeList();
                if (spbarcodes != null)
                {
                    // If the text equals an entry in the multi-barcode list, that entry's product
                    // id is also matched exactly.
                    id_sp = spbarcodes.Find(t => t.barcode == mc) == null ? null : spbarcodes.Find(t => t.barcode == mc).id_sp;
                }
                // Single quotes are doubled before the text goes into the SQL literal, so O'Neil
                // becomes O''Neil.
                string mcSql = mc.Replace("'", "''");
                if (!string.IsNullOrEmpty(id_sp))
                {
                    ht.Add("___", SCBuild.Text("(ts.mc like '%" + mcSql + "%' or ts.barcode like '%" + mcSql + "%' or ts.zjm like '%" + mcSql + "%' or ts.id ='" + id_sp.Replace("'", "''") + "')"));
                }
                else
                {
                    ht.Add("___", SCBuild.Text("(ts.mc like '%" + mcSql + "%' or ts.barcode like '%" + mcSql + "%' or ts.zjm like '%" + mcSql + "%')"));
                }

            }

            if (!string.IsNullOrEmpty(gys))
                ht.Add("id_gys", gys);
            if (!string.IsNullOrEmpty(_id_spfl))
                ht.Add("id_spfl", _id_spfl);
            ht.Add("flag_state", "1");
            ht.Add("flag_type", "1");
            MaskPanel mask = new MaskPanel(this, 30,true,"正在查询...");
            BaseResult br = await Task.Run(() => Tb_ShopspBLL.GetItemList(ht));
            mask.Dispose();
            // If Data is not a product list, the grid and _query keep their previous contents.
            List<Tb_ShopSPList> list = br.Data as List<Tb_ShopSPList>;
            if (list == null)
                return;

            _query.Clear();
            int i = 0;
            foreach (Tb_ShopSPList item in list)
            {
                // xh counts from 1 in result order and is the key confirm uses to find rows.
                ++i;
                item.xh = i.ToString();
                // Prices are rounded to Global.dj_digit decimals before display.
                item.dj_ls = item.dj_ls.Digit(Global.dj_digit);
                item.dj_jh = item.dj_jh.Digit(Global.dj_digit);
                item.dj_hy = item.dj_hy.Digit(Global.dj_digit);
                item.dj_pf = item.dj_pf.Digit(Global.dj_digit);
                item.dj_ps = item.dj_ps.Digit(Global.dj_digit);
                // Codes become display text: any flag_state other than "1" shows 停用, any flag_type
                // other than "1" shows 服务商品, and flag_czfs "0" is 普通, "1" is 称重 and anything else
                // is 计件.
                item.flag_state = item.flag_state == "1" ? "正常" : "停用";
                item.flag_type = item.flag_type == "1" ? "普通商品" : "服务商品";
                item.flag_czfs = item.flag_czfs == "0" ? "普通" : item.flag_czfs == "1" ? "称重" : "计件";
                // Margin is (retail − purchase) / retail × 100 with two decimals, so dj_ls 10 and
                // dj_jh 7.5 give "25.00%". A zero retail price gives "0.00%" so there is no
                // division by zero.
                if (item.dj_ls == 0)
                {
                    item.mll = "0.00%";
                }
                else
                {
                    decimal mll = (item.dj_ls - item.dj_jh) / (item.dj_ls) * 100;
                    item.mll = mll.ToString("f2") + "%";
                }

                _query.Add(item);
            }
            M2_2.Fill(_query, false);
            DataGridView dgv = M2_2.dgv;
            if (dgv.Columns.Contains("mc"))
            {
                // Freezing the name column keeps it in view while scrolling sideways.
                dgv.Columns["mc"].Frozen = true;
            }
            //默认焦点
            SendKeys.Flush();
            headSearch.SelectStyle();
            headName.txtText.Focus(); headName.txtText.Select(0, headName.Value.Length);
        }

        private void Lab_fl_refresh_Click(object sender, EventArgs e)
        {
            BindSPFL();
        }

        #endregion

        #region 自定义事件
        /// <summary>
        /// Delete is swallowed and Escape disposes the form. Enter while headSearch has focus, or
        /// F5, searches again, and Ctrl+E confirms. Up and Down move focus into the grid and still
        /// pass the key on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete)
                return true;
            if (keyData == Keys.Escape)
                this.Dispose();
            if ((keyData == Keys.Return && headSearch.Focused) || keyData == Keys.F5)
            {
                BtnSearch_Click(null, null);
                //默认焦点
                SendKeys.Flush();
                headSearch.SelectStyle(); headName.Focus(); headName.txtText.Select(0, headName.Value.Length);
                return true;
            }
            if (keyData == (Keys.E | Keys.Control))
            {
                btnConfirm_Click(null, null);
                return true;
            }
            if (keyData == Keys.Down || keyData == Keys.Up)
            {
                M2_2.dgv.Focus(); SendKeys.Flush();
            }
            // Space flips the current row's check flag unless the current cell is in the "check"
            // column, in which case the key goes to the base handler. RefreshEdit runs before the
            // change and Refresh repaints afterwards.
            if (keyData == Keys.Space && M2_2.dgv.CurrentRow != null)
            {
                DataGridViewRow row = M2_2.dgv.CurrentRow;
                if (row != null)
                {
                    Tb_ShopSPList item = row.DataBoundItem as Tb_ShopSPList;
                    if (item != null && M2_2.dgv.CurrentCell.OwningColumn.Name != "check")
                    {
                        M2_2.dgv.RefreshEdit();
                        item.check = !item.check;
                        M2_2.dgv.Refresh();

                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Enter in the name box searches, then focus returns to its text box.
        /// </summary>
        private void HeadName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                BindSPS();
                headName.Focus(); headName.txtText.Focus();
            }
        }
        /// <summary>
        /// Downloads products behind a mask; only success shows a message.
        /// </summary>
        private async void head_loading_Click(object sender, EventArgs e)
        {
            MaskPanel mask = new MaskPanel(this, 30);
            BaseResult result = await Task.Run(() => Tb_ShopspBLL.DownLoadItem());
            mask.Dispose();
            if (result.Success)
            {
                using (Messages msg = new Messages("商品下载成功!"))
                {
                    msg.ShowDialog(this);
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// GetSelectIds gives numbers matched against each row's xh in _query, and numbers with no
        /// match are skipped. Prices are rounded again, the list goes to ReturnResult, and the form
        /// closes. With nothing selected, a message appears and the form stays open.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<int> ids = M2_2.GetSelectIds();
            if (ids.Count == 0)
            {
                using (Messages msg = new Messages("请选择商品"))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            List<Tb_Shopsp> results = new List<Tb_Shopsp>();
            foreach (int item in ids)
            {
                Tb_ShopSPList model = _query.Find(t => t.xh == item.ToString());
                if (model != null)
                {
                    Tb_Shopsp val = new Tb_Shopsp
                    {
                        barcode = model.barcode,
                        bm = model.bm,
                        mc = model.mc,
                        dw = model.dw,
                        dj_jh = model.dj_jh.Digit(Global.dj_digit),
                        dj_ls = model.dj_ls.Digit(Global.dj_digit),
                        dj_hy = model.dj_hy.Digit(Global.dj_digit),
                        dj_pf = model.dj_pf.Digit(Global.dj_digit),
                        dj_ps = model.dj_ps.Digit(Global.dj_digit),
                        gg = model.gg,
                        yxq = model.yxq,
                        scrq = model.scrq,
                        bz = model.bz,
                        id_sp = model.id_sp,
                        id = model.id,
                        id_kcsp = model.id_kcsp,
                        zhl = model.zhl
                    };
                    results.Add(val);
                }
            }

            // With no subscriber the results are dropped, but the form still closes.
            if (ReturnResult != null)
                ReturnResult(results);
            this.Close();
        }
        #endregion
    }
}
