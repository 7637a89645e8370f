/*
 * Maintains the product category list. A tree on the left is built from each category's id and
 * id_father links. Selecting a tree node loads that node's child categories into the M2_2 grid
 * through the shared working list Data_SPFLList. The grid rows can then be added, edited, saved,
 * deleted, imported from Excel and exported to Excel. BindData renumbers xh from 1 and rebinds the
 * grid, and the bulk edit and bulk delete paths find rows by matching the grid's checked ids
 * against xh, so they depend on that renumbering. Each service call runs in Task.Run behind a
 * MaskPanel and is awaited, so its result is applied back on the UI thread. Successful saves and
 * deletes reload the tree through GetData_Spfl.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using JalriMex.ERP.Properties;
using Autofac;
using MiniExcelLibs;
using MiniExcelLibs.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MiniExcelLibs.OpenXml;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// Plugs its behaviour into FrmBaseListExt in two ways: through the delegates assigned in the
    /// constructor, and through the overridden hooks (Init, BindData, the validators and the Add,
    /// Edit, Delete, Import and Export handlers).
    /// </summary>
    public class FrmSpfl_New : FrmBaseListExt
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Supplies the dark hint on the search box button that advertises the Ctrl+B shortcut
        /// handled in ProcessCmdKey.
        /// </summary>
        public ToolTip _tip = new ToolTip();
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_SpFLBLL tb_SpFLBLL { get; set; }
        public IpubSyncServBLL IpubSyncServBLL { get; set; }

        /// <summary>
        /// Defaults to an empty handler, so invoking it does nothing unless a caller replaces it.
        /// </summary>
        public Action<string> LaodingActionHandle = new Action<string>(
            (string param) => {
            }
        );

        /// <summary>
        /// 商品分类表ID
        /// </summary>
        string _id_fl = "0";

        /// <summary>
        /// 商品分类名称
        /// </summary>
        string _id_flName = "全部";

        /// <summary>
        /// Working copy of the rows for the selected tree node. New rows take their parent from
        /// _id_fl and _id_flName, which start as "0" and the root label and change whenever a tree
        /// node is selected. The grid only reflects changes to this list after BindData.
        /// </summary>
        List<Tb_SPFLBody> Data_SPFLList = new List<Tb_SPFLBody>();

        /// <summary>
        /// The handlers below attach to tv_fldata, M2_2 and txtboxCondition, so they are wired only
        /// after InitializeComponent has run.
        /// </summary>
        public FrmSpfl_New()
        {
            InitializeComponent();
            // With addFlag false and a current row that is not the last, this acts as "go to next
            // row" instead of adding. Example: with 5 rows and the cursor on index 2, 3 < 5 holds,
            // so the cursor moves to index 3. On index 4, 5 < 5 fails, so a new row is appended.
            BodyAddAction = new Action<bool>((bool addFlag) =>
            {
                if (!addFlag)
                {
                    DataGridView dgv = M2_2.dgv;
                    if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex + 1 < dgv.Rows.Count)
                    {
                        //看看当前是否为某一行，如果不是则跳转到下一行
                        int RowIndex = dgv.CurrentCell.RowIndex;
                        //重新绑定数据源，保证编辑行序号不会改变
                        BindData(true);
                        //重新定位单元格
                        dgv.FirstDisplayedScrollingRowIndex = RowIndex + 1;
                        // Puts the cursor on the next row in FirstInputColName ("bm", set in Init)
                        // and keeps the form in edit mode.
                        dgv.CurrentCell = dgv.Rows[RowIndex + 1].Cells[FirstInputColName];
                        SetEdit();
                        return;
                    }
                }
                Tb_SPFLBody m;
                m = new Tb_SPFLBody();
                // This xh is provisional. BindData renumbers every row from 1, so the appended row
                // ends up with xh equal to the list count.
                m.xh = (Convert.ToInt32(m.xh) + 1).ToString();
                //商品分类表ID
                m.id_father = _id_fl;
                //商品分类名称
                m.dw = _id_flName;
                // The new row inherits the parent of the tree node last selected, or top level
                // ("0") if no node has been selected yet.
                Data_SPFLList.Add(m);
                //重新绑定数据源，保证编辑行序号不会改变
                BindData(true);
                //定位到新增行
                DataGridView dgvs = M2_2.dgv;
                // After BindData the appended row is the grid's last row, so the cursor is
                // scrolled there and the form switches to add mode.
                dgvs.FirstDisplayedScrollingRowIndex = dgvs.Rows.Count - 1;
                dgvs.CurrentCell = dgvs.Rows[dgvs.Rows.Count - 1].Cells[FirstInputColName];
                SetAdd();
                dgvs.RefreshEdit();
            });
            // Sets the parent category of every checked row at once. GetSelectIds supplies the
            // checked ids, and the choice made in FrmSPFL_Find is written into the Data_SPFLList
            // entries whose xh matches those ids.
            BodyBulkEditAction = new Action(() =>
            {
                SetEdit();
                List<int> checkList = M2_2.GetSelectIds();
                // With nothing checked, only a prompt is shown and the picker is not opened.
                if (checkList.Count == 0)
                {
                    using (Messages msg = new Messages("请选择修改行", true, true))
                    {
                        msg.ShowDialog(this);
                    }

                    return;
                }

                //调用选择类别窗口
                using (FrmSPFL_Find frm = AutoFac.Resolve<FrmSPFL_Find>())
                {
                    // Hides LbAdd on the picker, so it is used only to choose an existing
                    // category.
                    frm.LbAdd.Visible = false;
                    frm.SelectChanged += (string model) =>
                    {
                        // The picker returns "id|name". Part 0 becomes id_father and part 1
                        // becomes the display text dw. Example: "12|Drinks" gives id_father "12"
                        // and dw "Drinks".
                        string[] spfl = model.Split('|');
                        if (spfl.Count() > 0)
                        {
                            string _spfl_father = spfl[0];//父类别编号
                            string _spflName = spfl[1]; //父类别名称
                            //将父类别编号，父类别名称插入dgv
                            foreach (int item in checkList)
                            {
                                //更新linq对象
                                Tb_SPFLBody m = Data_SPFLList.FirstOrDefault(t => t.xh == item.ToString());
                                // Writes into the list entry, not into grid cells; the entry is
                                // the one whose xh equals the checked id.
                                m.id_father = _spfl_father;
                                m.dw = _spflName;
                            }
                        }
                    };
                    frm.ShowDialog(this);
                }
            });
            // Reloads the category tree. GetData_Spfl rebuilds the nodes and expands them itself
            // once the service returns.
            GetTreeDataAction = new Action(() =>
            {
                GetData_Spfl(tv_fldata);
                tv_fldata.ExpandAll();
            });
            // Left empty; Init invokes it through a null-conditional call.
            UiChange = new Action(() =>
            {
            });
            // Handler for the per-row delete button. A row with an empty mc is treated as never
            // saved and is removed from the grid with no confirmation. Otherwise, after
            // confirmation, DeleteEventHandle runs its single-row branch. SingleDeleteItemEnable
            // is read before DeleteEventHandle's first await, so resetting it straight after the
            // call still selects that branch, while other delete triggers go to the batch path.
            M2_2.DeleteAction = new Func<int, string>((int delRowIndex) =>
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    DataGridViewRow dgvr = M2_2.dgv.CurrentRow;
                    var m = dgvr.DataBoundItem as Tb_SPFLBody;
                    if (m != null && String.IsNullOrEmpty(m.mc))
                    {
                        // Removes the row at the index the button passed, which may differ from
                        // the current row used in the check above.
                        M2_2.dgv.Rows.RemoveAt(delRowIndex);
                        M2_2.dgv.Refresh();
                        return "";
                    }
                }

                using (Messages msg = new Messages("确认删除选中商品分类吗？", false, false))
                {
                    if (msg.ShowDialog(this) == DialogResult.OK)
                    {
                        SingleDeleteItemEnable = true;
                        DeleteEventHandle();
                        SingleDeleteItemEnable = false;
                        GetData_Spfl(tv_fldata);
                    }
                }
                return "";
            });
            // Handler for the row's select button and F11. It sets the parent category of one row
            // from the picker's "id|name" result, writing directly into that row's id_father and
            // dw grid cells.
            M2_2.SelectAction = new Func<int, string>((int index) =>
            {
                SetEdit();
                //调用选择类别窗口
                using (FrmSPFL_Find frm = AutoFac.Resolve<FrmSPFL_Find>())
                {
                    frm.LbAdd.Visible = false;
                    frm.SelectChanged += model =>
                    {
                        string[] store = model.Split('|');
                        if (store.Count() > 0)
                        {
                            string _shopspflguid_father = store[0];
                            string _spflName = store[1];

                            //将父类别guid，父类别名称插入dataGridview
                            M2_2.dgv.Rows[index].Cells["id_father"].Value = _shopspflguid_father;
                            M2_2.dgv.Rows[index].Cells["dw"].Value = _spflName;
                        }
                    };
                    frm.ShowDialog(this);
                }
                return "";
            });
            // Whenever the form is activated, the tree is expanded and focus goes to the search
            // box with its text selected, so typing replaces the previous search. SendKeys.Flush
            // first processes any keystrokes still queued.
            this.Activated += delegate (object o, EventArgs e)
            {
                tv_fldata.ExpandAll();
                SendKeys.Flush();
                txtboxCondition.Select(0, txtboxCondition.Value.Length);
                txtboxCondition.Focus();
            };
            // Enter in the search box rebuilds the tree, which selects and highlights nodes whose
            // names contain the search text, then runs the base query.
            txtboxCondition.txtText.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Enter)
                {
                    GetData_Spfl(tv_fldata);
                    QueryEventHandle();
                    SendKeys.Flush();
                    txtboxCondition.Select(0, txtboxCondition.Value.Length);
                    txtboxCondition.Focus();

                }
                e.Handled = true;
            };
        }
        /// <summary>
        /// Builds two image columns: "dwbtn", the parent-select button at display index 6, and
        /// "cz", the delete button at display index 3. Their images come from Style.NullValue
        /// because the cells hold no value. New instances are created on each call because every
        /// Fill receives them again. The widths set here are replaced by 30 and 40 after binding.
        /// </summary>
        private List<DataGridViewImageColumn> GetDataGridViewImageColumn()
        {
            DataGridViewImageCell imgselCell = new DataGridViewImageCell();
            imgselCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            imgselCell.Style.Padding = new Padding(1, 1, 1, 1);
            imgselCell.Tag = "选择";
            imgselCell.Style.NullValue = Properties.Resources.btnSelect;
            imgselCell.ToolTipText = "选择(F11)";
            //创建删除列
            DataGridViewImageCell imgDelCell = new DataGridViewImageCell();

            //设置显示样式
            imgDelCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            imgDelCell.Style.Padding = new Padding(1, 1, 1, 1);
            imgDelCell.Tag = "删除";
            imgDelCell.Style.NullValue = Properties.Resources.btnDel;
            imgDelCell.ToolTipText = "删除(Delete)";
            return new List<DataGridViewImageColumn> {
                new DataGridViewImageColumn(){DividerWidth=0, Width=5, Name="dwbtn",HeaderText="",CellTemplate=imgselCell,DisplayIndex=6},
                new DataGridViewImageColumn() {DividerWidth=0,Width=20, Name="cz",HeaderText="操作",CellTemplate=imgDelCell,DisplayIndex=3}
                };
        }
        /// <summary>
        /// Sets the titles, sets the first input column to "bm" (used by the add and next-row
        /// logic), starts with an empty read-only grid and hides the settings and print buttons. It
        /// then hooks tree selection, which is the only place rows are loaded from the service.
        /// </summary>
        public override void Init()
        {
            base.Init();
            M1_1.Text = "商品分类";
            M2_1.Text = "商品分类列表";
            FirstInputColName = "bm";

            M2_2.Fill<Tb_SPFLBody>(new List<Tb_SPFLBody>(), edit_flag: false);
            HeadMenu.btnSetting.Visible = false;
            HeadMenu.btnPrint.Visible = false;

            UiChange?.Invoke();

            // On a node click, the node's Name (a category id, "0" for the root) and Text become
            // the default parent for new rows before the query runs. The node's child categories
            // are then loaded into the grid.
            tv_fldata.AfterSelect += async delegate (Object _o, TreeViewEventArgs _e)
            {
                _id_fl = _e.Node.Name;
                _id_flName = _e.Node.Text;

                //查询商品分类数据
                var result = await Task.Run(() =>
                {
                    return tb_SpFLBLL.GetListById(_id_fl);
                });
                if (result.Success)
                {
                    if (result.Data is List<Tb_Spfl> modelList)
                    {
                        // Clearing here discards any unsaved rows from the previously selected
                        // node.
                        Data_SPFLList.Clear();
                        int i = 0;
                        foreach (var m in modelList)
                        {
                            i++;
                            // Each loaded category becomes a grid row numbered from 1. dw shows
                            // the parent's mc, or the root label when GetMcById returns null. The
                            // flags are inverted for display: flag_notouch 0 gives true and any
                            // other value false, while flag_noczkpay 0 gives false and any other
                            // value true. Both pairs (cd/flag_notouch and NOT_CZ/flag_noczkpay)
                            // get the same value, because AddEventHandle converts back from cd and
                            // NOT_CZ and EditEventHandle from flag_notouch and flag_noczkpay.
                            Tb_SPFLBody body = new Tb_SPFLBody()
                            {
                                xh = i.ToString(),
                                bm = m.bm,
                                mc = m.mc,
                                dw = IpubSyncServBLL.GetMcById<Tb_Spfl>(m.id_father) == null ? "全部" : IpubSyncServBLL.GetMcById<Tb_Spfl>(m.id_father).mc,
                                id_father = m.id_father,
                                PX = m.sort_id,
                                //参与收银
                                cd = m.flag_notouch == 0 ? true : false,
                                flag_notouch = m.flag_notouch == 0 ? true : false,
                                //不参与充值
                                NOT_CZ = (m.flag_noczkpay == 0 ? false : true),
                                flag_noczkpay = (m.flag_noczkpay == 0 ? false : true),
                                id = m.id,
                            };
                            Data_SPFLList.Add(body);
                        }
                        List<DataGridViewImageColumn> cols = GetDataGridViewImageColumn();
                        M2_2.Fill<Tb_SPFLBody>(new List<Tb_SPFLBody>(), edit_flag: false);
                        // BindData, called next, fills the grid again in edit mode from the
                        // renumbered list with fresh image columns and the same widths.
                        M2_2.Fill<Tb_SPFLBody>(Data_SPFLList, edit_flag: false, cols_ImageColumn: cols);

                        //绑定数据
                        BindData(true);

                        DataGridView dgv = M2_2.dgv;
                        dgv.Columns["cz"].Width = 40;
                        dgv.Columns["dwbtn"].Width = 30;

                    }
                }
            };

            //侧边栏搜索控件赋值
            txtboxCondition.Prompt = "请输入商品分类的名称";
            //右边赋予提示
            _tip.BackColor = Color.Black; //设置提示窗口的背景颜色为黑色
            _tip.ForeColor = Color.White; //设置提示窗口输出信息的颜色为白色
            // Ctrl+B is handled in ProcessCmdKey, which moves focus back to the search box.
            _tip.SetToolTip(txtboxCondition.btn, "通过Ctrl+B 获取焦点");
            //按钮提示
            var btnTip = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "提示:"
            };
            // The balloon hint marks HeadMenu.btnMultEdit, whose base-class action is
            // BodyBulkEditAction (the bulk parent change).
            btnTip.SetToolTip(HeadMenu.btnMultEdit, $"     批量修改上级分类");
            // Ends in edit mode with focus in the search box and its text selected.
            SetEdit();
            SendKeys.Flush();
            txtboxCondition.Select(0, txtboxCondition.Value.Length);
            txtboxCondition.Focus();
        }
        /// <summary>
        /// 获取商品分类，绑定到treeview
        /// </summary>
        public async void GetData_Spfl(TreeView treeView)
        {
            // Being async void, the method returns to its caller as soon as the service call
            // starts, and the tree is rebuilt later. A failed result leaves the current tree
            // untouched and only refocuses the search box. An empty list returns before that
            // refocus.
            MaskPanel mask = new MaskPanel(this, 30, true, "正在刷新...");
            var result = await Task.Run(() =>
            {
                return Tb_ShopspBLL.Get_Spfl();
            });
            // The mask is removed before the result is inspected, so it closes on both success and
            // failure.
            mask.Dispose();
            if (result.Success)
            {
                List<Tb_Spfl> modelList = result.Data as List<Tb_Spfl>;
                if (modelList != null)
                {
                    if (modelList.Count <= 0)
                        return;

                    // The whole tree is cleared and rebuilt, so the current node selection is lost
                    // and is recomputed from the search text.
                    treeView.Nodes.Clear();
                    Buildspfl(modelList, treeView);
                }
            }
            txtboxCondition.txtText.Focus();
            txtboxCondition.txtText.Select(0, txtboxCondition.txtText.Text.Length);
        }
        /// <summary>
        /// 绑定结构树按钮
        /// </summary>
        void Buildspfl(List<Tb_Spfl> list, TreeView treeView)
        {
            //加载根结点
            TreeNode root = new TreeNode();
            // The root's Name "0" matches top-level categories' id_father, so Bind(root, list,
            // "0") hangs them under it. Selecting the root queries GetListById("0").
            root.Name = "0";
            root.Text = "全部";
            treeView.Nodes.Add(root);


            var seaechDefalut = "";
            // An empty search counts as the root label, so the root is selected and highlighted
            // both when there is no search and when the search equals that label.
            if (string.IsNullOrEmpty(txtboxCondition.Value))
            {
                seaechDefalut = "全部";
            }
            else
            {
                seaechDefalut = txtboxCondition.Value.Trim();
            }
            if (root.Text == seaechDefalut)
            {
                tv_fldata.SelectedNode = root;
                tv_fldata.SelectedNode.Expand();
                tv_fldata.SelectedNode.BackColor = Color.FromArgb(99, 140, 246);
                tv_fldata.SelectedNode.EnsureVisible();
            }


            // Bind may move the selection to a node whose name contains the search text, replacing
            // the root selection made above.
            Bind(root, list, "0");

            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();
        }
        /// <summary>
        /// Recursively adds, depth first, each category whose id_father equals nodeId under
        /// parNode. A category whose parent id is neither "0" nor the id of a category reachable
        /// from the root is never shown. During the build, if the search text is neither empty nor
        /// the root label, each node whose Text contains it is selected and highlighted, and the
        /// previous highlight is reset to white. Later matches replace earlier ones; for example,
        /// searching "Tea" with nodes "Green Tea" then "Black Tea" leaves "Black Tea" selected.
        /// </summary>
        void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            var seaechDefalut = "";
            foreach (Tb_Spfl m in list.FindAll(t => t.id_father == nodeId))
            {
                TreeNode tn = new TreeNode();
                tn.Name = m.id.ToString();
                tn.Text = m.mc;
                parNode.Nodes.Add(tn);
                // Recursing before the search check means a node's children are checked before the
                // node itself.
                Bind(tn, list, m.id);

                if (string.IsNullOrEmpty(txtboxCondition.Value))
                {
                    seaechDefalut = "全部";
                }
                else
                {
                    seaechDefalut = txtboxCondition.Value.Trim();
                }
                if (seaechDefalut != "" && seaechDefalut != "全部")
                {
                    // Nodes.Find searches the whole of tv_fldata by Name (the id). It finds the
                    // node just added because parNode is already attached to the tree. The
                    // Contains test is case-sensitive.
                    var parNodetOne = tv_fldata.Nodes.Find(tn.Name, true).ToList().Where(t => t.Text.Contains(seaechDefalut)).ToList();
                    if (parNodetOne.Count > 0)
                    {
                        if (tv_fldata.SelectedNode != null)
                            tv_fldata.SelectedNode.BackColor = Color.White;
                        tv_fldata.SelectedNode = parNodetOne.FirstOrDefault();
                        tv_fldata.SelectedNode.Expand();
                        tv_fldata.SelectedNode.BackColor = Color.FromArgb(99, 140, 246);
                        tv_fldata.SelectedNode.EnsureVisible();
                    }

                }

            }
            // seaechDefalut is set only inside the loop, so this check on parNode itself runs only
            // for nodes with children. Leaf nodes are matched by the check in their parent's loop.
            if (seaechDefalut != "" && seaechDefalut != "全部")
            {
                var parNodetTwo = tv_fldata.Nodes.Find(parNode.Name, true).ToList().Where(t => t.Text.Contains(seaechDefalut));
                if (parNodetTwo.Count() > 0)
                {
                    if (tv_fldata.SelectedNode != null)
                        tv_fldata.SelectedNode.BackColor = Color.White;
                    tv_fldata.SelectedNode = parNodetTwo.FirstOrDefault();
                    tv_fldata.SelectedNode.Expand();
                    tv_fldata.SelectedNode.BackColor = Color.FromArgb(99, 140, 246);
                    tv_fldata.SelectedNode.EnsureVisible();
                }
            }
        }
        /// <summary>
        /// 检查编辑是否有效
        /// </summary>
        /// <returns></returns>
        public override bool SaveValid()
        {
            // Base validation runs first, and its failure ends validation before the grid is
            // inspected.
            if (!base.SaveValid())
            {
                return false;
            }
            //检查编辑框是否填写完整
            var modelList = M2_2.dgv.DataSource as SortableBindingList<Tb_SPFLBody>;
            // Only a grid bound to a SortableBindingList<Tb_SPFLBody> is checked; any other data
            // source passes.
            if (modelList != null)
            {
                StringBuilder builder = new StringBuilder();
                foreach (var m in modelList.Where(t => !String.IsNullOrEmpty(t.mc)).ToList())
                {
                    if (String.IsNullOrEmpty(m.mc))
                    {
                        builder.Append("序号为" + m.xh + "，类别名称为空" + "；\r\n");
                    }
                }
                if (builder.Length > 0)
                {
                    // The message lists one line per offending row, identified by its xh.
                    using (Messages msg = new Messages($"{builder}", true, false))
                    {
                        msg.ShowDialog(this);
                    }
                    //结束rowedit，将已输入的代码保存至绑定
                    M2_2.dgv.RefreshEdit();
                    // Keeps the form in edit mode, so the user can correct the rows and save
                    // again.
                    SetEdit();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Renumbers xh from 1 in list order before binding, so xh equals the 1-based grid row
        /// position. The add action, bulk edit and bulk delete rely on this when they map between
        /// rows, ids and list entries. Example: after the second of rows 1, 2, 3 is removed from
        /// the list, the remaining rows become 1 and 2. edit is passed to Fill as edit_flag.
        /// </summary>
        public override void BindData(bool edit = false)
        {
            //重新刷新序号
            for (int i = 0; i < Data_SPFLList.Count; i++)
            {
                Data_SPFLList[i].xh = (i + 1).ToString();
            }
            // Binds a new List holding the same row objects as Data_SPFLList.
            var modelList = Data_SPFLList.ToList();
            var cols = GetDataGridViewImageColumn();
            M2_2.Fill<Tb_SPFLBody>(modelList, edit_flag: edit, cols_ImageColumn: cols);
            // Fresh image columns are passed to every Fill, and their widths are set again after
            // each fill.
            M2_2.dgv.Columns["dwbtn"].Width = 30;
            M2_2.dgv.Columns["cz"].Width = 40;
        }
        /// <summary>
        /// Adds no checks of its own; the result is exactly the base validation result.
        /// </summary>
        public override bool InputItemValueValid()
        {
            if (!base.InputItemValueValid())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Blocks editing when the operation is View and nothing has been modified, and tells the
        /// user the form is not in edit mode.
        /// </summary>
        public override bool EditBeforeValid()
        {
            if (!base.EditBeforeValid())
            {
                return false;
            }
            // OperType holds the enum member's name as a string, so it is compared with
            // OperateType.View.ToString().
            if (OperType == OperateType.View.ToString() && Modify_Status == false)
            {
                using (Messages msg = new Messages("当前不是编辑状态", true, true))
                {
                    msg.ShowDialog(this);
                }
                return false;
            }
            return true;
        }
        public override void RefreshHeadData(bool is_selectRow = false)
        {
            base.RefreshHeadData(is_selectRow);
        }
        /// <summary>
        /// After the base end-of-edit handling, the grid is repainted so that values changed on the
        /// bound row show at once.
        /// </summary>
        public override void M2_2_CellEndEdit(object obj)
        {
            base.M2_2_CellEndEdit(obj);
            Tb_SPFLBody model = (Tb_SPFLBody)((DataGridViewRow)obj).DataBoundItem;
            M2_2.dgv.Refresh();
        }
        /// <summary>
        /// Repaints the grid on every text change in the cell editor, without calling the base
        /// handler.
        /// </summary>
        public override void M2_2_TextBoxChange(object obj, int index, Rectangle e)
        {
            M2_2.dgv.Refresh();
        }
        /// <summary>
        /// 保存
        /// </summary>
        public override async void AddEventHandle()
        {
            // Add-mode save: every grid row with a non-empty mc is converted to a Tb_Spfl, and the
            // whole batch goes to SaveData in one call; rows without a name are left out. An empty
            // id_father is saved as "0", meaning top level.
            var modelList1 = M2_2.dgv.DataSource as SortableBindingList<Tb_SPFLBody>;
            if (modelList1 != null)
            {
                SetAdd();
                var modelList = new List<Tb_Spfl>();
                foreach (var m in modelList1.Where(t => !String.IsNullOrEmpty(t.mc)).ToList())
                {
                    var tb_Shopspfl = new Tb_Spfl();
                    var _idFather = m.id_father;
                    var _name = m.mc;
                    var _code = m.bm;
                    var SortId = m.PX;
                    if (string.IsNullOrEmpty(_idFather))
                    {
                        _idFather = "0";
                    }
                    tb_Shopspfl.id = m.id;
                    tb_Shopspfl.id_father = _idFather;
                    tb_Shopspfl.mc = _name;
                    tb_Shopspfl.bm = _code;
                    tb_Shopspfl.sort_id = m.PX;
                    // Reverses the display mapping from AfterSelect: cd true gives flag_notouch 0,
                    // otherwise 1; NOT_CZ true gives flag_noczkpay 1, otherwise 0. rq_create is
                    // stamped with the current local time for every row sent, including rows that
                    // already existed.
                    tb_Shopspfl.flag_notouch = m.cd == true ? 0 : 1;
                    tb_Shopspfl.flag_noczkpay = m.NOT_CZ == true ? 1 : 0;
                    tb_Shopspfl.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    modelList.Add(tb_Shopspfl);
                }
                // The mask covers the form while SaveData runs on a worker thread, and it is
                // disposed before the result is checked.
                MaskPanel mask = new MaskPanel(this, 30, true);
                var result = await Task.Run(() =>
                {
                    return tb_SpFLBLL.SaveData(modelList);
                });
                mask.Dispose();

                if (result.Success)
                {
                    using (Messages msg = new Messages("商品类别保存成功", true, false))
                    {
                        msg.ShowDialog(this);
                        // On success only the tree is reloaded; the grid keeps its rows until a
                        // node is selected again.
                        GetData_Spfl(tv_fldata);
                    }
                }
                else
                {
                    var message = "商品类别保存失败!";
                    // The first message returned by the service replaces the generic failure text
                    // when one is present.
                    if (result.Message.Count > 0)
                    {
                        message = result.Message.FirstOrDefault();
                    }
                    using (Messages msg = new Messages(message, true, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
        }
        /// <summary>
        /// Same batch save as AddEventHandle, but it keeps the form in edit mode and reads the
        /// flags from flag_notouch and flag_noczkpay instead of cd and NOT_CZ. AfterSelect fills
        /// both pairs with the same values, so the two saves differ only when the grid changes one
        /// pair and not the other.
        /// </summary>
        public override async void EditEventHandle()
        {
            var modelList1 = M2_2.dgv.DataSource as SortableBindingList<Tb_SPFLBody>;
            if (modelList1 != null)
            {
                SetEdit();
                var modelList = new List<Tb_Spfl>();
                foreach (var m in modelList1.Where(t => !String.IsNullOrEmpty(t.mc)).ToList())
                {
                    var tb_Shopspfl = new Tb_Spfl();
                    var _idFather = m.id_father;
                    var _name = m.mc;
                    var _code = m.bm;
                    var SortId = m.PX;
                    if (string.IsNullOrEmpty(_idFather))
                    {
                        _idFather = "0";
                    }
                    tb_Shopspfl.id = m.id;
                    tb_Shopspfl.id_father = _idFather;
                    tb_Shopspfl.mc = _name;
                    tb_Shopspfl.bm = _code;
                    tb_Shopspfl.sort_id = m.PX;
                    // flag_notouch true gives 0, otherwise 1; flag_noczkpay true gives 1,
                    // otherwise 0.
                    tb_Shopspfl.flag_notouch = m.flag_notouch == true ? 0 : 1;
                    tb_Shopspfl.flag_noczkpay = m.flag_noczkpay == true ? 1 : 0;
                    tb_Shopspfl.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    modelList.Add(tb_Shopspfl);
                }
                MaskPanel mask = new MaskPanel(this, 30, true);
                var result = await Task.Run(() =>
                {
                    return tb_SpFLBLL.SaveData(modelList);
                });
                mask.Dispose();

                if (result.Success)
                {
                    using (Messages msg = new Messages("商品类别保存成功", true, false))
                    {
                        msg.ShowDialog(this);
                        GetData_Spfl(tv_fldata);
                    }
                }
                else
                {
                    var message = "商品类别保存失败!";
                    if (result.Message.Count > 0)
                    {
                        message = result.Message.FirstOrDefault();
                    }
                    using (Messages msg = new Messages(message, true, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
        }
        /// <summary>
        /// Two paths are chosen by SingleDeleteItemEnable: the row delete button sets it for
        /// deleting the current or selected rows, and when it is false the checked rows are deleted
        /// in a batch.
        /// </summary>
        public override async void DeleteEventHandle()
        {
            if (SingleDeleteItemEnable)
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    DataGridViewRow dgvr = M2_2.dgv.CurrentRow;
                    var m = dgvr.DataBoundItem as Tb_SPFLBody;
                    // A current row with an empty mc is unsaved, so it is only removed from the
                    // grid and nothing is sent to the service.
                    if (m != null && String.IsNullOrEmpty(m.mc))
                    {
                        M2_2.dgv.Rows.RemoveAt(dgvr.Index);
                        M2_2.dgv.Refresh();
                        return;
                    }
                }

                // The selected rows are copied to a list before the loop, so awaiting each delete
                // cannot change the set being walked. Each row gets its own DeleteData call with
                // flag_delete 1. A success removes the row from Data_SPFLList and reloads the
                // tree. The first failure shows its message and skips the remaining rows.
                foreach (var item in M2_2.dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList())
                {
                    if (item != null)
                    {
                        if (item is Tb_SPFLBody model)
                        {
                            var tb_Shopspfl = new Tb_Spfl();
                            tb_Shopspfl.id = model.id;
                            tb_Shopspfl.flag_delete = 1;
                            tb_Shopspfl.mc = model.mc;
                            tb_Shopspfl.bm = model.bm;
                            MaskPanel mask = new MaskPanel(this, 30, true, $"正在删除{model.mc}");
                            var result = await Task.Run(() =>
                             {
                                 return tb_SpFLBLL.DeleteData(tb_Shopspfl);
                             });
                            mask.Dispose();
                            if (result.Success)
                            {
                                using (Messages msg = new Messages("删除商品类别成功", true, false))
                                {
                                    msg.ShowDialog(this);
                                }
                                Data_SPFLList.Remove(model);
                                GetData_Spfl(tv_fldata);
                            }
                            else
                            {
                                string message = $"删除商品类别失败!";
                                if (result.Message.Count > 0)
                                {
                                    message = result.Message.FirstOrDefault();
                                }
                                using (Messages msg = new Messages(message, true, false))
                                {
                                    msg.ShowDialog(this);
                                    return;
                                }
                            }
                        }
                    }
                }
                return;
            }

            //批量删除
            List<int> checkList = M2_2.GetSelectIds();
            // With no rows checked, only a prompt is shown.
            if (checkList.Count == 0)
            {
                using (Messages msg = new Messages("请选择删除行", true, true))
                {
                    msg.ShowDialog(this);
                }

                return;
            }
            //依次删除
            List<int> newlist = new List<int>();
            // Walks the checked ids from last to first, so removing a grid row does not shift the
            // indexes of rows not yet visited. Example: with ids 2 and 5 checked, grid row 4 is
            // handled before row 1. Unsaved rows (empty mc) are removed from the grid only and
            // noted in newlist.
            for (int i = checkList.Count; i > 0; i--)
            {
                // A checked id n refers to grid row index n - 1, following the 1-based numbering
                // from BindData.
                var row = M2_2.dgv.Rows[checkList[i - 1] - 1];
                if (row != null)
                {
                    if (row is DataGridViewRow dgvr)
                    {
                        var m = dgvr.DataBoundItem as Tb_SPFLBody;
                        if (m != null && String.IsNullOrEmpty(m.mc))
                        {
                            M2_2.dgv.Rows.RemoveAt(dgvr.Index);
                            newlist.Add(checkList[i - 1]);
                            M2_2.dgv.Refresh();
                        }
                    }
                }
            }
            // Drops the ids of the unsaved rows already removed, so only saved rows reach the
            // service.
            foreach (var item in newlist)
            {
                checkList.Remove(item);
            }
            // The remaining ids are matched to Data_SPFLList by xh. Removing grid rows above does
            // not renumber xh, because only BindData does that.
            foreach (int item in checkList)
            {
                Tb_SPFLBody model = Data_SPFLList.FirstOrDefault(t => t.xh == item.ToString());
                if (model != null)
                {
                    var tb_Shopspfl = new Tb_Spfl();
                    tb_Shopspfl.id = model.id;
                    tb_Shopspfl.flag_delete = 1;
                    tb_Shopspfl.mc = model.mc;
                    tb_Shopspfl.bm = model.bm;
                    MaskPanel mask = new MaskPanel(this, 30, true, $"正在删除商品类别：{model.mc}");
                    var result = await Task.Run(() =>
                    {
                        return tb_SpFLBLL.DeleteData(tb_Shopspfl);
                    });
                    mask.Dispose();
                    if (result.Success)
                    {
                        Data_SPFLList.Remove(model);
                    }
                    else
                    {
                        string message = $"删除商品类别失败!";
                        if (result.Message.Count > 0)
                        {
                            message = result.Message.FirstOrDefault();
                        }
                        using (Messages msg = new Messages(message, true, false))
                        {
                            msg.ShowDialog(this);
                            // Stops at the first failure. Rows deleted before it stay removed from
                            // Data_SPFLList, and the success message and requery are skipped.
                            return;
                        }
                    }
                }
            }
            using (Messages msg = new Messages("商品类别删除成功", true, false))
            {
                msg.ShowDialog(this);
            }
            // The base query and a grid repaint follow the success message.
            QueryEventHandle();
            M2_2.dgv.Refresh();
        }
        /// <summary>
        /// Opens FrmExcel, and the rows it returns are appended to the working list for a later
        /// save; nothing is saved here.
        /// </summary>
        public override void ImportEventHandle()
        {
            base.ImportEventHandle();
            using (FrmExcel<Tb_SPFLBody> exp = new FrmExcel<Tb_SPFLBody>())
            {
                exp.TransfEvent += async (List<Tb_SPFLBody> res) =>
                {
                    // Drops rows with no mc, such as blank rows added for input, before the
                    // imported rows are appended.
                    Data_SPFLList = Data_SPFLList.Where(t => !string.IsNullOrEmpty(t.mc))?.ToList();
                    foreach (var item in res)
                    {
                        // dw carries the parent from the sheet. An empty dw makes the row top
                        // level ("0"). Otherwise GetModel(dw) is queried, and id_father is
                        // replaced only when a model is found.
                        if (string.IsNullOrEmpty(item.dw))
                        {
                            item.id_father = "0";
                        }
                        else
                        {
                            // Each row with a dw gets its own mask and its own awaited service
                            // call, so the lookups run one after another.
                            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询...");
                            var model = await Task.Run(() =>
                            {
                                return tb_SpFLBLL.GetModel(item.dw);
                            });
                            mask.Dispose();
                            if (model != null)
                            {
                                item.id_father = model.id;
                            }
                        }
                        Data_SPFLList.Add(item);
                    }
                    //绑定数据
                    BindData(true);
                    // Rebinds in edit mode and puts the cursor on the last row's first input
                    // column, then focuses the grid.
                    DataGridView dgv = M2_2.dgv;
                    dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
                    dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells[FirstInputColName];
                    dgv.RefreshEdit();
                    M2_2.dgv.Focus();
                };
                exp.ShowDialog(this);
            }
        }
        /// <summary>
        /// Writes the bound grid rows to an .xlsx file the user picks. The default file name is the
        /// current time as yyyyMMddHHmmss. The file is overwritten if it exists, and a header row
        /// is written.
        /// </summary>
        public override void ExportEventHandle()
        {
            var modelList = M2_2.dgv.DataSource as SortableBindingList<Tb_SPFLBody>;
            if (modelList != null)
            {
                // An empty grid shows a message and no save dialog.
                if (modelList.Count <= 0)
                {
                    using (Messages msg = new Messages("没有对类别资料导出,请核实", true, false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                SaveFileDialog sfd = new SaveFileDialog() { Filter = "Execl Files (*.xlsx)|*.xlsx", FilterIndex = 0, RestoreDirectory = true, Title = "Export Excel File", FileName = DateTime.Now.ToString("yyyyMMddHHmmss") };
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    var listPrint = modelList.ToList().GetData();
                    // The rows are first converted with GetData, and MiniExcel writes the
                    // converted data.
                    MiniExcel.SaveAs(sfd.FileName, listPrint, overwriteFile: true, printHeader: true);
                    using (Messages msg = new Messages("导出成功", true, false))
                    {
                        msg.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Form-level shortcuts. Up and Down move focus to the grid and still fall through to the
        /// base handler. F11 opens the parent picker for the current row. Space toggles the row's
        /// check. Ctrl+B returns to the search box. F11 is consumed even when there is no current
        /// row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Down) | (keyData == Keys.Up))
            {
                M2_2.dgv.Focus();
                SendKeys.Flush();
            }
            if (keyData == Keys.F11)
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    int index = M2_2.dgv.CurrentRow.Index;
                    M2_2.SelectAction(index);
                }
                return true;
            }
            if (keyData == Keys.Space)
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    DataGridViewRow dgvr = M2_2.dgv.CurrentRow;

                    if (dgvr != null)
                    {
                        //判断数据源是否为空
                        var m = dgvr.DataBoundItem as Tb_SPFLBody;
                        // Space is not intercepted when the current cell is in the "check" column,
                        // so it goes on to the base handler there.
                        if (m != null && M2_2.dgv.CurrentCell.OwningColumn.Name != "check")
                        {
                            // RefreshEdit reloads the current cell from its bound value before the
                            // check flag is flipped on the row object and the grid is repainted.
                            M2_2.dgv.RefreshEdit();
                            m.check = !m.check;
                            M2_2.dgv.Refresh();
                            return true;
                        }
                    }
                }
            }
            // Focuses the search box and selects its text, matching the hint set in Init.
            if (keyData == (Keys.B | Keys.Control))
            {
                SendKeys.Flush();
                txtboxCondition.Focus();
                txtboxCondition.txtText.Select(0, txtboxCondition.Value.Length);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Disposes the container of designer components, if there is one, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // tv_fldata
            // 
            this.tv_fldata.LineColor = System.Drawing.Color.Black;
            // 
            // FrmSpfl_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Name = "FrmSpfl_New";
            this.Text = "FrmSpfl_New";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
