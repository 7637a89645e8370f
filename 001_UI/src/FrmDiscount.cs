/*
 * Lets a cashier set a discount rate for one sale line and hands the updated line back through
 * TransfEvent. The constructor fills the name, price and picture, builds the preset buttons from
 * the settings ini and stores the permission result in res. Load then runs check(), which closes
 * the form when the line cannot be discounted or permission is refused. Preset buttons or typing
 * fill txtValue, and Enter calls btnConfirm_Click, which reruns check(), validates the rate, logs
 * it, writes flag_zk and zk and raises the event.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Controls;
namespace UI
{
    public partial class FrmDiscount : FormBase
    {
        /// <summary>
        /// lines is only used to total je_ys for the special log; id and dh are passed through to
        /// that log unchanged.
        /// </summary>
        public FrmDiscount(Line line,List<Line> lines,string id,string dh)
        {
            InitializeComponent();
            _Radius = 15;
            // All later reads and the final writes of flag_zk and zk go to _line, the result of
            // Mapper, and TransfEvent hands that object back.
            _line = line.Mapper<Line, Line>();
            lblMc.Text = _line?.mc;
            lblDj.Text = _line?.dj.Digit(_dj_digit).ToString();
            var path = PublicUtil.PicPath;
            _lines = lines;
            _id = id;
            _dh = dh;
            // When the picture directory is missing, the designer's default image and centred
            // layout stay in place.
            if (Directory.Exists(path))
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] files = dir.GetFiles();
                // Takes the first file whose name contains the item id. An id_sp of "0" never
                // matches, so such lines fall back to the default image.
                var file = files?.FirstOrDefault(t => t.Name.Contains(_line.id_sp) && _line.id_sp!= "0");
                if (file != null)
                {
                    pictureBox1.BackgroundImage = StreamUtil.ReadImageFile(file.FullName) ?? Properties.Resources.image_default;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                    pictureBox1.BackColor = Color.Transparent;
                }
                else
                {
                    pictureBox1.BackgroundImage = Properties.Resources.image_default;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Center;
                    pictureBox1.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");

                }
            }
            // Runs after InitializeComponent so that flDiscount exists when the preset buttons are
            // added.
            SetCustomDiscount();
            // res must be filled before Load fires, because check() decides from it whether to ask
            // for a grant, refuse, or continue.
            res = new GrantBLL().IsGrant(Model.Enums.BmFunction.付款金额控制);
        }

        private Line _line;
        /// <summary>
        /// Set by check() from res.Data; its maxvalue is the lowest discount rate the role may
        /// give, and an empty maxvalue disables both role checks in btnConfirm_Click.
        /// </summary>
        Tb_Role_Pos_Function _role_Pos_Function;
        private List<Line> _lines;
        string _id = "", _dh = "";

        public delegate void TransfDelegate(Line line);
        public event TransfDelegate TransfEvent;

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Preset buttons only copy their text into txtValue; nothing is applied until Enter
        /// confirms.
        /// </summary>
        private void XLabel_Click(object sender, EventArgs e)
        {
            if (sender is XLabel lab)
            {
                txtValue.Text = lab.Text;
            }
        }

        /// <summary>
        /// The placeholder label sits over the text box, so a click on it moves focus to the real
        /// input.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // Hides the placeholder as soon as there is any text, and shows it again when the
                // box is emptied.
                lblTips.Visible = txtValue.Text.Length < 1;
            }
        }

        /// <summary>
        /// Both keys are still passed to the base handler after being acted on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.btnConfirm_Click(this.txtValue.Text);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        } 

        /// <summary>
        /// 确定按钮
        /// </summary>
        public void btnConfirm_Click(string sval)
        {
            // check() runs again here, so its messages and any grant prompt can appear a second
            // time on confirm.
            if (!check())
            {
                return;
            }
            // Unparsable text leaves value at 0, which the range test below rejects.
            decimal.TryParse(sval, out decimal value);
            if (value < 0.01M || value > 1.00M)
            {
                using (var m = new Messages("折扣范围为0.01-1.00，请重新输入", true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Example: maxvalue 0.8 rejects a rate of 0.75 outright. With dj_ls 10 and dj 9 the
            // floor is 8.00, so a rate of 0.85 gives 7.65 and is also rejected.
            if (_role_Pos_Function != null && _role_Pos_Function.maxvalue != "")
            {
                decimal maxvalue = decimal.Parse(_role_Pos_Function.maxvalue);
                if (value < maxvalue)
                {
                    using (var m = new Messages($"单品折扣不能小于{maxvalue}", true))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                var yzzk = ((_line.dj_ls * maxvalue)).Digit(_dj_digit);
                if ((_line.dj * value).Digit(_dj_digit) < yzzk)
                {
                    using (var m = new Messages($"超出单品打折最大值：{maxvalue},请重新输入！", true))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
            }
            // The shop check receives the discounted unit price. When isBlock is set, a non-empty
            // hint stops the save, and an empty hint lets it through.
            var hint = new Tb_ShopspBLL().shopsp_dj_min_check(_line,(value * _line.dj), out bool isBlock);
            if (isBlock)
            {
                if (hint!="")
                {
                    using (var m = new Messages(hint, true))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
            }
            else
            {
                // A non-blocking hint only warns: the save goes on only when the user answers OK,
                // and the hint is then logged.
                if (hint!="")
                {
                    using (var m = new Messages(hint, false, false, "是", "否"))
                    {
                        if(m.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    Log.Info("设置折扣," + hint);
                }              
            }
            Log.Info($"设置折扣, 商品({_line.bm}-{_line.mc}) 原折扣: {_line.zk} 现折扣: {value} 原金额: {_line.je} 现金额: {_line.je * value}");
            // The special log records the total je_ys of all lines and the line amount before and
            // after the rate.
            new Tb_SpecialLogBLL().Add(Model.Enums.SpecialLogType.打折, _id, _dh, _lines.Sum(a => a.je_ys), _line, $"金额:{_line.je}", $"折扣:{value},金额:{_line.je * value}");
            if (DjqHelper.IsStart == "1")
            {
                var s1 = $"*商品[{_line.bm}] 折扣修改为:{value}";
                // The length argument is twice the message's character count.
                new DjqHelper().Send(s1, s1.Length * 2);
            }
            // Only the flag and the rate are changed here; the form never recalculates prices, so
            // subscribers must apply the new zk.
            _line.flag_zk = 1;
            _line.zk = value;
            TransfEvent.Invoke(_line);
            this.Close();
        }

        /// <summary>
        /// Replaced in the constructor by the IsGrant result, and later by the result returned from
        /// FrmGrant.
        /// </summary>
        Model.BaseResult res = new BaseResult();
        private void btnEdit_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmDiscountCustom())
            {
                // After the editor reports a change, the presets are rebuilt from the ini so the
                // new values show at once.
                frm.TransfEvent += (Line res) => 
                {
                    SetCustomDiscount();
                };
                frm.ShowDialog(this);
            }
        }

        private void SetCustomDiscount()
        {
            var ini = new IniUtil(PublicUtil.SettingIni);
            // An empty or missing key is seeded with four rates and five blank slots; the blanks
            // are filtered out below.
            if (string.IsNullOrEmpty(ini.GetValue("Remember", "CustomDiscount")))
            {
                ini.SetValue("Remember", "CustomDiscount", "0.95,0.90,0.85,0.80,,,,,");
            }
            var val = ini.GetValue("Remember", "CustomDiscount").Split(',').Where(s => !string.IsNullOrEmpty(s)).ToList();
            flDiscount.RemoveControls();
            // Each button is 86 wide plus a 6 margin, 92 in all, so a 379-wide panel holds four
            // per row; a fifth value needs a second row and the height 107.
            flDiscount.Height = val.Count > 4 ? 107 : 54;
            foreach (var item in val)
            {
                var txt_lab = new XLabel()
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _ForeColor = Color.FromArgb(102, 102, 102),
                    _Radius = 8,
                    Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    Location = new System.Drawing.Point(61, 257),
                    Size = new System.Drawing.Size(86, 45),
                    TabIndex = 15,
                    Text = item,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Margin = new Padding(6, 6, 0, 0)
                };
                // The fixed Location is overridden, because the flow panel arranges its children
                // itself.
                txt_lab.Click += XLabel_Click;
                flDiscount.Controls.Add(txt_lab);
                
            }
        }
        private void FrmDiscount_Load(object sender, EventArgs e)
        {
            if (!check())
            {
                Close();
            }
        }

        /// <summary>
        /// Rules are checked in order: no-discount flag, gift, special price, discount code, time
        /// card, member price with the shop switch on. The first rule that matches shows its
        /// message and returns false.
        /// </summary>
        private bool check()
        {
            //查询商品档案此商品是否允许打折(Flag_NoZK = 1 不允许打折, Flag_NoZK = 0 允许打折)
            if (_line.flag_nozk == 1)
            {
                using (var m = new Messages("该商品不允许打折", false))
                {
                    m.ShowDialog();
                    return false;
                }
            }
            else
            {
                if (_line.flag_zs)
                {
                    using (var m = new Messages("赠送商品不允许修改", false))
                    {
                        m.ShowDialog();
                        return false;
                    }
                }
                else
                {
                    if (_line.dj_tj > 0)
                    {
                        using (var m = new Messages("特价商品不允许打折", false))
                        {
                            m.ShowDialog();
                        }

                        return false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(_line.zkm))
                        {
                            using (var m = new Messages("折扣码商品不允许打折", false))
                            {
                                m.ShowDialog();
                            }
                            return false;
                        }
                        else
                        {
                            if (_line.id_timecard != "")
                            {
                                using (var m = new Messages("使用会员次卡消费,不允许打折", false))
                                {
                                    m.ShowDialog();
                                    return false;
                                }
                            }else if (_line.is_dj_hy == 1 && new BLL.Ts_Parm_ShopBLL().Get("pos_notallow_zk_with_hyj") == "1")
                            {
                                // This rule applies only when the shop parameter is "1"; otherwise
                                // member-price lines may be discounted.
                                using (var m = new Messages("已享受会员价的商品不允许手工折扣和优惠!", true))
                                {
                                    m.ShowDialog();
                                    return false;
                                }
                            }

                            // A warning-level refusal can be overridden by an authorised user in
                            // FrmGrant, whose event replaces res; any other refusal shows its
                            // first message and stops.
                            if (!res.Success && res.Level == Model.Enums.ErrorLevel.警告)
                            {
                                using (var frm = new FrmGrant(Model.Enums.BmFunction.付款金额控制))
                                {
                                    frm.TransfEvent += delegate (BaseResult br)
                                    {
                                        res = br;

                                    };
                                    // Cancelling the grant dialog rejects the discount even if res
                                    // was changed.
                                    if (frm.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return false;
                                    }
                                }
                            }
                            else if (!res.Success)
                            {
                                using (var m = new Messages(res.Message.FirstOrDefault(), false))
                                {
                                    m.ShowDialog();
                                    return false;
                                }
                            }
                            // After a grant, the role limits come from the authorising result
                            // rather than the cashier's own.
                            _role_Pos_Function = res.Data as Tb_Role_Pos_Function;
                            
                        }
                    }
                }
                return true;
            }
        }
    }
}
