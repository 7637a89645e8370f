/*
 * Shows suppliers in a grid filtered by a category tree, a free-text box and a state combo, with
 * view, edit, delete and Excel export. On load, Init sets up the menu, the state options, the grid
 * row actions and the tree selection handler. BindGYSFL then fetches categories on a worker task
 * and builds the tree under an "all" root. Selecting a node stores its id in _id_gysfl and calls
 * BindGYS, which builds a Hashtable of filters, queries tb_GysBLL off the UI thread, maps the rows
 * into queryList and refills M2_2. Enter, F5 and the search button rerun the same query, and
 * export writes whatever queryList holds from the last query.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Properties;
using JalriMex.ERP.Utility;
using MiniExcelLibs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 供应商列表界面
    /// </summary>
    /// <remarks>
    /// 功能：供应商列表
    /// 修改记录：
    /// 时间：2019-01-28       修改内容：创建 
    /// 时间：2019-04-29       修改内容：添加快捷键
    /// </remarks>
    public class FrmGysList : FrmBaseList
    {
        #region 字段变量
        private System.ComponentModel.IContainer components = null;

        private FlowLayoutPanel flp_condition;//查询条件Panel
        private TextBoxEx headName;//通用查询
        private ComboBoxEx headSTATE;//状态
        private ButtonExEx headSearch;//查询

        /// <summary>
        /// 供应商类BLL
        /// </summary>
        public ITb_GysBLL tb_GysBLL { get; set; }

        /// <summary>
        /// Holds the last query's rows as grid view models. BindGYS clears and refills it, and
        /// export reads it, so it stays empty until a query returns a list.
        /// </summary>
        private List<TbGysVo> queryList = new List<TbGysVo>();
        /// <summary>
        /// Holds the category id from the selected tree node. When it is empty, either at start or
        /// after the root with its empty Name is selected, no category filter is added.
        /// </summary>
        private string _id_gysfl = "";

        /// <summary>
        /// 提示框
        /// </summary>
        public ToolTip _tip = new ToolTip();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmGysList()
        {
            InitializeComponent();
            Load += FrmGysList_Load;
            headSearch.Click += HeadSearch_Click;
            headName.txtText.KeyDown += TxtText_KeyDown;
        }


        #region 窗体加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void FrmGysList_Load(object sender, EventArgs e)
        {
            // Init runs before the category load, so the AfterSelect handler is attached before
            // any tree node exists to be selected.
            Init();
            //加载供应商分类
            BindGYSFL();
        }
        #endregion

        #region 加载供应商分类
        /// <summary>
        /// 加载供应商分类
        /// </summary>
        private async void BindGYSFL()
        {
            //加载供应商分类
            MaskPanel mask = new MaskPanel(tv_fldata, 30, true, "加载分类...");

            // The BLL call runs on a pool thread so the UI stays responsive under the mask. The
            // await resumes on the UI thread, where disposing the mask and changing the TreeView
            // is allowed.
            var res = await Task.Run(() => { return tb_GysBLL.GetFlList(null); });
            mask.Dispose();
            // On failure or null data the tree is left as it was, so no "all" root is added
            // either.
            if (res.Success && res.Data != null)
            {
                // res.Data is turned into text with ToString and deserialized into category
                // objects; the extra ToList copies the list.
                List<TbGysflVo> gysflList = (JsonConvert.DeserializeObject<List<TbGysflVo>>(res.Data.ToString())).ToList();

                BuildGYSFL(gysflList, tv_fldata);
            }

        }

        /// <summary>
        /// 构建树节点
        /// </summary>
        /// <param name="list">分类集合</param>
        /// <param name="treeView">树</param>
        private void BuildGYSFL(List<TbGysflVo> list, TreeView treeView)
        {

            // The root has an empty Name, so selecting it clears _id_gysfl and queries suppliers
            // of every category.
            TreeNode rootNode = new TreeNode()
            {
                Name = "",
                Text = "全部"
            };
            treeView.Nodes.Clear();

            treeView.Nodes.Add(rootNode);
            // "0" is the parent id of top-level categories. A category whose id_farther chain
            // never reaches "0" is not shown.
            BindGYSFL(rootNode, list, "0");

            treeView.ExpandAll();

            // EnsureVisible only scrolls and does not select, so no query runs until the user
            // picks a node or searches.
            treeView.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// 绑定节点
        /// </summary>
        /// <param name="parNode">节点</param>
        /// <param name="list">分类集合</param>
        /// <param name="nodeId">父节点ID</param>
        private void BindGYSFL(TreeNode parNode, List<TbGysflVo> list, string nodeId)
        {
            // Builds the tree depth-first, and each level scans the whole list. For example, A
            // with parent "0" and B with parent A.id give 全部 > A > B.
            foreach (TbGysflVo gysfl in list.FindAll(t => t.id_farther == nodeId))
            {
                TreeNode newNode = new TreeNode()
                {
                    Name = gysfl.id.ToString(),
                    Text = gysfl.mc
                };
                parNode.Nodes.Add(newNode);
                // Recurses with the child's id as the next parent id. The node's Name holds the
                // category id that AfterSelect reads.
                BindGYSFL(newNode, list, gysfl.id);
            }

        }
        #endregion

        #region 绑定供应商
        /// <summary>
        /// 绑定供应商
        /// </summary>
        private async void BindGYS()
        {
            Hashtable ht = new Hashtable();
            // Both inputs fall back to empty strings, so null values skip their filters below.
            string gys = headName.Value ?? "";
            string state = headSTATE.Value?.ToString() ?? "";
           
            if (!string.IsNullOrEmpty(gys))
            {
                // Single quotes are doubled before the text goes inside the quoted LIKE patterns,
                // so a'b becomes a''b.
                string gysSql = gys.Replace("'", "''");
                // One combined condition matches the text anywhere in any of six columns. It is
                // stored under the "___" key, unlike the plain column keys below.
                ht.Add("___", SCBuild.Text($"(mc like '%{gysSql}%' or bm like '%{gysSql}%' or zjm like '%{gysSql}%' or tel like '%{gysSql}%' or lxr like '%{gysSql}%' or bz like '%{gysSql}%')", null));
            }
            if (!string.IsNullOrEmpty(state))
            {
                // The state is "1" or "2" from the combo. The 全部 option holds "" and so adds no
                // state filter.
                ht.Add("flag_state", state);
            }
            if (!string.IsNullOrEmpty(_id_gysfl))
            {
                ht.Add("id_gysfl", _id_gysfl);
            }

            //查询供应商类
            MaskPanel mask = new MaskPanel(M2_2, 30, true, "正在查询...");
            // Uses the same off-thread pattern as the category load, with the mask covering M2_2
            // while GetList runs.
            var bw = await Task.Run(() => { return tb_GysBLL.GetList(ht); });
            mask.Dispose();
            // If Data is not a List<Tb_Gys>, the method returns early and the grid and queryList
            // keep their previous results.
            List<Tb_Gys> templist = bw.Data as List<Tb_Gys>;
            if (templist == null)
            {
                return;
            }

            // queryList is cleared only after a usable result arrives.
            queryList.Clear();
            //过滤已删除的供应商
            templist = templist.FindAll(t => t.flag_delete != 1);

            // xh numbers the kept rows from 1 after deleted ones are removed, so there are no
            // gaps. For example, three rows with the second flagged deleted give 1, 2.
            int xh = 0;//序号
            foreach (Tb_Gys item in templist)
            {
                TbGysVo modle = new TbGysVo();
                xh++;
                modle.xh = xh.ToString();
                modle.mc = item.mc;
                modle.bm = item.bm;
                modle.companytel = item.companytel;
                modle.zjm = item.zjm;
                modle.tel = item.tel;
                modle.lxr = item.lxr;
                modle.id = item.id;
                modle.email = item.email;
                modle.zipcode = item.zipcode;
                modle.address = item.address;
                modle.bz = item.bz;
                modle.id_gysfl = item.id_gysfl;
                modle.id_shop = item.id_shop;
                modle.flag_state = item.flag_state;
                // Only flag_state 1 reads 正常; 2 and any other value, such as 0, display as 停用.
                modle.status = item.flag_state == 1 ? "正常" : "停用";


                queryList.Add(modle);
            }
            // These cells are templates for the three action columns. NullValue supplies the icon
            // shown whenever the bound value is null, and Tag and ToolTipText label the action.
            DataGridViewImageCell imlookCell = new DataGridViewImageCell();
            imlookCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            imlookCell.Style.Padding = new Padding(1);
            imlookCell.Tag = "查看";
            imlookCell.Style.NullValue = Resources.btnview;
            imlookCell.ToolTipText = "查看(F3)";

            DataGridViewImageCell imEditCell = new DataGridViewImageCell();
            imEditCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            imEditCell.Style.Padding = new Padding(1);
            imEditCell.Tag = "编辑";
            imEditCell.Style.NullValue = Resources.btnEdit;
            imEditCell.ToolTipText = "编辑(F7)";

            DataGridViewImageCell imDelCell = new DataGridViewImageCell();
            imDelCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            imDelCell.Style.Padding = new Padding(1);
            imDelCell.Tag = "删除";
            imDelCell.Style.NullValue = Resources.btnDel;
            imDelCell.ToolTipText = "删除(Delete)";

            // The three columns share DataPropertyName "cz" and take display positions 1 to 3.
            var imgList = new List<DataGridViewImageColumn>() 
            {
                new DataGridViewImageColumn()
                {
                    DividerWidth = 0, 
                    Width = 30,
                    DataPropertyName = "cz",
                    HeaderText = "",
                    CellTemplate = imlookCell,
                    DisplayIndex = 1
                },
                new DataGridViewImageColumn()
                {
                DividerWidth = 0, 
                    Width = 50,
                    DataPropertyName = "cz",
                    HeaderText = "操作",
                    CellTemplate = imEditCell,
                    DisplayIndex = 2
                },
                new DataGridViewImageColumn()
                {
                    DividerWidth = 0, 
                    Width = 30,
                    DataPropertyName = "cz",
                    HeaderText = " ",
                    CellTemplate = imDelCell,
                    DisplayIndex = 3
                },

};
            // Fill rebinds M2_2 to queryList and adds the image columns. The other arguments match
            // the calls in Init.
            M2_2.Fill(queryList, false, null, null, null, imgList, true);

            // Widths are set by fixed column index after Fill. Adding or removing a TbGysVo
            // property or an action column changes which columns these lines resize.
            M2_2.dgv.Columns[12].Width = 33;
            M2_2.dgv.Columns[13].Width = 53;
            M2_2.dgv.Columns[14].Width = 33;

            // The title shows the row count, e.g. 供应商列表:(25) after 25 non-deleted rows.
            M2_1.Text = $"供应商列表:({queryList.Count})";

            // Pending keystrokes are flushed, then focus returns to the search box with its text
            // selected, so the next typed query replaces it.
            SendKeys.Flush();
            headName.txtText.Focus();
            headName.txtText.Select(0, headName.txtText.Text.Length);
        }
        #endregion

        #region 初始化界面
        /// <summary>
        /// 初始化界面（初始界面、数据绑定重写父类方式）
        /// </summary>
        public override void Init()
        {
            // The save button becomes export, and FrmBaseList_SaveHandle forwards to
            // FrmBaseList_ExportHandle to match.
            HeadMenu.btnSave.Text = "导出(F9)";
            HeadMenu.btnSave.Image = Resources.btnExportOut;
            HeadMenu.btnDelete.Visible = false;
            HeadMenu.btnPrint.Visible = false;
            HeadMenu.btnSetting.Visible = false;
            HeadMenu.lblLine2.Visible = false;
            HeadMenu.btnrefresh.Visible = false;
            HeadMenu.btnmore.Visible = false;
            HeadMenu.MoreFunctionList.Remove("btnimport");
            HeadMenu.MoreFunctionList.Remove("btnBultEdit");

            M1_1.Text = "供应商分类";
            M2_1.Text = "供应商列表";

            // Keys are the display text, and values are the filter that BindGYS sends.
            headSTATE.Items = new Dictionary<string, object>()
            {
                { "全部" , "" },
                { "正常" , "1" },
                { "停用" , "2" },
            };
            // Setting "" selects 全部, so Value is non-null and the first query sends no state
            // filter.
            headSTATE.Value = "";//为状态赋初始值，便于第一次查询数据的实现。

            // An empty list gives the grid its columns before any query runs.
            M2_2.Fill(new List<TbGysVo>(), false, null, null, null, null, true);//禁用选中列
            M2_2.Fill(new List<TbGysVo>(), false, null, null, null, null, true);//禁用选中列



            #region datagridview列操作处理
            // Row actions receive the grid row index and return a string, always empty here. The
            // row's bound TbGysVo is passed to the dialog.
            M2_2.ViewAction = (index) =>
            {
                using (FrmGYS_Add dlg = AutoFac.Resolve<FrmGYS_Add>())
                {
                    dlg.OperType = "View";
                    // If the row has no TbGysVo, the dialog opens without a model.
                    TbGysVo modle = M2_2.dgv.Rows[index].DataBoundItem as TbGysVo;
                    if (modle != null)
                    {
                        dlg.model = modle;
                    }
                    dlg.FormCloseCallback = () =>
                    {


                        return;
                    };
                    dlg.ShowDialog(this);
                }
                return "";
            };

            // After confirmation, Delete is called synchronously with only the id. The first
            // server message or a success notice is shown, and then the list is queried again.
            M2_2.DeleteAction = (index) =>
            {

                using (Messages m = new Messages("确认删除选中供应商吗？"))
                {
                    if (m.ShowDialog(this) == DialogResult.OK)
                    {
                        TbGysVo modle = M2_2.dgv.Rows[index].DataBoundItem as TbGysVo;
                        if (modle != null)
                        {
                            MaskPanel mask = new MaskPanel(this, 30, true, "正在删除:" + modle.mc);
                            TbGysDto dto = new TbGysDto();
                            dto.id = modle.id;
                            // This runs on the UI thread, so the form cannot repaint or respond
                            // until Delete returns.
                            BaseResult res = tb_GysBLL.Delete(dto);


                            if (!res.Success)
                            {
                                // A failure with a message shows it and returns before the
                                // requery. A failure with no messages only disposes the mask and
                                // still requeries.
                                if (res.Message.Count > 0)
                                {
                                    using (Messages mesd = new Messages(res.Message.FirstOrDefault(), true))
                                    {
                                        mask.Dispose();
                                        mesd.ShowDialog(this);

                                        return "";
                                    }
                                }
                                mask.Dispose();
                            }
                            else
                            {
                                using (Messages mess = new Messages("供应商:" + modle.mc + "删除成功", true))
                                {
                                    mask.Dispose();
                                    mess.ShowDialog(this);
                                }
                            }
                        }
                        //成功
                        BindGYS();

                    }

                }
                return "";
            };

            M2_2.EditAction = (index) =>
            {
                // Uses the same dialog as view, with OperType "Edit". The FormCloseCallback does
                // nothing, so the grid is not queried again when the dialog closes.
                using (FrmGYS_Add dlg = AutoFac.Resolve<FrmGYS_Add>())
                {
                    dlg.OperType = "Edit";
                    TbGysVo modle = M2_2.dgv.Rows[index].DataBoundItem as TbGysVo;
                    if (modle != null)
                    {
                        dlg.model = modle;
                    }
                    dlg.FormCloseCallback = () =>
                    {


                        return;
                    };
                    dlg.ShowDialog(this);
                }
                return "";
            };

            #endregion

            // Lets base-form code reload the category tree through the same BindGYSFL.
            GetTreeDataAction = () =>
            {
                BindGYSFL();
            };

            #region 供应商分类
            // Attached once, in Init. Node.Name is "" for the root or a category id, and each
            // selection runs a new query.
            tv_fldata.AfterSelect += (_o, _e) =>
            {
                _id_gysfl = _e.Node.Name;
                BindGYS();
            };
            #endregion

            //设置ToolTip的气泡效果(False取消气泡效果,True设置气泡效果)
            _tip.IsBalloon = true;

            //ToolTip背景颜色
            _tip.BackColor = Color.Black;

            //ToolTip 文字颜色
            _tip.ForeColor = Color.White;

            //设置文本框显示的提示信息
            _tip.SetToolTip(headName.lblTitle, "通过Ctrl+B 获取焦点");

            // Puts the caret in the search box once setup ends.
            headName.Focus();
        }
        #endregion

        #region 重置界面
        /// <summary>
        /// 重置界面
        /// </summary>
        /// <param name="typestr">类型</param>
        public override void ReSet(string typestr)
        {
            base.ReSet(typestr);

        }
        #endregion

        #region 保存数据合法性检验
        /// <summary>
        /// 保存数据合法性检验
        /// </summary>
        /// <returns>返回验证结果</returns>
        public override bool SaveValid() { return true; }
        #endregion

        #region 绑定数据
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="edit">是否修改，默认为false</param>
        public override void BindData(bool edit = false)
        {
            base.BindData(edit);
        }
        #endregion

        #region 输入项值合法性验证，Grid使用
        /// <summary>
        /// 输入项值合法性验证，Grid使用
        /// </summary>
        public override bool InputItemValueValid()
        {
            return base.InputItemValueValid();

        }
        #endregion


        #region 右键事件处理程序
        /// <summary>
        /// 新建事件处理
        /// </summary>
        public override void FrmBaseList_NewHandle()
        {
            // The add dialog is resolved from the container and disposed after it closes. The list
            // is not queried again afterwards.
            OperType = "Add";
            using (FrmGYS_Add dlg = AutoFac.Resolve<FrmGYS_Add>())
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 查询事件处理
        /// </summary>
        public override void FrmBaseList_QueryHandle()
        {
            BindGYS();
        }

        /// <summary>
        /// 删除事件处理
        /// </summary>
        public override void FrmBaseList_DeleteItemHandle()
        {
            // DeleteAction is called only when a current row exists, and DeleteAction itself asks
            // for confirmation.
            if (M2_2.dgv.CurrentRow != null)
            {
                DataGridViewRow item = M2_2.dgv.CurrentRow;
                if (item != null)
                {
                    M2_2.DeleteAction(item.Index);
                }
            }
        }

        /// <summary>
        /// 保存事件处理
        /// </summary>
        public override void FrmBaseList_SaveHandle()
        {
            FrmBaseList_ExportHandle();
        }

        /// <summary>
        /// 导出excel表
        /// </summary>
        public override void FrmBaseList_ExportHandle()
        {
            // Export reads queryList, so before any query, or after one with no rows, it only
            // shows a notice.
            if (queryList.Count <= 0)
            {
                using (Messages m = new Messages("没有对应供应商资料导出,请核实", true))
                {
                    m.ShowDialog();
                }
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl Files (*.xlsx)|*.xlsx";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.Title = "Export Excel File";
            // The default name is the current time as fourteen digits, from year down to second.
            sfd.FileName = DateTime.Now.ToString("yyyyMMddHHmmss");

            if (sfd.ShowDialog() == DialogResult.OK)
            {

                // ReflectUtil turns each TbGysVo into a name/value dictionary, one per exported
                // row.
                List<Dictionary<string, object>> emplist = ReflectUtil.GetData<TbGysVo>(queryList);
                // The arguments print a header row, name the sheet Sheet1, infer the type from the
                // extension, use the default configuration and overwrite any existing file at the
                // chosen path.
                MiniExcel.SaveAs(sfd.FileName, emplist, true, "Sheet1", ExcelType.UNKNOWN, null, true);
                using (Messages m = new Messages("导出成功", true))
                {
                    m.ShowDialog();
                }
            }


        }
        #endregion

        #region 自定义快捷功能
        /// <summary>
        /// 自定义快捷键事件编写
        /// </summary>
        /// <param name="msg">快捷键对象</param>
        /// <param name="keyData">快捷按键</param>
        /// <returns>返回操作</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F5 queries but does not return here, so the key also passes on to base handling.
            if (keyData == Keys.F5)
            {
                BindGYS();
                SendKeys.Flush();
                headName.txtText.Focus();
                headName.txtText.Select(0, headName.txtText.Text.Length);
            }

            // Ctrl+B returns true so the key is marked handled and goes no further.
            if (keyData == (Keys.B | Keys.Control))
            {
                SendKeys.Flush();
                headName.Focus();
                headName.txtText.Select(0, headName.Value.Length);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 通用查询回车
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void TxtText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same query and refocus steps as F5.
            if (e.KeyData == Keys.Enter)
            {
                BindGYS();
                SendKeys.Flush();
                headName.txtText.Focus();
                headName.txtText.Select(0, headName.txtText.Text.Length);
            }
        }
        #endregion

        #region 查询按钮单击事件处理
        /// <summary>
        /// 查询按钮单击事件处理
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void HeadSearch_Click(object sender, EventArgs e)
        {
            // Refresh repaints the button at once after the click.
            BindGYS();
            headSearch.Refresh();
        }
        #endregion

        #region 释放资源
        /// <summary> 
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 布局
        /// <summary>
        /// Builds the filter bar with the text box, state combo and search button, adds it to M1_2
        /// and sizes tv_fldata and M2_2. Layout is suspended around these changes and calculated
        /// once on resume.
        /// </summary>
        private void InitializeComponent()
        {
            flp_condition = new FlowLayoutPanel();
            headName = new TextBoxEx();
            headSTATE = new ComboBoxEx();
            headSearch = new ButtonExEx();


            M1_2.SuspendLayout();
            flp_condition.SuspendLayout();
            SuspendLayout();

            //
            // M1_2
            //
            M1_2.Controls.Add(flp_condition);
            M1_2.Size = new Size(1280, 50);
            //
            // tv_fldata
            //
            tv_fldata.LineColor = Color.Black;
            tv_fldata.Size = new Size(210, 578);
            //
            // M2_2
            //
            M2_2.AutoScroll = true;
            M2_2.Size = new Size(1060, 578);


            // 
            // flp_condition
            // 
            flp_condition.BackColor = Color.FromArgb(248, 248, 248);
            flp_condition.Controls.Add(headName);
            flp_condition.Controls.Add(headSTATE);
            flp_condition.Controls.Add(headSearch);
            flp_condition.Dock = DockStyle.Fill;
            flp_condition.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            flp_condition.Location = new Point(0, 0);
            flp_condition.Name = "flp_condition";
            flp_condition.Padding = new Padding(5);
            flp_condition.Size = new Size(1280, 50);
            flp_condition.TabIndex = 1;
            // 
            // headName
            // 
            headName.BackColor = Color.Transparent;
            headName.Buttom = false;
            headName.ButtomText = "";
            headName.DataType = null;
            headName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            headName.Location = new Point(8, 8);
            headName.Name = "headName";
            headName.Need_flag = false;
            headName.PasswordChar = '\0';
            headName.Prompt = "编码/名称/助记码/电话/联系人/备注";
            headName.ReadOnly = false;
            headName.RightToLeft = RightToLeft.No;
            headName.Size = new Size(322, 30);
            headName.TabIndex = 0;
            headName.Title = "供应商：";
            headName.TitleAlign = ContentAlignment.MiddleLeft;
            headName.TitleWidth = 56;
            headName.Value = "";
            //
            // headSTATE
            //
            headSTATE.BackColor = Color.Transparent;
            headSTATE.cmsHeight = 200;
            headSTATE.isLimitCmsHeight = false;
            headSTATE.Items = null;
            headSTATE.Location = new Point(336, 8);
            headSTATE.Name = "headSTATE";
            headSTATE.Size = new Size(237, 30);
            headSTATE.TabIndex = 14;
            headSTATE.Title = "状态：";
            headSTATE.TitleAlign = ContentAlignment.MiddleLeft;
            headSTATE.TitleWidth = 44;
            headSTATE.Value = null;
            // 
            // headSearch
            // 
            headSearch._BackColor = Color.White;
            headSearch._Border = 0;
            headSearch._BorderColor = Color.FromArgb(99, 140, 240);
            headSearch._Radius = 10;
            headSearch.BackColor = Color.FromArgb(99, 140, 246);
            headSearch.FlatAppearance.BorderColor = Color.FromArgb(99, 140, 246);
            headSearch.FlatAppearance.BorderSize = 0;
            headSearch.FlatAppearance.CheckedBackColor = Color.FromArgb(99, 140, 246);
            headSearch.FlatAppearance.MouseDownBackColor = Color.FromArgb(99, 140, 246);
            headSearch.FlatAppearance.MouseOverBackColor = Color.FromArgb(99, 140, 246);
            headSearch.FlatStyle = FlatStyle.Flat;
            headSearch.ForeColor = Color.Blue;
            headSearch.IsSwitchStyle_Enable = true;
            headSearch.Location = new Point(586, 8);
            headSearch.Margin = new Padding(10, 3, 3, 3);
            headSearch.Name = "headSearch";
            headSearch.Size = new Size(98, 30);
            headSearch.TabIndex = 19;
            headSearch.Text = "查询(F5)";
            headSearch.UseVisualStyleBackColor = false;


            //
            // FrmGysList
            //
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1280, 724);
            Name = "FrmGysList";
            Text = "FrmGysList";

            M1_2.ResumeLayout(false);
            flp_condition.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
