/*
 * Runs the checkout dialog: it collects one or more tenders for a bill, or pays them back when
 * _isPay is false. Load builds the tender list from stored pay types, pages it four at a time into
 * PNLPAYTYPE and picks a starting tender. Shown then fills the due, received and outstanding
 * amounts and refreshes the member's stored-card balance. A tender can be picked by click, paging
 * or shortcut key, and every route ends in BindPayType and Label_MouseClick; mobile tenders start
 * payment at once. Each confirm records an entry in _sks through Td_Pos_SkBLL.Update, and
 * PaymentResult or RefundResult redraws the totals and closes the form once the entries add up to
 * the bill total.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using System.Threading.Tasks;


namespace UI
{
    public partial class FrmPaymentNew : FormBase
    {
        /// <summary>
        /// Number of entries in _list. BindPayType stores it and Page_MouseDown uses it to find the
        /// last page.
        /// </summary>
        private int _paytypetotal;
        ///// <summary>
        ///// 一个页面显示的个数
        ///// </summary>
        private int _paytypesize;
        //显示支付方式的页数
        private int _paytypeindex;
        /// <summary>
        /// Tender slots per row and rows per page. Load sets these to 4 and 1, so each page of
        /// PNLPAYTYPE shows four tenders.
        /// </summary>
        private int _xcount;
        private int _ycount;
        /// <summary>
        /// Spacing passed to PayBuild when the tender slots are built.
        /// </summary>
        private int _margin;
        //支付方式对象
        public Tb_Pay _pay;
        /// <summary>
        /// Scratch lookup for shortcut handling and BindMember. It replaces _pay only when _list
        /// holds a tender of the wanted flag_type.
        /// </summary>
        private Tb_Pay _pay_t;
        /// <summary>
        /// 会员信息
        /// </summary>
        private Member _member;
        /// <summary>
        /// 收款员或收银员
        /// </summary>
        private Tb_User _user;
        /// <summary>
        /// 单据表头信息
        /// </summary>
        private Td_Pos_1 _head;

        /// <summary>
        /// 储值卡余额支付
        /// </summary>
        private List<Td_Pos_Sk> _sks;
        /// <summary>
        /// 应收
        /// </summary>
        private decimal yingshou = 0;
        /// <summary>
        /// 已收
        /// </summary>
        private decimal yishou = 0;
        /// <summary>
        /// 待收
        /// </summary>
        private decimal daishou = 0;
        /// <summary>
        /// 实收
        /// </summary>
        private decimal shishou = 0;
        /// <summary>
        /// 找零
        /// </summary>
        private decimal zhaoling = 0;

        /// <summary>
        /// 找零最大可输入的金额
        /// </summary>
        private int _max_zh_je = 0;

        /// <summary>
        /// Target flag_type when jumping to a tender. Load selects the tender that matches it.
        /// BindPayType searches the pages for _pay unless this is 1 while money is outstanding.
        /// Callers therefore set it to the target type, bind, and then set it back to 1 so that
        /// later paging keeps the page the user chose.
        /// </summary>
        private int _pay_key = 0;

        /// <summary>
        /// Every pay type read from Tb_PayBLL at load, before it is filtered and ordered into
        /// _list.
        /// </summary>
        private List<Tb_Pay> _allpays;


        /// <summary>
        /// Set by the constructor. When true, Load keeps only the pay types with flag_cz 1 and a
        /// listed flag_type, and BindMember skips the stored-card auto-selection.
        /// </summary>
        private bool _IsHycz;


        /// <summary>
        /// Per-bill stored-card limits returned by CheckCzkPayJe_local. pay() treats -1 in
        /// canpay_local or canpay_service as no limit; any other value refuses an entry above it.
        /// </summary>
        public Model.hy_can_pay _czk_can_pay_je = null;


        /// <summary>
        /// Result of FrmMemberTradePwd.isallow_freepay for the entered amount. When true the
        /// password dialog is skipped, and the flag is passed on to SaveBillBLL.Pay and
        /// TransfEventSks.
        /// </summary>
        public bool hy_isallow_freepay;

        /// <summary>
        /// Raised once the entries cover the bill. It carries the entries, the stored-card
        /// password, the free-pay flag and a counter.
        /// </summary>
        public delegate void TransfDelegateSks(List<Td_Pos_Sk> sks, string pay_pwd_czk, bool hy_isallow_freepay, int count = 1);
        public event TransfDelegateSks TransfEventSks;

        /// <summary>
        /// je_pay becomes the due amount. IsExecCzkXf decides whether PaymentResult deducts the
        /// stored-card part itself. IsMoerPay false forbids an entry below the due amount and
        /// limits the card auto-selection.
        /// </summary>
        public FrmPaymentNew(Td_Pos_1 head, Member member, Tb_User user, decimal je_pay, bool IsExecCzkXf, bool IsHycz = false, bool IsMoerPay = true)
        {
            InitializeComponent();
            MoveControl(PNLHEADER);
            // Moves the received amount into the middle column and hides panel_ck. BindControls
            // later restores the designer positions and shows panel_ck again.
            label02.Location = new System.Drawing.Point(246, 25);
            panel2.Location = new System.Drawing.Point(184, 57);
            panel2.Width = 174;
            panel_ck.Visible = false;
            yingshou = je_pay;
            _member = member;
            _user = user;
            _head = head;
            _IsExecCzkXf = IsExecCzkXf;
            _IsHycz = IsHycz;
            _IsMoerPay = IsMoerPay;

            // In refund mode the three captions and the title switch to refund wording; the
            // amounts behind them keep their meaning.
            if (!_isPay)
            {
                label01.Text = "应退";
                label02.Text = "已退";
                label03.Text = "待退";

                LBLTITEL.Text = "退款";
            }
        }

        /// <summary>
        /// Tenders offered on the pager. A caller may fill it before the form loads. Load filters
        /// and sorts it only when it is still empty, but it inserts the scan-pay entry at index 1
        /// in every case.
        /// </summary>
        public List<Tb_Pay> _list = new List<Tb_Pay>();

        /// <summary>
        /// 保存多输的零头到ts_extend_4
        /// </summary>
        private string _bz = string.Empty;

        /// <summary>
        /// 单据明细信息
        /// </summary>
        private List<Td_Pos_2> _body = new List<Td_Pos_2>();

        //储值卡支付方式Id
        private string _id_pay_czk = string.Empty;
        /// <summary>
        /// Password returned by FrmMemberTradePwd through its TransfEvent. It is sent along with
        /// the stored-card deduction or refund.
        /// </summary>
        private string _pay_pwd_czk = string.Empty;

        //现金支付方式Id
        private string _id_pay_cash = string.Empty;
        //银行卡支付方式Id
        private string _id_pay_yhk = string.Empty;
        //优惠券id
        private string _id_pay_yhq = string.Empty;

        private BLL.GrantBLL grantBLL = new BLL.GrantBLL();

        /// <summary>
        /// True when collecting payment, false when refunding. btnConfirm_Click dispatches on it,
        /// and it also gates the change limit, card capping and auto-confirm in Label_MouseClick.
        /// </summary>
        private bool _isPay = true;

        /// <summary>
        /// Value of the open_speech local setting, read at load.
        /// </summary>
        private string _speech = "0";

        //是否执行储值卡消费
        private bool _IsExecCzkXf = true;

        //是否能支付大于应退金额
        private bool _IsMoerPay = true;

        /// <summary>
        /// Used only when the back office requires a fresh initialisation, to run the all command
        /// before the restart.
        /// </summary>
        private JalriMex.EDI.BLL.MainController EDIBLL = new JalriMex.EDI.BLL.MainController();

        /// <summary>
        /// Shortcut bindings, read once when the form is created. ProcessCmdKey matches each key
        /// press against their key_name.
        /// </summary>
        private List<Ts_Key> listKey = new BLL.Ts_KeyBLL().GetCustomList();

        /// <summary>
        /// Passed as count++ to TransfEventSks, so the first raise after full payment carries 1.
        /// </summary>
        private int count = 1;

        #region 窗体加载

        private void FrmPaymentNew_Load(object sender, EventArgs e)
        {
            this.Log.Info("打开收款界面");
            // When NeedInit reports success, the store data must be initialised again. The user is
            // told, EDIBLL runs the all command, the application restarts and the rest of loading
            // is skipped.
            Model.BaseResult br = new BLL.AuthenMgrBLL().NeedInit();
            if (br.Success)
            {
                using (Utility.Messages message = new Utility.Messages("后台已数据总清，需重新初始化数据"))
                {
                    message.ShowDialog();
                }
                EDIBLL.Command("all", "", "");
                if (br.Success)
                {
                    Utility.SystemUtil.Restart();
                }
                return;
            }

            // Every currency-sign label shows the configured symbol in place of the designer's
            // default.
            this.label13.Text = ParamController._money_symbol;
            this.label12.Text = ParamController._money_symbol;
            this.lblRMB1.Text = ParamController._money_symbol;
            this.lblRMB4.Text = ParamController._money_symbol;
            this.lblRMB5.Text = ParamController._money_symbol;

            // A symbol longer than one character is wider than the layout allows for. The three
            // totals therefore get left padding of label13's width less 12 pixels, so they stay
            // clear of it.
            if (ParamController._money_symbol.Length > 1)
            {
                this.lblYingshou.Padding = new Padding(this.label13.Width - 12, 0, 0, 0);
                this.lblYishou.Padding = new Padding(this.label13.Width - 12, 0, 0, 0);
                this.lblDaishou.Padding = new Padding(this.label13.Width - 12, 0, 0, 0);
            }
            this._xcount = 4;
            this._ycount = 1;
            this._margin = 10;

            _allpays = new BLL.Tb_PayBLL().Get();
            if (_list.Count() == 0)
            {
                // Sorting by sort_id makes the pager show tenders in their configured order.
                _list = _allpays.OrderBy((Tb_Pay t) => t.sort_id).ToList();
                if (_isPay)
                {
                    if (!_IsHycz)
                    {
                        // In normal payment mode these flag types are removed from the pager.
                        _list.RemoveAll((Tb_Pay a) => a.flag_type == 12 || a.flag_type == 11 || a.flag_type == 88 || a.flag_type == 6 || a.flag_type == 7 || a.flag_type == 8 || a.flag_type == 77 || a.flag_type == 44);
                    }
                    else if (_IsHycz)
                    {
                        // In _IsHycz mode the list is rebuilt from a fresh read. It keeps only
                        // types with flag_cz 1 and one of the listed flag_type values, in sort_id
                        // order.
                        _list = new BLL.Tb_PayBLL().Get().Where(t => t.flag_cz == 1 && (t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 10 || t.flag_type == 12 || t.flag_type == 99 || t.flag_type == 100 || t.flag_type == 101 || t.flag_type == 102 || t.flag_type == 103 || t.flag_type == 104 || t.flag_type == 66))
                            .OrderBy((Tb_Pay t) => t.sort_id).ToList();
                    }
                }
                else
                {
                    // Refund mode also drops every type marked flag_notk 1.
                    _list.RemoveAll((Tb_Pay a) => a.flag_notk == 1 || a.flag_type == 12 || a.flag_type == 11 || a.flag_type == 88 || a.flag_type == 6 || a.flag_type == 7 ||
                    a.flag_type == 8 || a.flag_type == 77 || a.flag_type == 77);
                }
            }
            // A synthetic scan-pay tender with id -1 and flag_type -1 goes in second place, its
            // sort_id one past the first entry's. This needs _list to hold at least one entry.
            _list.Insert(1, new Model.Tb_Pay() { id = "-1", mc = "扫码支付", flag_type = -1, flag_stop = 0, flag_default = "0", sort_id = _list[0].sort_id + 1, flag_cz = 1, flag_notk = 1, flag_system = 0, name = "扫码支付", flag_tqx = 0 });

            var Keylist = new BLL.Ts_KeyBLL().Get();
            // Each tender gets its icon pair and a caption made of mc plus the key name bound to
            // its shortcut function, when such a binding exists, so each button shows its
            // shortcut.
            foreach (Tb_Pay type in _list)
            {
                type.name = type.mc;
                if (type.flag_type == 1)//现金
                {
                    type.icon = Properties.Resources.pay_xj;
                    type.icon_on = Properties.Resources.pay_xj_on;
                    type.name = type.mc + (Keylist.Any(a => a.funcname == "sk") ? Keylist.Where(a => a.funcname == "sk")?.FirstOrDefault()?.key_name : "");
                }
                else if (type.flag_type == 5)//微信支付
                {
                    type.icon = Properties.Resources.pay_wx;
                    type.icon_on = Properties.Resources.pay_wx_on;
                    type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_wxpay") ? Keylist.Where(a => a.funcname == "sk_wxpay")?.FirstOrDefault()?.key_name : "");
                }
                else if (type.flag_type == 4)//支付宝
                {
                    type.icon = Properties.Resources.pay_zfb;
                    type.icon_on = Properties.Resources.pay_zfb_on;
                    type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_alipay") ? Keylist.Where(a => a.funcname == "sk_alipay")?.FirstOrDefault()?.key_name : "");
                }
                else if (type.flag_type == 3)//储值卡
                {
                    type.icon = Properties.Resources.pay_czk;
                    type.icon_on = Properties.Resources.pay_czk_on;
                    type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_czk") ? Keylist.Where(a => a.funcname == "sk_czk")?.FirstOrDefault()?.key_name : "");
                }
                else if (type.flag_type == 10)//云闪付
                {
                    type.icon = Properties.Resources.pay_ysf;
                    type.icon_on = Properties.Resources.pay_ysf_on;
                }
                else if (type.flag_type == 9)//翼支付
                {
                    type.icon = Properties.Resources.pay_yzf;
                    type.icon_on = Properties.Resources.pay_yzf_on;
                    // Unlike the other types, this caption always wraps the key name found for
                    // sk_bestpay in parentheses.
                    type.name = type.mc + "(" + Keylist.Where(a => a.funcname == "sk_bestpay")?.FirstOrDefault()?.key_name + ")";
                }
                else if (type.flag_type == 12)//京东支付
                {
                    type.icon = Properties.Resources.pay_jd;
                    type.icon_on = Properties.Resources.pay_jd_on;
                }
                else if (type.flag_type == 2)//银行卡
                {
                    type.icon = Properties.Resources.pay_yhk;
                    type.icon_on = Properties.Resources.pay_yhk_on;
                    type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_bank") ? Keylist.Where(a => a.funcname == "sk_bank")?.FirstOrDefault()?.key_name : "");
                }
                else if (type.flag_type == 66)//数字人民币
                {
                    type.icon = Properties.Resources.pay_szrmb;
                    type.icon_on = Properties.Resources.pay_szrmb_on;
                    type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_szrmb") ? Keylist.Where(a => a.funcname == "sk_szrmb")?.FirstOrDefault()?.key_name : "");
                }
                // 其他支付标识会越来越多，为保证支付方式按钮正常显示，需开放最大标识
                else if (type.flag_type >= 99 && type.flag_type <= 110)
                {
                    // Types 99 to 110 share the generic icon. Only 99, 100 and 101 get shortcut
                    // suffixes, from sk_qt, sk_qt2 and sk_qt3.
                    type.icon = Properties.Resources.pay_qt;
                    type.icon_on = Properties.Resources.pay_qt_on;
                    if (type.flag_type == 99)
                    {
                        type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_qt") ? Keylist.Where(a => a.funcname == "sk_qt")?.FirstOrDefault()?.key_name : "");
                    }
                    if (type.flag_type == 100)
                    {
                        type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_qt2") ? Keylist.Where(a => a.funcname == "sk_qt2")?.FirstOrDefault()?.key_name : "");
                    }
                    if (type.flag_type == 101)
                    {
                        type.name = type.mc + (Keylist.Any(a => a.funcname == "sk_qt3") ? Keylist.Where(a => a.funcname == "sk_qt3")?.FirstOrDefault()?.key_name : "");
                    }
                }
                else if (type.flag_type == -1)//扫码支付
                {
                    // In refund mode scan-pay uses the online-refund icons. In payment mode its
                    // shortcut suffix is left out when the scanpay binding's key name is 无.
                    if (_isPay)
                    {
                        type.icon = Properties.Resources.pay_smzf;
                        type.icon_on = Properties.Resources.pay_smzf_on;
                        type.name = type.mc + (Keylist.Any(a => a.funcname == "scanpay" && a.key_name != "无") ? Keylist.Where(a => a.funcname == "scanpay")?.FirstOrDefault()?.key_name : "");
                    }
                    else
                    {
                        type.icon = Properties.Resources.refund_online;
                        type.icon_on = Properties.Resources.refund_online_on;
                    }
                }
            }
            // PayBuild fills PNLPAYTYPE with the slots that BindPayType later shows, hides and
            // labels.
            new PayBuild().Build(this.PNLPAYTYPE, this._xcount, this._ycount, this._margin);
            // The starting tender is the one flagged default, overridden by the one matching
            // _pay_key. If neither exists, _pay stays as the caller left it. If _pay is then null,
            // BindMember binds with init, so the default tender or the first slot gets clicked.
            Tb_Pay defaultPay = _list.Where((Tb_Pay a) => a.flag_default == "1").FirstOrDefault();
            if (defaultPay != null)
            {
                _pay = defaultPay;
            }
            Tb_Pay tb_Pay_key = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
            if (tb_Pay_key != null)
            {
                _pay = tb_Pay_key;
            }
            var locals = new BLL.Ts_LocalBLL().Get();
            // A missing, unparsable or zero pos_zh_maxje leaves the change limit at 100. A setting
            // of 50, for example, refuses any change above 50.
            int.TryParse(locals.FirstOrDefault(t => t.bm == "pos_zh_maxje")?.value, out _max_zh_je);
            _speech = locals.FirstOrDefault(t => t.bm == "open_speech")?.value;
            if (_max_zh_je == 0)
            {
                _max_zh_je = 100;
            }
            txtShishou.SelectAll();
        }

        /// <summary>
        /// Binding happens here, after Load has filled _list and built the slots in PNLPAYTYPE.
        /// </summary>
        private void FrmPaymentNew_Shown(object sender, EventArgs e)
        {
            this.BindControls();
        }

        /// <summary>
        /// 绑定界面相关控件
        /// </summary>
        /// <param name="init">是否初始化界面</param>
        private void BindControls(bool init = true, bool IsScanPay = false, bool IsYHQ = false)
        {
            // With no entries yet, every running total starts from zero; the outstanding amount is
            // then recomputed from the due amount.
            if (this._sks == null || this._sks.Count == 0)
            {
                this.yishou = 0;
                this.daishou = 0;
                this.shishou = 0;
                this.zhaoling = 0;
            }
            // Restores the layout that the constructor changed.
            this.label02.Location = new System.Drawing.Point(185, 23);
            this.panel2.Location = new System.Drawing.Point(229, 10);
            this.panel2.Width = 129;
            this.panel_ck.Visible = true;
            this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
            // Outstanding is due minus received. For example, 120.00 due with 20.00 received
            // leaves 100.00, which also prefills the entry box.
            this.daishou = (this.yingshou - this.yishou);
            this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
            this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();

            this.lblYingshou.Text = string.Format("{0}", this.yingshou.Digit(_je_digit));
            this.lblDaishou.Text = string.Format("{0}", this.daishou.Digit(_je_digit));
            this.txtShishou.Text = string.Format("{0}", this.daishou.Digit(_je_digit));
            // Re-centres the three totals, because their widths change with the new text.
            this.TotalAmount_TextChanged(null, null);

            //客显屏显示当前金额
            new BLL.Hardware().Send(BLL.CustomerDispiayType.Total, this.yingshou.Digit(_je_digit).ToString());

            if (this._sks == null || this._sks.Count == 0)
            {
                this._sks = new List<Td_Pos_Sk>();
            }
            // init discards any earlier entries and then binds tenders and member. With init
            // false, existing entries are kept and the tenders are not rebound.
            if (init)
            {
                this._sks = new List<Td_Pos_Sk>();
                this.BindMember();
            }
        }

        /// <summary>
        /// init is true only when Load found no starting tender. BindPayType then clicks the
        /// default tender or the first slot.
        /// </summary>
        private void BindMember()
        {
            this.BindPayType(this._pay == null, false);
            if (this._member != null)
            {
                if (this._member.baseinfo.zk.HasValue)
                {
                    decimal zk = Convert.ToDecimal(this._member.baseinfo.zk);
                }
            }
            // The first delegate refreshes the member's balance and points from MemberBLL and
            // returns the result that the second delegate receives. The second delegate may
            // pre-select the stored-card tender.
            container.DoWorkAsync(br =>
            {
                if (this._member != null)
                {
                    br = new BLL.MemberBLL().GetMemberById(this._member.baseinfo.id);
                    if (br.Success)
                    {
                        var msg = br.Data as Model.Member;
                        if (msg != null)
                        {
                            _member.je = msg.je;
                            _member.jf = msg.jf;
                        }
                    }
                }
                return br;
            }, (br) =>
            {
                try
                {
                    if (this._member != null)
                    {
                        // Card pre-selection runs only when online and outside _IsHycz mode.
                        if (Utility.SystemUtil.ConnectedInternet)
                        {
                            // The available card balance is principal plus bonus. If either part
                            // is missing the sum is null, and every comparison with it below is
                            // then false.
                            decimal? hyye = (this._member?.je?.je_qm + this._member?.je?.je_qm_zs).Digit(_je_digit);
                            var vb = this.PNLPAYTYPE.Controls.Find<Label>(true).Where(t => t.Tag is Tb_Pay && ((Tb_Pay)t.Tag).flag_type == 3).FirstOrDefault();
                            if (!this._IsHycz)
                            {
                                // When paying more than due is not allowed and the balance does
                                // not exceed the outstanding amount, the tender is left unchanged.
                                if (!this._IsMoerPay && !(hyye > this.daishou))
                                {
                                    return;
                                }
                                // With a card label on screen inside a slot panel, a positive
                                // balance and money outstanding, the card is clicked and the entry
                                // box is capped at the balance. For example, balance 30 against 50
                                // outstanding puts 30.00 in the box.
                                if (vb != null && hyye > 0 && daishou > 0)
                                {
                                    if (!(vb.Parent is Panel))
                                    {
                                        return;
                                    }
                                    Label_MouseClick(vb, null);
                                    textback.BackgroundImage = global::UI.Properties.Resources.pay_text_type;
                                    flowLayoutPanel2.Width = textback.Width - lblZFLXNAME.Width - 15;
                                    decimal.TryParse(lblDaishou.Text, out daishou);
                                    this.txtShishou.Text = daishou.Digit(_je_digit).ToString();
                                    if (this._pay.flag_type == 3 && this._member != null && this._member.je != null)
                                    {
                                        if (hyye < daishou && _isPay)
                                        {
                                            this.txtShishou.Text = hyye.Digit(_je_digit).ToString();
                                            decimal.TryParse(txtShishou.Text, out shishou);
                                        }
                                    }
                                    return;
                                }
                                // Otherwise the card tender, if one is configured, becomes _pay,
                                // and BindPayType jumps to its page and clicks it. _pay_key then
                                // returns to 1 so paging works normally.
                                _pay_key = 3;
                                _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                                if (_pay_t != null)
                                {
                                    _pay = _pay_t;
                                }
                                this.BindPayType(false, false);
                                _pay_key = 1;
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    Log.Error("FrmPaymentNew.BindMember" + ex.Message + ex.StackTrace);
                }
            });

        }

        /// <summary>
        /// 绑定支付类型
        /// </summary>
        private void BindPayType(bool init = false, bool is_hand = false)
        {
            // Shows one page of _list in the slots of PNLPAYTYPE. Page size is _xcount times
            // _ycount, so with 4 per page, page n holds entries n*4 to n*4+3.
            bool found = false;
            _paytypetotal = _list.Count;
            _paytypesize = _xcount * _ycount;
            bool hasDefault = _list.Any((Tb_Pay a) => a.flag_default == "1");
            List<Tb_Pay> list = _list.Skip(_paytypeindex * _paytypesize).Take(_paytypesize).ToList();
            if (this._pay != null)
            {
                // The page holding _pay's flag_type is searched for from page 0 when _pay_key is
                // not 1, when nothing is outstanding, or when is_hand is set. With 9 tenders and
                // _pay seventh, page 0 has no match and page 1 does, so _paytypeindex becomes 1.
                if ((_pay_key != 1 || daishou == 0) | (is_hand))
                {
                    _paytypeindex = 0;
                    while (true)
                    {
                        List<Tb_Pay> pageList = _list.Skip(_paytypeindex * _paytypesize).Take(_paytypesize).ToList();
                        if (pageList == null || pageList.Count <= 0)
                        {
                            // Running past the end leaves the index on the last page.
                            _paytypeindex--;
                            break;
                        }
                        if (pageList.Where((Tb_Pay a) => a.flag_type == _pay.flag_type).Count() <= 0)
                        {
                            _paytypeindex++;
                            continue;
                        }
                        list = pageList;
                        break;
                    }
                }
            }
            bool selectFirst = true;
            // Slots beyond the page's entries are hidden. Each shown slot gets the tender's
            // caption and icon, and the tender itself in Tag, where Label_MouseClick reads it.
            for (int i = 0; i < PNLPAYTYPE.Controls.Count; i++)
            {
                Tb_Pay payType = null;
                if (list.Count() > i)
                {
                    payType = list[i];
                }
                Panel panel = PNLPAYTYPE.Controls[i] as Panel;
                if (payType == null)
                {
                    panel.Visible = false;
                    continue;
                }
                panel.Visible = true;
                Label label = panel.Controls.Find<Label>(false).FirstOrDefault();
                if (label != null)
                {
                    label.Text = payType.name;
                    label.Image = payType.icon;
                    label.Tag = payType;
                }
                // Detaching before attaching keeps exactly one click handler per label, however
                // often the page is rebound.
                label.MouseClick -= Label_MouseClick;
                label.MouseClick += Label_MouseClick;
                label.ForeColor = Color.FromArgb(30, 180, 152);
                panel.BackgroundImage = global::UI.Properties.Resources.icon_pay_img;
                // With init, this page's default tender is clicked, or the first slot when no
                // tender is default. Without init, only the first slot holding the same _pay
                // object is clicked, or slot 0 when _pay is null.
                if (init)
                {
                    if (i == 0 && !hasDefault)
                    {
                        Label_MouseClick(label, null);
                        found = true;
                    }
                    else if (payType.flag_default == "1")
                    {
                        Label_MouseClick(label, null);
                        found = true;
                    }
                    else
                    {
                        found = true;
                    }
                }
                else if (((_pay == null && i == 0) || _pay == payType) && selectFirst)
                {
                    selectFirst = false;
                    Label_MouseClick(label, null);
                }
            }
            // The next page is tried recursively only when init is set, the page had entries and
            // none of them was handled.
            if (!found && init && list.Count() > 0)
            {
                _paytypeindex++;
                BindPayType(init: true);
            }
        }

        /// <summary>
        /// 选中当前支付方式
        /// </summary>
        private void Label_MouseClick(object sender, MouseEventArgs e)
        {
            // Marks this slot as the only one tagged select, swaps icons and colours, sets _pay,
            // and refills the entry box with the outstanding amount.
            if (sender is Label lbl)
            {
                if (lbl.Parent is Panel pnl)
                {
                    // The previous selection is found by its select tag and restored to the normal
                    // look, so at most one slot looks selected.
                    Panel panel = PNLPAYTYPE.Controls.Find<Panel>(false).Where((Panel t) => t.Tag?.ToString() == "select").FirstOrDefault();
                    if (panel != null)
                    {
                        Label label = panel.Controls.Find<Label>(false).FirstOrDefault();
                        label.ForeColor = Color.FromArgb(30, 180, 152);
                        panel.BackgroundImage = global::UI.Properties.Resources.icon_pay_img;
                        panel.Tag = "";
                        Tb_Pay prevPay = label.Tag as Tb_Pay;
                        if (prevPay != null)
                        {
                            label.Image = prevPay.icon;
                        }
                    }
                    lbl.ForeColor = Color.White;
                    pnl.BackgroundImage = global::UI.Properties.Resources.icon_pay_img_select;
                    pnl.Tag = "select";
                    Tb_Pay selectedPay = lbl.Tag as Tb_Pay;
                    if (selectedPay != null)
                    {
                        lbl.Image = selectedPay.icon_on;
                        _pay = selectedPay;
                    }

                    lblZFLXNAME.Text = _pay.mc;
                    // Outstanding is read back from its label, so the box shows exactly the
                    // displayed value; change resets to zero.
                    decimal.TryParse(lblDaishou.Text, out daishou);
                    this.txtShishou.Text = daishou.Digit(_je_digit).ToString();
                    this.txtZhaoling.Text = "0";
                    this.txtShishou.SelectAll();
                    // Non-cash tenders need the network. Offline, the cashier is only warned and
                    // the tender stays selected.
                    if (_pay.flag_type != 1)
                    {
                        //验证网络能否接入第三方
                        bool accessThirdParty = Utility.SystemUtil.ConnectedInternet;
                        if (!accessThirdParty)
                        {
                            using (Utility.Messages ok = new Utility.Messages("当前未联网,请使用现金收款"))
                            {
                                ok.ShowDialog(this);
                            }
                        }
                    }
                    // Cash in payment mode narrows the entry box to leave room for the change
                    // field. Change is entry minus outstanding, floored at zero; right after
                    // selection it is 0, because the box was just set to the outstanding amount.
                    if (_pay.flag_type == 1 && _isPay)//现金支付
                    {
                        textback.BackgroundImage = global::UI.Properties.Resources.pay_text_cash;
                        flowLayoutPanel2.Width = textback.Width - lblZFLXNAME.Width - label05.Width - flowLayoutPanel3.Width - label11.Width - 25 - 6 - 4;
                        decimal.TryParse(this.txtShishou.Text, out shishou);
                        zhaoling = (shishou - daishou);
                        zhaoling = zhaoling <= 0 ? 0 : zhaoling;
                        this.txtZhaoling.Text = zhaoling.Digit(_je_digit).ToString();
                    }
                    else//非现金支付
                    {
                        textback.BackgroundImage = global::UI.Properties.Resources.pay_text_type;
                        txtShishou.SelectAll();
                        flowLayoutPanel2.Width = textback.Width - lblZFLXNAME.Width - 15;
                        // Bank card and the extension types 99 to 110 wait for the cashier to
                        // confirm.
                        if (_pay.flag_type == 2 || (_pay.flag_type >= 99 && _pay.flag_type <= 110))//银行卡支付  //其他支付扩展
                        {
                            return;
                        }
                        // The stored-card prefill is the smaller of balance and outstanding. It is
                        // then cut to canpay_local when that is not -1, and to canpay_service when
                        // that is not negative. For example, balance 80, outstanding 50 and a
                        // per-bill limit of 30 shows 30.00.
                        if (this._pay.flag_type == 3 && _isPay)//会员储值卡支付
                        {
                            if (this._member != null && this._member.je != null)
                            {
                                decimal? hyye = (this._member.je.je_qm + this._member.je.je_qm_zs);
                                if (hyye >= this.daishou)
                                {
                                    hyye = this.daishou;
                                }
                                Utility.AsyncExtension.DoWorkAsync(this, br =>
                                {
                                    br = new BLL.MemberBLL().CheckCzkPayJe_local(_member, yingshou, Convert.ToDecimal(hyye));
                                    return br;
                                }, (br) =>
                                 {
                                     if (br.Data != null && br.Data.ToString() != "")
                                     {
                                         _czk_can_pay_je = br.Data as Model.hy_can_pay;
                                         if (_czk_can_pay_je.canpay_local > -1)
                                         {
                                             if (hyye > _czk_can_pay_je.canpay_local)
                                             {
                                                 hyye = _czk_can_pay_je.canpay_local;
                                             }
                                         }
                                         if (_czk_can_pay_je.canpay_service >= 0)
                                         {
                                             if (hyye > _czk_can_pay_je.canpay_service)
                                             {
                                                 hyye = _czk_can_pay_je.canpay_service;
                                             }
                                         }
                                     }
                                     this.txtShishou.Text = hyye.Digit(_je_digit).ToString();
                                     decimal.TryParse(txtShishou.Text, out shishou);

                                 });
                            }
                        }
                        else if (_isPay && this._pay.flag_type != 3)
                        {
                            // Any other tender in payment mode, including scan-pay, confirms at
                            // once, so selecting it starts pay().
                            btnConfirm_Click(null, null);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 上一页或下一页支付方式
        /// </summary>
        private void Page_MouseDown(object sender, MouseEventArgs e)
        {
            // Previous stops at page 0.
            if (sender.Equals(lblPrevious))
            {
                if (_paytypeindex < 1)
                {
                    return;
                }
                _paytypeindex--;
            }
            else
            {
                // Page count is the ceiling of tenders over page size. For example, 9 tenders at 4
                // per page gives (9+3)/4 = 3 pages, so Next stops at index 2.
                var pageCount = (_paytypetotal + _paytypesize - 1) / _paytypesize;
                if (_paytypeindex == pageCount - 1)
                {
                    return;
                }
                _paytypeindex++;
            }
            // _pay_key 1 stops BindPayType from jumping back to _pay's page while money is
            // outstanding, so the chosen page stays. _pay is reselected only if it appears on that
            // page.
            this._pay_key = 1;
            BindPayType(init: false);
        }

        #endregion 窗体加载

        #region 关闭

        /// <summary>
        /// 关闭事件
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Once any amount has been received, closing needs confirmation; any answer but OK
            // keeps the form open.
            decimal yishou;
            decimal.TryParse(lblYishou.Text, out yishou);
            if (yishou > Decimal.Zero)
            {
                using (Utility.Messages ok = new Utility.Messages("已产出部分收款，是否退出收款？", false, false, "是", "否"))
                {
                    if (ok.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            this.Close();
        }

        private void FrmPaymentNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Log.Info("退出收款界面");
        }

        #endregion 关闭

        #region 快捷键

        /// <summary>
        /// 快捷键设置
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter confirms and Escape closes, and both keys still go on through shortcut
            // matching and the base handler.
            if (keyData == Keys.Enter)
            {
                this.btnConfirm_Click(null, null);
            }

            if (keyData == Keys.Escape)
            {
                this.btnClose_Click(null, null);
            }

            // These four key combinations return false at once, skipping shortcut matching and the
            // base handler.
            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control))
            {
                return false;
            }

            if (keyData == (Keys.ShiftKey | Keys.Shift))
            {
                return false;
            }

            if (keyData == (Keys.ProcessKey | Keys.Shift))
            {
                return false;
            }

            if (keyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt))
            {
                return false;
            }

           
            // The key text is normalised to the form key_name uses: spaces are dropped, numpad
            // names become symbols and Return becomes Enter, then the text is split on commas. For
            // example, Control with D1 gives D1,Control and so [D1, Control].
            var msgs = keyData.ToString().Replace(" ", "");
            if (msgs == "Multiply") { msgs = "*"; }
            else if (msgs == "Divide") { msgs = "/"; }
            else if (msgs == "Subtract") { msgs = "-"; }
            else if (msgs == "Decimal") { msgs = "."; }
            else if (msgs == "Add") { msgs = "+"; }
            else if (msgs == "Return") { msgs = "Enter"; }
            
            var keys = msgs.Split(',');
            var br = new BaseResult();

            
            foreach (var item in listKey)
            {
                // Bindings are written with +, e.g. Control+D1. compareArr ignores order, so that
                // binding matches [D1, Control].
                string[] itemkeyarr = item.key_name.Split('+'); 
                if (compareArr(itemkeyarr, keys))
                {
                    switch (item.funcname)
                    {
                        // Each tender shortcut sets _pay_key to that tender's flag_type and makes
                        // the matching tender _pay if there is one. It then rebinds, so that
                        // tender's page is shown and the tender clicked, and resets _pay_key to 1.
                        // Reaching a mobile tender this way starts payment.
                        case "sk_bank":
                            _pay_key = 2;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_czk":
                            _pay_key = 3;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_alipay":
                            _pay_key = 4;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_wxpay":
                            _pay_key = 5;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_qt":
                            _pay_key = 99;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_qt2":
                            _pay_key = 100;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_qt3":
                            _pay_key = 101;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "sk_bestpay":
                            _pay_key = 9;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;
                        case "scanpay":
                            _pay_key = -1;
                            _pay_t = _list.Where((Tb_Pay a) => a.flag_type == _pay_key).FirstOrDefault();
                            if (_pay_t != null)
                            {
                                _pay = _pay_t;
                            }
                            this.BindPayType(false, false);
                            _pay_key = 1;
                            break;

                        default:
                            base.ProcessCmdKey(ref msg, keyData);
                            break;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Two arrays match when they have the same length and an inner join on equal strings
        /// yields as many pairs as arr1 has entries. Order does not matter, so [Control, D1]
        /// matches [D1, Control].
        /// </summary>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            return arr1.Length == arr2.Length && arr1.Join(arr2, (a) => a, (b) => b, (a, b) => a).Count() == arr1.Length;
        }

        #endregion 快捷键

        #region 统计栏

        /// <summary>
        /// 标签显示在容器中间
        /// </summary>
        private void TotalAmount_TextChanged(object sender, EventArgs e)
        {
            // Each total label is clamped to its panel's width and centred horizontally, 5 pixels
            // from the top. For example, a 93-pixel label in a 174-pixel panel sits at x 40.
            List<Label> list = new List<Label>();
            list.Add(this.lblYingshou);
            list.Add(this.lblYishou);
            list.Add(this.lblDaishou);
            foreach (Label item in list)
            {
                //如果标签比容器还大则设置标签的为容器大小
                if (item.Parent.Width < item.Width)
                {
                    item.Width = item.Parent.Width;
                }
                item.Location = new Point((item.Parent.Width - item.Width) / 2, 5);
            }
        }

        #endregion 统计栏

        #region 付款栏

        /// <summary>
        /// 清空输入框
        /// </summary>
        private void TxtShishouClean_Click(object sender, EventArgs e)
        {
            // An empty box parses as zero at the next key-up or confirm.
            this.txtShishou.Text = "";
        }

        /// <summary>
        /// 输入框键盘按下事件
        /// </summary>
        private void TxtShishou_KeyUp(object sender, KeyEventArgs e)
        {

            // All amounts are read again from the displayed text. Change is entry minus
            // outstanding, floored at zero: an entry of 100 against 87.00 shows 13.00. In payment
            // mode, change above the limit brings a warning after the text is updated, and pay()
            // refuses it.
            decimal.TryParse(lblYingshou.Text, out yingshou);
            decimal.TryParse(txtShishou.Text, out shishou);
            decimal.TryParse(txtZhaoling.Text, out zhaoling);
            decimal.TryParse(lblDaishou.Text, out daishou);
            zhaoling = (shishou - daishou);
            zhaoling = zhaoling <= 0 ? 0 : zhaoling;
            this.txtZhaoling.Text = zhaoling.Digit(_je_digit).ToString();
            if (zhaoling > _max_zh_je && _isPay)
            {
                using (Utility.Messages ok = new Utility.Messages(string.Format("找零金额不能大于{0}", _max_zh_je), false))
                {
                    ok.ShowDialog();
                }
                return;
            }
        }

        /// <summary>
        /// 输入框键盘事件
        /// </summary>
        private void TxtShishou_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character filtering is handed to TextBoxKeyPress.
            TextBoxKeyPress(sender, e);
        }

        #endregion 付款栏

        #region 结账付款

        /// <summary>
        /// 收款
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // _isPay chooses between collecting and paying back.
            if (_isPay)
            {
                this.pay();
            }
            else
            {
                this.refund();
            }
        }

        /// <summary>
        /// 收款
        /// </summary>
        private async void pay()
        {
            // Checks run in this order: change limit, non-cash not above outstanding, outstanding
            // above zero for non-cash, the full-amount rule when _IsMoerPay is false, and the
            // sz_max ceiling on the due amount. The first check that fails shows a message and
            // stops.
            string dh_pay = string.Empty;
            string membercard = string.Empty;
            decimal pay_czk_je_ye = 0;

            // Amounts are parsed from what is shown rather than taken from the fields, so the
            // amount charged is the one on screen.
            decimal.TryParse(this.lblYingshou.Text, out yingshou);
            decimal.TryParse(this.lblYishou.Text, out yishou);
            decimal.TryParse(this.lblDaishou.Text, out daishou);
            decimal.TryParse(this.txtShishou.Text, out shishou);
            decimal.TryParse(this.txtZhaoling.Text, out zhaoling);

            if (zhaoling > _max_zh_je)
            {
                using (Utility.Messages ok = new Utility.Messages(string.Format("找零金额不能大于{0}", _max_zh_je)))
                {
                    ok.ShowDialog(this);
                }
                return;
            }

            // Only cash may exceed the outstanding amount; the excess becomes change.
            if (shishou > daishou && _pay.flag_type != 1)
            {
                using (Utility.Messages ok = new Utility.Messages("非现金收款金额不能大于待收金额"))
                {
                    ok.ShowDialog(this);
                }
                return;
            }

            if (daishou <= 0 && _pay.flag_type != 1)
            {
                using (Utility.Messages ok = new Utility.Messages("支付金额不能少于等于零"))
                {
                    ok.ShowDialog(this);
                }
                return;
            }

            // With _IsMoerPay false, the entry must cover the whole due amount; due 50 with an
            // entry of 40 is refused.
            if (!_IsMoerPay && yingshou > shishou)
            {
                using (Utility.Messages ok = new Utility.Messages("实收金额不能小于应收金额"))
                {
                    ok.ShowDialog(this);
                }
                return;
            }

            decimal sz_max = 0;
            decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
            // A positive sz_max caps the due amount. Zero or an unparsable value means no ceiling.
            if (sz_max > 0 && yingshou > sz_max)
            {
                using (Utility.Messages ok = new Utility.Messages("超过系统最大值" + $"{sz_max:N}"))
                {
                    ok.ShowDialog(this);
                }
                return;
            }

            if (_pay.flag_type == 3)//储值卡余额支付
            {
                // Only one stored-card entry is allowed per bill, tracked through _id_pay_czk, and
                // the bill must carry a member.
                if (this._sks != null && this._sks.FirstOrDefault(t => t.id_pay == this._id_pay_czk) != null)
                {
                    using (Utility.Messages ok = new Utility.Messages("已经使用过储值卡支付"))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }
                if (this._member == null || string.IsNullOrEmpty(this._head.id_hy))
                {
                    using (Utility.Messages ok = new Utility.Messages("请先选择会员再使用储值卡支付"))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }
                decimal? czkje = _member.je?.je_qm + _member.je?.je_qm_zs;
                // The stored-value payment is refused when the member has no balance record, when
                // the entry exceeds the principal plus bonus balance, or when that balance is zero.
                if (_member.je == null || shishou > czkje ||
                    (_member.je.je_qm + _member.je.je_qm_zs) == 0 ||
                    czkje == decimal.Zero)
                {
                    using (Utility.Messages ok = new Utility.Messages("储值卡余额不足"))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }
                // These limits exist only after the card tender was clicked in payment mode; a
                // value of -1 skips that limit.
                if (this._czk_can_pay_je != null)
                {
                    if (this._czk_can_pay_je.canpay_local != -1 && this._czk_can_pay_je.canpay_local < shishou)
                    {
                        using (Utility.Messages ok = new Utility.Messages(string.Format("输入金额不能超过每单储值支付限额 {0}{1}", ParamController._money_symbol, this._czk_can_pay_je.canpay_local)))
                        {
                            ok.ShowDialog(this);
                        }
                        return;
                    }
                    if (this._czk_can_pay_je.canpay_service != -1 && _czk_can_pay_je.canpay_service < shishou)
                    {
                        using (Utility.Messages ok = new Utility.Messages(string.Format("输入金额不能超过每月储值支付限额剩余额度 {0}{1}", ParamController._money_symbol, this._czk_can_pay_je.canpay_service)))
                        {
                            ok.ShowDialog(this);
                        }
                        return;
                    }
                }

                // The password form may waive the password for this amount; otherwise cancelling
                // its dialog stops payment. Its TransfEvent stores the typed password in
                // _pay_pwd_czk.
                using (FrmMemberTradePwd pwd = new FrmMemberTradePwd(this._member))
                {
                    pwd.TransfEvent += delegate (string str)
                    {
                        if (!IsHandleCreated || IsDisposed)
                        {
                            return;//控件没释放或控件句柄未销毁的情况下
                        }
                        _pay_pwd_czk = str;
                    };
                    hy_isallow_freepay = pwd.isallow_freepay(shishou);
                    if (!hy_isallow_freepay)
                    {
                        if (pwd.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                this.Log.Info("选择储值卡消费");
                // Balance left after this entry, passed to Update with the card number. A balance
                // of 80 paying 30 leaves 50.
                pay_czk_je_ye = Convert.ToDecimal(this._member.je.je_qm + this._member.je.je_qm_zs - shishou);
                this._id_pay_czk = this._pay.id;
                membercard = _member?.baseinfo?.membercard;
            }
            else if (_pay.flag_type == -1 || _pay.flag_type == 4 || _pay.flag_type == 5 || _pay.flag_type == 10 || _pay.flag_type == 9 || _pay.flag_type == 12 || _pay.flag_type == 66)
            {
                // Mobile tenders must settle the whole outstanding amount in one entry, so 45.00
                // outstanding needs exactly 45.00.
                if (!shishou.Equals(this.daishou))
                {
                    using (Utility.Messages ok = new Utility.Messages("移动支付必须等于待收金额"))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }
                this.Log.Info("选择" + _pay.mc + "支付");

                // The entry is recorded before FrmPaymentProcess opens. The process form reports
                // back through TransfEvent into PaymentResult and may swap _pay through
                // TransfEventpaytype.
                new BLL.Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                this.Log.Info("弹出移动支付页面");

                using (FrmPaymentProcess process = new FrmPaymentProcess(new Hashtable()
                {
                    {"pays", this._list },
                    { "pay", this._pay },
                    { "head", this._head },
                    { "body", this._body },
                    { "sks", this._sks },
                    { "lines", null },
                    { "dh_pay", dh_pay },
                    { "IsSaveDd", false }
                }))
                {
                    process.TransfEvent += delegate (Model.BaseResult res, WxPayResult e, PayResultQuery o)
                    {
                        // A callback that arrives after this form's handle is gone, or after it is
                        // disposed, is ignored.
                        if (!this.IsHandleCreated)
                        {
                            return;//控件没释放或控件句柄未销毁的情况下
                        }
                        if (this.IsDisposed)
                        {
                            return;
                        }

                        this.PaymentResult(res);
                    };
                    process.TransfEventpaytype += delegate (Model.Tb_Pay type)
                    {
                        _pay = type;
                    };
                    process.ShowDialog(this);
                }
                return;
            }

            // Cash, bank card and the remaining types record the entry on a worker thread behind a
            // mask. After the await, PaymentResult runs back on the UI thread.
            using (MaskPanel maskPanel = new MaskPanel(this, 10))
            {
                var result = await Task.Run(() =>
                {
                    var br = new BLL.Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                    // The id of the tender used is kept by kind in _id_pay_cash, _id_pay_yhk or
                    // _id_pay_yhq.
                    if (this._pay.flag_type == 1)
                    {
                        this._id_pay_cash = this._pay.id;
                    }
                    else if (this._pay.flag_type == 2)
                    {
                        this._id_pay_yhk = this._pay.id;
                    }
                    else if (this._pay.flag_type == 6)
                    {
                        this._id_pay_yhq = this._pay.id;
                    }
                    return br;
                });
                this.PaymentResult(result);
            }
        }

        /// <summary>
        /// 收款结果
        /// </summary>
        private void PaymentResult(Model.BaseResult br)
        {
            // On success the totals are redrawn from yishou, which Update received by reference.
            // The bill counts as settled when the rounded sum of the entries equals _head.je_ys.
            try
            {
                if (br.Success)
                {
                    //界面重新显示
                    this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
                    this.daishou = (this.yingshou - this.yishou);
                    this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
                    this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
                    Log.Info(string.Format("{0}支付 单号:{1},总金额:{2}元,收款：{3}元,待收:{4}元", _pay.mc, _head.dh, _head.je_ys, shishou, daishou));
                    if (this._sks.Sum(t => t.je).Digit(_je_digit) == this._head.je_ys)
                    {
                        // When the settled bill includes a stored-card entry and _IsExecCzkXf is
                        // set, the card total is deducted here. If that fails, the message is
                        // shown and the form stays open with the entries in place.
                        var sk = this._sks.Where(t => t.id_pay == this._id_pay_czk).ToList();
                        if (sk != null && sk.Count > 0 && _IsExecCzkXf)
                        {
                            br = new BLL.SaveBillBLL().Pay(this._head, this._body, null, sk.Sum(t => t.je), Model.Enums.PayType.会员储值卡, _pay_pwd_czk, _head.dh, hy_isallow_freepay);
                            if (!br.Success)
                            {
                                var exStr = "储值卡扣款失败";
                                if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                                {
                                    exStr = br.Message.FirstOrDefault();
                                }
                                using (Utility.Messages ok = new Utility.Messages(exStr))
                                {
                                    ok.ShowDialog();
                                }
                                return;
                            }
                        }
                        this.Log.Info("收款成功");
                        // Listeners get the entries, with count advancing after each raise. The
                        // bill number is kept in BuildBillDhNumber, the customer display shows the
                        // change, the voice module announces the total, and the form closes with
                        // OK.
                        TransfEventSks?.Invoke(_sks, this._pay_pwd_czk, hy_isallow_freepay, count++);
                        new BLL.Td_Pos_1BLL().BuildBillDhNumber = this._head.dh;
                        this.Log.Info("调用客显找零");
                        //客显屏显示找零金额和当前金额
                        new BLL.Hardware().Send(BLL.CustomerDispiayType.Change, zhaoling.Digit(_je_digit).ToString());
                        //语音模块
                        new BLL.Hardware().AsyncCall(Model.Enums.VoiceType.PayType, this._head.je_ys, "支付", -1, false);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // A partial payment leaves the form open, and the customer display shows
                        // the amount received so far.
                        this.Log.Info(string.Format("部分收款  总金额:{0}元 已收金额：{1}元 ", this._head.je_ys, this._sks.Sum(t => t.je).Digit(_je_digit)) + (zhaoling > 0 ? "找零：" + this.zhaoling + "元" : ""));
                        //客显屏显示已收的金额
                        new BLL.Hardware().Send(BLL.CustomerDispiayType.Recive, this._sks.Sum(t => t.je).Digit(_je_digit).ToString());
                    }
                }
                else
                {
                    // The failed entry is removed. The bill gets a fresh id, every line and
                    // remaining entry gets a new id linked to it, and received drops by the
                    // removed amount.
                    this.Log.Info("收款失败");
                    decimal je = _sks.FirstOrDefault(t => t.id_pay == this._pay.id).je;
                    this._sks.Remove(_sks.FirstOrDefault(t => t.id_pay == this._pay.id));
                    this._head.id = Guid.NewGuid().ToString();
                    foreach (var item in this._body)
                    {
                        item.id_bill = this._head.id;
                        item.id = Guid.NewGuid().ToString();
                    }
                    foreach (var item in this._sks)
                    {
                        item.id_bill = this._head.id;
                        item.id = Guid.NewGuid().ToString();
                    }
                    this.yishou -= je;
                    if (br.Message.Count > 0)
                    {
                        using (Utility.Messages ok = new Utility.Messages(br.Message.FirstOrDefault()))
                        {
                            ok.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmPaymentNew.PaymentResult" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 退款
        /// </summary>
        private void refund()
        {
            // Follows the same flow as pay() for refunds, without the change limit or the
            // full-amount rule. Any tender is refused above the outstanding amount, and the
            // stored-card path does not check the balance.
            string dh_pay = string.Empty;
            string membercard = string.Empty;
            decimal pay_czk_je_ye = 0;

            decimal.TryParse(this.lblYingshou.Text, out yingshou);
            decimal.TryParse(this.lblYishou.Text, out yishou);
            decimal.TryParse(this.lblDaishou.Text, out daishou);
            decimal.TryParse(this.txtShishou.Text, out shishou);
            decimal.TryParse(this.txtZhaoling.Text, out zhaoling);
            decimal sz_max = 0;
            if (shishou > daishou)
            {
                using (Utility.Messages ok = new Utility.Messages("退货模式下实退金额不能大于应退金额!"))
                {
                    ok.ShowDialog(this);
                }
                return;
            }

            if (daishou <= 0 && _pay.flag_type != 1)
            {
                using (Utility.Messages ok = new Utility.Messages("退款金额不能少于等于零"))
                {
                    ok.ShowDialog(this);
                }
                return;
            }
            decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
            if (sz_max > 0 && yingshou > sz_max)//限额
            {
                using (Utility.Messages ok = new Utility.Messages("超过系统最大值" + $"{sz_max:N}"))
                {
                    ok.ShowDialog(this);
                }
                return;
            }
            if (_pay.flag_type == 3)//储值卡余额退款
            {
                if (this._sks != null && this._sks.FirstOrDefault(t => t.id_pay == this._id_pay_czk) != null)
                {
                    using (Utility.Messages ok = new Utility.Messages("已经使用过储值卡退款"))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }
                if (this._member == null || string.IsNullOrEmpty(_head.id_hy))
                {
                    using (Utility.Messages ok = new Utility.Messages("请先选择会员再使用储值卡退款"))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }

                using (FrmMemberTradePwd pwd = new FrmMemberTradePwd(this._member))
                {
                    pwd.TransfEvent += delegate (string str)
                    {
                        if (!IsHandleCreated || IsDisposed)
                        {
                            return;//控件没释放或控件句柄未销毁的情况下
                        }
                        _pay_pwd_czk = str;
                    };
                    this.hy_isallow_freepay = pwd.isallow_freepay(shishou);
                    if (!this.hy_isallow_freepay)
                    {
                        if (pwd.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                this.Log.Info("选择储值卡退款");
                pay_czk_je_ye = Convert.ToDecimal(this._member.je?.je_qm + this._member.je?.je_qm_zs - shishou);
                this._id_pay_czk = this._pay.id;
                membercard = _member?.baseinfo?.membercard;
            }
            else if (_pay.flag_type == -1 || _pay.flag_type == 4 || _pay.flag_type == 5 || _pay.flag_type == 10 || _pay.flag_type == 9 || _pay.flag_type == 12 || _pay.flag_type == 66)
            {
                if (!shishou.Equals(this.daishou))
                {
                    using (Utility.Messages ok = new Utility.Messages("移动支付必须等于待退金额"))
                    {
                        ok.ShowDialog(this);
                    }
                    return;
                }
                this.Log.Info("选择" + _pay.mc + "退款");
                new BLL.Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                this.Log.Info("弹出移动退款页面");
                // Online refunds open FrmRefundOnline after the entry is recorded, and its result
                // goes to RefundResult.
                using (FrmRefundOnline process = new FrmRefundOnline(_pay, _head, _body, _sks))//退货支付弹出独立页面
                {
                    process.TransfEvent += delegate (Model.BaseResult res)
                    {
                        this.RefundResult(res);
                    };
                    process.ShowDialog(this);
                }

                return;
            }

            // Other tenders record the refund through DoWorkAsync, whose second delegate hands the
            // result to RefundResult.
            this.DoWorkAsync(br =>
            {
                br = new BLL.Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                if (this._pay.flag_type == 1)
                {
                    this._id_pay_cash = this._pay.id;
                }
                else if (this._pay.flag_type == 2)
                {
                    this._id_pay_yhk = this._pay.id;
                }
                else if (this._pay.flag_type == 6)
                {
                    this._id_pay_yhq = this._pay.id;
                }
                return br;
            }, (result) =>
             {
                 this.RefundResult(result);
             });
        }

        /// <summary>
        /// 退款结果
        /// </summary>
        private void RefundResult(Model.BaseResult br)
        {
            // Settlement is decided as in PaymentResult. A stored-card entry is credited back by
            // calling SaveBillBLL.Pay with the negated card total and free pay off. If that fails,
            // rollbackUI removes the entry and redraws.
            try
            {
                if (br.Success)
                {
                    //界面重新显示
                    this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
                    this.daishou = (this.yingshou - this.yishou);
                    this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
                    this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
                    Log.Info(string.Format("{0}退款 单号:{1},总金额:{2}元,收款：{3}元,待收:{4}元", _pay.mc, _head.dh, _head.je_ys, shishou, daishou));
                    if (this._sks.Sum(t => t.je).Digit(_je_digit) == this._head.je_ys)
                    {
                        var sk = this._sks.Where(t => t.id_pay == this._id_pay_czk).ToList();
                        if (sk != null && sk.Count > 0)
                        {
                            br = new BLL.SaveBillBLL().Pay(this._head, this._body, null, -sk.Sum(t => t.je), Model.Enums.PayType.会员储值卡, _pay_pwd_czk, _head.dh, false);
                            if (!br.Success)
                            {
                                using (Utility.Messages ok = new Utility.Messages("储值卡退款失败", false))
                                {
                                    ok.ShowDialog();
                                }
                                var rollbacks = new List<string>();
                                rollbacks.Add(this._id_pay_czk);
                                rollbackUI(rollbacks);
                                return;
                            }
                        }

                        // The bill is saved only when the unrounded sum matches as well. If the
                        // save fails, the message is logged and the form stays open.
                        if (this._sks.Sum(t => t.je) == this._head.je_ys)
                        {
                            br = new BLL.SaveBillBLL().Save(this._head, this._body, this._sks, false, true, true);
                            if (!br.Success)
                            {
                                if (br.Message.Count > 0)
                                {
                                    Log.Info(br.Message.FirstOrDefault());
                                }
                                using (Utility.Messages ok = new Utility.Messages("保存退款信息失败", false))
                                {
                                    ok.ShowDialog();
                                }
                                return;
                            }

                        }

                        this.Log.Info("退款成功");
                        // After saving, Transfer is called for the bill and TransfEventSks is
                        // raised with count 1 before the form closes with OK.
                        br = new BLL.SaveBillBLL().Transfer(this._head.id, null, null, null);
                        TransfEventSks?.Invoke(_sks, this._pay_pwd_czk, hy_isallow_freepay, 1);
                        new BLL.Td_Pos_1BLL().BuildBillDhNumber = this._head.dh;
                        this.Log.Info("调用客显找零");
                        //客显屏显示找零金额和当前金额
                        new BLL.Hardware().Send(BLL.CustomerDispiayType.Change, zhaoling.Digit(_je_digit).ToString());
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        this.Log.Info(string.Format("部分退款  总金额:{0}元 已收金额：{1}元 ", this._head.je_ys, this._sks.Sum(t => t.je).Digit(_je_digit)) + (zhaoling > 0 ? "找零：" + this.zhaoling + "元" : ""));
                        //客显屏显示已收的金额
                        new BLL.Hardware().Send(BLL.CustomerDispiayType.Recive, this._sks.Sum(t => t.je).Digit(_je_digit).ToString());
                    }
                }
                else
                {
                    // On failure the entry is dropped and the ids are renewed as in PaymentResult;
                    // received becomes the sum of the entries that remain.
                    this.Log.Info("退款失败");
                    this._sks.Remove(_sks.FirstOrDefault(t => t.id_pay == this._pay.id));
                    this._head.id = Guid.NewGuid().ToString();
                    foreach (var item in this._body)
                    {
                        item.id_bill = this._head.id;
                        item.id = Guid.NewGuid().ToString();
                    }
                    foreach (var item in this._sks)
                    {
                        item.id_bill = this._head.id;
                        item.id = Guid.NewGuid().ToString();
                    }
                    this.yishou = _sks.Sum(t => t.je);
                    if (br.Message.Count > 0)
                    {
                        using (Utility.Messages ok = new Utility.Messages(br.Message.FirstOrDefault()))
                        {
                            ok.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmPaymentNew.RefundResult" + ex.Message + ex.StackTrace);
            }
        }
        #endregion 结账付款

        //自动调整收款文本宽度
        private void txtShishou_TextChanged(object sender, EventArgs e)
        {
            // The box grows 16 pixels per character, so 123.45, six characters, is 96 pixels wide.
            var lenght = this.txtShishou.Text.Length;
            this.txtShishou.Width = lenght * 16;
        }

        /// <summary>
        /// Removes one entry per listed pay id and gives the bill, its lines and the remaining
        /// entries fresh linked ids. It then redraws received and outstanding from what is left:
        /// with entries of 30 and 20 and the 20 removed, 30 shows as received.
        /// </summary>
        private void rollbackUI(List<string> tmps)
        {

            foreach (var item in tmps)
            {
                this._sks.Remove(_sks.FirstOrDefault(t => t.id_pay == item));
            }
            this._head.id = Guid.NewGuid().ToString();
            foreach (var item in this._body)
            {
                item.id_bill = this._head.id;
                item.id = Guid.NewGuid().ToString();
            }
            foreach (var item in this._sks)
            {
                item.id_bill = this._head.id;
                item.id = Guid.NewGuid().ToString();
            }
            if (_sks.Count > 0)
            {
                this.yishou = _sks.Sum(a => a.je);
            }
            else
            {
                this.yishou = 0;
            }
            this.lblYishou.Text = this.yishou.Digit(_je_digit).ToString();
            this.daishou = (this.yingshou - this.yishou);
            this.lblDaishou.Text = this.daishou.Digit(_je_digit).ToString();
            this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
        }
    }
}
