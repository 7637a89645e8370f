/*
 * Collects one scanned or mobile payment for a point-of-sale order. The constructor unpacks a
 * Hashtable holding the order header, goods lines, payment rows and configured payment methods. It
 * then works out the amount due for the selected method, starts the NFC display task and starts a
 * seconds counter. A code typed, scanned, pushed by the NFC callback or produced by the face-pay
 * flow goes through Codebox_Enter into Execute. Execute validates the amount, reconciles the
 * detected code type with the selected method, optionally saves the order and calls pay. pay sends
 * the payment and polls for its result on a background worker, then reports success, failure or
 * the user's timeout choice through TransfEvent, while the shared _processing flag blocks
 * re-entry.
 */
using System;
using BLL;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Model;
using static Model.Enums;
using Utility;

namespace UI
{
    public partial class FrmPaymentProcess : FormBase
    {
        /// <summary>
        /// Holds the Hashtable that the first BLL.Pay call returns in br.Data. Once it is non-null,
        /// later pay calls skip the payment call and only query with it; btnQuery_Click uses it as
        /// well.
        /// </summary>
        Hashtable _ht;//系统收生成的片段
        /// <summary>
        /// Holds the last result from pay's completion callback. The close and cancel handlers
        /// report it, or report a new failed result if no payment has finished.
        /// </summary>
        BaseResult _br;
        /// <summary>
        /// The selected payment method. Execute can set its flag_type to -1 as a marker and then
        /// replace it with the configured method that matches the scanned code.
        /// </summary>
        Tb_Pay _pay;
        Td_Pos_1 _head;
        List<Td_Pos_2> _body;
        List<Td_Pos_Sk> _sks;
        decimal _je_pay;//要收款的总金额
        decimal _je_pay_sj;//实际收款金额，比如现金可能会付多，客户少带现金，部分付款
        /// <summary>
        /// Set by Execute and pay, cleared in pay's completion callback and on each early return of
        /// Execute. The close handlers and the tiemout counter read it.
        /// </summary>
        bool _processing;//是否正在处理收款
        bool _autorefresh = true;//是否自动查询
        bool _IsSaveDd = true;//是否保存单据
        List<Tb_Pay> _pays;//配置的支付方式列表
        List<Line> _lines;//商品列表
        Member _member;//会员

        /// <summary>
        /// 第三方平台的会员id
        /// </summary>
        public ThirdPartyHy _thirdPartyHy;
        bool _base_onlinepay_first = true;//弹出收银台的时候,是否第一步直接去拉起收款,否则第一步 先进入收银也页面用户选择了支付方法再拉起移动支付
        public event TransfDelegate TransfEvent; //声明一个委托对象(定义一个方法接收/处理另一个方法发出的信息)
        public event TransfDelegateException TransfEventException;//保存单据失败委托
        public event TransfDelegatpaytype TransfEventpaytype;
        /// <summary>
        /// 微信刷脸支付 设备API
        /// </summary>
        BLL.WxFaceHelper wxFaceHelper;//微信刷脸支付 设备接口.
        /// <summary>
        /// Set by the face-pay flow from _GetFaceCode and passed to the first BLL.Pay call. The
        /// retry inside the polling loop passes an empty string instead.
        /// </summary>
        private string _openid = "";//授权码身份
        BLL.SaveBillBLL BLL = new BLL.SaveBillBLL();
        BLL.Ts_LocalBLL _ts_localBLL = new BLL.Ts_LocalBLL();

        /// <summary>
        /// 微信使用赠送随行付优惠券，打印小票需要用到 特传输订单需要打印的数据相关
        /// </summary>
        WxPayResult wxpayResult;

        /// <summary>
        /// Set when a successful result carries a PayResultQuery. The catch block in pay also tests
        /// it to decide whether to mark the result as failed.
        /// </summary>
        PayResultQuery _payresult;//主要用于打印，收银完成的查询结果集。

