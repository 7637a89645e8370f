/*
 * Serves as a base list form: a category tree on the left, a grid on the right and a toolbar menu
 * on top, whose buttons and function keys are routed to overridable hooks. A toolbar click is
 * matched by the clicked control's Name and raises a private event. The constructor subscribes
 * each event to one virtual method that does nothing here, so derived forms act by overriding
 * those methods. Keys pass through ProcessCmdKey for grid row actions, then the toolbar key
 * handler, then the base form. Init runs on Load, and the refresh button calls GetTreeDataAction.
 */
using System;
using System.Windows.Forms;
using JalriMex.Model;
using JalriMex.Utility;

namespace JalriMex.ERP.UI
{
    public partial class FrmBaseList : FrmBase
    {
        #region 委托及事件声明
        /// <summary>
        /// The events are private, so only this class raises them; derived forms hook in by
        /// overriding the matching virtual FrmBaseList_* method, not by subscribing.
        /// </summary>
        private delegate void ImportItemHandle();//导入
        private event ImportItemHandle ImportHandle;//导入事件

        private delegate void ExportItemHandle();//导出
        private event ExportItemHandle ExportHandle;//导出事件

        private delegate void QueryItemHandle();//查询
        private event QueryItemHandle QueryHandle; //查询事件

        private delegate void NewItemHandle();//新增
        private event NewItemHandle NewHandle; //新增事件

        private delegate void EditItemHandle(); //修改
        private event EditItemHandle SaveHandle; //修改事件

        private delegate void DeleteRowHandle(); //删除
        private event DeleteRowHandle DeleteItemHandle; //删除事件

        private delegate void PrintRowtHandle(); //打印
        private event PrintRowtHandle PrintHandle; //打印事件

        private delegate void SettingHandle(); //设置
        private event SettingHandle SettingItemHandle; //设置

        private delegate void BulkEditItemHandle();//批量修改
        private event BulkEditItemHandle BulkEditHandle;//批量修改事件
        public string OperType { get; set; }//操作类型 0:新增 1：编辑 2：浏览
        #endregion
        #region 构造函数
        public FrmBaseList()
        {
            // Must run before the subscriptions below, because HeadMenu and lab_fl_refresh are
            // created inside InitializeComponent and would still be null here otherwise.
            InitializeComponent();
            //菜单事件
            this.HeadMenu.FunctionClick += HeadMenu_FunctionClick;
            this.HeadMenu.ProcessCmdKeyHandleCall += HeadMenu_ProcessCmdKeyHandleCall;
            //加载事件
            this.Load += FrmBaseList_Load;
            //刷新按钮事件
            this.lab_fl_refresh.Click += Lab_fl_refresh_Click;
            //其他事件
            this.QueryHandle += FrmBaseList_QueryHandle;
            // The handlers are virtual, so subscribing them here still dispatches to a derived
            // form's override when the event fires.
            this.NewHandle += FrmBaseList_NewHandle;
            this.SaveHandle += FrmBaseList_SaveHandle;
            this.DeleteItemHandle += FrmBaseList_DeleteItemHandle;
            this.PrintHandle += FrmBaseList_PrintHandle;
            this.SettingItemHandle += FrmBaseList_SettingItemHandle;
            this.ImportHandle += FrmBaseList_ImportHandle;
            this.ExportHandle += FrmBaseList_ExportHandle;
            this.BulkEditHandle += FrmBaseList_BulkEditHandle;
        }
        #endregion
        #region 加载和刷新按钮事件
        public void FrmBaseList_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so a derived form's own constructor has
            // finished before its Init override executes.
            this.Init();
        }

        private void HeadMenu_FunctionClick(object sender, EventArgs e)
        {
            var tsMenu = sender as Control;
            // Anything raised by a sender that is not a Control is ignored.
            if (tsMenu == null) return;

            // The match is case-sensitive and exact, so a menu button must carry one of these
            // Names to reach a hook; any other Name does nothing.
            switch (tsMenu.Name)
            {
                case "btnAdd": //新增
                    NewHandle?.Invoke();
                    break;
                case "btnSave":
                    // A failed check returns without raising save. Because the default SaveValid
                    // returns false, saving only happens in forms that override it.
                    if (!this.SaveValid()) return;
                    SaveHandle?.Invoke();
                    break;
                case "btnPrint": //打印
                    PrintHandle?.Invoke();
                    break;
                case "btnSetting": //设置
                    SettingItemHandle?.Invoke();
                    break;
                case "btnDeleteRow": //删除
                    DeleteItemHandle?.Invoke();
                    break;
                case "btnrefresh": //刷新
                    QueryHandle?.Invoke();
                    break;
                case "btnBultEdit":
                    BulkEditHandle?.Invoke();
                    break;
                case "btnimport":
                    ImportHandle?.Invoke();
                    break;
                case "btnexport":
                    ExportHandle?.Invoke();
                    break;
            }
        }

        public virtual void FrmBaseList_ExportHandle()
        {
           
        }

        public virtual void FrmBaseList_ImportHandle()
        {
          
        }

        public virtual void FrmBaseList_SaveHandle()
        {
           
        }

