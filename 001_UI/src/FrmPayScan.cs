/*
 * Drives a scan-to-pay screen for WeChat or Alipay. The constructor totals the cart lines into the
 * count and amount labels, then waits for a payment code. The code is either passed in and used
 * once the form is shown, or typed by a scanner into the hidden codebox followed by Enter. Each
 * scanned code is checked against the form's pay type and handed to Execute, which runs
 * PosHandle.GoPay_new off the UI thread. The _processing flag, set in Execute and checked by the
 * key handler, stops a second scan while a payment is pending. Success opens the finish dialog;
 * failure shows a prompt and closes this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Model;
using static Model.Enums;
using Utility;
using LangUtil = Utility.LangUtil;

namespace UI
{
    /// <summary>
    /// 扫码支付页
    /// </summary>
    public partial class FrmPayScan : FormBase
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("PAYLOG");

        /// <summary>
        /// 是否正在支付
        /// </summary>
        private bool _processing;
        private readonly PayType _paytype;
        private readonly Member _member;
        private readonly List<Line> _lines;
        public Td_Pos_1 _head = new Td_Pos_1();
        private List<Td_Pos_2> _body = new List<Td_Pos_2>();
        private List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>();
        BLL.SaveBillBLL BLL = new SaveBillBLL();
        public PosHandle posHandle = new PosHandle();
        /// <summary>
        /// 已收
        /// </summary>
        private decimal yishou;

        List<Tb_Pay> _pays = new List<Tb_Pay>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="member"></param>
        /// <param name="lines"></param>
        /// <param name="type">支付类型</param>
        /// <param name="code">支付码</param>
        public FrmPayScan(Member member, List<Line> lines, PayType type, string code)
        {
            InitializeComponent();
            //支付提示信息
            if (type== PayType.微信扫码)
            {
                // The designer already sets the WeChat tip image, so only the Alipay branch
                // actually changes anything; other pay types keep the WeChat tip.
                Prompt.BackgroundImage = Properties.Resources.pay_wx_tip;
            }
            else if (type== PayType.支付宝扫码)
            {
                Prompt.BackgroundImage = Properties.Resources.pay_zfb_tip;
            }
            _paytype = type;
            _member = member;
            _lines = lines;
            // Returning here leaves the labels at their designer defaults and hooks neither the
            // scan handler nor the Shown handler, so the form can only be closed.
            if (lines == null)
            {
                var prompt = new MessagePrompt("单据有误，请取消订单重新扫码");
                prompt.ShowDialog(this);
                prompt.Dispose();
                return;
            }
            var sum_sl = lines.Sum(t => t.sl).Digit(_sl_digit);
            var sum = lines.Sum(t => t.je_ys).Digit(_je_digit);
            // Lines with flag_czfs 1 or 2 count once each, and other lines add their quantity
            // truncated to int. For example, sl 3 with flag_czfs 0 plus sl 2.5 with flag_czfs 1
            // gives 3 + 1 = 4.
            var linecount = 0;
            foreach (var item in lines)
            {               
                if (item.flag_czfs == 1 || item.flag_czfs == 2)
                {
                    linecount = linecount + 1;
                }
                else
                {
                    linecount = linecount + (int)item.sl;
                }
            }          
            // Each text fragment goes through LangUtil.GetLanguageText so the label follows the
            // active language; the amount label uses sum, while sum_sl is not shown.
            lblCount.Text = string.Format("（{0}{1}{2}，{3}）",Utility.LangUtil.GetLanguageText("共"), linecount, Utility.LangUtil.GetLanguageText("件"),Utility.LangUtil.GetLanguageText("需支付"));
            lblAmount.Text = string.Format("¥{0}", sum);
            codebox.KeyPress += (o, e) =>
            {
                // A scanner types the code and then Enter, so only '\r' submits; other keys just
                // accumulate in codebox.
                if (e is KeyPressEventArgs && e.KeyChar == '\r')
                {
                    if (_processing)
                    {
                        return;
                    }
                    var code1 = codebox.Text;
                    // The box is cleared before validation so the next scan starts empty even when
                    // this one is rejected.
                    codebox.Text = string.Empty;
                    //支付类型判断
                    PayType payType = CodeTranslator.To(code1);
                    // CodeTranslator.To classifies the scanned code, and a code of the wrong kind
                    // for this form's type is refused with a prompt and never reaches Execute.
                    // When the form was opened for any other type, no check applies.
                    if (payType != PayType.支付宝扫码 && type == PayType.支付宝扫码)
                    {
                        var prompt = new MessagePrompt("请出示支付宝付款码");
                        prompt.ShowDialog(this);
                        prompt.Dispose();
                        return;
                    }
                    if (payType != PayType.微信扫码 && type == PayType.微信扫码)
                    {
                        var prompt = new MessagePrompt("请出示微信付款码");
                        prompt.ShowDialog(this);
                        prompt.Dispose();
                        return;
                    }

                    _pays = new Tb_PayBLL().Get().Where(t =>
                     t.flag_type == 1 ||
                     t.flag_type == 2 ||
                     t.flag_type == 3 ||
                     t.flag_type == 4 ||
                     t.flag_type == 5 ||
                     t.flag_type == 9 ||
                     t.flag_type == 10 ||
                     t.flag_type == 12 ||
                      t.flag_type == 66
                     ).OrderBy(t => t.sort_id).ToList();

                    Execute(code1);
                }
            };
            // A code given to the constructor is paid automatically once the form is visible, so
            // dialogs raised by Execute have an owner on screen; an empty code waits for a scan
            // instead.
            Shown += (o, e) =>
            {
                if (!string.IsNullOrEmpty(code))
                {
                    Execute(code);
                }
            };
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 执行支付
        /// </summary>
        /// <param name="code"></param>
        public async void Execute(string code)
        {
            // Execute can be reached from both the Shown handler and the key handler, so it
            // repeats the guard itself.
            if (_processing)
            {
                return;
            }
            _processing = true;
            Log.Info("开始执行扫码支付业务");
            // An empty code resets the flag and returns before the panels swap, so the scan prompt
            // stays visible.
            if (string.IsNullOrEmpty(code))
            {
                var prompt = new MessagePrompt("未读取到付款码，请重新扫码");
                prompt.ShowDialog(this);
                prompt.Dispose();
                _processing = false;
                return;
            }

            // Swap the scan instructions for the animated paying image while the request runs.
            Prompt.Visible = false;
            lbl_paying.Visible = true;
            lbl_paying.Image = Properties.Resources.paying1;

            var br = new BaseResult();
            br = await Task.Run(() =>
            {
                // Runs on a pool thread with its own PosHandle. A null result becomes a new
                // BaseResult so br.Success can always be read after the await, which resumes on
                // the UI thread.
                br = new PosHandle().GoPay_new(_member, _lines, _paytype, code,string.Empty,"") ?? new BaseResult();
                return br;
            });
            // Cleared before any dialog opens, so the form accepts input again once control is
            // back.
            _processing = false;
            if (br.Success)
            {
                Log.Info("开始弹出支付完成页");
                using (var finish = new FrmPayFinnish())
                {
                    finish.ShowDialog(this);
                    finish.Dispose();
                }             
            }
            else
            {               
                // Only the first message is shown, and an empty one is replaced by a generic
                // network hint.
                var message = br.Message.FirstOrDefault();
                if (string.IsNullOrEmpty(message))
                {
                    message = "可能网络出小差了";
                }

                // The prompt's dialog result is not read, and this form closes once the prompt is
                // dismissed.
                var _FrmPayResult = new MessagePrompt("支付失败", message, "重新支付", 7);
                _FrmPayResult.ShowDialog(this);
                _FrmPayResult.Dispose();
                Close();
            }
        }

        private void FrmPayScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            //在退出时，停止gif动态图
            lbl_paying.Image = null;
        }
    }
}
