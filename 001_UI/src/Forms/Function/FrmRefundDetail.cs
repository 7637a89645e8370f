/*
 * Shows one past order's lines in a refund form. The cashier picks which lines to refund, how many
 * of each, a reason and one refund method. A refund bill is then assembled from negated amounts: a
 * head, one line per checked item and payment rows. Load fills bodyList from the order's lines; it
 * also lays out a paged grid of preset reasons and lists the order's payments. bodyList is the
 * shared state: the item controls and the whole-order checkbox change its selection and
 * quantities, and the totals and the bill are computed from it. On the refund button the input is
 * checked, the bill is built and the result goes to DoWorkAsync. The completion handler builds
 * receipt data and raises TransfEvent.
 */
using BLL;
using Model;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using static Model.Enums;
using System.Collections;
using Utility;
using System.Linq;
using UI.Forms.Function;
namespace UI.Forms.Function
{
    public class FrmRefundDetail : FormBase
    {
        /// <summary>
        /// TransfEvent is raised only after a refund succeeds and the user confirms the success
        /// message, just before the form closes.
        /// </summary>
        public delegate void TransfDelegate();
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// Id of the order being refunded; used to load its lines and its payment types.
        /// </summary>
        private string _id_bill;
        /// <summary>
        /// Set by Fill to the number of reason presets; the next-page handler turns it into a page
        /// count.
        /// </summary>
        private int _pagecount;
        /// <summary>
        /// Number of reason cells per page, set by Build from its column and row counts (2 x 2 = 4
        /// here).
        /// </summary>
        private int _pagesize;
        /// <summary>
        /// Zero-based page of reason presets shown in the grid.
        /// </summary>
        private int _pageindex;
        /// <summary>
        /// Reason presets loaded in Load, paged into the grid by Fill.
        /// </summary>
        private List<Tb_Sjzd> _list;
        /// <summary>
        /// One entry per order line. Each UcRefundItem receives one of these objects, and the
        /// totals and the refund bill read is_checked and refund_quantity back from them.
        /// </summary>
        private List<OrderRefund> bodyList = new List<OrderRefund>();
        private Td_Ls_2cBLL _lscBLL = new Td_Ls_2cBLL();
        private Td_Ls_SkcBLL _skcBLL = new Td_Ls_SkcBLL();
        /// <summary>
        /// Product-line paging: 4 lines per page with a 1-based index; the total page count is
        /// computed in Load, e.g. 9 lines give ceil(9 / 4) = 3 pages.
        /// </summary>
        private int _orderItemSize = 4;
        private int _orderItemIndex = 1;
        private int _orderItemToatalPage = 1;
        /// <summary>
        /// Original order head; its id_hy can be filled in during refund when a member is chosen
        /// for a stored-card refund.
        /// </summary>
        private Td_Ls_1c _selectedOrder;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label5;
        private Label btnExit;
        private Label label1;
        private Panel panel2;
        private Label labelProductName;
        private Label label4;
        private Label label3;
        private Panel panel3;
        private XPanel page;
        private Label pageline;
        private Label bodyNext;
        private Label bodyPrevious;
        private CheckBoxEx ckbAll;
        private Label label6;
        private Label label7;
        private Label lblTotalCount;
        private Label lblRefundTotal;
        private Label label10;
        private XPanel hyborder;
        private Label lblTips;
        private TextBox txtValue;
        private FlowLayoutPanel flProducts;
        private Label label2;
        private Panel panel4;
        private Label lblNext;
        private Label lblPrevious;
        private FlowLayoutPanel container;
        private Label label11;
        private CheckBoxEx checkBoxEx2;
        private Label label12;
        private Label label13;
        private Label label14;
        private CheckBoxEx ckbCashRefund;
        private CheckBoxEx ckbOriginalRfund;
        private XLabel btnRefund;
        private Label label16;
        private CheckBoxEx ckbStoredCard;
        private FlowLayoutPanel flpPayTypes;
        /// <summary>
        /// selectedOrder is dereferenced at once, so it must not be null.
        /// </summary>
        public FrmRefundDetail(Td_Ls_1c selectedOrder)
        {
            InitializeComponent();
            _id_bill = selectedOrder.id;
            _selectedOrder = selectedOrder;
        }

        /// <summary>
        /// Build must run before Fill: Fill walks the container's cells and pages by _pagesize,
        /// which Build sets, and the arrow test below also compares against _pagesize.
        /// </summary>
        private void FrmRefundDetail_Load(object sender, EventArgs e)
        {
            // Original-route refund starts off and disabled; UcItem_ChekcedEvent enables it only
            // once the selection covers the whole order.
            ckbOriginalRfund.Checked = false;
            ckbOriginalRfund.Enabled = false;

            var billlist = _lscBLL.GetList(_id_bill);
            bodyList = EntityUtil.Mapper<OrderRefund, Td_Ls_2c>(billlist);
            // Builds a 2 x 2 grid of reason cells with no margin, so four presets per page.
            Build(container, 2, 2, 0);
            _list = new Tb_SjzdBLL().GetList(3);
            Fill();
            // When all presets fit on one page the arrows are hidden; Fill shows them again
            // whenever the list is longer than a page.
            if (_list.Count <= _pagesize)
            {
                this.lblPrevious.Visible = this.lblNext.Visible = false;
            }

            this.lblPrevious.MouseClick += new MouseEventHandler((_o, _e) =>
            {
                // Stops at the first page.
                if (_pageindex < 1) return;
                _pageindex--;
                Fill();
            });
            this.lblNext.MouseClick += new MouseEventHandler((_o, _e) =>
            {
                // Ceiling division gives the page count, e.g. 9 presets with pagesize 4 give (9 +
                // 3) / 4 = 3 pages, so the last index is 2.
                var pageCount = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex == pageCount - 1) return;
                _pageindex++;
                Fill();
            });

