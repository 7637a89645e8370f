/*
 * Handles sales orders in two modes: a list mode, where the left pane shows order heads and the
 * right pane shows the selected order read-only, and an edit mode, where the left pane collapses
 * and the header fields and line grid can be edited. The date range, keyword and audit status go
 * to Td_XsBLL.GetHead; customer, shop, handler and creator are then filtered locally. Selecting a
 * head fills the header fields and loads its lines into _querys. BindData rebuilds the grid from
 * _querys, recomputes amounts and writes totals back to the header. Lines are added by typing a
 * barcode (which opens a floating FrmItem picker), by scanning or by Excel import. Save posts the
 * header fields plus the grid's bound list through Td_XsBLL.Add and then returns to list mode.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 销售订单
    /// </summary>
    public partial class FrmXSDD : FrmBase
    {
        #region 属性

        /// <summary>
        /// These services are not used by the constructor, only by Load and later handlers, so they
        /// must be assigned before the form loads.
        /// </summary>
        public ITd_XsBLL Td_XsBLL { get; set; }
        public ITb_UserBLL Tb_UserBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public ITb_PayBLL Tb_PayBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_KHBLL Tb_KHBLL { get; set; }

        /// <summary>
        /// Floating item picker shared across keystrokes in the barcode cell. It is rebuilt only
        /// when it is null or has been disposed.
        /// </summary>
        private FrmItem frmItem;
        /// <summary>
        /// Working copy of the order lines. Lines are matched by xh, the 1-based sequence string
        /// that BindData rewrites, so AddTable, BodyDelete and BodyModify can find the row a grid
        /// index refers to.
        /// </summary>
        private List<Td_XsBody> _querys = new List<Td_XsBody>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmXSDD()
        {
            InitializeComponent();

            // The default list filter covers one year back from now. LoadHeadData widens the two
            // dates to whole days.
            this.headKDRQ1.Value = DateTime.Now.AddYears(-1);
            this.headKDRQ2.Value = DateTime.Now;
            // Both grids start empty, so nothing is shown until FrmXSDD_Load runs LoadHeadData.
            this.M1_4.Fill(new List<Td_XsHead>());
            this.M2_4.Fill(new List<Td_XsBody>());
                        
            this.M1_4.Fill(new List<Td_XsHead>());
            this.M2_4.Fill(new List<Td_XsBody>());

            // The top menu, row selection in the head grid and typing in the line grid all feed
            // the handlers below.
            this.H0.FunctionClick += FunctionBar_FunctionClick;
            this.M1_4.SelectRow += M1_4_SelectRow;
            this.M2_4.TextBoxChange += M2_4_TextBoxChange;

            // Start in list mode: only Add and Copy are offered until an order is being edited.
            this.H0.btnAdd.Visible = true;
            this.H0.btnCopy.Visible = true;
            this.H0.btnEdit.Visible = false;
            this.H0.btnSave.Visible = false;
            this.H0.btnReturn.Visible = false;
        }

        #endregion

        #region 加载功能栏/新增/修改/删除/取消/保存

        /// <summary>
        /// 用于订单列表展示
        /// </summary>
        private async void FunctionBar_FunctionClick(object sender, EventArgs e)
        {
            // Dispatch is by control Name. ProcessCmdKey calls this method directly with the menu
            // buttons and a null EventArgs, so F1/F2/F3 follow the same paths as clicks.
            if (sender is Control ct)
            {
                switch (ct.Name)
                {
                    // Only rebinds the current lines as editable. The layout and the visible
                    // buttons stay as they are.
                    case "btnEdit":
                        BindData(true);
                        break;
                    // A new order starts with no lines and with a header holding the current time
                    // (in txtRQ's format) and the logged-in user and shop as handler and shop.
                    case "btnAdd":
                        this._querys.Clear();
                        var headModel = new Td_XsHead();
                        headModel.rq = DateTime.Now.ToString(this.txtRQ.Format);
                        headModel.id_jbr = Global.LoginInfo.id_user;
                        headModel.mc_jbr = Global.LoginInfo.mc_user;
                        headModel.mc_shop = Global.LoginInfo.mc_shop;
                        headModel.id_shop = Global.LoginInfo.id_shop;
                        SetHeadData(headModel);

                        // Collapsing Panel1 lets the detail pane fill the split container. The
                        // line toolbar M2_3 is shown at 44 px; M1_4_SelectRow shrinks it to 6 px
                        // in list mode.
                        this.M1.Panel1.Hide();
                        this.M1.Panel1Collapsed = true;
                        this.M2_3.Height = 44;
                        // With the designer values this is 139 + 30 + 6 = 175, the bottom of the
                        // remark row plus a small gap.
                        this.M2_2.Height = this.txtBZ.Top + this.txtBZ.Height + 6;

                        this.H0.btnAdd.Visible = false;
                        this.H0.btnEdit.Visible = true;
                        this.H0.btnSave.Visible = true;
                        this.H0.btnReturn.Visible = true;
                        this.H0.btnCopy.Visible = false;

                        // The title strip with the audit badge is hidden while editing. Save and
                        // Return restore it to 36.
                        this.M2_1.Height = 0;

                        // With _querys just cleared, this binds only the totals row and writes
                        // zero totals into the header.
                        BindData(true);

                        // Re-enables the header, toolbar and grid controls that M1_4_SelectRow
                        // disabled in list mode.
                        foreach (Control mr in this.M2_2.Controls)
                            mr.Enabled = true;

                        foreach (Control mr in this.M2_3.Controls)
                            mr.Enabled = true;

                        foreach (Control mr in this.M2_4.Controls)
                            mr.Enabled = true;

                        // For a new order _querys is empty here, so BodyAdd always runs and
                        // supplies the first blank line.
                        if (this._querys.Count > 0)
                            break;

                        BodyAdd();
                        break;
                    // Copy keeps the currently displayed header and lines as the new order and
                    // resets only the date to now. A blank line is added only if the copied order
                    // has no lines.
                    case "btnCopy":
                        this.M1.Panel1.Hide();
                        this.M1.Panel1Collapsed = true;
                        this.M2_3.Height = 44;
                        this.M2_2.Height = this.txtBZ.Top + this.txtBZ.Height + 6;
                        this.txtRQ.Value = DateTime.Now;

                        this.H0.btnAdd.Visible = false;
                        this.H0.btnEdit.Visible = true;
                        this.H0.btnSave.Visible = true;
                        this.H0.btnReturn.Visible = true;
                        this.H0.btnCopy.Visible = false;

                        this.M2_1.Height = 0;

                        BindData(true);

                        foreach (Control mr in this.M2_2.Controls)
                            mr.Enabled = true;

                        foreach (Control mr in this.M2_3.Controls)
                            mr.Enabled = true;

                        foreach (Control mr in this.M2_4.Controls)
                            mr.Enabled = true;

                        if (this._querys.Count > 0)
                            break;

                        BodyAdd();
                        break;
                    case "btnSave":
                        // On failure the form stays in edit mode with the entered data, so the
                        // user can correct it and save again.
                        var result = await Save();

                        if (!result.Success)
                            break;

                        // Back to list mode. The list reload below replaces _querys with the lines
                        // of the first listed order.
                        this.M1.Panel1.Show();
                        this.M1.Panel1Collapsed = false;
                        this.H0.btnAdd.Visible = true;
                        this.H0.btnCopy.Visible = true;
                        this.H0.btnEdit.Visible = true;
                        this.H0.btnSave.Visible = false;
                        this.H0.btnReturn.Visible = false;
                        this.H0.btnCopy.Visible = true;
                        this.M2_2.Height = this.txtBZ.Top + this.txtBZ.Height + 6;

                        this.M2_1.Height = 36;

                        LoadHeadData(true);
                        break;
                    // Return leaves edit mode without saving. Unsaved lines are lost when
                    // LoadHeadData reselects the first order.
                    case "btnReturn":
                        this.M1.Panel1.Show();
                        this.M1.Panel1Collapsed = false;
                        this.H0.btnAdd.Visible = true;
                        this.H0.btnCopy.Visible = true;
                        this.H0.btnEdit.Visible = false;
                        this.H0.btnSave.Visible = false;
                        this.H0.btnReturn.Visible = false;
                        this.M2_2.Height = this.txtBZ.Top + this.txtBZ.Height + 6;

                        this.M2_1.Height = 36;

                        LoadHeadData(true);
                        break;
                }
            }
        }

        /// <summary>
        /// 用于页面加载
        /// </summary>  
        private async void FrmXSDD_Load(object sender, EventArgs e)
        {
            // The three lookups run one after another on worker threads. Each one fills its combos
            // only when the call succeeds and Data has the expected list type.
            var result = await Task.Run(() => this.Tb_UserBLL.GetList(null));
            if (result.Success)
            {
                var listUser = result.Data as List<Tb_User>;
                if (listUser != null)
                {
                    // Only users with flag_delete == 0 are offered. The "全部" entry maps to "",
                    // which LoadHeadData treats as no filter. A duplicate user name makes
                    // Dictionary.Add throw.
                    listUser = listUser.FindAll(t => t.flag_delete == 0);
                    var listItems = new Dictionary<string, object>
                    {
                       { "全部",""}
                    };
                    foreach (var model in listUser)
                    {
                        listItems.Add(model.name, model.id);
                    }

                    // One dictionary instance is shared by the two filter combos and the handler
                    // field.
                    this.headJBR.Items = listItems;
                    this.headZDR.Items = listItems;
                    this.txtJBR.Items = listItems;

                    this.headJBR.Value = "";
                    this.headZDR.Value = "";
                    this.txtJBR.Value = "";
                }
            }

            result = await Task.Run(() => this.Tb_ShopBLL.GetList(null, false));
            if (result.Success)
            {
                var listShop = result.Data as List<Tb_Shop>;
                if (listShop != null)
                {
                    var listItems = new Dictionary<string, object>
                    {
                       { "全部",""}
                    };
                    foreach (var model in listShop)
                    {
                        // Shops with the same name collapse to the first id, because Add is
                        // skipped once the key exists.
                        if (!listItems.ContainsKey(model.mc))
                            listItems.Add(model.mc, model.id);
                    }

                    this.headSHMD.Items = listItems;
                    this.txtSHMD.Items = listItems;

                    this.headSHMD.Value = "";
                    this.txtSHMD.Value = "";
                }
            }

            result = await Task.Run(() => this.Tb_PayBLL.GetList(null));
            if (result.Success)
            {
                var listPay = result.Data as List<Tb_Pay>;
                if (listPay != null)
                {
                    // Payment methods get no "全部" entry and are limited to flag_type 1, 2, 4, 5 or
                    // 99.
                    var listItems = new Dictionary<string, object>
                    {
                    };

                    listPay = listPay.Where(t => t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 99).ToList();

                    foreach (var model in listPay)
                    {
                        listItems.Add(model.mc, model.id);
                    }

                    this.txtSKFS.Items = listItems;
                }
            }

            // The first list load runs after the lookups, so the filter combos already hold ""
            // (all).
            LoadHeadData(true);
        }

        #endregion

        #region 订单头加载/更多点击展示/查询效果

        private async void LoadHeadData(bool reset = false)
        {
            // Filter values are read on the UI thread before the worker task starts.
            string txtKeyword1 = this.headDH.Value;
            DateTime txtKeyword2 = this.headKDRQ1.Value;
            DateTime txtKeyword3 = this.headKDRQ2.Value;
            // Maps the three radio options: the first gives "" (no audit filter), the second "1",
            // otherwise "0". This matches the flag_sh == 1 test used for the "已审核" badge.
            string txtKeyword4 = this.headStatus.Checked1 ? "" : this.headStatus.Checked2 ? "1" : "0";

            Hashtable ht = new Hashtable();
            // Nothing is loaded when reset is false; every call in this form passes true.
            if (reset)
            {
                // The mask covers the form while the query runs and is disposed after the await,
                // whether or not the call succeeded.
                var mask = new MaskPanel(this, 30);
                var result = await Task.Run(() =>
                {
                  
                    // The dates are widened to whole days: from 00:00:00 on the start date to
                    // 23:59:59 on the end date, using the controls' yyyy-MM-dd format.
                    ht.Add("rq_b", txtKeyword2.ToString(this.headKDRQ1.Format) + " 00:00:00");
                    ht.Add("rq_e", txtKeyword3.ToString(this.headKDRQ2.Format) + " 23:59:59");
                    ht.Add("keyword", txtKeyword1);
                    ht.Add("flag_sh", txtKeyword4);
                    return this.Td_XsBLL.GetHead(ht);
                });
                mask.Dispose();

                if (result.Success)
                {
                    var list = result.Data as List<Td_XsHead>;
                    if (list != null)
                    {
                       
                        // The customer filter uses headKH.Tag, which only HeadKH_ButtonClick sets,
                        // so text typed into that box has no effect. Any filter whose value is ""
                        // is skipped.
                        var more1 = this.headKH.Tag?.ToString() ?? "";
                        var more2 = this.headSHMD.Value?.ToString() ?? "";
                        var more3 = this.headJBR.Value?.ToString() ?? "";
                        var more4 = this.headZDR.Value?.ToString() ?? "";

                        if (!string.IsNullOrEmpty(more1))
                        {
                            list = list.Where(t => t.id_kh == more1).ToList();
                        }
                        if (!string.IsNullOrEmpty(more2))
                        {
                            list = list.Where(t => t.id_shop == more2).ToList();
                        }
                        if (!string.IsNullOrEmpty(more3))
                        {
                            list = list.Where(t => t.id_jbr == more3).ToList();
                        }
                        if (!string.IsNullOrEmpty(more4))
                        {
                            list = list.Where(t => t.id_create == more4).ToList();
                        }

                        this.M1_4.Fill(list);
                        // The first remaining head is selected. With an empty result
                        // FirstOrDefault gives null, and M1_4_SelectRow then shows a blank order.
                        this.M1_4_SelectRow(list.FirstOrDefault());
                    }

                }
            }
        }

        #endregion

        #region 订单体加载

        /// <summary>
        /// This is async void, so M1_4_SelectRow continues before the lines arrive.
        /// </summary>
        private async void LoadBodyData(Td_XsHead model)
        {
            var mask = new MaskPanel(this, 30);

            Hashtable ht = new Hashtable();
            var result = await Task.Run(() =>
            {
                                      
                // A null head sends an empty id to GetBody.
                ht.Add("id", model == null ? "" : model.id);

                return this.Td_XsBLL.GetBody(ht);

               
            });

            mask.Dispose();

            // The lines are cleared even when the call fails, so a failed load leaves only the
            // totals row.
            this._querys.Clear();

            if (result.Success)
            {
                var list = result.Data as List<Td_XsBody>;
                if (list != null)
                {
                    this._querys = list;
                }
            }

            // Binds read-only and also overwrites the header's total and paid amounts with sums of
            // the loaded lines.
            BindData();

            this.M2_4.dgv.RefreshEdit();

            // A null model, or any flag_sh other than 1, shows "未审核".
            this.M2_101.Text = model?.flag_sh == 1 ? "已审核" : "未审核";
        }

        #endregion

        #region 单据头选择加载/修改情况下 新增head修改

        /// <summary>
        /// obj is a grid row when clicked, a head from LoadHeadData, or null. Anything unusable
        /// becomes an empty head, so the detail pane is cleared.
        /// </summary>
        private void M1_4_SelectRow(object obj)
        {
            Td_XsHead model = null;            

            if (obj is DataGridViewRow row)
            {
                model = row.DataBoundItem as Td_XsHead ?? new Td_XsHead();
            }
            else if (obj is Td_XsHead)
            {
                model = (Td_XsHead)obj;
            }
            else
            {
                model = new Td_XsHead();
            }

            // List mode is read-only for the header. The line toolbar is collapsed to 6 px.
            foreach (Control ctrl in this.M2_2.Controls)
                ctrl.Enabled = false;

            this.M2_3.Height = 6;
            //插入数据
            SetHeadData(model);
            //加载订单体
            LoadBodyData(model);

            // Audited orders (flag_sh == 1) lock the line toolbar and grid. BodyAdd also returns
            // early once the grid is disabled.
            if (model.flag_sh == 1)
            {
                foreach (Control ctrl in this.M2_3.Controls)
                    ctrl.Enabled = false;

                foreach (Control ctrl in this.M2_4.Controls)
                    ctrl.Enabled = false;
            }
            else
            {
                foreach (Control ctrl in this.M2_3.Controls)
                    ctrl.Enabled = true;

                foreach (Control ctrl in this.M2_4.Controls)
                    ctrl.Enabled = true;
            }
        }

        private void SetHeadData(Td_XsHead model)
        {
            // A null model is replaced with an empty one, so every field is still overwritten and
            // the previous order is cleared.
            if (model == null)
                model = new Td_XsHead();

            // Convert.ToDateTime returns DateTime.MinValue for a null string, so an empty head
            // shows the minimum date.
            this.txtRQ.Value = Convert.ToDateTime(model.rq);
            this.txtDH.Value = model.dh;
            this.txtJBR.Value = model.id_jbr;
            this.txtKH.Value = model.mc_kh;
            this.txtKH.Tag = model.id_kh;
            this.txtSHMD.Value = model.id_shop;
            this.txtBZ.Value = model.bz;
            this.txtSHR.Value = model.shr;
            this.txtSHDH.Value = model.shr_phone;
            this.txtSHDZ.Value = model.shr_address;
            this.txtSKFS.Value = model.pay_type;
            this.txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
            // Receivable is derived rather than stored: total 200.00 with discount 20.00 gives
            // 180.00, passed through Digit with Global.je_digit.
            this.txtYSJE.Value = (model.je_mxtotal - model.je_yh).Digit(Global.je_digit);
            this.txtYHJE.Value = model.je_yh.Digit(Global.je_digit);
            this.txtSSJE.Value = model.je_pay.Digit(Global.je_digit);
        }

        /// <summary>
        /// Builds a fresh head from the field values. The customer id comes from txtKH.Tag, not
        /// from the text shown, and fields with no control, such as id or flag_sh, stay at their
        /// defaults.
        /// </summary>
        private Td_XsHead GetHeadData()
        {
            var model = new Td_XsHead();
           
            model.dh = this.txtDH.Value;
            model.rq = this.txtRQ.Value.ToString(this.txtRQ.Format);
            model.id_jbr = this.txtJBR.Value?.ToString() ?? "";
            model.id_shop = this.txtSHMD.Value?.ToString() ?? "";
            model.id_kh = this.txtKH.Tag?.ToString() ?? "";
            model.mc_kh = this.txtKH.Value;
            model.bz = this.txtBZ.Value;
            model.shr = this.txtSHR.Value;
            model.shr_phone = this.txtSHDH.Value;
            model.shr_address = this.txtSHDZ.Value;
            model.pay_type = this.txtSKFS.Value?.ToString() ?? "";
            model.je_mxtotal = this.txtZJE.Value;
            model.je_yh = this.txtYHJE.Value;
            model.je_pay = this.txtSSJE.Value;
            return model;
        }

        private void TxtYHJE_ValueChanged(object sender, EventArgs e)
        {
            // Keeps receivable equal to total minus discount when the discount is edited, e.g. 150
            // − 10 = 140.
            this.txtYSJE.Value = txtZJE.Value - this.txtYHJE.Value;
        }

        /// <summary>
        /// Runs when Enter is pressed in the customer box. It does a LIKE search on the name and
        /// takes the first match. With no text or no match, the text and Tag are left unchanged.
        /// </summary>
        private async void SearchKH()
        {
            var keyword = this.txtKH.Value.Trim();
            if (string.IsNullOrEmpty(keyword))
                return;
            Hashtable ht = new Hashtable();
            var result = await Task.Run(() =>
            {
                ht.Add("mc", SCBuild.Like(keyword));
                return this.Tb_KHBLL.GetList(ht);
            });
            if (result.Success)
            {
                var list = result.Data as List<Tb_KH>;
                if (list != null && list.Count > 0)
                {
                    var model = list.FirstOrDefault();
                    this.txtKH.Value = model.mc;
                    this.txtKH.Tag = model.id;
                    this.txtSHR.Value = model.lxr;
                    this.txtSHDH.Value = model.tel;
                    this.txtSHDZ.Value = model.address;
                }
            }
        }
        #endregion

        #region 单据头选择客户点击事件

        /// <summary>
        /// The customer dialog fills the customer name, its id in Tag, and the contact, phone and
        /// address fields. The using block disposes it after the modal dialog closes.
        /// </summary>
        private void TxtKH_ButtonClick(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmKH>())
            {
                frm.SelectChanged += model =>
                {
                    this.txtKH.Value = model.mc;
                    this.txtKH.Tag = model.id;
                    this.txtSHR.Value = model.lxr;
                    this.txtSHDH.Value = model.tel;
                    this.txtSHDZ.Value = model.address;
                };
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region 筛选单据查询

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Always a full reload, which also reselects the first order.
            LoadHeadData(true);
        }
        #endregion

        #region 添加订单体效果点击搜索

        /// <summary>
        /// obj is the barcode cell text, index its row and e the cell rectangle. A customer must be
        /// entered first. The picker is created only on the first character (length 1); later
        /// keystrokes update the keyword and position of the open picker.
        /// </summary>
        private void M2_4_TextBoxChange(object obj, int index, Rectangle e)
        {
            if (this.frmItem == null || frmItem.IsDisposed)
            {
                if (string.IsNullOrEmpty(this.txtKH.Value) && obj.ToString().Length > 0)
                {
                    //清空已输入的barcode
                    // 使用索引访问特定的行  
                    this.M2_4.dgv.Rows[index].Cells["barcode"].Value = "";
                    this.M2_4.dgv.RefreshEdit();
                    using (var msg = new Messages("请先选择客户", true, true)) msg.ShowDialog(this);
                    return;
                }

                if (obj.ToString().Length == 1)
                {
                    this.frmItem = AutoFac.Resolve<FrmItem>();
                    // The callbacks capture index, so the picker always writes back to the row
                    // where typing started.
                    this.frmItem.SelectChanged += model =>
                    {
                        this.SelectTable(model, index);
                    };
                    this.frmItem.TextBoxChanged += text =>
                    {
                        if (string.IsNullOrEmpty(text))
                            return;
                        this.M2_4.dgv.EndEdit();
                        this.M2_4.dgv.Rows[index].Cells["barcode"].Value = text;
                        this.M2_4.dgv.RefreshEdit();
                    };
                    this.frmItem.keyword = obj.ToString();
                    this.frmItem.TopMost = true;
                    this.frmItem.StartPosition = FormStartPosition.Manual;
                    // The position is built from the parent form's origin, fixed offsets, the cell
                    // rectangle and the left pane plus splitter width, which places the picker
                    // just below the cell.
                    this.frmItem.Left = this.ParentForm.Left + 74 + e.Left + this.M1.Panel1.Width + this.M1.SplitterWidth;
                    this.frmItem.Top = this.ParentForm.Top + 255 + e.Top + e.Height;
                    this.frmItem.Show();
                }
            }
            else
            {
                this.frmItem.StartPosition = FormStartPosition.Manual;
                this.frmItem.Left = this.ParentForm.Left + 74 + e.Left + this.M1.Panel1.Width + this.M1.SplitterWidth;
                this.frmItem.Top = this.ParentForm.Top + 255 + e.Top + e.Height;
                this.frmItem.keyword = obj.ToString();
            }

        }

        /// <summary>
        /// 订单体功能插入
        /// </summary>
        private void AddTable(Tb_Shopsp model, int index)
        {
           
            // EndEdit commits the cell being typed in before _querys is changed and rebound.
            this.M2_4.dgv.EndEdit();
            // A product already on the order (same barcode, with a bm) only gets its quantity
            // raised by 1. Otherwise the row whose xh is index + 1 is filled in, e.g. index 2
            // fills xh "3".
            var detail = this._querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm));
            if (detail != null)
            {
                detail.sl++;
            }
            else
            {
                foreach (var content in this._querys)
                {
                    if (content.xh == (index + 1).ToString())
                    {
                        content.barcode = model.barcode;
                        content.bm = model.bm;
                        content.mc = model.mc;
                        content.dw = model.dw;
                        content.sl = 1;
                        content.dj = model.dj_pf;
                        content.zk = 1;
                        content.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                        content.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                        content.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                        content.dj_ps = model.dj_ps.Digit(Global.dj_digit);
                        content.gg = model.gg;
                        content.yxq = model.yxq;
                        // sort_id holds the 0-based grid index, while xh is 1-based.
                        content.sort_id = Convert.ToInt32(index);
                        content.bz = model.bz;
                        content.zhl = 1;
                        content.id_sp = model.id_sp;
                        content.id_shopsp = model.id_sp;
                        content.id_kcsp = model.id_kcsp;
                        content.id = model.id;
                    }
                }
            }
            // Lines without bm, i.e. blank placeholders, are dropped before rebinding. BodyAdd
            // then adds or moves to a next line.
            this._querys = this._querys.Where(t => !string.IsNullOrEmpty(t.bm)).ToList();
            BindData();
            BodyAdd();
            this.M2_4.dgv.RefreshEdit();
            GetSpKc(index, model.id_sp);
        }

        /// <summary>
        /// Same merge as AddTable, but instead of BodyAdd it leaves the cursor on the last item
        /// line and moves on to the next editable column after barcode.
        /// </summary>
        private void SelectTable(Tb_Shopsp model, int index)
        {
            this.M2_4.dgv.EndEdit();
            // A repeat barcode raises the existing line's quantity by 1 instead of adding a second
            // line.
            var detail = this._querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm));
            if (detail != null)
            {
                detail.sl++;
            }
            else
            {
                foreach (var content in this._querys)
                {
                    if (content.xh == (index + 1).ToString())
                    {
                        content.barcode = model.barcode;
                        content.bm = model.bm;
                        content.mc = model.mc;
                        content.dw = model.dw;
                        content.sl = 1;
                        // As in AddTable, the unit price here is taken from dj_pf.
                        content.dj = model.dj_pf.Digit(Global.dj_digit);
                        content.zk = 1;
                        content.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                        content.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                        content.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                        content.dj_ps = model.dj_ps.Digit(Global.dj_digit);
                        content.gg = model.gg;
                        content.yxq = model.yxq;
                        content.sort_id = Convert.ToInt32(index);
                        content.bz = model.bz;
                        content.zhl = 1;
                        content.id_sp = model.id_sp;
                        content.id_shopsp = model.id_sp;
                        content.id_kcsp = model.id_kcsp;
                        content.id = model.id;
                    }
                }
            }
            // Dropping blank lines means no trailing blank line remains after a selection.
            this._querys = this._querys.Where(t => !string.IsNullOrEmpty(t.bm)).ToList();
            BindData();
            this.M2_4.dgv.RefreshEdit();
            GetSpKc(index, model.id_sp);

            // A second rebind in editable mode, so the cells can be edited again.
            BindData(true);

            var dgv = this.M2_4.dgv;

            // 移动到最后一行的下一个单元格（也就是最后一行之后的新行）  
            dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
            // Count − 2 skips the totals row that BindData appends last, so the cursor lands on
            // the last item line.
            dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 2].Cells["barcode"];

            // 开始编辑模式  
            dgv.BeginEdit(true);
            // 然后，让用户跳转到最后一行的可见列  
            this.JumpToVisibleColumn(dgv, 1);
        }

        /// <summary>
        /// Reads the stock quantity for id_sp on a worker thread. A failed call or non-numeric Data
        /// leaves _sl_kc at zero.
        /// </summary>
        private async void GetSpKc(int row, string id_sp)
        {
            decimal _sl_kc = default;

            //提升为异步处理，防止前端被卡死
            await Task.Run(() =>
            {
                var result = this.Tb_ShopspBLL.GetKC(new Hashtable { { "id_sp", id_sp } });
                if (result.Success)
                {
                    decimal.TryParse(result.Data?.ToString() ?? "", out _sl_kc);
                }
            });
        }

        #endregion

        #region 订单头模式下 代替功能键

        /// <summary>
        /// The branches are tested in order. Enter in the customer box runs SearchKH and still
        /// passes the key on. F1 and F3 act only when their button is visible. A later Enter moves
        /// to the next editable cell and is consumed when the grid has rows. Down is always
        /// consumed by BodyAdd.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && this.txtKH.txtText.Focused)
            {
                SearchKH();
            }
            else if (keyData == Keys.F1 && this.H0.btnAdd.Visible)
            {
                // A null EventArgs is passed because FunctionBar_FunctionClick only reads the
                // sender's Name.
                this.FunctionBar_FunctionClick(this.H0.btnAdd, null);
            }
            else if (keyData == Keys.F2)
            {
                this.FunctionBar_FunctionClick(this.H0.btnEdit, null);
            }
            else if (keyData == Keys.F3 && this.H0.btnSave.Visible)
            {
                this.FunctionBar_FunctionClick(this.H0.btnSave, null);
            }
            else if (keyData == Keys.Enter) //输入下一个
            {
                // Focus moves to an existing picker before the grid cell moves on.
                if (this.frmItem != null)
                {
                    this.frmItem.Focus();
                }
                if (this.M2_4.dgv.RowCount > 0)
                {
                    JumpToVisibleColumn(this.M2_4.dgv, 1);
                    return true;
                }
            }
            else if (keyData == Keys.Down)
            {
                BodyAdd();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 订单头模式下 点击更多搜索 和客户(模糊搜索窗体查询)

        private void HeadMore_Click(object sender, EventArgs e)
        {
            // Toggles the filter strip between 75 px, showing the rows at y 8 and 44, and 150 px,
            // which also shows the rows at 80 and 116 (116 + 30 = 146 fits).
            this.M1_2.Height = this.M1_2.Height > 75 ? 75 : 150;
            this.headMore.Text = this.M1_2.Height > 75 ? "收起更多" : "展开更多";
        }

        /// <summary>
        /// 订单头模式下点击搜索的客户查询
        /// </summary>      
        private void HeadKH_ButtonClick(object sender, EventArgs e)
        {
            using (var frm = AutoFac.Resolve<FrmKH>())
            {
                frm.SelectChanged += model =>
                {
                    this.headKH.Value = model.mc;
                    this.headKH.Tag = model.id;
                };
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region 添加订单保存逻辑

        /// <summary>
        /// Posts only when the grid's DataSource is a SortableBindingList&lt;Td_XsBody&gt;.
        /// Otherwise the new, unposted BaseResult is returned, which the Save branch of
        /// FunctionBar_FunctionClick checks.
        /// </summary>
        private async Task<BaseResult> Save()
        {
            BaseResult result = new BaseResult();
            if (M2_4.dgv.DataSource is SortableBindingList<Td_XsBody> list)
            {
                // The line list is the grid's bound list. The date goes as a DateTime, and the
                // customer id as the raw Tag, which may be null when no customer was chosen.
                Hashtable ht = new Hashtable
                {
                    { "id_jbr",this.txtJBR.Value?.ToString() ?? ""},
                    { "id_kh",this.txtKH.Tag},
                    { "je_mxtotal",Convert.ToDecimal(this.txtZJE.Value)},
                    { "je_pay",Convert.ToDecimal(this.txtSSJE.Value)}, //实收金额
                    { "je_yh",Convert.ToDecimal(this.txtYHJE.Value)},
                    { "je_ys",Convert.ToDecimal(this.txtYSJE.Value)},
                    { "pay_type",this.txtSKFS.Value},
                    {"remark",this.txtBZ.Value },
                    { "rq",this.txtRQ.Value },
                    { "sh_id_shop",this.txtSHMD.Value},
                    { "shr",this.txtSHR.Value},
                    { "shr_phone",this.txtSHDH.Value},
                    { "shr_address",this.txtSHDZ.Value},
                    { "shopspList",list }
                };
                var mask = new MaskPanel(this, 30, true, "正在提交订单...");
                result = await Task.Run(() => this.Td_XsBLL.Add(ht));
                mask.Dispose();
                // The first server message is shown whether the save succeeded or not.
                using (var msg = new Messages(result.Message.FirstOrDefault(), true, true)) msg.ShowDialog(this);
            }
            return result;
        }

        #endregion

        #region 添加订单体功能内的细节效果展示

        /// <summary>
        /// 订单体的各项功能
        /// </summary>
        private void M2_3_FunctionClick(object sender, EventArgs e)
        {
            // Actions of the line toolbar, dispatched by control Name.
            if (sender is Control ct)
            {
                switch (ct.Name)
                {
                    case "btnAdd":
                        this.BodyAdd();
                        break;
                    case "btnScan":
                        using (var frm = AutoFac.Resolve<FrmScan>())
                        {
                            //用于接收选择的信息
                            frm.SelectChanged += model =>
                            {
                                // An empty order first gets a blank line, so AddTable has a row
                                // with xh to fill.
                                if (this._querys.Count <= 0)
                                {
                                    this.BodyAdd();
                                }
                                // Targets the last line: with 2 lines the index is 1, matching xh
                                // "2".
                                this.AddTable(model, this._querys.Count() - 1);
                            };
                            frm.StartPosition = FormStartPosition.Manual;
                            // The scan dialog is placed relative to the parent form and the left
                            // pane width, like the item picker.
                            frm.Left = this.ParentForm.Left + 240 + this.M1.Panel1.Width + this.M1.SplitterWidth;
                            frm.Top = this.ParentForm.Top + 160;
                            frm.ShowDialog(this);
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

        private void BodyDelete()
        {
            // The selected ids are matched against xh. An id with no matching line removes
            // nothing, since Remove(null) returns false. BindData then renumbers what is left.
            var checkList = this.M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (var msg = new Messages("请选择删除行", true, true)) msg.ShowDialog(this);
                return;
            }

            foreach (var item in checkList)
            {
                var detail = this._querys.FirstOrDefault(t => t.xh == item.ToString());
                _querys.Remove(detail);
            }
            BindData(true);
        }

        /// <summary>
        /// 新增条目
        /// </summary>
        private void BodyAdd()
        {          
            // Audited orders have a disabled grid, so no line is added.
            if (!this.M2_4.dgv.Enabled)
                return;

            // When the cursor is not on the last item line, this only moves down one row: with 3
            // lines and the cursor on row 0, it goes to row 1's barcode cell. On row 2 (2 + 1 ==
            // 3) a new line is appended.
            if (this._querys.Count > 0)
            {
                // 获取当前行的下一行序号  
                int lastRowIndex = this.M2_4.dgv.CurrentCell.RowIndex + 1;
                if (lastRowIndex != _querys.Count)
                {
                    var dgv = M2_4.dgv;

                    // 移动到当前行的下一行  
                    dgv.FirstDisplayedScrollingRowIndex = dgv.CurrentCell.RowIndex + 1;
                    M2_4.dgv.CurrentCell = dgv.Rows[dgv.CurrentCell.RowIndex + 1].Cells["barcode"];

                    // 开始编辑模式  
                    dgv.BeginEdit(true);
                    return;             
                }
            }

            var body = new Td_XsBody();
            // The xh set here is temporary; BindData renumbers every line right after.
            body.xh = (Convert.ToInt32(body.xh) + 1).ToString();
            body.flag_zs = false;
            this._querys.Add(body);
            BindData(true);

            var dataGrid = this.M2_4.dgv;

            // 移动到最后一行的下一个单元格（也就是最后一行之后的新行）  
            dataGrid.FirstDisplayedScrollingRowIndex = dataGrid.Rows.Count - 1;
            // Rows.Count − 2 is the new blank line, just above the totals row.
            dataGrid.CurrentCell = dataGrid.Rows[dataGrid.Rows.Count - 2].Cells["barcode"];

            // 开始编辑模式  
            dataGrid.BeginEdit(true);
        }

        private void BindData(bool edit = false)
        {
            // Renumbering keeps xh equal to position + 1, which the xh lookups in this form rely
            // on.
            for (int i = 0; i < _querys.Count; i++)
            {
                _querys[i].xh = (i + 1).ToString();
            }
            
            foreach (var model in _querys)
            {
                // For example dj 12.5 × sl 4 gives je 50. With zk 1, je_zk is also 50, and
                // sl_total = sl × zhl. flag_zs marks lines that have a product code but a price of
                // zero or less.
                model.je = (model.dj * model.sl).Digit(Global.je_digit);
                model.je_zk = (model.zk * model.je).Digit(Global.je_digit);
                model.sl_total = (model.sl * model.zhl).Digit(Global.sl_digit);
                model.flag_zs = model.dj <= 0 && !string.IsNullOrEmpty(model.bm);
            }

            // The totals row goes into a copy, so _querys holds item lines only.
            var list = this._querys.ToList();
            var sum = new Td_XsBody
            {
                xh = "合计",
                sl = list.Sum(t => t.sl).Digit(Global.sl_digit),
                je = list.Sum(t => t.je).Digit(Global.je_digit)
            };
            list.Add(sum);
            this.M2_4.SumField = new string[] { "xh", "sl", "je" };
            this.M2_4.Fill(list, edit);

            var modelHead = GetHeadData();
            modelHead.je_mxtotal = this._querys.Sum(t => t.je);
            modelHead.je_pay = this._querys.Sum(t => t.je);
            SetHeadData(modelHead);
        }

        private void BodyModify()
        {
            // Applies the field and value from FrmModify to every selected line. Unknown field
            // names change nothing, and a non-numeric value for sl, dj or zk makes
            // Convert.ToDecimal throw.
            var checkList = this.M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (var msg = new Messages("请选择修改行", true, true)) msg.ShowDialog(this);
                return;
            }

            using (var frm = AutoFac.Resolve<FrmModify>())
            {
                frm.ReturnResult += res =>
                {
                    foreach (var item in checkList)
                    {
                        var detail = this._querys.FirstOrDefault(t => t.xh == item.ToString());
                        if (res.Item1 == "sl")
                        {
                            detail.sl = Convert.ToDecimal(res.Item2).Digit(Global.sl_digit);
                        }
                        else if (res.Item1 == "dj")
                        {
                            detail.dj = Convert.ToDecimal(res.Item2).Digit(Global.dj_digit);
                        }
                        else if (res.Item1 == "zk")
                        {
                            detail.zk = Convert.ToDecimal(res.Item2).Digit(Global.zk_digit);
                        }
                        else if (res.Item1 == "bz")
                        {
                            detail.bz = res.Item2;
                        }
                    }
                    this.BindData(true);
                };
                frm.ShowDialog(this);
            }
        }

        private void BodyImport()
        {
            // An import replaces every current line with the imported list, which BindData then
            // renumbers and totals.
            using (var frm = new FrmExcel<Td_XsBody>())
            {
                frm.TransfEvent += res =>
                {
                    this._querys = res;
                    BindData(true);
                };
                frm.ShowDialog(this);
            }
        }

        private void BodyExport()
        {
            // The file name defaults to the current time as yyyyMMddHHmmss, and an existing file
            // is overwritten.
            var sfd = new SaveFileDialog()
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Exports _querys, so the totals row is not written.
                var data = ReflectUtil.GetData<Td_XsBody>(this._querys);
                MiniExcelLibs.MiniExcel.SaveAs(sfd.FileName, data, overwriteFile: true);
                using (var msg = new Messages($"导出成功", false, false)) msg.ShowDialog();
            }
        }


        #endregion

        #region 实现点击回车切换格子功能


        /// <summary>
        /// 跳转到当前行的下一个可见且可编辑的列，到达末列时新增条目
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="step"></param>
        private void JumpToVisibleColumn(System.Windows.Forms.DataGridView dgv, int step = 1)
        {
            // Works from the current cell; the -1 guard returns when no real cell is current.
            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
                return;

            bool flag = false;
            // Looks to the right by step, skipping hidden or read-only cells. The first editable
            // cell found becomes current and opens for editing. Passing the last cell index
            // returns without moving.
            for (int i = 0; !flag && i < dgv.ColumnCount; i++)
            {
                // 检查是否会超出范围  
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                {
                    flag = true;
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
                    // 再次检查是否会超出范围  
                    if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                    {
                        flag = true;
                        dgv.BeginEdit(true);
                    }

                    // Reaching the last column calls BodyAdd. For example, with 10 columns and the
                    // cursor in column 7, a read-only column 8 makes step 2 and 7 + 2 ≥ 9, so
                    // Enter moves on to the next line.
                    if (dgv.CurrentCell.ColumnIndex + step >= dgv.Columns.Count - 1) //输入框写完了
                    {

                        flag = true;


                        this.BodyAdd();
                        return;
                    }


                    cell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                    if (cell.Visible && !cell.ReadOnly)
                    {
                        dgv.CurrentCell = cell;
                        dgv.BeginEdit(true);
                        flag = true;
                    }


                }
            }

        }

        #endregion
    }
}