        /// <summary>
        /// 打开支付界面
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="je_pay">支付金额</param>
        /// <param name="head">单头</param>
        /// <param name="body">单身</param>
        /// <param name="sks">付款方式</param>
        /// <param name="dh_pay">支付单号</param>
        /// <param name="IsSaveDd">是否保存单据</param>
        public FrmPaymentProcess(Hashtable ht)
        {
            // InitializeComponent must run first because the lines below write to control
            // properties.
            InitializeComponent();
            // A missing key leaves its field null. _pay is dereferenced unconditionally below, and
            // _head is too when "sks" is absent, so the caller has to supply these.
            if (ht.ContainsKey("pays"))
            {
                _pays = ht["pays"] as List<Tb_Pay>;
            }
            if (ht.ContainsKey("pay"))
            {
                _pay = ht["pay"] as Tb_Pay;
            }

            if (ht.ContainsKey("head"))
            {
                _head = ht["head"] as Td_Pos_1;
            }
            if (ht.ContainsKey("body"))
            {
                _body = ht["body"] as List<Td_Pos_2>;
            }
            if (ht.ContainsKey("sks"))
            {
                _sks = ht["sks"] as List<Td_Pos_Sk>;
            }
            if (ht.ContainsKey("lines"))
            {
                _lines = ht["lines"] as List<Line>;
            }

            if (ht.ContainsKey("dh_pay"))
            {
                orderno.Text = ht["dh_pay"].ToString();
            }
            if (ht.ContainsKey("IsSaveDd"))
            {
                _IsSaveDd = Convert.ToBoolean(ht["IsSaveDd"]);
            }
            if (ht.ContainsKey("member"))
            {
                _member = ht["member"] as Member;
            }
            if (ht.ContainsKey("base_onlinepay_first"))
            {
                _base_onlinepay_first = Convert.ToBoolean(ht["base_onlinepay_first"]);
            }

            // For flag_type 4 with flag_payment_use_hyid set to "1", the input label is changed to
            // show that member codes are accepted as well as payment codes.
            if (_pay.flag_type == 4 && BaseBLL.flag_payment_use_hyid == "1")
            {
                lbl_.Text = "会员码/付款码";
            }
            lblTYPE.Text = _pay.mc;

            // The amount due is the sum of the payment rows carrying this method's id; for
            // example, rows of 30 and 20 give 50. Without rows it falls back to the header's
            // je_ys. Due and actual amounts start out equal, so Execute treats the amount as
            // unmodified until checkje changes it.
            if (_sks != null)
            {
                _je_pay = _sks.Where(t => t.id_pay == _pay.id).Sum(t => t.je);
                _je_pay_sj = _sks.Where(t => t.id_pay == _pay.id).Sum(t => t.je);
            }
            else
            {
                _je_pay = _head.je_ys;
                _je_pay_sj = _head.je_ys;
            }
            txtAmount.Text = lblAmount.Text = _je_pay.Digit(_je_digit).ToString();
            // In online-first mode the editable amount row stays and the header amount is hidden.
            // Otherwise the amount row is hidden and the panel and form shrink by 40 px. txtAmount
            // still holds the due amount, so checkje keeps passing it.
            if (_base_onlinepay_first)
            {
                lblRMB.Visible = lblAmount.Visible = false;

            }
            else
            {
                lbl_Amount_title.Visible = xpanelAmount.Visible = false;
                flowLayoutPanel1.Height = flowLayoutPanel1.Height - 40;
                this.Height = this.Height - 40;
            }
            lblRMB.Text = ParamController._money_symbol; //金额符号取参数设置
            codebox.Focus();
            // The NFC start runs on a thread-pool task so the constructor does not wait for it.
            // _head?.dh tolerates a null header at this point.
            Task.Run(() =>
            {
                alipaynfc.nfcstatrt(_je_pay.ToString(), _head?.dh, "show", "customer", _lines, " ", false);
            });

            // Starts the background seconds counter. The NFC subscription added next is removed
            // again in FrmPaymentProcess_FormClosing.
            tiemout();
            alipaynfc.TransfEvent += alipaynfc_result;
        }

