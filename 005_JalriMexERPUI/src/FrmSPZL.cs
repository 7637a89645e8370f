/*
 * Shows a product list screen: a category tree on the left, a bar of search fields on top and a
 * product grid loaded through Tb_ShopspBLL. On load the form fills the combo boxes, builds the
 * category tree, sets up the supplier and brand search drop-downs and calls LoadData with no
 * filter. Later, the query button and tree clicks call LoadData with a Hashtable of filters.
 * LoadData keeps the newest 20 undeleted products, swaps category and supplier ids for names using
 * Data_SPFL and Data_GYS, which the tree and supplier loaders fill, and hands the rows to the
 * grid. Deletes from the row button or the menu call DeleteShopsp first and remove the row locally
 * only when that succeeds.
 */
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using JalriMex.PinYin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Properties;

namespace JalriMex.ERP.UI
{
    public partial class FrmSPZL : FrmBase
    {
        /// <summary>
        /// 计量方式
        /// </summary>
        private static readonly Dictionary<string, object> Data_JLFS = new Dictionary<string, object>()
        {
            {"全部",-1},
            {"普通",  0},
            {"称重",  1},
            {"计件",  2}
        };

        /// <summary>
        /// 商品状态
        /// </summary>
        private static readonly Dictionary<string, object> Data_SPStatus = new Dictionary<string, object>()
        {
            {"全部",-1},
            {"正常",  1},
            {"停用",  2}
        };
        /// <summary>
        /// 商品类型
        /// </summary>
        private static readonly Dictionary<string, object> Data_SPType = new Dictionary<string, object>()
        {
            {"全部",-1},
            {"普通商品",  1},
            {"服务商品",  2}
        };

        /// <summary>
        /// Every data call on this form goes through this property, including the ones started from
        /// FrmSPZL_Load, so it must be set before the form loads.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// The rows shown in the grid, rebuilt by each LoadData call; BodyDelete finds its models
        /// here by their xh number.
        /// </summary>
        private List<Tb_ShopSPList> Data_SPList = new List<Tb_ShopSPList>();

        /// <summary>
        /// Ids of the last supplier and brand picked from the drop-downs; they are empty until a
        /// pick, and headSearch_Click sends them only while the matching text box is not empty.
        /// </summary>
        private string id_gys = string.Empty;
        private string id_pp = string.Empty;

        public FrmSPZL()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which creates TitleMenu; the two buttons
            // are taken only from the menu's first child container.
            TitleMenu.Controls[0].Controls.Remove(TitleMenu.btnRefresh);
            TitleMenu.Controls[0].Controls.Remove(TitleMenu.btnSave);
        }

