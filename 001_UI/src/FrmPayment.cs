/*
 * Sets up a payment screen for a list of sale lines, together with a member, a user and a remark.
 * The constructor stores its arguments in fields and reads optional settings from a hashtable. It
 * then prices the lines through initdata. If any line carries a zkm code, it also locks those
 * codes, and on failure shows a message and closes the form. The many fields hold the state the
 * screen works with: payment-type paging, amounts, coupons, member data and refund data. The
 * control fields at the end are the form's widgets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Model;
using BLL;
using System.Drawing;
using JalriMex.EDI.BLL;
using Newtonsoft.Json;
using Utility.Controls.Keyboard;
using IBLL;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        #region 变量,参数数
        #region
        /// <summary>
        /// 会员赠送信息
        /// </summary>
        public List<Member_More> _member_mores = new List<Member_More>();
        //点击折扣菜单中折扣子项回调的事件
        public event TransfDelegate TransfEvent;
        //点击商品删除时回调的事件
        public event TransfDelegateSks TransfEventSks;
        public event TransfDelegateYsJe TransfEventYsJe;

        #endregion

        /// <summary>
        /// Starts empty. The constructor sets it from the bz argument, or from head_refund.bz
        /// whenever a refund head is passed.
        /// </summary>
        public string _bz = string.Empty;

        //付款方式总数
        private int _paytypetotal = 0;

        //一页显示的付款方式数
        private int _paytypesize;

        //当前为第x页
        private int _paytypeindex;

        //付款方式x轴显示个数
        private int _xcount;

        //付款方式y轴显示个数
        private int _ycount;

        //付款方式x轴边距
        private int _margin;

        //折扣率
        private decimal _zk = 1;

        //储值卡id
        private string _id_pay_czk = string.Empty;

        //储值卡密码
        private string _pay_pwd_czk = string.Empty;

        //现金id
        private string _id_pay_cash = string.Empty;

        //银行卡id
        private string _id_pay_yhk = string.Empty;

        //优惠券id
        private string _id_pay_yhq = string.Empty;

        //付款方式赋值时同时选中
        public Tb_Pay _pay = null;
        private Tb_Pay _pay_t = null;

        //付款方式集合
        private List<Tb_Pay> _list = null;

        /// <summary>
        /// Holds the caller's list when constructed. initdata passes this field by ref to the
        /// pricing Execute calls, so afterwards it may refer to a list the pricing code assigned
        /// rather than the caller's.
        /// </summary>
        public List<Line> _lines = null;

        //会员信息
        public Member _member = null;

        //用户信息
        public Tb_User _user = null;

        //表单权限
        GrantBLL grantBLL = new GrantBLL();

        private decimal _je_cl = 0.00m;

        //优惠折抵金额(第三方平台活动摊销)
        private decimal _je_yhzd = 0.00m;

        //销售单表头
        public Td_Pos_1 _head = null;

        //销售单表身
        private List<Td_Pos_2> _body = null;

        /// <summary>
        /// this._body集合下标
        /// </summary>
        public int _bodytotal = 0;
        public int _bodyindex;
        public int _bodysize;

        public List<Td_Pos_Sk> _sks = null;
        /// <summary>
        /// _is_use_multipleyhq（部分平台优惠券可以一起使用）
        /// </summary>
        private string _is_use_multipleyhq = string.Empty;

        private decimal yingshou = 0.00m;

        private decimal yishou = 0.00m;

        private decimal daishou = 0.00m;

        private decimal shishou = 0.00m;

        /// <summary>
        /// 找零
        /// </summary>
        private decimal zhaoling = 0.00m;

        private int _max_zh_je = 0;

        #region 优惠券
        private CouponModel _coupon = null;

        /// <summary>
        /// 可用优惠券集合
        /// </summary>
        private List<CouponModel> _coupons = null;
        //巨惠券
        private List<CouponModel> _coupons_select = new List<CouponModel>();
        //抖音巨惠券
        public List<douyinCoupon_result> _douyincoupon = new List<douyinCoupon_result>();

        /// <summary>
        /// 当前选中券
        /// </summary>
        private CouponModel _currentChooseCoupon = null;

        private bool select_coupon = false;
        #endregion

        //对应的适合付款方式 0 现金 1 银行卡 2 微信 3 支付宝 4 优惠券 5成本返利卡 6 团购券
        public int _pay_key;

        //小票logo
        private Image _hypic = null;

        public List<Td_Ls_Skc> _sk_refund_all = null;

        private string _use_morecardxf = "0";

        public List<Td_Pos_Sk> _sk_refund = null;

        private Tb_Pay _ckPay = null;

        // 会员等级信息与累计消费（会员绑定时记下）
        private object _member_lvinfos = null;
        private decimal _xf = 0;

        private List<Timescard_Query> _timescard = null;

        //原单号
        public string _id_bill_origin = "";

        private List<Tb_Pay> _allpays = null;

        #endregion
        private bool _is_exec_hy_bind = false;//是否绑定过会员活动余额

        private Tb_JfdxQuery _JfdxQuery = null;

        //现金抽屉是否打开
        private bool _opencash = false;

        //是否退货
        public bool _orderRefund = false;

        /// <summary>
        /// 储值卡可用金额
        /// </summary>
        public hy_can_pay _czk_can_pay_je = null;

        //是否允许免密
        public bool hy_isallow_freepay = false;
        private WxPayResult _wxpayResult = null;

        PayResultQuery _payresult = null;

        /// <summary>
        /// Set only when _flag_type is 2, to the sum of sl * dj_dabao over all lines, rounded with
        /// Digit(_je_digit). For example, lines (sl 2, dj_dabao 1.5) and (sl 1, dj_dabao 0.5) give
        /// 3.5. Otherwise it stays 0.
        /// </summary>
        private decimal dabaoFee = 0;

        private bool b_exec = false;

        public bool _isPay = true;

        private string _speech = "0";

        private List<Ts_Local> locals = new List<Ts_Local>();

        private string is_start_cl = "";

        private List<string> rollback_sks = new List<string>();

        public string _dh = string.Empty;

        public string _id_bill = string.Empty;

        /// <summary>
        /// Read from the "paihao" hashtable entry with ToString(). A present key with a null value
        /// would throw NullReferenceException.
        /// </summary>
        private string _paihao = string.Empty;

        /// <summary>
        /// Defaults to 1 when no hashtable or no "flag_type" key is passed. Convert.ToInt32 throws
        /// FormatException for a non-numeric string value.
        /// </summary>
        private int _flag_type = 1;

        private JalriMex.EDI.BLL.MainController EDIBLL = new JalriMex.EDI.BLL.MainController();

        private decimal _coupon_posxf_jezb = -1m;

        /// <summary>
        /// The field initializer runs before the constructor body, so GetCustomList is queried each
        /// time the form is created.
        /// </summary>
        private List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();

        private MaskPanel mask;

        private bool b_onlinepay;

        private bool base_onlinepay_first;

        private bool select_jfdx;

        #region 控件
        private System.ComponentModel.IContainer components;
        private Label LBLTITEL;
        private Label BTNCLOSE;
        private Panel PNLCONTENT;
        private Panel PNLSTATISTICAL;
        private Label lblNext;
        private Label lblPrevious;
        private FlowLayoutPanel textback;
        private Label lblZFLXNAME;
        private TextBox txtShishou;
        private Label lblRMB5;
        private Label txtZhaoling;
        private Label lblRMB4;
        private Label label05;
        private Label label01;
        private Label label03;
        private Label lblRMB1;
        private Label label02;
        private Label lblYingshou;
        private FlowLayoutPanel PNLPAYTYPE;
        private XPanel memberBack;
        private Label memberCard;
        private Label memberPhone;
        private Label memberName;
        private PictureBox label07;
        private XLabel btnRecharge;
        private Label btnCancelMember;
        private FlowLayoutPanel flpOther;
        private Label btnZDYH;
        private Label btnZDDZ;
        private Panel PNLHEADER;
        private Panel PNLRIGHT;
        private Panel PANELBILL;
        private Panel PNLLEFT;
        private FlowLayoutPanel flpLine;
        private Label label1;
        private Label label3;
        private Label label2;
        private Label lblZDZR;
        private Label lblCPYH;
        private Label lblHEJI;
        private Label lineYingshou;
        private Label lblRMB6;
        private Label label5;
        private Label label4;
        private Label lineSL;
        private XPanel linePager;
        private Label linePage;
        private Label lineNext;
        private Label linePrevious;
        private Label line1;
        private Label lblDH;
        private Label lblBZ;
        private Label lblTIME;
        private PictureBox label11;
        private PictureBox tips_zdyh;
        private Label tips_zddz;
        private Label btnBZ;
        private Panel panel1;
        private Panel panel3;
        private Label lblDaishou;
        private Label label13;
        private Panel panel2;
        private Label lblYishou;
        private Label label12;
        private Panel container;
        private Label btnYHQ;
        private Label btnCL;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel couponBack;
        private Label lblCouponCount;
        private Label btnMoreCoupon;
        private Label lblCouponDate;
        private Label lblCouponName;
        private Label lblCouponAmount;
        private Label btnDouyinYhq;
        private Label label15;
        private Label label155;
        private Label lblCouponUse;
        private Label label16;
        private Label lbl_je_yhq;
        private Label labelyhq;
        private Label lbluser;
        private Panel panel4;
        private FlowLayoutPanel flphead;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel panel_ck;
        private Label lbl_ck;
        private Label lbl_je_ck;
        private XPanel jfdxBack;
        private Label lbl_jfdx_max_je;
        private Label label14;
        private Label cb_jedx;
        private TextBox txt_jfdx_je;
        private Panel panel5;
        private Label label18;
        private Label lbl_jfdx;
        private Label lbl_jedx_je;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label label17;
        private Label memberFl;
        private Label label20;
        private Label memberYe;
        private Label label22;
        private Label memberZk;
        private Label label24;
        private Label memberZc;
        private Label label26;
        private Label memberJf;
        private Label label28;
        private Label memberZs;
        private PictureBox tips_yhq;
        private PictureBox tips_dyyhq;
        private KeyboardLarge keyboardLarge1;
        private Panel panel6;
        private FlowLayoutPanel panel_pos_fixed_cash;
        private Panel labelyhq_1;
        private Panel lbl_ck_1;
        private Panel lbl_jfdx_1;
        private Panel btnMember;
        private XLabel xLabel1;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label lblZDML;
        private Panel panel_CPYH;
        private Panel panel_ZDZR;
        private Panel panel_HEJI;
        private Panel panel_ZDML;
        private FlowLayoutPanel flowLayoutPanel5;
        private Panel panel_dabao;
        private Label labelDABAO;
        private Label label10;
        #endregion

        /// <summary>
        /// Arguments are stored before initdata runs, because initdata reads _isPay, _head, _member
        /// and _lines. The hashtable settings are also applied first, so dabaoFee is ready before
        /// pricing.
        /// </summary>
        public FrmPayment(List<Line> lines, Member member, Tb_User user, string bz, string id_bill_origin = "", bool isPay = true, int pay_key = 1, Td_Pos_1 head_refund = null,
            List<Td_Pos_Sk> sk_refund = null, bool isprint = true, string id = "", string dh = "", Hashtable ht = null)
        {
            InitializeComponent();
            this._lines = lines;
            this._member = member;
            this._user = user;
            this._isPay = isPay;
            this._bz = bz;
            this._id_bill_origin = id_bill_origin;
            this._pay_key = pay_key;
            this._sk_refund = sk_refund;
            this._head = head_refund;
            // Overwrites the bz argument assigned just above when head_refund is passed; otherwise
            // the caller's value is kept.
            this._bz = head_refund != null ? head_refund.bz : bz;
            this._id_bill = id;
            this._dh = dh;
            // With a head passed, the discount and je_yhzd amounts come from that head instead of
            // the defaults of 1 and 0.
            if (_head != null)
            {
                this._je_yhzd = _head.je_yhzd;
                // A stored rate of 0 is read as 1, matching the field's default of no discount.
                this._zk = _head.zk == 0 ? 1 : _head.zk;
            }
            // Refund mode needs both conditions. isPay false without a head leaves _orderRefund
            // false.
            if (!_isPay && _head != null)
            {
                _orderRefund = true;
            }
            // Both keys are optional. Missing keys keep the defaults of 1 for _flag_type and empty
            // for _paihao.
            if(ht!=null)
            {
                if (ht.ContainsKey("flag_type"))
                {
                    _flag_type = Convert.ToInt32(ht["flag_type"]);
                }
                if (ht.ContainsKey("paihao"))
                {
                    _paihao = ht["paihao"].ToString();
                }
            }

            // For any other flag_type, dabaoFee stays 0.
            if (_flag_type == 2)
            {
                dabaoFee = _lines.Sum(s => s.sl * s.dj_dabao).Digit(_je_digit);
            }
            // Must run after _head, _isPay and _lines are set above, since it decides from them
            // whether to run pricing.
            initdata();

            // The lock runs only if at least one line has a non-empty zkm. The lock call is handed
            // to DoWorkAsync as the work delegate, and its BaseResult is handed to the completion
            // delegate.
            if (_lines.Any(a => !string.IsNullOrEmpty(a.zkm)))
            {
                this.DoWorkAsync((b) =>
                {
                    // Passes the dh argument, which is the same value stored in _dh.
                    b = new Tb_Promote_ZkmBLL().Lockzkm(_lines, dh);
                    return b;
                }, (b) =>
                {
                    if (!b.Success)
                    {
                        // FirstOrDefault yields null for an empty message list, so both an empty
                        // list and an empty first message fall back to the default text.
                        string msg = b.Message.FirstOrDefault();
                        if (string.IsNullOrEmpty(b.Message.FirstOrDefault()))
                        {
                            msg = "锁定折扣码失败";
                        }
                        using (Messages ms = new Messages(msg, true, false))
                        {
                            ms.ShowDialog();
                        }
                        // On a failed lock the form closes right after the message dialog is
                        // dismissed.
                        this.Close();
                    }
                });
            }
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        private void initdata()
        {
            //判断活动是否过期
            if (_isPay)
            {
                // Pricing runs when there is no head, or when the head's bm_djlx_origin does not
                // contain "WD". When _isPay is false, no pricing runs at all.
                if (_head == null || !_head.bm_djlx_origin.Contains("WD"))
                {
                    // This initial instance is replaced by the second Execute call's result before
                    // it is used.
                    BaseResult br = new BaseResult();
                    PriceFactory priceFactory = new PriceFactory();
                    // The shop-order limit check runs only when some line has sl_shopxl above 0.
                    // It receives only the lines without an id_timecard, and it is passed the
                    // fixed value "3".
                    if (_lines.Any(a => a.sl_shopxl > 0))
                    {
                        priceFactory.Create().CheckShopOrderLimit(_member, _lines.Where(a => string.IsNullOrEmpty(a.id_timecard)).ToList(), "3");
                    }
                    // Execute is called twice on the same lines, first with false and then with
                    // true. The result of the first call is discarded.
                    priceFactory.Create().Execute(_member, ref _lines, false);
                    // Only the second call's result is kept and passed on to SelectLargess.
                    br = priceFactory.Create().Execute(_member, ref _lines, true);
                    SelectLargess(br);
                }
            }
        }
    }
}
