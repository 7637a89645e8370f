/*
 * Lets the cashier pay all or part of an order from a member's stored-value card, possibly from
 * several members in turn. The constructor receives the current member, a default amount, the
 * amount still due and the card payments already recorded; Shown either pre-fills the current
 * member or puts focus on the card box. Confirm (Enter or the button) checks the amount against
 * the amount due and looks the member up with MemberBLL.Search when _ISsearch is set or no member
 * is held. It then caps the amount at the balance and verifies the password with
 * CzkPayBLL.CheckMember. On success it builds a Member_More, raises TransfEvent and closes with
 * DialogResult.OK; _ISsearch links the steps, since editing the card text sets it and a successful
 * lookup clears it.
 */
using Autofac;
using Model;
using static Model.Enums;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using System.Web;
using Utility.Controls.Keyboard;

namespace UI
{
    /// <summary>
    /// 会员储值卡
    /// </summary>
    public partial class FrmMemberMore : FormBase
    {
        /// <summary>
        /// 会员实体
        /// </summary>
        private Model.Member _member = null;
        /// <summary>
        /// 整单应该收总金额
        /// </summary>
        decimal _daishou;
        /// <summary>
        /// Default payment amount: written into the amount box on Shown, and used again when a
        /// lookup finds the entered amount is zero or less.
        /// </summary>
        decimal _je_ys = 0;
        /// <summary>
        /// Loaded from the hy_shopshare parameter on Shown; while it is 0, a member created in
        /// another shop is checked against that shop's flag_type before the card can be used.
        /// </summary>
        int hy_shopshare = 0;
        /// <summary>
        /// True means the card text has changed and the member must be looked up again before
        /// paying; while true, confirm also skips the "amount must be above zero" check, because
        /// the lookup fills the amount in.
        /// </summary>
        public bool _ISsearch = false;
        /// <summary>
        /// Receives the new card payment record and the amount charged to it, raised just before
        /// the form closes after a successful password check.
        /// </summary>
        public delegate void TransfDelegate(Member_More member, decimal je_ys);
        public event TransfDelegate TransfEvent;

        BLL.MemberBLL memberBLL = new BLL.MemberBLL();

        /// <summary>
        /// 扣除储值 日志
        /// </summary>
        public List<Member_More> _member_mores = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="member"></param>
        /// <param name="je_ys"></param>
        /// <param name="daishou"></param>
        /// <param name="member_mores"></param>
        public FrmMemberMore(Model.Member member, decimal je_ys, decimal daishou, List<Member_More> member_mores)
        {
            // Only stores the arguments; all reading of settings and filling of controls waits
            // until Shown.
            InitializeComponent();
            _je_ys = je_ys;
            _daishou = daishou;
            _member = member;
            _member_mores = member_mores;
        }

