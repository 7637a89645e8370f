/*
 * Member lookup dialog for the point-of-sale screen. The cashier types a card number or phone,
 * reads a card, or uses face recognition, and the form shows the matched member's profile and
 * opens follow-up dialogs for that member. The constructor reads shop parameters and, through
 * DoWorkAsync, checks the face service, then either shows a member passed in by the caller or
 * opens the face dialog on its own. Successful lookups end in Setinfo, which fills the labels,
 * recolors the buttons and loads the photo. Enter, the consume button or Delete hand _member (or
 * null) back through TransfEvent and close the form; dialogs that change the member call shuaxin
 * to reload it and raise TransfEvent again.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// Holds the selected member in _member and two flags that steer Enter: _ISsearch, set when the
    /// text changed since the last lookup, and b_exec, set while a lookup is in flight.
    /// </summary>
    public class FrmMember : FormBase
    {
        /// <summary>
        /// Read in the constructor. When it is 0, a member picked from the multiple-match list must
        /// also pass memberBLL.CheckMember before it is accepted; the single-match path runs
        /// CheckMember whatever this holds.
        /// </summary>
        private int hy_shopshare = 0;
        /// <summary>
        /// 时间会不会非常快。。现在只能是大于500的时候。会去判断
        /// </summary>
        private Timer timer_hy_shopshare;    // 使用Timer控制按钮冷却时间
        /// <summary>
        /// Supplies the shared face-recognition form; the member-detail action creates its own
        /// controller instead.
        /// </summary>
        private MainController nav = new MainController();
        /// <summary>
        /// Its paramModel.card_is_link narrows the search panel at load, and readCard feeds the F7
        /// lookup.
        /// </summary>
        private BLL.CardHelper CardHelper = new BLL.CardHelper();
        /// <summary>
        /// Verification mode that btnMember_Click passes to Setinfo; only "1" opens FrmPhoneVerify.
        /// The constructor default "-1" survives FrmMember_Load unchanged, so a caller that omits
        /// it gets no verification prompt.
        /// </summary>
        private string _hy_isphoneuseverify = "0";
        /// <summary>
        /// Re-entry guard for the search. It is set when a lookup starts, and each path that ends
        /// the lookup clears it so the cashier can search again.
        /// </summary>
        private bool b_exec;

        /// <summary>
        /// Signature of TransfEvent; the argument is the chosen member, or null when the selection
        /// is cancelled.
        /// </summary>
        public delegate void TransfDelegate(Member member);

        /// <summary>
        /// A member passed in here is shown without phone verification. Any hy_isphoneuseverify
        /// other than "-1" is later replaced in FrmMember_Load by the stored hy_isphoneuseverify
        /// parameter.
        /// </summary>
        public FrmMember(Member member = null, string hy_isphoneuseverify = "-1")
        {
            _hy_isphoneuseverify = hy_isphoneuseverify;
            // A missing Activite_Code row counts as "0", so face features start as not activated;
            // any other stored value counts as activated.
            string ac = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "Activite_Code")?.value ?? "0";
            activite = (ac == "0" ? false : true);
            InitializeComponent();

            this._Radius = 15;          // 窗口圆角半径

            // Assigned before the async work below, which reads _member to fill in a missing je or
            // jf.
            this._member = member;

            // 仅手输会员卡时，检测胡乱输入的杠杆
            string appconfigkey = "pos_input_hy_byhand";
            // When this is 0 the form restricts hand-typed input: the timer below erases short
            // entries, and txtValue_KeyDown wipes the box on editing keys.
            pos_input_hy_byhand = memberBLL.GetParamShop(appconfigkey);
            hy_shopshare = memberBLL.GetParam("hy_shopshare");
            if (pos_input_hy_byhand == 0)
            {
                // The timer repeats rather than firing once: on each 500 ms tick an entry shorter
                // than six characters is erased, so only input that reaches six characters between
                // two ticks survives. For example "12345" typed slowly is cleared, while "1234567"
                // arriving within one tick stays. FrmMember_FormClosed disposes it.
                timer_hy_shopshare = new Timer();
                timer_hy_shopshare.Interval = 500;  // 设置500ms的冷却时间
                timer_hy_shopshare.Enabled = true;  // 开始计时
                timer_hy_shopshare.Tick += (_o, _e) => // 冷却时间用完以后，就触发
                {
                    if (txtValue.Text.Length < 6)       // 如果是卡号
                    {
                        txtValue.Text = "";
                    }
                };
            }

            // When the local face-service switch reports "0", the constructor stops here. No async
            // work runs, a member passed in is not put through Setinfo, openservice keeps its
            // initial true, and facecheckcount stays 0.
            if (memberBLL.IsOpen_local() is BaseResult localResult && localResult.ToString() == "0")
            {
                return;
            }
            this.DoWorkAsync(br =>
            {
                // Both tests refer to the same object, since _member was assigned from member
                // above. je and jf are refetched only when one of them is missing, and they are
                // copied into the existing object, so the caller's reference holds them too.
                if (member != null && _member != null)
                {
                    if (_member.je == null || _member.jf == null)
                    {
                        br = new MemberBLL().GetMemberById(_member.baseinfo.id);
                        if (br.Success)
                        {
                            if (br.Data is Member _temp)
                            {
                                _member.je = _temp.je;
                                _member.jf = _temp.jf;
                            }
                        }
                    }
                }
                // IsOpen decides openservice. A success with no Data falls back to
                // GetFaceServiceNumber, so the callback still gets the JSON whose sl field becomes
                // facecheckcount.
                br = memberBLL.IsOpen();
                if (br.Success && br.Data == null)
                {
                    var x = memberBLL.GetFaceServiceNumber();
                    if (x.Success && x.Data != null)
                    {
                        br.Data = x.Data;
                    }
                }
                return br;
            }, br =>
            {
                // A failed service check turns face features off for the life of the form;
                // check_face_service then reports the service as not open.
                openservice = br.Success;
                if (br.Success && br.Data != null)
                {
                    // facecheckcount gates both the automatic face dialog below and
                    // label_face_Click, which refuses when it is zero or less.
                    var fsi = Utility.JsonConvert.DeserializeObject<FaceServiceInfo>(br.Data.ToString());
                    facecheckcount = fsi.sl;
                }
                if (member != null)
                {
                    // "0" skips phone verification for a member the caller already chose.
                    Setinfo(member, "0");
                    if (openservice)
                    {
                        // Loads the stored face picture for the member passed in. On failure the
                        // default header image is restored; a success with an empty pic_path
                        // leaves the current image.
                        var _parameter = new Hashtable();
                        _parameter.Add("id_hy", member.baseinfo.id);
                        this.DoWorkAsync(br1 =>
                        {
                            br1 = memberBLL.HyFeatureGetData(_parameter);
                            return br1;
                        }, br1 =>
                        {
                            if (br1.Success)
                            {
                                var fr = Utility.JsonConvert.DeserializeObject<HyFeature>(br1.Data.ToString());
                                if (fr.pic_path != null && fr.pic_path != "")
                                {
                                    _hypic = StreamUtil.ConvertBitmap(fr.pic_path);
                                    check_memberHeader.BackgroundImage = _hypic;
                                }
                            }
                            else
                            {
                                _hypic = null;
                                check_memberHeader.BackgroundImage = Properties.Resources.hy_header;
                            }
                        });
                    }
                }
                else if (openservice && activite && facecheckcount > 0)
                {
                    // 准备窗体
                    if (_FrmMemberFace == null || _FrmMemberFace.IsDisposed)
                    {
                        // Without a member from the caller, the face dialog opens at once when the
                        // service is open, activated and has checks left. The shared FrmFace
                        // instance is reused unless it was never created or has been disposed.
                        _FrmMemberFace = nav.FrmFace;
                    }
                    if (_FrmMemberFace.ShowDialog(this) == DialogResult.OK)
                    {
                        if (_FrmMemberFace._member != null)
                        {
                            _member = _FrmMemberFace._member;
                            _hypic = _FrmMemberFace._memberpic;
                            Setinfo(_member, "0");
                            // Clearing _ISsearch lets the next Enter hand this member back instead
                            // of searching again.
                            _ISsearch = false;
                        }
                    }
                }
                txtValue.Focus();
            });

        }

        /// <summary>
        /// Raised with the member when the cashier confirms, with null on cancel, and again
        /// whenever shuaxin reloads the member.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// True when txtValue changed since the last search started, or after a not-found result;
        /// ProcessCmdKey then treats Enter as a search rather than a confirmation.
        /// </summary>
        public bool _ISsearch=false;
        MemberBLL memberBLL = new MemberBLL();

        private void FrmMember_Load(object sender, EventArgs e)
        {
            // Permission gate for opening the form. A Confirm-level refusal can be overridden
            // through FrmGrant; any other refusal shows its message and closes. Close is called
            // from inside Load, so the remaining statements of this method still run.
            BaseResult ret = new GrantBLL().IsGrant(BmFunction.ZX_HYRZ);
            if (!ret.Success && ret.Level == ErrorLevel.Confirm)
            {
                using (FrmGrant form = new FrmGrant(BmFunction.ZX_HYRZ))
                {
                    if (form.ShowDialog(this) != DialogResult.OK)
                        Close();
                }
            }
            else if (!ret.Success)
            {
                new Messages(ret.Message.FirstOrDefault(), false).ShowDialog();
                Close();
            }
            // Only a caller that passed something other than the default "-1" gets the shop's
            // stored setting; for example a "0" from the caller is replaced by whatever
            // hy_isphoneuseverify holds.
            if (_hy_isphoneuseverify != "-1")
            {
                _hy_isphoneuseverify = new Ts_ParmBLL().Get("hy_isphoneuseverify");
            }
            // When card_is_link is "1", the search panel shrinks from its designed width of 376 to
            // 289.
            if (CardHelper.paramModel.card_is_link == "1")
            {
                panel1.Width = 289;
            }
            txtValue.Focus();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // lblTips overlaps txtValue and is in front of it, so a click on the placeholder has
            // to pass focus to the text box.
            if (sender.Equals(lblTips)) txtValue.Focus();
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // The placeholder is visible only while the box is empty.
                lblTips.Visible = txtValue.Text.Length < 1;
            }
            // Any edit marks the entry as unsearched, so Enter searches instead of confirming the
            // member already shown.
            _ISsearch = true;
        }

        private void btnMember_Click(object sender, EventArgs e)
        {
            string membercard = txtValue.Text;
            // Cleared at the start, so after this attempt Enter confirms a shown member unless the
            // text changes again or the search ends in not found.
            _ISsearch = false;
            #region 验证
            if (string.IsNullOrEmpty(membercard))
            {
                new Messages("请输入会员卡号/手机号", false).ShowDialog();
                return;
            }
            #endregion
            // The re-entry check comes after the empty-text check, so an empty box shows its
            // message even while a lookup is in flight.
            if (b_exec) return;
            b_exec = true;
            this.DoWorkAsync(br =>
            {
                // The same call serves both a card number and a phone; the callback branches on
                // Success, Level and Data.
                br = memberBLL.Search(membercard);
                return br;
            }, br =>
            {
                string shb = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;
                // A successful result at Warning level carries a message. When it contains "多个会员"
                // and Data is a Baseinfo list, the cashier picks one entry in FrmMemberSelect;
                // other warnings skip to the plain message below.
                if (br.Success && br.Level == ErrorLevel.Warning)
                {
                    if (br.Message.FirstOrDefault().Contains("多个会员"))
                    {
                        List<Baseinfo> baseinfos;
                        if ((baseinfos = br.Data as List<Baseinfo>) != null)
                        {
                            using (FrmMemberSelect frmMemberSelect = new FrmMemberSelect(baseinfos, membercard))
                            {
                                if (frmMemberSelect.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The picked entry goes through CheckMember only when
                                    // hy_shopshare is 0. A failed check shows the reason and
                                    // leaves _member as it was.
                                    if (frmMemberSelect.member != null && hy_shopshare == 0 && frmMemberSelect.member.baseinfo != null)
                                    {
                                        br = memberBLL.CheckMember(frmMemberSelect.member.baseinfo);
                                        if (!br.Success)
                                        {
                                            using (Messages messages = new Messages(br.Message.FirstOrDefault(), true))
                                            {
                                                messages.ShowDialog();
                                                b_exec = false;
                                                return;
                                            }
                                        }
                                    }
                                    // b_exec is already clear when Setinfo runs, and that includes
                                    // the time its phone-verification dialog is open.
                                    _member = frmMemberSelect.member;
                                    b_exec = false;
                                    Setinfo(frmMemberSelect.member, _hy_isphoneuseverify);
                                    return;
                                }
                                else
                                {
                                    b_exec = false;
                                    return;
                                }
                            }
                        }
                    }

                    // Reached by warnings other than the multiple-match case, and by a
                    // multiple-match warning whose Data is not a Baseinfo list.
                    using (Messages messages = new Messages(br.Message.FirstOrDefault(), true))
                    {
                        messages.ShowDialog();
                    }
                    b_exec = false;
                }
                else if (br.Success && br.Data != null)
                {
                    // A single match always goes through CheckMember, whatever hy_shopshare holds;
                    // only a member that passes becomes _member.
                    Member data = (Member)br.Data;
                    BaseResult b = memberBLL.CheckMember(data.baseinfo);
                    if (!b.Success)
                    {
                        using (Messages messages = new Messages(b.Message.FirstOrDefault(), true))
                        {
                            messages.ShowDialog();
                            b_exec = false;
                        }
                    }
                    else
                    {
                        _member = data;
                        b_exec = false;
                        Setinfo(data, _hy_isphoneuseverify);
                        return;
                    }
                }
                else if (!br.Success && br.Message.Count() > 0)
                {
                    // A failure that carries a message shows it, and b_exec is cleared either way.
                    using (Messages messages = new Messages(br.Message.FirstOrDefault(), true))
                    {
                        messages.ShowDialog(this);
                        b_exec = false;
                    }
                }
                else
                {
                    // Reached by a success with neither data nor a warning, or by a failure with
                    // no message; both count as not found. _ISsearch is set again so the next
                    // Enter retries the search.
                    using (Messages messages = new Messages("会员卡号或手机号不存在，请检查!", true))
                    {
                        messages.ShowDialog(this);
                    }
                    b_exec = false;
                    _ISsearch = true;
                }
            }, true, 5, null, true);
        }
        /// <summary>
        /// 仅手输会员卡时
        /// </summary>
        int pos_input_hy_byhand;

        /// <summary>
        /// Keyboard shortcuts for the dialog. Most handled keys run their action and return false,
        /// which tells WinForms the key was not consumed as a command, so normal key processing
        /// continues; F7 and unlisted keys go to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // These four combinations, built from modifier key codes and ProcessKey, return before
            // either a shortcut or the base handler sees them.
            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control))
            {
                return false;
            }

            if (keyData == (Keys.ShiftKey | Keys.Shift))
            {
                return false;
            }

            if (keyData == (Keys.ProcessKey | Keys.Shift))
            {
                return false;
            }

            if (keyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt))
            {
                return false;
            }

            // Enter has two meanings. While _ISsearch is set or nothing is selected it runs
            // btnMember_Click; otherwise it confirms _member the way btn_shopping_Click does, and
            // also writes a log line.
            if (keyData == Keys.Return)
            {
                if (_ISsearch || _member == null)
                {
                    btnMember_Click(null, null);
                }
                else if (_member != null)
                {
                    if (DjqHelper.IsStart == "1")
                    { 
                        string str = "*选择会员 姓名:" + _member.baseinfo.name + " 手机:" + _member.baseinfo.phone; 
                        // The same text btn_shopping_Click sends, passed with twice its character
                        // count.
                        new DjqHelper().Send(str, str.Length* 2, 0, 0 );
                    }
                    Log.Info("选择会员，ID:" + _member.baseinfo?.id + " 手机:" + _member.baseinfo?.phone);
                    TransfEvent.Invoke(_member);
                    Close();
                }
                return false;
            }

            if (keyData == Keys.Escape)
            {
                Close();
                return false;
            }

            // Opens the new-member dialog and then empties the search box.
            if (keyData == (Keys.M | Keys.Control))
            {
                xLabel1_Click(null, null);
                txtValue.Text = "";
                return false;
            }

            if (keyData == (Keys.F | Keys.Control))
            {
                label_face_Click(null, null);
                return false;
            }

            if (keyData == Keys.Delete)
            {
                btnUnselect_Click(null, null);
                return false;
            }
            if (keyData == (Keys.N | Keys.Control))
            {
                btnMemberDetail_Click(null, null);
                return false;
            }

            // F1 to F8 mirror the buttons on the profile panel. F1 to F6 and F8 each check for a
            // selected member and do nothing without one; F7 reads a card.
            if (keyData == Keys.F1)
            {
                btn_cz_Click(null, null);
                return false;
            }
            if (keyData == Keys.F2)
            {
                btn_tk_Click(null, null);
                return false;
            }
            if (keyData == Keys.F3)
            {
                btn_dh_Click(null, null);
                return false;
            }
            if (keyData == Keys.F4)
            {
                btn_tz_Click(null, null);
                return false;
            }
            if (keyData == Keys.F5)
            {
                btn_gm_Click(null, null);
                return false;
            }
            if (keyData == Keys.F6)
            {
                btn_ck_Click(null, null);
                return false;
            }
            if (keyData == Keys.F7)
            {
                label4_Click(null, null);
                // F7 is the one action key that goes on to the base handler after running.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.F8)
            {
                btn_dhq_Click(null, null);
                return false;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            txtValue.Text = string.Empty;
        }

        /// <summary>
        /// Member shown on the panel and offered to the caller. It is null until a lookup, a face
        /// match or a member from the caller fills it, and it is reset to null when phone
        /// verification is cancelled.
        /// </summary>
        public Member _member;

        private void btnMemberDetail_Click(object sender, EventArgs e)
        {
            // The detail view needs HY_FDXQDK permission, with the same Confirm/FrmGrant rule as
            // the other gated actions.
            if (_member != null)
            {
                GrantBLL grantBLL = new GrantBLL();

                BaseResult br = grantBLL.IsGrant(BmFunction.HY_FDXQDK);
                if (!br.Success && br.Level == ErrorLevel.Confirm)
                {
                    using (FrmGrant form = new FrmGrant(BmFunction.HY_FDXQDK))
                    {
                        if (form.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else if (!br.Success)
                {
                    new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                    return;
                }

                // A fresh MainController redirects the main form to the member list; the list is
                // then bound to this member's phone, and this dialog closes.
                MainController nav = new MainController();
                nav.FrmMain.Redirect(nav.FrmMemberlist);
                if (nav.FrmMemberlist is FrmMemberList _frmMember)
                {
                    _frmMember._BindMemberById(_member.baseinfo.phone);
                }
                Close();
            }
        }
        private void btnUnselect_Click(object sender, EventArgs e)
        {
            // When IsStart is "1", DjqHelper gets a cancel message; TransfEvent then receives
            // null, so the caller drops its member, and the form closes.
            if (DjqHelper.IsStart == "1")
            {
                string str = "*取消会员";
                new DjqHelper().Send(str, str.Length * 2, 0, 0);
            }
            TransfEvent.Invoke(null);
            Close();
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // The new member is not loaded into this form, so the cashier still has to search for
            // it after the success message.
            using (FrmMemberAdd frm = new FrmMemberAdd(false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    using (Messages messages = new Messages("新增成功", false))
                        messages.ShowDialog();
                };
            }
        }

        /// <summary>
        /// Set from the constructor's IsOpen check; it starts true and stays true if that check
        /// never runs.
        /// </summary>
        bool openservice = true;
        /// <summary>
        /// Count taken from the service's sl field; it stays 0 when the check never ran or sent no
        /// data.
        /// </summary>
        private int facecheckcount = 0;
        /// <summary>
        /// Registers a face for the selected member. The service must be open and activated;
        /// FrmMemberPicture captures the picture and feature, and HyFeatureRegister stores both
        /// under the member id.
        /// </summary>
        private void btn_face_Click(object sender, EventArgs e)
        {
            if (!check_face_service())
            {
                return;
            }
            if (openservice && activite)
            {
                if (_FrmMemberPicture == null || _FrmMemberPicture.IsDisposed)
                {
                    _FrmMemberPicture = nav.FrmPicture;
                }
                using (_FrmMemberPicture = new FrmMemberPicture())
                {
                    if (_FrmMemberPicture.ShowDialog(this) == DialogResult.OK)
                    {
                        if (_FrmMemberPicture._hypic != null)
                        {
                            _hypic = _FrmMemberPicture._hypic;
                            byte[] _feature = _FrmMemberPicture._feature;
                            this.DoWorkAsync(br =>
                            {
                                if (_hypic != null)
                                {
                                    // The feature bytes and the picture travel as Base64 strings
                                    // beside id_hy. The dictionary reads _member.baseinfo.id, so a
                                    // member has to be selected first.
                                    var _parameter = new Hashtable()
                                {
                                   { "id_hy", _member.baseinfo.id },
                                   { "feature", Convert.ToBase64String(_feature) },
                                   { "pic", StreamUtil.ConvertBase64Str(_hypic) }
                                };
                                    br = memberBLL.HyFeatureRegister(_parameter);
                                }
                                return br;
                            }, br =>
                            {
                                // The service's own message is shown when it sent one; the fixed
                                // texts are used only when it sent none.
                                string msg = br.Message.FirstOrDefault();
                                if (br.Success)
                                {
                                    check_memberHeader.BackgroundImage = _hypic;
                                    if (string.IsNullOrEmpty(msg))
                                    {
                                        msg = "人脸录入成功";
                                    }
                                    using (Messages messages = new Messages(msg, false))
                                        messages.ShowDialog();
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(msg))
                                    {
                                        msg = "人脸录入失败";
                                    }
                                    using (Messages messages = new Messages(msg, false))
                                        messages.ShowDialog(this);
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Face lookup. It needs the service (check_face_service may activate it on the spot), a
        /// positive facecheckcount, and an OK from the shared face dialog together with a returned
        /// member.
        /// </summary>
        private void label_face_Click(object sender, EventArgs e)
        {
            if (!check_face_service())
            {
                return;
            }

            if (facecheckcount <= 0)
            {
                using (Messages messages = new Messages("人脸识别次数不足\r\n请联系经销商购买服务!", true))
                {
                    messages.ShowDialog();
                }
                return;
            }
            if (_FrmMemberFace == null || _FrmMemberFace.IsDisposed)
            {
                _FrmMemberFace = nav.FrmFace;
            }
            if (_FrmMemberFace.ShowDialog(this) == DialogResult.OK)
            {
                if (_FrmMemberFace._member != null)
                {
                    _member = _FrmMemberFace._member;
                    _hypic = _FrmMemberFace._memberpic;
                    // Setinfo's default "0" applies here, so a face match never asks for phone
                    // verification.
                    Setinfo(_FrmMemberFace._member);
                    _ISsearch = false;
                }
            }
        }

        /// <summary>
        /// Returns whether face features may be used. A closed service shows a message and returns
        /// false. An open but inactive one opens FrmFaceActivate, and an OK sets activite for the
        /// rest of the form's life. An exception is logged and counts as false.
        /// </summary>
        private bool check_face_service()
        {
            try
            {
                if (!openservice)
                {
                    using (Messages messages = new Messages("人脸识别服务未开启\r\n请联系经销商购买服务!", true))
                    {
                        messages.ShowDialog();
                    }
                    return false;
                }
                else if (openservice && !activite)
                {
                    using (FrmFaceActivate m = new FrmFaceActivate())
                    {
                        if (m.ShowDialog(this) == DialogResult.OK)
                        {
                            activite = true;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Info(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Seeded from Activite_Code in the constructor and set by check_face_service after
        /// FrmFaceActivate returns OK.
        /// </summary>
        bool activite = false;

        /// <summary>
        /// Shows member, or clears the panel when member is null. A hy_isphoneuseverify of "1"
        /// requires FrmPhoneVerify first; refreshes and face matches use the default "0". Labels
        /// are filled from member, but hysr reads _member, so each caller sets _member before
        /// calling.
        /// </summary>
        private void Setinfo(Member member, string hy_isphoneuseverify = "0")
        {
            setbutton(member != null);
            if (member != null)
            {
                var _paramBLL = new Ts_ParmBLL();
                var not_verify_hy_phone = _paramBLL.Get("not_verify_hy_phone");
                var hy_phone = member.baseinfo?.phone;
                // Example: with not_verify_hy_phone "1" and a 10-character phone, a requested "1"
                // becomes "0" and no dialog opens.
                if (not_verify_hy_phone == "1" && (string.IsNullOrEmpty(hy_phone) || hy_phone.Length != 11))//如果手机号前端隐藏了，那就不需要验证码验证了
                {
                    hy_isphoneuseverify = "0";
                }
                if (hy_isphoneuseverify == "1")
                {
                    using (FrmPhoneVerify frm = new FrmPhoneVerify(hy_phone))
                    {
                        // Cancelling verification clears both the selection and the search guard,
                        // then returns before any label changes.
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            b_exec = false;
                            _member = null;
                            return;
                        }
                    }
                }
                #region 1.0.10 会员等级特权

                // Only level records with flag_delete 0 are loaded.
                var status = new { flag_delete = 0 };

                var lstHyfl = new Tb_HyflBLL().GetList(status);

                string str1 = member.baseinfo.name +
                        (string.IsNullOrEmpty(member.baseinfo.nickname) ? "" : " (" + member.baseinfo.nickname + ")")
                        + "  " + member.baseinfo.mc_sex;

                check_name.AccessibleName = "nolang";

                // A member whose id_hyfl matches a level with flag_jezf 1 gets the icon_ffvip
                // image. check_name aligns its image to the left, so six leading spaces push the
                // text past it.
                if (lstHyfl.Any(a => a.flag_jezf == 1 && member.baseinfo.id_hyfl == a.id))
                {
                    check_name.Image = Properties.Resources.icon_ffvip;
                    check_name.Text = "      " + str1;
                }
                else
                {
                    check_name.Image = null;
                    check_name.Text = str1;
                }

                // The count includes any padding, the nickname and mc_sex. Above 13 characters the
                // font drops to 14 px from the designed 16 px, and nothing here sets it back for a
                // later, shorter name.
                if (check_name.Text.Length > 13)
                {
                    check_name.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                }

                

                #endregion
                check_card.Text = member.baseinfo.membercard;
                //如果手机号前端隐藏了，那就不需要判断
                if (!(string.IsNullOrEmpty(hy_phone) || hy_phone.Length != 11))
                {
                    // Example: "12345678901" becomes "123****8901", keeping the first three and
                    // last four characters. Values that are not 11 characters long are shown
                    // unmasked.
                    hy_phone = hy_phone.Substring(0, 3) + "****" + hy_phone.Substring(7);
                    check_phone.Text = hy_phone;
                }
                else
                {
                    check_phone.Text = hy_phone;
                }

                check_level.Text = member.baseinfo.mc_hyfl;
                check_yh.Text = member.baseinfo.mc_zk;
                // The date is taken from birthday, but only when hysr is non-empty; otherwise it
                // shows "0000-00-00". flag_nl chooses the localized suffix word.
                hyBirthday.Text = (!string.IsNullOrEmpty(member.baseinfo.hysr) ? DateTime.Parse(member.baseinfo.birthday.ToString()).ToString("yyyy-MM-dd") : "0000-00-00") + "(" + ((member.baseinfo.flag_nl == 1) ? stringext.Tolang("农历") : stringext.Tolang("公历")) + ")";
                // Both ends go through Convert.ToDateTime and print as yyyy-MM-dd, joined by the
                // localized separator.
                hyYxq.Text = Convert.ToDateTime(member.baseinfo.rq_b).ToString("yyyy-MM-dd") + " " + stringext.Tolang("至") + " " + Convert.ToDateTime(member.baseinfo.rq_e).ToString("yyyy-MM-dd");
                // The total is je_qm plus je_qm_zs, so 100 and 20.5 sum to 120.5 before Digit
                // applies _je_digit; memberZc and memberZs below show the two parts separately.
                je.Text = ParamController._money_symbol + ((member.je?.je_qm + member.je?.je_qm_zs).Digit(_je_digit));
                jf.Text = member.jf?.jf_qm.Digit(2).ToString();    //积分显示为保留两位小数
                // Number of timescard entries, or "0" when the list is null.
                lbl_ck.Text = (member.timescard == null ? "0" : member.timescard.Count.ToString());
                memberZc.Text = string.Format("{0}", member.je?.je_qm.Digit(_je_digit));
                memberZs.Text = string.Format("{0}", member.je?.je_qm_zs.Digit(_je_digit));
                fpl_member_zs.Visible = true;
                // Starts or stops the blinking birthday notice for _member.
                hysr();
            }
            else
            {
                check_name.Text = "";
                check_name.Image = null;
                check_card.Text = "";
                check_phone.Text = "";
                check_level.Text = "";
                check_yh.Text = "";
                hyBirthday.Text = "";
                hyYxq.Text = "";
                je.Text = "0.00";
                jf.Text = "0";
                lbl_ck.Text = "0";
                label1.Visible = false;
                fpl_member_zs.Visible = false;
            }
            // With no cached _hypic and the service open, the stored picture is fetched and shown;
            // a cached _hypic is shown directly; otherwise the default header appears. The fetched
            // image is not kept in _hypic, so a later Setinfo fetches it again.
            if (_hypic == null && openservice)
            {
                this.DoWorkAsync(br =>
                { 
                    Hashtable _parameter = new Hashtable();
                    _parameter.Add("id_hy", member.baseinfo.id);
                    br = memberBLL.HyFeatureGetData(_parameter);
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        var fr = Utility.JsonConvert.DeserializeObject<HyFeature>(br.Data.ToString());
                        if (fr.pic_path != null && fr.pic_path != "")
                        {
                            check_memberHeader.BackgroundImage = Utility.StreamUtil.ConvertBitmap(fr.pic_path);

                        }
                    }
                    else
                    {
                        _hypic = null;
                        check_memberHeader.BackgroundImage = Properties.Resources.hy_header;
                    }
                });
            }
            else if (_hypic != null)
            {
                check_memberHeader.BackgroundImage = _hypic;
            }
            else
            {
                check_memberHeader.BackgroundImage = Properties.Resources.hy_header;
            }
        }

        /// <summary>
        /// true gives the highlighted colors and shows btn_hyuplevel; false restores the gray
        /// designer look and hides it. The member actions stay clickable either way and check
        /// _member themselves.
        /// </summary>
        private void setbutton(bool b)
        {
            if (!b)
            {
                btnUnselect._BackColor = Color.FromArgb(215, 215, 215);
                memberDetail._BackColor = Color.FromArgb(215, 215, 215);
                btn_shopping._BackColor = Color.FromArgb(215, 215, 215);
                btn_cz._BorderColor = Color.FromArgb(161, 161, 161);
                btn_cz._ForeColor = Color.FromArgb(161, 161, 161);
                btn_tk._BorderColor = Color.FromArgb(161, 161, 161);
                btn_tk._ForeColor = Color.FromArgb(161, 161, 161);
                btn_dh._BorderColor = Color.FromArgb(161, 161, 161);
                btn_dh._ForeColor = Color.FromArgb(161, 161, 161);
                btn_dhq._BorderColor = Color.FromArgb(161, 161, 161);
                btn_dhq._ForeColor = Color.FromArgb(161, 161, 161);
                btn_tz._BorderColor = Color.FromArgb(161, 161, 161);
                btn_tz._ForeColor = Color.FromArgb(161, 161, 161);
                btn_gm._BorderColor = Color.FromArgb(161, 161, 161);
                btn_gm._ForeColor = Color.FromArgb(161, 161, 161);
                btn_ck._BorderColor = Color.FromArgb(161, 161, 161);
                btn_ck._ForeColor = Color.FromArgb(161, 161, 161);
                btn_hyuplevel.Visible = false;
            }
            else
            {
                btnUnselect._BackColor = Color.FromArgb(30, 180, 152);
                memberDetail._BackColor = Color.FromArgb(30, 180, 152);
                btn_shopping._BackColor = Color.FromArgb(30, 180, 152);
                btn_cz._BorderColor = Color.FromArgb(253, 237, 178);
                btn_cz._ForeColor = Color.FromArgb(253, 237, 178);
                btn_tk._BorderColor = Color.FromArgb(253, 237, 178);
                btn_tk._ForeColor = Color.FromArgb(253, 237, 178);
                btn_dh._BorderColor = Color.FromArgb(253, 237, 178);
                btn_dh._ForeColor = Color.FromArgb(253, 237, 178);
                btn_dhq._BorderColor = Color.FromArgb(253, 237, 178);
                btn_dhq._ForeColor = Color.FromArgb(253, 237, 178);
                btn_tz._BorderColor = Color.FromArgb(253, 237, 178);
                btn_tz._ForeColor = Color.FromArgb(253, 237, 178);
                btn_gm._BorderColor = Color.FromArgb(253, 237, 178);
                btn_gm._ForeColor = Color.FromArgb(253, 237, 178);
                btn_ck._BorderColor = Color.FromArgb(253, 237, 178);
                btn_ck._ForeColor = Color.FromArgb(253, 237, 178);
                btn_hyuplevel.Visible = true;
            }
        }

        /// <summary>
        /// Photo cache read by Setinfo and FrmMemberJeCz. It is filled by a face match, by picture
        /// capture and by the constructor's feature lookup.
        /// </summary>
        Image _hypic = null;
        /// <summary>
        /// After FrmMemberJeCz returns OK, only je and jf are copied from a fresh GetMemberById
        /// into _member before redrawing; unlike shuaxin, this does not raise TransfEvent.
        /// </summary>
        private void btn_cz_Click(object sender, EventArgs e)
        {
            if (_member != null)
            {
                using (FrmMemberJeCz fm = new FrmMemberJeCz(_member, _hypic))
                {
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        this.DoWorkAsync(br =>
                        { 
                            br = memberBLL.GetMemberById(_member.baseinfo.id);
                            return br;
                        }, br =>
                        {
                            if (br.Success)
                            {
                                Member m = br.Data as Member;
                                _member.je = m.je;
                                _member.jf = m.jf;
                                Setinfo(_member);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// FrmMemberReturnCard opens only with HY_T permission, granted directly or through
        /// FrmGrant.
        /// </summary>
        private void btn_tk_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            BaseResult br = new GrantBLL().IsGrant(BmFunction.HY_T);
            if (!br.Success && br.Level == ErrorLevel.Confirm)
            {
                using (FrmGrant form = new FrmGrant(BmFunction.HY_T))
                {
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            if (_member == null)
            {
                using (Messages ms = new Messages("请选中退卡的会员再操作", false))
                {
                    ms.ShowDialog();
                }
                return;
            }
            using (FrmMemberReturnCard frm = new FrmMemberReturnCard(_member))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// FrmMemberDH opens only with HY_DH permission, a member whose flag_jf is not 0, and
        /// jf.jf_qm above 0. shuaxin reloads the member whatever the dialog returned.
        /// </summary>
        private void btn_dh_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            BaseResult br = new GrantBLL().IsGrant(BmFunction.HY_DH);
            if (!br.Success && br.Level == ErrorLevel.Confirm)
            {
                using (FrmGrant form = new FrmGrant(BmFunction.HY_DH))
                {
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            if (_member.baseinfo.flag_jf == 0)
            {
                using (Messages mes = new Messages("当前会员没有积分功能，不能兑换", true))
                {
                    mes.ShowDialog(this);
                }
                return;
            }
            if (_member.jf.jf_qm <= 0)
            {
                using (Messages mes = new Messages("没有满足兑换的条件", true))
                {
                    mes.ShowDialog(this);
                }
                return;
            }
            using (FrmMemberDH f = new FrmMemberDH(_member))
            {
                f.ShowDialog(this);
                shuaxin();
            }
        }

        /// <summary>
        /// Gated by HY_JFTZ; the reload runs only when FrmMemberJftz returns OK.
        /// </summary>
        private void btn_tz_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            BaseResult br = new GrantBLL().IsGrant(BmFunction.HY_JFTZ);
            if (!br.Success && br.Level == ErrorLevel.Confirm)
            {
                using (FrmGrant form = new FrmGrant(BmFunction.HY_JFTZ))
                {
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            using (FrmMemberJftz f = new FrmMemberJftz(_member))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    shuaxin();
                }
            }
        }

        private void btn_gm_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            // No permission check here; the member is reloaded after the dialog closes, whatever
            // its result.
            using (FrmMemberCKBuy f = new FrmMemberCKBuy(_member))
            {
                f.ShowDialog(this);
                shuaxin();
            }
        }

        private void btn_ck_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            // Like the F5 action, this opens without a permission check and reloads the member
            // afterwards.
            using (FrmMemberCKCK f = new FrmMemberCKCK(_member))
            {
                f.ShowDialog(this);
                shuaxin();
            }
        }

        /// <summary>
        /// Confirms the selection: the member goes to the caller through TransfEvent and the form
        /// closes. Without a member nothing happens.
        /// </summary>
        private void btn_shopping_Click(object sender, EventArgs e)
        {
            if (_member != null)
            {
                if (DjqHelper.IsStart == "1")
                {
                    string str = "*选择会员 姓名:" + _member.baseinfo.name + " 手机:" + _member.baseinfo.phone;
                    new DjqHelper().Send(str, str.Length * 2, 0, 0);
                }
                TransfEvent.Invoke(_member);
                Close();
            }
        }

        /// <summary>
        /// Reloads _member by id through GetMemberByPhone with an empty phone, replaces the whole
        /// object, redraws it, and raises TransfEvent so the caller holds the fresh copy. A failed
        /// or empty result leaves the current member untouched.
        /// </summary>
        private void shuaxin()
        {
            this.DoWorkAsync(br =>
            {
                br = memberBLL.GetMemberByPhone("", _member.baseinfo.id);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    Member m;
                    if ((m = br.Data as Member) != null)
                    {
                        _member = m;
                        Setinfo(_member);
                        TransfEvent.Invoke(_member);
                    }
                }
            });
        }

        /// <summary>
        /// Both timers are optional: timers exists only after a birthday match, and
        /// timer_hy_shopshare only when pos_input_hy_byhand is 0.
        /// </summary>
        private void FrmMember_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (timers != null)
            {
                timers.Dispose();
            }
            if (timer_hy_shopshare!=null)//非常关键的，如果没有这一步，timer控件是不会销毁的，造成页面在销毁的状态下timer控件还在运行，会后台任务卡死
            {
                timer_hy_shopshare.Dispose();
            }
        }

        /// <summary>
        /// Starts the blinking notice when today matches hysr; otherwise it stops the timer and
        /// hides label1. Members with flag_nl 1 compare hysr with DateTimeUtil.LunarCalendar(now);
        /// others compare it with today as MMdd, so 5 March gives "0305". Errors are only logged.
        /// </summary>
        private void hysr()
        {
            try
            {
                if (_member != null)
                {
                    DateTime dateTime = DateTime.Now;
                    if (_member.baseinfo.flag_nl == 1)//农历
                    {
                        string nl = DateTimeUtil.LunarCalendar(dateTime);
                        if (_member.baseinfo.hysr == nl)
                        {
                            // The timer is created only while timers is null, so one instance per
                            // form serves both calendar branches.
                            if (timers == null)
                            {
                                timers = new Timer
                                {
                                    Interval = 500,
                                    Enabled = true
                                };
                                this.timers.Tick += new EventHandler(this.Timers_Tick);
                                timers.Start();
                            }
                        }
                        else
                        {
                            if (timers != null)
                            {
                                timers.Stop();
                            }
                            label1.Visible = false;
                        }
                    }
                    else if (_member.baseinfo.hysr == dateTime.ToString("MMdd"))//公历
                    {
                        if (timers == null)
                        {
                            timers = new Timer
                            {
                                Interval = 500,
                                Enabled = true
                            };
                            this.timers.Tick += new EventHandler(this.Timers_Tick);
                            timers.Start();
                        }
                    }
                    else
                    {
                        if (timers != null)
                        {
                            timers.Stop();
                        }
                        label1.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// 形象显示
        /// </summary>
        private void Timers_Tick(object sender, EventArgs e)
        {
            try
            {
                // Flipping Visible on every 500 ms tick makes label1 blink.
                label1.Visible = !label1.Visible;
            }
            catch (Exception ex)
            {
                Log.Error("Messages.Timers_Tick" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Created by hysr and disposed in FrmMember_FormClosed.
        /// </summary>
        private Timer timers;
        /// <summary>
        /// Picture-capture form used by btn_face_Click.
        /// </summary>
        private FrmMemberPicture _FrmMemberPicture;
        /// <summary>
        /// Face-recognition form, reused across openings until it is disposed.
        /// </summary>
        private FrmMemberFaceVerifyParent _FrmMemberFace;

        /// <summary>
        /// A read that returns non-empty text is placed in txtValue and run through the normal
        /// search, so it follows the same b_exec and CheckMember rules. A failed read shows the
        /// reader's message.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            try
            {
                var result = CardHelper.readCard();
                if (result.Success)
                {
                    if (result.Data != null && result.Data.ToString() != "")
                    {
                        txtValue.Text = result.Data.ToString();
                        btnMember_Click(null, null);
                    }
                }
                else
                {
                    using (Messages messages = new Messages(result.Message.FirstOrDefault(), true))
                    {
                        messages.ShowDialog();
                        return;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens FrmMemberHyUpgradeNew and reloads the member after it closes, whatever the result.
        /// </summary>
        private void btn_hyuplevel_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            using (FrmMemberHyUpgradeNew frm = new FrmMemberHyUpgradeNew(_member))
            {
                frm.ShowDialog(this);
                shuaxin();
            }
        }

        /// <summary>
        /// Applies only when pos_input_hy_byhand is 0. Ctrl+V is marked handled, and Backspace,
        /// Delete or an arrow key empties the whole box, so an entry can only be retyped in full;
        /// for example Backspace on "1234567" leaves "".
        /// </summary>
        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (pos_input_hy_byhand == 0)
            {
                if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
                {
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    txtValue.Text = "";
                }
            }
        }

        /// <summary>
        /// Same gates as btn_dh_Click, including the HY_DH permission code and the jf checks, but
        /// it opens FrmMemberDHQ.
        /// </summary>
        private void btn_dhq_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            BaseResult br = new GrantBLL().IsGrant(BmFunction.HY_DH);
            if (!br.Success && br.Level == ErrorLevel.Confirm)
            {
                using (FrmGrant form = new FrmGrant(BmFunction.HY_DH))
                {
                    if (form.ShowDialog(this) != DialogResult.OK) return;
                }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            if (_member.baseinfo.flag_jf == 0)
            {
                using (Messages mes = new Messages("当前会员没有积分功能，不能兑换", true))
                {
                    mes.ShowDialog(this);
                }
                return;
            }
            if (_member.jf.jf_qm <= 0)
            {
                using (Messages mes = new Messages("没有满足兑换的条件", true))
                {
                    mes.ShowDialog(this);
                }
                return;
            }
            using (FrmMemberDHQ f = new FrmMemberDHQ(_member))
            {
                f.ShowDialog(this);
                shuaxin();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the designer components; FrmMember_FormClosed disposes the two timers separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblYHQ = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.xLabel7 = new Utility.XLabel();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.keyboardXSmallGreen1 = new Utility.Controls.Keyboard.KeyboardXSmallGreen();
            this.xPanel3 = new Utility.XPanel();
            this.label_face = new System.Windows.Forms.Label();
            this.btn_shopping = new Utility.XLabel();
            this.memberDetail = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_dhq = new Utility.XLabel();
            this.btn_hyuplevel = new Utility.XLabel();
            this.fpl_member_zs = new System.Windows.Forms.FlowLayoutPanel();
            this.memberZc = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.memberZs = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.check_yh = new System.Windows.Forms.Label();
            this.check_level = new System.Windows.Forms.Label();
            this.check_card = new System.Windows.Forms.Label();
            this.check_phone = new System.Windows.Forms.Label();
            this.btn_ck = new Utility.XLabel();
            this.btn_gm = new Utility.XLabel();
            this.btn_tz = new Utility.XLabel();
            this.hyYxq = new System.Windows.Forms.Label();
            this.btn_dh = new Utility.XLabel();
            this.btn_tk = new Utility.XLabel();
            this.btn_cz = new Utility.XLabel();
            this.hyBirthday = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_ck = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.check_memberHeader = new System.Windows.Forms.PictureBox();
            this.check_name = new System.Windows.Forms.Label();
            this.lable22 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.je = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.jf = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.btnUnselect = new Utility.XLabel();
            this.label1 = new Utility.XLabel();
            this.xPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.fpl_member_zs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.check_memberHeader)).BeginInit();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lblTitle.Location = new System.Drawing.Point(16, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "选择会员";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(854, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(45, 45);
            this.btnClose.TabIndex = 100;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(242)))), ((int)(((byte)(234)))));
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xPanel4._Radius = 5;
            this.xPanel4.Controls.Add(this.label4);
            this.xPanel4.Location = new System.Drawing.Point(792, 68);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(79, 49);
            this.xPanel4.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.label4.Image = global::UI.Properties.Resources.btn_hycard;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 49);
            this.label4.TabIndex = 2;
            this.label4.Text = "   读卡(F7)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label8.Location = new System.Drawing.Point(689, -1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 37);
            this.label8.TabIndex = 1;
            this.label8.Text = "优惠券";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Visible = false;
            // 
            // lblYHQ
            // 
            this.lblYHQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblYHQ.BackColor = System.Drawing.Color.Transparent;
            this.lblYHQ.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHQ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.lblYHQ.Location = new System.Drawing.Point(741, -2);
            this.lblYHQ.Name = "lblYHQ";
            this.lblYHQ.Size = new System.Drawing.Size(45, 44);
            this.lblYHQ.TabIndex = 1;
            this.lblYHQ.Text = "0张";
            this.lblYHQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblYHQ.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::UI.Properties.Resources.searchback;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.btnClean);
            this.panel1.Controls.Add(this.xLabel7);
            this.panel1.Controls.Add(this.txtValue);
            this.panel1.Location = new System.Drawing.Point(496, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 64);
            this.panel1.TabIndex = 22;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.lblTips.Location = new System.Drawing.Point(18, 11);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(284, 41);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入会员卡号/手机号";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(270, 14);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // xLabel7
            // 
            this.xLabel7._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xLabel7._Border = 1;
            this.xLabel7._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.xLabel7._ForeColor = System.Drawing.Color.White;
            this.xLabel7._Radius = 10;
            this.xLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel7.BackColor = System.Drawing.Color.Transparent;
            this.xLabel7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel7.Location = new System.Drawing.Point(313, 8);
            this.xLabel7.Name = "xLabel7";
            this.xLabel7.Size = new System.Drawing.Size(62, 48);
            this.xLabel7.TabIndex = 20;
            this.xLabel7.Text = "查找";
            this.xLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel7.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtValue.Location = new System.Drawing.Point(11, 16);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(253, 32);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyDown);
            // 
            // keyboardXSmallGreen1
            // 
            this.keyboardXSmallGreen1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmallGreen1.Location = new System.Drawing.Point(494, 192);
            this.keyboardXSmallGreen1.Name = "keyboardXSmallGreen1";
            this.keyboardXSmallGreen1.Size = new System.Drawing.Size(384, 265);
            this.keyboardXSmallGreen1.TabIndex = 21;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(253)))), ((int)(((byte)(252)))));
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(182)))), ((int)(((byte)(150)))));
            this.xPanel3._Radius = 5;
            this.xPanel3.Controls.Add(this.label_face);
            this.xPanel3.Location = new System.Drawing.Point(693, 130);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(180, 47);
            this.xPanel3.TabIndex = 19;
            this.xPanel3.Click += new System.EventHandler(this.label_face_Click);
            // 
            // label_face
            // 
            this.label_face.BackColor = System.Drawing.Color.Transparent;
            this.label_face.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_face.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(182)))), ((int)(((byte)(150)))));
            this.label_face.Image = global::UI.Properties.Resources.icon_hy_face_green;
            this.label_face.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_face.Location = new System.Drawing.Point(10, 1);
            this.label_face.Name = "label_face";
            this.label_face.Size = new System.Drawing.Size(168, 43);
            this.label_face.TabIndex = 2;
            this.label_face.Text = "人脸识别(Ctrl+F)";
            this.label_face.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_face.Click += new System.EventHandler(this.label_face_Click);
            // 
            // btn_shopping
            // 
            this.btn_shopping._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.btn_shopping._Border = 0;
            this.btn_shopping._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.btn_shopping._ForeColor = System.Drawing.Color.White;
            this.btn_shopping._Radius = 1;
            this.btn_shopping.BackColor = System.Drawing.Color.Transparent;
            this.btn_shopping.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_shopping.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_shopping.Location = new System.Drawing.Point(329, 399);
            this.btn_shopping.Name = "btn_shopping";
            this.btn_shopping.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_shopping.Size = new System.Drawing.Size(145, 50);
            this.btn_shopping.TabIndex = 18;
            this.btn_shopping.Text = "去消费(Ent)";
            this.btn_shopping.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_shopping.Click += new System.EventHandler(this.btn_shopping_Click);
            // 
            // memberDetail
            // 
            this.memberDetail._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.memberDetail._Border = 0;
            this.memberDetail._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.memberDetail._ForeColor = System.Drawing.Color.White;
            this.memberDetail._Radius = 1;
            this.memberDetail.BackColor = System.Drawing.Color.Transparent;
            this.memberDetail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.memberDetail.Location = new System.Drawing.Point(173, 399);
            this.memberDetail.Name = "memberDetail";
            this.memberDetail.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.memberDetail.Size = new System.Drawing.Size(145, 50);
            this.memberDetail.TabIndex = 17;
            this.memberDetail.Text = "会员详情(Ctrl+N)";
            this.memberDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.memberDetail.Click += new System.EventHandler(this.btnMemberDetail_Click);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.BackgroundImage = global::UI.Properties.Resources.icon_vip_back;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel3.Controls.Add(this.btn_dhq);
            this.panel3.Controls.Add(this.btn_hyuplevel);
            this.panel3.Controls.Add(this.fpl_member_zs);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.check_yh);
            this.panel3.Controls.Add(this.check_level);
            this.panel3.Controls.Add(this.check_card);
            this.panel3.Controls.Add(this.check_phone);
            this.panel3.Controls.Add(this.btn_ck);
            this.panel3.Controls.Add(this.btn_gm);
            this.panel3.Controls.Add(this.btn_tz);
            this.panel3.Controls.Add(this.hyYxq);
            this.panel3.Controls.Add(this.btn_dh);
            this.panel3.Controls.Add(this.btn_tk);
            this.panel3.Controls.Add(this.btn_cz);
            this.panel3.Controls.Add(this.hyBirthday);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.lbl_ck);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.check_memberHeader);
            this.panel3.Controls.Add(this.check_name);
            this.panel3.Controls.Add(this.lable22);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.je);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.jf);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Location = new System.Drawing.Point(18, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(454, 323);
            this.panel3.TabIndex = 13;
            // 
            // btn_dhq
            // 
            this.btn_dhq._BackColor = System.Drawing.Color.Transparent;
            this.btn_dhq._Border = 1;
            this.btn_dhq._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_dhq._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_dhq._Radius = 1;
            this.btn_dhq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_dhq.BackColor = System.Drawing.Color.Transparent;
            this.btn_dhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_dhq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_dhq.Location = new System.Drawing.Point(176, 212);
            this.btn_dhq.Name = "btn_dhq";
            this.btn_dhq.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_dhq.Size = new System.Drawing.Size(89, 35);
            this.btn_dhq.TabIndex = 105;
            this.btn_dhq.Text = "兑换券(F8)";
            this.btn_dhq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_dhq.Click += new System.EventHandler(this.btn_dhq_Click);
            // 
            // btn_hyuplevel
            // 
            this.btn_hyuplevel._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(221)))));
            this.btn_hyuplevel._Border = 0;
            this.btn_hyuplevel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.btn_hyuplevel._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(125)))), ((int)(((byte)(0)))));
            this.btn_hyuplevel._Radius = 8;
            this.btn_hyuplevel.BackColor = System.Drawing.Color.Transparent;
            this.btn_hyuplevel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_hyuplevel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_hyuplevel.Location = new System.Drawing.Point(321, 21);
            this.btn_hyuplevel.Name = "btn_hyuplevel";
            this.btn_hyuplevel.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_hyuplevel.Size = new System.Drawing.Size(56, 27);
            this.btn_hyuplevel.TabIndex = 103;
            this.btn_hyuplevel.Text = "付费升级";
            this.btn_hyuplevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_hyuplevel.Click += new System.EventHandler(this.btn_hyuplevel_Click);
            // 
            // fpl_member_zs
            // 
            this.fpl_member_zs.BackColor = System.Drawing.Color.Transparent;
            this.fpl_member_zs.Controls.Add(this.memberZc);
            this.fpl_member_zs.Controls.Add(this.label24);
            this.fpl_member_zs.Controls.Add(this.memberZs);
            this.fpl_member_zs.Controls.Add(this.label2);
            this.fpl_member_zs.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.fpl_member_zs.Location = new System.Drawing.Point(163, 159);
            this.fpl_member_zs.Margin = new System.Windows.Forms.Padding(0);
            this.fpl_member_zs.Name = "fpl_member_zs";
            this.fpl_member_zs.Size = new System.Drawing.Size(125, 39);
            this.fpl_member_zs.TabIndex = 104;
            this.fpl_member_zs.Visible = false;
            // 
            // memberZc
            // 
            this.memberZc.BackColor = System.Drawing.Color.Transparent;
            this.memberZc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.memberZc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberZc.ForeColor = System.Drawing.Color.White;
            this.memberZc.Location = new System.Drawing.Point(68, 0);
            this.memberZc.Margin = new System.Windows.Forms.Padding(0);
            this.memberZc.Name = "memberZc";
            this.memberZc.Size = new System.Drawing.Size(57, 20);
            this.memberZc.TabIndex = 79;
            this.memberZc.Text = "0.00";
            this.memberZc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(8, 0);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 20);
            this.label24.TabIndex = 78;
            this.label24.Text = "正常账户:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberZs
            // 
            this.memberZs.BackColor = System.Drawing.Color.Transparent;
            this.memberZs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.memberZs.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberZs.ForeColor = System.Drawing.Color.White;
            this.memberZs.Location = new System.Drawing.Point(68, 20);
            this.memberZs.Margin = new System.Windows.Forms.Padding(0);
            this.memberZs.Name = "memberZs";
            this.memberZs.Size = new System.Drawing.Size(57, 20);
            this.memberZs.TabIndex = 81;
            this.memberZs.Text = "0.00";
            this.memberZs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 80;
            this.label2.Text = "赠送账户:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(236, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 20);
            this.label12.TabIndex = 77;
            this.label12.Text = "有效期：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(236, 82);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 20);
            this.label11.TabIndex = 76;
            this.label11.Text = "生日：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_yh
            // 
            this.check_yh.AccessibleName = "nolang";
            this.check_yh.BackColor = System.Drawing.Color.Transparent;
            this.check_yh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check_yh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.check_yh.ForeColor = System.Drawing.Color.White;
            this.check_yh.Location = new System.Drawing.Point(136, 109);
            this.check_yh.Name = "check_yh";
            this.check_yh.Size = new System.Drawing.Size(95, 20);
            this.check_yh.TabIndex = 75;
            this.check_yh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_level
            // 
            this.check_level.AccessibleName = "nolang";
            this.check_level.BackColor = System.Drawing.Color.Transparent;
            this.check_level.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check_level.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.check_level.ForeColor = System.Drawing.Color.White;
            this.check_level.Location = new System.Drawing.Point(136, 82);
            this.check_level.Name = "check_level";
            this.check_level.Size = new System.Drawing.Size(95, 20);
            this.check_level.TabIndex = 74;
            this.check_level.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_card
            // 
            this.check_card.AccessibleName = "nolang";
            this.check_card.BackColor = System.Drawing.Color.Transparent;
            this.check_card.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check_card.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.check_card.ForeColor = System.Drawing.Color.White;
            this.check_card.Location = new System.Drawing.Point(288, 55);
            this.check_card.Name = "check_card";
            this.check_card.Size = new System.Drawing.Size(148, 20);
            this.check_card.TabIndex = 73;
            this.check_card.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_phone
            // 
            this.check_phone.AccessibleName = "nolang";
            this.check_phone.BackColor = System.Drawing.Color.Transparent;
            this.check_phone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check_phone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.check_phone.ForeColor = System.Drawing.Color.White;
            this.check_phone.Location = new System.Drawing.Point(136, 55);
            this.check_phone.Name = "check_phone";
            this.check_phone.Size = new System.Drawing.Size(95, 20);
            this.check_phone.TabIndex = 72;
            this.check_phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_ck
            // 
            this.btn_ck._BackColor = System.Drawing.Color.Transparent;
            this.btn_ck._Border = 1;
            this.btn_ck._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_ck._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_ck._Radius = 1;
            this.btn_ck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ck.BackColor = System.Drawing.Color.Transparent;
            this.btn_ck.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_ck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_ck.Location = new System.Drawing.Point(374, 268);
            this.btn_ck.Name = "btn_ck";
            this.btn_ck.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_ck.Size = new System.Drawing.Size(73, 35);
            this.btn_ck.TabIndex = 71;
            this.btn_ck.Text = "查看(F6)";
            this.btn_ck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ck.Click += new System.EventHandler(this.btn_ck_Click);
            // 
            // btn_gm
            // 
            this.btn_gm._BackColor = System.Drawing.Color.Transparent;
            this.btn_gm._Border = 1;
            this.btn_gm._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_gm._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_gm._Radius = 1;
            this.btn_gm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_gm.BackColor = System.Drawing.Color.Transparent;
            this.btn_gm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_gm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_gm.Location = new System.Drawing.Point(291, 268);
            this.btn_gm.Name = "btn_gm";
            this.btn_gm.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_gm.Size = new System.Drawing.Size(73, 35);
            this.btn_gm.TabIndex = 70;
            this.btn_gm.Text = "购买(F5)";
            this.btn_gm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_gm.Click += new System.EventHandler(this.btn_gm_Click);
            // 
            // btn_tz
            // 
            this.btn_tz._BackColor = System.Drawing.Color.Transparent;
            this.btn_tz._Border = 1;
            this.btn_tz._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_tz._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_tz._Radius = 1;
            this.btn_tz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_tz.BackColor = System.Drawing.Color.Transparent;
            this.btn_tz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_tz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_tz.Location = new System.Drawing.Point(374, 212);
            this.btn_tz.Name = "btn_tz";
            this.btn_tz.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_tz.Size = new System.Drawing.Size(73, 35);
            this.btn_tz.TabIndex = 69;
            this.btn_tz.Text = "调整(F4)";
            this.btn_tz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_tz.Click += new System.EventHandler(this.btn_tz_Click);
            // 
            // hyYxq
            // 
            this.hyYxq.AccessibleName = "nolang";
            this.hyYxq.BackColor = System.Drawing.Color.Transparent;
            this.hyYxq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyYxq.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyYxq.ForeColor = System.Drawing.Color.White;
            this.hyYxq.Location = new System.Drawing.Point(288, 109);
            this.hyYxq.Name = "hyYxq";
            this.hyYxq.Size = new System.Drawing.Size(163, 20);
            this.hyYxq.TabIndex = 30;
            this.hyYxq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_dh
            // 
            this.btn_dh._BackColor = System.Drawing.Color.Transparent;
            this.btn_dh._Border = 1;
            this.btn_dh._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_dh._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_dh._Radius = 1;
            this.btn_dh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_dh.BackColor = System.Drawing.Color.Transparent;
            this.btn_dh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_dh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_dh.Location = new System.Drawing.Point(275, 212);
            this.btn_dh.Name = "btn_dh";
            this.btn_dh.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_dh.Size = new System.Drawing.Size(89, 35);
            this.btn_dh.TabIndex = 68;
            this.btn_dh.Text = "兑换商品(F3)";
            this.btn_dh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_dh.Click += new System.EventHandler(this.btn_dh_Click);
            // 
            // btn_tk
            // 
            this.btn_tk._BackColor = System.Drawing.Color.Transparent;
            this.btn_tk._Border = 1;
            this.btn_tk._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_tk._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_tk._Radius = 1;
            this.btn_tk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_tk.BackColor = System.Drawing.Color.Transparent;
            this.btn_tk.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_tk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_tk.Location = new System.Drawing.Point(374, 156);
            this.btn_tk.Name = "btn_tk";
            this.btn_tk.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_tk.Size = new System.Drawing.Size(73, 35);
            this.btn_tk.TabIndex = 67;
            this.btn_tk.Text = "退卡(F2)";
            this.btn_tk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_tk.Click += new System.EventHandler(this.btn_tk_Click);
            // 
            // btn_cz
            // 
            this.btn_cz._BackColor = System.Drawing.Color.Transparent;
            this.btn_cz._Border = 1;
            this.btn_cz._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_cz._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.btn_cz._Radius = 1;
            this.btn_cz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cz.BackColor = System.Drawing.Color.Transparent;
            this.btn_cz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_cz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_cz.Location = new System.Drawing.Point(291, 156);
            this.btn_cz.Name = "btn_cz";
            this.btn_cz.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_cz.Size = new System.Drawing.Size(73, 35);
            this.btn_cz.TabIndex = 66;
            this.btn_cz.Text = "充值(F1)";
            this.btn_cz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_cz.Click += new System.EventHandler(this.btn_cz_Click);
            // 
            // hyBirthday
            // 
            this.hyBirthday.AccessibleName = "nolang";
            this.hyBirthday.BackColor = System.Drawing.Color.Transparent;
            this.hyBirthday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyBirthday.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyBirthday.ForeColor = System.Drawing.Color.White;
            this.hyBirthday.Location = new System.Drawing.Point(288, 82);
            this.hyBirthday.Name = "hyBirthday";
            this.hyBirthday.Size = new System.Drawing.Size(151, 20);
            this.hyBirthday.TabIndex = 32;
            this.hyBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.label10.Location = new System.Drawing.Point(12, 255);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(430, 1);
            this.label10.TabIndex = 65;
            // 
            // lbl_ck
            // 
            this.lbl_ck.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ck.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(237)))), ((int)(((byte)(178)))));
            this.lbl_ck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_ck.Location = new System.Drawing.Point(59, 273);
            this.lbl_ck.Name = "lbl_ck";
            this.lbl_ck.Size = new System.Drawing.Size(134, 24);
            this.lbl_ck.TabIndex = 63;
            this.lbl_ck.Text = "0";
            this.lbl_ck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(94, 109);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 20);
            this.label27.TabIndex = 10;
            this.label27.Text = "优惠：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(237)))), ((int)(((byte)(178)))));
            this.label6.Location = new System.Drawing.Point(6, 271);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 26);
            this.label6.TabIndex = 64;
            this.label6.Text = "次卡：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(236, 55);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 20);
            this.label28.TabIndex = 11;
            this.label28.Text = "卡号：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(94, 82);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(44, 20);
            this.label23.TabIndex = 9;
            this.label23.Text = "等级：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label5.Image = global::UI.Properties.Resources.icon_vip;
            this.label5.Location = new System.Drawing.Point(384, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 32);
            this.label5.TabIndex = 9;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // check_memberHeader
            // 
            this.check_memberHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.check_memberHeader.BackgroundImage = global::UI.Properties.Resources.hy_header;
            this.check_memberHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.check_memberHeader.Location = new System.Drawing.Point(11, 21);
            this.check_memberHeader.Name = "check_memberHeader";
            this.check_memberHeader.Size = new System.Drawing.Size(75, 108);
            this.check_memberHeader.TabIndex = 1;
            this.check_memberHeader.TabStop = false;
            // 
            // check_name
            // 
            this.check_name.AccessibleName = "";
            this.check_name.AutoEllipsis = true;
            this.check_name.BackColor = System.Drawing.Color.Transparent;
            this.check_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check_name.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.check_name.ForeColor = System.Drawing.Color.White;
            this.check_name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.check_name.Location = new System.Drawing.Point(94, 21);
            this.check_name.Name = "check_name";
            this.check_name.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.check_name.Size = new System.Drawing.Size(223, 28);
            this.check_name.TabIndex = 2;
            this.check_name.Text = "会员姓名";
            this.check_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lable22
            // 
            this.lable22.BackColor = System.Drawing.Color.Transparent;
            this.lable22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lable22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lable22.ForeColor = System.Drawing.Color.White;
            this.lable22.Location = new System.Drawing.Point(94, 55);
            this.lable22.Name = "lable22";
            this.lable22.Size = new System.Drawing.Size(44, 20);
            this.lable22.TabIndex = 8;
            this.lable22.Text = "手机：";
            this.lable22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(237)))), ((int)(((byte)(178)))));
            this.label15.Location = new System.Drawing.Point(6, 159);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 26);
            this.label15.TabIndex = 37;
            this.label15.Text = "余额：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // je
            // 
            this.je.AutoEllipsis = true;
            this.je.BackColor = System.Drawing.Color.Transparent;
            this.je.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.je.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(237)))), ((int)(((byte)(178)))));
            this.je.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.je.Location = new System.Drawing.Point(59, 159);
            this.je.Name = "je";
            this.je.Size = new System.Drawing.Size(114, 26);
            this.je.TabIndex = 38;
            this.je.Text = "0.00";
            this.je.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(237)))), ((int)(((byte)(178)))));
            this.label16.Location = new System.Drawing.Point(6, 219);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 26);
            this.label16.TabIndex = 39;
            this.label16.Text = "积分：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jf
            // 
            this.jf.BackColor = System.Drawing.Color.Transparent;
            this.jf.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(237)))), ((int)(((byte)(178)))));
            this.jf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jf.Location = new System.Drawing.Point(59, 221);
            this.jf.Name = "jf";
            this.jf.Size = new System.Drawing.Size(129, 24);
            this.jf.TabIndex = 36;
            this.jf.Text = "0";
            this.jf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.label9.Location = new System.Drawing.Point(10, 202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(430, 1);
            this.label9.TabIndex = 40;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(253)))), ((int)(((byte)(252)))));
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(182)))), ((int)(((byte)(150)))));
            this.xPanel1._Radius = 5;
            this.xPanel1.Controls.Add(this.label20);
            this.xPanel1.Location = new System.Drawing.Point(499, 130);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(180, 47);
            this.xPanel1.TabIndex = 9;
            this.xPanel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(182)))), ((int)(((byte)(150)))));
            this.label20.Image = global::UI.Properties.Resources.icon_hy_add_green;
            this.label20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Location = new System.Drawing.Point(10, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(167, 45);
            this.label20.TabIndex = 2;
            this.label20.Text = "新增会员(Ctrl+M)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // btnUnselect
            // 
            this.btnUnselect._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.btnUnselect._Border = 0;
            this.btnUnselect._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.btnUnselect._ForeColor = System.Drawing.Color.White;
            this.btnUnselect._Radius = 1;
            this.btnUnselect.BackColor = System.Drawing.Color.Transparent;
            this.btnUnselect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUnselect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btnUnselect.Location = new System.Drawing.Point(18, 399);
            this.btnUnselect.Name = "btnUnselect";
            this.btnUnselect.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btnUnselect.Size = new System.Drawing.Size(145, 50);
            this.btnUnselect.TabIndex = 16;
            this.btnUnselect.Text = "取消选择(Del)";
            this.btnUnselect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnselect.Click += new System.EventHandler(this.btnUnselect_Click);
            // 
            // label1
            // 
            this.label1._BackColor = System.Drawing.Color.White;
            this.label1._Border = 1;
            this.label1._BorderColor = System.Drawing.Color.Red;
            this.label1._ForeColor = System.Drawing.Color.Red;
            this.label1._Radius = 15;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(153, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 21);
            this.label1.TabIndex = 102;
            this.label1.Text = "今天是此会员生日";
            this.label1.Visible = false;
            // 
            // FrmMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(902, 474);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblYHQ);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.keyboardXSmallGreen1);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btn_shopping);
            this.Controls.Add(this.btnUnselect);
            this.Controls.Add(this.memberDetail);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.xPanel4);
            this.Name = "FrmMember";
            this.Text = "FrmMember";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMember_FormClosed);
            this.Load += new System.EventHandler(this.FrmMember_Load);
            this.xPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.fpl_member_zs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.check_memberHeader)).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Designer controls. Setinfo writes check_name, check_card, check_phone, check_level,
        /// check_yh, hyBirthday, hyYxq, je, jf, lbl_ck, memberZc and memberZs; label1 is the
        /// blinking birthday notice and fpl_member_zs holds the two split amounts.
        /// </summary>
        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.Label lblYHQ;
        private System.Windows.Forms.Label label8;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.Label label4;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label label20;
        private XLabel btnUnselect;
        private System.Windows.Forms.Label hyYxq;
        private System.Windows.Forms.Label hyBirthday;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label je;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label jf;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_face;
        private System.Windows.Forms.Label lbl_ck;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label check_name;
        private System.Windows.Forms.PictureBox check_memberHeader;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lable22;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private XLabel btn_shopping;
        private XLabel memberDetail;
        private XLabel btn_ck;
        private XLabel btn_gm;
        private XLabel btn_tz;
        private XLabel btn_dh;
        private XLabel btn_tk;
        private XLabel btn_cz;
        private Utility.XPanel xPanel3;
        private XLabel xLabel7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label check_yh;
        private System.Windows.Forms.Label check_level;
        private System.Windows.Forms.Label check_card;
        private System.Windows.Forms.Label check_phone;
        private Utility.Controls.Keyboard.KeyboardXSmallGreen keyboardXSmallGreen1;
        private System.Windows.Forms.Panel panel1;
        private XLabel label1;
        private System.Windows.Forms.FlowLayoutPanel fpl_member_zs;
        private System.Windows.Forms.Label memberZc;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label memberZs;
        private System.Windows.Forms.Label label2;
        private XLabel btn_hyuplevel;
        private XLabel btn_dhq;
    }
}