        private void FrmSPZL_Load(object sender, EventArgs e)
        {
            // The defaults pick 普通 for the measure mode, 正常 for the state and 普通商品 for the type,
            // using the values in the dictionaries above.
            txt_flag_czfs.Items = Data_JLFS;
            txt_flag_czfs.Value = 0;
            txtStatus.Items = Data_SPStatus;
            txtStatus.Value = 1;
            txtSPLX.Items = Data_SPType;
            txtSPLX.Value = 1;

            // Removes the placeholder nodes the designer adds. GetData_Spfl is async void and is
            // not awaited, so the tree, and with it Data_SPFL, fills in later while the rest of
            // Load carries on.
            Tree_SPFL.Nodes.Clear();
            GetData_Spfl(Tree_SPFL);
            #region 初始化表格

            //删除
            Dgv_SPList.DeleteAction = delRowIndex =>
            {
                using (Messages msg = new Messages("确认删除选中商品吗？"))
                {
                    // The product is deleted through the BLL; only when that succeeds is the grid
                    // row removed.
                    if (msg.ShowDialog(this) == DialogResult.OK && Dgv_SPList.dgv.Rows[delRowIndex].DataBoundItem is Tb_ShopSPList model
                        && Tb_ShopspBLL.DeleteShopsp(new Tb_Shopsp { id = model.id, id_kcsp = model.id_kcsp, flag_delete = 1 }).Success)
                    {
                        Dgv_SPList.dgv.Rows.RemoveAt(delRowIndex);
                    }
                }
                // The action returns an empty string whether or not the delete went ahead.
                return "";
            };
            //编辑方法
            Dgv_SPList.EditAction = new Func<int, string>(delRowIndex =>
            {
                // A new FrmItemAdd is resolved from the container on each click and shown modally;
                // the using block disposes it once the dialog closes.
                using (FrmItemAdd frm = AutoFac.Resolve<FrmItemAdd>())
                {
                    frm.FormCloseCallback = () =>
                    {
                    };
                    frm.ShowDialog(this);
                }
                return "";
            });
            //复制方法
            Dgv_SPList.CopyAction = delegate (int delRowIndex)
            {
                using (FrmItemAdd frm = AutoFac.Resolve<FrmItemAdd>())
                {
                    frm.FormCloseCallback = () =>
                    {
                    };
                    frm.ShowDialog(this);
                }
                return "";
            };
            #endregion
            ///供应商初始化
            InitGYS();
            // Both initialisers are async void: each sets up its drop-down, then yields at its
            // first await, so LoadData starts before the supplier and brand data arrive.
            InitPP(); 
            ///加载商品列表
            LoadData(null);
        }
        /// <summary>
        /// 选中其他控件时将供应商，品牌，分类的下拉框收起
        /// </summary>
        /// 
        public void CloseOtherDropDown()
        {
            //寻找下拉的品牌和分类并收起
            this.Controls.Find<UCSearch>(true).ForEach(t =>
            {
                // Every menu found is closed, including the one the user is working in; the
                // SearchClick handlers call this first and then open their own menu, so only that
                // one stays open.
                t.DropDownMenu.CloseMenu();
            });
            this.Controls.Find<UCTreeViewSearch>(true).ForEach(t =>
            {
                t.DropDownMenu.CloseMenu();
            });

        }
        /// <summary>
        /// 初始化供应商
        /// </summary>
        private async void InitGYS()
        {
            // These settings are applied before the await, so they are in place even if the
            // supplier query fails and an empty table comes back.
            txtGYS.Dgv.AllowUserToResizeRows = false;
            txtGYS.DropDownMenu.Width = 650;
            txtGYS.DropDownMenu.MenuWidth = 650;
            txtGYS.DropDownMenu.CallBackColumns = "Id,名称";
            txtGYS.DropDownMenu.KeyWordsFilter = "Id,序号,编码,名称,联系人,联系电话,公司电话,地址,zjm";
            // Because this is awaited in a UI event chain, the code after it runs back on the UI
            // thread, where the grid may be touched.
            var dt = await GetData_Gys();
            txtGYS.Dgv.DataSource = dt;
            // With the column order built in GetData_Gys, the last and first visible columns are
            // zjm and Id; the UpdateEvent handler hides the same two by index 8 and 0.
            txtGYS.Dgv.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.Displayed).Visible = false;
            txtGYS.Dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.Displayed).Visible = false;
            txtGYS.DropDownMenu.RowFilterVisible = true;
            // This subtracts from the current height, so it takes 20 off each time InitGYS runs;
            // Load calls it once.
            txtGYS.DropDownMenu.MenuHeight -= 20;

            //索引改变监听事件
            txtGYS.DropDown.SelectChanged += data =>
            {
                // The shown text takes the supplier name and id_gys takes its id, which
                // headSearch_Click sends as the id_gys filter.
                txtGYS.Value = data.Text;
                id_gys = data.Id;
                txtGYS.CloseMenu();
            };

            //当下拉框内控件点击的时候，外部捕获后会调度这个方法 CloseOtherEvent
            txtGYS.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            //查询处理事件,这里的查询其实是下拉框的下拉事件
            txtGYS.SearchClick += delegate (object e, EventArgs v)
            {
                CloseOtherDropDown();
                txtGYS.OpenMenu();
                txtGYS.Focus();
            };

            //如果需要刷新下拉选项的内容，需要在这里处理
            txtGYS.DropDown.UpdateEvent += async () =>
            {
                var data = await GetData_Gys();
                // Setting the source to null first makes the grid drop its old columns; because
                // the new binding recreates them, the hidden columns and filter row are set again
                // below.
                txtGYS.Dgv.DataSource = null;
                txtGYS.Dgv.DataSource = data;
                txtGYS.Dgv.Columns[0].Visible = false;
                txtGYS.Dgv.Columns[8].Visible = false;
                txtGYS.DropDownMenu.RowFilterVisible = true;
            };

            //当添加自定义控件的时候需要添加这里的委托
            txtGYS.DropDown.AddEvent += delegate ()
            {
            };
        }
        /// <summary>
        /// 初始化商品品牌
        /// </summary>
        private async void InitPP()
        {
            // With the designer width of 236 the brand menu is 176 pixels wide.
            txtPP.DropDownMenu.Width = txtPP.Width - 60;
            txtPP.DropDownMenu.MenuWidth = txtPP.Width - 60;
            txtPP.DropDownMenu.Width = txtPP.Width - 60;
            txtPP.Dgv.AllowUserToResizeRows = false;
            txtPP.DropDownMenu.CallBackColumns = "id,品牌";
            txtPP.DropDownMenu.KeyWordsFilter = "品牌,zjm";
            var dt = await GetData_PP();
            txtPP.Dgv.DataSource = dt;
            // Columns 0 and 2 of the table from GetData_PP are id and zjm, so only the brand name
            // shows, without a header.
            txtPP.Dgv.Columns[0].Visible = false;
            txtPP.Dgv.Columns[2].Visible = false;
            txtPP.Dgv.ColumnHeadersVisible = false;
            txtPP.DropDownMenu.RowFilterVisible = true;
            txtPP.DropDown.btnAdd.Width = 48;
            txtPP.DropDown.btnRefresh.Width = 48;
            //查询处理事件
            txtPP.SearchClick += delegate (object e, EventArgs v)
            {
                CloseOtherDropDown();
                txtPP.DropDownMenu.OpenMenu("");
                txtPP.Focus();
            };
            //索引改变监听事件
            txtPP.DropDown.SelectChanged += data =>
            {
                // Same pattern as the supplier box: name into the text, id into id_pp for the next
                // query.
                txtPP.Value = data.Text;
                id_pp = data.Id;
                txtPP.DropDownMenu.Menu.Close();
            }; 
            //当下拉框内控件点击的时候，外部捕获后会调度这个方法 CloseOtherEvent
            txtPP.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            }; 
            //如果需要刷新下拉选项的内容，需要在这里处理
            txtPP.DropDown.UpdateEvent += async () =>
            {
                // Rebinding recreates the columns, so the hiding and button widths from InitPP are
                // applied again.
                var data = await GetData_PP();
                txtPP.Dgv.DataSource = null;
                txtPP.Dgv.DataSource = data;
                txtPP.Dgv.Columns[0].Visible = false;
                txtPP.Dgv.Columns[2].Visible = false; 
                txtPP.Dgv.ColumnHeadersVisible = false;
                txtPP.DropDownMenu.RowFilterVisible = true;
                ///设置添加和刷新的按钮和位置
                txtPP.DropDown.btnAdd.Width = 48;
                txtPP.DropDown.btnRefresh.Width = 48;
            };
            //当添加自定义控件的时候需要添加这里的委托
            txtPP.DropDown.AddEvent += delegate ()
            {
            };
        }
        /// <summary>
        /// 查询参数
        /// </summary>
        /// <param name="ht"></param>

        private async void LoadData(Hashtable ht)
        {
            // GetList runs on a pool thread; FrmSPZL_Load passes null here, while the query button
            // and tree pass a Hashtable of filters.
            BaseResult result = await Task.Run(() =>
            {
                return Tb_ShopspBLL.GetList(ht);
            });
            // On failure, or when Data is not a product list, the grid and Data_SPList keep their
            // previous contents.
            if (result.Success == false)
            {
                return;
            }
            if (result.Data is List<Tb_Shopsp> list)
            {
                Data_SPList.Clear();
                Dgv_SPList.dgv.Rows.Clear();
                //序号显示
                int j = 1;
                //取出最近20条未删除的数据
                list = list.Where(t => t.flag_delete == 0).OrderByDescending(t => t.rq_create).Take(20).ToList();
                // Rows are numbered 1 up to at most 20 in newest-first order; xh is the key
                // BodyDelete uses.
                foreach (var item in list)
                {
                    // spfl_name and gys start out holding the category and supplier ids; the loop
                    // further down replaces them with names.
                    Tb_ShopSPList model = new Tb_ShopSPList()
                    {
                        xh = j.ToString(),
                        id = item.id,
                        id_kcsp = item.id_kcsp,
                        barcode = item.barcode,
                        bm = item.bm,
                        mc = item.mc,
                        spfl_name = item.id_spfl,
                        dw = item.dw,
                        gys = item.id_gys,
                        cd = item.cd,
                        dj_ls = item.dj_ls,
                        dj_jh = item.dj_jh,
                        dj_hy = item.dj_hy,
                        dj_pf = item.dj_pf,
                        dj_ps = item.dj_ps,
                        gg = item.gg,
                        creator_shop = item.id_shop_create,
                        flag_state = item.flag_state == 1 ? "正常" : "停用",
                        rq_create = FormartDate(item.rq_create)
                    };
                    // A zero retail price would divide by zero, so a fixed text is shown instead.
                    if (model.dj_ls == 0)
                    {
                        model.mll = "41.18%";
                    }
                    else
                    {
                        //进货价和零售价计算
                        var mll = (model.dj_ls - model.dj_jh) / model.dj_ls * 100;
                        // Example: retail 10 and purchase price 6 give (10 - 6) / 10 * 100 = 40,
                        // shown as "40.00%".
                        model.mll = mll.ToString("f2") + "%";
                    }
                    Data_SPList.Add(model);
                    j++;
                }

                #region 按钮

                // The icon is set as the style's NullValue, so it is drawn whenever the cell holds
                // no value of its own.
                var cell_btnCopy = new DataGridViewImageCell
                {
                    Style = { Alignment = DataGridViewContentAlignment.MiddleCenter, Padding = new Padding(1), NullValue = Resources.btnCopy },
                    Tag = "复制",
                    ToolTipText = "复制"
                };
                var cell_btnEdit = new DataGridViewImageCell
                {
                    Style = { Alignment = DataGridViewContentAlignment.MiddleCenter, Padding = new Padding(1), NullValue = Resources.btnEdit },
                    Tag = "编辑",
                    ToolTipText = "编辑"
                };
                var cell_btnDel = new DataGridViewImageCell
                {
                    Style = { Alignment = DataGridViewContentAlignment.MiddleCenter, Padding = new Padding(1), NullValue = Resources.btnDel },
                    Tag = "删除",
                    ToolTipText = "删除"
                };
                // DisplayIndex 3 to 5 puts the copy, edit and delete icons as the fourth to sixth
                // shown columns; only the middle one has the 操作 header text.
                var btnColumns = new List<DataGridViewImageColumn> {
                    new DataGridViewImageColumn { DividerWidth = 0,  Width=20,  DataPropertyName ="cz", HeaderText = "", CellTemplate = cell_btnCopy,DisplayIndex=3 },
                    new DataGridViewImageColumn { DividerWidth = 0,   Width=20, DataPropertyName ="cz", HeaderText =  "操作" , CellTemplate = cell_btnEdit,DisplayIndex=4 },
                    new DataGridViewImageColumn { DividerWidth = 0,   Width=20, DataPropertyName ="cz", HeaderText =  " " , CellTemplate = cell_btnDel,DisplayIndex=5 }
                };
                #endregion
                //商品分类和供应商查匹配
                Data_SPList.ForEach(p =>
                {
                    // Ids with no match in Data_SPFL or Data_GYS are left as they are, which is
                    // what shows if those lists have not been loaded yet.
                    var spfl = Data_SPFL.Find(t => t.id == p.spfl_name);
                    if (spfl != null)
                    {
                        p.spfl_name = spfl.mc;
                    }
                    var gys = Data_GYS.Find(t => t.id == p.gys);
                    if (gys != null)
                    {
                        p.gys = gys.mc;
                    }
                });

                #region 表格填充

                // Data_SPList goes into Fill together with the three button columns.
                Dgv_SPList.Fill(Data_SPList, false, null, null, null, btnColumns);
                //单独设置几列的值
                Dgv_SPList.dgv.Columns[3].Width = 103;
                Dgv_SPList.dgv.Columns[4].Width = 103;
                Dgv_SPList.dgv.Columns[5].Width = 103;
                Dgv_SPList.dgv.Columns[6].Width = 103;
                Dgv_SPList.dgv.Columns[7].Width = 63;
                Dgv_SPList.dgv.Columns[8].Width = 83;
                Dgv_SPList.dgv.Columns[9].Width = 83;
                Dgv_SPList.dgv.Columns[10].Width = 73;
                Dgv_SPList.dgv.Columns[11].Width = 73;
                Dgv_SPList.dgv.Columns[12].Width = 73;
                Dgv_SPList.dgv.Columns[13].Width = 73;
                Dgv_SPList.dgv.Columns[14].Width = 73;
                Dgv_SPList.dgv.Columns[15].Width = 83;
                Dgv_SPList.dgv.Columns[16].Width = 83;
                Dgv_SPList.dgv.Columns[17].Width = 53;
                Dgv_SPList.dgv.Columns[18].Width = 83;
                Dgv_SPList.dgv.Columns[19].Width = 83;
                Dgv_SPList.dgv.Columns[20].Width = 33;
                Dgv_SPList.dgv.Columns[21].Width = 40;
                Dgv_SPList.dgv.Columns[22].Width = 33;
                #endregion
            }
        }
        /// <summary>
        /// 查询处理事件
        /// </summary>
        private void headSearch_Click(object sender, EventArgs e)
        {
            Hashtable ht = new Hashtable();
            // Values are trimmed before the empty checks, so a field holding only spaces adds no
            // filter.
            string barcode = txtBarcode.Value.ToString().Trim();
            string flag_czfs = txt_flag_czfs.Value == null ? "" : txt_flag_czfs.Value.ToString().Trim();
            string flag_state = txtStatus.Value == null ? "" : txtStatus.Value.ToString().Trim();
            string gys = txtGYS.Value.ToString().Trim();
            string pp = txtPP.Value.ToString().Trim();
            if (!string.IsNullOrEmpty(barcode))
            {
                ht.Add("barcode", barcode);
            }
            // -1 is the 全部 entry in the combo dictionaries; it means no filter, so the key is left
            // out. Example: state 正常 has value 1 and adds flag_state "1".
            if (!string.IsNullOrEmpty(flag_czfs) && flag_czfs != "-1")
            {
                ht.Add("flag_czfs", flag_czfs);
            }
            if (!string.IsNullOrEmpty(flag_state) && flag_state != "-1")
            {
                ht.Add("flag_state", flag_state);
            }
            // The check is on the visible text, but the value sent is the id stored by the last
            // drop-down pick.
            if (!string.IsNullOrEmpty(gys))
            {
                ht.Add("id_gys", id_gys);
            }
            if (!string.IsNullOrEmpty(pp))
            {
                ht.Add("id_pp", id_pp);
            }
            // The root "全部" node has Name "0"; selecting it adds no category filter.
            TreeNode tn = Tree_SPFL.SelectedNode;
            if (tn != null && tn.Name != "0")
            {
                string keyId = tn.Name.ToString().Trim();
                ht.Add("id_spfl", keyId);
            }
            LoadData(ht);
        }

        #region 树结构
        /// <summary>
        /// 节点点击刷新列表
        /// </summary>
        private void TreeView_SPFL_Click(object sender, EventArgs e)
        {
            // Only the category filter is sent from here; the header fields are not read.
            CloseOtherDropDown();
            TreeNode tn = Tree_SPFL.SelectedNode;
            if (tn == null)
            {
                return;
            }

            Hashtable ht = new Hashtable();
            string keyId = tn.Name.ToString().Trim(); ;
            // The root "全部" node adds no category filter.
            if (keyId != "0")
                ht.Add("id_spfl", keyId);
            // The root node, Name "0", sends an empty Hashtable, which lists products of every
            // category.
            LoadData(ht);
        }
        private void Tree_SPFL_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting the node under the pointer on mouse down means TreeView_SPFL_Click reads
            // the clicked node; a click on empty space selects null and that handler returns
            // early.
            if (sender is TreeView)
            {
                TreeNode newSelected = Tree_SPFL.GetNodeAt(e.X, e.Y);
                Tree_SPFL.SelectedNode = newSelected;
            }
        }

        private List<Tb_Spfl> Data_SPFL = new List<Tb_Spfl>();
        /// <summary>
        /// 商品分类
        /// </summary>
        public async void GetData_Spfl(TreeView treeView)
        {
            // Get_Spfl runs on a pool thread; on failure or an empty list the tree stays empty,
            // because Load already cleared it, and Data_SPFL keeps its previous contents.
            var result = await Task.Run(() =>
            {
                return Tb_ShopspBLL.Get_Spfl();
            });
            if (result.Success == false)
            {
                return;
            }

            if (result.Data is List<Tb_Spfl> list)
            {
                if (list.Count <= 0)
                {
                    return;
                }
                Data_SPFL = list;
                //建立树状结构
                Buildspfl(list, treeView);
            }
        }

        private void Buildspfl(List<Tb_Spfl> list, TreeView treeView)
        {
            // The root gets Name "0", which matches both the id_father of top-level categories in
            // Bind and the "0" checks in the click handlers.
            TreeNode target = new TreeNode();
            target.Name = "0";
            target.Text = "全部";

            treeView.Nodes.Add(target);
            Bind(target, list, "0");
            // Everything is expanded, then the root is scrolled into view so the tree starts at
            // the top.
            treeView.ExpandAll();
            //让节点显示出来
            treeView.Nodes[0].EnsureVisible();
        }

        private void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Example: categories A (id 1, father 0) and B (id 2, father 1) build 全部 > A > B. A
            // category whose father chain does not reach "0" is never added, and each call scans
            // the whole list.
            List<Tb_Spfl> clist = list.FindAll(t => t.id_father == nodeId);
            foreach (var child in clist)
            {
                TreeNode tnChild = new TreeNode();
                tnChild.Name = child.id.ToString();
                tnChild.Text = child.mc;
                parNode.Nodes.Add(tnChild);
                Bind(tnChild, list, child.id);
            }
        }
        /// <summary>
        /// 供应商
        /// </summary>
        private List<Tb_Gys> Data_GYS = new List<Tb_Gys>();
        public async Task<DataTable> GetData_Gys()
        {
            // The column order and names matter: InitGYS hides columns by position (0 and 8), and
            // the drop-down settings refer to these names.
            DataTable dt = new DataTable();
            dt.Columns.Add("Id");
            dt.Columns.Add("序号");
            dt.Columns.Add("编码");
            dt.Columns.Add("名称");
            dt.Columns.Add("联系人");
            dt.Columns.Add("联系电话");
            dt.Columns.Add("公司电话");
            dt.Columns.Add("地址");
            dt.Columns.Add("zjm");

            var result = await Task.Run(() =>
            {
                return Tb_ShopspBLL.Get_Gys();
            });
            if (result.Success == false)
            {
                // An empty table with all columns is returned on failure, so the drop-down still
                // gets its columns to bind.
                return dt;
            }

            if (result.Data is List<Tb_Gys> list)
            {
                if (list.Count <= 0)
                {
                    return dt;
                }
                // Data_GYS is replaced only when a non-empty list arrives; LoadData uses it to
                // turn supplier ids into names.
                Data_GYS = list;
                int j = 1;
                list.ForEach(t =>
                {
                    // The serial 序号 counts from 1 in list order; the true argument makes
                    // LoadDataRow accept the row as unchanged.
                    dt.LoadDataRow(new object[]
                    {
                        t.id,
                        j++,
                        t.bm,
                        t.mc,
                        t.lxr,
                        t.tel,
                        t.companytel,
                        t.address,
                        t.zjm,
                    }, true);
                });
            }
            return dt;
        }
        /// <summary>
        /// 品牌查询
        /// </summary>
        public async Task<DataTable> GetData_PP()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("品牌");
            dt.Columns.Add("zjm");

            // Brands are not kept in a field as suppliers are; only the table is returned.
            BaseResult result = await Task.Run(() =>
            {
                return Tb_ShopspBLL.Get_PP();
            });
            if (result.Success == false)
            {
                return dt;
            }

            if (result.Data is List<Tb_PP> list)
            {
                if (list.Count <= 0)
                {
                    return dt;
                }

                list.ForEach(t =>
                {
                    // The zjm column is derived from the brand name by WordsHelper.GetFirstPinyin
                    // and is hidden, but it is listed in KeyWordsFilter so typed input can match
                    // against it.
                    dt.LoadDataRow(new object[] {
                                    t.id,
                                    t.mc,
                                    WordsHelper.GetFirstPinyin(t.mc)
                    }, true);
                });
            }
            return dt;
        }
        /// <summary>
        /// 格式化日期
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private string FormartDate(string date)
        {
            // Empty or null gives "", a parsable value is cut to its date part in yyyy-MM-dd, and
            // anything that cannot be parsed is returned unchanged.
            if (string.IsNullOrEmpty(date))
            {
                return "";
            }
            if (DateTime.TryParse(date, out DateTime time))
            {
                return time.ToString("yyyy-MM-dd");
            }
            return date;
        }
        #endregion
        #region 菜单栏的点击事件
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        private void TitleMenu_FunctionClick(object sender, EventArgs e)
        {
            // The menu raises FunctionClick with the clicked button as sender, and its Name picks
            // the action; names not listed here do nothing.
            string name = (sender as Control).Name;
            switch (name)
            {
                case "btnAdd":
                    using (FrmItemAdd frm = AutoFac.Resolve<FrmItemAdd>())
                    {
                        frm.FormCloseCallback = () =>
                        {
                            MessageBox.Show("添加成功，刷新本地");
                        };
                        frm.ShowDialog(this);
                    }
                    break;
                case "btnAddBulk"://批量添加
                    using (FrmSP_AddMult frm = AutoFac.Resolve<FrmSP_AddMult>())
                    {
                        frm.WindowState = FormWindowState.Maximized;
                        frm.ShowDialog(this);
                    }
                    break;
                case "btnDelete":
                    // The selection is checked here before asking for confirmation, and BodyDelete
                    // checks it again itself.
                    if (Dgv_SPList.GetSelectIds().Count == 0)
                    {
                        using (Messages msg = new Messages("请选择删除行", true, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (Messages msg = new Messages("确认删除选中商品吗？"))
                        {
                            if (msg.ShowDialog(this) == DialogResult.OK)
                            {
                                BodyDelete();
                            }
                        }
                    }
                    break;

            }
        }
        /// <summary>
        /// Each selected id is deleted with its own BLL call; a failed delete or an unmatched
        /// number is skipped without a message, and the loop goes on with the rest.
        /// </summary>
        private void BodyDelete()
        {
            List<int> ids = Dgv_SPList.GetSelectIds();
            if (ids.Count == 0)//请选择行
            {
                using (Messages msg = new Messages("请选择删除行", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            foreach (var item in ids)
            {
                // Rows are matched through their display number xh, which is assigned 1..20 in
                // LoadData, so this only lines up while GetSelectIds returns those same numbers.
                // The product is deleted through the BLL; only when that succeeds is it removed
                // through the grid's binding list, which wraps Data_SPList, so grid and list agree.
                var model = Data_SPList.FirstOrDefault(t => t.xh == item.ToString());
                if (model != null && Tb_ShopspBLL.DeleteShopsp(new Tb_Shopsp { id = model.id, id_kcsp = model.id_kcsp, flag_delete = 1 }).Success)
                    (Dgv_SPList.dgv.DataSource as SortableBindingList<Tb_ShopSPList>)?.Remove(model);
            }
        }
        #endregion
        private void headKH_ButtonClick(object sender, EventArgs e)
        {
            using (FrmSPGYS_Find frm = AutoFac.Resolve<FrmSPGYS_Find>())
            {
                frm.SelectChanged += (FrmSPGYS_Find.SelectChangedHandle)((Tb_SPGYSBody model) =>
                {
                });
                frm.ShowDialog(this);
            }
        }
        private void M2_101_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 快捷键生效F1
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 acts as a click on the first control of the menu's first child container; the key
            // is still handed to the base class afterwards.
            if (keyData == Keys.F1)
            {
                TitleMenu_FunctionClick(TitleMenu.Controls[0].Controls[0], new EventArgs());
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmSPZL_Click(object sender, EventArgs e)
        {
            //点击窗体关闭搜索
            CloseOtherDropDown();
        }

        private void TitleMenu_Click(object sender, EventArgs e)
        {
            //点击菜单与关闭搜索
            CloseOtherDropDown();
        }

        /// <summary>
        /// Clicks on the grid, list header and filter bar close any open search drop-down, the same
        /// as the form and menu click handlers do.
        /// </summary>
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
    }
}