            var count = bodyList.Count();
            // With no lines the count is 0 and the total page count becomes 0.
            _orderItemToatalPage = Convert.ToInt32(Math.Ceiling(count * 1.0 / _orderItemSize));
            // Each line's refund quantity starts at its sold quantity, so a fractional sold
            // quantity below 1 defaults to that same fraction.
            bodyList.ForEach(f => f.refund_quantity = f.sl);
            BindProducts();
            BindPayTypes();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tableLayoutPanel2_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {

        }
        /// <summary>
        /// Adds one row per payment record of the bill, with the method name on the left and the
        /// money symbol plus amount on the right. The rows go into flpPayTypes, which stays hidden
        /// until original-route refund is checked.
        /// </summary>
        private void BindPayTypes()
        {
            var skcList = _skcBLL.GetPayTypesByBillId(_id_bill);
            foreach (var skc in skcList)
            {
                var itemPanel = new Panel()
                {
                    Location = new System.Drawing.Point(3, 3),
                    Name = "panelPayType",
                    Size = new System.Drawing.Size(432, 31),
                    TabIndex = 0,
                };
                var lblPayTypeName = new Label()
                {
                    AutoSize = true,
                    Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                    Location = new System.Drawing.Point(4, 6),
                    Name = "lblPayTypeName",
                    Size = new System.Drawing.Size(61, 19),
                    TabIndex = 1,
                    Text = skc.pay_type_name,
                };
                var lblPayAmount = new Label()
                {
                    AutoSize = true,
                    Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                    Location = new System.Drawing.Point(355, 4),
                    Name = "lblPayAmount",
                    Size = new System.Drawing.Size(52, 19),
                    TabIndex = 2,
                    Text = $"{ParamController._money_symbol}{skc.je.Digit(_je_digit)}",
                };
                itemPanel.Controls.Add(lblPayAmount);
                itemPanel.Controls.Add(lblPayTypeName);
                this.flpPayTypes.Controls.Add(itemPanel);
            }
        }
        private void BindProducts()
        {
            flProducts.Controls.Clear();
            foreach (var item in bodyList.OrderBy(o => o.rq_create).Skip((_orderItemIndex - 1) * _orderItemSize).Take(_orderItemSize))
            {
                // Writes the Digit-formatted amount and quantity back into the shared bodyList
                // objects. Lines that have been shown therefore carry these values into the totals
                // and the refund bill.
                item.je = item.je.Digit(_je_digit);
                item.refund_quantity = item.refund_quantity.Digit(_sl_digit);
                UcRefundItem _item = new UcRefundItem(item);
                flProducts.Controls.Add(_item);
                // Each new control gets its own subscription; when a control is checked or
                // changed, this recomputes the totals from bodyList.
                _item.ChekcedEvent += UcItem_ChekcedEvent;
            }
        }

        /// <summary>
        /// The whole-order handler is detached while ckbAll.Checked is set here and attached again
        /// at the end. This keeps the update from running ckbAll_CheckedChangeEvent, which would
        /// overwrite every line's selection and quantity.
        /// </summary>
        private void UcItem_ChekcedEvent(OrderRefund arg)
        {
            ckbAll.CheckedChangeEvent -= ckbAll_CheckedChangeEvent;
            // Whole-order is on only when the checked refund quantities add up to the total sold
            // quantity of all lines. E.g. lines sold 2 and 1, both checked at 2 and 1, give 3 ==
            // 3; refunding only 1 of the first gives 2 != 3. Only the sums are compared, not each
            // line.
            ckbAll.Checked = bodyList.Sum(s => s.sl) == bodyList.Where(s => s.is_checked).Sum(s => s.refund_quantity);
            // Each checked line refunds (je_ys - je_yh_fp) / sl for each unit returned; e.g. je_ys
            // 30, je_yh_fp 3, sl 3 and refund 2 give 9 x 2 = 18.
            lblRefundTotal.Text = ParamController._money_symbol + bodyList.Where(s => s.is_checked).Sum(_item => (_item.je_ys - _item.je_yh_fp) / _item.sl * _item.refund_quantity).Digit(_je_digit);
            lblTotalCount.Text = bodyList.Where(s => s.is_checked).Sum(s => s.refund_quantity).ToString();
            // Original-route refund is offered only for a whole-order refund; leaving whole-order
            // also unchecks it.
            if (ckbAll.Checked) 
            {
                ckbOriginalRfund.Enabled = ckbOriginalRfund.Checked = true;
            }
            else
            {
                ckbOriginalRfund.Enabled = ckbOriginalRfund.Checked = false;
            }
           ckbAll.CheckedChangeEvent += ckbAll_CheckedChangeEvent;
        }