        public virtual void FrmBaseList_NewHandle()
        {
            
        }

        public virtual void FrmBaseList_QueryHandle()
        {
            
        }

        public virtual void FrmBaseList_SettingItemHandle()
        {
            
        }

        public virtual void FrmBaseList_PrintHandle()
        {
            
        }

        public virtual void FrmBaseList_DeleteItemHandle()
        {
            
        }
        public virtual void FrmBaseList_BulkEditHandle()
        {
            
        }
        /// <summary>
        /// GetTreeDataAction is a public field a derived form assigns to reload tv_fldata; if it is
        /// left null, clicking refresh does nothing.
        /// </summary>
        private void Lab_fl_refresh_Click(object sender, EventArgs e)
        {
            this.GetTreeDataAction?.Invoke();
        }
        //初始化
        public virtual void Init()
        {
          
        }

        //清空输入项或重置下拉菜单
        public virtual void ReSet(string typestr)
        {

        }
        #endregion
        #region 各种操作构造及检查
        //保存检查
        public virtual bool SaveValid()
        {
            // Default refusal: derived forms must override this to let btnSave or F2 reach
            // FrmBaseList_SaveHandle.
            return false;
        }
        public virtual void BindData(bool edit = false)
        {
            
        }
        public virtual bool InputItemValueValid()
        {
            // Default accepts all input; a derived form overrides this to add field checks.
            return true;
        }
        #endregion
        #region 快捷键声明
        /*
 * F1-新增
 * F2-保存
 * F3-查看
 * F4-删除
 * F5-查询
 * F7-修改
 * F9-导出
*/
        public void HeadMenu_ProcessCmdKeyHandleCall(ref Message msg, Keys keyData, ref bool result)
        {
            // Cleared first so the caller sees false for any key not listed below and passes it
            // on.
            result = false;

            if (keyData == Keys.F1) //新增
            {
                this.NewHandle?.Invoke();
                result = true;
            }

            if (keyData == Keys.F2) //存档
            {
                // F2 raises save only when SaveValid returns true, as the toolbar save button does.
                if (this.SaveValid())
                    this.SaveHandle?.Invoke();
                result = true;
            }
            // F5 has the same effect as the btnrefresh toolbar button: both raise QueryHandle.
            if (keyData == Keys.F5) //查询
            {
                this.QueryHandle?.Invoke();
                result = true;
            }
            if (keyData == Keys.F9) //导出
            {
                this.ExportHandle?.Invoke();
                result = true;
            }
        }

        /// <summary>
        /// Delete, F7, F3 and F4 are checked here before the toolbar keys, so they act on the
        /// grid's current row even while another control has focus; Delete typed into a text box
        /// stays with that box. Keys not handled fall through to the toolbar key handler and then
        /// to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete) //删除
            {
                // Delete is only taken over while DeleteKey_Enable is set and no text box (a query
                // box or a cell being typed in) has it. When taken over, the key is consumed even
                // with no current row.
                if(this.M2_2.DeleteKey_Enable && !(FromHandle(msg.HWnd) is TextBoxBase))
                {
                    // With no current row the Delete key is still swallowed by the return below,
                    // so nothing else sees it.
                    if (M2_2.dgv.CurrentRow != null)
                    {
                        var row = M2_2.dgv.CurrentRow;
                        if (row != null)
                            this.M2_2.DeleteAction.Invoke(row.Index);
                    }

                    return true;
                }
            }

            // Unlike Delete, F7, F3 and F4 are consumed only when a current row exists; otherwise
            // they fall through. For example, F7 on an empty grid reaches the toolbar handler,
            // which returns false, and then base.ProcessCmdKey.
            if (keyData == Keys.F7) //F7-修改
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    var row = M2_2.dgv.CurrentRow;
                    if (row != null)
                    {
                        // EditAction is invoked without a null check, so it must be assigned on
                        // M2_2 before F7 can be pressed on a row.
                        this.M2_2.EditAction.Invoke(row.Index);
                        return true;
                    }
                }
            }
            if (keyData == Keys.F3) //F3-查看
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    var row = M2_2.dgv.CurrentRow;
                    if (row != null)
                    {
                        // ViewAction likewise must be assigned before F3 is used.
                        this.M2_2.ViewAction.Invoke(row.Index);
                        return true;
                    }
                }
            }

            if (keyData == Keys.F4) //F4-删除
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    var row = M2_2.dgv.CurrentRow;
                    if (row != null)
                    {
                        // F4 calls the same DeleteAction as the Delete key but ignores
                        // DeleteKey_Enable and the focused control.
                        this.M2_2.DeleteAction.Invoke(row.Index);
                        return true;
                    }
                }
            }

            // The toolbar key handler reports through the ref flag; true means it raised one of
            // F1, F2, F5 or F9 and the key stops here.
            var isRet = false;
            HeadMenu_ProcessCmdKeyHandleCall(ref msg, keyData, ref isRet);
            if (isRet)
                return isRet;

            // Keys that neither this form nor the toolbar handler claimed keep their normal
            // behaviour, such as Tab or a mnemonic.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
