/*
 * Runs the menu actions of the form passed to the constructor, FrmLs: changing the sl of a line,
 * replacing or deleting a line, saving the line list as a pending order or recalling one, choosing
 * a member, checking the sz_max cap and starting CcToolBLL.FastSend. All line state lives on that
 * form (_lines, _line, _member, _pageindex, _pagesize), and every method changes it in place.
 * Edits follow one sequence: change _lines, renumber xh when rows disappear, run PriceFactory
 * pricing, slice the current page and redraw it through LineBuild.Fill. Actions that need a grant
 * ask GrantBLL first and fall back to an FrmGrant dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.UI;
using log4net;
using Model;
using static Model.Enums;
using Newtonsoft.Json;
using Utility;
using Utility.Common;

namespace UI
{
    public partial class FuncMenu : ParamController
    {
        /// <summary>
        /// The owning form; every method reads and writes its line list, selection, member and
        /// paging fields.
        /// </summary>
        public FrmLs _frmLs { get; set; }

        public Panel _panelFuncMenu { get; set; }
        public Panel panel_ticket_area { get; set; }
        public Panel _search_box { get; set; }

        /// <summary>
        /// Static logger named "SYSLOG"; quantity changes, pending-order saves and deletions are
        /// written here.
        /// </summary>
        protected static ILog Log = LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// Draws one page of lines into the ticket area; each edit path ends with its Fill call.
        /// </summary>
        LineBuild buildLine = new LineBuild();

        /// <summary>
        /// Grant checks for the DECREASE_COUNT and PENDING_ORDER functions.
        /// </summary>
        BLL.GrantBLL grantBLL = new GrantBLL();
        /// <summary>
        /// Takes the three panels from the form once. Later control lookups by name search inside
        /// these panels, so the form's controls must exist before this constructor runs.
        /// </summary>
        public FuncMenu(FrmLs form)
        {
            _frmLs = form;
            _panelFuncMenu = _frmLs.PanelMiddle;
            panel_ticket_area = _frmLs.panel_ticket_area;
            _search_box = _frmLs.panel_search_box;
        }

        /// <summary>
        /// Attaches the same MouseDown handler to every XLabel anywhere under the menu panel, and
        /// to the pendingOrderCount control if there is one. Both branches of the name test attach
        /// the same handler, so a label's name does not change the wiring. Each call adds another
        /// subscription, so calling this twice runs the handler twice per click.
        /// </summary>
        public void BindEvent()
        {
            foreach (XLabel memu in _panelFuncMenu.Controls.Find<XLabel>(true))
            {
                if (memu.Name != "更多")
                {
                    memu.MouseDown += MemuLabel_MouseClick_1;
                }
                else
                {
                    memu.MouseDown += MemuLabel_MouseClick_1;
                }
            }
            // FirstOrDefault gives null when the form has no control with this name, and the null
            // check then skips it.
            var memu1 = _panelFuncMenu.Controls.Find("pendingOrderCount", true).FirstOrDefault();
            if (memu1 != null)
            {
                memu1.MouseDown += MemuLabel_MouseClick_1;
            }
        }

        /// <summary>
        /// Adapts the MouseDown signature to MemuLabel_MouseClick, which gets the sender and null
        /// event args.
        /// </summary>
        public void MemuLabel_MouseClick_1(object sender, MouseEventArgs e)
        {
            MemuLabel_MouseClick(sender, null);
        }


        /// <summary>
        /// Changes sl of the selected line by +1 or -1, or to an entered value, depending on the
        /// sender's Name ("+", "-" or anything else). When val parses as a decimal, it is applied
        /// without showing the quantity dialog. After the change the whole list is repriced and the
        /// current page is redrawn.
        /// </summary>
        void ModifyCount_Click(object sender, string val)
        {
            decimal decVal;
            // The cart panel's TabIndex holds the xh of the selected row; that value is matched
            // against the lines below.
            FlowLayoutPanel flpCart = _frmLs.panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            if (_frmLs._lines == null || _frmLs._lines.Count <= 0)
                return;


            _frmLs._line = _frmLs._lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
            if (_frmLs._line == null)
            {
                using (Messages msg = new Messages("请选择修改的行", false))
                    msg.ShowDialog();
                return;
            }
            // The guards from here on run in order, and each one shows a message and leaves the
            // line unchanged: id_timecard set, spcashinfo set, flag_czfs 1 while _dzc_is_link is
            // "1", and zkm set.
            if (_frmLs._line.id_timecard != "")
            {
                using (Messages msg = new Messages("使用会员次卡消费,不允许修改数量", false))
                    msg.ShowDialog();
                return;
            }
            if (!string.IsNullOrEmpty(_frmLs._line.spcashinfo))
            {
                using (Messages msg = new Messages("兑奖商品,不允许修改数量", false))
                    msg.ShowDialog();
                return;
            }
            if (this._frmLs._dzc_is_link == "1" && _frmLs._line.flag_czfs == 1)
            {
                using (Messages msg = new Messages("称重商品不能修改数量", false))
                    msg.ShowDialog();
                return;
            }
            if (!string.IsNullOrEmpty(_frmLs._line.zkm))
            {
                using (Messages msg = new Messages("折扣码商品不能修改数量", false))
                    msg.ShowDialog();
                return;
            }



            // value is the working quantity; oldy and old_je keep the earlier values for the log
            // entry written after repricing.
            decimal value = _frmLs._line.sl;
            decimal oldy = _frmLs._line.sl;
            decimal old_je = _frmLs._line.je;

            Label label = sender as Label;

            // flag_zs lines are blocked for "+" and for the entered-value path, but not for "-".
            if (label.Name.Equals("+"))
            {
                if (_frmLs._line.flag_zs)
                {
                    using (Messages msg = new Messages("赠送商品不能修改数量", false))
                        msg.ShowDialog();
                    return;
                }
                value += 1;
            }
            else if (label.Name.Equals("-"))
            {
                // A Grant-level failure lets another user approve through FrmGrant; any other
                // failure shows the first message and stops.
                var grant = grantBLL.IsGrant(BmFunction.DECREASE_COUNT);
                if (!grant.Success && grant.Level == ErrorLevel.Grant)
                {
                    using (var frm = new FrmGrant(BmFunction.DECREASE_COUNT))
                    {
                        if (frm.ShowDialog(_frmLs) != DialogResult.OK)
                            return;
                    }
                }
                else if (!grant.Success)
                {
                    new Messages(grant.Message.FirstOrDefault(), false).ShowDialog();
                    return;
                }
                // A line already at 0 is left alone. From 1 the value becomes 0, and the line is
                // removed below.
                if (value == 0)
                    return;
                value -= 1;
            }
            else
            {
                if (_frmLs._line.flag_zs)
                {
                    using (Messages msg = new Messages("赠送商品不能修改数量", false))
                        msg.ShowDialog();
                    return;
                }
                // The dialog reports the new quantity through TransfEvent, which overwrites value.
                // If that event is never raised, value keeps the current sl and the line is only
                // repriced.
                using (FrmQuantity frmQntity = new FrmQuantity(value, _frmLs._line))
                {
                    frmQntity.TransfEvent += new FrmQuantity.TransfDelegate(str =>
                    {
                        value = str;
                        return;
                    });
                    // A numeric val goes straight to ModifyPrice_Click without the dialog
                    // appearing; otherwise the user enters the value in the dialog.
                    if (decimal.TryParse(val, out decVal))
                        frmQntity.ModifyPrice_Click(val);
                    else
                        frmQntity.ShowDialog(_frmLs);
                }
            }

            Line line = new Line();
            Line resline = null;
            List<Line> list_temp = new List<Line>();

            // A value of zero or less removes the line and renumbers the rest 1..n in their old
            // order, so xh stays contiguous. Example: removing xh 2 from rows 1, 2, 3 leaves rows
            // 1 and 2.
            if (value <= 0)
            {

                _frmLs._lines.Remove(_frmLs._line);
                int xh = 1;
                foreach (Line x in _frmLs._lines.OrderBy(t => t.xh))
                {
                    x.xh = xh++;
                }

                Line line1 = _frmLs._lines.FirstOrDefault(t => t.xh == _frmLs._line.xh + 1);
                if (line1 == null)
                {
                    Line line2 = _frmLs._lines.FirstOrDefault(t => t.xh == _frmLs._line.xh - 1);
                }

                // If the removal emptied the current page, go back one page. Example: _pagesize 5,
                // six lines and _pageindex 1. After the removal five lines remain, so Skip(5)
                // yields nothing and _pageindex becomes 0. Only the page index change carries
                // forward, because list_temp is sliced again after pricing.
                if (_frmLs._lines.Skip(_frmLs._pageindex * _frmLs._pagesize).Take(_frmLs._pagesize).ToList().Count == 0)
                {
                    if (_frmLs._pageindex > 0)
                    {
                        _frmLs._pageindex--;
                        list_temp = _frmLs._lines.Skip(_frmLs._pageindex * _frmLs._pagesize).Take(_frmLs._pagesize).ToList();
                    }
                }
            }
            else
            {
                // Otherwise the new quantity is written back, and resline becomes the row that
                // Fill highlights. resline stays null when the line was removed.
                _frmLs._line.sl = value;
                resline = _frmLs._line;
            }


            // After an increase, a line whose sl is still below sl_minxs is dropped, and the last
            // line becomes the selection.
            if (_frmLs._line != null && label.Name.Equals("+") && _frmLs._line.sl < _frmLs._line.sl_minxs)
            {
                _frmLs._lines.Remove(_frmLs._line);
                _frmLs._line = _frmLs._lines.LastOrDefault();
                value = 0;
            }

            // The list is passed by ref, so Execute may replace it, and the result is stored back
            // on the form. A second pass with true runs only when _realtimepromotion is set.
            var lines = _frmLs._lines;
            PriceFactory proxy = new PriceFactory();
            proxy.Create().Execute(_frmLs._member, ref lines, false);
            if (_frmLs._realtimepromotion)
                proxy.Create().Execute(_frmLs._member, ref lines, true);

            _frmLs._lines = lines;
            list_temp = _frmLs._lines.Skip(_frmLs._pageindex * _frmLs._pagesize).Take(_frmLs._pagesize).ToList();
            buildLine.Fill(_frmLs.panel_ticket_area, flpCart, _frmLs._lines, list_temp, _frmLs._pagesize, _frmLs._pageindex, resline, true, true, true, _frmLs._flag_type);
            if (_frmLs._line != null)
            {
                // je is read after pricing, so the logged new amount already includes the pricing
                // passes.
                Log.Info(string.Format("修改数量,ID:{0} 名称:{1} 原数量:{2} 现数量:{3},原金额:{4},现金额:{5}", _frmLs._line.id, _frmLs._line.mc, oldy, _frmLs._line.sl, old_je, _frmLs._line.je));
                // When DjqHelper.IsStart is "1", the change is also sent as text, with twice its
                // character count as the length argument.
                if (BLL.DjqHelper.IsStart == "1")
                {
                    string name = string.Format("*商品[{0}] 修改数量为:{1}", _frmLs._line.bm, _frmLs._line.sl);
                    var Djq = new BLL.DjqHelper();
                    Djq.Send(name, name.Length * 2, 0, 0);
                }
            }
            // With no lines left, the 挂单 control gets the 取单 text. With an empty list,
            // btnPendingOrder_Click opens the recall form instead of saving.
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                var ctr = _panelFuncMenu.Controls.Find("挂单", true).FirstOrDefault();
                if (ctr != null)
                {
                    ctr.Text = LangUtil.GetLanguageText("取单");
                }
            }
        }

        /// <summary>
        /// Replaces the line whose xh equals the selected line's xh with res, gives res that xh,
        /// sorts by xh and selects res. A line must already be selected and res must not be null.
        /// </summary>
        public void UpdateLine(Line res)
        {
            FlowLayoutPanel flpCart = _frmLs.panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            res.xh = _frmLs._line.xh;
            Line line = _frmLs._lines.FirstOrDefault(t => t.xh == res.xh);
            _frmLs._lines.Remove(line);
            _frmLs._lines.Add(res);
            _frmLs._line = res;
            _frmLs._lines = _frmLs._lines.OrderBy(t => t.xh).ToList();

            decimal totalSell;
            // sz_max caps the sum of je over all lines. A missing or unparseable value leaves
            // totalSell at 0, and the check is skipped. Example: with sz_max "1000" and a new
            // total of 1200, res is taken out, the old line is put back and selected, and a
            // message shows the cap.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out totalSell);
            if (totalSell > 0)
            {
                if (_frmLs._lines.Sum(t => t.je) > totalSell)
                {
                    _frmLs._lines.Remove(res);
                    _frmLs._lines.Add(line);
                    _frmLs._line = line;
                    using (Messages msg = new Messages("超过系统最大值" + string.Format("{0:N}", totalSell)))
                        msg.ShowDialog(_frmLs);
                    return;
                }
            }

            // Same pricing passes as in ModifyCount_Click, then the page is redrawn with the new
            // line highlighted.
            var lines = _frmLs._lines;
            PriceFactory proxy = new PriceFactory();
            proxy.Create().Execute(_frmLs._member, ref lines, false);
            if (_frmLs._realtimepromotion)
                proxy.Create().Execute(_frmLs._member, ref lines, true);
            _frmLs._lines = lines;


            List<Line> list_temp = _frmLs._lines.Skip(_frmLs._pageindex * (_frmLs._pagesize)).Take(_frmLs._pagesize).ToList();
            buildLine.Fill(_frmLs.panel_ticket_area, flpCart, _frmLs._lines, list_temp, _frmLs._pagesize, _frmLs._pageindex, _frmLs._line, true, true, true, _frmLs._flag_type);
        }

        /// <summary>
        /// Opens the member dialog. Its callback runs refreshMember with the new member, the
        /// still-current old member and the lines, and only then replaces _member, so refreshMember
        /// sees both members.
        /// </summary>
        void btnMember_Click()
        {
            using (FrmMember frm = new FrmMember(_frmLs._member, "0"))
            {
                frm.TransfEvent += new FrmMember.TransfDelegate(member =>
                {
                    new RefreshFormula().refreshMember(member, _frmLs._member, _frmLs._lines);
                    _frmLs._member = member;
                    BindMember();
                });
                frm.ShowDialog(panel_ticket_area);
                frm.Dispose();
            }
        }

        /// <summary>
        /// Rebinds the member display on the form with true.
        /// </summary>
        void BindMember()
        {
            _frmLs.BindMember(true);
        }

        /// <summary>
        /// Works in two modes, chosen by whether the form has lines. With lines it saves them as a
        /// pending order; with none it opens FrmOrderGd to bring one back. The PENDING_ORDER grant
        /// is checked first in both modes, and sender's text is switched to match the next mode.
        /// </summary>
        void btnPendingOrder_Click(Control sender)
        {
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
            var pendingLable = _panelFuncMenu.Controls.Find("pendingOrderCount", true).FirstOrDefault();
            var grant = grantBLL.IsGrant(BmFunction.PENDING_ORDER);
            if (!grant.Success && grant.Level == ErrorLevel.Grant)
            {
                using (var frm = new FrmGrant(BmFunction.PENDING_ORDER))
                {
                    if (frm.ShowDialog(_frmLs) != DialogResult.OK)
                        return;
                }
            }
            else if (!grant.Success)
            {
                new Messages(grant.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }

            if (_frmLs._lines != null && _frmLs._lines.Count > 0)
            {
                Log.Info("挂单开始");
                string ret = "";
                // Save gets the lines, member, user, paihao, flag_type and the current
                // BillController id and dh. On success, Data holds the saved Td_Ls_Gd_1.
                var ret_model = new Td_Ls_Gd_1BLL().Save(_frmLs._lines, _frmLs._member, _frmLs._user, _frmLs._paihao, _frmLs._flag_type, ret, BillController.id, BillController.dh);

                var _lines = _frmLs._lines;
                if (ret_model.Success)
                {
                    var _bill = ret_model.Data as Td_Ls_Gd_1;
                    if (BLL.DjqHelper.IsStart == "1")
                    {
                        string name = string.Format("*挂单  {0}行商品  数量：{1}", _frmLs._lines.Count, _frmLs._lines.Sum(a => a.sl));
                        var Djq = new BLL.DjqHelper();
                        Djq.Send(name, name.Length * 2, 0, 0);
                    }

                    // Prints only when the local setting base_gd_auto_print equals "1"; a missing
                    // setting gives null and skips printing. The saved header is mapped to
                    // Td_Pos_1 and passed under _head along with _lines and _title.
                    string _print_gd = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "base_gd_auto_print")?.value;
                    if (_print_gd == "1")
                    {
                        Hashtable bill = new Hashtable();
                        Td_Pos_1 item = Utility.EntityUtil.Mapper<Td_Pos_1, Td_Ls_Gd_1>(_bill);

                        bill.Add("_head", item);
                        bill.Add("_lines", _frmLs._lines);
                        bill.Add("_title", "预结单".Tolang());

                        new PrinterBLL().Print_Gd(bill);
                    }
                    _frmLs.UpdateInfo();
                    // The count label shows the number of stored pending orders and is hidden when
                    // that number is "0".
                    if (pendingLable != null)
                    {
                        pendingLable.Text = new Td_Ls_Gd_1BLL().GetCount().ToString();
                        pendingLable.Visible = pendingLable.Text == "0" ? false : true;
                    }

                    sender.Text = LangUtil.GetLanguageText("取单");
                    Log.Info("挂单结束");
                    using (Messages msg = new Messages("挂单成功", false))
                        msg.ShowDialog();
                }
                else
                {
                    // On failure, shows the first returned message, or a fixed text when there is
                    // none.
                    using (Messages msg = new Messages(ret_model.Message.FirstOrDefault() ?? "挂单失败"))
                        msg.ShowDialog();
                }

            }
            else
            {
                using (FrmOrderGd frmOrderGd = new FrmOrderGd())
                {
                    // The callback restores paihao, flag_type, lines, member and user from the
                    // chosen order and jumps to the last page. Example: 7 lines with _pagesize 5
                    // give pagecount (7+4)/5 = 2, so _pageindex becomes 1.
                    frmOrderGd.TransfEvent += new FrmOrderGd.TransfDelegate(delegate (List<Line> lines, Member member, Tb_User user, int flag_type, string bz, string id, string dh, string paihao)
                    {
                        _frmLs._isupdatepaihao = false;

                        _frmLs._paihao = paihao;
                        _frmLs._flag_type = flag_type;
                        _frmLs._lines = lines;
                        _frmLs._member = member;

                        int pagecount = (_frmLs._lines.Count + _frmLs._pagesize - 1) / _frmLs._pagesize;
                        _frmLs._pageindex = pagecount - 1;
                        List<Line> list_temp = _frmLs._lines.Skip(_frmLs._pageindex * (_frmLs._pagesize)).Take(_frmLs._pagesize).ToList();

                        _frmLs.LineHandle(flpCart, _frmLs._lines, _frmLs._line, true, true, true);

                        _frmLs._member = member;
                        _frmLs.BindMember(true);
                        Label labelyyy = null;
                        // The btnyyy label and _frmLs._user take the recalled user, or are reset
                        // to the prompt text and null when the order has none.
                        if ((labelyyy = panel_ticket_area.Controls.Find("btnyyy", true).FirstOrDefault() as Label) != null)
                        {
                            if (user != null)
                            {
                                labelyyy.Text = user.name;
                                labelyyy.Tag = user;
                                _frmLs._user = user;
                            }
                            else
                            {
                                labelyyy.Text = LangUtil.GetLanguageText("选择营业员");
                                labelyyy.Tag = null;
                                _frmLs._user = null;
                            }
                        }




                        sender.Text = LangUtil.GetLanguageText("挂单");
                    });

                    frmOrderGd.ShowDialog(_frmLs);
                }
                // Refreshed after the dialog closes, whether or not an order was recalled.
                if (pendingLable != null)
                {
                    pendingLable.Text = new Td_Ls_Gd_1BLL().GetCount().ToString();
                    pendingLable.Visible = pendingLable.Text == "0" ? false : true;
                }

                // When BaseBLL._ScanOrder is "1", the paihao label is rewritten and
                // btntangshi_Click is replayed with the control that matches _flag_type:
                // btntangshi for 1, btndabao otherwise.
                if (BaseBLL._ScanOrder == "1")
                {
                    var _labelpais = panel_ticket_area.Controls.Find("btnpaihao", true).FirstOrDefault();
                    if (_labelpais != null)
                    {
                        _labelpais.Text = LangUtil.GetLanguageText("桌/牌号") + "：" + (string.IsNullOrEmpty(_frmLs._paihao) ? LangUtil.GetLanguageText("无") : _frmLs._paihao);
                    }

                    Control cctl;
                    if (_frmLs._flag_type == 1)
                    {
                        cctl = panel_ticket_area.Controls.Find("btntangshi", true).FirstOrDefault();
                        _frmLs.btntangshi_Click(cctl, null);
                    }
                    else
                    {
                        cctl = panel_ticket_area.Controls.Find("btndabao", true).FirstOrDefault();
                        _frmLs.btntangshi_Click(cctl, null);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one line. It uses the row number typed into searchText, or into
        /// keyboardFull.txtKeyword3 when searchText is absent, if that number is between 1 and the
        /// largest xh; otherwise it deletes the selected line. The box that was read is cleared.
        /// Example: typing "3" with rows 1..5 deletes row 3 even when row 1 is selected, while "9"
        /// falls back to the selection.
        /// </summary>
        public void del()
        {
            string delrow_text = "";
            int line_xh = _frmLs._line.xh;
            Control textbox = _search_box.Controls.Find("searchText", true).FirstOrDefault();
            if (textbox != null)
            {
                delrow_text = textbox.Text;
                textbox.Text = "";
            }
            else if (_frmLs.keyboardFull != null)
            {
                textbox = _frmLs.keyboardFull.txtKeyword3;
                delrow_text = textbox.Text;
                textbox.Text = "";
            }

            int delrow_val;
            if (int.TryParse(delrow_text, out delrow_val))
            {
                if (delrow_val > 0 && delrow_val <= _frmLs._lines.Max(a => a.xh))
                {
                    line_xh = delrow_val;
                    Log.Info("指定单行删除 " + delrow_val);
                }
            }

            string mc = _frmLs._line.mc;

            // From here _line refers to the deleted line. The broadcast, the special log entry and
            // the text log below read its fields.
            _frmLs._line = _frmLs._lines.FirstOrDefault(t => t.xh == line_xh);
            _frmLs._lines.Remove(_frmLs._line);
            new SearchGoodsBLL().smspok(mc, 2);
            int xh = 1;
            foreach (Line x in _frmLs._lines.OrderBy(t => t.xh))
            {
                x.xh = xh++;
            }

            Line line1 = _frmLs._lines.FirstOrDefault(t => t.xh == _frmLs._line.xh + 1);
            if (line1 == null)
            {
                Line line2 = _frmLs._lines.FirstOrDefault(t => t.xh == _frmLs._line.xh - 1);
            }

            // Steps back one page when the deletion emptied the current page, as ModifyCount_Click
            // does.
            List<Line> list_temp = _frmLs._lines.Skip(_frmLs._pageindex * (_frmLs._pagesize)).Take(_frmLs._pagesize).ToList();
            if (list_temp.Count == 0)
            {
                if (_frmLs._pageindex > 0)
                {
                    _frmLs._pageindex--;
                    list_temp = _frmLs._lines.Skip(_frmLs._pageindex * (_frmLs._pagesize)).Take(_frmLs._pagesize).ToList();
                }
            }
            var lines = _frmLs._lines;
            PriceFactory proxy = new PriceFactory();
            proxy.Create().Execute(_frmLs._member, ref lines, false);
            if (_frmLs._realtimepromotion)
                proxy.Create().Execute(_frmLs._member, ref lines, true);

            _frmLs._lines = lines;
            FlowLayoutPanel flpCart = panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();

            // No row is highlighted after a deletion.
            buildLine.Fill(_frmLs.panel_ticket_area, flpCart, _frmLs._lines, list_temp, _frmLs._pagesize, _frmLs._pageindex, null, true, true, true, _frmLs._flag_type);
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                var ctr = _panelFuncMenu.Controls.Find("挂单", true).FirstOrDefault();
                if (ctr != null)
                    ctr.Text = LangUtil.GetLanguageText("取单");
            }

            if (BLL.DjqHelper.IsStart == "1")
            {
                string name = "*删除商品" + _frmLs._line.bm;
                var Djq = new BLL.DjqHelper();
                Djq.Send(name, name.Length * 2, 0, 0);
            }
            // flag_gd on the deleted line picks the log type. The amount recorded is the sum of
            // je_ys over the remaining lines.
            SpecialLogType type = (_frmLs._line.flag_gd) ? SpecialLogType.DelGDSpgoods : SpecialLogType.DelSpgoods;

            new BLL.Tb_SpecialLogBLL().Add(type, BillController.id, BillController.dh, _frmLs._lines.Sum(a => a.je_ys), _frmLs._line, $"数量:{_frmLs._line.sl},金额:{_frmLs._line.je_ys}", "");
            Log.Info($"单品删除操作, 删除第{_frmLs._line.xh}行商品{_frmLs._line.bm}-{_frmLs._line.mc} 数量：{_frmLs._line.sl}单价：{_frmLs._line.dj}金额：{_frmLs._line.je}\r\n");
        }

        /// <summary>
        /// Returns false after showing a message when value exceeds a positive sz_max. Returns true
        /// when sz_max is missing, unparseable or not positive, or when value is within it.
        /// Example: with sz_max "500", 600 gives false and 500 gives true.
        /// </summary>
        public bool MaxLimit(decimal value)
        {
            if (decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal totalSell))
            {
                //单笔、累计销售限定
                if (totalSell > 0 && value > totalSell)
                {
                    using (Messages msg = new Messages("超过系统最大值" + string.Format("{0:N}", totalSell)))
                        msg.ShowDialog(_frmLs);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// async void, so callers cannot await it. The mask covers the form only while FastSend is
        /// pending.
        /// </summary>
        public async void exec_quickcc()
        {
            var CcToolBLL = new MainController().FrmCCGJBLL;
            MaskPanel mask = new MaskPanel(_frmLs, 10);
            var result = await CcToolBLL.FastSend();
            mask.Dispose();
            // Three outcomes: a Setting-level failure opens the settings, a list of Ts_IpAddress
            // reports success and failure counts, and anything else shows the first message.
            if (!result.Success && result.Level == JalriMex.CcTool.Model.Enums.ErrorLevel.Setting)
            {
                CcToolBLL.ShowSetting(_frmLs);
            }
            else if (result.Data is List<Ts_IpAddress> ts_IpAddress)
            {
                using (var frm = new Messages(LangUtil.GetLanguageText("传秤完成!") + "\n\r" + LangUtil.GetLanguageText("成功") + ":" +
                ts_IpAddress.Count(a => a.success) + LangUtil.GetLanguageText("台秤") + "," + LangUtil.GetLanguageText("失败") + ":" +
                ts_IpAddress.Count(a => a.success == false) + LangUtil.GetLanguageText("台秤") + "", false, false, LangUtil.GetLanguageText("确定"), LangUtil.GetLanguageText("下载传秤结果"), 5, false))
                {
                    frm.ShowDialog(_frmLs);
                    // A Cancel result from the summary dialog leads to exporting the per-device
                    // results.
                    if (frm.DialogResult == DialogResult.Cancel)
                    {
                        // Maps Ts_IpAddress property names to column header texts, in column
                        // order.
                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        dict.Add("xh", "序号");
                        dict.Add("mc_dzc", "秤名");
                        dict.Add("ip", "IP地址");
                        dict.Add("port", "端口");
                        dict.Add("info", "信息");

                        // The default file name is stamped with the local time as yyyyMMddHHmmss.
                        SaveFileDialog sfd = new SaveFileDialog
                        {
                            Filter = "Execl files (*.xls)|*.xls",
                            FilterIndex = 0,
                            RestoreDirectory = true,
                            Title = "Export Excel File",
                            FileName = "快速传秤结果_" + DateTime.Now.ToString("yyyyMMddHHmmss")
                        };
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            ExcelHelperForCs.ExportToExcel(ts_IpAddress, dict.ToList(), "快速传秤结果", sfd.FileName);
                            new Messages("导出成功！", false).ShowDialog();
                        }

                    }
                }
            }
            else
            {
                using (var frm = new Messages(result.Message.FirstOrDefault()))
                {
                    frm.ShowDialog(_frmLs);
                }
            }
        }
    }
}
