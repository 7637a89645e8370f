/*
 * Handles the function-menu actions of a retail sale form. It wires the function panel's XLabel
 * controls to one click handler, and it implements saving and restoring pending orders, quantity
 * changes, line deletion and a fast send to scales. The form's _lines list, selected _line and
 * _member are the shared state, and every action here reads and replaces them directly. After each
 * edit the lines go through PriceFactory pricing, which runs twice when _realtimepromotion is set,
 * and RetailTableBuild then redraws the grid. UpdateLine is the common path after a single-row
 * change: it swaps the new row in by xh and puts the old row back if the configured maximum total
 * is exceeded.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Common;

namespace UI
{
    public partial class FuncMenuTable : ParamController
    {

        #region 属性
        /// <summary>
        /// Owning sale form; its lines, selected row, member, user and paihao are read and
        /// overwritten by the actions below.
        /// </summary>
        public FrmLsTable _frmLs { get; set; }
        public Panel _panelFuncMenu { get; set; }
        /// <summary>
        /// The form's line grid, used as the paint area in flpLines_Paint.
        /// </summary>
        public DataGridView panel_Lines { get; set; }
        #endregion

        #region 字段
        /// <summary>
        /// Redraws the grid from the form's lines; Fill gets the changed row after a single edit
        /// and no row after a reload or delete.
        /// </summary>
        RetailTableBuild buildLine = new RetailTableBuild();
        /// <summary>
        /// Checks the operator's right to a function before a pending order is saved or taken back.
        /// </summary>
        BLL.GrantBLL grantBLL = new BLL.GrantBLL();
        /// <summary>
        /// Static, so every instance writes to the same SYSLOG logger.
        /// </summary>
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
        #endregion


        /// <summary>
        /// 功能菜单
        /// </summary>
        public FuncMenuTable(FrmLsTable form) 
        {
            // panel_func and flpLines are read once here, so the form must have created them
            // before this constructor runs.
            this._frmLs =   form;
            this._panelFuncMenu = this._frmLs.panel_func;
            this.panel_Lines = form.flpLines;
            
        }

        #region 初始加载
        /// <summary>
        /// 绑定菜单事件
        /// </summary>
        public  void BindEvent()
        {
            // The search is recursive, so labels inside nested containers are wired too; calling
            // BindEvent again attaches the handler a second time.
            var lables = _panelFuncMenu.Controls.Find<XLabel>(true);
            foreach (var item in lables)
            {
                if (item.Name != "更多")
                    item.MouseClick += MemuLabel_MouseClick_1;
                else
                    item.MouseClick += MemuLabel_MouseClick_1;
            }
        }

        /// <summary>
        /// 菜单点击
        /// </summary>
        public void MemuLabel_MouseClick_1(object sender, MouseEventArgs e)
        {
            // The mouse arguments are dropped; only the sender is passed on, together with an
            // empty string.
            MemuLabel_MouseClick(sender, "");
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 更新line
        /// </summary>
        /// <param name="res"></param>
        private void UpdateLine(Model.Line res)
        {
            // The new row takes the selected row's xh, so it replaces that row in place instead of
            // being added as a new line.
            res.xh = _frmLs._line.xh;
            var last = _frmLs._lines.FirstOrDefault(t => t.xh == res.xh);
            _frmLs._lines.Remove(last);
            _frmLs._lines.Add(res);
            _frmLs._line = res;
            // Add put the replacement at the end, so the list is re-sorted by xh.
            _frmLs._lines = _frmLs._lines.OrderBy(t => t.xh).ToList();
            // A fresh ParamController reads sz_form._max; a missing or non-numeric value parses to
            // 0, which turns the limit off.
            decimal.TryParse(new ParamController().GetParam("sz_form._max"), out decimal max);
            if (max > 0)
            {
                // Example: max 1000, other rows total 900, new row je 150 gives 1050 > 1000, so
                // the old row is put back and selected again, and the limit is shown with N
                // formatting.
                if (_frmLs._lines.Sum(t => t.je) > max)
                {
                    _frmLs._lines.Remove(res);
                    _frmLs._lines.Add(last);
                    _frmLs._line = last;
                    using (var msg = new Messages("超过系统最大值" + string.Format("{0:N}", max)))
                        msg.ShowDialog(_frmLs);
                    return;
                }
            }


            // Pricing takes the list by ref and may replace it, so it goes through a local
            // variable and is written back to the form afterwards.
            var _lines = _frmLs._lines;
            PriceFactory p = new PriceFactory();
            p.Create().Execute(_frmLs._member, ref _lines);
            if (_frmLs._realtimepromotion)
            {
                p.Create().Execute(_frmLs._member, ref _lines,true);
            }
            _frmLs._lines = _lines;
            buildLine.Fill(_frmLs._lines, res);


            
        }

        /// <summary>
        /// 挂单
        /// </summary>
        private void btnPendingOrder_Click(Control sender)
        {
            // Looked up before either branch so both can refresh the pending-order count; the
            // label may be missing, which is why it is null-checked later.
            var btnBoos_drawer = this._panelFuncMenu.Controls.Find("pendingOrderCount", true).FirstOrDefault();
            
            // A failure at Grant level lets someone authorize through FrmGrant, and cancelling
            // that dialog stops the action; any other failure shows its first message and stops.
            BaseResult ret = grantBLL.IsGrant(BmFunction.Gd);
            if (!ret.Success && ret.Level == ErrorLevel.Grant)
            {
                using(FrmGrant grant = new FrmGrant(BmFunction.Gd))
                if (grant.ShowDialog(_frmLs) != DialogResult.OK)
                    return;
            }
            else if (!ret.Success)
            {
                new Messages(ret.Message.FirstOrDefault(), false).ShowDialog() ;
                return;
            }

                
            // With lines on the form, they are saved as a pending order; with none, the
            // pending-order list opens so one can be taken back.
            if (_frmLs._lines != null && _frmLs._lines.Count > 0)
            {
                string paihao = "";
                // Saved with flag 1, an empty paihao, and the current bill id and dh from
                // BillController.
                BaseResult save = new BLL.Td_Ls_Gd_1BLL().Save(_frmLs._lines, _frmLs._member, _frmLs._user, "", 1, paihao,BillController.id,BillController.dh);
                if (save.Success)
                {
                    StringBuilder sb_goods = new StringBuilder();
                    // Keeps a reference to the saved rows, because the form's list is replaced
                    // below and the summary sent to DjqHelper counts these rows.
                    var _lines = _frmLs._lines;
                    foreach (var item in _lines)
                    {
                        sb_goods.Append(string.Format("编码:{0} 名称:{1} 数量:{2} 金额:{3} | ", item.bm, item.mc, item.sl, item.je_ys));
                    }
                    var gdHead = save.Data as Model.Td_Ls_Gd_1;

                    // Printing happens only when the local setting base_gd_auto_print equals "1";
                    // the saved head is mapped to Td_Pos_1 before it goes to Print_Gd with the
                    // lines and a title.
                    var gdprint = new BLL.Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "base_gd_auto_print");
                    if (gdprint?.value == "1")
                    {
                        System.Collections.Hashtable ht = new System.Collections.Hashtable();
                        
                        var hd = Utility.EntityUtil.Mapper<Td_Pos_1, Td_Ls_Gd_1>(gdHead);
                        ht.Add("_head", hd);
                        ht.Add("_lines", _frmLs._lines);
                        ht.Add("_title", "预结单".Tolang());
                        new BLL.PrinterBLL().Print_Gd(ht);
                    }
            


                    // Empties the sale before the form refreshes, so the next customer starts with
                    // no lines.
                    _frmLs._lines = new List<Model.Line>();
                    _frmLs.UpdateInfo();

                    if(btnBoos_drawer!=null)
                    {
                        // The count comes back from storage, and the label is hidden when it reads
                        // "0".
                        btnBoos_drawer.Text = new BLL.Td_Ls_Gd_1BLL().GetCount().ToString();
                        btnBoos_drawer.Visible = !(btnBoos_drawer.Text =="0");
                    }
                    // The sale is now empty, so the same button next acts as take-back.
                    sender.Text = LangUtil.GetLanguageText("取单");
                    using (var msg = new Messages("挂单成功", false))
                    {
                        // The length argument is twice the character count, e.g. a 20-character
                        // text is sent with 40.
                        if (DjqHelper.IsStart == "1")
                        {
                            var msg1 = string.Format("*挂单  {0}行商品  数量：{1}", _lines.Count, _lines.Sum(a => a.sl));
                          new DjqHelper().Send(msg1, msg1.Length * 2);
                        }
                        msg.ShowDialog();
                    }
                }
                else
                {
                    // Falls back to a fixed failure text when the save result carries no message.
                    using (var msg = new Messages (save.Message.FirstOrDefault()?? "挂单失败", true))
                        msg.ShowDialog();
                }
            }
            else
            {
            using (FrmOrderGd frm = new FrmOrderGd())
                {
                    // Runs when the dialog hands back a chosen order; the restored lines, member,
                    // paihao and flag type replace the form's values, and the member and
                    // salesperson buttons are updated to match.
                    frm.TransfEvent += delegate (List<Model.Line> lines, Member member, Model.Tb_User user, int flag_type, string bz, string id, string dh, string paihao)
                    {
                        _frmLs._isupdatepaihao = false;

                        _frmLs._lines = lines;
                        _frmLs._member = member;


                        _frmLs._paihao = paihao;
                        _frmLs._flag_type = flag_type;
                        buildLine.Fill(_frmLs._lines);
                        var btnMemebr = this._frmLs.panel_head_area.Controls.Find("btnMember", true).FirstOrDefault();
                        btnMemebr.Tag = _frmLs._member;
                        // Shows the select-member prompt when there is no member; otherwise it
                        // shows the member's baseinfo name.
                        btnMemebr.Text = _frmLs._member == null ? LangUtil.GetLanguageText("选择会员") : _frmLs._member?.baseinfo?.name;
                        var btn = this._frmLs.panel_head_area.Controls.Find("btnyyy", true).FirstOrDefault() as Label;
                        if (btn != null)
                        {
                            // A restored order without a user also clears the form's user and
                            // resets the button to its prompt.
                            if (user != null)
                            {
                                btn.Text =user.name;
                                btn.Tag = user;
                                _frmLs._user = user;
                            }
                            else
                            {
                                btn.Text = LangUtil.GetLanguageText("选择营业员");
                                btn.Tag = null;
                                _frmLs._user = null;
                                
                            }
                        }
                    };
                    frm.ShowDialog(_frmLs);
                }
                // Refreshed after the dialog closes whether or not an order was taken back.
                if (btnBoos_drawer != null)
                {
                    btnBoos_drawer.Text = new BLL.Td_Ls_Gd_1BLL().GetCount().ToString();
                    btnBoos_drawer.Visible = !(btnBoos_drawer.Text == "0");
                }
                // Sets the button back to its pending-order text, matching the saving branch.
                sender.Text = LangUtil.GetLanguageText("挂单");
                // Only in scan-order mode is the table/number button updated, showing the restored
                // paihao or a "none" text.
                if (BaseBLL._ScanOrder == "1")
                {
                    Control btnScanOrder = this._frmLs.panel_head_area.Controls.Find("btnpaihao", true).FirstOrDefault();
                    if (btnScanOrder != null)
                    {
                        btnScanOrder.Text = LangUtil.GetLanguageText("桌/牌号") + "：" + (string.IsNullOrEmpty(_frmLs._paihao) ? LangUtil.GetLanguageText("无") : _frmLs._paihao);
                    }
                }
            }
        }
        /// <summary>
        /// 修改数量
        /// </summary>
        private void ModifyCount_Click(string val)
        {
            // Checks run in order: a selected row, then gift, weighed (only when _dzc_is_link is
            // "1" and flag_czfs is 1), discount-code and prize rows; each refusal shows its
            // message and stops.
            if (_frmLs._lines != null && _frmLs._lines.Count > 0)
            {
                if (_frmLs._line == null)
                {


                    using (var msg = new Messages("请选择修改的行", false))
                        msg.ShowDialog();
                    return;
                }
                if (_frmLs._line.flag_zs)
                {
                    using (var msg = new Messages("赠送商品不允许修改数量", false))
                        msg.ShowDialog();
                    return;
                }
                if (_frmLs._dzc_is_link=="1" && _frmLs._line.flag_czfs == 1)
                {
                    using (var msg = new Messages("称重商品不能修改数量", false))
                        msg.ShowDialog();
                    return;
                }
                if (!string.IsNullOrEmpty(_frmLs._line.zkm))
                {
                    using (var msg = new Messages("折扣码商品不能修改数量", false))
                        msg.ShowDialog();
                    return;
                }
                if (!string.IsNullOrEmpty(_frmLs._line.spcashinfo))
                {
                    using (var msg = new Messages("兑奖商品,不允许修改数量", false))
                        msg.ShowDialog() ;
                    return;
                }
                var oldcount = _frmLs._line.sl;
                var price = _frmLs._line.je;

                using (FrmQuantity frmq = new FrmQuantity(oldcount, _frmLs._line))
                {
                    // If the dialog never raises TransfEvent, _line stays the original row and
                    // UpdateLine below puts it back unchanged and prices it again.
                    frmq.TransfEvent += delegate (decimal str)
                    {
                        oldcount = str;
                        // The quantity is written into a copy of the selected row, so the original
                        // row can be put back. UpdateLine then applies the maximum-total check and pricing.
                        _frmLs._line = Utility.EntityUtil.Mapper<Model.Line, Model.Line>(_frmLs._line);
                        _frmLs._line.sl = str;
                        if (DjqHelper.IsStart == "1")
                        {
                            var msg = string.Format("*商品[{0}] 修改数量为:{1}",_frmLs._line.bm, _frmLs._line.sl);
                            new DjqHelper().Send(msg, msg.Length * 2);

                        }
                    };
                    // A numeric val skips the dialog and is handed straight to ModifyPrice_Click;
                    // anything else opens the quantity dialog.
                    if (decimal.TryParse(val, out decimal temp))
                    {
                        frmq.ModifyPrice_Click(val);
                    }
                    else
                    {
                        frmq.ShowDialog(_frmLs);
                    }
                    
                }
                // Runs after the dialog is disposed, whether or not a new quantity was entered.
                UpdateLine(_frmLs._line);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void del()
        {
            // Any exception is caught and only its message is logged, so a failed delete keeps
            // whatever changes were already made.
            try
            {
                string searchText = "";
                // With no selected row nothing is deleted, even if a line number was typed.
                if(_frmLs._line==null)
                {
                    
                    return;
                }
                int line_xh = _frmLs._line.xh;
                // 输入框输入指定删除行
                var panel_search = this._frmLs.panel_search.Controls.Find("searchText", true).FirstOrDefault();

                if(panel_search!=null)
                {
                    searchText = panel_search.Text;
                    panel_search.Text = "";
                }
                // A number typed in the search box picks the row by xh. Example: with rows 1–5,
                // typing 3 deletes row 3 whatever is selected; typing 9 exceeds the max xh, so the
                // selected row is used; 0 passes the check but matches no row, so nothing is
                // deleted.
                if (int.TryParse(searchText, out int numLine) && _frmLs._lines.Count > 0)
                {
                    if (numLine <= _frmLs._lines.Max(a => a.xh))
                    {
                        line_xh = numLine;
                        Log.Info("指定单行删除 " + numLine);
                    }
                }

                var res = _frmLs._lines.FirstOrDefault(t => t.xh == line_xh);
                var mc = _frmLs._line.mc;
                if (res != null)
                {
                    _frmLs._line = res;
                    Log.Info(string.Format("单品删除操作, 删除第{0}行商品{1}-{2} 数量：{3}单价：{4}金额：{5}", _frmLs._line.xh, _frmLs._line.bm, _frmLs._line.mc, _frmLs._line.sl, _frmLs._line.dj, _frmLs._line.je));
                    // The total logged is the je_ys sum taken before the row is removed.
                    var st = _frmLs._line.flag_gd ? SpecialLogType.删除赠送单品 : SpecialLogType.删除单品;
                    new BLL.Tb_SpecialLogBLL().Add(st, BillController.id, BillController.dh, _frmLs._lines.Sum(a => a.je_ys), _frmLs._line, string.Format("数量:{0},金额:{1}", _frmLs._line.sl, _frmLs._line.je_ys));
                    if (DjqHelper.IsStart == "1")
                    {
                        var m = "*删除商品" + _frmLs._line.bm;
                        new DjqHelper().Send(m, m.Length * 2);
                    }
                    _frmLs._lines.Remove(_frmLs._line);
                    //删除是否计算促销,=0,+1忽略旧数据 
                    new BLL.SearchGoodsBLL().smspok(mc, 2);

                    // Renumbers the rows from 1 to close the gap. Example: with rows 1–5, deleting
                    // row 3 turns rows 4 and 5 into 3 and 4.
                    var orderedLines = _frmLs._lines.OrderBy(t => t.xh);
                    var i = 1;
                    foreach (var item in orderedLines)
                    {
                        item.xh = i++;
                    }

                    // The removed row keeps its old xh, so the row that now has that number is
                    // selected. If the last row was deleted, the one before it is chosen; deleting
                    // the only row leaves _line null.
                    if (_frmLs._lines.FirstOrDefault(t => t.xh == _frmLs._line.xh) == null)
                    {
                        _frmLs._line = _frmLs._lines.FirstOrDefault(t => t.xh == _frmLs._line.xh - 1);
                    }
                    else
                    {
                        _frmLs._line = _frmLs._lines.FirstOrDefault(t => t.xh == _frmLs._line.xh);
                    }

                    // Prices the remaining rows again, because a deletion can change promotions
                    // and member prices.
                    PriceFactory p = new PriceFactory();
                    var _lines = _frmLs._lines;
                    p.Create().Execute(_frmLs._member, ref _lines);

                    if (_frmLs._realtimepromotion)
                    {
                        p.Create().Execute(_frmLs._member, ref _lines, true);
                    }
                    _frmLs._lines = _lines;
                    buildLine.Fill(_frmLs._lines);
                }
                
            }
            catch (Exception ex)
            {
                Log.Info("del " + ex.Message);
            }
        }

        #endregion

        #region 拦截
        /// <summary>
        /// In test mode the grid's client area is covered with the test-model texture.
        /// </summary>
        private void flpLines_Paint(object sender, PaintEventArgs e)
        {
            if (test_model)
            {
                TextureBrush tBrush = new TextureBrush(Resources.img_test_model_2);
                e.Graphics.FillRectangle(tBrush, panel_Lines.ClientRectangle);
            }
            else
            {
                // Out of test mode nothing is drawn over the lines.
                Brush tBrush = Brushes.Transparent;
                e.Graphics.FillRectangle(tBrush, panel_Lines.ClientRectangle);
            }
        }

        /// <summary>
        /// A mask covers the form while FastSend runs and is disposed once the await returns,
        /// before any result is shown.
        /// </summary>
        async public void exec_quickcc()
        {
            var CcToolBLL = new MainController().FrmCCGJBLL;

            var mask = new Utility.MaskPanel(_frmLs, 10, true);
            var retults = await CcToolBLL.FastSend();
            mask.Dispose();
            // The NoCC level opens the scale settings instead of showing a result.
            if (!retults.Success && retults.Level == JalriMex.CcTool.Model.Enums.ErrorLevel.NoCC)
            {
                CcToolBLL.ShowSetting(_frmLs);
                return;
            }
            if (retults.Data != null)
            {
                // Results are per-scale addresses with a success flag, and the message shows how
                // many succeeded and how many failed.
                var datas = (retults.Data as List<JalriMex.CcTool.Model.Ts_IpAddress>);
                if (datas != null)
                {
                    using (var msg = new Messages(LangUtil.GetLanguageText("传秤完成!") + "\n\r" + LangUtil.GetLanguageText("成功") + ":" + datas.Count(a => a.success) + LangUtil.GetLanguageText("台秤") + ","
                                                + LangUtil.GetLanguageText("失败") + ":" + datas.Count(a => !a.success) + LangUtil.GetLanguageText("台秤"), false, false, "确定", "下载传秤结果"))
                    {
                        msg.ShowDialog(_frmLs);
                        // The dialog's second button closes it with Cancel, and that result is
                        // taken as the request to export the results.
                        if (msg.DialogResult == DialogResult.Cancel)
                        {
                            // Maps result property names to the Excel column headers.
                            Dictionary<string, string> dictRet = new Dictionary<string, string>()
                                {
                                    { "xh", "序号" },
                                   { "mc_dzc", "秤名" },
                                    { "ip", "IP地址"},
                                    { "port", "端口"},
                                    { "info", "信息"}
                                };
                            // The default file name carries a timestamp, so repeated exports don't
                            // overwrite each other.
                            var exportFile = new System.Windows.Forms.SaveFileDialog()
                            {
                                Filter = "Execl files (*.xls)|*.xls",
                                FilterIndex = 0,
                                RestoreDirectory = true,
                                Title = "Export Excel File",
                                FileName = "快速传秤结果_" + DateTime.Now.ToString("yyyyMMddHHmmss")
                            };
                            if (exportFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                ExcelHelperForCs.ExportToExcel(datas, dictRet.ToList(), "快速传秤结果", exportFile.FileName);
                                using (var msg1 = new Messages("导出成功！", false))
                                    msg1.ShowDialog();
                            }
                        }
                    }
                    return;
                }
                
            }
            // Reached when Data is null or is not that list, and shows the first message of the
            // result.
            using (var msg = new Utility.Messages (retults.Message.FirstOrDefault(),true))
               msg.ShowDialog(_frmLs);
            
        }
        #endregion
    }
}
