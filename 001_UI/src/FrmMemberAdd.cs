/*
 * Collects a new member's details on a form, checks them against permission grants, system
 * parameters and the chosen member level, and saves them through MemberBLL in a background call.
 * Load fills the level list and reads the parameters that decide whether phone verification is
 * needed and whether a name is required. btnConfirm_Click then validates in a fixed order, builds
 * a Hashtable of fields and passes it to DoWorkAsync. The face capture and phone verification
 * handlers store state (_hypic, _feature, _isphoneverify and the verify button's Tag) that
 * btnConfirm_Click reads later. After a successful save the user can recharge, close, or clear the
 * form for another entry.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using Utility;
using UI.Properties;
using System;
using BLL;
using static Model.Enums;
using System.Linq;

namespace UI
{
    /// <summary>
    /// Dialog for adding one member. It closes with DialogResult.OK after a member is saved and the
    /// user then chooses to recharge or to leave.
    /// </summary>
    public class FrmMemberAdd : FormBase
    {
        private bool phoneverify = false;
        private bool _keepadd = true;
        /// <summary>
        /// Face image taken from the picture dialog. When it is non-null after a successful Add, it
        /// is registered with _feature for the new member id.
        /// </summary>
        private Image _hypic;
        /// <summary>
        /// Face feature bytes captured together with _hypic. They are base64-encoded when sent, so
        /// they must be set whenever _hypic is set.
        /// </summary>
        byte[] _feature;
        /// <summary>
        /// Levels shown in comboBox1. btnConfirm_Click looks up the selected id here to read
        /// flag_jf, flag_cz and zk.
        /// </summary>
        private List<Tb_Hyfl> list_hyfl;
        /// <summary>
        /// Picture dialog kept between clicks. It is taken again from nav.FrmPicture only when it
        /// is null or has been disposed.
        /// </summary>
        private FrmMemberPicture _FrmMemberPicture;
        public FrmMemberAdd()
        {
            InitializeComponent();
            this._Radius = 15;
        }
        public FrmMemberAdd(bool keepadd)
        {
            InitializeComponent();
            this._Radius = 15;
        }

        private BLL.MemberBLL memberBLL = new BLL.MemberBLL();
        MainController nav = new MainController();
        /// <summary>
        /// Default expiry date, fifty years after the form is created. It is restored when the form
        /// is cleared for another entry.
        /// </summary>
        DateTime _rq_e = DateTime.Now.AddYears(50);
        /// <summary>
        /// True means no verification is pending. Load sets it to false when verification is
        /// switched on, and btn_PhoneVerify_Click sets it back to true after a successful check.
        /// </summary>
        bool _isphoneverify = true;
        /// <summary>
        /// Copy of the hy_isphoneverify parameter; a value of 1 turns on phone verification for
        /// this form.
        /// </summary>
        int _hy_isphoneverify = 0;
        bool _hy_name_required = true;
        private BLL.CardHelper CardHelper = new BLL.CardHelper();
        /// <summary>
        /// Checks practice mode and the member-add grant, then loads the levels and sets up the
        /// birthday picker. It locks the points and balance fields according to grants and reads
        /// the phone-verification and name-required parameters.
        /// </summary>
        private void FrmMemberAdd_Load(object sender, EventArgs e)
        {
            // In practice mode a message is shown and the form is closed.
            if(ParamController.test_model)
            {
                using (var fmb = new Messages("练习模式,不能使用此功能", true))
                {
                    fmb.ShowDialog(this);
                }
                this.Close();
            }
            var grantbll = new BLL.GrantBLL();
            BaseResult result = grantbll.IsGrant(BmFunction.FuncMemberAdd);
            // A Secondary failure can be overridden by authorizing in FrmGrant. Any other failure
            // shows the first message and closes the form.
            if (!result.Success && result.Level == ErrorLevel.Secondary)
            {
                using (var frm = new FrmGrant(BmFunction.FuncMemberAdd))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                    }
                }
            }
            else if (!result.Success)
            {
                using (var frmAlert = new Utility.Messages(result.Message.FirstOrDefault(), false))
                    frmAlert.ShowDialog();
                Close();
            }
            var hyblltb = new BLL.Tb_HyflBLL();
            var query = new { flag_delete = 0 };
            // Lists only levels that are not deleted (flag_delete 0) and whose flag_jezf is not 1,
            // ordered by sort_id. The combo shows mc and uses id as its value, so SelectedValue is
            // the level id.
            this.list_hyfl = hyblltb.GetList(query).Where(t => t.flag_jezf != 1).OrderBy(t => t.sort_id).ToList();
            this.comboBox1.DataSource = this.list_hyfl;
            this.comboBox1.DisplayMember = "mc";
            this.comboBox1.ValueMember = "id";

            this.customDateTime1.CustomFormat = "yyyy-MM-dd";
            this.customDateTime1.Format = DateTimePickerFormat.Custom;
            this.customDateTime1.ShowCheckBox = true;
            this.customDateTime1.MouseDown += new MouseEventHandler(dateTimePicker1_MouseDown);
            // The birthday starts unchecked. Calling the handler directly makes the picker show
            // the 0000-00-00 placeholder until the user ticks it.
            this.customDateTime1.Checked = false;
            dateTimePicker1_MouseDown(null, null);
            // Without the FunFaceRefreeratio grant the points box is disabled. Its BackColor is
            // reset to white so it still matches the other fields.
            var retgranit = grantbll.IsGrant(BmFunction.FunFaceRefreeratio);
            if (!retgranit.Success) 
            {
                txtJf.Enabled = false;
                txtJf.BackColor = Color.White;
            }
            // Without the FunchangeFaceRefreeratio grant the opening-balance box is disabled in
            // the same way.
            retgranit = grantbll.IsGrant(BmFunction.FunchangeFaceRefreeratio);
            if(!retgranit.Success)
            {
                txtJe.Enabled = false;
                txtJe.BackColor = Color.White;
            }
            customDateTime2.Value = _rq_e;
            // The F2 card-read label appears only when the card_is_link parameter is "1".
            if (CardHelper.paramModel.card_is_link == "1")
            {
                label12.Visible = true;
            }
            // Every TextBox on the form, at any depth, selects all its text on entry. The MouseUp
            // handler selects again so that the click which focused the box does not drop the
            // selection.
            foreach (TextBox t in this.Controls.Find<TextBox>(true))
            {
                t.Enter += new EventHandler(Item_Enter);
                t.MouseUp += new MouseEventHandler(textBox1_MouseUp);
            }
            // When verification is on, the verify button is shown and saving is blocked until a
            // phone has been verified.
            _hy_isphoneverify = memberBLL.GetParam("hy_isphoneverify");
            if (_hy_isphoneverify == 1)
            {
                btn_PhoneVerify.Visible = true;
                _isphoneverify = false;
            }
            else { btn_PhoneVerify.Visible = false; }
            // A missing or empty hy_name_required counts as required. Any value other than "1"
            // makes the name optional and hides its red asterisk, label6.
            var name_required = new BLL.Ts_ParmBLL().Get("hy_name_required");
            if (string.IsNullOrEmpty(name_required) || name_required == "1")
            { _hy_name_required = true; }
            else { _hy_name_required = false; label6.Visible = false; }
        }

        /// <summary>
        /// Set on Enter and cleared by the first MouseUp, so only the click that focused a box
        /// re-selects its text.
        /// </summary>
        bool _state_textBox1_selectAll;
        
        private void Item_Enter(object sender, EventArgs e)
        {
            _state_textBox1_selectAll = true;
            (sender as TextBox).SelectAll();
        }

        private void textBox1_MouseUp(object sender, MouseEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if(_state_textBox1_selectAll)
            {
                _state_textBox1_selectAll = false;
                tb.SelectAll();
            }
        }

        /// <summary>
        /// Switches the birthday picker between an unset state, shown as the literal 0000-00-00
        /// format, and a real yyyy-MM-dd date. Today is filled in if the text is empty.
        /// btnConfirm_Click relies on that literal text to send 1900-01-01 when no birthday is set.
        /// </summary>
        private void dateTimePicker1_MouseDown(object sender, MouseEventArgs e)
        {
           
            if (!this.customDateTime1.Checked)
            {
                this.customDateTime1.Format = DateTimePickerFormat.Custom;
                this.customDateTime1.CustomFormat = "0000-00-00";
               this.customDateTime1.Text = "";
            }
            else
            {
                this.customDateTime1.Format = DateTimePickerFormat.Custom;
                this.customDateTime1.CustomFormat = "yyyy-MM-dd";
                if (string.IsNullOrEmpty(customDateTime1.Text))
                {
                    this.customDateTime1.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                }
                
            }
        }

        /// <summary>
        /// Closes the first open on-screen keyboard, if there is one, before closing this form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmKeyboardNew)
                {
                    frm.Close();
                    break;
                }
            }
            this.Close();
        }


        /// <summary>
        /// Each grey placeholder label sits over its text box, so a click on it moves focus to the
        /// matching box.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblName))
            {
                txtName.Focus();
            }
            else if (sender.Equals(lblPhone))
            {
                txtPhone.Focus();
            }
            else if (sender.Equals(lblCard))
            {
                txtCard.Focus();
            }
            else if (sender.Equals(lblPwd))
            {
                txtPwd.Focus();
            }
            else if (sender.Equals(lblPwd2))
            {
                txtPwd2.Focus();
            }
            else if (sender.Equals(lbl_card))
            {
                txt_card.Focus();
            }
            else if (sender.Equals(lbladdress))
            {
                txtadderss.Focus();
            }
        }

        /// <summary>
        /// Hides a placeholder label once its box has text and shows it again when the box is
        /// emptied.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtName))
            {
                lblName.Visible = txtName.Text.Length < 1;
            }
            else if (sender.Equals(txtPhone))
            {
                lblPhone.Visible = txtPhone.Text.Length < 1;
            }
            else if (sender.Equals(txtCard))
            {
                lblCard.Visible = txtCard.Text.Length < 1;
            }
            else if (sender.Equals(txtPwd))
            {
                lblPwd.Visible = txtPwd.Text.Length < 1;
            }
            else if (sender.Equals(txtPwd2))
            {
                lblPwd2.Visible = txtPwd2.Text.Length < 1;
            }
            else if (sender.Equals(txt_card))
            {
                lbl_card.Visible = txt_card.Text.Length < 1;
            }
            else if (sender.Equals(txtadderss))
            {
                lbladdress.Visible = txtadderss.Text.Length < 1;
            }

        }

        /// <summary>
        /// 1 for btnNan and 2 for btnNv. It starts at 1, which matches btnNan being drawn selected.
        /// </summary>
        private int flag_sex = 1;

        /// <summary>
        /// Makes the two labels act as radio buttons. The chosen one gets the filled circle image
        /// and white text, and the other gets the outline image and grey text.
        /// </summary>
        private void FlagSex_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnNan))
            {
                flag_sex = 1;
                btnNv.Image = Resources.btn_circle_b;
                btnNv.ForeColor = Color.FromArgb(134, 134, 134);
                btnNan.Image = Resources.btn_circle;
                btnNan.ForeColor = Color.White;

            }
            else
            {
                flag_sex = 2;
                btnNan.Image = Resources.btn_circle_b;
                btnNan.ForeColor = Color.FromArgb(134, 134, 134);
                btnNv.Image = Resources.btn_circle;
                btnNv.ForeColor = Color.White;

            }
        }
        /// <summary>
        /// 1 for btnNl and 0 for btnGl. It defaults to 0, which matches btnGl being drawn selected.
        /// </summary>
        private int flag_nl;

        private void FlagNl_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnNl))
            {
                flag_nl = 1;
                btnGl.Image = Resources.btn_circle_b;
                btnGl.ForeColor = Color.FromArgb(134, 134, 134);
                btnNl.Image = Resources.btn_circle;
                btnNl.ForeColor = Color.White;

            }
            else
            {
                flag_nl = 0;
                btnNl.Image = Resources.btn_circle_b;
                btnNl.ForeColor = Color.FromArgb(134, 134, 134);
                btnGl.Image = Resources.btn_circle;
                btnGl.ForeColor = Color.White;

            }
        }

        /// <summary>
        /// Escape closes the form and F2 runs the card read. The key is still passed on to the base
        /// handling afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                Close();
            else if (keyData == Keys.F2)
                label12_Click(null, null);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first problem: required fields, phone
        /// length, password match, expiry, phone verification, the store's default level, sz_max
        /// limits, the level's stored-value and points flags, and grants for non-zero amounts. Only
        /// after all of these does it add the record on a background worker.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string msg = "";
            string phone = txtPhone.Text.Trim();
            string id_hyfl = this.comboBox1.SelectedValue + "";
            string hy_name = txtName.Text.Trim();
            decimal je_qc;
            // An empty or unparseable amount becomes 0 through TryParse, so it passes every later
            // check as zero. For example, "abc" in txtJe gives je_qc 0.
            decimal.TryParse(txtJe.Text.Trim(), out je_qc);
            decimal jf_qc;
            decimal.TryParse(txtJf.Text.Trim(), out jf_qc);
            var not_verify_hy_phone = new BLL.Ts_ParmBLL().Get("not_verify_hy_phone");
            int hy_isphoneverify = _hy_isphoneverify;
            // When not_verify_hy_phone is "1", a phone that is not 11 characters skips both the
            // length rule and verification. An 11-character phone still needs verification when it
            // is switched on.
            if(not_verify_hy_phone == "1" && phone.Length != 11)
            {
                hy_isphoneverify = 0;
            }
            // The else-if chain means only the first failing rule sets msg; later rules in the
            // chain are not checked.
            if (string.IsNullOrEmpty(hy_name) && _hy_name_required)
            {
                msg = "请输入会员会员姓名";
            }
            else if (string.IsNullOrEmpty(id_hyfl))
            {
                msg = "请选择会员等级";
            }
            else if (string.IsNullOrEmpty(phone))
            {
                msg = "请输入会员手机号码";
            }
            else if (phone.Length != 11 && not_verify_hy_phone != "1")
            {
                msg = "会员手机号码不合法";
            }
            else if (txtPwd.Text != txtPwd2.Text)
            {
                msg = "两次输入的密码不一致";
            }
            else if(customDateTime2.Value < DateTime.Now)
            {
                msg = "失效日期不能小于当前日期!";
            }else if(hy_isphoneverify == 1)
            {
                // When verification is required but not done yet, the verify dialog opens instead
                // of an error. Saving then waits for the next confirm click.
                if(!_isphoneverify)
                {
                    btn_PhoneVerify_Click(null, null);
                    return;
                }
                else if(this.btn_PhoneVerify.Tag?.ToString() != phone)
                {
                    msg = "验证手机号不一致!";
                }
                
            }
            if (!string.IsNullOrEmpty(msg))
            {
                using (Messages frm = new Messages(msg, false))
                    frm.ShowDialog();
                return;
            }
            var sz = new ParamController().GetParam("jmd_default_hyfl");
            var shop = new BLL.Tb_ShopBLL().GetItem();
            // For a shop with flag_type 5, a non-zero jmd_default_hyfl forces that level. The
            // check blocks only when that level record is found, and the message then names it.
            if (shop.flag_type == 5 && sz != "0" && id_hyfl != sz)
            {
                var bll = new BLL.Tb_HyflBLL();
                var entity = bll.GetItem(new { id = sz });
                if (entity != null)
                {
                    using (Messages frm = new Messages("请选择等级为" + entity.mc, false))
                        frm.ShowDialog();
                    return;
                }
            }
            // An sz_max that is zero, negative or unparseable means no limit. Otherwise it caps
            // both balance and points; for example, with sz_max 10000 a balance of 10000.01 is
            // rejected.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal sz_max);
            if (sz_max > 0 && je_qc > sz_max)
            {
                using (Utility.Messages msgfrm = new Messages("超过系统最大值" + string.Format("{0:N}", sz_max), true))
                {
                    msgfrm.ShowDialog(this);
                }
                return;
            }
            if (sz_max > 0 && jf_qc > sz_max)
            {
                using (Utility.Messages msgfrm = new Messages("超过系统最大值" + string.Format("{0:N}", sz_max), true))
                {
                    msgfrm.ShowDialog(this);
                }
                return;
            }
            byte flag_jf, flag_cz;
            decimal zk;
            // The id comes from the combo bound to list_hyfl, so the lookup returns the bound
            // entry.
            var hyfl = this.list_hyfl.FirstOrDefault(item => item.id == id_hyfl);
            flag_jf = hyfl.flag_jf;
            flag_cz = hyfl.flag_cz;
            zk = hyfl.zk;
            string birthday = customDateTime1.Text.Trim();
            // The unset placeholder is sent as 1900-01-01.
            string birthday2 = birthday == "0000-00-00" ? "1900-01-01" : birthday;
            // These are the keys memberBLL.Add receives. jf_qc is passed as trimmed text while
            // je_qc is the parsed decimal; rq_b is today at midnight and rq_e is the expiry with
            // its time.
            var parameter = new Hashtable 
            {
                { "membercard", txtCard.Text.Trim() },
                { "phone", phone },
                { "name", hy_name },
                { "id_hyfl", id_hyfl },
                { "birthday", birthday2 },
                { "flag_nl", flag_nl },
                { "flag_sex", flag_sex },
                { "password", txtPwd.Text.Trim() },
                { "jf_qc", txtJf.Text.Trim() },
                { "je_qc", je_qc },
                { "rq_b", DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00" },
                { "rq_e", customDateTime2.Value.ToString("yyyy-MM-dd HH:mm:ss").Trim() },
                { "credentialno", txt_card.Text.Trim() },
                { "address", txtadderss.Text.Trim() },
                { "falg_jf", flag_jf},
                { "falg_cz", flag_cz },
                {"zk", zk}
            };
            // A level whose flag_cz is not 1 accepts no opening balance, and one whose flag_jf is
            // not 1 accepts no opening points. The offending box's text is selected for
            // correction.
            if (je_qc > 0 && flag_cz != 1)
            {
                using (var msgfrm = new Messages("会员等级设置为不储值,不能输入金额,请检查!", true))
                    msgfrm.ShowDialog(this);
                txtJe.SelectAll();
                return;
            }
            if (jf_qc > 0 && flag_jf != 1)
            {
                using (var msgfrm = new Messages("会员等级设置为不积分,不能输入积分,请检查!", true))
                    msgfrm.ShowDialog(this);
                txtJf.SelectAll();
                return;
            }
            // The points grant is checked again at save time, with the same Secondary override
            // through FrmGrant as in Load.
            if (jf_qc > 0)
            {
                var gb = new BLL.GrantBLL();
                var ret = gb.IsGrant(BmFunction.FunFaceRefreeratio);
                if (!ret.Success && ret.Level == ErrorLevel.Secondary)
                {
                    using (var frm = new FrmGrant(BmFunction.FunFaceRefreeratio))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else if (!ret.Success)
                {
                    using (var frmAlert = new Utility.Messages(ret.Message.FirstOrDefault(), false))
                        frmAlert.ShowDialog();

                    return;
                }

            }
            // The balance grant is checked in the same way, but only when a positive balance is
            // entered.
            if (je_qc > 0)
            {
                var gb = new BLL.GrantBLL();
                var ret = gb.IsGrant(BmFunction.FunchangeFaceRefreeratio);
                if (!ret.Success && ret.Level == ErrorLevel.Secondary)
                {
                    using (var frm = new FrmGrant(BmFunction.FunchangeFaceRefreeratio))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else if (!ret.Success)
                {
                    using (var frmAlert = new Utility.Messages(ret.Message.FirstOrDefault(), false))
                        frmAlert.ShowDialog();

                    return;
                }

            }


            // Add and face registration run in the worker delegate, and the result delegate
            // reports the outcome. Face data is registered only when Add succeeds and an image was
            // captured, with br.Data as the new member id. The registration result does not change
            // br.
            this.DoWorkAsync(new Func<BaseResult, BaseResult>(br =>
            {
                br = memberBLL.Add(parameter);
                if (br.Success && _hypic != null)
                {
                    var ht = new System.Collections.Hashtable(){
                     {"id_hy",br.Data.ToString()},
                     {"feature",Convert.ToBase64String(_feature) },
                     {"pic",StreamUtil.ConvertBase64Str(_hypic) }
                 };
                    memberBLL.HyFeatureRegister(ht);
                }
                return br;
            }), new Action<BaseResult>(br =>
            {
                if (br.Success)
                {
                    // Dialog results are handled as follows: OK opens recharge and then closes,
                    // Yes closes, and Cancel clears the form for another member.
                    using (Messages frmmsg = new Messages("会员信息保存成功!", "继续新增", "去充值", "退出界面"))
                    {
                        frmmsg.ShowDialog(this);

                        if (frmmsg.DialogResult == DialogResult.OK)
                        {
                            // The new member is looked up with br.Data as the second argument. The
                            // recharge form opens only if a Member comes back, and this form
                            // closes with OK either way.
                            var ret = memberBLL.GetMemberByPhone("", br.Data.ToString());
                            if (ret.Success && ret.Data is Member member_bq)
                            {
                                using (var frminner = new FrmMemberJeCz(member_bq, null))
                                {
                                    frminner.ShowDialog(this);
                                }
                            }
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                            return;
                        }
                        else if (frmmsg.DialogResult == DialogResult.Yes)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                            return;
                        }
                        else if (frmmsg.DialogResult == DialogResult.Cancel)
                        {
                            // Clears the entry fields, face data and verification state. The
                            // level, sex, calendar choice and birthday picker stay as they were.
                            txtPhone.Text = string.Empty;
                            txtName.Text = string.Empty;
                            txtCard.Text = string.Empty;
                            txtPwd.Text = string.Empty;
                            txtJf.Text = string.Empty;
                            txtJe.Text = string.Empty;
                            txt_card.Text = string.Empty;
                            txtadderss.Text = string.Empty;
                            txtPwd.Text = string.Empty;
                            txtPwd2.Text = string.Empty;
                            customDateTime2.Value = _rq_e;
                            _hypic = null;
                            _feature = null;
                            pictureBox1.BackgroundImage = Resources.hy_header;
                            label15.Visible = true;
                            if (_hy_isphoneverify == 1)
                            {
                                _isphoneverify = false;
                                btn_PhoneVerify.Tag = null;
                            }
                            txtName.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    // Uses the first service message, or a generic failure text when there is
                    // none.
                    msg = br.Message.FirstOrDefault();
                    if (string.IsNullOrEmpty(msg)) msg = "新增会员失败";
                    using (var frmmb = new Messages(msg, true))
                        frmmb.ShowDialog(this);
                }
            }),true,0,null,true);
            return;
        }

        /// <summary>
        /// Enter in any wired field moves focus to the next control, as Tab would.
        /// </summary>
        private void txt_barcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                SendKeys.Send("{tab}");
        }

        private FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Lets the first close of an already open keyboard fall through and reopen it; later
        /// closes just return.
        /// </summary>
        private bool first = true;
        /// <summary>
        /// Toggles the on-screen keyboard. With none open, a new one is centred horizontally on
        /// this form with its bottom edge at the form's bottom. For example, a form 790 wide at X
        /// 100 and a keyboard 600 wide gives x = (790-600)/2+100 = 195.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmKeyboardNew)
                {
                    frm.Close();
                    if (first)
                    {
                        first = false;
                        break;
                    }
                    else
                        return;
                }
            }

                frmKeyboard = new FrmKeyboardNew();
                frmKeyboard.StartPosition = FormStartPosition.Manual;
               int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
                int y = (this.Height - frmKeyboard.Height)  + this.Location.Y;

                frmKeyboard.Location = new Point(x, y);
                frmKeyboard.KeyboardStyle(false);
                frmKeyboard.Show();
                // The keyboard is made topmost and focus returns to this form, so typing still
                // reaches the fields.
                this.TopMost = false;
                frmKeyboard.TopMost = true;
                this.Focus();
        }

     

        /// <summary>
        /// Asks on a background call whether the face service is open, then requires the local
        /// Activite_Code to be anything but "0"; a missing value counts as "0". With both, the
        /// picture dialog is shown. When the service is open but not activated, FrmFaceActivate
        /// runs first, and its OK leads to the picture dialog.
        /// </summary>
        private void lbl_hyface_Click(object sender, EventArgs e)
        {
            var locals = new BLL.Ts_LocalBLL().Get();
            var openservice = false;
            var activite = false;
            this.DoWorkAsync(new Func<BaseResult, BaseResult>(br =>
            {
                br = new BLL.MemberBLL().IsOpen();

                return br;
            }), new Action<BaseResult>(br =>
            {
                if (!br.Success)
                {
                    openservice = false;
                    using (var frmmsg = new Messages("人脸识别服务未开启，请联系经销商购买服务!", true))
                        frmmsg.ShowDialog();
                }
                else
                {
                    openservice = true;
                    // A missing Activite_Code row is treated as "0", which means not activated.
                    var value = locals.FirstOrDefault(t => t.bm == "Activite_Code")?.value ?? "0";
                    activite = value == "0" ? false : true;
                    if (openservice && activite)
                    {
                        if (this._FrmMemberPicture == null || this._FrmMemberPicture.IsDisposed)
                        {
                            _FrmMemberPicture = this.nav.FrmPicture;
                        }
                        // A returned image replaces the placeholder and hides the label15 text. A
                        // null image leaves the earlier capture in place.
                        if (_FrmMemberPicture.ShowDialog(this) == DialogResult.OK)
                        {
                            if (_FrmMemberPicture._hypic != null)
                            {
                                _hypic = _FrmMemberPicture._hypic;
                                this._feature = _FrmMemberPicture._feature;
                                pictureBox1.BackgroundImage = _FrmMemberPicture._hypic;
                                this.label15.Visible = false;
                            }
                        }
                    }
                    else if (!openservice)
                    {
                        using (var frmmsg = new Messages("人脸识别功能未开启，请前往后台应用中心进行开通!", true))
                            frmmsg.ShowDialog();
                    }
                    else if (!activite)
                    {
                        using (var frm = new FrmFaceActivate())
                        {
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                if (this._FrmMemberPicture == null || this._FrmMemberPicture.IsDisposed)
                                {
                                    _FrmMemberPicture = this.nav.FrmPicture;
                                }
                                if (_FrmMemberPicture.ShowDialog(this) == DialogResult.OK)
                                {
                                    if (_FrmMemberPicture._hypic != null)
                                    {
                                        _hypic = _FrmMemberPicture._hypic;
                                        this._feature = _FrmMemberPicture._feature;
                                        pictureBox1.BackgroundImage = _FrmMemberPicture._hypic;
                                        this.label15.Visible = false;
                                    }
                                }
                            }
                        }
                    }

                }
            }), true, 0, null, true);
        }

        /// <summary>
        /// Reads a card through CardHelper into txtCard. Success with no data and failure each show
        /// a message, and an exception is only logged.
        /// </summary>
        private void label12_Click(object sender, EventArgs e)
        {
            try
            {
                var result = CardHelper.readCard();
                if (result.Success)
                {
                    if (result.Data != null)
                    {
                        txtCard.Text = result.Data.ToString();
                    }
                    else {
                        using (var frm = new Messages("读卡成功,但获取不到内容",true))
                            frm.ShowDialog();
                            return;

                    }
                }
                else
                {
                    using (var fmb = new Messages(result.Message.FirstOrDefault(), true))
                    {
                        fmb.ShowDialog();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Requires an 11-character phone that no member uses yet (gethybyphone above 0 means it is
        /// taken), then opens FrmPhoneVerify. On OK it stores the verified phone in the button's
        /// Tag and sets _isphoneverify, which btnConfirm_Click checks.
        /// </summary>
        private void btn_PhoneVerify_Click(object sender, EventArgs e)
        {
            string phone = txtPhone.Text.Trim();
            if (string.IsNullOrEmpty(phone))
            {
                using (var MsgBox = new Messages("请输入手机号码!", true))
                    MsgBox.ShowDialog();
                return;
            }
            if (phone.Length != 11)
            {
                using (var MsgBox = new Messages("所输入的手机号码不是11位,请检查!", true))
                 MsgBox.ShowDialog();
                return;
            }
            if (memberBLL.gethybyphone(phone) > 0)
            {
                using (var MsgBox = new Messages("所输入的手机号码已经存在,请检查!", true))
                    MsgBox.ShowDialog();
                return;
            }
            using (var msgfrm = new FrmPhoneVerify(phone))
            {
                if (msgfrm.ShowDialog(this) == DialogResult.OK)
                {
                    _isphoneverify = true;
                    this.btn_PhoneVerify.Tag = phone.ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Disposes the components container before the base form cleanup.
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
        /// Builds the controls. Every input shares the Enter-to-Tab KeyPress handler, placeholder
        /// labels are wired to Label_Click, and text boxes are wired to Text_TextChanged. Every
        /// child of the face panel routes to lbl_hyface_Click, so a click anywhere in it starts
        /// capture.
        /// </summary>
        private void InitializeComponent()
        {
            this.keyboard = new System.Windows.Forms.Label();
            this.xPanel13 = new Utility.XPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.lbladdress = new System.Windows.Forms.Label();
            this.txtadderss = new System.Windows.Forms.TextBox();
            this.xPanel12 = new Utility.XPanel();
            this.lbl_card = new System.Windows.Forms.Label();
            this.txt_card = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.xPanel11 = new Utility.XPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel10 = new Utility.XPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPwd2 = new System.Windows.Forms.Label();
            this.txtPwd2 = new System.Windows.Forms.TextBox();
            this.xPanel9 = new Utility.XPanel();
            this.customDateTime2 = new Utility.CustomDateTime();
            this.label1 = new System.Windows.Forms.Label();
            this.xPanel7 = new Utility.XPanel();
            this.label37 = new System.Windows.Forms.Label();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.xPanel8 = new Utility.XPanel();
            this.txtJe = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.xPanel6 = new Utility.XPanel();
            this.txtJf = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.xPanel5 = new Utility.XPanel();
            this.customDateTime1 = new Utility.CustomDateTime();
            this.label25 = new System.Windows.Forms.Label();
            this.btnNl = new System.Windows.Forms.Label();
            this.btnGl = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblCard = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.TextBox();
            this.xPanel2 = new Utility.XPanel();
            this.btn_PhoneVerify = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.btnConfirm = new Utility.XLabel();
            this.btnReturn = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnNv = new System.Windows.Forms.Label();
            this.btnNan = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.xPanel13.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.xPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.xPanel10.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(718, 647);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 22;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // xPanel13
            // 
            this.xPanel13._BackColor = System.Drawing.Color.White;
            this.xPanel13._Border = 1;
            this.xPanel13._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel13._Radius = 8;
            this.xPanel13.BackColor = System.Drawing.Color.Transparent;
            this.xPanel13.Controls.Add(this.label14);
            this.xPanel13.Controls.Add(this.lbladdress);
            this.xPanel13.Controls.Add(this.txtadderss);
            this.xPanel13.Location = new System.Drawing.Point(47, 498);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new System.Drawing.Size(693, 50);
            this.xPanel13.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label14.Location = new System.Drawing.Point(25, 1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 48);
            this.label14.TabIndex = 100;
            this.label14.Text = "地址";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbladdress
            // 
            this.lbladdress.BackColor = System.Drawing.Color.White;
            this.lbladdress.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbladdress.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbladdress.Location = new System.Drawing.Point(109, 1);
            this.lbladdress.Name = "lbladdress";
            this.lbladdress.Size = new System.Drawing.Size(578, 48);
            this.lbladdress.TabIndex = 100;
            this.lbladdress.Text = "请输入详细地址";
            this.lbladdress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbladdress.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtadderss
            // 
            this.txtadderss.BackColor = System.Drawing.Color.White;
            this.txtadderss.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtadderss.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtadderss.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtadderss.Location = new System.Drawing.Point(95, 15);
            this.txtadderss.Name = "txtadderss";
            this.txtadderss.Size = new System.Drawing.Size(573, 22);
            this.txtadderss.TabIndex = 1;
            this.txtadderss.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtadderss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel12._Radius = 8;
            this.xPanel12.BackColor = System.Drawing.Color.Transparent;
            this.xPanel12.Controls.Add(this.lbl_card);
            this.xPanel12.Controls.Add(this.txt_card);
            this.xPanel12.Controls.Add(this.label9);
            this.xPanel12.Location = new System.Drawing.Point(405, 434);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(335, 50);
            this.xPanel12.TabIndex = 12;
            // 
            // lbl_card
            // 
            this.lbl_card.BackColor = System.Drawing.Color.White;
            this.lbl_card.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_card.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_card.Location = new System.Drawing.Point(110, 1);
            this.lbl_card.Name = "lbl_card";
            this.lbl_card.Size = new System.Drawing.Size(222, 48);
            this.lbl_card.TabIndex = 100;
            this.lbl_card.Text = "请输入证件号";
            this.lbl_card.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_card.Click += new System.EventHandler(this.Label_Click);
            // 
            // txt_card
            // 
            this.txt_card.BackColor = System.Drawing.Color.White;
            this.txt_card.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_card.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_card.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_card.Location = new System.Drawing.Point(96, 16);
            this.txt_card.Name = "txt_card";
            this.txt_card.Size = new System.Drawing.Size(214, 22);
            this.txt_card.TabIndex = 1;
            this.txt_card.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txt_card.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label9.Location = new System.Drawing.Point(3, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 48);
            this.label9.TabIndex = 100;
            this.label9.Text = "证件号";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel11._Radius = 8;
            this.xPanel11.BackColor = System.Drawing.Color.Transparent;
            this.xPanel11.Controls.Add(this.label15);
            this.xPanel11.Controls.Add(this.pictureBox1);
            this.xPanel11.Controls.Add(this.label11);
            this.xPanel11.Controls.Add(this.label4);
            this.xPanel11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.xPanel11.Location = new System.Drawing.Point(405, 100);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(335, 50);
            this.xPanel11.TabIndex = 21;
            this.xPanel11.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.label15.Location = new System.Drawing.Point(107, 1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(185, 48);
            this.label15.TabIndex = 6;
            this.label15.Text = "未绑定";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.hy_header;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(256, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 48);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.label11.Image = global::UI.Properties.Resources.btn_jiantou_right;
            this.label11.Location = new System.Drawing.Point(298, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 30);
            this.label11.TabIndex = 4;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label4.Location = new System.Drawing.Point(20, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 48);
            this.label4.TabIndex = 3;
            this.label4.Text = "人脸识别";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel10._Radius = 8;
            this.xPanel10.BackColor = System.Drawing.Color.Transparent;
            this.xPanel10.Controls.Add(this.label3);
            this.xPanel10.Controls.Add(this.lblPwd2);
            this.xPanel10.Controls.Add(this.txtPwd2);
            this.xPanel10.Location = new System.Drawing.Point(47, 364);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(335, 50);
            this.xPanel10.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label3.Location = new System.Drawing.Point(25, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 48);
            this.label3.TabIndex = 100;
            this.label3.Text = "确认密码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPwd2
            // 
            this.lblPwd2.BackColor = System.Drawing.Color.White;
            this.lblPwd2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd2.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lblPwd2.Location = new System.Drawing.Point(118, 1);
            this.lblPwd2.Name = "lblPwd2";
            this.lblPwd2.Size = new System.Drawing.Size(212, 48);
            this.lblPwd2.TabIndex = 8;
            this.lblPwd2.Text = "请再次输入密码";
            this.lblPwd2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd2.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtPwd2
            // 
            this.txtPwd2.BackColor = System.Drawing.Color.White;
            this.txtPwd2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd2.Location = new System.Drawing.Point(109, 16);
            this.txtPwd2.Name = "txtPwd2";
            this.txtPwd2.PasswordChar = '●';
            this.txtPwd2.Size = new System.Drawing.Size(220, 22);
            this.txtPwd2.TabIndex = 1;
            this.txtPwd2.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtPwd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel9._Radius = 8;
            this.xPanel9.BackColor = System.Drawing.Color.Transparent;
            this.xPanel9.Controls.Add(this.customDateTime2);
            this.xPanel9.Controls.Add(this.label1);
            this.xPanel9.Location = new System.Drawing.Point(47, 433);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(335, 50);
            this.xPanel9.TabIndex = 11;
            // 
            // customDateTime2
            // 
            this.customDateTime2.CalendarFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customDateTime2.CalendarForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.customDateTime2.CalendarMonthBackground = System.Drawing.Color.White;
            this.customDateTime2.CalendarTitleBackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.customDateTime2.CalendarTitleForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.customDateTime2.CustomFormat = "yyyy-MM-dd";
            this.customDateTime2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customDateTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.customDateTime2.Location = new System.Drawing.Point(109, 12);
            this.customDateTime2.Name = "customDateTime2";
            this.customDateTime2.Size = new System.Drawing.Size(175, 29);
            this.customDateTime2.TabIndex = 1;
            this.customDateTime2.Value = new System.DateTime(2021, 5, 17, 15, 9, 10, 0);
            this.customDateTime2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label1.Location = new System.Drawing.Point(25, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 48);
            this.label1.TabIndex = 100;
            this.label1.Text = "失效日期";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel7._Radius = 8;
            this.xPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xPanel7.Controls.Add(this.label37);
            this.xPanel7.Controls.Add(this.lblPwd);
            this.xPanel7.Controls.Add(this.txtPwd);
            this.xPanel7.Location = new System.Drawing.Point(47, 298);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(335, 50);
            this.xPanel7.TabIndex = 7;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.White;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label37.Location = new System.Drawing.Point(25, 1);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(78, 48);
            this.label37.TabIndex = 100;
            this.label37.Text = "支付密码";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPwd
            // 
            this.lblPwd.BackColor = System.Drawing.Color.White;
            this.lblPwd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lblPwd.Location = new System.Drawing.Point(114, 1);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(215, 48);
            this.lblPwd.TabIndex = 8;
            this.lblPwd.Text = "请输入支付密码";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPwd.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPwd.Location = new System.Drawing.Point(109, 16);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '●';
            this.txtPwd.Size = new System.Drawing.Size(205, 22);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel8._Radius = 8;
            this.xPanel8.BackColor = System.Drawing.Color.Transparent;
            this.xPanel8.Controls.Add(this.txtJe);
            this.xPanel8.Controls.Add(this.label8);
            this.xPanel8.Location = new System.Drawing.Point(405, 365);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(335, 50);
            this.xPanel8.TabIndex = 10;
            // 
            // txtJe
            // 
            this.txtJe.BackColor = System.Drawing.Color.White;
            this.txtJe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJe.Location = new System.Drawing.Point(107, 16);
            this.txtJe.Name = "txtJe";
            this.txtJe.Size = new System.Drawing.Size(222, 22);
            this.txtJe.TabIndex = 1;
            this.txtJe.Text = "0";
            this.txtJe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label8.Location = new System.Drawing.Point(25, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 48);
            this.label8.TabIndex = 100;
            this.label8.Text = "初始余额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel6._Radius = 8;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Controls.Add(this.txtJf);
            this.xPanel6.Controls.Add(this.label31);
            this.xPanel6.Location = new System.Drawing.Point(405, 297);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(335, 50);
            this.xPanel6.TabIndex = 8;
            // 
            // txtJf
            // 
            this.txtJf.BackColor = System.Drawing.Color.White;
            this.txtJf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJf.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtJf.Location = new System.Drawing.Point(110, 16);
            this.txtJf.Name = "txtJf";
            this.txtJf.Size = new System.Drawing.Size(219, 22);
            this.txtJf.TabIndex = 1;
            this.txtJf.Text = "0";
            this.txtJf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.White;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label31.Location = new System.Drawing.Point(25, 1);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 48);
            this.label31.TabIndex = 100;
            this.label31.Text = "初始积分";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Radius = 8;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Controls.Add(this.customDateTime1);
            this.xPanel5.Controls.Add(this.label25);
            this.xPanel5.Controls.Add(this.btnNl);
            this.xPanel5.Controls.Add(this.btnGl);
            this.xPanel5.Location = new System.Drawing.Point(46, 231);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(335, 50);
            this.xPanel5.TabIndex = 5;
            // 
            // customDateTime1
            // 
            this.customDateTime1.CalendarFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customDateTime1.CalendarForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.customDateTime1.CalendarMonthBackground = System.Drawing.Color.White;
            this.customDateTime1.CalendarTitleBackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.customDateTime1.CalendarTitleForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.customDateTime1.CustomFormat = "yyyy-MM-dd";
            this.customDateTime1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.customDateTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.customDateTime1.Location = new System.Drawing.Point(81, 11);
            this.customDateTime1.Name = "customDateTime1";
            this.customDateTime1.Size = new System.Drawing.Size(146, 29);
            this.customDateTime1.TabIndex = 1;
            this.customDateTime1.Value = new System.DateTime(2021, 5, 17, 15, 9, 10, 0);
            this.customDateTime1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.White;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label25.Location = new System.Drawing.Point(25, 1);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 48);
            this.label25.TabIndex = 100;
            this.label25.Text = "生日";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNl
            // 
            this.btnNl.BackColor = System.Drawing.Color.White;
            this.btnNl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNl.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnNl.Image = global::UI.Properties.Resources.btn_circle_b;
            this.btnNl.Location = new System.Drawing.Point(280, 5);
            this.btnNl.Name = "btnNl";
            this.btnNl.Size = new System.Drawing.Size(50, 40);
            this.btnNl.TabIndex = 100;
            this.btnNl.Text = "农历";
            this.btnNl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNl.Click += new System.EventHandler(this.FlagNl_Click);
            // 
            // btnGl
            // 
            this.btnGl.BackColor = System.Drawing.Color.White;
            this.btnGl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGl.ForeColor = System.Drawing.Color.White;
            this.btnGl.Image = global::UI.Properties.Resources.btn_circle;
            this.btnGl.Location = new System.Drawing.Point(229, 5);
            this.btnGl.Name = "btnGl";
            this.btnGl.Size = new System.Drawing.Size(50, 40);
            this.btnGl.TabIndex = 100;
            this.btnGl.Text = "公历";
            this.btnGl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGl.Click += new System.EventHandler(this.FlagNl_Click);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel4._Radius = 8;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Controls.Add(this.comboBox1);
            this.xPanel4.Controls.Add(this.label19);
            this.xPanel4.Controls.Add(this.label22);
            this.xPanel4.Location = new System.Drawing.Point(405, 164);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(335, 50);
            this.xPanel4.TabIndex = 4;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.DropDownHeight = 200;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 320;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.Location = new System.Drawing.Point(72, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(242, 29);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label19.Location = new System.Drawing.Point(20, 1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 48);
            this.label19.TabIndex = 100;
            this.label19.Text = "等级";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.White;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(5, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(18, 24);
            this.label22.TabIndex = 100;
            this.label22.Text = "*";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel3._Radius = 8;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Controls.Add(this.label12);
            this.xPanel3.Controls.Add(this.label13);
            this.xPanel3.Controls.Add(this.lblCard);
            this.xPanel3.Controls.Add(this.txtCard);
            this.xPanel3.Location = new System.Drawing.Point(405, 230);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(335, 50);
            this.xPanel3.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label12.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(269, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 48);
            this.label12.TabIndex = 101;
            this.label12.Text = "读卡F2";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label12.Visible = false;
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label13.Location = new System.Drawing.Point(19, 1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 48);
            this.label13.TabIndex = 100;
            this.label13.Text = "卡号";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCard
            // 
            this.lblCard.BackColor = System.Drawing.Color.White;
            this.lblCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCard.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lblCard.Location = new System.Drawing.Point(86, 1);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(177, 48);
            this.lblCard.TabIndex = 100;
            this.lblCard.Text = "请输入会员卡号";
            this.lblCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCard.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtCard
            // 
            this.txtCard.BackColor = System.Drawing.Color.White;
            this.txtCard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCard.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtCard.Location = new System.Drawing.Point(72, 16);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(191, 22);
            this.txtCard.TabIndex = 1;
            this.txtCard.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.btn_PhoneVerify);
            this.xPanel2.Controls.Add(this.label7);
            this.xPanel2.Controls.Add(this.label10);
            this.xPanel2.Controls.Add(this.lblPhone);
            this.xPanel2.Controls.Add(this.txtPhone);
            this.xPanel2.Location = new System.Drawing.Point(47, 100);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(335, 50);
            this.xPanel2.TabIndex = 1;
            // 
            // btn_PhoneVerify
            // 
            this.btn_PhoneVerify.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_PhoneVerify.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_PhoneVerify.ForeColor = System.Drawing.Color.White;
            this.btn_PhoneVerify.Location = new System.Drawing.Point(269, 1);
            this.btn_PhoneVerify.Name = "btn_PhoneVerify";
            this.btn_PhoneVerify.Size = new System.Drawing.Size(65, 48);
            this.btn_PhoneVerify.TabIndex = 102;
            this.btn_PhoneVerify.Text = "验证";
            this.btn_PhoneVerify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_PhoneVerify.Visible = false;
            this.btn_PhoneVerify.Click += new System.EventHandler(this.btn_PhoneVerify_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label7.Location = new System.Drawing.Point(25, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 48);
            this.label7.TabIndex = 3;
            this.label7.Text = "手机";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(10, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 24);
            this.label10.TabIndex = 3;
            this.label10.Text = "*";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = System.Drawing.Color.White;
            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhone.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lblPhone.Location = new System.Drawing.Point(95, 1);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(164, 48);
            this.lblPhone.TabIndex = 100;
            this.lblPhone.Text = "请输入会员手机号";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhone.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.White;
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPhone.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPhone.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPhone.Location = new System.Drawing.Point(80, 16);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(177, 22);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnConfirm.Location = new System.Drawing.Point(401, 573);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(233, 48);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "确认";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnReturn
            // 
            this.btnReturn._BackColor = System.Drawing.Color.White;
            this.btnReturn._Border = 1;
            this.btnReturn._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnReturn._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnReturn._Radius = 10;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnReturn.Location = new System.Drawing.Point(149, 573);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(233, 48);
            this.btnReturn.TabIndex = 14;
            this.btnReturn.Text = "返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.label5);
            this.xPanel1.Controls.Add(this.btnNv);
            this.xPanel1.Controls.Add(this.btnNan);
            this.xPanel1.Controls.Add(this.label6);
            this.xPanel1.Controls.Add(this.lblName);
            this.xPanel1.Controls.Add(this.txtName);
            this.xPanel1.Location = new System.Drawing.Point(47, 164);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(335, 50);
            this.xPanel1.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label5.Location = new System.Drawing.Point(25, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 48);
            this.label5.TabIndex = 3;
            this.label5.Text = "姓名";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNv
            // 
            this.btnNv.BackColor = System.Drawing.Color.White;
            this.btnNv.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNv.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnNv.Image = global::UI.Properties.Resources.btn_circle_b;
            this.btnNv.Location = new System.Drawing.Point(283, 5);
            this.btnNv.Name = "btnNv";
            this.btnNv.Size = new System.Drawing.Size(50, 40);
            this.btnNv.TabIndex = 3;
            this.btnNv.Text = "女";
            this.btnNv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNv.Click += new System.EventHandler(this.FlagSex_Click);
            // 
            // btnNan
            // 
            this.btnNan.BackColor = System.Drawing.Color.White;
            this.btnNan.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNan.ForeColor = System.Drawing.Color.White;
            this.btnNan.Image = global::UI.Properties.Resources.btn_circle;
            this.btnNan.Location = new System.Drawing.Point(229, 5);
            this.btnNan.Name = "btnNan";
            this.btnNan.Size = new System.Drawing.Size(50, 40);
            this.btnNan.TabIndex = 3;
            this.btnNan.Text = "男";
            this.btnNan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNan.Click += new System.EventHandler(this.FlagSex_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(10, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 24);
            this.label6.TabIndex = 3;
            this.label6.Text = "*";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.White;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lblName.Location = new System.Drawing.Point(91, 1);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(142, 48);
            this.lblName.TabIndex = 1100;
            this.lblName.Text = "请输入会员姓名";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtName.Location = new System.Drawing.Point(83, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(144, 22);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_barcode_KeyPress);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(790, 1);
            this.label2.TabIndex = 11;
            this.label2.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(82, 24);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "新增会员";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(729, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmMemberAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(790, 686);
            this.Controls.Add(this.keyboard);
            this.Controls.Add(this.xPanel13);
            this.Controls.Add(this.xPanel12);
            this.Controls.Add(this.xPanel11);
            this.Controls.Add(this.xPanel10);
            this.Controls.Add(this.xPanel9);
            this.Controls.Add(this.xPanel7);
            this.Controls.Add(this.xPanel8);
            this.Controls.Add(this.xPanel6);
            this.Controls.Add(this.xPanel5);
            this.Controls.Add(this.xPanel4);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmMemberAdd";
            this.Text = "新增会员";
            this.Load += new System.EventHandler(this.FrmMemberAdd_Load);
            this.xPanel13.ResumeLayout(false);
            this.xPanel13.PerformLayout();
            this.xPanel12.ResumeLayout(false);
            this.xPanel12.PerformLayout();
            this.xPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.xPanel10.ResumeLayout(false);
            this.xPanel10.PerformLayout();
            this.xPanel9.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private Utility.XLabel btnReturn;
        private Utility.XLabel btnConfirm;
        private System.Windows.Forms.Label btnNv;
        private System.Windows.Forms.Label btnNan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.TextBox txtCard;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.Label label19;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label btnNl;
        private System.Windows.Forms.Label btnGl;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtJf;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label22;
        private Utility.XPanel xPanel8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtJe;
        /// <summary>
        /// Bound to list_hyfl in Load; its SelectedValue is the level id read by btnConfirm_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Birthday picker. Its text is either a yyyy-MM-dd date or the literal 0000-00-00 unset
        /// placeholder.
        /// </summary>
        private Utility.CustomDateTime customDateTime1;
        private Utility.XPanel xPanel9;
        /// <summary>
        /// Expiry picker, set to _rq_e on load and on reset; it must not be earlier than the
        /// current time.
        /// </summary>
        private Utility.CustomDateTime customDateTime2;
        private System.Windows.Forms.Label label1;
        private Utility.XPanel xPanel10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPwd2;
        private System.Windows.Forms.TextBox txtPwd2;
        private Utility.XPanel xPanel11;
        private System.Windows.Forms.Label label4;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_card;
        private System.Windows.Forms.TextBox txt_card;
        private Utility.XPanel xPanel13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbladdress;
        private System.Windows.Forms.TextBox txtadderss;
        /// <summary>
        /// Card-read trigger, also reached by F2. It is hidden unless card_is_link is "1".
        /// </summary>
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Shows the captured face, or the default header image when none is set.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Placeholder text over the face panel, hidden once a face image is captured.
        /// </summary>
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Its Tag keeps the last verified phone number, which the save compares with the current
        /// phone.
        /// </summary>
        private System.Windows.Forms.Label btn_PhoneVerify;
    }
}
