/*
 * Lists locally stored sales tickets and loads the selected ticket's lines into a second grid,
 * then either reprints that ticket or passes it on for a return, depending on the type string
 * given to the constructor. A search from the button, from Enter in the box or from Load goes
 * through BindBill, which filters, sorts and clears the selection, then forces
 * dgvBill_SelectionChanged to reload bodyList. The return buttons fill _re_bodyList_select and
 * sksList. Shown as a dialog, the form closes with OK or Yes so the caller can read those public
 * fields; embedded, it opens FrmRefund itself and then refreshes the list.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 单据列表：按单号查找已存的小票，补打小票（re_print_xp），或选出原单、商品和收款退货（re_refund）
    /// </summary>
    public partial class FrmPrintTicket : FormBase
    {
        /// <summary>
        /// re_print_xp 补打小票；re_refund 选单退货
        /// </summary>
        private string _type;

        /// <summary>
        /// 调用方给出的小票（同一单号有多张时）
        /// </summary>
        private List<Td_Ls_1c> _list;

        /// <summary>
        /// Kept as a field so btnConfirm_Click can find the check column by its index. It is
        /// created in Load, so it is null until Load runs.
        /// </summary>
        private DataGridViewCheckBoxColumn colCheck;

        /// <summary>
        /// 选中的原单
        /// </summary>
        public Td_Ls_1c _selectedOrder;

        /// <summary>
        /// 原单表体
        /// </summary>
        public List<Td_Ls_2c> bodyList = new List<Td_Ls_2c>();

        /// <summary>
        /// 勾选退货的商品（未勾选时为整单商品）
        /// </summary>
        public List<Td_Ls_2c> _re_bodyList_select = new List<Td_Ls_2c>();

        /// <summary>
        /// 原单收款
        /// </summary>
        public List<Td_Ls_Skc> sksList = new List<Td_Ls_Skc>();

        /// <summary>
        /// When list is given, Load binds it directly and runs no search.
        /// </summary>
        public FrmPrintTicket(string type, List<Td_Ls_1c> list = null)
        {
            InitializeComponent();
            _type = type;
            _list = list;
        }

        private void FrmPrintTicket_Load(object sender, EventArgs e)
        {
            // 主界面“单据”菜单里嵌入显示时不设圆角、不可拖动
            if (Modal)
            {
                _Radius = 15;
                MoveControl(lblTitle);
            }
            bool refund = _type == "re_refund";
            // Embedded, the title is the same for both types; as a dialog it depends on whether
            // this is a refund.
            label1.Text = LangUtil.GetLanguageText(!Modal ? "单据" : refund ? "选择小票" : "补打小票");
            lblDh.Text = LangUtil.GetLanguageText(lblDh.Text);
            btnSearch.Text = LangUtil.GetLanguageText(btnSearch.Text);
            btnPrint.Text = LangUtil.GetLanguageText(btnPrint.Text);
            btnConfirm.Text = LangUtil.GetLanguageText(btnConfirm.Text);
            btnAll.Text = LangUtil.GetLanguageText(btnAll.Text);
            btnCancel.Text = LangUtil.GetLanguageText(btnCancel.Text);
            btnConfirm.Visible = refund;
            // Embedded, btnConfirm with nothing checked already returns the whole order, so only
            // dialogs get a separate whole-order button.
            btnAll.Visible = refund && Modal;

            // One shared style formats every money column, so 12.5 shows as 12.50.
            var money = new DataGridViewCellStyle() { Format = "0.00" };
            // Only the columns added below are shown; each binds by DataPropertyName to a property
            // of the row object.
            dgvBill.AutoGenerateColumns = false;
            dgvBill.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("单号"), DataPropertyName = "dh" });
            dgvBill.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("日期"), DataPropertyName = "rq" });
            // Named so that dgvBill_CellFormatting can find this column.
            dgvBill.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("单据类型"), DataPropertyName = "bm_djlx", Name = "bm_djlx" });
            dgvBill.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("应收"), DataPropertyName = "je_ys", DefaultCellStyle = money });
            dgvBill.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("实收"), DataPropertyName = "je_ss", DefaultCellStyle = money });

            dgvBody.AutoGenerateColumns = false;
            // This column has no DataPropertyName, so checks exist only in the grid cells. They
            // are lost whenever a new selection replaces dgvBody.DataSource.
            colCheck = new DataGridViewCheckBoxColumn() { HeaderText = LangUtil.GetLanguageText("退货"), Visible = refund, FillWeight = 40 };
            dgvBody.Columns.Add(colCheck);
            dgvBody.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("品名"), DataPropertyName = "mc", ReadOnly = true, FillWeight = 200 });
            dgvBody.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("数量"), DataPropertyName = "sl", ReadOnly = true });
            dgvBody.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("单价"), DataPropertyName = "dj", ReadOnly = true, DefaultCellStyle = money });
            dgvBody.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("金额"), DataPropertyName = "je", ReadOnly = true, DefaultCellStyle = money });

            // A caller's list still passes through BindBill's filter, so in refund mode any ticket
            // that is not LS010 is dropped.
            if (_list != null)
            {
                BindBill(_list);
            }
            else
            {
                btnSearch_Click(null, null);
            }
            txtSearch.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true stops Enter here, so it only runs the search and does not reach other
            // controls.
            if (keyData == Keys.Return && txtSearch.Focused)
            {
                btnSearch_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 按单号（尾号）查找本机小票，为空时列出全部
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The text is read before the work delegate runs, so that delegate never reads the
            // text box.
            string dh = txtSearch.Text.Trim();
            this.DoWorkAsync(br =>
            {
                br.Success = true;
                br.Data = new Td_Ls_1cBLL().GetList1(dh);
                return br;
            }, br =>
            {
                // If Data is not such a list, the as-cast gives null and BindBill shows an empty
                // grid.
                BindBill(br.Data as List<Td_Ls_1c>);
            });
        }

        private void BindBill(List<Td_Ls_1c> list)
        {
            // 只有零售单(LS010)可以退货
            list = (list ?? new List<Td_Ls_1c>()).Where(a => _type != "re_refund" || a.bm_djlx == "LS010").OrderByDescending(a => a.rq).ToList();
            // Cleared before binding. Binding raises SelectionChanged with a real sender, and if
            // the first row were the same object as the old selection, that handler would return
            // early and keep stale lines.
            _selectedOrder = null;
            dgvBill.DataSource = list;
            // A null sender bypasses the same-ticket check, so lines are always reloaded for the
            // new first (newest) row.
            dgvBill_SelectionChanged(null, null);
        }

        private void dgvBill_SelectionChanged(object sender, EventArgs e)
        {
            var ls = dgvBill.CurrentRow?.DataBoundItem as Td_Ls_1c;
            // Grid events for a ticket that is already loaded are ignored, so no repeat query is
            // made.
            if (ls == _selectedOrder && sender != null)
            {
                return;
            }
            _selectedOrder = ls;
            // Lines are queried again on every selection change and sorted by xh.
            bodyList = ls == null ? new List<Td_Ls_2c>() : new Td_Ls_2cBLL().GetList(ls.id).OrderBy(a => a.xh).ToList();
            dgvBody.DataSource = bodyList;
        }

        private void dgvBill_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null && dgvBill.Columns[e.ColumnIndex].Name == "bm_djlx")
            {
                // A Hashtable indexer returns null for a missing key, so unknown type codes are
                // shown raw.
                e.Value = Enums.ht_FlagDjlx[e.Value.ToString()] ?? e.Value;
                e.FormattingApplied = true;
            }
        }

        private void dgvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a header does nothing. A
            // double-click acts as the return button only in refund mode.
            if (e.RowIndex >= 0 && _type == "re_refund")
            {
                btnConfirm_Click(null, null);
            }
        }

        private bool CheckSelected()
        {
            if (_selectedOrder == null)
            {
                using (var msg = new Messages("请选择小票!", true))
                {
                    msg.ShowDialog(this);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 补打选中的小票
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!CheckSelected())
            {
                return;
            }
            Log.Info("补打小票 单号:" + _selectedOrder.dh);
            // Payments are mapped to the printer's types. isdispose is false, so the form stays
            // open after printing, and "buda" marks the print as a reprint.
            var sks = new Td_Ls_SkcBLL().GetListBeforeNotUpload(_selectedOrder.id).Mapper<Td_Pos_Sk, Td_Ls_Skc>();
            var br = print(_selectedOrder.Mapper<Td_Pos_1, Td_Ls_1c>(), bodyList.Mapper<Line, Td_Ls_2c>(), sks, null, false, null, "buda");
            // A successful print shows nothing; on failure only the first message is shown.
            if (!br.Success)
            {
                using (var msg = new Messages(br.Message.FirstOrDefault(), true))
                {
                    msg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 按勾选的商品退货
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!CheckSelected())
            {
                return;
            }
            // Commits a check box that is still being edited, so the last click counts in the cell
            // Value.
            dgvBody.EndEdit();
            // An unset cell value is null, and Convert.ToBoolean(null) is false, so rows never
            // clicked are skipped.
            _re_bodyList_select = dgvBody.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[colCheck.Index].Value))
                .Select(r => r.DataBoundItem as Td_Ls_2c).ToList();
            if (_re_bodyList_select.Count == 0)
            {
                // With nothing checked, the whole order is returned as btnAll would, but the
                // result is OK, not Yes, so the caller can tell the two apart.
                _re_bodyList_select = bodyList;
            }
            Refund(DialogResult.OK);
        }

        /// <summary>
        /// 整单退货
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            if (!CheckSelected())
            {
                return;
            }
            _re_bodyList_select = bodyList;
            Refund(DialogResult.Yes);
        }

        /// <summary>
        /// 对话框中把原单交给调用方；主界面中打开退货窗体引单退货
        /// </summary>
        private void Refund(DialogResult result)
        {
            // Payments are loaded before the branch, so both the dialog caller and FrmRefund
            // receive them.
            sksList = new Td_Ls_SkcBLL().GetListBeforeNotUpload(_selectedOrder.id);
            if (Modal)
            {
                DialogResult = result;
                Close();
                return;
            }
            // 与退货窗体选单时相同：不允许多次退货时，已退过的小票不能再退
            if (new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "pos_allow_more_th")?.value != "1" && new Td_Ls_1cBLL().IsAlreadyRefund(_selectedOrder.id))
            {
                using (var msg = new Messages("当前选择的订单已经退货,不能再退货!", true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            using (FrmRefund frm = new FrmRefund(_selectedOrder, _re_bodyList_select, bodyList, sksList))
            {
                frm.ShowDialog(this);
            }
            // Re-runs the search with the current box text, which also resets the selection and
            // the checks.
            btnSearch_Click(null, null);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Embedded, closing means switching the main window to FrmLs rather than closing the
            // form.
            if (Modal)
            {
                Close();
                return;
            }
            MainController mainbl = new MainController();
            mainbl.FrmMain.Redirect(mainbl.FrmLs);
        }

        /// <summary>
        /// 按结账单模板打印小票（与收款后打印相同），type 为 buda 时按补打打印；isdispose 为 true 时打印后释放本窗体
        /// </summary>
        public BaseResult print(Td_Pos_1 head, List<Line> lines, List<Td_Pos_Sk> sks, List<Timescard_Query> timescard, bool isdispose, Member member, string type = "")
        {
            BaseResult br = new BaseResult();
            try
            {
                // _payResult is always null here; the optional keys below are added only when they
                // have a value.
                Hashtable ht = new Hashtable() { { "_head", head }, { "_lines", lines }, { "_sks", sks }, { "_payResult", null } };
                if (!string.IsNullOrEmpty(type))
                {
                    ht.Add("type", type);
                }
                if (ParamController.test_model)
                {
                    ht.Add("test_model", "练习模式");
                }
                if (timescard != null)
                {
                    ht.Add("timescards_total", timescard);
                }
                if (member != null)
                {
                    ht.Add("member", member);
                }
                br = new PrinterBLL().Print_Jzd(ht);
                // head may be null, so dh is read null-safely.
                Log.Info("打印小票 单号:" + head?.dh + " " + br.Message.FirstOrDefault());
            }
            catch (Exception ex)
            {
                // br may be the result Print_Jzd returned or the new one; the exception text is
                // added to its messages either way.
                br.Success = false;
                br.Message.Add(ex.Message);
                Log.Error("FrmPrintTicket.print" + ex.Message + ex.StackTrace);
            }
            finally
            {
                // The form is disposed even when printing fails, so a caller passing true must not
                // use it afterwards.
                if (isdispose)
                {
                    Dispose();
                }
            }
            return br;
        }
    }
}
