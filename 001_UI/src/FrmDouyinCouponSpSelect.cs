/*
 * Shows a group-buy voucher's package as product cards the user can select, and once the chosen
 * quantities fill the package, it books a local sale paid by the voucher, redeems the voucher with
 * the platform and prints a receipt. Load calls BindData, which builds one flow panel per group
 * and one XPanel card per product. Each card's Tag holds its groupon_objects item, and the card's
 * border colour records whether it is selected. Card clicks and the +/- buttons go through
 * Click_Sl, which enforces each group's option_count and writes the quantity into the item's sl.
 * btnConfirm_Click checks the validity window and asks for confirmation, then Save reads the
 * selected cards back and runs save, redemption, transfer and printing in that order.
 */
using BLL;
using log4net.Repository.Hierarchy;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public partial class FrmDouyinCouponSpSelect : FormBase
    {
        /// <summary>
        /// Voucher supplied by the caller; its title, grouped items, validity times, market price
        /// and object_id drive both the cards and the sale.
        /// </summary>
        private douyinCoupon _coupons = new douyinCoupon();
        /// <summary>
        /// Used both when building cards and when building sale lines, so each product is looked up
        /// twice.
        /// </summary>
        Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
        /// <summary>
        /// Optional member; when null the bill's id_hy is empty and no points are calculated.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Required total quantity for the whole package, the sum of each group's option_count,
        /// added up by BindData; Save compares it with the summed line quantities. BindData adds to
        /// it, and Load calls BindData once.
        /// </summary>
        private decimal max_sl = 0m;
        /// <summary>
        /// Operator recorded as the bill's id_jbr; may be null.
        /// </summary>
        private Tb_User _tb_User;
        /// <summary>
        /// Only stores the arguments; the cards are built later, on Load.
        /// </summary>
        public FrmDouyinCouponSpSelect(douyinCoupon coupons, Member member, Tb_User tb_User)
        {
            InitializeComponent();
            _coupons = coupons;
            _member = member;
            _tb_User = tb_User;
        }

        /// <summary>
        /// Shared by the close icon, the cancel button and the Escape key.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Return confirms and Escape closes; in both cases the key is still passed on to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Null sender and args are fine because btnConfirm_Click uses neither.
                btnConfirm_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void FrmDouyinCouponSpSelect_Load(object sender, EventArgs e)
        {
            // Without a voucher no cards are built and the form stays empty.
            if (this._coupons == null)
            {
                return;
            }

            BindData();
        }

        private void BindData()
        {
            try
            {
                // Group panels and their header labels share this width, 30 pixels less than the
                // scrolling container.
                var panelwidth = flowLayoutPanel1.Width - 30;
                lblTitle.Text = _coupons.title;

                // Group-level values (option_count, total_count, flag_allow_repeated_item) are
                // read from each group's first item, so all items of a group are expected to agree
                // on them.
                var group = _coupons.groupon_object.GroupBy(a => a.group_name);
                foreach (var item in group)
                {
                    // Adds the group's option_count; for example, groups '5选1' and '2选2' give
                    // max_sl 3.
                    max_sl += item.FirstOrDefault().option_count;
                    FlowLayoutPanel panel = new FlowLayoutPanel() { Name = "panel_group", AutoSize = true, Width = panelwidth };
                    panel.Tag = item;
                    // Header reads like 'Key (5选2)'. '可复选' is appended when items may be chosen
                    // repeatedly, and the counts are replaced by '(全部可选)' when total equals
                    // option. The format 0.#### drops trailing zeros, so 2.00 shows as 2.
                    string lbltext = item.Key + $" ({item.FirstOrDefault().total_count.ToString("0.####")}选{item.FirstOrDefault().option_count.ToString("0.####")})";
                    if (item.FirstOrDefault().flag_allow_repeated_item == "1")
                    {
                        lbltext = item.Key + $" ({item.FirstOrDefault().total_count.ToString("0.####")}选{item.FirstOrDefault().option_count.ToString("0.####")} 可复选)";
                    }
                    else if (item.FirstOrDefault().total_count == item.FirstOrDefault().option_count)
                    {
                        lbltext = item.Key + $"(全部可选)";
                    }

                    Label lbl_panel = new Label() { TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.FromArgb(242, 242, 242), Size = new Size(panelwidth, 35), Font = new Font("微软雅黑", 18, FontStyle.Bold, GraphicsUnit.Pixel), Text = lbltext, Margin = new Padding(0, 0, 0, 0) };
                    panel.Controls.Add(lbl_panel);
                    this.flowLayoutPanel1.Controls.Add(panel);
                    // Counts only the cards actually added, so skipped products do not count; the
                    // first added card is pre-selected in groups that are neither repeatable nor
                    // take-all.
                    var x = 0;
                    foreach (var itemSp in item)
                    {
                        // Missing, deleted (flag_delete 1) or state-2 products get no card, so
                        // they can never be selected or sold.
                        Tb_Shopsp tb_Shopsp = tb_ShopspBLL.GetItem(new { id_sp = itemSp.id_sp });
                        if (tb_Shopsp == null || tb_Shopsp.flag_delete == 1 || tb_Shopsp.flag_state == 2)
                        {
                            continue;
                        }

                        // dw_sp lets Click_Sl strip the unit from the quantity label before
                        // parsing; sl starts at sl_count, the item's step, so a pre-selected card
                        // already counts that amount.
                        itemSp.dw_sp = tb_Shopsp.dw;
                        itemSp.sl = itemSp.sl_count;
                        // Selection is stored in _BorderColor: (30,180,152) means selected and
                        // (228,228,228) unselected. Click_Sl, Xpanel_Click and Save all test these
                        // exact colours, so a colour changed in one place must change everywhere.
                        XPanel xPanel = new XPanel() { Name = "item_panel", Margin = new Padding(5, 5, 5, 5), _Radius = 8, Size = new Size(180, 100), _Border = 1, _BorderColor = Color.FromArgb(228, 228, 228) };

                        Label lbl_goods = new Label() { BackColor = Color.Transparent, Name = "lbl_name", Location = new Point(5, 5), AutoEllipsis = true, TextAlign = ContentAlignment.TopLeft, Size = new Size(xPanel.Width - 10, 45), Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel), Text = tb_Shopsp.mc, Margin = new Padding(5, 5, 5, 5) };
                        xPanel.Controls.Add(lbl_goods);

                        // With RightToLeft, the first control added sits rightmost: + on the
                        // right, then the quantity label, then - on the left.
                        FlowLayoutPanel flowPanel_button = new FlowLayoutPanel() { BackColor = Color.Transparent, Size = new Size(xPanel.Width - 10, 32), FlowDirection = FlowDirection.RightToLeft, Location = new Point(5, xPanel.Height - 35) };

                        // Both quantity buttons start hidden; Xpanel_Click shows them only when a
                        // card with an enabled + button is selected.
                        Label btn_cutdown = new XLabel() { _Radius = 30, _BorderColor = Color.FromArgb(30, 180, 152), _Border = 1, Name = "btn_cutdown", Margin = new Padding(0, 1, 0, 1), _BackColor = Color.FromArgb(232, 251, 245), Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel), _ForeColor = Color.FromArgb(30, 180, 152), Size = new Size(30, 30), Text = "-", TextAlign = ContentAlignment.MiddleCenter, Visible = false };
                        XLabel btn_add = new XLabel() { _Radius = 30, _BorderColor = Color.FromArgb(30, 180, 152), _Border = 1, Name = "btn_add", Margin = new Padding(0, 1, 0, 1), _BackColor = Color.FromArgb(232, 251, 245), Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel), _ForeColor = Color.FromArgb(30, 180, 152), Size = new Size(30, 30), Text = "+", TextAlign = ContentAlignment.MiddleCenter, Visible = false };

                        Label lbl_sl = new Label() { BackColor = Color.Transparent, Name = "lbl_sl", AutoSize = true, TextAlign = ContentAlignment.MiddleRight, Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel), Text = $"{itemSp.sl_count.ToString("0.####") + tb_Shopsp.dw}", Margin = new Padding(8, 5, 8, 0) };
                        flowPanel_button.Controls.Add(btn_add);
                        flowPanel_button.Controls.Add(lbl_sl);
                        flowPanel_button.Controls.Add(btn_cutdown);

                        // Repeatable groups keep their buttons enabled but start unselected.
                        // Take-all groups and the first card of other groups start selected with
                        // disabled buttons, and the remaining cards start unselected with disabled
                        // buttons.
                        if (itemSp.flag_allow_repeated_item == "1")
                        {
                            btn_add.Enabled = true;
                            btn_cutdown.Enabled = true;
                        }
                        else if (itemSp.total_count == itemSp.option_count)
                        {
                            xPanel._BorderColor = Color.FromArgb(30, 180, 152);
                            xPanel._BackColor = Color.FromArgb(244, 253, 252);
                            btn_add.Enabled = false;
                            btn_cutdown.Enabled = false;
                        }
                        else if (x == 0)
                        {
                            xPanel._BorderColor = Color.FromArgb(30, 180, 152);
                            xPanel._BackColor = Color.FromArgb(244, 253, 252);
                            btn_add.Enabled = false;
                            btn_cutdown.Enabled = false;
                        }
                        else
                        {
                            btn_add.Enabled = false;
                            btn_cutdown.Enabled = false;
                        }

                        xPanel.Controls.Add(flowPanel_button);
                        panel.Controls.Add(xPanel);

                        btn_add.Click += Btn_add_Click;
                        btn_cutdown.Click += btn_cutdown_Click;
                        // Links the card to its item, so Click_Sl and Save can read and write the
                        // item's sl.
                        xPanel.Tag = itemSp;

                        // Clicks on the card, its name, its button row or its quantity label all
                        // toggle selection through Xpanel_Click; only the +/- buttons change
                        // quantity directly.
                        xPanel.Click += Xpanel_Click;
                        flowPanel_button.Click += Xpanel_Click;
                        lbl_goods.Click += Xpanel_Click;
                        lbl_sl.Click += Xpanel_Click;
                        x++;

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the rest of the build and is only logged, so the form may
                // show a partial list.
                Log.Info(ex.Message);
            }
        }
        /// <summary>
        /// Both quantity buttons share Click_Sl, which tells them apart by Name; its returned flag
        /// is ignored here.
        /// </summary>
        private void btn_cutdown_Click(object sender, EventArgs e)
        {
            Click_Sl(sender);
        }

        private void Btn_add_Click(object sender, EventArgs e)
        {
            Click_Sl(sender);
        }

        /// <summary>
        /// Applies one quantity step, or checks a selection toggle, for the card that holds sender,
        /// which must sit inside the card's button row. With ischeck false it is a +/- press and
        /// the label is rewritten. With ischeck true it is a card click: it returns whether the
        /// toggle is allowed and writes the item's sl, normally leaving the label as it was.
        /// </summary>
        private bool Click_Sl(object sender,bool ischeck=false)
        {
            Control button_add = sender as Control;
            // Without the quantity label in the same row, nothing changes and false is returned.
            var control_sl = button_add.Parent.Controls.Find("lbl_sl", true).FirstOrDefault();
            if (control_sl == null)
            {
                return false;
            }

            // Parent chain: button, then button row, then card, then group panel; the card's Tag
            // gives the item.
            var panel = button_add.Parent.Parent.Parent as Panel;
            var item = button_add.Parent.Parent.Tag as groupon_objects;
            // Cards of take-all groups cannot be deselected by clicking them.
            if (ischeck && button_add.Name == "btn_cutdown" && item.option_count == item.total_count)
            {
                return false;
            }

            var max = item.option_count;
            decimal countsl = 0m;
            // Sums sl over every selected card in this group, including the current card when it
            // is already selected; two selected cards with sl 1 and 2 give countsl 3.
            foreach (Control control in panel.Controls)
            {
                var xpanel = control as XPanel;
                if (xpanel != null && xpanel._BorderColor == Color.FromArgb(30, 180, 152))//选中的
                {
                    var itemtag = xpanel.Tag as groupon_objects;
                    countsl += itemtag.sl;
                }
            }

            // Parses the quantity back from the label text after removing the unit, for example
            // '2kg' with dw_sp 'kg' gives 2.
            decimal sl = decimal.Parse(string.IsNullOrEmpty(item.dw_sp) ? control_sl.Text : control_sl.Text.Replace(item.dw_sp, ""));
            if (button_add.Name == "btn_cutdown")
            {
                // A minus press at zero does nothing, while a deselect click goes on so that the
                // toggle can still happen.
                if (sl <= 0 && !ischeck)
                {
                    return false;
                }

                // Steps down by sl_count and floors at 0: a label of 1 with sl_count 2 gives 0,
                // not -1.
                sl -= item.sl_count;
                if (sl < 0)
                {
                    sl = 0;
                }
            }
            else
            {
                // The group is full. In a '3选1' group whose first card is pre-selected, clicking
                // another card is refused until the first is deselected.
                if (max <= countsl)
                {
                    return false;
                }

                // A card whose label shows 0 is treated like a + press when selected, so it gains
                // a step and its label is rewritten.
                if (sl==0)
                {
                    ischeck = false;
                }
                // The quantity is clamped so the group total never exceeds option_count. For
                // example, selecting a card with sl 2 when max is 3 and countsl is 2 gives sl 1.
                if (max<(countsl+(ischeck ? sl : item.sl_count)))
                {
                    sl = ischeck ? max - countsl : sl + max - countsl;
                    ischeck = false;
                }else if (!ischeck)
                {
                    // Plain + press: label 1, sl_count 1, max 3 and countsl 1 give sl 2.
                    sl += item.sl_count;
                }
            }


            // item.sl is the value that the group totals and Save use; on a card click it is
            // written while the label keeps its old text.
            item.sl = sl;
            if (ischeck)
            {
                return true;
            }

            // The unit is appended again, so the next parse can strip it.
            control_sl.Text = sl.ToString("0.####") + item.dw_sp;
            var countcontrol = panel.Controls.Find("Lable_yxsl", true).FirstOrDefault();
            var totalcontrol = panel.Controls.Find("Lable_kxsl", true).FirstOrDefault();

            return true;
        }
        /// <summary>
        /// Toggles a card between selected and unselected, whichever of its parts was clicked;
        /// colours and buttons change only when Click_Sl allows it.
        /// </summary>
        private void Xpanel_Click(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                XPanel xPanel = null; ;
                // Resolves the card from the clicked control: the card itself, its button row, its
                // name label (one level up) or its quantity label (two levels up, through the
                // button row).
                if (control as XPanel != null)
                {
                    xPanel = control as XPanel;
                }
                else if (control as FlowLayoutPanel != null)
                {
                    xPanel = (control as FlowLayoutPanel).Parent as XPanel;
                }
                else if (control as Label != null)
                {
                    if (control.Name == "lbl_name")
                    {
                        xPanel = (control as Label).Parent as XPanel;
                    }
                    else if (control.Name == "lbl_sl")
                    {
                        xPanel = (control as Label).Parent.Parent as XPanel;
                    }
                }

                if (xPanel == null)
                {
                    return;
                }

                // Buttons are found by name inside the card and passed to Click_Sl as sender, so
                // Click_Sl reads the click as an add or a minus step.
                var btn_canel = xPanel.Controls.Find("btn_cutdown", true).FirstOrDefault();
                var btn_add = xPanel.Controls.Find("btn_add", true).FirstOrDefault();
                // A gray border means unselected, so this click selects the card.
                if (xPanel._BorderColor == Color.FromArgb(228, 228, 228))
                {
                     if (Click_Sl(btn_add,true))
                    {
                        xPanel._BorderColor = Color.FromArgb(30, 180, 152);
                        xPanel._BackColor = Color.FromArgb(244, 253, 252);

                        // The + button is enabled only in repeatable groups, so elsewhere the +/-
                        // buttons stay hidden.
                        if (btn_add.Enabled)
                        {
                            btn_canel.Visible = true;
                            btn_add.Visible = true;
                        }
                    }
                }
                else
                {
                    // For a selected card, Click_Sl with the minus button lowers item.sl by one
                    // step before the card turns unselected.
                    if (Click_Sl(btn_canel, true))
                    {
                        xPanel._BorderColor = Color.FromArgb(228, 228, 228);
                        xPanel._BackColor = Color.White;

                        btn_canel.Visible = false;
                        btn_add.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Checks the voucher's validity window against the local clock, then asks for
        /// confirmation; Save runs only after OK.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            //检测有效期
            DateTime now = DateTime.Now;
            // Before start_time or after expire_time, the user is told and nothing is saved.
            if (now < _coupons.start_time || now > _coupons.expire_time)
            {
                if(now > _coupons.start_time && now < _coupons.expire_time)
                {
                    return;
                }

                using (var confirm = new Messages("当前日期未在有效期内！", true))
                {
                    confirm.ShowDialog(this);
                }
                return;
            }


            // The dialog warns that redemption cannot be undone; any result but OK cancels.
            using (var confirm = new Messages("确定核销吗?", "注：团购券核销成功后，无法进行撤销。若订单产生退货，团购券不可退回。", false, false, "确定", "取消", 5))
            {
                if (confirm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            this.Save();
        }

        /// <summary>
        /// Builds and commits the sale in the first delegate given to DoWorkAsync and reports the
        /// returned result in the second. A failing step returns its result early, so the later
        /// steps do not run.
        /// </summary>
        private void Save()
        {
            this.DoWorkAsync(_ =>
            {
                // The shop id comes from the local settings row whose bm is 'id_shop'; it is null
                // if that row is absent.
                var id_shop = new Ts_LocalBLL().Get().FirstOrDefault(t=>t.bm=="id_shop")?.value;
                var dh = new Td_Pos_1BLL().BuildBillDhNumber;
                var id_bill = Guid.NewGuid().ToString();
                var je = _coupons.market_price;
                List<Td_Pos_2> lines = new List<Td_Pos_2>();
                int xh = 1;
                // Selected cards from all groups, found under flowLayoutPanel1 by the selected
                // border colour.
                var controls_group = this.flowLayoutPanel1.Controls.Find<XPanel>(true).Where(a => a._BorderColor == Color.FromArgb(30, 180, 152)).ToList();
                List<Tb_Shopsp> shopsps = new List<Tb_Shopsp>();

                foreach (XPanel item in controls_group)
                {
                    if (item.Tag == null)
                    {
                        continue;
                    }

                    if (item.Tag is groupon_objects sp)
                    {
                        var id_sp = sp.id_sp;
                        var tb_shopsp = tb_ShopspBLL.GetItem(new { id_sp = sp.id_sp });
                        // A product missing at save time is logged and left out, so its quantity
                        // no longer counts toward max_sl.
                        if(tb_shopsp==null)
                        {
                            Log.Info($"抖音团购券核销 商品 {sp.mc_sp}状态异常");
                            continue;
                        }

                        shopsps.Add(tb_shopsp);
                        // Each line is priced at the item's price times its chosen quantity,
                        // rounded with _je_digit and given no discount; price 12.5 with sl 2 gives
                        // 25.
                        lines.Add(new Td_Pos_2
                        {
                            dw = "",
                            zk = 1,
                            bz = "团购券",
                            dj = sp.price,
                            dj_hy = sp.price,
                            dj_ls = sp.price,
                            dj_tj = 0m,
                            id = Guid.NewGuid().ToString(),
                            id_bill = id_bill,
                            id_shop = id_shop,
                            id_shopsp = tb_shopsp.id,
                            id_sp = tb_shopsp.id_sp,
                            id_timecard = "",
                            je = (sp.price * sp.sl).Digit(_je_digit),
                            je_yh = 0m,
                            je_yh_cx = 0m,
                            je_yh_cx_zsz = 0m,
                            je_yh_fp = 0m,
                            je_yh_total = 0m,
                            je_ys = (sp.price * sp.sl).Digit(_je_digit),
                            je_zk = (sp.price * sp.sl).Digit(_je_digit),
                            jf_sp = 0m,
                            jf_yd = 0m,
                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            sl = sp.sl,
                            xh = xh++
                        });
                    }
                }

                // The sale is only built when the total selected quantity equals max_sl, which is
                // the sum of option_count over all groups. So a package of groups "3选2" and "2选1"
                // needs a total selected quantity of exactly 3.
                if (max_sl != lines.Sum(a => a.sl))
                {
                    // _ is the result object handed in by DoWorkAsync; setting Success false and
                    // returning it ends the work, and the callback shows the message.
                    _.Success = false;
                    _.Message.Add("请选择完整套餐内容");
                    return _;
                }
                // The bill total is the sum of the line amounts, not the voucher's market price,
                // and it is also the paid amount and the single payment's amount.
                decimal je_ys = lines.Sum(a => a.je);
                var djhead = new Td_Pos_1
                {
                    id = id_bill,
                    dh = dh,
                    id_jbr = this._tb_User?.id,
                    flag_type = 1,
                    bm_djlx = Model.Enums.FlagDjlx.销售单.ToString(),
                    id_shop = id_shop,
                    id_hy = this._member != null ? this._member?.baseinfo.id : "",
                    bz = "团购券",
                    softversion = VersionUtil.APIVERSION,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    id_user = LogonModel.user.id,
                    zk = 1m,
                    je_yhzd = 0m,
                    je_yh_mxtotal = 0m,
                    je_yh_total = 0m,
                    je_ys_mxtotal = je_ys,
                    je_mxtotal = je_ys,
                    je_ys = je_ys,
                    je_ss = je_ys,
                    je_zh = 0m,
                    jf_sp_mxtotal = 0m,
                    jf_yd_mxtotal = 0m
                };

                var _allpays = new Tb_PayBLL().Get();
                // The voucher payment method is the pay type with flag_type 44; its id becomes
                // id_pay.
                var pay = _allpays.Where(a => a.flag_type == 44).FirstOrDefault();
                // A single payment record covers the whole total and stores the voucher object_id
                // as both the coupon code and the payment reference.
                var salePaySk = new Td_Pos_Sk
                {
                    bm_yhq = _coupons.object_id,
                    dh_pay = _coupons.object_id,
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = djhead.id,
                    id_hy = djhead.id_hy,
                    id_pay = pay.id,
                    id_shop = djhead.id_shop,
                    id_yhq = "",
                    je = je_ys,
                    je_ye = je_ys,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    xh = 1
                };

                var sks = new List<Td_Pos_Sk> { salePaySk };
                // jzlines are Line copies of the sale lines, used for points and printing; name,
                // handling type and category come from the products collected above, matched by
                // id_sp.
                var jzlines = lines.Mapper<Line, Td_Pos_2>();

                foreach (var itme in jzlines)
                {
                    var shopsp = shopsps.Where(a => a.id_sp == itme.id_sp).FirstOrDefault();
                    itme.mc = shopsp.mc;
                    itme.flag_czfs = shopsp.flag_czfs;
                    itme.id_spfl = shopsp.id_spfl;
                }

                Log.Info("抖音使用优惠券消费成功，开始更新金额分摊");

                decimal couponprice = _coupons.market_price;

                var result = new SaveBillBLL().UpdatePayyhFp(djhead.id, djhead.je_ys, lines);
                if (this._member != null)
                {
                    // Points are calculated only for a member that has a base id.
                    if (!string.IsNullOrEmpty(this._member?.baseinfo?.id))
                    {
                        //重新计算积分
                        //存在不允许积分的支付方式 需要重新计算可获得的积分
                        var mskzfsks = sks.Where(a => _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 1)).ToList();
                        if (mskzfsks.Count() > 0)
                        {
                            if (sks.Count() > mskzfsks.Count())
                            {
                                //部分支付方式不允许获得积分
                                decimal jf = 0m;
                                var sks_yz = sks.Where(a => _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 0)).ToList();
                                // Points are recalculated with only the payments that allow them,
                                // and jf is added to the line points for jf_yd_mxtotal.
                                new BLL.MemberBLL().CalculationIntegral(this._member, sks_yz, mskzfsks, ref jzlines, ref jf);
                                Log.Info($"存在不允许积分的支付方式 重新计算积分 会员id:{this._member?.baseinfo?.id} 应得积分:{jzlines.Sum(t => t.jf_sp) + jf}");
                                djhead.jf_sp_mxtotal = jzlines.Sum(t => t.jf_sp);
                                djhead.jf_yd_mxtotal = jzlines.Sum(t => t.jf_sp)+jf;

                            }
                            else if(sks.Count() == mskzfsks.Count())
                            {
                                //都不允许获得积分
                                djhead.jf_sp_mxtotal = 0m;
                                djhead.jf_yd_mxtotal = 0m;
                                // When no payment earns points, the head and line point totals are
                                // set to zero.
                                lines.ForEach(a => a.jf_sp = 0m);
                                lines.ForEach(a => a.jf_yd = 0m);
                            }
                        }
                        else
                        {
                            decimal jf = 0m;
                            new BLL.MemberBLL().CalculationIntegral(this._member, null, null, ref jzlines, ref jf);
                            // Negative extra points are logged and set to 0 before they are added
                            // to the line points.
                            if (jf < 0)
                            {
                                Log.Info($"会员积分计算错误,积分:{jf}");
                                jf = 0;
                            }

                            djhead.jf_yd_mxtotal = jzlines.Sum(t => t.jf_sp) + jf;
                            if (!string.IsNullOrEmpty(this._member?.baseinfo?.id))
                            {
                                Log.Info($"会员id:{this._member?.baseinfo?.id} 应得积分:{jzlines.Sum(t => t.jf_sp) + jf}");
                            }
                        }
                    }
                }

                // Order matters here. The bill is saved locally first, then the voucher is
                // redeemed with the platform, then the bill is transferred. If redemption fails,
                // the saved bill stays and the platform is not charged. The saved bill holds its
                // number, so the counter is advanced here and a second attempt takes the next one.
                result = new SaveBillBLL().Save(djhead, lines, sks, true, true, true);
                if (!result.Success)
                {
                    return result;
                }
                new Td_Pos_1BLL().BuildBillDhNumber = djhead.dh;

                var upaypay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);
                //核销
                var data = new System.Collections.Hashtable();
                // The redemption request carries the voucher object_id, the saved bill's id and
                // number, a count of one and the voucher's market price as the amount.
                data.Add("app_type", "0");
                data.Add("object_id", _coupons.object_id);
                data.Add("order_id", djhead.id);
                data.Add("order_dh", djhead.dh);
                data.Add("open_id", "");
                data.Add("audit_count", "1");
                data.Add("audit_amount", couponprice);
                // A failed redemption returns here, before transfer and printing.
                result = new DouyinBLL().AuditCoupon(data);
                if (!result.Success)
                {
                    return result;
                }

                // Transfer runs only after the platform has accepted the redemption.
                result = new SaveBillBLL().Transfer(djhead.id);
                if (!result.Success)
                {
                    return result;
                }

                // The receipt uses the point-updated jzlines, and the member entry is passed as
                // null whether or not _member is set.
                var datadic = new System.Collections.Hashtable() { { "member", null }, { "title", "团购券" }, { "_head", djhead }, { "_lines", jzlines }, { "_sks", sks } };
                new PrinterBLL().Print_Jzd(datadic);
                

                return result;
            }, _ =>
            {
                // Gets the work's result. Success shows a notice and closes the form with
                // DialogResult OK. Failure shows the first message and leaves the form open so the
                // selection can be changed.
                if (_.Success)
                {
                    using (var confirm = new Messages("核销成功", true))
                    {
                        if (confirm.ShowDialog(this) == DialogResult.OK)
                        {
                            this.Close();
                        }
                    }
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    using (var confirm = new Messages("核销失败 "+_.Message.FirstOrDefault(), true))
                    {
                        confirm.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }
    }
}
