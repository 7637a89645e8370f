/*
 * Dispatches the cashier screen's function buttons by control name to actions on the sale held in
 * _frmLs. Every handler here shares that sale's _lines list and its selected _line. Most actions
 * run gates first and stop at the first refusal: CheckLine for a selected row, then Grant for the
 * operator's permission. Line edits go through a form or a direct confirm and return through
 * TransfEvent to UpdateLine. Sensitive actions also write a Tb_SpecialLogBLL record. ShowMore
 * turns overflow buttons into a popup whose items call the dispatcher again with a new Label
 * carrying the menu code.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FuncMenuTable
    {
        /// <summary>
        /// 功能按钮：按按钮名（功能编码）执行对应功能；val 为搜索框中输入的值（数量、改价、折扣可直接使用）
        /// </summary>
        public void MemuLabel_MouseClick(object sender, string val)
        {
            // Only the sender's Name drives dispatch; a sender that is not a Control is ignored.
            Control label = sender as Control;
            if (label == null)
            {
                return;
            }
            VoiceUtil.Send(false);
            // A new instance is created on every click; only the BQDY, CC, CKC and SETTING
            // branches use it.
            MainController nav = new MainController();
            switch (label.Name)
            {
                case "XGSL":
                    ModifyCount_Click(val);
                    break;
                case "SC":
                    // The order of the checks matters: with no selected row the permission prompt
                    // never appears.
                    if (!CheckLine() || !Grant(BmFunction.商品删除))
                    {
                        return;
                    }
                    del();
                    break;
                case "GD":
                    btnPendingOrder_Click(label);
                    break;
                case "pendingOrderCount":
                    // Uses the label's parent as the source, and falls back to the label itself
                    // when it has no parent.
                    btnPendingOrder_Click(label.Parent ?? label);
                    break;
                case "ZDQX":
                    Clear_Click();
                    break;
                case "YH":
                    if (!CheckLine())
                    {
                        return;
                    }
                    // The form receives the selected line, the whole line list, and the current
                    // bill id and number.
                    using (FrmYH frm = new FrmYH(_frmLs._line, _frmLs._lines, BillController.id, BillController.dh))
                    {
                        frm.TransfEvent += res => UpdateLine(res);
                        // When val parses as a decimal (e.g. "5"), the value is confirmed at once
                        // without showing the dialog. A null val or text such as "abc" fails
                        // TryParse and opens the dialog instead. Either way the result reaches
                        // UpdateLine through TransfEvent.
                        if (decimal.TryParse(val, out _))
                            frm.btnConfirm_Click(val);
                        else
                            frm.ShowDialog(_frmLs);
                    }
                    break;
                case "ZS":
                    if (!CheckLine())
                    {
                        return;
                    }
                    Gift_Click();
                    break;
                case "TH":
                    using (FrmRefund frm = new FrmRefund(null, null))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "HH":
                    using (FrmHH frm = new FrmHH(null))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "TQX":
                    if (!Grant(BmFunction.弹钱箱))
                    {
                        return;
                    }
                    {
                        BaseResult result = new Hardware().OpenCashBox();
                        // The special log entry is written whether or not the drawer call
                        // succeeded.
                        new Tb_SpecialLogBLL().Add(SpecialLogType.弹钱箱, BillController.id, BillController.dh, 0, null, "", "");
                        if (!result.Success)
                        {
                            // Shows the first message from the hardware result, or a default hint
                            // when that list is empty.
                            using (Messages msg = new Messages(result.Message.FirstOrDefault() ?? "检查钱箱设置", false))
                                msg.ShowDialog();
                        }
                    }
                    break;
                case "GJ":
                    if (!CheckLine())
                    {
                        return;
                    }
                    // A price change is refused for gift lines, special-price lines (dj_tj above
                    // zero) and discount-code lines. The message names the first of these checks
                    // that matches, in that order.
                    if (_frmLs._line.flag_zs || _frmLs._line.dj_tj > 0 || !string.IsNullOrEmpty(_frmLs._line.zkm))
                    {
                        using (Messages msg = new Messages(_frmLs._line.flag_zs ? "赠送商品不允许修改" : _frmLs._line.dj_tj > 0 ? "特价商品不允许改价" : "折扣码商品不允许改价", false))
                            msg.ShowDialog();
                        return;
                    }
                    // Follows the same direct-confirm rule as YH: a numeric val skips the dialog.
                    using (FrmPrice frm = new FrmPrice(_frmLs._line, _frmLs._lines, BillController.id, BillController.dh))
                    {
                        frm.TransfEvent += res => UpdateLine(res);
                        if (decimal.TryParse(val, out _))
                            frm.btnConfirm_Click(val);
                        else
                            frm.ShowDialog(_frmLs);
                    }
                    break;
                case "ZK":
                    if (!CheckLine())
                    {
                        return;
                    }
                    // A numeric val applies the discount directly; unlike GJ, this branch runs no
                    // gift or special-price check.
                    using (FrmDiscount frm = new FrmDiscount(_frmLs._line, _frmLs._lines, BillController.id, BillController.dh))
                    {
                        frm.TransfEvent += res => UpdateLine(res);
                        if (decimal.TryParse(val, out _))
                            frm.btnConfirm_Click(val);
                        else
                            frm.ShowDialog(_frmLs);
                    }
                    break;
                case "BDXP":
                    if (!Grant(BmFunction.补打小票))
                    {
                        return;
                    }
                    using (FrmPrintTicket frm = new FrmPrintTicket("re_print_xp", null))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "JB":
                    if (!Grant(BmFunction.交班))
                    {
                        return;
                    }
                    using (FrmNextshift frm = new FrmNextshift(false))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "DBQ":
                    if (!CheckLine())
                    {
                        return;
                    }
                    // 预包装标签由默认收银界面的打印完成（带上本界面的电子秤）
                    using (FrmLs frmLs = new FrmLs() { _frmScale = _frmLs._frmScale })
                    {
                        // A temporary FrmLs is built only to use its label printing with this
                        // screen's scale, and it is disposed right after.
                        frmLs.printlable(_frmLs._line, null);
                    }
                    break;
                case "SPCX":
                    using (FrmFoodSearch frm = new FrmFoodSearch())
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "XZSP":
                    if (!Grant(BmFunction.新增商品))
                    {
                        return;
                    }
                    using (FrmAddShopSp frm = new FrmAddShopSp())
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "BQDY":
                    nav.FrmMain.Redirect(MainController.FrmLabelPrint);
                    break;
                case "CC":
                    nav.FrmCCGJ.ShowDialog(_frmLs);
                    break;
                case "KSCC":
                    exec_quickcc();
                    break;
                case "CKC":
                    if (!Grant(BmFunction.查库存))
                    {
                        return;
                    }
                    nav.FrmMain.Redirect(new FrmSpKc());
                    break;
                case "JYYC":
                    using (FrmException frm = new FrmException())
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "XK":
                    if (!Grant(BmFunction.允许门店写卡))
                    {
                        return;
                    }
                    FuncMenu.WriteCard(_frmLs._member);
                    break;
                case "JH":
                    if (!Grant(BmFunction.寄货))
                    {
                        return;
                    }
                    using (FrmMemberJh frm = new FrmMemberJh(_frmLs._member))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "QH":
                    using (FrmMemberQh frm = new FrmMemberQh(_frmLs._member))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "BCX":
                    if (!CheckLine() || !Grant(BmFunction.允许设置商品不参与促销))
                    {
                        return;
                    }
                    // Toggles rather than sets, so a second click restores promotion for the line.
                    _frmLs._line.exec_cx = !_frmLs._line.exec_cx;
                    // The logged amount is the sum of je_ys over all lines, not the amount of the
                    // toggled line.
                    new Tb_SpecialLogBLL().Add(SpecialLogType.不促销, BillController.id, BillController.dh, _frmLs._lines.Sum(a => a.je_ys), _frmLs._line, _frmLs._line.exec_cx ? "参与促销" : "不参与促销", "");
                    Log.Info($"设置商品{_frmLs._line.bm}-{_frmLs._line.mc}" + (_frmLs._line.exec_cx ? "参与促销" : "不参与促销"));
                    UpdateLine(_frmLs._line);
                    break;
                case "LXMS":
                    // Permission is asked only when entering practice mode; leaving needs none,
                    // because test_model is already true and the check short-circuits.
                    if (!test_model && !Grant(BmFunction.练习模式))
                    {
                        return;
                    }
                    test_model = !test_model;
                    label.Text = LangUtil.GetLanguageText(test_model ? "退出练习" : "练习模式");
                    // 练习模式时收银行区域显示练习模式底纹
                    panel_Lines.Paint -= flpLines_Paint;
                    // The handler is removed before it is re-added, which keeps at most one
                    // subscription, so repeated toggles never paint the overlay twice.
                    if (test_model)
                    {
                        panel_Lines.Paint += flpLines_Paint;
                    }
                    // Forces a repaint so the overlay appears or disappears at once.
                    panel_Lines.Invalidate();
                    Log.Info(test_model ? "进入练习模式" : "退出练习模式");
                    break;
                case "DY":
                    using (FrmDouyinCoupon frm = new FrmDouyinCoupon(null, _frmLs._lines, _frmLs._member, _frmLs._user))
                    {
                        frm.ShowDialog(_frmLs);
                    }
                    break;
                case "DJ":
                    using (FrmDuiJiang frm = new FrmDuiJiang(_frmLs._line, _frmLs._lines))
                    {
                        frm.TransfEvent += line =>
                        {
                            if (line != null)
                            {
                                // Gives the new line the next sequence number: with xh values 1, 2
                                // and 5 it gets 6, and an empty list starts at 1.
                                line.xh = _frmLs._lines.Count == 0 ? 1 : _frmLs._lines.Max(a => a.xh) + 1;
                                _frmLs._lines.Add(line);
                                _frmLs._line = line;
                            }
                        };
                        // The line is added inside the event, but the screen is refreshed only
                        // when the dialog closes with OK.
                        if (frm.ShowDialog(_frmLs) == DialogResult.OK)
                        {
                            UpdateLine(_frmLs._line);
                        }
                    }
                    break;
                case "SETTING":
                    nav.FrmMain.Redirect(nav.FrmSetting);
                    break;
                case "more":
                    ShowMore(label);
                    break;
                default:
                    // An unknown code is only logged; nothing else happens.
                    Log.Info("功能按钮未处理:" + label.Name);
                    break;
            }
        }

        /// <summary>
        /// 有选中的商品行
        /// </summary>
        private bool CheckLine()
        {
            // An empty sale fails silently; only a missing selection shows a message.
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                return false;
            }
            if (_frmLs._line == null)
            {
                using (var msg = new Messages("请选择修改的行", false))
                    msg.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every permission gate in this file goes through FrmGrant.Check with _frmLs as the owner.
        /// </summary>
        private bool Grant(BmFunction bm) => FrmGrant.Check(bm, _frmLs);

        /// <summary>
        /// 赠送：选中行单价置0并标记为赠送
        /// </summary>
        private void Gift_Click()
        {
            Line line = _frmLs._line;
            // A line that is already a gift is rejected before the permission check, so no grant
            // prompt appears for it.
            if (line.flag_zs)
            {
                using (var msg = new Messages("该商品已赠送", false))
                    msg.ShowDialog();
                return;
            }
            if (!Grant(BmFunction.商品赠送))
            {
                return;
            }
            // The price goes to zero, and flag_dj and flag_zk are set to 1 along with flag_zs; GJ
            // later refuses any line with flag_zs.
            line.dj = 0;
            line.flag_zs = true;
            line.flag_dj = 1;
            line.flag_zk = 1;
            // Logs the gifted line's quantity and the sale total at this moment.
            new Tb_SpecialLogBLL().Add(SpecialLogType.赠送, BillController.id, BillController.dh, _frmLs._lines.Sum(a => a.je_ys), line, $"数量:{line.sl}", "");
            Log.Info($"赠送商品: id: {line.id_sp} 编码:{line.bm} 名称:{line.mc}");
            UpdateLine(line);
        }

        /// <summary>
        /// 整单取消
        /// </summary>
        private void Clear_Click()
        {
            // With nothing to cancel, returns before any permission prompt or confirmation.
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                return;
            }
            if (!Grant(BmFunction.整单取消))
            {
                return;
            }
            using (var msg = new Messages("确定要整单取消吗？", false, false, "确定", "取消"))
            {
                if (msg.ShowDialog(_frmLs) != DialogResult.OK)
                {
                    return;
                }
            }
            // The total and the line count are taken first, before UpdateInfo and Fill run, so the
            // log records the amount being cancelled.
            decimal je = _frmLs._lines.Sum(a => a.je_ys);
            new Tb_SpecialLogBLL().Add(SpecialLogType.清空购物车, BillController.id, BillController.dh, je, null, $"行数:{_frmLs._lines.Count},金额:{je}", "");
            Log.Info($"整单取消, 行数:{_frmLs._lines.Count} 金额:{je}");
            _frmLs.UpdateInfo();
            // The selection is dropped, so a later CheckLine call reports that no row is selected.
            _frmLs._line = null;
            buildLine.Fill(_frmLs._lines);
        }

        /// <summary>
        /// 更多：弹出放不下的功能按钮
        /// </summary>
        private void ShowMore(Control label)
        {
            // The button's Tag must hold the overflow entries as a List<MenuEntity>; any other
            // Tag, or an empty list, shows nothing.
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
                // Each item re-enters the dispatcher with a new Label named by the menu code and
                // with val null. As a result YH, GJ and ZK open their dialogs, and XGSL receives
                // null.
                item.Click += (o, e) => MemuLabel_MouseClick(new Label() { Name = menu.Code, Text = menu.Name }, null);
            }
            // Opens the popup above and to the right of the button's top-left corner.
            strip.Show(label, new Point(0, 0), ToolStripDropDownDirection.AboveRight);
        }
    }
}