        /// <summary>
        /// Returns at once if the container already has cells, so repeated calls don't duplicate
        /// the grid. Each cell is a hidden XLabel holding a hidden child named "selected", which
        /// Fill finds by that name. Clicking a cell appends its text to the reason box.
        /// </summary>
        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            if (container.Controls.Count > 0)
                return;
            var _areaw = container.Width;
            var _areah = container.Height;
            _pagesize = _xcount * _ycount;
            var _cw = (_areaw - _xcount * _margin - _margin) / _xcount;
            var _ch = _cw;
            for (int i = 1; i <= _pagesize; i++)
            {
                XLabel item = new XLabel()
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(215, 215, 215),
                    _ForeColor = Color.FromArgb(134, 134, 134),
                    _Radius = 5,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(134, 134, 134),
                    Location = new System.Drawing.Point(61, 384),
                    Size = new System.Drawing.Size(180, 42),
                    Margin = new Padding(5),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Visible = false,
                };
                var selected = new Label()
                {
                    Name = "selected",
                    Image = UI.Properties.Resources.selected,
                    Width = 23,
                    Height = 23,
                    BackColor = Color.Transparent,
                    Location = new System.Drawing.Point(155, 15),
                    Visible = false,
                };
                item.Controls.Add(selected);
                item.Click += SelectedRemark_Click;
                container.Controls.Add(item);
            }
        }
        /// <summary>
        /// Shows the current page of presets in the existing cells. Any "selected" marker is
        /// cleared, and cells past the end of the list are hidden. E.g. 6 presets on page 1 give
        /// presets 5 and 6 to cells 0 and 1 and hide cells 2 and 3.
        /// </summary>
        private void Fill()
        {
            _pagecount = _list.Count;
            // Only shows the arrows here; hiding them for a short list is done once in Load.
            if (_pagecount > _pagesize)
            {
                this.lblPrevious.Visible = this.lblNext.Visible = true;
            }
            var groups = _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Tb_Sjzd item = null;
                if (groups.Count() > i)
                    item = groups[i];
                if (container.Controls[i] is XLabel)
                {
                    XLabel container_item = (XLabel)container.Controls[i];
                    var selected = container_item.Controls.Find("selected", false).FirstOrDefault();
                    if (selected != null)
                    {
                        selected.Visible = false;
                    }
                    if (item == null)
                    {
                        container_item.Visible = false;
                        continue;
                    }
                    container_item.Visible = true;
                    container_item.Text = item.mc;
                }
            }
        }
        /// <summary>
        /// Appends the clicked preset plus a full-width semicolon unless the box already contains
        /// that text. The check is a substring test, so a preset already present inside typed text
        /// is not added again. The caret is then moved to the end.
        /// </summary>
        private void SelectedRemark_Click(object sender, EventArgs e)
        {
            var origin = this.txtValue.Text;

            var selected = sender as XLabel;
            if (!origin.Contains(selected.Text))
            {
                origin += selected.Text + "；";
            }
            this.txtValue.Text = origin;
            txtValue.Select(txtValue.MaxLength, 0);
        }

        /// <summary>
        /// The hint label lies over the text box, so clicking it moves focus to the box beneath.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.lblTips))
            {
                this.txtValue.Focus();
            }
        }

        /// <summary>
        /// The hint label is visible only while the reason box is empty.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtValue))
            {
                this.lblTips.Visible = this.txtValue.Text.Length < 1;
            }
        }

        /// <summary>
        /// Clamps at the first page before rebinding.
        /// </summary>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            _orderItemIndex--;
            if (_orderItemIndex <= 1)
            {
                _orderItemIndex = 1;
            }
            BindProducts();
        }

        private void lblRefundTotal_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clamps at the last page. With no lines the total is 0, so the index drops to 0; Skip
        /// with a negative count skips nothing and an empty list still binds.
        /// </summary>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            _orderItemIndex++;
            if (_orderItemIndex >= _orderItemToatalPage)
            {
                _orderItemIndex = _orderItemToatalPage;
            }
            BindProducts();
        }

        /// <summary>
        /// Sets every line's check to match whole-order. When checking, each quantity is reset to
        /// the full sold quantity; when unchecking, quantities stay as they are. Only the controls
        /// on the current page are refreshed; other pages are rebuilt from the same objects when
        /// shown.
        /// </summary>
        private void ckbAll_CheckedChangeEvent(object sender, EventArgs e)
        {
            foreach (var p in bodyList)
            {
                p.is_checked = ckbAll.Checked;
                if (ckbAll.Checked) p.refund_quantity = p.sl.Digit(_sl_digit);
            }
            foreach (UcRefundItem item in flProducts.Controls)
            {
                item.Reflesh();
            }
        }

        /// <summary>
        /// Ties the payment list's visibility to this box. Checking it clears the other two
        /// methods, so at most one refund method is selected.
        /// </summary>
        private void ckbOriginalRfund_CheckedChangeEvent(object sender, EventArgs e)
        {
            this.flpPayTypes.Visible = ckbOriginalRfund.Checked;
            if (ckbOriginalRfund.Checked)
            {
                ckbCashRefund.Checked = ckbStoredCard.Checked =false;
            }
        }

        /// <summary>
        /// Checking cash clears the other two methods; unchecking changes nothing else.
        /// </summary>
        private void ckbCashRefund_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (ckbCashRefund.Checked) 
            {
                ckbOriginalRfund.Checked = ckbStoredCard.Checked = false;
            }
        }

        /// <summary>
        /// Checking stored card clears the other two methods; unchecking changes nothing else.
        /// </summary>
        private void ckbStoredCard_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (ckbStoredCard.Checked)
            {
                ckbOriginalRfund.Checked = ckbCashRefund.Checked = false;
            }
        }

        /// <summary>
        /// Validates in order: a reason (typed or picked, trimmed), at least one checked line, then
        /// a refund method. Each failure shows a message and returns before anything is built.
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            string paypsw = string.Empty;
            var refundRemark = string.Empty;
            if (!string.IsNullOrEmpty(this.txtValue.Text.Trim()))
            {
                refundRemark += this.txtValue.Text.Trim();
            }
            if (string.IsNullOrEmpty(refundRemark))
            {
                using (Messages msg = new Messages("请选择或填写退款原因", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // Deferred query: every Count, Sum and foreach below evaluates is_checked at that
            // moment.
            var orderitems = bodyList.Where(s => s.is_checked);

            if (orderitems.Count() <= 0)
            {
                using (Messages msg = new Messages("请选择要退款的订单项", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            if (!ckbOriginalRfund.Checked && !ckbCashRefund.Checked && !ckbStoredCard.Checked)
            {
                using (Messages msg = new Messages("请选择退款方式", false))
                {
                    msg.ShowDialog();
                }
                return;
            }

            #region build order-head

            // A new id and bill number come from Td_Pos_1BLL, with the current time as a
            // "yyyy-MM-dd HH:mm:ss" string for the head and lines.
            var id = Guid.NewGuid().ToString();
            var dh = new Td_Pos_1BLL().BuildBillDhNumber;
            var rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Whole-order copies the original head's totals as they are. A partial refund instead
            // prorates each checked line by refund_quantity / sl.
            var isrefund_total = ckbAll.Checked;
            // Prorated receivable, e.g. one line je_ys 30, je_yh_fp 3, sl 3 refunding 1 gives 9.
            var refund_je_ys = isrefund_total ? _selectedOrder.je_ys : orderitems.Sum(_item => (_item.je_ys - _item.je_yh_fp) / _item.sl * _item.refund_quantity).Digit(_je_digit);
            var refund_je_mx = isrefund_total ? _selectedOrder.je_yh_mxtotal : orderitems.Sum(_item => _item.je_yh_total / _item.sl * _item.refund_quantity).Digit(_je_digit);
            var refund_je_total = isrefund_total ? _selectedOrder.je_yh_total : orderitems.Sum(_item => (_item.je_yh_total + _item.je_yh_fp) / _item.sl * _item.refund_quantity).Digit(_je_digit);
            // Every amount and point total is stored negated, which marks this head as the
            // reversal of the original. The amounts paid and received both equal the negated
            // receivable, and the change returned is 0. Rounding-off (je_cl) is carried over only
            // for a whole-order refund and is 0 otherwise. The head links back to the original
            // through id_bill_origin.
            var _head = new Td_Ls_1()
            {
                id_shop = _selectedOrder.id_shop,
                bm_djlx = FlagDjlx.退单.ToString(), //单据类型退货
                dh = dh,
                id_bill_origin = _selectedOrder.id, //退单对应原单
                bm_djlx_origin = _selectedOrder.bm_djlx_origin,
                bz = refundRemark, //退单原因
                flag_type = _selectedOrder.flag_type, //销售类型
                id = id, //主键
                id_hy = _selectedOrder.id_hy,//会员
                id_jbr = _selectedOrder.id_jbr,//经办人
                id_lszd = _selectedOrder.id_lszd,//前台机号
                id_lsjb = _selectedOrder.id_lsjb,//小票号
                paihao = _selectedOrder.paihao,//排号
                zk = _selectedOrder.zk, //折扣
                je_cl = -(isrefund_total ? _selectedOrder.je_cl : 0),//抹零 
                je_yhzd = -(isrefund_total ? _selectedOrder.je_yhzd : orderitems.Sum(_item => _item.je_yh_fp / _item.sl * _item.refund_quantity).Digit(_je_digit)),
                je_mxtotal = -(isrefund_total ? _selectedOrder.je_mxtotal : orderitems.Sum(_item => _item.je / _item.sl * _item.refund_quantity).Digit(_je_digit)), //金额
                je_ss = -refund_je_ys,//实收
                je_yh_mxtotal = -refund_je_mx,//优惠
                je_yh_total = -refund_je_total,
                je_ys = -refund_je_ys, //应收
                je_ys_mxtotal = -(isrefund_total ? _selectedOrder.je_ys : orderitems.Sum(_item => _item.je_ys / _item.sl * _item.refund_quantity).Digit(_je_digit)),//实得滴减
                je_zh = 0, //找回 
                rq = rq_create,//日期 
                jf_sp_mxtotal = -(isrefund_total ? _selectedOrder.jf_sp_mxtotal : orderitems.Sum(_item => _item.jf_sp / _item.sl * _item.refund_quantity).Digit(_je_digit)),
                jf_yd_mxtotal = -(isrefund_total ? _selectedOrder.jf_yd_mxtotal : orderitems.Sum(_item => _item.jf_yd / _item.sl * _item.refund_quantity).Digit(_je_digit)),
            };
            #endregion
            #region build order-body
            // One negative line per checked item, linked to the new head by id_bill. Amounts are
            // copied whole or prorated as in the head, quantity is the negated sold or refund
            // quantity, and prices and promotion fields are copied as they are.
            var _body = new List<Td_Ls_2>();
            foreach (var _item in orderitems)
            {
                _body.Add(new Td_Ls_2()
                {
                    id = Guid.NewGuid().ToString(),
                    id_shop = _item.id_shop,
                    id_sp = _item.id_sp,
                    je_ys = -(isrefund_total ? _item.je_ys : _item.je_ys / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    je_yh_total = -(isrefund_total ? _item.je_yh_total : _item.je_yh_total / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    je_yh_fp = -(isrefund_total ? _item.je_yh_fp : _item.je_yh_fp / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    bz = _item.bz,
                    dj = _item.dj,
                    dj_hy = _item.dj_hy,
                    dj_ls = _item.dj_ls,
                    dj_tj = _item.dj_tj,
                    dw = _item.dw,
                    id_bill = _head.id,
                    id_billcx = _item.id_billcx,
                    id_billcx_zsz = _item.id_billcx_zsz,
                    id_shopsp = _item.id_shopsp,
                    je = -(isrefund_total ? _item.je : _item.je / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    je_yh = -(isrefund_total ? _item.je_yh : _item.je_yh / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    je_yh_cx = -(isrefund_total ? _item.je_yh_cx : _item.je_yh_cx / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    je_yh_cx_zsz = -(isrefund_total ? _item.je_yh_cx_zsz : _item.je_yh_cx_zsz / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    je_zk = -(isrefund_total ? _item.je_zk : _item.je_zk / _item.sl * _item.refund_quantity).Digit(_je_digit),
                    rq_create = rq_create,
                    rulename_cx = _item.rulename_cx,
                    rulename_cx_zsz = _item.rulename_cx_zsz,
                    sl = -(isrefund_total ? _item.sl : _item.refund_quantity),
                    sl_cx = _item.sl_cx,
                    zk = _item.zk,
                    sl_cx_zsz = _item.sl_cx_zsz,
                    xh = _item.xh,
                    jf_sp = _item.jf_sp,
                    jf_yd = -(isrefund_total ? _item.jf_yd : _item.jf_yd / _item.sl * _item.refund_quantity).Digit(_je_digit)
                });
            }
            #endregion
            #region 根据订单中的付款方式设置退款方式

            //退款方式
            var tb_Pays = new Tb_PayBLL().Get().ToList();
            // The original order's payment records, used by original-route refund.
            var tb_sks = _skcBLL.GetListBeforeNotUpload(_selectedOrder.id);

            List<Td_Ls_Sk> _sklist = new List<Td_Ls_Sk>();
            string payTypeName = string.Empty;
            // New payment number used as dh_pay for the cash and stored-card rows; an empty number
            // stops the refund before any method is handled.
            string dh_number = new Td_Pos_1BLL().BuildBillNumber;
            int? payflag_type = 0;
            if (dh_number =="")
            {
                using (Messages msg = new Messages("不能进行原路退款", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // Original route adds one negative row per original payment and keeps its dh_pay.
            // id_pay is null when the payment method is not found in tb_Pays.
            if (ckbOriginalRfund.Checked)//原路退
            {
                List<int?> list = new List<int?>();
                if (tb_sks!=null && tb_sks.Count > 0)
                {
                    foreach (var item in tb_sks)
                    {
                        Tb_Pay tb_Pay = tb_Pays.FirstOrDefault(s => s.id == item.id_pay);
                        payflag_type = tb_Pay?.flag_type;
                        list.Add(payflag_type);
                        Td_Ls_Sk td_Ls_Sk = new Td_Ls_Sk
                        {
                            xh = 1,
                            bm_yhq = "",
                            id_yhq = "",
                            dh_pay = item.dh_pay,
                            flag_sk = 1,
                            id = Guid.NewGuid().ToString(),
                            id_bill = _head.id,
                            id_hy = _head.id_hy,
                            id_pay = tb_Pay?.id,
                            je = -item.je,
                            id_shop = _head.id_shop,
                            je_ye = 0,
                            membercard = "",
                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                        };
                        _sklist.Add(td_Ls_Sk);
                    }
                }
                
                // With several payments the first flag that isn't cash, coupon or points decides
                // the flow, e.g. cash plus stored card gives stored card. FirstOrDefault on int?
                // yields null if every payment is of those three kinds.
                if (list.Count > 1)
                {
                    payflag_type = list.Where(s => s != ((int)PayType.现金支付) && s != ((int)PayType.优惠抵扣券) && s != ((int)PayType.积分支付)).FirstOrDefault();
                }
                // A stored-card payment needs a member. If the order has none, FrmMember lets one
                // be picked; its event sets both the local member and the order's id_hy.
                if (payflag_type == (int?)PayType.会员储值卡支付)
                {
                    Model.Member member = null;
                    if (string.IsNullOrEmpty(_selectedOrder.id_hy))
                    {
                        using (var memberform = new FrmMember(null,"-1"))
                        {
                            memberform.TransfEvent += new FrmMember.TransfDelegate(delegate (Model.Member memberSelected)
                            {
                                member = memberSelected;
                                _selectedOrder.id_hy = member.baseinfo.id;
                            });
                            memberform.ShowDialog(this);
                        }
                    }
                    // Aborts when the member picker was closed without a choice.
                    if (member == null && string.IsNullOrEmpty(_selectedOrder.id_hy))
                    {
                        return;
                    }
                    Member _member = new Member();
                    _member.baseinfo = new Baseinfo { id = _selectedOrder.id_hy };
                    using (FrmMemberTradePwd hypsw = new FrmMemberTradePwd(_member))
                    {
                        hypsw.TransfEvent += new FrmMemberTradePwd.TransfDelegate(delegate (string str)
                        {
                            paypsw = str;
                        });
                        // The trade-password dialog is shown only when free payment is not
                        // allowed; cancelling it aborts the refund.
                        if (!hypsw.isallow_freepay(0) && hypsw.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    
                }
            }
            // Cash refund adds one row with the first cash-type payment method. Its amount is the
            // head receivable, which is already negative.
            if (ckbCashRefund.Checked)//现金退
            {
                Tb_Pay tb_Pay = tb_Pays.FirstOrDefault(s => s.flag_type == ((int)PayType.现金支付));
                payTypeName = tb_Pay?.mc;
                payflag_type = tb_Pay?.flag_type;
                Td_Ls_Sk _sk = new Td_Ls_Sk()
                {
                    xh = 1,
                    bm_yhq = "",
                    id_yhq = "",
                    dh_pay = dh_number,
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = _head.id,
                    id_hy = _head.id_hy,
                    id_pay = tb_Pay?.id,
                    je = _head.je_ys,
                    id_shop = _head.id_shop,
                    je_ye = 0,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                _sklist.Add(_sk);
            }
            else if (ckbStoredCard.Checked)
            {
                // Stored-card refund goes through the same member and password steps as original
                // route. The head then takes the member id before the card row is added.
                payflag_type = (int?)PayType.会员储值卡支付;
                Model.Member member = null;
                if (string.IsNullOrEmpty(_selectedOrder.id_hy))
                {
                    using (var memberform = new FrmMember(null,"-1"))
                    {
                        memberform.TransfEvent += new FrmMember.TransfDelegate(delegate (Model.Member memberSelected)
                        {
                            member = memberSelected;
                            _selectedOrder.id_hy = member.baseinfo.id;
                        });
                        memberform.ShowDialog(this);
                    }
                }
                if (member == null && string.IsNullOrEmpty(_selectedOrder.id_hy))
                {
                    return;
                }
                Member _member = new Member();
                _member.baseinfo = new Baseinfo { id = _selectedOrder.id_hy };
                using (FrmMemberTradePwd hypsw = new FrmMemberTradePwd(_member))
                {
                    hypsw.TransfEvent += new FrmMemberTradePwd.TransfDelegate(delegate (string str)
                    {
                        paypsw=str;
                    });
                    if (!hypsw.isallow_freepay(0) && hypsw.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                _head.id_hy = _selectedOrder.id_hy;
                Tb_Pay tb_Pay = tb_Pays.FirstOrDefault(s => s.flag_type == (int)PayType.会员储值卡支付);
                Td_Ls_Sk _sk = new Td_Ls_Sk()
                {
                    xh = 1,
                    bm_yhq = "",
                    id_yhq = "",
                    dh_pay = dh_number,
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = _head.id,
                    id_hy = _head.id_hy,
                    id_pay = tb_Pay?.id,
                    je = _head.je_ys,
                    id_shop = _head.id_shop,
                    je_ye = 0,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                _sklist.Add(_sk);
            }
            #endregion
            // work hands its argument back unchanged. complete handles the BaseResult: success
            // builds the receipt data, shows the refund and confirms; failure shows the first
            // message or a fallback text and closes on OK.
            Func<BaseResult, BaseResult> work = (s) =>
            {
                return s;
            };
            Action<BaseResult> complete = (br) =>
            {
                if (br.Success)
                {
                    PrintRefund();
                    new MainController();
                    // Writes the new head's bill number back through the BuildBillDhNumber setter.
                    new BLL.Td_Pos_1BLL().BuildBillDhNumber = _head.dh;
                    // payTypeName is filled only by the cash branch, so other methods show the
                    // amount with an empty method name.
                    using (Messages msg = new Messages("退款成功", $"退款明细：{payTypeName} ¥{_head.je_ys}", true, false,null,null,5))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            // The caller is notified only when the success message is confirmed
                            // with OK.
                            if (TransfEvent != null) TransfEvent();
                            Close();
                        }
                    }
                }
                else
                {
                    using (Messages msg = new Messages("退款失败：" + (br.Message.FirstOrDefault() ?? "请联系供应商"), true, false, null, null, 5, true))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            Close();
                        }
                    }
                }
            };
            this.DoWorkAsync(work, complete, true, 0, null, true);
        }

        /// <summary>
        /// Runs only when the print checkbox is checked. It reloads the original order, its
        /// payments and its lines (ids "-1" and "0" excluded) and maps them to print types. Lines
        /// with both product ids "0" get fixed name, spec and unit; the others take theirs from the
        /// shop product, or null if it is not found. The results go into a Hashtable under title,
        /// head, lines, payments and refund keys.
        /// </summary>
        private void PrintRefund()
        {
            if (checkBoxEx2.Checked)
            {
                if (_selectedOrder == null) return;
                var order = new Td_Ls_1cBLL().GetItem(_selectedOrder.id);
                var head = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1c>(order);
                var sks = new Td_Ls_SkcBLL().GetListBeforeNotUpload(order.id);
                var body = EntityUtil.Mapper<Line, OrderRefund>(EntityUtil.Mapper<OrderRefund, Td_Ls_2c>(new Td_Ls_2cBLL().GetOrderList(order.id)).Where(s => s.id != "-1" && s.id != "0").ToList());
                var _shopsp = new Tb_ShopspBLL();
                foreach (var item in body)
                {
                    // Looks a line up by id; this finds item itself unless ids repeat in body.
                    var _item = body.FirstOrDefault(t => t.id == item.id);
                    if (_item != null)
                    {
                        //从t_b_shopsp 取值
                        if (_item.id_sp == "0" && _item.id_shopsp == "0")
                        {
                            _item.mc = "无码商品";
                            _item.gg = "个";
                            _item.dw =  "个";
                        }
                        else
                        {
                            var shopsp = _shopsp.GetItem(new { id = _item.id_shopsp });
                            _item.mc = shopsp?.mc;
                            _item.id_spfl = shopsp?.id_spfl;
                            _item.gg = shopsp?.gg;
                            _item.dw = shopsp?.dw;
                            _item.barcode = shopsp?.barcode;
                        }
                    }
                }
                Hashtable data = new Hashtable();
                var pos_sks = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(sks);
                data.Add("_title", "退单结账单");
                data.Add("_head", head);
                data.Add("_lines", body);
                data.Add("_sks", pos_sks);
                data.Add("_refund", "退单");
                var _printsvr = new PrinterBLL();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if any, before the base form.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the form. The checkbox, refund button, reason box and product paging
        /// handlers are attached here, while the reason-grid arrows get their handlers in Load. The
        /// pay-type list starts hidden and the print checkbox starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            flpPayTypes = new FlowLayoutPanel();
            ckbStoredCard = new CheckBoxEx();
            label16 = new Label();
            btnRefund = new XLabel();
            label14 = new Label();
            ckbCashRefund = new CheckBoxEx();
            ckbOriginalRfund = new CheckBoxEx();
            label13 = new Label();
            label12 = new Label();
            checkBoxEx2 = new CheckBoxEx();
            label11 = new Label();
            panel4 = new Panel();
            lblNext = new Label();
            lblPrevious = new Label();
            container = new FlowLayoutPanel();
            label10 = new Label();
            hyborder = new XPanel();
            lblTips = new Label();
            txtValue = new TextBox();
            panel3 = new Panel();
            lblRefundTotal = new Label();
            lblTotalCount = new Label();
            label7 = new Label();
            label6 = new Label();
            ckbAll = new CheckBoxEx();
            page = new XPanel();
            pageline = new Label();
            bodyNext = new Label();
            bodyPrevious = new Label();
            flProducts = new FlowLayoutPanel();
            panel2 = new Panel();
            label4 = new Label();
            label3 = new Label();
            labelProductName = new Label();
            label2 = new Label();
            label5 = new Label();
            btnExit = new Label();
            label1 = new Label();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            hyborder.SuspendLayout();
            panel3.SuspendLayout();
            page.SuspendLayout();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Window;
            panel1.Controls.Add(flpPayTypes);
            panel1.Controls.Add(ckbStoredCard);
            panel1.Controls.Add(label16);
            panel1.Controls.Add(btnRefund);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(ckbCashRefund);
            panel1.Controls.Add(ckbOriginalRfund);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(label12);
            panel1.Controls.Add(checkBoxEx2);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(label10);
            panel1.Controls.Add(hyborder);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(flProducts);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(btnExit);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1050, 733);
            panel1.TabIndex = 1;
            // 
            // flpPayTypes
            // 
            flpPayTypes.BackColor = Color.FromArgb(234, 242, 251);
            flpPayTypes.Location = new Point(582, 536);
            flpPayTypes.Name = "flpPayTypes";
            flpPayTypes.Size = new Size(438, 96);
            flpPayTypes.TabIndex = 48;
            flpPayTypes.Visible = false;
            // 
            // ckbStoredCard
            // 
            ckbStoredCard.Checked = false;
            ckbStoredCard.Font = new Font("微软雅黑", 10.5F);
            ckbStoredCard.Location = new Point(893, 501);
            ckbStoredCard.Margin = new Padding(4, 5, 4, 5);
            ckbStoredCard.Name = "ckbStoredCard";
            ckbStoredCard.Size = new Size(103, 37);
            ckbStoredCard.TabIndex = 47;
            ckbStoredCard.TextValue = "退到储值卡";
            ckbStoredCard.CheckedChangeEvent += ckbStoredCard_CheckedChangeEvent;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("微软雅黑", 10.5F);
            label16.ForeColor = Color.Red;
            label16.Location = new Point(573, 640);
            label16.Name = "label16";
            label16.Size = new Size(405, 20);
            label16.TabIndex = 46;
            label16.Text = "( 整单退可原路退款，部分退不支持原路退款，优惠券不作退回 )";
            // 
            // btnRefund
            // 
            btnRefund._BackColor = Color.FromArgb(30, 180, 152);
            btnRefund._Border = 0;
            btnRefund._BorderColor = Color.White;
            btnRefund._ForeColor = Color.White;
            btnRefund._Radius = 10;
            btnRefund.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnRefund.BackColor = Color.Transparent;
            btnRefund.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnRefund.Location = new Point(578, 673);
            btnRefund.Name = "btnRefund";
            btnRefund.Size = new Size(442, 42);
            btnRefund.TabIndex = 45;
            btnRefund.Text = "退货退款";
            btnRefund.TextAlign = ContentAlignment.MiddleCenter;
            btnRefund.Click += btnRefund_Click;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label14.ForeColor = Color.FromArgb(81, 81, 81);
            label14.Location = new Point(573, 475);
            label14.Name = "label14";
            label14.Size = new Size(74, 21);
            label14.TabIndex = 42;
            label14.Text = "退款方式";
            // 
            // ckbCashRefund
            // 
            ckbCashRefund.Checked = false;
            ckbCashRefund.Font = new Font("微软雅黑", 10.5F);
            ckbCashRefund.Location = new Point(751, 501);
            ckbCashRefund.Margin = new Padding(4, 5, 4, 5);
            ckbCashRefund.Name = "ckbCashRefund";
            ckbCashRefund.Size = new Size(94, 37);
            ckbCashRefund.TabIndex = 41;
            ckbCashRefund.TextValue = "现金退款";
            ckbCashRefund.CheckedChangeEvent += ckbCashRefund_CheckedChangeEvent;
            // 
            // ckbOriginalRfund
            // 
            ckbOriginalRfund.Checked = false;
            ckbOriginalRfund.Font = new Font("微软雅黑", 10.5F);
            ckbOriginalRfund.Location = new Point(577, 501);
            ckbOriginalRfund.Margin = new Padding(4, 5, 4, 5);
            ckbOriginalRfund.Name = "ckbOriginalRfund";
            ckbOriginalRfund.Size = new Size(94, 37);
            ckbOriginalRfund.TabIndex = 40;
            ckbOriginalRfund.TextValue = "原路退款";
            ckbOriginalRfund.CheckedChangeEvent += ckbOriginalRfund_CheckedChangeEvent;
            // 
            // label13
            // 
            label13.BackColor = Color.FromArgb(215, 215, 215);
            label13.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label13.ForeColor = Color.FromArgb(81, 81, 81);
            label13.Location = new Point(566, 457);
            label13.Name = "label13";
            label13.Size = new Size(500, 1);
            label13.TabIndex = 39;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label12.ForeColor = Color.FromArgb(81, 81, 81);
            label12.Location = new Point(573, 382);
            label12.Name = "label12";
            label12.Size = new Size(74, 21);
            label12.TabIndex = 38;
            label12.Text = "打印票据";
            // 
            // checkBoxEx2
            // 
            checkBoxEx2.Checked = true;
            checkBoxEx2.Font = new Font("微软雅黑", 10.5F);
            checkBoxEx2.Location = new Point(577, 408);
            checkBoxEx2.Margin = new Padding(4, 5, 4, 5);
            checkBoxEx2.Name = "checkBoxEx2";
            checkBoxEx2.Size = new Size(131, 37);
            checkBoxEx2.TabIndex = 36;
            checkBoxEx2.TextValue = "打印退单结账单";
            // 
            // label11
            // 
            label11.BackColor = Color.FromArgb(215, 215, 215);
            label11.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label11.ForeColor = Color.FromArgb(81, 81, 81);
            label11.Location = new Point(567, 365);
            label11.Name = "label11";
            label11.Size = new Size(500, 1);
            label11.TabIndex = 35;
            // 
            // panel4
            // 
            panel4.Controls.Add(lblNext);
            panel4.Controls.Add(lblPrevious);
            panel4.Controls.Add(container);
            panel4.Location = new Point(564, 201);
            panel4.Name = "panel4";
            panel4.Size = new Size(451, 148);
            panel4.TabIndex = 34;
            // 
            // lblNext
            // 
            lblNext.BackColor = Color.Transparent;
            lblNext.Cursor = Cursors.Hand;
            lblNext.Image = UI.Properties.Resources.page_right;
            lblNext.Location = new Point(419, 22);
            lblNext.Name = "lblNext";
            lblNext.Size = new Size(29, 105);
            lblNext.TabIndex = 36;
            // 
            // lblPrevious
            // 
            lblPrevious.BackColor = Color.Transparent;
            lblPrevious.Cursor = Cursors.Hand;
            lblPrevious.Image = UI.Properties.Resources.page_left;
            lblPrevious.Location = new Point(0, 22);
            lblPrevious.Name = "lblPrevious";
            lblPrevious.Size = new Size(30, 105);
            lblPrevious.TabIndex = 35;
            // 
            // container
            // 
            container.Location = new Point(33, 22);
            container.Name = "container";
            container.Size = new Size(380, 105);
            container.TabIndex = 34;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            label10.ForeColor = Color.FromArgb(81, 81, 81);
            label10.Location = new Point(573, 64);
            label10.Name = "label10";
            label10.Size = new Size(74, 21);
            label10.TabIndex = 33;
            label10.Text = "退单原因";
            // 
            // hyborder
            // 
            hyborder._BackColor = Color.White;
            hyborder._Border = 1;
            hyborder._BorderColor = Color.FromArgb(85, 155, 225);
            hyborder._Radius = 8;
            hyborder.BackColor = Color.Transparent;
            hyborder.Controls.Add(lblTips);
            hyborder.Controls.Add(txtValue);
            hyborder.Location = new Point(597, 100);
            hyborder.Name = "hyborder";
            hyborder.Size = new Size(370, 86);
            hyborder.TabIndex = 32;
            // 
            // lblTips
            // 
            lblTips.BackColor = Color.White;
            lblTips.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTips.ForeColor = Color.FromArgb(161, 161, 161);
            lblTips.Location = new Point(15, 10);
            lblTips.Name = "lblTips";
            lblTips.Size = new Size(348, 67);
            lblTips.TabIndex = 3;
            lblTips.Text = "请选择或输入退单原因";
            lblTips.Click += new EventHandler(Label_Click);
            // 
            // txtValue
            // 
            txtValue.BackColor = Color.White;
            txtValue.BorderStyle = BorderStyle.None;
            txtValue.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            txtValue.ForeColor = Color.FromArgb(51, 51, 51);
            txtValue.Location = new Point(6, 7);
            txtValue.Multiline = true;
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(354, 73);
            txtValue.TabIndex = 0;
            txtValue.TextChanged += new EventHandler(Text_TextChanged);
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(248, 248, 248);
            panel3.Controls.Add(lblRefundTotal);
            panel3.Controls.Add(lblTotalCount);
            panel3.Controls.Add(label7);
            panel3.Controls.Add(label6);
            panel3.Controls.Add(ckbAll);
            panel3.Controls.Add(page);
            panel3.Location = new Point(3, 662);
            panel3.Name = "panel3";
            panel3.Size = new Size(557, 68);
            panel3.TabIndex = 17;
            // 
            // lblRefundTotal
            // 
            lblRefundTotal.AutoSize = true;
            lblRefundTotal.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblRefundTotal.ForeColor = Color.FromArgb(13, 13, 13);
            lblRefundTotal.Location = new Point(456, 26);
            lblRefundTotal.Name = "lblRefundTotal";
            lblRefundTotal.Size = new Size(44, 20);
            lblRefundTotal.TabIndex = 18;
            lblRefundTotal.Text = "¥0.00";
            lblRefundTotal.Click += new EventHandler(this.lblRefundTotal_Click);
            // 
            // lblTotalCount
            // 
            lblTotalCount.AutoSize = true;
            lblTotalCount.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblTotalCount.ForeColor = Color.FromArgb(13, 13, 13);
            lblTotalCount.Location = new Point(356, 26);
            lblTotalCount.Name = "lblTotalCount";
            lblTotalCount.Size = new Size(17, 20);
            lblTotalCount.TabIndex = 17;
            lblTotalCount.Text = "0";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label7.ForeColor = Color.FromArgb(94, 94, 94);
            label7.Location = new Point(390, 26);
            label7.Name = "label7";
            label7.Size = new Size(23, 20);
            label7.TabIndex = 16;
            label7.Text = "件";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label6.ForeColor = Color.FromArgb(94, 94, 94);
            label6.Location = new Point(296, 26);
            label6.Name = "label6";
            label6.Size = new Size(37, 20);
            label6.TabIndex = 15;
            label6.Text = "合计";
            // 
            // ckbAll
            // 
            ckbAll.Checked = false;
            ckbAll.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ckbAll.Location = new Point(186, 21);
            ckbAll.Margin = new Padding(3, 4, 3, 4);
            ckbAll.Name = "ckbAll";
            ckbAll.Size = new Size(78, 31);
            ckbAll.TabIndex = 14;
            ckbAll.TextValue = "整单退";
            ckbAll.CheckedChangeEvent += ckbAll_CheckedChangeEvent;
            // 
            // page
            // 
            page._BackColor = Color.White;
            page._Border = 1;
            page._BorderColor = Color.FromArgb(204, 204, 204);
            page._Radius = 15;
            page.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            page.Controls.Add(pageline);
            page.Controls.Add(bodyNext);
            page.Controls.Add(bodyPrevious);
            page.Location = new Point(3, 15);
            page.Name = "page";
            page.Size = new Size(90, 38);
            page.TabIndex = 13;
            // 
            // pageline
            // 
            pageline.BackColor = Color.FromArgb(188, 188, 188);
            pageline.Cursor = Cursors.Hand;
            pageline.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            pageline.ForeColor = Color.White;
            pageline.Location = new Point(45, 5);
            pageline.Name = "pageline";
            pageline.Size = new Size(1, 26);
            pageline.TabIndex = 0;
            pageline.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bodyNext
            // 
            bodyNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bodyNext.BackColor = Color.Transparent;
            bodyNext.Cursor = Cursors.Hand;
            bodyNext.Image = UI.Properties.Resources.page_down;
            bodyNext.Location = new Point(46, 1);
            bodyNext.Name = "bodyNext";
            bodyNext.Size = new Size(43, 36);
            bodyNext.TabIndex = 0;
            bodyNext.Click += new EventHandler(this.bodyNext_Click);
            // 
            // bodyPrevious
            // 
            bodyPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bodyPrevious.BackColor = Color.Transparent;
            bodyPrevious.Cursor = Cursors.Hand;
            bodyPrevious.Image = UI.Properties.Resources.page_up;
            bodyPrevious.Location = new Point(1, 1);
            bodyPrevious.Name = "bodyPrevious";
            bodyPrevious.Size = new Size(43, 36);
            bodyPrevious.TabIndex = 0;
            bodyPrevious.Click += new EventHandler(this.bodyPrevious_Click);
            // 
            // flProducts
            // 
            flProducts.Location = new Point(6, 100);
            flProducts.Name = "flProducts";
            flProducts.Size = new Size(554, 556);
            flProducts.TabIndex = 16;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(234, 241, 251);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(labelProductName);
            panel2.Location = new Point(3, 50);
            panel2.Name = "panel2";
            panel2.Size = new Size(557, 48);
            panel2.TabIndex = 15;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label4.Location = new Point(482, 14);
            label4.Name = "label4";
            label4.Size = new Size(61, 19);
            label4.TabIndex = 2;
            label4.Text = "退款金额";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label3.Location = new Point(337, 14);
            label3.Name = "label3";
            label3.Size = new Size(61, 19);
            label3.TabIndex = 1;
            label3.Text = "退货数量";
            // 
            // labelProductName
            // 
            labelProductName.AutoSize = true;
            labelProductName.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            labelProductName.Location = new Point(27, 14);
            labelProductName.Name = "labelProductName";
            labelProductName.Size = new Size(35, 19);
            labelProductName.TabIndex = 0;
            labelProductName.Text = "商品";
            // 
            // label2
            // 
            label2.BackColor = Color.FromArgb(215, 215, 215);
            label2.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.ForeColor = Color.FromArgb(81, 81, 81);
            label2.Location = new Point(560, 49);
            label2.Name = "label2";
            label2.Size = new Size(1, 682);
            label2.TabIndex = 14;
            // 
            // label5
            // 
            label5.BackColor = Color.FromArgb(215, 215, 215);
            label5.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label5.ForeColor = Color.FromArgb(81, 81, 81);
            label5.Location = new Point(2, 49);
            label5.Name = "label5";
            label5.Size = new Size(1050, 1);
            label5.TabIndex = 13;
            // 
            // btnExit
            // 
            btnExit.Image = UI.Properties.Resources.btn_close;
            btnExit.Location = new Point(990, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(60, 46);
            btnExit.TabIndex = 10;
            btnExit.Click += new EventHandler(btnExit_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.ForeColor = Color.FromArgb(81, 81, 81);
            label1.Location = new Point(9, 6);
            label1.Name = "label1";
            label1.Size = new Size(82, 24);
            label1.TabIndex = 12;
            label1.Text = "退单详情";
            // 
            // FrmRefundDetail
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1050, 733);
            Controls.Add(panel1);
            Name = "FrmRefundDetail";
            Text = "FrmRefundDetail";
            Load += new EventHandler(FrmRefundDetail_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel4.ResumeLayout(false);
            hyborder.ResumeLayout(false);
            hyborder.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            page.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
