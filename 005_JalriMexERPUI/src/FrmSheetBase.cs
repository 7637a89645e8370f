/*
 * Base form for a two-pane document screen: a filterable list of sheets on the left (M1_4) and the
 * selected sheet's header panel and item-line grid on the right (M2_4). Menu buttons and function
 * keys both go through HeadMenu_FunctionClick or HeadMenu_ProcessCmdKeyHandleCall, which switch
 * the form between "View", edit and "Add" states and then raise private events that reach virtual
 * FrmSheetBase_* methods for subclasses to override. The form's state is shared across handlers:
 * OperType, Modify_Status, the verified-status label M2_101 and the floating product lookup
 * frmItem, which opens while a barcode cell is typed in and closes on most other actions. On Load
 * the form fills the header pickers (handler, creator, receiving shop, supplier) from the BLL
 * properties and can run the first query. Key handling in ProcessCmdKey and the grid hook covers
 * Delete, Enter, the arrow keys and Escape in the item grid before the menu shortcuts are tried.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JalriMex.ERP;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using JalriMex.ERP.IBLL;
using JalriMex.PinYin;

namespace JalriMex.ERP.UI
{
    public partial class FrmSheetBase : FrmBase
    {
        /// <summary>
        /// Each private delegate and event pair below has exactly one subscriber, added in the
        /// constructor: the matching FrmSheetBase_* method. Almost all of these methods are
        /// virtual. A menu click or shortcut raises the event, and the call lands in the subclass
        /// override. The base bodies are empty or hold shared checks only.
        /// </summary>
        private delegate void QuerySheetHandle();

        private delegate void NewSheetHandle();

        private delegate void SaveSheetHandle();

        private delegate void VerifySheetHandle();

        private delegate void DeleteSheetHandle();

        private delegate void InvalidSheetHandle();

        private delegate void ReturnSheetHandle();

        private delegate void PrintSheetHandle();

        private delegate void SettingSheetHandle();
        private delegate void ItemSheetHandle();

        private delegate void ScanSheetHandle();

        private delegate void DeleteRowHandle();

        private delegate void ImportRowHandle();

        private delegate void ExportRowHandle();

        private delegate void CopySheetHandle();

        /// <summary>
        /// Receives the Name of any menu button that HeadMenu_FunctionClick has no case for, so
        /// subclasses can add buttons without changing the switch.
        /// </summary>
        public delegate void OtherSheetHandle(string BtnType);

        /// <summary>
        /// Handlers set result to true to claim the key. ProcessCmdKey returns true in that case
        /// and skips the base key handling.
        /// </summary>
        public delegate void ProcessCmdKeyHandle(ref Message msg, Keys keyData, ref bool result);

        /// <summary>
        /// Invoked with true when the grid lacks an item row or the cursor is on the last item row.
        /// JumpToVisibleColumn passes false when the current row lies above the last item row.
        /// JumpToVisibleColumn calls it without a null check, so it must be assigned before column
        /// jumping can run past the last column.
        /// </summary>
        public Action<bool> BodyAddAction;

        /// <summary>
        /// Run by the btnMultEdit menu button after SetEdit has enabled editing.
        /// </summary>
        public Action BodyBulkEditAction;

        /// <summary>
        /// Receives the product chosen in the frmItem popup, together with the grid row index that
        /// SearchShopspFormInit captured when it created that popup.
        /// </summary>
        public Action<Tb_Shopsp, int> SelectTable;

        /// <summary>
        /// Called by the scan dialog and the item-list dialog with each chosen product and the
        /// index of the last item row. It is invoked without a null check, so a subclass must set
        /// it before either dialog can return a selection.
        /// </summary>
        public Action<Tb_Shopsp, int> SelectShopSpAction;

        public Action<object> GetHeaderInfo;

        /// <summary>
        /// Raised after the list pane is collapsed or expanded and whenever the form is resized, so
        /// subclasses can re-lay out their controls.
        /// </summary>
        public Action UiChange;

        /// <summary>
        /// The floating product lookup shared by the barcode cell handlers. SearchShopspFormInit
        /// creates it; menu clicks, list row selection, other-cell edits, focus loss, queries and
        /// Escape dispose it. Several of these paths call Dispose without setting the field to
        /// null, which is why code that reads it tests IsDisposed as well as null.
        /// </summary>
        public FrmItem frmItem = null;


        /// <summary>
        /// Set to "View" by SetView and to "Add" by SetAdd. PrintHandle refuses to print in "Add",
        /// and QueryHandle moves focus back to the number box only in "View".
        /// </summary>
        public string OperType { get; set; }

        /// <summary>
        /// Set to true by SetEdit only when OperType is "View", and cleared by SetView. Example:
        /// the user loads a sheet (View) and presses F3; SetEdit sets this flag, and from then on
        /// F7 shows the save-first message until something calls SetView.
        /// </summary>
        public bool Modify_Status { get; set; }

        public SheetOperModel ResponseData { get; set; }

        /// <summary>
        /// Must be greater than zero after SetPrintData has run, or printing stops without opening
        /// the template form.
        /// </summary>
        public int PrintFlagStyle { get; set; }

        /// <summary>
        /// Filled by the SetPrintData override. A null value ends printing silently.
        /// </summary>
        public object PrintData { get; set; }

        /// <summary>
        /// Passed unchanged to FrmPrintTemplate.hideColumnsList.
        /// </summary>
        public List<string> hideColumnsList { get; set; }

        /// <summary>
        /// True only while the Delete key in the item grid runs DeleteItemHandle. Overrides can use
        /// it to tell that path apart from the btnDeleteRow menu button.
        /// </summary>
        public bool SingleDeleteItemEnable { get; set; }

        /// <summary>
        /// When true, the grid's last row is kept out of the item-row arithmetic: the last item row
        /// is Rows.Count - 2, and two rows must exist before one can be filled. When false, the
        /// last item row is Rows.Count - 1 and one row is enough. Example: with 5 rows, index 3 is
        /// the target when true and index 4 when false.
        /// </summary>
        public bool IncludeSubFeild_Flag { get; set; } = true;

        /// <summary>
        /// When true, Load runs FrmSheetBase_QueryHandle at once, so the list is filled on opening.
        /// </summary>
        public bool OpenAutoRetrieve { get; set; } = true;

        /// <summary>
        /// When true, Load fills the four header pickers with user, shop and supplier data.
        /// </summary>
        public bool LoadingBaseInfo { get; set; } = true;
        public bool EnterJumupEnable { get; set; } = true;

        /// <summary>
        /// The BLL services are read by the picker loaders and the lookup helpers below. They need
        /// values before Load when LoadingBaseInfo is true. pubSyncServBLL must also be set before
        /// SetQueryDateInitVaue is called.
        /// </summary>
        public ITb_UserBLL Tb_UserBLL { get; set; }

        public ITb_ShopBLL Tb_ShopBLL { get; set; }

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public ITb_User_ShopBLL Tb_User_ShopBLL { get; set; }

        public ITb_GysBLL Tb_GysBLL { get; set; }

        public IpubSyncServBLL pubSyncServBLL { get; set; }


        private event QuerySheetHandle QueryHandle;

        private event NewSheetHandle NewHandle;

        private event SaveSheetHandle SaveHandle;

        private event VerifySheetHandle VerifyHandle;

        private event DeleteSheetHandle DeleteHandle;

        private event InvalidSheetHandle InvalidHandle;

        private event ReturnSheetHandle ReturnHandle;

        private event PrintSheetHandle PrintHandle;

        private event SettingSheetHandle SettingHandle;

        private event ItemSheetHandle ItemHandle;

        private event ScanSheetHandle ScanHandle;

        private event DeleteRowHandle DeleteItemHandle;

        private event ImportRowHandle ImportHandle;

        private event ExportRowHandle ExportHandle;

        private event CopySheetHandle CopyHandle;

        public event OtherSheetHandle otherHandle;

        /// <summary>
        /// The constructor subscribes the virtual hook FrmSheetBase_FrmProcessCmdKeyHandleCtkCall
        /// to this event.
        /// </summary>
        public event ProcessCmdKeyHandle FrmProcessCmdKeyHandleCtkCall;

        public FrmSheetBase()
        {
            // Must run first, because every line after it touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            HeadMenu.FunctionClick += HeadMenu_FunctionClick;
            HeadMenu.ProcessCmdKeyHandleCall += HeadMenu_ProcessCmdKeyHandleCall;
            headMore.Click += HeadMore_Click;
            M1_4.SelectRow += M1_4_SelectRow;
            M2_4.CellEndEdit += M2_4_CellEndEdit;
            M2_4.TextBoxChange += M2_4_TextBoxChange;
            M2_4.OtherCellChange += M2_4_OtherCellChange;
            M2_4.ProcessCmdKeyHandleCall += M2_4_ProcessCmdKeyHandleCall;
            // Overrides the designer's false value for M2_4. The Delete branch in ProcessCmdKey
            // acts only while this flag is true.
            M2_4.DeleteKey_Enable = true;
            headSearch.Click += HeadSearch_Click;
            M2_4.BarcodeShowShopspEnable = true;
            this.Deactivate += FrmSheetBase_Deactivate;
            this.Leave += FrmSheetBase_Leave;
            this.Load += FrmSheetBase_Load;
            this.SizeChanged += FrmSheetBase_SizeChanged;

            // The events are private, so subclasses change behaviour by overriding these handlers
            // rather than by adding their own subscribers.
            QueryHandle += FrmSheetBase_QueryHandle;
            NewHandle += FrmSheetBase_NewHandle;
            SaveHandle += FrmSheetBase_SaveHandle;
            VerifyHandle += FrmSheetBase_VerifyHandle;
            DeleteHandle += FrmSheetBase_DeleteHandle;
            InvalidHandle += FrmSheetBase_InvalidHandle;
            ReturnHandle += FrmSheetBase_ReturnHandle;
            PrintHandle += FrmSheetBase_PrintHandle;
            ItemHandle += FrmSheetBase_ItemHandle;
            SettingHandle += FrmSheetBase_SettingHandle;
            ScanHandle += FrmSheetBase_ScanHandle;
            DeleteItemHandle += FrmSheetBase_DeleteItemHandle;
            ImportHandle += FrmSheetBase_ImportHandle;
            ExportHandle += FrmSheetBase_ExportHandle;
            CopyHandle += FrmSheetBase_CopyHandle;
            // The form starts in View: OperType is "View", Modify_Status is false, the header
            // panel M2_2 is disabled and any pending grid edit is ended.
            SetView();
            // The status filter maps its captions to status codes: "全部" (all) to the empty code,
            // "已审核" to "1" and "未审核" to "0". The next line selects the first entry.
            head_cbx_Status.Items = new Dictionary<string, object>()
            {
                { "全部", "" },
                { "已审核","1" },
                { "未审核","0" },
            };
            this.head_cbx_Status.Value = "";
            lbl_switch.Click += Lbl_switch_Click;
            // Enter in the sheet-number box runs the search and returns to View. It then selects
            // the box text again, so the next number that is typed or scanned replaces the old
            // one.
            this.headDH.txtText.KeyDown += (object o, KeyEventArgs e) =>
            {
                if (e.KeyData == Keys.Return)
                {
                    HeadSearch_Click(null, null);
                    SetView();
                    // Flush processes any keystrokes SendKeys has queued before focus moves back
                    // to the number box.
                    SendKeys.Flush();
                    this.headDH.Select(0, this.headDH.Value.Length); ;
                    this.headDH.Focus();
                    e.Handled = false;
                }
            };
            // Both date boxes select their whole text on Enter and on Click, so typing replaces
            // the full date instead of inserting characters into it.
            this.headKDRQ1.txtText.Enter += (object o, EventArgs e) =>
            {
                this.headKDRQ1.txtText.Focus();
                this.headKDRQ1.txtText.Select(0, this.headKDRQ1.txtText.Text.Length);
            };
            this.headKDRQ1.txtText.Click += (object o, EventArgs e) =>
            {
                this.headKDRQ1.txtText.Focus();
                this.headKDRQ1.txtText.Select(0, this.headKDRQ1.txtText.Text.Length);
            };
            this.headKDRQ2.txtText.Enter += (object o, EventArgs e) =>
            {
                this.headKDRQ2.txtText.Focus();
                this.headKDRQ2.txtText.Select(0, this.headKDRQ2.txtText.Text.Length);
            };
            this.headKDRQ2.txtText.Click += (object o, EventArgs e) =>
            {
                this.headKDRQ2.txtText.Focus();
                this.headKDRQ2.txtText.Select(0, this.headKDRQ2.txtText.Text.Length);
            };
            // Opening the status combo first closes any open picker drop-down, so only one list is
            // shown at a time.
            head_cbx_Status.SelfDefinedAction = () =>
            {
                CloseOtherDropDown();
            };
            FrmProcessCmdKeyHandleCtkCall += FrmSheetBase_FrmProcessCmdKeyHandleCtkCall;
            // When the grid handles a barcode itself, the product popup is closed and the field
            // cleared. The callback then returns an empty string to the grid.
            M2_4.BarCodeTodoAction = (index) => {
                if (frmItem != null && !frmItem.IsDisposed)
                {
                    frmItem.Dispose();
                    frmItem = null;
                }
                return "";
            };

        }

        /// <summary>
        /// Dispatcher keyed by the sender's Name. Function keys reach it too: they build a
        /// throwaway ButtonEx with the matching Name. Before each action it closes the product
        /// popup and all picker drop-downs. It then sets the mode the action needs and raises the
        /// event. Example: btnitem calls SetEdit, which sets Modify_Status if the sheet was in
        /// View, and then raises ItemHandle.
        /// </summary>
        private void HeadMenu_FunctionClick(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
            {
                if (frmItem != null) frmItem.Dispose();
                CloseOtherDropDown();
                switch (control.Name)
                {
                    case "btnAdd":
                        // A false result from the validation hook cancels before SetAdd, so
                        // OperType keeps its previous value.
                        if (!this.NewBeforeValid())
                        {
                            return;
                        }
                        // SetAdd runs before the event, so the NewHandle override already sees
                        // OperType "Add".
                        this.SetAdd();
                        NewHandle?.Invoke();
                        break;
                    case "btnSave":
                        if (!this.SaveValid())
                        {
                            return;
                        }
                        SaveHandle?.Invoke();
                        break;
                    case "btnVerify":
                        if (!this.VerifyValid())
                        {
                            return;
                        }
                        VerifyHandle?.Invoke();
                        break;
                    case "btnDelete":
                        // Delete, return, setting and export switch to View first. Invalid, item,
                        // scan, delete-row, bulk edit, import and add-row switch to edit. Copy
                        // switches to Add.
                        this.SetView();
                        DeleteHandle?.Invoke();
                        break;
                    case "btnInvalid":
                        this.SetEdit();
                        InvalidHandle?.Invoke();
                        break;
                    case "btnreturn":
                        this.SetView();
                        ReturnHandle?.Invoke();
                        break;
                    case "btnPrint":
                        PrintHandle?.Invoke();
                        break;
                    case "btnSetting":
                        this.SetView();
                        SettingHandle?.Invoke();
                        break;
                    case "btnitem":
                        this.SetEdit();
                        ItemHandle?.Invoke();
                        break;
                    case "btnscan":
                        this.SetEdit();
                        ScanHandle?.Invoke();
                        break;
                    case "btnDeleteRow":
                        this.SetEdit();
                        DeleteItemHandle?.Invoke();
                        break;
                    case "btnrefresh":
                        QueryHandle?.Invoke();
                        break;
                    case "btnMultEdit":
                        SetEdit();
                        BodyBulkEditAction?.Invoke();
                        break;
                    case "btnimport":
                        SetEdit();
                        ImportHandle?.Invoke();
                        break;
                    case "btnexport":
                        SetView();
                        ExportHandle?.Invoke();
                        break;
                    case "btncopy":
                        SetAdd();
                        CopyHandle?.Invoke();
                        break;
                    case "btnadditem":
                        SetEdit();
                        // The grid gets focus before the row is added, so the new row can be
                        // edited from the keyboard right away.
                        M2_4.dgv.Focus();
                        BodyAddAction?.Invoke(true);
                        break;
                    default:
                        // Any button without a case here is passed on by name to otherHandle.
                        otherHandle?.Invoke(control.Name);
                        break;
                }
            }
        }



        /// <summary>
        /// Selecting a row in the sheet list closes the product popup and the drop-downs. Overrides
        /// call this base to lock editing when the status label shows the verified text.
        /// </summary>
        protected virtual void M1_4_SelectRow(object obj)
        {
            if (frmItem != null) frmItem.Dispose();
            CloseOtherDropDown();
            //订单状态为审核时，打开界面默认禁用
            if (M2_101.Text == "已审核")
            {
                // A verified sheet is opened read-only: SetView disables the header panel and ends
                // any grid edit.
                SetView();
            }
        }

        private void HeadMore_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
            // Toggles the filter panel between 75 and 150 pixels, which shows or hides the two
            // lower rows of pickers. Example: at 75 it becomes 150 and the caption reads "收起更多";
            // at 150 it becomes 75 and the caption reads "展开更多".
            this.M1_2.Height = this.M1_2.Height > 75 ? 75 : 150;
            this.headMore.Text = this.M1_2.Height > 75 ? "收起更多" : "展开更多";
        }

        private void HeadGYS_ButtonClick(object sender, EventArgs e)
        {
            CloseOtherDropDown();
            // FrmGys is resolved from the container and disposed by the using block. A selection
            // writes the supplier's mc into Value and its id into Tag.
            using (FrmGys frm = AutoFac.Resolve<FrmGys>())
            {
                frm.SelectChanged += model =>
                {
                    this.headGYS.Value = model.mc;
                    this.headGYS.Tag = model.id;
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Also called with null arguments from the Enter handler of the sheet-number box.
        /// </summary>
        private void HeadSearch_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
            QueryHandle?.Invoke();
        }

        #region UI事件

        public void Lbl_switch_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
            // Collapses the list pane to 10 pixels, or restores it to 520. Any width other than
            // 520 counts as collapsed and is restored to 520. The arrow image is swapped to show
            // which way the next click goes.
            if (M1.SplitterDistance == 520)
            {
                M1.SplitterDistance = 10;
                lbl_switch.Image = Properties.Resources.switchtoright;
            }
            else
            {
                M1.SplitterDistance = 520;
                lbl_switch.Image = Properties.Resources.switchtoleft;

            }
            // UiChange fires after the splitter moves, so subclasses can re-lay out the detail
            // pane.
            UiChange?.Invoke();
        }
        #endregion

        public virtual void FrmSheetBase_InvalidHandle()
        {

        }

        public virtual void FrmSheetBase_DeleteHandle()
        {

        }

        public virtual void FrmSheetBase_NewHandle()
        {

        }

        /// <summary>
        /// A verified sheet shows a message and returns to View. InputItemValueValid can also veto
        /// the scan, for example when a required header value is missing in an override.
        /// </summary>
        public virtual void FrmSheetBase_ScanHandle()
        {
            if (M2_101.Text == "已审核")
            {
                using (Messages frm = new Messages("单据已审核"))
                {
                    frm.ShowDialog(this);
                }
                SetView();
                return;
            }
            if (!InputItemValueValid()) return;

            using (var frm = AutoFac.Resolve<FrmScan>())
            {
                frm.SelectChanged += model =>
                {
                    // For each scanned product, an item row is created if none exists. The last
                    // item row index is read after that add, and the product is written there.
                    if (IncludeSubFeild_Flag)
                    {
                        if (M2_4.dgv.Rows.Count < 2)
                        {
                            BodyAddAction?.Invoke(true);
                        }
                        SelectShopSpAction.Invoke(model, M2_4.dgv.Rows.Count - 2);
                    }
                    else
                    {
                        if (M2_4.dgv.Rows.Count < 1)
                        {
                            BodyAddAction?.Invoke(true);
                        }
                        SelectShopSpAction.Invoke(model, M2_4.dgv.Rows.Count - 1);
                    }
                    // The scan box is cleared and refocused, so the next barcode can be scanned
                    // without closing the dialog.
                    frm.txtText.Value = string.Empty;
                    frm.txtText.Focus();
                };
                // The dialog is placed relative to the parent form, to the right of the list pane,
                // so it sits over the detail grid.
                frm.StartPosition = FormStartPosition.Manual;
                frm.Left = this.ParentForm.Left + 240 + M1.Panel1.Width + M1.SplitterWidth;
                frm.Top = this.ParentForm.Top + 160;
                frm.ShowDialog(this);
                // After the scan dialog closes, a product popup that is still open is made
                // invisible with Opacity 0, and its Enter is called.
                if (frmItem != null && !frmItem.IsDisposed)
                {
                    frmItem.Opacity = 0;
                    frmItem.Enter();

                }
            }
        }

        public virtual void FrmSheetBase_VerifyHandle()
        {

        }

        /// <summary>
        /// Closes the product popup, then lets the RefreshHeadData override load the list. Passing
        /// true selects a row after the load.
        /// </summary>
        public virtual void FrmSheetBase_QueryHandle()
        {
            if (frmItem != null) frmItem.Dispose();
            RefreshHeadData(true);
            // Pending SendKeys input is processed before focus moves. Only in View does the number
            // box get focus with its text selected for the next search.
            SendKeys.Flush();
            if(this.OperType== "View")
            {
                this.headDH.Select(0, this.headDH.Value.Length);
                this.headDH.Focus();
            }
        }

        public virtual void FrmSheetBase_SaveHandle()
        {

        }

        public virtual void FrmSheetBase_CopyHandle()
        {

        }

        public virtual void FrmSheetBase_ExportHandle()
        {

        }

        public virtual void FrmSheetBase_ImportHandle()
        {
            // The base version only refuses verified sheets and makes sure one item row exists,
            // using the same row rule as IncludeSubFeild_Flag. The import itself belongs to the
            // override.
            if (M2_101.Text == "已审核")
            {
                using (Messages frm = new Messages("单据已审核"))
                {
                    frm.ShowDialog(this);
                }
                return;
            }
            if (IncludeSubFeild_Flag)
            {
                if (M2_4.dgv.Rows.Count < 2)
                {
                    BodyAddAction?.Invoke(true);
                }
            }
            else
            {
                if (M2_4.dgv.Rows.Count < 1)
                {
                    BodyAddAction?.Invoke(true);
                }
            }
        }

        public virtual void FrmSheetBase_DeleteItemHandle()
        {
            // The base version removes nothing. It scrolls to the last item row and puts the
            // cursor in its barcode cell. This needs more than two rows when IncludeSubFeild_Flag
            // is true, or more than one row when it is false.
            var dgv = M2_4.dgv;
            if (IncludeSubFeild_Flag)
            {
                if (dgv.Rows.Count > 2)
                {
                    dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 2;
                    dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 2].Cells["barcode"];
                }
            }
            else
            {
                if (dgv.Rows.Count > 1)
                {
                    dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
                    dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["barcode"];
                }
            }
        }

        public virtual void FrmSheetBase_SettingHandle()
        {

        }


        public virtual void FrmSheetBase_ItemHandle()
        {
            // Opens the multi-select product list. It follows the same verified and
            // InputItemValueValid gates as scanning.
            if (M2_101.Text == "已审核")
            {
                using (Messages frm = new Messages("单据已审核"))
                {
                    frm.ShowDialog(this);
                }
                SetView();
                return;
            }
            if (!InputItemValueValid()) return;

            using (var frm = AutoFac.Resolve<FrmSelectItemList>())
            {
                frm.ReturnResult += res =>
                {
                    if (IncludeSubFeild_Flag)
                    {
                        if (M2_4.dgv.Rows.Count < 2)
                        {
                            BodyAddAction?.Invoke(true);
                        }
                    }
                    else
                    {
                        if (M2_4.dgv.Rows.Count < 1)
                        {
                            BodyAddAction?.Invoke(true);
                        }
                    }
                    // The target index is read again for each model. If SelectShopSpAction appends
                    // a row, the next product goes to that new row; otherwise every product lands
                    // on the same row.
                    foreach (Tb_Shopsp model in res)
                    {
                        if (IncludeSubFeild_Flag)
                        {
                            SelectShopSpAction.Invoke(model, M2_4.dgv.Rows.Count - 2);
                        }
                        else
                        {
                            SelectShopSpAction.Invoke(model, M2_4.dgv.Rows.Count - 1);
                        }
                    }
                };
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }

        public virtual void FrmSheetBase_PrintHandle()
        {

            // Printing is refused while the sheet is new or has unsaved edits, because OperType
            // "Add" or Modify_Status means the printed data would not match what was saved.
            if (this.OperType == "Add" || Modify_Status)
            {
                using (var frm = new Messages("请先保存，再打印", true, false))
                {
                    frm.ShowDialog(this);
                }
                return;
            }
            //打印数据
            SetPrintData();
            if (PrintData == null)
                return;

            // The SetPrintData override must also choose a template style. A value of zero or less
            // ends printing without a message.
            if (PrintFlagStyle <= 0)
            {
                return;
            }

            using (FrmPrintTemplate frm = AutoFac.Resolve<FrmPrintTemplate>())
            {
                frm.PrintFlagStyle = PrintFlagStyle;
                frm.data = PrintData;
                frm.hideColumnsList = hideColumnsList;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }

        public virtual void FrmSheetBase_ReturnHandle()
        {

        }


        public virtual void M2_4_CellEndEdit(object obj)
        {

        }

        /// <summary>
        /// Called as text changes in the grid's editing box. Only the barcode column with non-empty
        /// text opens or refreshes the product popup, using that text as the search keyword.
        /// </summary>
        public virtual void M2_4_TextBoxChange(object obj, int index, Rectangle e)
        {
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode" && obj.ToString().Length > 0)
            {
                // When the header fails InputItemValueValid, the typed barcode is cleared so that
                // no lookup starts.
                if (!InputItemValueValid() && obj.ToString().Length > 0)
                {
                    //条码清空
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = "";
                    return;
                }
                // The first keystroke creates the popup. Later keystrokes only update its keyword
                // and position.
                if (frmItem == null || frmItem.IsDisposed)
                {
                    SearchShopspFormInit(currentCell, obj?.ToString() ?? "");
                }
                else
                {
                    SearchShopspFormSetKeyWord(currentCell, obj?.ToString() ?? "");
                }
            }
        }

        public virtual void M2_4_OtherCellChange(object obj, int index, Rectangle e)
        {
            // An edit in any column other than barcode closes the product popup.
            if (frmItem != null) frmItem.Dispose();
        }

        private void FrmSheetBase_Leave(object sender, EventArgs e)
        {
            // Losing focus closes the popup and the drop-downs, so no floating window stays over
            // another form.
            if (frmItem != null) frmItem.Dispose();
            CloseOtherDropDown();
        }

        //Load是一个非常适合用来做窗体加载时相关初始化的事件，但Load的处理和窗体的Activate事件的处理并不相同
        //，使用Load事件处理的初始化相当于应用程序一启动就产生的行为，而使用Activated事件产生的初始化相当于应用程序处理的
        //过程中产生的行为,采用Activated做窗体初始化有bug,比如切换窗体或者drop弹出操作中，有时候会重新触发初始化问题
        public void FrmSheetBase_Load(object sender, EventArgs e)
        {
            // Init runs before the pickers and the first query, so overrides can set flags such as
            // LoadingBaseInfo or OpenAutoRetrieve there.
            Init();
            if (LoadingBaseInfo)
            {
                InitJbUserInfo();
                InitZDUserInfo();
                InitShopInfo();
                InitGysInfo();
            }
            if (OpenAutoRetrieve)
            {
                //单据头部数据初始化查询
                FrmSheetBase_QueryHandle();
            }
            // Pending SendKeys input is processed first. The sheet-number box then gets focus with
            // its text selected, ready for a scan.
            SendKeys.Flush();
            this.headDH.Select(0, this.headDH.Value.Length);
            this.headDH.Focus();
        }

        private void FrmSheetBase_Deactivate(object sender, EventArgs e)
        {
            // Deactivation closes the popup and the drop-downs for the same reason as Leave.
            if (frmItem != null) frmItem.Dispose();
            CloseOtherDropDown();
        }

        private void FrmSheetBase_SizeChanged(object sender, EventArgs e)
        {
            // Subclasses re-lay out first, then any open drop-down is closed, because its position
            // would no longer match its field.
            UiChange?.Invoke();
            CloseOtherDropDown();
        }

        private void FrmSheetBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves only when the user answers OK. Neither answer sets e.Cancel, so the form
            // closes either way.
            using (var frm = new Messages("是否保存数据？", false, false, "确定", "取消"))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                FrmSheetBase_SaveHandle();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            //自定义的删除操作逻辑
            if (keyData == Keys.Delete && M2_4.DeleteKey_Enable && M2_4.dgv.ContainsFocus && HeadMenu.btnDelete.Enabled)
            {
                // Delete in the item grid acts only while the menu's delete button is enabled. The
                // row removal is done by the override, and SingleDeleteItemEnable marks this path
                // for the duration of the call.
                this.SetEdit();
                SingleDeleteItemEnable = true;
                DeleteItemHandle?.Invoke();
                SingleDeleteItemEnable = false;
                var dgv = M2_4.dgv;
                // After the delete, the cursor moves to the barcode cell of the last item row,
                // using the same row rule as FrmSheetBase_DeleteItemHandle. Returning true keeps
                // the grid from handling Delete a second time.
                if (IncludeSubFeild_Flag)
                {
                    if (dgv.Rows.Count > 2)
                    {
                        dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 2;
                        dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 2].Cells["barcode"];
                    }
                }
                else
                {
                    if (dgv.Rows.Count > 1)
                    {
                        dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
                        dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["barcode"];
                    }
                }
                return true;
            }

            //触发Enter事件后，需要进行的逻辑在ItemForm的SelectChanged事件中
            if (keyData == Keys.Return && M2_4.dgv.ContainsFocus)
            {
                // On a verified sheet, Enter in the grid is swallowed, so the cursor cannot move
                // into editable cells.
                if (M2_101.Text == "已审核")
                {
                    return true;
                }

                var dgv = M2_4.dgv;
                this.SetEdit();
                // With at least one row, Enter moves to the next editable column instead of the
                // next row, and the popup is closed. An empty grid falls through to the menu
                // shortcuts.
                if (dgv.RowCount > 0)
                {
                    JumpToVisibleColumn(dgv);
                    if (frmItem != null) frmItem.Dispose();
                    return true;
                }
            }
            // Function keys are tried next. Only a key they claim stops the base handling.
            bool result = false;
            HeadMenu_ProcessCmdKeyHandleCall(ref msg, keyData, ref result);
            if (result)
            {
                return result;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Key hook of the item grid, active only in the barcode column. Up and Down move the
        /// highlight inside the open product popup instead of moving the grid row. After each move,
        /// the cell is ended and re-entered, so the caret stays in the barcode box.
        /// </summary>
        private void M2_4_ProcessCmdKeyHandleCall(ref Message msg, Keys keyData, ref bool result)
        {
            result = false;
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                //条码列，当上下按动的时候只触发item的上下按动事件
                if (keyData == Keys.Up)
                {
                    // With no popup open, result stays false and the grid moves between rows as
                    // usual.
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(-1);
                        M2_4.dgv.EndEdit();
                        M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                        M2_4.dgv.BeginEdit(true);
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    return;
                }

                if (keyData == Keys.Down)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(1);
                        M2_4.dgv.EndEdit();
                        M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                        M2_4.dgv.BeginEdit(true);
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    return;
                }

                if (keyData == Keys.Return)
                {
                    //触发FrmItem的Enter事件它里面包含了对象的销毁操作,此操作是根据框里选择的值进行匹配
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        // Enter picks the popup's highlighted product through its Enter method,
                        // then disposes the popup and clears the field.
                        frmItem.Enter();
                        frmItem.Dispose();
                        frmItem = null;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    return;
                }
                if ((keyData == Keys.Escape))
                {
                    // Escape is always claimed in the barcode column, even when no popup is open.
                    if (frmItem != null)
                    {
                        frmItem.Dispose();
                        frmItem = null;
                    }
                    result = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Maps function keys to menu actions: F1 add, F2 save, F3 item list, F4 verify, F5 query,
        /// F6 scan, F7 print, Insert add row. Each claimed key sets result to true.
        /// </summary>
        public void HeadMenu_ProcessCmdKeyHandleCall(ref Message msg, Keys keyData, ref bool result)
        {
            result = false;
            if ((keyData == Keys.F1))
            {
                HeadMenu_FunctionClick(new ButtonEx { Name = "btnAdd" }, new EventArgs());
                result = true;
                return;
            }
            if ((keyData == Keys.F2) && HeadMenu.btnSave.Enabled)
            {
                // btnSave is disabled while the save runs, so a second F2 arriving before the
                // handler returns fails the Enabled test and is ignored.
                HeadMenu.btnSave.Enabled = false;
                HeadMenu_FunctionClick(new ButtonEx { Name = "btnSave" }, new EventArgs());
                HeadMenu.btnSave.Enabled = true;
                result = true;
                return;
            }

            if ((keyData == Keys.F3))
            {
                SetEdit();
                ItemHandle?.Invoke();
                result = true;
                return;
            }

            if ((keyData == Keys.F4))
            {
                // F4 is claimed even when VerifyValid rejects it, so the key never reaches other
                // handling.
                if (!this.VerifyValid())
                {
                    result = true;
                    return;
                }
                VerifyHandle?.Invoke();
                result = true;
                return;
            }

            // F5 does not set result and does not return, so after the query the key still goes on
            // to base.ProcessCmdKey.
            if ((keyData == Keys.F5) && headSearch.Enabled)
            {
                QueryHandle?.Invoke();
                headSearch.SelectStyle();
            }

            if ((keyData == Keys.F6))
            {
                SetEdit();
                ScanHandle?.Invoke();
                result = true;
                return;
            }

            if ((keyData == Keys.F7))
            {
                PrintHandle?.Invoke();
                result = true;
                return;
            }
            
            if (keyData == Keys.Insert)
            {
                // Insert goes through the btnadditem case, which enables editing, focuses the grid
                // and requests a new row.
                HeadMenu_FunctionClick(new ButtonEx { Name = "btnadditem" }, new EventArgs());
                result = true;
                return;
            }
        }

        /// <summary>
        /// Empty hook that subclasses can override to handle extra keys through
        /// FrmProcessCmdKeyHandleCtkCall.
        /// </summary>
        public virtual void FrmSheetBase_FrmProcessCmdKeyHandleCtkCall(ref Message msg, Keys keyData, ref bool result)
        {

        }

        #region M2_4跳转逻辑

        /// <summary>
        /// M2_4的录入状态包括索引在不行隐藏的列跳转情况下会有差异，
        /// 采取从前往后统一放回，跳转到最后一列后回到头部。
        /// </summary>
        /// <param name="dgv"></param>
        public virtual void JumpToVisibleColumn(DataGridView dgv, int step = 1, DataGridViewCell appoint = null)
        {
            // Expects a current cell in the grid. Moves step columns to the right and skips hidden
            // or read-only cells until it finds an editable one. Running off the end requests a
            // row instead. Example with columns 0 to 5 and the cursor at 4: column 5 is hidden,
            // step becomes 2, 4 + 2 exceeds 5, and BodyAddAction is called. With the cursor
            // already at 5, the first check returns without doing anything.
            CloseOtherDropDown();
            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
            {
                return;
            }
            bool result = false;
            DataGridViewCell currentCell = null;
            int releaseLog = 0;
            // An explicit target cell skips the search: the grid is focused and editing starts in
            // that cell.
            if (appoint != null)
            {
                dgv.Focus();
                dgv.CurrentCell = appoint;
                dgv.BeginEdit(true);
                return;
            }
            // releaseLog limits the loop to one pass per column, so a row of cells that are all
            // hidden or read-only cannot loop forever.
            while (!result && releaseLog < dgv.ColumnCount)//释放一列就减少一个循环
            {
                currentCell = null;
                //超出范围
                if ((dgv.CurrentCell.ColumnIndex + step) > (dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1))
                {
                    result = true;
                    return;
                }
                DataGridViewCell dataGridViewCell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                if (dataGridViewCell.Visible && !dataGridViewCell.ReadOnly)
                {
                    dgv.BeginEdit(true);
                    currentCell = dgv.CurrentCell;
                    dgv.CurrentCell = dataGridViewCell;
                    // Leaving the barcode cell while a popup exists is allowed only if the popup
                    // found products. Otherwise the cursor stays on the barcode and its text is
                    // cleared.
                    if (currentCell != null && currentCell.OwningColumn.Name == "barcode" && frmItem != null)
                    {
                        dgv.CurrentCell = currentCell;
                        if (frmItem.DataGridView.Rows.Count > 0)
                        {
                            dgv.CurrentCell = dataGridViewCell;
                        }
                        else
                        {
                            dgv.CurrentCell.Value = string.Empty;
                        }
                    }
                    result = true;
                    return;
                }

                //隐藏或者不可见状态就增加跨距去取下一个单元格
                step++;
                // The step has gone past the last cell. Editing is restarted where the cursor is
                // before the row request below.
                if ((dgv.CurrentCell.ColumnIndex + step) > (dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1))
                {
                    result = true;
                    dgv.BeginEdit(true);
                }
                //当通过step跨距定位的单元格对应着的列索引超出了列总数
                if (dgv.Columns.Count <= (dgv.CurrentCell.ColumnIndex + step))
                {
                    result = true;
                    //跳转第一行第一项
                    int MaxRow = dgv.Rows.Count - 2;
                    // The last item row follows the IncludeSubFeild_Flag rule. A row above it gets
                    // false, and the last item row gets true. Example: 6 rows with the flag set
                    // gives MaxRow 4; the cursor on row 2 passes false, and the cursor on row 4
                    // passes true.
                    if (!IncludeSubFeild_Flag) { MaxRow = dgv.Rows.Count - 1; }
                    if (dgv.CurrentRow.Index < MaxRow)
                    {
                        BodyAddAction.Invoke(false);
                    }
                    else
                    {
                        BodyAddAction.Invoke(true);
                    }
                    return;
                }
                DataGridViewCell newCurrentCell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                // The cell one step further is checked in the same pass. If it is editable, the
                // cursor moves there and editing starts, which ends the loop.
                if (newCurrentCell.Visible && !newCurrentCell.ReadOnly)
                {
                    currentCell = dgv.CurrentCell;
                    dgv.CurrentCell = newCurrentCell;
                    dgv.BeginEdit(true);
                    result = true;
                }
                releaseLog++;
            }
        }

        #endregion

        /// <summary>
        /// Read-only state: clears the modified flag, so printing is allowed again, and disables
        /// the header panel M2_2.
        /// </summary>
        public void SetView()
        {
            this.OperType = "View";
            this.Modify_Status = false;
            // EndEdit commits any value still being typed before the grid is treated as read-only.
            this.M2_4.dgv.EndEdit();
            this.M2_2.Enabled = false;
        }

        public virtual void SetEdit()
        {
            // Editing restarts only when a current cell exists. The header panel is always
            // re-enabled.
            if (M2_4.dgv.CurrentCell != null)
                M2_4.dgv.BeginEdit(true);
            this.M2_2.Enabled = true;
            // Only a move from View marks the sheet as modified. In "Add" the state stays "Add"
            // and Modify_Status is left as it was.
            if (this.OperType == "View")
            {
                this.Modify_Status = true;
            }
        }

        public void SetAdd()
        {
            this.OperType = "Add";
        }



        /// <summary>
        /// Called first in Load. Subclasses configure the grids, columns and flags here.
        /// </summary>
        public virtual void Init()
        {

        }

        public virtual void ReSet(string typestr)
        {

        }

        /// <summary>
        /// Gate for btnAdd and F1. Returning false stops the add before SetAdd runs.
        /// </summary>
        public virtual bool NewBeforeValid()
        {
            return true;
        }

        /// <summary>
        /// Gate for btnSave and F2. Returning false skips SaveHandle.
        /// </summary>
        public virtual bool SaveValid()
        {
            return true;
        }

        public virtual bool VerifyValid()
        {
            // The status label is the only thing checked. A sheet whose label shows the verified
            // text cannot be verified again, and the user is told so.
            if (M2_101.Text == "已审核")
            {
                using (Messages frm = new Messages("单据已审核"))
                {
                    frm.ShowDialog(this);
                }
                return false;
            }
            return true;
        }


        public virtual void BindData(bool edit = false)
        {

        }

        public virtual void GetSingleSheetData(SheetOperModel param, bool is_reflush = true, bool is_selectRow = true)
        {

        }

        /// <summary>
        /// Loads the sheet list. FrmSheetBase_QueryHandle passes true, so the override can select a
        /// row after loading.
        /// </summary>
        public virtual void RefreshHeadData(bool is_selectRow = false)
        {

        }

        /// <summary>
        /// Gate used by scanning, the item list and barcode typing. Returning false blocks adding
        /// products.
        /// </summary>
        public virtual bool InputItemValueValid()
        {
            return true;
        }

        /// <summary>
        /// Override to fill PrintData and PrintFlagStyle just before printing.
        /// </summary>
        public virtual void SetPrintData()
        {

        }


        #region 人员选择框初始化
        public void CloseOtherDropDown()
        {
            // Closes the menus of every UCSearch and UCTreeViewSearch that Controls.Find returns
            // for this form. Most actions call it, so at most one picker list stays open.
            var dcs = this.Controls.Find<UCSearch>(true);
            dcs.ForEach(t => t.DropDownMenu.CloseMenu());
            var tvdcs = this.Controls.Find<UCTreeViewSearch>(true);
            tvdcs.ForEach(t => t.DropDownMenu.CloseMenu());
        }

        /// <summary>
        /// 订单日期四个按钮时间
        /// </summary>
        public void SetQueryDateInitVaue()
        {
            // The shop parameter "Timefw_defaultQuery" chooses the default date range: "1" means
            // this week, "2" means this month, and anything else means today. Each range runs from
            // 00:00:00 on the first day to 23:59:59 on the last day.
            string chosedstr = pubSyncServBLL.GetParmShopValue("Timefw_defaultQuery");
            if (chosedstr == "1")//本周事件内
            {
                //周日按一周的第七天计算
                int dayOfWeek = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : Convert.ToInt32(DateTime.Now.DayOfWeek.ToString("d"));
                //查询时间
                headKDRQ1.Value = System.DateTime.Parse(DateTime.Now.AddDays(1 - dayOfWeek).Date.ToString("yyyy-MM-dd") + " 00:00:00");
                // Sunday counts as day 7, so a week runs Monday to Sunday. Example: on a
                // Wednesday, dayOfWeek is 3, the start is today minus 2 days (Monday) and the end
                // is today plus 4 days (Sunday).
                headKDRQ2.Value = System.DateTime.Parse(DateTime.Now.AddDays(7 - dayOfWeek).Date.ToString("yyyy-MM-dd") + " 23:59:59");
                return;
            }
            if (chosedstr == "2")//本月事件内
            {
                //查询时间
                headKDRQ1.Value = System.DateTime.Parse((DateTime.Now.AddDays(1 - Convert.ToInt32(DateTime.Now.Day.ToString()))).Date.ToString("yyyy-MM-dd") + " 00:00:00");
                // The start is today minus (day - 1), which is day 1. For the end, AddMonths(1)
                // moves into next month, subtracting its (day - 1) gives day 1 of next month, and
                // one more day back gives this month's last day. Example: day 31 of a month
                // followed by a 30-day month becomes day 30, then day 1 next month, then day 31 of
                // this month.
                headKDRQ2.Value = System.DateTime.Parse((DateTime.Now.AddMonths(1).AddDays(1 - Convert.ToInt32((DateTime.Now.AddMonths(1)).Day.ToString())).AddDays(-1)).Date.ToString("yyyy-MM-dd") + " 23:59:59");
                return;
            }
            //默认查询当天事件内
            headKDRQ1.Value = System.DateTime.Parse(DateTime.Now.Date.ToString("yyyy-MM-dd") + " 00:00:00");
            // Fallback for any other setting: today from midnight to 23:59:59.
            headKDRQ2.Value = System.DateTime.Parse(DateTime.Now.Date.ToString("yyyy-MM-dd") + " 23:59:59");
        }

        /// <summary>
        /// Builds the user table for the handler and creator pickers. The table is returned right
        /// after DoWorkAsync is called, and rows are added only when the second delegate runs with
        /// a successful result. Any grid bound to it therefore sees the rows when they arrive.
        /// </summary>
        public DataTable GetUserInfoTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("编码");
            dt.Columns.Add("名称");
            dt.Columns.Add("zjm");
            dt.Columns.Add("邮箱");
            dt.Columns.Add("手机");
            dt.Columns.Add("电话");
            this.DoWorkAsync(
                    res =>
                    {
                        res = Tb_UserBLL.GetList(null);
                        return res;
                    },
                    res =>
                    {
                        if (res.Success)
                        {
                            List<Tb_User> list = res.Data as List<Tb_User>;
                            if (list != null && list.Count > 0)
                            {
                                list.ForEach(t =>
                                {
                                    // zjm holds WordsHelper.GetFirstPinyin of the name. The
                                    // pickers list zjm beside 名称 in KeyWordsFilter. LoadDataRow
                                    // with true adds each row as unchanged.
                                    dt.LoadDataRow(new string[] { t.id, t.bz, t.name, WordsHelper.GetFirstPinyin(t.name), t.email, t.phone, t.tel }, true);
                                });
                            }
                        }
                    });
            return dt;
        }

        /// <summary>
        /// Same pattern as the user table, with id, name and zjm columns. Rows come from
        /// GetShopInfo, so the list follows the user's shop assignment.
        /// </summary>
        public DataTable GetShopInfoTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("名称");
            dt.Columns.Add("zjm");
            this.DoWorkAsync(
                    res =>
                    {
                        res = GetShopInfo();
                        return res;
                    },
                    res =>
                    {
                        if (res.Success)
                        {
                            List<Tb_Shop> list = res.Data as List<Tb_Shop>;
                            if (list != null && list.Count > 0)
                            {
                                list.ForEach(t =>
                                {
                                    dt.LoadDataRow(new string[] { t.id, t.mc, WordsHelper.GetFirstPinyin(t.mc) }, true);
                                });
                            }
                        }
                    });
            return dt;
        }

        public DataTable GetGysInfoTable()
        {
            // The supplier table takes zjm from the supplier record itself instead of computing
            // it. Its first column is "Id", which is the name InitGysInfo's CallBackColumns uses.
            DataTable dt = new DataTable();
            dt.Columns.Add("Id");
            dt.Columns.Add("编码");
            dt.Columns.Add("名称");
            dt.Columns.Add("zjm");
            dt.Columns.Add("联系电话");
            dt.Columns.Add("公司电话");
            dt.Columns.Add("地址");
            this.DoWorkAsync(
                    res =>
                    {
                        res = GetGysInfo(null);
                        return res;
                    },
                    res =>
                    {
                        if (res.Success)
                        {
                            List<Tb_Gys> list = res.Data as List<Tb_Gys>;
                            if (list != null && list.Count > 0)
                            {
                                list.ForEach(t =>
                                {
                                    dt.LoadDataRow(new string[] { t.id.ToString(), t.bm, t.mc, t.zjm, t.tel, t.companytel, t.address }, true);
                                });
                            }
                        }
                    });
            return dt;
        }


        /// <summary>
        /// 经办人
        /// </summary>
        private void InitJbUserInfo()
        {
            // The handler picker: the drop-down matches the field's width, and only the code and
            // name columns are shown. The callback columns id and 名称 line up with the Id and Text
            // that SelectChanged later writes into Tag and Value.
            headJBR.DropDownMenu.Width = headJBR.Width;
            headJBR.DropDownMenu.MenuWidth = headJBR.Width;
            headJBR.Dgv.AllowUserToResizeRows = false;
            headJBR.DropDownMenu.CallBackColumns = "id,名称";
            headJBR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable dt = GetUserInfoTable();
            headJBR.Dgv.DataSource = dt;
            headJBR.Dgv.Columns["id"].Visible = false;
            headJBR.Dgv.Columns["zjm"].Visible = false;
            headJBR.Dgv.Columns["邮箱"].Visible = false;
            headJBR.Dgv.Columns["手机"].Visible = false;
            headJBR.Dgv.Columns["电话"].Visible = false;
            headJBR.Dgv.Columns["编码"].Width = 20;
            headJBR.Dgv.Columns["名称"].Width = 60;
            headJBR.Dgv.Dock = DockStyle.Fill;
            headJBR.DropDownMenu.RowFilterVisible = true;
            headJBR.DropDown.btnAdd.Width = 48;

            //该窗口属于临时性的显示，类似选择一个人  通过该方式选择处理后自动关闭该窗口

            headJBR.DropDown.btnRefresh.Visible = false;
            // The refresh button is hidden, and the bottom panel and extra layout rows are
            // removed, so the drop-down is only as tall as its grid.
            headJBR.DropDown.btnRefresh.Width = 48;
            headJBR.DropDown.panelBottom.Visible = false;
            headJBR.DropDown.tbLayout.RowCount = 1;
            headJBR.DropDown.Height = headJBR.Dgv.Height;

            // After a pick from the keyboard, a Tab is sent so focus moves to the next header
            // field.
            headJBR.DropDownMenu.NextTodoAction = (k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };
            // The search button opens the menu filtered by the text already typed, after closing
            // every other drop-down.
            headJBR.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                headJBR.DropDownMenu.OpenMenu(headJBR.Value);
                headJBR.Focus();
            };

            // A selection stores the name as the visible value and the id in Tag, then closes the
            // menu. Query code can read the id from Tag.
            headJBR.DropDown.SelectChanged += data =>
            {
                headJBR.Value = data.Text;
                headJBR.Tag = data.Id;
                headJBR.DropDownMenu.Menu.Close();
                headJBR.Focus();

            };
            // The picker is given this form's CloseOtherDropDown, so opening it from inside the
            // control also closes its siblings.
            headJBR.CloseOtherDropDown = () => CloseOtherDropDown();
            headJBR.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown();
            // A refresh builds a new table and rebinds the grid. Setting DataSource to null first
            // drops the old generated columns, so the hide and width settings are applied again to
            // the new ones.
            headJBR.DropDown.UpdateEvent += () =>
            {
                DataTable newDt = GetUserInfoTable();
                headJBR.Dgv.DataSource = null;
                headJBR.Dgv.DataSource = newDt;
                headJBR.Dgv.Columns["id"].Visible = false;
                headJBR.Dgv.Columns["zjm"].Visible = false;
                headJBR.Dgv.Columns["邮箱"].Visible = false;
                headJBR.Dgv.Columns["手机"].Visible = false;
                headJBR.Dgv.Columns["电话"].Visible = false;
                headJBR.Dgv.Columns["编码"].Width = 20;
                headJBR.Dgv.Columns["名称"].Width = 60;

                headJBR.Dgv.ColumnHeadersVisible = false;
                headJBR.DropDownMenu.RowFilterVisible = true;
                headJBR.DropDown.btnAdd.Width = 48;
                headJBR.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// 制单人
        /// </summary>
        private void InitZDUserInfo()
        {
            // The creator picker follows the same setup as the handler picker and shares the same
            // user table loader.
            headZDR.DropDownMenu.Width = headZDR.Width;
            headZDR.DropDownMenu.MenuWidth = headZDR.Width;
            headZDR.Dgv.AllowUserToResizeRows = false;
            headZDR.DropDownMenu.CallBackColumns = "id,名称";
            headZDR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable dt = GetUserInfoTable();
            headZDR.Dgv.DataSource = dt;
            headZDR.Dgv.Columns["id"].Visible = false;
            headZDR.Dgv.Columns["zjm"].Visible = false;
            headZDR.Dgv.Columns["邮箱"].Visible = false;
            headZDR.Dgv.Columns["手机"].Visible = false;
            headZDR.Dgv.Columns["电话"].Visible = false;
            headZDR.Dgv.Columns["编码"].Width = 20;
            headZDR.Dgv.Columns["名称"].Width = 60;
            headZDR.Dgv.Dock = DockStyle.Fill;
            headZDR.DropDownMenu.RowFilterVisible = true;
            headZDR.DropDown.btnAdd.Width = 48;
            //该窗口属于临时性的显示，类似选择一个人  通过该方式选择处理后自动关闭该窗口

            headZDR.DropDown.btnRefresh.Visible = false;
            headZDR.DropDown.btnRefresh.Width = 48;
            headZDR.DropDown.panelBottom.Visible = false;
            headZDR.DropDown.tbLayout.RowCount = 1;
            headZDR.DropDown.Height = headZDR.Dgv.Height;
            headZDR.DropDownMenu.NextTodoAction = (k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };
            headZDR.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                headZDR.DropDownMenu.OpenMenu(headZDR.Value);
                headZDR.Focus();

            };

            headZDR.DropDown.SelectChanged += data =>
            {
                headZDR.Value = data.Text;
                headZDR.Tag = data.Id;
                headZDR.DropDownMenu.Menu.Close();
                headZDR.Focus();

            };
            // The same sibling-closing wiring as the handler picker.
            headZDR.CloseOtherDropDown = () => CloseOtherDropDown();
            headZDR.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown();
            headZDR.DropDown.UpdateEvent += () =>
            {
                DataTable newDt = GetUserInfoTable();
                headZDR.Dgv.DataSource = null;
                headZDR.Dgv.DataSource = newDt;
                headZDR.Dgv.Columns["id"].Visible = false;
                headZDR.Dgv.Columns["zjm"].Visible = false;
                headZDR.Dgv.Columns["邮箱"].Visible = false;
                headZDR.Dgv.Columns["手机"].Visible = false;
                headZDR.Dgv.Columns["电话"].Visible = false;

                headZDR.Dgv.ColumnHeadersVisible = false;
                headZDR.DropDownMenu.RowFilterVisible = true;
                headZDR.DropDown.btnAdd.Width = 48;
                headZDR.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// 收货门店
        /// </summary>
        private void InitShopInfo()
        {
            // The shop drop-down is 60 pixels narrower than the field.
            headDHMD.DropDownMenu.Width = headDHMD.Width - 60;
            headDHMD.DropDownMenu.MenuWidth = headDHMD.Width - 60;
            headDHMD.DropDownMenu.Width = headDHMD.Width - 60;
            headDHMD.Dgv.AllowUserToResizeRows = false;
            headDHMD.DropDownMenu.CallBackColumns = "id,名称";
            headDHMD.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable dt = GetShopInfoTable();
            headDHMD.Dgv.DataSource = dt;
            // Columns are hidden by position: 0 is id and 2 is zjm in the table built by
            // GetShopInfoTable, which leaves only the name visible.
            headDHMD.Dgv.Columns[0].Visible = false;
            headDHMD.Dgv.Columns[2].Visible = false;

            headDHMD.Dgv.ColumnHeadersVisible = false;
            headDHMD.Dgv.Dock = DockStyle.Fill;
            headDHMD.DropDownMenu.RowFilterVisible = true;
            headDHMD.DropDown.btnAdd.Width = 48;
            //该窗口属于临时性的显示，类似选择一个人  通过该方式选择处理后自动关闭该窗口

            headDHMD.DropDown.btnRefresh.Visible = false;
            headDHMD.DropDown.btnRefresh.Width = 48;
            headDHMD.DropDown.panelBottom.Visible = false;
            headDHMD.DropDown.tbLayout.RowCount = 1;
            headDHMD.DropDown.Height = headDHMD.Dgv.Height;
            headDHMD.DropDownMenu.NextTodoAction = (k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };
            headDHMD.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                headDHMD.DropDownMenu.OpenMenu(headDHMD.Value);
                headDHMD.Focus();

            };

            headDHMD.DropDown.SelectChanged += data =>
            {
                headDHMD.Value = data.Text;
                headDHMD.Tag = data.Id;
                headDHMD.DropDownMenu.Menu.Close();
                headDHMD.Focus();

            };
            headDHMD.CloseOtherDropDown = () => CloseOtherDropDown();
            headDHMD.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown();
            headDHMD.DropDown.UpdateEvent += () =>
            {
                DataTable newDt = GetShopInfoTable();
                headDHMD.Dgv.DataSource = null;
                headDHMD.Dgv.DataSource = newDt;
                headDHMD.Dgv.Columns[0].Visible = false;
                headDHMD.Dgv.Columns[2].Visible = false;
                headDHMD.Dgv.ColumnHeadersVisible = false;
                headDHMD.DropDownMenu.RowFilterVisible = true;
                headDHMD.DropDown.btnAdd.Width = 48;
                headDHMD.DropDown.btnRefresh.Width = 48;
            };
        }


        /// <summary>
        /// 供应商
        /// </summary>
        private void InitGysInfo()
        {
            // The supplier drop-down has a fixed width of 650 because, besides the name, it shows
            // code, phones and address.
            headGYS.DropDownMenu.Width = 650;
            headGYS.DropDownMenu.MenuWidth = 650;
            headGYS.Dgv.AllowUserToResizeRows = false;
            headGYS.DropDownMenu.CallBackColumns = "Id,名称";
            headGYS.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable dt = GetGysInfoTable();
            headGYS.Dgv.DataSource = dt;
            // Column 0 is "Id". It is hidden together with zjm.
            headGYS.Dgv.Columns[0].Visible = false;
            headGYS.Dgv.Columns["zjm"].Visible = false;
            headGYS.Dgv.Dock = DockStyle.Fill;
            headGYS.DropDownMenu.RowFilterVisible = true;
            headGYS.DropDown.btnAdd.Width = 48;
            //该窗口属于临时性的显示，类似选择一个人  通过该方式选择处理后自动关闭该窗口

            headGYS.DropDown.btnRefresh.Visible = false;
            headGYS.DropDown.btnRefresh.Width = 48;
            headGYS.DropDown.panelBottom.Visible = false;
            headGYS.DropDown.tbLayout.RowCount = 1;
            headGYS.DropDown.Height = headGYS.Dgv.Height;

            headGYS.DropDownMenu.NextTodoAction = (k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };
            headGYS.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                headGYS.DropDownMenu.OpenMenu(headGYS.Value);
                headGYS.Focus();

            };

            headGYS.DropDown.SelectChanged += data =>
            {
                headGYS.Value = data.Text;
                headGYS.Tag = data.Id;
                headGYS.DropDownMenu.Menu.Close();
                headGYS.Focus();

            };
            headGYS.CloseOtherDropDown = () => CloseOtherDropDown();
            headGYS.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown();
            headGYS.DropDown.UpdateEvent += () =>
            {
                DataTable newDt = GetGysInfoTable();
                headGYS.Dgv.DataSource = null;
                headGYS.Dgv.DataSource = newDt;
                headGYS.Dgv.Columns[0].Visible = false;
                headGYS.Dgv.Columns["zjm"].Visible = false;
                headGYS.Dgv.ColumnHeadersVisible = false;
                headGYS.DropDownMenu.RowFilterVisible = true;
                headGYS.DropDown.btnAdd.Width = 48;
                headGYS.DropDown.btnRefresh.Width = 48;
            };
        }
        #endregion

        /// <summary>
        /// 根據商品編碼請求獲取商品庫存信息
        /// </summary>
        /// <param name="id_sp"></param>
        /// <returns></returns>
        public BaseResult GetSpKc(string id_sp)
        {
            // Sends the product id to the stock query. Any exception becomes a failed result whose
            // message list holds only "Exception=>" followed by the exception text.
            BaseResult result = new BaseResult();
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("id_sp", id_sp);
                result = Tb_ShopspBLL.GetKC(ht);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根據商品編碼、供應商編碼請求獲取商品採購單價信息
        /// </summary>
        /// <param name="id_sp"></param>
        /// <param name="id_gys"></param>
        /// <returns></returns>
        public BaseResult GetGysSpDJ(string id_sp, string id_gys)
        {
            // Looks up the purchase price for a product and supplier pair. Errors are handled in
            // the same way as in GetSpKc.
            BaseResult result = new BaseResult();
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("id_sp", id_sp);
                ht.Add("id_gys", id_gys);
                result = Tb_ShopspBLL.Get_GysDJ(ht);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据后台历史的进价数据展示
        /// </summary>
        /// <param name="id_sp"></param>
        /// <param name="id_gys"></param>
        /// <returns></returns>
        public BaseResult GetGysSpBJ(string id_sp, string id_gys)
        {
            BaseResult result = new BaseResult();
            // Unlike the two methods above, this one checks both ids first. If either is null or
            // empty, it returns a failure without calling the BLL.
            if (string.IsNullOrEmpty(id_gys) || string.IsNullOrEmpty(id_sp))
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("商品id为空或供应商为空!");
                return result;
            }
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("id_sp", id_sp);
                ht.Add("id_gys", id_gys);
                result = Tb_ShopspBLL.Get_GysBJ(ht);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 查询用户档案信息,返回用户信息对象
        /// </summary>
        /// <returns></returns>
        public BaseResult GetUserInfo()
        {
            // Returns the unfiltered user list straight from the BLL.
            return Tb_UserBLL.GetList(null);
        }

        /// <summary>
        /// Shops come from the current user's shop assignment. If that succeeds with an empty list,
        /// all shops are loaded instead. Data is replaced only when the fallback also succeeds with
        /// a list; otherwise the empty result is returned.
        /// </summary>
        public BaseResult GetShopInfo()
        {
            //按照当前操作员的权限进行获取门店
            var res = Tb_User_ShopBLL.GetListBySql();
            if (res.Success)
            {
                // A successful result whose Data is not a shop list is returned unchanged.
                if (res.Data is List<Tb_Shop> list)
                {
                    if (list.Count <= 0)
                    {
                        //备用逻辑，获取全部门店
                        var result = Tb_ShopBLL.GetList(null, false);
                        if (result != null)
                        {
                            if (result.Success)
                            {
                                if (result.Data is List<Tb_Shop> result_list)
                                {
                                    // Only the data is swapped. Success and messages still come
                                    // from the assignment query.
                                    res.Data = result_list;
                                }
                            }
                        }
                    }
                    return res;
                }
            }
            return res;
        }

        public BaseResult GetGysInfo(Hashtable ht = null)
        {
            // Passes the optional filter table straight to the supplier BLL.
            return Tb_GysBLL.GetList(ht);
        }

        /// <summary>
        /// 条码列的上下及回车按键处理
        /// </summary>
        /// <param name="e"></param>
        private void TextBoxKeyUpKeyForSP(Keys e)
        {
            // Handles arrow and Enter keys in the barcode column. Up and Down move the popup
            // highlight and then restart editing in the same cell. Unlike the grid hook, the cell
            // is re-entered even when no popup is open, and Enter calls the popup's Enter without
            // disposing it.
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                if (e == Keys.Up)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(-1);
                    }
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    M2_4.dgv.BeginEdit(true);
                    return;
                }
                if (e == Keys.Down)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(1);
                    }
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    M2_4.dgv.BeginEdit(true);
                    return;
                }
                if (e == Keys.Return && frmItem != null && !frmItem.IsDisposed)
                {
                    frmItem.Enter();
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    M2_4.dgv.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// 回车摁下后，自动添加一行，添加完成后，重新修改一下下一行M2_4列
        /// 条码(index)
        /// </summary>
        public void SearchShopspFormInit(DataGridViewCell currentCell, String inputstr)
        {
            // Creates the product popup for the barcode cell being edited, then hands off to
            // SearchShopspFormSetKeyWord to position and show it.
            try
            {
                int index = currentCell.RowIndex;
                int columnIndex = currentCell.ColumnIndex;
                M2_4.dgv.GetCellDisplayRectangle(columnIndex, index, false);

                // Empty input opens no popup.
                if (string.IsNullOrEmpty(inputstr))
                {
                    return;
                }
                // The field is cleared before the new popup is resolved, so readers never see the
                // previous instance while this one is being built.
                frmItem = null;

                FrmItem sform = AutoFac.Resolve<FrmItem>();
                // The row index is captured when the popup is created. A later pick fills the row
                // where typing began, even if the current cell has moved since.
                sform.SelectChanged += model =>
                {
                    SelectTable?.Invoke(model, index);
                };
                sform.TextBoxChanged += text =>
                {
                };
                frmItem = sform;
                // TopMost keeps the popup above the sheet while focus stays in the grid cell.
                frmItem.TopMost = true;

                SearchShopspFormSetKeyWord(currentCell, inputstr);

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// item跳转之后的动作
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="inputstr"></param>
        public void SearchShopspFormSetKeyWord(DataGridViewCell currentCell, String inputstr)
        {
            try
            {
                // EndEdit commits the typed text into the cell before the popup is moved and
                // shown.
                M2_4.dgv.EndEdit();
                int index = currentCell.RowIndex;
                int columnIndex = currentCell.ColumnIndex;

                Rectangle cellRect = M2_4.dgv.GetCellDisplayRectangle(columnIndex, index, false);

                // The popup filters on the typed text. It is placed just under the barcode cell:
                // the parent form's origin plus the list pane width, the splitter width, the
                // grid's offset and the cell's own rectangle.
                frmItem.keyword = inputstr;
                frmItem.StartPosition = FormStartPosition.Manual;
                frmItem.Left = this.ParentForm.Left + cellRect.Left + M1.Panel1.Width + M1.SplitterWidth + 85;
                frmItem.Top = this.ParentForm.Top + 66 + M1.Top + M2_4.Top + cellRect.Top + cellRect.Height;
                // Once shown, the same cell is made current again and editing restarts, so the
                // caret stays in the barcode box and arrow keys keep working.
                if (!frmItem.IsDisposed)
                {
                    frmItem.Show();
                    //显示item窗口后，马上将当前的单元格重新选中，让输入框仍然呆在原地，不影响在M2_4里继续编辑
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    //通过该方式，方向按动后，焦点状态不丢失      
                    M2_4.dgv.BeginEdit(true);
                    //窗口置顶
                    WINAPI.ChildWindowInfo info = WINAPI.GetFirstParent(this.Handle);
                    // When no top-level parent window is found, the form is not brought to the
                    // foreground.
                    if (info.Hwnd == IntPtr.Zero)
                    {
                        return;
                    }
                    WINAPI.SetForegroundWindow(info.Hwnd);
                }
            }
            catch (Exception)
            {

            }

        }
    }
}
