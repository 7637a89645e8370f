/*
 * Prepares the checkout form for either payment or refund, switching on _isPay. The Load handler
 * localises and lays out the form, stops and restarts the app if the backend reports it needs
 * reinitialisation, and builds _list from Tb_Pay filtered by mode and by Ts_Local settings. It
 * then decorates each entry with icons and hotkey text and picks the starting _pay before
 * BindPayType runs. In refund mode it pre-applies coupon, Douyin and warehouse amounts from
 * _sk_refund into _sks. The Shown handler recomputes totals and calls BindMember, which refreshes
 * member state through an asynchronous Exec_hy_bind call and then rebinds controls and member
 * payments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model;
using BLL;
using log4net;
using Utility;
using IBLL;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        #region 页面加载时
        /// <summary>
        /// Steps run in a fixed order: locals and _allpays are loaded before _list is derived from
        /// them, and _list is filled and decorated before the pay-type panel is built and
        /// BindPayType runs. The refund pre-fill at the end depends on _allpays, _sks and yishou.
        /// </summary>
        private void FrmPayment_Load(object sender, EventArgs e)
        {
            Log.Info("打开结账界面");
            // The label is translated before it is positioned, so the centring uses its width
            // after translation; for example a panel 400 wide and a label 100 wide gives x = 150.
            label02.Text = LangUtil.GetLanguageText(label02.Text);
            label02.Location = new Point((PNLSTATISTICAL.Width - label02.Width) / 2, 25);
            panel2.Location = new Point(184, 57);
            panel2.Width = 174;

            panel_ck.Visible = false;

            #region 语言校正样式
            // Any language setting other than empty or "1" gives every control in flpOther 10
            // pixels of top padding and 3 of bottom padding.
            if (!string.IsNullOrEmpty(LangUtil.Lang) && LangUtil.Lang != "1")
            {
                foreach (Control item in this.flpOther.Controls)
                {
                    item.Padding = new Padding(0, 10, 0, 3);
                }
            }
            #endregion

            #region 控制显示位置
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = Screen.PrimaryScreen.Bounds.Height;
            // A primary screen at least 1360 wide in pay mode shows the line-item body beside the
            // payment area. Any other case hides PNLLEFT and fills the screen height, with width
            // at least 920. For example a 1280-wide screen gives width 1280 and x = 0, while an
            // 800-wide screen gives width 920 and x = (800 - 920) / 2 = -60.
            if (screenWidth >= 1360 && _isPay)
            {
                BuildBody(this.flpLine);
            }
            else
            {
                if (screenWidth >= 920)
                {
                    this.Width = screenWidth;
                    this.Height = screenHeight;
                }
                else
                {
                    this.Width = 920;
                    this.Height = screenHeight;
                }
                this.PNLLEFT.Visible = false;
                // With the left panel hidden, PNLRIGHT is scrolled fully to the right.
                this.PNLRIGHT.HorizontalScroll.Value = this.PNLRIGHT.HorizontalScroll.Maximum;
                this.Location = new System.Drawing.Point((screenWidth - this.Width) / 2, (screenHeight - this.Height) / 2);
            }
            #endregion

            #region 退款设置
            // Refund mode renames the three amount captions and the title, and hides btnYHQ,
            // btnCL, couponBack, jfdxBack and btnDouyinYhq.
            if (!_isPay)
            {
                label01.Text = "应退";
                label02.Text = "已退";
                label03.Text = "待退";
                this.LBLTITEL.Text = "退款";
                this.flpOther.BackColor = Color.Transparent;
                btnYHQ.Visible = false;
                btnCL.Visible = false;
                couponBack.Visible = false;
                this.jfdxBack.Visible = false;
                btnDouyinYhq.Visible = false;
            }
            #endregion

            // Every amount label shows the configured money symbol. A symbol longer than one
            // character pushes the three amount labels right by label13's width minus 12.
            label13.Text = ParamController._money_symbol;
            label12.Text = ParamController._money_symbol;
            lblRMB1.Text = ParamController._money_symbol;
            lblRMB4.Text = ParamController._money_symbol;
            lblRMB5.Text = ParamController._money_symbol;
            lblRMB6.Text = ParamController._money_symbol;
            if (ParamController._money_symbol.Length > 1)
            {
                lblYingshou.Padding = new Padding(label13.Width - 12, 0, 0, 0);
                lblYishou.Padding = new Padding(label13.Width - 12, 0, 0, 0);
                lblDaishou.Padding = new Padding(label13.Width - 12, 0, 0, 0);
            }
            // A successful NeedInit result means the backend data was cleared. The user is told,
            // EDIBLL.Command is run with "all", the app restarts and Load returns, so none of the
            // later setup runs.
            BaseResult result = new AuthenMgrBLL().NeedInit();
            if (result.Success)
            {
                using (var m = new Messages("后台已数据总清，需重新初始化数据", true))
                {
                    m.ShowDialog();
                }
                EDIBLL.Command("all", "", "");
                Utility.SystemUtil.Restart();
                return;
            }

            locals = new BLL.Ts_LocalBLL().Get();

            //横向数
            _xcount = 4;
            //纵向数
            _ycount = 1;
            //间距
            _margin = 10;
            //支付方式
            _allpays = new BLL.Tb_PayBLL().Get();

            // An empty payment list only produces a warning, and loading continues afterwards.
            if (_allpays.Count == 0)
                using (var m = new Messages("没有可用的支付方式,请至后台启用!" + result.Message.FirstOrDefault(), true))
                {
                    m.ShowDialog();
                }

            // _list is a sort_id-ordered copy of _allpays that is then filtered. Entries removed
            // here, such as types 6, 8 and 44, stay in _allpays, which the refund pre-fill below
            // searches.
            _list = _allpays.OrderBy(t => t.sort_id).ToList();
            if (_isPay)
            {
                _list.RemoveAll(a => a.flag_type == 88 || a.flag_type == 6 || a.flag_type == 7 || a.flag_type == 8 || a.flag_type == 77 || a.flag_type == 44);
                var wx_facepay_start = locals.FirstOrDefault(a => a.bm == "wx_facepay_start");
                // Type 11 stays in the pay list only when the local setting wx_facepay_start is
                // exactly "1". A missing setting removes it.
                if (wx_facepay_start?.value != "1")
                {
                    _list.RemoveAll(a => a.flag_type == 11);
                }
                // A synthetic entry with id "-1" and flag_type -1 is always inserted at index 1,
                // whatever its sort_id. That sort_id is the first entry's plus one, so a first
                // sort_id of 3 gives 4.
                _list.Insert(1, new Tb_Pay() { id="-1", mc = "扫码支付", flag_type = -1, flag_stop = 0, flag_default = "0", sort_id = _list[0].sort_id + 1, flag_cz = 1, flag_notk = 1, flag_system = 0, name = "扫码支付" ,flag_tqx = 0 });
            }
            //退款
            else
            {
                // Refund mode drops every entry flagged flag_notk == 1 and the same excluded
                // types, then inserts the synthetic "-1" entry.
                _list.RemoveAll(a => a.flag_notk == 1 || a.flag_type == 88 || a.flag_type == 6 || a.flag_type == 7 || a.flag_type == 8 || a.flag_type == 77 || a.flag_type == 44);
                _list.Insert(1, new Tb_Pay() { id = "-1", mc = "原路退款", flag_type = -1, flag_stop = 0, flag_default = "0", sort_id = _list[0].sort_id + 1, flag_cz = 1, flag_notk = 1, flag_system = 0, name = "原路退款", flag_tqx = 0 });
                var not_original_refund = locals.FirstOrDefault(a => a.bm == "not_original_refund");

                // With not_original_refund set to "1", the synthetic entry and types 4, 5, 9, 10,
                // 11, 12 and 66 are removed, leaving only the other refund methods.
                if (not_original_refund?.value == "1")
                {
                    _list.RemoveAll(a => a.flag_type == -1 || a.flag_type == 4 || a.flag_type == 5 || a.flag_type == 10 || a.flag_type == 9 || a.flag_type == 11 || a.flag_type == 12 || a.flag_type == 66);
                }
            }

            List<Ts_Key> keys = new BLL.Ts_KeyBLL().Get();

            // Each entry's display name starts as mc. Most types append the key_name of the first
            // Ts_Key row with the matching funcname, but only when some row with that funcname has
            // a key_name other than "无". For example mc "A" with a matching key "F2" becomes
            // "AF2".
            foreach (var item in _list)
            {
                item.name = item.mc;
                if (item.flag_type == 1)
                {
                    item.icon = Properties.Resources.pay_xj;
                    item.icon_on = Properties.Resources.pay_xj_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "sk" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type == 5)
                {
                    item.icon = Properties.Resources.pay_wx;
                    item.icon_on = Properties.Resources.pay_wx_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "sk_wxpay" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_wxpay")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type == 11)
                {
                    item.icon = Properties.Resources.pay_wxface;
                    item.icon_on = Properties.Resources.pay_wxface_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "sk_wxpayface" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_wxpayface")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type == 4)
                {
                    item.icon = Properties.Resources.pay_zfb;
                    item.icon_on = Properties.Resources.pay_zfb_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "sk_alipay" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_alipay")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type == 3)
                {
                    item.icon = Properties.Resources.pay_czk;
                    item.icon_on = Properties.Resources.pay_czk_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "sk_czk" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_czk")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type == 10) //银联
                {
                    item.icon = Properties.Resources.pay_ysf;
                    item.icon_on = Properties.Resources.pay_ysf_on;
                }
                else if (item.flag_type == 9) //翼支付
                {
                    item.icon = Properties.Resources.pay_yzf;
                    item.icon_on = Properties.Resources.pay_yzf_on;
                    // Type 9 always appends the key name in parentheses, with no "无" check. With
                    // no matching key the name ends in "()".
                    item.name = item.mc + "(" + keys.Where(a => a.funcname == "sk_bestpay")?.FirstOrDefault()?.key_name + ")";
                }
                else if (item.flag_type == 12) //京东
                {
                    item.icon = Properties.Resources.pay_jd;
                    item.icon_on = Properties.Resources.pay_jd_on;
                }
                else if (item.flag_type == 2)
                {
                    item.icon = Properties.Resources.pay_yhk;
                    item.icon_on = Properties.Resources.pay_yhk_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "sk_bank" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_bank")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type == 66)
                {
                    item.icon = Properties.Resources.pay_szrmb;
                    item.icon_on = Properties.Resources.pay_szrmb_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "sk_szrmb" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_szrmb")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type == -1 && !_isPay)//退款时 自动加一个原路退款，使用无真实含义，只为挂钩对应单据的sk明细
                {
                    item.icon = Properties.Resources.refund_online;
                    item.icon_on = Properties.Resources.refund_online_on;
                }
                else if (item.flag_type == -1 && _isPay)//扫码支付，使用无真实含义，只为挂钩对应单据的sk明细
                {
                    item.icon = Properties.Resources.pay_smzf;
                    item.icon_on = Properties.Resources.pay_smzf_on;
                    item.name = item.mc + (keys.Any(a => a.funcname == "scanpay" && a.key_name != "无") ? keys.Where(a => a.funcname == "scanpay")?.FirstOrDefault()?.key_name : "");
                }
                else if (item.flag_type >= 99 && item.flag_type <= 110)
                {
                    item.icon = Properties.Resources.pay_qt;
                    item.icon_on = Properties.Resources.pay_qt_on;
                    if (item.flag_type == 99)
                        item.name = item.mc + (keys.Any(a => a.funcname == "sk_qt" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_qt")?.FirstOrDefault()?.key_name : "");
                    else if (item.flag_type == 100)
                        item.name = item.mc + (keys.Any(a => a.funcname == "sk_qt2" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_qt2")?.FirstOrDefault()?.key_name : "");
                    else if (item.flag_type == 101)
                        item.name = item.mc + (keys.Any(a => a.funcname == "sk_qt3" && a.key_name != "无") ? keys.Where(a => a.funcname == "sk_qt3")?.FirstOrDefault()?.key_name : "");
                }
            }

            // The pay-type panel is laid out with the grid values set above: 4 across, 1 down,
            // margin 10.
            new PayBuild().Build(PNLPAYTYPE, _xcount, _ycount, _margin);

            // A flag_default "1" entry replaces _pay. An entry whose flag_type equals _pay_key
            // then overrides that choice, unless it is already the selected id or has flag_type 1.
            // If neither exists, _pay keeps its earlier value.
            Tb_Pay payDefault = _list.Where(a => a.flag_default == "1").FirstOrDefault();
            if (payDefault != null)
            {
                _pay = payDefault;
            }
            Tb_Pay payField = _list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
            if (payField != null)
            {
                if (_pay?.id != payField.id && payField.flag_type != 1)
                    _pay = payField;
            }

            #region 业务处理
            // The first argument is true when no method is selected and the second when one is.
            // BindMember passes the same pair.
            this.BindPayType(_pay == null, _pay != null);

            this.linePrevious.Click += (o, e1) =>
            {
                Utility.VoiceUtil.Send(false);

                // Going back from page 0 does nothing. Otherwise the previous _bodysize-sized
                // slice of _lines is shown.
                if (this._bodyindex < 1)
                {
                    return;
                }
                this._bodyindex = this._bodyindex - 1;
                this.FillBody(this.flpLine, this._lines, this._lines.Skip(this._bodyindex * this._bodysize).Take(this._bodysize).ToList());
            };
            this.lineNext.Click += (o, e1) =>
            {
                Utility.VoiceUtil.Send(false);

                // The page count is the ceiling of _lines.Count / _bodysize; 23 lines with a page
                // size of 10 give 3 pages, so next stops at index 2.
                int zcount = this._lines.Count % this._bodysize == 0 ? this._lines.Count / this._bodysize : this._lines.Count / this._bodysize + 1;

                if (this._bodyindex == zcount - 1)
                {
                    return;
                }
                this._bodyindex = this._bodyindex + 1;
                this.FillBody(this.flpLine, this._lines, this._lines.Skip(this._bodyindex * this._bodysize).Take(this._bodysize).ToList());
            };

            // A missing, unparseable or zero pos_zh_maxje gives 100.
            int.TryParse(locals.FirstOrDefault(t => t.bm == "pos_zh_maxje")?.value, out _max_zh_je);

            _speech = locals.FirstOrDefault(t => t.bm == "open_speech")?.value;

            if (_max_zh_je == 0)
            {
                _max_zh_je = 100;
            }
            is_start_cl = locals.FirstOrDefault(t => t.bm == "is_start_cl")?.value;
            // btnCL appears only when is_start_cl is "1", a member is loaded and the form is in
            // pay mode. BindMember repeats this check for a member bound later.
            if (is_start_cl == "1" && _member != null && _isPay)
            {
                this.btnCL.Visible = true;
            }

            //退款时至少有一种可退支付方式不为0
            if (!_isPay && _sk_refund != null && _sk_refund.Count > 0)
            {
                // Refund pre-fill: the coupon, Douyin and warehouse methods are looked up in
                // _allpays among entries with flag_stop 0, because _list no longer holds them.
                // Each original payment row using one of them is added to _sks through
                // Td_Pos_SkBLL.Update at its original je, which also updates yishou.
                string msg = string.Empty;
                Model.Tb_Pay couponPay = null;
                Model.Tb_Pay dycouponPay = null;
                Model.Tb_Pay ckPay = null;
                couponPay = _allpays.FirstOrDefault(t => t.flag_type == 6 && t.flag_stop == 0);
                dycouponPay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);    //抖音支付
                ckPay = _allpays.FirstOrDefault(t => t.flag_type == 8 && t.flag_stop == 0);
                //代金券
                Td_Pos_Sk pay = _sk_refund.FirstOrDefault(a => a.id_pay == (couponPay?.id));
                if (pay != null)
                {
                    var je = pay.je;
                    if (_sks == null)
                    {
                        _sks = new List<Td_Pos_Sk>();
                    }
                    // BindControls runs before each Update call and again after the three blocks.
                    BindControls(true, false, false);
                    // The original coupon ids id_yhq and bm_yhq are passed through. An empty
                    // CouponModel is added to _coupons_select so the coupon counts as selected,
                    // and because _coupon is now non-null, the Shown handler skips BindMember in
                    // refund mode.
                    result = new Td_Pos_SkBLL().Update(this._sks, this._head, couponPay, je, ref msg, ref yishou, je, _member?.baseinfo?.membercard, pay.id_yhq, pay.bm_yhq, _member?.baseinfo?.id);
                    _coupon = new Model.CouponModel();
                    _coupons_select.Add(_coupon);
                }

                //抖音团购
                pay = _sk_refund.FirstOrDefault(a => a.id_pay == (dycouponPay?.id));
                if (pay != null)
                {
                    var je = pay.je;
                    if (_sks == null)
                    {
                        _sks = new List<Td_Pos_Sk>();
                    }
                    BindControls(true, false, false);
                    result = new Td_Pos_SkBLL().Update(this._sks, this._head, dycouponPay, je, ref msg, ref yishou, je, _member?.baseinfo?.membercard, pay.id_yhq, pay.bm_yhq, _member?.baseinfo?.id);
                    _coupon = new Model.CouponModel();
                    _coupons_select.Add(_coupon);
                }

                //仓库退
                pay = _sk_refund.FirstOrDefault(a => a.id_pay == (ckPay?.id));
                if (pay != null)
                {
                    var je = pay.je;
                    if (_sks == null)
                    {
                        _sks = new List<Td_Pos_Sk>();
                    }
                    BindControls(true, false, false);
                    // The warehouse refund passes empty coupon ids and leaves _coupon and
                    // _coupons_select unchanged.
                    result = new Td_Pos_SkBLL().Update(this._sks, this._head, ckPay, je, ref msg, ref yishou, je, _member?.baseinfo?.membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                }
                if (_sks == null)
                {
                    _sks = new List<Td_Pos_Sk>();
                }
                BindControls(true, false, false);
                // result is the last Update result, or still the NeedInit result if none of the
                // three blocks ran. RefundResult is called only when _sks holds at least one row.
                if (_sks != null && _sks.Count > 0)
                {
                    RefundResult(result);
                }
            }
            #endregion

            // Selecting the received-amount text lets the first keystroke replace it.
            this.txtShishou.SelectAll();
            // _ckPay is taken from _allpays by type alone, without the flag_stop check used in the
            // refund pre-fill.
            _ckPay = _allpays.FirstOrDefault(t => t.flag_type == 8);
        }
        #endregion
        #region 页面展示时
        private void FrmPayment_Shown(object sender, EventArgs e)
        {
            // Both checks only log, and the handler carries on either way.
            if (!IsHandleCreated)
            {
                Log.Info("FrmPayment IsHandleCreated=false");
            }
            if (IsDisposed)
            {
                Log.Info("FrmPayment IsDisposed=false");
            }
            // The amount-changed handler is called with null sender and args to recompute the
            // totals once the form is visible.
            TotalAmount_TextChanged(null, null);
            // Refund mode skips member binding once a coupon refund has set _coupon.
            if (this._isPay || _coupon == null)
                BindMember();
        }
        #endregion

        #region 区块区域
        private void BindMember(bool init = false)
        {
            // The flag is set on entry and cleared in the asynchronous completion callback below.
            _is_exec_hy_bind = true;

            // With no member, the member, points and coupon panels are hidden. btnYHQ shows only
            // in pay mode, btnMember is offered, btnCL is hidden and the pay types are rebound.
            if (_member == null)
            {
                _pay_pwd_czk = "";
                this.couponBack.Visible = this.memberBack.Visible = false;
                this.jfdxBack.Visible = false;
                this.btnYHQ.Visible = this._isPay;
                this.btnMember.Visible = true;
                this.flpOther.Height = 244;
                this.btnCL.Visible = false;
                this.BindPayType(this._pay == null, this._pay != null);
                return;
            }

            if (_member != null)
            {
                _use_morecardxf = new Ts_ParmBLL().Get("use_morecardxf");
                this.memberBack.Visible = true;
                // Points offset and coupon panels show only in pay mode.
                this.jfdxBack.Visible = this._isPay;  //退款时不能抵现
                this.couponBack.Visible = this._isPay;
                this.btnMember.Visible = false;
                this.flpOther.Height = 244;
                this.memberCard.Text = _member.baseinfo.membercard;
                string phone = _member?.baseinfo?.phone;
                // Only an 11-character phone is masked, keeping the first 3 and last 4 characters,
                // so 12345678901 shows as 123****8901. Other lengths are shown unchanged.
                if (!string.IsNullOrEmpty(phone) && phone.Length == 11)
                {
                    phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
                }
                this.memberPhone.Text = phone;
                this.memberName.Text = _member.baseinfo.name;
                this.memberZk.Text = _member.baseinfo.mc_zk;
                // A null category name falls back to a fixed run of spaces here and in both
                // callback branches.
                this.memberFl.Text = _member.baseinfo.mc_hyfl ?? "            ";
                if (is_start_cl == "1" && _isPay)
                {
                    this.btnCL.Visible = true;
                }
                // The first delegate calls Exec_hy_bind with "now", the member id and the
                // logged-in user's bm, and returns its result. If _member has become null it
                // returns a new BaseResult instead. The second delegate applies that result to the
                // form.
                this.container.DoWorkAsync(param =>
                {
                    BaseResult br = new BaseResult();
                    if (_member != null)
                    {
                        br = BLL.Td_Pos_1BLL.Exec_hy_bind("now", _member.baseinfo.id, LoginController._user.bm);
                    }
                    return br;
                }, (result) =>
                {
                    if (result.Success)
                    {
                        // Success with no messages restores the panels by mode. On the first bind
                        // (init) it also copies the member's level info and ljxf into
                        // _member_lvinfos and _xf.
                        if (result.Message.Count == 0)
                        {
                            this.memberFl.Text = _member.baseinfo.mc_hyfl??"            ";
                            this.memberBack.Visible = this.couponBack.Visible = this._isPay;
                            this.jfdxBack.Visible = this._isPay;
                            this.btnMember.Visible = false;
                            this.memberZk.Text = _member.baseinfo.mc_zk;
                            if (init)
                            {
                                _member_lvinfos = _member.lvinfos;
                                _xf = _member.baseinfo.ljxf;
                            }
                        }
                        else
                        {
                            // Success with messages is a calculation failure. The member stays
                            // loaded, but the member panels are hidden, the discount is forced to
                            // "无折扣" on both the model and the label, and every message is shown
                            // joined by line breaks.
                            _xf = _member.baseinfo.ljxf;
                            this.memberFl.Text = _member.baseinfo.mc_hyfl ?? "            ";
                            this.memberBack.Visible = false;
                            this.jfdxBack.Visible = false;
                            this.couponBack.Visible = false;
                            this.btnMember.Visible = true;
                            this.flpOther.Height = 244;
                            _member.baseinfo.mc_zk = "无折扣";
                            this.memberZk.Text = "无折扣";
                            System.Windows.Forms.MessageBox.Show(string.Join("\r\n", result.Message), "会员信息函数计算失败，请运维排查调整后再继续业务", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // A failed call drops the member entirely, so BindMemberPay is skipped
                        // below.
                        _member = null; Log.Info("会员卡信息更新失败");
                    }
                    // On every outcome, the flag is cleared and the controls are rebound with
                    // init. Member payment binding runs only if a member remains.
                    _is_exec_hy_bind = false;
                    this.BindControls(true, init, false);
                    if (_member != null) this.BindMemberPay(init);
                }, true);
            }

        }
        #endregion
    }
}
