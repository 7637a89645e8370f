/*
 * Runs the retail refund screen. The cashier either scans goods one at a time into a refund list
 * or loads an earlier sale and refunds some or all of its rows. The sale can be found by number,
 * picked in FrmPrintTicket, or passed to the constructor. The refund is then paid back through
 * FrmPayment, or, when the sale had exactly one mobile payment, back along that payment through
 * btn_refund_order_Click. All state lives in instance fields: _lines holds the refund rows, _head
 * the new refund header copied from the original sale, sksList the original payments, and
 * bodyList/bodyList_bak the chosen and full original rows. Each change to _lines is followed by a
 * repricing, a redraw of one page through FillBody and a totals update through Statistical. The
 * Load handler must run first, because it builds the column layout and resets the form through
 * refresh().
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// Only one refund is kept in progress at a time. _lines is the list shown in the grid, _line
    /// is the row last added or selected, and _head is set only when refunding against an earlier
    /// sale. Money values are rounded through the Digit extension: _dj_digit for unit prices,
    /// _je_digit for amounts and _sl_digit for quantities.
    /// </summary>
    public class FrmRefund : FormBase
    {
        #region 字段属性

        /// <summary>
        /// 表头
        /// </summary>
        private Td_Pos_1 _head;

        /// <summary>
        /// 会员
        /// </summary>
        private Member _member;

        /// <summary>
        /// 营业员
        /// </summary>
        private Tb_User _user;

        /// <summary>
        /// 交易小票列表
        /// </summary>
        private List<LsTableLine> _headList;

        /// <summary>
        /// Holds the editable column layout. It comes from the saved layout JSON or, when there is
        /// none, from the built-in columns mapped in BuildBody. Custom_Laout applies it to the
        /// controls on screen, and the settings dialog replaces it.
        /// </summary>
        private List<LsTableLine> _headList_Custom;

        /// <summary>
        /// 表体
        /// </summary>
        private Line _line;

        /// <summary>
        /// 退款单号
        /// </summary>
        private string datetime = string.Empty;

        /// <summary>
        /// 表体
        /// </summary>
        private List<Td_Ls_2c> bodyList = new List<Td_Ls_2c>();

        /// <summary>
        /// 原单表体
        /// </summary>
        private List<Td_Ls_2c> bodyList_bak = new List<Td_Ls_2c>();

        /// <summary>
        /// 小票表体
        /// </summary>
        private List<Td_Ls_Skc> sksList = new List<Td_Ls_Skc>();

        /// <summary>
        /// 数据访问对象
        /// </summary>
        private GrantBLL grantBLL = new GrantBLL();

        /// <summary>
        /// 是否按单退货
        /// </summary>
        private bool Is_Order_Refund;

        /// <summary>
        /// 是否是按单退货修改过的数据
        /// </summary>
        private bool Is_Order_Update;

        /// <summary>
        /// The original sale being refunded against. It is set by the constructor, by the
        /// order-number search or by the ticket picker, and its id becomes id_bill_origin on the
        /// refund bill when Is_Order_Refund is true.
        /// </summary>
        private Td_Ls_1c ls;

        /// <summary>
        /// 数据访问对象
        /// </summary>
        private BLL.Td_Ls_1cBLL BLL = new BLL.Td_Ls_1cBLL();

        private string _dzc_bs;

        /// <summary>
        /// True only when the UI ini value realtimepromotion is exactly "1"; an empty or missing
        /// value leaves it false.
        /// </summary>
        public bool _realtimepromotion;

        private Ts_LocalBLL _localbll = new Ts_LocalBLL();

        private SearchGoodsBLL searchGoodsBLL = new SearchGoodsBLL();

        /// <summary>
        /// Chooses the repricing path used after every change to _lines. When true, the
        /// PriceFactory engine runs twice, once plainly and once with the extra true flag. When
        /// false, RefreshFormula.Refresh is used instead. The value follows the ck_IsCx checkbox
        /// and is stored in the UI ini as refund_exec_cx.
        /// </summary>
        private bool _refund_exec_cx = false;

        /// <summary>
        /// 是否引单退款
        /// </summary>
        private bool _out_yindan = false;

        /// <summary>
        /// 电子秤相关属性
        /// </summary>
        public FrmScale _frmScale;

        /// <summary>
        /// 电子秤相关属性
        /// </summary>
        public string _dzc_is_link;

        private Tb_UserBLL _tb_userBLL = new Tb_UserBLL();

        /// <summary>
        /// 缓存上秤重量
        /// </summary>
        private decimal result_last_weight = 0;

        /// <summary>
        /// 实时展示重量开关
        /// </summary>
        public string _dzc_realtime_show_zl;

        /// <summary>
        /// When this is "1", ViewLine opens the scale dialog to weigh an item. Any other value
        /// makes it read the live weight label of the shared scale form instead.
        /// </summary>
        private string _dzc_show_type;

        /// <summary>
        /// 稳定读取重量开关
        /// </summary>
        private int _dzc_is_read_wdzl;

        /// <summary>
        /// 系统总行数
        /// </summary>
        public static int _bodytotal;

        /// <summary>
        /// 当前的行数
        /// </summary>
        public static int _bodyindex;

        /// <summary>
        /// 每张小票可容纳的最大行数
        /// </summary>
        public static int _bodysize;

        private FrmKeyboardNew frmKeyboard;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmRefund(Model.Td_Ls_1c ls_temp = null, List<Td_Ls_2c> bodyList_temp = null, List<Td_Ls_2c> bodyList_bak_temp = null, List<Td_Ls_Skc> sksList_temp = null)
        {
            // InitializeComponent has to run first, because every following step touches designer
            // controls such as panel_1366 and xPanel4.
            InitializeComponent();
            btnOrderBack.Visible = true;
            //单独处理分辨率1024的情况
            int width = Screen.PrimaryScreen.Bounds.Width;
            // On screens 1024 pixels wide or narrower, the form is narrowed to the screen width.
            // panel_1366, which holds the member and clerk buttons, is moved out of the bottom bar
            // into panel_1024 in the title bar and shown there, so the bottom bar still fits.
            if (width <= 1024)
            {
                this.Size = new System.Drawing.Size(width, this.Height);
                panel4.Controls.Remove(panel_1366);
                panel_1024.Controls.Add(panel_1366);
                panel_1366.Location = new Point(0, 0);
                panel_1024.Visible = true;
            }

            // A sale passed in means the refund was started from another screen. Each empty list
            // only shows a message and is logged; the constructor does not stop. The values are
            // still stored and _out_yindan is set, so Load calls yindan with whatever was given.
            if (ls_temp != null)
            {
                if (bodyList_temp == null || bodyList_temp.Count == 0)
                {
                    using (var msg = new Messages("引单退款选择商品信息为空!", false))
                    {
                        msg.ShowDialog();
                    }
                    Log.Info("引单退款选择商品信息为空");
                }
                else if (bodyList_bak_temp == null || bodyList_bak_temp.Count == 0)
                {
                    using (var msg = new Messages("引单退款商品信息为空!", false))
                    {
                        msg.ShowDialog();
                    }
                    Log.Info("引单退款商品信息为空");
                }
                else if (sksList_temp == null || sksList_temp.Count == 0)
                {
                    using (var msg = new Messages("引单退款收款信息为空!", false))
                    {
                        msg.ShowDialog();
                    }
                    Log.Info("引单退款收款信息为空");
                }

                // bodyList is the set of rows chosen for refund, bodyList_bak is every row of the
                // sale, and sksList is its payments. btnBackOrder_Click compares bodyList_bak
                // against the refunded rows when it shares out coupon payments.
                ls = ls_temp;
                bodyList = bodyList_temp;
                bodyList_bak = bodyList_bak_temp;
                sksList = sksList_temp;
                // Hides the 按单退货 button, because the sale is already chosen.
                xPanel4.Visible = false;

                _out_yindan = true;

            }
            // When this setting is "1", a sale that was already refunded can be refunded again:
            // label1_Click and btn_refund_order_Click skip IsAlreadyRefund in that case. The
            // order-number search in txtSearch_KeyPress checks IsAlreadyRefund whatever this is
            // set to.
            pos_allow_more_th = _localbll.Get().FirstOrDefault(a => a.bm == "pos_allow_more_th")?.value;
        }

        /// <summary>
        /// 退出页面
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing is refused while any refund row exists, so the cashier must finish or clear
            // the refund first. Esc in ProcessCmdKey calls Close directly and does not go through
            // this check.
            if (_lines.Count > 0)
            {
                using (var msg = new Messages("当前退货业务未完成，不能退出", false))
                {
                    msg.ShowDialog();
                    return;
                }
            }

            Log.Info("关闭退货界面");
            this.Close();
        }
        #endregion
        #region 整单退货
        /// <summary>
        /// 加载页面数据
        /// </summary>
        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            if (ParamController.test_model)
            {
                // In test mode, the title panel shows a test background image.
                panel5.BackgroundImage = UI.Properties.Resources.img_test_model_1;
            }

            Log.Info("打开退货界面");
            // Refund permission check. A WARNING-level failure lets a supervisor grant access
            // through FrmGrant, and the form closes if that dialog does not return OK. Any other
            // failure shows the first message and closes the form.
            var isGrant = grantBLL.IsGrant(BmFunction.退货功能);
            if (!isGrant.Success && isGrant.Level == ErrorLevel.WARNING)
            {
                using (var fmgrant = new FrmGrant(BmFunction.退货功能))
                {
                    if (fmgrant.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            }
            else if (!isGrant.Success)
            {
                new Messages(isGrant.Message.FirstOrDefault(), false).ShowDialog();
                this.Close();
            }


            // A saved column layout for this form is looked up under ReportLayout by the form
            // title. When it is present it is deserialised, and further down it replaces the
            // built-in columns; an empty or missing file keeps the defaults.
            var loadingConfigText = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
            if (loadingConfigText != null && loadingConfigText != "")
            {
                _headList_Custom = JsonConvert.DeserializeObject<List<LsTableLine>>(loadingConfigText);
            }
            _headList = new List<LsTableLine>();

            // When flag_industry is 90, the grid gets 颜色 and 尺码 columns, and the name, code and
            // member-price columns are narrower. width_rate is a percentage of the header width.
            // The 操作 column's percentage is replaced in BuildBody by whatever width the other
            // columns leave.
            if (LogonModel.user.flag_industry == 90)
            {
                // key is both the caption shown and the value FillBody matches on to choose the
                // cell text. val becomes the label's Name, which Custom_Laout searches for.
                _headList.Add(new LsTableLine { isshow = true, key = "序号", val = "xh", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "条码", val = "barcode", width_rate = 10, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "商品名称", val = "mc", width_rate = 17, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "单位", val = "dw", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "颜色", val = "color", width_rate = 4, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "尺码", val = "size", width_rate = 4, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "原价", val = "je_dj", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "折扣", val = "zk", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "现价", val = "je_dj_new", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "数量", val = "sl", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "小计", val = "xj", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "规格", val = "gg", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "编码", val = "bm", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "会员价", val = "je_hy", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "操作", val = "cz", width_rate = 7, align = 1 });
            }
            else
            {
                _headList.Add(new LsTableLine { isshow = true, key = "序号", val = "xh", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "条码", val = "barcode", width_rate = 10, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "商品名称", val = "mc", width_rate = 18, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "单位", val = "dw", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "原价", val = "je_dj", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "折扣", val = "zk", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "现价", val = "je_dj_new", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "数量", val = "sl", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "小计", val = "xj", width_rate = 7, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "规格", val = "gg", width_rate = 5, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "编码", val = "bm", width_rate = 10, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "会员价", val = "je_hy", width_rate = 10, align = 1 });
                _headList.Add(new LsTableLine { isshow = true, key = "操作", val = "cz", width_rate = 7, align = 1 });
            }
            var localList = _localbll.Get();
            _dzc_bs = localList.FirstOrDefault(t => t.bm == "dzc_bs")?.value;

            // A saved layout wins over the defaults. From here on both fields refer to the same
            // list until the settings dialog supplies a new one.
            if (_headList_Custom != null)
            {
                _headList = _headList_Custom;
            }

            // BuildBody is given the head panel. It draws the header labels and stores each
            // column's pixel width into the layout items. FillBody and Custom_Laout read those
            // widths later, so this has to run before the first redraw in refresh().
            BuildBody(head);
            Custom_Laout();

            //获取优惠券支付类型
            var couponPay = new Tb_PayBLL().GetAllList().FirstOrDefault(a => a.flag_type == 6);
            // Stores the payment id of the coupon type (flag_type 6), if one exists.
            // btnBackOrder_Click uses it to find coupon payments in the original sale and refund a
            // proportional share of them.
            if (couponPay != null)
            {
                _id_pay_yhq = couponPay.id;
            }

            //获取大赢家优惠券支付类型
            var dycouponPay = new Tb_PayBLL().GetAllList().FirstOrDefault(a => a.flag_type == 44);
            // Same lookup for the coupon type with flag_type 44, which btnBackOrder_Click handles
            // with the same proportional rule.
            if (dycouponPay != null)
            {
                _id_pay_dy_yhq = dycouponPay.id;
            }

            string realtimepromotion = _localbll.GettUIIni("realtimepromotion");
            if (!string.IsNullOrEmpty(realtimepromotion))
            {
                _realtimepromotion = realtimepromotion == "1";
            }
            // refresh() resets member, clerk, header, rows and payments, and draws an empty grid.
            // It runs before yindan further down, so the rows loaded for a passed-in sale are not
            // cleared afterwards.
            refresh();

            var refund_exec_cx = _localbll.GettUIIni("refund_exec_cx");
            // When this is "1", the original-route refund is never offered; Showrefund_all hides
            // the option and btnBackOrder_Click skips it.
            _not_original_refund = _localbll.Get().FirstOrDefault(a => a.bm == "not_original_refund")?.value;

            if (!string.IsNullOrEmpty(refund_exec_cx))
            {
                // Setting Checked raises ck_IsCx_CheckedChanged whenever the value differs from
                // the designer default, which is checked. Because _lines is empty at this point,
                // that handler goes through fully: it saves the value back to the ini and calls
                // UpdateLine(null).
                _refund_exec_cx = ck_IsCx.Checked = refund_exec_cx == "1" ? true : false;
            }
            else
            {
                _refund_exec_cx = ck_IsCx.Checked = false;
            }

            ShowScale();

            // For a sale passed to the constructor, the refund is marked as a by-order refund that
            // has not been edited, and yindan builds its rows at once.
            if (_out_yindan)
            {
                Is_Order_Refund = true;
                Is_Order_Update = false;
                yindan();
            }
            // These three captions are translated through LangUtil once the form is loaded.
            label1.Text = LangUtil.GetLanguageText(label1.Text);
            headPrevious.Text = LangUtil.GetLanguageText(headPrevious.Text);
            headNext.Text = LangUtil.GetLanguageText(headNext.Text);
        }

        /// <summary>
        /// 输入框搜索商品
        /// </summary>
        /// <param name="str"></param>
        public void SearchValue(Model.Tb_Shopsp model, string str)
        {
            // With no model given, the text is searched. One hit is added directly. Several hits
            // open FrmSearchFood, and closing it without a choice adds nothing. A single
            // Tb_Shopsp_Query result is added with its own sl, dj and je and with IsPlu true,
            // which stops ViewLine from reading the scale for it.
            if (model == null)
            {
                var search_res = new SearchGoodsBLL().Search(str, false, true, false);
                if (search_res.Success)
                {
                    if (search_res.Data is List<Tb_Shopsp> models)
                    {
                        if (models.Count == 1)
                        {
                            model = models.FirstOrDefault();
                        }
                        else
                        {
                            using (var frm = new FrmSearchFood(models))
                            {
                                frm.TransfEvent += (Tb_Shopsp r) =>
                                {
                                    model = r;
                                };
                                frm.ShowDialog(this);
                                frm.Dispose();
                            }
                        }

                        if (model != null)
                        {
                            ViewLine(model);
                        }
                    }
                    else if (search_res.Data is Tb_Shopsp_Query model_query)
                    {
                        ViewLine(model_query, model_query.sl, model_query.dj, model_query.je, true);
                    }
                }
                else
                {
                    // A failed search only shows a message; the list is left unchanged.
                    using (var messages = new Messages("商品不存在，请重新输入!", false))
                    {
                        messages.ShowDialog();
                    }
                }
            }
            else
            {
                ViewLine(model);
            }
        }

        //电子秤
        public void ShowScale()
        {
            // The scale counts as linked when enable_identify is "1" in the AI settings ini, or
            // when the local setting dzc_is_link is "1". Only then is the shared FrmScale from
            // MainController attached and the scale settings read.
            var loadini = new IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = loadini.GetValue("parameter", "enable_identify");
            if (_enable_identify == "1")
            {
                _dzc_is_link = "1";
            }
            else
            {
                _dzc_is_link = _localbll.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            }

            if (_dzc_is_link == "1" || _enable_identify == "1")
            {
                _frmScale = nav.FrmScale;
                // Whenever the weight label changes to zero, a negative value or text that does
                // not parse, the cached last weight is reset to 0.
                _frmScale.lblWeight.TextChanged += (_o, _e) =>
                {
                    _ = decimal.TryParse(_frmScale.lblWeight.Text, out decimal result_now_weight);
                    if (result_now_weight <= 0)
                    {
                        result_last_weight = 0;
                    }
                };

                // When dzc_is_read_wdzl is 1, a stable reading is required: ViewLine rejects a
                // weight whose Tag does not parse as true. A missing setting parses to 0.
                int.TryParse(_localbll.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
                _dzc_realtime_show_zl = _localbll.Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;
                _dzc_show_type = _localbll.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
            }

        }

        private Model.Tb_Shopsp tb_shopsp = new Tb_Shopsp();

        /// <summary>
        /// The refund list. Its xh values are 1-based row numbers, and rows are looked up, paged
        /// and matched to grid panels by them. Several methods replace the list object (through ref
        /// calls and OrderBy), so code should always read the field again rather than keep an old
        /// reference.
        /// </summary>
        private List<Model.Line> _lines = new List<Line>();

        /// <summary>
        /// 商品列表行数
        /// </summary>
        private int _pagesize = 10;

        /// <summary>
        /// 当前商品列表页数
        /// </summary>
        private int _pageindex = 1;

        /// <summary>
        /// 1:收款
        /// 2:银行卡
        /// 3:储值卡
        /// 4:支付宝
        /// 5:微信
        /// 99:其他
        /// </summary>
        private int pay_key = 1;

        /// <summary>
        /// 优惠券支付id
        /// </summary>
        private string _id_pay_yhq = string.Empty;

        /// <summary>
        /// 大赢家优惠券支付id
        /// </summary>
        private string _id_pay_dy_yhq = string.Empty;

        /// <summary>
        /// Read in Load from the local setting not_original_refund. When it is "1", Showrefund_all
        /// hides the original-route option and btnBackOrder_Click always opens FrmPayment.
        /// </summary>
        string _not_original_refund = "0";

        /// <summary>
        /// 允许部分单退货
        /// </summary>
        string pos_allow_more_th = "0";

        public string _enable_identify = "0";

        /// <summary>
        /// 导航服务对象
        /// </summary>
        private MainController nav = new MainController();

        private bool first = true;

        /// <summary>
        /// The custom hotkey table is loaded once, when the form is created; ProcessCmdKey compares
        /// each key press with its key_name values.
        /// </summary>
        List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();

        /// <summary>
        /// 选择行 缓存
        /// </summary>
        private FlowLayoutPanel _select_panel;

        #endregion

        /// <summary>
        /// Adds one goods item as a refund row. It maps the goods into a Line and fills in price
        /// and amounts, reads a weight for scale goods, asks for a price when it is 0, and merges
        /// into an existing plain row when that is allowed. It then reprices the whole list and
        /// shows the page holding the row. dj and je default to the retail price and to price ×
        /// quantity when passed as 0: dj_ls 12.5 with sl 2 gives dj 12.5 and je 25.
        /// </summary>
        private void ViewLine(Model.Tb_Shopsp model, decimal sl = 1, decimal dj = 0, decimal je = 0, bool IsPlu = false)
        {
            decimal weight = 0;
            _line = EntityUtil.Mapper<Line, Tb_Shopsp>(model);

            _line.sl = sl;
            // zk 1 means no discount, so je_zk below equals the row amount at this point.
            _line.zk = 1;
            _line.dj_ls = model.dj_ls.Digit(_dj_digit);
            _line.dj = dj == 0 ? model.dj_ls.Digit(_dj_digit) : dj;
            _line.id_shopsp = model.id;
            _line.dw = model.dw;
            _line.je = je == 0 ? (_line.dj * _line.sl).Digit(_je_digit) : je.Digit(_je_digit);
            _line.je_ys = _line.je;
            // Rows whose dzc_type is "je" take the discounted amount from je; all other rows use
            // dj × sl × zk. With zk 1 both give the same value.
            if (_line.dzc_type != "je")
            {
                _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_je_digit);
            }
            else
            {
                _line.je_zk = (_line.je * _line.zk).Digit(_je_digit);
            }
            _line.is_dj_hy = 0;
            _line.bz = string.Empty;
            // flag_dj is 1 when the price differs from the retail price. Such a row is also kept
            // out of merging further down.
            _line.flag_dj = _line.dj_ls == _line.dj ? 0 : 1;
            _line.flag_th = true;
            _line.bz = model.bz;

            // For no-code goods (id_sp "0"), the wmsp_nozk setting "1" marks the row as
            // non-discountable and switches off promotion execution for it.
            if (_line.id_sp == "0")
            {
                var zd_wmsp_nozk = _localbll.Get().FirstOrDefault(a => a.bm == "wmsp_nozk")?.value;
                if (zd_wmsp_nozk == "1")
                {
                    _line.flag_nozk = 1;
                    _line.exec_cx = false;
                }
            }

            // A weight is read only when the scale is linked, the goods have flag_czfs 1, neither
            // a price nor an amount was passed in, and the item did not come from a
            // Tb_Shopsp_Query result.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
            {
                if (dj <= 0 && je <= 0)
                {
                    if (!IsPlu)
                    {
                        _frmScale.lblPrice.Text = (_line.dj).Digit(_dj_digit).ToString();
                        // Show type "1" opens the scale dialog. Cancelling aborts the add, a
                        // weight of 0 or less is rejected, and with stable reading required an
                        // unstable weight is rejected too. The dialog's price label is set first
                        // so it can show the price.
                        if (_dzc_show_type == "1")
                        {
                            _frmScale.txtName.Text = _line.mc;
                            if (_frmScale.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                            {
                                return;
                            }
                            decimal.TryParse(_frmScale.txtWeight.Text, out weight);
                            bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out var isFinsh);
                            if (weight <= 0)
                            {
                                using (var msg = new Messages("重量不能为零", false))
                                {
                                    msg.ShowDialog();
                                    return;
                                }
                            }
                            if (_dzc_is_read_wdzl == 1 && isFinsh != true)
                            {
                                using (var msg = new Messages("重量不稳定", false))
                                {
                                    msg.ShowDialog();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the live weight label is read. With no weight, FrmZL lets
                            // the cashier enter a quantity, and the row it returns replaces _line.
                            // With a weight, only the stability rule is checked.
                            decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                            bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out var isFinsh);
                            if (weight <= 0)
                            {
                                using (var frm_zlsp = new FrmZL(_line, _frmScale.dw_last))
                                {
                                    frm_zlsp.TransfEvent += (Line line) =>
                                    {
                                        weight = line.sl;
                                        _line = line;
                                    };
                                    frm_zlsp.ShowDialog(this);
                                }
                                //电子秤图片展示
                                if (_dzc_realtime_show_zl == "1")
                                {
                                    nav.OpenForm(FormName.FrmScalesImg, false, false);
                                }
                            }
                            else
                            {
                                if (_dzc_is_read_wdzl == 1 && isFinsh != true)
                                {
                                    using (var msg = new Messages("重量不稳定", false))
                                    {
                                        msg.ShowDialog();
                                        return;
                                    }
                                }
                            }
                        }

                        // All the routes above end here: a weight that is still 0 or less aborts
                        // without adding the row.
                        if (weight <= 0)
                        {
                            using (var messages = new Messages("请放商品后再操作", false))
                            {
                                messages.ShowDialog();
                                return;
                            }
                        }
                    }
                }
            }

            // A zero price opens FrmPrice. If the price is still 0 afterwards, a warning is shown
            // but the row is added anyway.
            if (_line.dj == 0)
            {
                using (var frm = new FrmPrice(_line, _lines, _head?.id, _head?.dh))
                {
                    frm.TransfEvent += (Line line) =>
                    {
                        _line = line;
                    };
                    frm.ShowDialog(this);
                }
                //当弹出修改单价窗口时强制修改单价，否则没有改之前单价为0
                if (_line.dj == 0)
                {
                    using (var messages = new Messages("单价为0,请检查是否正常", false))
                    {
                        messages.ShowDialog();
                    }
                }
            }

            // For scale goods the weight becomes the quantity. When _conver_units is "1" and _unit
            // is "2", the reading is doubled first, so 0.75 becomes 1.5.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && !IsPlu)
            {
                if (_frmScale._conver_units == "1" && _frmScale._unit == "2")
                {
                    weight *= 2;
                }
                _line.sl = weight;
            }

            string mergextsp = _localbll.Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;
            // A new row merges into an existing one only when both are the same goods and all of
            // these hold: the existing row is not weighed, its price is unchanged, it has no time
            // card, and its price is not zero; neither row has a zkm; the goods are not no-code
            // goods. The mergextsp setting must also not be "0"; a missing setting allows merging.
            var selectLine = _lines.FirstOrDefault(t => t.id_sp == _line.id_sp && t.flag_czfs != 1 && _line.id_sp != "0" && t.flag_dj == 0 && t.id_timecard == "" && t.dj != 0 && string.IsNullOrEmpty(t.zkm) && string.IsNullOrEmpty(_line.zkm));
            if (selectLine != null && mergextsp != "0")
            {
                // On a merge, the existing row's quantity grows and the amounts are worked out on
                // _line, which is not added to the list. _line takes the existing xh so that the
                // paging and highlighting below land on the merged row.
                selectLine.sl += _line.sl;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                _line.xh = selectLine.xh;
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
                // A new row gets the highest xh plus one (1 for an empty list) and a fresh GUID
                // id. The list is then re-sorted by xh.
                if (_lines != null && _lines.Count > 0)
                {
                    _line.xh = _lines.Max(t => t.xh) + 1;
                }
                else
                {
                    _line.xh = 1;
                }
                _line.id = Guid.NewGuid().ToString();
                _lines.Add(_line);
                _lines = _lines.OrderBy(t => t.xh).ToList();
            }


            // Whole-list repricing after the add, with the path chosen by _refund_exec_cx. Both
            // calls pass _lines by ref and may replace the list object.
            if (_refund_exec_cx)
            {
                PriceFactory priceFactory = new PriceFactory();
                priceFactory.Create().Execute(_member, ref _lines);
                priceFactory.Create().Execute(_member, ref _lines, true);
            }
            else
            {

                new RefreshFormula().Refresh(ref _lines, null, _member, true);
            }
            // sumPage is the ceiling of count / _pagesize. The last page is tried first; if the
            // row's xh lies strictly inside it, past its first row, that page is shown. Otherwise
            // the page is (xh − 1) / _pagesize. Example with 23 rows and page size 10: sumPage 3
            // and the last page covers 21–30, so xh 23 shows page 2, while xh 5 gives (5 − 1) / 10
            // = 0.
            int sumPage = (this._lines.Count + _pagesize - 1) / _pagesize;
            _pageindex = sumPage - 1;
            List<Line> limits = null;
            if (_pageindex * _pagesize + 1 < _line.xh && _line.xh < (_pageindex + 1) * _pagesize)
            {
                limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            }
            else
            {
                _pageindex = (_line.xh - 1) / _pagesize;
                limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            }


            // Passing _line lets FillBody highlight the row just added or merged.
            FillBody(this.body, this._lines, limits, _line);
            Statistical(_lines); //统计

            // One log line per added item, with its price, discount and promotion fields, as a
            // record of what was scanned.
            Log.Info($"选中商品 ID:{_line.id} 编码:{_line.bm}  名称:{_line.mc} 数量:{_line.sl} 单价:{_line.dj} 金额:{_line.je} 折扣:{_line.zk} 原价:{_line.dj_ls} 促销:{_line.je_yh_cx} 特价:{_line.dj_tj} 会员价:{_line.dj_hy}");
        }

        #region 商品搜索
        // 清除搜索
        private void btnClean_Click(object sender, EventArgs e)
        {
            txtSearch.Text = string.Empty;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="lines"></param>
        public void Statistical(List<Line> lines)
        {
            // Writes the three totals and the refund button caption from the given rows; null is
            // treated as an empty list, which gives zeros. The piece count adds the quantity of
            // rows with flag_czfs 0 and counts 1 for every other row, so two units plus one
            // weighed 0.8 item gives 3.
            if (lines == null)
            {
                lines = new List<Line>();
            }
            lbl_total_sl.Text = string.Format("{0}", lines.Sum(t => t.flag_czfs == 0 ? t.sl : 1).Digit(_sl_digit));
            lbl_total_je.Text = string.Format("{0}", lines.Sum(t => t.je_ys).Digit(_je_digit));
            // The total discount adds, for each row, its own discount je_yh_total and its shares
            // of the bill-level and payment discounts, each rounded before summing.
            lbl_total_yh.Text = string.Format("{0}", lines.Sum(t => t.je_yh_total.Digit(_je_digit) + t.je_yh_fp.Digit(_je_digit) + t.je_payyh_fp.Digit(_je_digit)).Digit(_je_digit));
            // The refund amount on the button is the sum over rows of je_ys minus je_yh_fp and
            // je_payyh_fp, each rounded. Example: je_ys 30 with shares 2 and 1 gives 27.
            btnOrderBack.Text = string.Format("{0} {1}{2}", LangUtil.GetLanguageText("退款"), ParamController._money_symbol, lines.Sum(t => t.je_ys.Digit(_je_digit) - t.je_yh_fp.Digit(_je_digit) - t.je_payyh_fp.Digit(_je_digit)));
        }

        /// <summary>
        /// 渲染表体
        /// </summary>
        /// <param name="body"></param>
        public void BuildBody(FlowLayoutPanel body)
        {
            // Draws the header row only once. If the container already has controls it returns at
            // once, so later layout changes go through Custom_Laout instead.
            if (body.Controls.Count > 0)
            {
                return;
            }

            body.Controls.Clear();



            int height_content = 45;
            int height = 44;
            int width = body.Width;
            _bodysize = body.Height / height - 2;
            FlowLayoutPanel fpanel = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(247, 247, 247),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, height_content),
            };
            int index = 0;
            foreach (var headItem in _headList)
            {
                // Each header label is named after the column's val so Custom_Laout can find it.
                // Its width is width_rate percent of the row, for example 10 percent of 1183
                // pixels gives 118.
                Label lb = new Label()
                {
                    Name = headItem.val,
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.FromArgb(247, 247, 247),
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = height,
                    Text = headItem.key,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Width = Convert.ToInt32(fpanel.Width / 100.00 * headItem.width_rate),
                    Visible = headItem.isshow,
                };
                headItem.width = lb.Width;
                // The 操作 column takes the width the earlier columns leave, which index holds.
                // Columns hidden by isshow still count towards index. The gear icon on this column
                // opens the layout settings.
                if (headItem.key == "操作")
                {
                    lb.Width = fpanel.Width - index;
                    headItem.width = lb.Width;

                    Label lbl_seting = new Label()
                    {
                        Image = UI.Properties.Resources.icon_set,
                        Size = new Size(20, 20),
                        Location = new Point(lb.Width - 25, (lb.Height - 20) / 2),
                    };
                    lbl_seting.Click += Lbl_seting_Click;
                    lb.Controls.Add(lbl_seting);
                }
                index += lb.Width;
                fpanel.Controls.Add(lb);
            }
            body.Controls.Add(fpanel);

            // Without a saved layout, the defaults mapped through EntityUtil.Mapper become the
            // editable layout. The mapping runs after the widths were filled in above.
            if(_headList_Custom == null)
            {
                _headList_Custom = EntityUtil.Mapper<LsTableLine, LsTableLine>(_headList);
            }

        }
        /// <summary>
        /// 菜单布局
        /// </summary>
        public void Custom_Laout()
        {


            // Applies the editable layout to the controls already on screen. Every header and row
            // label whose Name equals a column's val gets that column's width and visibility. Rows
            // that FillBody draws later take their widths from _headList instead.
            if (_headList_Custom == null)
                return;

            foreach (var custom_New in _headList_Custom)
            {
                var custom_head = head.Controls.Find(custom_New.val, true).FirstOrDefault();
                var custom_bodys = body.Controls.Find(custom_New.val, true);
                if (custom_head != null)
                {
                    custom_head.Visible = custom_New.isshow;
                    custom_head.Width = custom_New.width;
                }
                custom_bodys.Foreach(a =>
                {
                    a.Width = custom_New.width;
                    a.Visible = custom_New.isshow;
                });
            }
        }
        /// <summary>
        /// 布局设置
        /// </summary>
        private void Lbl_seting_Click(object sender, EventArgs e)
        {
            // Opens the layout editor with the current layout and the header width. Its callback
            // replaces both lists, but the new widths are applied to the screen only when the
            // dialog returns OK.
            using (var frmOrderSetting = new FrmSheetSetting(_headList_Custom, this.Text, head.Width))
            {
                frmOrderSetting.TransfEvent += (List<LsTableLine> list) =>
                {
                    _headList_Custom = list;
                    this._headList = EntityUtil.Mapper<LsTableLine, LsTableLine>(_headList_Custom);
                };
                if (frmOrderSetting.ShowDialog(this) == DialogResult.OK)
                {
                    Custom_Laout();
                }
            }
        }
        /// <summary>
        /// 填充表体
        /// </summary>
        /// <param name="container"></param>
        /// <param name="lines"></param>
        public void FillBody(FlowLayoutPanel container, List<Line> lines, List<Line> limits, Line line_temp = null)
        {
            // Redraws the grid. It removes the old rows, then draws one panel per row in limits,
            // or per row of lines when limits is null, with one label per column of _headList.
            // Finally it highlights a row. A panel's Tag is its Line, and its AccessibleName is
            // content_ followed by its 1-based position on the page; selection and arrow keys rely
            // on both.
            FrmBaseExtension.RemoveControls(this.body);

            List<Line> _limits = lines;
            if (limits != null)
            {
                _limits = limits;
            }
            int height_content = 44;
            int height = 44;
            int width = body.Width;
            // _bodysize is the number of 44-pixel rows that fit, less two. With the designer's
            // body height of 457 that is 10 − 2 = 8.
            _bodysize = body.Height / height - 2;
            for (int i = 1; i <= _limits.Count; i++)
            {
                var line = _limits[i - 1];
                FlowLayoutPanel fpanel = new FlowLayoutPanel()
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 0, 0, 0),
                    Location = new Point(0, 1),
                    Size = new Size(width, height_content),
                    AccessibleName = "content_" + i
                };
                foreach (var headItem in this._headList)
                {
                    Label lb = new Label()
                    {
                        Name = headItem.val,
                        Padding = new Padding(0, 0, 0, 0),
                        Margin = new Padding(0, 0, 0, 0),
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Height = height,
                        Text = headItem.key,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Width = headItem.width,
                        Visible = headItem.isshow,

                    };

                    // Cell text is chosen by the column's key caption. A key that is not listed
                    // keeps the caption itself as its text.
                    if (headItem.key == "序号")
                        lb.Text = line.xh.ToString();
                    else if (headItem.key == "条码")
                        lb.Text = line.barcode?.ToString();
                    else if (headItem.key == "商品名称")
                        lb.Text = line.mc.ToString();
                    else if (headItem.key == "单位")
                        lb.Text = line.dw?.ToString();
                    else if (headItem.key == "原价")
                        lb.Text = ParamController._money_symbol + line.dj_ls.Digit(_dj_digit).ToString();
                    else if (headItem.key == "折扣")
                        lb.Text = line.zk.ToString();
                    else if (headItem.key == "现价")
                        lb.Text = ParamController._money_symbol + line.dj.Digit(_dj_digit).ToString();
                    else if (headItem.key == "数量")
                        lb.Text = line.sl.Digit(_sl_digit).ToString();
                    else if (headItem.key == "小计")
                        lb.Text = ParamController._money_symbol + line.je_ys.Digit(_je_digit).ToString();
                    else if (headItem.key == "规格")
                        lb.Text = line.gg?.ToString();
                    else if (headItem.key == "编码")
                        lb.Text = line.bm?.ToString();
                    else if (headItem.key == "会员价")
                        lb.Text = line.dj_hy.Digit(_je_digit).ToString();
                    else if (headItem.key == "颜色")
                        lb.Text = line.color;
                    else if (headItem.key == "尺码")
                        lb.Text = line.size;
                    else if (headItem.key == "操作")
                    {
                        // The 操作 cell holds the edit and delete icons. Both handlers find the row
                        // through the Tag of the icon's parent label, which is set here.
                        lb.Text = "";
                        lb.Tag = line;
                        var editButton = new Label()
                        {
                            Name = "btn_edit",
                            Image = Properties.Resources.icon_edit,
                            AutoSize = false,
                            Size = new Size(21, 21),
                            Location = new Point(0, (lb.Height - 21) / 2)
                        };
                        var deleteButton = new Label()
                        {
                            Name = "btn_del",
                            Image = UI.Properties.Resources.ljt,
                            AutoSize = false,
                            Size = new Size(21, 21),
                            Location = new Point(lb.Width - 25, (lb.Height - 21) / 2),
                        };
                        editButton.Click += new EventHandler(btn_edit_Click);
                        deleteButton.Click += new EventHandler(btn_del_Click);
                        lb.Controls.Add(editButton);
                        lb.Controls.Add(deleteButton);
                    }

                    fpanel.Controls.Add(lb);
                    fpanel.Tag = line;
                    // A mouse press on any cell selects its row through Bm_Click.
                    lb.MouseDown += Bm_Click;
                }
                body.Controls.Add(fpanel);
                var lines2 = new Label()
                {
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    Name = "line",
                    Size = new Size(fpanel.Width, 1),
                    BackColor = Color.FromArgb(228, 228, 228)
                };
                body.Controls.Add(lines2);
                var bll = new Tb_ShopspBLL();
                // Inside the loop, the row highlighted is the one whose xh equals line_temp's xh
                // and is not 0.
                if (!((i == lines.Count - 1 && line == null) || (line?.xh == line_temp?.xh && line?.xh != 0) || (line == null && i == _limits.Count - 1 && lines.Count > _pagesize)))
                {
                    continue;
                }
                select_row_color(fpanel);
            }

            // The old panels are gone, so the previous selection is looked up again by
            // AccessibleName. If it is found it is highlighted, which overrides the line_temp
            // highlight. With no previous selection, the highest xh on the page is chosen; an xh
            // above _pagesize is taken modulo _pagesize, so xh 13 with page size 10 selects
            // content_3.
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
                    int xh = limits.Max(b => b.xh);
                    if (xh > _pagesize)
                    {
                        xh = xh % _pagesize;
                    }
                    var selcet_panel = body.Controls.Find<FlowLayoutPanel>(true).LastOrDefault(a => a.AccessibleName == "content_" + xh);
                    if (selcet_panel != null)
                    {
                        select_row_color(selcet_panel);
                    }
                }
            }
        }
        #endregion
        #region 整单退货
        /// <summary>
        /// 确认退款
        /// </summary>
        private void btnBackOrder_Click(object sender, EventArgs e)
        {
            // Starts paying the refund; it does nothing while the list is empty. It may require a
            // clerk and it adjusts the bill discount. It then builds, from the original payments,
            // the preset refund lines for coupons, stored-value card, points and time card.
            // Finally it either hands over to btn_refund_order_Click or opens FrmPayment.
            if (_lines.Count <= 0)
            {
                return;
            }

            int need_yyy = 0;
            int.TryParse(_localbll.Get().FirstOrDefault(a => a.bm == "need_yyy")?.value, out need_yyy);
            // When need_yyy is 1, a clerk is required. If none is set, the clerk picker opens, and
            // the refund stops if the picker closes without a choice.
            if (need_yyy == 1)
            {
                if (_user == null)
                {
                    btn_yyy_Click(btn_yyy, null);

                    if (_user == null)
                    {
                        return;
                    }
                }
            }

            if (_head != null)
            {
                // For a sale with a bill discount, je_yhzd is recomputed from the rows: the sum of
                // je_yh_fp minus (je_ys of discountable rows) × (1 − zk). Example: shares 3,
                // discountable je_ys 50 and zk 0.9 give 3 − 50 × 0.1 = −2.
                if (_head.je_yhzd != 0)
                {
                    if (_head.zk != 1 || _head.je_yhzd != 0)
                    {
                        _head.je_yhzd = (_lines.Sum(a => a.je_yh_fp) - _lines.Where(a => (a.flag_nozk != 1)).Sum(a => a.je_ys) * (1 - _head.zk)).Digit(_je_digit);
                    }
                }
            }

            // The refund is tied to the original sale only when refunding by order; otherwise the
            // origin is empty.
            string id_bill_origin = this.Is_Order_Refund ? this.ls.id : "";
            Model.Td_Pos_Sk _sk_refund = null;
            List<Model.Td_Pos_Sk> _sks = new List<Model.Td_Pos_Sk>();
            List<Model.Tb_Pay> _allpays = new Tb_PayBLL().GetAllList();
            // The rows for the payment step are mapped from _lines here, before the recalculation
            // further down in this method.
            var body = EntityUtil.Mapper<Line, Model.Line>(_lines);

            //处理优惠券支付
            var paysk_yhq = sksList.Where(a => a.id_pay == _id_pay_yhq);
            if (paysk_yhq != null && paysk_yhq.Count() > 0)
            {
                // Coupon payments are refunded in proportion to the goods refunded: original
                // coupon total ÷ original goods total × refunded goods total. Example: a 10 coupon
                // on a 100 sale, refunding 40 of goods, gives 10 / 100 × 40 = 4. The first coupon
                // payment serves as the template for the one refund line.
                var je = Utility.DecimalExtension.Digit(paysk_yhq.Sum(a => a.je) / bodyList_bak.Sum(a => a.je) * body.Sum(a => a.je), _je_digit);
                var sk = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(paysk_yhq.FirstOrDefault());
                sk.je = je;
                _sks.Add(sk);
            }

            //处理原单使用的大赢家优惠卷
            var paysk_dy_yhq = sksList.Where(a => a.id_pay == _id_pay_dy_yhq);
            if (paysk_dy_yhq != null && paysk_dy_yhq.Count() > 0)
            {
                // The coupon type with flag_type 44 is shared out by the same rule. Its first
                // payment is the template, and only that one line is added.
                var je = Utility.DecimalExtension.Digit(paysk_dy_yhq.Sum(a => a.je) / bodyList_bak.Sum(a => a.je) * body.Sum(a => a.je), _je_digit);
                var sk = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(paysk_dy_yhq.FirstOrDefault());
                sk.je = je;
                _sks.Add(sk);
            }

            //处理储值卡
            var pay_czk = _allpays.FirstOrDefault(a => a.flag_type == 3);
            // Stored-value card payments (flag_type 3) are passed on at their original amounts,
            // one line for each original payment.
            if (pay_czk != null)
            {
                List<Td_Ls_Skc> paysk_czk = sksList.Where(a => a.id_pay == pay_czk.id).ToList();
                if (paysk_czk != null && paysk_czk.Count() > 0)
                {
                    List<Td_Pos_Sk> sk = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(paysk_czk);
                    _sks.AddRange(sk);
                }

            }

            //处理积分兑现
            var pay_jfdx = _allpays.FirstOrDefault(a => a.flag_type == 7);
            // For points redemption (flag_type 7), only the first such payment is passed on, at
            // its original amount.
            if (pay_jfdx != null)
            {
                var skc = sksList.FirstOrDefault(a => a.id_pay == pay_jfdx.id);
                if (skc != null)
                {
                    var sk = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(skc);
                    _sks.Add(sk);
                }
            }

            //处理次卡支付
            var pay_ck = _allpays.FirstOrDefault(a => a.flag_type == 8);
            if (pay_ck != null)
            {
                // For the time card (flag_type 8), when any refunded row used a time card, the
                // first time-card payment's je is set to the sum of those rows' je_ys, and that
                // payment is then mapped.
                if (body.Any(a => !string.IsNullOrEmpty(a.id_timecard)))
                {
                    var skc = sksList.FirstOrDefault(a => a.id_pay == pay_ck.id);
                    if (skc != null)
                    {
                        skc.je = body.Where(a => !string.IsNullOrEmpty(a.id_timecard)).Sum(a => (a.je_ys).Digit(_je_digit));
                        var sk = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(skc);
                        _sks.Add(sk);
                    }
                }
            }

            //重算优惠
            if (!this.Is_Order_Refund || this.Is_Order_Update)
            {
                // Only a refund built by scanning goods, or an order refund the cashier has
                // edited, is recalculated. An order refund left untouched keeps the prices and
                // discounts copied from the sale.
                new RefreshFormula().Refresh(ref _lines, null, _member, true);
            }

            if (_not_original_refund != "1")  //设置里面选项 不让原路退款
            {
                // With the original-route checkbox shown and ticked, the header, the mapped rows
                // and the preset payments go to btn_refund_order_Click, and FrmPayment is skipped.
                if (ck_refund_all.Visible && ck_refund_all.Checked)
                {
                    this.btn_refund_order_Click(_head, body, _sks);
                    return;
                }
            }

            Log.Info($"进入退款界面");

            // pay_key preselects a payment method when a hotkey started the refund. The full list
            // of original payments is handed over through _sk_refund_all.
            using (var frmpayment = new FrmPayment(body, _member, _user, "", id_bill_origin, false, pay_key, _head, _sks, true))
            {
                frmpayment._sk_refund_all = this.sksList;
                // If a member is chosen inside the payment dialog, prices are refreshed for that
                // member and the grid is redrawn. Errors are logged and not passed back into the
                // dialog.
                frmpayment.TransfEvent += (Model.Member o) =>
                {
                    try
                    {
                        new RefreshFormula().refreshMember(o, _member, _lines);
                        _member = o;
                        BindMember();
                        this.Log.Info("退款付款界面选择会员异步回调");
                    }
                    catch (Exception ex)
                    {
                        this.Log.Error($"关闭退款支付页面，回调刷新绑定:{ex.Message}{ex.StackTrace}");
                    }

                };

                List<Td_Pos_Sk> td_pos_sk = null;
                // The final payments come back through TransfEventSks. After OK they are listed in
                // the success message with the absolute value of each amount.
                frmpayment.TransfEventSks += (List<Td_Pos_Sk> sks) =>
                {
                    td_pos_sk = sks;
                };

                if (frmpayment.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string msg = "";
                    List<Tb_Pay> allPay = new Tb_PayBLL().GetAllList();
                    foreach (var item in td_pos_sk)
                    {
                        var pay = allPay.Where(a => a.id == item.id_pay).FirstOrDefault();
                        msg += string.Format("{0}{1}{2}  ", pay?.mc, ParamController._money_symbol, Math.Abs(item.je));
                    }

                    using (var messages = new Messages((LangUtil.GetLanguageText("退款成功，请提醒顾客留意退款信息") + "\r\n " + LangUtil.GetLanguageText("退款明细") + "：" + msg), true))
                    {
                        messages.ShowDialog(this);
                    }
                    // A refund started from another screen returns OK to its caller and closes.
                    // The reset below still runs on the form as it closes.
                    if (_out_yindan)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }

                    // After a successful refund the form is cleared and returns to item mode.
                    refresh();
                    this.Is_Order_Refund = false;
                    this.Is_Order_Update = false;
                }
            }
        }
        #endregion
        #region 绑定页面事件
        private void Label_Click(object sender, EventArgs e)
        {
            // Clicking the placeholder label focuses the search box under it.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The placeholder stays visible only while the search box is empty.
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
        }
        /// <summary>
        /// 会员检索
        /// </summary>
        private void btn_hy_Click(object sender, EventArgs e)
        {
            // Opens the member picker. Its callback stores the member, and BindMember reprices and
            // redraws the rows.
            using (var frm = new FrmMember(_member, "-1"))
            {
                frm.TransfEvent += (Model.Member member) =>
                {
                    _member = member;
                    BindMember();
                };
                frm.ShowDialog(this);
                frm.Dispose();
            }
        }
        /// <summary>
        /// Shows the member on its button, reprices the rows only when no original sale is loaded,
        /// and then shows the last page and the totals. Exceptions are logged and otherwise
        /// ignored.
        /// </summary>
        private void BindMember()
        {
            try
            {
                btn_hy.Tag = _member;
                // Names longer than 7 characters show their first 5 followed by "...", so a
                // 9-character name shows 5 characters; no member shows the translated 选择会员.
                btn_hy.Text = _member == null ? LangUtil.GetLanguageText("选择会员") : (_member?.baseinfo?.name.Length > 7 ? _member?.baseinfo?.name.Substring(0, 5) + "..." : _member?.baseinfo?.name);

                if (_head == null)
                {
                    if (_refund_exec_cx)
                    {
                        PriceFactory priceFactory = new PriceFactory();
                        priceFactory.Create().Execute(_member, ref _lines);
                        priceFactory.Create().Execute(_member, ref _lines, true);
                    }
                    else
                    {
                        new RefreshFormula().Refresh(ref _lines, null, _member, true);
                    }
                }
                // Always jumps to the last page. With no rows, _pageindex becomes −1, and Skip
                // treats a negative count as 0, so the page is simply empty.
                int sumPage = (_lines.Count + _pagesize - 1) / _pagesize;
                _pageindex = sumPage - 1;
                List<Line> limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                FillBody(this.body, _lines, limits);
                Statistical(_lines);
            }

            catch (Exception ex)
            {
                this.Log.Info(ex.Message);
            }
        }
        /// <summary>
        /// 营业员点击事件
        /// </summary>
        private void btn_yyy_Click(object sender, EventArgs e)
        {
            // Opens the clerk picker; bindyyy stores the choice and updates the button.
            using (var frm = new FrmWaiter(_user))
            {
                frm.TransfEvent += (Model.Tb_User user) =>
                {
                    _user = user;
                    bindyyy(user);
                };
                frm.ShowDialog(this);
            }
        }
        //　搜索
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 回车键
            if (e.KeyChar == '\r' && !string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                // Enter with text in the box. In item mode the text is searched as goods. In order
                // mode it is treated as a sale number, and the whole sale is loaded as refund
                // rows.
                string barcode = txtSearch.Text.Trim();

                if (!this.Is_Order_Refund)
                {
                    SearchValue(null, barcode);
                    txtSearch.Text = "";
                    return;
                }
                else
                {
                    // Loading a whole sale is refused while any rows exist.
                    if (_lines.Count > 0)
                    {
                        using (var msg = new Messages("当前已有退货商品,不能再整单退货!", true))
                        {
                            msg.ShowDialog(this);
                            return;
                        }
                    }

                    Hashtable kw = new Hashtable();
                    kw.Add("dh", Model.SCBuild.Equal(barcode));
                    List<Model.Td_Ls_1c> list = BLL.GetList1(barcode);
                    // Only sales with bill type LS010 are kept. No match stops here; several
                    // matches open FrmPrintTicket to pick one, and cancelling stops.
                    list = list.Where(a => a.bm_djlx == "LS010").ToList();
                    if (list.Count <= 0)
                    {
                        using (var msg = new Messages("没有此单号信息!", false))
                        {
                            msg.ShowDialog();

                            return;
                        }
                    }

                    if (list.Count > 1)
                    {
                        using (FrmPrintTicket fmprintTicket = new FrmPrintTicket("re_refund", list))
                        {
                            DialogResult result = fmprintTicket.ShowDialog(this);
                            if (result == System.Windows.Forms.DialogResult.OK)
                            {
                                this.ls = fmprintTicket._selectedOrder;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        this.ls = list[0];
                    }

                    // In this path the already-refunded check always runs, whatever
                    // pos_allow_more_th is set to.
                    if (BLL.IsAlreadyRefund(this.ls.id))
                    {
                        using (var msg = new Messages("当前输入的小票流水号已经退货,不能再退货!", false))
                        {
                            msg.ShowDialog();

                            return;
                        }
                    }

                    // The refund header starts as a mapping of the original sale, with a new id
                    // and a fresh bill number. The clerk is cleared and the rows are rebuilt from
                    // scratch.
                    _head = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1c>(this.ls);
                    _head.id = Guid.NewGuid().ToString();
                    _head.dh = new BLL.Td_Pos_1BLL().BuildBillDhNumber;
                    _user = null;
                    _lines = new List<Model.Line>();

                    // The sale's customer, looked up by id_hy, becomes the member. BindMember runs
                    // before the rows exist, so it only draws an empty grid.
                    if (this.ls.id_hy != null && this.ls.id_hy != "")
                    {
                        var memberOperator = new BLL.MemberBLL().GetMemberByPhone("", this.ls.id_hy);
                        if (memberOperator.Success)
                        {
                            if (memberOperator.Data is Member member)
                            {
                                _member = member;
                                this.BindMember();
                            }
                        }
                    }


                    this.bodyList = new BLL.Td_Ls_2cBLL().GetList(this.ls.id);
                    // Both fields refer to the same list here, so the coupon share in
                    // btnBackOrder_Click compares the refunded rows with the whole sale.
                    this.bodyList_bak = this.bodyList;
                    this.sksList = new BLL.Td_Ls_SkcBLL().GetListBeforeNotUpload(this.ls.id);

                    // Keeps the first row for each id_shopsp, because FindIndex returns the first
                    // match. It then builds a quoted id list with single quotes doubled, ending in
                    // '' so the IN list is never empty. Example: ids A and B give 'A','B',''.
                    var list_body = this.bodyList.Where((x, i) => bodyList.FindIndex(s => s.id_shopsp == x.id_shopsp) == i).ToList();
                    StringBuilder sb = new StringBuilder();
                    foreach (var item in list_body)
                    {
                        sb.Append("'" + item.id_shopsp?.Replace("'", "''") + "',");
                    }
                    sb.Append("''");

                    var param_ = new Hashtable()
                    {
                        { "___",Model.SCBuild.Text(string.Format("a.id in ({0})",sb),null) }
                    };
                    Tb_ShopspBLL bll = new Tb_ShopspBLL();
                    var res = bll.Search(param_);


                    foreach (var item in this.bodyList)
                    {
                        // Goods are matched by id_sp here, while yindan matches by id. A no-code
                        // row with no match gets a placeholder named 无码商品 with unit 个.
                        Tb_Shopsp shopsp = res.FirstOrDefault(s => s.id_sp == item.id_sp);

                        if (shopsp == null && item.id_sp == "0")
                        {
                            shopsp = new Tb_Shopsp_Query();
                            shopsp.mc = "无码商品";
                            shopsp.gg = "个";
                            shopsp.barcode = "";
                        }

                        // Each original row becomes a refund Line carrying its prices, amounts,
                        // promotion data, points and discount shares. Fields that come from the
                        // goods record are left null or 0 when no record was found.
                        var line = new Model.Line();
                        line.bm_djlx = "";
                        line.bm_djlx_zsz = "";
                        line.cx_examine = "";
                        line.cx_style_name = "";
                        line.cx_zh_group = "";
                        line.id_shop = item.id_shop;
                        line.id = Guid.NewGuid().ToString();
                        line.id_sp = item.id_sp;
                        line.id_spfl = shopsp?.id_spfl;
                        line.mc = shopsp?.mc;
                        line.bm = shopsp?.bm;
                        line.barcode = shopsp?.barcode;
                        line.gg = shopsp?.gg;
                        line.je_ys = item.je_ys;

                        line.bz = item.bz;
                        line.dj = item.dj;
                        line.dj_hy = item.dj_hy;
                        line.dj_ls = item.dj_ls;
                        line.dj_tj = item.dj_tj;
                        line.dj_jh = shopsp == null ? 0 : shopsp.dj_jh;
                        line.dw = item.dw;
                        line.id_billcx = item.id_billcx;
                        line.id_billcx_zsz = item.id_billcx_zsz;
                        line.id_shopsp = item.id_shopsp;
                        line.je = item.je;
                        line.je_yh = item.je_yh;
                        line.je_yh_cx = item.je_yh_cx;
                        line.je_yh_cx_zsz = item.je_yh_cx_zsz;
                        line.je_zk = item.je_zk;
                        line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        line.rulename_cx = item.rulename_cx;
                        line.rulename_cx_zsz = item.rulename_cx_zsz;
                        line.sl = item.sl;
                        line.sl_cx = item.sl_cx;
                        line.zk = item.zk;
                        line.sl_cx_zsz = item.sl_cx_zsz;
                        line.xh = item.xh;
                        line.jf_sp = item.jf_sp;
                        line.jf_yd = item.jf_yd;
                        line.flag_nozk = shopsp == null ? 0 : shopsp.flag_nozk;
                        // flag_zk marks rows whose zk is not 1, and flag_dj marks rows whose price
                        // differs from dj_ls.
                        line.flag_zk = item.zk == 1 ? 0 : 1;
                        line.flag_th = true;
                        line.id_timecard = item.id_timecard;
                        line.je_yh_total = item.je_yh_total;
                        line.je_yh_fp = item.je_yh_fp;
                        line.je_payyh_fp = item.je_payyh_fp;
                        if (line.dj != line.dj_ls)
                        {
                            line.flag_dj = 1;
                        }
                        this._lines.Add(line);

                    }

                    // After loading, the last page is shown, as in yindan.
                    int sumPage = (_lines.Count + _pagesize - 1) / _pagesize;
                    _pageindex = sumPage - 1;
                    List<Line> limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

                    FillBody(this.body, _lines, limits);
                    Statistical(_lines);
                }

                txtSearch.Text = "";
            }
        }
        /// <summary>
        /// 修改行事件
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {


            // When ckzpayml is "1", rows cannot be edited once a member is set.
            if (ParamController.ckzpayml == "1")
            {
                if (_member != null)
                {
                    using (var messages = new Messages("不允许编辑商品", true))
                    {
                        messages.ShowDialog(this);
                    }
                    return;
                }
            }

            // The row comes from the Tag of the clicked icon's parent cell. When a hotkey calls
            // this with a null sender, it comes from the highlighted panel instead.
            Line line = null;
            if (sender != null)
            {
                var parent = ((Control)sender).Parent;
                line = parent.Tag as Line;
            }
            else if (_select_panel != null)
            {
                if (_select_panel.Tag is Line _temp)
                {
                    line = _temp;
                }
            }

            if (line != null)
            {
                // _line is set to the list row with the same xh, so UpdateLine can give the edited
                // row that number.
                _line = _lines.FirstOrDefault(t => t.xh == line.xh);

                decimal old_sl = line.sl;

                using (var frm = new FrmEditRefundInfo(line, _head?.id, _head?.dh))
                {
                    frm.TransfEvent += (Line res) =>
                    {
                        // When the quantity is lowered, the discount fields are scaled first. sl
                        // is put back to old_sl for a moment so Refresh_yh divides by the old
                        // quantity. Example: old sl 4, je_yh 8 and new sl 1 give je_yh 8 × 1 / 4 =
                        // 2.
                        if (res.sl < old_sl)
                        {
                            decimal _sl = res.sl;
                            res.sl = old_sl;
                            Refresh_yh(res, _sl);
                            res.sl = _sl;
                        }

                        UpdateLine(res);
                        // Marks the order refund as edited, so btnBackOrder_Click recalculates
                        // prices.
                        this.Is_Order_Update = true;
                    };
                    frm.ShowDialog(this);
                }
            }

        }

        /// <summary>
        /// Replaces the row whose xh equals _line's with res, and drops it when its quantity is 0.
        /// It then reprices and redraws the current page. A null res skips the replacement and only
        /// reprices and redraws.
        /// </summary>
        private void UpdateLine(Line res)
        {
            if (res != null)
            {
                res.xh = _line.xh;
                var line_temp1 = _lines.FirstOrDefault(t => t.xh == res.xh);
                _lines.Remove(line_temp1);


                if (res.sl != 0)
                {
                    _lines.Add(res);
                    _line = res;
                    _lines = _lines.OrderBy(t => t.xh).ToList();
                }

                // sz_max caps the total je of all rows. If the edit goes past it, the edited row
                // is taken out, the old row is put back, and the limit is shown. A missing or
                // non-positive setting turns the cap off. Example: with max 1000 and rows
                // totalling 1200 after the edit, the edit is rejected.
                _ = decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal max);
                if (max > 0)
                {
                    if (_lines.Sum(t => t.je) > max)
                    {
                        _lines.Remove(res);
                        _lines.Add(line_temp1);
                        _line = line_temp1;
                        using (var messages = new Messages("超过系统最大值" + $"{max:N}", true))
                        {
                            messages.ShowDialog(this);
                        }
                        return;
                    }
                }
            }
            if (_refund_exec_cx)
            {
                PriceFactory priceFactory = new PriceFactory();
                priceFactory.Create().Execute(_member, ref _lines);
                priceFactory.Create().Execute(_member, ref _lines, true);
            }
            else
            {

                new RefreshFormula().Refresh(ref _lines, null, _member, true);
            }
            // Stays on the current page rather than jumping to the edited row.
            var limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            FillBody(this.body, this._lines, limits);
            Statistical(_lines); //统计
            txtSearch.Text = string.Empty;
        }

        /// <summary>
        /// Deletes the clicked or highlighted row and renumbers the rest. It reprices only when no
        /// original sale is loaded, then redraws the current page. For an order refund the header's
        /// points totals are also reset to 0.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {


            if (ParamController.ckzpayml == "1")
            {
                if (_member != null)
                {
                    using (var messages = new Messages("不允许编辑商品", true))
                    {
                        messages.ShowDialog(this);
                    }
                    return;
                }
            }

            Line line = null;
            if (sender != null)
            {
                var parent = ((Control)sender).Parent;
                line = parent.Tag as Line;
            }
            else if (_select_panel != null)
            {
                if (_select_panel.Tag is Line _temp)
                {
                    line = _temp;
                }
            }

            if (line != null)
            {
                _line = _lines.FirstOrDefault(t => t.xh == line.xh);
                _lines.Remove(_line);
                // Renumbering keeps xh continuous from 1, which paging and the content_ names rely
                // on. For example, deleting row 2 of 1, 2, 3 leaves 1, 2.
                int i = 1;
                foreach (var s in _lines.OrderBy(t => t.xh))
                {
                    s.xh = i++;
                }

                if (_head == null)
                {
                    if (_refund_exec_cx)
                    {
                        var priceFactory = new PriceFactory();
                        priceFactory.Create().Execute(_member, ref _lines);
                        priceFactory.Create().Execute(_member, ref _lines, true);
                    }
                    else
                    {

                        new RefreshFormula().Refresh(ref _lines, null, _member, true);
                    }
                }
                var limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                FillBody(this.body, this._lines, limits);
                Statistical(_lines);

                if (_head != null)
                {
                    _head.jf_sp_mxtotal = 0;
                    _head.jf_yd_mxtotal = 0;
                }
            }
        }

        /// <summary>
        /// 清空订单
        /// </summary>
        private void btn_Order_Cancel_Click(object sender, EventArgs e)
        {
            // Clearing needs the 收银_删除 permission; a WARNING-level failure can be granted through
            // FrmGrant. After confirmation, refresh() resets the whole form.
            var isGrant = new GrantBLL().IsGrant(BmFunction.收银_删除);
            if (!isGrant.Success && isGrant.Level == ErrorLevel.WARNING)
            {
                using (var fmgrant = new FrmGrant(BmFunction.收银_删除))
                {
                    if (fmgrant.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!isGrant.Success)
            {
                new Messages(isGrant.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            using (var frm = new Messages("确定要清除当前输入的商品吗？", false, false, "确定", "取消"))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    refresh();
                }
            }
        }
        /// <summary>
        /// 显示软键盘
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // If an on-screen keyboard is already open anywhere in the application, it is shown or
            // hidden. Otherwise one is created as a child control of this form, centred
            // horizontally and placed 110 pixels above the bottom edge.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Visible = !form.Visible;
                    txtSearch.Focus();
                    return;
                }
            }
            FrmKeyboardNew frm = new FrmKeyboardNew()
            {
                StartPosition = FormStartPosition.Manual
            };
            //关键代码  
            frm.TopLevel = false;
            //关键代码  
            frm.TopMost = true;
            this.Controls.Add(frm);
            frm.BringToFront();
            var current_width = this.Width;
            var current_height = this.Height;
            frm.Location = new Point((current_width - frm.Width) / 2, current_height - frm.Height - 110);
            frm.Show();
            txtSearch.Focus();

        }
        /// <summary>
        /// 按单退货
        /// </summary>
        private void ck_order_refund_Click_1(object sender, EventArgs e)
        {

            // Switches the search box between goods search and sale-number search. Existing rows
            // must be cleared first; declining keeps everything as it is.
            if (_lines.Count > 0)
            {
                using (var msg = new Messages("当前单据存在数据,是否清除？", false, false, "确定", "取消"))
                {
                    if (msg.ShowDialog(this) == DialogResult.OK)
                    {
                        refresh();
                    }
                    else
                    {
                        return;
                    }
                }

            }

            if (Is_Order_Refund)
            {
                ck_order_refund.Image = UI.Properties.Resources.check_off;

                // The placeholder text tells the cashier which kind of input the box now expects.
                lblSearch.Text = "编码/条码/名称/助记码";
                Is_Order_Refund = false;
            }
            else
            {
                ck_order_refund.Image = UI.Properties.Resources.check_on;

                lblSearch.Text = "零售单号/流水号";
                Is_Order_Refund = true;
            }
        }
        /// <summary>
        /// 上一页 下一页切换事件
        /// </summary>
        private void headPrevious_Click(object sender, EventArgs e)
        {
            // Shared handler for both page buttons, told apart by sender. Previous stops at page 0
            // and next stops at the last page, sumPage − 1. FillBody restores the highlight by
            // AccessibleName.
            List<Model.Line> list;
            if (sender.Equals(headPrevious))
            {
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;

            }
            else
            {
                int sumPage = (this._lines.Count + _pagesize - 1) / _pagesize;
                if (_pageindex == sumPage - 1)
                {
                    return;
                }
                _pageindex++;

            }
            list = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            FillBody(this.body, this._lines, list);

        }
        #endregion

        #region 快捷键
        /// <summary>
        /// 退出页面事件
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles keys before any control sees them. Esc closes, several shift and IME
            // combinations are passed through as unhandled, arrows move the selection, and F2
            // opens sale selection when the list is empty. Any other key is turned into a name and
            // compared with the custom hotkey table. Returning true marks the key as handled.
            var serach = txtSearch.Text;
            #region//页面特殊按键 Esc Key.LButton & Keys.ShiftKey & Keys.Control Key.ShiftKey & Keys.Shift Key.RShiftKey & Keys.Shift Key.ProcessKey & Keys.Shift Key.RButton & Keys.ShiftKey & Keys.Alt
            if (keyData == Keys.Escape)
            {
                this.Close();
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control) || keyData == (Keys.ShiftKey | Keys.Shift) || keyData == (Keys.ProcessKey | Keys.Shift) || keyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt))
            {
                return false;
            }
            #endregion

            // Keys.ToString gives names such as "F5" or "S, Control". Spaces are removed and
            // numpad names become symbols, so Ctrl+S becomes "S,Control" and later splits into S
            // and Control.
            var value = keyData.ToString().Replace(" ", "");
            if (value == "Multiply")
                value = "*";
            else if (value == "Divide")
                value = "/";
            else if (value == "Subtract")
                value = "-";
            else if (value == "Decimal")
                value = ".";
            else if (value == "Add")
                value = "+";
            else if (value == "Return")
            {
                // Enter with text in the search box goes to normal processing so that the KeyPress
                // search runs. With an empty box it falls through to the hotkey table as "Enter".
                value = "Enter";
                if (serach.Trim().Length > 0)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else if (value == "F2" && (_lines == null || _lines.Count == 0))
            {
                label1_Click(null, null);
                return false;
            }
            else if (keyData == Keys.Up)
            {
                KeyDown_UpOrDown("up");
                return false;
            }
            else if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
                return false;
            }
            string[] userkey = value.Split(',');

            foreach (Ts_Key model in listKey)
            {
                string str = model.key_name;
                string[] arrKeys;
                // A stored key_name such as "Control+S" is split on '+'. A name made only of '+'
                // characters (the plus key itself) is split on spaces instead, so "+" stays a
                // single token.
                if (str.Replace("+", "").Length == 0)
                {
                    arrKeys = str.Split(' ');
                }
                else
                {
                    arrKeys = str.Split('+');
                }
                // The comparison ignores order, so a stored "Control+S" matches the pressed
                // "S,Control".
                if (compareArr(arrKeys, userkey))
                {
                    var fun = model.funcname;
                    switch (fun)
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
                            btn_del_Click(null, null);
                            break;       //删除当前选择行
                        case "deleteall":
                            btn_Order_Cancel_Click(null, null);
                            break;
                        case "sk":
                            // The payment hotkeys set pay_key so FrmPayment opens on that method,
                            // then reset it to 1 once the refund call returns.
                            pay_key = 1;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "sk_bank":
                            pay_key = 2;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "sk_czk":
                            pay_key = 3;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "sk_alipay":
                            pay_key = 4;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "sk_wxpay":
                            pay_key = 5;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "sk_qt ":
                            pay_key = 99;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "sk_qt2":
                            pay_key = 100;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "sk_qt3":
                            pay_key = 101;
                            btnBackOrder_Click(null, null); pay_key = 1;

                            break;
                        case "modify_je":
                            // Item discount: special-price rows, time-card rows and zero-price
                            // rows are refused. The dialog's result goes through UpdateLine.
                            _line = _lines.FirstOrDefault(t => t.xh == _line?.xh);
                            if (_line == null)
                            {
                                return false;
                            }
                            if (_line.dj_tj > 0)
                            {
                                using (var messages = new Messages("特价商品不允许优惠", false))
                                {
                                    messages.ShowDialog();
                                    return false;
                                }
                            }

                            if (_line.id_timecard != "")
                            {
                                using (var messages = new Messages("使用会员次卡消费,不允许优惠", false))
                                {
                                    messages.ShowDialog();
                                    return false;
                                }
                            }

                            if (_line.dj == 0)
                            {
                                using (var messages = new Messages("赠送商品不能修改商品优惠", false))
                                {
                                    messages.ShowDialog();
                                    return false;
                                }
                            }

                            using (var frm = new FrmYH(_line, _lines, _head?.id, _head?.dh))
                            {
                                frm.TransfEvent += (Line res1) =>
                                {
                                    UpdateLine(res1);
                                };
                                frm.ShowDialog();
                            }

                            break;      //商品优惠
                        case "modify_sl":
                            // Quantity change: gift rows and weighed rows are refused. A number
                            // already typed in the search box is applied through ModifyPrice_Click
                            // without showing the dialog. The callback scales the discounts with
                            // Refresh_yh while _line still holds the old quantity, then sets the
                            // new one.
                            _line = _lines.FirstOrDefault(t => t.xh == _line?.xh);
                            if (_line == null)
                            {
                                return false;
                            }
                            if (_line.flag_zs)
                            {
                                using (var messages = new Messages("赠送商品不允许修改数量", false))
                                {
                                    messages.ShowDialog();
                                    return false;
                                }
                            }
                            if (_dzc_is_link == "1" && _line.flag_czfs == 1)
                            {
                                using (var messages = new Messages("称重商品不能修改数量", false))
                                {
                                    messages.ShowDialog();
                                    return false;
                                }
                            }
                            decimal sl = _line.sl;
                            using (FrmQuantity frm = new FrmQuantity(sl, _line))
                            {
                                frm.TransfEvent += (decimal qty) =>
                                {
                                    sl = qty;

                                    Refresh_yh(_line, qty);

                                    _line.sl = qty;
                                    UpdateLine(_line);
                                };
                                if (decimal.TryParse(serach, out var num))
                                {
                                    frm.ModifyPrice_Click(serach);

                                }
                                else
                                {
                                    frm.ShowDialog(this);

                                }
                            }

                            break;    //改数量
                        case "modify_dj":
                            // Price change needs the 修改价格 permission; gift rows and special-price
                            // rows are refused. Here _line is not re-read from the list, so it is
                            // the row last selected or added. A number already typed in the search
                            // box is applied directly.
                            var isGrant = new GrantBLL().IsGrant(BmFunction.修改价格);
                            if (!isGrant.Success && isGrant.Level == ErrorLevel.WARNING)
                            {
                                using (var fmgrant = new FrmGrant(BmFunction.修改价格))
                                {
                                    fmgrant.TransfEvent += (BaseResult br1) =>
                                    {
                                        isGrant = br1;
                                    };
                                    if (fmgrant.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                                    {
                                        return false;
                                    }
                                }
                            }
                            else if (!isGrant.Success)
                            {
                                new Messages(isGrant.Message.FirstOrDefault(), false).ShowDialog();
                                return false;
                            }
                            if (_line == null)
                            {
                                return false;
                            }
                            if (_line.flag_zs)
                            {
                                using (var messages = new Messages("赠送商品不允许修改", false))
                                {
                                    messages.ShowDialog();
                                    return false;
                                }
                            }
                            if (_line.dj_tj > 0)
                            {
                                using (var messages = new Messages("特价商品不允许改价", false))
                                {
                                    messages.ShowDialog();
                                }
                                return false;
                            }

                            using (var frm = new FrmPrice(_line, _lines, _head?.id, _head?.dh))
                            {
                                frm.TransfEvent += (Line res1) =>
                                {
                                    UpdateLine(res1);
                                };
                                if (decimal.TryParse(serach, out decimal num))
                                {
                                    frm.btnConfirm_Click(serach);
                                }
                                else
                                {
                                    frm.ShowDialog(this);
                                }
                            }

                            break;        //改单价
                        case "modify_zk":
                            // Discount change uses FrmDiscount in the same way: a number in the
                            // search box is applied directly, otherwise the dialog is shown.
                            _line = _lines.FirstOrDefault(t => t.xh == _line?.xh);
                            if (_line == null)
                            {
                                return false;
                            }
                            using (var frm = new FrmDiscount(_line, _lines, _head?.id, _head?.dh))
                            {
                                frm.TransfEvent += (Line res1) =>
                                {
                                    UpdateLine(res1);
                                };
                                if (decimal.TryParse(serach, out var num))
                                {
                                    frm.btnConfirm_Click(serach);
                                }
                                else
                                {
                                    frm.ShowDialog(this);
                                }
                            }

                            break;     //改折扣
                        case "priorrow":
                            // The previous and next row hotkeys turn pages by calling the
                            // page-button handler with the matching button as sender.
                            headPrevious_Click(this.headPrevious, null);
                            break;      //上一行
                        case "nextrow":
                            headPrevious_Click(this.headNext, null);
                            break;      //下一行
                        // A matched hotkey whose function is not listed returns false, so normal
                        // key processing continues.
                        default:
                            return false;
                    }

                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns true when both arrays have the same length and each element of arr1 finds an
        /// equal element in arr2, in any order.
        /// </summary>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            var jointArr = from a in arr1
                           join b in arr2 on a equals b
                           select a;

            //进行数相等判断
            return arr1.Length == arr2.Length && jointArr.Count() == arr1.Length;
        }
        #endregion

        #region 按单退货

        /// <summary>
        /// 选择小票退货
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            // Picks a sale to refund through FrmPrintTicket. OK loads only the rows chosen in the
            // picker. Yes loads every row and starts btnBackOrder_Click straight away. In both
            // cases the already-refunded check applies unless pos_allow_more_th is "1".
            if (_lines.Count > 0)
            {
                using (var msg = new Messages("当前已有退货商品,不能再整单退货!", true))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }

            using (FrmPrintTicket fmprintTicket = new FrmPrintTicket("re_refund", null))
            {
                DialogResult result = fmprintTicket.ShowDialog(this);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // For OK, bodyList holds only the chosen rows while bodyList_bak keeps every
                    // row, so coupon shares are worked out against the whole sale.
                    this.ls = fmprintTicket._selectedOrder;
                    this.bodyList = fmprintTicket._re_bodyList_select;
                    this.bodyList_bak = fmprintTicket.bodyList;
                    this.sksList = fmprintTicket.sksList;
                    this.Is_Order_Refund = true;
                    this.Is_Order_Update = false;

                    if (pos_allow_more_th != "1")
                    {
                        if (BLL.IsAlreadyRefund(this.ls.id))
                        {
                            using (var msg = new Messages("当前选择的订单已经退货,不能再退货!", true))
                            {
                                msg.ShowDialog();
                                return;
                            }
                        }
                    }

                    yindan();
                }
                else if (result == DialogResult.Yes)
                {
                    this.ls = fmprintTicket._selectedOrder;
                    this.bodyList = fmprintTicket.bodyList;
                    this.bodyList_bak = fmprintTicket.bodyList;
                    this.sksList = fmprintTicket.sksList;
                    this.Is_Order_Refund = true;
                    this.Is_Order_Update = false;

                    if (pos_allow_more_th != "1")
                    {
                        if (BLL.IsAlreadyRefund(this.ls.id))
                        {
                            using (var msg = new Messages("当前选择的订单已经退货,不能再退货!", true))
                            {
                                msg.ShowDialog();
                                return;
                            }
                        }
                    }

                    yindan();

                    btnBackOrder_Click(null, null);
                }
            }
        }
        #endregion
        #region 退货方法
        /// <summary>
        /// Builds the refund rows from ls and bodyList. It creates the refund header from the sale
        /// with a new id and bill number, restores member and clerk from the sale, fetches payments
        /// if none were given, and loads goods details for the rows. It then shows the last page
        /// and decides whether the original-route option is offered.
        /// </summary>
        private void yindan()
        {
            _head = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1c>(ls);
            _head.id = Guid.NewGuid().ToString();
            _head.dh = new BLL.Td_Pos_1BLL().BuildBillDhNumber;
            _user = null;
            _lines = new List<Model.Line>();

            if (ls.id_hy != null && ls.id_hy != "")
            {
                var memberOperator = new BLL.MemberBLL().GetMemberByPhone("", ls.id_hy);
                if (memberOperator.Success)
                {
                    if (memberOperator.Data is Member member)
                    {
                        _member = member;
                        this.BindMember();
                    }
                }
            }

            // The sale's clerk, from id_jbr, is shown on the clerk button with the same
            // 7/5-character name rule as bindyyy.
            if (ls.id_jbr != null && ls.id_jbr != "")
            {
                Tb_User user = _tb_userBLL.GetItem(new { id = ls.id_jbr });
                this.btn_yyy.Text = user.name.Length > 7 ? user.name.Substring(0, 5) + "..." : user.name;
                this.btn_yyy.Tag = user;
                _user = user;
            }
            // Payments are read from the database only when none were supplied by the caller or
            // the picker.
            if (sksList == null || sksList.Count <= 0)
            {
                this.sksList = new BLL.Td_Ls_SkcBLL().GetListBeforeNotUpload(ls.id);
            }
            // Same id list as in the order-number search: the first row per id_shopsp, quotes
            // doubled, and a closing '' so the list is never empty.
            var list_body = this.bodyList.Where((x, i) => bodyList.FindIndex(s => s.id_shopsp == x.id_shopsp) == i).ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var item in list_body)
            {
                sb.Append("'" + item.id_shopsp?.Replace("'", "''") + "',");
            }
            sb.Append("''");

            var param_ = new Hashtable()
                    {
                        { "___",Model.SCBuild.Text(string.Format("a.id in ({0})",sb),null) }
                    };
            Tb_ShopspBLL bll = new Tb_ShopspBLL();
            var res2 = bll.Search(param_);
            // For no-code rows, the wmsp_nozk setting "1" marks the placeholder goods as
            // non-discountable and switches off promotions on the row.
            var nozk = _localbll.Get().FirstOrDefault(a => a.bm == "wmsp_nozk")?.value;

            foreach (var item in this.bodyList)
            {
                var line = new Model.Line();
                // Goods are matched by their id against the row's id_shopsp.
                Tb_Shopsp shopsp = res2.FirstOrDefault(s => s.id == item.id_shopsp);
                if (shopsp == null && item.id_sp == "0")
                {
                    shopsp = new Tb_Shopsp_Query();
                    shopsp.id = "0";
                    shopsp.mc = "无码商品";
                    shopsp.gg = "个";
                    shopsp.barcode = "";
                    if (nozk == "1")
                    {
                        shopsp.flag_nozk = 1;
                        line.exec_cx = false;
                    }

                }

                // Appends ### and the original row id to bz, so the id of the source row travels
                // with the refund row.
                line.bz = line.bz + "###" + item.id;
                line.bm_djlx = "";
                line.bm_djlx_zsz = "";
                line.cx_examine = "";
                line.cx_style_name = "";
                line.cx_zh_group = "";
                line.id_shop = item.id_shop;
                line.id = Guid.NewGuid().ToString();
                line.id_sp = item.id_sp;
                line.id_spfl = shopsp == null ? "" : shopsp.id_spfl;
                line.mc = shopsp?.mc;
                line.bm = shopsp?.bm;
                line.barcode = shopsp?.barcode;
                line.gg = shopsp?.gg;
                line.flag_nojf = Convert.ToInt32(shopsp?.flag_nojf);
                line.je_ys = item.je_ys;
                line.dj = item.dj;
                line.dj_hy = item.dj_hy;
                line.dj_ls = item.dj_ls;
                line.dj_jh = shopsp == null ? 0 : shopsp.dj_jh;
                line.dj_tj = item.dj_tj;
                line.dw = item.dw;
                line.color = shopsp?.color;
                line.size = shopsp?.size;

                line.id_billcx = item.id_billcx;
                line.id_billcx_zsz = item.id_billcx_zsz;
                line.id_shopsp = item.id_shopsp;
                line.je = item.je;
                line.je_yh = item.je_yh;
                line.je_yh_cx = item.je_yh_cx;
                line.je_yh_cx_zsz = item.je_yh_cx_zsz;
                line.je_zk = item.je_zk;
                line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                line.rulename_cx = item.rulename_cx;
                line.rulename_cx_zsz = item.rulename_cx_zsz;
                line.sl = item.sl;
                line.sl_cx = item.sl_cx;
                line.zk = item.zk;
                line.sl_cx_zsz = item.sl_cx_zsz;
                line.xh = item.xh;
                line.jf_sp = item.jf_sp;
                line.jf_yd = item.jf_yd;
                line.flag_nozk = shopsp == null ? 0 : shopsp.flag_nozk;
                line.flag_zk = item.zk == 1 ? 0 : 1;
                line.flag_th = true;
                line.id_timecard = item.id_timecard;
                line.je_yh_total = item.je_yh_total;
                line.je_yh_fp = item.je_yh_fp;
                line.je_payyh_fp = item.je_payyh_fp;
                // exec_zs_cx is true when the original id_billcx is anything other than the empty
                // string, and that includes null.
                line.exec_zs_cx = item.id_billcx != "";
                line.flag_czfs = shopsp == null ? 0 : Convert.ToInt32(shopsp?.flag_czfs);
                // flag_dj marks a changed price. Without a member the price is compared with
                // dj_ls; with a member it must differ from all three member prices dj_hy, dj_hy2
                // and dj_hy3.
                if ((_head.id_hy == "" && line.dj != line.dj_ls) ||
                  (_head.id_hy != "" && line.dj != line.dj_hy && line.dj != line.dj_hy2 && line.dj != line.dj_hy3))
                {
                    line.flag_dj = 1;
                }
                this._lines.Add(line);
            }

            int sumPage = (_lines.Count + _pagesize - 1) / _pagesize;
            _pageindex = sumPage - 1;
            List<Line> limits = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

            FillBody(this.body, _lines, limits);
            Statistical(_lines);
            txtSearch.Text = "";
            // Shows the original-route option only when this sale qualifies.
            Showrefund_all();
        }
        #endregion

        #region 选择商品后触发事件
        /// <summary>
        /// 选择商品金额背景
        /// </summary>
        private void Bm_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // A press on a cell selects the row panel the cell belongs to.
            select_row_color(control.Parent);


        }

        /// <summary>
        /// Takes the highlight off every row panel that has the selection colour, colours the given
        /// panel, and makes it the selection. _select_panel and _line follow it, so hotkeys act on
        /// this row.
        /// </summary>
        private void select_row_color(Control ctl)
        {
            var old_sel = body.Controls.Find("content", true)
                              .Where(a => a.BackColor == Color.FromArgb(223, 244, 238));
            foreach (var item in old_sel)
            {
                item.BackColor = Color.White;
            }

            ctl.BackColor = Color.FromArgb(223, 244, 238);
            _select_panel = ctl as FlowLayoutPanel;
            _line = _select_panel.Tag as Line;
        }


        /// <summary>
        /// Moves the highlight one row up or down, using the number after content_ in the panel's
        /// AccessibleName. Going past the bottom of a page turns to the next page and selects its
        /// first row. Going above the top turns to the previous page and selects row _pagesize.
        /// Example: down from content_10 selects content_1 on the next page.
        /// </summary>
        private void KeyDown_UpOrDown(string CtlName)
        {
            if (_select_panel == null)
                return;

            var str = _select_panel.AccessibleName;
            if (int.TryParse(str.Split('_')[1], out var row))
            {
                if (CtlName == "up")
                {
                    row--;
                }
                else
                {
                    row++;
                }

                var col = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + row);
                if (col != null)
                {
                    select_row_color(col);
                }
                else
                {
                    if (row > _pagesize)
                    {
                        _select_panel = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + 1);
                        this.headPrevious_Click(this.headNext, null);
                    }
                    else if (row <= 0)
                    {
                        _select_panel = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + _pagesize);
                        this.headPrevious_Click(this.headPrevious, null);
                    }
                }
            }
        }



        #endregion
        #region 公共页面小方法
        /// <summary>
        /// Resets the form for a new refund: no member, the default clerk from usertojbr, and no
        /// header, rows or payments. It also empties the grid and totals, returns to item mode and
        /// hides the original-route option.
        /// </summary>
        private void refresh()
        {
            _member = null;
            BindMember();
            Tb_User user = _tb_userBLL.usertojbr();
            bindyyy(user);

            _head = null;
            _lines = new List<Model.Line>();
            this.sksList = new List<Model.Td_Ls_Skc>();
            FillBody(this.body, _lines, null);
            Statistical(_lines);
            Is_Order_Refund = false;
            this.Is_Order_Update = false;
            Showrefund_all();
        }
        /// <summary>
        /// 营业员
        /// </summary>
        /// <param name="user"></param>
        private void bindyyy(Tb_User user)
        {
            // A null user clears the clerk. Names longer than 7 characters show their first 5
            // followed by "...".
            _user = user;
            if (user != null)
            {
                btn_yyy.Text = user.name.Length > 7 ? user.name.Substring(0, 5) + "..." : user.name;
                btn_yyy.Tag = user;
                _user = user;
            }
            else
            {
                btn_yyy.Text = LangUtil.GetLanguageText("选择营业员");
                btn_yyy.Tag = null;
                _user = null;
            }
        }
        /// <summary>
        /// 执行促销
        /// </summary>
        private void ck_IsCx_CheckedChanged(object sender, EventArgs e)
        {
            // The promotion switch can only change while the list is empty. Otherwise a message is
            // shown and the handler returns.
            if (_lines.Count > 0)
            {
                using (var msg = new Messages("请清空商品再进行勾选", false))
                {
                    msg.ShowDialog();
                }
                return;
            }

            var iscx = sender as CheckBox;

            if (iscx.Checked)
            {
                iscx.Image = UI.Properties.Resources.check_on;
                _refund_exec_cx = true;
                // The choice is saved to the UI ini, so Load restores it next time.
                // UpdateLine(null) then reprices the list and redraws it.
                _localbll.SaveUIIni(new Ts_Local() { bm = "refund_exec_cx", value = "1" });

            }
            else
            {
                iscx.Image = UI.Properties.Resources.check_off;
                _refund_exec_cx = false;
                _localbll.SaveUIIni(new Ts_Local() { bm = "refund_exec_cx", value = "0" });
            }

            UpdateLine(null);


        }

        #endregion
        #region 退款部分
        private void ck_refund_all_CheckedChanged(object sender, EventArgs e)
        {
            // Only swaps the checkbox image; btnBackOrder_Click reads Checked directly.
            var iscx = sender as CheckBox;
            if (iscx.Checked)
            {
                iscx.Image = UI.Properties.Resources.check_on;
                return;
            }

            iscx.Image = UI.Properties.Resources.check_off;
        }

        /// <summary>
        /// The original-route option is offered, and ticked in advance, only when three things
        /// hold. A sale is loaded; its payments include exactly one payment of types 4, 5, 9, 10,
        /// 12 or 66 (the set btn_refund_order_Click treats as mobile payment); and
        /// not_original_refund is not "1". Example: one such payment plus a payment of another type
        /// gives count 1 and shows the option.
        /// </summary>
        private void Showrefund_all()
        {
            if (_head == null)
            {
                ck_refund_all.Visible = false;
                ck_refund_all.Checked = false;
                return;
            }

            int count = 0;
            List<Tb_Pay> allPay = new Tb_PayBLL().Get();
            foreach (var item in this.sksList)
            {
                var pay = allPay.FirstOrDefault(t => t.id == item.id_pay);
                switch (pay.flag_type)
                {
                    case 4:
                    case 5:
                    case 9:
                    case 10:
                    case 12:
                    case 66:
                        count++;
                        break;
                    default: break;
                }
            }

            if (count == 0)
            {
                ck_refund_all.Visible = false;
                ck_refund_all.Checked = false;
                return;
            }

            if (count > 1)
            {
                ck_refund_all.Visible = false;
                ck_refund_all.Checked = false;
                return;
            }

            if (_not_original_refund == "1")  //设置里面选项 不让原路退款
            {
                ck_refund_all.Visible = false;
                ck_refund_all.Checked = false;
                return;
            }

            if (count == 1)
            {
                ck_refund_all.Visible = true;
                ck_refund_all.Checked = true;

                return;
            }
        }


        /// <summary>
        /// Refunds back along the original mobile payment. It checks for an earlier refund and
        /// finds the single mobile payment, refuses time-card rows, records coupon and time-card
        /// refunds, and asks for a remark and a confirmation. It builds the bill, checks the amount
        /// against the mobile payment and saves it. The refund then runs in the background with
        /// retry, and finally the bill is transferred, printed and logged before the form closes.
        /// </summary>
        private async void btn_refund_order_Click(Model.Td_Pos_1 _selectedOrder, List<Model.Line> lines, List<Model.Td_Pos_Sk> _sk_refund = null)
        {

            if (_selectedOrder != null)
            {
                if (pos_allow_more_th != "1")
                {
                    if (BLL.IsAlreadyRefund(_selectedOrder.id))
                    {
                        using (var msg = new Messages("当前选择的订单已经退货,不能再退货!", true))
                        {
                            msg.ShowDialog(this);
                            return;
                        }
                    }
                }

                var _allpays = new Tb_PayBLL().Get();
                var nums = 0;
                Model.Td_Ls_Skc skc = null;
                Model.Tb_Pay tb_pay_temp = null;
                List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>();
                // Counts the original payments of the mobile types and keeps the last one found,
                // with its payment type, in skc and tb_pay_temp. Exactly one must exist.
                foreach (var item in this.sksList)
                {
                    var pay = _allpays.FirstOrDefault(t => t.id == item.id_pay);
                    switch (pay.flag_type)
                    {
                        case 4:
                        case 5:
                        case 9:
                        case 10:
                        case 12:
                        case 66:
                            nums++;
                            skc = item;
                            tb_pay_temp = pay;
                            break;
                        default: break;
                    }
                }

                if (nums == 0)
                {
                    using (var msg = new Messages("原单未使用移动支付，不支持操作原路退款！", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                if (nums > 1)
                {
                    using (var msg = new Messages("原单使用了多种移动支付,不支持操作原路退款!", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                if (skc == null)
                {
                    using (var msg = new Messages("数据异常", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                DateTime rq_create = DateTime.Now;

                string rq_temp = rq_create.ToString("yyyy-MM-dd HH:mm:ss");
                string dh_comp = string.Empty;
                var body = EntityUtil.Mapper<Model.Td_Pos_2, Model.Line>(lines);


                List<Model.Timescard_Query> _timescard = new List<Model.Timescard_Query>();

                // Rows paid by time card cannot be refunded this way.
                if (body.Where(a => !string.IsNullOrEmpty(a.id_timecard)).Count() > 0)
                {
                    using (var msg = new Messages("存在次卡商品,不能使用原路退款", true))
                    {
                        msg.ShowDialog(this);
                        return;
                    }
                }

                decimal ss_jf = 0;
                Model.BaseResult br = new Model.BaseResult();

                // The preset payments from btnBackOrder_Click add coupon and time-card refund
                // lines to _sks through Td_Pos_SkBLL.Update. That call also updates dh_comp and
                // ss_jf by ref. Payment types with flag_stop other than 0 are not looked up, so
                // their preset lines find no match.
                if (_sk_refund != null && _sk_refund.Count > 0)
                {

                    var couponPay = _allpays.FirstOrDefault(a => a.flag_type == 6 && a.flag_stop == 0);


                    var dycouponPay = _allpays.FirstOrDefault(a => a.flag_type == 44 && a.flag_stop == 0);


                    var jfdxPay = _allpays.FirstOrDefault(a => a.flag_type == 7 && a.flag_stop == 0);


                    var ckPay = _allpays.FirstOrDefault(a => a.flag_type == 8 && a.flag_stop == 0);




                    var YhqPaySk = _sk_refund.FirstOrDefault(a => a.id_pay == couponPay?.id);
                    if (YhqPaySk != null)
                    {
                        var je = YhqPaySk.je;

                        //支付小票
                        if (_sks == null)
                        {
                            _sks = new List<Td_Pos_Sk>();
                        }

                        new Td_Pos_SkBLL().Update(_sks, _head, couponPay, je, ref dh_comp, ref ss_jf,
                            je, _member?.baseinfo?.membercard,
                            YhqPaySk.id_yhq, YhqPaySk.bm_yhq, _member?.baseinfo?.id);

                    }


                    //处理原单使用的大赢家优惠卷
                    var DYhqPaySk = _sk_refund.FirstOrDefault(a => a.id_pay == dycouponPay?.id);
                    if (DYhqPaySk != null)
                    {
                        var je = DYhqPaySk.je;

                        //支付小票
                        if (_sks == null)
                        {
                            _sks = new List<Td_Pos_Sk>();
                        }

                        new Td_Pos_SkBLL().Update(_sks, _head, dycouponPay, je, ref dh_comp, ref ss_jf,
                            je, _member?.baseinfo?.membercard,
                            DYhqPaySk.id_yhq, DYhqPaySk.bm_yhq, _member?.baseinfo?.id);
                    }



                    var czkPaySk = _sk_refund.FirstOrDefault(a => a.id_pay == ckPay?.id);
                    if (czkPaySk != null)
                    {
                        var je = czkPaySk.je;
                        if (_sks == null)
                        {
                            _sks = new List<Td_Pos_Sk>();
                        }
                        new Td_Pos_SkBLL().Update(_sks, _head, ckPay, je, ref dh_comp, ref ss_jf, je,
                          _member?.baseinfo?.membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                    }
                }

                string bz = string.Empty;

                // The remark dialog doubles as the confirmation. Cancelling stops here, before
                // anything is saved.
                using (var frmrefund = new FrmRefundOrderBz("确定要退货吗?\n退款将原路返回"))
                {

                    frmrefund.TransfEvent += (_bz) =>
                    {
                        bz = _bz;
                    };

                    if (frmrefund.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
                decimal je_yingshou = 0;


                // Parameters for BillController.Process: _je_cl, shishou, zhaoling and yishou are
                // 0, _isPay is false, _orderRefund is true, and a new bill id and number are
                // given. It also gets the original discount rate zk and bill discount je_yhzd.
                Hashtable param = new Hashtable();
                param.Add("_member", _member);
                param.Add("_user", _user);
                param.Add("_paihao", "");
                param.Add("_bz", bz);
                param.Add("_flag_type", "1");

                param.Add("_je_cl", 0);
                param.Add("_zk", _selectedOrder.zk);

                param.Add("shishou", 0);
                param.Add("zhaoling", 0);
                param.Add("_flag_channel", "1");
                param.Add("_isPay", false);
                param.Add("yishou", 0);
                param.Add("_isfirst", false);
                param.Add("_id_bill", Guid.NewGuid().ToString());
                param.Add("_dh", new BLL.Td_Pos_1BLL().BuildBillDhNumber);
                param.Add("pay_type", "pay");
                param.Add("coupon_je", 0m);
                param.Add("Iscoupon", "0");
                param.Add("_je_yhzd", _head.je_yhzd);
                param.Add("_orderRefund", true);

                // Builds the refund bill from the lines. It may modify _lines, _head and body by
                // reference. A failure is shown and stops the flow.
                var result = new BillController().Process(param, ref this._lines, ref _head, ref body);
                if (!result.Success)
                {
                    using (var msg = new Messages("生成单据异常 " + result.Message.FirstOrDefault(), true))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }

                // The amount sent back is the bill's je_ys less the ss_jf gathered from the preset
                // payments, and it may not be more than the original mobile payment. Example:
                // je_ys 50 and ss_jf 5 give 45, which is refused if that payment was 40.
                je_yingshou = _head.je_ys - ss_jf;
                _head.id_bill_origin = this.Is_Order_Refund ? this.ls.id : "";
                if (je_yingshou > skc.je)
                {
                    using (var messages = new Messages(string.Format("原单使用{0}{1}{2},", tb_pay_temp.mc, ParamController._money_symbol, skc.je) + string.Format("\n本单退款金额{0}{1},", ParamController._money_symbol, je_yingshou) + "\n原路退款仅支持少于等于原单移动支付金额!", true))
                    {
                        messages.ShowDialog(this);

                        return;
                    }
                }


                // A last confirmation shows the original mobile amount and the amount about to go
                // back.
                using (var msg = new Messages(string.Format("原单使用{0}{1}{2},\n本次操作将原路退回{3}{4}", tb_pay_temp.mc, ParamController._money_symbol, skc.je, ParamController._money_symbol, je_yingshou), false, false, "是", "否"))
                {
                    if (msg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
                bool istry = false;
                Log.Info("开始执行部分原路退款 dh" + _selectedOrder.dh);
                // Adds the mobile refund line for je_yingshou. The last line in _sks then takes
                // the original payment's dh_pay, which links the refund to that payment.
                br = new Td_Pos_SkBLL().Update(_sks, _head, tb_pay_temp, je_yingshou, ref dh_comp, ref ss_jf, 0, _member?.baseinfo?.membercard, string.Empty, string.Empty, _member?.baseinfo?.id);

                 _sks.LastOrDefault().dh_pay = skc.dh_pay;

                // Every body row gets a new id, the refund bill's id and the same creation time.
                foreach (var item in body)
                {
                    item.id = Guid.NewGuid().ToString();
                    item.id_bill = _head.id;
                    item.rq_create = rq_temp;
                }

                // Points, for a member only. If some payments are of types excluded from points
                // (flag_nojf 1) and some are not, points are recalculated on the eligible payments
                // and stored as negative totals. If every payment is excluded, all points are
                // zeroed. If none are excluded, jf_yd_mxtotal becomes the row points plus either a
                // fresh calculation, when it was 0, or its existing value.
                if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                {
                    var _sk_jf = _sks.Where(a => _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 1)).ToList();
                    if (_sk_jf.Count() > 0)
                    {
                        if (_sks.Count() > _sk_jf.Count())
                        {
                            decimal _ss_jf = 0;
                            var sk_temp = _sks.Where(a => _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 0)).ToList();
                            new MemberBLL().CalculationIntegral(_member, sk_temp, _sk_jf, ref _lines, ref _ss_jf);
                            Log.Info(string.Format("退款 存在不允许积分的支付方式 重新计算积分 会员id:{0} 应得积分:{1}", _member?.baseinfo?.id, _lines.Sum(a => a.jf_sp) + _ss_jf));
                            _head.jf_sp_mxtotal = -(_lines.Sum(a => a.jf_sp));
                            _head.jf_yd_mxtotal = -(_lines.Sum(a => a.jf_sp)) + _ss_jf;
                        }
                        else if (_sks.Count() == _sk_jf.Count())
                        {
                            _head.jf_sp_mxtotal = 0;
                            _head.jf_yd_mxtotal = 0;
                            body.ForEach(a => a.jf_sp = 0);
                            body.ForEach(a => a.jf_yd = 0);
                        }
                    }
                    else
                    {
                        decimal ss_jf1 = 0;

                        if (_head.jf_yd_mxtotal == 0)
                        {
                            new MemberBLL().CalculationIntegral(_member, null, null, ref _lines, ref ss_jf1);
                        }
                        else
                        {
                            ss_jf1 = _head.jf_yd_mxtotal;
                        }

                        _head.jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) + ss_jf1;

                        if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                        {
                            Log.Info(string.Format("会员id:{0} 应得积分:{1}", _member?.baseinfo?.id, _lines.Sum(t => t.jf_sp) + ss_jf1));
                        }
                    }
                }

                // The bill is saved before the refund call below; a save failure stops before any
                // money moves.
                br = new BLL.SaveBillBLL().Save(_head, body, _sks, false);
                if (!br.Success)
                {
                    using (var msg = new Messages("生成单据异常 " + br.Message.FirstOrDefault(), true))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }

                // The member is read again from the header's id_hy, so the receipt shows current
                // data.
                if (!string.IsNullOrEmpty(_head.id_hy))
                {
                    var memberOperator = new BLL.MemberBLL().GetMemberByPhone("", _head.id_hy);
                    if (memberOperator.Success)
                    {
                        if (memberOperator.Data is Member member)
                        {
                            _member = member;
                        }
                    }
                }

                // Every refund payment line must be zero or negative; any positive amount stops
                // the refund at this point, after the bill has been saved.
                if (_sks.Any(a => a.je > 0))
                {
                    using (var msg = new Messages("退款金额不正确 ", true))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }

                // A mask covers the form while the refund call runs, and it is disposed once that
                // call returns.
                var mp = new MaskPanel(this, 10, true, null);

                // Retry loop. On failure the cashier may retry. Declining records exception type 9
                // against the bill id and stops. br is shared with the background task and carries
                // its result.
                while (true)
                {
                    var ret = await Task.Run(() =>
                    {
                        try
                        {
                            // Any exception is logged and marks br as failed, so the check
                            // below treats it as a failed refund.
                            br = new BLL.Td_Ls_1cBLL().BillRefund(_head, body, _sks, _allpays, _member, _head.dh, istry, ref _timescard);
                        }
                        catch (Exception ex)
                        {
                            Log.Info("部分原路退款异常: " + ex.Message + ex.StackTrace);
                            br.Success = false;
                        }
                        return br;
                    });
                    mp.Dispose();
                    if (!ret.Success)
                    {
                        using (var msg = new Messages("退款失败:" + ret.Message.FirstOrDefault(), "是否重试?", false, false, "是", "否"))
                        {
                            if (msg.ShowDialog(this) == DialogResult.OK)
                            {
                                Log.Info("原路退款失败,进行重试");
                                continue;
                            }
                        }

                        new BLL.Ts_ExceptionBLL().updatets_exception_type(_head.id, 9);
                        return;
                    }


                    // Transfer runs only after a successful refund; if it fails, its message is
                    // shown and the method stops.
                    var result2 = new BLL.SaveBillBLL().Transfer(_head.id);
                    if (!result2.Success)
                    {
                        using (var msg = new Messages(result2.Message.FirstOrDefault(), true))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }

                    // Writes the used bill number back through BuildBillDhNumber, then gives
                    // BillController a new id and a number read back from it.
                    new BLL.Td_Pos_1BLL().BuildBillDhNumber = _head.dh;
                    BillController.id = Guid.NewGuid().ToString();
                    BillController.dh = new BLL.Td_Pos_1BLL().BuildBillDhNumber;

                    // Refreshes names and goods details on the caller's rows for printing. No-code
                    // rows show 无码商品 and 个 unless IsTakeoutPlatform is true for the sale's
                    // bm_djlx_origin, in which case both are cleared. Other rows are reloaded from
                    // the goods table.
                    foreach (var item in lines)
                    {
                        var line = lines.FirstOrDefault(ss => ss.id == item.id);
                        if (line != null)
                        {
                            if (line.id_sp == "0" && line.id_shopsp == "0")
                            {
                                if (!BLL.IsTakeoutPlatform(_head.bm_djlx_origin))
                                {
                                    line.mc = "无码商品";
                                    line.dw = "个";
                                }
                                else
                                {
                                    line.mc = null;
                                    line.dw = null;
                                }

                            }
                            else
                            {
                                var shopsp = new Tb_ShopspBLL().GetItem(new { id = line.id_shopsp });
                                line.mc = shopsp?.mc;
                                line.id_spfl = shopsp?.id_spfl;
                                line.gg = shopsp?.gg;
                                line.dw = shopsp?.dw;
                                line.flag_czfs = Convert.ToInt32(shopsp?.flag_czfs);
                                line.flag_nojf = Convert.ToInt32(shopsp?.flag_nojf);
                                line.barcode = shopsp?.barcode;
                                line.barcode = shopsp?.bm;
                                line.bz = shopsp?.bz;
                                line.color = shopsp?.color;
                                line.size = shopsp?.size;
                            }
                        }
                    }

                    if (_selectedOrder != null)
                    {
                        new FrmPrintTicket("re_print_xp", null).print(_head, lines, _sks, _timescard, false, _member);
                        Log.Info($"原路退款成功 单号:{_head.dh}");
                    }

                    // The piece count uses absolute quantities and counts 1 for each weighed row,
                    // so rows of −2 plus one weighed −0.5 give 3. The quantity total keeps the
                    // sign.
                    var info = string.Format("总件数: {0},总数量: {1},退款金额: {2}",
                        lines.Sum(t => t.flag_czfs == 0 ? Math.Abs(t.sl) : 1).ToString("0.####"),
                        lines.Sum(a => a.sl).Digit(this._sl_digit),
                        _head.je_ys);

                    new BLL.Tb_SpecialLogBLL().Add(Model.Enums.SpecialLogType.原路退款,
                  _head.id, _head.dh, _head.je_ys, null, "", info);
                    if (result2.Success)
                    {
                        using (var messages = new Messages("原路退款成功!", true))
                        {
                            messages.ShowDialog(this);
                        }
                        // After a successful refund the form closes.
                        this.Close();
                    }


                    break;
                }
            }
        }



        /// <summary>
        /// 收银退货中修改 折扣,单价,数量 优惠金额重算方法
        /// </summary>
        /// <param name="line"></param>
        private void Refresh_yh(Line line, decimal sl)
        {
            // Scales a row's discount fields down to a smaller quantity in the ratio sl / line.sl,
            // and caps the promotion quantities at sl. A quantity that is equal or larger leaves
            // the row unchanged. Example: line.sl 3, je_yh_cx 6 and sl 2 give 6 × 2 / 3 = 4, and
            // sl_cx 3 becomes 2.
            if (line.sl > sl)
            {
                line.je_yh = (line.je_yh * sl / line.sl).Digit(_je_digit);
                line.je_yh_fp = (line.je_yh_fp * sl / line.sl).Digit(_je_digit);
                line.je_yh_cx = (line.je_yh_cx * sl / line.sl).Digit(_je_digit);
                line.je_yh_cx_zsz = (line.je_yh_cx_zsz * sl / line.sl).Digit(_je_digit);

                if (line.sl_cx > sl)
                    line.sl_cx = sl;
                if (line.sl_cx_zsz > sl)
                    line.sl_cx_zsz = sl;
            }

        }


        #endregion

        #region 系统模块代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when the form is disposed; the base form is disposed
            // after it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ck_refund_all = new System.Windows.Forms.CheckBox();
            this.ck_IsCx = new System.Windows.Forms.CheckBox();
            this.lbl_total_yh = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_total_je = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ck_order_refund = new System.Windows.Forms.CheckBox();
            this.lbl_total_sl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.btn_Order_Cancel = new System.Windows.Forms.Label();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_1366 = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.btn_hy = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.btn_yyy = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.searchBack = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOrderBack = new Utility.XLabel();
            this.headNext = new System.Windows.Forms.Label();
            this.headPrevious = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panel_1024 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_1366.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.head);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.body);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Location = new System.Drawing.Point(12, 63);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1196, 634);
            this.panel3.TabIndex = 6;
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.head.AutoScroll = true;
            this.head.Location = new System.Drawing.Point(10, 3);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(1183, 45);
            this.head.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel2.Controls.Add(this.ck_refund_all);
            this.panel2.Controls.Add(this.ck_IsCx);
            this.panel2.Controls.Add(this.lbl_total_yh);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lbl_total_je);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.ck_order_refund);
            this.panel2.Controls.Add(this.lbl_total_sl);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.xPanel3);
            this.panel2.Location = new System.Drawing.Point(0, 505);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1196, 57);
            this.panel2.TabIndex = 6;
            // 
            // ck_refund_all
            // 
            this.ck_refund_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ck_refund_all.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_refund_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_refund_all.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_refund_all.Checked = true;
            this.ck_refund_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_refund_all.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_refund_all.FlatAppearance.BorderSize = 0;
            this.ck_refund_all.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_refund_all.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_refund_all.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_refund_all.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_refund_all.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_refund_all.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_refund_all.Image = global::UI.Properties.Resources.check_on;
            this.ck_refund_all.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_refund_all.Location = new System.Drawing.Point(783, 1);
            this.ck_refund_all.Name = "ck_refund_all";
            this.ck_refund_all.Size = new System.Drawing.Size(131, 55);
            this.ck_refund_all.TabIndex = 31;
            this.ck_refund_all.Text = "原路退款";
            this.ck_refund_all.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_refund_all.UseVisualStyleBackColor = false;
            this.ck_refund_all.Visible = false;
            this.ck_refund_all.CheckedChanged += new System.EventHandler(this.ck_refund_all_CheckedChanged);
            // 
            // ck_IsCx
            // 
            this.ck_IsCx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ck_IsCx.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_IsCx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_IsCx.Checked = true;
            this.ck_IsCx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_IsCx.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatAppearance.BorderSize = 0;
            this.ck_IsCx.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ck_IsCx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_IsCx.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_IsCx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_IsCx.Image = global::UI.Properties.Resources.check_on;
            this.ck_IsCx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_IsCx.Location = new System.Drawing.Point(927, 1);
            this.ck_IsCx.Name = "ck_IsCx";
            this.ck_IsCx.Size = new System.Drawing.Size(149, 55);
            this.ck_IsCx.TabIndex = 30;
            this.ck_IsCx.Text = "是否执行促销";
            this.ck_IsCx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_IsCx.UseVisualStyleBackColor = false;
            this.ck_IsCx.CheckedChanged += new System.EventHandler(this.ck_IsCx_CheckedChanged);
            // 
            // lbl_total_yh
            // 
            this.lbl_total_yh.AutoSize = true;
            this.lbl_total_yh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_total_yh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_total_yh.Location = new System.Drawing.Point(392, 15);
            this.lbl_total_yh.Name = "lbl_total_yh";
            this.lbl_total_yh.Size = new System.Drawing.Size(45, 22);
            this.lbl_total_yh.TabIndex = 29;
            this.lbl_total_yh.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label9.Location = new System.Drawing.Point(324, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 21);
            this.label9.TabIndex = 28;
            this.label9.Text = "总优惠:";
            // 
            // lbl_total_je
            // 
            this.lbl_total_je.AutoSize = true;
            this.lbl_total_je.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_total_je.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_total_je.Location = new System.Drawing.Point(241, 15);
            this.lbl_total_je.Name = "lbl_total_je";
            this.lbl_total_je.Size = new System.Drawing.Size(45, 22);
            this.lbl_total_je.TabIndex = 27;
            this.lbl_total_je.Text = "0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label7.Location = new System.Drawing.Point(173, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 21);
            this.label7.TabIndex = 26;
            this.label7.Text = "总金额:";
            // 
            // ck_order_refund
            // 
            this.ck_order_refund.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_order_refund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_order_refund.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_order_refund.FlatAppearance.BorderSize = 0;
            this.ck_order_refund.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_order_refund.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ck_order_refund.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ck_order_refund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_order_refund.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_order_refund.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_order_refund.Image = global::UI.Properties.Resources.check_off;
            this.ck_order_refund.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_order_refund.Location = new System.Drawing.Point(495, 9);
            this.ck_order_refund.Name = "ck_order_refund";
            this.ck_order_refund.Size = new System.Drawing.Size(170, 40);
            this.ck_order_refund.TabIndex = 20;
            this.ck_order_refund.Text = "按单退货F12";
            this.ck_order_refund.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_order_refund.UseVisualStyleBackColor = true;
            this.ck_order_refund.Visible = false;
            this.ck_order_refund.Click += new System.EventHandler(this.ck_order_refund_Click_1);
            // 
            // lbl_total_sl
            // 
            this.lbl_total_sl.AutoSize = true;
            this.lbl_total_sl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_total_sl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_total_sl.Location = new System.Drawing.Point(92, 15);
            this.lbl_total_sl.Name = "lbl_total_sl";
            this.lbl_total_sl.Size = new System.Drawing.Size(45, 22);
            this.lbl_total_sl.TabIndex = 25;
            this.lbl_total_sl.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label4.Location = new System.Drawing.Point(24, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 21);
            this.label4.TabIndex = 24;
            this.label4.Text = "总件数:";
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel3._Radius = 8;
            this.xPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel3.Controls.Add(this.btn_Order_Cancel);
            this.xPanel3.Location = new System.Drawing.Point(1081, 9);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(93, 42);
            this.xPanel3.TabIndex = 23;
            // 
            // btn_Order_Cancel
            // 
            this.btn_Order_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Order_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Order_Cancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Order_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_Order_Cancel.Image = global::UI.Properties.Resources.ljt;
            this.btn_Order_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Order_Cancel.Location = new System.Drawing.Point(1, 0);
            this.btn_Order_Cancel.Name = "btn_Order_Cancel";
            this.btn_Order_Cancel.Size = new System.Drawing.Size(93, 42);
            this.btn_Order_Cancel.TabIndex = 1;
            this.btn_Order_Cancel.Text = "    整单取消";
            this.btn_Order_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Order_Cancel.Click += new System.EventHandler(this.btn_Order_Cancel_Click);
            // 
            // body
            // 
            this.body.AccessibleName = "nolang";
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.AutoScroll = true;
            this.body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.body.Location = new System.Drawing.Point(10, 48);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(1184, 457);
            this.body.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 562);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1196, 72);
            this.panel1.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.AccessibleName = "nolang";
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.panel_1366);
            this.panel4.Controls.Add(this.xPanel4);
            this.panel4.Controls.Add(this.searchBack);
            this.panel4.Controls.Add(this.flowLayoutPanel1);
            this.panel4.Location = new System.Drawing.Point(3, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1190, 63);
            this.panel4.TabIndex = 0;
            // 
            // panel_1366
            // 
            this.panel_1366.Controls.Add(this.xPanel1);
            this.panel_1366.Controls.Add(this.xPanel2);
            this.panel_1366.Location = new System.Drawing.Point(477, 9);
            this.panel_1366.Name = "panel_1366";
            this.panel_1366.Size = new System.Drawing.Size(350, 48);
            this.panel_1366.TabIndex = 9;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.btn_hy);
            this.xPanel1.Location = new System.Drawing.Point(3, 3);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(165, 42);
            this.xPanel1.TabIndex = 21;
            // 
            // btn_hy
            // 
            this.btn_hy.BackColor = System.Drawing.Color.Transparent;
            this.btn_hy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_hy.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_hy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.btn_hy.Image = global::UI.Properties.Resources.icon_hy;
            this.btn_hy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_hy.Location = new System.Drawing.Point(0, 0);
            this.btn_hy.Name = "btn_hy";
            this.btn_hy.Size = new System.Drawing.Size(165, 42);
            this.btn_hy.TabIndex = 1;
            this.btn_hy.Text = "选择会员";
            this.btn_hy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_hy.Click += new System.EventHandler(this.btn_hy_Click);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.btn_yyy);
            this.xPanel2.Location = new System.Drawing.Point(179, 4);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(165, 42);
            this.xPanel2.TabIndex = 22;
            // 
            // btn_yyy
            // 
            this.btn_yyy.BackColor = System.Drawing.Color.Transparent;
            this.btn_yyy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_yyy.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_yyy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.btn_yyy.Image = global::UI.Properties.Resources.icon_yyy;
            this.btn_yyy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_yyy.Location = new System.Drawing.Point(0, 0);
            this.btn_yyy.Name = "btn_yyy";
            this.btn_yyy.Size = new System.Drawing.Size(165, 42);
            this.btn_yyy.TabIndex = 1;
            this.btn_yyy.Text = "选择营业员";
            this.btn_yyy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_yyy.Click += new System.EventHandler(this.btn_yyy_Click);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel4._Border = 0;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel4._Radius = 8;
            this.xPanel4.Controls.Add(this.label1);
            this.xPanel4.ForeColor = System.Drawing.Color.White;
            this.xPanel4.Location = new System.Drawing.Point(303, 13);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(165, 42);
            this.xPanel4.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 42);
            this.label1.TabIndex = 1;
            this.label1.Text = "按单退货(F2)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.White;
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.searchBack._Radius = 8;
            this.searchBack.Controls.Add(this.lblSearch);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.txtSearch);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(13, 12);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(279, 42);
            this.searchBack.TabIndex = 2;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lblSearch.Location = new System.Drawing.Point(15, 6);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(207, 30);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "编码/条码/名称/助记码";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(200, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(22, 22);
            this.btnClean.TabIndex = 1;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSearch.Location = new System.Drawing.Point(6, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(190, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Image = global::UI.Properties.Resources.keyboard_sx;
            this.btnSearch.Location = new System.Drawing.Point(231, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(45, 40);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnOrderBack);
            this.flowLayoutPanel1.Controls.Add(this.headNext);
            this.flowLayoutPanel1.Controls.Add(this.headPrevious);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(837, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(339, 43);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // btnOrderBack
            // 
            this.btnOrderBack._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(168)))), ((int)(((byte)(44)))));
            this.btnOrderBack._Border = 0;
            this.btnOrderBack._BorderColor = System.Drawing.Color.White;
            this.btnOrderBack._ForeColor = System.Drawing.Color.White;
            this.btnOrderBack._Radius = 10;
            this.btnOrderBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderBack.BackColor = System.Drawing.Color.Transparent;
            this.btnOrderBack.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOrderBack.Location = new System.Drawing.Point(189, 0);
            this.btnOrderBack.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnOrderBack.Name = "btnOrderBack";
            this.btnOrderBack.Size = new System.Drawing.Size(140, 42);
            this.btnOrderBack.TabIndex = 3;
            this.btnOrderBack.Text = "退款";
            this.btnOrderBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOrderBack.Click += new System.EventHandler(this.btnBackOrder_Click);
            // 
            // headNext
            // 
            this.headNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Location = new System.Drawing.Point(93, 0);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(83, 42);
            this.headNext.TabIndex = 8;
            this.headNext.Text = "下一页";
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headNext.Click += new System.EventHandler(this.headPrevious_Click);
            // 
            // headPrevious
            // 
            this.headPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Location = new System.Drawing.Point(7, 0);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(80, 42);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.Text = "上一页";
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headPrevious.Click += new System.EventHandler(this.headPrevious_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lblTitle.Location = new System.Drawing.Point(10, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "零售退货";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(1157, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel_1024
            // 
            this.panel_1024.Location = new System.Drawing.Point(145, 3);
            this.panel_1024.Name = "panel_1024";
            this.panel_1024.Size = new System.Drawing.Size(532, 51);
            this.panel_1024.TabIndex = 8;
            this.panel_1024.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel5.Controls.Add(this.panel_1024);
            this.panel5.Controls.Add(this.btnExit);
            this.panel5.Controls.Add(this.lblTitle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1220, 60);
            this.panel5.TabIndex = 0;
            // 
            // FrmRefund
            // 
            this._Radius = 15;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1220, 700);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Name = "FrmRefund";
            this.Text = "零售退货";
            this.Load += new System.EventHandler(this.FrmAbnormal_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel_1366.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #region 属性
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label headPrevious;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XLabel btnOrderBack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnSearch;
        private System.Windows.Forms.CheckBox ck_order_refund;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label btn_yyy;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label btn_hy;
        private System.Windows.Forms.Panel panel2;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label btn_Order_Cancel;
        private System.Windows.Forms.Label lbl_total_yh;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_total_je;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_total_sl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel head;
        private System.Windows.Forms.Panel panel4;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_1366;
        private System.Windows.Forms.Panel panel_1024;
        private System.Windows.Forms.Panel panel5;
        private CheckBox ck_IsCx;

        private CheckBox ck_refund_all;


        #endregion

        #endregion

    }
}
