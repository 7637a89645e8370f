/*
 * Runs the payment dialog for a point-of-sale bill: it works out the amount due, the amount
 * received, the amount still owed and the change from the bill lines, lets the cashier choose a
 * tender by hotkey or by default, and passes each tender to Td_Pos_SkBLL().Update. BindControls
 * recalculates every displayed amount by rebuilding the bill head and body through
 * BillController.Process, and it stops recalculating once _sks holds any entry that is not the
 * flag_type 6 coupon tender. BindPayType chooses the tender and Label_MouseClick fills the
 * received box; in payment mode it can call btnConfirm_Click at once, which routes to pay or
 * refund according to _isPay. Coupon, Douyin coupon, points and stored-value tenders first go
 * through their own dialogs and asynchronous calls, then reach PaymentResult or RefundResult,
 * which run the follow-up logic and close the form. Each control's design geometry is saved in its
 * Tag, so the layout scales when the form is resized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using log4net;
using Model;
using static Model.Enums;
using Utility;

namespace UI
{
    public partial class FrmPaymentSimple : FormBase
    {
        /// <summary>
        /// Text colour for the hotkey labels that load_paylist creates at runtime, so they match
        /// the white designer labels.
        /// </summary>
        private Color _ForeColor = Color.White;

        #region 初始化

        /// <summary>
        /// Form size captured in the constructor before maximizing; Resize divides the current size
        /// by these to get the scale ratios. Both are static, so each new instance's constructor
        /// overwrites them for every instance.
        /// </summary>
        public static float X;   //当前窗体的宽度
        public static float Y;
        /// <summary>
        /// Set by pay and refund while an asynchronous tender save runs; the Escape branch of
        /// ProcessCmdKey does nothing while this panel exists and is not disposed.
        /// </summary>
        MaskPanel mask = null;
        /// <summary>
        /// Parameterless constructor: it only builds and tags the controls, so every bill field
        /// keeps its initializer value (for example _lines stays null).
        /// </summary>
        public FrmPaymentSimple()
        {
            InitializeComponent();
            SetTag(this);
            X = this.Width;  //获取窗体的宽度
            Y = this.Height;//获取窗体的高度
            // Maximizing comes after SetTag and the X/Y capture, so the Resize it raises scales
            // every control from its design size rather than from an already scaled one.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Main constructor: it stores the bill lines, member, user and mode. head_refund and
        /// sk_refund carry the original bill and its tenders when refunding, and pay_key selects
        /// the tender that BindPayType opens with in the Shown handler.
        /// </summary>
        public FrmPaymentSimple(List<Line> lines, Model.Member member, Tb_User user, string bz, string id_bill_origin = "", bool isPay = true, int pay_key = 1, Td_Pos_1 head_refund = null, List<Td_Pos_Sk> sk_refund = null, bool isprint = true, string id = "", string dh = "")
        {
            InitializeComponent();
            SetTag(this);
            X = this.Width;  //获取窗体的宽度
            Y = this.Height;//获取窗体的高度
            this.WindowState = FormWindowState.Maximized;
            this._lines = lines;
            this._member = member;
            this._user = user;
            this._isPay = isPay;
            this._id_bill_origin = id_bill_origin;
            this._pay_key = pay_key;
            this._sk_refund = sk_refund;
            this._head = head_refund;
            this._id_bill = id;
            this._dh = dh;
            // The original head supplies the whole-bill offer and the whole-bill discount factor.
            // A stored zk of 0 is read as no discount, so 0 becomes 1 and 0.9 stays 0.9.
            if (this._head != null)
            {
                this._je_yhzd = this._head.je_yhzd;
                this._zk = this._head.zk == 0 ? 1 : this._head.zk;
            }
            // Refunding against a known original head switches to whole-bill refund mode; Load
            // repeats this check, and BindControls passes the flag to BillController.Process as
            // _orderRefund.
            if (!this._isPay && this._head != null)
            {
                this._orderRefund = true;
            }
        }

        /// <summary>
        /// Recursively writes "width;height;left;top;fontsize" into the Tag of every child control.
        /// SetControls later parses exactly this five-part layout, so this must run before any
        /// resize.
        /// </summary>
        public static void SetTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                    SetTag(con);
            }
        }

        /// <summary>
        /// Computes separate width and height ratios against the captured X/Y and reapplies them to
        /// the whole control tree. For example, going from width 1040 to 1920 gives newx ≈ 1.846,
        /// so a 174-pixel-wide label becomes about 321.
        /// </summary>
        private void FrmPaymentSimple_Resize(object sender, EventArgs e)
        {
            float newx = (this.Width) / X;  //新窗体与原来窗体的宽度之比。
            float newy = (this.Height) / Y;
            SetControls(newx, newy, this);

        }

        /// <summary>
        /// Scales every tagged control from the design values stored in its Tag, not from its
        /// current size, so repeated resizes never compound rounding. Controls whose Tag is null
        /// are skipped together with their children.
        /// </summary>
        public static void SetControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                if (con.Tag != null)
                {
                    string[] mytag = con.Tag.ToString().Split(new char[] { ';' });
                    con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);
                    con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);
                    con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);
                    con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);
                    // Font size follows only the height ratio; for example a 30-pixel font becomes
                    // 45 when the height grows by 1.5 times, whatever the width ratio is.
                    Single currentSize = Convert.ToSingle(mytag[4]) * newy;
                    con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                    if (con.Controls.Count > 0)
                    {
                        SetControls(newx, newy, con);
                    }
                }
            }
        }



        /// <summary>
        /// Local settings rows, loaded in Load; the code reads the keys pos_zh_maxje, cl_je and
        /// is_start_cl from them by bm.
        /// </summary>
        private List<Ts_Local> locals = new List<Ts_Local>();
        /// <summary>
        /// 表头单据数据
        /// </summary>
        public Td_Pos_1 _head = null;
        /// <summary>
        /// 表体单据数据
        /// </summary>
        private List<Td_Pos_2> _body = null;
        /// <summary>
        /// 收款明细
        /// </summary>
        public List<Td_Pos_Sk> _sks = null;
        /// <summary>
        /// 退款原始收款明细
        /// </summary>
        public List<Td_Pos_Sk> _sk_refund;
        /// <summary>
        /// Bill number and bill id from the constructor; BindControls passes both to
        /// BillController.Process as _dh and _id_bill.
        /// </summary>
        public String _dh = String.Empty;
        public String _id_bill = String.Empty;
        /// <summary>
        /// 交易明细
        /// </summary>
        public List<Line> _lines = null;
        /// <summary>
        /// true 收款 false 退款
        /// </summary>
        public bool _isPay = true;
        /// <summary>
        /// When not empty, BindControls copies this into _head.id_bill_origin on every run.
        /// </summary>
        public string _id_bill_origin = "";
        /// <summary>
        /// 数据异常需要回滚的收款明细
        /// </summary>
        private List<string> rollback_sks = new List<string>();
        /// <summary>
        /// true 不允许进行普通收款和支付
        /// </summary>
        private bool _is_exec_hy_bind = false;
        /// <summary>
        /// 会员详细资料
        /// </summary>
        public Model.Member _member = null;
        /// <summary>
        /// 会员辅助资料
        /// </summary>
        public List<Member_More> _member_mores = new List<Member_More>();
        /// <summary>
        /// 优惠券
        /// </summary>
        private Model.CouponModel _coupon = null;
        private CouponModel _currentChooseCoupon;


        /// <summary>
        /// 抖音优惠券
        /// </summary>
        public Model.douyinCoupon _douyincoupon = null;
        /// <summary>
        /// 储值卡凭多少钱
        /// </summary>
        public hy_can_pay _czk_can_pay_je = null;
        /// <summary>
        /// Set from FrmMemberTradePwd.isallow_freepay before the password prompt; when true the
        /// prompt is skipped, and the value is passed on to MemberBLL().hy_pay and hy_refund.
        /// </summary>
        public bool hy_isallow_freepay = false;
        /// <summary>
        /// 时效卡
        /// </summary>
        private List<Timescard_Query> _timescard = null;
        /// <summary>
        /// 积分抵现明细
        /// </summary>
        private Tb_JfdxQuery _JfdxQuery = null;
        /// <summary>
        /// Shop parameter use_morecardxf, read in BindMember. "1" allows several stored-value card
        /// payments on one bill through FrmMemberMore; any other value allows one flag_type 3 entry
        /// and checks balance and limits here.
        /// </summary>
        private string _use_morecardxf = "0";
        /// <summary>
        /// 储值卡密码
        /// </summary>
        private String _pay_pwd_czk = String.Empty;
        /// <summary>
        /// 操作人
        /// </summary>
        public Tb_User _user = null;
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
        /// 整单折扣
        /// </summary>
        private decimal _zk = 1;
        /// <summary>
        /// 整单优惠
        /// </summary>
        private decimal _je_yhzd = 0;

        /// <summary>
        /// 当前选择支付方式
        /// </summary>
        public Tb_Pay _pay = null;
        /// <summary>
        /// Scratch slot used when a hotkey or a category rule forces a specific tender; _pay is
        /// replaced only when a matching entry exists in _pay_list.
        /// </summary>
        private Tb_Pay _pay_t = null;
        /// <summary>
        /// 所有可用支付方式
        /// </summary>
        private List<Tb_Pay> _pay_list = null;
        /// <summary>
        /// 全部支付方式
        /// </summary>
        private List<Tb_Pay> _allpays = null;

        string is_start_cl = "";
        /// <summary>
        /// Id of the first flag_type 3 tender in _allpays, set in BindMember and overwritten by
        /// refund; used to find an existing stored-value entry in _sks.
        /// </summary>
        string _id_pay_czk = string.Empty;
        /// <summary>
        /// 支付默认支付方式
        /// </summary>
        public int _pay_key = 0;
        /// <summary>
        /// 多次储值卡支付每次可支付金额  如-1不限额
        /// </summary>
        private int _max_zh_je = 0;

        /// <summary>
        /// 立即开启钱箱
        /// </summary>
        private bool _opencash = false;

        /// <summary>
        /// Makes the ckzpayml_fun step in BindControls run at most once for the life of the form.
        /// </summary>
        private bool b_exec = false;
        /// <summary>
        /// Set after a successful mobile payment when base_onlinepay_first is on; it blocks a
        /// second mobile payment and blocks closing the form while yishou is above zero.
        /// </summary>
        private bool b_onlinepay = false;


        /// <summary>
        /// Raised with the current member after a member change and after the bill finishes, so the
        /// caller can pick up the member that this dialog selected.
        /// </summary>
        public delegate void TransfDelegate(Model.Member member);
        public event TransfDelegate TransfEvent;

        public delegate void TransfDelegateSks(List<Td_Pos_Sk> sks);
        public event TransfDelegateSks TransfEventSks;

        /// <summary>
        /// true 整退模式 false 单品退货模式
        /// </summary>
        public bool _orderRefund = false;

        /// <summary>
        /// Permission checks for whole-bill offer and discount; a Warning-level failure means a
        /// supervisor can authorise through FrmGrant.
        /// </summary>
        private BLL.GrantBLL grantBLL = new BLL.GrantBLL();
        /// <summary>
        /// Custom hotkey table, loaded by a field initializer before the constructor runs;
        /// ProcessCmdKey matches pressed keys against each key_name in it.
        /// </summary>
        private List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();
        #endregion

        #region 事件

        /// <summary>
        /// Runs before Shown: it loads tenders and the change limit and, in refund mode,
        /// pre-records the original bill's coupon, Douyin coupon and flag_type 8 tenders so the
        /// refund starts with them counted.
        /// </summary>
        private void FrmPaymentSimple_Load(object sender, EventArgs e)
        {
            this.Log.Info("进入简易收款界面");
            // The inner panel is set to 14 pixels smaller than the rounded border panel in each
            // direction, keeping the content inside the border.
            panel.Size = new Size(this.xPanel2.Width - 14, this.xPanel2.Height - 14);
            ////加载可用支付
            load_paylist();
            locals = new Ts_LocalBLL().Get();
            // A missing, unparsable or zero pos_zh_maxje leaves 0, which becomes 100; a value of
            // 50 limits change to 50.
            int.TryParse(locals.FirstOrDefault(t => t.bm == "pos_zh_maxje")?.value, out _max_zh_je);
            _max_zh_je = _max_zh_je == 0 ? 100 : _max_zh_je;

            if (!this._isPay && _head != null) {
                _orderRefund = true;
            }
            //退款模式进行生成收款明细是为了方便设置用于退款的第三方支付的退款方式
            ////加载收款信息
            if (!this._isPay && _sk_refund != null && _sk_refund.Count > 0) {
                // These tenders are removed from _pay_list in refund mode by load_paylist, so they
                // cannot be picked by hand; the amounts of the original entries are copied here
                // instead.
                BaseResult res = new BaseResult();
                string dh = string.Empty;
                Tb_Pay couponPay = null;
                Tb_Pay dycouponPay = null;
                Tb_Pay czkPay = null;
                Tb_Pay ckPay = null;
                // Each lookup takes the first active tender with that flag_type; a null result
                // means no matching original entry is expected.
                couponPay = _allpays.FirstOrDefault(t => t.flag_type == 6 && t.flag_stop == 0);
                dycouponPay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);
                czkPay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
                ckPay = _allpays.FirstOrDefault(t => t.flag_type == 8 && t.flag_stop == 0);
                // Only the first original entry of each tender type is copied, with its original
                // amount, coupon id and coupon code.
                var sk = _sk_refund.FirstOrDefault(a => (a.id_pay == couponPay?.id));
                if (sk != null) {
                    var je = sk.je;
                    if (this._sks == null)
                    {
                        this._sks = new List<Td_Pos_Sk>();
                    }
                    // BindControls is called before each Update so the head and body exist and the
                    // totals reflect the bill; once _sks holds a non-coupon entry it returns early
                    // without recalculating.
                    BindControls(true);

                    // yishou goes by ref, so Update can change the received total that
                    // BindControls and the labels later use.
                    res = new Td_Pos_SkBLL().Update(this._sks, this._head, couponPay, je, ref dh, ref yishou, je, this._member?.baseinfo?.membercard, sk.id_yhq, sk.bm_yhq, this._member?.baseinfo?.id);

                    // An empty CouponModel marks a coupon as present, which makes BindControls
                    // report Iscoupon "1" to BillController.Process.
                    this._coupon = new CouponModel();
                }
                sk = _sk_refund.FirstOrDefault(a => (a.id_pay == dycouponPay?.id));
                if (sk != null) {
                    var je = sk.je;
                    if (this._sks == null) {
                        this._sks = new List<Td_Pos_Sk>();
                    }
                    BindControls(true);
                    res = new Td_Pos_SkBLL().Update(this._sks, this._head, dycouponPay, je, ref dh, ref yishou, je, this._member?.baseinfo?.membercard, sk.id_yhq, sk.bm_yhq, this._member?.baseinfo?.id);
                    this._coupon = new CouponModel();
                }

                // The flag_type 8 tender is copied with no coupon fields, only card and member
                // ids.
                var sk3 = _sk_refund.FirstOrDefault(a => (a.id_pay == ckPay?.id));
                if (sk3 != null) {
                    decimal je = sk3.je;
                    if (this._sks == null) {
                        this._sks = new List<Td_Pos_Sk>();
                    }
                    BindControls(true);
                    res = new Td_Pos_SkBLL().Update(this._sks, this._head, ckPay, je, ref dh, ref yishou, je, this._member?.baseinfo?.membercard, String.Empty, String.Empty, this._member?.baseinfo?.id);
                }
                // Guarantees a non-null list for the final BindControls even when nothing was
                // copied.
                if (this._sks == null)
                {
                    this._sks = new List<Td_Pos_Sk>();
                }
                BindControls(true);

                // When at least one original tender was copied, the refund is finalised at once
                // with isfirst true, which is the only path where RefundResult opens the cash box.
                if (this._sks!=null && this._sks.Count > 0) {
                    RefundResult(res, true);
                }

            }
        }
        /// <summary>
        /// Runs after the form is visible: build the bill and amounts, select the starting tender
        /// (which may start a payment through Label_MouseClick), then load the member's balance
        /// asynchronously.
        /// </summary>
        private void FrmPaymentSimple_Shown(object sender, EventArgs e)
        {
            BindControls();
            BindPayType(_pay_key);
            BindMember();
        }


        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab is swallowed so focus never leaves the received amount box.
            if (keyData == Keys.Tab)
            {
                return true;
            }

            // While any MaskPanel is on the form an asynchronous save is in progress, so every
            // key, including Enter and Escape, is refused.
            var maskPanel = this.Controls.Find<MaskPanel>(true).FirstOrDefault();
            if (maskPanel != null)
            {
                Log.Info("异步操作未完成,不允许执行键盘指令");
                return false;
            }

            // Enter confirms with the current tender and received amount.
            if (keyData == Keys.Return)
            {
                btnConfirm_Click(null, null);
                return false;
            }
            // Escape closes through btnClose_Click, which applies its own checks on partial
            // payments; it is ignored while this form's mask is alive.
            if (keyData == Keys.Escape)
            {

                if (this.mask != null && !this.mask.IsDisposed)
                {
                    return false;
                }
                else
                {
                    Log.Info("快捷键Esc关闭收款界面");
                    this.btnClose_Click(null, null);
                }
            }
            // Single-letter keys run the bill actions; these are the same letters that
            // load_paylist shows as special keys (Z discount, Y offer, L keep-change, B remark).
            if (keyData == Keys.Z)
            {//每笔折扣
                this.btnZDDZ_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.Y)
            {//每笔优惠
                this.btnZDYH_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.L)
            {//存零按钮
                this.btnCL_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.B)
            {//备注按钮
                this.btnBZ_Click(null, null);
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Q and G are reserved and only passed to the base handler.
            if (keyData == Keys.Q)
            {//自动折扣
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.G)
            {//整单优惠
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // These combinations are swallowed without any action.
            if (keyData == (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Control))
            {//ins
                return false;
            }
            if (keyData == (System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Shift))
            {//shift
                return false;
            }
            if (keyData == (System.Windows.Forms.Keys.ProcessKey | System.Windows.Forms.Keys.Shift))
            {//pageup
                return false;
            }
            if (keyData == (System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Alt))
            {//Pagedown
                return false;
            }
            // Keys.ToString gives names such as "Z, Control"; removing spaces and mapping numpad
            // names to symbols makes the form comparable with key_name, so numpad Add becomes "+"
            // and "Z, Control" becomes "Z,Control".
            string temp = keyData.ToString().Replace(" ", "");

            if (temp == "Multiply")
            {
                temp = "*";
            }
            else if (temp == "Divide")
            {
                temp = "/";
            }
            else if (temp == "Subtract")
            {
                temp = "-";
            }
            else if (temp == "Decimal")
            {
                temp = ".";
            }
            else if (temp == "Add")
            {
                temp = "+";
            }
            else if (temp == "Return")
            {
                temp = "Enter";
            }

            // Every hotkey row is checked, so several rows can fire for one key press.
            var hotkeysArray = temp.Split(',');
            BaseResult br = new BaseResult();
            foreach (var key in listKey)
            {
                // A key_name made only of plus signs, such as "+", would disappear if split on
                // '+', so it is split on spaces and stays ["+"]; "Control+Z" becomes
                // ["Control","Z"].
                var keyNameArray = key.key_name.Replace("+", "").Length == 0 ? key.key_name.Split(' ') : key.key_name.Split('+');

                // Matching ignores order, so "Control+Z" matches a press reported as "Z, Control".
                if (compareArr(keyNameArray, hotkeysArray))
                {
                    switch (key.funcname)
                    {
                        case "zk_bill":

                            break;
                        case "sk":
                            _pay_key = 1;
                            BindPayType(_pay_key);
                            break;
                        case "sk_bank":
                            _pay_key = 2;
                            BindPayType(_pay_key);
                            break;
                        // Pressing the stored-value hotkey while flag_type 3 is already selected
                        // confirms the payment; otherwise it first switches _pay to the flag_type
                        // 3 tender when one exists.
                        case "sk_czk":
                            if (_pay.flag_type == 3)
                            {
                                btnConfirm_Click(null, null);
                            }
                            else
                            {
                                _pay_key = 3;
                                _pay_t = _pay_list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                                if (_pay_t != null)
                                {
                                    this._pay = _pay_t;
                                }
                                BindPayType(_pay_key);
                            }
                            break;
                        case "sk_alipay":
                            _pay_key = 4;
                            BindPayType(_pay_key);
                            break;
                        case "sk_wxpay":
                            _pay_key = 5;
                            BindPayType(_pay_key);
                            break;
                        case "sk_qt":
                            _pay_key = 99;
                            BindPayType(_pay_key);
                            break;
                        case "sk_qt2":
                            _pay_key = 100;
                            BindPayType(_pay_key);
                            break;
                        case "sk_qt3":
                            _pay_key = 101;
                            BindPayType(_pay_key);
                            break;
                        case "scanpay":
                            _pay_key = -1;
                            BindPayType(_pay_key);
                            break;
                        case "hyk":
                            btnMember_Click(null, null);
                            break;
                        case "sk_ysfpay":
                            _pay_key = 10;
                            BindPayType(_pay_key);
                            break;
                        case "sk_yhqpay":
                            _pay_key = 6;
                            BindPayType(_pay_key);
                            break;
                        case "sk_jfdx":
                            _pay_key = 7;
                            BindPayType(_pay_key);
                            break;
                        case "sk_jdpay":
                            _pay_key = 12;
                            BindPayType(_pay_key);
                            break;
                        case "sk_szrmbpay":
                            _pay_key = 66;
                            BindPayType(_pay_key);
                            break;
                        case "sk_dypay":
                            _pay_key = 44;
                            BindPayType(_pay_key);
                            break;
                        // Rows whose funcname is not listed are forwarded to the base handler, and
                        // its return value is discarded.
                        default:
                            base.ProcessCmdKey(ref msg, keyData);
                            break;
                    }
                }
            }
            // Keys that match no row fall back to normal WinForms handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// True when both arrays have the same length and the inner join on equal strings yields as
        /// many pairs as arr1 has elements; for example ["Control","Z"] and ["Z","Control"] give
        /// two pairs, so they match.
        /// </summary>
        public static bool compareArr(String[] arr1, String[] arr2) {
            var inter = arr1.Join(arr2, a => a, b => b, (a, b) => a);

            if (arr1.Length != arr2.Length || inter.Count() != arr1.Length) {
                return false;
            }

            return true;
        }



        /// <summary>
        /// 整单优惠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZDYH_Click(object sender, EventArgs e)
        {
            // Blocked once any tender is recorded, since BindControls no longer recalculates after
            // that.
            if (!this.EditTips()) return;
            var res = grantBLL.IsGrant(BmFunction.Zdyh);
            Tb_Role_Pos_Function function;
            // A Warning-level refusal opens FrmGrant and continues only on OK, with res replaced
            // by the grant result so its Data supplies the function rights; any other refusal
            // shows the message and stops.
            if (!res.Success && res.Level == Model.Enums.ErrorLevel.Warning)
            {
                using (var frm = new FrmGrant(BmFunction.Zdyh))
                {
                    frm.TransfEvent += (BaseResult br) =>
                    {
                        res = br;
                    };
                    if (!(frm.ShowDialog(this) == DialogResult.OK))
                    {
                        return;
                    }
                }
            }
            else if (!res.Success)
            {
                using (var msg = new Messages(res.Message.FirstOrDefault(), false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // The role function from the grant result is passed to the offer dialog, which
            // receives the current offer and the head's je_ys.
            function = res.Data as Tb_Role_Pos_Function;
            // The new offer replaces _je_yhzd and BindControls subtracts it from the amount due;
            // for example je_ys 100 with an offer of 5 gives a yingshou of 95.
            using (FrmPreferential frm = new FrmPreferential(_je_yhzd, this._head.je_ys, function))
            {
                frm.TransfEvent += (decimal val) =>
                {
                    // The callback checks the handle and disposal state so a late event does not
                    // touch a closed form.
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    Log.Info($"执行整单优惠,原金额:{_head.je_ys}元,优惠:{val}元,");
                    this._je_yhzd = val;
                    this.BindControls();
                };
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 整单折扣
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZDDZ_Click(object sender, EventArgs e)
        {
            // Same authorisation flow as the whole-bill offer, followed by three rules that can
            // stop the discount dialog.
            if (!this.EditTips()) return;
            var res = grantBLL.IsGrant(BmFunction.Zddz);
            Tb_Role_Pos_Function function;

            if (!res.Success && res.Level == Model.Enums.ErrorLevel.Warning)
            {
                using (var frm = new FrmGrant(BmFunction.Zddz))
                {
                    frm.TransfEvent += (BaseResult br) =>
                    {
                        res = br;
                    };
                    if (!(frm.ShowDialog(this) == DialogResult.OK))
                    {
                        return;
                    }
                }
            }
            else if (!res.Success)
            {
                using (var msg = new Messages(res.Message.FirstOrDefault(), false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // Offer and discount are exclusive in this order: any non-zero offer stops the
            // discount.
            if (this._je_yhzd != 0)
            {
                using (Messages msg = new Messages("使用整单优惠后不能使用整单折扣", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            

            // A bill with nothing left to collect cannot be discounted.
            if (this.daishou <= 0)
            {
                using (Messages msg = new Messages("0元整单不能使用整单折扣", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }

            // When every line has flag_nozk 1 there is no base to discount; BindControls applies
            // the factor only to lines with flag_nozk 0.
            if (_lines.All(a => a.flag_nozk == 1))
            {
                using (Messages msg = new Messages("所有商品都不允许折扣", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            function = res.Data as Tb_Role_Pos_Function;
            // The factor returned replaces _zk. For example, with a discountable je_ys of 100 and
            // a value of 0.9, BindControls subtracts 10 from the amount due.
            using (FrmAllDiscount frm = new FrmAllDiscount(this._zk, function))
            {
                frm.TransfEvent += (decimal val) =>
                {
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    Log.Info($"执行整单打折,折扣{val}");

                    this._zk = val;
                    this.BindControls();
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBZ_Click(object sender, EventArgs e)
        {
            // The dialog opens with the head's current remark, and the text returned overwrites
            // _head.bz, which BindControls sends to BillController.Process as _bz.
            using (var frm = new FrmAllRemark(this._head?.bz))
            {
                frm.TransfEvent += (res) =>
                {
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    this._head.bz = res;
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 存零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCL_Click(object sender, EventArgs e)
        {
            // Keeping change on the member account needs live mode, a non-zero change amount and a
            // selected member, checked in that order.
            if (ParamController.test_model)
            {
                using (Messages msg = new Messages("练习模式,不能使用存零功能!", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            if (this.zhaoling == 0)
            {
                using (Messages msg = new Messages("没有找零金额,不能使用存零功能!", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            if (this._member == null)
            {
                using (Messages msg = new Messages("没有选择会员,不能使用存零功能!", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            decimal _maxjecl;
            // cl_je from local settings is the upper limit passed to FrmJeCl; a missing or
            // unparsable value gives 0.
            decimal.TryParse(locals.FirstOrDefault(t => t.bm == "cl_je")?.value, out _maxjecl);
            using (FrmJeCl frm = new FrmJeCl(this.zhaoling, _maxjecl))
            {
                // The dialog splits the change into an amount kept on the account (je_cl) and the
                // cash still returned (je_zh); the latter replaces zhaoling and je_cl is stored on
                // the head before the server call.
                frm.TransfEvent += (je_cl, je_zh) =>
                {
                    this.zhaoling = je_zh;
                    this._head.je_cl = je_cl;
                    // Only when MemberBLL().JeCL succeeds is a flow row written and the payment
                    // confirmed; on failure the head keeps je_cl and the dialog just closes.
                    BaseResult br = new MemberBLL().JeCL(this._member.baseinfo.id, this._head.dh, this._head.id, je_cl);
                    if (br.Success)
                    {
                        // The flow row records the kept amount against the member with the current
                        // tender's id and an empty bill number.
                        Tz_Hy_Czflow flow = new Tz_Hy_Czflow()
                        {
                            bz = "会员存零",
                            flag_pay_type = 3,
                            id_hy = this._member.baseinfo.id,
                            id_pay = this._pay.id,
                            je = je_cl,
                            je_zs = 0,
                            dh = ""
                        };
                        new Tz_Hy_CzflowBLL().Add(flow, false);
                        this.Log.Info($"会员存零成功:单号:{_head.dh} 会员ID:{_member.baseinfo.id} 金额:{je_cl}");
                        // Confirming right away finishes the bill with the reduced change.
                        btnConfirm_Click(null, null);
                    }
                };
                frm.ShowDialog(this);
            }
        }


        /// <summary>
        /// 优惠券
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYHQ_Click(object sender, EventArgs e)
        {
            // Unless the shop parameter dyq_yhqshare is "1", a Douyin coupon and a normal coupon
            // cannot be used on the same bill.
            if (new Ts_Parm_ShopBLL().Get("dyq_yhqshare") != "1" && this._douyincoupon != null) {
                using (Messages msg = new Messages("已经选择抖音优惠券,不可再使用优惠券", true)) {
                    msg.ShowDialog(this);
                    return;
                }
            }

            if (ParamController.test_model)
            {
                using (Messages msg = new Messages("练习模式,只能使用现金收银", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            // Coupons only apply when collecting; in refund mode the call returns without any
            // message.
            if (!_isPay) return;
            if (_allpays.FirstOrDefault(t => t.flag_type == 6 && t.flag_stop == 0) == null)
            {
                using (Messages msg = new Messages("未启用优惠券支付方式", false))
                {
                    msg.ShowDialog();
                    return;
                }
            }
            // BindControls runs with IsYHQ true so BillController.Process is told a coupon is
            // being used before the dialog reads the head and lines.
            using (var yhqfrm = new FrmCoupon())
            {
                this.BindControls(false, false, true);
                yhqfrm._head = this._head;
                yhqfrm._lines = this._lines;
                yhqfrm._member = this._member;
                yhqfrm.TransfEvent += (Model.CouponModel coupons) =>
                {
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    if (this.IsDisposed)
                    {
                        return;
                    }

                    CallCoupon(coupons);
                };
                yhqfrm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Swaps the bill's coupon: it unlocks any coupon already held, removes its tender and
        /// finalises through PaymentResult, then, when a new coupon is given, locks it on the
        /// server and records its discount as a tender. Calling it with no argument only releases
        /// the current coupon.
        /// </summary>
        private void CallCoupon(CouponModel coupon = null)
        {
            // A reference-equal coupon is ignored; this also makes a call with null do nothing
            // when no coupon is held.
            if (this._coupon == coupon)
            {
                Log.Info("已经选择相同的优惠券");
                return;
            }
            var _couponBLL = new CouponBLL();
            var ht = new Hashtable();
            Tb_Pay couponPay = null;
            /*
             根据券模型判断,如果券模型为空 释放优惠券
             如果 券模型不为空 查看当前收款列表是否已经收过券,如果已经收过券的,先解锁 收款列表的券
                并且 给收款列表中 加上券
             根据券模型 判断是否收过券  收过券 解锁券 
             
             */
            Utility.AsyncExtension.DoWorkAsync(this, br =>
            {

                // The first delegate does the server work and returns a BaseResult; the second
                // receives it and updates the form.
                couponPay = this._allpays.FirstOrDefault(t => t.flag_type == 6 && t.flag_stop == 0);
                if (couponPay == null)
                {
                    br.Success = false;
                    br.Message.Add("未启用优惠券支付方式");
                    return br;
                }
                else if (this._coupon != null && this._coupon.couponId != null)
                {
                    // The coupon already held is unlocked by couponId and bill number before any
                    // new one is applied; if the unlock fails the second delegate receives that
                    // failure and nothing is removed.
                    Log.Info($"开始解锁券,couponId:{this._coupon.couponId},couponId:{this._coupon.id_coupon},zk:{this._coupon.zk}");
                    ht.Add("couponId", this._coupon.couponId);
                    ht.Add("dh", _head.dh);
                    br = _couponBLL.UnLockCoupon(ht);
                    if (!br.Success)
                    {
                        return br;
                    }
                }

                // The new coupon (possibly null) travels to the second delegate in br.Data.
                br.Success = true;
                br.Data = coupon;
                return br;
            }, res =>
            {
                //优惠券面额大于 交易总金额,创建未收款异动记录
                if (this._coupon != null)
                {
                    // The old coupon's entry is removed and its je_use is subtracted from the sum
                    // taken before removal; for example a sum of 120 with je_use 20 gives a yishou
                    // of 100.
                    var sk = this._sks.FirstOrDefault(t => t.id_pay == couponPay?.id);
                    if (sk != null)
                    {
                        this.yishou = this._sks.Sum(t => t.je);
                        this._sks.Remove(sk);
                        this.yishou = this.yishou - this._coupon.je_use;
                    }
                    this._coupon = null;
                    this.BindControls(false);
                    // After releasing the old coupon the result goes to PaymentResult, which on
                    // success finalises the bill and closes the form.
                    this.PaymentResult(res, true);
                }

                // A non-null coupon in Data starts a second asynchronous step that locks it.
                if (res.Data is Model.CouponModel couponModel)
                {
                    Utility.AsyncExtension.DoWorkAsync(this, br =>
                    {
                        // _coupon is set before locking so the later steps and the failure
                        // handlers work on the new coupon.
                        this._coupon = couponModel;
                        this.Log.Info("开始锁券");
                        List<Tb_Spfl> tb_Spfls = new Tb_SpflBLL().GetList();
                        List<Tb_Shopsp_Coupon> tb_Shopsp_Coupons = new List<Tb_Shopsp_Coupon>();

                        foreach (var item in _lines)
                        {
                            // Each line gets its category path from Tb_Spfl by id_spfl; a line
                            // with no matching category sends a null sp_type.
                            var type = tb_Spfls.FirstOrDefault(t => t?.id == item?.id_spfl);
                            var temp = new Tb_Shopsp_Coupon()
                            {
                                barcode = item.barcode,
                                bm_sp = item.bm,
                                dj = item.dj,
                                je = item.je,
                                je_pay = item.je_ys,
                                mc_sp = item.mc,
                                sl = item.sl,
                                sp = item.id_sp,
                                sp_type = type?.path,
                                xh = item.xh
                            };
                            tb_Shopsp_Coupons.Add(temp);
                        }
                        // The coupon service receives the item list as JSON together with the
                        // gross total of the lines and the amount still owed as je_pay.
                        string orderItem = Utility.JsonConvert.SerializeObject(tb_Shopsp_Coupons, "");
                        ht.Clear();
                        ht.Add("couponId", this._coupon.couponId);
                        ht.Add("dh", _head.dh);
                        ht.Add("je", _lines.Sum(t => t.je));
                        ht.Add("je_pay", this.daishou);
                        ht.Add("id_hy", _member?.baseinfo.id);
                        ht.Add("orderItem", orderItem);
                        ht.Add("version", VersionUtil.APIVERSION);
                        // LockCoupon's Data is parsed as lockCoupon_resutl, and its discountAmount
                        // becomes the amount this coupon pays.
                        br = _couponBLL.LockCoupon(ht);
                        return br;
                    }, br =>
                    {
                        if (br.Success)
                        {
                            // The discount is rounded to _je_digit decimals before it becomes the
                            // coupon's je_use and tender amount.
                            decimal je_use = Utility.JsonConvert.DeserializeObject<lockCoupon_resutl>(br.Data.ToString()).discountAmount.Digit(this._je_digit);
                            this._coupon.je_use = je_use;
                            this.Log.Info($"检查优惠券是否需要收款 金额: {je_use}");

                            string dh_pay = string.Empty;
                            this.BindControls(false);
                            // The tender amount and the actual amount both equal je_use, and the
                            // coupon's id_coupon and couponId are stored with the entry.
                            br = new Td_Pos_SkBLL().Update(this._sks, this._head, couponPay, je_use, ref dh_pay, ref yishou, je_use, this._member?.baseinfo?.membercard, this._coupon.id_coupon, this._coupon.couponId, this._member?.baseinfo?.id);
                            // If saving the tender fails, the coupon is dropped, the entry with
                            // the returned dh_pay is removed and yishou is recomputed from what
                            // remains.
                            if (!br.Success)
                            {
                                using (var msg = new Utility.Messages(br.Message.FirstOrDefault(), true))
                                {
                                    msg.ShowDialog(this);
                                    this.select_coupon = false;
                                    this._coupon = null;
                                    this._sks.Remove(this._sks.FirstOrDefault(a => a.dh_pay == dh_pay));
                                    this.yishou = this._sks.Sum(t => t.je);
                                }
                                return;
                            }
                            // A saved coupon tender finalises the bill through PaymentResult, then
                            // the default tender is selected by passing 0 to BindPayType.
                            this.PaymentResult(br, true);
                            this.BindPayType(0);
                        }
                        else
                        {
                            // A failed lock clears the coupon state and shows the server message
                            // or a fixed fallback text.
                            this.select_coupon = false;
                            this._coupon = null;
                            using (var msg = new Utility.Messages(br.Message.FirstOrDefault() ?? "获取优惠券信息失败!", true))
                            {
                                msg.ShowDialog(this);
                            }
                            Log.Info("优惠券支付错误:" + br.Message.FirstOrDefault());
                        }
                    });
                }
            });

        }

        /// <summary>
        /// 抖音优惠券支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDouyinYhq_Click(object sender, EventArgs e) {
            // A Douyin coupon must come first: if other tenders already exist and no Douyin coupon
            // is held, it is refused.
            if (_sks != null && _sks.Count > 0 && _douyincoupon == null) {
                using (Messages msg = new Messages("产生部分收款后不允许使用抖音券", true)) {
                    msg.ShowDialog(this);
                    return;
                }
            }
            if (new Ts_Parm_ShopBLL().Get("dyq_yhqshare") != "1" && _coupon != null) {
                using (Messages msg = new Messages("已经选择优惠券,不可再使用抖音优惠券", true)) {
                    msg.ShowDialog(this);
                    return;
                }
            }

            if (ParamController.test_model) {
                using (Messages msg = new Messages("练习模式,只能使用现金收银", true)) {
                    msg.ShowDialog(this);
                    return;
                }
            }

            if (!_isPay) return;
            if (_allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0) == null) {
                using (Messages msg = new Messages("未启用抖音券支付方式", false))
                {
                    msg.ShowDialog();
                    return;
                }
            }
            // The shop parameter dyqpay_iskt must be "1" for the store to accept Douyin coupons.
            if (new Ts_Parm_ShopBLL().Get("dyqpay_iskt") != "1") {
                using (Messages msg = new Messages("门店未开通抖音团购功能！", true)) {
                    msg.ShowDialog();
                }
                return;
            }
            // BindControls runs with IsScanPay and IsYHQ set, so BillController.Process receives
            // pay_type "scan" and Iscoupon "1" before the dialog reads the bill.
            using (var yhqfrm = new FrmDouyinCoupon(_head, _lines, _member, _user))
            {
                this.BindControls(false, true, true);
                yhqfrm._coupons = this._douyincoupon;
                yhqfrm.TransfEvent += (Model.douyinCoupon coupon) =>
                {
                    CallDouyinCoupon(coupon);
                };
                yhqfrm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Applies or removes the Douyin coupon chosen in the dialog: removal drops its tender and
        /// finalises, application caps the value at the amount still owed and records it as a
        /// flag_type 44 tender. It returns a success result even when it stops early.
        /// </summary>
        private BaseResult CallDouyinCoupon(Model.douyinCoupon coupon = null) {
            BaseResult br = new BaseResult() { Success =true};

            Tb_Pay couponPay = null;
            couponPay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);

            // With a member and dyq_hyjshare not "1", member pricing and the coupon cannot be
            // combined: exec_hy is set false on every line while a coupon is applied and true
            // again when it is removed.
            string dyq_hyjshare = "0";
            if (_member != null) {
                 dyq_hyjshare = new Ts_Parm_ShopBLL().Get("dyq_hyjshare");
                if (dyq_hyjshare != "1") {
                    _lines.ForEach(a => a.exec_hy = coupon == null);
                }
            }

            // Picking the same coupon (same object_id) again changes nothing.
            if (coupon != null && this._douyincoupon?.object_id == coupon.object_id) {
                return br;
            }

            // The coupon is stored before validation; the cancel and failure paths below set it
            // back to null.
            this._douyincoupon = coupon;
            /*
             根据券模型判断,如果券模型为空 释放优惠券
             如果 券模型不为空 查看当前收款列表是否已经收过券,如果已经收过券的,先解锁 收款列表的券
                并且 给收款列表中 加上券
             根据券模型 判断是否收过券  收过券 解锁券 
             
             */
            if (coupon == null) {
                // Removal subtracts the removed entry's amount from the current sum, so a sum of
                // 80 with an entry of 30 gives a yishou of 50.
                var sk = this._sks.FirstOrDefault(t => t.id_pay == couponPay?.id);
                if (sk != null) {
                    this.yishou = this._sks.Sum(t => t.je) - sk.je;
                    this._sks.Remove(sk);
                }
                // The removal path then finalises through PaymentResult, which on success closes
                // the form.
                BindControls(false, false);
                PaymentResult(br, true);
                _douyincoupon = null;
                return br;
            }



            if (couponPay == null)
            {
                using (var msg = new Utility.Messages("未启用优惠券支付方式", true))
                {
                    msg.ShowDialog(this);
                    return br;
                }
            }

            // When the face value exceeds the head's je_ys the cashier must confirm; declining
            // clears the coupon and returns.
            if (_head.je_ys < coupon.market_price) {
                using (Messages msg = new Messages($"当前应收¥{_head.je_ys.Digit(_je_digit)},券面金额¥{coupon.market_price.Digit(_je_digit)} 确定要进行核销吗?", false, false, "是", "否")) {
                    if (msg.ShowDialog(this) != DialogResult.OK) {
                        _douyincoupon = null;
                        return br;
                    }
                }

            }

            // The face value is capped at the amount still owed and market_price is lowered to
            // match; for example a value of 50 with 30 owed records 30, and BindControls then
            // reports 30 as coupon_je.
            decimal je_use = coupon.market_price.Digit(_je_digit);

            if (je_use > daishou) {
                Log.Info($"抖音券面额:{je_use} 大于待收金额:{daishou}");
                je_use = daishou;
                coupon.market_price = daishou;
            }

            string dh_pay = string.Empty;
            // init is true only when member pricing was just switched off, so the head is rebuilt
            // without member prices.
            this.BindControls(dyq_hyjshare != "1" && _member != null,true,true);
            // The Douyin object_id fills both coupon id fields of the entry, or an empty string
            // when absent.
            br = new Td_Pos_SkBLL().Update(this._sks, this._head, couponPay, je_use, ref dh_pay, ref yishou, je_use, this._member?.baseinfo?.membercard, _douyincoupon.object_id ?? string.Empty, _douyincoupon.object_id ?? string.Empty, this._member?.baseinfo?.id);
            // On failure the coupon is cleared, the entry with the returned dh_pay is removed and
            // yishou is recomputed.
            if (!br.Success) {
                using (var msg = new Utility.Messages(br.Message.FirstOrDefault(), true)) {
                    msg.ShowDialog(this);
                    this.select_coupon = false;
                    this._douyincoupon = null;
                    this._sks.Remove(this._sks.FirstOrDefault(a => a.dh_pay == dh_pay));
                    this.yishou = this._sks.Sum(t => t.je);
                    return br;
                }
            }
            this.PaymentResult(br, true);
            this.BindPayType(0);
            return br;

        }

        /// <summary>
        /// 积分抵现支付
        /// </summary>
        private void JfdxQuery() {
            // Fetches the points redemption rule and pre-fills the largest usable amount; without
            // a member it opens the member picker instead.
            if (this._member == null) {
                this.btnMember_Click(null, null);
                return;
            }
            if (new Ts_Parm_ShopBLL().Get("hy_jfdx_use") != "1") {
                return;
            }

            // Blocks btnConfirm_Click while the query runs; every exit of the second delegate that
            // does not throw clears it.
            this._is_exec_hy_bind = true;
            Utility.AsyncExtension.DoWorkAsync(this, br =>
            {
                // When jf_true is false the server balance is fetched, and a jf_qm that differs
                // from the local value stops the redemption until the points are in sync.
                if (!_member.jf.jf_true) {
                    br = new MemberBLL().MemberJfQuery(this._member.baseinfo.id);
                    if (br.Success) {
                        var hyjf = Utility.JsonConvert.DeserializeObject<hy_jf>(br.Data.ToString());
                        if (this._member.jf.jf_qm != hyjf.jf_qm) {
                            br.Success = false;
                            br.Message.Add("当前会员消费的积分未上传到服务器,请稍后5分钟再使用积分抵现功能!");
                            return br;
                        }

                    }
                }
                // The redemption rule is requested for this member and the current amount due.
                Hashtable htt = new Hashtable
                {
                    { "id_hy", this._member.baseinfo.id },
                    { "je_ys", this.yingshou }
                };
                br = new MemberBLL().JfdxQuery(htt);
                return br;
            }, br =>
            {
                try
                {
                    if (br.Success)
                    {

                        Tb_JfdxQuery query = Utility.JsonConvert.DeserializeObject<Tb_JfdxQuery>(br.Data.ToString());
                        this._JfdxQuery = query;

                        decimal je = 0;
                        // The redeemable value is capped at what is still owed, then rounded down
                        // to a multiple of hy_jfdx_je; for example 37 capped to 37 with a step of
                        // 5 leaves 35.
                        decimal je_dx = this._JfdxQuery.je_dx;
                        if (this._JfdxQuery.je_dx > this.daishou) {
                            je_dx = this.daishou;
                        }
                        decimal num = je_dx % this._JfdxQuery.hy_jfdx_je;
                        if (num != 0) {
                            je = (je_dx - num).Digit(this._je_digit);
                        } else {
                            je = je_dx.Digit(this._je_digit);
                        }
                        // Up to four decimals are shown, with trailing zeros dropped, and the text
                        // is selected so typing replaces it.
                        this.txt_shishou.Text = je.ToString("0.####");
                        this.txt_shishou.SelectAll();

                    }
                    else
                    {
                        // On failure the block flag is cleared before the message so confirming
                        // works again.
                        this._is_exec_hy_bind = false;
                        using (Messages msg = new Messages(br.Message.FirstOrDefault() ?? "获取积分抵现规则失败", true))
                        {
                            msg.ShowDialog(this);
                            return;
                        }
                    }
                    this._is_exec_hy_bind = false;
                }
                catch (Exception ex)
                {
                    Log.Info("FrmPayment.BindMember" + ex.Message + ex.StackTrace);
                }
            });

        }

        /// <summary>
        /// Validates a points redemption against the rule loaded by JfdxQuery and the amount typed,
        /// asks for the member password unless free payment applies, then records the amount. A
        /// failure at Nomial level means a dialog was already shown or cancelled, so pay shows
        /// nothing.
        /// </summary>
        private BaseResult jfdx_check()
        {
            BaseResult br = new BaseResult();
            try
            {
                if (ParamController.test_model)
                {
                    br.Success = false;
                    br.Message.Add("练习模式,只能使用现金收银");
                    return br;
                }
                if (new Ts_Parm_ShopBLL().Get("hy_jfdx_use") != "1")
                {
                    br.Success = false;
                    br.Message.Add("当前门店没有开通积分抵现功能");
                    return br;
                }
                // Without a member the picker is opened and the Nomial result suppresses a second
                // message.
                if (this._member == null)
                {
                    this.btnMember_Click(null, null);
                    br.Success = false;
                    br.Level = Model.Enums.ErrorLevel.Nomial;
                    return br;
                }
                if (this._JfdxQuery == null)
                {
                    br.Success = false;
                    br.Message.Add("获取积分抵现规则失败");
                    return br;
                }
                if (this.daishou <= 0)
                {
                    br.Success = false;
                    br.Message.Add("支付金额不能小于0");
                    return br;
                }
                if (this._JfdxQuery.je_min_xf > this.yingshou)
                {
                    br.Success = false;
                    br.Message.Add($"必须满足消费{this._JfdxQuery.je_min_xf}才可以使用积分抵现功能!");
                    return br;
                }
                if (this._JfdxQuery.je_dx == 0)
                {
                    br.Success = false;
                    br.Message.Add($"积分可抵现金额为0");
                    return br;
                }
                // Several of these checks repeat the multiple-of-step rule in different forms; all
                // must pass before the typed amount is used.
                if (this.daishou / this._JfdxQuery.hy_jfdx_je == 0)
                {
                    br.Success = false;
                    br.Message.Add($"只能使用金额{this._JfdxQuery.hy_jfdx_je}的倍数消费!");
                    return br;
                }
                // decimal.Parse throws on text that is not a number; the catch below turns that
                // into a failure with the exception message.
                decimal je_temp = decimal.Parse(this.txt_shishou.Text);
                if (this.daishou < this._JfdxQuery.hy_jfdx_je)
                {
                    br.Success = false;
                    br.Message.Add($"只能使用金额{this._JfdxQuery.hy_jfdx_je}的倍数消费!");
                    return br;
                }
                if (je_temp <= 0)
                {
                    br.Success = false;
                    br.Message.Add($"抵现金额不能等于0!");
                    return br;
                }
                if (this._JfdxQuery.je_dx < je_temp)
                {
                    br.Success = false;
                    br.Message.Add($"不能超过可抵现最大金额:{this._JfdxQuery.je_dx.Digit(this._je_digit)}!");
                    return br;
                }
                if (je_temp > this.daishou)
                {
                    br.Success = false;
                    br.Message.Add($"支付金额不能超过:{this.daishou.Digit(this._je_digit)}!");
                    return br;
                }
                // The amount must be an exact multiple of the step: 35 passes with a step of 5, 37
                // does not.
                if (je_temp % this._JfdxQuery.hy_jfdx_je != 0)
                {
                    br.Success = false;
                    br.Message.Add($"只能使用金额{this._JfdxQuery.hy_jfdx_je}的倍数消费!");
                    return br;
                }
                if (decimal.Parse(this.txt_shishou.Text) <= 0)
                {
                    br.Success = false;
                    br.Message.Add("抵现金额必须大于0!");
                    return br;
                }

                
                // The password dialog is skipped when isallow_freepay accepts the amount;
                // otherwise cancelling stops silently at Nomial level.
                using (FrmMemberTradePwd frm = new FrmMemberTradePwd(this._member))
                {
                    frm.TransfEvent += (string str) =>
                    {
                        _pay_pwd_czk = str;
                    };
                    this.hy_isallow_freepay = frm.isallow_freepay(je_temp);
                    if (!this.hy_isallow_freepay && frm.ShowDialog(this) != DialogResult.OK)
                    {
                        br.Success = false;
                        br.Level = Model.Enums.ErrorLevel.Nomial;
                        return br;
                    }
                }
                Log.Info("积分抵现验证密码");
                string dh = string.Empty;
                // Any earlier entry of this points tender is removed first, so a new amount
                // replaces rather than adds to it.
                var sk_jfSingle = this._sks.FirstOrDefault(a => a.id_pay == this._pay.id);
                if (sk_jfSingle != null)
                {
                    _sks.Remove(sk_jfSingle);
                }
                // The amount goes in both amount fields with the member card and id; failure from
                // Update is returned unchanged.
                br = new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, je_temp, ref dh, ref yishou, je_temp, this._member?.baseinfo?.membercard, String.Empty, String.Empty, this._member?.baseinfo?.id);
                if (!br.Success)
                {
                    return br;
                }
                br.Success = true;
                return br;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                br.Success = false;
                br.Message.Add("积分抵现异常:" + ex.Message);
                return br;
            }
        }



        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Reads the received total from the label rather than the field, so the check sees
            // what is displayed.
            VoiceUtil.Send(false);
            decimal yishou = 0;
            decimal.TryParse(this.lbl_yishou.Text, out yishou);
            // After a mobile payment with base_onlinepay_first on, the form cannot be left while
            // anything is received.
            if (yishou > 0 && b_onlinepay)
            {
                using (Messages msg = new Messages("已产生部分移动支付收款，不可退出收款！", true))
                {
                    msg.ShowDialog();
                    return;
                }
            }
            // Other partial payments only need the cashier's confirmation to leave.
            if (yishou > 0)
            {
                using (Messages msg = new Messages("已产出部分收款，是否退出收款？", false, false, "是", "否"))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // Member pricing is switched back on for every line before leaving, undoing any change
            // made for a Douyin coupon.
            this._lines.ForEach(a => a.exec_hy = true);
            // With no argument CallCoupon unlocks the held coupon, if any, before the form closes.
            CallCoupon(); //调用优惠券退出函数
            this.Close();
        }

        private void FrmPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.Info("退出收款界面");
        }
        private void TxtShishou_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to the shared TextBoxKeyPress handler.
            TextBoxKeyPress(sender, e);
        }
        private void TxtShishou_KeyUp(object sender, KeyEventArgs e)
        {
            // Amounts are re-read from the labels, since the labels hold the last values
            // BindControls displayed.
            decimal.TryParse(this.lbl_yingshou.Text, out this.yingshou);
            decimal.TryParse(this.txt_shishou.Text, out this.shishou);
            decimal.TryParse(this.lbl_zhaoling.Text, out this.zhaoling);
            decimal.TryParse(this.lbl_daishou.Text, out this.daishou);
            // Change is received minus owed, never below zero; for example 100 received against
            // 87.5 owed shows 12.5, and 80 shows 0.
            this.zhaoling = this.shishou - this.daishou;
            this.zhaoling = this.zhaoling <= 0 ? 0 : this.zhaoling;
            this.lbl_zhaoling.Text = this.zhaoling.Digit(this._je_digit).ToString();

            // In payment mode change above the limit only warns here; pay refuses it when
            // confirming.
            if (this.zhaoling > _max_zh_je && _isPay)
            {
                using (Messages msg = new Messages($"找零金额不能大于{_max_zh_je}", false))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
        }


        /// <summary>
        /// 会员余额支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMember_Click(object sender, EventArgs e)
        {
            // Changing member is blocked once tenders exist, since the bill is recalculated for
            // the new member.
            VoiceUtil.Send(false);
            if (!this.EditTips()) return;
            // The second argument is "0" when collecting and "-1" when refunding.
            using (FrmMember frm = new FrmMember(this._member, _isPay ? "0" : "-1"))
            {
                frm.TransfEvent += (Model.Member member) =>
                {
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    // refreshMember receives the new member, the previous one and the lines, so
                    // prices can be recalculated before the new member is stored.
                    new RefreshFormula().refreshMember(member, _member, _lines);

                    this._member = member;
                    // A member change resets the whole-bill offer and discount, so both must be
                    // entered again.
                    this._je_yhzd = 0;
                    this._zk = 1;
                    this.TransfEvent?.Invoke(this._member);
                    this.BindControls();
                    this.BindMember();
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Loads the member's balance and points when missing and, if the member can pay from the
        /// stored balance, switches to the flag_type 3 tender. While it runs, _is_exec_hy_bind
        /// makes btnConfirm_Click return.
        /// </summary>
        private void BindMember()
        {
            this._is_exec_hy_bind = true;
            // With no member the flag stays set, but btnConfirm_Click checks it only when a member
            // exists.
            if (this._member == null)
            {
                _pay_pwd_czk = "";
                return;
            }
            if (this._member != null)
            {
                _use_morecardxf = new Ts_ParmBLL().Get("use_morecardxf");
                is_start_cl = locals.FirstOrDefault(t => t.bm == "is_start_cl")?.value;
                // The first flag_type 3 tender's id is cached so later checks can find an existing
                // stored-value entry.
                _id_pay_czk = _allpays.FirstOrDefault(a => a.flag_type == 3)?.id;
                AsyncExtension.DoWorkAsync(this, br =>
                {
                    // The server is queried only when the member object has no balance yet, and
                    // only je and jf are copied from the reply.
                    if (this._member != null && this._member.je == null)
                    {
                        br = new MemberBLL().GetMemberById(this._member.baseinfo.id);
                        if (br.Success)
                        {
                            if (br.Data is Model.Member member)
                            {
                                this._member.je = member.je;
                                this._member.jf = member.jf;
                            }
                        }
                    }
                    return br;
                }, br =>
                {
                    try
                    {
                        // The tender is switched only when online and the balance is known.
                        if ((this._member != null && this._member.je != null) && Utility.SystemUtil.ConnectedInternet)
                        {
                            // Available balance is the principal plus the gifted balance, rounded;
                            // for example 80 plus 20 gives 100.
                            decimal? music = (this._member?.je?.je_qm + this._member?.je?.je_qm_zs).Digit(this._je_digit);
                            if (music > 0 && daishou > 0)
                            {
                                // With a positive balance and something still owed, flag_type 3 is
                                // selected unless one stored-value payment is already recorded and
                                // only one is allowed.
                                if (this._use_morecardxf == "1" || _sks?.FirstOrDefault(t => t.id_pay == _id_pay_czk) == null) {
                                    this._pay_key = 3;
                                    this.BindPayType(_pay_key);
                                }
                            }
                            else if (music == 0)
                            {
                                // A zero balance puts 0 in the received box.
                                this.txt_shishou.Text = music.ToString();


                            }
                        }
                        // The flag is cleared only on the normal path; an exception is logged and
                        // leaves it set.
                        this._is_exec_hy_bind = false;
                    }
                    catch (Exception ex)
                    {
                        Log.Info("FrmPayment.BindMember" + ex.Message + ex.StackTrace);
                    }
                });
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Confirmation needs a finished member load, a chosen tender and a built bill; _body
            // is filled by BillController.Process inside BindControls.
            if (this._is_exec_hy_bind && this._member != null) return;
            if (this._pay == null) return;
            if (this._head == null || this._body == null) return;
            if (this._isPay)
            {
                pay();
            }
            else
            {
                refund();
            }
        }

        /// <summary>
        /// 支付
        /// </summary>
        private async void pay()
        {

            // Validates the received amount against the chosen tender, then routes by flag_type:
            // stored-value card, points, coupon dialogs and mobile payments each have their own
            // branch, and every other tender is saved on a background task before PaymentResult
            // runs.
            if (!this._isPay)
            {
                using (Messages msg = new Messages("数据异常", true))
                {
                    msg.ShowDialog(this);
                }
                this.Log.Info("pay 退款模式调用收款方法 错误");
                return;
            }

            if (!this.IsHandleCreated)
            {
                this.Log.Info("pay IsHandleCreated:false");
                return;
            }

            if (this.IsDisposed)
            {
                this.Log.Info("pay IsDisposed:false");
                return;
            }

            if (ParamController.test_model && this._pay.flag_type != 1)
            {
                using (Messages msg = new Messages("练习模式,只能使用现金收银", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            string dh_pay = string.Empty;
            string membercard = string.Empty;
            decimal pay_czk_je_ye = 0;
            // All amounts are re-read from the controls, so what the cashier sees and typed is
            // what gets paid.
            decimal.TryParse(this.lbl_yingshou.Text, out this.yingshou);
            decimal.TryParse(this.lbl_yishou.Text, out this.yishou);
            decimal.TryParse(this.lbl_daishou.Text, out this.daishou);
            decimal.TryParse(this.txt_shishou.Text, out this.shishou);
            decimal.TryParse(this.lbl_zhaoling.Text, out this.zhaoling);

            // Change above the limit stops the payment; with the default limit 100, change of 150
            // is refused.
            if (this.zhaoling > _max_zh_je)
            {
                using (Messages msg = new Messages($"找零金额不能大于{_max_zh_je}", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }

            // Only flag_type 1 may exceed the amount owed and produce change; for example 100
            // against 87.5 is allowed only for that tender.
            if (this.shishou > this.daishou && this._pay.flag_type != 1)
            {
                using (Messages msg = new Messages("非现金收款金额不能大于待收金额", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            // Tenders other than flag_type 1 need something owed; only flag_type 1 can settle a
            // bill that already owes zero.
            if (this.daishou <= 0 && this._pay.flag_type != 1)
            {
                using (Messages msg = new Messages("支付金额不能少于等于零", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }

            decimal sz_max;
            // A positive sz_max limits the gross total of the lines; 0 or a missing value disables
            // the check.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
            if (sz_max > 0)
            {
                if (this._lines.Sum(t => t.je) > sz_max)
                {
                    using (Messages msg = new Messages("超过系统最大值" + $"{sz_max:N}", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }
            }

            // Stored-value card branch.
            if (this._pay.flag_type == 3)
            {
                // In single-card mode a second stored-value payment on the same bill is refused.
                if (this._use_morecardxf != "1")
                {
                    if (this._sks != null && this._sks.FirstOrDefault(t=>t.id_pay==_id_pay_czk)!=null)
                    {
                        using (Messages msg = new Messages("已经使用过储值卡支付", true))
                        {
                            msg.ShowDialog(this);
                            return;
                        }
                    }
                }


                if (this.shishou == 0)
                {
                    using (Messages msg = new Messages("支付金额不能为0!", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }
                // With the ckzpayml parameter "1" and a member, the stored-value tender cannot be
                // picked by hand here.
                if (ParamController.ckzpayml == "1" && this._member != null)
                {
                    using (Messages msg = new Messages("不允许选择储值卡支付", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }
                // When enabled, lines whose category has flag_noczkpay 1 forbid stored-value
                // payment; the first such line is named and the tender switches to flag_type 1 if
                // one is listed.
                if (new Ts_ParmBLL().Get("is_spfl_czkpay") == "1")
                {
                    List<Tb_Spfl> tb_Spfls = new Tb_SpflBLL().GetList();
                    tb_Spfls = tb_Spfls.Where(b => b.flag_noczkpay == 1)?.ToList();
                    List<Line> lines = _lines.Where(a => tb_Spfls.Any(t => a.id_spfl.Equals(t.id)))?.ToList();
                    if (lines.Count > 0)
                    {
                        using (Messages msg = new Messages("商品[" + lines[0].bm + "]" + lines[0].mc + "不允许使用储值卡支付!", true))
                        {
                            msg.ShowDialog(this);
                        }
                        this._pay_key = 1;
                        _pay_t = _pay_list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                        if (_pay_t != null)
                        {
                            this._pay = _pay_t;
                        }
                        return;
                    }
                }
                // A member must be selected and bound to the head; otherwise the picker opens and
                // the payment stops.
                if (this._member == null || string.IsNullOrEmpty(this._head.id_hy))
                {
                    btnMember_Click(null, null);
                    return;
                }
                if (this._use_morecardxf != "1")
                {

                    // The amount must not exceed principal plus gift balance, and a zero total
                    // balance is refused; for example 50 plus 10 covers up to 60.
                    if (this.shishou > this._member.je.je_qm + this._member.je.je_qm_zs || (this._member.je.je_qm + this._member.je.je_qm_zs) == 0)
                    {
                        using (Messages msg = new Messages("储值卡余额不足", true))
                        {
                            msg.ShowDialog(this);
                            return;
                        }
                    }
                    // Limits from Label_MouseClick: -1 means no limit; otherwise the amount may
                    // not exceed the per-bill or monthly remainder, and a monthly remainder of 0
                    // is refused outright.
                    if (this._czk_can_pay_je != null)
                    {
                        if (this._czk_can_pay_je.canpay_local != -1 && this._czk_can_pay_je.canpay_local < this.shishou)
                        {
                            using (Messages msg = new Messages($"本单最多可使用储值支付{this._czk_can_pay_je.canpay_local}元!", true))
                            {
                                msg.ShowDialog(this);
                                return;
                            }
                        }

                        if (this._czk_can_pay_je.canpay_service == 0)
                        {
                            using (Messages msg = new Messages($"会员每月最多可使用储值卡支付{this._czk_can_pay_je.canpay_service_total}元,当前会员本月剩余可使用0元", true))
                            {
                                msg.ShowDialog(this);
                                return;
                            }
                        }

                        if (this._czk_can_pay_je.canpay_service != -1 && this._czk_can_pay_je.canpay_service < this.shishou)
                        {
                            using (Messages msg = new Messages($"会员每月最多可使用储值卡支付{this._czk_can_pay_je.canpay_service_total}元,剩余可使用{this._czk_can_pay_je.canpay_service}元", true))
                            {
                                msg.ShowDialog(this);
                                return;
                            }
                        }
                    }
                    // The password is collected through the event unless isallow_freepay accepts
                    // the amount; cancelling the prompt stops the payment.
                    using (FrmMemberTradePwd frm = new FrmMemberTradePwd(this._member))
                    {
                        frm.TransfEvent += (string str) =>
                        {
                            if (!this.IsHandleCreated)
                            {
                                return;
                            }
                            if (this.IsDisposed)
                            {
                                return;
                            }
                            _pay_pwd_czk = str;
                        };
                        this.hy_isallow_freepay = frm.isallow_freepay(this.shishou);
                        if (!this.hy_isallow_freepay && frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    Log.Info("选择储值卡消费");

                    // Remaining balance after paying is stored with the entry; for example 50 plus
                    // 10 minus 45 leaves 15.
                    decimal? je_qm = this._member.je.je_qm + this._member.je.je_qm_zs;
                    pay_czk_je_ye = Convert.ToDecimal(je_qm - this.shishou);
                    membercard = this._member?.baseinfo?.membercard;
                    // The entry carries member id, card, password, amount and remaining balance;
                    // PaymentResult later calls CallOtherLogic_Api once per entry.
                    this._member_mores.Add(new Member_More()
                    {
                        id_hy = this._member.baseinfo.id,
                        membercard = this._member.baseinfo.membercard,
                        pwd = this._pay_pwd_czk,
                        je = this.shishou,
                        czkye = pay_czk_je_ye
                    });
                }
                else
                {
                    // Multi-card mode: a zero or negative amount just reselects the box.
                    if (this.shishou <= 0)
                    {
                        txt_shishou.SelectAll();
                        return;
                    }
                    // FrmMemberMore may raise its event several times; entries for an already
                    // listed member add to its amount and take the latest remaining balance, new
                    // members are appended, and shishou takes the dialog's amount.
                    using (FrmMemberMore frm = new FrmMemberMore(this._member, this.shishou, this.daishou, this._member_mores))
                    {
                        frm.TransfEvent += (Model.Member_More member, decimal je_ys) =>
                        {
                            var member_more = this._member_mores.FirstOrDefault(a => a.id_hy == member.id_hy);
                            this.shishou = je_ys;
                            if (member_more == null)
                            {
                                this._member_mores.Add(member);
                                return;
                            }
                            member_more.je += member.je;
                            member_more.czkye = member.czkye;
                            return;
                        };
                        if (!(frm.ShowDialog(this) == DialogResult.OK))
                        {
                            return;
                        }
                    }
                }
            }
            else if (this._pay.flag_type == 7)
            {
                // Points redemption is validated and recorded by jfdx_check; a failure shows its
                // message unless it is Nomial, and success finalises at once.
                var fh = jfdx_check();
                if (!fh.Success && fh.Level != Model.Enums.ErrorLevel.Nomial) {
                    using (Messages msg = new Messages(fh.Message?.FirstOrDefault(), true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                if (!fh.Success) return;

                this.PaymentResult(fh, true);
                return;
            }
            else if (this._pay.flag_type == 6 || this._pay.flag_type == 44)
            {
                // Coupon tenders are not paid here; confirming reopens their dialogs.
                switch (this._pay.flag_type)
                {
                    case 6:
                        this.btnYHQ_Click(null, null);
                        break;
                    case 44:
                        this.btnDouyinYhq_Click(null, null);
                        break;
                }
                return;
            }
            else if (this._pay.flag_type == -1 || this._pay.flag_type == 4 || this._pay.flag_type == 5 || this._pay.flag_type == 10 || this._pay.flag_type == 9 || this._pay.flag_type == 12 || this._pay.flag_type == 66)
            {
                // Only one mobile payment is allowed per bill once b_onlinepay is set.
                if (b_onlinepay)
                {
                    using (Messages msg = new Messages("单据只支持使用一次移动支付", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }
                // With base_onlinepay_first on, a mobile payment may be partial; otherwise it must
                // equal the amount owed exactly.
                bool base_onlinepay_first = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "base_onlinepay_first")?.value == "1";
                if (!this.shishou.Equals(this.daishou) && !base_onlinepay_first)
                {
                    using (Messages msg = new Messages("移动支付必须等于待收金额", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                #region 在线支付
                Log.Info("选择" + this._pay.mc + "支付");
                // The mobile tender entry is passed to Update before the dialog opens so
                // FrmPaymentProcess receives it through dh_pay and sks; Update's result is not
                // checked here.
                new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, String.Empty, String.Empty, this._member?.baseinfo?.id);
                Log.Info("弹出移动支付页面");
                // The dialog receives the tender list, the bill, the tenders and the lines, and
                // handles the mobile transaction itself.
                using (var frm = new FrmPaymentProcess(new Hashtable
                 {
                     {"pays",this._pay_list },
                     { "pay",this._pay },
                     { "head",this._head },
                     { "body",this._body },
                     { "sks", this._sks},
                     { "lines",this._lines},
                     { "dh_pay",dh_pay },
                     {"IsSaveDd",true },
                     {"base_onlinepay_first",base_onlinepay_first }
                 }))
                {
                    // On success yishou is summed again from the tenders, which the dialog may
                    // have changed, and b_onlinepay is set only in partial mode; the result goes
                    // to PaymentResult either way.
                    frm.TransfEvent += (res, wxpayresult, payresult) =>
                    {
                        if (!this.IsHandleCreated)
                        {
                            return;
                        }
                        if (this.IsDisposed)
                        {
                            return;
                        }
                        if (res.Success)
                        {
                            this.yishou = this._sks.Sum(t => t.je);
                            if (base_onlinepay_first) b_onlinepay = true;
                        }
                        this.PaymentResult(res, true);
                    };
                    // The dialog can report a different tender than the one selected, and _pay
                    // follows it.
                    frm.TransfEventpaytype += (type) =>
                    {
                        this._pay = type;
                    };
                    frm.ShowDialog(this);
                }
                #endregion

                return;
            }

            // The mask blocks hotkeys through ProcessCmdKey until the save finishes.
            this.mask = new MaskPanel(this, 10);
            var br = await Task<BaseResult>.Run(() =>
            {
                BaseResult res = new BaseResult();
                res.Success = true;
                // A new entry is saved when none exist yet, even for 0 (so a zero bill can finish
                // with flag_type 1), or when the amount is non-zero; existing tenders with 0 typed
                // finalise without a new entry.
                if (this._sks.Count == 0 || (this._sks.Count > 0 && this.shishou != 0))
                {
                    // Stored-value data (remaining balance, card and member id) come from the last
                    // Member_More entry, or 0 and null when there is none.
                    res = new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref yishou, this._member_mores.LastOrDefault() == null ? 0 : this._member_mores.LastOrDefault().czkye, this._member_mores.LastOrDefault()?.membercard, String.Empty, String.Empty, this._member_mores.LastOrDefault()?.id_hy);
                }
                return res;
            });

            // The result is passed on with is_jz left at true, then the mask is removed so keys
            // work again.
            this.PaymentResult(br);
            this.mask.Dispose();
        }

        /// <summary>
        /// 收款结果
        /// </summary>
        private async void PaymentResult(BaseResult br, bool is_jz = true)
        {
            // Finalises a sale: on success it opens the cash box when is_jz is set, runs the
            // follow-up logic once per stored-value entry, verifies any Douyin coupon, shows the
            // summary dialog, uploads data and closes with OK. On failure it shows the message and
            // the form stays open.
            if (br.Success)
            {
                // The cash box is opened only when is_jz is true, using the tenders and the full
                // tender list.
                if (is_jz) await new BillController().OpenLocalCashBox(this._sks, this._head, this._allpays);

                // The head is stamped with the type code XF010 before the follow-up calls.
                this._head.bm_djlx = "XF010";
                BaseResult brResult = br;
                if (_member != null)
                {
                    // With a member, shishou becomes the sum of all stored-value entries before
                    // the calls.
                    this.shishou = this._member_mores.Sum(t => t.je);
                    if (this._member_mores != null && this._member_mores.Count > 0)
                    {
                        int n = 1;
                        foreach (var member_more in this._member_mores)
                        {
                            // One call per stored-value entry with its amount and password: the
                            // first passes dhch "-1", later ones "", and the loop stops at the
                            // first failure.
                            brResult = new BillController().CallOtherLogic_Api(is_jz, this._head, this._body, this._sks, this._lines, this._user, this._member, member_more.je, _isPay, member_more.pwd, is_jz: false, dhch: n == 1 ? "-1" : "");
                            n++;
                            if (!brResult.Success) break;
                        }
                    }
                    else
                    {
                        // A member without stored-value entries gets a single call with the
                        // received amount and the card of the last entry, which is null here.
                        brResult = new BillController().CallOtherLogic_Api(is_jz, this._head, this._body, this._sks, this._lines, this._user, this._member, this.shishou, _isPay, membercard: this._member_mores.LastOrDefault()?.membercard, is_jz: false);
                    }
                }
                else
                {
                    // Without a member the call carries neither amounts nor card.
                    brResult = new BillController().CallOtherLogic_Api(is_jz, this._head, this._body, this._sks, this._lines, this._user, this._member, ispay: _isPay);
                }

                // A follow-up failure shows the message and returns, so the form stays open with
                // the tenders in place.
                if (!brResult.Success)
                {
                    var msg = new Messages("核销异常:" + brResult?.Message?.FirstOrDefault());
                    msg.ShowDialog();
                    return;
                }

                // A Douyin coupon is verified after the bill succeeds; the result string from
                // verifyCoupons is not checked.
                if (this._douyincoupon != null) {
                    FrmDouyinCoupon.verifyCoupons(this._douyincoupon, out string result, this._lines, this._head.dh);
                }

                //新版微信推送在云端发布单据后推送
                if (is_jz)
                {
                    // The summary dialog gets the bill, tenders, member and user; its print event
                    // sets isPrintSale on the follow-up result.
                    using (FrmSkSummary frm = new FrmSkSummary(new Hashtable()
                    {
                        { "head",this._head },
                        {"lines", this._lines },
                        {"sks",this._sks },
                        {"member",this._member},
                        {"user",this._user },
                        {"IsOutMessage",true },
                        { "isrefund",true}
                    }))
                    {
                        frm.TransfShowPrintEvent += () =>
                        {
                            brResult.isPrintSale = true;
                        };
                        frm.ShowDialog(this);
                    }
                }
                // The caller gets the member, data upload starts when tenders exist, and the
                // dialog closes with OK.
                this.TransfEvent?.Invoke(this._member);
                if (this._sks != null && this._sks.Count > 0)
                {
                    new TaskController().DataUpload();
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Without a message the failure text includes br.Result as the error code.
                var msg = new Messages(br.Message.Count > 0 ? br.Message.FirstOrDefault() : $"单据保存失败,未知异常,请拍照联系技术人员,错误编码:{br.Result}", true);
                msg.ShowDialog();
                return;
            }
        }


        /// <summary>
        /// 退款
        /// </summary>
        private async void refund()
        {
            // Refund counterpart of pay: checks the amount against what is left to return, routes
            // stored-value and mobile refunds to their own handling, and saves any other tender on
            // a background task before RefundResult.
            if (this._isPay)
            {
                using (Messages msg = new Messages("数据异常", true))
                {
                    msg.ShowDialog(this);
                }
                this.Log.Info("refund 收款模式调用退款方法 错误");
                return;
            }

            if (ParamController.test_model && this._pay.flag_type != 1)
            {
                using (Messages msg = new Messages("练习模式,只能使用现金收银", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            string dh_pay = string.Empty;
            string membercard = string.Empty;
            decimal pay_czk_je_ye = 0;
            decimal.TryParse(this.lbl_yingshou.Text, out this.yingshou);
            decimal.TryParse(this.lbl_yishou.Text, out this.yishou);
            decimal.TryParse(this.lbl_daishou.Text, out this.daishou);
            decimal.TryParse(this.txt_shishou.Text, out this.shishou);
            decimal.TryParse(this.lbl_zhaoling.Text, out this.zhaoling);

            // Refunds never give change: the amount typed may not exceed the amount left to
            // return.
            if (this.shishou > this.daishou)
            {
                using (Messages msg = new Messages("退货模式下实退金额不能大于应退金额!", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            // Tenders other than flag_type 1 need a positive amount left to return.
            if (this.daishou <= 0 && this._pay.flag_type != 1)
            {
                using (Messages msg = new Messages("退款金额不能少于等于零", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }

            decimal sz_max;
            decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
            if (sz_max > 0)
            {
                if (this._lines.Sum(t => t.je) > sz_max)
                {
                    using (Messages msg = new Messages("超过系统最大值" + $"{sz_max:N}", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }
            }
            if (this._pay.flag_type == 3)
            {
                // Only one stored-value refund is allowed per bill.
                if (this._sks != null && this._sks.FirstOrDefault(t => t.id_pay == _id_pay_czk) != null)
                {
                    using (Messages msg = new Messages("已经使用过储值卡退款", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }
                if (new Ts_ParmBLL().Get("is_spfl_czkpay") == "1")
                {
                    List<Tb_Spfl> tb_Spfls = new Tb_SpflBLL().GetList();
                    tb_Spfls = tb_Spfls.Where(b => b.flag_noczkpay == 1)?.ToList();
                    List<Line> lines = _lines.Where(a => tb_Spfls.Any(t => a.id_spfl.Equals(t.id)))?.ToList();
                    if (lines.Count > 0)
                    {
                        using (Messages msg = new Messages("商品[" + lines[0].bm + "]" + lines[0].mc + "不允许使用储值卡支付!", true))
                        {
                            msg.ShowDialog(this);
                        }
                        this._pay_key = 1;
                        _pay_t = _pay_list.Where(a => a.flag_type == _pay_key).FirstOrDefault();
                        if (_pay_t != null)
                        {
                            this._pay = _pay_t;
                        }
                        return;
                    }
                }
                if (this._member == null || string.IsNullOrEmpty(this._head.id_hy))
                {
                    using (Messages msg = new Messages("请先选择会员再使用储值卡退款", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                // After the password step the card's new balance is the current balance plus the
                // refund; for example 30 plus 20 gives 50.
                using (FrmMemberTradePwd frm = new FrmMemberTradePwd(this._member))
                {
                    frm.TransfEvent += (string str) =>
                    {
                        if (!this.IsHandleCreated)
                        {
                            return;
                        }
                        if (this.IsDisposed)
                        {
                            return;
                        }
                        _pay_pwd_czk = str;
                    };
                    this.hy_isallow_freepay = frm.isallow_freepay(this.shishou);
                    if (!this.hy_isallow_freepay && frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                Log.Info("选择储值卡退款");
                decimal? je_qm = this._member.je.je_qm + this._member.je.je_qm_zs;
                pay_czk_je_ye = Convert.ToDecimal(je_qm + this.shishou);
                // The stored-value tender id is taken from the chosen tender, so later checks find
                // this refund entry.
                _id_pay_czk = this._pay.id;
                membercard = this._member?.baseinfo?.membercard;
            }
            else if (this._pay.flag_type == 4 || this._pay.flag_type == 5 || this._pay.flag_type == 10 || this._pay.flag_type == 9 || this._pay.flag_type == 12 || this._pay.flag_type == 66)
            {
                // Mobile refunds must return exactly the amount owed, with no partial mode.
                if (!this.shishou.Equals(this.daishou))
                {
                    using (Messages msg = new Messages("移动支付必须等于待退金额", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }


                #region 在线支付
                Log.Info("选择" + this._pay.mc + "退款");
                // The refund entry is passed to Update before FrmRefundOnline, which receives the
                // tenders and reports back to RefundResult.
                new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, String.Empty, String.Empty, this._member?.baseinfo?.id);
                Log.Info("弹出移动退款页面");
                using (var frm = new FrmRefundOnline(this._pay, this._head, this._body, this._sks))
                {
                    frm.TransfEvent += (res) =>
                    {
                        this.RefundResult(res);
                    };
                    frm.ShowDialog(this);
                }
                #endregion

                return;
            }

            // Same masked background save as pay.
            this.mask = new MaskPanel(this, 10);
            var br = await Task<BaseResult>.Run(() =>
            {
                BaseResult res = new BaseResult();
                res.Success = true;
                // Existing tenders with 0 typed finalise without a new entry; otherwise one is
                // saved, including a first entry of 0.
                if (this._sks != null && this._sks.Count > 0 && this.shishou == 0)
                {
                    res.Success = true;
                }
                else
                {
                    res = new Td_Pos_SkBLL().Update(this._sks, this._head, this._pay, this.shishou, ref dh_pay, ref yishou, pay_czk_je_ye, membercard, String.Empty, String.Empty, this._member?.baseinfo?.id);
                }
                return res;
            });
            // RefundResult runs with isfirst false, so this path never opens the cash box.
            this.RefundResult(br);
            this.mask.Dispose();
        }

        /// <summary>
        /// 退款结果
        /// </summary>
        private async void RefundResult(BaseResult br, bool isfirst = false)
        {
            // Finalises a refund: on success it stamps the head TH014, runs the follow-up logic
            // once per stored-value entry, sends the member message and closes; on failure it
            // shows the message and stays open. isfirst opens the cash box and is set only by
            // Load.
            if (br.Success)
            {
                // 2. 本地钱箱：根据收款结果打开钱箱
                
                if (isfirst) await new BillController().OpenLocalCashBox(this._sks, this._head, this._allpays);

                this._head.bm_djlx = "TH014";
                // The first call passes dhch "-1" and later ones "". With an empty _member_mores
                // list the loop runs zero times and no CallOtherLogic_Api call is made.
                int n = 1;
                foreach (var member_more in this._member_mores)
                {
                    // A failing call shows its message and returns before the member message, so
                    // the form stays open.
                    BaseResult brResult = new BillController().CallOtherLogic_Api(_isPay, this._head, this._body, this._sks, this._lines, this._user, this._member, member_more.je, membercard: member_more?.membercard, ispay: _isPay, dhch: n == 1 ? "-1" : "");
                    n++;
                    if (!brResult.Success)
                    {
                        using (Messages msg = new Messages("核销异常:" + brResult?.Message?.FirstOrDefault()))
                        {
                            msg.ShowDialog();
                            return;
                        }
                    }
                }

                //会员微信推送
                new HY_Sms_WxHelper().SendWxMessage(null, this._member, this._head.dh, this._sks);

                // Unlike PaymentResult, this closes without setting DialogResult.
                TransfEvent?.Invoke(this._member);
                this.Close();
            }
            else
            {
                using (var msg = new Messages(br.Message.Count > 0 ? br.Message.FirstOrDefault() : $"单据保存失败,未知异常,请拍照联系技术人员,错误编码:{br.Result}", true))
                {
                    msg.ShowDialog();
                    return;
                }
            }
        }

        /// <summary>
        /// Removes every entry whose id_pay is in the list, then recomputes received and owed
        /// amounts and refreshes the labels from the current yingshou.
        /// </summary>
        private void rollbackUI(List<string> tmps)
        {
            foreach (var item in tmps)
            {
                // The inner loop repeats until no entry with that id_pay remains, so duplicates
                // are removed too.
                while (true)
                {
                    var sk = this._sks.FirstOrDefault(t => t.id_pay == item);
                    if (sk == null) break;
                    this._sks.Remove(sk);
                }
            }
            if (this._sks.Count > 0)
            {
                yishou = this._sks.Sum(a => a.je);
            }
            else
            {
                yishou = 0;
            }
            this.lbl_yishou.Text = yishou.Digit(this._je_digit).ToString();
            // Owed is due minus received; for example 100 due with 30 left received gives 30
            // received and 70 owed, which also fills the received box.
            daishou = yingshou - yishou;
            this.lbl_daishou.Text = daishou.Digit(this._je_digit).ToString();
            this.txt_shishou.Text = daishou.Digit(this._je_digit).ToString();
            this.refreshUI();
        }
        /// <summary>
        /// Builds the breakdown text "(name:amount,name:amount)" from the recorded tenders and
        /// selects the received box.
        /// </summary>
        private void refreshUI()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Td_Pos_Sk sk in this._sks)
            {
                // Entries whose id_pay matches no tender in _allpays are left out of the text.
                Tb_Pay pay = this._allpays.FirstOrDefault(a => a.id == sk.id_pay);
                if (pay != null)
                {
                    sb.Append($"{pay.mc}:{sk.je.Digit(this._je_digit)},");
                }
            }
            // The trailing comma is cut off; with no named tenders the label is emptied, so A:50
            // and B:30 show as "(A:50,B:30)".
            if (sb.Length > 1)
            {
                sb.Remove(sb.Length - 1, 1);
                this.lbl_yishou_list.Text = "(" + sb.ToString() + ")";
            }
            else
            {
                this.lbl_yishou_list.Text = "";
            }
            this.txt_shishou.SelectAll();

        }

        /// <summary>
        /// 会员支付
        /// </summary>
        private Task<BaseResult> hy_pay()
        {
            // rollback_sks is cleared before the task and passed to MemberBLL().hy_pay, which
            // receives the bill, tenders, member entries and coupons.
            BaseResult br = new BaseResult() { Success = true };
            rollback_sks.Clear();
            return Task.Run(() =>
            {
                // Practice mode returns success without calling MemberBLL.
                if (ParamController.test_model)
                {
                    return br;
                }
                br = new MemberBLL().hy_pay(_head, _sks, _body, _lines, _member, _member_mores, rollback_sks, _allpays, hy_isallow_freepay, _use_morecardxf, _pay_pwd_czk, _timescard, _coupon, _douyincoupon);
                return br;
            });
        }

        /// <summary>
        /// 会员退款
        /// </summary>
        private Task<BaseResult> hy_refund()
        {
            // Refund counterpart of hy_pay, with the same practice-mode short cut and without
            // coupon arguments.
            BaseResult br = new BaseResult() { Success = true };
            rollback_sks.Clear();
            return Task.Run(() =>
            {
                if (ParamController.test_model)
                {
                    return br;
                }
                br = new MemberBLL().hy_refund(_head, _sks, _body, _lines, _member, _member_mores, rollback_sks, _allpays, hy_isallow_freepay, _use_morecardxf, _pay_pwd_czk, _timescard);
                return br;
            });
        }

        #endregion


        #region 方法
        /// <summary>
        /// Cleared on the coupon and Douyin coupon failure paths.
        /// </summary>
        private bool select_coupon = false;   //是否操作过优惠券
        /// <summary>
        /// Rebuilds the bill through BillController.Process and recomputes all amounts; init marks
        /// a first build, IsScanPay forces pay_type "scan", and IsYHQ forces Iscoupon "1". It also
        /// records flag_type 8 tenders for lines with id_timecard and refreshes the labels,
        /// customer display and second screen.
        /// </summary>
        private void BindControls(bool init = true, bool IsScanPay = false, bool IsYHQ = false)
        {
            // Entries of the flag_type 6 tender do not count; any other entry makes the method
            // return, leaving every amount and label as they are.
            int sk_num = 0;
            if (this._sks != null && this._sks.Count > 0)
            {

                Tb_Pay couponPay = _allpays.FirstOrDefault(t => t.flag_type == 6);
                if (couponPay != null)
                {
                    sk_num = _sks.Where(a => a.id_pay != couponPay.id).Count();
                }
                else
                {
                    sk_num = _sks.Count();
                }
                if (sk_num > 0)
                {
                    return;
                }
            }

            // With no tenders all five amounts restart at 0 before the bill is rebuilt.
            if (this._sks == null || this._sks.Count == 0)
            {
                this.yingshou = 0;
                this.yishou = 0;
                this.daishou = 0;
                this.shishou = 0;
                this.zhaoling = 0;
            }

            // The parameter table carries member, user, remark, keep-change amount, discount,
            // offer, mode and current amounts into BillController.Process.
            Hashtable ht = new Hashtable();
            ht.Add("_member", this._member);
            ht.Add("_user", this._user);
            ht.Add("_paihao", "");
            ht.Add("_bz", this._head?.bz);
            ht.Add("_flag_type", "1");
            ht.Add("_je_cl", _head?.je_cl);
            ht.Add("_zk", _zk);
            ht.Add("shishou", shishou);
            ht.Add("zhaoling", zhaoling);
            ht.Add("_flag_channel", "1");
            ht.Add("_isPay", _isPay);
            ht.Add("yishou", yishou);
            ht.Add("_isfirst", init);
            ht.Add("_id_bill", this._id_bill);
            ht.Add("_dh", this._dh);
            // Precedence makes this (_pay set and not flag_type 1) or IsScanPay; any non-cash
            // tender reports "scan".
            if (this._pay != null && this._pay.flag_type != 1 || IsScanPay)
            {
                ht.Add("pay_type", "scan");
            }
            else
            {
                ht.Add("pay_type", "pay");
            }
            // The normal coupon's je_use takes precedence; the Douyin face value is used only when
            // no normal coupon is held.
            decimal coupon_je = 0;


            if (this._coupon != null)
            {
                coupon_je = this._coupon == null ? 0 : this._coupon.je_use;
            } 
            else if (this._douyincoupon != null) {

                coupon_je += this._douyincoupon == null ? 0 : this._douyincoupon.market_price;
            } 

            ht.Add("coupon_je", coupon_je);
            ht.Add("Iscoupon", (this._coupon == null && !IsYHQ) ? "0" : "1");

            // On the first refund build the offer is the sum of the lines' je_yh_fp, capped at the
            // original head's offer; for example 3 plus 4 with a head offer of 5 gives 5.
            if (!_isPay && _lines.Sum(a => a.je_yh_fp)>0 && init) {
                //退款时，整单优惠=待收（UPOS程序中使用）--待收= 应收-已收；应收=退款明细总额+退款明细优惠分摊-整单优惠；
                // 整单应退 = 退款明细总额 - 整单优惠
                this._je_yhzd = _lines.Sum(a => a.je_yh_fp);
                if (this._head != null && _je_yhzd > this._head.je_yhzd ) {
                    _je_yhzd = this._head.je_yhzd;
                }
            }
            ht.Add("_je_yhzd", this._je_yhzd);
            ht.Add("_orderRefund", this._orderRefund);

            // Process can replace _lines, _head and _body through ref; a failure only shows a
            // message and the calculation continues.
            var br = new BillController().Process(ht, ref this._lines, ref this._head, ref this._body);
            if (!br.Success)
            {
                using (Messages msg = new Messages("生成单据异常 " + br.Message.FirstOrDefault() ?? "", true))
                {
                    msg.ShowDialog();
                }
            }

            //计时时效判断
            if (this._lines.Where(a => a.id_timecard != "").Count() > 0 && _isPay)
            {
                // Lines with id_timecard get one flag_type 8 entry for their total; for example
                // lines of 30 and 20 give 50.
                if (this._sks == null || this._sks.Count == 0)
                {
                    this._sks = new List<Td_Pos_Sk>();
                }
                decimal shishou_temp = Utility.DecimalExtension.Digit(this._lines.Where(a => a.id_timecard != "")?.Sum(a => a.je) ?? 0, this._je_digit);
                string dh_temp = string.Empty;
                // Without an active flag_type 8 tender the message is shown and the rest of the
                // method is skipped.
                Tb_Pay payczk = this._allpays.FirstOrDefault(t => t.flag_type == 8);
                if (payczk != null)
                {
                    br = new Td_Pos_SkBLL().Update(this._sks, this._head, payczk, shishou_temp, ref dh_temp, ref yishou, 0, this._member?.baseinfo?.membercard, String.Empty, String.Empty, this._member?.baseinfo?.id);
                }
                else
                {
                    this.Log.Info("支付方式 - 次卡不可用");
                    using (Messages msg = new Messages("次卡支付方式不可用,请检查", true))
                    {
                        msg.ShowDialog();
                        return;
                    }
                }
                // Received, owed and the received box are updated here from the current yingshou,
                // then recalculated after the bill totals below.
                lbl_yishou.Text = yishou.Digit(_je_digit).ToString();
                this.daishou = this.yingshou - this.yishou;
                this.lbl_daishou.Text = this.daishou.Digit(this._je_digit).ToString();
                this.txt_shishou.Text = this.daishou.Digit(this._je_digit).ToString();
                this.refreshUI();
            }

            // With ckzpayml "1" and a member whose balance is loaded, ckzpayml_fun runs once
            // (b_exec) with the tenders and member entries.
            if (ParamController.ckzpayml == "1" && this._member != null && this._member.je != null && !b_exec)
            {
                b_exec = true;
                br = new BillController().ckzpayml_fun(_allpays,_pay_list,_head,_lines,_sks,_sk_refund,_member,_member_mores,this._isPay);
                lbl_yishou.Text = yishou.Digit(_je_digit).ToString();
                this.daishou = this.yingshou - this.yishou;
                this.lbl_daishou.Text = this.daishou.Digit(this._je_digit).ToString();
                this.txt_shishou.Text = this.daishou.Digit(this._je_digit).ToString();
            }

            // The original bill id, when given, is written to every head that Process returns.
            if (_id_bill_origin != "")
            {
                this._head.id_bill_origin = _id_bill_origin;
            }
            // Totals are taken from the lines after Process: je_moling_zd, je_ys for all lines,
            // and je_ys for lines with flag_nozk 0.
            var je_moling_zd = this._lines.Sum(t => t.je_moling_zd);
            var je_ys = this._lines.Sum(t => t.je_ys);
            var je_ys_zk = this._lines.Where(s => s.flag_nozk==0).Sum(t => t.je_ys);
            // Due = je_ys − rounded discount on the discountable part − offer − je_moling_zd; for
            // example 200 − (1−0.8)×150 − 5 − 0.5 = 164.5.
            this.yingshou = je_ys - Utility.DecimalExtension.Digit((1 - this._zk) * je_ys_zk,_je_digit) - this._je_yhzd - je_moling_zd;
            this.daishou = this.yingshou - this.yishou;
            // Shown as the whole-bill reduction: je_ys − due − je_moling_zd; the example gives 200
            // − 164.5 − 0.5 = 35.
            var zdzk = je_ys + (-1 * this.yingshou) - je_moling_zd;

            // Refunds stamp the head LS020 here; PaymentResult and RefundResult later set their
            // own codes.
            if (!this._isPay)
            {
                this._head.bm_djlx = "LS020";
            }


            // The second screen gets the lines and due amount, and the customer display gets the
            // rounded total.
            new HardwareHandle().ViceSceeenFill(this._lines,this.yingshou,this._member,-1);
            this.lbl_yingshou.Text = $"{this.yingshou.Digit(this._je_digit)}";
            this.lbl_daishou.Text = $"{this.daishou.Digit(this._je_digit)}";
            this.txt_shishou.Text = $"{this.daishou.Digit(this._je_digit)}";
            this.lbl_zdzr.Text = $"{zdzk.Digit(this._je_digit)}";
            new Hardware().Send(CustomerDispiayType.Total, this.yingshou.Digit(this._je_digit).ToString());

            // _sks is left non-null on every path that reaches the end, so later code can add to
            // it.
            if (_sks == null || this._sks.Count == 0)
            {
                _sks = new List<Td_Pos_Sk>();
            }

            if (init)
            {
                if (_sks == null || this._sks.Count == 0)
                {
                    _sks = new List<Td_Pos_Sk>();
                }
            }
            this.txt_shishou.SelectAll();

        }
        /// <summary>
        /// 绑定支付方式事件
        /// </summary>
        /// <param name="flag_type"></param>
        private void BindPayType(int flag_type)
        {
            // Chooses the tender for a flag_type: the first listed match, otherwise the tender
            // with flag_default "1", otherwise the first in the list; passing 0 goes straight to
            // the default. Nothing happens while the list is empty.
            if (this._pay_list == null || this._pay_list.Count() == 0)
            {
                return;
            }
            Tb_Pay pay = null;
            if (flag_type != 0)
            {
                pay = this._pay_list.FirstOrDefault(a => a.flag_type == flag_type);
            }
            if (pay == null)
            {
                pay = this._pay_list.FirstOrDefault(a => a.flag_default == "1");
            }

            if (pay == null)
            {
                pay = this._pay_list[0];
            }

            if (pay != null)
            {
                this._pay = pay;
                this.lbl_paytype.Text = pay.mc;
                // Label_MouseClick then fills the amounts and may start the tender's own flow.
                Label_MouseClick();
            }
        }

        /// <summary>
        /// 支付方式点击事件
        /// </summary>
        private void Label_MouseClick()
        {
            // Fills the received box with the owed amount and zero change, warns when offline for
            // tenders other than flag_type 1, rebuilds the bill, then runs tender-specific steps;
            // in payment mode most tenders that reach the end confirm at once.
            decimal.TryParse(this.lbl_daishou.Text, out daishou);
            this.txt_shishou.Text = daishou.Digit(this._je_digit).ToString();
            this.lbl_zhaoling.Text = "0";
            this.txt_shishou.SelectAll();
            if (this._pay.flag_type != 1)
            {
                if (!Utility.SystemUtil.ConnectedInternet)
                {
                    using (Messages msg = new Messages("当前未联网,请使用现金收款", true))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
            // The rebuild runs after the received box is filled and can refill it from the
            // recalculated owed amount.
            BindControls(false);

            // Cash in payment mode only recalculates change and waits for Enter.
            if (this._pay.flag_type == 1 )
            {

                if (this._isPay)
                {
                    decimal.TryParse(this.txt_shishou.Text, out this.shishou);
                    this.zhaoling = this.shishou - this.daishou;
                    this.zhaoling = this.zhaoling <= 0 ? 0 : this.zhaoling;
                    this.lbl_zhaoling.Text = this.zhaoling.Digit(this._je_digit).ToString();
                    return;
                }
            }
            else if (_pay.flag_type == 2 || (_pay.flag_type >= 99 && _pay.flag_type <= 110))
            {
                // flag_type 2 and 99 to 110 wait for the cashier to confirm.
                return;
            }
            else if (this._pay.flag_type == 6 || this._pay.flag_type == 7 || this._pay.flag_type == 44)
            {
                // Coupon, points and Douyin tenders open their own flow in payment mode and never
                // auto-confirm.
                switch (this._pay.flag_type)
                {
                    case 6:
                        if (!_isPay) break;
                        btnYHQ_Click(null, null);
                        break;
                    case 7:
                        if (!_isPay) break;
                        JfdxQuery();
                        break;
                    case 44:
                        if (!_isPay) break;
                        btnDouyinYhq_Click(null, null);
                        break;
                }

                return;
            }
            else if (this._pay.flag_type == 3 && _isPay)
            {
                // Stored-value in payment mode needs a member bound to the head, otherwise the
                // picker opens.
                if (this._member == null || string.IsNullOrEmpty(this._head.id_hy))
                {
                    btnMember_Click(null, null);
                    return;
                }
                if (this._member != null && this._member.je != null)
                {
                    // The proposed amount is the balance capped at what is owed; for example 100
                    // balance with 150 owed proposes 100.
                    decimal? hyye = this._member.je.je_qm + this._member.je.je_qm_zs;
                    if (hyye > this.daishou)
                    {
                        hyye = this.daishou;
                    }
                    // In multi-card mode the capped balance is used without per-bill or monthly
                    // limits.
                    if (this._use_morecardxf == "1")
                    {
                        this.txt_shishou.Text = Utility.DecimalExtension.Digit(hyye, this._je_digit).ToString();
                        decimal.TryParse(this.txt_shishou.Text, out shishou);
                        return;
                    }
                    // CheckCzkPayJe_local returns the limits that pay enforces later; the reply is
                    // stored in _czk_can_pay_je.
                    Utility.AsyncExtension.DoWorkAsync(this, br =>
                    {
                        br = new MemberBLL().CheckCzkPayJe_local(this._member, this.yingshou, Convert.ToDecimal(hyye));
                        return br;
                    }, br =>
                    {
                        // A per-bill limit above -1 and a monthly remainder of 0 or more each
                        // lower the proposal; for example 100 with a per-bill limit of 60 becomes
                        // 60.
                        if (br.Data != null && br.Data.ToString() != "")
                        {
                            this._czk_can_pay_je = br.Data as hy_can_pay;
                            if (this._czk_can_pay_je.canpay_local > -1)
                            {
                                if (hyye > this._czk_can_pay_je.canpay_local)
                                {
                                    hyye = this._czk_can_pay_je.canpay_local;
                                }
                            }
                            if (this._czk_can_pay_je.canpay_service >= 0)
                            {
                                if (hyye > this._czk_can_pay_je.canpay_service)
                                {
                                    hyye = this._czk_can_pay_je.canpay_service;
                                }
                            }
                        }
                        this.txt_shishou.Text = Utility.DecimalExtension.Digit(hyye, this._je_digit).ToString();
                        decimal.TryParse(this.txt_shishou.Text, out shishou);
                    });
                }
            }

            // Payments with tenders other than flag_type 3 confirm right away; stored-value waits
            // so the cashier can check the amount.
            if (this._isPay && this._pay.flag_type != 3)
            {
                btnConfirm_Click(null, null);

            }
        }
        /// <summary>
        /// 是否可以进行操作
        /// </summary>
        /// <returns></returns>
        private bool EditTips()
        {
            // Any recorded tender freezes the bill, since BindControls stops recalculating once
            // non-coupon tenders exist.
            if (this._sks != null && this._sks.Count > 0)
            {
                using (Messages msg = new Messages("产生部分收款后不允许修改订单", true))
                {
                    msg.ShowDialog(this);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 加载支付方式
        /// </summary>
        private void load_paylist()
        {
            // Builds _allpays and the sorted list of tenders selectable in this mode, then adds
            // one hotkey label per tender that has a key configured, plus the fixed bill-action
            // keys.
            _allpays = new Tb_PayBLL().Get();
            // With no tenders a message is shown and the list is left unset, so BindPayType later
            // does nothing.
            if (_allpays.Count == 0)
            {
                using (Messages msg = new Messages("没有可用的支付方式,请至后台启用!", true))
                {
                    msg.ShowDialog();
                    return;
                }
            }

            this._pay_list = (from t in _allpays orderby t.sort_id select t).ToList();
            if (_isPay)
            {
                // Payment mode hides types 11, 88, 8 and 77; Insert(1) and _pay_list[0] need at
                // least one tender left.
                _pay_list.RemoveAll(a => (a.flag_type == 11 || a.flag_type == 88 || a.flag_type == 8 || a.flag_type == 77));
                // The synthetic scan tender (id "-1", flag_type -1) goes second, with sort_id one
                // above the first tender.
                _pay_list.Insert(1, new Tb_Pay()
                {
                    id = "-1",
                    mc = "扫码支付",
                    flag_type = -1,
                    flag_stop = 0,
                    flag_default = "0",
                    sort_id = _pay_list[0].sort_id + 1,
                    flag_cz = 1,
                    flag_notk = 1,
                    flag_system = 0,
                    name = "扫码支付",
                    flag_tqx = 0
                });
            }
            else
            {
                // Refund mode hides tenders with flag_notk 1 and types 11, 88, 6, 7, 8, 77 and 44;
                // Load adds the original coupon and flag_type 8 amounts instead.
                _pay_list.RemoveAll(a => (a.flag_notk == 1 || a.flag_type == 11 || a.flag_type == 88 || a.flag_type == 6 || a.flag_type == 7 || a.flag_type == 8 || a.flag_type == 77 || a.flag_type == 44));
            }

            Ts_KeyBLL keyBLL = new Ts_KeyBLL();
            // Each tender takes the key_name of its hotkey row, and a key_name of "无" counts as
            // none.
            var keys = keyBLL.Get();
            foreach (Tb_Pay pay in _pay_list)
            {
                string key = "";
                if (pay.flag_type == 1)
                {
                    key = keys.Any(a => a.funcname == "sk" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk"))?.FirstOrDefault()?.key_name ?? "" : "";
                    // A cash hotkey of Enter stops the whole list here with a message, since Enter
                    // already confirms the payment.
                    if (key.ToUpper() == "ENTER")
                    {
                        using (Messages msg = new Messages("现金收款的快捷键冲突,请更换", true))
                        {
                            msg.ShowDialog();
                            return;
                        }
                    }
                }
                else if (pay.flag_type == 5)
                {
                    key = keys.Any(a => a.funcname == "sk_wxpay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_wxpay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 4)
                {
                    key = keys.Any(a => a.funcname == "sk_alipay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_alipay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 3)
                {
                    key = keys.Any(a => a.funcname == "sk_czk" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_czk"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 10)
                {
                    key = keys.Any(a => a.funcname == "sk_ysfpay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_ysfpay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 9)
                {
                    key = keys.Any(a => a.funcname == "sk_bestpay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_bestpay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 6)
                {
                    key = keys.Any(a => a.funcname == "sk_yhqpay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_yhqpay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 2)
                {
                    key = keys.Any(a => a.funcname == "sk_bank" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_bank"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 66)
                {
                    key = keys.Any(a => a.funcname == "sk_szrmbpay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_szrmbpay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == -1)
                {
                    key = keys.Any(a => a.funcname == "scanpay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "scanpay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 12)
                {
                    key = keys.Any(a => a.funcname == "sk_jdpay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_jdpay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 7)
                {
                    key = keys.Any(a => a.funcname == "sk_jfdx" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_jfdx"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type == 44)
                {
                    key = keys.Any(a => a.funcname == "sk_dypay" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_dypay"))?.FirstOrDefault()?.key_name : "";
                }
                else if (pay.flag_type >= 99 && pay.flag_type <= 104)
                {
                    // Only 99, 100 and 101 have hotkey rows; 102 to 104 get no key and no label.
                    if (pay.flag_type == 99)
                    {
                        key = keys.Any(a => a.funcname == "sk_qt" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_qt"))?.FirstOrDefault()?.key_name : "";
                    }
                    else if (pay.flag_type == 100)
                    {
                        key = keys.Any(a => a.funcname == "sk_qt2" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_qt2"))?.FirstOrDefault()?.key_name : "";
                    }
                    else if (pay.flag_type == 101)
                    {
                        key = keys.Any(a => a.funcname == "sk_qt3" && a.key_name != "无") ? keys.Where(a => (a.funcname == "sk_qt3"))?.FirstOrDefault()?.key_name : "";
                    }
                }
                // Tenders without a key get no label; the label keeps the tender in Tag.
                if (!String.IsNullOrEmpty(key))
                {
                    Label label = new Label()
                    {
                        Font = new Font("微软雅黑", 20F, FontStyle.Bold, GraphicsUnit.Pixel),
                        ForeColor = _ForeColor,
                        Location = new Point(3, 0),
                        Name = "label14",
                        Size = new Size(180, 40),
                        TabIndex = 15,
                        Text = key + " " + pay.mc,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Tag = pay
                    };
                    this.flp_paytypes.Controls.Add(label);
                }
            }
            #region 模式支付键盘快捷键操作
            // The fixed letters match the ones ProcessCmdKey handles, with the member hotkey added
            // when configured.
            var specialKeys = new[] {
                new { key = "L", value = "存零" },
                new { key = "Y", value = "整单优惠" },
                new { key = "Z", value = "整单打折" },
                new { key = "B", value = "备注" },
            }.ToList();
            var key_hyk = keys.Any(a => a.funcname == "hyk" && a.key_name != "无") ? keys.Where(a => (a.funcname == "hyk"))?.FirstOrDefault()?.key_name : "";
            if (!String.IsNullOrEmpty(key_hyk))
            {
                specialKeys.Add(new { key = key_hyk, value = "" });
            }
            // Special-key labels store the key text in Tag.
            foreach (var sp in specialKeys)
            {
                Label label = new Label()
                {
                    Font = new Font("微软雅黑", 20F, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = _ForeColor,
                    Location = new Point(3, 0),
                    Name = "label14",
                    Size = new Size(180, 40),
                    TabIndex = 15,
                    Text = sp.key + " " + sp.value,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Tag = sp.key
                };
                this.flp_paytypes.Controls.Add(label);
            }
            #endregion
        }



        #endregion
    }
}