        /// <summary>
        /// Left empty; the setup that depends on settings and the held member is done in
        /// FrmMemberMore_Shown.
        /// </summary>
        private void FrmMemberMore_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // lblTips is a placeholder over the card box, so a click on it passes focus to the
            // box.
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // The placeholder shows only while the box is empty, and the shown balance is
                // hidden and reset because it belonged to the previously found member.
                lblTips.Visible = txtValue.Text.Length < 1;
                label10.Visible = lbl_hy_ye.Visible = false;
                lbl_hy_ye.Text = "0.00";
            }
            // Set for every control wired to this handler, so the next confirm runs a fresh
            // lookup.
            _ISsearch = true;
        }

        private void label3_Click(object sender, EventArgs e)
        {
            if (sender.Equals(label3))
            {
                txt_pwd.Focus();
            }
        }

        private void txt_pwd_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txt_pwd))
            {
                // Same placeholder rule for the password box; typing a password does not force a
                // new lookup.
                label3.Visible = txt_pwd.Text.Length < 1;
            }
        }



        /// <summary>
        /// Keyboard shortcuts for the form; each is handled and then still passed to the base
        /// method, so the focused control also sees the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.btnConfirm_Click();
            }
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            if (keyData == Keys.F1)
            {
                txtValue.Focus();
                txtValue.SelectAll();
            }
            if (keyData == Keys.F2)
            {
                // F2 behaves like clicking xLabel1: it forces a lookup of the typed card or phone.
                this.xLabel1_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs in stages: a first press may only look up the member, fill the balance and move
        /// focus to the password box, and a later press (password box focused) checks the balance
        /// and password and completes the payment.
        /// </summary>
        private void btnConfirm_Click()
        {
            decimal je_ys;
            string membercard = txtValue.Text;
            string pwd = txt_pwd.Text;
            // If the box does not parse, je_ys stays 0.
            decimal.TryParse(lbl_total_price.Text, out je_ys);
            if (string.IsNullOrEmpty(membercard))
            {
                new Messages("请输入会员卡号/手机号", false).ShowDialog(this);
                return;
            }
            // The zero check applies only when no lookup is pending, since a lookup replaces a
            // zero amount with _je_ys.
            if (!_ISsearch)
            {
                if (je_ys <= 0)
                {
                    new Messages("请输入支付金额", false).ShowDialog(this);
                    lbl_total_price.Focus();
                    return;
                }
            }
            // Example: with 50.00 still due, an entered 60.00 shows the message and stops here
            // without any lookup.
            if (je_ys > _daishou)
            {
                using (Messages frm = new Messages("支付金额不能大于待收金额", true))
                {
                    frm.ShowDialog(this);
                    lbl_total_price.Focus();
                }
            }
            else
            {
                this.DoWorkAsync(br =>
                {
                    // When no lookup is needed, the incoming result is passed through unchanged
                    // and the callback goes straight to the held member.
                    if (_ISsearch || _member == null)
                    {
                        br = memberBLL.Search(membercard);
                    }
                    return br;
                }, (br) =>
                {
                    if (_ISsearch || _member == null)
                    {
                        // The local shop id, compared below with the shop that created the member.
                        string id_shop = new BLL.Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;
                        // A successful result at level 提示信息 either carries several matching
                        // members or a message to show.
                        if (br.Success && br.Level == ErrorLevel.提示信息)
                        {
                            // Several members match the typed text, so the cashier picks one in
                            // FrmMemberSelect; cancelling that dialog ends the confirm.
                            if (br.Message.FirstOrDefault().Contains("多个会员") && br.Data is List<Baseinfo> mems)
                            {
                                using (FrmMemberSelect f = new FrmMemberSelect(mems, membercard))
                                {
                                    if (f.ShowDialog(this) == DialogResult.OK)
                                    {
                                        // Cross-shop rule: while hy_shopshare is 0, a member from
                                        // another shop whose flag_type is 5 is rejected and the
                                        // held member cleared.
                                        if (f.member != null && hy_shopshare == 0 && f.member.baseinfo != null && f.member.baseinfo.id_shop_create != id_shop)
                                        {
                                            var tb_shop = new BLL.Tb_ShopBLL().GetItem(f.member.baseinfo.id_shop_create);
                                            if (tb_shop != null)
                                            {
                                                if (tb_shop.flag_type == 5)
                                                {
                                                    using (Messages frm = new Messages("该会员卡在本店无法使用", false))
                                                    {
                                                        frm.ShowDialog();
                                                        _member = null;
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        // Keep the chosen member, show its balance (je_qm +
                                        // je_qm_zs, rounded to _je_digit places) and clear the
                                        // pending-lookup flag.
                                        _member = f.member;
                                        lbl_hy_ye.Text = Utility.DecimalExtension.Digit(_member.je.je_qm + _member.je.je_qm_zs, _je_digit) + "";
                                        label10.Visible = lbl_hy_ye.Visible = true;
                                        _ISsearch = false;
                                        if (_member != null)
                                        {
                                            // Example: balance 25 + 5 = 30 and an entered 40
                                            // lowers the amount to 30; an entered 0 is replaced by
                                            // the default _je_ys.
                                            if (je_ys > _member.je.je_qm + _member.je.je_qm_zs)
                                            {
                                                je_ys = Utility.DecimalExtension.Digit(Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs), _je_digit);
                                                lbl_total_price.Text = je_ys + "";
                                            }
                                            else if (je_ys <= 0)
                                            {
                                                je_ys = _je_ys;
                                                lbl_total_price.Text = je_ys + "";
                                            }
                                        }
                                        // pwd was read before the lookup, so after choosing a
                                        // member the flow stops here and waits for the password
                                        // and another confirm.
                                        if (!txt_pwd.Focused || pwd == "")
                                        {
                                            txt_pwd.Focus();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Any other informational result is shown as is and ends the
                                // confirm.
                                using (Messages frm = new Messages(br.Message.FirstOrDefault()))
                                {
                                    frm.ShowDialog();
                                }
                                return;
                            }
                        }
                        else
                            if (br.Success && br.Data != null)
                        {
                            // A single member was found; the same shop rule, balance display, cap
                            // and password step apply as for a picked member.
                            Model.Member br_member = (Model.Member)br.Data;
                            if (hy_shopshare == 0 && br_member.baseinfo != null && br_member.baseinfo.id_shop_create != id_shop)
                            {
                                var tb_shop = new BLL.Tb_ShopBLL().GetItem(br_member.baseinfo.id_shop_create);
                                if (tb_shop != null)
                                {
                                    if (tb_shop.flag_type == 5)
                                    {
                                        using (Messages frm = new Messages("该会员卡在本店无法使用", false))
                                        {
                                            frm.ShowDialog();
                                            _member = null;
                                        }
                                        return;
                                    }
                                }
                            }
                            _member = br_member;
                            lbl_hy_ye.Text = Utility.DecimalExtension.Digit(_member.je.je_qm + _member.je.je_qm_zs, _je_digit) + "";
                            label10.Visible = lbl_hy_ye.Visible = true;
                            _ISsearch = false;
                            if (_member != null)
                            {
                                if (je_ys > _member.je.je_qm + _member.je.je_qm_zs)
                                {
                                    je_ys = Utility.DecimalExtension.Digit(Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs), _je_digit);
                                    lbl_total_price.Text = je_ys + "";
                                }
                                else if (je_ys <= 0)
                                {
                                    je_ys = _je_ys;
                                    lbl_total_price.Text = je_ys + "";
                                }
                            }
                            if (!txt_pwd.Focused || pwd == "")
                            {
                                txt_pwd.Focus();
                                return;
                            }
                        }
                        else
                        {
                            // A failure at level 警告信息 shows its own message and clears the member
                            // but leaves the typed card and password in place.
                            if (!br.Success && br.Message.Count() > 0 && br.Level == ErrorLevel.警告信息)
                            {
                                using (Messages msg = new Messages(br.Message.FirstOrDefault()))
                                {
                                    msg.ShowDialog(this);
                                    _member = null;
                                    lbl_hy_ye.Text = "0.00";
                                    label10.Visible = lbl_hy_ye.Visible = false;
                                }
                                return;
                            }
                            // Every other failure is treated as "card or phone not found" and
                            // clears both inputs as well as the member.
                            using (Messages msg = new Messages("会员卡号或手机号不存在，请检查!"))
                            {
                                msg.ShowDialog(this);
                            }
                            txtValue.Text = "";
                            txt_pwd.Text = "";
                            _member = null;
                            lbl_hy_ye.Text = "0.00";
                            label10.Visible = lbl_hy_ye.Visible = false;
                            return;
                        }
                    }
                    // Reached when the held member is reused; the amount is capped again because
                    // it may have been edited since the lookup.
                    if (_member != null)
                    {
                        if (je_ys > _member.je.je_qm + _member.je.je_qm_zs)
                        {
                            je_ys = Utility.DecimalExtension.Digit(Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs), _je_digit);
                            lbl_total_price.Text = je_ys + "";
                        }
                        else if (je_ys <= 0)
                        {
                            je_ys = _je_ys;
                            lbl_total_price.Text = je_ys + "";
                        }
                    }
                    // Payment goes ahead only when the password box has focus, so a confirm
                    // pressed from another box just moves focus there.
                    if (!txt_pwd.Focused)
                    {
                        txt_pwd.Focus();
                        return;
                    }
                    if (_member != null)
                    {
                        // Balance of the held member; a balance of exactly zero stops the payment
                        // with a message.
                        decimal? sfje = _member.je.je_qm + _member.je.je_qm_zs;
                        if (sfje == 0)
                        {
                            using (Messages msg = new Messages("储值卡余额不足"))
                            {
                                msg.ShowDialog(this);
                            }
                        }
                        else
                        {
                            if (_member_mores != null)
                            {
                                // The same member already paid part of this order: the cashier
                                // must confirm, and then the earlier payments count against the
                                // balance.
                                if (_member_mores.Any(a => a.id_hy == _member.baseinfo.id))
                                {
                                    using (Messages msg = new Messages("当前输入会员已经支付过,是否继续选择", false, false, "是", "否"))
                                    {
                                        if (msg.ShowDialog(this) != DialogResult.OK)
                                        {
                                            txtValue.Focus();
                                            txtValue.SelectAll();
                                            return;
                                        }
                                    }
                                    // Example: 20 already paid, 15 now and a balance of 30 gives
                                    // 35 > 30, so the payment is refused.
                                    var paidSum = _member_mores.Where(a => a.id_hy == _member.baseinfo.id).Sum(b => b.je);
                                    var paidTotal = paidSum + je_ys;
                                    if (paidTotal > sfje)
                                    {
                                        using (Messages msg = new Messages($"余额不足 会员 {_member.baseinfo.name} 余额:{Utility.DecimalExtension.Digit(sfje, _je_digit)} 支付金额:{Utility.DecimalExtension.Digit(paidSum + je_ys, _je_digit)}"))
                                        {
                                            msg.ShowDialog(this);
                                        }
                                        return;
                                    }
                                }
                            }
                            // When the hy_subpwd parameter is non-empty it is appended to the
                            // typed password before hashing.
                            string time_pwd = new BLL.Ts_ParmBLL().Get("hy_subpwd");
                            if (time_pwd != "")
                            {
                                pwd = txt_pwd.Text + time_pwd;
                            }
                            // The MD5 hash is what is sent to CheckMember and what is kept in the
                            // payment record's pwd field.
                            string sql_pwd = Utility.EncryptUtil.Md5(pwd);
                            this.DoWorkAsync(br_checkpwd =>
                            {
                                // Query for CheckMember: card payment type, an empty dh, the
                                // member id and the hashed password.
                                var dic = new Hashtable { { "flag_type", PayType.储值卡 },
                                        { "dh", "" },
                                        { "id_hy", _member.baseinfo.id },
                                        { "pay_pwd", sql_pwd } };
                                br_checkpwd = new BLL.CzkPayBLL().CheckMember(dic);
                                return br_checkpwd;
                            }, (br_checkpwd) =>
                            {
                                if (br_checkpwd.Success)
                                {
                                    // DialogResult is set before the event is raised and the form
                                    // closes, so the caller sees OK.
                                    this.DialogResult = DialogResult.OK;
                                    //会员余额
                                    Member_More hy = new Member_More
                                    {

                                        id_hy = _member.baseinfo.id,
                                        membercard = _member.baseinfo.membercard,
                                        pwd = sql_pwd,
                                        je = je_ys,
                                        czkye = Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs - je_ys)
                                    };
                                    // czkye in the record above is the loaded balance minus this
                                    // payment only.
                                    TransfEvent?.Invoke(hy, je_ys);
                                    this.Close();
                                }
                                else
                                {
                                    // A failed check shows the first server message and keeps the
                                    // form open for another try.
                                    using (Messages frm = new Messages(br_checkpwd.Message.FirstOrDefault()))
                                    {
                                        frm.ShowDialog(this);
                                    }
                                }
                            }, true, 0);
                        }
                    }
                }, true, 5);
            }
        }

        private void label8_Click(object sender, EventArgs e)
        {
            // label8 is the placeholder over the amount box; a click on it focuses the box.
            if (sender.Equals(label8))
            {
                lbl_total_price.Focus();
            }
        }

        private void lbl_total_price_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_total_price))
            {
                // The amount placeholder shows only while the box is empty.
                label8.Visible = lbl_total_price.Text.Length < 1;
            }
        }

        private void lbl_total_price_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering for the amount box is left to FormBase.TextBoxKeyPress.
            base.TextBoxKeyPress(sender, e);
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // Forces a lookup of the typed card or phone before running the confirm flow.
            _ISsearch = true;
            btnConfirm_Click();
            // Runs right after the confirm call returns, so the balance label is made visible
            // whatever that call leads to.
            label10.Visible = lbl_hy_ye.Visible = true;
        }
        /// <summary>
        /// 默认为当前会员卡支付 选项切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ck_default_hy_CheckedChanged(object sender, EventArgs e)
        {
            // Swaps the check icon and saves the choice under more_hy_default as "1" or "0", so
            // Shown restores it next time.
            var cb = sender as CheckBox;
            if (cb.Checked)
            {
                cb.Image = Properties.Resources.check_on;
            }
            else
            {
                cb.Image = Properties.Resources.check_off;
            }
            var bll = new BLL.Ts_LocalBLL();
            bll.SaveUIIni(new Model.Ts_Local()
            {
                bm = "more_hy_default",
                value = cb.Checked ? "1" : "0"
            });
        }
        private void keyboardXSmallPro1_Load(object sender, EventArgs e)
        {

        }

        private void FrmMemberMore_Shown(object sender, EventArgs e)
        {
            // An empty setting leaves the designer's checkbox state; "0" unchecks it and any other
            // value checks it.
            string less = new BLL.Ts_LocalBLL().GettUIIni("more_hy_default");
            if (!string.IsNullOrEmpty(less))
            {
                ck_default_hy.Checked = (less == "0") ? false : true;
            }
            // Read here so the cross-shop rule in confirm uses the current parameter.
            hy_shopshare = memberBLL.GetParam("hy_shopshare");
            //默认为当前会员卡支付
            if (ck_default_hy.Checked && _member_mores.Count <= 0)
            {
                // When the default option is on and nothing has been paid yet, the held member is
                // filled in, using the phone when its membercard is empty.
                lbl_total_price.Text = Utility.DecimalExtension.Digit(_je_ys, _je_digit) + "";
                txtValue.Text = _member.baseinfo.membercard == "" ? _member.baseinfo.phone : _member.baseinfo.membercard;
                lbl_hy_ye.Text = (Utility.DecimalExtension.Digit(_member.je.je_qm + _member.je.je_qm_zs, _je_digit) + "");
                // Setting txtValue.Text above fires Text_TextChanged, which hides the balance and
                // sets _ISsearch, so both are restored here and confirm reuses the held member.
                label10.Visible = lbl_hy_ye.Visible = true;
                _ISsearch = false;
                txt_pwd.Focus();
            }
            else
            {
                // Otherwise only the default amount is filled in and the cashier starts at the
                // card box.
                lbl_total_price.Text = Utility.DecimalExtension.Digit(_je_ys, _je_digit) + "";
                txtValue.Focus();
                txtValue.SelectAll();
            }
        }
    }
}
