/*
 * Base list form that lays out a header menu above a split view, with a tree, query box and
 * refresh button on the left and an editable grid on the right. It turns menu clicks and function
 * keys into calls on virtual hooks that subclasses override. Buttons and F-keys route through
 * HeadMenu_FunctionClick by control name. That method gates save and import on SaveValid and
 * EditBeforeValid and confirms deletes before raising private events, which the constructor wires
 * to QueryEventHandle, SaveEventHandle, DeleteEventHandle and the others. OperType and
 * Modify_Status carry the form's mode between SetAdd, SetEdit, SetView and SaveEventHandle, which
 * picks the add or edit hook from them. On load it calls Init, then queries when OpenAutoRetrieve
 * is set.
 */
using JalriMex.ERP.Utility;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{

    /// <summary>
    /// 窗体基类列表扩展
    /// </summary>
    public class FrmBaseListExt : FrmBase
    {
        /// <summary>
        /// 删除行
        /// </summary>
        private delegate void DeleteRowHandle();
        /// <summary>
        /// 导出明细数据
        /// </summary>
        private delegate void ExportRowHandle();
        /// <summary>
        /// Carries the import request from the btnimport path to ImportEventHandle through the
        /// private ImportHandle event.
        /// </summary>
        private delegate void ImportRowHandle();
        /// <summary>
        /// 窗体上的其他按钮点击统一操作
        /// </summary>
        /// <param name="BtnType"></param>
        public delegate void OtherBaseHandle(string BtnType);
        /// <summary>
        /// Parameterless delegates for the private print, query, save and setting events, each
        /// bound in the constructor to one virtual handler.
        /// </summary>
        private delegate void PrintBaseHandle();
        private delegate void QueryBaseHandle();
        private delegate void SaveBaseHandle();
        private delegate void SettingBaseHandle();

        /// <summary>
        /// 增加内容
        /// </summary>
        public System.Action<bool> BodyAddAction;
        /// <summary>
        /// 批量修改
        /// </summary>
        public System.Action BodyBulkEditAction;
        /// <summary>
        /// 适应窗体UI大小 修改处理
        /// </summary>
        public System.Action UiChange;
        /// <summary>
        /// 获取树视数据
        /// </summary>
        public System.Action GetTreeDataAction;
        /// <summary>
        /// Designer component container, released in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Panel filling the form that holds the split container and the header menu.
        /// </summary>
        private System.Windows.Forms.Panel M0;
        /// <summary>
        /// Split container whose left panel is fixed at 210 pixels and holds the tree, query box
        /// and refresh button, while the right panel holds the grid.
        /// </summary>
        private System.Windows.Forms.SplitContainer M1;
        public System.Windows.Forms.TreeView tv_fldata;
        public System.Windows.Forms.Label M1_1;
        public System.Windows.Forms.Label M2_1;
        /// <summary>
        /// Header menu whose FunctionClick and shortcut-key events this form handles; its btnSave
        /// enabled state decides whether F2 saves.
        /// </summary>
        public MenuBaseExt HeadMenu;
        private System.Windows.Forms.FlowLayoutPanel M1_3;
        /// <summary>
        /// Query box that gets focus with its text selected after each query and on load, so typing
        /// replaces the condition.
        /// </summary>
        public TextBoxEx txtboxCondition;
        public ButtonExEx lab_fl_refresh;
        /// <summary>
        /// Detail grid wrapper; its inner dgv is what editing, Enter navigation and Delete-key
        /// removal act on.
        /// </summary>
        public DataGridViewEx M2_2;

        /// <summary>
        /// Private events subscribed once in the constructor; raising one runs the matching virtual
        /// handler, so subclasses override the handler rather than subscribe.
        /// </summary>
        private event QueryBaseHandle QueryHandle;
        private event SaveBaseHandle SaveHandle;
        private event PrintBaseHandle PrintHandle;
        private event SettingBaseHandle SettingHandle;
        private event DeleteRowHandle DeleteItemHandle;
        private event ImportRowHandle ImportHandle;
        private event ExportRowHandle ExportHandle;

        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperType { get; set; }
        /// <summary>
        /// 包含资源子字段 默认不包含
        /// </summary>
        public bool IncludeSubFeild_Flag { get; set; } = false;
        /// <summary>
        /// 编辑状态
        /// </summary>
        public bool Modify_Status { get; set; }
        /// <summary>
        /// 打印FLAG
        /// </summary>
        public int PrintFlagStyle { get; set; }
        /// <summary>
        /// 打印数据源
        /// </summary>
        public object PrintData { get; set; }
        /// <summary>
        /// 是否加载优化
        /// </summary>
        public bool LoadingBaseInfo { get; set; } = true;
        /// <summary>
        /// 开启是否自动检索
        /// </summary>
        public bool OpenAutoRetrieve { get; set; } = true;
        /// <summary>
        /// 隐藏列
        /// </summary>
        public List<string> hideColumnsList { get; set; }
        /// <summary>
        /// 是否可以单行删除
        /// </summary>
        public bool SingleDeleteItemEnable { get; set; } = false;
        /// <summary>
        /// 是否环绕Enter跳焦
        /// </summary>
        public bool EnterJumupEnable { get; set; } = true;
        /// <summary>
        /// 锁定第一个输入的列名
        /// </summary>
        public string FirstInputColName { get; set; } = "id";

        /// <summary>
        /// The Load handler attached here runs Init and the optional first query only once the form
        /// loads, after any subclass constructor has set properties such as OpenAutoRetrieve.
        /// </summary>
        public FrmBaseListExt()
        {
            // Must come before the subscriptions below, because HeadMenu, M2_2, lab_fl_refresh and
            // txtboxCondition are created here.
            InitializeComponent();
            base.Load += FrmBaseListExt_Load;
            SizeChanged += FrmBaseListExt_SizeChanged;
            Deactivate += FrmBaseListExt_Deactivate;
            Leave += FrmBaseListExt_Leave;
            HeadMenu.FunctionClick += HeadMenu_FunctionClick;
            HeadMenu.ProcessCmdKeyHandleCall += HeadMenu_ProcessCmdKeyHandleCall;
            QueryHandle += QueryEventHandle;
            SaveHandle += SaveEventHandle;
            DeleteItemHandle += DeleteEventHandle;
            PrintHandle += PrintEventHandle;
            SettingHandle += SettingEventHandle;
            ImportHandle += ImportEventHandle;
            ExportHandle += ExportEventHandle;
            M2_2.ProcessCmdKeyHandleCall += M2_2_ProcessCmdKeyHandleCall;
            M2_2.CellEndEdit += M2_2_CellEndEdit;
            M2_2.TextBoxChange += M2_2_TextBoxChange;
            // Overrides the designer's false so the Delete shortcut in ProcessCmdKey is active.
            M2_2.DeleteKey_Enable = true;
            // Calls the virtual query directly, the same handler the QueryHandle event runs.
            lab_fl_refresh.Click += (o, e) => {
                QueryEventHandle();
            };
            // Overrides the designer's Buttom = true for the query box.
            txtboxCondition.Buttom = false;
        }

        /// <summary>
        /// 抬头菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeadMenu_FunctionClick(object sender, System.EventArgs e)
        {
            // Real menu buttons and the throwaway ButtonEx instances built by the shortcut handler
            // both arrive here; only Name is read, so the switch keys on the button name.
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                CloseOtherDropDown();
                switch (ctrl.Name)
                {
                    case "btnAdd":
                        {
                            // Enters edit mode and focuses the grid before BodyAddAction(true)
                            // adds a row, so the new row can be edited at once.
                            SetEdit();
                            M2_2.dgv.Focus();
                            BodyAddAction?.Invoke(true);
                        }
                        break;
                    case "btnSave":
                        // A failing SaveValid stops the save before SaveEventHandle runs.
                        if (!SaveValid())
                        {
                            return;
                        }
                        SaveHandle?.Invoke();
                        break;
                    case "btnPrint":
                        PrintHandle?.Invoke();
                        break;
                    case "btnSetting":
                        // Switches to view mode, ending any grid edit, before the settings hook
                        // runs.
                        SetView();
                        SettingHandle?.Invoke();
                        break;
                    case "btnBultDelete":
                        // Cancelling the confirmation returns without changing mode or deleting
                        // anything.
                        using (var confirm = new Messages("确认删除当前行吗？"))
                        {
                            if (confirm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                            {
                                return;
                            }
                        }
                        SetEdit();
                        M2_2.dgv.Focus();
                        DeleteItemHandle?.Invoke();
                        break;
                    case "btnrefresh":
                        QueryHandle?.Invoke();
                        break;
                    case "btnMultEdit":
                        {
                            SetEdit();
                            BodyBulkEditAction?.Invoke();
                        }
                        break;
                    case "btnimport":
                        // A failing EditBeforeValid stops import before edit mode is entered.
                        if (!EditBeforeValid())
                        {
                            return;
                        }
                        SetEdit();
                        M2_2.dgv.Focus();
                        ImportHandle?.Invoke();
                        break;
                    case "btnexport":
                        ExportHandle?.Invoke();
                        break;
                    default:
                        // Any button name not matched above is forwarded to otherHandle
                        // subscribers.
                        otherHandle?.Invoke(ctrl.Name);  //执行以外的事件
                        break;
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        public virtual void QueryEventHandle()
        {
            // Tree data is fetched before the header data is refreshed with is_selectRow true.
            GetTreeDataAction?.Invoke();
            RefreshHeadData(true);
            // Flush processes pending messages so queued keystrokes land before the query box text
            // is selected and focused.
            System.Windows.Forms.SendKeys.Flush();
            txtboxCondition.Select(0, txtboxCondition.Value.Length);
            txtboxCondition.Focus();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public virtual void SaveEventHandle()
        {
            // Substring test against "Add,Copy": OperType "Add" or "Copy" takes the add path; any
            // other mode, such as "View", saves through EditEventHandle only when Modify_Status is
            // true, and otherwise nothing happens.
            if (!string.IsNullOrEmpty(OperType) && ("Add,Copy").Contains(OperType))//增加
            {
                AddEventHandle();
            }
            else if (Modify_Status)//编辑
            {
                EditEventHandle();
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        public virtual void AddEventHandle()
        {

        }

        /// <summary>
        /// 编辑
        /// </summary>
        public virtual void EditEventHandle()
        {
        }

        /// <summary>
        /// 删除
        /// </summary>
        public virtual void DeleteEventHandle()
        {
        }

        /// <summary>
        /// 导出
        /// </summary>
        public virtual void ExportEventHandle()
        { }

        /// <summary>
        /// 导入
        /// </summary>
        public virtual void ImportEventHandle()
        {
            // Adds a row through BodyAddAction(true) when the grid holds no row beyond the one
            // trailing row counted under IncludeSubFeild_Flag: fewer than 2 rows with the flag,
            // fewer than 1 without.
            if (IncludeSubFeild_Flag)
            {
                if (M2_2.dgv.Rows.Count < 2)
                {
                    BodyAddAction?.Invoke(true);
                }
            }
            else
            {
                if (M2_2.dgv.Rows.Count < 1)
                {
                    BodyAddAction?.Invoke(true);
                }
            }
        }
        ////聚集事件 窗体上的其他按钮点击统一操作
        public event OtherBaseHandle otherHandle;

        /// <summary>
        /// 打印
        /// </summary>
        public virtual void PrintEventHandle()
        {

        }

        /// <summary>
        /// Runs after btnSetting has put the form into view mode through SetView.
        /// </summary>
        public virtual void SettingEventHandle()
        {

        }

        /// <summary>
        /// 明细行末尾
        /// </summary>
        /// <param name="obj"></param>
        public virtual void M2_2_CellEndEdit(object obj)
        {

        }

        /// <summary>
        /// 明细行里编辑文本值改变
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="index"></param>
        public virtual void M2_2_TextBoxChange(object obj, int index, Rectangle e)
        {

        }

        /// <summary>
        /// 窗体失去激活状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBaseListExt_Deactivate(object sender, System.EventArgs e)
        {
            // Open search drop-downs are closed whenever the form loses activation.
            CloseOtherDropDown();
        }

        /// <summary>
        /// 窗体失去激活状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBaseListExt_Leave(object sender, System.EventArgs e)
        {
            // Same drop-down cleanup when focus leaves the form as a control.
            CloseOtherDropDown();
        }

        /// <summary>
        /// 窗体大小改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmBaseListExt_SizeChanged(object sender, System.EventArgs e)
        {
            // UiChange runs first, then the drop-downs are closed.
            UiChange?.Invoke();
            CloseOtherDropDown();
        }

        /// <summary>
        /// 窗体加载时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmBaseListExt_Load(object sender, System.EventArgs e)
        {
            // Init runs before the first query; QueryHandle is invoked without a null check
            // because the constructor always subscribes it.
            Init();
            if (OpenAutoRetrieve)
            {
                QueryHandle();
            }
            // Runs even when OpenAutoRetrieve is false, so the query box has focus after load.
            System.Windows.Forms.SendKeys.Flush();
            txtboxCondition.Select(0, txtboxCondition.Value.Length);
            txtboxCondition.Focus();
        }

        /// <summary>
        /// 快捷功能键 优先处理明细的快捷键屏蔽
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //触发删除快捷键的明细里随便删数据 如果启用删除按键
            if (keyData == Keys.Delete && M2_2.DeleteKey_Enable && !(FromHandle(msg.HWnd) is TextBoxBase))
            {
                // Delete is caught only when the message's window is not a text box, so Delete
                // inside an editing cell or the query box still removes characters.
                using (var confirm = new Messages("确认删除当前行吗？"))
                {
                    if (confirm.ShowDialog(this) != DialogResult.OK)
                    {
                        return true;
                    }
                }
                SetEdit();
                // SingleDeleteItemEnable is true only for the duration of this call, letting
                // DeleteEventHandle tell a Delete-key single-row removal from the F3 or menu
                // delete.
                SingleDeleteItemEnable = true;
                DeleteItemHandle?.Invoke();
                SingleDeleteItemEnable = false;
                var dgv = M2_2.dgv;
                // After deletion the view moves to the last data row. With IncludeSubFeild_Flag
                // and 5 rows it scrolls to and selects row 3 in column FirstInputColName, skipping
                // the trailing row; without the flag and 5 rows it selects row 4. With 2 or fewer
                // rows (1 without the flag) the selection is left alone.
                if (IncludeSubFeild_Flag)
                {
                    if (dgv.Rows.Count > 2)
                    {
                        dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 2;
                        dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 2].Cells[FirstInputColName];
                    }
                }
                else
                {
                    if (dgv.Rows.Count > 1)
                    {
                        dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
                        dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells[FirstInputColName];
                    }
                }
                // Returning true consumes Delete whether or not a row was removed.
                return true;
            }

            //处理明细移动光标到下一列
            if (keyData == Keys.Enter)
            {
                // Enter is always consumed: it enters edit mode and, when the grid has rows, moves
                // to the next editable visible column instead of the grid's default move down a
                // row.
                var dgv = M2_2.dgv;
                SetEdit();
                if (dgv.RowCount > 0)
                {
                    JumpToVisibleColumn(dgv);
                }
                return true;
            }

            bool flag = false;
            // Header shortcuts get the next chance; only when none matches does the key reach base
            // processing.
            HeadMenu_ProcessCmdKeyHandleCall(ref msg, keyData, ref flag);
            if (flag)
            {//抬头菜单命中快捷键返回优先
                return flag;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 门头菜单快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <param name="result"></param>
        public void HeadMenu_ProcessCmdKeyHandleCall(ref Message msg, Keys keyData, ref bool result)
        {
            // Each key test is independent. result is set true for every handled key except F5, so
            // after F5 ProcessCmdKey also passes the key on to base processing.
            result = false;
            if (keyData == Keys.F1)
            {
                // F1 sets OperType to Add before the add command, so a later save takes the add
                // path; Insert runs the same command without changing OperType.
                SetAdd();
                HeadMenu_FunctionClick(new ButtonEx() { Name = "btnAdd" }, new System.EventArgs());
                result = true;
            }
            if (keyData == Keys.F2 && HeadMenu.btnSave.Enabled)
            {
                // F2 works only while the save button is enabled; BindData(true) runs before the
                // save command, and the early return ends key handling.
                BindData(true);
                HeadMenu_FunctionClick(new ButtonEx() { Name = "btnSave" }, new System.EventArgs());
                result = true;
                return;
            }
            if (keyData == Keys.F3)
            {
                // F3 takes the same confirm-then-delete path as the menu button.
                HeadMenu_FunctionClick(new ButtonEx() { Name = "btnBultDelete" }, new System.EventArgs());
                result = true;
            }
            if (keyData == Keys.F4)
            {
                HeadMenu_FunctionClick(new ButtonEx() { Name = "btnMultEdit" }, new System.EventArgs());
                result = true;
            }
            if (keyData == Keys.F5)
            {
                // F5 raises the query event directly and then selects the inner text box's text,
                // where the button path selects through Value.
                QueryHandle?.Invoke();
                System.Windows.Forms.SendKeys.Flush();
                txtboxCondition.Focus();
                txtboxCondition.txtText.Select(0, txtboxCondition.txtText.Text.Length);
            }
            if (keyData == Keys.F6)
            {
                HeadMenu_FunctionClick(new ButtonEx() { Name = "btnimport" }, new System.EventArgs());
                result = true;
            }
            if (keyData == Keys.F7)
            {
                // F7 and F8 raise export and print directly, skipping HeadMenu_FunctionClick, so
                // drop-downs are not closed first.
                ExportHandle?.Invoke();
                result = true;
            }
            if (keyData == Keys.F8)
            {
                PrintHandle?.Invoke();
                result = true;
            }
            if (keyData == Keys.Insert)
            {
                HeadMenu_FunctionClick(new ButtonEx() { Name = "btnAdd" }, new System.EventArgs());
                result = true;
            }

        }

        /// <summary>
        /// Tells the grid that this form claims none of its shortcut keys.
        /// </summary>
        private void M2_2_ProcessCmdKeyHandleCall(ref Message msg, Keys keyData, ref bool result)
        {
            result = false;
        }

        /// <summary>
        /// 移光标到下一列可视的编辑状态   传0也可以触发进来编辑状态
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="step"></param>
        /// <param name="appoint"></param>
        public virtual void JumpToVisibleColumn(DataGridView dgv, int step = 1, DataGridViewCell appoint = null)
        {
            CloseOtherDropDown();
            // Assumes CurrentCell is set; a current cell with row or column index -1 ends the call
            // without moving.
            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
                return;
            bool flag = false;
            int count = 0;
            //指定单元格的情况
            if (appoint != null)
            {
                // An explicit target cell bypasses the column scan and starts editing there.
                dgv.Focus();
                dgv.CurrentCell = appoint;
                dgv.BeginEdit(true);
                return;
            }
            //跳过不可见的列
            while (!flag && count < dgv.ColumnCount)
            {
                // The scan looks step columns to the right of the current cell and widens step
                // past hidden or read-only cells; at the row end it just begins editing. Example
                // with 5 cells, current column 2, step 1: a hidden column 3 raises step to 2 and
                // column 4 is tried. If column 4 is read-only too, the next pass raises step to 3,
                // passes the end, begins editing and calls BodyAddAction(false).
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                {
                    flag=true;
                    dgv.BeginEdit(true);
                    return;
                }
                var nextCell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                if (nextCell.Visible && !nextCell.ReadOnly)
                {
                    dgv.BeginEdit(true);
                    dgv.CurrentCell = nextCell;
                    flag = true;
                }
                else
                {
                    step++;
                    if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                    {
                        flag = true;
                        dgv.BeginEdit(true);
                    }

                    // Past the last column, BodyAddAction is called when a subclass has set it.
                    if (dgv.Columns.Count <= dgv.CurrentCell.ColumnIndex + step)
                    {
                        flag = true;
                        if (dgv.CurrentRow.Index <= dgv.Rows.Count - 1)
                        {
                            BodyAddAction?.Invoke(false);
                        }
                        else
                        {
                            BodyAddAction?.Invoke(true);
                        }
                    }
                    else
                    {
                        var cell1 = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                        if (cell1.Visible && !cell1.ReadOnly)
                        {
                            dgv.CurrentCell = cell1;
                            dgv.BeginEdit(true);
                            flag = true;
                        }
                    }
                }
                // count caps the passes at the column count, so the loop ends even when no
                // editable cell is found.
                count++;
            }
        }


        /// <summary>
        /// 设置只读状态
        /// </summary>
        public void SetView()
        {
            // View mode clears both the add route, which depends on OperType, and the edit route,
            // which depends on Modify_Status, so SaveEventHandle does nothing until another mode
            // is set.
            OperType = "View";
            Modify_Status = false;
            M2_2.dgv.EndEdit();
        }

        /// <summary>
        /// 设置编辑状态
        /// </summary>
        public virtual void SetEdit()
        {
            // BeginEdit is attempted only with a current cell, but Modify_Status is set either
            // way, which lets SaveEventHandle route to EditEventHandle.
            if (M2_2.dgv.CurrentCell != null)
            {
                M2_2.dgv.BeginEdit(true);
            }
            Modify_Status = true;
        }

        /// <summary>
        /// 设置增加状态 或者复制状态
        /// </summary>
        public void SetAdd()
        {
            if (M2_2.dgv.CurrentCell != null)
            {
                M2_2.dgv.BeginEdit(true);
            }
            // OperType is set but Modify_Status is left unchanged; SaveEventHandle checks OperType
            // first.
            OperType = "Add";
        }

        /// <summary>
        /// Called once from the Load handler, before the automatic query.
        /// </summary>
        public virtual void Init()
        { }

        /// <summary>
        /// 明细Ddit之前的检查
        /// </summary>
        /// <returns></returns>
        public virtual bool EditBeforeValid()
        {
            // By default import is allowed; an override returning false stops btnimport and F6.
            return true;
        }
        /// <summary>
        /// 保存前的检查
        /// </summary>
        /// <returns></returns>
        public virtual bool SaveValid()
        {
            // By default every save is allowed; btnSave and F2 both pass through this check.
            return true;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="edit"></param>
        public virtual void BindData(bool edit = false)
        { }
        /// <summary>
        /// Closes the drop-down menu of every UCSearch and UCTreeViewSearch that Controls.Find
        /// returns; called before menu commands, on resize, deactivation, leave and Enter
        /// navigation.
        /// </summary>
        public void CloseOtherDropDown()
        {
            Controls.Find<UCSearch>(true).ForEach(t =>
            {
                t.DropDownMenu.CloseMenu();
            });
            Controls.Find<UCTreeViewSearch>(true).ForEach(t =>
            {
                t.DropDownMenu.CloseMenu();
            });
        }

        /// <summary>
        /// 刷新抬头数据
        /// </summary>
        /// <param name="is_selectRow"></param>
        public virtual void RefreshHeadData(bool is_selectRow = false)
        {

        }

        /// <summary>
        /// 明细单元格输入控制
        /// </summary>
        /// <returns></returns>
        public virtual bool InputItemValueValid()
        {
            return true;
        }
        /// <summary>
        /// 设置打印数据源
        /// </summary>
        public virtual void SetPrintData()
        { }

        /// <summary>
        /// 各种不同状态下的处理函数
        /// </summary>
        /// <param name="DoWorking"></param>
        /// <param name="BeforeWorking"></param>
        /// <param name="AfterWorking"></param>
        public void ToDoDeal(System.Action DoWorking, System.Func<bool> BeforeWorking = null, System.Action AfterWorking = null)
        {
            // Runs BeforeWorking, then DoWorking, then AfterWorking. When BeforeWorking returns
            // false, nothing else runs.
            if (BeforeWorking != null)
            {
                if (BeforeWorking != null)
                {
                    if (!BeforeWorking())
                    {
                        return;
                    }
                }
                if (DoWorking != null)
                {
                    DoWorking();
                }
                if (AfterWorking != null)
                {
                    if (AfterWorking != null)
                    {
                        AfterWorking();
                    }
                }
            }
            else
            {
                // With no BeforeWorking there is no gate: DoWorking, then AfterWorking, each
                // skipped only when null.
                if (DoWorking != null)
                {
                    DoWorking();
                }
                if (AfterWorking != null)
                {
                    if (AfterWorking != null)
                    {
                        AfterWorking();
                    }
                }
            }
        }
        /// <summary>
        /// Releases the designer container before the base form disposes itself.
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
        /// Designer layout: a 60-pixel header menu above a split container. Its fixed 210-pixel
        /// left panel stacks the category title, query box and tree, with the refresh button at the
        /// top; its right panel holds the list title above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.M0 = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.SplitContainer();
            this.lab_fl_refresh = new JalriMex.ERP.UI.ButtonExEx();
            this.tv_fldata = new System.Windows.Forms.TreeView();
            this.M1_3 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtboxCondition = new JalriMex.ERP.UI.TextBoxEx();
            this.M1_1 = new System.Windows.Forms.Label();
            this.M2_2 = new JalriMex.ERP.UI.DataGridViewEx();
            this.M2_1 = new System.Windows.Forms.Label();
            this.HeadMenu = new JalriMex.ERP.UI.MenuBaseExt();
            this.M0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M1_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // M0
            // 
            this.M0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.M0.Controls.Add(this.M1);
            this.M0.Controls.Add(this.HeadMenu);
            this.M0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M0.Location = new System.Drawing.Point(0, 0);
            this.M0.Name = "M0";
            this.M0.Size = new System.Drawing.Size(1280, 724);
            this.M0.TabIndex = 4;
            // 
            // M1
            // 
            this.M1.BackColor = System.Drawing.Color.Transparent;
            this.M1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.M1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M1.IsSplitterFixed = true;
            this.M1.Location = new System.Drawing.Point(0, 60);
            this.M1.Name = "M1";
            // 
            // M1.Panel1
            // 
            this.M1.Panel1.BackColor = System.Drawing.Color.White;
            this.M1.Panel1.Controls.Add(this.lab_fl_refresh);
            this.M1.Panel1.Controls.Add(this.tv_fldata);
            this.M1.Panel1.Controls.Add(this.M1_3);
            this.M1.Panel1.Controls.Add(this.M1_1);
            this.M1.Panel1MinSize = 0;
            // 
            // M1.Panel2
            // 
            this.M1.Panel2.BackColor = System.Drawing.Color.White;
            this.M1.Panel2.Controls.Add(this.M2_2);
            this.M1.Panel2.Controls.Add(this.M2_1);
            this.M1.Panel2MinSize = 0;
            this.M1.Size = new System.Drawing.Size(1280, 664);
            this.M1.SplitterDistance = 210;
            this.M1.SplitterWidth = 10;
            this.M1.TabIndex = 0;
            this.M1.TabStop = false;
            // 
            // lab_fl_refresh
            // 
            this.lab_fl_refresh._BackColor = System.Drawing.Color.White;
            this.lab_fl_refresh._Border = 0;
            this.lab_fl_refresh._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.lab_fl_refresh._Radius = 10;
            this.lab_fl_refresh.FlatAppearance.BorderSize = 0;
            this.lab_fl_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lab_fl_refresh.ForeColor = System.Drawing.Color.Blue;
            this.lab_fl_refresh.IsSwitchStyle_Enable = true;
            this.lab_fl_refresh.Location = new System.Drawing.Point(143, 6);
            this.lab_fl_refresh.Name = "lab_fl_refresh";
            this.lab_fl_refresh.Size = new System.Drawing.Size(57, 24);
            this.lab_fl_refresh.TabIndex = 16;
            this.lab_fl_refresh.Text = "刷新(F5)";
            this.lab_fl_refresh.UseVisualStyleBackColor = true;
            // 
            // tv_fldata
            // 
            this.tv_fldata.BackColor = System.Drawing.Color.White;
            this.tv_fldata.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_fldata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_fldata.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tv_fldata.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tv_fldata.Location = new System.Drawing.Point(0, 70);
            this.tv_fldata.Name = "tv_fldata";
            this.tv_fldata.Size = new System.Drawing.Size(210, 594);
            this.tv_fldata.TabIndex = 13;
            // 
            // M1_3
            // 
            this.M1_3.BackColor = System.Drawing.Color.Transparent;
            this.M1_3.Controls.Add(this.txtboxCondition);
            this.M1_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_3.Location = new System.Drawing.Point(0, 36);
            this.M1_3.Name = "M1_3";
            this.M1_3.Size = new System.Drawing.Size(210, 34);
            this.M1_3.TabIndex = 17;
            // 
            // txtboxCondition
            // 
            this.txtboxCondition.BackColor = System.Drawing.Color.Transparent;
            this.txtboxCondition.Buttom = true;
            this.txtboxCondition.ButtomText = "";
            this.txtboxCondition.DataType = null;
            this.txtboxCondition.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtboxCondition.Location = new System.Drawing.Point(3, 3);
            this.txtboxCondition.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtboxCondition.Name = "txtboxCondition";
            this.txtboxCondition.Need_flag = false;
            this.txtboxCondition.PasswordChar = '\0';
            this.txtboxCondition.Prompt = "查询条件";
            this.txtboxCondition.ReadOnly = false;
            this.txtboxCondition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtboxCondition.Size = new System.Drawing.Size(210, 30);
            this.txtboxCondition.TabIndex = 0;
            this.txtboxCondition.Title = "";
            this.txtboxCondition.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtboxCondition.TitleWidth = 0;
            this.txtboxCondition.Value = "";
            // 
            // M1_1
            // 
            this.M1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M1_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M1_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M1_1.Location = new System.Drawing.Point(0, 0);
            this.M1_1.Name = "M1_1";
            this.M1_1.Size = new System.Drawing.Size(210, 36);
            this.M1_1.TabIndex = 1;
            this.M1_1.Text = "分类";
            this.M1_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M2_2
            // 
            this.M2_2.BackColor = System.Drawing.Color.White;
            this.M2_2.ColNameEnabledList = null;
            this.M2_2.ColNameVisibleList = null;
            this.M2_2.DeleteKey_Enable = false;
            this.M2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M2_2.Location = new System.Drawing.Point(0, 36);
            this.M2_2.Name = "M2_2";
            this.M2_2.Size = new System.Drawing.Size(1060, 628);
            this.M2_2.SumField = null;
            this.M2_2.TabIndex = 3;
            // 
            // M2_1
            // 
            this.M2_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.M2_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.M2_1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.M2_1.Location = new System.Drawing.Point(0, 0);
            this.M2_1.Name = "M2_1";
            this.M2_1.Size = new System.Drawing.Size(1060, 36);
            this.M2_1.TabIndex = 2;
            this.M2_1.Text = "列表";
            this.M2_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HeadMenu
            // 
            this.HeadMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.HeadMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeadMenu.Location = new System.Drawing.Point(0, 0);
            this.HeadMenu.Name = "HeadMenu";
            this.HeadMenu.Size = new System.Drawing.Size(1280, 60);
            this.HeadMenu.TabIndex = 1;
            // 
            // FrmBaseListExt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.M0);
            this.Name = "FrmBaseListExt";
            this.Text = "FrmBaseListExt";
            this.M0.ResumeLayout(false);
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M1_3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
