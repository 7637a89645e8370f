/*
 * Edits an existing member record in a dialog. The constructor fills the fields from the passed
 * Member and image. Load then checks practice mode, permission and settings, and the confirm
 * button validates the input and sends the edits to MemberBLL.Update through DoWorkAsync. When the
 * hy_isphoneverify setting is 1, a changed phone must pass an SMS check in FrmPhoneVerify, and the
 * verified number is kept in btn_PhoneVerify.Tag for comparison on save. A face picture and its
 * feature bytes, picked through the face dialogs, are held in _hypic and _feature and registered
 * after a successful update. Gender and calendar toggles keep flag_sex and flag_nl in step with
 * their button images.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Common;

namespace UI
{
    /// <summary>
    ///     编辑会员
    /// </summary>
    public class FrmMemberEdit : FormBase
    {
        //会员等级数据
        private List<Tb_Hyfl> list_hyfl;

        /// <summary>
        ///     id
        /// </summary>
        private string id;

        /// <summary>
        ///     创建店铺id
        /// </summary>
        private string id_shop_create;

        /// <summary>
        ///     店铺id
        /// </summary>
        private string id_shop;

        //私有图片
        private Image _hypic;
        /// <summary>
        /// Face feature bytes taken from the picture dialogs. After a successful update they are
        /// sent as Base64 with the picture, but only when both this and _hypic are set. The
        /// constructor sets only _hypic, so an unchanged existing picture is not registered again.
        /// </summary>
        private byte[] _feature;

        //窗口
        private FrmMemberPicture _FrmMemberPicture;

        //控制器
        private MainController nav;

        /// <summary>
        /// 1 means the hy_isphoneverify setting requires SMS checks for changed phones. It is set
        /// in Load.
        /// </summary>
        private int _hy_isphoneverify;

        /// <summary>
        /// True means no SMS check is pending. It starts true, Load sets it false when
        /// _hy_isphoneverify is 1, and btn_PhoneVerify_Click sets it back to true after a
        /// successful check.
        /// </summary>
        private bool _isphoneverify;

        private BLL.MemberBLL memberBLL;

        /// <summary>
        /// 会员原数据
        /// </summary>
        private Member _member;

        /// <summary>
        /// 会员姓名是否必录
        /// </summary>
        private bool _hy_name_required;


        //性别 男 =1,女=2
        private int flag_sex;

        //农历公历 0公历 1农历
        private int flag_nl;


        /// <summary>
        /// Read by keyboard_Click. The first time that handler finds a keyboard open, it closes it
        /// and opens a fresh one; after that, finding one open only closes it, so the label works
        /// as a toggle.
        /// </summary>
        private bool first;

        //键盘
        private FrmKeyboardNew frmKeyboard;

        /// <summary>
        /// Card reader helper. Its paramModel.card_is_link decides in Load whether the read-card
        /// label is shown, and readCard supplies the card number in label12_Click.
        /// </summary>
        private BLL.CardHelper CardHelper;

        /// <summary>
        /// Expects member and member.baseinfo to be non-null, because id_shop_create and id_shop
        /// are read from them without null checks. Fields get their defaults before
        /// InitializeComponent creates the controls that the rest of the constructor fills.
        /// </summary>
        public FrmMemberEdit(Member member, Image hypic)
        {
            id = string.Empty;
            id_shop_create = string.Empty;
            id_shop = string.Empty;
            nav = new MainController();
            _isphoneverify = true;
            memberBLL = new MemberBLL();
            _hy_name_required = true;
            flag_sex = 1;
            first = true;
            CardHelper = new BLL.CardHelper();

            InitializeComponent();

            this._Radius = 15;

            id = member?.baseinfo?.id;
            _hypic = hypic;
            id_shop_create = member.baseinfo.id_shop_create;
            id_shop = member.baseinfo.id_shop;

            // Anonymous filter object passed to Tb_HyflBLL.GetList to choose which level rows are
            // returned.
            var e = new { flag_delete = 0 };


            // The level list leaves out levels whose flag_jezf is 1, except the member's own
            // current level, so that level can still be shown selected. The list is ordered by
            // sort_id and reused in btnConfirm_Click to find flag_jf, flag_cz and zk for the
            // chosen level.
            _member = member;
            //获取会员等级
            list_hyfl = new Tb_HyflBLL().GetList(e).Where(a => a.flag_jezf != 1 || a.id == _member.baseinfo.id_hyfl).OrderBy(a => a.sort_id).ToList();
            // The combo shows each level's mc and yields its id as SelectedValue; the member's
            // current level is selected further down.
            this.comboBox1.DataSource = list_hyfl;
            this.comboBox1.DisplayMember = "mc";
            this.comboBox1.ValueMember = "id";

            // The name is read again through memberBLL.GetItem by id rather than from the passed
            // member. When that stored name is empty, the box stays blank and its placeholder
            // label stays visible.
            if (string.IsNullOrEmpty(memberBLL.GetItem(member?.baseinfo?.id).name))
            {
                this.txtName.Text = "";
            }
            else
            {
                this.txtName.Text = member?.baseinfo?.name;
            }

            this.txtPhone.Text = member?.baseinfo?.phone;
            this.txtCard.Text = member?.baseinfo?.membercard;

            // Calling the click handler directly sets flag_sex and the button images together. Any
            // stored value other than 1, including null, selects the female button.
            if (member?.baseinfo?.flag_sex == 1)
            {
                FlagSex_Click(btnNan, null);
            }
            else
            {
                FlagSex_Click(btnNv, null);
            }

            // Any stored flag_nl other than 1 selects the solar button and sets flag_nl to 0.
            if (member?.baseinfo?.flag_nl == 1)
            {
                FlagNl_Click(btnNl, null);
            }
            else
            {
                FlagNl_Click(btnGl, null);
            }

            this.comboBox1.SelectedValue = member?.baseinfo?.id_hyfl;

            // Each mouse press on the picker re-runs the handler, so ticking or clearing the
            // checkbox switches between a blank display and a real date.
            customDateTime1.ShowCheckBox = true;
            customDateTime1.MouseDown += dateTimePicker1_MouseDown;

            // An empty hysr means no birthday is on file: the box is unchecked and shown as
            // "0000-00-00". Otherwise the birthday is shown as yyyy-MM-dd.
            if (string.IsNullOrEmpty(member?.baseinfo?.hysr))
            {
                customDateTime1.Checked = false;
                this.dateTimePicker1_MouseDown(null, null);
            }
            else
            {
                this.customDateTime1.Text = member?.baseinfo?.birthday.ToString("yyyy-MM-dd");
            }

            if (string.IsNullOrEmpty(member?.baseinfo?.hysr))
            {
                customDateTime1.Checked = false;
                this.dateTimePicker1_MouseDown(null, null);
            }
            else
            {
                this.customDateTime1.Text = member?.baseinfo?.birthday.ToString("yyyy-MM-dd");
            }

            // The expiry date is copied only when rq_e has text; otherwise customDateTime2 keeps
            // the value set in InitializeComponent.
            if (!string.IsNullOrEmpty(member?.baseinfo?.rq_e))
            {
                this.customDateTime2.Text = member?.baseinfo?.rq_e;
            }

            this.txt_card.Text = member?.baseinfo?.credentialno;

            this.txtaddress.Text = member?.baseinfo?.address;

            //会员图片信息
            if (hypic != null)
            {
                // An existing picture replaces the default header image, and the "未绑定" hint is
                // hidden.
                this.pictureBox1.BackgroundImage = hypic;
                this.label11.Visible = false;
            }
        }

        /// <summary>
        /// When unchecked, the custom format "0000-00-00" has no date specifiers, so the picker
        /// shows that literal text; btnConfirm_Click turns it into 1900-01-01. When checked, the
        /// format becomes yyyy-MM-dd, and empty text is filled with today. The constructor calls
        /// this with null arguments.
        /// </summary>
        private void dateTimePicker1_MouseDown(object sender, MouseEventArgs e)
        {
            if (customDateTime1.Checked == false)
            {
                customDateTime1.Format = DateTimePickerFormat.Custom;
                customDateTime1.CustomFormat = "0000-00-00";
                customDateTime1.Text = "";
            }
            else
            {
                customDateTime1.Format = DateTimePickerFormat.Custom;
                customDateTime1.CustomFormat = "yyyy-MM-dd";

                if (string.IsNullOrEmpty(this.customDateTime1.Text))
                {
                    this.customDateTime1.Text = DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
        }

        /// <summary>
        /// Closes the first open FrmKeyboardNew window, if any, before closing this form. btnReturn
        /// uses the same handler.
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
        /// Each placeholder label covers its text box, so a click on the label has to move focus to
        /// the box underneath.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblName))
            {
                txtName.Focus();
            }
            else if (sender.Equals(this.lblPhone))
            {
                txtPhone.Focus();
            }
            else if (sender.Equals(this.lblCard))
            {
                txtCard.Focus();
            }
            else if (sender.Equals(this.lbl_card))
            {
                txt_card.Focus();
            }
            else if (sender.Equals(this.lbladdress))
            {
                txtaddress.Focus();
            }
        }

        /// <summary>
        /// A placeholder is visible only while its box is empty. Typing one character into txtName,
        /// for example, hides lblName, and deleting it shows lblName again.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtName))
            {
                this.lblName.Visible = this.txtName.Text.Length < 1;
            }
            else if (sender.Equals(this.txtPhone))
            {
                this.lblPhone.Visible = this.txtPhone.Text.Length < 1;
            }
            else if (sender.Equals(this.txtCard))
            {
                this.lblCard.Visible = this.txtCard.Text.Length < 1;
            }
            else if (sender.Equals(this.txt_card))
            {
                this.lbl_card.Visible = this.txt_card.Text.Length < 1;
            }
            else if (sender.Equals(this.txtaddress))
            {
                this.lbladdress.Visible = this.txtaddress.Text.Length < 1;
            }
        }

        /// <summary>
        /// btnNan gives flag_sex 1 and any other sender gives 2. The chosen button gets btn_circle
        /// with white text, and the other gets btn_circle_b with grey text.
        /// </summary>
        private void FlagSex_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.btnNan))
            {
                flag_sex = 1;
                btnNv.Image = Properties.Resources.btn_circle_b;
                btnNv.ForeColor = Color.FromArgb(134, 134, 134);
                this.btnNan.Image = Properties.Resources.btn_circle;
                this.btnNan.ForeColor = Color.White;
            }
            else
            {
                flag_sex = 2;
                this.btnNan.Image = Properties.Resources.btn_circle_b;
                this.btnNan.ForeColor = Color.FromArgb(134, 134, 134);
                btnNv.Image = Properties.Resources.btn_circle;
                btnNv.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// btnNl gives flag_nl 1 and any other sender gives 0, with the same image swap as the
        /// gender toggle.
        /// </summary>
        private void FlagNl_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.btnNl))
            {
                flag_nl = 1;
                this.btnGl.Image = Properties.Resources.btn_circle_b;
                this.btnGl.ForeColor = Color.FromArgb(134, 134, 134);
                this.btnNl.Image = Properties.Resources.btn_circle;
                this.btnNl.ForeColor = Color.White;
            }
            else
            {
                flag_nl = 0;

                this.btnNl.Image = Properties.Resources.btn_circle_b;
                this.btnNl.ForeColor = Color.FromArgb(134, 134, 134);
                this.btnGl.Image = Properties.Resources.btn_circle;
                this.btnGl.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Esc closes the form, and F2 runs the card read even while label12 is hidden. The key is
        /// still passed on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }
            else if (keyData == Keys.F2)
            {
                label12_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Hashtable parameter = new Hashtable();

            string message = "";
            // The trimmed phone is used in every check below and is the value saved.
            string hm = txtPhone.Text.Trim();

            string id_hyfl = this.comboBox1.SelectedValue?.ToString();
            string mc = this.txtName.Text.Trim();


            // When not_verify_hy_phone is "1", a phone that is not 11 characters turns SMS
            // verification off for this save only.
            int hy_isphoneverify = _hy_isphoneverify;
            if (new Ts_ParmBLL().Get("not_verify_hy_phone") == "1")
            {
                if (hm.Length != 11)
                {
                    hy_isphoneverify = 0;
                }
            }

            //验证会员姓名
            if (string.IsNullOrEmpty(mc) && _hy_name_required)
            {
                // The checks run in order, and the first failing one sets message. The name is
                // checked only when _hy_name_required is true.
                message = "请输入会员会员姓名";
            }

            //会员等级
            else if (string.IsNullOrEmpty(id_hyfl))
            {
                message = "请选择会员等级";
            }

            //验证手机号
            else if (string.IsNullOrEmpty(hm))
            {
                message = "请输入会员手机号码";
            }

            //判断失效日期
            else if (customDateTime2.Value < DateTime.Now)
            {
                // Value carries a time of day. An expiry dated today therefore passes only if its
                // time part is still later than the current time.
                message = "失效日期不能小于当前日期!";
            }

            else
            {
                // When a check is required, still pending, and the phone differs from the stored
                // one, the verify dialog opens and this save stops. The user has to press save
                // again after verifying.
                if (hy_isphoneverify == 1 && !_isphoneverify && hm != _member.baseinfo.phone)
                {
                    btn_PhoneVerify_Click(null, null);
                    return;

                }

                // Tag holds the last verified number. If the phone box no longer matches it, the
                // save is refused.
                if (hy_isphoneverify == 1 && btn_PhoneVerify.Tag != null)
                {
                    if (btn_PhoneVerify.Tag?.ToString() != hm)
                    {
                        message = "验证手机号不一致!";
                    }
                }

            }

            // Any message is shown in a modal box and nothing is sent.
            if (!string.IsNullOrEmpty(message))
            {
                using (Messages mes = new Messages(message, false))
                {
                    mes.ShowDialog();
                }
                return;
            }


            #region 校验设置

            //支付条码交易的是否有默认等级校验
            string hyfl_id = new ParamController().GetParam("jmd_default_hyfl");
            // For a shop whose flag_type is 5, a jmd_default_hyfl value other than "0" forces that
            // level. If no level with that id is found, the check lets the save go on.
            if (new Tb_ShopBLL().GetItem().flag_type == 5)
            {
                if (hyfl_id != "0")
                {
                    if (id_hyfl != hyfl_id)
                    {
                        var item = new Tb_HyflBLL().GetItem(new { id = hyfl_id });
                        if (item != null)
                        {
                            using (Messages mes = new Messages("请选择等级为" + item.mc, false))

                            {
                                mes.ShowDialog();
                            }

                            return;
                        }

                    }
                }
            }

            // The chosen level's points flag, top-up flag and discount are sent with the update
            // under the keys falg_jf, falg_cz and zk.
            Tb_Hyfl tb_Hyfl = list_hyfl.FirstOrDefault(a => a.id == id_hyfl);
            byte falg_jf = tb_Hyfl.flag_jf;
            byte falg_cz = tb_Hyfl.flag_cz;
            decimal zk = tb_Hyfl.zk;
            string birthday = this.customDateTime1.Text.Trim();
            // An unchecked birthday shows "0000-00-00" and is sent as 1900-01-01; otherwise the
            // picker text in yyyy-MM-dd is sent.
            birthday = birthday == "0000-00-00" ? "1900-01-01" : birthday;

            #endregion

            parameter.Add("membercard", this.txtCard.Text.Trim());
            parameter.Add("phone", hm);
            parameter.Add("name", mc);
            parameter.Add("id_hyfl", id_hyfl);
            parameter.Add("birthday", birthday);
            parameter.Add("flag_nl", flag_nl);
            parameter.Add("flag_sex", flag_sex);
            // id, id_shop_create and id_shop come from the member given to the constructor.
            parameter.Add("id", id);
            parameter.Add("id_shop_create", id_shop_create);
            parameter.Add("id_shop", id_shop);
            // The expiry is sent with its time part, as yyyy-MM-dd HH:mm:ss.
            parameter.Add("rq_e", this.customDateTime2.Value.ToString("yyyy-MM-dd HH:mm:ss").Trim());
            parameter.Add("credentialno", this.txt_card.Text.Trim());
            parameter.Add("address", this.txtaddress.Text.Trim());
            parameter.Add("falg_jf", falg_jf);
            parameter.Add("falg_cz", falg_cz);
            parameter.Add("zk", zk);

            // The first delegate performs the update and, when that succeeds, the face
            // registration. Its result replaces br, so the second call's Success and Message
            // decide what the user sees. The second delegate shows the outcome.
            this.DoWorkAsync(br =>
            {
                br = memberBLL.Update(parameter);

                // Face registration needs a successful update and both a picture and feature
                // bytes.
                if (br.Success && _hypic != null && _feature != null)
                {
                    Hashtable parameter2 = new Hashtable()
                    {
                        { "id_hy",id},
                        {"feature",Convert.ToBase64String(_feature)},
                        {"pic",Utility.StreamUtil.ConvertBase64Str(_hypic)}
                    };
                    br = memberBLL.HyFeatureRegister(parameter2);
                }
                return br;
            }, br =>
            {
                // The first server message is shown; when it is empty, a default success or
                // failure text is used instead.
                message = br.Message.FirstOrDefault();

                if (br.Success)
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = "编辑会员成功";
                    }

                    // After the message closes, DialogResult is set to OK and the form closes,
                    // letting the caller tell a save from a cancel.
                    using (Messages mes = new Messages(message, false))
                    {
                        mes.ShowDialog();
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = "编辑会员失败";
                    }

                    // On failure the form stays open with its input, so the user can correct it
                    // and save again.
                    using (Messages mes = new Messages(message, false, false, null, null, 5, true))
                    {
                        mes.ShowDialog(this);
                    }
                }
            }, true);
        }

        /// <summary>
        /// Enter (character 13) is turned into a Tab key press, moving focus to the next control in
        /// tab order.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{tab}");
                return;
            }
        }

        /// <summary>
        /// Opens a numeric-and-letter on-screen keyboard under the form. The first field decides
        /// whether finding one already open means reopen or just close.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            //只能打开一个窗体
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmKeyboardNew)
                {
                    frm.Close();
                    if (first == false)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }

            frmKeyboard = new FrmKeyboardNew
            {
                //键盘窗体
                StartPosition = FormStartPosition.Manual
            };

            //窗体启动位置
            int x = ((this.Width - frmKeyboard.Width) / 2) + this.Location.X;
            // The keyboard is centred horizontally and bottom-aligned with the form. For example,
            // a 766-wide form at X=100 and a 600-wide keyboard give x = 83 + 100 = 183.
            int y = (this.Height - frmKeyboard.Height) + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);

            //数字字母
            frmKeyboard.KeyboardStyle(false);

            //展示
            frmKeyboard.Show();

            //窗体置顶
            this.TopMost = false;
            // The keyboard is kept above this form, and focus comes back here so typed keys reach
            // this form's text box.
            frmKeyboard.TopMost = true;

            //当前窗体获取焦点
            this.Focus();
        }

        /// <summary>
        /// Bound to the face panel, its labels and pictureBox1. The service status comes from
        /// memberBLL.IsOpen in the background, and a closed service only shows a message. If the
        /// local Activite_Code setting is "0" or missing, FrmFaceActivate runs before capture.
        /// Otherwise, with no picture the capture dialog opens, and with a picture
        /// FrmMemberShowPicture lets it be replaced.
        /// </summary>
        private void lbl_hyface_Click(object sender, EventArgs e)
        {
            //人脸识别
            var locals = new Ts_LocalBLL().Get();

            bool openservice = false;
            bool activite = false;

            this.DoWorkAsync(br =>
            {
                br = memberBLL.IsOpen();
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    openservice = false;
                    using (Messages messages = new Messages("人脸识别服务未开启，请联系经销商购买服务!"))
                    {
                        messages.ShowDialog();
                    }

                }
                else
                {
                    openservice = true;
                    //本地是否激活
                    string tmpvalue1 = locals.FirstOrDefault(t => t.bm == "Activite_Code")?.value ?? "0";
                    activite = !(tmpvalue1 == "0");

                    if (openservice && activite)
                    {
                        if (_hypic == null)
                        {
                            // The capture form is kept and reused until it is disposed; after
                            // that, a new one is taken from nav.FrmPicture.
                            if (_FrmMemberPicture == null || _FrmMemberPicture.IsDisposed)
                            {
                                _FrmMemberPicture = nav.FrmPicture;
                            }

                            // A picture is taken only when the dialog returns OK with an image,
                            // and its feature bytes are copied along with it.
                            if (_FrmMemberPicture.ShowDialog(this) == DialogResult.OK && _FrmMemberPicture._hypic != null)
                            {
                                _hypic = _FrmMemberPicture._hypic;
                                _feature = _FrmMemberPicture._feature;

                                this.pictureBox1.BackgroundImage = _FrmMemberPicture._hypic;
                                this.label11.Visible = false;
                                return;
                            }
                        }
                        else
                        {
                            using (FrmMemberShowPicture frm = new FrmMemberShowPicture(_hypic))
                            {
                                // The viewer reports a new picture through TransfEvent. A null
                                // picture leaves the current one in place.
                                frm.TransfEvent += (hypic, feature) =>
                                {
                                    if (hypic != null)
                                    {
                                        this._hypic = hypic;
                                        this._feature = feature;
                                        this.pictureBox1.BackgroundImage = hypic;
                                        this.label11.Visible = false;
                                    }

                                };
                                frm.ShowDialog(this);
                            }
                        }

                    }
                    else if (!openservice)
                    {
                        using (Messages messages = new Messages("人脸识别服务未开启，请联系经销商购买服务!"))
                        {
                            messages.ShowDialog();
                        }
                    }
                    //未激活
                    else if (!activite)
                    {

                        using (FrmFaceActivate frm = new FrmFaceActivate())
                        {

                            // Only an OK from the activation dialog leads on to picture capture.
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                if (_FrmMemberPicture == null || _FrmMemberPicture.IsDisposed)
                                {
                                    _FrmMemberPicture = nav.FrmPicture;
                                }

                                if (_FrmMemberPicture.ShowDialog(this) == DialogResult.OK)
                                {
                                    // Invoke runs the picture update on the form's UI thread.
                                    this.Invoke(new Action(() =>
                                    {
                                        if (_FrmMemberPicture._hypic != null)
                                        {
                                            this._hypic = _FrmMemberPicture._hypic;
                                            this._feature = _FrmMemberPicture._feature;

                                            this.pictureBox1.BackgroundImage = _FrmMemberPicture._hypic;
                                            this.label11.Visible = false;
                                            return;
                                        }
                                    }));
                                }
                            }
                        }
                    }
                }
            }, true);
        }

        /// <summary>
        /// Practice mode shows a notice and closes the form. A failed permission check either
        /// offers FrmGrant or closes the form. Settings then decide the card-read button, phone
        /// verification and whether a name is required.
        /// </summary>
        private void FrmMemberEdit_Load(object sender, EventArgs e)
        {
            //训练模式        
            if (ParamController.test_model)
            {
                using (Messages mes = new Messages("练习模式,不能使用此功能"))
                {
                    mes.ShowDialog(this);
                }
                Close();
            }

            //权限校验
            var result = new GrantBLL().IsGrant(BmFunction.Crm_MemberEdit);
            // An IsGrant failure at the ClosePage level opens FrmGrant for Crm_MemberEdit, and the
            // form closes unless that returns OK. Any other failure shows the first message and
            // closes the form.
            if (!result.Success && result.Level == ErrorLevel.ClosePage)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.Crm_MemberEdit))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                    }
                }
            }
            else if (!result.Success)
            {
                using (Messages mes = new Messages(result.Message.FirstOrDefault(), false))
                {
                    mes.ShowDialog();
                }
                Close();
            }

            // The read-card label, also reachable with F2, is shown only when card_is_link is "1".
            if (CardHelper.paramModel.card_is_link == "1")
            {
                label12.Visible = true;
            }

            //避免click跳转textbox中冲突
            var txts = this.Controls.Find<TextBox>(true);
            // Every TextBox in the control tree, searched recursively, gets the
            // select-all-on-enter handlers.
            foreach (var txt in txts)
            {
                txt.Enter += Item_Enter;
                txt.MouseUp += textBox1_MouseUp;
            }

            // A value of 1 shows the verify button and marks a check as pending. Any other value
            // hides it and leaves _isphoneverify true, so saving never asks for a check.
            _hy_isphoneverify= memberBLL.GetParam("hy_isphoneverify");
            if (_hy_isphoneverify == 1)
            {
                btn_PhoneVerify.Visible = true;
                _isphoneverify = false;
            }
            else
            {
                btn_PhoneVerify.Visible = false;
            }
            var tmp_hy_name_required = new Ts_ParmBLL().Get("hy_name_required");

            // An empty or "1" hy_name_required makes the name required. Any other value drops the
            // name check and hides the red star label6.
            if (string.IsNullOrEmpty(tmp_hy_name_required) || tmp_hy_name_required == "1")
            {
                _hy_name_required = true;
            }
            else
            {
                _hy_name_required = false;
                label6.Visible = false;
            }
        }

        /// <summary>
        /// 读取会员卡的卡号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label12_Click(object sender, EventArgs e)
        {
            // A successful read with data fills txtCard, and its TextChanged then hides the
            // placeholder. A read without data, or a failed read, shows a message. Exceptions
            // thrown while reading are caught and ignored, leaving the card box unchanged.
            try
            {
                var result1 = CardHelper.readCard();
                if (result1.Success)
                {
                    if (result1.Data != null)
                    {
                        this.txtCard.Text = result1.Data.ToString();
                    }
                    else
                    {
                        using (Utility.Messages mes = new Utility.Messages("读卡成功,但获取不到内容"))
                        {
                            mes.ShowDialog();
                            return;
                        }
                    }
                }
                else
                {
                    using (Utility.Messages mes = new Utility.Messages(result1.Message.FirstOrDefault()))
                    {
                        mes.ShowDialog();
                        return;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set on Enter and cleared by the first MouseUp. When a click focuses a box, the caret
        /// placed on mouse up would undo the SelectAll done on Enter; selecting again on that first
        /// MouseUp keeps the whole text selected, and later clicks place the caret normally.
        /// </summary>
        private bool _state_textBox1_selectAll;

        /// <summary>
        /// 控件获取焦点全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_Enter(object sender, EventArgs e)
        {
            _state_textBox1_selectAll = true;
            (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// 文本框鼠标点击时,去除全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_MouseUp(object sender, MouseEventArgs e)
        {
            TextBox tx = sender as TextBox;
            if (_state_textBox1_selectAll)
            {
                _state_textBox1_selectAll = false;
                tx.SelectAll();
            }
        }

        /// <summary>
        /// 验证手机号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PhoneVerify_Click(object sender, EventArgs e)
        {
            // The checks run in order: a number equal to the stored one needs no check, then
            // empty, then a length other than 11, then gethybyphone greater than 0, which is taken
            // as the number already being in use. btnConfirm_Click also calls this with null
            // arguments.
            string phone = txtPhone.Text.Trim();
            //原手机号一致,不需要验证
            if (phone == _member.baseinfo.phone)
            {
                using (Messages msg = new Messages("当前手机号一致,不需要验证!"))
                {
                    msg.ShowDialog();
                }
                return;
            }
            //手机号为空
            if (string.IsNullOrEmpty(phone))
            {
                using (Messages msg = new Messages("请输入手机号码!"))
                {
                    msg.ShowDialog();
                }
                return;
            }
            //判断手机号是否是11位
            if (phone.Length != 11)
            {
                using (Messages msg = new Messages("所输入的手机号码不是11位,请检查!"))
                {
                    msg.ShowDialog();
                }
                return;
            }
            //判断手机号是否被注册
            if (memberBLL.gethybyphone(phone) > 0)
            {
                using (Messages msg = new Messages("所输入的手机号码已经存在,请检查!"))
                {
                    msg.ShowDialog();
                }
                return;
            }

            using (FrmPhoneVerify frmPhoneVerify = new FrmPhoneVerify(phone))
            {
                // Only an OK from the SMS dialog clears the pending check and records the verified
                // number in Tag for the save-time comparison.
                if (frmPhoneVerify.ShowDialog(this) == DialogResult.OK)
                {
                    _isphoneverify = true;
                    btn_PhoneVerify.Tag = phone.ToString();
                }

            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer component container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. Placeholder labels go to
        /// Label_Click, text boxes to Text_TextChanged and txt_KeyPress, the face panel parts to
        /// lbl_hyface_Click, and Load to FrmMemberEdit_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReturn = new Utility.XLabel();
            this.btnConfirm = new Utility.XLabel();
            this.xPanel13 = new Utility.XPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.lbladdress = new System.Windows.Forms.Label();
            this.txtaddress = new System.Windows.Forms.TextBox();
            this.xPanel12 = new Utility.XPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_card = new System.Windows.Forms.Label();
            this.txt_card = new System.Windows.Forms.TextBox();
            this.xPanel11 = new Utility.XPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel9 = new Utility.XPanel();
            this.customDateTime2 = new Utility.CustomDateTime();
            this.label1 = new System.Windows.Forms.Label();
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
            this.xPanel1 = new Utility.XPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnNv = new System.Windows.Forms.Label();
            this.btnNan = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.keyboard = new System.Windows.Forms.Label();
            this.xPanel13.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.xPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.xPanel9.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.lblTitle.Text = "编辑会员";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(701, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(766, 1);
            this.label2.TabIndex = 11;
            this.label2.Visible = false;
            // 
            // btnReturn
            // 
            this.btnReturn._BackColor = System.Drawing.Color.White;
            this.btnReturn._Border = 1;
            this.btnReturn._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnReturn._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnReturn._Radius = 8;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnReturn.Location = new System.Drawing.Point(139, 443);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(233, 48);
            this.btnReturn.TabIndex = 14;
            this.btnReturn.Text = "返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnConfirm.Location = new System.Drawing.Point(394, 443);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(233, 48);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "保存修改";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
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
            this.xPanel13.Controls.Add(this.txtaddress);
            this.xPanel13.Location = new System.Drawing.Point(35, 347);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new System.Drawing.Size(693, 52);
            this.xPanel13.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label14.Location = new System.Drawing.Point(25, 2);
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
            this.lbladdress.Location = new System.Drawing.Point(109, 2);
            this.lbladdress.Name = "lbladdress";
            this.lbladdress.Size = new System.Drawing.Size(578, 48);
            this.lbladdress.TabIndex = 100;
            this.lbladdress.Text = "请输入详细地址";
            this.lbladdress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbladdress.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtaddress
            // 
            this.txtaddress.AccessibleName = "nolang";
            this.txtaddress.BackColor = System.Drawing.Color.White;
            this.txtaddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtaddress.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtaddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtaddress.Location = new System.Drawing.Point(96, 15);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new System.Drawing.Size(572, 22);
            this.txtaddress.TabIndex = 1;
            this.txtaddress.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtaddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel12._Radius = 8;
            this.xPanel12.BackColor = System.Drawing.Color.Transparent;
            this.xPanel12.Controls.Add(this.label9);
            this.xPanel12.Controls.Add(this.lbl_card);
            this.xPanel12.Controls.Add(this.txt_card);
            this.xPanel12.Location = new System.Drawing.Point(393, 283);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(335, 52);
            this.xPanel12.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label9.Location = new System.Drawing.Point(25, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 48);
            this.label9.TabIndex = 100;
            this.label9.Text = "证件号";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_card
            // 
            this.lbl_card.BackColor = System.Drawing.Color.White;
            this.lbl_card.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_card.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.lbl_card.Location = new System.Drawing.Point(106, 2);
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
            this.txt_card.Location = new System.Drawing.Point(100, 16);
            this.txt_card.Name = "txt_card";
            this.txt_card.Size = new System.Drawing.Size(210, 22);
            this.txt_card.TabIndex = 1;
            this.txt_card.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txt_card.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel11._Radius = 8;
            this.xPanel11.BackColor = System.Drawing.Color.Transparent;
            this.xPanel11.Controls.Add(this.label11);
            this.xPanel11.Controls.Add(this.pictureBox1);
            this.xPanel11.Controls.Add(this.label3);
            this.xPanel11.Controls.Add(this.label4);
            this.xPanel11.Location = new System.Drawing.Point(392, 83);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(335, 52);
            this.xPanel11.TabIndex = 2;
            this.xPanel11.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.label11.Location = new System.Drawing.Point(103, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(181, 48);
            this.label11.TabIndex = 1;
            this.label11.Text = "未绑定";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.hy_header;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(251, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.label3.Image = global::UI.Properties.Resources.btn_jiantou_right;
            this.label3.Location = new System.Drawing.Point(290, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 30);
            this.label3.TabIndex = 6;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Click += new System.EventHandler(this.lbl_hyface_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label4.Location = new System.Drawing.Point(20, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 48);
            this.label4.TabIndex = 3;
            this.label4.Text = "人脸识别";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Click += new System.EventHandler(this.lbl_hyface_Click);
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
            this.xPanel9.Location = new System.Drawing.Point(35, 282);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(335, 52);
            this.xPanel9.TabIndex = 7;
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
            this.customDateTime2.Size = new System.Drawing.Size(146, 29);
            this.customDateTime2.TabIndex = 1;
            this.customDateTime2.Value = new System.DateTime(2021, 5, 17, 15, 9, 10, 0);
            this.customDateTime2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label1.Location = new System.Drawing.Point(25, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 48);
            this.label1.TabIndex = 100;
            this.label1.Text = "失效日期";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.xPanel5.Location = new System.Drawing.Point(34, 214);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(335, 52);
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
            this.customDateTime1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.White;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label25.Location = new System.Drawing.Point(25, 2);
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
            this.xPanel4.Location = new System.Drawing.Point(393, 147);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(335, 52);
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
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label19.Location = new System.Drawing.Point(20, 2);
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
            this.xPanel3.Location = new System.Drawing.Point(393, 214);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(335, 52);
            this.xPanel3.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label12.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(269, 2);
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
            this.lblCard.Location = new System.Drawing.Point(86, 2);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(164, 48);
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
            this.txtCard.Size = new System.Drawing.Size(178, 22);
            this.txtCard.TabIndex = 1;
            this.txtCard.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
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
            this.xPanel2.Location = new System.Drawing.Point(35, 83);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(335, 52);
            this.xPanel2.TabIndex = 1;
            // 
            // btn_PhoneVerify
            // 
            this.btn_PhoneVerify.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_PhoneVerify.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_PhoneVerify.ForeColor = System.Drawing.Color.White;
            this.btn_PhoneVerify.Location = new System.Drawing.Point(268, 2);
            this.btn_PhoneVerify.Name = "btn_PhoneVerify";
            this.btn_PhoneVerify.Size = new System.Drawing.Size(65, 48);
            this.btn_PhoneVerify.TabIndex = 103;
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
            this.label7.Location = new System.Drawing.Point(25, 2);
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
            this.lblPhone.Location = new System.Drawing.Point(96, 2);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(166, 48);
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
            this.txtPhone.Size = new System.Drawing.Size(175, 22);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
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
            this.xPanel1.Location = new System.Drawing.Point(35, 147);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(335, 52);
            this.xPanel1.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label5.Location = new System.Drawing.Point(25, 2);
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
            this.lblName.Location = new System.Drawing.Point(96, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(137, 48);
            this.lblName.TabIndex = 1100;
            this.lblName.Text = "请输入会员姓名";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtName
            // 
            this.txtName.AccessibleName = "nolang";
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtName.Location = new System.Drawing.Point(80, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(147, 22);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(704, 478);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 23;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // FrmMemberEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(766, 527);
            this.Controls.Add(this.keyboard);
            this.Controls.Add(this.xPanel13);
            this.Controls.Add(this.xPanel12);
            this.Controls.Add(this.xPanel11);
            this.Controls.Add(this.xPanel9);
            this.Controls.Add(this.xPanel5);
            this.Controls.Add(this.xPanel4);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmMemberEdit";
            this.Text = "编辑会员";
            this.Load += new System.EventHandler(this.FrmMemberEdit_Load);
            this.xPanel13.ResumeLayout(false);
            this.xPanel13.PerformLayout();
            this.xPanel12.ResumeLayout(false);
            this.xPanel12.PerformLayout();
            this.xPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.xPanel9.ResumeLayout(false);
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

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Shares btnExit_Click with the close icon, so both close the keyboard first.
        /// </summary>
        private Utility.XLabel btnReturn;
        private Utility.XLabel btnConfirm;
        private Utility.XPanel xPanel13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbladdress;
        private System.Windows.Forms.TextBox txtaddress;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_card;
        private System.Windows.Forms.TextBox txt_card;
        private Utility.XPanel xPanel11;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The "未绑定" hint, hidden once a member picture is shown.
        /// </summary>
        private System.Windows.Forms.Label label11;
        private Utility.XPanel xPanel9;
        /// <summary>
        /// Expiry date; btnConfirm_Click refuses a value earlier than now.
        /// </summary>
        private Utility.CustomDateTime customDateTime2;
        private System.Windows.Forms.Label label1;
        private Utility.XPanel xPanel5;
        /// <summary>
        /// Birthday picker, with a checkbox; unchecked means no birthday.
        /// </summary>
        private Utility.CustomDateTime customDateTime1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label btnNl;
        private System.Windows.Forms.Label btnGl;
        private Utility.XPanel xPanel4;
        /// <summary>
        /// Bound to list_hyfl in the constructor; its SelectedValue is the level id sent on save.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private Utility.XPanel xPanel3;
        /// <summary>
        /// Read-card button, hidden by the designer and shown in Load when card linking is on.
        /// </summary>
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.TextBox txtCard;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label btnNv;
        private System.Windows.Forms.Label btnNan;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label keyboard;
        /// <summary>
        /// Shows the member picture as its background image, replacing the default header image.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Verify button. Its Tag holds the last phone number that passed the SMS check.
        /// </summary>
        private System.Windows.Forms.Label btn_PhoneVerify;

        #endregion
    }
}
