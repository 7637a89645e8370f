/*
 * Wires the controls of the ticket panel on the parent FrmLs to handlers for member lookup,
 * salesperson choice, the table/tag number, the btntangshi/btndabao toggle, checkout and scan pay.
 * Cart, member, salesperson, paihao and _flag_type all live on FrmLs and are read through the
 * static _frmLs and _ticket_area that the constructor sets, so a Retail must be constructed before
 * BindEvent or any handler runs. Both checkout paths run guards first (empty cart, limits,
 * required salesperson, stock check, paihao when _ScanOrder is "1"), then open a modal payment
 * form. While that form is open, refreshMember and refreshYsJe update the ticket, and its
 * DialogResult decides whether the sale is finalized or promotion marks are cleared from the
 * lines.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using System.Collections;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 零售
    /// </summary>
    public class Retail
    {
        /// <summary>
        /// Shared logger named "SYSLOG"; btnScanPay_Click also reaches it as UI.Retail.Log.
        /// </summary>
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");  //错误日志
        private static GrantBLL grantBLL = new GrantBLL();

        private LineBuild buildLine = new LineBuild();

        /// <summary>
        /// 单据区域
        /// </summary>
        private static System.Windows.Forms.Panel _ticket_area { get; set; }

        /// <summary>
        /// 父窗体
        /// </summary>
        private static FrmLs _frmLs { get; set; }

        /// <summary>
        /// The arguments go into static properties, so every Retail instance shares them and the
        /// most recently constructed one wins.
        /// </summary>
        public Retail(System.Windows.Forms.Panel ticket_area, FrmLs frmLs)
        {
            _frmLs = frmLs;
            _ticket_area = ticket_area;
        }


        /// <summary>
        /// 绑定控件事件
        /// </summary>
        public void BindEvent()
        {
            //绑定会员查询事件
            System.Windows.Forms.Label btnMember = _ticket_area.Controls.Find("btnMember", true).FirstOrDefault() as System.Windows.Forms.Label;
            // Controls.Find with true also searches nested child controls; if a control is
            // missing, its handler is simply not attached.
            if (btnMember != null)
            {
                // Handlers are attached to MouseDown rather than Click, so they fire on press.
                btnMember.MouseDown += btnMember_Click;
            }

            //绑定选择营业员事件
            System.Windows.Forms.Label btnyyy = _ticket_area.Controls.Find("btnyyy", true).FirstOrDefault() as System.Windows.Forms.Label;
            if (btnyyy != null)
            {
                btnyyy.MouseDown += btnyyy_Click;
            }

            //绑定结账事件
            System.Windows.Forms.Control btnPayment = _ticket_area.Controls.Find("btnPayment", true).FirstOrDefault();
            System.Windows.Forms.Control lblAmountTotal = _ticket_area.Controls.Find("lblAmountTotal", true).FirstOrDefault();
            System.Windows.Forms.Control btnPayment_JZ = _ticket_area.Controls.Find("btnPayment_JZ", true).FirstOrDefault();
            // The button, the total label and btnPayment_JZ all lead to the same checkout handler.
            btnPayment.MouseDown += btnPayment_Click;
            lblAmountTotal.MouseDown += btnPayment_Click;
            btnPayment_JZ.MouseDown += btnPayment_Click;

            //绑定扫描支付
            System.Windows.Forms.Control btnScanPay = _ticket_area.Controls.Find("btnScanPay", true).FirstOrDefault();
            System.Windows.Forms.Control lblScanIcon = _ticket_area.Controls.Find("lblScanIcon", true).FirstOrDefault();
            System.Windows.Forms.Control lblScanText = _ticket_area.Controls.Find("lblScanText", true).FirstOrDefault();
            // Passing an empty code means FrmPaymentScan gets no prefilled code and the quick-scan
            // log entry in btnScanPay_Click is skipped.
            btnScanPay.MouseDown += (_o, _e) => { VoiceUtil.Send(); btnScanPay_Click(""); };
            lblScanIcon.MouseDown += (_o, _e) => { VoiceUtil.Send(); btnScanPay_Click(""); };
            lblScanText.MouseDown += (_o, _e) => { VoiceUtil.Send(); btnScanPay_Click(""); };

            //绑定桌号/牌号（扫码点单）
            System.Windows.Forms.Control btnpaihao = _ticket_area.Controls.Find("btnpaihao", true).FirstOrDefault();

            if (btnpaihao != null)
            {
                // Only a Label gets the handler; a control of another type with this name is left
                // unbound.
                if (btnpaihao is System.Windows.Forms.Label lblpaihao)
                {
                    lblpaihao.MouseDown += new MouseEventHandler(btnpaihao_Click);
                }
            }


            //绑定堂食外带
            System.Windows.Forms.Control tangshi = _ticket_area.Controls.Find("btntangshi", true).FirstOrDefault();
            System.Windows.Forms.Control waidai = _ticket_area.Controls.Find("btndabao", true).FirstOrDefault();
            // Reads the local parameter whose bm is "ordertype"; its value must parse as an int to
            // be used.
            var xtcs_ordertype = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "ordertype");
            int ordertype;
            // Runs only when scan ordering is "1", the parameter exists and it parses. Example:
            // "1" sets _flag_type to 1 and toggles the btntangshi control; "2" or any other
            // integer toggles the btndabao control. EventArgs is null here.
            if (BaseBLL._ScanOrder == "1" && xtcs_ordertype != null && int.TryParse(xtcs_ordertype.value, out ordertype))
            {
                _frmLs._flag_type = ordertype;
                if (_frmLs._flag_type == 1)
                {
                    _frmLs.btntangshi_Click(tangshi, null);
                }
                else
                {
                    _frmLs.btntangshi_Click(waidai, null);
                }
            }
            // Both labels share FrmLs.btntangshi_Click, which receives the clicked label as
            // sender.
            if (tangshi != null)
            {
                if (tangshi is System.Windows.Forms.Label lbltangshi)
                {
                    lbltangshi.MouseDown += new MouseEventHandler(_frmLs.btntangshi_Click);
                }
            }
            if (waidai != null)
            {
                if (waidai is System.Windows.Forms.Label lblwaidai)
                {
                    lblwaidai.MouseDown += new MouseEventHandler(_frmLs.btntangshi_Click);
                }
            }

        }
        /// <summary>
        /// 选择会员事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnMember_Click(object sender, EventArgs e)
        {
            VoiceUtil.Send();
            // The dialog starts from the current member; TransfEvent fires only when a member is
            // chosen.
            using (FrmMember frmMember = new FrmMember(_frmLs._member, "0"))
            {
                frmMember.TransfEvent += (member) =>
                {
                    // RefreshFormula gets the new and the old member before _member is replaced,
                    // so this order must be kept; BindMember then redraws.
                    new RefreshFormula().refreshMember(member, _frmLs._member, _frmLs._lines);
                    _frmLs._member = member;
                    _frmLs.BindMember(true);
                };
                frmMember.ShowDialog(_ticket_area);
                frmMember.Dispose();
            }
        }

        /// <summary>
        /// 选择营业员事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnyyy_Click(object sender, EventArgs e)
        {
            VoiceUtil.Send();
            // Callers pass the btnyyy label as sender, and the callback writes the chosen name and
            // user back onto it.
            Control labelyyy = (Control)sender;
            using (FrmWaiter frmWaiter = new FrmWaiter(_frmLs._user))
            {
                frmWaiter.TransfEvent += (user) =>
                {
                    // A null user resets the label to the localized prompt and clears _user, which
                    // makes a required-salesperson check stop checkout.
                    if (user != null)
                    {
                        labelyyy.Text = user.name;
                        labelyyy.Tag = user;
                        _frmLs._user = user;
                    }
                    else
                    {
                        labelyyy.Text = Utility.LangUtil.GetLanguageText("选择营业员");
                        labelyyy.Tag = null;
                        _frmLs._user = null;
                    }
                };
                frmWaiter.ShowDialog(_frmLs);
            }
        }


        /// <summary>
        /// 选择桌/牌号事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnpaihao_Click(object sender, EventArgs e)
        {
            var ctr = sender as Control;
            this.editpaihao(ctr);
        }

        /// <summary>
        /// 编辑桌/牌号
        /// </summary>
        /// <returns></returns>
        public bool editpaihao(Control ctr_paihao)
        {
            // The dialog is seeded with the current paihao and _flag_type.
            using (FrmPaihao frmPaihao = new FrmPaihao(_frmLs._paihao, _frmLs._flag_type, false))
            {
                // When the dialog asks for a new number, FrmLs regenerates it with UpdatePaihao
                // and the result is returned to the dialog.
                frmPaihao.TransfEventUpdateRule += () =>
                {
                    _frmLs.UpdatePaihao();
                    return _frmLs._paihao;
                };


                // r is the chosen number and t the order type, and they are applied only when the
                // control is a Label. t of 1 toggles btntangshi, and any other value toggles
                // btndabao. _flag_type is assigned after btntangshi_Click has run.
                frmPaihao.TransfEvent += (r, t) =>
                {
                    if (ctr_paihao is Label lblpaihao)
                    {
                        _frmLs._paihao = r;
                        lblpaihao.Text = Utility.LangUtil.GetLanguageText("桌/牌号") + "：" + r;
                        if (t == 1)
                        {
                            var tangshi = _ticket_area.Controls.Find("btntangshi", true).FirstOrDefault();
                            _frmLs.btntangshi_Click(tangshi, null);
                        }
                        else
                        {
                            var waidai = _ticket_area.Controls.Find("btndabao", true).FirstOrDefault();
                            _frmLs.btntangshi_Click(waidai, null);
                        }
                        _frmLs._flag_type = t;
                    }
                };
                // Only OK counts as success; the checkout paths stop when this returns false.
                DialogResult dr = frmPaihao.ShowDialog(_frmLs);
                if (dr != DialogResult.OK)
                {
                    return false;
                }
                return true;

            }
        }

        /// <summary>
        /// 结账按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnPayment_Click(object sender, EventArgs e)
        {
            VoiceUtil.Send();

            // A null or empty cart shows a message and ends checkout.
            if (_frmLs._lines == null || _frmLs._lines.Count == 0)
            {
                using (Utility.Messages msg = new Utility.Messages("未选商品不允许结账", false))
                {
                    msg.ShowDialog();
                }
                return;
            }

            // Either limit check returning false ends checkout; both are delegated to FrmLs.
            if (!_frmLs.MaxLimit()) return;
            if (!_frmLs.MinLimit()) return;

            int need_yyy = 0;
            // A missing parameter gives a null value, so TryParse fails and need_yyy stays 0 with
            // no requirement; a value of "1" makes a salesperson mandatory.
            int.TryParse(new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "need_yyy")?.value, out need_yyy);
            if (need_yyy == 1 && _frmLs._user == null)
            {
                // Opens the salesperson dialog once; if none is chosen, checkout stops.
                if (_ticket_area.Controls.Find("btnyyy", true).FirstOrDefault() is System.Windows.Forms.Label btnyyy)
                {
                    btnyyy_Click(btnyyy, null);
                }
                if (_frmLs._user == null) return;
            }


            // An exception from the stock check is only logged and checkout continues; a failed
            // result shows its first message and returns.
            try
            {
                var checkkc = new KcBLL().shopsp_no_fkc_xs_check(_frmLs._lines);
                if (!checkkc.Success)
                {
                    using (Utility.Messages msg = new Utility.Messages(checkkc.Message.FirstOrDefault(), true))
                    {
                        msg.ShowDialog(_frmLs);
                        return;
                    }
                }
            }
            catch (Exception exp)
            {
                Log.Info(exp.Message);
            }

            // A payment_ui_type of "1" selects FrmPaymentSimple, configured through fields; any
            // other value uses FrmPayment with constructor arguments.
            if (ParamController.payment_ui_type == "1")
            {
                using (FrmPaymentSimple frm = new FrmPaymentSimple())
                {
                    frm._lines = _frmLs._lines;
                    frm._member = _frmLs._member;
                    frm._user = _frmLs._user;
                    frm._isPay = true;
                    frm._id_bill_origin = "";
                    frm._pay_key = _frmLs.pay_key;
                    frm._dh = BillController.dh;
                    frm._id_bill = BillController.id;
                    // Member changes made inside the payment form are forwarded to refreshMember.
                    frm.TransfEvent += (o) =>
                    {
                        refreshMember(o);
                    };
                    frm.ShowDialog(_frmLs);

                    // The dialog's result and the bill head it produced decide the follow-up in
                    // result_fun.
                    result_fun(frm.DialogResult, frm._head);
                }
            }
            else
            {

                Hashtable ht_payment_data = null;
                // With scan ordering on, an empty paihao or the value "无" opens the paihao editor
                // first, and cancelling it stops checkout. Without a btnpaihao control, checkout
                // goes on with the current value. The payment data then carries flag_type and
                // paihao; otherwise it stays null.
                if (BaseBLL._ScanOrder == "1")
                {
                    if (string.IsNullOrEmpty(_frmLs._paihao) || _frmLs._paihao == "无")
                    {
                        var ctrlpaihao = _ticket_area.Controls.Find("btnpaihao", true).FirstOrDefault();
                        if (ctrlpaihao != null)
                        {
                            if (!editpaihao(ctrlpaihao))
                            {
                                return;
                            }
                        }
                    }
                    ht_payment_data = new Hashtable() {
                    { "flag_type", _frmLs._flag_type },
                    {"paihao",_frmLs._paihao }
                    };
                }

                using (FrmPayment frm = new FrmPayment(_frmLs._lines, _frmLs._member, _frmLs._user,
                    "", "", true, _frmLs.pay_key, null, null, true, BillController.id, BillController.dh, ht_payment_data))
                {
                    frm.TransfEvent += refreshMember;
                    frm.TransfEventYsJe += refreshYsJe;
                    frm.ShowDialog(_frmLs);
                    // Handlers are detached once the modal dialog returns, so later events from
                    // the form no longer reach this ticket.
                    frm.TransfEvent -= refreshMember;
                    frm.TransfEventYsJe -= refreshYsJe;
                    result_fun(frm.DialogResult, frm._head);
                }
            }
        }
        /// <summary>
        /// 扫描支付
        /// </summary>
        public void btnScanPay_Click(string rqcode)
        {
            // Stops when FrmLs.CheckJZ reports false.
            if (!_frmLs.CheckJZ()) return; //检查是否进入交接班模式

            //校验购物车中是否有次卡
            if (_frmLs._lines.Where(a => a.id_timecard != "").Count() > 0)
            {
                // Any line whose id_timecard is not "" blocks scan pay, and the user is sent to
                // the normal checkout button.
                using (Utility.Messages msg = new Utility.Messages("使用次卡消费,请点击结账按钮进行结算", true))
                {
                    msg.ShowDialog();

                    return;
                }
            }

            int need_yyy = 0;  //是否需要选择营业员，1是、0否
            int.TryParse(new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "need_yyy")?.value, out need_yyy);
            if (need_yyy == 1 && _frmLs._user == null)
            {
                if (_ticket_area.Controls.Find("btnyyy", true).FirstOrDefault() is System.Windows.Forms.Label btnyyy)
                {
                    btnyyy_Click(btnyyy, null);
                }
                if (_frmLs._user == null) return;
            }

            //检查是否允许销售
            var checkkc = new KcBLL().shopsp_no_fkc_xs_check(_frmLs._lines);
            // Unlike btnPayment_Click, the stock check here is not inside a try block, so an
            // exception it throws leaves this method.
            if (!checkkc.Success)
            {
                using (Utility.Messages msg = new Utility.Messages(checkkc.Message.FirstOrDefault(), true))
                {
                    msg.ShowDialog(_frmLs);
                }
                return;
            }

            Hashtable ht_payment_data = null;
            if (BaseBLL._ScanOrder == "1")
            {
                if (string.IsNullOrEmpty(_frmLs._paihao) || _frmLs._paihao == "无")
                {
                    var ctrlpaihao = _ticket_area.Controls.Find("btnpaihao", true).FirstOrDefault();
                    if (ctrlpaihao != null)
                    {
                        if (!editpaihao(ctrlpaihao))
                        {
                            return;
                        }
                    }
                }
                ht_payment_data = new Hashtable() {
                    { "flag_type", _frmLs._flag_type },
                    {"paihao",_frmLs._paihao }
                    };
            }
            // A non-empty code means a code was passed in directly, which is logged as quick scan
            // pay.
            if (!string.IsNullOrEmpty(rqcode))
            {
                UI.Retail.Log.Info("快捷扫码支付");
            }
            //调用扫描支付窗体
            using (FrmPaymentScan frm = new FrmPaymentScan(_frmLs._lines, _frmLs._member, _frmLs._thirdPartyHy, _frmLs._user, "", rqcode, BillController.id, BillController.dh, ht_payment_data))
            {
                frm.TransfEventYsJe += refreshYsJe;
                // OK finalizes the sale the same way result_fun does. This method has no separate
                // Abort branch, so every non-OK result clears promotion marks.
                if (frm.ShowDialog(_frmLs) == DialogResult.OK)
                {
                    Log.Info("扫码结账完成");
                    //解控
                    _frmLs.UpdateInfo();
                    _frmLs.BeforeOrder(frm._head);
                }
                else
                {
                    //取消的时候要去掉促销标志信息 避免存在促销AB标的商品去掉其中一个信息导致不能结算问题
                    var newlines = _frmLs._lines.Where(a => a.id_billcx != "" || a.id_billcx_zsz != "").ToList();
                    // Lines with either promotion id set have all promotion fields reset to "", 0
                    // or false, and BindMember(true) then redraws the ticket.
                    if (newlines.Count > 0)
                    {
                        foreach (var item in newlines)
                        {
                            item.id_billcx = "";
                            item.id_billcx_zsz = "";
                            item.sl_cx = 0;
                            item.rulename_cx = "";
                            item.rulename_cx_zsz = "";
                            item.cx_examine = "";
                            item.cx_style_name = "";
                            item.cx_zh_group = "";
                            item.preferential = "";
                            item.style = "";
                            item.sl_cx_zsz = 0;
                            item.exec_zs_cx = false;
                        }
                    }
                    _frmLs.BindMember(true);
                }
                frm.TransfEventYsJe -= refreshYsJe;
            }
        }


        /// <summary>
        /// 结账完成后续操作
        /// </summary>
        /// <param name="result"></param>
        private void result_fun(DialogResult result, Td_Pos_1 head)
        {
            // OK refreshes FrmLs and starts the next order from the returned head. Abort only
            // refreshes and leaves the lines as they are. Any other result clears promotion marks
            // from the lines.
            if (result == DialogResult.OK)
            {
                Log.Info("付款完成重置界面");
                //解控
                //付款界面释放了数据库链接为了防止会员数据残留所以通过新打开链接来解控
                _frmLs.UpdateInfo();
                _frmLs.BeforeOrder(head);
            }
            else if (result == DialogResult.Abort)
            {
                _frmLs.UpdateInfo();
            }
            else
            {
                //取消的时候要去掉促销标志信息 避免存在促销AB标的商品去掉其中一个信息导致不能结算问题
                var newlines = _frmLs._lines.Where(a => a.id_billcx != "" || a.id_billcx_zsz != "").ToList();
                if (newlines.Count > 0)
                {
                    foreach (var item in newlines)
                    {
                        item.id_billcx = "";
                        item.id_billcx_zsz = "";
                        item.sl_cx = 0;
                        item.rulename_cx = "";
                        item.rulename_cx_zsz = "";
                        item.cx_examine = "";
                        item.cx_style_name = "";
                        item.cx_zh_group = "";
                        item.preferential = "";
                        item.style = "";
                        item.sl_cx_zsz = 0;
                        item.exec_zs_cx = false;
                    }
                }
                _frmLs.BindMember(true);
            }
        }
        /// <summary>
        /// 刷新会员显示
        /// </summary>
        /// <param name="o"></param>
        private void refreshMember(Model.Member o)
        {
            try
            {
                // The callback can arrive when the form has no handle or has been disposed, and in
                // that case nothing is changed.
                if (!_frmLs.IsHandleCreated) return;
                if (_frmLs.IsDisposed) return;

                // Same order as in btnMember_Click: RefreshFormula gets the new and the old member
                // before _member is replaced.
                new RefreshFormula().refreshMember(o, _frmLs._member, _frmLs._lines);
                _frmLs._member = o;
                _frmLs.BindMember(true);

                Log.Info("付款界面选择会员异步回调");
            }
            catch (Exception ex)
            {
                // Errors are logged with message and stack trace and are not rethrown into the
                // payment form.
                Log.Error(string.Format("关闭支付页面，回调刷新绑定:{0}{1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// 刷新页面应收金额
        /// </summary>
        /// <param name="je_ys"></param>
        private void refreshYsJe(decimal je_ys)
        {
            try
            {
                Control lblAmountTotal = _ticket_area.Controls.Find("lblAmountTotal", true).FirstOrDefault();
                if (lblAmountTotal != null)
                {
                    // Shows the currency symbol followed by the amount receivable in default
                    // decimal formatting.
                    lblAmountTotal.Text = string.Format("{0}{1}", ParamController._money_symbol, je_ys);
                }

                Control lblYhTotal = _ticket_area.Controls.Find("lblYhTotal", true).FirstOrDefault();
                if (lblYhTotal != null)
                {
                    decimal zk = 0;

                    // When handupdateprice_nozdyh is "1", the discount is the sum of je_yh plus
                    // je_moling_zd. Otherwise it is list value minus receivable plus je_moling_zd;
                    // for example, dj_ls 10, sl 3, je_ys 27 and je_moling_zd 0.5 give 30 − 27 +
                    // 0.5 = 3.5.
                    if (new Ts_LocalBLL().GetItem("handupdateprice_nozdyh")?.value == "1")
                    {
                        zk = _frmLs._lines.Sum(t => t.je_yh + t.je_moling_zd).Digit(2);
                    }
                    else
                    {
                        //当前商品销售总额-应收金额
                        zk = _frmLs._lines.Sum(t => (t.dj_ls * t.sl) - t.je_ys + t.je_moling_zd);
                    }
                    // Digit(2) is applied to the total in both branches before it is shown.
                    lblYhTotal.Text = string.Format("{0}{1}", ParamController._money_symbol, zk.Digit(2));
                }
            }
            catch (Exception)
            {
                
            }
        }
        
    }
}
