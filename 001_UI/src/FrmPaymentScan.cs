/*
 * Runs one scan-to-pay checkout as a modal dialog: it builds and saves a sale bill from the given
 * lines, sends the scanned code to the payment service, and keeps querying until it gets a result
 * or the user picks an action. Load calls Process, which prices the lines through initdata and
 * fills _head, _body and _lines by ref. Process can also book a stored-value share into _sks. A
 * code then reaches pay() in one of three ways: the rqCode passed in, Enter in the hidden
 * textBox1, or the alipaynfc event. pay() writes the receipt row, recalculates points and saves
 * the bill before calling paying(). After a paid result it runs hy_pay(), transfers the bill,
 * prints and closes with DialogResult.OK. _processing, _ht, yishou, icount and operat_type carry
 * state between these steps, and _processing also gates re-entry, the exit button and the seconds
 * counter.
 */
using Autofac.Builder;
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmPaymentScan : FormBaseShowDlalog
    {
        /// <summary>
        /// Raised once from Load with the amount still due: the line totals less auto round-off,
        /// plus dabaoFee, less yishou.
        /// </summary>
        public delegate void TransfDelegateYsJe(decimal je_ys);
        public event TransfDelegateYsJe TransfEventYsJe;//委托事件
        /// <summary>
        /// 商品列表
        /// </summary>
        public List<Model.Line> _lines = null;
        /// <summary>
        /// 会员信息
        /// </summary>
        public Model.Member _member = null;
        /// <summary>
        /// Passed to every BLL.Pay call; alipaynfc_result creates one when it is null and stores
        /// the alipayUid from the NFC reader in it.
        /// </summary>
        public ThirdPartyHy _thirdPartyHy = null;
        /// <summary>
        /// 收银员
        /// </summary>
        public Model.Tb_User _user = null;
        /// <summary>
        /// Reads local settings by their bm key: open_speech, base_payfail_canhand, pos_xp_scfs,
        /// print and pos_notprint_xp.
        /// </summary>
        public Ts_LocalBLL _localbll = new Ts_LocalBLL();
        /// <summary>
        /// 备注
        /// </summary>
        public string _bz = "";
        /// <summary>
        /// 二维码标记
        /// </summary>
        public string _rqCode = "";
        /// <summary>
        /// 单据头数据
        /// </summary>
        public Model.Td_Pos_1 _head = new Model.Td_Pos_1();
        /// <summary>
        /// 单据身数据
        /// </summary>
        public List<Model.Td_Pos_2> _body = new List<Model.Td_Pos_2>();
        /// <summary>
        /// 付款方式数据
        /// </summary>
        public List<Model.Td_Pos_Sk> _sks = new List<Model.Td_Pos_Sk>();

        /// <summary>
        /// Filled on Load with the pay methods whose flag_type is in a fixed set, ordered by
        /// sort_id. pay() uses it to map the scanned code's PayType to a configured method and to
        /// read each method's flag_nojf.
        /// </summary>
        private List<Tb_Pay> _pays = new List<Tb_Pay>();
        /// <summary>
        /// Calls written as BLL.Save, BLL.Pay, BLL.Update and BLL.Transfer in this class go to this
        /// instance.
        /// </summary>
        private BLL.SaveBillBLL BLL = new BLL.SaveBillBLL();
        /// <summary>
        /// Set only in Process, to the id of the pay method with flag_type 3; hy_pay picks out the
        /// _sks rows carrying this id.
        /// </summary>
        private string _id_pay_czk = string.Empty;
        /// <summary>
        /// Process adds one entry when it books the stored-value share; hy_pay reads only the first
        /// entry, for the password and member id.
        /// </summary>
        public List<Member_More> _member_mores = new List<Member_More>() { };
        /// <summary>
        /// True while the bill is being saved or paid. A second pay() returns early, the exit
        /// button is blocked unless second exceeds 60, and tiemout counts seconds only while it is
        /// true.
        /// </summary>
        private bool _processing = false;

        public string _dh = string.Empty;
        /// <summary>
        /// The Hashtable that the first BLL.Pay returns as Data. While it is set, paying() skips a
        /// new Pay and only queries with it, so retries reuse the same payment.
        /// </summary>
        private System.Collections.Hashtable _ht = null;
        /// <summary>
        /// Amount already booked into _sks. Td_Pos_SkBLL.Update updates it by ref, and the amount
        /// due is computed net of it.
        /// </summary>
        private decimal yishou = 0;
        /// <summary>
        /// Set only for a wx payment when the parameter wechatbillprint is "1". When set, it adds
        /// an e-ticket upload after printing and lets pos_notprint_xp skip the paper receipt.
        /// </summary>
        private Model.WxPayResult _wxpayResult = null;
        public string _id_bill = string.Empty;
        /// <summary>
        /// Tells the payment loop how to read the next result: 0 means query normally, 1 means the
        /// user confirmed receipt by hand, 2 means the user cancelled.
        /// </summary>
        private byte operat_type = 0;
        /// <summary>
        /// Number of result queries per paying() call: 4 on the first pass, 2 after "query again",
        /// 1 after confirm or cancel.
        /// </summary>
        private int icount = 3;
        /// <summary>
        /// Counted up once a second by tiemout while _processing is true and never reset. Once it
        /// passes 60, the exit button closes the dialog even mid-payment.
        /// </summary>
        private int second = 0;
        /// <summary>
        /// Captured from the thread that constructs the form. tiemout posts counter updates through
        /// it, so when it is null the counter label is never shown.
        /// </summary>
        private System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
        private string _paihao = string.Empty;
        /// <summary>
        /// Taken from the constructor's Hashtable key flag_type, default 1; the value 2 makes
        /// Process add the packing fee.
        /// </summary>
        private int _flag_type = 1;
        private bool is_quickly_rqcode = false;
        /// <summary>
        /// Zero unless _flag_type is 2, in which case Process sets it to the sum of sl × dj_dabao
        /// rounded to _je_digit. For example, 2 × 1.5 + 1 × 1 = 4.
        /// </summary>
        private decimal dabaoFee = 0;
        /// <summary>
        /// Shared by all instances and loaded once by the static constructor. A load failure is
        /// swallowed and leaves them null, and both constructors check for null before using them.
        /// </summary>
        static Bitmap _scanCodePayImg;
        static Bitmap _payingImg;

        static FrmPaymentScan()
        {
            try
            {
                _scanCodePayImg = Properties.Resources.scan_code_pay;
                _payingImg = Properties.Resources.paying;

            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets only the images and the Enter handler; lines, member, user and the other inputs
        /// stay at their field defaults.
        /// </summary>
        public FrmPaymentScan()
        {            
            InitializeComponent();     
            if(_scanCodePayImg!=null)
            {
                BackgroundImage = _scanCodePayImg;
            }
            if (_payingImg != null)
            {
                label3.Image = _payingImg;
            }
            // The scanned code arrives as text in the 1-pixel textBox1; a carriage return at its
            // end starts pay().
            textBox1.KeyPress += new KeyPressEventHandler((o, e) => { if (e != null && e.KeyChar == '\r') pay(); });
        }

        /// <summary>
        /// Stores the cart, member, cashier, remark, an optional preset code, and the bill id and
        /// number used by Process. ht may carry flag_type and paihao.
        /// </summary>
        public FrmPaymentScan(List<Model.Line> lines, Model.Member member, ThirdPartyHy thirdPartyHy, Model.Tb_User user, string bz, string rqCode = "",string id="",string dh="",Hashtable ht=null)
        {
            InitializeComponent();
            if (_scanCodePayImg != null)
            {
                BackgroundImage = _scanCodePayImg;
            }
            if (_payingImg != null)
            {
                label3.Image = _payingImg;
            }
            Log.Info("打开扫码支付界面");
            _lines = lines;
            _member = member;
            _thirdPartyHy = thirdPartyHy;
            _user = user;
            _bz = bz;
            _rqCode = rqCode;  
            _id_bill = id;
            _dh = dh;
            if (ht!=null)
            {
                if (ht.ContainsKey("flag_type"))
                {
                    // Convert.ToInt32 throws if flag_type holds a value that is not numeric.
                    _flag_type = Convert.ToInt32(ht["flag_type"]);
                }
                if (ht.ContainsKey("paihao"))
                {
                    _paihao = ht["paihao"].ToString();
                }
            }
            textBox1.KeyPress += new KeyPressEventHandler((o, e) => { if (e != null && e.KeyChar == '\r')pay(); });
        }

        private void FrmPaymentScan_Load(object sender, EventArgs e)
        {
            // These two checks only write log lines and do not stop Load.
            if (!IsHandleCreated)
            {
                Log.Info("FrmPaymentScan IsHandleCreated=false");
            }
            if (IsDisposed)
            {
                Log.Info("FrmPaymentScan IsDisposed=false");
            }
            var AuthenMgrBLL = new AuthenMgrBLL();
            var initResult = AuthenMgrBLL.NeedInit();
            // A successful NeedInit means local data must be rebuilt. The dialog informs the user,
            // runs InitData, restarts the program if that succeeds, and returns either way without
            // loading pay methods or building the bill.
            if (initResult.Success)
            {
                using (Messages box = new Messages("后台已数据总清，需重新初始化数据", true))
                {
                    box.ShowDialog(this);
                }

                //初始化数据
                var result = AuthenMgrBLL.InitData();
                if (result.Success)
                {
                    //重启程序
                    SystemUtil.Restart(null);
                }

                return;
            }

            label1.Text = ParamController._money_symbol;
            _pays = new Tb_PayBLL().Get().Where(t => t.flag_type == 1 || t.flag_type == 2 ||
                t.flag_type == 3 || t.flag_type == 4 || t.flag_type == 5 ||
                t.flag_type == 9 || t.flag_type == 10 || t.flag_type == 12 || t.flag_type == 66)
                .OrderBy(t => t.sort_id).ToList();
            // Builds the bill and prices the lines. On failure the first message is shown and the
            // dialog closes before any code can be scanned.
            var br = Process();
            if (!br.Success)
            {
                using (Messages box = new Messages(br.Message.FirstOrDefault(), true))
                {
                    box.ShowDialog(this);
                }

                this.Close();
                return;
            }

            // A preset code is paid right away during Load, so the NFC reader is not started and
            // no spoken prompt is given.
            if (_rqCode != "")
            {
                textBox1.Text = _rqCode;
                pay();
            }
            // The figure sent to TransfEventYsJe adds dabaoFee once to the lines' total. With 3
            // lines and a fee of 2, that adds 2.
            decimal _je_pay = _lines.Sum(t => t.je_ys - t.je_moling_zd) + dabaoFee - yishou;
            if (TransfEventYsJe != null)
            {
                TransfEventYsJe(_je_pay);
            }

            // With no preset code, the NFC reader is started on a worker thread with the amount
            // due and the bill number; a read comes back through alipaynfc_result.
            if (_rqCode == "")
            {
                Task.Run(() =>
                {

                    is_quickly_rqcode = true;
                    alipaynfc.nfcstatrt(_je_pay.ToString(), _head?.dh, "update", "customer", _lines, " ", false);
                });
            }

            // The seconds counter starts now, but it only counts once _processing turns true.
            tiemout();
            // Subscribed here and removed in FormClosing, so a read after closing does not reach
            // this form.
            alipaynfc.TransfEvent += new alipaynfc.TransfDelegate(alipaynfc_result);
            if (String.IsNullOrEmpty(_rqCode))
            {
                // Speaks a prompt only when the local setting open_speech is "1".
                var speechFlag = _localbll.Get().FirstOrDefault(t => t.bm == "open_speech")?.value;
                if (speechFlag == "1")
                    SpeechUtil.Speaking(LangUtil.GetLanguageText("请出示付款码") ?? "");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes right away when nothing is in progress, or after more than 60 counted
            // seconds. If any line holds a discount code, the unlock runs through DoWorkAsync and
            // a failure message appears after the close has been requested.
            if (!_processing || second > 60)
            {
                if (_lines.Any(a => !string.IsNullOrEmpty(a.zkm)))
                {
                    this.DoWorkAsync(br =>
                    {
                        br = new Tb_Promote_ZkmBLL().UnLockzkm(_lines, _dh);
                        return br;
                    },
                                     br =>
                                     {
                                         if (!br.Success)
                                         {
                                             var msg = br.Message.FirstOrDefault();
                                             if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                                             {
                                                 msg = "解锁折扣码失败";
                                             }
                                             Log.Info(msg);
                                             using (Messages box = new Messages(msg, true))
                                             {
                                                 box.ShowDialog();
                                             }
                                         }
                                     });
                }
                Close();
            }

        }
        /// <summary>
        /// 支付
        /// </summary>
        private async void pay()
        {
            // In practice mode scanned payments are refused before any code is locked or saved.
            if (ParamController.test_model)
            {
                using (Messages box = new Messages("练习模式,只能使用现金收银", true))
                {
                    box.ShowDialog(this);
                }
                return;
            }
            // Discount codes are locked before paying. On failure the dialog closes and the
            // method stops.
            if (_lines.Any(a => !string.IsNullOrEmpty(a.zkm)))
            {

                var br = new Tb_Promote_ZkmBLL().Lockzkm(_lines, _dh);
                if (!br.Success)
                {
                    var msg = br.Message.FirstOrDefault();
                    if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                    {
                        msg = "锁定折扣码失败";
                    }
                    using (Messages box = new Messages(msg, true))
                    {
                        box.ShowDialog();
                    }
                    Close();
                    return;
                }
            }
            // The field is cleared so the next scan starts empty; the trimmed code is kept for
            // recognition, paying and member lookup.
            var auth_code = textBox1.Text.Trim();
            textBox1.Text = string.Empty;
            PayType flag_type = CodeTranslator.To(auth_code);
            // A code read as adisconto_alipay is switched to adisconto_wx when only the wx variant
            // is configured. If both or neither are configured, it stays as read.
            if (PayType.adisconto_alipay == flag_type)
            {
                var tb_pay_zm = _pays.FirstOrDefault(a => a.flag_type == (int)PayType.adisconto_alipay);
                var tb_pay_wx = _pays.FirstOrDefault(t => t.flag_type == (int)PayType.adisconto_wx);
                if (tb_pay_zm == null && tb_pay_wx != null)
                {
                    flag_type = PayType.adisconto_wx;
                }
            }
            var tb_pay = _pays.FirstOrDefault(t => t.flag_type == (int)flag_type);
            // An unconfigured pay type ends the call here, before any receipt row or bill is
            // saved.
            if (tb_pay == null)
            {
                using (Utility.Messages box = new Utility.Messages("未识别的付款码", false))
                {
                    box.ShowDialog(this);
                }
                return;
            }
            label3.Visible = true;
            lbl_msg.Visible = true;
            // Member lookup by payment code runs only for a wx code on a bill without a member. If
            // it sets id_hy, Process runs again so prices and the bill reflect that member.
            if (string.IsNullOrEmpty(_head.id_hy))
            {
                if (flag_type == PayType.wx)
                {
                    await zfm_sb_hy(auth_code);
                    if (!string.IsNullOrEmpty(_head.id_hy))
                    {
                        Process();
                    }
                }
            }



            string dh_pay = string.Empty;
            // Amount due for the scan: the sum of (je_ys − je_moling_zd) minus what is already
            // booked. For example, 100 − 0.2 − 30 stored-value = 69.8. The packing fee is
            // added on top, as on load.
            decimal _je_pay = _lines.Sum(t => t.je_ys - t.je_moling_zd) + dabaoFee - yishou;
            // Guards against a second code or NFC read arriving while one payment is in progress.
            if (_processing)
            {
                return;
            }

            _processing = true;
            // Adds a receipt row for tb_pay and _je_pay to _sks, fills dh_pay, and moves yishou by
            // ref. If it fails, _processing is released and nothing has been saved yet.
            var result = new BLL.Td_Pos_SkBLL().Update(_sks, _head, tb_pay, _je_pay, ref dh_pay, ref yishou, 0, string.Empty, string.Empty, string.Empty, _member?.baseinfo?.id);
            if (_sks == null || !result.Success)
            {
                using (Utility.Messages box = new Utility.Messages("生成收款记录失败", false))
                {
                    box.ShowDialog(this);
                }
                _processing = false;
                return;
            }
            #region 计算积分
            // Points are recomputed only for a member bill. If some receipt rows use a flag_nojf 1
            // method and others do not, only the points-eligible rows count. If every row is
            // flag_nojf 1, all points are zeroed on the head and body. If none is, points are
            // computed normally and a negative result is clamped to 0.
            if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
            {
                // For example, a stored-value row plus a scan row, where only the scan method has
                // flag_nojf 1, gives one row here and one eligible row, so the split branch runs.
                var no_jf_sks = _sks.Where(t => _pays.Any(h => h.id.Equals(t.id_pay) && h.flag_nojf == 1)).ToList();
                if (no_jf_sks.Count() > 0)
                {
                    if (_sks.Count() > no_jf_sks.Count())
                    {
                        decimal jf_total = 0;
                        var jf_sks = _sks.Where(t => _pays.Any(h => h.id.Equals(t.id_pay) && h.flag_nojf == 0)).ToList();
                        new BLL.MemberBLL().CalculationIntegral(_member, jf_sks, no_jf_sks, ref _lines, ref jf_total);
                        FormBaseShowDlalog.Log.Info($"存在不允许积分的支付方式 重新计算积分 会员id:{_member?.baseinfo?.id} 应得积分:{_lines.Sum(t => t.jf_sp) + jf_total}");
                        _head.jf_sp_mxtotal = _lines.Sum(t => t.jf_sp);
                        _head.jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) + jf_total;
                    }
                    else if (_sks.Count() == no_jf_sks.Count())
                    {
                        FormBaseShowDlalog.Log.Info("本单支付方式不积分");
                        _head.jf_sp_mxtotal = 0;
                        _head.jf_yd_mxtotal = 0;
                        _body.ForEach(a => a.jf_sp = 0);
                        _body.ForEach(a => a.jf_yd = 0);
                    }
                }
                else
                {
                    decimal jf_total = 0;
                    new BLL.MemberBLL().CalculationIntegral(_member, null, null, ref _lines, ref jf_total);
                    if (jf_total < 0)
                    {
                        FormBaseShowDlalog.Log.Info($"会员积分计算错误,积分:{jf_total}");
                        jf_total = 0;
                    }
                    _head.jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) + jf_total;
                    if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                    {
                        FormBaseShowDlalog.Log.Info($"会员id:{_member?.baseinfo?.id} 应得积分:{_lines.Sum(t => t.jf_sp) + jf_total}");
                    }
                }
            }
            #endregion

            // The bill is saved before the gateway is called, so a failed or unknown payment still
            // leaves a saved bill. A save failure closes the dialog without paying.
            result = BLL.Save(_head, _body, _sks);
            if (!result.Success)
            {
                Log.Info("单据保存失败");
                using (Utility.Messages box = new Utility.Messages($"单据保存失败", true))
                {
                    box.ShowDialog(this);
                    _processing = false;
                    this.Close();
                    return;
                }
            }
            Log.Info("单据保存成功");
            // The first pass queries up to 4 times; operat_type 0 means no manual choice has been
            // made yet.
            icount = 4;
            operat_type = 0;
            // Each pass first calls paying(), so a success found by the last query wins over a
            // manual confirm or cancel. A FAIL state shows the failure and marks exception type 9.
            // Choice 1 turns the result into a success at level 人工确认支付 and saves the bill again.
            // Choice 2 forces a failure. When no outcome applies, the timeout dialog chooses the
            // next pass.
            while (true)
            {
                _processing = true;
                result = await paying(_je_pay, flag_type, auth_code, dh_pay, icount);
                Log.Info("异步结束");
                var ret = result.Data as PayResultQuery;
                if (result.Success)
                {
                    using (Utility.MessagesPay box = new Utility.MessagesPay())
                    {
                        box.ShowDialog(this);
                    }
                }
                else if (ret != null && (ret.trade_state == "FAIL" || ret.state == "FAIL"))
                {
                    new Hardware().AsyncCall(VoiceType.支付异常, 0, "支付");
                    using (Utility.MessagesPayResult box = new Utility.MessagesPayResult(PayResultType.失败, "支付失败!", result.Message.FirstOrDefault()))
                    {
                        box.ShowDialog(this);
                        result.Message.Clear();
                        new Ts_ExceptionBLL().updatets_exception_type(_head.id, 9);
                    }
                }
                else if (this.operat_type == 1)
                {
                    Log.Info($"系统未获取到支付成功结果,用户点击[确认已收款]按钮,人工确认支付成功 单号:{_head.dh}");
                    result.Success = true;
                    result.Level = ErrorLevel.人工确认支付;
                    _head.bz = $"{_head.bz}人工确认收款";
                    new SaveBillBLL().Save(_head, _body, _sks);
                }
                else if (this.operat_type == 2)
                {
                    Log.Info($"用户点击[取消支付]按钮, 单号:{_head.dh}");
                    result.Success = false;
                    result.Message.Clear();
                    new Ts_ExceptionBLL().updatets_exception_type(_head.id, 9);
                }
                else
                {
                    _processing = false;
                    // The dialog gets false when the local setting base_payfail_canhand is "1",
                    // and true otherwise.
                    var basepayfail_canhand = _localbll.Get().FirstOrDefault(t => t.bm == "base_payfail_canhand")?.value == "1" ? false : true;
                    Log.Info($"{tb_pay?.mc}支付超时,弹窗选择");
                    using (var box = new Utility.MessagesPayTiemout(basepayfail_canhand))
                    {
                        box.ShowDialog(this);
                        // Retry queries twice more, OK records a manual confirmation, and Cancel
                        // records a cancellation. Each of them runs one more pass; any other
                        // dialog result leaves the loop with a failed result.
                        if (box.DialogResult == DialogResult.Retry)
                        {
                            _processing = true;
                            Log.Info($"用户点击[查询支付结果]按钮,重新查询支付结果 单号:{_head.dh}");
                            this.icount = 2;
                            operat_type = 0;
                            continue;
                        }
                        else if (box.DialogResult == DialogResult.OK)
                        {
                            this.icount = 1;
                            operat_type = 1;
                            continue;
                        }
                        else if (box.DialogResult == DialogResult.Cancel)
                        {
                            this.icount = 1;
                            operat_type = 2;
                            continue;
                        }
                    }
                }
                break;
            }

            // The member stage runs only after payment succeeded. An error at level 异常 offers
            // retry or cancel, and cancel saves the bill for the pending list and closes with
            // Abort. Any other failure not at level 系统提示 shows the message, clears _member_mores
            // and returns with the dialog still open.
            if (result.Success)
            {
                while (true)
                {
                    var hy_result = await hy_pay();
                    if (!hy_result.Success)
                    {
                        if (hy_result.Level == Model.Enums.ErrorLevel.异常)
                        {
                            if (!IsHandleCreated)
                            {
                                return;
                            }
                            using (Messages box = new Messages($"由于网络异常或链接不到服务器导致支付超时,请选择一下操作:\r\n1、重试(继续当前操作)\r\n2、取消支付(记录当前订单为异常订单,进入异常单据处理)", false, false, confirm: "重试", cancel: "取消支付"))
                            {
                                box.ShowDialog(this);
                                if (box.DialogResult == DialogResult.Cancel)
                                {
                                    hy_result.Message.Clear();
                                    hy_result.Message.Add($"单号[{_head.dh}]保存到待核销单据中,请在[待核销单据]中查看!");
                                    hy_result.Level = ErrorLevel.系统提示;
                                    new SaveBillBLL().Save(_head, _body, _sks);
                                    using (Messages box2 = new Messages(hy_result.Message.FirstOrDefault() ?? "会员支付失败", true))
                                    {
                                        box2.ShowDialog(this);
                                    }
                                    DialogResult = DialogResult.Abort;
                                    FormBaseShowDlalog.Log.Info($"支付异常,移入异常单据,单号:{_head.dh} id:{_head.id}");
                                    Close();
                                    return;
                                }
                                FormBaseShowDlalog.Log.Info($"支付异常,重试,单号:{_head.dh} id:{_head.id}");
                                continue;
                            }
                        }
                        else
                        {
                            if (!hy_result.Success && hy_result.Level != Model.Enums.ErrorLevel.系统提示)
                            {
                                using (Messages box = new Messages(hy_result.Message.FirstOrDefault() ?? "会员支付失败", true))
                                {
                                    box.ShowDialog(this);
                                }
                                _member_mores = new List<Member_More>();
                                return;
                            }
                        }
                    }
                    break;
                }
            }

            // The payment result is bound to a local named pay, which hides the method of the same
            // name inside this block.
            if (result.Success && _sks != null && result.Data is PayResultQuery pay)
            {
                try
                {
                    var onlinepay_Level = result.Level;
                    // For a confirmed payment the gateway ids are copied into every receipt row
                    // and the bill is transferred. A manual confirmation skips this and keeps the
                    // saved bill as it is.
                    if (onlinepay_Level != ErrorLevel.人工确认支付)
                    {

                        FormBaseShowDlalog.Log.Info("支付成功将支付单号更新到收款表");
                        foreach (var item in _sks)
                        {
                            if (!string.IsNullOrEmpty(pay.transaction_id))
                            {
                                item.dh_pay = pay.transaction_id;
                                if (!string.IsNullOrEmpty(pay.out_transaction_id))
                                {
                                    item.dh_pay_msf = pay.out_transaction_id;
                                }
                            }
                        }
                        // Only the first receipt row is written back here; the transfer below
                        // receives the whole list.
                        BLL.Update(_sks.FirstOrDefault());

                        if (onlinepay_Level != ErrorLevel.人工确认支付)
                        {
                            result = BLL.Transfer(_head.id, _head, _body, _sks);
                        }

                        if (tb_pay.flag_type == (int)PayType.wx)
                        {
                            FormBaseShowDlalog.Log.Info("保存支付结果,等待上传电子小票1");
                            if (new Ts_ParmBLL().Get("wechatbillprint") == "1")
                            {
                                FormBaseShowDlalog.Log.Info("保存支付结果,等待上传电子小票");
                                _wxpayResult = new WxPayResult()
                                {
                                    dh = _head.dh,
                                    out_transaction_id = pay.out_transaction_id,
                                    mch_id = pay.mch_id,
                                    wx_sub_mch_id = pay.wx_sub_mch_id,
                                    wx_mch_id = pay.wx_mch_id,
                                    sub_openid = pay.sub_openid
                                };
                            }
                        }
                        FormBaseShowDlalog.Log.Info("单据保存完成");
                    }
                    // A transfer failure whose message contains "lock" offers a single retry
                    // through MessagesSaveFail. If the transfer still fails, the user is told the
                    // bill went to the pending list and the dialog closes.
                    if (!result.Success)
                    {
                        if (result.Message.Count() > 0)
                        {
                            FormBaseShowDlalog.Log.Info(result.Message.FirstOrDefault());
                            if (result.Message.FirstOrDefault().Contains("lock"))
                            {
                                for (int i = 1; i < 2; i++)
                                {
                                    using (Utility.MessagesSaveFail box = new Utility.MessagesSaveFail("", ""))
                                    {
                                        var redult = box.ShowDialog(this);
                                        if (redult == DialogResult.Retry)
                                        {
                                            FormBaseShowDlalog.Log.Info($"保存零售单-重试{i}");

                                            result = new SaveBillBLL().Transfer(_head.id, _head, _body, _sks);
                                            if (result.Success)
                                            {
                                                break;
                                            }
                                        }
                                        else if (redult == DialogResult.Cancel)
                                        {
                                            break;

                                        }
                                    }

                                }
                            }

                        }
                        if (!result.Success)
                        {
                            FormBaseShowDlalog.Log.Info("单据转移零售表失败");
                            using (Utility.Messages box = new Utility.Messages($"保存收款信息失败.单号[{_head.dh}]保存到待核销单据中,请在[待核销单据]中查看!", true))
                            {
                                box.ShowDialog(this);
                                Close();
                                return;
                            }
                        }
                    }
                    string value = "";
                    #region 督导器相关
                    // When the supervisor device is started, three text lines are sent, each with
                    // a length of twice its character count.
                    if (DjqHelper.IsStart == "1")
                    {
                        value = $"*结算-扫码支付 单号:{_head.dh} {tb_pay.mc}  金额: {_head.je_ys.Digit(_je_digit)}";
                        new DjqHelper().Send(value, value.Length * 2, 0, 0);
                        value = "                  交易结束";
                        new DjqHelper().Send(value, value.Length * 2, 0, 0);
                        value = "----------------------------------------\r\n";
                        new DjqHelper().Send(value, value.Length * 2, 0, 0);
                    }
                    #endregion

                    // Hands the current bill number to Td_Pos_1BLL through BuildBillDhNumber.
                    new Td_Pos_1BLL().BuildBillDhNumber = _head.dh;//生成单号
                    new Hardware().AsyncCall(VoiceType.结算, _head.je_ys, tb_pay.mc, tb_pay.flag_type);
                    var select_type = "0";
                    var tomail = "";
                    var pos_xp_scfs = _localbll.Get().FirstOrDefault(t => t.bm == "pos_xp_scfs")?.value;
                    // When pos_xp_scfs is "2", the cashier picks the receipt form: "0" prints
                    // paper, "1" renders an image and emails it, and "2" does both. select_type
                    // stays "0" otherwise.
                    if (pos_xp_scfs == "2")
                    {
                        var flag_print = _localbll.Get().FirstOrDefault(t => t.bm == "print")?.value == "1" ? true : false;
                        var ticket_box = new FrmSlectPrintTicketType(_member, flag_print);
                        ticket_box.TransfEvent += (type, tomail_tmp) =>
                        {
                            select_type = type; tomail = tomail_tmp;
                        };
                        ticket_box.ShowDialog(this);
                        ticket_box.Dispose();
                    }

                    // Printing runs on a worker thread so the dialog can close without waiting.
                    // The Hashtable carries the head, lines, receipt rows and payment result, plus
                    // the member and a manual-confirm title when they apply.
                    Task.Run(() =>
                    {
                        var notprintpos = "0";
                        if (_wxpayResult != null)
                        {
                            notprintpos = _localbll.Get().FirstOrDefault(t => t.bm == "pos_notprint_xp")?.value;
                        }
                        var param = new Hashtable()
                                            {
                                                {"_head",_head },
                                                {"_lines", _lines },
                                                {"_sks", _sks },
                                                { "_payResult",pay }
                                            };
                        if (_member != null)
                        {
                            param.Add("member", _member);
                        }
                        if (onlinepay_Level == ErrorLevel.人工确认支付)
                        {
                            param.Add("_title", LangUtil.GetLanguageText("人工确认收款"));
                        }

                        PrinterBLL printBLL = new PrinterBLL();
                        if (select_type == "0" || select_type == "2")
                        {

                            // The paper receipt is skipped only when an e-ticket is pending and
                            // the local setting pos_notprint_xp is "1".
                            if (_wxpayResult != null && notprintpos == "1")
                            {
                                FormBaseShowDlalog.Log.Info("发送电子小票,不打印纸质小票");
                            }
                            else
                            {
                                FormBaseShowDlalog.Log.Info("扫码结账结账单打印begin");
                                var printjzd_result = printBLL.Print_Jzd(param);
                                FormBaseShowDlalog.Log.Info("扫码结账结账单打印end " + printjzd_result.Message.FirstOrDefault());
                            }

                        }

                        if (_wxpayResult != null)
                        {
                            FormBaseShowDlalog.Log.Info("上传电子小票begin");
                            param.Add("_wxpayResult", _wxpayResult);
                            param["output_image"] = "1";//输出base64的图片
                            result = new PrinterBLL().Print_Jzd(param);
                            new WxPayBLL().WechatV3AuthInfo(_wxpayResult);//电子小票成功后 通过微信接口提供授权信息给前台
                            FormBaseShowDlalog.Log.Info("上传电子小票end");
                        }
                        if (select_type == "1" || select_type == "2")
                        {
                            param["output_image"] = "1";//输出base64的图片
                            result = new PrinterBLL().Print_Jzd(param);
                            new EmailBLL().SendTicket(tomail, _head.dh);
                        }
                        if (BaseBLL._ScanOrder == "1")
                        {
                            result = new PrinterBLL().Print_Cf(param);//扫码结账时厨房打印
                            FormBaseShowDlalog.Log.Info("扫码结账时厨房打印 " + result.Message.FirstOrDefault());
                        }
                    });
                    // The cash drawer opens when the pay method's flag_tqx converts to true; a
                    // non-empty message from the hardware call is shown.
                    if (Convert.ToBoolean(tb_pay.flag_tqx))
                    {
                        var pr = new Hardware().OpenCashBox(true).Message.FirstOrDefault();
                        if (!string.IsNullOrEmpty(pr))
                        {
                            using (Messages box = new Messages(pr, false))
                            {
                                box.ShowDialog();
                            }
                        }
                    }

                    //修改促销单使用信息
                    new Tb_PromoteBLL().AddPromoteShopUsage(_head, _lines, _member == null ? "" : _member.baseinfo.id);
                    //修改折扣码状态
                    new Tb_Promote_ZkmBLL().Consumezkm(_lines, _dh);

                    //加商品卡销售记录
                    new Td_Pos_1BLL().AddGoodsPay(_head, _body, _lines);
                    this.label3.Image = null;
                    _processing = false;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    _processing = false;
                    FormBaseShowDlalog.Log.Info(ex.Message);
                    using (Messages box = new Messages(ex.Message, true))
                    {
                        box.ShowDialog(this);
                    }
                    Close();
                }
            }
            else
            {
                // On a failed or cancelled payment the first message is shown, if there is one.
                // btnExit_Click then closes the dialog, because _processing is already false, and
                // unlocks the discount codes.
                _processing = false;
                var msg = result.Message.FirstOrDefault();
                if (!string.IsNullOrEmpty(msg))
                {
                    using (Messages box = new Messages(msg, true))
                    {
                        box.ShowDialog(this);
                    }
                }
                Log.Info("支付失败");
                this.label3.Image = null;
                btnExit_Click(null, null);
            }
        }

        /// <summary>
        /// Runs on a worker thread. The first call sends the payment and keeps the returned
        /// Hashtable in _ht; a 异常 level cuts the queries to 1. While the result is not a success
        /// and _ht is set, it queries up to icount times, sleeping 3.5 s before each query. The
        /// first sleep is skipped when flag_payment_use_hyid is "1". With icount 4 that is up to 14
        /// s of waiting, and with 2 it is 7 s.
        /// </summary>
        Task<BaseResult> paying(decimal _je_pay, Model.Enums.PayType flag_type, string auth_code, string dh_pay,
            int icount = 4)
        {
            return Task.Run(() =>
            {
                BaseResult br = new BaseResult();
                try
                {
                    if (_ht == null)
                    {
                        FormBaseShowDlalog.Log.Info($"开始聚合支付,支付单号:{dh_pay}");
                        br = BLL.Pay(_head, _body, _lines, _je_pay, flag_type, auth_code,
                       dh_pay, member: _member, _thirdPartyHy: _thirdPartyHy);
                        if (br.Data is Hashtable d)
                        {
                            _ht = d;
                        }
                        if (br.Level == ErrorLevel.异常)
                        {
                            icount = 1;
                        }
                    }
                    if (!br.Success && _ht != null)
                    {
                        for (var i = 1; i <= icount; i++)
                        {
                            // The spoken prompt comes only on the second query of a run longer
                            // than two queries, and only when open_speech is "1".
                            if (i == 2 && icount > 2)
                            {
                                var speechFlag = _localbll.Get().FirstOrDefault(t => t.bm == "open_speech")?.value;
                                if (speechFlag == "1")
                                    SpeechUtil.Speaking(LangUtil.GetLanguageText("用户支付中，或等待输入密码") ?? "");
                            }
                            if (icount > 1)
                            {

                                if (BaseBLL.flag_payment_use_hyid != "1" || i > 1)
                                {
                                    Thread.Sleep(3500);
                                }
                            }
                            var payment = new PaymentBLL();
                            br = payment.QueryPayResult(_ht);
                            var msg = br.Message.FirstOrDefault();
                            // Each query's message is shown in lbl_msg through BeginInvoke,
                            // because this loop runs off the UI thread.
                            this.lbl_msg.BeginInvoke(new MethodInvoker(() =>
                            {
                                this.lbl_msg.Text = msg;
                            }));
                            if (br.Success)
                            {
                                break;
                            }


                            var result = br.Data as PayResultQuery;
                            // After a failed first query with code "20004", the payment is sent
                            // once more with the same data, and the loop stops if that succeeds.
                            if (i == 1 && !br.Success && result.code == "20004")//20004防止账号不合法导致撤销失败
                            {
                                br = BLL.Pay(_head, _body, _lines, _je_pay, flag_type, auth_code,
                                      dh_pay, member: _member, _thirdPartyHy: _thirdPartyHy);
                                if (br.Success)
                                {
                                    break;
                                }
                            }
                            // A FAIL trade_state or state ends the queries early; pay() treats it
                            // as a definite failure rather than a timeout.
                            if (!br.Success && (result.trade_state == "FAIL" || result.state == "FAIL"))
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception becomes a failed result with no Data, which pay() handles as a
                    // timeout unless operat_type says otherwise.
                    br.Success = false;
                    FormBaseShowDlalog.Log.Info($"扫码结账结账单异常 {ex.Message}");
                }
                return br;
            });
        }
        /// <summary>
        /// 支付码识别会员
        /// </summary>
        /// <param name="auth_code"></param>
        /// <returns></returns>
        Task<BaseResult> zfm_sb_hy(string auth_code)
        {
            // Runs only when the parameter zfm_sb_hy is "1". A Member found from the code replaces
            // _member and sets _head.id_hy on the worker thread. The returned result is not
            // updated on a successful lookup, so pay() checks _head.id_hy instead.
            return Task.Run(() =>
            {
                BaseResult br = new BaseResult();
                try
                {
                    var zfm_sb_hy = new Ts_ParmBLL().Get("zfm_sb_hy");
                    if (zfm_sb_hy == "1")
                    {
                        Hashtable param = new Hashtable()
                        {
                            { "auth_code",auth_code }
                        };
                        var result = new WxPayBLL().Zfm_Sb_Hy(param);
                        if (result.Success)
                        {
                            var _member_one = result.Data as Member;
                            if (_member_one != null)
                            {
                                Log.Info($"支付码识别会员:id:{_member_one?.baseinfo?.id} 姓名:{_member_one?.baseinfo?.name} 手机:{_member_one?.baseinfo?.phone}");
                                _member = _member_one;//根据支付码识别会员信息
                                _head.id_hy = _member_one.baseinfo.id;
                            }
                        }
                    }

                    return br;
                }
                catch (Exception ex)
                {
                    br.Success = false;
                    FormBaseShowDlalog.Log.Info($"扫码识别会员异常 {ex.Message}");
                }
                return br;
            });
        }

        private Model.BaseResult Process()
        {

            // The packing fee is computed before the Hashtable so the value passed as dabaoFee and
            // the value used for the amount due are the same.
            if (_flag_type == 2)
            {
                dabaoFee = _lines.Sum(s => (s.sl) * (s.dj_dabao)).Digit(_je_digit);
            }
            Hashtable parm = new Hashtable();
            parm.Add("_member", _member);
            parm.Add("_user", _user);
            parm.Add("_paihao", "");
            parm.Add("_bz", _bz);
            parm.Add("_je_cl", 0);
            parm.Add("_zk", 1);
            parm.Add("_je_yhzd", 0);
            parm.Add("shishou", decimal.Zero);
            parm.Add("yingshou", decimal.Zero);
            parm.Add("zhaoling", 0);
            parm.Add("_isfirst", false);
            parm.Add("dabaoFee", dabaoFee);
            parm.Add("_isPay", true);
            parm.Add("pay_type", "scan");
            parm.Add("_id_bill", _id_bill);
            parm.Add("_dh", _dh);
            // Promotions and gift selection run before BillController.Process, which then rebuilds
            // _lines, _head and _body by ref from the priced lines.
            initdata();
            Model.BaseResult result = new BillController().Process(parm, ref _lines, ref _head, ref _body);
            #region 计算储值卡可付金额
            // When ckzpayml is "1" and the member has a balance, the part of the bill above the
            // wholesale value is booked to stored value. Every line needs dj_pf > 0, every
            // non-gift line needs je_ys ≥ dj_pf × sl, and the bill needs je_ys ≥ the wholesale
            // total. Any breach fails Process and closes the dialog.
            if (ParamController.ckzpayml == "1" && _member != null && _member.je != null)
            {
                Log.Info("计算储值卡可付金额");
                var jl_lines = _lines.Where(a => a.dj_pf <= 0).ToList();
                if (jl_lines.Count() > 0)
                {
                    StringBuilder builder = new StringBuilder();//定义一个builder变量方便使用
                    foreach (var sp in jl_lines)//聚合结果成需要的字符串样式
                    {
                        builder.Append($"{sp.mc}【{sp.barcode}】,");
                    }
                    result.Success = false;
                    result.Message.Add($"商品{builder.ToString()} 批发价为0,请检查");
                    Log.Info($"商品{builder.ToString()}  批发价为0,请检查");
                    return result;
                }
                var lines = _lines.Where(a => a.je_ys < a.dj_pf * a.sl && !a.flag_zs).ToList();
                if (lines.Count() > 0)
                {
                    StringBuilder builder = new StringBuilder();//定义一个builder变量方便使用
                    foreach (var sp in lines)//聚合结果成需要的字符串样式
                    {
                        builder.Append($"{sp.mc}【{sp.barcode}】,");
                    }
                    result.Success = false;
                    result.Message.Add($"商品{builder.ToString()}  批发金额大于零售金额,请检查");
                    return result;
                }
                // For example, je_ys 100 and a wholesale total of 70 give _cx_pay 30. A balance
                // je_qm + je_qm_zs of 50 passes and leaves 20 as czkye; a balance of 20 fails with
                // the top-up message.
                var _je_pf = _lines.Sum(a => a.dj_pf * a.sl);
                var _cx_pay = _head.je_ys - _je_pf;
                if (_cx_pay < 0)
                {
                    Log.Info(" 批发总金额大于零售总金额, 请检查");
                    result.Success = false;
                    result.Message.Add(" 批发总金额大于零售总金额, 请检查");
                    return result;
                }
                if (_sks == null || _sks.Count == 0)
                {
                    _sks = new List<Td_Pos_Sk>();
                }
                if (_cx_pay > _member.je?.je_qm + _member.je?.je_qm_zs)
                {
                    result.Success = false;
                    result.Message.Add($"储值卡余额少于{_cx_pay}元,请充值后再支付！");
                    return result;
                }
                var dh_pay = string.Empty;
                var czk = _pays.FirstOrDefault(a => a.flag_type == 3);
                if (czk != null)
                {
                    _id_pay_czk = czk.id;
                    Log.Info($"选择储值卡消费");

                    #region 更新储值卡信息

                    var czkye = Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs - _cx_pay);
                    _member_mores.Add(
                    new Member_More()
                    {
                        id_hy = _member.baseinfo.id,
                        membercard = _member.baseinfo.membercard,
                        pwd = EncryptUtil.Md5(""),
                        je = _cx_pay
                        ,
                        czkye = czkye,
                    }
                        );

                    // yishou is reset first, so the stored-value share is booked from zero and the
                    // scan pays only what remains.
                    yishou = 0;//充许一只储值卡付款
                    new Td_Pos_SkBLL().Update(_sks, _head, czk, _cx_pay, ref dh_pay, ref yishou, 0, _member?.baseinfo?.membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                    Log.Info($"单号:{_head.dh} 应收金额:{_head.je_ys} 储值卡部分可付金额:{_cx_pay}");
                    #endregion
                    // label2 shows the remainder after the stored-value share, rounded, plus
                    // dabaoFee; BeginInvoke posts the update to the UI thread.
                    var yingshou = _lines.Sum(t => t.je_ys - t.je_moling_zd) - yishou;
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        label2.Text = (yingshou.Digit(_je_digit) + dabaoFee).ToString();
                    }));
                }
            }
            else
            {
                // Without the stored-value split, label2 shows the rounded line totals less
                // round-off, plus dabaoFee. When the split branch runs but no flag_type 3 method
                // is configured, label2 is not updated here.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    var yingshou = _lines.Sum(t => t.je_ys - t.je_moling_zd);
                    label2.Text = (yingshou.Digit(_je_digit) + dabaoFee).ToString();
                }));
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Runs on a worker thread after the scan payment succeeds. It debits the stored-value
        /// share, requests consumption coupons and uploads goods-card data, and succeeds unless an
        /// error is raised or the debit fails. Practice mode returns success without doing any of
        /// this.
        /// </summary>
        Task<BaseResult> hy_pay()
        {
            return Task.Run(() =>
            {
                var br = new BaseResult() { Success = true };
                try
                {
                    if (ParamController.test_model)
                    {
                        //练习模式,不扣费
                        return br;
                    }
                    var sk = _sks.Where(t => t.id_pay == _id_pay_czk).ToList();
                    if (sk != null && sk.Count > 0)
                    {
                        // The debit happens only when the stored-value rows sum to a non-zero
                        // amount. On success the member's cached balances are replaced with the
                        // returned ones, if the first _member_mores entry is this member.
                        if (sk.Sum(t => t.je) != 0)
                        {
                            br = new SaveBillBLL().Pay(_head, _body, _lines, sk.Sum(t => t.je), PayType.vip, _member_mores[0].pwd, _head.dh, false, null);
                            if (br.Success)
                            {
                                var result = JsonConvert.DeserializeObject<hyPayResult>(br.Data.ToString());
                                if (_member_mores[0].id_hy == _member.baseinfo.id)
                                {
                                    _member.je.je_qm = result.je_qm;
                                    _member.je.je_qm_zs = result.je_qm_zs;
                                }
                            }
                            // A failed debit returns here, with a default message if none was
                            // given, so coupons and goods-card upload are skipped.
                            if (!br.Success)
                            {
                                var msg = "储值卡扣款失败";
                                if (String.IsNullOrEmpty(br.Message.FirstOrDefault()))
                                {
                                    br.Message.Add(msg);
                                }
                                return br;
                            }
                        }
                    }

                    #region 消费送券
                    if (_member != null)//会员已登录
                    {
                        Hashtable param = new Hashtable();
                        List<Model.Tb_Shopsp_Coupon> itemList = new List<Model.Tb_Shopsp_Coupon>();
                        //商品分类列表
                        var spFlList = new BLL.Tb_SpflBLL().GetList();
                        // Each line becomes a coupon item; its sp_type is the path of its
                        // category, found by id_spfl, and stays null when no category matches.
                        foreach (var item in _lines)
                        {
                            var spfl = spFlList.FirstOrDefault(t => t.id == item?.id_spfl);
                            itemList.Add(new Tb_Shopsp_Coupon()
                            {
                                barcode = item.barcode,
                                bm_sp = item.bm,
                                dj = item.dj,
                                je = item.je,
                                je_pay = item.je_ys,
                                mc_sp = item.mc,
                                sl = item.sl,
                                sp = item.id_sp,
                                sp_type = spfl?.path,
                                xh = item.xh,
                            });
                        }
                        string orderItem = JsonConvert.SerializeObject(itemList, "");
                        param.Add("couponId", "");
                        param.Add("dh", _head.dh);
                        param.Add("je", _lines.Sum(t => t.je));
                        param.Add("je_pay", _head.je_ys);
                        if (_member != null)
                        {
                            param.Add("member", _member.baseinfo.id);
                            param.Add("member_hyfl_interface", _member.baseinfo.id_hyfl);
                            param.Add("member_name", _member.baseinfo.name);
                            param.Add("member_phone", _member.baseinfo.phone);
                        }
                        param.Add("orderItem", orderItem);
                        BaseResult result = new CouponBLL().ConsumeById(param);
                        if (result.Success)
                        {
                            FormBaseShowDlalog.Log.Info("会员消费送券成功");
                        }
                        else
                        {
                            FormBaseShowDlalog.Log.Info("会员消费送券失败");
                            // A coupon failure at level 异常 is stored in the failed-request table
                            // with the cashier's id for later retry, and does not fail the
                            // payment.
                            if (result.Level == Model.Enums.ErrorLevel.异常)
                            {
                                param.Add("id_user", Utility.LogonModel.user.id);
                                var param_str = Utility.JsonConvert.SerializeObject(param, "");
                                new Tz_Fail_RequestBLL().Add(Model.Enums.apitype.方法.ToString(), _head.dh, _member?.baseinfo?.id, Utility.ApiUrl.ConsumeById, param_str);
                                FormBaseShowDlalog.Log.Info("会员消费送券记录异常表,等待重试");
                            }
                        }
                    }
                    #endregion

                    #region 上传流水
                    //销售的是商品卡时 采集
                    var li_sk = _lines.Where(a => !string.IsNullOrEmpty(a.spcashinfo));
                    // Lines with spcashinfo JSON are deserialized and sent together under the
                    // bill's id and number.
                    if(li_sk.Count() > 0)
                    {
                        List<sp_cash_info> temp_list = new List<sp_cash_info>();
                        li_sk.Foreach(a => temp_list.Add(JsonConvert.DeserializeObject<sp_cash_info>(a.spcashinfo)));
                        //保存数据
                        Hashtable param = new Hashtable();
                        param.Add("id", _head.id);
                        param.Add("dh", _head.dh);
                        param.Add("id_jbr", _head.id_jbr ?? "");
                        param.Add("json_param", JsonConvert.SerializeObject(temp_list, ""));
                        param.Add("bz", _head.bz);
                        new Tb_ShopspBLL().AddSPCapCash(param);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    Log.Info("FrmPaymentScan.hy_pay" + ex.Message + ex.StackTrace);
                    // An exception is turned into a 异常 failure only if no debit result arrived and
                    // a non-zero stored-value share exists, which sends pay() to its
                    // retry-or-cancel dialog. Otherwise the result stays as it was.
                    if (br.Data == null && _sks.Where(t => t.id_pay == _id_pay_czk).Sum(t => t.je) != 0)
                    {
                        br.Success = false;
                        br.Level = Model.Enums.ErrorLevel.异常;
                        br.Message.Add("储值卡扣款失败");
                    }
                }
                return br;
            });
        }

        private void tiemout()
        {
            // Polls once a second on a worker thread and exits once the handle is gone or the form
            // is disposed. It counts up second and shows lbl_second only while _processing is
            // true, and posts each update through the captured context.
            Task.Run(() =>
            {
                while (true)
                {
                    if (!IsHandleCreated)
                    {
                        return;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    Thread.Sleep(1000);
                    if (!this._processing)
                    {
                        continue;
                    }
                    if (context != null)
                    {
                        context.Post(t =>
                                  {
                                      if (!this.lbl_second.Visible)
                                      {
                                          this.lbl_second.Visible = true;
                                      }
                                      this.lbl_second.Text = string.Format($"{++second}");
                                  }, null);
                    }

                }
            });
        }

        /// <summary>
        /// 弹出赠送界面
        /// </summary>
        /// <param name="br"></param>
        private void SelectLargess(BaseResult br)
        {
            // Only a non-empty List<Largess> opens the gift dialog. After it closes, prices and
            // line formulas are refreshed by ref for the current member.
            List<Largess> data = br.Data as List<Largess>;
            if (data != null && data.Any())
            {
                using (FrmMz frm = new FrmMz(data, _lines, _member))
                {
                    frm.ShowDialog(this);
                    PriceFactory priceFactory = new PriceFactory();
                    priceFactory.Create().Refreshprice(_member, ref _lines);
                    new RefreshFormula().Refresh(ref _lines, null, _member, true);//界面商品刷新
                }
            }
        }

        /// <summary>
        /// 初始化优惠促销等数据
        /// </summary>
        private void initdata()
        {
            PriceFactory priceFactory = new PriceFactory();
            // The shop order limit is checked only when some line has sl_shopxl > 0, and then only
            // for lines without id_timecard.
            if (_lines.Any(a => a.sl_shopxl > 0))
            {
                priceFactory.Create().CheckShopOrderLimit(_member, _lines.Where(a => string.IsNullOrEmpty(a.id_timecard)).ToList(), "3");
            }
            // Execute runs twice, first with false and then with its default. The second run's
            // result goes to SelectLargess.
            priceFactory.Create().Execute(_member, ref _lines, false);
            var br = priceFactory.Create().Execute(_member, ref _lines);
            SelectLargess(br);
        }

        private void alipaynfc_result(extInfo_1 extinfo)
        {
            // An NFC event without a barcode is ignored; one with an alipayUid records it for the
            // payment request.
            if (String.IsNullOrEmpty(extinfo.barCode))
            {
                return;
            }
            if (!string.IsNullOrEmpty(extinfo.alipayUid))
            {
                if (_thirdPartyHy == null)
                {
                    _thirdPartyHy = new ThirdPartyHy();
                }
                _thirdPartyHy.alipayUid = extinfo.alipayUid;
            }
            // The event may come from the reader's thread, so setting the code and calling pay()
            // are marshalled to the UI thread.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                textBox1.Text = extinfo.barCode;
                pay();

            }));

        }

        private void FrmPaymentScan_Shown(object sender, EventArgs e)
        {
            // Closes the dialog if it is shown without a handle or after disposal.
            if (!IsHandleCreated)
            {
                Log.Info($"IsHandleCreated=false");
                Close();
            }
            if (IsDisposed)
            {
                Log.Info($"IsDisposed=false");
                Close();
            }
        }

        private void FrmPaymentScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a new delegate for the same method and target detaches the handler added in
            // Load.
            alipaynfc.TransfEvent -= new alipaynfc.TransfDelegate(alipaynfc_result);
            Log.Info("关闭扫码支付界面");
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape behaves like the exit button, so it is ignored during payment until more than
            // 60 seconds have been counted; the key is still passed on to the base class.
            if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, if present, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 500 × 500 layout. textBox1 is 1 pixel wide with transparent text,
        /// label3, lbl_msg and lbl_second start hidden, and Load, Shown and FormClosing are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.lbl_second = new System.Windows.Forms.Label();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.ForeColor = System.Drawing.Color.Transparent;
            this.textBox1.Location = new System.Drawing.Point(353, 256);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1, 13);
            this.textBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(24)))));
            this.label1.Location = new System.Drawing.Point(186, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 27);
            this.label1.TabIndex = 2;
            this.label1.Text = "¥";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(24)))));
            this.label2.Location = new System.Drawing.Point(205, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 46);
            this.label2.TabIndex = 3;
            this.label2.Text = "0.00";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Location = new System.Drawing.Point(100, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 280);
            this.label3.TabIndex = 4;
            this.label3.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Location = new System.Drawing.Point(464, 19);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(26, 26);
            this.btnExit.TabIndex = 5;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lbl_second
            // 
            this.lbl_second.BackColor = System.Drawing.Color.White;
            this.lbl_second.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_second.ForeColor = System.Drawing.Color.Black;
            this.lbl_second.Location = new System.Drawing.Point(183, 210);
            this.lbl_second.Name = "lbl_second";
            this.lbl_second.Size = new System.Drawing.Size(133, 61);
            this.lbl_second.TabIndex = 17;
            this.lbl_second.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_second.Visible = false;
            // 
            // lbl_msg
            // 
            this.lbl_msg.BackColor = System.Drawing.Color.White;
            this.lbl_msg.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_msg.ForeColor = System.Drawing.Color.Black;
            this.lbl_msg.Location = new System.Drawing.Point(134, 346);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(236, 83);
            this.lbl_msg.TabIndex = 18;
            this.lbl_msg.Text = "支付处理中";
            this.lbl_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_msg.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(48, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(401, 30);
            this.label4.TabIndex = 19;
            this.label4.Text = "支付金额";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(48, 376);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(401, 30);
            this.label5.TabIndex = 20;
            this.label5.Text = "请扫描顾客的付款码";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Visible = false;
            // 
            // FrmPaymentScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.lbl_second);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label5);
            this.Name = "FrmPaymentScan";
            this.Text = "扫码支付";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPaymentScan_FormClosing);
            this.Load += new System.EventHandler(this.FrmPaymentScan_Load);
            this.Shown += new System.EventHandler(this.FrmPaymentScan_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer controls: label1 shows the currency symbol, label2 the amount due, label3 the
        /// paying image, lbl_msg query messages and lbl_second the seconds counter.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lbl_second;
        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
