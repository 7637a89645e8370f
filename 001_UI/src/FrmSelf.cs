/*
 * Runs a self-checkout screen that switches between a welcome panel and a shopping panel, where
 * the customer scans barcodes, pages through the cart, logs in as a member and pays by scanning.
 * Cart lines and the member are pushed into this form through the lines setter and the public
 * member field, while member changes and cancellations go back out through HardwareHandle. A timer
 * counts ticks only while the shopping panel is visible, and reaching the configured idle limit
 * cancels the order. Cart paging state lives in static fields of BuildControls, so it is shared by
 * every user of that class.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 自助收银（副屏）：顾客扫码加购，购物车与收银主界面同步，会员登录，扫码付款；
    /// 无操作超过 self_set_autocancel 秒时取消本单回到欢迎页
    /// </summary>
    public partial class FrmSelf : FormBase
    {
        /// <summary>
        /// 购物车每屏行数
        /// </summary>
        private const int _pagesize = 5;
        private BuildControls _buildControls = new BuildControls();
        private HardwareHandle _hardware = new HardwareHandle();
        private List<Line> _lines = new List<Line>();
        /// <summary>
        /// Idle limit in timer ticks, read from self_set_autocancel; 0 or below turns auto-cancel
        /// off.
        /// </summary>
        private int _autocancel = 0;
        /// <summary>
        /// Ticks since the last customer action; setcountdown resets it to 0.
        /// </summary>
        private int _idle = 0;

        /// <summary>
        /// 当前会员（由主界面同步或顾客登录）
        /// </summary>
        public Member member;

        /// <summary>
        /// 购物车商品：设置时刷新购物车（不再回传主界面）
        /// </summary>
        public List<Line> lines
        {
            get { return _lines; }
            set
            {
                // A null assignment becomes an empty list, so Count and Skip elsewhere never see
                // null.
                _lines = value ?? new List<Line>();
                // The page index is static and is reset to the first page, because the new cart
                // may have fewer pages than the one shown before.
                BuildControls._pageindex = 0;
                _buildControls.Fill(flpCart, _lines, null, false);
            }
        }

        public FrmSelf()
        {
            InitializeComponent();
            var locals = new Ts_LocalBLL().Get();
            // A missing or non-numeric setting makes TryParse leave _autocancel at 0, so
            // auto-cancel stays off.
            int.TryParse(locals.FirstOrDefault(t => t.bm == "self_set_autocancel")?.value, out _autocancel);
            // The barcode entry panel is shown only when the setting is exactly "1".
            xPanelBarcode.Visible = locals.FirstOrDefault(t => t.bm == "self_set_barcode")?.value == "1";
        }

        private void FrmSelf_Load(object sender, EventArgs e)
        {
            // The page size must be set before Build so the cart is laid out with 5 rows; the
            // field is static, so it also applies to other BuildControls uses.
            BuildControls._pagesize = _pagesize;
            _buildControls.Build(flpCart, this);
            // Assigning through the setter resets paging and draws the empty cart.
            lines = _lines;
            LeaveShopping_Click(null, null);
            // The timer runs from load, but a tick does nothing until the shopping panel is
            // visible.
            timerCountdown.Start();
        }

        /// <summary>
        /// 进入购物页
        /// </summary>
        public void GoShopping_Click(object sender, EventArgs e)
        {
            panelIdle.Visible = false;
            panelShopping.Visible = true;
            // Resets the idle count so leftover ticks cannot cancel the order right after entry.
            setcountdown();
            if (xPanelBarcode.Visible) txtBarcode.Focus();
        }

        /// <summary>
        /// 回到欢迎页
        /// </summary>
        public void LeaveShopping_Click(object sender, EventArgs e)
        {
            panelShopping.Visible = false;
            panelIdle.Visible = true;
        }

        /// <summary>
        /// 显示会员；isthis 为 true 时（顾客在副屏登录）同步到收银主界面
        /// </summary>
        public void bindMember(bool isthis)
        {
            function.Tag = member;
            // A null member, or a member without baseinfo, shows the not-logged-in text.
            lblMember.Text = member?.baseinfo == null ? LangUtil.GetLanguageText("未登录会员") : string.Format("{0}  {1}", member.baseinfo.name, member.baseinfo.phone);
            if (isthis)
            {
                // Only calls with true send the member back through HardwareHandle; the payment
                // path calls with false and sends nothing.
                _hardware.bindMember(member, frmSource.self);
            }
        }

        /// <summary>
        /// 重新开始无操作计时
        /// </summary>
        public void setcountdown()
        {
            _idle = 0;
            lblCountdown.Text = string.Empty;
        }

        private void timerCountdown_Tick(object sender, EventArgs e)
        {
            // Example with _autocancel 60: after 50 idle ticks left is 10 and the label shows the
            // 10-second warning, counting down to 1; at tick 60 left is 0, the label clears and
            // the order is cancelled. CancelOrder hides the shopping panel, so counting stops
            // there.
            if (!panelShopping.Visible || _autocancel <= 0) return;
            _idle++;
            int left = _autocancel - _idle;
            lblCountdown.Text = left <= 10 && left > 0 ? string.Format("{0}{1}", left, LangUtil.GetLanguageText("秒后取消本单")) : string.Empty;
            if (left <= 0)
            {
                CancelOrder();
            }
        }

        /// <summary>
        /// 取消本单：清空主界面的商品和会员
        /// </summary>
        private void CancelOrder()
        {
            // The cleared member and an empty line list are sent back before the local cart is
            // emptied and the welcome panel is shown.
            member = null;
            bindMember(true);
            _hardware.fppulszpline(new List<Line>(), frmSource.self);
            lines = new List<Line>();
            LeaveShopping_Click(null, null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The confirmation is asked only when the cart has lines; an empty cart is cancelled
            // at once.
            if (_lines.Count > 0)
            {
                using (var msg = new MessagePrompt("确定要取消本单吗？", false, false, "确定", "再想想", 5))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK) return;
                }
            }
            CancelOrder();
        }

        private async void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // SuppressKeyPress keeps the Enter key from reaching the text box.
            e.SuppressKeyPress = true;
            string str = txtBarcode.Text.Trim();
            // The box is cleared before the await, so the next scan starts empty even while a
            // search is still running.
            txtBarcode.Text = string.Empty;
            if (str == "") return;
            setcountdown();
            BaseResult br = await _hardware.search(str, "self");
            // Only a failed search is handled here, and its first message goes into the countdown
            // label. When auto-cancel is on, the next tick overwrites that label.
            if (br != null && !br.Success && br.Message.Count > 0)
            {
                lblCountdown.Text = br.Message.FirstOrDefault();
            }
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            setcountdown();
            using (FrmMember frm = new FrmMember(member, "-1"))
            {
                // Member chosen in the dialog is stored and pushed back with isthis true.
                frm.TransfEvent += delegate (Member m)
                {
                    member = m;
                    bindMember(true);
                };
                frm.ShowDialog(this);
            }
        }

        private void PageUp_Click(object sender, EventArgs e)
        {
            ShowPage(BuildControls._pageindex - 1);
        }

        private void PageDown_Click(object sender, EventArgs e)
        {
            ShowPage(BuildControls._pageindex + 1);
        }

        private void ShowPage(int index)
        {
            // Ceiling division: 12 lines with page size 5 give (12+4)/5 = 3 pages, indexes 0 to 2.
            // Out-of-range requests, including any request on an empty cart, are ignored.
            int pages = (_lines.Count + _pagesize - 1) / _pagesize;
            if (index < 0 || index >= pages) return;
            setcountdown();
            BuildControls._pageindex = index;
            _buildControls.Fill(flpCart, _lines, _lines.Skip(index * _pagesize).Take(_pagesize).ToList(), false);
        }

        /// <summary>
        /// 扫码付款；付款成功后主界面结束本单
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            if (_lines.Count == 0) return;
            setcountdown();
            // The dialog gets the current bill id and number from BillController together with the
            // cart and member.
            using (FrmPaymentScan frm = new FrmPaymentScan(_lines, member, null, LogonModel.user, "", "", BillController.id, BillController.dh, null))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                Log.Info("自助收银扫码结账完成");
                MainController controller = new MainController();
                // The main sales form is either FrmLs or FrmLsTable; each one refreshes and is
                // given the paid head from the dialog to end the order. For any other type,
                // nothing is done.
                if (controller.FrmLs is FrmLs frmLs)
                {
                    frmLs.UpdateInfo();
                    frmLs.BeforeOrder(frm._head);
                }
                else if (controller.FrmLs is FrmLsTable frmLsTable)
                {
                    frmLsTable.UpdateInfo();
                    frmLsTable.BeforeOrder(frm._head);
                }
            }
            // Reached only when payment returned OK. Unlike CancelOrder, nothing is sent back
            // through HardwareHandle here; only the local member and cart are cleared.
            member = null;
            bindMember(false);
            lines = new List<Line>();
            LeaveShopping_Click(null, null);
        }
    }
}
