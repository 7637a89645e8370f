/*
 * Dispatches cashier function buttons by control name to actions on the sales form _frmLs: its
 * lines, its current line and its member. Each click first sets the current line from the cart
 * panel, then runs the matching case. Line actions first require a selected line through
 * CheckLine, and guarded ones then ask FrmGrant for permission. Edit dialogs return the changed
 * line through TransfEvent to UpdateLine, and special actions are written to the special log.
 * ShowMore re-enters this method with a new Label named by a menu code, so a menu entry and a
 * button run the same case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using static Model.Enums;
using Utility;

namespace UI
{
    public partial class FuncMenu
    {
        /// <summary>
        /// 功能按钮：按按钮名（功能名）执行对应功能；val 为搜索框中输入的值（数量、改价、折扣可直接使用）
        /// </summary>
        public void MemuLabel_MouseClick(object sender, string val)
        {
            // Only Name, and for some cases Text, is read, so any Control works as sender;
            // anything else is ignored.
            Control label = sender as Control;
            if (label == null)
            {
                return;
            }
            VoiceUtil.Send(false);
            // Only direct children are searched. If no cart panel is found, the comparison with a
            // null TabIndex never matches, _line becomes null and line actions stop in CheckLine.
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            // 当前行为购物车中选中的行（行号与购物车面板的 TabIndex 相同）
            _frmLs._line = _frmLs._lines?.FirstOrDefault(t => t.xh == flpCart?.TabIndex);
            // Used only by the label printing, scale transfer and stock query cases.
            MainController nav = new MainController();
            switch (label.Name)
            {
                case "+":
                case "-":
                case "数量":
                    // The three cases share ModifyCount_Click, which receives a fresh Label
                    // carrying only the name to tell +, − and 数量 apart, with val as the typed
                    // quantity.
                    if (!CheckLine())
                    {
                        return;
                    }
                    ModifyCount_Click(new Label() { Name = label.Name }, val);
                    break;
                case "赠送":
                    if (!CheckLine())
                    {
                        return;
                    }
                    Gift_Click();
                    break;
                case "删除":
                    if (!CheckLine())
                    {
                        return;
                    }
                    // The line check comes first, so an empty cart never triggers a permission
                    // prompt.
                    if (!Grant(BmFunction.商品删除))
                    {
                        return;
                    }
                    del();
                    break;
                case "改价":
                    if (!CheckLine())
                    {
                        return;
                    }
                    // Gifted lines, special-price lines (dj_tj above 0) and discount-code lines
                    // are refused. The message follows that order: a line that is both gifted and
                    // special-priced shows the gift message.
                    if (_frmLs._line.flag_zs || _frmLs._line.dj_tj > 0 || !string.IsNullOrEmpty(_frmLs._line.zkm))
                    {
                        using (Messages msg = new Messages(_frmLs._line.flag_zs ? "赠送商品不允许修改" : _frmLs._line.dj_tj > 0 ? "特价商品不允许改价" : "折扣码商品不允许改价", false))
                            msg.ShowDialog();
                        return;
                    }
                    using (FrmPrice frm = new FrmPrice(_frmLs._line, _frmLs._lines, BillController.id, BillController.dh))
                    {
                        // Subscribed before either path, so a price applied directly from val
                        // still reaches UpdateLine.
                        frm.TransfEvent += res => UpdateLine(res);
                        // A number typed in the search box is applied without showing the dialog:
                        // "8.5" goes straight to btnConfirm_Click, while an empty or non-numeric
                        // value opens the dialog.
                        if (decimal.TryParse(val, out _))
                            frm.btnConfirm_Click(val);
                        else
                            frm.ShowDialog(_frmLs);
                    }
                    break;
                case "折扣":
                    if (!CheckLine())
                    {
                        return;
                    }
                    using (FrmDiscount frm = new FrmDiscount(_frmLs._line, _frmLs._lines, BillController.id, BillController.dh))
                    {
                        frm.TransfEvent += res => UpdateLine(res);
                        // Same as for price: a numeric val is applied directly, anything else
                        // opens the discount dialog.
                        if (decimal.TryParse(val, out _))
                            frm.btnConfirm_Click(val);
                        else
                            frm.ShowDialog(_frmLs);
                    }
                    break;
                case "优惠":
                    if (!CheckLine())
                    {
                        return;
                    }
                    using (FrmYH frm = new FrmYH(_frmLs._line, _frmLs._lines, BillController.id, BillController.dh))
                    {
                        frm.TransfEvent += res => UpdateLine(res);
                        // This dialog is always shown; val is not used here.
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "清空":
                    Clear_Click();
                    break;
                case "挂单":
                    btnPendingOrder_Click(label);
                    break;
                case "pendingOrderCount":
                    // The count control forwards its parent, so the pending-order handler gets the
                    // same container as the main button; a control without a parent is passed as
                    // is.
                    btnPendingOrder_Click(label.Parent ?? label);
                    break;
                case "退货":
                    using (FrmRefund frm = new FrmRefund(null, null))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "换货":
                    using (FrmHH frm = new FrmHH(null))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "弹钱箱":
                    if (!Grant(BmFunction.弹钱箱))
                    {
                        return;
                    }
                    {
                        // The extra braces only scope result to this case.
                        BaseResult result = new Hardware().OpenCashBox();
                        // Logged with amount 0 after every attempt, whether or not the drawer
                        // opened.
                        new Tb_SpecialLogBLL().Add(SpecialLogType.弹钱箱, BillController.id, BillController.dh, 0, null, "", "");
                        if (!result.Success)
                        {
                            // A failure with no message falls back to a prompt to check the drawer
                            // settings.
                            using (Messages msg = new Messages(result.Message.FirstOrDefault() ?? "检查钱箱设置", false))
                                msg.ShowDialog();
                        }
                    }
                    break;
                case "补打小票":
                    if (!Grant(BmFunction.补打小票))
                    {
                        return;
                    }
                    using (FrmPrintTicket frm = new FrmPrintTicket("re_print_xp", null))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "交班":
                    if (!Grant(BmFunction.交班))
                    {
                        return;
                    }
                    using (FrmNextshift frm = new FrmNextshift(false))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "打预包装":
                    if (!CheckLine())
                    {
                        return;
                    }
                    // Only the current line is printed.
                    _frmLs.printlable(_frmLs._line, null);
                    break;
                case "商品查询":
                    using (FrmFoodSearch frm = new FrmFoodSearch())
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "新增商品":
                    if (!Grant(BmFunction.新增商品))
                    {
                        return;
                    }
                    using (FrmAddShopSp frm = new FrmAddShopSp())
                    {
                        // Goods are reloaded only when the dialog ends with OK, so a cancelled add
                        // leaves the list as it was.
                        if (frm.ShowDialog(_frmLs) == DialogResult.OK)
                        {
                            _frmLs.BindGoods();
                        }
                    }
                    break;
                case "标签打印":
                    nav.FrmMain.Redirect(MainController.FrmLabelPrint);
                    break;
                case "待核销单据":
                    using (FrmException frm = new FrmException())
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "传秤":
                    // The dialog comes from the controller and is not disposed here, unlike the
                    // dialogs created in this method.
                    nav.FrmCCGJ.ShowDialog(_frmLs);
                    break;
                case "快速传秤":
                    exec_quickcc();
                    break;
                case "查库存":
                    if (!Grant(BmFunction.查库存))
                    {
                        return;
                    }
                    nav.FrmMain.Redirect(new FrmSpKc());
                    break;
                case "写卡":
                    if (!Grant(BmFunction.允许门店写卡))
                    {
                        return;
                    }
                    // WriteCard itself handles a missing member.
                    WriteCard(_frmLs._member);
                    break;
                case "寄货":
                    if (!Grant(BmFunction.寄货))
                    {
                        return;
                    }
                    using (FrmMemberJh frm = new FrmMemberJh(_frmLs._member))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "取货":
                    using (FrmMemberQh frm = new FrmMemberQh(_frmLs._member))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "不促销":
                    if (!CheckLine())
                    {
                        return;
                    }
                    if (!Grant(BmFunction.允许设置商品不参与促销))
                    {
                        return;
                    }
                    // The flag is toggled, so the same button both excludes a line from promotions
                    // and includes it again. The logged amount is the cart's je_ys total before
                    // UpdateLine reprices the line.
                    _frmLs._line.exec_cx = !_frmLs._line.exec_cx;
                    new Tb_SpecialLogBLL().Add(SpecialLogType.不促销, BillController.id, BillController.dh, _frmLs._lines.Sum(a => a.je_ys), _frmLs._line, _frmLs._line.exec_cx ? "参与促销" : "不参与促销", "");
                    Log.Info($"设置商品{_frmLs._line.bm}-{_frmLs._line.mc}" + (_frmLs._line.exec_cx ? "参与促销" : "不参与促销"));
                    UpdateLine(_frmLs._line);
                    break;
                case "练习模式":
                    // Permission is asked only when entering practice mode; leaving it needs none.
                    if (!test_model && !Grant(BmFunction.练习模式))
                    {
                        return;
                    }
                    test_model = !test_model;
                    // The button text flips to the opposite action, so the next click reverses the
                    // mode.
                    label.Text = LangUtil.GetLanguageText(test_model ? "退出练习" : "练习模式");
                    Log.Info(test_model ? "进入练习模式" : "退出练习模式");
                    using (Messages msg = new Messages(test_model ? "已进入练习模式,只能使用现金收银" : "已退出练习模式", false))
                        msg.ShowDialog();
                    break;
                case "抖音团购券核销":
                    using (FrmDouyinCoupon frm = new FrmDouyinCoupon(null, _frmLs._lines, _frmLs._member, _frmLs._user))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "兑奖":
                    using (FrmDuiJiang frm = new FrmDuiJiang(_frmLs._line, _frmLs._lines))
                    {
                        frm.TransfEvent += line =>
                        {
                            if (line != null)
                            {
                                // The new line gets max xh + 1, or 1 in an empty cart: with xh 1,
                                // 2 and 5 it gets 6. Using Max rather than Count avoids a
                                // duplicate number after rows were deleted.
                                line.xh = _frmLs._lines.Count == 0 ? 1 : _frmLs._lines.Max(a => a.xh) + 1;
                                _frmLs._lines.Add(line);
                                _frmLs._line = line;
                            }
                        };
                        // The cart is redrawn only on OK, with the redeemed line as the current
                        // one.
                        if (frm.ShowDialog(_frmLs) == DialogResult.OK)
                        {
                            _frmLs.LineHandle(flpCart, null, _frmLs._line, true, true);
                        }
                    }
                    break;
                case "more":
                    // The button's Tag holds the entries that did not fit on the panel.
                    ShowMore(label);
                    break;
                default:
                    // Unknown names are only logged, so a new button name needs its own case here.
                    Log.Info("功能按钮未处理:" + label.Name);
                    break;
            }
        }

        /// <summary>
        /// 有选中的商品行
        /// </summary>
        private bool CheckLine()
        {
            // An empty cart fails silently; only a cart with no selected line shows a prompt.
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                return false;
            }
            if (_frmLs._line == null)
            {
                using (Messages msg = new Messages("请选择修改的行", false))
                    msg.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for the given right with the sales form as owner; false stops the caller.
        /// </summary>
        private bool Grant(BmFunction bm) => FrmGrant.Check(bm, _frmLs);

        /// <summary>
        /// 赠送：选中行单价置0并标记为赠送
        /// </summary>
        private void Gift_Click()
        {
            Line line = _frmLs._line;
            // An already gifted line is refused before any permission prompt.
            if (line.flag_zs)
            {
                using (Messages msg = new Messages("该商品已赠送", false))
                    msg.ShowDialog();
                return;
            }
            if (!Grant(BmFunction.商品赠送))
            {
                return;
            }
            // Price is set to 0 and the line is marked as gifted, with flag_dj and flag_zk set to
            // 1 alongside; UpdateLine then recalculates and redraws it.
            line.dj = 0;
            line.flag_zs = true;
            line.flag_dj = 1;
            line.flag_zk = 1;
            // The logged amount is the cart total before UpdateLine recalculates the gifted line.
            new Tb_SpecialLogBLL().Add(SpecialLogType.赠送, BillController.id, BillController.dh, _frmLs._lines.Sum(a => a.je_ys), line, $"数量:{line.sl}", "");
            Log.Info($"赠送商品: id: {line.id_sp} 编码:{line.bm} 名称:{line.mc}");
            UpdateLine(line);
        }

        /// <summary>
        /// 清空购物车
        /// </summary>
        private void Clear_Click()
        {
            // An empty cart returns before asking for permission or confirmation.
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                return;
            }
            if (!Grant(BmFunction.整单取消))
            {
                return;
            }
            using (Messages msg = new Messages("确定要清空购物车吗？", false, false, "确定", "取消"))
            {
                // Anything but OK aborts, and nothing is logged.
                if (msg.ShowDialog(_frmLs) != DialogResult.OK)
                {
                    return;
                }
            }
            // The total and line count are taken before the redraw, so the log records what was
            // cleared, for example 3 lines for 60.
            decimal je = _frmLs._lines.Sum(a => a.je_ys);
            new Tb_SpecialLogBLL().Add(SpecialLogType.清空购物车, BillController.id, BillController.dh, je, null, $"行数:{_frmLs._lines.Count},金额:{je}", "");
            Log.Info($"清空购物车, 行数:{_frmLs._lines.Count} 金额:{je}");
            // The page index is reset so the cart redraws from its first page.
            _frmLs._pageindex = 0;
            _frmLs.UpdateInfo();
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            buildLine.Fill(_frmLs.panel_ticket_area, flpCart, _frmLs._lines, _frmLs._lines, _frmLs._pagesize, _frmLs._pageindex, null, true, true, true, _frmLs._flag_type);
            // The search is recursive by name; after clearing, the pending-order button reads 取单
            // again.
            var ctr = _panelFuncMenu.Controls.Find("挂单", true).FirstOrDefault();
            if (ctr != null)
            {
                ctr.Text = LangUtil.GetLanguageText("取单");
            }
        }

        /// <summary>写卡：把收银选定会员的卡号写入卡（读卡时按卡号查询会员），两种收银界面共用</summary>
        internal static void WriteCard(Member member)
        {
            // Without a selected member, only a prompt is shown.
            if (member == null)
            {
                using (Messages msg = new Messages("请选择会员", false))
                    msg.ShowDialog();
                return;
            }
            // A missing baseinfo or card number is written as an empty string; whatever the call
            // reports is shown in the message.
            BaseResult result = new CardHelper().writeCard(member.baseinfo?.membercard ?? "");
            using (Messages msg = new Messages(result.Message.FirstOrDefault(), false))
                msg.ShowDialog();
        }

        /// <summary>
        /// 更多：弹出放不下的功能按钮
        /// </summary>
        private void ShowMore(Control label)
        {
            // No entries in the Tag means no menu is shown.
            var menus = label.Tag as List<MenuEntity>;
            if (menus == null || menus.Count == 0)
            {
                return;
            }
            ContextMenuStrip strip = new ContextMenuStrip()
            {
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ShowImageMargin = false,
            };
            foreach (var menu in menus)
            {
                var item = strip.Items.Add(menu.Name);
                item.Padding = new Padding(10, 6, 10, 6);
                // Each item dispatches its own menu Code with the name as Text. val is null, so
                // quantity, price and discount items open their dialogs instead of applying a
                // value.
                item.Click += (o, e) => MemuLabel_MouseClick(new Label() { Name = menu.Code, Text = menu.Name }, null);
            }
            // The menu opens from the button's top-left corner upward and to the right.
            strip.Show(label, new Point(0, 0), ToolStripDropDownDirection.AboveRight);
        }
    }
}
