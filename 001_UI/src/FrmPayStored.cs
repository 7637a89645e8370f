/*
 * A WinForms dialog that takes a stored-value card payment for a list of order lines. If a member
 * is passed in, the account box is filled and locked when the form is first shown. Otherwise,
 * confirming looks the member up by card number or phone, checks the payment password, and
 * reprices the lines for that member before paying. The payment runs on a background task behind a
 * mask panel, and a flag blocks re-entry. It ends with either a finish dialog or a mapped error
 * prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections;

namespace UI
{
    /// <summary>
    /// 储值支付页
    /// </summary>
    public partial class FrmPayStored : FormBase
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("PAYLOG");

        private Model.Member _member;
        private List<Model.Line> _lines;
        public FrmPayStored(Model.Member member, List<Model.Line> lines)
        {
            InitializeComponent();
            _member = member;
            _lines = lines;
            Shown += (o, e) =>
            {
                if (member != null)
                {
                    txtAccount.ReadOnly = true;
                    // Uses the card number and falls back to the phone only when the card number
                    // is exactly the empty string, so a null card number leaves the box null.
                    txtAccount.Value = member.baseinfo?.membercard == "" ? member.baseinfo?.phone : member.baseinfo?.membercard;
                    txtPwd.Focus();
                }
                return;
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
        /// Enter confirms and Escape closes, but the key still goes on to the base handler because
        /// it is never marked as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                Comfirm_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Set while a confirmation runs, so a repeated Enter or click returns at once. It is
        /// cleared on the empty-account path and in the finally block.
        /// </summary>
        private bool _processing;
        private async void Comfirm_Click(object sender, EventArgs e)
        {
            if (_processing)
            {
                return;
            }
            _processing = true;
            var phone = txtAccount.Value;
            var password = txtPwd.Value;

            if (string.IsNullOrEmpty(phone))
            {
                var prompt = new Utility.MessagePrompt("请输入卡号/手机号！");
                prompt.ShowDialog(this);
                _processing = false;
                return;
            }

            var mask = new Utility.MaskPanel(this);

            comfirm.Text = "确认支付中...";
            var br = new Model.BaseResult();
            try
            {
                br = await Task.Run(() =>
                {
                    // The lookup, password check and repricing happen only when no member was
                    // supplied. A supplied member goes straight to the stored-value flag check.
                    if (_member == null)
                    {
                        br = new BLL.MemberBLL().GetMemberByPhone(phone, "");

                        if (!br.Success)
                        {
                            return br;
                        }

                        var memberInfo = br.Data as Model.Member;
                        // Each attempt gets a fresh GUID under "dh", and the password is sent as
                        // an MD5 hash.
                        var param = new Hashtable() { { "flag_type", 1 }, { "id_hy", memberInfo.baseinfo.id } };
                        param.Add("dh", Guid.NewGuid().ToString());
                        param.Add("pay_pwd", Utility.EncryptUtil.Md5(password));
                        br = new BLL.CzkPayBLL().CheckMember(param);
                        if (!br.Success)
                        {
                            return br;
                        }
                        // Once stored, the member makes later clicks skip the lookup and password
                        // check.
                        _member = memberInfo;
                        var priceFactory = new BLL.PriceFactory();
                        // Execute takes the lines by ref and may replace the list, so the payment
                        // below uses the repriced lines.
                        br = priceFactory.Create().Execute(_member, ref _lines, false);
                        if (!br.Success)
                        {
                            return br;
                        }
                    }
                    // Stored-value payment is allowed only when flag_cz equals 1.
                    if (_member.baseinfo.flag_cz != 1)
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("会员储值不可用！");
                        return br;
                    }
                    br = new PosHandle().GoPay_new(_member, _lines, Model.Enums.PayType.储值卡支付, Utility.EncryptUtil.Md5(password),string.Empty,"");
                    return br;
                });
            }
            catch (Exception ex)
            {
                // An exception becomes a failed result with no message, which later shows the
                // generic "payment failed" text.
                Log.Error(ex);
                br = new Model.BaseResult();
                br.Success = false;
            }
            finally
            {
                comfirm.Text = "确认支付";
                mask.Dispose();
                _processing = false;
            }
            if (br.Success)
            {
                using (var finish = new FrmPayFinnish())
                {
                    finish.ShowDialog(this);
                }
                Close();
            }
            else
            {
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Add("支付失败！");
                }
                // Service messages are mapped for the user: one containing "operation failed"
                // becomes "insufficient card balance", and "member does not exist" becomes "card
                // does not exist".
                if (br.Message.FirstOrDefault().Contains("操作失败"))
                {
                    br.Message.Clear();
                    br.Message.Add("储值卡余额不足");
                }
                else if (br.Message.FirstOrDefault().Contains("会员不存在"))
                {
                    br.Message.Clear();
                    br.Message.Add("储值卡不存在");
                }
                var _FrmPayResult = new Utility.MessagePrompt(br.Message.FirstOrDefault());
                _FrmPayResult.ShowDialog(this);
                return;
            }
        }

        /// <summary>
        /// Clicking the title also closes the dialog.
        /// </summary>
        private void lblTitle_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
