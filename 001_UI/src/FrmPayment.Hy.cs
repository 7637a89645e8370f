using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Model;
using UI.Properties;
using Utility;

namespace UI
{
    public partial class FrmPayment
    {
        /// <summary>   
        /// 积分抵现按钮事件
        /// </summary> 
        private void jfdxBack_Click(object sender, EventArgs e)
        {
            try
            {
                var jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
                if (jedx_pay == null)
                {
                    using (Messages mf = new Messages("未开启积分抵现支付方式", true, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                if (ParamController.test_model)
                {
                    using (Messages mf = new Messages("练习模式,只能使用现金收银", true, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                // A nonzero result means this member still has local sales whose points are not
                // yet uploaded, so the point balance may be stale and redemption is refused.
                if (new Td_Ls_1BLL().GetLsByHy_jf(_member.baseinfo.id) != 0)
                {
                    using (Messages mf = new Messages("当前会员消费的积分未上传到服务器,请退出收款界面稍后5分钟再使用积分抵现功能!", true, false))
                    {
                        mf.ShowDialog(this);
                        return;
                    }
                }
                // When the cached points are not marked current, the server balance is fetched and
                // any difference from the local closing balance is treated as a pending upload.
                if (!_member.jf.jf_true)
                {
                    var hy_jf = new MemberBLL().MemberJfQuery(_member.baseinfo.id);
                    if (hy_jf.Success)
                    {
                        var newjf = Utility.JsonConvert.DeserializeObject<Model.hy_jf>(hy_jf.Data.ToString());
                        if (_member.jf.jf_qm != newjf.jf_qm)
                        {
                            using (Messages mf = new Messages("当前会员消费的积分未上传到服务器,请稍后5分钟再使用积分抵现功能!!", true, false))
                            {
                                mf.ShowDialog(this);
                                return;
                            }
                        }
                    }
                }

                if (select_jfdx)
                {
                    //取消
                    var jfSk = _sks.OrderByDescending(a => a.xh).FirstOrDefault();
                    if (jfSk != null)
                    {
                        // Cancelling is allowed only while the newest payment row, by highest xh,
                        // is the redemption row itself; once another payment follows it, removing
                        // the discount would leave the later amounts inconsistent.
                        if (jfSk?.id_pay != jedx_pay.id)
                        {
                            using (Messages mf = new Messages("当前已经产生部分收款,不能取消积分抵现", true, false))
                            {
                                mf.ShowDialog(this);
                                return;
                            }
                        }
                    }
                    this.cb_jedx.Image = Resources.select_off;
                    this.jfdxBack._BorderColor = Color.FromArgb(201, 201, 201);
                    this.txt_jfdx_je.Enabled = false;
                    var pay_jfdx = _sks.FirstOrDefault(a => a.id_pay == jedx_pay.id);
                    if (pay_jfdx != null)
                        _sks.Remove(pay_jfdx);
                    // The result is unused, but it still throws if the text is not a valid
                    // decimal, and the catch below then ends the cancel halfway.
                    var p_jedx = decimal.Parse(this.txt_jfdx_je.Text);
                    yishou = _sks.Sum(t => t.je);
                    PaymentResult(new BaseResult { Success = true });
                    // Hiding the redemption labels returns label02 and panel2 to their wide
                    // layout; the select branch below sets the narrow one.
                    this.panel_ck.Visible = this.lbl_jfdx_1.Visible = this.lbl_jedx_je.Visible = false;
                    if (!this.lbl_jfdx_1.Visible)
                    {
                        this.label02.Location = new Point(246, 25);
                        this.panel2.Location = new Point(184, 57);
                        this.panel2.Width = 174;
                    }
                    // select_jfdx flips only after a successful cancel or apply, so an early
                    // return leaves the toggle state unchanged.
                    select_jfdx = !select_jfdx;
                    return;
                }
                //选中
                var sz = new Ts_Parm_ShopBLL().Get("hy_jfdx_use");
                if (sz != "1")
                {
                    using (Messages mf = new Messages("当前店没有开通积分抵现功能", true, false))
                    {
                        mf.ShowDialog(this);
                        return;
                    }
                }
                if (_JfdxQuery == null)
                {
                    using (Messages mf = new Messages("获取积分抵现规则失败", true, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                if (this.daishou <= 0)
                {
                    using (Messages mf = new Messages("支付金额不能小于0", true, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                if (_JfdxQuery.je_min_xf > yingshou)
                {
                    using (Messages mf = new Messages($"{LangUtil.GetLanguageText("必须满足消费")}{_JfdxQuery.je_min_xf}{LangUtil.GetLanguageText("才可以使用积分抵现功能")}!", true, false, null, null, 5, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                if (_JfdxQuery.je_dx == 0m)
                {
                    using (Messages mf = new Messages($"积分抵现金额为0", true, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                // The integer quotient of daishou by hy_jfdx_je is zero only when daishou is zero;
                // a daishou below one unit such as 30 against a unit of 50 gives 0.6 and passes,
                // and is caught by the next check instead.
                if (daishou / _JfdxQuery.hy_jfdx_je == 0m)
                {
                    using (Messages mf = new Messages($"{LangUtil.GetLanguageText("只能使用金额")}{_JfdxQuery.hy_jfdx_je}{LangUtil.GetLanguageText("的倍数消费")}!", true, false, null, null, 5, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                decimal pay_money = decimal.Parse(this.txt_jfdx_je.Text);
                if (daishou < _JfdxQuery.hy_jfdx_je)
                {
                    using (Messages mf = new Messages($"{LangUtil.GetLanguageText("只能使用金额")}{_JfdxQuery.hy_jfdx_je}{LangUtil.GetLanguageText("的倍数消费")}!", true, false, null, null, 5, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                // Rounds a non-multiple down to the nearest unit, e.g. 130 with a unit of 50
                // becomes 100; any amount below one unit becomes 0.00 and is rejected just after.
                if (pay_money % _JfdxQuery.hy_jfdx_je != 0m && pay_money > _JfdxQuery.hy_jfdx_je)
                {
                    this.txt_jfdx_je.Text = (pay_money - pay_money % _JfdxQuery.hy_jfdx_je) + "";
                }
                else if (pay_money < _JfdxQuery.hy_jfdx_je)
                {
                    this.txt_jfdx_je.Text = "0.00";
                }
                if (decimal.Parse(this.txt_jfdx_je.Text) <= 0)
                {
                    using (Messages mf = new Messages("抵现金额必须大于0", true, false))
                    {
                        mf.ShowDialog(this);
                    }
                    return;
                }
                var je_for_jfdx = decimal.Parse(this.txt_jfdx_je.Text);
                if (je_for_jfdx > daishou)
                {
                    // Caps the redemption at daishou rounded down to a whole unit, e.g. daishou
                    // 230 and a unit of 50 gives remainder 30 and a cap of 200; an exact multiple
                    // is used as is.
                    var _jf_je = daishou % _JfdxQuery.hy_jfdx_je;
                    if (_jf_je != 0)
                    {
                        je_for_jfdx = DecimalExtension.Digit(daishou - _jf_je, _je_digit);
                        this.txt_jfdx_je.Text = je_for_jfdx + "";
                    }
                    else
                    {
                        je_for_jfdx = DecimalExtension.Digit(daishou, _je_digit);
                        this.txt_jfdx_je.Text = DecimalExtension.Digit(je_for_jfdx, _je_digit) + "";
                    }
                }
                using (FrmMemberTradePwd f = new FrmMemberTradePwd(this._member))
                {
                    f.TransfEvent += str =>
                    {
                        // The callback can fire after the form is closed, so it writes the
                        // password only while the form still has a live handle.
                        if (!IsHandleCreated) { return; }
                        if (IsDisposed) { return; }
                        _pay_pwd_czk = str;
                    };
                    // The password dialog is shown only when the amount is not covered by
                    // password-free payment; closing it with anything but OK aborts before any
                    // payment row is touched.
                    this.hy_isallow_freepay = f.isallow_freepay(je_for_jfdx);
                    if (!this.hy_isallow_freepay)
                    {
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                Log.Info($"积分抵现验证密码");
                var msg = string.Empty;
                // Any earlier points-redemption row is removed first so Update adds exactly one
                // row for this payment type instead of stacking a second.
                var oldSk = _sks.FirstOrDefault(aa => aa.id_pay == jedx_pay.id);
                if (oldSk != null)
                    _sks.Remove(oldSk);
                var br = new Td_Pos_SkBLL().Update(_sks, _head, jedx_pay, je_for_jfdx, ref msg, ref yishou, je_for_jfdx, _member?.baseinfo?.membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                if (!br.Success)
                {
                    using (Messages mf = new Messages(br.Message.FirstOrDefault(), true, false))
                    {
                        mf.ShowDialog(this);
                        return;
                    }
                }
                this.cb_jedx.Image = Resources.select_on;
                this.jfdxBack._BorderColor = Color.FromArgb(237, 118, 103);
                this.panel_ck.Visible = this.lbl_jfdx_1.Visible = this.lbl_jedx_je.Visible = true;
                this.label02.Location = new Point(185, 23);
                this.panel2.Location = new Point(229, 10);
                this.panel2.Width = 129;
                this.lbl_jedx_je.Text = DecimalExtension.Digit(je_for_jfdx, _je_digit) + "";
                PaymentResult(br);
                // With member stored value as the current payment type, the shown tendered amount
                // is capped at the stored plus bonus balance when that balance is below what is
                // still due.
                if (_pay.flag_type == 3 && _member != null && _member.je != null)
                {
                    var je = _member.je.je_qm + _member.je.je_qm_zs;
                    if (je < daishou && _isPay)
                    {
                        txtShishou.Text = DecimalExtension.Digit(je, _je_digit) + "";
                        decimal.TryParse(txtShishou.Text, out shishou);
                    }
                }
                txtShishou.Focus();
                select_jfdx = !select_jfdx;
                // Once points cover the whole bill, the selected payment falls back to type 1 so
                // the screen does not stay on a method with nothing left to pay.
                if (daishou == 0)
                {
                    _pay_key = 1;
                    _pay_t = _list.Where(a => { return a.flag_type == _pay_key; }).FirstOrDefault();
                    if (_pay_t != null)
                    {
                        _pay = _pay_t;
                    }
                    BindPayType(false);
                }
                this.txt_jfdx_je.Enabled = true;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                yishou = _sks.Sum(t => t.je);
                if (yishou < _head.je_ys)
                {
                    PaymentResult(new BaseResult { Success = true });
                }
                using (Messages mf = new Messages(ex.Message, true, false))
                {
                    mf.ShowDialog(this);
                }
            }
        }

        /// <summary>   
        /// 积分抵现金额输入控制
        /// </summary> 
        private void txt_jfdx_je_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        /// <summary>
        /// Validates a typed amount on leaving the box, in order: above zero, within the rule
        /// maximum je_dx, within what is due, then a whole multiple of hy_jfdx_je; each failure
        /// refocuses the box and returns before the payment list is changed.
        /// </summary>
        private void txt_jfdx_je_Leave(object sender, EventArgs e)
        {
            var jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
            decimal p_jedx;
            decimal.TryParse(this.txt_jfdx_je.Text, out p_jedx);
            if (p_jedx <= 0)
            {
                using (Messages mf = new Messages("抵现金额不能等于0!", true, false))
                {
                    mf.ShowDialog(this);
                    this.txt_jfdx_je.Focus();
                    this.txt_jfdx_je.SelectAll();
                    return;
                }
            }

            if (_JfdxQuery.je_dx < p_jedx)
            {
                using (Messages mf = new Messages($"不能超过可抵现最大金额:{Utility.DecimalExtension.Digit(_JfdxQuery.je_dx, _je_digit)}", true, false))
                {
                    mf.ShowDialog(this);
                    this.txt_jfdx_je.Focus();
                    this.txt_jfdx_je.SelectAll();
                    this.txt_jfdx_je.Text = "0.00";
                    return;
                }
            }
            if (p_jedx > daishou)
            {
                using (Messages mf = new Messages($"支付金额不能超过:{DecimalExtension.Digit(daishou, _je_digit)}!", true, false))
                {
                    mf.ShowDialog(this);
                    this.txt_jfdx_je.Text = "0.00";
                    this.txt_jfdx_je.Focus();
                    this.txt_jfdx_je.SelectAll();
                    return;
                }
            }
            if ((p_jedx % _JfdxQuery.hy_jfdx_je) != 0)
            {
                using (Messages mf = new Messages($"{(LangUtil.GetLanguageText("只能使用金额"))}{_JfdxQuery.hy_jfdx_je}{(LangUtil.GetLanguageText("的倍数消费"))}!", true, false, null, null, 5, false))
                {
                    mf.ShowDialog(this);
                    this.txt_jfdx_je.Focus();
                    this.txt_jfdx_je.SelectAll();
                    this.txt_jfdx_je.Text = "0.00";
                    return;
                }
            }
            var msg = string.Empty;
            var ss = _sks.FirstOrDefault(aa => aa.id_pay == jedx_pay.id);
            if (ss != null)
                _sks.Remove(ss);
            // Unlike the click handler, the result of Update is shown through PaymentResult
            // without an early return on failure.
            var br = new Td_Pos_SkBLL().Update(_sks, _head, jedx_pay, p_jedx, ref msg, ref yishou, p_jedx, _member?.baseinfo?.membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
            this.lbl_jedx_je.Text = DecimalExtension.Digit(p_jedx, _je_digit) + "";
            PaymentResult(br);
            txtShishou.Focus();
            if (daishou == 0)
            {
                _pay_key = 1;
                _pay_t = _list.Where(a => { return a.flag_type == _pay_key; }).FirstOrDefault();
                if (_pay_t != null)
                {
                    _pay = _pay_t;
                }
                BindPayType(false);
            }
        }

        /// <summary>
        /// Entering the box drops the current redemption row and recomputes yishou, so the amount
        /// being edited is never counted twice while typed; the redemption amount shows 0 until
        /// Leave adds the row again.
        /// </summary>
        private void txt_jfdx_je_Enter(object sender, EventArgs e)
        {
            var jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
            // jedx_pay is used without a null check here, so this throws when the redemption
            // payment type is disabled.
            var ss = _sks.FirstOrDefault(aa => aa.id_pay == jedx_pay.id);
            if (ss != null)
                _sks.Remove(ss);
            this.lbl_jedx_je.Text = DecimalExtension.Digit(0m, _je_digit) + "";
            BaseResult br = new BaseResult() { Success = true };
            yishou = _sks.Sum(t => t.je);
            PaymentResult(br);
        }

        //错误，回滚ERP中的sk
        private void rollbackUI(List<string> tmps)
        {
            // Removes every row per payment id, not just the first, because one id can appear
            // several times.
            foreach (var item in tmps)
            {
                while (true)
                {
                    var temp = _sks.FirstOrDefault(t => t.id_pay == item);
                    if (temp == null) break;
                    _sks.Remove(temp);
                }
            }
            // Totals are rebuilt from the remaining rows, and the tendered box is reset to the new
            // amount due, yingshou minus yishou.
            if (_sks.Count > 0)
            {
                yishou = _sks.Sum(a => a.je);
            }
            else
            {
                yishou = 0;
            }
            lblYishou.Text = DecimalExtension.Digit(yishou, _je_digit) + "";
            daishou = yingshou - yishou;
            lblDaishou.Text = DecimalExtension.Digit(daishou, _je_digit) + "";
            txtShishou.Text = DecimalExtension.Digit(daishou, _je_digit) + "";
        }

        // 另一版本的 hy_pay/hy_refund（按消费明细 _xfmxs 结算）：FrmPayment.HyPay.cs/.HyRefund.cs 的版本与本窗体其余部分一致，此版本不编译
#if FRMPAYMENT_HY_XF
        //会员缴费
        private Task<BaseResult> hy_pay()
        {
            BaseResult br = new BaseResult() { Success = true };
            rollback_sks.Clear();
            // The work runs off the UI thread; a form that was never shown or is already disposed
            // returns a failed result with no server call.
            return Task.Run(() =>
            {
                if (!this.IsHandleCreated)
                {
                    return new BaseResult { Message = new List<string> { "当前请求失败!" } };
                }
                if (this.IsDisposed)
                {
                    return new BaseResult { Message = new List<string> { "当前请求失败!" } };
                }
                // je_ss is cleared on every line before submitting so no value from an earlier
                // attempt is sent.
                for (int i = 0; i < _xfmxs.Count; i++)
                {
                    _xfmxs[i].je_ss = null;
                }
                if (true)
                {
                    var s = string.Empty;
                    foreach (var item in _xfmxs)
                    {
                        if (item.je_ys < 0)
                        {
                            s = "该订单消费金额小于零,请退出收银界面,重新消费!";
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(s))
                    {
                        return new BaseResult { Message = new List<string> { s } };
                    }
                }

                // An empty hy_if defaults to 1; a non-numeric one makes int.Parse throw inside the
                // task.
                br = new BLL.SellVIP().MemberXF(_head.id_zd, _head.guid_ls, _member.baseinfo.id, string.IsNullOrEmpty(_head.hy_if) ? 1 : int.Parse(_head.hy_if), _member.je.je_ye, _head.je_ssjk, _member.jf.jf_ye, _member.je.je_ye_zs, _xfmxs);
                return br;
            });
        }

        //会员退款
        private Task<BaseResult> hy_refund()
        {
            BaseResult br = new BaseResult() { Success = true };
            rollback_sks.Clear();
            return Task.Run(() =>
            {
                if (!this.IsHandleCreated)
                {
                    return new BaseResult { Message = new List<string> { "当前请求失败!" } };
                }
                if (this.IsDisposed)
                {
                    return new BaseResult { Message = new List<string> { "当前请求失败!" } };
                }
                var s = string.Empty;
                bool isIn = false;
                // The scan stops at the first negative line or at the first line with a chosen
                // item; refunds need at least one chosen item.
                foreach (var item in _xfmxs)
                {
                    if (item.je_ys < 0)
                    {
                        s = "该订单消费金额小于零,请退出收银界面,重新消费!";
                        break;
                    }
                    for (int i = 0; i < item.deltails.Count; i++)
                    {
                        if (item.deltails[i].ischoice)
                        {
                            isIn = true;
                            break;
                        }
                    }
                    if (isIn)
                    {
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(s))
                {
                    return new BaseResult { Message = new List<string> { s } };
                }
                if (!isIn)
                {
                    return new BaseResult { Message = new List<string> { "请选择退款的商品" } };
                }
                br = new BLL.SellVIP().MemberTK(_head.id_zd, _head.guid_ls, _member.baseinfo.id, string.IsNullOrEmpty(_head.hy_if) ? 1 : int.Parse(_head.hy_if), _member.je.je_ye, _head.je_ssjk, _member.jf.jf_ye, _member.je.je_ye_zs, _xfmxs);
                if (br.Success)
                {
                    // The follow-up call runs only when the first line has a positive xs_price.
                    if (_xfmxs[0].xs_price > 0)
                        new BLL.Td_Ls_3BLL().Cszedbg(_member.baseinfo.id);
                }
                return br;
            });
        }
#endif

        /// <summary>
        /// Gift selection is offered only on a payment, not a refund; after it, prices and formulas
        /// are recalculated on _lines for the member.
        /// </summary>
        private void SelectLargess(BaseResult br)
        {
            if (this._isPay)
            {
                var ls = br.Data as List<Model.Largess>;
                if (ls != null && ls.Any())
                {
                    using (var frm = new FrmMz(ls, this._lines, this._member))
                    {
                        frm.ShowDialog(this);
                        var priceBLL = new PriceFactory();
                        priceBLL.Create().Refreshprice(_member, ref _lines);
                        new RefreshFormula().Refresh(ref _lines, null, _member);
                    }
                }
            }
        }

        /// <summary>
        /// Quick-cash buttons appear only for payment type 1, built from the comma-separated
        /// pos_fixed_cash setting; entries that do not parse are skipped.
        /// </summary>
        private void buildcase(decimal je_ys)
        {
            if (this._pay.flag_type != 1)
            {
                this.panel_pos_fixed_cash.Visible = false;
                return;
            }
            var pos_fixed_cash = this.locals.FirstOrDefault(a => a.bm == "pos_fixed_cash")?.value;
            if (string.IsNullOrEmpty(pos_fixed_cash))
            {
                return;
            }
            var result = pos_fixed_cash?.Split(',');
            var values = new List<decimal>();
            foreach (var item in result)
            {
                decimal fordec;
                if (decimal.TryParse(item, out fordec))
                {
                    values.Add(fordec);
                }
            }
            var paymentRoudning = new HashSet<decimal>();
            var jetemp = 0m;
            // Going from largest denomination down, each one yields the smallest total that covers
            // je_ys, e.g. je_ys 37 with 50,20,10 gives 50, then 40, then 40 again, which the set
            // drops; denominations above je_ys are offered as is.
            foreach (var tmp in values.OrderByDescending(a => a))
            {
                if (je_ys < tmp)
                {
                    paymentRoudning.Add(tmp);
                    continue;
                }
                while (true)
                {
                    jetemp += Math.Ceiling((je_ys - jetemp) / tmp) * tmp;
                    if (je_ys <= jetemp)
                    {
                        paymentRoudning.Add(jetemp);
                        // Stepping back one denomination lets the next, smaller one build on the
                        // largest total still below je_ys.
                        jetemp -= tmp;
                        break;
                    }
                }
            }
            this.panel_pos_fixed_cash.Controls.Clear();
            if (paymentRoudning.Count > 0)
            {
                this.panel_pos_fixed_cash.Visible = true;
                foreach (var item in paymentRoudning.OrderBy(x => x))
                {
                    // Button values are cut to whole units, so a fractional denomination shows and
                    // fills in only its integer part.
                    int m = (int)item;
                    XLabel xl = new XLabel();
                    xl.Size = new Size(100, this.panel_pos_fixed_cash.Height);
                    xl.Margin = new Padding(4, 0, 4, 0);
                    xl._Radius = 8;
                    xl._ForeColor = Color.Black;
                    xl._BackColor = Color.FromArgb(233, 248, 242);
                    xl.Font = new Font(Utility.PublicUtil.DefaultFontName, 20F, FontStyle.Regular, GraphicsUnit.Pixel);
                    xl.Text = $"{ParamController._money_symbol}{m}";
                    xl.TextAlign = ContentAlignment.MiddleCenter;
                    xl.Tag = m;
                    xl.Click += (_o, _e) =>
                    {
                        var o = _o as Control;
                        decimal value;
                        if (o.Tag != null && decimal.TryParse(o.Tag.ToString(), out value))
                        {
                            this.txtShishou.Text = value.ToString();
                        }
                        // The click sets the tendered text and then runs the same handler as a key
                        // release, so change is recalculated as if typed.
                        TxtShishou_KeyUp(null, null);
                    };
                    this.panel_pos_fixed_cash.Controls.Add(xl);
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
