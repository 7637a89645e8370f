/*
 * Shows a member's points-for-coupon exchange list as pages of prebuilt cards, with the member's
 * masked phone, name and point balance in a strip below. On load the cards are built once, the
 * member record is refreshed and the first page is requested. Each request goes through
 * DoWorkAsync: its first delegate calls MemberBLL and returns the result, and its second delegate
 * applies that result to the controls. FillBody maps each returned item onto a card by finding
 * child controls by name, and stores the item in the Tag of both the card and its button. The
 * paging arrows and the search box change _bodyindex and _keyword and request again; an exchange
 * click fetches the coupon detail, opens FrmMemberDHQDetail, and refreshes the balance when that
 * dialog returns OK.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    /// <summary>
    /// 积分兑换券
    /// </summary>
    public partial class FrmMemberDHQ : FormBase
    {
        /// <summary>
        /// Sets both how many cards BuildBody creates and the pageSize that getdata sends, so the
        /// two always match; FillBody can show at most this many items from one response.
        /// </summary>
        private int _bodysize = 8; //每页8条数据
        #region 成员变量

        #region 会员信息
        /// <summary>
        /// Member passed in by the caller; initmenber overwrites its je and jf with fresh values,
        /// and jf.jf_qm is the balance that each coupon's jf_use is compared against.
        /// </summary>
        private Member _member; //会员信息
        #endregion

        #region 订单信息
        /// <summary>
        /// Last deserialized list response, with its rList already sorted newest first by getdata.
        /// </summary>
        private JfConvertQ _jfConvertQ;
        #endregion

        private string sort_field = string.Empty;

        #endregion

        #region 构造函数
        public FrmMemberDHQ(Member member)
        {
            _Radius = 15;
            InitializeComponent();
            _member = member;

            // Does nothing on the first page (index 0); otherwise steps back one page and reloads
            // using the last searched keyword.
            bodyPrevious.Click += (o, ee) =>
            {
                if (_bodyindex < 1) return;
                _bodyindex--;
                getdata(_keyword);
            };

            // Steps forward one page and reloads using the last searched keyword.
            bodyNext.Click += (o, ee) => {
                _bodyindex++;
                getdata(_keyword);
            };
        }

        /// <summary>
        /// Current page index; it starts at 0, is sent unchanged as page, and is reset to 0 by each
        /// new search.
        /// </summary>
        private int _bodyindex = 0;
        /// <summary>
        /// Keyword reused by the paging arrows; only btnQuickSearch_Click sets it.
        /// </summary>
        private string _keyword = string.Empty;
        #endregion

        #region 窗体事件

        #region Load
        private void FrmMemberDHQ_Load(object sender, EventArgs e)
        {
            // In practice mode a message is shown and Close is called.
            if (ParamController.test_model)
            {
                using (var fm = new Messages("练习模式,不能使用此功能"))
                {
                    fm.ShowDialog(this);
                }
                this.Close();
            }
            // Undocking lets body keep a fixed size inside the scrollable bodys panel; its height
            // is then set to its own client height before the cards are built.
            body.Dock = DockStyle.None;
            body.Width = body.Width;
            body.Height = body.ClientSize.Height;
            // Order matters: the cards must exist before getdata's result reaches FillBody,
            // because FillBody only fills controls that are already in body.
            BuildBody(body);
            initmenber();
            getdata();
        }

        /// <summary>
        /// Refreshes the member's balance from the server, then shows the masked phone, the name
        /// and the point balance. The second step runs whether or not the fetch succeeded; after a
        /// failure it shows the values the member already had.
        /// </summary>
        private void initmenber()
        {
            this.DoWorkAsync(br =>
            {
                // Without an id no call is made, and the incoming result object is passed through
                // unchanged.
                if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                {
                    br = new MemberBLL().GetMemberById(_member?.baseinfo?.id);
                    if (br.Success)
                    {
                        // Only je and jf are copied into the existing member, so the baseinfo used
                        // for the phone and name stays as it was passed in.
                        if (br.Data is Member me)
                        {
                            _member.je = me.je;
                            _member.jf = me.jf;
                        }
                    }
                }
                return br;
            }, (br) =>
            {
                string phone = _member?.baseinfo?.phone;
                if (!string.IsNullOrEmpty(phone))
                {
                    // Only 11-character numbers are masked: characters 4 to 7 become asterisks, so
                    // 12345678901 becomes 123****8901. Numbers of other lengths are shown as they
                    // are.
                    if (phone.Length == 11)
                    {
                        phone=phone.Substring(0,3)+ "****" + phone.Substring(7);
                    }
                }
                this.lbl_phone.Text = phone;
                this.lbl_mc.Text = _member?.baseinfo?.name;
                // Shows jf.jf_qm, the same balance that FillBody and Btn_dh_Click compare coupon
                // costs against.
                this.lbl_jf.Text = _member.jf.jf_qm.ToString();
            });
        }

        /// <summary>
        /// Requests one page of exchangeable coupons for the member's id_hyfl and the given
        /// keyword, then fills the cards or shows the first error message. Nothing is requested
        /// when the member has no id.
        /// </summary>
        private void getdata(string keyword ="")
        {
            if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
            {

                this.DoWorkAsync(br =>
                {
                    var param = new Hashtable();
                    // The page index is read from the field when the work runs, which is why the
                    // arrow handlers change _bodyindex before calling here.
                    param.Add("page", _bodyindex);
                    param.Add("pageSize", _bodysize);
                    param.Add("id_hyfl_interface", _member?.baseinfo?.id_hyfl);
                    param.Add("keyword", keyword);

                    br = new MemberBLL().GetJfDhList(param);
                    return br;
                }, (br) =>
                {
                    //填充内容
                    if (br.Success)
                    {
                        // The response data is turned into a string and parsed into JfConvertQ.
                        // rList is then ordered by rq_create, newest first, before the cards are
                        // filled.
                        var data = JsonConvert.DeserializeObject<JfConvertQ>(br.Data.ToString());
                        _jfConvertQ = data;
                        _jfConvertQ.rList = _jfConvertQ.rList.OrderByDescending(a=>a.rq_create).ToList();
                        FillBody(body, _jfConvertQ.rList);
                    }
                    else
                    {
                        var ex = "获取积分兑换券失败";
                        // Falls back to the default text when the first message is null or empty.
                        if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                        {
                            ex = br.Message.FirstOrDefault();
                        }
                        using (var fm = new Messages(ex))
                        {
                            fm.ShowDialog(this);
                        }
                    }
                });


            }
        }
        /// <summary>
        /// 生成订单信息内容
        /// </summary>
        /// <param name="body"></param>
        private void BuildBody(FlowLayoutPanel body)
        {
            // Builds the cards only once; any later call returns at once because body already has
            // children.
            if (body.Controls.Count > 0)
                return;
            body.Controls.Clear();
            var tmpWidth = body.Width;
            // Creates _bodysize hidden cards of 290 by 230 pixels, and FillBody later shows the
            // ones that receive an item. Every text set here is placeholder content that FillBody
            // replaces.
            for (var k = 1; k <= _bodysize; k++)
            {
                var content = new XPanel
                {
                    _Radius=8,
                    Name = "content",
                    _BackColor = Color.White,
                    Margin = new Padding(5, 5, 5, 5),
                    Location = new Point(0, 1),
                    Size = new Size(290,230),
                    Visible=false,
                    AccessibleName= "content_"+k,
                };
                // Coupon image block, centred horizontally at (290 - 265) / 2 = 12 pixels from the
                // left and 20 pixels from the top.
                Panel bm = new Panel
                {
                    AccessibleName="nolang",
                    Name = "bm",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F,FontStyle.Regular,GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(265, 95),
                    Text = "back_coupon",
                    BackgroundImage= Resources.back_coupon,
                    Location = new Point((content.Width-265)/2, 20)
                };
                // The Name values of these child labels are the keys FillBody looks up with
                // Controls.Find, so renaming one stops that field from being filled.
                var je_zk_coupon = new Label
                {
                    AccessibleName = "nolang",
                    Name = "je_zk_coupon",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 22F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(255, 153, 0),
                    Size = new Size(95, 50),
                    Location = new Point(10,20),
                    Text="￥5",
                    TextAlign = ContentAlignment.MiddleLeft
                };
                var use_je_coupon = new Label
                {
                    AccessibleName = "nolang",
                    Name = "use_je_coupon",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(255, 153, 0),
                    Size = new Size(95, 22),
                    Text="满49可用",
                    TextAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(10, 70)
                };
                // Width is 265 - 90 = 175 pixels, placed at x 105 to the right of the amount
                // labels.
                var use_sp_coupon = new Label
                {
                    AccessibleName = "nolang",
                    Name = "use_sp_coupon",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0, 0, 0),
                    Size = new Size(bm.Width-90, 50),
                    Text = "全场商品满16-15",
                    TextAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(105, 10)
                };
                var rq = new Label
                {
                    AccessibleName = "nolang",
                    Name = "rq",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121,121,121),
                    Size = new Size(160, 22),
                    Text = "2025.04.01-2025.04.01",
                    TextAlign = ContentAlignment.MiddleLeft,
                    Location=new Point(105,60)
                };
                bm.Controls.Add(je_zk_coupon);
                bm.Controls.Add(use_je_coupon);
                bm.Controls.Add(use_sp_coupon);
                bm.Controls.Add(rq);
                content.Controls.Add(bm);


                // Coupon name below the image block: bm.Bottom + 20 = 20 + 95 + 20 = 135 pixels
                // from the top, so its bottom edge is at 165.
                var use_sp_coupon_1 = new Label
                {
                    AccessibleName = "nolang",
                    Name = "use_sp_coupon_1",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0, 0, 0),
                    Size = new Size(content.Width-20, 30),
                    Text = "全场商品满16-15",
                    TextAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(10, bm.Bottom+20)
                };

                // Holds the cost and the points caption side by side at y 165 + 20 = 185. As a
                // FlowLayoutPanel it places its children itself, so their own Location values do
                // not decide where they appear.
                FlowLayoutPanel flowLayoutPanel5 = new FlowLayoutPanel();
                flowLayoutPanel5.Size = new Size(180, 35);
                flowLayoutPanel5.Location = new Point(10, use_sp_coupon_1.Bottom+20);
                content.Controls.Add(use_sp_coupon_1);
                Label need_jf = new Label
                {
                    AccessibleName = "nolang",
                    Name = "need_jf",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 24F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(30,180,152),
                    Size = new Size(327, 30),
                    Text = "588",
                    TextAlign= ContentAlignment.MiddleLeft,
                    AutoSize = true,
                    Location=new Point(10, use_sp_coupon_1.Bottom+10)
                };
                Label jf = new Label
                {
                    AccessibleName = "nolang",
                    Name = "use_sp_coupon_1",
                    Margin = new Padding(0, 10, 0, 0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Size = new Size(327, 30),
                    Text = "积分",
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = true,
                    Location=new Point(5,content.Height-40-10)
                };

                // Exchange button, 20 pixels in from the right and bottom edges: x = 290 - 95 - 20
                // = 175 and y = 230 - 40 - 20 = 170.
                var Btn_dh = new XLabel
                {
                    _Radius = 8,
                    _BackColor = Color.FromArgb(30,180,152),
                    _ForeColor=Color.FromArgb(255,255,255),
                    AccessibleName = "nolang",
                    Name = "btn_dh",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Size = new Size(95, 40),
                    Text = "兑换",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Location=new Point(content.Width - 95 - 20, content.Height - 40 - 20)
                };
                body.Controls.Add(content);
                content.Controls.Add(Btn_dh);
                content.Controls.Add(flowLayoutPanel5);
                flowLayoutPanel5.Controls.Add(need_jf);
                flowLayoutPanel5.Controls.Add(jf);
                // Every card's button shares one handler, which reads the clicked coupon from the
                // Tag that FillBody sets on the button.
                Btn_dh.Click += Btn_dh_Click;
            }

        }

        /// <summary>
        /// Checks the balance again before any request, so a click on a button showing 积分不足, or on
        /// a button with no item, does nothing.
        /// </summary>
        private void Btn_dh_Click(object sender, EventArgs e)
        {
            Control ll = sender as Control;
            JfConvertQItem item = ll.Tag as JfConvertQItem;
            if (item == null) return;
            if (item.jf_use > _member.jf.jf_qm) return;
            this.DoWorkAsync(br =>
            {
                var param = new Hashtable();
                param.Add("id_hy_interface", _member?.baseinfo?.id);
                param.Add("id", item.id);

                // Fetches the detail for this member's id and the coupon's id.
                br = new MemberBLL().GetJfDhOneData(param);
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    var 积分兑换信息 = JsonConvert.DeserializeObject<JfConvertQDetail>(br.Data.ToString());
                    using (var fm = new FrmMemberDHQDetail(_member,item, 积分兑换信息))
                    {
                        // Only an OK result refreshes the balance label; the cards keep their
                        // current button states until the list is loaded again.
                        if (fm.ShowDialog(this)==DialogResult.OK)
                        {
                            this.initmenber();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 填充优惠券
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        private void FillBody(FlowLayoutPanel container, List<JfConvertQItem> list,List<JfConvertQItem> filterlist =null,JfConvertQItem select_sp =null)
        {
            // Gray up arrow on the first page, green on any later page.
            if (_bodyindex <= 0)
            {
                bodyPrevious.Image = Resources.btn_gray_up;
            }
            else
            {
                bodyPrevious.Image = Resources.btn_green_up;
            }
            // The down arrow is green only while the list holds more items than the pages up to
            // this one cover. On page 0 with 8 per page, 20 items gives 8 < 20 and a green arrow,
            // while 8 items gives a gray one.
            if ((_bodyindex + 1) * _bodysize < list.Count)
            {
                bodyNext.Image = Resources.btn_green_down;
            }
            else
            {
                bodyNext.Image = Resources.btn_gray_down;
            }
            // A null list becomes empty, and a non-null filterlist takes its place for display;
            // the calls shown here pass only the list.
            List<JfConvertQItem> query  = list??(new List<JfConvertQItem>());
            if (filterlist != null)
            {
                query = filterlist;
            }
            // The empty-list picture is shown when there is nothing to display.
            panelNoData.Visible = query.Count() <= 0;
            // Walks the prebuilt cards, not the items: card i gets item i, extra cards are hidden,
            // and items beyond the card count are not shown.
            for (var i = 0; i < container.Controls.Count; i++)
            {
                JfConvertQItem obj = null;
                if (query.Count > i)
                {
                    obj = query[i];
                }
                var control = container.Controls[i];
                if (obj == null)
                {
                    control.Visible = false;
                    continue;
                }

                control.Visible = true;

                // Find with true also searches nested controls, so the labels inside the image
                // block and the flow panel are reached. A missing name gives null, and that field
                // is skipped.
                var je_zk_coupon = control.Controls.Find("je_zk_coupon", true).FirstOrDefault();
                var use_je_coupon = control.Controls.Find("use_je_coupon", true).FirstOrDefault();
                var use_sp_coupon = control.Controls.Find("use_sp_coupon", true).FirstOrDefault();
                var rq = control.Controls.Find("rq", true).FirstOrDefault();
                var use_sp_coupon_1 = control.Controls.Find("use_sp_coupon_1", true).FirstOrDefault();
                var need_jf = control.Controls.Find("need_jf", true).FirstOrDefault();
                var Btn_dh = control.Controls.Find("btn_dh", true).FirstOrDefault();

                string je_zk_coupon_text = "";
                string use_je_coupon_text = "";
                // Type 1 shows the money symbol and the amount, type 2 shows the discount rate
                // with 折, and type 4 shows the fixed text 商品券. Any other type leaves the amount
                // text empty. For types 1 and 2, a threshold of 0 gives no threshold line;
                // otherwise, for example, 49 becomes 满49可用 through LangUtil.
                switch (obj.flag_type_coupon)
                {
                    case 1:
                        je_zk_coupon_text =string.Format("{0}{1}",ParamController._money_symbol, obj.je_coupon);
                        use_je_coupon_text = obj.use_je_coupon == 0 ? "" : string.Format("{0}{1}{2}", LangUtil.GetLanguageText("满"), obj.use_je_coupon,LangUtil.GetLanguageText("可用"));
                        break;
                    case 2:
                        je_zk_coupon_text =string.Format("{0}{1}",obj.zk_coupon,LangUtil.GetLanguageText("折"));
                        use_je_coupon_text = obj.use_je_coupon == 0 ? "" : string.Format("{0}{1}{2}",LangUtil.GetLanguageText("满"),  obj.use_je_coupon,LangUtil.GetLanguageText("可用"));
                        break;
                    case 4:
                        je_zk_coupon_text ="商品券";
                        break;
                    default:
                        break;
                }
                var use_sp_coupon_text = obj.mc_coupon;
                var use_sp_coupon_1_text = obj.mc_coupon;
                // Validity range in year.month.day form, start date first and end date second.
                var rq_text = obj.rq_b_coupon.ToString("yyyy.MM.dd") + "-" + obj.rq_e_coupon.ToString("yyyy.MM.dd");
                var jf = obj.jf_use;

                if (je_zk_coupon != null)
                {
                    je_zk_coupon.Text = je_zk_coupon_text;
                }
                if (use_je_coupon != null)
                {
                    use_je_coupon.Text = use_je_coupon_text;
                }
                if (use_sp_coupon != null)
                {
                    use_sp_coupon.Text = use_sp_coupon_text;
                }
                if (use_sp_coupon_1 != null)
                {
                    use_sp_coupon_1.Text = use_sp_coupon_1_text;
                }
                if (rq != null)
                {
                    rq.Text = rq_text;
                }
                if (need_jf != null)
                {
                    need_jf.Text =jf.ToString();
                }
                if (Btn_dh != null)
                {
                    // The button's state is set only when it is an XLabel. When jf_use is above
                    // the balance it reads 积分不足 in gray; otherwise it reads 兑换 in green. In both
                    // cases the item goes into its Tag for Btn_dh_Click.
                    if(Btn_dh is XLabel label)
                    {
                        if (jf > _member.jf.jf_qm)
                        {
                            label.Text = LangUtil.GetLanguageText("积分不足");
                            label._BackColor = Color.FromArgb(201, 201, 201);
                        }
                        else
                        {
                            Btn_dh.Text = LangUtil.GetLanguageText("兑换");
                            label._BackColor = Color.FromArgb(30, 180, 152);
                        }
                        label.Tag = obj;
                    }
                    
                }

                // The card's Tag holds its item too; hidden cards keep the Tags from their last
                // use.
                control.Tag = obj;
            }
        }

        #endregion

        #region 自定义事件

        #region 键盘事件
        /// <summary>
        /// 识别快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs the search only when the box has non-blank text, and Escape closes the
            // form. In every case the key is then passed on to the base class.
            if (keyData == Keys.Return)
            {
                if (txtSearch.Text.Trim().Length > 0)
                {
                    btnQuickSearch_Click(null,null);
                }
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 退出
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 查询
        /// <summary>
        /// Unlike Enter, a click searches even when the box is empty, which sends an empty keyword.
        /// </summary>
        private void btnQuickSearch_Click(object sender, EventArgs e)
        {
            var kw=this.txtSearch.Text;
            // A new search always starts again from the first page. The box is cleared afterwards,
            // so paging with the arrows continues to use the keyword kept in _keyword.
            _bodyindex = 0;
            _keyword = kw;
            getdata(kw);
            txtSearch.Text = "";
        }
        #endregion

        #region 搜索提示
        /// <summary>
        /// The hint label lies over the text box, so clicking it moves focus to the box.
        /// </summary>
        private void lblSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }
        #endregion

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The hint is visible only while the box is empty. It disappears with the first
                // typed character and returns when the box is cleared, including after a search.
                lblSearch.Visible = txtSearch.Text.Length < 1 ? true : false;
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
          
        }
        #endregion

        #endregion

        #region 初始化
        private void Btn_bm_Click(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Disposes the components container, if there is one, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