        private void Codebox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) with a non-blank code starts a payment attempt; blank input is
            // ignored.
            if (e.KeyChar == 13 && !string.IsNullOrEmpty(codebox.Text.Trim()))
            {
                Codebox_Enter();
            }
        }

        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter validates the amount and moves focus to the code box only if the amount is
            // valid. Every key, Enter included, is then passed to TextBoxKeyPress.
            if (e.KeyChar == 13)
            {
                if (checkje())
                {
                    this.codebox.Focus();
                }
            }
            TextBoxKeyPress(sender, e);
        }

        //检查收款金额
        bool checkje()
        {
            decimal je;
            var result = decimal.TryParse(txtAmount.Text, out je);
            if (!result || je <= 0)
            {
                using (var fm = new Messages("请输入正确金额", true))
                {
                    fm.ShowDialog(this);
                }
                txtAmount.Focus();
                txtAmount.SelectAll();
                return false;
            }
            if (je > _je_pay)
            {
                using (var fm = new Messages("支付金额不能大于待收金额", true))
                {
                    fm.ShowDialog(this);
                }
                txtAmount.Focus();
                txtAmount.SelectAll();
                return false;
            }
            _je_pay_sj = je;
            return true;
        }

        void Codebox_Enter()
        {
            Execute();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Ignored while a payment is in flight. TransfEvent is invoked without a null check,
            // so a subscriber is expected to be attached.
            if (_processing)
                return;

            if (_br == null)
            {
                _br = new BaseResult() { Success = false };
            }
            TransfEvent(_br, null, null);
            this.Close();
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            Codebox_Enter();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Queries the earlier payment in the background. When no payment has started, _ht is
            // null and the incoming br is returned unchanged. On success it shows a message, sets
            // OK and raises TransfEvent.
            this.DoWorkAsync(br =>
            {
                if (_ht != null)
                {
                    br = new BLL.PaymentBLL().QueryPayResult(_ht);
                }
                return br;
            },
            br =>
            {
                if (!br.Success)
                {
                    result.Text = br.Message.FirstOrDefault();
                    Log.Info("手动查询结果:" + br.Message.FirstOrDefault());
                }
                if (br.Success)
                {
                    Log.Info("手动查询结果: 收款成功");
                    using (var fm = new Messages("收款成功"))
                    {
                        fm.ShowDialog();
                        this.DialogResult = DialogResult.OK;
                        TransfEvent(br, null, null);
                    }
                }
            });
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_processing)
                return;

            // OK in the notice dialog means querying the result again instead of cancelling.
            using (var frm = new FrmPaymentNotice())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    btnQuery_Click(null, null);
                    return;
                }
            }
            if (_br == null)
            {
                _br = new BaseResult() { Success = false };
            }
            TransfEvent(_br, null, null);
            Log.Info("取消支付");
            this.Close();
        }

        private void AutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (autorefresh.Checked == true)
            {
                autorefresh.Image = Properties.Resources.check_off;
            }
            else
            {
                autorefresh.Image = Properties.Resources.check_on;
            }

            // pay's polling loop reads _autorefresh, so unchecking the box stops automatic result
            // queries.
            _autorefresh = autorefresh.Checked;
        }

        void Execute()
        {
            if (_processing)
                return;

            // The amount is validated before the code is read, so an invalid amount leaves the
            // scanned code in the box.
            if (!checkje())
            {
                _processing = false;
                return;
            }
            _processing = true;
            result.Text = string.Empty;

            string code = codebox.Text.Trim();

            // The box is cleared before any further check, so a rejected code has to be scanned
            // again.
            codebox.Text = string.Empty;
            string auth_code = string.Empty;
            string dh_pay = orderno.Text;

            if (string.IsNullOrEmpty(code))
            {
                result.Text = "请输入付款码";
                _processing = false;
                return;
            }
            Log.Info("接收到付款码:" + code);

            // CodeTranslator classifies the code into a PayType; NONE means it was not recognised.
            var flag_type = CodeTranslator.To(code);
            // A SPONWALLET-type code scanned while WXWALLET is selected counts as WXWALLET, and a
            // face-pay method forces WXFACE whatever the code looks like.
            if (_pay.flag_type == (int)PayType.WXWALLET && flag_type == PayType.SPONWALLET)
            {
                flag_type = PayType.WXWALLET;
            }
            if (_pay.flag_type == (int)PayType.WXFACE)
            {
                flag_type = PayType.WXFACE;
            }

            // With member-id mode off, a mismatch between the detected type and the selected
            // method sets flag_type to -1 on the _pay object itself, so the re-selection block
            // below runs.
            if (BaseBLL.flag_payment_use_hyid != "1")
            {
                if (_pay.flag_type != (int)flag_type)
                {
                    _pay.flag_type = -1;
                    var logmsg = $"用户选择{_pay.mc}支付,扫码识别结果为flag_type:{flag_type}";
                    Log.Info(logmsg);
                    result.Text = $"识别付款码不属于{_pay.mc}支付,自动改正";
                }
            }
            //处理付款码/会员二维码id
            if (_pay.flag_type == (int)PayType.HYQR && BaseBLL.flag_payment_use_hyid == "1" && flag_type == PayType.NONE)
            {
                // A member QR code that is not a payment code is stored as the third-party member
                // id, and the method returns without paying. _processing is cleared so the next
                // scan can carry the payment code.
                lbl_thirdhy_title.Visible = true;
                lbl_thirdhy.Visible = true;
                lbl_thirdhy.Text = "会员码:" + code;
                _processing = false;
                if (_thirdPartyHy == null)
                {
                    _thirdPartyHy = new ThirdPartyHy();
                }
                _thirdPartyHy.id = code;
                return;
            }
            // Picks the configured method matching the detected type. The payment row is moved to
            // that method's id so later sums and transaction-id write-back find it, and
            // TransfEventpaytype tells the caller about the switch.
            if (_pay.flag_type == -1)
            {
                if (flag_type == PayType.NONE)
                {
                    result.Text = "未识别的付款码";
                    _processing = false;
                    return;
                }
                //识别为SPONWALLET但只配置了WXWALLET支付方式时，转为WXWALLET
                if (PayType.SPONWALLET == flag_type)
                {
                    var pay = _pays.FirstOrDefault(a => a.flag_type == (int)PayType.SPONWALLET);//先判断是否配了支付方式
                    var pay1 = _pays.FirstOrDefault(a => a.flag_type == (int)PayType.WXWALLET);
                    if (pay == null && pay1 != null)
                    {
                        flag_type = PayType.WXWALLET;
                    }
                }
                var pay_ = _pays.FirstOrDefault(t => t.flag_type == (int)flag_type);
                if (pay_ == null)
                {
                    result.Text = "未识别的付款码.";
                    _processing = false;
                    return;
                }
                lblTYPE.Text = pay_.mc;
                Log.Info($"扫码支付,识别为:{ pay_.mc}");
                if (_sks != null)
                {
                    var sk = _sks.FirstOrDefault(a => a.id_pay == _pay.id);
                    if (sk != null)
                    {
                        sk.id_pay = pay_.id;
                    }
                }
                _pay = pay_;
                TransfEventpaytype?.Invoke(_pay);
            }

            // A typed amount that differs from the due amount rewrites the row's je. For example,
            // 50 due and 30 typed leaves the row at 30.
            var isModifyJE = false;
            if (_je_pay_sj != _je_pay)
            {
                isModifyJE = true;
                if (_sks != null)
                {
                    var sk = _sks.FirstOrDefault(a => a.id_pay == _pay.id);
                    if (sk != null) sk.je = _je_pay_sj.Digit(_je_digit);
                }
                Log.Info($"移动支付修改支付金额为:{ _je_pay_sj}");
            }
            else
            {
                // In online-first mode the flag is also set when the rows total differs from the
                // header's je_ys, for example rows of 80 against 100 due.
                if (_base_onlinepay_first)//免密支付的时候,到支付页面直接拉起收款,默认支付方式的金额是全款.可能会改动金额,当存在金额有修改的时候,应该再进行保存单据操作
                {
                    //当支付的金额跟付款方式里面的金额合集不一样的时候
                    if (_sks != null && _sks.Sum(a => a.je) != _head.je_ys)
                    {
                        isModifyJE= true;
                    }
                }
            }

            // The order is saved before paying when rows exist and saving is enabled, and a failed
            // save aborts the attempt. !isModifyJE is passed as Save's last argument. Without
            // rows, TransfEventException is raised instead and payment continues.
            if (_sks != null && _IsSaveDd)
            {
                Log.Info($"开始保存单据");
                var br = BLL.Save(_head, _body, _sks, true, false, !isModifyJE);
                if (!br.Success)
                {
                    Log.Info($"单据保存失败");
                    result.Text = "单据保存失败，" + br.Message.FirstOrDefault();
                    _processing = false;
                    return;
                }
                Log.Info($"单据保存成功");
            }
            else if (_IsSaveDd)
            {
                TransfEventException?.Invoke();
            }


            auth_code = code;
            // The code box is disabled for the payment attempt so another scan cannot start a
            // second payment.
            codebox.Enabled = false;

            pay(flag_type, auth_code, dh_pay);
        }

        /// <summary>
        /// 支付。
        /// </summary>
        /// <param name="flag_type">支付方式</param>
        /// <param name="auth_code">付款码</param>
        /// <param name="dh_pay">支付单号</param>
        /// <param name="icount">最大支付查询次数</param>
        /// <param name="operat_type">传1的时候代表用户选择[确认支付]拿单据数据保存,传2的时候就当做用户[取消支付]处理</param>
        private void pay(PayType flag_type, string auth_code, string dh_pay, int icount = 4, byte operat_type = 0)
        {
            string logmsg = string.Empty;

            _processing = true;
            this.DoWorkAsync(
            (br, bw) =>
            {
                try
                {
                    // The first attempt sends the payment; re-entries from the timeout dialog find
                    // _ht set and only query. A CBB_PAYFAIL level cuts polling to a single query.
                    if (_ht == null)//第一次支付是空的。用户操作导致的二次支付不为空
                    {
                        Log.Info($"开始调用支付接口,支付单号:{dh_pay}");
                        logmsg = "支付订单结果确认中......";
                        bw.ReportProgress(10);

                        br = BLL.Pay(_head, _body, _lines, _je_pay_sj, flag_type, auth_code, dh_pay, false, _member, _thirdPartyHy, _openid);
                        if (br.Data is Hashtable)
                        {
                            _ht = br.Data as Hashtable;
                        }
                        if (br.Level == ErrorLevel.CBB_PAYFAIL)//直接剔除 终止支付
                        {
                            icount = 1;
                        }
                    }
                    else
                    {
                        logmsg = "重新查询支付结果......";
                        bw.ReportProgress(10);
                    }
                    // Polling runs only when auto refresh is on, the first result was not a
                    // success and there is a query table. It makes up to icount queries; for
                    // example, the default 4 with operat_type 0 means up to four 3.5 s waits, and
                    // progress is reported as 10*i.
                    if (_autorefresh && !br.Success && _ht != null)
                    {
                        for (var i = 1; i <= icount; i++)
                        {
                            //指定微信付款码需要用户输入密码
                            if (i == 2 && icount > 2)
                            {
                                //做个启用参数
                                var openSpeechParam = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "open_speech");

                                if (openSpeechParam?.value == "1")
                                    SpeechUtil.Speaking(Utility.LangUtil.GetLanguageText("用户支付中，或等待输入密码") ?? "");
                            }
                            if (operat_type == 0)
                            {
                                //会员二维口通行证id 码查询出来后,都立马给出反馈,不用等待3.5s因为会员信息已经查询出来,直接给用户反馈,
                                if (BaseBLL.flag_payment_use_hyid != "1" || i > 1)
                                {
                                    Thread.Sleep(3500);
                                }
                            }
                            br = new BLL.PaymentBLL().QueryPayResult(_ht);
                            logmsg = $"正在第{i}次查询\r\n{br.Message.FirstOrDefault()}";
                            Log.Info(logmsg);
                            bw.ReportProgress(10 * i);
                            if (br.Success)
                                break;
                            var pqr = br.Data as PayResultQuery;
                            // If the first query returns code "20004", the payment call is sent
                            // once more with an empty openid. Success ends the loop; failure
                            // continues polling.
                            if (i == 1 && !br.Success && pqr.code == "20004")//第一次查询发生异常时,重新调用一次上传订单
                            {
                                br = BLL.Pay(_head, _body, _lines, _je_pay_sj, flag_type, auth_code, dh_pay, false, _member, _thirdPartyHy, "");
                                if (!br.Success)
                                {
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            // An explicit FAIL in trade_state or state stops polling early, and
                            // the completion callback then shows the failure dialog.
                            if (!br.Success && (pqr.trade_state == "FAIL" || pqr.state == "FAIL"))
                                break;
                        }
                    }

                    //支付成功后将支付单号回写到收款记录
                    if (br.Success && null != _sks)
                    {
                        if (br.Data is PayResultQuery)
                        {
                            var pqr = _payresult = br.Data as PayResultQuery;

                            if (_pay.flag_type == (int)PayType.wxpay && new Ts_ParmBLL().Get("wechatbillprint") == "1")
                            {
                                wxpayResult = new WxPayResult()
                                {
                                    dh = _head.dh,
                                    out_transaction_id = pqr.out_transaction_id,
                                    sub_openid = pqr.sub_openid,
                                    wx_sub_mch_id = pqr.wx_sub_mch_id,
                                    mch_id = pqr.mch_id,
                                    wx_mch_id = pqr.wx_mch_id
                                };
                            }

                            Log.Info($"支付成功将支付单号更新到收款表");
                            foreach (var sk in _sks.Where(t => t.id_pay == _pay.id))
                            {
                                if (!string.IsNullOrEmpty(pqr.transaction_id))
                                {
                                    sk.dh_pay = pqr.transaction_id;
                                    if (!string.IsNullOrEmpty(pqr.out_transaction_id))
                                    {
                                        sk.dh_pay_msf = pqr.out_transaction_id;

                                    }
                                    BLL.Update(sk);
                                }
                            }
                        }
                    }
                    return br;
                }
                catch (Exception ex)
                {
                    // If a success result was already recorded, an exception keeps br as it is;
                    // otherwise br is marked failed.
                    if (_payresult == null)
                        br.Success = false;
                    Log.Info("收款失败" + ex.Message);
                    return br;
                }
            },
            br =>
            {
                // Runs on the UI thread. It clears _processing first, so the close buttons work
                // again whatever branch follows.
                _processing = false;
                _br = br;
                // Success shows the confirmation dialog, sets OK and hands the WeChat receipt data
                // and query result to TransfEvent.
                if (br.Success)
                {
                    using (var frm = new MessagesPay())
                    {
                        frm.ShowDialog(this);
                        this.DialogResult = DialogResult.OK;
                        TransfEvent(br, wxpayResult, _payresult);
                    }

                    return;
                }

                var pqr = br.Data as PayResultQuery;

                if (!br.Success)
                {
                    // An explicit failure plays the failure voice and shows the reason. It then
                    // clears the messages, sets Cancel, marks the order's exception record PAYFAIL
                    // and reports.
                    if (pqr?.trade_state == "FAIL" || pqr?.state == "FAIL")
                    {
                        new Hardware().AsyncCall(VoiceType.PayFailure, 0, "支付");
                        using (var frm = new MessagesPayResult(PayResultType.失败, "支付失败!", br.Message.FirstOrDefault()))
                        {
                            frm.ShowDialog(this);
                            br.Message.Clear();
                            this.DialogResult = DialogResult.Cancel;
                            new Ts_ExceptionBLL().updatets_exception_type(_head.id, (int)ExceptionType.PAYFAIL);
                            TransfEvent(br,null,null);
                        }
                        return;

                    }
                }
                //超时后的触发:
                //人工确认收款，如果超时，服务器上可能已经收款成功，没有订单数据，重新生成的订单加个备注
                if (operat_type == 1)
                {
                    handSuccess(br);
                    return;
                }
                //用户不再查询，确认支付失败
                if (operat_type == 2)
                {
                    handFial(br);
                    return;
                }
                // base_payfail_canhand is true whenever the local parameter is not "1", and it is
                // passed to the timeout dialog.
                var base_payfail_canhand = _ts_localBLL.Get().FirstOrDefault(t => t.bm == "base_payfail_canhand")?.value != "1";
                Log.Info($"{_pay?.mc}支付超时,弹窗选择");
                using (var frm = new MessagesPayTiemout(base_payfail_canhand))
                {
                    // Retry re-queries twice with waits, OK queries once and then confirms
                    // manually, and Cancel queries once and then fails. These calls only query
                    // when _ht is set; otherwise they send the payment again.
                    frm.ShowDialog(this);
                    if (frm.DialogResult == DialogResult.Retry)
                    {
                        Log.Info($"用户点击[查询支付结果]按钮,重新查询支付结果 单号:{_head.dh}");
                        pay(flag_type, auth_code, dh_pay, 2, 0);
                    }
                    else if (frm.DialogResult == DialogResult.OK)
                    {
                        pay(flag_type, auth_code, dh_pay, 1, 1);
                    }
                    else if (frm.DialogResult == DialogResult.Cancel)
                    {
                        pay(flag_type, auth_code, dh_pay, 1, 2);
                    }
                }
            },c=>
            {
                // Progress callback; shows the current logmsg text in the result label.
                result.Text = logmsg;
            },
            false);

        }

        private void handSuccess(BaseResult br)
        {
            Log.Info($"系统未获取到支付成功结果,用户点击[确认已收款]按钮,人工确认支付成功 单号:{_head.dh}");
            // Appends the manual-confirmation note to an existing remark or sets it when the
            // remark is empty; for example, "abc" becomes "abc  人工确认收款". The header is changed
            // before TransfEvent, so the subscriber sees the note.
            _head.bz = _head.bz?.Length > 0 ? _head.bz + "  人工确认收款" : "人工确认收款";
            br.Success = true;
            br.Level = ErrorLevel.INFORMATION;
            br.Message.Clear();
            this.DialogResult = DialogResult.OK;
            TransfEvent(br,null,null);
        }

        private void handFial(BaseResult br)
        {
            Log.Info($"用户点击[取消支付]按钮, 单号:{_head.dh}");
            // Forces a failed, message-free result, sets Cancel and marks the order's exception
            // record PAYFAIL before reporting.
            br.Success = false;
            br.Message.Clear();
            this.DialogResult = DialogResult.Cancel;
            new Ts_ExceptionBLL().updatets_exception_type(_head.id, (int)ExceptionType.PAYFAIL);
            TransfEvent(br, null, null);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape goes through the close handler, so it is ignored while a payment is
            // processing. The key is still passed to the base class.
            if (keyData == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tiemout()
        {
            // The UI context is captured here, on the constructing thread, so the counter text can
            // be posted back from the background loop.
            var context = SynchronizationContext.Current;//获取UI线程执行上下文

            Task.Factory.StartNew(() =>
            {
                // Polls once a second. While _processing is set, it increments second and shows it
                // as "N秒". The loop ends when the handle is not created or the form is disposed.
                while (true)
                {
                    if (!IsHandleCreated)
                    {
                        Log.Info($"tiemout IsHandleCreated:false");
                        return;
                    }
                    if (IsDisposed)
                    {
                        Log.Info($"tiemout IsDisposed:false");
                        return;
                    }
                    Thread.Sleep(1000);
                    if (_processing)
                    {
                        context?.Post((t) =>
                        {
                            lbl_second.Text = string.Format("{0}秒", ++second);


                        }, null);

                    }
                }
            });

        }
        private void FrmPaymentProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching stops NFC results from reaching this form after it closes.
            alipaynfc.TransfEvent -= alipaynfc_result;
        }

        /// <summary>
        /// Carries the final result, plus WeChat receipt data and the query result on success; on
        /// other paths these two are null.
        /// </summary>
        public delegate void TransfDelegate(BaseResult br, WxPayResult wxpayResult, PayResultQuery payresult);
        public delegate void TransfDelegateException();
        public delegate void TransfDelegatpaytype(Tb_Pay pay);
        /// <summary>
        /// Only the tiemout loop increments it.
        /// </summary>
        private int second;

        #region 微信刷脸支付

        async void WechatFacePay_Click()
        {
            Log.Info($"     选择微信刷脸支付");

            var br = new BaseResult();
            wxFaceHelper = new BLL.WxFaceHelper();
            // Adds a TransfEvent handler that tells the face device the final outcome once the
            // payment ends.
            TransfEvent += new TransfDelegate((res,wxpayresult,payresult) =>
            {
                if (!IsHandleCreated) return;
                if (IsDisposed) return;
                Log.Info($"微信刷脸支付完成,回调通知关闭刷脸窗口");
                wxFaceHelper._UpdatePayResult(res.Success);
            });

            // Read-only keeps manual entry out while the face code is fetched.
            codebox.ReadOnly = true;
            var dh_pay = orderno.Text;
            var task = Task.Run(() =>
            {
                //判断开关
                var active = new BLL.Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "wx_facepay_start")?.value == "1";
                if (!active)
                {
                    br.Success = false;
                    br.Message.Add($"商家未启用微信刷脸支付，请使用其他支付方式");
                    return br;
                }

                //初始化SDK;
                var initSuccess = wxFaceHelper._Init();
                if (!initSuccess)
                {
                    br.Success = false;
                    br.Message.Add($"初始化失败，刷脸支付暂不可用请使用其他支付");
                    return br;
                }
                var authInfoUpdateSuccess = wxFaceHelper._RefreshAuthinfo();
                if (!authInfoUpdateSuccess)
                {
                    br.Success = false;
                    br.Message.Add($"验证失败，刷脸支付暂不可用请使用其他支付");
                    return br;
                }

                //获取facecode
                br=new BaseResult();
                var orderTitle = dh_pay;
                // The amount is the sum of the lines' je_ys in cents; for example, 12.34 and 5.00
                // give 1734. The screen index comes from the UI ini and defaults to 0 when it is
                // not an integer.
                var amount = (uint)_lines.Sum(t => t.je_ys * 100);
                int?  selectedScreenIndex = null;
                var selectedScreenIndexValue = _ts_localBLL.GettUIIni("wxfacepay_screen_index");
                if (int.TryParse(selectedScreenIndexValue,out var value))
                {
                    selectedScreenIndex = value;
                }
                var faceResult = wxFaceHelper._GetFaceCode(amount, orderTitle, selectedScreenIndex ?? 0);
                var facecode = faceResult.Item1;
                var openid = faceResult.Item2;
                if (string.IsNullOrEmpty(facecode))
                {
                    br.Success = false;
                    br.Message.Add($"获取人脸不成功，请重试");
                    return br;
                }

                _openid = openid;
                br.Success = true;
                br.Data = facecode;
                return br;
            });

            await task;
            br = task.Result;

            //表单带出结果
            if (!br.Success)
            {
                var msg = br.Message.FirstOrDefault();
                if (string.IsNullOrEmpty(msg))
                {
                    msg = "可能网络出小差了";
                }
                result.Text = "支付失败, " + msg;
                return;
            }
            // The face code is fed in like a scanned code, so it takes the same Execute path.
            codebox.Text = br.Data.ToString();
            Codebox_Enter();
        }
        #endregion

        #region 支付宝碰一碰

        private void FrmPaymentProcess_Load(object sender, EventArgs e)
        {
            // Face pay starts only after load, when the selected method is WXFACE.
            if (_pay.flag_type == (int)PayType.WXFACE)
            {
                WechatFacePay_Click();
            }
        }

        //支付宝回调
        private void alipaynfc_result(extInfo_1 extinfo)
        {
            // Events without a barCode are ignored. An alipayUid is kept on _thirdPartyHy, which
            // Execute later passes into BLL.Pay.
            if (string.IsNullOrEmpty(extinfo.barCode))
                return;
            if (!string.IsNullOrEmpty(extinfo.alipayUid))
            {
                if (_thirdPartyHy == null)
                {
                    _thirdPartyHy = new ThirdPartyHy();
                }
                _thirdPartyHy.alipayUid = extinfo.alipayUid;
            } 
            // BeginInvoke moves the control updates and Execute onto the form's thread.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                codebox.Text = extinfo.barCode;
                Codebox_Enter();
            }));

        }

        #endregion
    }
}
