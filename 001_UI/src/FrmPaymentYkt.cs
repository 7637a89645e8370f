/*
 * Shows the amount due for one payment method and charges it through the 一卡通 backend selected by
 * YktBLLFactory.param.ykt_pp, then closes with the outcome. Load starts a one-second countdown
 * task and calls paying(1). The "ykt" backend reports back through ymYkt's TransfEventYkt event,
 * while "ykt_api" and "zwykt_api" run the charge in DoWorkAsync; both routes end in pay. pay shows
 * the result, stores the returned reference on the last collection record, raises TransfEventSks
 * and closes through the captured synchronization context, while the countdown shares _processing
 * and second and on timeout calls paying(2) and reports failure.
 */
using BLL;
using IBLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmPaymentYkt : FormBase
    {
        /// <summary>
        /// Subscribers receive the final result: the backend's BaseResult from pay, or a new
        /// BaseResult with Success false when the countdown runs out.
        /// </summary>
        public delegate void TransfDelegateSks(BaseResult br);

        /// <summary>
        /// Set on the UI thread and read by the countdown task; while true the countdown ticks and
        /// the exit path stays blocked until more than 15 seconds have been counted.
        /// </summary>
        private bool _processing;

        private Tb_Pay _pay;

        private decimal _je_pay;
        public Td_Pos_1 _head = new Td_Pos_1();
        private List<Td_Pos_2> _body = new List<Td_Pos_2>();
        private List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>();

        /// <summary>
        /// Seconds counted so far; only the callback the countdown posts to the UI thread
        /// increments it.
        /// </summary>
        private int second;

        /// <summary>
        /// Timeout limit in seconds; Load raises it to 30 for the "zwykt_api" backend.
        /// </summary>
        private int second_tiemout = 15;

        private bool _isPay = true;
        private SaveBillBLL BLL = new SaveBillBLL();
        /// <summary>
        /// Captured when the form is constructed; every UI update from pay and the countdown goes
        /// through Post on it, so if it is null none of those updates or closes happen.
        /// </summary>
        private SynchronizationContext context = SynchronizationContext.Current;    //获取主线程的同步上下文

        public event TransfDelegateSks TransfEventSks;

        private YmYkt ymYkt = new YmYkt();
        private IYktBLL ymYkt_API = YktBLLFactory.GetyktBLL();

        private Member _member = null;
        public FrmPaymentYkt(Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks, Tb_Pay pay, Member member, bool isPay)
        {
            InitializeComponent();
            _head = head;
            _body = body;
            _sks = sks;
            _pay = pay;
            _member = member;
            _isPay = isPay;
            if (_sks != null)
            {
                // Only the collection records belonging to this payment method count. For example,
                // two records of 10.00 and 5.50 with id_pay equal to pay.id give 15.50, then
                // rounded by Digit.
                _je_pay = sks.Where(t => t.id_pay == pay.id).Sum(t => t.je).Digit(_je_digit);
            }
            else
            {
                // Without collection records the whole receivable je_ys is used, but Load then
                // refuses to continue because _sks is null.
                _je_pay = head.je_ys.Digit(_je_digit);
            }
        }

        private void FrmPaymentYkt_Load(object sender, EventArgs e)
        {
            label1.Text = ParamController._money_symbol;
            label2.Text = _je_pay.ToString();
            Log.Info("打开一卡通支付界面");
            if (YktBLLFactory.param.ykt_pp == "zwykt_api")
            {
                second_tiemout = 30;
            }
            // The countdown task starts before the null check so that it exists for the whole life
            // of the form; it ends by itself once the form is disposed.
            tiemout();
                if (_sks == null)
                {
                    using (Messages messagesBox = new Messages("生成收款记录失败", false))
                    {
                        messagesBox.ShowDialog(this);
                    }
                    Close();
                    return;
                }
            
            BaseResult br = new BaseResult();
            // The handler is attached before paying(1) so that the "ykt" backend's result event
            // cannot be missed.
            ymYkt.TransfEventYkt += YmYkt_TransfEventYkt;
            br = paying(type: 1);
            if (!br.Success)
            {
                var messages = "一卡通支付失败";
                if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    messages = br.Message.FirstOrDefault();
                }
                using (Messages messageBox = new Messages(messages, true))
                {
                    messageBox.ShowDialog(this);
                }
                Close();
            }
            // Setting this starts the visible countdown. With an API backend, paying has only
            // queued the charge at this point.
            _processing = true;
            label3.Visible = true;
            lbl_msg.Visible = true;
        }

        private void YmYkt_TransfEventYkt(BaseResult br)
        {
            pay(br);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Escape also reaches this handler, even though the label button starts hidden. Exit
            // is allowed before processing starts or after the counter passes 15 seconds.
            if (!_processing || second>15)  //正常退出
            {
                paying(type: 2);
                Close();
            }
        }

        /// <summary>
        /// 一卡通支付
        /// </summary>
        private void pay(BaseResult br)
        {
            // pay can arrive from the backend event or the async completion after the form is
            // gone; posting to a form without a handle, or to a disposed one, would fail.
            if (!this.IsHandleCreated)
            {
                Log.Info("tiemout IsHandleCreated:false");
                return;
            }
            if (this.IsDisposed)
            {
                Log.Info("tiemout IsDisposed:false");
                return;
            }
            _processing = true;

            if (context != null)
            {
                // Post queues callbacks in order, so this result dialog is shown before the close
                // callbacks queued below run.
                context.Post(
               new SendOrPostCallback((object t) =>
               {
                   if (br.Success)
                   {
                       using (Utility.MessagesPay messagesBox = new MessagesPay())
                       {
                           messagesBox.ShowDialog(this);
                       }
                   }
                   else
                   {
                       if (!br.Success)
                       {
                           new Hardware().AsyncCall(Model.Enums.VoiceType.使用扣款失败, 0, "支付", -1, false);
                           using (Messages messagesBox = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "支付超时" : br.Message.FirstOrDefault(), false))
                           {
                               messagesBox.ShowDialog(this);
                               // Clearing the messages after the dialog keeps the same text from
                               // being shown again later.
                               br.Message.Clear();
                                //添加本地支付无结果到异常表
                                Ts_ExceptionBLL ets = new Ts_ExceptionBLL();
                               // Marks the order's exception record with type 9, which the inline
                               // note calls a local payment with no result.
                               ets.updatets_exception_type(_head.id, 9);
                           }
                       }
                   }
               }), null);

            }
            if (br.Success && _sks != null)
            {
                try
                {
                    // Refund-level results skip the membercard update; they still raise the event
                    // and close with OK.
                    if (br.Level != Model.Enums.ErrorLevel.退款)
                    {
                        Log.Info("支付成功将一卡通单号更新到收款表");
                        // The backend reference returned in br.Data is written to the last
                        // collection record in the list, which is then saved.
                        var _singleSk = _sks.LastOrDefault();
                        _singleSk.membercard = br.Data.ToString();
                        BLL.Update(_singleSk);
                    }
                 
                    if (context != null)
                    {
                        context.Post(t =>
                        {
                            if (TransfEventSks != null)
                            {
                                TransfEventSks(br);
                            }
                            label3.Image = null;
                            _processing = false;
                            DialogResult = DialogResult.OK;
                            Close();
                        }, null);
                    }
                }
                catch (Exception ex)
                {
                    // A failed save still reports the successful payment and closes with
                    // DialogResult.OK.
                    _processing = false;
                    Log.Info(ex.Message);
                    if (context != null)
                    {
                        context.Post(t =>
                        {
                            if (TransfEventSks != null)
                            {
                                TransfEventSks(br);
                            }
                            label3.Image = null;
                            DialogResult = DialogResult.OK;
                            Close();
                        }, null);
                    }
                }

            }
            else
            {
                // A success with no collection records also lands here and closes without
                // DialogResult.OK. The event is raised only when a message explains the outcome.
                _processing = false;
                if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    if (TransfEventSks != null)
                    {
                        TransfEventSks(br);
                    }
                }
                Log.Info("支付失败");
                if (context != null)
                {
                    context.Post(t =>
                    {
                        label3.Image = null;
                        Close();
                    }, null);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmPaymentYkt_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.Info("关闭一卡通支付界面");
            // Closes the "ykt" backend handle whichever path led to the form closing.
            ymYkt.close();
        }

        /// <summary>
        /// type 1 starts a charge; type 2 is what the exit and timeout paths pass. With the API
        /// backends type 2 does nothing and returns a default BaseResult, as does an unrecognised
        /// ykt_pp value.
        /// </summary>
        private BaseResult paying(int type = 1)
        {
            BaseResult br = new BaseResult();
            try
            {
                if (YktBLLFactory.param.ykt_pp == "ykt")   //旧一卡通
                {
                    // The legacy backend returns a direct result here; the payment outcome arrives
                    // later through TransfEventYkt.
                    br = ymYkt.exec(_je_pay, type);
                }
                else if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")   //一卡通API
                {
                    if (type == 1)
                    {
                        if (_member == null || _member.baseinfo == null)
                        {
                            br.Success = false;
                            br.Message.Add("请先选择会员");
                            return br;
                        }

                        // Success only means the request was queued. The real outcome reaches pay
                        // from the completion callback, so Load does not show an error for it.
                        br.Success = true;
                        //因一卡通超时问题，改成异步调用
                        this.DoWorkAsync(res =>
                        {
                            var param = new Hashtable();
                            param.Add("sno", _member.baseinfo.id);
                            param.Add("cardNo", _member.baseinfo.membercard);
                            param.Add("orderNo", _head.dh);
                            param.Add("je_ys", _je_pay);
                            res = ymYkt_API.exec(param);
                            return res;
                        }, res =>
                        {
                            if (YktBLLFactory.param.ykt_pp == "ykt_api" && res.Success)  //修改界面余额
                            {
                                var data = res.Data as smartPayInfo;
                                if (data != null)
                                    _member.je.je_qm = data.data.balance / 100.0M;
                            }

                            pay(res);
                        });
                    }
                }
                return br;
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Add("一卡通支付异常 " + ex.Message);
                Log.Info("一卡通支付异常 " + ex.Message);
            }
            return br;
        }

        private void tiemout()
        {
            #region 异常处理

            // Runs on a worker thread and only reads state; every change to labels and counters is
            // posted to the UI thread.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    //存在句柄
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    //未被释放
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    // Ticks once a second. With second_tiemout 15, the tick that finds second at
                    // 15 ends the payment, so the label shows up to "15秒" first.
                    Thread.Sleep(1000);
                    if (_processing)
                    {
                        if (context != null)
                        {
                            context.Post(t =>
                            {
                                if (!lbl_second.Visible)
                                {
                                    lbl_second.Visible = true;
                                }
                                if (second >= second_tiemout)
                                {
                                    _processing = false;
                                }
                                if (second >= second_tiemout)
                                {
                                    _processing = false;
                                    btnExit.Visible = false;
                                    using (Utility.Messages messagesBox = new Messages("支付超时", false))
                                    {
                                        messagesBox.ShowDialog(this);
                                    }
                                    // Lets the backend know the session is ending before a failure
                                    // is reported to subscribers and the form closes.
                                    paying(2);
                                    if (TransfEventSks != null)
                                    {
                                        TransfEventSks(new BaseResult() { Success = false });
                                    }
                                    Close();
                                }

                                // Runs on every tick, including the timeout tick, after the
                                // timeout check.
                                lbl_second.Text = string.Format("{0}秒", ++second);
                            }, null);
                        }

                    }

                }

            });



            #endregion
        }

    }
}
