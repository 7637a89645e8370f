/*
 * Runs an exchange screen where returned items (negative sl) and items handed out (positive sl) go
 * into one list of Line objects, are priced, shown eight rows per page in a hand-built grid, and
 * are then handed to FrmPayment. Load checks a grant, picks the column layout, reads local
 * settings and calls refresh to reset the member, salesperson and lines. Each change to _lines
 * (ViewLine, UpdateLine, btn_del_Click, BindMember) repeats one order: reprice through
 * PriceFactory or RefreshFormula depending on _refund_exec_cx, pick the page, FillBody, then
 * Statistical. The current row lives in _select_panel and _line, and ProcessCmdKey sends
 * configurable shortcuts from listKey to the same handlers as the buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using BLL;
using Utility;
using Model;
using static Model.Enums;
using System.Web;
using Newtonsoft.Json;
using System.ServiceProcess;

namespace UI
{
    public partial class FrmHH : FormBase
    {
        /// <summary>
        /// print_type "re_print_cf" hides the pay/refund button btnOrderBack. On a primary screen
        /// 1024 px wide or narrower, the form shrinks to the screen width and the member and
        /// salesperson buttons move from the bottom bar into the header strip panel_1024.
        /// </summary>
        public FrmHH(string print_type = null)
        {
            InitializeComponent();
            _print_type = print_type;
            // Only the exact value "re_print_cf" hides the button here; FillBody hides it again
            // for any non-empty _print_type each time it draws a row.
            if (print_type == "re_print_cf")
            {
                btnOrderBack.Visible = false;
            }
            else
            {
                btnOrderBack.Visible = true;
            }

            // Uses the primary screen's width, not the width of whichever screen the form opens
            // on.
            var wd = Screen.PrimaryScreen.Bounds.Width;
            if (wd <= 1024)
            {
                Size = new Size(wd, this.Height);
                // panel_1366 is removed from panel4 before being added to panel_1024, and its
                // Location is reset because the old coordinates were relative to panel4.
                panel4.Controls.Remove(panel_1366);
                panel_1024.Controls.Add(panel_1366);
                panel_1366.Location = new Point(0, 0);
                panel_1024.Visible = true;
            }
        }
        /// <summary>
        /// Passed to FrmPayment and set to null by refresh; btn_del_Click zeroes two of its totals
        /// when it is not null.
        /// </summary>
        private Model.Td_Pos_1 _head = null;
        private Model.Member _member;
        private Model.Tb_User _user;
        /// <summary>
        /// Column definitions built in Load; BuildBody and FillBody both walk this same list, so
        /// header cells and row cells line up in order and width.
        /// </summary>
        List<LsTableLine> _headList;
        /// <summary>
        /// The current line. ViewLine, select_row_color, btn_edit_Click, btn_del_Click and
        /// UpdateLine set it, and the modify_* shortcuts read its xh to find the live entry in
        /// _lines.
        /// </summary>
        Line _line;
        private Td_Ls_1c ls = null;
        private string datetime = string.Empty;
        private List<Td_Ls_1c> headList = new List<Td_Ls_1c>();
        private List<Td_Ls_2c> bodyList = new List<Td_Ls_2c>();
        private List<Td_Ls_Skc> sksList = new List<Td_Ls_Skc>();
        string _dzc_bs;
        private string _print_type = string.Empty;
        private GrantBLL grantBLL = new GrantBLL();
        private Td_Ls_1cBLL BLL = new Td_Ls_1cBLL();
        SearchGoodsBLL searchGoodsBLL = new SearchGoodsBLL();
        Tb_UserBLL _tb_userBLL = new Tb_UserBLL();
        Tb_Shopsp tb_shopsp = new Tb_Shopsp();
        /// <summary>
        /// The working list of exchange lines. The pricing calls take it by ref and may replace it,
        /// and sorting builds a new list, so no code should keep an older reference across these
        /// calls.
        /// </summary>
        List<Line> _lines = new List<Line>();
        /// <summary>
        /// Rows per page; _pageindex is zero-based wherever it is used, through Skip(_pageindex *
        /// _pagesize).
        /// </summary>
        private int _pagesize = 8;
        private int _pageindex = 1;
        /// <summary>
        /// Passed to FrmPayment. Payment shortcuts set it just before calling btnBackOrder_Click
        /// and set it back to 1 afterwards, so a plain button click always passes 1.
        /// </summary>
        private int pay_key = 1;
        /// <summary>
        /// Ids of the first payment types whose flag_type is 6 and 44, found in Load; they stay
        /// empty when no such type exists.
        /// </summary>
        private string _id_pay_yhq = string.Empty;
        private string _id_pay_dy_yhq = string.Empty;
        /// <summary>
        /// Set in Load from the UI ini key "realtimepromotion"; only "1" makes it true, and a
        /// missing or empty value keeps false.
        /// </summary>
        public bool _realtimepromotion = false;
        /// <summary>
        /// Chooses the repricing path: true runs the PriceFactory pricer twice (flag false, then
        /// true), false runs RefreshFormula.Refresh. Only ck_IsCx changes it, and only while the
        /// list is empty.
        /// </summary>
        private bool _refund_exec_cx = true;

        /// <summary>
        /// Read from the AI settings ini in ShowScale; "1" forces _dzc_is_link to "1" as well.
        /// </summary>
        public string _enable_identify = "0";

        MainController nav = new MainController();

        /// <summary>
        /// Taken from nav in ShowScale only when scale linking is on; ViewLine uses it only under
        /// the same _dzc_is_link == "1" test.
        /// </summary>
        public FrmScale _frmScale;

        public string _dzc_is_link;
        /// <summary>
        /// Reset to 0 by the weight-label handler whenever the scale shows zero, a negative value
        /// or text that is not a number.
        /// </summary>
        decimal result_last_weight = 0;
        public string _dzc_realtime_show_zl;
        private string _dzc_show_type;
        /// <summary>
        /// When 1, ViewLine rejects a weight whose stability flag (the weight control's Tag) does
        /// not parse as true.
        /// </summary>
        int _dzc_is_read_wdzl;

        /// <summary>
        /// Static, so shared by every FrmHH instance; _bodysize is recomputed in BuildBody and
        /// FillBody as the panel height divided by 44, minus 2.
        /// </summary>
        public static int _bodytotal;
        public static int _bodyindex;
        public static int _bodysize;
        private FrmKeyboardNew frmKeyboard;

        /// <summary>
        /// Escape reaches this handler through ProcessCmdKey with null arguments. The form will not
        /// close while any line remains in _lines.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (_lines.Count > 0)
            {
                using (var msg = new Messages("当前换货业务未完成，不能退出", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            Log.Info("关闭换货界面");
            this.Close();
        }
        /// <summary>
        /// Runs once on load. Order matters: the grant check, then _headList (BuildBody needs it),
        /// then local settings, then the header row, payment ids, the promotion flag, refresh to
        /// clear state, and finally scale setup.
        /// </summary>
        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            if (ParamController.test_model)
            {
                panel5.BackgroundImage = Properties.Resources.img_test_model_1;
            }

            Log.Info("打开换货界面");
            // Three outcomes: success carries on; a Confirm-level failure shows FrmGrant and
            // closes the form unless it returns OK; any other failure shows the first message and
            // closes the form.
            var result1 = grantBLL.IsGrant(BmFunction.ls_jyth);
            if (!result1.Success && result1.Level == ErrorLevel.Confirm)
            {
                using (var grant = new FrmGrant(BmFunction.ls_jyth))
                {
                    if (grant.ShowDialog(this) != DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            }
            else if (!result1.Success)
            {
                new Messages(result1.Message.FirstOrDefault(), false).ShowDialog();
                this.Close();
            }

            // flag_industry 90 adds color and size columns and narrows the others. width_rate is a
            // percentage of the row width, and the last "操作" column takes whatever width is left,
            // so rounding never leaves a gap.
            if (LogonModel.user.flag_industry == 90)
            {
                _headList = new List<LsTableLine>
                {
                    new LsTableLine{key="序号",val="xh",width_rate=4,align=1,isshow=true},
                    new LsTableLine{key="类型",val="flag_th",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="条码",val="barcode",width_rate=13,align=1,isshow=true},
                    new LsTableLine{key="商品名称",val="mc",width_rate=18,align=1,isshow=true},
                    new LsTableLine{key="单位",val="dw",width_rate=5,align=1,isshow=true},
                    new LsTableLine{key="颜色",val="color",width_rate=9,align=1,isshow=LogonModel.user.flag_industry== 90},
                    new LsTableLine{key="尺码",val="size",width_rate=9,align=1,isshow=LogonModel.user.flag_industry== 90},
                    new LsTableLine{key="原价",val="je_dj",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="折扣",val="zk",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="现价",val="je_dj_new",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="数量",val="sl",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="小计",val="xj",width_rate=7,align=1,isshow=true},
                    new LsTableLine{key="操作",val="cz",width_rate=6,align=1,isshow=true},
                };
            }
            else
            {
                _headList = new List<LsTableLine>{
                    new LsTableLine{key="序号",val="xh",width_rate=5,align=1,isshow=true},
                    new LsTableLine{key="类型",val="flag_th",width_rate=10,align=1,isshow=true},
                    new LsTableLine{key="条码",val="barcode",width_rate=15,align=1,isshow=true},
                    new LsTableLine{key="商品名称",val="mc",width_rate=20,align=1,isshow=true},
                    new LsTableLine{key="单位",val="dw",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="原价",val="je_dj",width_rate=7,align=1,isshow=true},
                    new LsTableLine{key="折扣",val="zk",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="现价",val="je_dj_new",width_rate=7,align=1,isshow=true},
                    new LsTableLine{key="数量",val="sl",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="小计",val="xj",width_rate=7,align=1,isshow=true},
                    new LsTableLine{key="规格",val="gg",width_rate=6,align=1,isshow=true},
                    new LsTableLine{key="操作",val="cz",width_rate=6,align=1,isshow=true},
                };
            }
            // Local settings are read once here; _dzc_bs keeps the "dzc_bs" value, or null when
            // the key is absent.
            var ls = new Ts_LocalBLL().Get();
            _dzc_bs = ls.FirstOrDefault(t => t.bm == "dzc_bs")?.value; ;
            // BindData fills headList from the database. BuildBody then draws the column header
            // into the top strip head, not into body, which holds only data rows.
            BindData();
            BuildBody(head);

            var model = new BLL.Tb_PayBLL().GetAllList().FirstOrDefault(a => a.flag_type == 6);
            if (model != null)
            {
                _id_pay_yhq = model.id;
            }
            var d_model = new BLL.Tb_PayBLL().GetAllList().FirstOrDefault(a => a.flag_type == 44);
            if (d_model != null)
            {
                _id_pay_dy_yhq = d_model.id;
            }

            // A missing or empty setting leaves _realtimepromotion at its default of false.
            var realtimepromotion = new Ts_LocalBLL().GettUIIni("realtimepromotion");
            if (!string.IsNullOrEmpty(realtimepromotion))
            {
                _realtimepromotion = (realtimepromotion == "1") ? true : false;
            }
            // refresh runs before ShowScale, so the first empty grid and the zero totals are drawn
            // without any scale state.
            refresh();
            var refund_exec_cx = new Ts_LocalBLL().GettUIIni("refund_exec_cx");
            ShowScale();
        }
        /// <summary>
        /// Turns on scale use when enable_identify is "1" or the local setting dzc_is_link is "1".
        /// It then takes the shared FrmScale from nav, watches its weight label, and reads the
        /// scale options that ViewLine uses.
        /// </summary>
        public void ShowScale()
        {
            IniUtil util = new IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = util.GetValue("parameter", "enable_identify");

            if (_enable_identify == "1")
            {
                _dzc_is_link = "1";
            }
            else
            {
                _dzc_is_link = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }
            if (_dzc_is_link == "1" || _enable_identify == "1")
            {
                _frmScale = nav.FrmScale;
                // Each call adds another handler to the shared scale form's label. Text that does
                // not parse leaves weig at 0, which also resets result_last_weight.
                _frmScale.lblWeight.TextChanged += (_o, _e) =>
                {
                    decimal weig;
                    decimal.TryParse(_frmScale.lblWeight.Text, out weig);
                    if (weig <= 0)
                    {
                        result_last_weight = 0;
                    }
                };
                // A missing setting becomes "0", so stability checks stay off unless the setting
                // is exactly 1.
                int.TryParse(new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value ?? "0", out _dzc_is_read_wdzl);
                _dzc_realtime_show_zl = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;
                _dzc_show_type = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
            }
        }
        /// <summary>
        /// 绑定表格
        /// </summary>
        private void BindData()
        {
            // Builds a Hashtable filter for Td_Ls_1cBLL.GetList. A date range is added only when
            // datetime is set, and a like match on dh only when the search box has text. The
            // result drops bm_djlx LS020 and LS090 and is sorted newest first.
            var BLL = new BLL.Td_Ls_1cBLL();
            Hashtable hs = new Hashtable();
            if (!string.IsNullOrEmpty(datetime))
            {
                // For a date value D, the range runs from D 00:00:00 to D 23:59:59, which covers
                // the whole day.
                hs.Add("rq", SCBuild.Between(datetime + " 00:00:00", datetime + " 23:59:59"));
            }
            var dh = txtSearch.Text.Trim();
            if (!string.IsNullOrEmpty(dh))
            {
                hs.Add("dh", SCBuild.Like(dh));
            }
            var models = BLL.GetList(hs);
            headList = models.Where(s => s.bm_djlx != "LS020" && s.bm_djlx != "LS090").OrderByDescending(t => t.rq_create).ToList();
        }
        /// <summary>
        /// Adds a product to the exchange. With a model given, it goes straight to ViewLine.
        /// Otherwise str is searched: a product list leads to one chosen product, and a
        /// Tb_Shopsp_Query result brings its own sl, dj and je to ViewLine with IsPlu true.
        /// </summary>
        public void SearchValue(Tb_Shopsp model, string str)
        {
            if (model == null)
            {
                var result = new SearchGoodsBLL().Search(str, false, true, false, false);
                if (result.Success)
                {
                    if (result.Data is List<Tb_Shopsp>)
                    {
                        var list = (result.Data as List<Tb_Shopsp>);
                        // Exactly one hit is used directly. Any other count, including zero, opens
                        // FrmSearchFood so the user can pick.
                        if (list.Count == 1)
                            model = list.FirstOrDefault();
                        else
                        {
                            using (var frm = new FrmSearchFood(list))
                            {
                                // model is set only inside this callback. If the dialog closes
                                // without a choice, model stays null and the check below adds
                                // nothing.
                                frm.TransfEvent += new FrmSearchFood.TransfDelegate(r =>
                                {
                                    model = r;
                                });
                                frm.ShowDialog(this);
                                frm.Dispose();
                            }
                        }
                        if (model != null)
                        {
                            ViewLine(model);
                        }
                    }
                    else if (result.Data is Tb_Shopsp_Query)
                    {
                        var q = result.Data as Tb_Shopsp_Query;
                        // IsPlu true makes ViewLine skip every scale prompt and keep the passed
                        // sl, dj and je.
                        ViewLine(q, q.sl, q.dj, q.je, true);
                    }
                }
                else
                {
                    // A failed search adds nothing and only shows the not-found message.
                    using (var msg = new Messages("商品不存在，请重新输入!", false))
                    { msg.ShowDialog(); }
                }
            }
            else
            {
                ViewLine(model);
            }

        }

        /// <summary>
        /// Turns a product into a Line and merges it into _lines or appends it. The line is negated
        /// when the return tab is active, weighed goods get their sl from the scale, and a zero
        /// price asks for a price. The list is then repriced and the last page shown.
        /// </summary>
        private void ViewLine(Tb_Shopsp model, decimal sl = 1, decimal dj = 0, decimal je = 0, bool IsPlu = false)
        {
            // btnTab1.Tag "1" means the return tab is active; TabSwitch_Click sets it. Example: sl
            // 2 on the return tab becomes -2.
            var b_th = btnTab1.Tag?.ToString() == "1";
            _line = model.Mapper<Line, Tb_Shopsp>();
            _line.sl = b_th ? -1 * sl : sl;
            _line.zk = 1;
            _line.dj_ls = model.dj_ls.Digit(_dj_digit);
            // A dj of 0 means no price was passed, so the product's dj_ls rounded to _dj_digit is
            // used instead.
            _line.dj = dj == 0 ? model.dj_ls.Digit(_dj_digit) : dj;
            _line.id_shopsp = model.id;
            _line.dw = model.dw;
            // When je is not passed it is dj * sl rounded; for example dj 3.5 and sl -2 give je
            // -7.00, so return lines carry negative amounts.
            _line.je = je == 0 ? ((_line.dj) * _line.sl).Digit(_je_digit) : je.Digit(_je_digit);
            _line.je_ys = _line.je;
            // Lines whose dzc_type is "je" take je_zk from je; others take it from dj * sl * zk.
            // zk is 1 here, so both give the same amount as je, apart from rounding.
            if (_line.dzc_type != "je")
            {
                _line.je_zk = ((_line.dj) * _line.sl * _line.zk).Digit(_je_digit);

            }
            else
            {
                _line.je_zk = (_line.je * _line.zk).Digit(_je_digit);
            }
            _line.is_dj_hy = 0;
            _line.bz = model.bz;

            // flag_dj is 1 when the price differs from dj_ls; the merge test below needs flag_dj
            // 0, so re-priced lines always stay on their own row.
            _line.flag_dj = _line.dj_ls == _line.dj ? 0 : 1;
            _line.flag_th = b_th;
            // Lines with id_sp "0" get flag_nozk 1 and exec_cx false when the local setting
            // wmsp_nozk is "1".
            if (_line.id_sp == "0")
            {
                var _wmsp_nozk = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "wmsp_nozk")?.value;
                if (_wmsp_nozk == "1")
                {
                    _line.flag_nozk = 1;
                    _line.exec_cx = false;
                }
            }
            decimal weight = 0;
            // The scale flow runs only for weighed goods (flag_czfs 1) with a linked scale, and is
            // skipped when both dj and je were passed as positive values or the call came from a
            // Tb_Shopsp_Query result.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
            {
                if (dj <= 0 || je <= 0)
                {
                    if (!IsPlu)
                    {
                        _frmScale.lblPrice.Text = _line.dj.Digit(_dj_digit).ToString();
                        // Show type "1" opens FrmScale modally. Cancelling, a zero weight, or an
                        // unstable reading when stability checks are on, each returns without
                        // adding a line.
                        if (_dzc_show_type == "1")
                        {
                            _frmScale.txtName.Text = _line.mc;
                            if (_frmScale.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                            decimal.TryParse(_frmScale.txtWeight.Text, out weight);
                            bool flag;
                            bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out flag);
                            if (weight <= 0)
                            {
                                using (var msg = new Messages("重量不能为零", false))
                                {
                                    msg.ShowDialog();
                                }
                                return;
                            }
                            if (_dzc_is_read_wdzl == 1)
                            {
                                if (!flag)
                                {
                                    using (var msg = new Messages("重量不稳定", false))
                                    {
                                        msg.ShowDialog();
                                    }
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the live label is read. If it shows no weight, FrmZL lets
                            // the user enter one, and its callback replaces _line and sets weight
                            // to the entered sl.
                            decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                            bool flag3;
                            bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out flag3);
                            if (weight <= 0)
                            {
                                using (var frmZL = new FrmZL(_line, _frmScale.dw_last))
                                {
                                    frmZL.TransfEvent += new FrmZL.TransfDelegate(line =>
                                    {
                                        weight = line.sl;
                                        _line = line;
                                    });
                                    frmZL.ShowDialog(this);
                                }
                            }
                            else
                            {
                                if (_dzc_is_read_wdzl == 1)
                                {
                                    if (!flag3)
                                    {
                                        using (var msg = new Messages("重量不稳定", false))
                                        {
                                            msg.ShowDialog();
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                        // Final guard for both branches: a weight of zero or below after all
                        // prompts adds nothing.
                        if (weight <= 0)
                        {
                            using (var msg = new Messages("请放商品后再操作", false))
                            {
                                msg.ShowDialog();
                            }
                            return;
                        }
                    }
                }
            }
            // A zero price opens FrmPrice, whose callback may replace _line. If the price is still
            // zero, a warning is shown, but the line is still added.
            if (_line.dj == 0)
            {
                using (var frm = new FrmPrice(_line, _lines, "", "", true))
                {
                    frm.TransfEvent += new FrmPrice.TransfDelegate(line => { _line = line; });
                    frm.ShowDialog(this);
                }
                if (_line.dj == 0)
                {
                    using (var msg = new Messages("单价为0,请检查是否正常", false))
                    {
                        msg.ShowDialog();
                    }
                }
            }
            // For weighed goods the weight becomes sl, negated on the return tab; for example 0.75
            // becomes -0.75.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && !IsPlu)
            {
                _line.sl = b_th ? -1 * weight : weight;
            }
            // Merging is on unless the local setting mergextsp is exactly "0"; a missing setting
            // also merges.
            var mergextsp = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;
            // A match needs the same id_sp and the same return/out side, and the line must not be
            // weighed, not id_sp "0", not re-priced, not on a time card, priced above zero, and
            // without zkm on either line.
            Line _exist = _lines.FirstOrDefault
                (t => t.id_sp == _line.id_sp && t.flag_th == _line.flag_th && t.flag_czfs != 1 && _line.id_sp != "0" && t.flag_dj == 0 && t.id_timecard == "" && t.dj != decimal.Zero && string.IsNullOrEmpty(t.zkm) && string.IsNullOrEmpty(_line.zkm));
            //条码重复不合并
            if (_exist != null && mergextsp != "0")
            {
                // On a merge the existing line's sl grows by the new sl, for example -1 plus -1
                // gives -2; _line itself is not added to _lines.
                _exist.sl += _line.sl;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                if (_line.dzc_type != "je")
                {
                    _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_je_digit);

                }
                else
                {
                    _line.je_zk = (_line.je * _line.zk).Digit(_je_digit);
                }
            }
            else
            {
                // A new line gets xh one above the current maximum (1 for an empty list) and a
                // fresh Guid id, and the list is re-sorted by xh.
                if (_lines != null && _lines.Count > 0)
                    _line.xh = _lines.Max(t => t.xh) + 1;
                else _line.xh = 1;
                _line.id = Guid.NewGuid().ToString();
                _lines.Add(_line);
                _lines = _lines.OrderBy(t => t.xh).ToList();
            }
            // Same repricing step as UpdateLine, btn_del_Click and BindMember; the pricer runs
            // with flag false and then true on the same list.
            if (_refund_exec_cx)
            {
                new PriceFactory().Create().Execute(_member, ref _lines, false);
                new PriceFactory().Create().Execute(_member, ref _lines, true);
            }
            else
            {
                new BLL.RefreshFormula().Refresh(ref _lines, null, _member, true);
            }
            var pagecount = (_lines.Count + _pagesize - 1) / _pagesize;
            _pageindex = pagecount - 1;
            var limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            Log.Info(string.Format("选中商品 ID:{0} 编码:{1}  名称:{2} 数量:{3} 单价:{4} 金额:{5} 折扣:{6} 原价:{7} 促销:{8} 特价:{9} 会员价:{10}",
                _line.id,
                _line.bm,
                _line.mc,
                _line.sl,
                _line.dj,
                _line.je,
                _line.zk,
                _line.dj_ls,
                _line.je_yh_cx,
                _line.dj_tj,
                _line.dj_hy
                ));
            FillBody(body, _lines, limits);
            Statistical(_lines);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            txtSearch.Text = string.Empty;
        }
        /// <summary>
        /// Updates the three footer totals and the pay/refund button from the full list, not the
        /// current page. A null list is treated as empty.
        /// </summary>
        public void Statistical(List<Line> lines)
        {
            if (lines == null)
            {
                lines = new List<Line>();
            }
            // Unweighed lines add their absolute sl and each weighed line counts as 1. Example: a
            // return of -2, an out line of 3 and one weighed line give 6.
            var total_sl = lines.Sum(t => t.flag_czfs == 0 ? Math.Abs(t.sl) : 1).Digit(_sl_digit);
            // Signed sum of je_ys, so returns offset new items: -20 and 30 give 10.
            var total_je = (lines.Sum(t => t.je_ys)).Digit(_je_digit);
            this.lbl_total_sl.Text = string.Format("{0}", total_sl);
            this.lbl_total_je.Text = string.Format("{0}", total_je);
            this.lbl_total_yh.Text = string.Format("{0}", lines.Sum(t => t.je_yh_total.Digit(_je_digit) + t.je_yh_fp.Digit(_je_digit)
            + t.je_payyh_fp.Digit(_je_digit)).Digit(_je_digit));
            // A positive total shows "收款"; zero or a negative total shows "退款". The button amount
            // subtracts each line's je_yh_fp and je_payyh_fp from je_ys.
            string text = total_je > 0 ? "收款" : "退款";
            btnOrderBack.Text = $"{text} {ParamController._money_symbol}{lines.Sum(t => t.je_ys.Digit(_je_digit) - t.je_yh_fp.Digit(_je_digit) - t.je_payyh_fp.Digit(_je_digit))}";
        }

        /// <summary>
        /// Draws the header row of column titles into the given panel. It does nothing if the panel
        /// already has controls, so the header is built once.
        /// </summary>
        public void BuildBody(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0)
            {
                return;
            }
            body.Controls.Clear();

            int head_height = 45;
            int row_height = 44;
            int body_width = body.Width;
            // _bodysize is the number of 44 px rows that fit, minus 2. Example: a height of 403
            // gives 403 / 44 = 9, so 7.
            _bodysize = body.Height / row_height - 2;
            //加载表格头
            FlowLayoutPanel row = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(body_width, head_height)
            };
            int total_width = 0;
            foreach (var c in _headList)
            {
                if (c.isshow)
                {
                    // Cell width is the row width times width_rate / 100, converted to int; for
                    // example 1193 * 13 / 100 = 155.09 becomes 155.
                    Label col = new Label()
                    {
                        Margin = new Padding(0, 0, 0, 1),
                        BackColor = Color.FromArgb(247, 247, 247),
                        Font = new Font(PublicUtil.DefaultFontName, 14 * 1f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Height = row_height,
                        Text = c.key,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Width = Convert.ToInt32(row.Width / 100.0 * c.width_rate)
                    };
                    // "操作" is the last column in both layouts, so giving it the width left over
                    // makes the row exactly as wide as the panel, whatever the rounding.
                    if (c.key == "操作")
                    {
                        col.Width = row.Width - total_width;
                    }
                    total_width += col.Width;
                    row.Controls.Add(col);
                }
            }
            body.Controls.Add(row);


        }
        /// <summary>
        /// Redraws the data rows in body for limits when that is non-null, otherwise for every
        /// line. Each row is a FlowLayoutPanel named "content" with one Label per visible column
        /// and a 1 px divider after it. It then restores or sets the selected row.
        /// </summary>
        public void FillBody(FlowLayoutPanel container, List<Line> lines, List<Line> limits)
        {
            // Clears the previous page's rows before drawing; this always targets the body field.
            body.RemoveControls();
            var AllList = lines;
            if (limits != null)
            {
                AllList = limits;
            }

            int row_height = 44;
            int content_height = 44;
            int body_width = body.Width;
            _bodysize = body.Height / content_height - 2;

            //加载表格内容
            for (int i = 1; i <= AllList.Count; i++)
            {
                var modelx = AllList[i - 1];
                // AccessibleName "content_i" records the row's 1-based position on the page, not
                // its xh; KeyDown_UpOrDown and the selection restore below both look rows up by
                // it.
                FlowLayoutPanel row_content = new FlowLayoutPanel()
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 0, 0, 0),
                    Location = new Point(0, 1),
                    Size = new Size(body_width, row_height),
                    AccessibleName = "content_" + i
                };

                var total_width = 0;
                foreach (var col in _headList)
                {
                    if (col.isshow)
                    {
                        Label col_content = new Label()
                        {
                            Padding = new Padding(0, 0, 0, 0),
                            Margin = new Padding(0, 0, 0, 0),
                            Font = new Font(PublicUtil.DefaultFontName, 14 * 1f, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(51, 51, 51),
                            Height = content_height,
                            Text = col.key,
                            TextAlign = ContentAlignment.MiddleCenter,
                            Width = Convert.ToInt32(row_content.Width / 100.0 * col.width_rate)
                        };
                        if (col.key == "序号")
                        {
                            col_content.Text = modelx.xh.ToString();
                        }
                        else if (col.key == "类型")
                        {
                            // The type column shows "退回商品" when flag_th is true and "换出商品"
                            // otherwise.
                            col_content.Text = modelx.flag_th ? "退回商品" : "换出商品";
                        }
                        else if (col.key == "条码")
                        {
                            col_content.Text = modelx.barcode?.ToString();
                        }
                        else if (col.key == "商品名称")
                        {
                            col_content.Text = modelx.mc.ToString();
                        }
                        else if (col.key == "单位")
                        {
                            col_content.Text = modelx.dw?.ToString();
                        }
                        else if (col.key == "颜色")
                        {
                            col_content.Text = modelx.color?.ToString();
                        }
                        else if (col.key == "尺码")
                        {
                            col_content.Text = modelx.size?.ToString();
                        }
                        else if (col.key == "原价")
                        {
                            col_content.Text = ParamController._money_symbol + modelx.dj_ls.Digit(_dj_digit).ToString();
                        }
                        else if (col.key == "折扣")
                        {
                            col_content.Text = modelx.zk.ToString();
                        }
                        else if (col.key == "现价")
                        {
                            col_content.Text = ParamController._money_symbol + modelx.dj.Digit(_dj_digit).ToString();
                        }
                        else if (col.key == "数量")
                        {
                            col_content.Text = modelx.sl.Digit(_sl_digit).ToString();
                        }
                        else if (col.key == "小计")
                        {
                            col_content.Text = ParamController._money_symbol + modelx.je_ys.Digit(_je_digit).ToString();
                        }
                        else if (col.key == "规格")
                        {
                            col_content.Text = modelx.gg?.ToString();
                        }
                        else if (col.key == "编码")
                        {
                            col_content.Text = modelx.bm?.ToString();
                        }
                        else if (col.key == "会员价")
                        {
                            col_content.Text = modelx.dj_hy.Digit(_je_digit).ToString();
                        }
                        else if (col.key == "操作")
                        {
                            // The action cell fills the leftover width and holds the Line in Tag;
                            // btn_edit_Click and btn_del_Click read it through the icon's Parent.
                            col_content.Width = row_content.Width - total_width;
                            col_content.Text = "";
                            col_content.Tag = modelx;

                            Label btn_edit = new Label()
                            {
                                Name = "btn_edit",
                                Image = Properties.Resources.icon_edit,
                                AutoSize = false,
                                Size = new Size(21, 21),
                                Location = new Point(0, (col_content.Height - 21) / 2)
                            };
                            // The delete icon sits 25 px from the cell's right edge. Both icons
                            // are centred vertically: (44 - 21) / 2 = 11.
                            Label btn_del = new Label()
                            {
                                Name = "btn_del",
                                Image = Properties.Resources.ljt,
                                AutoSize = false,
                                Size = new Size(21, 21),
                                Location = new Point(col_content.Width - 25, (col_content.Height - 21) / 2)
                            };
                            btn_edit.Click += new EventHandler(btn_edit_Click);
                            btn_del.Click += new EventHandler(btn_del_Click);
                            col_content.Controls.Add(btn_edit);
                            col_content.Controls.Add(btn_del);
                        }
                        total_width += col_content.Width;
                        row_content.Controls.Add(col_content);
                        row_content.Tag = modelx;
                        // MouseDown on any cell, not a click on the row panel, selects the row
                        // through Bm_Click.
                        col_content.MouseDown += new MouseEventHandler(Bm_Click);
                    }
                }
                body.Controls.Add(row_content);
                Label line = new Label()
                {
                    Padding = new Padding(0, 0, 0, 0),
                    Margin = new Padding(0, 0, 0, 0),
                    Name = "line",
                    Size = new Size(row_content.Width, 1),
                    BackColor = Color.FromArgb(228, 228, 228)
                };
                body.Controls.Add(line);

                var tb_shopsp_bll = new Tb_ShopspBLL();
                // Any non-empty _print_type hides the pay/refund button, but only once at least
                // one row has been drawn.
                if (!string.IsNullOrEmpty(_print_type))
                {
                    btnOrderBack.Visible = false;
                }
            }
            // With a previous selection, the row at the same AccessibleName on the new page is
            // selected, which may hold a different line. Without one, the row at the largest xh's
            // page position is chosen: xh 9 to 11 on page 2 give 11 % 8 = 3, so content_3.
            if (limits != null && limits.Count > 0)
            {
                if (_select_panel != null)
                {
                    _select_panel = body.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault(a => a.AccessibleName == _select_panel.AccessibleName);
                }
                if (_select_panel != null)
                {
                    select_row_color(_select_panel);
                }
                else
                {
                    //无选中,定位最后一条数据
                    var maxxh = limits.Max(b => b.xh);
                    if (maxxh > _pagesize)
                    {
                        maxxh = maxxh % _pagesize;
                    }
                    var last = body.Controls.Find<FlowLayoutPanel>(true).LastOrDefault(a => a.AccessibleName == "content_" + maxxh);
                    if (last != null)
                    {
                        select_row_color(last);
                    }
                }
            }
        }

        /// <summary>
        /// Settles the exchange. It checks that a salesperson is set when required and that both
        /// return and out lines exist, opens FrmPayment in collect or refund mode, and on OK shows
        /// success and clears the form through refresh.
        /// </summary>
        private void btnBackOrder_Click(object sender, EventArgs e)
        {
            if (_lines.Count <= 0)
                return;
            int k = 0;
            // The local setting need_yyy equal to 1 makes a salesperson mandatory; the picker's
            // callback sets _user during its modal ShowDialog, so _user can be checked straight
            // after.
            int.TryParse(new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "need_yyy")?.value, out k);
            if (k == 1 && _user == null)
            {
                this.btn_yyy_Click(this.btn_yyy, null);
                if (_user == null)
                {
                    return;
                }
            }
            // Lines are split by the sign of sl; a line with sl 0 counts on the out side.
            var _lines_th = _lines.Where(a => a.sl < 0);
            var _lines_ch = _lines.Where(a => a.sl >= 0);
            if (_lines_th.Count() <= 0)
            {
                using (var msgbox = new Messages("换货业务必须有退回商品,请检查", true, false, null, null, 5, true))
                {
                    msgbox.ShowDialog(this);
                }
                return;
            }
            if (_lines_ch.Count() <= 0)
            {
                using (var msgbox = new Messages("换货业务必须有换出商品,请检查", true, false, null, null, 5, true))
                {
                    msgbox.ShowDialog(this);
                }
                return;
            }
            // Collect mode when the rounded signed total is zero or more: je_ys -20 and 30 give 10
            // (collect); -30 and 20 give -10 (refund).
            var isSK = (_lines.Sum(t => t.je_ys).Digit(_je_digit)) >= 0;
            var errMsg = "";

            var ls_pays = new Tb_PayBLL().GetAllList();
            if (isSK)
            {
                Log.Info("进入结账界面");
            }
            else
            {
                Log.Info("进入退款界面");
            }
            using (var payment = new FrmPayment(_lines, _member, _user, "", errMsg, isSK, pay_key, _head, null, true, "", "", null))
            {
                // A member chosen inside the payment dialog is applied through refreshMember, then
                // BindMember reprices and redraws; errors are only logged, so the dialog stays
                // open.
                payment.TransfEvent += new FrmPayment.TransfDelegate(o =>
                {
                    try
                    {
                        new RefreshFormula().refreshMember(o, _member, _lines);
                        _member = o;
                        BindMember();
                        Log.Info("退款付款界面选择会员异步回调");
                    }
                    catch (Exception ex)
                    {
                        Log.Error("关闭退款支付页面，回调刷新绑定:" + ex.Message + ex.StackTrace);
                    }
                });
                List<Model.Td_Pos_Sk> td_pos_sk = null;
                payment.TransfEventSks += new FrmPayment.TransfDelegateSks(sks =>
                {
                    td_pos_sk = sks;
                });
                if (payment.ShowDialog(this) == DialogResult.OK)
                {
                    using (var msg = new Messages("换货成功", true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                    }
                    // After a successful payment, the member, salesperson, lines and grid are all
                    // reset.
                    refresh();
                }
            }
        }
        /// <summary>
        /// The hint label lies over the text box, so clicking it hands focus to the box.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }
        /// <summary>
        /// The hint shows only while the box is empty.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
        }

        /// <summary>
        /// Opens FrmMember with the current member; the callback stores the choice, then BindMember
        /// reprices and redraws.
        /// </summary>
        private void btn_hy_Click(object sender, EventArgs e)
        {
            using (var huiyuan = new FrmMember(_member, "-1"))
            {
                huiyuan.TransfEvent += new FrmMember.TransfDelegate(member =>
                {
                    _member = member;
                    BindMember();
                });
                huiyuan.ShowDialog(this);
                huiyuan.Dispose();
            }
        }
        /// <summary>
        /// Shows the member on its button and reapplies pricing for that member (or for none), then
        /// jumps to the last page and refreshes totals. Any exception is only logged.
        /// </summary>
        private void BindMember()
        {
            try
            {
                btn_hy.Tag = _member;
                // Names longer than 7 characters show their first 5 plus "...", so an 8-character
                // name shows as 5 characters and "...".
                btn_hy.Text = _member == null ? LangUtil.GetLanguageText("选择会员") : (_member?.baseinfo?.name.Length > 7 ? _member?.baseinfo?.name.Substring(0, 5) + "..." : _member?.baseinfo?.name);
                if (_refund_exec_cx)
                {
                    new PriceFactory().Create().Execute(_member, ref _lines, false);
                    new PriceFactory().Create().Execute(_member, ref _lines, true);
                }
                else
                {
                    new BLL.RefreshFormula().Refresh(ref _lines, null, _member, true);
                }
                // With no lines, pagecount is 0 and _pageindex becomes -1; Skip with a negative
                // count skips nothing, so the page is empty.
                var pagecount = (_lines.Count + _pagesize - 1) / _pagesize;
                _pageindex = pagecount - 1;
                var limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                FillBody(body, _lines, limits);
                Statistical(_lines);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Opens FrmWaiter with the current salesperson; the callback stores the choice and updates
        /// the button through bindyyy.
        /// </summary>
        private void btn_yyy_Click(object sender, EventArgs e)
        {
            using (var waiter = new FrmWaiter(_user))
            {
                waiter.TransfEvent += new FrmWaiter.TransfDelegate(user =>
                {
                    _user = user;
                    bindyyy(user);
                });
                waiter.ShowDialog(this);
            }
        }

        /// <summary>
        /// Enter with non-blank text searches and then clears the box. ProcessCmdKey lets Return
        /// reach the text box only when it holds text.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrEmpty(txtSearch.Text.Trim()))
                {
                    var _str = txtSearch.Text.Trim();
                    SearchValue(null, _str);
                    txtSearch.Text = "";
                    txtSearch.Text = "";
                }
            }
        }
        /// <summary>
        /// Edits one line through FrmEditRefundInfo. The line comes from the clicked icon's cell,
        /// or, from a shortcut with a null sender, from the selected row. Editing is blocked when
        /// ckzpayml is "1" and a member is set.
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (ParamController.ckzpayml == "1")
            {
                if (this._member != null)
                {
                    using (var msg = new Messages("不允许编辑商品", true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }
            Line model = null;
            if (sender != null)
            {
                var control = ((Control)sender).Parent;
                model = control.Tag as Line;
            }
            else
            {
                if (_select_panel != null && _select_panel.Tag is Line)
                {
                    model = _select_panel.Tag as Line;
                }
            }
            if (model != null)
            {
                // _line is pointed at the live entry with the same xh, because UpdateLine gives
                // the edited result that xh.
                this._line = _lines.FirstOrDefault(t => t.xh == model.xh);
                var line = model.Mapper<Line, Line>();
                // The dialog receives a mapped Line with a positive sl; UpdateLine restores the
                // negative sign for returns.
                line.sl = Math.Abs(line.sl);
                using (var yh = new FrmEditRefundInfo(line, "", "", true))
                {
                    yh.TransfEvent += new FrmEditRefundInfo.TransfDelegate(res =>
                    {
                        UpdateLine(res);
                    });
                    yh.ShowDialog(this);
                }
            }

        }
        /// <summary>
        /// Replaces the line whose xh matches _line with res and then reprices and redraws the
        /// current page. A null res skips the replacement and only reprices and redraws.
        /// </summary>
        private void UpdateLine(Line res)
        {
            if (res != null)
            {
                // Returns are forced negative whatever the dialog returned: sl 3 becomes -3, and
                // je_yh and je_yh_total are negated the same way.
                if (res.flag_th)
                {
                    res.sl = -1 * Math.Abs(res.sl);
                    res.je_yh = -1 * Math.Abs(res.je_yh);
                    res.je_yh_total = -1 * Math.Abs(res.je_yh_total);
                }
                // The xh comes from _line, so every caller must point _line at the target line
                // before opening its dialog.
                res.xh = this._line.xh;
                //强制刷新数据,全新的数据
                Line old = _lines.FirstOrDefault(t => t.xh == res.xh);
                _lines.Remove(old);
                // A quantity of 0 removes the line; the other lines keep their xh numbers.
                if (res.sl != 0)
                {
                    _lines.Add(res);
                    _line = res;
                    _lines = _lines.OrderBy(t => t.xh).ToList();
                }
                decimal sz_max = 0;
                // A missing or unparsable sz_max becomes 0 and turns the limit check off. Example:
                // with sz_max 1000 and a total je of 1200, the change is undone.
                decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
                if (sz_max > 0)
                {
                    if (_lines.Sum(t => t.je) > sz_max)
                    {
                        // Undo: the new line is removed and the old one is put back, then the
                        // method returns before any repricing or redraw.
                        _lines.Remove(res);
                        _lines.Add(old);
                        _line = old;
                        using (var msgbox = new Messages("超过系统最大值" + string.Format("{0:N}", sz_max), true, false, null, null, 5, true))
                        {
                            msgbox.ShowDialog(this);
                        }
                        return;
                    }
                }
            }
            if (_refund_exec_cx)
            {
                new PriceFactory().Create().Execute(_member, ref _lines, false);
                new PriceFactory().Create().Execute(_member, ref _lines, true);
            }
            else
            {
                new BLL.RefreshFormula().Refresh(ref _lines, null, _member, true);
            }

            // Unlike ViewLine, this stays on the current _pageindex.
            var pagecount = (_lines.Count + _pagesize - 1) / _pagesize;
            var limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            FillBody(body, _lines, limits);
            Statistical(_lines);

        }
        /// <summary>
        /// Deletes one line, taken from the icon's cell or from the selected row for shortcuts,
        /// under the same ckzpayml guard as editing. It renumbers xh, reprices and redraws the
        /// current page.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            if (ParamController.ckzpayml == "1")
            {
                if (this._member != null)
                {
                    using (var msg = new Messages("不允许编辑商品", true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }
            Line model = null;
            if (sender != null)
            {
                var control = ((Control)sender).Parent;
                model = control.Tag as Line;
            }
            else
            {
                if (_select_panel != null && _select_panel.Tag is Line)
                {
                    model = _select_panel.Tag as Line;
                }
            }
            if (model != null)
            {
                this._line = _lines.FirstOrDefault(t => t.xh == model.xh);
                _lines.Remove(_line);
                //修改序号
                var xh = 1;
                foreach (var m in _lines.OrderBy(t => t.xh))
                {
                    m.xh = xh++;
                }
                var nextP = _lines.FirstOrDefault(t => t.xh == _line.xh + 1);
                var upP = _lines.FirstOrDefault(t => t.xh == _line.xh - 1);
                if (_refund_exec_cx)
                {
                    new PriceFactory().Create().Execute(_member, ref _lines, false);
                    new PriceFactory().Create().Execute(_member, ref _lines, true);
                }
                else
                {
                    new BLL.RefreshFormula().Refresh(ref _lines, null, _member, true);
                }


                var limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                FillBody(body, _lines, limits);
                Statistical(_lines);
                // Zeroes two totals on _head when a head exists, since a line has been removed.
                if (_head != null)
                {
                    _head.jf_sp_mxtotal = 0;
                    _head.jf_yd_mxtotal = 0;
                }
            }

        }
        /// <summary>
        /// Clears the whole exchange after the ls_off grant check (same three outcomes as Load, but
        /// failing only returns) and a confirm dialog.
        /// </summary>
        private void btn_Order_Cancel_Click(object sender, EventArgs e)
        {
            var result = new GrantBLL().IsGrant(BmFunction.ls_off);
            if (!result.Success && result.Level == ErrorLevel.Confirm)
            {
                using (var grant = new FrmGrant(BmFunction.ls_off))
                {
                    if (grant.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!result.Success)
            {
                new Messages(result.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }

            using (var msg = new Messages("确定要清除当前输入的商品吗？", false, false, "确定", "取消", 5, true))
            {
                if (msg.ShowDialog(this) == DialogResult.OK)
                {
                    refresh();
                }
            }
        }

        /// <summary>
        /// Toggles the on-screen keyboard. An open FrmKeyboardNew is shown or hidden; otherwise a
        /// new one is embedded as a child control, centred horizontally and 110 px above the form's
        /// bottom edge.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            foreach (Form fm in Application.OpenForms)
            {
                if (fm is FrmKeyboardNew)
                {
                    fm.Visible = !fm.Visible;
                    txtSearch.Focus();
                    return;
                }
            }
            var keyboard = new FrmKeyboardNew();
            keyboard.StartPosition = FormStartPosition.Manual;
            keyboard.TopLevel = false;
            keyboard.TopMost = true;
            this.Controls.Add(keyboard);
            keyboard.BringToFront();
            var wd = this.Width;
            var hi = this.Height;
            // Example: a 1220 px wide form and a keyboard W px wide put it at x = (1220 - W) / 2.
            keyboard.Location = new Point((wd - keyboard.Width) / 2, hi - keyboard.Height - 110);
            keyboard.Show();
            txtSearch.Focus();
        }
        /// <summary>
        /// With lines present, a confirm dialog clears them through refresh and resets the hint
        /// text; with no lines, only the hint text is reset.
        /// </summary>
        private void ck_order_refund_Click_1(object sender, EventArgs e)
        {
            if (_lines.Count > 0)
            {
                using (var msg = new Messages("当前单据存在数据,是否清除？", false, false, "确定", "取消", 5, true))
                {
                    if (msg.ShowDialog(this) == DialogResult.OK)
                    {
                        refresh();
                        lblSearch.Text = "编码/条码/名称/助记码";
                    }

                }
            }
            else
            {
                lblSearch.Text = "编码/条码/名称/助记码";
            }
        }

        /// <summary>
        /// The sender decides the direction: headPrevious moves back and stops at index 0, the
        /// other label moves forward and stops at the last page. Example: 17 lines give 3 pages,
        /// indices 0 to 2.
        /// </summary>
        private void headPrevious_Click(object sender, EventArgs e)
        {
            if (sender.Equals(headPrevious))
            {
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex -= 1;
            }
            else
            {
                var pagecount = (_lines.Count + _pagesize - 1) / _pagesize;
                if (_pageindex == pagecount - 1)
                {
                    return;
                }
                _pageindex += 1;
            }
            // Only the grid is redrawn; the totals cover all lines, so they do not change with the
            // page.
            var limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            FillBody(body, _lines, limits);
        }

        /// <summary>
        /// Handles keys form-wide. Escape tries to close, a few modifier-only combinations are
        /// passed through, key names are normalised to text, and the result is matched against the
        /// configurable shortcuts in listKey. Returning true consumes the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape does not return here, so the same key still goes on to the shortcut matching
            // below.
            if (keyData == Keys.Escape)
            {
                this.btnExit_Click(null, null);
            }
            if (keyData == (Keys.LButton | Keys.ShiftKey | System.Windows.Forms.Keys.Control))
            {
                return false;
            }
            if (keyData == (Keys.ShiftKey | System.Windows.Forms.Keys.Shift))
            {
                return false;
            }
            if (keyData == (Keys.ProcessKey | System.Windows.Forms.Keys.Shift))
            {
                return false;
            }
            if (keyData == (Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Alt))
            {
                return false;
            }
            // Example: Ctrl+D gives keyData text "D, Control", which becomes "D,Control" and is
            // later split into ["D", "Control"].
            var _x = keyData.ToString().Replace(" ", "");
            // Numpad key names are mapped to their symbols so they can match symbols in configured
            // key names.
            if (_x == "Multiply")
            {
                _x = "*";
            }
            else if (_x == "Divide")
            {
                _x = "/";
            }
            else if (_x == "Subtract")
            {
                _x = "-";
            }
            else if (_x == "Decimal")
            {
                _x = ".";
            }
            else if (_x == "Add")
            {
                _x = "+";
            }
            else if (_x == "Return")
            {
                _x = "Enter";
                // Return goes to the base handling only when the search box has text, so the text
                // box's Enter search runs.
                if (txtSearch.Text.Trim().Length > 0)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else if (_x == "F11")
            {
                // F11 and F12 switch tabs but do not return, so they can also match a configured
                // shortcut.
                TabSwitch_Click(btnTab1, null);
            }
            else if (_x == "F12")
            {
                TabSwitch_Click(btnTab2, null);
            }
            else if (keyData == Keys.Up)
            {
                // Arrow keys move the row selection and are then reported as unhandled.
                KeyDown_UpOrDown("up");
                return false;
            }
            else if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
                return false;
            }

            var keyvalue = _x.Split(',');
            BaseResult result = new BaseResult();

            foreach (var m1 in listKey)
            {
                string key_name = m1.key_name;
                string[] key;
                // A name made only of '+' characters is split on spaces so "+" stays one key,
                // matching the numpad Add mapped above; other names split on '+'.
                if (key_name.Replace("+", "").Length == 0)
                {
                    key = key_name.Split(' ');
                }
                else
                {
                    key = key_name.Split('+');
                }

                // Order does not matter: ["Control", "D"] matches ["D", "Control"].
                if (compareArr(key, keyvalue))
                {
                    switch (m1.funcname)
                    {
                        case "modify_jbr":
                            btn_yyy_Click(null, null);
                            break;
                        case "hyk":
                            btn_hy_Click(null, null);
                            break;
                        case "modifyrow":
                            btn_edit_Click(null, null);
                            break;
                        case "deleterow":
                            //删除行
                            btn_del_Click(null, null);
                            break;
                        case "deleteall":
                            btn_Order_Cancel_Click(null, null);
                            break;
                        case "sk":
                            // pay_key only exists to tell FrmPayment which payment to start with;
                            // it is reset to 1 after the call.
                            pay_key = 1;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        case "sk_bank":
                            pay_key = 2;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        case "sk_czk":
                            //储值卡
                            pay_key = 3;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        case "sk_alipay":
                            pay_key = 4;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        case "sk_wxpay":
                            pay_key = 5;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        case "sk_qt ":
                            pay_key = 99;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        case "sk_qt2":
                            pay_key = 100;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        case "sk_qt3":
                            pay_key = 103;
                            btnBackOrder_Click(null, null);
                            pay_key = 1;
                            break;
                        // Opens FrmYH for the current line, blocked for lines with dj_tj above
                        // zero, a time card, zkm or dj 0. The dialog gets positive je_ys and sl,
                        // and UpdateLine restores the sign for returns.
                        case "modify_je":
                            _line = _lines.FirstOrDefault(t => t.xh == _line.xh);
                            if (_line == null)
                                return false;
                            if (_line.dj_tj > 0)
                            {
                                using (var msgbox = new Messages("特价商品不允许优惠", false))
                                {
                                    msgbox.ShowDialog();
                                    return false;
                                }
                            }
                            if (_line.id_timecard != "")
                            {
                                using (var msgbox = new Messages("使用会员次卡消费,不允许优惠", false))
                                {
                                    msgbox.ShowDialog();
                                    return false;
                                }
                            }
                            if (!string.IsNullOrEmpty(_line.zkm))
                            {
                                using (var msgbox = new Messages("折扣码商品不允许优惠", false))
                                {
                                    msgbox.ShowDialog();
                                }
                                return false;
                            }
                            if (_line.dj == 0)
                            {
                                using (var msgbox = new Messages("赠送商品不能修改商品优惠", false))
                                {
                                    msgbox.ShowDialog();
                                    return false;
                                }
                            }
                            var res = _line.Mapper<Line, Line>();
                            res.je_ys = Math.Abs(res.je_ys);
                            res.sl = Math.Abs(res.sl);
                            using (var frm = new FrmYH(res, _lines, "", ""))
                            {
                                frm.TransfEvent += new FrmYH.TransfDelegate(res1 =>
                                {
                                    UpdateLine(res1);
                                    return;
                                });
                                frm.ShowDialog();
                            }
                            break;
                        // Changes the quantity, blocked for flag_zs lines, weighed lines while the
                        // scale is linked, and zkm lines. The callback writes the positive value
                        // into the live line and UpdateLine then negates it for returns: -2 edited
                        // to 5 ends as -5.
                        case "modify_sl":
                            _line = _lines.FirstOrDefault(t => t.xh == _line.xh);
                            if (_line == null)
                                return false;
                            if (_line.flag_zs)
                            {
                                using (var msgbox = new Messages("赠送商品不允许修改数量", false))
                                {
                                    msgbox.ShowDialog();
                                    return false;
                                }
                            }
                            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
                            {
                                using (var msgbox = new Messages("称重商品不能修改数量", false))
                                {
                                    msgbox.ShowDialog();
                                    return false;
                                }
                            }
                            if (!string.IsNullOrEmpty(_line.zkm))
                            {
                                using (var msgbox = new Messages("折扣码商品不能修改数量", false))
                                {
                                    msgbox.ShowDialog();
                                    return false;
                                }
                            }
                            var sl = Math.Abs(_line.sl);
                            using (var fq = new FrmQuantity(sl, _line))
                            {
                                fq.TransfEvent += new FrmQuantity.TransfDelegate(str =>
                                {
                                    sl = str;
                                    _line.sl = str;
                                    UpdateLine(_line);
                                    return;
                                });
                                fq.ShowDialog(this);
                            }
                            break;
                        // Changes the price through FrmPrice, blocked for flag_zs, dj_tj above
                        // zero and zkm. Unlike the other modify cases, _line is used as it is,
                        // without looking it up again by xh.
                        case "modify_dj":
                            if (_line == null)
                                return false;
                            if (_line.flag_zs)
                            {
                                using (var msgbox = new Messages("赠送商品不允许修改", false))
                                {
                                    msgbox.ShowDialog();
                                    return false;
                                }
                            }
                            if (_line.dj_tj > 0)
                            {
                                using (var msgbox = new Messages("特价商品不允许改价", false))
                                {
                                    msgbox.ShowDialog();
                                }
                                return false;
                            }
                            if (!string.IsNullOrEmpty(_line.zkm))
                            {
                                using (var msgbox = new Messages("折扣码商品不允许改价", false))
                                {
                                    msgbox.ShowDialog();
                                }
                                return false;
                            }
                            using (var frm = new FrmPrice(_line, _lines, "", "", true))
                            {
                                frm.TransfEvent += new FrmPrice.TransfDelegate(res1 =>
                                {
                                    UpdateLine(res1);
                                    return;
                                });
                                frm.ShowDialog(this);
                            }
                            break;
                        // Opens FrmDiscount for the current line, and its result goes through
                        // UpdateLine like the other edits.
                        case "modify_zk":
                            _line = _lines.FirstOrDefault(t => t.xh == _line.xh);
                            if (_line == null)
                                return false;
                            using (var frm = new FrmDiscount(_line, _lines, "", ""))
                            {
                                frm.TransfEvent += new FrmDiscount.TransfDelegate(res1 =>
                                {
                                    UpdateLine(res1);
                                    return;
                                });
                                frm.ShowDialog(this);
                            }
                            break;
                        // A matched key with an unknown funcname returns false, so the key is
                        // treated as unhandled.
                        default:
                            return false;
                    }
                    // Any handled shortcut consumes the key.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The field initialiser loads the custom shortcuts once, before the constructor body runs.
        /// </summary>
        List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();

        /// <summary>
        /// True when both arrays are the same length and the join finds a match for every element
        /// of arr1, whatever the order.
        /// </summary>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            var intersection = arr1.Join(arr2, a => a, b => b, (a, b) => a);
            return arr1.Length == arr2.Length && intersection.Count() == arr1.Length;
        }

        #region 表格单击

        /// <summary>
        /// Cells raise this, and their parent row is the one selected.
        /// </summary>
        private void Bm_Click(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            //返回面板
            Control pan = ctl.Parent;
            select_row_color(pan);
        }
        /// <summary>
        /// Removes the highlight from every "content" row that has the highlight colour, colours
        /// ctl, and records ctl as _select_panel with its Line as _line, so later edit, delete and
        /// modify shortcuts act on it.
        /// </summary>
        private void select_row_color(Control ctl)
        {
            Control container = ctl.Parent;
            foreach (var c in body.Controls.Find("content", true).Where(a => a.BackColor == Color.FromArgb(223, 244, 238)))
            {
                c.BackColor = Color.White;
            }
            ctl.BackColor = Color.FromArgb(223, 244, 238);
            _select_panel = ctl as FlowLayoutPanel;
            _line = _select_panel.Tag as Line;
        }

        /// <summary>
        /// The highlighted row on the current page; FillBody uses its AccessibleName to pick the
        /// same position again after a redraw.
        /// </summary>
        FlowLayoutPanel _select_panel;
        /// <summary>
        /// Moves the selection by one row using the number in AccessibleName: content_3 with "up"
        /// selects content_2. Past the bottom (9 &gt; 8) it sets content_1 and turns to the next
        /// page; above the top (0) it sets content_8 and turns back, and FillBody then selects that
        /// position.
        /// </summary>
        private void KeyDown_UpOrDown(string CtlName)
        {
            int key;
            if (_select_panel == null) return;
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out key))
            {
                if (CtlName == "up")
                {
                    key--;
                }
                else
                {
                    key++;
                }
                var curr = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + key);
                if (curr != null)
                {
                    select_row_color(curr);
                }
                if (key > _pagesize)
                {
                    _select_panel = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + 1);
                    headPrevious_Click(headNext, null);
                }
                else if (key <= 0)
                {
                    _select_panel = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + _pagesize);
                    headPrevious_Click(headPrevious, null);
                }
            }
        }
        #endregion

        /// <summary>
        /// Resets the screen to an empty exchange: no member (BindMember reprices and redraws the
        /// empty list), the default salesperson from usertojbr, no head, no lines, no sksList, an
        /// empty grid and zero totals.
        /// </summary>
        private void refresh()
        {
            _member = null;
            BindMember();
            // This local _user hides the field; bindyyy is what sets the field.
            var _user = _tb_userBLL.usertojbr();
            bindyyy(_user);
            _head = null;
            _lines = new List<Line>();
            sksList = new List<Td_Ls_Skc>();
            FillBody(body, _lines, null);
            Statistical(_lines);
        }

        /// <summary>
        /// Stores the salesperson and updates the button. Names longer than 7 characters show 5
        /// characters plus "..."; null restores the default text and Tag.
        /// </summary>
        private void bindyyy(Tb_User user)
        {
            _user = user;
            if (user != null)
            {
                this.btn_yyy.Text = user.name.Length > 7 ? user.name.Substring(0, 5) + "..." : user.name;
                this.btn_yyy.Tag = user;
                this._user = user;
            }
            else
            {
                this.btn_yyy.Text = LangUtil.GetLanguageText("选择营业员");
                this.btn_yyy.Tag = null;
                this._user = null;
            }
        }

        /// <summary>
        /// Switches the promotion mode only while the list is empty. It saves refund_exec_cx as "1"
        /// or "0" to the UI ini, swaps the icon, and calls UpdateLine(null) to reprice and redraw.
        /// </summary>
        private void ck_IsCx_CheckedChanged(object sender, EventArgs e)
        {
            if (_lines.Count > 0)
            {
                using (var msg = new Messages("请清空商品再进行勾选", false))
                {
                    msg.ShowDialog();
                }
            }
            else
            {
                var ctl = sender as CheckBox;
                if (ctl.Checked)
                {
                    ctl.Image = global::UI.Properties.Resources.check_on;
                    //促销
                    this._refund_exec_cx = true;
                    new Ts_LocalBLL().SaveUIIni(new Ts_Local { bm = "refund_exec_cx", value = "1" });
                }
                else
                {
                    ctl.Image = global::UI.Properties.Resources.check_off;
                    this._refund_exec_cx = false;
                    new Ts_LocalBLL().SaveUIIni(new Ts_Local { bm = "refund_exec_cx", value = "0" });
                }
                UpdateLine(null);
            }
        }
        bool first = true;

        /// <summary>
        /// 退回商品-换出商品切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabSwitch_Click(object sender, EventArgs e)
        {
            // Highlights the chosen tab and sets the tags. ViewLine reads only btnTab1.Tag == "1"
            // to decide whether new lines are returns; F11 and F12 also come here.
            if (sender.Equals(btnTab1))
            {
                btnTab1.ForeColor = System.Drawing.Color.White;
                btnTab1.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
                btnTab2.ForeColor = System.Drawing.Color.DimGray;
                btnTab2.BackColor = System.Drawing.Color.FromArgb(240, 245, 253);
                btnTab1.Tag = "1";
                btnTab2.Tag = "0";
            }
            else
            {
                btnTab2.ForeColor = System.Drawing.Color.White;
                btnTab2.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
                btnTab1.ForeColor = System.Drawing.Color.DimGray;
                btnTab1.BackColor = System.Drawing.Color.FromArgb(240, 245, 253);
                btnTab1.Tag = "0";
                btnTab2.Tag = "1";
            }
        }
    }
}
