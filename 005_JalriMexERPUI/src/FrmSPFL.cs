/*
 * Shows product categories as a tree on the left and, on the right, an editable grid of the
 * categories under the selected node. GetData_Spfl fetches the flat category list on a background
 * task. Buildspfl and Bind then turn it into nodes linked by id_father beneath a root named "0".
 * Selecting a node calls GetListById and refills Data_SPFLList, which is the grid's shared backing
 * list, also used by BindData, BodyAdd and BodyDelete. Text in txtboxCondition is compared with
 * node text during each rebuild to select and highlight a matching node. ModifyStatus, set by
 * SetEdit and SetView, decides whether JumpToVisibleColumn moves the cursor.
 */
using Autofac;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmSPFL : FrmBase
    {
        /// <summary>
        /// Services for loading the tree, loading a node's children, deleting and looking up parent
        /// names; nothing here assigns them, so they must be set before the form loads or
        /// activates.
        /// </summary>
        public ERP.IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ERP.IBLL.ITb_SpFLBLL tb_SpFLBLL { get; set; }
        /// <summary>
        /// True after SetEdit and false after SetView; JumpToVisibleColumn only moves between cells
        /// while it is true.
        /// </summary>
        public bool ModifyStatus { get; set; }
        public ERP.IBLL.IpubSyncServBLL IpubSyncServBLL { get; set; }

        /// <summary>
        /// Background colours applied by the hover and leave handlers of the function bar.
        /// </summary>
        private Color Color_MouseHover = Color.FromArgb(240, 247, 255);
        private Color Color_MouseLeave = Color.FromArgb(216, 216, 216);
        /// <summary>
        /// Rows behind the grid; each row's xh holds its 1-based position as a string, and
        /// BodyDelete uses it to map a grid row back to an entry.
        /// </summary>
        List<Tb_SPFLBody> Data_SPFLList = new List<Tb_SPFLBody>();
        public FrmSPFL()
        {
            // Must run first, because the lines below reach into TitleMenu's buttons.
            InitializeComponent();
        
            // Takes buttons off TitleMenu's first child container; each removed button object
            // still exists, so its Location can still be read to reposition the export button into
            // the delete button's slot.
            this.TitleMenu.Controls[0].Controls.Remove(this.TitleMenu.btnDelete);
            this.TitleMenu.Controls[0].Controls.Remove(this.TitleMenu.btnAddBulk);
            this.TitleMenu.Controls[0].Controls.Remove(this.TitleMenu.btnImport);
            this.TitleMenu.btnExportOut.Location = this.TitleMenu.btnDelete.Location;
            this.TitleMenu.btnExportOut.Text = "导出(F9)";
            this.TitleMenu.Controls[0].Controls.Remove(this.TitleMenu.btnEdit);
            this.TitleMenu.Controls[0].Controls.Remove(this.TitleMenu.btnRefresh);
            this.TitleMenu.Controls[0].Controls.Remove(this.TitleMenu.btnSave);
            this.TitleMenu.btnSave.Text = "保存";
            // Each time the form becomes active, the tree is reloaded and the search text is
            // selected, so typing replaces it.
            this.Activated += (o, e) =>
            {
                this.btnRefresh_Click(null, null);
                SendKeys.Flush();
                this.txtboxCondition.Select(0, txtboxCondition.Value.Length);
                this.txtboxCondition.Focus();
            };
            // Enter with non-empty text reloads the tree, and the rebuild highlights the node
            // whose text equals the trimmed search. Empty text skips the reload but still
            // reselects the box. Handled stays false, so the key continues to other handlers.
            this.txtboxCondition.txtText.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Enter)
                {
                    if (!string.IsNullOrEmpty(txtboxCondition.Value))
                    {
                        this.SearchTreeViewNodeData();
                    }
                    SendKeys.Flush();
                    this.txtboxCondition.Select(0, txtboxCondition.Value.Length);
                    this.txtboxCondition.Focus();
                }
                e.Handled = false;
            };
            // Sends Tab so focus moves from the form into a child control before the search box
            // takes it.
            this.Focus();
            System.Windows.Forms.SendKeys.SendWait("{Tab}");
            this.txtboxCondition.Select(0, txtboxCondition.Value.Length);
            this.txtboxCondition.Focus();
            // Row picker for the parent column: the dialog reports "id|name", and the two parts go
            // into id_father and dw of the row at index; for example "12|Drinks" gives id_father
            // "12" and dw "Drinks".
            this.M2_4.SelectAction = index =>
            {
                using (var frm = AutoFac.Resolve<FrmSPFL_Find>())
                {
                    frm.LbAdd.Visible = false;
                    frm.SelectChanged += (model) =>
                    {
                        string[] m_msg = model.Split('|');
                        if (m_msg.Count() > 0)
                        {
                            string pardm = m_msg[0];
                            string pard = m_msg[1];
                            M2_4.dgv.Rows[index].Cells["id_father"].Value = pardm;
                            M2_4.dgv.Rows[index].Cells["dw"].Value = pard;
                        }
                     
                    };
                    frm.ShowDialog(this);
                }
                return "";
            };
        }

        /// <summary>
        /// Searching is just a reload; the matching itself happens while Bind and Buildspfl rebuild
        /// the nodes.
        /// </summary>
        private void SearchTreeViewNodeData()
        {
            this.btnRefresh_Click(null, null);
        }
        private void FrmSPFL_Load(object sender, EventArgs e)
        {
            // Removing before adding keeps the handler attached once even if Load runs again.
            this.TitleMenu.FunctionClick -= FunctionBar_FunctionClick;
            this.TitleMenu.FunctionClick += FunctionBar_FunctionClick;
            // Filling with the still-empty list sets up the grid's columns before any node is
            // selected.
            M2_4.Fill<Tb_SPFLBody>(Data_SPFLList, false, null, null, null, null, true);
            // Drops the nodes created by InitializeComponent; the real tree arrives asynchronously
            // from GetData_Spfl.
            this.TreeView_SPFL.Nodes.Clear();
            GetData_Spfl(this.TreeView_SPFL);
            // Delete handler used by the grid and by F4: it asks for confirmation, passes the row
            // index as a string to BodyDelete, and then starts a tree reload.
            this.M2_4.DeleteAction = delRowIndex =>
            {
                using (var frmMessage = new Messages("确认删除选中商品分类吗？", false, false)
                )
                {
                    if (frmMessage.ShowDialog(this) == DialogResult.OK)
                    {
                        BodyDelete(delRowIndex.ToString());
                        GetData_Spfl(this.TreeView_SPFL);
                    }
                }
                return "";
            };
            System.Windows.Forms.SendKeys.Flush();
            this.txtboxCondition.txtText.Focus();
            this.txtboxCondition.txtText.Select(0, txtboxCondition.Value.Length);
        }

        /// <summary>
        /// Dispatches on the control's Name only, so ProcessCmdKey can pass a bare ButtonEx
        /// carrying just a Name and get the same effect as a click.
        /// </summary>
        private void FunctionBar_FunctionClick(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                switch (btn.Name)
                {
                    case "btnAdd":
                        using (var frmSPFL_Add = AutoFac.Resolve<FrmSPFL_Add>())
                        {
                            frmSPFL_Add.ShowDialog(this);
                        }
                        break;
                    case "btnRefresh":
                        GetData_Spfl(this.TreeView_SPFL);                        
                        break;
                    case "btnExportOut":
                        BodyExport();
                        break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Highlights the hovered button; hovering the btnEdit button also rebinds the grid in edit
        /// mode.
        /// </summary>
        private void FunctionBar_FunctionMouseHover(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                btn.BackColor = Color_MouseHover;
                switch (btn.Name)
                {
                    case "btnEdit":
                        BindData(true);
                        break;
                    case "btnAdd":
                    case "btnCopy":
                        break;
                    case "btnExportIn":
                        break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Restores the normal bar colour when the pointer leaves any button.
        /// </summary>
        private void FunctionBar_FunctionMouseLeave(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                btn.BackColor = Color_MouseLeave;
                switch (btn.Name)
                {
                    case "btnEdit":
                    case "btnAdd":
                    case "btnCopy":
                        break;
                    case "btnExportIn":
                        btn.BackColor = Color_MouseLeave;
                        break;
                    default: break;
                }
            }
        }
        //加载树型数据结构        
        public async void GetData_Spfl(TreeView treeView)
        {
            // The service call runs on the thread pool, and the continuation returns to the UI
            // thread, so the tree can be changed directly afterwards.
            var res = await Task.Run(() => this.Tb_ShopspBLL.Get_Spfl());
            if (res.Success)
            {
                var spflList = res.Data as List<Tb_Spfl>;              
                if (spflList != null)
                {
                    // An empty list leaves the current tree in place and also skips the focus
                    // steps at the end; a failed call or null data keeps the tree but still
                    // refocuses.
                    if (spflList.Count <= 0)
                        return;
                    // Clearing before the rebuild makes each refresh replace the nodes instead of
                    // appending a second copy.
                    treeView.Nodes.Clear();
                    Buildspfl(spflList, treeView);
                }
            }
            txtboxCondition.txtText.Focus();
            txtboxCondition.txtText.Select(0, txtboxCondition.txtText.Text.Length);
        }

        /// <summary>
        /// 生成树型结构 
        /// </summary>        
        private void Buildspfl(List<Tb_Spfl> list, TreeView treeView)
        {
            //初始化顶层树节点
            TreeNode root = new TreeNode();
            // Name "0" matches the id_father of top-level categories, and AfterSelect passes the
            // Name as the id to GetListById.
            root.Name = "0";
            root.Text = "全部";
            treeView.Nodes.Add(root);
            // Clears the old selection before matching; setting SelectedNode raises AfterSelect,
            // which loads the grid for the matched node.
            this.TreeView_SPFL.SelectedNode = null;
            if (root.Text == txtboxCondition.Value.Trim())
            {
                this.TreeView_SPFL.SelectedNode = root;
                this.TreeView_SPFL.SelectedNode.Expand();
                this.TreeView_SPFL.SelectedNode.BackColor = Color.FromArgb(99, 140, 246);
                this.TreeView_SPFL.SelectedNode.EnsureVisible();
            }
            //递归生成节点
            Bind(root, list, "0");
            // Runs after any match, so the whole tree is expanded and the root is scrolled into
            // view last.
            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// 生成子节点
        /// </summary>        
        private void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Each level scans the whole list for children of nodeId; for example, items {1 with
            // father "0", 2 with father "1"} give root→1→2. The id_father links must not form a
            // cycle, or the recursion never ends.
            foreach (var item in list.FindAll(t => t.id_father == nodeId))
            {
                TreeNode childNode = new TreeNode();
                childNode.Name = item.id.ToString();
                childNode.Text = item.mc;
                parNode.Nodes.Add(childNode);
                //递归调用，将子节点的子节点也生成
                Bind(childNode, list, item.id);
                // This check runs after the child's own subtree has been built, so when both a
                // node and its descendant match, the ancestor is selected last; every match keeps
                // the highlight colour.
                if (childNode.Text == txtboxCondition.Value.Trim())
                {
                    this.TreeView_SPFL.SelectedNode = childNode;
                    this.TreeView_SPFL.SelectedNode.Expand();
                    this.TreeView_SPFL.SelectedNode.BackColor = Color.FromArgb(99, 140, 246);
                    this.TreeView_SPFL.SelectedNode.EnsureVisible();
                }
            }
        }
        /// <summary>
        /// With a row index, it deletes the one category in that row. Without one, it walks the
        /// grid's selected ids, treating each id as an xh value. Both paths send a copy of the
        /// category with flag_delete = 1 to DeleteData.
        /// </summary>
        private async void BodyDelete(string delRowIndex = null)
        {           
            MaskPanel mask;
            if (!string.IsNullOrEmpty(delRowIndex))
            {
                // The string comes from an int in DeleteAction, so it parses back to the same row
                // index.
                int rowIndex = int.Parse(delRowIndex); 
                // The row's xh links the grid row to its Data_SPFLList entry, since BindData and
                // AfterSelect number rows from 1.
                string _xh = M2_4.dgv.Rows[rowIndex].Cells["xh"].Value.ToString().Trim();
                var spfl = Data_SPFLList.FirstOrDefault(t => t.xh == _xh);
                var ds = new Tb_Spfl()
                {
                    id = spfl.id,
                    flag_delete = 1,
                    mc = spfl.mc,
                    bm = spfl.bm,
                };
                // The mask covers the form while the background delete runs and is disposed right
                // after.
                mask = new MaskPanel(this, 30, true, "正在删除:" + spfl.mc);
                var res = await Task.Run(() => this.tb_SpFLBLL.DeleteData(ds));
                mask.Dispose();
                // Success also needs the first message to be null or empty; FirstOrDefault on an
                // empty message list gives null, which passes.
                if (res.Success && string.IsNullOrEmpty(res.Message.FirstOrDefault()))
                {
                    using (var frmMessage = new Messages("删除商品类别成功", true, false, null, null, 1, "")
                    )
                    {
                        frmMessage.ShowDialog(this);
                    }
                }
                else
                {
                    var msg = "删除商品类别失败!";
                    // Falls back to the default failure text when the service returned no
                    // messages.
                    if (res.Message.Count > 0)
                    {
                        msg = res.Message.FirstOrDefault();
                    }
                    using (var frmMessage = new Messages(msg, true, false, null, null, 1, "")
                    )
                    {
                        frmMessage.ShowDialog(this);
                    }
                }
            }
            else
            {
                //判断：没有默认选中单元格则提示删除行
                List<int> selectList = this.M2_4.GetSelectIds();
                // With no selected rows, it prompts the user and stops before any delete is sent.
                if (selectList.Count == 0)
                {
                    using (var frmMessage = new Messages("请选择删除行", true, true, null, null, 1, "")
                    )
                    {
                        frmMessage.ShowDialog(this);
                    }
                    return;
                }
                // Each entry is removed from the local list before its delete call; a failure
                // shows the message and stops, leaving the remaining ids unprocessed.
                foreach (int item in selectList)
                {
                    var spfl = Data_SPFLList.FirstOrDefault(t => t.xh == item.ToString());
                    Data_SPFLList.Remove(spfl);
                    var ds = new Tb_Spfl();
                    ds.id = spfl.id;
                    ds.flag_delete = 1;
                    ds.mc = spfl.mc;
                    ds.bm = spfl.bm;
                    mask = new MaskPanel(this, 30, true, null);
                    var res = await Task.Run(() => this.tb_SpFLBLL.DeleteData(ds));
                    mask.Dispose();
                    if (res.Success)
                    {
                        using (var frmMessage = new Messages("删除商品类别成功", true, false, null, null, 1, "")
                        )
                        {
                            frmMessage.ShowDialog(this);
                        }
                        this.Close();
                    }
                    else
                    {
                        var msg = "删除商品类别失败!";
                        if (res.Message.Count > 0)
                        {
                            msg = res.Message.FirstOrDefault();
                        }
                        using (var frmMessage = new Messages(msg, true, false, null, null, 1, "")
                        )
                        {
                            frmMessage.ShowDialog(this);
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Outside new-row mode, when a next row exists, it moves editing to that row's bm cell
        /// instead of adding; otherwise it appends a blank row. For example, with 5 rows, current
        /// index 2 moves to row 3, while index 4 appends.
        /// </summary>
        private void BodyAdd(bool Is_NewFlag = false)
        {
            if (!Is_NewFlag)
            {
                var dataGridView = this.M2_4.dgv;
                if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.RowIndex + 1 < dataGridView.Rows.Count)
                {
                    var oldInt = dataGridView.CurrentCell.RowIndex;
                    BindData(true);
                    dataGridView.FirstDisplayedScrollingRowIndex = oldInt + 1;
                    dataGridView.CurrentCell = dataGridView.Rows[oldInt + 1].Cells["bm"];
                    SetEdit();
                    return;
                }
            }
            var spfl = new Tb_SPFLBody();
            // BindData renumbers every xh from 1 straight afterwards, so the appended row's final
            // xh equals its position.
            spfl.xh = (Convert.ToInt32(spfl.xh) + 1).ToString();
            Data_SPFLList.Add(spfl);
            BindData(true);
            var dgv = this.M2_4.dgv;
            // Scrolls to the new last row and starts editing its bm cell.
            dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
            dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["bm"];
            SetEdit();
            dgv.RefreshEdit();
        }

        private void BodyExport()
        {
            // Exports only when the grid is bound to a SortableBindingList of category rows; any
            // other data source does nothing.
            var body = this.M2_4.dgv.DataSource as SortableBindingList<Tb_SPFLBody>;
            if (body != null)
            {
                if (body.Count <= 0)
                {
                    using (var frmMessage = new Messages("没有对类别资料导出,请核实", true, false, null, null, 1, "")
                    )
                    {
                        frmMessage.ShowDialog();
                    }
                    return;
                }
                // The default file name is the current time as digits from year to seconds.
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = @"Execl Files (*.xlsx)|*.xlsx",
                    FilterIndex = 0,
                    RestoreDirectory = true,
                    Title = "Export Excel File",
                    FileName = DateTime.Now.ToString("yyyyMMddHHmmss")
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // ReflectUtil turns the rows into data MiniExcel can write, and overwriteFile
                    // replaces an existing file of that name.
                    var array = ReflectUtil.GetData(body.ToList());
                    MiniExcel.SaveAs(saveFileDialog.FileName, array, overwriteFile: true);
                    using (var frmMessage = new Messages("导出成功", true, false, null, null, 1, "")
                    )
                    {
                        frmMessage.ShowDialog();
                    }
                }
            }
        }

        private void BindData(bool edit = false)
        {
            // Renumbers xh as 1..n so every row's xh matches its grid position, which BodyDelete
            // relies on.
            for (int i = 0; i < Data_SPFLList.Count; i++)
            {
                Data_SPFLList[i].xh = (i + 1).ToString();
            }
            // ToList hands the grid a new list object holding the same row objects.
            List<Tb_SPFLBody> bodyList = Data_SPFLList.ToList();
            //删除图片列   
            List<DataGridViewImageColumn> ImageList = GetDataGridViewImageColumn();
            M2_4.Fill<Tb_SPFLBody>(bodyList, edit, null, null, null, ImageList, true);
            // The dwbtn and cz columns must exist after Fill, or these lookups fail.
            this.M2_4.dgv.Columns["dwbtn"].Width = 20;
            this.M2_4.dgv.Columns["cz"].Width = 40;
        }
        /// <summary>
        /// Reacts only to a control named btnImport; Load also attaches FunctionBar_FunctionClick
        /// to the same event, so both handlers run on each click.
        /// </summary>
        private void TitleMenu_FunctionClick(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null && btn.Name == "btnImport")
            {
                using (var frmSPFL_Import = AutoFac.Resolve<FrmSPFL_Import>())
                {
                    frmSPFL_Import.ShowDialog(this);
                }
            }
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Starts the asynchronous reload without waiting, then repaints the button at once.
            GetData_Spfl(this.TreeView_SPFL);
            this.btnRefresh.Refresh();
        }
        private async void TreeView_SPFL_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node Name holds the category id, "0" for the root; a node with an empty Name
            // loads nothing.
            string _s = e.Node.Name;
            if (string.IsNullOrEmpty(_s))
            {
                return;
            }
            var res = await Task.Run(() => this.tb_SpFLBLL.GetListById(_s));
            if (res.Success)
            {
                var spflList = res.Data as List<Tb_Spfl>;
                if (spflList != null)
                {
                    Data_SPFLList.Clear();
                    var rowIndex = 0;
                    foreach (var item in spflList)
                    {
                        rowIndex++;
                        Tb_SPFLBody spfl = new Tb_SPFLBody();
                        spfl.xh = rowIndex.ToString();
                        spfl.bm = item.bm;
                        spfl.mc = item.mc;
                        // dw shows the parent's mc, or "全部" when the lookup finds nothing, as for
                        // top-level categories whose father is "0".
                        spfl.dw = this.IpubSyncServBLL.GetMcById<Tb_Spfl>(item.id_father) == null ? "全部" : this.IpubSyncServBLL.GetMcById<Tb_Spfl>(item.id_father).mc;
                        spfl.id_father = item.id_father;
                        spfl.PX = item.sort_id;
                        // cd is true when flag_notouch is 0, while NOT_CZ is true when
                        // flag_noczkpay is non-zero.
                        spfl.cd = item.flag_notouch == 0 ? true : false;
                        spfl.NOT_CZ = item.flag_noczkpay == 0 ? false : true;
                        spfl.id = item.id;
                        Data_SPFLList.Add(spfl);
                    }
                    //删除图片列   
                    List<DataGridViewImageColumn> ImageList = this.GetDataGridViewImageColumn();
                    // Fills in view mode (edit false), adding the delete image column.
                    M2_4.Fill(Data_SPFLList, false, null, null, null, ImageList, true);
                    this.M2_4.dgv.Columns["cz"].Width = 40;
                }
            }
        }
        private List<DataGridViewImageColumn> GetDataGridViewImageColumn()
        {
            // Template cell for the delete column: the btnDel image shows as the cell's null
            // value, so every row displays the icon without bound data.
            var image = new DataGridViewImageCell();
            image.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            image.Style.Padding = new Padding(1);
            image.Tag = "删除";
            image.Style.NullValue = Properties.Resources.btnDel;            
            image.ToolTipText = "删除(F4)";
            // A single column named "cz", placed at display position 3, which Fill receives as an
            // extra column.
            return new List<DataGridViewImageColumn>() {                
                //删除
                new DataGridViewImageColumn(){
                    DividerWidth = 0,
                    Width = 20,
                    Name = "cz",
                    HeaderText = "操作",
                    CellTemplate = image,
                    DisplayIndex=3,
                }
            };
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 and F9 return true, marking the key handled; F4 has no return, so after deleting,
            // the key still reaches base.ProcessCmdKey.
            if (keyData == Keys.F1)
            {
                this.FunctionBar_FunctionClick(new ButtonEx() { Name = "btnAdd" }, new EventArgs());
                return true;
            }
            if (keyData == Keys.F4)
            {
                if (this.M2_4.dgv.CurrentRow != null)
                {
                    var row = this.M2_4.dgv.CurrentRow;
                    // Only a row bound to a category body can be deleted, which skips rows without
                    // data.
                    if (row != null && row.DataBoundItem is Tb_SPFLBody)
                    {
                        // DeleteAction already confirms and reloads; the next line starts a second
                        // reload.
                        this.M2_4.DeleteAction.Invoke(this.M2_4.dgv.CurrentRow.Index);
                        this.GetData_Spfl(this.TreeView_SPFL);
                    }
                }
            }
            if (keyData == Keys.F9)
            {
                this.FunctionBar_FunctionClick(new ButtonEx() { Name = "btnExportOut" }, new EventArgs());
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Starts editing the current cell if there is one and enters modify mode, which
        /// JumpToVisibleColumn requires.
        /// </summary>
        public void SetEdit()
        {
            if (this.M2_4.dgv.CurrentCell != null)
                this.M2_4.dgv.BeginEdit(true);
            this.ModifyStatus = true;
        }
        /// <summary>
        /// Leaves modify mode and commits any cell being edited.
        /// </summary>
        public void SetView()
        {
            this.ModifyStatus = false;
            this.M2_4.dgv.EndEdit();
        }
        /// <summary>
        /// 跳转到可编辑列
        /// </summary>
        /// <param name="dgv">controller的dataGridView</param>
        /// <param name="step">步长，控制跳转几格</param>
        /// <param name="appoint">指定行指定列</param>
        public void JumpToVisibleColumn(DataGridView dgv, int step = 1, DataGridViewCell appoint = null)
        {
            // Outside modify mode, navigation just ends editing and returns.
            if (!this.ModifyStatus)
            {
                this.SetView();
                return;
            }
            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
            {
                return;
            }

            // Looks to the right for a visible, writable cell, adding 1 to step on each miss; the
            // loop runs at most ColumnCount times.
            bool foundNextReadableAndNoneReadOnlyCell = false;
            for (int colCount = 0; !foundNextReadableAndNoneReadOnlyCell && (colCount < dgv.ColumnCount); colCount++)
            {
                // Already past the last cell: for example, column 5 of 6 with step 1 gives 6 > 5,
                // so it returns without moving.
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                {
                    foundNextReadableAndNoneReadOnlyCell = true;
                    return;
                }
                DataGridViewCell cell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                if (cell.Visible && !cell.ReadOnly)
                {
                    dgv.CurrentCell = cell;
                    dgv.BeginEdit(true);
                    foundNextReadableAndNoneReadOnlyCell = true;
                }
                else
                {
                    // Example with 6 columns, current 4, step 1: column 5 is hidden, step becomes
                    // 2, 4 + 2 > 5 starts editing in place, and 6 >= 6 calls BodyAdd.
                    step++;
                    if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                    {
                        foundNextReadableAndNoneReadOnlyCell = true;
                        dgv.BeginEdit(true);
                    }
                    if (dgv.Columns.Count <= dgv.CurrentCell.ColumnIndex + step)
                    {
                        foundNextReadableAndNoneReadOnlyCell = true;
                        // A following row exists, so BodyAdd moves to it; on the last row, new-row
                        // mode appends a blank one instead.
                        if (dgv.CurrentRow.Index < dgv.Rows.Count - 1)
                        {
                            this.BodyAdd();
                            return;
                        }
                        this.BodyAdd(Is_NewFlag: true);
                        return;
                    }
                    DataGridViewCell cell1 = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                    if (cell1.Visible && !cell1.ReadOnly)
                    {
                        dgv.CurrentCell = cell1;
                        dgv.BeginEdit(true);
                        foundNextReadableAndNoneReadOnlyCell = true;
                    }
                }
            }
        }
    }
}
