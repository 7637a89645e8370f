/*
 * Runs a batch product-entry screen. Rows of Tb_ShopSPAddMult sit in Data_SPList and are bound to
 * DgvMultAdd; users fill them by typing, by Excel import or by bulk replacement. Unit, supplier
 * and category cells are picked from floating drop-down menus that the cell click and editing
 * handlers open and filter. The pick is stored in a shared field such as SelectedDw or
 * Selectedspfl_name before the cell is written, because DgvMultPkg_CellValueChanged copies that
 * field back into the cell. Save checks the rows, creates missing categories, sends each product
 * to Tb_ShopspBLL one at a time and writes each outcome into the row's reason.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Utility;
using JalriMex.ERP.Model;
using System.Threading.Tasks;
using JalriMex.PinYin;
using System.Runtime.Remoting.Contexts;

namespace JalriMex.ERP.UI
{
    public partial class FrmSP_AddMult : FrmBase
    {
        /// <summary>
        /// Product business service behind all loads, barcode generation and saves. It must be set
        /// before the form loads, because Load calls into it at once.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// Category service that Save uses to look up a category by name and to create one that is
        /// missing.
        /// </summary>
        public ITb_SpFLBLL tb_SpFLBLL { get; set; }

        /// <summary>
        /// One-shot flag: only the first row added while a tree category is selected gets that
        /// category put in by btnAddNewLine_Click. It is never set back to true.
        /// </summary>
        private bool isFirstNew { get; set; } = true;

        /// <summary>
        /// Backing list of grid rows. Fill binds it and BindData renumbers it. Import replaces it
        /// with a new list, so other code must not keep a reference to the old instance.
        /// </summary>
        private List<Tb_ShopSPAddMult> Data_SPList = new List<Tb_ShopSPAddMult>();

        /// <summary>
        /// Floating unit picker. Init_DW creates it before its first await, so the field is set by
        /// the time any cell click can reach it.
        /// </summary>
        private UCDataGridViewDropDown Dw_Menu;
        /// <summary>
        /// Unit table loaded once and cached. Init_DW only queries the service while this is still
        /// null.
        /// </summary>
        private DataTable DataSource_Dw;
        private string id_gys = string.Empty;
        private string id_pp = string.Empty;
        /// <summary>
        /// Category tree picker used by the spfl_name column. Its tree is filled by GetData_Spfl,
        /// just like Tree_SPFL.
        /// </summary>
        private UCTreeViewSearch SPFL_Menu;
        /// <summary>
        /// Name of the node last clicked in Tree_SPFL, which is a category id, or "0" for the root.
        /// CreateNewBarcodeAsync and the Enter-key category lookup read it.
        /// </summary>
        string selectedNode = string.Empty;
        /// <summary>
        /// Flat category list from the last successful GetData_Spfl call, kept alongside the tree
        /// built from it.
        /// </summary>
        List<Tb_Spfl> Data_SPFL = new List<Tb_Spfl>();
        List<Tb_Gys> Data_GYS = new List<Tb_Gys>();
        /// <summary>
        /// Floating supplier picker, built by Init_Gys in the same way as Dw_Menu.
        /// </summary>
        private UCDataGridViewDropDown Gys_Menu;
        private DataTable DataSource_Gys;
        /// <summary>
        /// Font used only by DgvMultPkg_CellPainting to draw the unit text.
        /// </summary>
        Font DrawFont = new Font("Arial", 9, FontStyle.Regular);
        /// <summary>
        /// Index of the dw column for the custom painting. It starts at 1 and is looked up again
        /// after every Fill, because refilling can change column positions.
        /// </summary>
        int DwColumnIndex = 1;
        /// <summary>
        /// Last unit chosen from Dw_Menu. DgvMultPkg_CellValueChanged writes it into any dw cell
        /// that changes.
        /// </summary>
        string SelectedDw = "";
        /// <summary>
        /// Weighing mode code ("0", "1" or "2") from the last combo pick. It is shared by all rows
        /// and lets the selection handler skip asking for a barcode again.
        /// </summary>
        string flag_czfs_old = "0";
        /// <summary>
        /// Raw text of the last combo item the selection handler accepted.
        /// </summary>
        string selectedAll = "";
        string selectitemValue_old = "普通";
        /// <summary>
        /// Latest bm or barcode text. The editing TextBox hook fills it while typing and the
        /// weighing-mode handler fills it after generating a code. DgvMultPkg_CellValueChanged
        /// copies it into changed bm or barcode cells.
        /// </summary>
        string dbz_newBarcode = "";
        /// <summary>
        /// Category name last picked in the side tree or the category menu. It goes into changed
        /// spfl_name cells, into new rows and into imported rows.
        /// </summary>
        string Selectedspfl_name = "";
        int GysColumnIndex = 1;
        /// <summary>
        /// Last supplier name chosen from Gys_Menu, written back by DgvMultPkg_CellValueChanged for
        /// the gys column.
        /// </summary>
        string SelectedGys = "";
        /// <summary>
        /// The grid reuses one editing TextBox for every text cell, so only the TextBox currently
        /// hooked and its handler are remembered here. That way the handler can be detached before
        /// another column attaches its own.
        /// </summary>
        TextBox hookedEditTextBox;
        EventHandler hookedTextChanged;
        public FrmSP_AddMult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the grid in a fixed order: bind the empty list with the weighing-mode combo
        /// column, set widths, load the tree, attach delete and cell handlers, create the pickers,
        /// then add the first row. The grid has columns by the time Init_DW and Init_Gys look up
        /// "dw".
        /// </summary>
        private void FrmSP_AddMult_Load(object sender, EventArgs e)
        {

            var list = Init_Flag_Czfs();
            // The first argument is the row list, and the list from Init_Flag_Czfs adds the 计量方式
            // combo column to the generated columns.
            DgvMultAdd.Fill(Data_SPList, true, list);
            
            // Needs the column set from the Fill above, because the widths are set by position.
            SetDgvCloumnWidth();

            Tree_SPFL.Nodes.Clear();
            GetData_Spfl(Tree_SPFL);

            // Delete hook for the grid control, also called from ProcessCmdKey on the Delete key.
            // It asks for confirmation and removes only the row at the given index. The empty
            // return string is the result the hook signature expects.
            DgvMultAdd.DeleteAction = delRowIndex =>
            {
                using (Messages frm = new Messages("确认删除选中商品吗？"))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        DgvMultAdd.dgv.Rows.RemoveAt(delRowIndex);
                    }
                }
                return "";
            };
            // Edit hook that does nothing and returns an empty string.
            DgvMultAdd.EditAction = delRowIndex =>
            {
                return "";
            };


            DgvMultAdd.CellEndEdit += DgvMultAdd_CellEndEdit;
            // Init_DW and Init_Gys are async void and are not awaited. Their menus exist right
            // away, but their data and selection callbacks attach only after each load finishes.
            Init_DW();
            Init_Gys();
            InitSPFL();
            // EditOnEnter opens the editor as soon as a cell becomes current, so
            // EditingControlShowing fires on every cell move and keeps the menu filtering hooked
            // to the right column.
            DgvMultAdd.dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            DgvMultAdd.dgv.CellClick += DgvMultPkg_CellClick;
            DgvMultAdd.dgv.EditingControlShowing += DgvMultPkg_Dw_EditingControlShowing;
            DgvMultAdd.dgv.CellValueChanged += DgvMultPkg_CellValueChanged;
            DgvMultAdd.dgv.CellPainting += DgvMultPkg_CellPainting;

            // Starts the grid with one row, so the Rows.Count check below normally passes.
            btnAddNewLine_Click(null, null);

            if (DgvMultAdd.dgv.Rows.Count == 1)
            {
                DgvMultAdd.dgv.FirstDisplayedScrollingRowIndex = 0;
                // Moves to the reason cell and queues an Enter. ProcessCmdKey then handles that
                // Enter with the normal Enter rule for that column.
                DgvMultAdd.dgv.CurrentCell = DgvMultAdd.dgv.Rows[0].Cells["reason"];
                SendKeys.Send("{Enter}");
            }
        }
        /// <summary>
        /// Marks the header text of the five columns Save requires in red. It must run again after
        /// each Fill, because refilling rebuilds the header cells.
        /// </summary>
        void setHeaderStyle()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.ForeColor = Color.Red;
            DgvMultAdd.dgv.Columns["barcode"].HeaderCell.Style = style;
            DgvMultAdd.dgv.Columns["bm"].HeaderCell.Style = style;
            DgvMultAdd.dgv.Columns["mc"].HeaderCell.Style = style;
            DgvMultAdd.dgv.Columns["spfl_name"].HeaderCell.Style = style;
            DgvMultAdd.dgv.Columns["dw"].HeaderCell.Style = style;
        }
        /// <summary>
        /// Repaints the grid after an edit ends so the custom-painted unit cells show the new
        /// value.
        /// </summary>
        private void DgvMultAdd_CellEndEdit(object obj)
        {
            DgvMultAdd.dgv.Refresh();
        }
        /// <summary>
        /// async void so that the click event can await Save. Ctrl+S calls this too.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            await Save();
        }

        /// <summary>
        /// Saves rows one product at a time and returns the BaseResult of the last service call, or
        /// of the first failed check. When the grid source is not a SortableBindingList, nothing is
        /// checked or saved.
        /// </summary>
        private async Task<BaseResult> Save()
        {
            var result = new BaseResult();
            // Reads the grid's own binding list rather than Data_SPList, so rows removed through
            // the grid are not saved.
            var dgvData = DgvMultAdd.dgv.DataSource as SortableBindingList<Tb_ShopSPAddMult>; // 本次数据源
            if (dgvData != null)
            {
                // Rows missing any of barcode, bm or mc are dropped here and never saved or
                // marked. Only the remaining rows go through the checks below.
                List<Tb_ShopSPAddMult> resultList = dgvData.Where(t => !string.IsNullOrEmpty(t.barcode) && !string.IsNullOrEmpty(t.bm) && !string.IsNullOrEmpty(t.mc)).ToList();

                if (resultList.Any(t => string.IsNullOrEmpty(t.mc)))
                {
                    ShowMsg(DgvMultAdd, "存在商品名称为空");
                    result.Success = false;
                    return result;
                }
                if (resultList.Any(t => string.IsNullOrEmpty(t.bm)))
                {
                    ShowMsg(DgvMultAdd, "存在商品编码为空");
                    result.Success = false;
                    return result;
                }
                if (resultList.Any(t => string.IsNullOrEmpty(t.barcode)))
                {
                    ShowMsg(DgvMultAdd, "存在商品条码为空");
                    result.Success = false;
                    return result;
                }
                // Together with the 5-character limit for weighed and counted goods further down,
                // this means those goods need a barcode of exactly 5 characters. For example
                // "1234" fails here, and "123456" with mode 称重 is skipped in the loop.
                if (resultList.Any(t =>t.barcode.Length<5))
                {
                    ShowMsg(DgvMultAdd, "条码不能少于5个字符");
                    result.Success = false;
                    return result;
                }
                // Any single failing row stops the whole batch before anything is sent, with one
                // message for the first rule broken.
                if (resultList.Any(t => t.mc.Length >80))
                {
                    ShowMsg(DgvMultAdd, "商品名称最多80个字符");
                    result.Success = false;
                    return result;
                }
                if (resultList.Any(t => string.IsNullOrEmpty(t.dw)))
                {
                    ShowMsg(DgvMultAdd, "存在数据单位为空，请选择");
                    result.Success = false;
                    return result;
                }
                if (resultList.Any(t => string.IsNullOrEmpty(t.spfl_name)))
                {
                    ShowMsg(DgvMultAdd, "存在类别名称为空");
                    result.Success = false;
                    return result;
                }
                // Covers the form with a progress mask until the loop finishes. It is disposed
                // below after the loop, and also inside the loop when a category save fails.
                MaskPanel mask = new MaskPanel(this, 30, true, "正在批量保存...");
                ///保存逻辑 开启新线程。

                var temp = WordsHelper.GetFirstPinyin("1");

                foreach (var item in resultList)
                {
                    // 如果分类不存在，则添加分类
                    Hashtable htSave;
                    // The combo column writes its label into flag_czfs, so a label found there is
                    // moved to mc_czfs first. Then flag_czfs becomes the code. Example: flag_czfs
                    // "计件" gives mc_czfs "计件" and flag_czfs "2". Any other value keeps mc_czfs and
                    // maps it, so a null mc_czfs gives "0".
                    item.mc_czfs = item.flag_czfs == "称重" || item.flag_czfs == "计件" || item.flag_czfs == "普通" ? item.flag_czfs : item.mc_czfs;
                    item.flag_czfs = item.mc_czfs == "称重" ? "1" : item.mc_czfs == "计件" ? "2" : "0";
                    //防止超过国标13位条码
                    if ("1,2".Contains(item.flag_czfs) && item.barcode.Length > 5)
                    {
                        // The row is skipped without a service call and the message goes into its
                        // reason column.
                        item.reason = "计量方式为称重，计件商品，条码长度为五位";
                        continue;
                    }
                    // A category name the service does not know is created first, with parent "0",
                    // an empty bm and the current time.
                    if (tb_SpFLBLL.GetModel(item.spfl_name) == null)
                    {
                        Tb_Spfl spfl = new Tb_Spfl();


                        string idFather = "0";
                        // idFather is set to "0" just above, so splitting on '|' leaves it as "0".
                        if (!string.IsNullOrEmpty(idFather))
                        {
                            idFather = idFather.Split('|').Length > 0 ? idFather.Split('|')[0].Trim() : "0";
                        }
                        else
                        {
                            idFather = "0";
                        }
                        spfl.id_father = idFather;
                        spfl.mc = item.spfl_name;
                        spfl.bm = "";
                        spfl.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        List<Tb_Spfl> model = new List<Tb_Spfl> { spfl };
                        // Category saves run off the UI thread, one at a time, for each row whose
                        // category is missing.
                        var result1 = await Task.Run(() => tb_SpFLBLL.SaveData(model));
                        if (!result1.Success)
                        {
                            // When the category save fails, its first message is stored in reason,
                            // but the loop still goes on to the product save, whose outcome then
                            // overwrites reason.
                            item.reason = result1.Message.FirstOrDefault();
                            mask.Dispose();
                        }
                    }
                    // zjm is made from the first pinyin letters of the product name.
                    item.zjm = WordsHelper.GetFirstPinyin(item.mc);
                    // Each product is sent alone, as a one-item list under the key "shopspList". A
                    // failure therefore affects only that row's reason, and earlier rows stay
                    // saved.
                    SortableBindingList<Tb_ShopSPAddMult> dt = new SortableBindingList<Tb_ShopSPAddMult>();
                    dt.Clear();
                    dt.Add(item);
                    htSave = new Hashtable { { "shopspList", dt } };
                    result = await Task.Run(() => Tb_ShopspBLL.MultAddShopsp(htSave));
                    // Success with no message, or a null first message, counts as saved. Otherwise
                    // the first message, even on success, becomes the row's reason.
                    if (result.Success)
                    {
                        if (result.Message.Count == 0 || result.Message.FirstOrDefault() == null)
                        {
                            item.reason = "保存成功";
                            continue;
                        }
                    }
                    item.reason = result.Message.FirstOrDefault();
                }
                mask.Dispose();
                // The "done" message shows even when some rows were skipped or failed. The results
                // are visible only in each row's reason.
                using (Messages frm = new Messages("保存完成....", true))
                {
                    frm.ShowDialog(this);
                }
            }
            return result;
        }
        /// <summary>
        /// Closes every drop-down: the UCSearch and UCTreeViewSearch controls found among the
        /// form's children, plus the unit and supplier pickers when they are visible. Most click
        /// handlers call this before opening a menu, so only one menu is open at a time.
        /// </summary>
        public void CloseOtherDropDown()
        {
            foreach (var item in this.Controls.Find<UCSearch>(true))
            {
                item.DropDownMenu.CloseMenu();
            }
            foreach (var item in this.Controls.Find<UCTreeViewSearch>(true))
            {
                item.DropDownMenu.CloseMenu();
            }
            if (Dw_Menu != null && Dw_Menu.Visible)
            {
                Dw_Menu.CloseMenu();
                Dw_Menu.Visible = false;
            }
            if (Gys_Menu != null && Gys_Menu.Visible)
            {
                Gys_Menu.CloseMenu();
                Gys_Menu.Visible = false;
            }

            if (Dw_Menu != null && Dw_Menu.Visible)
            {
                Dw_Menu.CloseMenu();
                Dw_Menu.Visible = false;
            }

        }

        /// <summary>
        /// Sets widths by position, starting at column index 2. The grid must have at least 22
        /// columns (indexes 2 to 21), or an index will be out of range.
        /// </summary>
        private void SetDgvCloumnWidth()
        {
            DataGridView dgv = DgvMultAdd.dgv;
            if (dgv == null)
            {
                return;
            }
            int colIndex = 2; // 从第三列开始设置宽度
            dgv.Columns[colIndex++].Width = 50;
            dgv.Columns[colIndex++].Width = 103;
            dgv.Columns[colIndex++].Width = 103;
            dgv.Columns[colIndex++].Width = 150;
            dgv.Columns[colIndex++].Width = 80;
            dgv.Columns[colIndex++].Width = 80;
            dgv.Columns[colIndex++].Width = 100;
            dgv.Columns[colIndex++].Width = 80;
            dgv.Columns[colIndex++].Width = 80;
            dgv.Columns[colIndex++].Width = 80;
            dgv.Columns[colIndex++].Width = 80;
            dgv.Columns[colIndex++].Width = 80;
            dgv.Columns[colIndex++].Width = 100;
            dgv.Columns[colIndex++].Width = 100;
            dgv.Columns[colIndex++].Width = 100;
            dgv.Columns[colIndex++].Width = 100;
            dgv.Columns[colIndex++].Width = 150;
            dgv.Columns[colIndex++].Width = 150;
            dgv.Columns[colIndex++].Width = 150;
            dgv.Columns[colIndex++].Width = 100;


        }
        /// <summary>
        ///商品分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeView_SPFL_Click(object sender, EventArgs e)
        {
            // Remembers the clicked node's Name and Text. For nodes built by Buildspfl these are
            // the category id and its name. They are used later for barcode generation, new rows
            // and imports.
            CloseOtherDropDown();
            TreeNode tn = Tree_SPFL.SelectedNode;
            if (tn == null)
            {
                return;
            }
            selectedNode = tn.Name.ToString().Trim();
            Selectedspfl_name = tn.Text.Trim();
        }
        /// <summary>
        /// Selects the node under the cursor, or clears the selection over empty space. The Click
        /// handler then reads the node just pressed, and returns early when there is none.
        /// </summary>
        private void Tree_SPFL_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is TreeView)
            {
                Tree_SPFL.SelectedNode = Tree_SPFL.GetNodeAt(e.X, e.Y);
            }
        }

        /// <summary>
        /// async void: fetches categories off the UI thread and builds the tree into whichever
        /// TreeView is passed. Callers clear the nodes first. On failure or an empty list the tree
        /// is left as the caller left it.
        /// </summary>
        public async void GetData_Spfl(TreeView treeView)
        {
            var result = await Task.Run(() => Tb_ShopspBLL.Get_Spfl());
            if (result.Success)
            {
                var list = result.Data as List<Tb_Spfl>;
                if (list != null)
                {
                    if (list.Count <= 0) { return; }
                    Data_SPFL = list;
                    Buildspfl(list, treeView);

                }
            }
        }
        /// <summary>
        /// Adds a root named "0" with text 全部 and attaches all categories under it. Categories
        /// whose id_father matches no id in the list and is not "0" never appear.
        /// </summary>
        void Buildspfl(List<Tb_Spfl> list, TreeView treeView)
        {
            // 创建根节点
            TreeNode rootNode = new TreeNode
            {
                Name = "0",
                Text = "全部"
            };
            // 将根节点添加到树中
            treeView.Nodes.Add(rootNode);
            // Example: categories {id 5, father "0"} and {id 9, father "5"} give 全部 → 5 → 9.
            Bind(rootNode, list, "0");
            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();

        }
        /// <summary>
        /// 绑定树形列表
        /// </summary>
        void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Depth-first: each child is attached, then its own children are found by matching
            // id_father to its id. This searches the full list once per node.
            foreach (var item in list.FindAll(t => t.id_father == nodeId))
            {
                TreeNode tn = new TreeNode
                {
                    Name = item.id.ToString(),
                    Text = item.mc
                };

                parNode.Nodes.Add(tn);
                Bind(tn, list, item.id);
            }

        }
        /// <summary>
        /// Builds the supplier table for Gys_Menu. All values are strings, and 序号 is a running
        /// count starting at 1 in service order. On failure or no data the table has its columns
        /// but no rows.
        /// </summary>
        public async Task<DataTable> GetData_Gys()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id");
            dt.Columns.Add("名称");
            dt.Columns.Add("序号");
            dt.Columns.Add("编码");
            dt.Columns.Add("zjm");
            dt.Columns.Add("联系电话");
            dt.Columns.Add("公司电话");
            dt.Columns.Add("地址");
            var result = await Task.Run(() => Tb_ShopspBLL.Get_Gys());
            if (result.Success)
            {
                var list = result.Data as List<Tb_Gys>;
                if (list != null)
                {
                    if (list.Count <= 0) { return dt; }
                    int i = 1;
                    list.ForEach(t =>
                    {
                        // LoadDataRow with true accepts each row at once, so the table has no
                        // pending changes.
                        dt.LoadDataRow(new[] { t.id.ToString(), t.mc, (i++).ToString(), t.bm, t.zjm, t.tel, t.companytel, t.address }, true);
                    });
                }
            }
            return dt;
        }
        /// <summary>
        /// Brand table of id, name and name initials. It comes back empty, with columns only, when
        /// the call fails or returns nothing.
        /// </summary>
        public async Task<DataTable> GetData_PP()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("品牌");
            dt.Columns.Add("zjm");
            var result = await Task.Run(() => Tb_ShopspBLL.Get_PP());
            if (result.Success)
            {
                var list = result.Data as List<Tb_PP>;
                if (list != null)
                {
                    if (list.Count <= 0) { return dt; }
                    list.ForEach(t =>
                    {
                        dt.LoadDataRow(new[] { t.id, t.mc, WordsHelper.GetFirstPinyin(t.mc) }, true);
                    });
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns "" for null or empty, "yyyy-MM-dd" when the text parses as a date (any time part
        /// is dropped), and the input unchanged otherwise.
        /// </summary>
        private string FormartDate(string date)
        {
            if (string.IsNullOrEmpty(date))
            {
                return "";
            }
            if (DateTime.TryParse(date, out DateTime dt))
            {
                return dt.ToString("yyyy-MM-dd");
            }
            return date;
        }
        /// <summary>
        /// 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TitleMenu_FunctionClick(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;

            switch (name)
            {
                case "btnAdd":
                    // The callback runs when FrmItemAdd closes and shows a message only. It does
                    // not reload the grid.
                    using (var frm = AutoFac.Resolve<FrmItemAdd>())
                    {
                        //设置回调
                        frm.FormCloseCallback = () =>
                        {
                            MessageBox.Show("添加成功，刷新本地");
                        };
                        frm.ShowDialog(this);
                    }
                    break;
                case "btnAddBulk":
                    using (var frm = AutoFac.Resolve<FrmItemAdd>())
                    {
                        frm.ShowDialog(this);
                    }
                    break;
                case "btnDelete":
                    // Asks for at least one selected row before confirming. BodyDelete checks the
                    // selection again itself.
                    int rowCount = DgvMultAdd.GetSelectIds().Count;
                    if (rowCount == 0)
                    {
                        using (Messages frm = new Messages("请选择删除行", true))
                            frm.ShowDialog(this);
                        return;
                    }
                    using (Messages frm = new Messages("确认删除选中商品吗？"))
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            BodyDelete();
                        }
                    break;
            }
        }


        /// <summary>
        /// Removes the selected rows from Data_SPList by matching each selected id to xh. It only
        /// changes the list and does not refill the grid. An id with no match makes Remove(null),
        /// which removes nothing.
        /// </summary>
        private void BodyDelete()
        {
            List<int> deleteIds = DgvMultAdd.GetSelectIds();
            if (deleteIds.Count == 0)
            {
                using (Messages frm = new Messages("请选择删除行", true)) frm.ShowDialog(this);
                return;
            }
            foreach (var item in deleteIds)
            {
                Tb_ShopSPAddMult spModel = Data_SPList.FirstOrDefault(t => t.xh == item.ToString());
                Data_SPList.Remove(spModel);
            }
        }


        /// <summary>
        /// Opens the supplier finder with a selection handler that does nothing, so choosing there
        /// changes nothing on this form.
        /// </summary>
        private void headKH_ButtonClick(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmSPGYS_Find>())
            {
                frm.SelectChanged += model =>
                {
                };
                frm.ShowDialog(this);
            }
        }

        private void M2_101_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 生成BARCODE
        /// </summary>
        /// <param name="flag_czfs"></param>
        /// <param name="maskControl">需要遮罩的控件</param>
        /// <returns></returns>
        private async Task<Tb_ShopspBarCode> CreateNewBarcodeAsync(string flag_czfs = null, Control maskControl = null)
        {
            string id_spfl = selectedNode;
            Tb_ShopspBarCode barcode = new Tb_ShopspBarCode();
            //id_spfl 可无；
            if (string.IsNullOrEmpty(id_spfl)) { id_spfl = "0"; }
            if (string.IsNullOrEmpty(flag_czfs)) { flag_czfs = "0"; }
            MaskPanel mask;
            if (maskControl != null)
            {
                // Masks only the control that raised the request when one is given, otherwise the
                // whole form. The mask is removed as soon as the call returns.
                mask = new MaskPanel(maskControl);
            }
            else
            {
                mask = new MaskPanel(this);
            }

            var rt = await Task.Run(() => Tb_ShopspBLL.CreateBarcodeAndBm(flag_czfs, id_spfl));
            mask.Dispose();
            if (rt.Success)
            {
                // The service returns the barcode object as JSON text in Data.
                barcode = JsonConvert.DeserializeObject<Tb_ShopspBarCode>(rt.Data.ToString());
            }
            return barcode;
        }
        /// <summary>
        /// Clicking empty form space closes any open drop-down.
        /// </summary>
        private void FrmSP_AddMult_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }

        private void TitleMenu_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }

        private void Dgv_SPList_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }

        private void M2_1_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }
        private void M1_2_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }
        /// <summary>
        /// Esc is routed here by ProcessCmdKey.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void M2_1_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sizes the outer split to the form and pins the header panel at 35 pixels on every
        /// resize, so the header row keeps its height.
        /// </summary>
        private void FrmSP_AddMult_SizeChanged(object sender, EventArgs e)
        {
            this.splitContainer1.Size = this.Size;
            this.splitContainer1.SplitterDistance = 35;
            this.splitContainer1.IsSplitterFixed = true;

        }
        /// <summary>
        /// Unit table for Dw_Menu: id, unit name and its pinyin initials, used for keyword search.
        /// </summary>
        public async Task<DataTable> GetData_Dw()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("单位");
            dt.Columns.Add("zjm");
            var result = await Task.Run(() => Tb_ShopspBLL.Get_dw());
            if (result.Success)
            {
                var list = result.Data as List<tb_dw>;
                if (list != null)
                {
                    if (list.Count <= 0) { return dt; }
                    list.ForEach(t =>
                    {
                        dt.LoadDataRow(new[] { t.id, t.dw, WordsHelper.GetFirstPinyin(t.dw) }, true);
                    });
                }
            }
            return dt;
        }
        /// <summary>
        /// Same unit query as GetData_Dw, but returns the raw list, or null on failure or when the
        /// data is not a List&lt;tb_dw&gt;. An empty list is returned as is.
        /// </summary>
        public async Task<List<tb_dw>> GetData_Dw_List()
        {
            var result = await Task.Run(() => Tb_ShopspBLL.Get_dw());
            if (result.Success)
            {
                var list = result.Data as List<tb_dw>;
                if (list != null)
                {
                    return list;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds the unit picker: the id and 单位 columns are returned on selection, searching
        /// matches 单位 or zjm, and everything is sized 200 wide. Dbz_Dw_Menu_SelectChanged handles
        /// the selection.
        /// </summary>
        private async void Init_DW()
        {
            //门店自己的单位库//所有单位
            Dw_Menu = new UCDataGridViewDropDown();
            if (DataSource_Dw == null)
            {
                DataSource_Dw = await this.GetData_Dw();
            }
            Dw_Menu.Dgv.DataSource = DataSource_Dw;
            Dw_Menu.CallBackColumns = "id,单位";
            /// 关键字查找字段;
            Dw_Menu.KeyWordsFilter = "单位,zjm";
            Dw_Menu.Width = 200;
            Dw_Menu.Dgv.Width = 200;
            Dw_Menu.DropDown.Width = 200;
            Dw_Menu.Dgv.AllowUserToResizeRows = false;
            Dw_Menu.Dgv.ColumnHeadersVisible = false;
            //改编宽，显示滚动条，以显示完整字
            Dw_Menu.DropDown.btnAdd.Width = 48;
            Dw_Menu.DropDown.btnRefresh.Width = 48;
            //设置回调
            Dw_Menu.DropDown.SelectChanged += Dbz_Dw_Menu_SelectChanged;

            // Runs after the await, so by then the grid has its columns from Load's Fill.
            if (DgvMultAdd.dgv.Columns.Count > 0)
            {
                DwColumnIndex = DgvMultAdd.dgv.Columns["dw"].Index;
            }
        }
        /// <summary>
        ///单位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvMultPkg_Dw_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Runs whenever an editor appears, because of EditOnEnter. First the handler from the
            // previous cell is detached, so typing in one column never drives another column's
            // search.
            string columnName = DgvMultAdd.dgv.CurrentCell.OwningColumn.Name;
            HookEditTextBox(null, null);

            if (columnName.Equals("dw"))
            {
                var editTextBox = (TextBox)e.Control;
                if (editTextBox == null)
                {
                    return;
                }
                // Each keystroke in a dw cell filters the unit menu by the trimmed text.
                HookEditTextBox(editTextBox, (sender1, e1) =>
                {
                    string keywords = editTextBox.Text.Trim();
                    Dw_Menu.SearchByKeyword(keywords);
                });
            }
            else if (columnName.Equals("gys"))
            {
                var editTextBox = (TextBox)e.Control;
                if (editTextBox == null)
                {
                    return;
                }
                HookEditTextBox(editTextBox, (sender1, e1) =>
                {
                    string keywords = editTextBox.Text.Trim();
                    Gys_Menu.SearchByKeyword(keywords);
                });
            }
            else if (columnName.Equals("spfl_name"))
            {
                var editTextBox = (TextBox)e.Control;
                if (editTextBox == null)
                {
                    return;
                }
                HookEditTextBox(editTextBox, (sender1, e1) =>
                {
                    string keywords = editTextBox.Text.Trim();
                    SPFL_Menu.UCTreeView.DoSearch(keywords);
                });
            }
            else if (columnName.Equals("bm") || columnName.Equals("barcode"))
            {
                var editTextBox = (TextBox)e.Control;
                if (editTextBox == null)
                {
                    return;
                }
                // In bm and barcode cells the typed text is copied into dbz_newBarcode.
                // DgvMultPkg_CellValueChanged writes that field back, so what was typed is what
                // stays.
                HookEditTextBox(editTextBox, (sender1, e1) =>
                {
                    dbz_newBarcode = editTextBox.Text.Trim();
                    return;
                });

            }
            else if (DgvMultAdd.dgv.CurrentCell.OwningColumn.DataPropertyName == "flag_czfs")
            {
                var comboBox = (ComboBox)e.Control;
                comboBox.SelectedIndexChanged -= FrmSP_Add_SelectedIndexChanged;
                comboBox.SelectedIndexChanged += FrmSP_Add_SelectedIndexChanged;  // 添加计量方式的选择改变事件
            }

        }
        /// <summary>
        /// Keeps at most one TextChanged handler attached: the old pair is detached, then the new
        /// pair is stored and attached. Passing null for both only detaches.
        /// </summary>
        private void HookEditTextBox(TextBox box, EventHandler handler)
        {
            if (hookedEditTextBox != null && hookedTextChanged != null)
            {
                hookedEditTextBox.TextChanged -= hookedTextChanged;
            }
            hookedEditTextBox = box;
            hookedTextChanged = handler;
            if (box != null && handler != null)
            {
                box.TextChanged += handler;
            }
        }
        /// <summary>
        /// 单位列显示带按钮样式
        /// </summary>
        private void DgvMultPkg_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Custom-draws every data cell of the dw column. It fills the background, draws the
            // right and bottom grid lines, draws the drop-down arrow image at the right edge and
            // writes the text. Handled = true stops the grid from drawing over it.
            if (e.RowIndex >= 0 && e.ColumnIndex == DwColumnIndex)
            {
                DataGridView dgv = DgvMultAdd.dgv;
                var dataCellValue = dgv.Rows[e.RowIndex].Cells["dw"].Value;
                var btnImage = Properties.Resources.btnDown1; //按钮image

                var cellValue = dataCellValue == null ? "" : dataCellValue.ToString();  //单元格的值
                var cellCtrlWidth = dgv.Columns["dw"].Width; //控件宽度
                // The arrow's left edge is the cell's left plus the column width minus the image
                // width. Its size comes from the cell height: a 36-pixel cell gives a 21×24 box
                // starting 6 pixels down.
                var destRect = new Rectangle(e.CellBounds.X + cellCtrlWidth - btnImage.Width, e.CellBounds.Y + 6, e.CellBounds.Height - 15, e.CellBounds.Height - 12);

                using (Brush cellGridBrush = new SolidBrush(dgv.GridColor))
                using (Brush cellBackground = new SolidBrush(e.CellStyle.BackColor))
                using (Pen cellLinePen = new Pen(cellGridBrush, 2))
                {
                    e.Graphics.FillRectangle(cellBackground, e.CellBounds);
                    Point pnt1 = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top);
                    Point pnt2 = new Point(e.CellBounds.Left + e.CellBounds.Width, e.CellBounds.Top + e.CellBounds.Height);
                    Point pnt3 = new Point(e.CellBounds.Left, e.CellBounds.Top + e.CellBounds.Height);
                    Point[] pnts = { pnt1, pnt2, pnt3 };
                    e.Graphics.DrawLines(cellLinePen, pnts);
                    e.Graphics.DrawImage(btnImage, destRect);
                    e.Graphics.DrawString(cellValue, DrawFont, Brushes.Black, e.CellBounds.Left + 5, e.CellBounds.Top + 10, StringFormat.GenericTypographic);
                    e.Handled = true;
                }
            }

        }
        /// <summary>
        /// 单位选择回调
        /// </summary>
        private void Dbz_Dw_Menu_SelectChanged(DistinctKeyValue data)
        {
            Dw_Menu.CloseMenu();
            DataGridView dgv = DgvMultAdd.dgv;
            SelectedDw = data.Text;
            dgv.CurrentCell.Value = SelectedDw;
            JumpToVisibleColumn(dgv);
        }
        /// <summary>
        /// Re-entry guard for DgvMultPkg_CellValueChanged. It is set for the whole body and cleared
        /// in finally.
        /// </summary>
        private bool _cellValueChanging;
        /// <summary>
        /// 单位变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvMultPkg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 本事件内的提交和赋值会再次触发本事件（Mono 对相同的值也触发），不重入
            if (e.RowIndex == -1 || _cellValueChanging) return;
            _cellValueChanging = true;
            try {
            DataGridView dgv = DgvMultAdd.dgv;

            // Committing here pushes the edited value into the bound item before it is
            // overwritten.
            dgv.EndEdit();
            string colName = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            if (colName == "")
            {
                return;
            }
            if (colName == "dw")
            {
                dgv[colName, e.RowIndex].Value = SelectedDw;
            }
            else if (colName == "gys")
            {
                dgv[colName, e.RowIndex].Value = SelectedGys;

            }
            else if (colName == "spfl_name")
            {
                dgv[colName, e.RowIndex].Value = Selectedspfl_name;

            }
            else if (colName == "bm" || colName == "barcode")
            {
                dgv[colName, e.RowIndex].Value = dbz_newBarcode;
            }
            // This is a substring test on the joined names, so the exact names dj_ls, dj_hy, dj_jh
            // and sl_qc all match. All four are rounded to Global.dj_digit places.
            if ("dj_ls,dj_hy,dj_jh,sl_qc".Contains(colName))
            {
                dgv[colName, e.RowIndex].Value = decimal.Parse(dgv[colName, e.RowIndex].Value.ToString()).Digit(Global.dj_digit);
            }
            } finally { _cellValueChanging = false; }
        }
        /// <summary>
        /// Also attached to CellEnter by Init_Gys, so it runs when keys move the current cell too.
        /// It closes unrelated menus, then opens the picker that belongs to the current column just
        /// under the cell.
        /// </summary>
        private void DgvMultPkg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = DgvMultAdd.dgv;

            string colName = dgv.CurrentCell.OwningColumn.Name;
            // 切换列时,先关闭其他下拉菜单
            CloseOtherDropDown();
            // A substring test against "dw,gys,spfl_name": any other column closes all three
            // pickers.
            if ("dw,gys,spfl_name".Contains(colName) == false)
            {
                Gys_Menu.CloseMenu();
                Dw_Menu.CloseMenu();
                SPFL_Menu.CloseMenu();
            }
            if (colName.Equals("dw"))
            {
                Gys_Menu.CloseMenu();
                SPFL_Menu.CloseMenu();
            }
            else if (colName.Equals("gys"))
            {
                Dw_Menu.CloseMenu();
                SPFL_Menu.CloseMenu();
            }
            else if (colName.Equals("spfl_name"))
            {
                SPFL_Menu.CloseMenu();
                Gys_Menu.CloseMenu();
                Dw_Menu.CloseMenu();
            }
            if (colName.Equals("dw"))
            {
                Rectangle rect = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, false);
                // Turns the cell's grid position into screen coordinates by adding the form's
                // position, the side tree's width and fixed offsets. Example: form at (100, 50),
                // tree 180 wide, cell at left 400, top 72, height 36 gives x 685 and y 233.
                int x = this.Left + Tree_SPFL.Width + rect.Left + 5;
                int y = this.Top + rect.Top + rect.Height + 75;
                Dw_Menu.DropDown.BringToFront();

                Dw_Menu.OpenMenu(x, y);

                Dw_Menu.DropDown.Width = 150;
                // Hides the unit menu's id and zjm columns so only the unit name shows.
                Dw_Menu.Dgv.Columns[0].Visible = false;
                Dw_Menu.Dgv.Columns[2].Visible = false;
            }
            else if (colName.Equals("gys"))
            {
                Rectangle rect = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, false);
                int x = this.Left + Tree_SPFL.Width + rect.Left + 5;
                int y = this.Top + rect.Top + rect.Height + 75;
                Gys_Menu.DropDown.BringToFront();

                Gys_Menu.OpenMenu(x, y);

                Gys_Menu.DropDown.Width = 600;
                // Hides Id and 序号 in the supplier menu, leaving name, code, initials and contact
                // columns.
                Gys_Menu.Dgv.Columns[0].Visible = false;
                Gys_Menu.Dgv.Columns[2].Visible = false;
            }
            else if (colName.Equals("spfl_name"))
            {
                Rectangle rect = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, false);
                int x = this.Left + Tree_SPFL.Width + rect.Left;
                int y = this.Top + rect.Top + rect.Height + 20;
                // The category menu is placed with offsets different from the other two pickers
                // and opens with an empty search.
                SPFL_Menu.DropDownMenu.Location = new Point(x, y);
                SPFL_Menu.DropDownMenu.BringToFront();
                SPFL_Menu.OpenMenu("");
            }

        }
        /// <summary>
        /// Runs when the weighing-mode combo changes. It reads the mode code, skips if nothing
        /// changed, then asks the service for a new code and writes it into both bm and barcode of
        /// the current row.
        /// </summary>
        private async void FrmSP_Add_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridView dgv = DgvMultAdd.dgv;
            int r = dgv.CurrentCell.RowIndex;
            object _xh = dgv.Rows[r].Cells["xh"].FormattedValue;

            /************计量方式相关逻辑**********************/
            if (r < 0)
            {
                return;
            }
            var comboBox = sender as ComboBox;
            if (comboBox == null) { return; }
            if (comboBox.SelectedItem == null) { return; }
            string selectitem_old = comboBox.SelectedItem.ToString();
            string selectitemValue = comboBox.SelectedValue.ToString();
            if (!(selectitem_old.Contains("普通") || selectitem_old.Contains("称重") || selectitem_old.Contains("计件")))
            {
                return;
            }
            // The combo items are anonymous objects whose ToString is like "{ mc_czfs = 称重,
            // flag_czfs = 1 }". Taking the text after the last '=' and removing '}' leaves "1".
            string flag_czfs = selectitem_old.Split('=').Last().Replace("}", "").Trim();
            // flag_czfs_old is shared by every row, so the pick is also compared with the mode the
            // row already holds; a new barcode is skipped only when both match. The first pick of
            // 普通 is also skipped, because the field starts at "0".
            if (flag_czfs.Equals(flag_czfs_old) && selectitemValue == (dgv.CurrentCell.Value?.ToString() ?? "普通"))
            {
                // Skipped when the mode matches the last pick and the label matches the cell's
                // value, which counts as 普通 when empty.
                return;
            }
            flag_czfs_old = flag_czfs;
            selectitemValue_old = selectitemValue;
            selectedAll = selectitem_old;


            // The combo control is masked while the barcode request runs.
            var barcode = await CreateNewBarcodeAsync(flag_czfs, comboBox);


            if (flag_czfs == "1" || flag_czfs == "2")
            {
                var dgvData = dgv.DataSource as SortableBindingList<Tb_ShopSPAddMult>;
                if (dgvData != null)
                {
                    // For weighed or counted goods, a generated code already used in this grid is
                    // shifted by the row's xh minus 1. Example: code "10005" on row xh 3 becomes
                    // "10007".
                    var findItem = dgvData.Where(t => t.barcode == barcode.barcode).FirstOrDefault();
                    if (findItem == null)
                    {
                        // dbz_newBarcode is set before the cells are written. CellValueChanged
                        // copies that field into bm and barcode, so both get the new code.
                        dbz_newBarcode = barcode.barcode;
                    }
                    else
                    {
                        dbz_newBarcode = (long.Parse(barcode.barcode) + long.Parse(_xh.ToString()) - 1).ToString();
                    }
                    dgv["bm", r].Value = dbz_newBarcode;
                    dgv["barcode", r].Value = dbz_newBarcode;
                }
            }
            else
            {
                dbz_newBarcode = barcode.barcode;
                dgv["bm", r].Value = dbz_newBarcode;
                dgv["barcode", r].Value = dbz_newBarcode;
            }


        }

        /// <summary>
        /// Label-to-code maps, in which 普通, 称重 and 计件 use the same codes "0", "1" and "2" that Save
        /// writes into flag_czfs. 全部 maps to -1.
        /// </summary>
        private static readonly Dictionary<string, string> Data_JLFS = new Dictionary<string, string> { { "全部", "-1" }, { "普通", "0" }, { "称重", "1" }, { "计件", "2" }};
        private static readonly Dictionary<string, object> Data_SPStatus = new Dictionary<string, object> { { "全部", -1 }, { "正常", 1 }, { "停用", 2 }, };
        private static readonly Dictionary<string, object> Data_SPType = new Dictionary<string, object> { { "全部", -1 }, { "普通商品", 1 }, { "服务商品", 2 }, };
        /// <summary>
        /// Builds the category picker: a 300-wide tree search whose selection writes the name into
        /// the current cell. Its refresh reloads the categories, and its add button only shows a
        /// message. The initial load of the tree is started at the end.
        /// </summary>
        private void InitSPFL()
        {
            int elWidth = 300;
   
            //商品分类
            SPFL_Menu = new UCTreeViewSearch();
            SPFL_Menu.MenuWidth = elWidth;
            SPFL_Menu.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                SPFL_Menu.OpenMenu("");
                SPFL_Menu.TreeView.ExpandAll();
                SPFL_Menu.Focus();
            };
            // Sets Selectedspfl_name before writing the cell, for the same reason as the unit
            // picker: CellValueChanged copies that field back into spfl_name.
            SPFL_Menu.UCTreeView.SelectCallBack += (data) =>
            {
                DataGridView dgv = DgvMultAdd.dgv;
                Selectedspfl_name = data.Text;
                dgv.CurrentCell.Value = Selectedspfl_name;
                SPFL_Menu.CloseMenu();
                JumpToVisibleColumn(dgv);
            };

            SPFL_Menu.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };
            SPFL_Menu.DropDownMenu.CloseOtherEvent += new UCTreeViewContainer.CloseOther(() => { CloseOtherDropDown(); });
            // Refresh from inside the menu clears its tree and reloads it through GetData_Spfl.
            SPFL_Menu.DropDownMenu.TreeView.UpdateEvent += new UCTreeView.UpdateDelegate(() => {
                SPFL_Menu.TreeView.Nodes.Clear();
                GetData_Spfl(SPFL_Menu.TreeView);
            });
            SPFL_Menu.DropDownMenu.TreeView.AddEvent += new UCTreeView.AddDelegate(() =>
            {
                MessageBox.Show("暂无实现");
                // Raising the form's Click runs FrmSP_AddMult_Click, which closes the open
                // drop-downs.
                this.OnClick(null);
            });
            GetData_Spfl(SPFL_Menu.TreeView);

        }

        /// <summary>
        /// Builds a new combo column for each Fill. ValueMember is the label, so the bound
        /// flag_czfs property gets 普通, 称重 or 计件, not a code; Save and the import map these labels
        /// back to codes. Empty rows show 普通 through NullValue.
        /// </summary>
        public List<DataGridViewComboBoxColumn> Init_Flag_Czfs()
        {
            // 计量方式数据源
            var dataSource = new[]{
                            new {mc_czfs="普通",flag_czfs=0},new {mc_czfs="称重",flag_czfs=1},new {mc_czfs="计件",flag_czfs=2}

             };
            List<DataGridViewComboBoxColumn> comboBoxs = new List<DataGridViewComboBoxColumn>
            {
                new DataGridViewComboBoxColumn()
                {
                    DataSource=dataSource,
                    DataPropertyName="flag_czfs",
                    ValueMember = "mc_czfs",
                    DisplayMember = "mc_czfs", //显示名称 
                    HeaderText="计量方式",
                    DefaultCellStyle = new DataGridViewCellStyle
                    {
                        Padding=new Padding(0,7,0,0),
                        NullValue=dataSource.First().mc_czfs,
                         Alignment= DataGridViewContentAlignment.MiddleCenter,
                        
                    },
                    FlatStyle= FlatStyle.Flat,
                    DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                    Width=100,
                    DisplayIndex=12, // 插入指定位置
                
                }
            };
            return comboBoxs;
        }

        /// <summary>
        /// Builds the supplier picker once its table has loaded: the Id and 名称 columns are
        /// returned, searching matches 编码, 名称 or zjm, and the first visible column is hidden. Grid
        /// click and enter handlers are attached after the await.
        /// </summary>
        private async void Init_Gys()
        {
            Gys_Menu = new UCDataGridViewDropDown();
            Gys_Menu.Dgv.DataSource = null;

            Gys_Menu.Dgv.DataSource = await this.GetData_Gys();
            Gys_Menu.CallBackColumns = "Id,名称";
            /// 关键字查找字段;
            Gys_Menu.KeyWordsFilter = "编码,名称,zjm";
            Gys_Menu.Width = 600;
            Gys_Menu.Dgv.Width = 600;
            Gys_Menu.DropDown.Width = 600;
            Gys_Menu.Dgv.AllowUserToResizeRows = false;
            Gys_Menu.Dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.Displayed).Visible = false;
            Gys_Menu.Dgv.ColumnHeadersVisible = true;
            //改编宽，显示滚动条，以显示完整字
            Gys_Menu.DropDown.btnAdd.Width = 48;
            Gys_Menu.DropDown.btnRefresh.Width = 48;
            //设置回调
            Gys_Menu.DropDown.SelectChanged += Gys_Menu_SelectChanged;

            // DgvMultPkg_CellClick was already attached to CellClick in Load, so a click now runs
            // it twice.
            DgvMultAdd.dgv.CellClick += DgvMultPkg_CellClick;
            DgvMultAdd.dgv.CellEnter += DgvMultPkg_CellClick;
        }

        /// <summary>
        /// Sets SelectedGys before writing the cell so CellValueChanged keeps the name. It also
        /// writes the supplier id into the row's id_gys cell and keeps it in id_gys, which new rows
        /// copy.
        /// </summary>
        private void Gys_Menu_SelectChanged(DistinctKeyValue data)
        {
            Gys_Menu.CloseMenu();
            DataGridView gv = DgvMultAdd.dgv;

            SelectedGys = data.Text;
            gv.CurrentCell.Value = SelectedGys;
            gv.CurrentRow.Cells["id_gys"].Value = data.Id;
            id_gys = data.Id;
            JumpToVisibleColumn(gv);
        }

        /// <summary>
        /// Appends a row, refills the grid, moves to its barcode cell and carries over the previous
        /// row's category, supplier and unit. F1, Enter on the last bz cell and Load all call it.
        /// </summary>
        private void btnAddNewLine_Click(object sender, EventArgs e)
        {
            DgvMultAdd.dgv.Focus();
            // xh is 1-based and one past the largest xh in the list. Deleting rows matches on xh,
            // so it has to stay unique. BindData renumbers the rows 1..n after an import or bulk edit.
            string xh = (Data_SPList.Select(t => int.TryParse(t.xh, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1).ToString();
            Data_SPList.Add(new Tb_ShopSPAddMult
            {
                xh = xh
            });



            var Dwjm = Init_Flag_Czfs();
            // Refilling rebuilds the columns, so the unit column index, widths and red headers are
            // all set again after it.
            DgvMultAdd.Fill<Tb_ShopSPAddMult>(Data_SPList, true, Dwjm);
            if (DgvMultAdd.dgv.Columns.Count > 0)
            {

                DwColumnIndex = DgvMultAdd.dgv.Columns["dw"].Index;
            }
            SetDgvCloumnWidth();
            DgvMultAdd.dgv.Refresh();
            setHeaderStyle();

            DataGridView gv = DgvMultAdd.dgv;
            if (DgvMultAdd.dgv.Rows.Count == 1)
            {
                gv.FirstDisplayedScrollingRowIndex = 0;
                gv.CurrentCell = gv.Rows[0].Cells["barcode"];
            }

            string spfl = "";
            string gys = "";
            string dw = "";



            // Values are read from the row that is current before the jump to the new row. Nothing
            // is read when that row is the first one (index 0).
            if (gv.CurrentCell.RowIndex > 0)
            {
                spfl = gv.Rows[gv.CurrentCell.RowIndex]
                  .Cells["spfl_name"]
                  .Value
                  ?.ToString() ?? "";
                gys = gv.Rows[gv.CurrentCell.RowIndex]
                    .Cells["gys"]
                    .Value?.ToString() ?? "";
                dw = gv.Rows[gv.CurrentCell.RowIndex]
                    .Cells["dw"]
                    .Value?.ToString() ?? "";
            }

            // Scrolls to and selects the barcode cell of the new last row.
            gv.FirstDisplayedScrollingRowIndex = gv.Rows.Count - 1;
            gv.CurrentCell = gv.Rows[gv.Rows.Count - 1].Cells["barcode"];

            if (gv.CurrentCell.RowIndex > 0)
            {
                gv.Rows[gv.CurrentCell.RowIndex]
                    .Cells["spfl_name"]
                    .Value = spfl;
                gv.Rows[gv.CurrentCell.RowIndex]
                    .Cells["gys"]
                    .Value = gys;
                // The supplier id comes from the id_gys field, which holds the last picker choice,
                // not from the copied row.
                gv.Rows[gv.CurrentCell.RowIndex]
                    .Cells["id_gys"]
                    .Value = id_gys;
                gv.Rows[gv.CurrentCell.RowIndex]
                    .Cells["dw"]
                    .Value = dw;
            }
            // A category chosen in the side tree is put into the first new row only, because
            // isFirstNew then stays false.
            if (!string.IsNullOrEmpty(Selectedspfl_name) && isFirstNew)
            {
                gv.CurrentRow.Cells["spfl_name"].Value = Selectedspfl_name;
                isFirstNew = false;
            }

            // Opens the editor at once so typing can start in the barcode cell.
            gv.BeginEdit(true);
            DgvMultAdd.Focus();
        }

        /// <summary>
        /// 按左右方向键 操作单元格切换 跳过隐藏列与只读列，默认step为1,会跳过1个单元格
        /// </summary>
        /// <param name="dgv"></param>
        private void JumpToVisibleColumn(DataGridView dgv, int step = 1)
        {
            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
            {
                return;
            }
            bool flag = false;
            for (int i = 0; !flag && i < dgv.ColumnCount; ++i)
            {
                // Leaves when the next target would be past the row's last cell.
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                {
                    flag = true;  //直接退出
                    return;
                }
                DataGridViewCell cell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                if (cell.Visible && !cell.ReadOnly)
                {
                    dgv.CurrentCell = cell;
                    dgv.BeginEdit(true);
                    flag = true;
                }
                else
                {
                    step++;
                    // When the next step goes past the last cell, the loop ends and only reopens
                    // editing on the current cell.
                    if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                    {
                        flag = true;  // 到最后一列了，直接退出
                        dgv.BeginEdit(true);

                    }
                    // 防止全部都是隐藏列时死循环
                    if (dgv.CurrentCell.ColumnIndex + step >= dgv.Columns.Count - 1)
                    {
                        flag = true;
                        return;
                    }
                    // 强行再弄一次，过滤了两次，父类隐藏，又是只读列的情况，切记。
                    DataGridViewCell cell1 = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                    if (cell1.Visible && !cell1.ReadOnly)
                    {
                        dgv.CurrentCell = cell1;
                        dgv.BeginEdit(true);
                        flag = true;
                    }
                }
            }
        }

        /// <summary>
        /// 快捷键 重写
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                btnAddNewLine_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Enter)
            {
                // With no rows in Data_SPList, Enter falls through to default handling.
                if (Data_SPList.Count > 0)
                {
                    // bz counts as the last entry column: Enter goes to the next row's barcode, or
                    // adds a row when already on the last row.
                    if (DgvMultAdd.dgv.CurrentCell.OwningColumn.Name == "bz")
                    {
                        DataGridView dgv = DgvMultAdd.dgv;
                        if (DgvMultAdd.dgv.CurrentRow.Index < DgvMultAdd.dgv.RowCount - 1)
                        {
                            dgv.FirstDisplayedScrollingRowIndex = dgv.CurrentCell.RowIndex + 1;
                            dgv.CurrentCell = dgv.Rows[dgv.CurrentCell.RowIndex + 1].Cells["barcode"];
                            dgv.BeginEdit(true);
                            return true;
                        }
                        btnAddNewLine_Click(null, null);
                        return true;
                    }
                    else if ("dw".Contains(DgvMultAdd.dgv.CurrentCell.OwningColumn.Name))
                    {
                        // On the unit column, focus moves to the picker's list and a new Enter is
                        // queued, so that list receives the key.
                        if (Dw_Menu.Menu.Visible && Dw_Menu.Dgv.Rows.Count > 0)
                        {
                            Dw_Menu.Dgv.Focus();
                            Dw_Menu.Dgv.FirstDisplayedScrollingRowIndex = 0;
                        }
                        SendKeys.Send("{Enter}");
                        return true;
                    }
                    else if ("spfl_name".Contains(DgvMultAdd.dgv.CurrentCell.OwningColumn.Name))
                    {
                        // On the category column, asks the menu to select a node using the tree's
                        // last clicked id and the text typed in the cell.
                        SPFL_Menu.DropDownMenu.AutoSelectNode(selectedNode, DgvMultAdd.dgv.CurrentCell.EditedFormattedValue?.ToString() ?? "");
                        return true;
                    }
                    else
                    {
                        JumpToVisibleColumn(DgvMultAdd.dgv, 1);
                    }
                    return true;
                }

            }
            else if (keyData == Keys.Down || keyData == Keys.Up)
            {

                // Up and Down are taken over only in dw, spfl_name and gys. Elsewhere the grid
                // moves rows as usual.
                if ("dw,spfl_name,gys".Contains(DgvMultAdd.dgv.CurrentCell.OwningColumn.Name) == false) return base.ProcessCmdKey(ref msg, keyData);
                // When a picker is visible and there is more than one row, focus moves into it and
                // the key is used up. Otherwise focus still moves to that picker, and the next
                // picker is checked.
                if (Dw_Menu.Visible && Data_SPList.Count>1)
                {
                    Dw_Menu.Dgv.Focus();
                    return true;
                }
                else
                {
                    Dw_Menu.Dgv.Focus();
                }
                if (Gys_Menu.Visible && Data_SPList.Count > 1)
                {
                    Gys_Menu.Dgv.Focus();
                    return true;
                }
                else
                {
                    Gys_Menu.Dgv.Focus();
                }
                if (SPFL_Menu.Visible)
                {
                    SPFL_Menu.Focus();
                    SPFL_Menu.UCTreeView.Focus();
                    return true;
                }
                else
                {
                    SPFL_Menu.Focus();
                }
            }
            else if (keyData == Keys.F2)
            {
                labelEx2_Click(null, null);
                return true;
            }
            else if (keyData == Keys.F3)
            {
                labelEx3_Click(null, null);
                return true;
            }
            else if (keyData == Keys.F4)
            {
                labelEx4_Click(null, null);
                return true;
            }
            else if (keyData == Keys.F5)
            {
                label1_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.Control | Keys.S))
            {
                btnSave_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                btnCancel_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Delete)
            {
                if (DgvMultAdd.dgv.CurrentRow != null)
                {
                    var currentRow = DgvMultAdd.dgv.CurrentRow;
                    if (currentRow != null)
                    {
                        // Calls the grid's DeleteAction, which asks for confirmation. The key is
                        // used up even when there is no current row.
                        DgvMultAdd.DeleteAction(currentRow.Index);
                    }
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LbBottom_LocationChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Imports rows from Excel. Each row's supplier text becomes id_gys, and the code read into
        /// mc_czfs is mapped to flag_czfs and a label. Prices and amounts are rounded and a
        /// selected tree category is applied. The imported list then replaces Data_SPList.
        /// </summary>
        private void labelEx2_Click(object sender, EventArgs e)
        {
            using (FrmExcel<Tb_ShopSPAddMult> frm = new FrmExcel<Tb_ShopSPAddMult>())
            {
                frm.TransfEvent += ((List<Tb_ShopSPAddMult> res) =>
                {

                    foreach (var item in res)
                    {
                        item.id_gys=item.gys;
                        // Example: mc_czfs "1" gives flag_czfs "1" and mc_czfs "称重". A null gives
                        // "0" and "普通". Any value other than "1" or "2" ends as 普通.
                        item.flag_czfs = (item.mc_czfs == null) ? "0" : item.mc_czfs;
                        item.mc_czfs = item.flag_czfs == "1" ? "称重" : item.flag_czfs == "2" ? "计件" : "普通";
                        // Prices use dj_digit, quantity uses sl_digit and amount uses je_digit
                        // decimal places.
                        item.dj_hy = item.dj_hy.Digit(Global.dj_digit);
                        item.dj_jh = item.dj_jh.Digit(Global.dj_digit);
                        item.dj_ls = item.dj_ls.Digit(Global.dj_digit);
                        item.sl_qc = item.sl_qc.Digit(Global.sl_digit);
                        item.je_qc = item.je_qc.Digit(Global.je_digit);
                        if (!string.IsNullOrEmpty(Selectedspfl_name))
                        {
                            item.spfl_name = Selectedspfl_name;
                        }
                    }
                    Data_SPList = res;
                    // BindData renumbers xh from 1, so imported rows get numbers in file order.
                    BindData(true);
                });
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Renumbers xh as 1..n in list order, rebinds the grid with a new combo column and
        /// reapplies the red headers. Column widths and the dw column index are not set again here.
        /// </summary>
        private void BindData(bool edit = false)
        {
            for (int i = 0; i < Data_SPList.Count; i++)
            {
                Data_SPList[i].xh = (i + 1).ToString();
            }
            List<Tb_ShopSPAddMult> dgvData = Data_SPList.ToList();
            // 本次数据源

            var Dwjm = Init_Flag_Czfs();

            DgvMultAdd.Fill(Data_SPList, true, Dwjm);

            setHeaderStyle();
        }


        /// <summary>
        /// Deletes the selected rows from the grid's binding list after confirmation, matching each
        /// selected id to xh. When every row is selected, the grid rows are cleared instead.
        /// Afterwards it scrolls to the end and selects row 0's barcode.
        /// </summary>
        private void labelEx3_Click(object sender, EventArgs e)
        {
            List<int> deleteIds = DgvMultAdd.GetSelectIds();
            if (deleteIds.Count == 0)
            {
                using (Messages frm = new Messages("请选择删除行", true))
                    frm.ShowDialog(this);
                return;
            }
            using (Messages frm = new Messages("确认删除选中商品吗？"))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    var dgvData = DgvMultAdd.dgv.DataSource as SortableBindingList<Tb_ShopSPAddMult>;
                    if (dgvData != null)
                    {
                        if (deleteIds.Count == DgvMultAdd.dgv.Rows.Count)
                        {
                            DgvMultAdd.dgv.Rows.Clear();
                        }
                        else
                        {
                            foreach (var _item in deleteIds)
                            {
                                // Rows are found by xh, so this relies on xh being unique within
                                // the bound list.
                                var findItem = dgvData.FirstOrDefault(t => t.xh == _item.ToString());
                                dgvData.Remove(findItem);
                            }
                        }
                    }
                    DgvMultAdd.dgv.RefreshEdit();
                    if (DgvMultAdd.dgv.Rows.Count > 0)
                    {
                        DgvMultAdd.dgv.FirstDisplayedScrollingRowIndex = DgvMultAdd.dgv.Rows.Count - 1;
                        DgvMultAdd.dgv.CurrentCell = DgvMultAdd.dgv.Rows[0].Cells["barcode"];
                        DgvMultAdd.dgv.Select();
                    }

                }

            }
        }

        /// <summary>
        /// Opens the bulk-edit dialog with four fields it can change: category, spec, shelf life
        /// and origin. Each label maps to the key that EditImportMult_ReturnResult switches on.
        /// </summary>
        private void labelEx4_Click(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmSP_EditImportMult>())
            {
                Dictionary<string, object> dow = new Dictionary<string, object> {

                  {"新分类","spfl"},{"新规格","gg"},{"新保质期","bzq"},{"新产地","cd"},
                };
                frm.ModifModel = dow;
                frm.ReturnResult += EditImportMult_ReturnResult;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Replaces one value across all rows: every row whose chosen field equals Org_value gets
        /// New_value, then the grid is rebound. Keys are matched in order and each match rebinds,
        /// although the keys are distinct so only one runs.
        /// </summary>
        private void EditImportMult_ReturnResult(ShopspMultEdit res)
        {
            DataGridView gv = DgvMultAdd.dgv;

            if (res.ColName == "bm")
            {
                foreach (var item in Data_SPList.FindAll(t => t.bm == res.Org_value.ToString()))
                {
                    item.bm = res.New_value.ToString();
                }
                BindData(true);
            }
            if (res.ColName == "barcode")
            {
                foreach (var item in Data_SPList.FindAll(t => t.barcode == res.Org_value.ToString()))
                {
                    item.barcode = res.New_value.ToString();
                }
                BindData(true);
            }
            if (res.ColName == "mc")
            {
                foreach (var item in Data_SPList.FindAll(t => t.mc == res.Org_value.ToString()))
                {
                    item.mc = res.New_value.ToString();
                }
                BindData(true);
            }
            if (res.ColName == "spfl")
            {
                // The key "spfl" edits the spfl_name field.
                foreach (var item in Data_SPList.FindAll(t => t.spfl_name == res.Org_value.ToString()))
                {
                    item.spfl_name = res.New_value.ToString();
                }
                BindData(true);
            }
            if (res.ColName == "gg")
            {
                foreach (var item in Data_SPList.FindAll(t => t.gg == res.Org_value.ToString()))
                {
                    item.gg = res.New_value.ToString();
                }
                BindData(true);
            }
            if (res.ColName== "bzq")
            {
                // The key "bzq" edits yxq, comparing it as text and storing the parsed integer.
                // Example: Org "6", New "12" turns every shelf life of 6 into 12.
                foreach(var item in Data_SPList.FindAll(t=>t.yxq.ToString()==res.Org_value.ToString()))
                {
                    item.yxq = int.Parse(res.New_value.ToString());
                }
                BindData(true);
            }
            if (res.ColName == "cd")
            {
                foreach (var item in Data_SPList.FindAll(t => t.cd == res.Org_value.ToString()))
                {
                    item.cd = res.New_value.ToString();
                }
                BindData(true);
            }
        }

        /// <summary>
        /// F5 also calls this to clear and rebuild the side tree from the service.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Tree_SPFL.Nodes.Clear();
            GetData_Spfl(Tree_SPFL);
        }
    }
}
