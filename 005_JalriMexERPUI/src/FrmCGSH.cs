/*
 * Lists stock-receipt headers (Td_CgHead) in the left grid M1_4 and shows the selected header's
 * lines (Td_CgBody) in the right grid M2_4, and lets the user create, copy, edit, verify and
 * invalidate those receipts through the Td_CgBLL service. The date range, keyword and verified
 * status are sent to the server; the supplier, store, handler and creator filters are applied to
 * the returned list on the client. The lines live in the private list _querys, and BindData is the
 * single path that renumbers them, recomputes their amounts, appends a total row, refills the grid
 * and writes the sums back into the header fields. Save reads the header controls and the grid's
 * bound list into a Hashtable and calls Add or Modify according to OperType, which the toolbar
 * handler sets. Typing a barcode opens the FrmItem product popup under the cell, and its selection
 * fills the line through SelectTable; typing in the supplier box drives the FrmSearchGys popup the
 * same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;

namespace JalriMex.ERP.UI
{
    public partial class FrmCGSH : FrmBase
    {
        /// <summary>
        /// Service objects are assigned from outside through these public setters. Tb_UserBLL and
        /// Tb_ShopBLL are called as soon as the form loads, so they must be set before Load runs.
        /// </summary>
        public ITd_CgBLL Td_CgBLL { get; set; }
        public ITb_UserBLL Tb_UserBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public ITb_PayBLL Tb_PayBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_GysBLL Tb_GysBLL { get; set; }
        /// <summary>
        /// Used only to read the "jh_inputspbygys" parameter. When that parameter is "1", a barcode
        /// cannot be typed until an order number has been picked.
        /// </summary>
        public IpubSyncServBLL pubSyncServBLL { get; set; }

        /// <summary>
        /// Holds "Add", "Edit" or "Copy" while a receipt is being entered. Save tests it by
        /// substring against "Add,Copy" and by equality against "Edit". SetOrderHeadData tests it
        /// against "Edit". For verify and invalidate it is set to the clicked button's Text
        /// instead.
        /// </summary>
        public string OperType { get; set; }

        /// <summary>
        /// Backing list for the line grid. It never holds the total row, because BindData appends
        /// that row to a copy. It is replaced wholesale by LoadBodyData, LoadOrderBodyData,
        /// BodyImport and the bm filters in AddTable and SelectTable, so other code must not keep a
        /// reference to it.
        /// </summary>
        private List<Td_CgBody> _querys = new List<Td_CgBody>();
        /// <summary>
        /// Name and id of the last supplier picked from the search popup. Pressing Enter in the
        /// supplier box with all of its text selected restores them when no popup is open.
        /// </summary>
        private string gysSelectLastName = "";
        private string gysSelectLastID = "";
        /// <summary>
        /// Product search popup anchored under the barcode cell. It is created only when null or
        /// already disposed, and many actions dispose it, including form deactivation, leaving the
        /// form, toolbar clicks and Enter. Most checks therefore also test IsDisposed and do not
        /// rely on the field being null.
        /// </summary>
        private FrmItem frmItem;
        /// <summary>
        /// Supplier search popup for txtGYS. It follows the same create-when-null-or-disposed rule
        /// as frmItem.
        /// </summary>
        private FrmSearchGys frmSearchGys;


        /// <summary>
        /// Sets the initial browse state: the list date range is today, both grids are bound to
        /// their row types, the event handlers are wired, and the toolbar shows only the browse
        /// buttons.
        /// </summary>
        public FrmCGSH()
        {
            InitializeComponent();
            // Both ends default to now. LoadHeadData widens them to 00:00:00 and 23:59:59, so the
            // first load shows the current day's receipts.
            headKDRQ1.Value = DateTime.Now;
            headKDRQ2.Value = DateTime.Now;

            // Each grid is filled with an empty list of its row type, so it is bound before any
            // data or event handler touches it.
            M1_4.Fill<Td_CgHead>(new List<Td_CgHead>());
            M2_4.Fill<Td_CgBody>(new List<Td_CgBody>());

            M1_4.Fill<Td_CgHead>(new List<Td_CgHead>());
            M2_4.Fill<Td_CgBody>(new List<Td_CgBody>());


            // Top toolbar buttons, row selection in the list, and text typed in a line cell are
            // each routed to their handlers here.
            H0.FunctionClick += FunctionBar_FunctionClick;

            M1_4.SelectRow += M1_4_SelectRow;

            M2_4.TextBoxChange += M2_4_TextBoxChange;

            // Browse-mode button set: Add, Copy, Edit and Verify are shown, and Save and Return
            // are hidden. The mode branches in FunctionBar_FunctionClick swap these same flags.
            H0.btnAdd.Visible = true;
            H0.btnCopy.Visible = true;
            H0.btnEdit.Visible = true;
            H0.btnSave.Visible = false;
            H0.btnReturn.Visible = false;
            H0.btnVerify.Visible = true;

            // CellEndEdit recomputes a line's amounts after each edit. ProcessCmdKeyHandleCall
            // lets Up, Down and Enter in the barcode cell drive the product popup instead of
            // moving between rows.
            M2_4.CellEndEdit += M2_4_CellEndEdit;
            M2_4.ProcessCmdKeyHandleCall += M2_4_ProcessCmdKeyHandleCall;

            // The supplier box's Enter key is handled by ProcessCmdKeyForGYS through TextKeyUp.
            // ProcessCmdKey also steps aside while that box has focus.
            txtGYS.EnterJump(false);
            this.Deactivate += FrmCGSH_Deactivate;
        }

        /// <summary>
        /// Disposes the product popup whenever this form stops being the active form, so the popup
        /// does not stay floating over other windows. The field is not reset to null, so later code
        /// tests IsDisposed.
        /// </summary>
        private void FrmCGSH_Deactivate(object sender, EventArgs e)
        {
            if (frmItem != null)
            {
                frmItem.Dispose();
            }
        }

        /// <summary>
        /// Loads users and stores on worker threads and turns each list into a name-to-id
        /// dictionary for the combos. It then sizes the header panel and loads the receipt list. If
        /// a service call fails or returns a list of another type, the related combos keep their
        /// earlier Items.
        /// </summary>
        private async void FrmCGSH_Load(object sender, EventArgs e)
        {
            var result = await Task.Run(() => Tb_UserBLL.GetList(null));
            if (result.Success)
            {
                var list = result.Data as List<Tb_User>;
                if (list != null)
                {
                    // Users with a non-zero flag_delete are left out of the combos.
                    list = list.FindAll(t => { return t.flag_delete == 0; });

                    // The first entry maps "" to "", so every combo offers a blank choice.
                    // LoadHeadData treats an empty value as no filter.
                    Dictionary<string, object> dict = new Dictionary<string, object>() { { "", "" } };
                    foreach (Tb_User model in list)
                    {
                        // A repeated user name is added again with two trailing spaces, so both
                        // ids stay selectable under labels that look the same.
                        if (dict.ContainsKey(model.name))
                        {
                            dict.Add(model.name + "  ", model.id);
                        }
                        else
                        {
                            dict.Add(model.name, model.id);
                        }
                    }

                    // The same dictionary instance is handed to all three user combos.
                    headJBR.Items = dict;
                    headZDR.Items = dict;
                    txtJBR.Items = dict;
                }
            }

            // Stores are loaded the same way. Keys are shop names and values are shop ids, and the
            // combos' Value is the id (SetHeadData assigns model.id_shop to it).
            result = await Task.Run(() => Tb_ShopBLL.GetList(null, false));
            if (result.Success)
            {
                var list = result.Data as List<Tb_Shop>;
                if (list != null)
                {
                    Dictionary<string, object> dict = new Dictionary<string, object>() { { "", "" } };
                    foreach (Tb_Shop model in list)
                    {
                        // When two stores share the same name, only the first one is listed.
                        if (!dict.ContainsKey(model.mc))
                            dict.Add(model.mc, model.id);
                    }

                    // Both store combos share this dictionary instance.
                    headDHMD.Items = dict;
                    txtDHMD.Items = dict;
                }
            }
            // Sizes the header panel to end 6 px below the remark box. With txtBZ at Top 105 and
            // Height 30, the panel becomes 141 px tall. The mode switches and Save repeat this
            // sizing.
            M2_2.Height = txtBZ.Top + txtBZ.Height + 6;
            // Runs after both awaits, so the combos already have their items when the first row's
            // values are written into them through M1_4_SelectRow and SetHeadData.
            LoadHeadData(true);
        }

        /// <summary>
        /// Disposes the product popup when focus moves away from this form, before the base class
        /// raises Leave.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (frmItem != null)
            {
                frmItem.Dispose();
            }
            base.OnLeave(e);
        }

        /// <summary>
        /// Dispatches the top toolbar by the sender's control Name. It is async void and is also
        /// called directly from ProcessCmdKey for F1, F2 and F3 with a null EventArgs. Any product
        /// popup is disposed before the branch runs.
        /// </summary>
        private async void FunctionBar_FunctionClick(object sender, EventArgs e)
        {
            if (sender is Control control)
            {
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }

                switch (control.Name)
                {
                    // Editing is refused when the status label reads verified. That label is set
                    // by LoadBodyData, LoadOrderBodyData and Verify, so this check reflects the
                    // receipt last loaded into the detail panel.
                    case "btnEdit":
                        if (M2_101.Text == "已审核")
                        {
                            using (Messages frm = new Messages("单据已审核", true))
                            {
                                frm.ShowDialog(this);
                                return;
                            }
                        }

                        // Entering edit mode hides the list panel. It also restores the line
                        // toolbar to 44 px (browse mode shrinks it to 6), hides the title bar by
                        // giving it zero height, and swaps the toolbar to Save and Return.
                        OperType = "Edit";
                        M1.Panel1.Hide();
                        M1.Panel1Collapsed = true;

                        M2_3.Height = 44;
                        M2_2.Height = txtBZ.Top + txtBZ.Height + 6;
                        // The receipt date is replaced with the current time. Save sends
                        // txtRQ.Value, so an edited receipt is saved with the edit time.
                        txtRQ.Value = DateTime.Now;
                        H0.btnAdd.Visible = false;
                        H0.btnEdit.Visible = false;
                        H0.btnSave.Visible = true;
                        H0.btnReturn.Visible = true;
                        H0.btnCopy.Visible = false;
                        // Verify follows the Edit button, which has just been hidden, so Verify is
                        // not offered while a receipt is being entered.
                        H0.btnVerify.Visible = H0.btnEdit.Visible;
                        M2_1.Height = 0;
                        // Rebinding in edit mode also recomputes every line and writes the totals
                        // into the header through GetHeadData and SetHeadData.
                        BindData(true);
                        // All header inputs become editable except the number box txtDH, which
                        // stays disabled in every mode.
                        foreach (var temp in M2_2.Controls)
                        {
                            (temp as Control).Enabled = true;
                            if ((temp as Control).Name == "txtDH")
                            {
                                txtDH.Enabled = false;
                            }
                        }

                        foreach (var temp in M2_3.Controls)
                        {
                            (temp as Control).Enabled = true;
                        }

                        foreach (var temp in M2_4.Controls)
                        {
                            (temp as Control).Enabled = true;
                        }


                        // A receipt with no lines gets one blank line, so the barcode cell is
                        // ready for typing. Any product popup still visible is then closed.
                        if (_querys.Count == 0)
                        {
                            BodyAdd();
                            if (frmItem != null && frmItem.Visible)
                            {
                                frmItem.Dispose();
                            }
                        }

                        break;
                    // A new receipt starts from an empty header that has only the current time,
                    // the logged-in user as handler and the logged-in shop as store. Because
                    // _querys is cleared first, the Count check below always adds one blank line.
                    case "btnAdd":
                        OperType = "Add";
                        _querys.Clear();
                        // rq is formatted with txtRQ.Format ("yyyy-MM-dd HH:mm:ss"), because
                        // SetHeadData converts it back with Convert.ToDateTime. The id is left
                        // null, so txtDH.Tag becomes "".
                        SetHeadData(new Td_CgHead()
                        {
                            rq = DateTime.Now.ToString(txtRQ.Format),
                            id_jbr = Global.LoginInfo.id_user,
                            mc_jbr = Global.LoginInfo.mc_user,
                            mc_shop =  Global.LoginInfo.mc_shop,
                            id_shop = Global.LoginInfo.id_shop
                        });
                        M1.Panel1.Hide();
                        M1.Panel1Collapsed = true;

                        M2_3.Height = 44;
                        M2_2.Height = txtBZ.Top + txtBZ.Height + 6;
                        H0.btnAdd.Visible = false;
                        H0.btnEdit.Visible = false;
                        H0.btnSave.Visible = true;
                        H0.btnReturn.Visible = true;
                        H0.btnCopy.Visible = false;
                        H0.btnVerify.Visible = H0.btnEdit.Visible;
                        M2_1.Height = 0;
                        BindData(true);
                        foreach (var temp in M2_2.Controls)
                        {
                            (temp as Control).Enabled = true;
                            if ((temp as Control).Name == "txtDH")
                            {
                                txtDH.Enabled = false;
                            }
                        }

                        foreach (var temp in M2_3.Controls)
                        {
                            (temp as Control).Enabled = true;
                        }

                        foreach (var temp in M2_4.Controls)
                        {
                            (temp as Control).Enabled = true;
                        }


                        if (_querys.Count == 0)
                        {
                            BodyAdd();
                            if (frmItem != null && frmItem.Visible)
                            {
                                frmItem.Dispose();
                            }
                        }

                        break;
                    // Copy keeps the header and lines currently shown and only resets the date.
                    // Save sends Copy down the Add path, whose Hashtable carries neither dh nor
                    // id, so the server creates a new receipt.
                    case "btnCopy":
                        OperType = "Copy";
                        M1.Panel1.Hide();
                        M1.Panel1Collapsed = true;

                        M2_3.Height = 44;
                        M2_2.Height = txtBZ.Top + txtBZ.Height + 6;
                        txtRQ.Value = DateTime.Now;
                        H0.btnAdd.Visible = false;
                        H0.btnEdit.Visible = false;
                        H0.btnSave.Visible = true;
                        H0.btnReturn.Visible = true;
                        H0.btnCopy.Visible = false;
                        H0.btnVerify.Visible = H0.btnEdit.Visible;
                        M2_1.Height = 0;
                        BindData(true);
                        foreach (var temp in M2_2.Controls)
                        {
                            (temp as Control).Enabled = true;
                            if ((temp as Control).Name == "txtDH")
                            {
                                txtDH.Enabled = false;
                            }
                        }

                        foreach (var temp in M2_3.Controls)
                        {
                            (temp as Control).Enabled = true;
                        }

                        foreach (var temp in M2_4.Controls)
                        {
                            (temp as Control).Enabled = true;
                        }

                        if (_querys.Count == 0)
                        {
                            BodyAdd();
                            if (frmItem != null && frmItem.Visible)
                            {
                                frmItem.Dispose();
                            }
                        }

                        break;
                    // Edit mode is left only when Save reports success. On failure, or when Save
                    // stops at its unit-price check, the form stays in edit mode with the entered
                    // data intact.
                    case "btnSave":
                        var result = await Save();
                        
                        if(result.Success)
                        {
                            M1.Panel1.Show();
                            M1.Panel1Collapsed = false;
                            
                            H0.btnAdd.Visible = true;
                            H0.btnCopy.Visible = true;
                            H0.btnEdit.Visible = true;
                            H0.btnSave.Visible = false;
                            H0.btnReturn.Visible = false;
                            H0.btnVerify.Visible = H0.btnEdit.Visible;
                            H0.btnCopy.Visible = true;
                            M2_2.Height = txtBZ.Top + txtBZ.Height + 6;
                            M2_1.Height = 36;
                            // Reloading the list selects its first row, so the detail panel shows
                            // that receipt rather than the one just saved.
                            LoadHeadData(true);
                        }
                        break;
                    // OperType receives the button's caption here rather than a mode keyword. A
                    // later Save without a new Add, Edit or Copy click would match neither of its
                    // branches.
                    case "btnVerify":
                        OperType = control.Text;
                        await Verify();
                        break;
                    case "btnInvalid":
                        OperType = control.Text;
                        await InValid();
                        break;
                    // Return discards unsaved input. The list is reloaded, and its first row's
                    // header and lines replace whatever was being entered.
                    case "btnReturn":
                        M1.Panel1.Show();
                        M1.Panel1Collapsed = false;

                        H0.btnAdd.Visible = true;
                        H0.btnCopy.Visible = true;
                        H0.btnEdit.Visible = true;
                        H0.btnSave.Visible = false;
                        H0.btnReturn.Visible = false;
                        H0.btnVerify.Visible = H0.btnEdit.Visible;
                        M2_2.Height = txtBZ.Top + txtBZ.Height + 6;
                        M2_1.Height = 36;
                        LoadHeadData(true);

                        if (frmItem != null && frmItem.Visible)
                        {
                            frmItem.Dispose();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the request from the header controls and the grid's bound line list, then calls
        /// Td_CgBLL.Add for Add or Copy and Td_CgBLL.Modify for Edit. When the grid is not bound to
        /// a SortableBindingList&lt;Td_CgBody&gt;, or the unit-price check stops it, the new result
        /// object is returned untouched.
        /// </summary>
        private async Task<BaseResult> Save()
        {
            BaseResult result = new BaseResult();
            if ("Add,Copy".Contains(OperType))
            {
                if (M2_4.dgv.DataSource is SortableBindingList<Td_CgBody> model)
                {
                    // id_gys comes from txtGYS.Tag, which is set by the picker, the search popup
                    // or the order picker, not from the typed name. je_sf takes the total field
                    // txtZJE, which BindData keeps equal to the sum of line je. id_shop is the
                    // store combo's Value, which holds the shop id.
                    Hashtable ht = new Hashtable()
                    {
                        {"id_jbr", txtJBR.Value?.ToString() ?? "" },
                        {"id_gys", txtGYS.Tag },
                        {"je_sf", Convert.ToDecimal(txtZJE.Value) },
                        {"remark", txtBZ.Value },
                        {"rq", txtRQ.Value },
                        {"id_shop", txtDHMD.Value },
                        { "dh_origin", txtDHDH.Value == null ? "" : txtDHDH.Value },
                        { "id_bill_origin", txtDHDH.Tag == null ? "" : txtDHDH.Tag.ToString() },
                        {"shopspList",model}
                    };

                    // A line with a barcode, a zero price and no gift flag stops the save with its
                    // line number. BindData and M2_4_CellEndEdit set flag_zs whenever dj <= 0 and
                    // bm is non-empty. This check therefore catches a line that has a barcode but
                    // an empty bm. Lines with no barcode, such as a blank input line, are never
                    // checked.
                    var temp = model.FirstOrDefault(t => { return !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && !t.flag_zs; });
                    if(temp != null)
                    {
                        using (Messages frm = new Messages("明细中第" + temp.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            frm.ShowDialog(this);
                            return result;
                        }
                    }

                    // The mask covers the form only while the service call runs on a worker
                    // thread.
                    MaskPanel mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    result = await Task.Run(() => Td_CgBLL.Add(ht));
                    mask.Dispose();
                    // The first message from the service is shown whether the call succeeded or
                    // failed.
                    using (Messages frm = new Messages(result.Message.FirstOrDefault(), true, false))
                    {
                        frm.ShowDialog(this);
                    }

                }
            }

            // The Edit request adds dh and id. The id comes from txtDH.Tag, which SetHeadData
            // fills with the loaded header's id or "".
            if (OperType == "Edit")
            {
                if (M2_4.dgv.DataSource is SortableBindingList<Td_CgBody> model)
                {
                    Hashtable ht = new Hashtable()
                    {
                        {"dh", txtDH.Value ?? ""},
                        { "id", txtDH.Tag.ToString() },
                        { "id_jbr", txtJBR.Value?.ToString() ?? ""},
                        {"id_gys", txtGYS.Tag },
                        {"je_sf", Convert.ToDecimal(txtZJE.Value) },
                        {"remark", txtBZ.Value },
                        {"rq", txtRQ.Value },
                        {"id_shop", txtDHMD.Value },
                        { "dh_origin",txtDHDH.Value?.ToString() ?? ""},
                        { "id_bill_origin", txtDHDH.Tag == null ? "" : txtDHDH.Tag.ToString() },
                        {"shopspList",model}
                    };

                    var temp = model.FirstOrDefault(t => { return !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && !t.flag_zs; });
                    if (temp != null)
                    {
                        using (Messages frm = new Messages("明细中第" + temp.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            frm.ShowDialog(this);
                            return result;
                        }
                    }



                    MaskPanel mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    result = await Task.Run(() => Td_CgBLL.Modify(ht));
                    mask.Dispose();
                    using (Messages frm = new Messages(result.Message.FirstOrDefault(), true, false))
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Verifies the receipt selected in the list. The checks read the selected row's flag_sh,
        /// but the id sent is txtDH.Tag, which M1_4_SelectRow fills from that same row. The two
        /// agree as long as the detail panel shows the selected row.
        /// </summary>
        private async Task<BaseResult> Verify()
        {
            BaseResult result = new BaseResult();
            Td_CgHead model = null;
            var row = M1_4.dgv.CurrentRow;
            if (row?.DataBoundItem is Td_CgHead item)
            {
                model = item;
            }
            if (model == null)
            {
                using (Messages frm = new Messages("请选择需要审核的单据", true))
                {
                    frm.ShowDialog(this);
                }
                return result;
            }

            // flag_sh == 1 is the verified state. It is the same value that LoadBodyData maps to
            // the verified label.
            if (model.flag_sh == 1)
            {
                using (Messages frm = new Messages("单据已审核", true))
                {
                    frm.ShowDialog(this);
                }
                return result;
            }

            Hashtable ht = new Hashtable()
            {
                {"id", txtDH.Tag.ToString() }
            };
            MaskPanel mask = new MaskPanel(this, 30, true, "正在审核订单...");
            result = await Task.Run(() => Td_CgBLL.Verify(ht));
            mask.Dispose();

            using (Messages frm = new Messages(result.Message.FirstOrDefault(), true, false))
            {
                frm.ShowDialog(this);
            }

            // Rebinds the lines but does not reload the list. On success the selected row's
            // flag_sh and the status label are updated in place.
            BindData(true);
            if (result.Success)
            {
                // On success the bound list object and the status label are updated directly. A
                // later Verify sees flag_sh 1, and an Edit attempt is refused, without reloading
                // the list.
                model.flag_sh = 1;
                M2_101.Text = "已审核";
            }

            return result;
        }

        /// <summary>
        /// Reverses a verification. It has the same selection checks as Verify, but requires
        /// flag_sh to be non-zero, and it sends txtDH.Tag as the id.
        /// </summary>
        private async Task<BaseResult> InValid()
        {
            BaseResult result = new BaseResult();
            Td_CgHead model = null;
            var row = M1_4.dgv.CurrentRow;
            if (row?.DataBoundItem is Td_CgHead item)
            {
                model = item;
            }
            if (model == null)
            {
                using (Messages frm = new Messages("请选择需要审核的单据", true))
                {
                    frm.ShowDialog(this);
                }
                return result;
            }

            if (model.flag_sh == 0)
            {
                using (Messages frm = new Messages("单据未审核", true))
                {
                    frm.ShowDialog(this);
                }
                return result;
            }

            Hashtable ht = new Hashtable()
            {
                {"id", txtDH.Tag.ToString() }
            };

            MaskPanel mask = new MaskPanel(this, 30, true, "正在单号" + model.dh + "订单...");
            result = await Task.Run(() => Td_CgBLL.Invalid(ht));
            mask.Dispose();

            using (Messages frm = new Messages(result.Message.FirstOrDefault(), true, false))
            {
                frm.ShowDialog(this);
            }

            // Only the lines are rebound. The list row's flag_sh and the status label keep their
            // values until the list or the lines are reloaded.
            BindData(true);

            return result;
        }

        /// <summary>
        /// Supplier picker for the receipt. The picked name goes into the box and the id goes into
        /// Tag, which is what Save sends as id_gys.
        /// </summary>
        private void TxtGys_ButtonClick(object sender, EventArgs e)
        {
            using (FrmGys frm = AutoFac.Resolve<FrmGys>())
            {
                frm.SelectChanged += (model) =>
                {
                    txtGYS.Value = model.mc;
                    txtGYS.Tag = model.id;
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Looks suppliers up by the trimmed text in the supplier box and takes the first match. A
        /// blank keyword returns before any call. When nothing matches, the box keeps the typed
        /// text and its old Tag.
        /// </summary>
        private async void SearchGys()
        {
            string keyword = txtGYS.Value.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                return;
            }
            Hashtable ht = new Hashtable();
            var result = await Task.Run(() =>
            {
                ht.Add("mc", SCBuild.Like(keyword));
                return Tb_GysBLL.GetList(ht);
            });
            if (result.Success)
            {
                var list = result.Data as List<Tb_Gys>;
                if (list != null && list.Count > 0)
                {
                    var model = list.FirstOrDefault();
                    txtGYS.Value = model.mc;
                    txtGYS.Tag = model.id;
                }
            }
        }
        /// <summary>
        /// Order picker. When a store is chosen, the picker is limited to that store, and it always
        /// receives the current supplier id, or "" when none is set. The picked order's header and
        /// lines are then copied into this receipt.
        /// </summary>
        private void TxtDHDH_ButtonClick(object sender, EventArgs e)
        {
            using (FrmDHDH frm = AutoFac.Resolve<FrmDHDH>())
            {
                // The blank first store entry gives an empty string, so no id_shop is passed.
                if(!string.IsNullOrEmpty(txtDHMD.Value.ToString()))
                {
                    frm.TransParam.Add("id_shop", txtDHMD.Value);
                }
                frm.TransParam.Add("id_gys", txtGYS .Tag == null ? "" : txtGYS.Tag.ToString());
                // The selection handler runs on the UI thread, and the supplier lookup inside it
                // is a synchronous service call. Only the name is taken from the lookup; the id
                // comes from the order itself.
                frm.SelectChanged += (model) =>
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("id", SCBuild.Like(model.id_gys));
                    var result = Tb_GysBLL.GetList(ht);
                    if (result.Success)
                    {
                        var list = result.Data as List<Tb_Gys>;
                        if (list != null && list.Count > 0)
                        {
                            txtGYS.Value = list.FirstOrDefault().mc;
                        }
                    }
                    SetOrderHeadData(model);
                    // LoadOrderBodyData returns at its first await, so the assignments and BodyAdd
                    // below run before the order lines arrive. When the lines arrive, _querys is
                    // cleared and replaced, which drops the blank line added here.
                    LoadOrderBodyData(model);

                    // txtDHDH.Tag receives id_bill_origin, which Save sends with dh_origin to link
                    // the receipt to the order.
                    txtDHDH.Value = model.dh;
                    txtDHDH.Tag = model.id_bill_origin;
                    txtGYS.Tag = model.id_gys;
                    txtJBR.Value = model.id_jbr;
                    txtDHMD.Value = model.id_shop;
                    txtBZ.Value = model.bz;

                    BodyAdd();
                };
                frm.ShowDialog(this);
            }


        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            LoadHeadData(true);
        }

        /// <summary>
        /// Reloads the receipt list only when reset is true; with the default false it does
        /// nothing. The date range, keyword and status go to Td_CgBLL.GetHead. The other header
        /// filters are applied to the returned list, and the first remaining row is then selected.
        /// </summary>
        private async void LoadHeadData(bool reset = false)
        {
            string txtKeyword1 = headDH.Value;
            DateTime txtKeyword2 = headKDRQ1.Value;
            DateTime txtKeyword3 = headKDRQ2.Value;
            // The status radio buttons map to "" for all, "1" for verified and "0" for unverified.
            // These match the flag_sh values used elsewhere.
            string txtKeyword4 = headStatus.Checked1 ? ""
                       : headStatus.Checked2 ? "1" : "0";
            Hashtable ht = new Hashtable();
            if (reset == true)
            {
                MaskPanel mask = new MaskPanel(this, 30);
                var result = await Task.Run(() =>
                {
                    // Each end is widened to a whole day. For a start and end day D, the query
                    // covers "D 00:00:00" to "D 23:59:59".
                    ht.Add("rq_b", txtKeyword2.ToString(headKDRQ1.Format) + " 00:00:00");
                    ht.Add("rq_e", txtKeyword3.ToString(headKDRQ2.Format) + " 23:59:59");
                    ht.Add("keyword", txtKeyword1);
                    ht.Add("flag_sh", txtKeyword4);
                    return Td_CgBLL.GetHead(ht);
                });
                mask.Dispose();
                if (result.Success)
                {

                    var list = result.Data as List<Td_CgHead>;
                    if (list != null)
                    {
                        // The supplier and handler filters read the controls' Tag, while the store
                        // and creator filters read Value. An empty string skips a filter, which is
                        // what the blank combo entry produces.
                        var data1 = headGYS.Tag?.ToString() ?? "";
                        var data2 = headDHMD.Value?.ToString() ?? "";
                        var data3 = headJBR.Tag?.ToString() ?? "";
                        var data4 = headZDR.Value?.ToString() ?? "";
                        if(!string.IsNullOrEmpty(data1))
                        {
                            list = list.Where(t => { return t.id_gys == data1; }).ToList();
                        }
                        if (!string.IsNullOrEmpty(data2))
                        {
                            list = list.Where(t => { return t.id_shop == data2; }).ToList();
                        }
                        if (!string.IsNullOrEmpty(data3))
                        {
                            list = list.Where(t => { return t.id_jbr == data3; }).ToList();
                        }
                        if (!string.IsNullOrEmpty(data4))
                        {
                            list = list.Where(t => { return t.id_create == data4; }).ToList();
                        }                        
                        M1_4.Fill(list);
                        // With an empty list, null is passed, so the detail panel is cleared to an
                        // empty header with no lines.
                        M1_4_SelectRow(list.FirstOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the lines of one receipt (a null model sends a null id), then binds them in read
        /// mode and sets the status label from flag_sh. _querys is cleared only after the await. If
        /// the call fails or returns another type, the panel ends up with no lines.
        /// </summary>
        private async void LoadBodyData(Td_CgHead model)
        {
            MaskPanel mask = new MaskPanel(this, 30);
            Hashtable ht = new Hashtable();
            var result = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetBody(ht);
            });
            mask.Dispose();
            _querys.Clear();

            if (result.Success)
            {
                var list = result.Data as List<Td_CgBody>;
                if (list != null)
                {
                    _querys = list;
                }
            }
            // Rebinding also rewrites the header totals from these lines through GetHeadData and
            // SetHeadData.
            BindData();
            M2_4.dgv.RefreshEdit();
            M2_101.Text = model?.flag_sh == 1 ? "已审核" : "未审核";
        }

        /// <summary>
        /// Fetches an order's lines, whose Data is a JSON string holding a body list, and maps each
        /// item to a receipt line. The result replaces _querys and is bound in read mode. On
        /// failure or null data, the lines end up empty.
        /// </summary>
        private async void LoadOrderBodyData(Td_CgHead model)
        {
            MaskPanel mask = new MaskPanel(this, 30);
            Hashtable ht = new Hashtable();
            var result = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetOrderBody(ht);
            });
            mask.Dispose();

            _querys.Clear();

            if (result.Success)
            {
                if (result.Data != null)
                {
                    List<Td_Jh_dd_2_QueryModel> bodys = (JsonConvert.DeserializeObject<Td_jh_dd_model>(result.Data.ToString()).body);

                    List<Td_CgBody> cgbodys = new List<Td_CgBody>();
                    int i = 0;

                    // The xh set here is overwritten by BindData's renumbering from 1. The gift
                    // flag uses the same rule as BindData: a non-positive dj with a non-empty bm.
                    // je_zk is zk × dj per unit; for example, zk 0.8 and dj 12.5 give 10 before
                    // rounding with Digit.
                    foreach (var item in bodys)
                    {
                        cgbodys.Add(new Td_CgBody()
                        {
                            xh = i.ToString(),
                            flag_zs = item.dj <= 0 && !string.IsNullOrEmpty(item.bm),
                            barcode = item.barcode,
                            bm = item.bm,
                            mc = item.shopsp_name,
                            dw = item.dw,
                            sl = item.sl,
                            dj = item.dj,
                            je = item.je,
                            zk = item.zk,
                            je_zk = (item.zk * item.dj).Digit(Global.je_digit),
                            sl_kc = item.sl_kc,
                            dj_ls = item.dj_ls,
                            dj_pf = item.dj_pf,
                            dj_jh = item.dj_jh,
                            dj_ps = item.dj_ps,
                            gg = item.gg,
                            yxq = item.yxq,
                            sort_id = item.sort_id,
                            bz = item.bz,
                            id_sp = item.id_sp,
                            id_kcsp = item.id_kcsp,
                            id_shopsp = item.id_shopsp,
                            sl_total = item.sl_total,
                            zhl = item.zhl,
                        });
                    }

                  
                    _querys = cgbodys;        
                }
            }         
            BindData();
            M2_4.dgv.RefreshEdit();
            M2_101.Text = model?.flag_sh == 1 ? "已审核" : "未审核";
        }

        /// <summary>
        /// Shows one receipt in the detail panel in read mode. It accepts either a grid row from
        /// the SelectRow event or a Td_CgHead passed by LoadHeadData. The header inputs are
        /// disabled and the line toolbar is shrunk, then the header and lines are loaded. For a
        /// null model it stops after clearing; otherwise the line toolbar and grid are enabled only
        /// for unverified receipts.
        /// </summary>
        private void M1_4_SelectRow(object obj)
        {
            Td_CgHead model = null;
            if (obj is DataGridViewRow row)
            {
                if (row.DataBoundItem is Td_CgHead item)
                {
                    model = item;
                }
            }
            else if (obj is Td_CgHead model_temp)
            {
                model = model_temp;
            }


            foreach (var temp in M2_2.Controls)
            {
                (temp as Control).Enabled = false;
            }
            // 6 px effectively hides the 44 px line toolbar in read mode; the mode branches set it
            // back to 44.
            M2_3.Height = 6;

            SetHeadData(model);
            // Async void, so the enabling below runs before the lines arrive.
            LoadBodyData(model);
            if (model == null)
            {
                return;
            }

            if (model.flag_sh == 1)
            {
                foreach (var temp in M2_3.Controls)
                {
                    (temp as Control).Enabled = false;
                }

                foreach (var temp in M2_4.Controls)
                {
                    (temp as Control).Enabled = false;
                }
            }
            else
            {
                foreach (var temp in M2_3.Controls)
                {
                    (temp as Control).Enabled = true;
                }

                foreach (var temp in M2_4.Controls)
                {
                    (temp as Control).Enabled = true;
                }
            }

        }

        /// <summary>
        /// Copies a header into the header controls. Null is treated as an empty header, which
        /// clears the fields.
        /// </summary>
        private void SetHeadData(Td_CgHead model)
        {
            if (model == null)
            {
                model = new Td_CgHead();
            }

            // rq is a formatted string. Convert.ToDateTime turns a null rq into DateTime.MinValue.
            txtRQ.Value = Convert.ToDateTime(model.rq);
            txtDH.Value = model.dh;
            // Tag carries the receipt id as a string, or "" when there is none. Save on Edit,
            // Verify and InValid all read it from here.
            txtDH.Tag = model.id == null ? "" : model.id.ToString();
            txtJBR.Value = model.id_jbr;
            txtGYS.Value = model.mc_gys;
            txtGYS.Tag = model.id_gys;
            txtDHMD.Value = model.id_shop;
            txtBZ.Value = model.bz;
            txtDHDH.Value = model.dh_origin;
            // The total field shows je_mxtotal, rounded with Digit to Global.je_digit.
            txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
        }

        /// <summary>
        /// Applies a picked order to the header. The date and number are left alone, and txtDH.Tag
        /// is replaced only outside Edit, so an edited receipt keeps its own id for Modify.
        /// </summary>
        private void SetOrderHeadData(Td_CgHead model)
        {
            if (model == null)
            {
                model = new Td_CgHead();
            }

            if (OperType != "Edit")
            {
                txtDH.Tag = model.id == null ? "" : model.id.ToString();
            }
            txtJBR.Value = model.id_jbr;
            txtGYS.Value = model.mc_gys;
            txtGYS.Tag = model.id_gys;
            txtDHMD.Value = model.id_shop;
            txtBZ.Value = model.bz;
            txtDHDH.Value = model.dh_origin;
            txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
        }

        /// <summary>
        /// Reads the header controls back into a Td_CgHead, mirroring SetHeadData. BindData,
        /// M2_4_CellEndEdit and JumpToVisibleColumn use it to round-trip the header with new
        /// totals.
        /// </summary>
        private Td_CgHead GetHeadData()
        {
            Td_CgHead model = new Td_CgHead();

            model.dh = txtDH.Value;
            model.id = txtDH.Tag?.ToString() ?? "";
            // The round trip goes through txtRQ.Format ("yyyy-MM-dd HH:mm:ss"), so each rebind
            // drops the date's milliseconds.
            model.rq = txtRQ.Value.ToString(txtRQ.Format);
            model.id_jbr = txtJBR.Value?.ToString() ?? "";
            model.id_shop = txtDHMD.Value?.ToString() ?? "";
            model.id_gys = txtGYS.Tag?.ToString() ?? "";
            model.mc_gys = txtGYS.Value;
            model.bz = txtBZ.Value;
            model.dh_origin = txtDHDH.Value;
            model.je_mxtotal = txtZJE.Value;

            return model;
        }

        /// <summary>
        /// Runs as text is typed into a line cell, and acts only in the barcode column. Non-empty
        /// text is rejected, and the cell cleared, when an order is required but missing or when no
        /// supplier name is set. Otherwise the product popup is opened or given the new keyword.
        /// </summary>
        private void M2_4_TextBoxChange(object obj, int index, Rectangle e)
        {
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                //输入条码，未选择订货单
                if(pubSyncServBLL.GetParmValue("jh_inputspbygys") == "1" && string.IsNullOrEmpty(txtDHDH.Value) && obj.ToString().Length > 0)
                {
                    // The cell is cleared and the popup closed before the message, so the rejected
                    // text does not reach the product search.
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = "";
                    M2_4.dgv.RefreshEdit();
                    if (frmItem != null && frmItem.Visible)
                    {
                        frmItem.Dispose();
                    }
                    using (Messages frm = new Messages("请选择订货单号", true))
                    {
                        frm.ShowDialog(this);
                    }
                    txtDHDH.Focus();
                    return;
                }

                // This test is on the supplier name text, not the id in Tag.
                if (string.IsNullOrEmpty(txtGYS.Value) && obj.ToString().Length > 0)
                {
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = "";
                    M2_4.dgv.RefreshEdit();
                    if (frmItem != null && frmItem.Visible)
                    {
                        frmItem.Dispose();
                    }
                    using (Messages frm = new Messages("请选择供应商", true))
                    {
                        frm.ShowDialog(this);
                    }
                    txtGYS.Focus();
                    return;
                }


                // A popup is created only when none exists or the old one is disposed; otherwise
                // the existing one gets the new keyword.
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

        /// <summary>
        /// Recomputes one edited line and then updates the total row and the header totals. For
        /// example, dj 2.5 and sl 4 give je 10, and sl 4 with zhl 12 gives sl_total 48. The
        /// argument must be a DataGridViewRow bound to a Td_CgBody.
        /// </summary>
        private void M2_4_CellEndEdit(object obj)
        {
            int one = 1;
            var model = (Td_CgBody)(obj as DataGridViewRow).DataBoundItem;

            model.je = (model.dj * model.sl).Digit(Global.je_digit);
            model.je_zk = ((model.zk * model.dj)).Digit(Global.je_digit);
            model.sl_total = ((model.sl * model.zhl)).Digit(Global.sl_digit);
            // A line counts as a gift when its price is zero or negative and it has an internal
            // code bm. A blank line with no bm is never flagged.
            model.flag_zs = model.dj <= 0 && !string.IsNullOrEmpty(model.bm);

            // A discount above 1 is reported and reset to 1, and the method returns before the
            // total row and the header are updated.
            if(model.zk > one)
            {
                using (Messages frm = new Messages("明细中第" + model.xh + "行的折扣不能大于1！", true, false))
                {
                    model.zk = one;
                    model.je_zk = ((model.zk * model.dj)).Digit(Global.je_digit);
                    frm.ShowDialog(M2_4.dgv);
                    M2_4.dgv.Refresh();
                }
                return;
            }


            // The sums cover only real lines, because _querys never holds the total row.
            List<Td_CgBody> bodys = _querys.ToList();
            Td_CgBody total = new Td_CgBody()
            {
                xh = "合计",
                sl = bodys.Sum(t => { return t.sl; }).Digit(Global.sl_digit),
                je = bodys.Sum(t => { return t.je; }).Digit(Global.je_digit),
            };

            // The last grid row is taken to be the total row that BindData appends, and its cells
            // are rewritten in place without rebinding.
            if (M2_4.dgv.Rows.Count > 0)
            {
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["xh"].Value = total.xh;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["sl"].Value = total.sl;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["je"].Value = total.je;
            }

            // Header totals are pushed back through GetHeadData and SetHeadData, which also
            // rewrites every other header field from its own value.
            Td_CgHead model_head = GetHeadData();
            model_head.je_mxtotal = _querys.Sum(t => { return t.je; });
            model_head.je_pay = _querys.Sum(t => { return t.je; });
            SetHeadData(model_head);

            M2_4.dgv.Refresh();
        }

        /// <summary>
        /// Puts a product into the lines. When a line with the same barcode and a non-empty bm
        /// exists, its quantity goes up by one. Otherwise the line whose xh is index + 1 is filled,
        /// since xh is 1-based and index 0-based. Lines without bm are then dropped, the lines are
        /// rebound, a new blank line is added, and stock is fetched.
        /// </summary>
        private void AddTable(Tb_Shopsp model, int index)
        {
            int one = 1;
            M2_4.dgv.EndEdit();
            Td_CgBody item = _querys.FirstOrDefault(t => { return t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm); });
            if (item != null)
            {
                item.sl++;
            }
            else
            {
                foreach (Td_CgBody temp in _querys)
                {
                    if (temp.xh == (index + 1).ToString())
                    {
                        temp.barcode = model.barcode;
                        temp.bm = model.bm;
                        temp.mc = model.mc;
                        temp.dw = model.dw;
                        temp.sl = 1;
                        temp.dj = model.dj_jh.Digit(Global.dj_digit);

                        temp.zk = one;
                        temp.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                        temp.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                        temp.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                        temp.dj_ps = model.dj_ps.Digit(Global.dj_digit);
                        
                        temp.gg = model.gg;
                        temp.yxq = model.yxq;
                        temp.sort_id = Convert.ToInt32(index);
                        temp.bz = model.bz;
                        temp.zhl = one;
                        temp.id_sp = model.id_sp;
                        temp.id_shopsp = model.id_sp;
                        temp.id_kcsp = model.id_kcsp;
                        temp.id = model.id;
                    }
                }
            }
            // Dropping lines with an empty bm removes blank input lines, including the one the
            // barcode was typed into when an existing line was incremented.
            _querys = _querys.Where(t => { return !string.IsNullOrEmpty(t.bm); }).ToList();
            BindData();//新增行绑定数据
            BodyAdd();
            M2_4.dgv.RefreshEdit();
            GetSpKc(index, model.id_sp);
        }
        /// <summary>
        /// Handles a selection from the product popup or the scan dialog. When a line already has
        /// this barcode with a non-empty bm, its quantity goes up by one; otherwise the line whose
        /// xh equals index + 1 is filled with the product at quantity 1, unit price dj_jh, discount
        /// 1 and conversion 1. Blank lines are dropped, the grid is rebound, focus moves to the
        /// affected line, and the popup is closed.
        /// </summary>
        private void SelectTable(Tb_Shopsp model, int index)
        {
            int one = 1;
            M2_4.dgv.EndEdit();
            // Because of this merge, scanning the same barcode twice gives one line with sl 2, not
            // two lines.
            Td_CgBody item = _querys.FirstOrDefault(t => { return t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm); });
            if (item != null)
            {
                item.sl++;
            }
            else
            {
                foreach (Td_CgBody temp in _querys)
                {
                    if (temp.xh == (index + 1).ToString())
                    {
                        temp.barcode = model.barcode;
                        temp.bm = model.bm;
                        temp.mc = model.mc;
                        temp.dw = model.dw;
                        temp.sl = 1;
                        temp.dj = model.dj_jh.Digit(Global.dj_digit);

                        temp.zk = one;
                        temp.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                        temp.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                        temp.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                        temp.dj_ps = model.dj_ps.Digit(Global.dj_digit);
                        
                        temp.gg = model.gg;
                        temp.yxq = model.yxq;
                        temp.sort_id = Convert.ToInt32(index);
                        temp.bz = model.bz;
                        temp.zhl = one;
                        temp.id_sp = model.id_sp;
                        temp.id_shopsp = model.id;
                        temp.id_kcsp = model.id_kcsp;
                        temp.id = model.id;
                    }
                }
            }
            _querys = _querys.Where(t => { return !string.IsNullOrEmpty(t.bm); }).ToList();
            BindData();//新增行绑定数据
            M2_4.dgv.RefreshEdit();

            GetSpKc(index, model.id_sp);

            // The second rebind in edit mode leaves the grid editable before the current cell is
            // moved.
            BindData(true);

            var dgv = M2_4.dgv;

            // For a new product the view goes to the row it was typed into. For a merged one it
            // goes to the existing line; for example, xh "5" is grid row 4.
            if (item == null)
            {
                dgv.FirstDisplayedScrollingRowIndex = index;
                dgv.CurrentCell = dgv.Rows[index].Cells["barcode"];
            }
            else
            {
                dgv.FirstDisplayedScrollingRowIndex = Int32.Parse(item.xh) - 1;
                dgv.CurrentCell = dgv.Rows[Int32.Parse(item.xh) - 1].Cells["barcode"];
            }
            JumpToVisibleColumn(dgv);

            if (frmItem != null)
            {
                frmItem.Dispose();
            }
        }

        /// <summary>
        /// Reads a product's stock on a worker thread into a local decimal. A failed call or data
        /// that cannot be parsed leaves 0, since TryParse sets its out value to 0 on failure.
        /// </summary>
        private async void GetSpKc(int row, string id_sp)
        {
            decimal _sl_kc = 0;
            //获取商品库存

            await Task.Run(() =>
            {
                var result = Tb_ShopspBLL.GetKC(new Hashtable() { { "id_sp", id_sp } });
                if (result.Success)
                {
                    decimal.TryParse(result.Data?.ToString() ?? "", out _sl_kc);
                }
            });


        }

        /// <summary>
        /// Handles keys at form level. Delete removes the grid's current line from _querys. While
        /// the supplier box has focus, every key goes to that box. F1, F2 and F3 map to Add, Edit
        /// and Save. Enter in a grid with rows moves to the next editable cell and is consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only _querys is changed here; the grid is not rebound in this method.
            if (keyData == Keys.Delete && M2_4.dgv.CurrentRow != null && M2_4.dgv.Focused)
            {
                if (M2_4.dgv.CurrentRow is DataGridViewRow row)
                {
                    if (row.DataBoundItem is Td_CgBody model)
                    {
                        _querys.Remove(model);
                    }
                }
            }


            // Returning false here lets the supplier box receive every key itself, including F1 to
            // F3 and Enter, which its KeyUp handler turns into popup navigation.
            if (txtGYS.txtText.Focused)
            {
                return false;
            }

            if (keyData == Keys.F1 && H0.btnAdd.Visible)
            {
                FunctionBar_FunctionClick(H0.btnAdd, null);
            }
            else if (keyData == Keys.F2)
            {
                // F2 is not gated on button visibility; the Edit branch makes its own verified
                // check.
                FunctionBar_FunctionClick(H0.btnEdit, null);
            }
            else if (keyData == Keys.F3 && H0.btnSave.Visible)
            {
                FunctionBar_FunctionClick(H0.btnSave, null);
            }
            else if (keyData == Keys.Enter)
            {
                // Returning true stops Enter from also reaching the grid, which would move down a
                // row.
                if (M2_4.dgv.RowCount > 0)
                {
                    JumpToVisibleColumn(M2_4.dgv);
                    if (frmItem != null)
                    {
                        frmItem.Dispose();
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Toggles the filter panel between 75 and 150 px. At 150 the third row, with the handler
        /// and creator combos at Top 116 and Height 30, becomes visible.
        /// </summary>
        private void HeadMore_Click(object sender, EventArgs e)
        {
            M1_2.Height = M1_2.Height > 75 ? 75 : 150;
            headMore.Text = M1_2.Height > 75 ? "收起更多" : "展开更多";
        }

        /// <summary>
        /// Supplier picker for the list filter. The picked id goes into headGYS.Tag, which
        /// LoadHeadData compares with each header's id_gys.
        /// </summary>
        private void HeadGys_ButtonClick(object sender, EventArgs e)
        {
            using (FrmGys frm = AutoFac.Resolve<FrmGys>())
            {
                frm.SelectChanged += (model) =>
                {
                    headGYS.Value = model.mc;
                    headGYS.Tag = model.id;
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Each key released in the supplier box drives the supplier popup.
        /// </summary>
        private void TxtGYS_TextKeyUp(object sender, KeyEventArgs e)
        {
            ProcessCmdKeyForGYS(e.KeyCode);
        }

        /// <summary>
        /// Dispatches the line toolbar by button Name: add a line, scan, import, export, bulk edit
        /// or delete. Names it does not list do nothing.
        /// </summary>
        private void M2_3_FunctionClick(object sender, EventArgs e)
        {
            if (sender is Control control)
            {
                switch (control.Name)
                {
                    case "btnAdd":
                        BodyAdd();
                        if (frmItem != null)
                        {
                            frmItem.Dispose();
                        }
                        break;

                    case "btnScan":
                        using (FrmScan frm = AutoFac.Resolve<FrmScan>())
                        {
                            // Each scanned product first gets a blank line. Its index is Count -
                            // 1, which is the xh SelectTable looks for, so the product fills that
                            // line unless its barcode is already present.
                            frm.SelectChanged += (model => {
                                BodyAdd();
                                SelectTable(model, _querys.Count - 1);
                                frm.txtText.Value = string.Empty;
                            });
                            frm.StartPosition = FormStartPosition.Manual;
                            // The scan dialog is placed at fixed offsets from the parent form,
                            // shifted right by the list panel width and the splitter.
                            frm.Left = ParentForm.Left + 240 + M1.Panel1.Width + M1.SplitterWidth;
                            frm.Top = ParentForm.Top + 160;
                            frm.ShowDialog(this);
                            // A product popup still open after scanning is made fully transparent
                            // and its Enter is invoked.
                            if (frmItem != null && !frmItem.IsDisposed)
                            {
                                frmItem.Opacity = 0;
                                frmItem.Enter();
                            }
                        }
                       
                        break;
                    case "btnImport":
                        BodyImport();
                        break;
                    case "btnExport":
                        BodyExport();
                        break;
                    case "btnEdit":
                        BodyModify();
                        break;
                    case "btnDelete":
                        BodyDelete();
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes the lines picked in the grid's selection. The ids are compared with xh, so they
        /// must be the line numbers BindData assigned. xh is renumbered only after the loop, so
        /// every selected number still finds its original line during removal.
        /// </summary>
        private void BodyDelete()
        {
            List<int> checkList = M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (Messages frm = new Messages("请选择删除行", true))
                {
                    frm.ShowDialog(this);
                    return;
                }
            }

            foreach (int i in checkList)
            {
                var item = _querys.FirstOrDefault(t => { return t.xh == i.ToString(); });
                _querys.Remove(item);
            }

            BindData(true);
        }

        /// <summary>
        /// Adds a blank line and starts editing its barcode cell; nothing happens while the grid is
        /// disabled, as for a verified receipt. With isAdd false and a row after the current one,
        /// it instead moves to the next row's barcode cell.
        /// </summary>
        private void BodyAdd(bool isAdd = true)
        {
            if (M2_4.dgv.Enabled == false)
            {
                return;
            }

            if (isAdd == false)
            {
                // JumpToVisibleColumn takes this path only when a real line follows the current
                // one, so the next row is not the total row.
                if (M2_4.dgv.CurrentCell != null && M2_4.dgv.CurrentCell.RowIndex + 1 < M2_4.dgv.Rows.Count)
                {
                    BindData(true);
                    var dgv = M2_4.dgv;
                    dgv.FirstDisplayedScrollingRowIndex = dgv.CurrentCell.RowIndex + 1;
                    M2_4.dgv.CurrentCell = dgv.Rows[dgv.CurrentCell.RowIndex + 1].Cells["barcode"];
                    dgv.BeginEdit(true);
                    return;
                }
            }

            Td_CgBody model = new Td_CgBody();
            // xh starts null, and Convert.ToInt32 of a null string is 0, so this gives "1".
            // BindData renumbers it anyway.
            model.xh = (Convert.ToInt32(model.xh) + 1).ToString();
            model.flag_zs = false;
            
            _querys.Add(model);
            BindData(true);
            var dgv2 = M2_4.dgv;
            dgv2.FirstDisplayedScrollingRowIndex = dgv2.Rows.Count - 1;
            // The last grid row is the total row, so the new blank line sits at Rows.Count - 2.
            // For example, 3 lines give 4 grid rows and the new line is row 2.
            M2_4.dgv.CurrentCell = dgv2.Rows[dgv2.Rows.Count - 2].Cells["barcode"];
            dgv2.BeginEdit(true);
        }

        /// <summary>
        /// Central refresh for the lines. It renumbers xh from 1 and recomputes each line's amounts
        /// and gift flag. It then binds a copy of the lines plus a total row, and writes the sums
        /// into the header. Passing true binds the grid for editing.
        /// </summary>
        private void BindData(bool edit = false)
        {
            for (int i = 0; i < _querys.Count; i++)
            {
                _querys[i].xh = (i + 1).ToString();
            }

            foreach(var item in _querys)
            {
                // je is dj × sl and ignores zk; the discount only feeds je_zk, which is zk × dj
                // per unit. For example, sl 2 and dj 3.5 give je 7. A second line with sl 1, dj 0
                // and a bm gives je 0 and is flagged as a gift, so the totals are sl 3 and je 7.
                item.je = (item.dj * item.sl).Digit(Global.je_digit);
                item.je_zk = ((item.zk * item.dj)).Digit(Global.je_digit);
                item.sl_total = ((item.sl * item.zhl)).Digit(Global.sl_digit);
                item.flag_zs = (item.dj <= 0 && !string.IsNullOrEmpty(item.bm));
            }

            // The total row is added to a copy, so _querys, exports and the sums never include it.
            List<Td_CgBody> bodys = _querys.ToList();
            Td_CgBody total = new Td_CgBody()
            {
                xh = "合计",
                sl = bodys.Sum(t => { return t.sl; }).Digit(Global.sl_digit),
                je = bodys.Sum(t => { return t.je; }).Digit(Global.je_digit),
            };
            bodys.Add(total);

            M2_4.SumField = new string[] { "xh", "sl", "je",  };
            M2_4.Fill(bodys, edit);

            // je_mxtotal is what SetHeadData shows in txtZJE, so the total field always equals the
            // sum of line je after a rebind.
            Td_CgHead model_head = GetHeadData();
            model_head.je_mxtotal = _querys.Sum(t => { return t.je; });
            model_head.je_pay = _querys.Sum(t => { return t.je; });
            SetHeadData(model_head);
        }

        /// <summary>
        /// Applies one value from FrmModify to every selected line. Item1 names the field (sl, dj,
        /// zk or bz) and Item2 holds the value. Numbers are rounded with Digit to their configured
        /// digits, and any other field name changes nothing before the rebind.
        /// </summary>
        private void BodyModify()
        {
            List<int> checkList = M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (Messages frm = new Messages("请选择修改行", true))
                {
                    frm.ShowDialog(this);
                    return;
                }
            }

            using (FrmModify frm = AutoFac.Resolve<FrmModify>())
            {
                frm.ReturnResult += (res) =>
                {
                    foreach (int i in checkList)
                    {
                        var model = _querys.FirstOrDefault(t => { return t.xh == i.ToString(); });
                        switch (res.Item1)
                        {
                            case "sl":
                                model.sl = Convert.ToDecimal(res.Item2).Digit(Global.sl_digit);
                                break;
                            case "dj":
                                model.dj = Convert.ToDecimal(res.Item2).Digit(Global.dj_digit);
                                break;
                            case "zk":
                                model.zk = Convert.ToDecimal(res.Item2).Digit(Global.zk_digit);
                                break;
                            case "bz":
                                model.bz = res.Item2;
                                break;
                        }
                    }
                    BindData(true);
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Replaces all lines with the rows returned by the Excel dialog rather than merging them,
        /// then rebinds so numbering, amounts and totals are recomputed.
        /// </summary>
        private void BodyImport()
        {
            using (FrmExcel<Td_CgBody> frm = new FrmExcel<Td_CgBody>())
            {
                frm.TransfEvent += (res) =>
                {
                    _querys = res;
                    BindData(true);
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Saves the lines, without the total row, to an .xlsx file whose default name is the
        /// current time as yyyyMMddHHmmss. An existing file is overwritten. With no lines, a
        /// message is shown and nothing is saved.
        /// </summary>
        private void BodyExport()
        {
            if (_querys.Count <= 0)
            {
                using (Messages frm = new Messages("没有对应商品明细导出,请核实", true,false))
                {
                    frm.ShowDialog();
                    return;
                }
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss")
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var data = ReflectUtil.GetData(_querys);
                MiniExcelLibs.MiniExcel.SaveAs(saveFileDialog.FileName, data, overwriteFile: true);
                using (Messages frm = new Messages("导出成功", true,false))
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Moves from the current cell to the next visible, editable cell on the same row and
        /// starts editing it. Past the last column it moves to the next line, or adds one when the
        /// current line is the last. Afterwards the current line and the header totals are
        /// recomputed.
        /// </summary>
        private void JumpToVisibleColumn(DataGridView dgv, int step = 1)
        {
            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1) return;

            bool isSet = false;

            // Example: from column 2, with column 3 hidden and column 4 editable, the first pass
            // tests 3 and fails. step becomes 2, and column 4 is selected.
            for (int i = 0; !isSet && i < dgv.ColumnCount; i++)
            {

                // Already at the last column, the method returns here, and the recalculation at
                // the end is skipped.
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                {
                    isSet = true;
                    return;
                }
                var cell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                if (cell.Visible && !cell.ReadOnly)
                {
                    dgv.CurrentCell = cell;
                    dgv.BeginEdit(true);
                    isSet = true;

                }
                else
                {
                    step++;
                    if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                    {
                        isSet = true;

                        dgv.BeginEdit(true);
                    }
                    if (dgv.Columns.Count <= (dgv.CurrentCell.ColumnIndex + step))
                    {
                        isSet = true;
                        // The last grid row is the total row, so a real line follows only when the
                        // current index is below Rows.Count - 2.
                        if (dgv.CurrentRow.Index < (dgv.Rows.Count - 2))
                        {
                            BodyAdd(false);//调用新增方法
                            break;
                        }
                        else//焦点放到最后一行
                        {
                            BodyAdd();//调用新增方法
                            break;
                        }

                    }
                    var cell2 = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                    if (cell2.Visible && !cell2.ReadOnly)
                    {
                        dgv.CurrentCell = cell2;
                        dgv.BeginEdit(true);
                        isSet = true;
                    }
                }
            }

            // The row passed is wherever the current cell ended up, which may be a newly added
            // line.
            M2_4_CellEndEdit(dgv.CurrentRow);
            Td_CgHead model_head = GetHeadData();
            model_head.je_mxtotal = _querys.Sum(t => { return t.je; });
            model_head.je_pay = _querys.Sum(t => { return t.je; });
            SetHeadData(model_head);
        }

        /// <summary>
        /// Turns keys in the supplier box into popup actions. Up and Down open the popup when there
        /// is text and then move its selection. Enter confirms the popup's choice, or with no popup
        /// restores the last pick when all of the text is selected. Any other key opens the popup
        /// or refreshes its keyword.
        /// </summary>
        private void ProcessCmdKeyForGYS(Keys e)
        {
            if (e == Keys.Up)
            {
                if (frmSearchGys == null || frmSearchGys.IsDisposed)
                {
                    if (!string.IsNullOrEmpty(txtGYS.txtText.Text))
                    {
                        SearchGysFormInit();
                    }

                }
                if (frmSearchGys != null && !frmSearchGys.IsDisposed)
                {
                    frmSearchGys.UpOrDown(-1);
                }

                txtGYS.txtText.Focus();
            }
            else if (e == Keys.Down)
            {
                if (frmSearchGys == null || frmSearchGys.IsDisposed)
                {
                    if (!string.IsNullOrEmpty(txtGYS.txtText.Text))
                    {
                        SearchGysFormInit();
                    }

                }
                if (frmSearchGys != null && !frmSearchGys.IsDisposed)
                {
                    frmSearchGys.UpOrDown(1);
                }

                txtGYS.txtText.Focus();
            }
            else if (e == Keys.Return)
            {
                if (frmSearchGys != null && !frmSearchGys.IsDisposed)
                {
                    frmSearchGys.Enter();
                    txtGYS.txtText.Focus();
                    txtGYS.txtText.SelectAll();
                }
                else
                {
                    // Selecting all of the text and pressing Enter with no popup open restores the
                    // last picked supplier and moves on to the total field.
                    if (!string.IsNullOrEmpty(gysSelectLastName)
                        && !string.IsNullOrEmpty(gysSelectLastID)
                        && txtGYS.txtText.Text.Length == txtGYS.txtText.SelectionLength)
                    {
                        if (txtGYS.Value != gysSelectLastName)
                        {
                            txtGYS.Value = gysSelectLastName;
                        }

                        if (txtGYS.Tag != gysSelectLastID)
                        {
                            txtGYS.Tag = gysSelectLastID;
                        }

                        txtZJE.txtText.Focus();
                        txtZJE.txtText.Select();
                    }
                    else
                    {
                        // With no remembered pick, Enter opens the popup for the current text
                        // instead.
                        if (frmSearchGys == null || frmSearchGys.IsDisposed)
                        {
                            SearchGysFormInit();
                            return;
                        }
                    }
                }
            }
            else
            {
                if (frmSearchGys == null || frmSearchGys.IsDisposed)
                {
                    SearchGysFormInit();
                    return;
                }
                SearchGysFormSetKeyWord();
            }

        }

        /// <summary>
        /// Creates a new supplier popup that stays on top and shows it with the current text. A
        /// pick writes the name and id both to the box and to the remembered last pick. Any
        /// exception is caught and ignored, and the popup is then not shown.
        /// </summary>
        private void SearchGysFormInit()
        {
            try
            {
                frmSearchGys = AutoFac.Resolve<FrmSearchGys>();
                frmSearchGys.SelectChanged += (model) =>
                {
                    txtGYS.Value = gysSelectLastName = model.mc;
                    txtGYS.Tag = gysSelectLastID = model.id;
                };
                frmSearchGys.TextBoxChanged += (text) =>
                {
                };
                frmSearchGys.TopMost = true;
                SearchGysFormSetKeyWord();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Places the supplier popup at fixed offsets from the parent form plus the box's own
        /// position, passes the current text as the keyword, and shows it. Focus is given back to
        /// the box so typing continues there. Any exception is caught and ignored.
        /// </summary>
        private void SearchGysFormSetKeyWord()
        {
            try
            {
                frmSearchGys.StartPosition = FormStartPosition.Manual;
                frmSearchGys.Left = this.ParentForm.Left + 166 + txtGYS.Left;
                frmSearchGys.Top = this.ParentForm.Top + 134 + txtGYS.Top;
                frmSearchGys.keyword = txtGYS.Value.ToString();
                if (!frmSearchGys.IsDisposed)
                {
                    frmSearchGys.Show();
                    txtGYS.txtText.Focus();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Handles keys in the line grid's barcode cell. Up and Down move the popup's selection and
        /// keep editing the same cell. Enter confirms the popup and disposes it, setting the field
        /// to null. Each of these sets result to true; any other key or column leaves it false.
        /// </summary>
        private void M2_4_ProcessCmdKeyHandleCall(ref Message msg, Keys keyData, ref bool result)
        {
            result = false;
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                if (keyData == Keys.Up)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(-1);
                    }
                    M2_4.dgv.EndEdit();
                    // Editing is ended and restarted on the same cell, so the arrow key does not
                    // move the grid to another row.
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex]; ;
                    M2_4.dgv.BeginEdit(true);
                    result = true;
                }
                else if (keyData == Keys.Down)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(1);
                    }

                    M2_4.dgv.EndEdit();
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex]; ;
                    M2_4.dgv.BeginEdit(true);
                    result = true;
                }
                else if (keyData == Keys.Enter)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.Enter();
                        frmItem.Dispose();
                        frmItem = null;
                    }
                    result = true;
                }
            }
        }

        /// <summary>
        /// Same navigation as M2_4_ProcessCmdKeyHandleCall without ending the edit first. On Enter
        /// the popup is confirmed but kept, and editing restarts in the same cell.
        /// </summary>
        private void TextBoxKeyUpKeyForSP(Keys e)
        {
            var currentCell = M2_4.dgv.CurrentCell;

            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                if (e == Keys.Up)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(-1);
                    }
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex]; ;
                    M2_4.dgv.BeginEdit(true);
                }
                else if (e == Keys.Down)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(1);
                    }
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex]; ;
                    M2_4.dgv.BeginEdit(true);
                }
                else if (e == Keys.Enter)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.Enter();

                        M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex]; ;
                        M2_4.dgv.BeginEdit(true);

                    }
                }
            }
        }

        /// <summary>
        /// Creates a new product popup that stays on top and shows it for the typed text. The row
        /// is captured when the popup is created, so a later pick fills the line where the popup
        /// was opened through SelectTable. Any exception is caught and ignored.
        /// </summary>
        private void SearchShopspFormInit(DataGridViewCell currentCell, string inputstr)
        {
            int row;
            try
            {
                row = currentCell.RowIndex;
                int column = currentCell.ColumnIndex;
                Rectangle rect = M2_4.dgv.GetCellDisplayRectangle(column, row, false);
                frmItem = null;
                frmItem = AutoFac.Resolve<FrmItem>();
                frmItem.SelectChanged += (model) =>
                {
                    SelectTable(model, row);
                };
                frmItem.TextBoxChanged += (text) =>
                {
                } ;
                frmItem.TopMost = true;
                SearchShopspFormSetKeyWord(currentCell, inputstr);


            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Commits the cell edit, passes the typed text to the popup, and places the popup just
        /// below the barcode cell. The offset is counted from the parent form past the list panel
        /// and splitter. Editing is then restarted on the same cell and the parent window is
        /// brought forward, so keystrokes keep reaching the grid. Any exception is caught and
        /// ignored.
        /// </summary>
        private void SearchShopspFormSetKeyWord(DataGridViewCell currentCell, string inputstr)
        {
            try
            {
                M2_4.dgv.EndEdit();
                int row = currentCell.RowIndex;
                int column = currentCell.ColumnIndex;
                Rectangle rect = M2_4.dgv.GetCellDisplayRectangle(column, row, false);
                frmItem.keyword = inputstr;
                frmItem.StartPosition = FormStartPosition.Manual;
                frmItem.Left = this.ParentForm.Left + 74 + rect.Left + M1.Panel1.Width + M1.SplitterWidth;
                // rect.Top + rect.Height is the cell's bottom edge inside the grid, so the popup
                // opens directly under the cell being typed in.
                frmItem.Top = this.ParentForm.Top + 44 + M1.Top + M2_4.Top + rect.Top + rect.Height;

                if (!frmItem.IsDisposed)
                {
                    frmItem.Show();
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    M2_4.dgv.BeginEdit(true);

                    // When WINAPI.GetFirstParent returns a zero handle, the foreground step is
                    // skipped.
                    WINAPI.ChildWindowInfo parentInfo = WINAPI.GetFirstParent(Handle);
                    if (parentInfo.Hwnd == IntPtr.Zero)
                    {
                        return;
                    }
                    WINAPI.SetForegroundWindow(parentInfo.Hwnd);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
