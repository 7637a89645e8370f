/*
 * Shows one points-for-coupon exchange item and lets the member redeem it. The constructor stores
 * the member, the item and its detail. On Load, BuildBody fills the designer panel `body` with a
 * coupon card and the points price, and fills `panel_list` with the exchange rules and the
 * detail's tips. The confirm button sends the member id, item id and a quantity of one to
 * MemberBLL.ExecuteJfdh through AsyncExtension.DoWorkAsync, then reports the outcome and sets
 * DialogResult to OK on success. Escape and the close label both close the form.
 */
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmMemberDHQDetail : FormBase
    {
        /// <summary>
        /// Set once in the constructor and read by BuildBody and btnConfirm_Click; the
        /// null-conditional access in the click handler allows _member or its baseinfo to be null.
        /// </summary>
        Member _member;
        /// <summary>
        /// Supplies the coupon card's texts, the required points (jf_use), the member-level names
        /// and the id sent when redeeming.
        /// </summary>
        JfConvertQItem _jfConvertQ;
        /// <summary>
        /// Supplies the per-member and total exchange limits, the tip lines and the points shown in
        /// the bottom bar.
        /// </summary>
        JfConvertQDetail _jfConvertQDetail;
        string sort_field = string.Empty;

        int _bodyindex = 0, _bodysize = 8;

        public FrmMemberDHQDetail(Member member, JfConvertQItem jfConvertQ, JfConvertQDetail jfConvertQDetail)
        {
            this._Radius = 15;
            InitializeComponent();
            _member = member;
            _jfConvertQ = jfConvertQ;
            _jfConvertQDetail = jfConvertQDetail;
        }

        private void FrmMemberDHQDetail_Load(object sender, EventArgs e)
        {
            // In practice mode a message is shown modally and Close is requested.
            if (ParamController.test_model)
            {
                using (Messages messages = new Messages("练习模式,不能使用此功能", true))
                {
                    messages.ShowDialog(this);
                }
                this.Close();
            }

            // Undocks body and pins its height to its client height, so the content panel built in
            // BuildBody can copy body's current size.
            this.body.Dock = DockStyle.None;
            this.body.Width = this.body.Width;
            this.body.Height = this.body.ClientSize.Height;
            this.BuildBody(body);
        }

        private void BuildBody(Panel body)
        {
            // Returning when body already has children keeps a repeated call from stacking a
            // second card; Clear is therefore only reached on an empty panel.
            if (body.Controls.Count > 0)
            {
                return;
            }
            body.Controls.Clear();

            var width = body.Width;
            // Rounded white panel sized to fill body; the coupon card, the name label and the
            // points row all sit inside it.
            XPanel content = new XPanel()
            {
                _Radius = 8,
                Name = "content",
                _BackColor = Color.White,
                Margin = new Padding(5, 5, 5, 5),
                Location = new Point(0, 1),
                Size = new Size(body.Width, body.Height),
                AccessibleName = "content_",
            };

            #region 优惠信息
            // Coupon card, 265x95 at (20,20), with a background image; its four labels are
            // positioned inside it, and their initial Text values are overwritten further down
            // from _jfConvertQ.
            Panel coupon = new Panel()
            {
                AccessibleName = "nolang",
                Name = "bm",
                Margin = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size(265, 95),
                Text = "back_coupon",
                BackgroundImage = Properties.Resources.back_coupon,
                Location = new Point(20, 20)
            };
            Label je_zk_coupon = new Label()
            {
                AccessibleName = "nolang",
                Name = "je_zk_coupon",
                Margin = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 22f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(255, 153, 0),
                Size = new Size(95, 50),
                Location = new Point(10, 20),
                Text = "￥5",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label use_je_coupon = new Label()
            {
                AccessibleName = "nolang",
                Name = "use_je_coupon",
                Margin = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(255, 153, 0),
                Size = new Size(95, 22),
                Text = "满49可用",
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(10, 70)
            };
            Label use_sp_coupon = new Label()
            {
                AccessibleName = "nolang",
                Name = "use_sp_coupon",
                Margin = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(0, 0, 0),
                Size = new Size(coupon.Width - 90, 50),
                Text = "全场商品满16-15",
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(105, 10)
            };
            Label rq = new Label()
            {
                AccessibleName = "nolang",
                Name = "rq",
                Margin = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(121, 121, 121),
                Size = new Size(160, 40),
                Text = "2025.04.01-2025.04.01",
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(105, 50)
            };
            coupon.Controls.Add(je_zk_coupon);
            coupon.Controls.Add(use_je_coupon);
            coupon.Controls.Add(use_sp_coupon);
            coupon.Controls.Add(rq);
            content.Controls.Add(coupon);
            // Coupon name repeated to the right of the card: x = coupon.Right + 10 = 20 + 265 + 10
            // = 295.
            Label use_sp_coupon_1 = new Label()
            {
                AccessibleName = "nolang",
                Name = "use_sp_coupon_1",
                Margin = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(0, 0, 0),
                Size = new Size(content.Width - 20, 30),
                Text = "全场商品满16-15",
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(coupon.Right + 10, 36)
            };
            #endregion

            #region 花费的积分
            // Row under the name at y = 36 + 30 + 20 = 86 holding the points number and its unit;
            // FlowLayoutPanel ignores the children's Location values and lays them out left to
            // right.
            FlowLayoutPanel flowLayoutPanel2 = new FlowLayoutPanel
            {
                Size = new Size(180, 35),
                Location = new Point(coupon.Right + 10, use_sp_coupon_1.Bottom + 20)
            };
            // Local label that shadows the designer field of the same name; it shows
            // _jfConvertQ.jf_use in the card, while the field in the bottom bar is set at the end
            // of this method.
            Label lbl_use_jf = new Label()
            {
                AccessibleName = "nolang",
                Name = "use_sp_coupon_1",
                Margin = new Padding(0, 0, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 24.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(30, 180, 152),
                Size = new Size(327, 30),
                Text = "588",
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(10, use_sp_coupon_1.Bottom + 20),
                AutoSize = true
            };
            // The 10-pixel top margin lowers the 14px unit text so it sits nearer the baseline of
            // the 24px number beside it.
            Label lbl_jf = new Label()
            {
                AccessibleName = "nolang",
                Name = "use_sp_coupon_1",
                Margin = new Padding(0, 10, 0, 0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 14.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(121, 121, 121),
                Size = new Size(327, 30),
                Text = "积分",
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(5, content.Height - 40 - 10),
                AutoSize = true
            };

            #endregion


            string str1 = "";
            string str2 = "";

            // Picks the main text and the threshold text by coupon type. For a cash coupon with
            // je_coupon 5 and use_je_coupon 49, str1 is the money symbol followed by 5 and str2 is
            // "满49可用". A discount coupon shows zk_coupon followed by "折". A goods coupon gets
            // fixed text and no threshold. A use_je_coupon of 0 leaves the threshold empty, and
            // any other type leaves both strings empty.
            switch (_jfConvertQ.flag_type_coupon)
            {
                case (int)JfDhQTypeChoose.现金券:
                    str1 = string.Format("{0}{1}", ParamController._money_symbol, _jfConvertQ.je_coupon);
                    str2 = _jfConvertQ.use_je_coupon == 0 ? "" : $"{LangUtil.GetLanguageText("满")}{_jfConvertQ.use_je_coupon}{LangUtil.GetLanguageText("可用")}";
                    break;
                case (int)JfDhQTypeChoose.折扣券:
                    str1 = $"{_jfConvertQ.zk_coupon}{LangUtil.GetLanguageText("折")}";
                    str2 = _jfConvertQ.use_je_coupon == 0 ? "" : $"{LangUtil.GetLanguageText("满")}{_jfConvertQ.use_je_coupon}{LangUtil.GetLanguageText("可用")}";
                    break;
                case (int)JfDhQTypeChoose.商品券:
                    str1 = $"商品券";
                    break;
            }

            var je_zk_text = str1;
            var use_je_text = str2;
            var use_sp_text = _jfConvertQ.mc_coupon;
            var use_sp_text1 = _jfConvertQ.mc_coupon;
            // Validity range formatted as start and end dates in yyyy.MM.dd joined by a hyphen.
            var rq_coupon = _jfConvertQ.rq_b_coupon.ToString("yyyy.MM.dd") + "-" + _jfConvertQ.rq_e_coupon.ToString("yyyy.MM.dd");

            decimal jf = _jfConvertQ.jf_use;

            // A time window is added on a new line under the date range only when ts_type is set
            // and not "0", formatted as ts_b-ts_e.
            string ts = string.IsNullOrEmpty(_jfConvertQ.ts_type) || _jfConvertQ.ts_type == "0" ? "" : $"\r\n{_jfConvertQ.ts_b}-{_jfConvertQ.ts_e}";

            je_zk_coupon.Text = je_zk_text;
            use_je_coupon.Text = use_je_text;
            use_sp_coupon.Text = use_sp_text;
            use_sp_coupon_1.Text = use_sp_text1;
            rq.Text = rq_coupon + ts;
            lbl_use_jf.Text = jf + "";


            // content must be in body before the name label and points row are added to it; the
            // flow panel then receives the number first so it appears left of the unit.
            body.Controls.Add(content);
            content.Controls.Add(use_sp_coupon_1);
            content.Controls.Add(flowLayoutPanel2);
            flowLayoutPanel2.Controls.Add(lbl_use_jf);
            flowLayoutPanel2.Controls.Add(lbl_jf);

            // Each rule label takes panel_list's full width, so the flow panel puts one label per
            // row under the 20-pixel left and 10-pixel top padding.
            panel_list.Padding = new Padding(20, 10, 0, 0);
            var lbl_title1 = new Label()
            {
                Text = " " + LangUtil.GetLanguageText("积分兑券规则"),
                Image = Properties.Resources.set_head,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font(PublicUtil.DefaultFontName, 16.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(0, 0, 0),
                Size = new Size(panel_list.Width, 30)
            };
            // A limit of 0 displays the "不限制" text. Other values use the format "0.####", which
            // drops trailing zeros: 2.5000 becomes "2.5" and 3 becomes "3", followed by "张".
            var lbl1 = new Label()
            {
                Text = "• " + LangUtil.GetLanguageText("每人限兑") + "：" + (_jfConvertQDetail.sl_hy_dh == 0 ? LangUtil.GetLanguageText("不限制") : _jfConvertQDetail.sl_hy_dh.ToString("0.####") +  LangUtil.GetLanguageText("张")) + "，" + LangUtil.GetLanguageText("总兑换量") + "：" + (_jfConvertQDetail.sl_all_dh == 0 ? LangUtil.GetLanguageText("不限制") : _jfConvertQDetail.sl_all_dh.ToString("0.####") + LangUtil.GetLanguageText("张")),
                Font = new Font(PublicUtil.DefaultFontName, 14.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(81, 81, 81),
                TextAlign = ContentAlignment.MiddleLeft,
                Size = new Size(panel_list.Width, 30)
            };
            // Lists the member levels as the single string mc_hyfllist from the item.
            var lbl3 = new Label()
            {
                Text = "• " + LangUtil.GetLanguageText("会员等级") + ":" + _jfConvertQ.mc_hyfllist,
                Font = new Font(PublicUtil.DefaultFontName, 14.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(81, 81, 81),
                TextAlign = ContentAlignment.MiddleLeft,
                Size = new Size(panel_list.Width, 30)
            };

            var lbl2 = new Label()
            {
                Text = " " + LangUtil.GetLanguageText("优惠券使用说明"),
                Image = Properties.Resources.set_head,
                ImageAlign = ContentAlignment.MiddleLeft,
                Font = new Font(PublicUtil.DefaultFontName, 16.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(0, 0, 0),
                TextAlign = ContentAlignment.MiddleLeft,
                Size = new Size(panel_list.Width, 30)
            };


            panel_list.Controls.Add(lbl_title1);
            panel_list.Controls.Add(lbl1);
            panel_list.Controls.Add(lbl3);
            panel_list.Controls.Add(lbl2);

            // One bullet label per tip, appended after the usage-notes heading in the order the
            // tips come.
            foreach (var item in _jfConvertQDetail.tips)
            {
                var lbl_tips = new Label()
                {
                    Text = "• " + item,
                    Font = new Font(PublicUtil.DefaultFontName, 14.0f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Size = new Size(panel_list.Width, 30)
                };

                panel_list.Controls.Add(lbl_tips);
            }


            // Bottom-bar amount comes from the detail's jf, not from the item's jf_use shown in
            // the card.
            this.lbl_use_jf.Text = _jfConvertQDetail.jf + "";
        }
        /// <summary>
        /// Escape closes the form, and the key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The first delegate builds the request and returns ExecuteJfdh's result. The second
        /// delegate receives that result and reports it. id_hy_interface becomes null when the
        /// member or its baseinfo is missing, and the quantity is always the string "1".
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            AsyncExtension.DoWorkAsync(this, (br) =>
            {
                Hashtable ht = new Hashtable();
                ht.Add("id_hy_interface", _member?.baseinfo?.id);
                ht.Add("id", _jfConvertQ.id);
                ht.Add("sl", "1");
                br = new BLL.MemberBLL().ExecuteJfdh(ht);
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    using (Messages messages = new Messages($"兑换成功", true))
                    {
                        messages.ShowDialog(this);
                    }

                    // Setting DialogResult on a modal form closes it, letting the caller see OK
                    // and react to the exchange.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // On failure only the first entry of br.Message is shown, and the form stays
                    // open so the user can retry or close it.
                    using (Messages messages = new Messages("兑换失败:" + br.Message.FirstOrDefault(), true))
                    {
                        messages.ShowDialog(this);
                    }
                }

            });
        }
    }
}
