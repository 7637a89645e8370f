/*
 * Shows a member's coupons three to a page and hands the coupon the user picks back to the caller
 * through TransfEvent, then closes. On Load, Build creates the card panels once, BindData fetches
 * every coupon into couponModels through CouponController, and Fill copies the current page slice
 * (_coupons) into the cards. The paging arrows and the Up/Down keys recompute that slice from
 * _pageindex and call Fill again, which also moves the highlight (_select_panel) to the first
 * card. Enter either looks up the typed coupon number or uses the highlighted card. _member, _head
 * and _lines are public fields read during Load; when _member is null nothing is loaded and the
 * keyboard panel is shown instead.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using System.Collections;
using BLL;
using UI;
using System.Drawing;
using Utility;

namespace UI
{
    public partial class FrmCoupon : FormBase
    {
        /// <summary>
        /// Number of cards per page, and also the number of card panels Build creates; the paging
        /// formulas divide by it.
        /// </summary>
        int _pagesize = 3;
        /// <summary>
        /// Passed with _head and _member to CouponController.GetList when the list is loaded.
        /// </summary>
        public List<Line> _lines;
        public Member _member;
        public Td_Pos_1 _head;

        /// <summary>
        /// Zero-based index of the page currently shown; it is not reset when BindData reloads, so
        /// a reload keeps the same page.
        /// </summary>
        private int _pageindex = 0;
        /// <summary>
        /// Total number of loaded coupons (not pages); it is set in BindData and compared with
        /// _pagesize to decide whether paging arrows appear.
        /// </summary>
        private int _pagecount = 0;
        private bool _multiSelect = false;
        /// <summary>
        /// Full list returned by the last successful load; every page slice and the typed-number
        /// search read from it.
        /// </summary>
        private List<CouponModel> couponModels = new List<CouponModel>();

        public delegate void TransfDelegate(CouponModel coupon);//创建一个委托
        /// <summary>
        /// Raised with the chosen coupon just before the form closes, either from a card or from a
        /// successful number search.
        /// </summary>
        public event TransfDelegate TransfEvent;//创建所要调用的委托事件
        /// <summary>
        /// Only the coupons on the current page, at most _pagesize items, in card order.
        /// </summary>
        private List<CouponModel> _coupons = new List<CouponModel>();
        /// <summary>
        /// Coupons ticked in multi-select mode, kept unique by couponId; Fill reads it to restore
        /// each card's tick after a page change.
        /// </summary>
        private List<CouponModel> _coupons_select = new List<CouponModel>();
        private List<CouponModel> _coupons_lock = new List<CouponModel>();
        /// <summary>
        /// Card currently highlighted; Enter and the Up/Down keys act relative to it.
        /// </summary>
        private Panel _select_panel = null;
        /// <summary>
        /// A card counts as highlighted only when its BackColor equals this value; Fill and
        /// select_row_color search for cards by this colour.
        /// </summary>
        private Color _color_select = Color.FromArgb(30, 180, 152);

        public FrmCoupon()
        {
            InitializeComponent();

            MoveControl(lblTitle);
        }
        /// <summary>
        /// The hint label sits on top of the text box, so clicks on it are forwarded as focus to
        /// the box underneath.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips1))
            {
                txtValue1.Focus();
            }
        }
        /// <summary>
        /// Acts as a placeholder: the hint is visible only while the box is empty.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue1))
            {
                lblTips1.Visible = txtValue1.Text.Length < 1;
            }
        }
        /// <summary>
        /// Clearing the text also raises TextChanged, which makes the hint visible again.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            txtValue1.Text = "";
        }
        /// <summary>
        /// Shows the list areas again and reloads the coupons from CouponController.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            footer.Visible = body.Visible = true;
            BindData();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Handles keys at form level so Enter, Escape and the arrows work wherever focus is. Every
        /// handled key, except the unhandled Enter case, still goes on to the base handler
        /// afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Typed text takes priority: Enter searches by number even when a card is
                // highlighted.
                if (txtValue1.Text.Trim().Length > 0)
                {
                    Search_Click();
                }
                else
                {
                    if (_select_panel != null)
                    {
                        // Reuses the card's use label because its Tag holds the coupon, so Enter
                        // behaves like clicking that label.
                        var panel = _select_panel.Controls.Find("btn_use", true).FirstOrDefault();
                        if (panel != null)
                        {
                            btnSelectCoupon_Click(panel, null);
                        }
                    }
                    else
                    {
                        // With nothing typed and no highlighted card, Enter is reported as
                        // unhandled and the base handler is skipped.
                        return false;
                    }

                }
            }
            else if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
            }
            else if (keyData == Keys.Up)
            {
                //previous content
                KeyDown_UpOrDown("up");
            }
            else if (keyData == Keys.Down)
            {
                //next content
                KeyDown_UpOrDown("down");
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 搜索优惠券
        /// </summary>
        void Search_Click()
        {
            // Trimmed so surrounding spaces neither defeat the match against couponId nor reach
            // the server lookup.
            string txtValue = txtValue1.Text.Trim();
            if (string.IsNullOrEmpty(txtValue))
            {
                Messages msg = new Messages("请输入券号", false);
                msg.ShowDialog();
                return;
            }
            // Filled inside the first lambda and read in the second, so both see the same object.
            CouponModel coupon = new CouponModel();
            this.DoWorkAsync(br =>
            {
                // A coupon already in the loaded list is returned without a server call and keeps
                // all its fields.
                var cou = couponModels.FirstOrDefault(a => a.couponId == txtValue);
                if (cou != null)
                {
                    coupon = cou;
                    br.Success = true;
                    return br;
                }
                // Otherwise the number is sent as the "id" entry of the lookup request.
                Hashtable ht = new Hashtable() { { "id", txtValue } };
                br = new BLL.CouponBLL().GetCouponUserById(ht);
                // Set before the success check, so couponId holds the typed text even when the
                // lookup fails.
                coupon.couponId = txtValue;
                if (br.Success)
                {
                    // On success br.Data carries JSON. Only the id, type, amount, discount and
                    // used-amount fields are copied, so a coupon found this way has no name or
                    // validity dates.
                    var resutlt = JsonConvert.DeserializeObject<CouponUserById_resutl>(br.Data.ToString());
                    coupon.couponId = resutlt.id_cu;
                    coupon.id = resutlt.id_cu;
                    coupon.flag_type = resutlt.flag_type_c;
                    coupon.je = resutlt.je_c;
                    coupon.zk = resutlt.zk_c;
                    coupon.je_use = resutlt.je_use_cu;
                }
                return br;
            }, br =>
            {
                if (br.Success)
                {            
                    // Added to the selection list before TransfEvent fires, so subscribers see the
                    // coupon already recorded.
                    _coupons_select.Add(coupon);
                    TransfEvent?.Invoke(coupon);
                    this.Close();//关闭当前页面
                }
                else
                {
                    // Any failed lookup, whatever its cause, is reported as an unknown coupon
                    // number.
                    Messages msg = new Messages("券号不存在", true, false,null,null,5,true);
                    msg.ShowDialog();
                }
            }, loading: true);


        }

        /// <summary>
        /// Prepares the empty-state look, builds the cards, wires the paging arrows and starts
        /// loading; the order matters because Fill needs the cards that Build creates.
        /// </summary>
        private void FrmCoupon_Load(object sender, EventArgs e)
        {
            body.BackgroundImage = Resources.coupon_not;//默认背景图
            body.BackColor = footer.BackColor = Color.White;

            // Paging arrows stay hidden until Fill finds more coupons than fit on one page.
            btnUP.Visible = btnDN.Visible = false;
            // _multiSelect is never set in this form, so by default the confirm button is hidden and
            // the footer and form shrink by 55 pixels.
            if (!_multiSelect)
            {
                btn_confirm.Visible = false;
                footer.Height = 55;
                Height -= 55;
            } 
            // Creates the card panels once; later loads and page changes only refill them.
            Build();
            btnUP.Click += (_o, _e) =>
            {

                // Already on the first page; going back would give a negative Skip offset.
                if (_pageindex < 1)
                    return;
                _pageindex--;
                _coupons = couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                Fill();
            };
            this.btnDN.Click += (_o, _e) =>
            {

                // (_pagecount + _pagesize - 1) / _pagesize is the page count rounded up; with 7
                // coupons (7 + 2) / 3 = 3 pages, so on _pageindex 2 the button does nothing.
                if ((_pagecount + _pagesize - 1) / _pagesize == _pageindex + 1)
                    return;
                _pageindex++;
                _coupons = couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                Fill();

            };
            // Without a member no coupon list can be requested; the keyboard panel is shown for
            // typing a number, and keyboard_Click cannot hide it in this state.
            if (_member == null)
            {
                panel1.Visible = true;
                return;
            }
            BindData();

        }

        /// <summary>
        /// Loads all coupons for the current sale and member, then shows the page at _pageindex. A
        /// null list marks the load as failed, and on failure the cards are left as they were.
        /// </summary>
        void BindData()
        {
            this.DoWorkAsync(br =>
            {
                _coupons = new CouponController().GetList(_head, _lines, _member);
                if (_coupons == null)
                {
                    br.Success = false;
                    return br;
                }
                br.Data = _coupons;
                br.Success = true;
                // couponModels and _pagecount change only on success, so a failed reload keeps the
                // previous list for paging and search.
                couponModels = _coupons;
                _pagecount = _coupons.Count;
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    // Takes the slice for the current page: with _pageindex 1 and page size 3 this
                    // is items 3 to 5.
                    _coupons = couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    Fill();
                }
            }, loading: false);
        }
        /// <summary>
        /// Adds _pagesize hidden card panels to body, each holding the labels Fill later looks up
        /// by Name, so names must match the strings used in Fill.
        /// </summary>
        void Build()
        {
            for (int i = 1; i <= _pagesize; i++)
            {
                // Every card is named "content" for colour searches, while AccessibleName
                // "content_1" to "content_3" gives its 1-based row, which KeyDown_UpOrDown parses.
                Panel panel = new Panel()
                {
                    BackgroundImage = _multiSelect ? Resources.coupon_more_bg : Resources.coupon_bg,
                    BackgroundImageLayout = ImageLayout.Zoom,
                    Location = new Point(64, 10),
                    Margin = new Padding(0, 10, 0, 0),
                    Name = "content",
                    AccessibleName = "content_" + i,
                    Size = new Size(322, 108),
                    TabIndex = 0,
                    Visible = false
                };


                Label label1 = new Label()
                {
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.Red,
                    Location = new Point(10, 24),
                    Name = "label1",
                    Size = new Size(19, 21),
                    TabIndex = 0,
                    Text = ParamController._money_symbol,
                };
                // The texts in this and the following labels are placeholders; Fill overwrites
                // them before a card is shown.
                Label label2 = new Label()
                {
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.Red,
                    Location = new Point(23, 10),
                    Name = "label2",
                    Size = new Size(55, 40),
                    TabIndex = 0,
                    Text = "100.00",
                };
                Label label3 = new Label()
                {
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.Red,
                    Location = new Point(16, 51),
                    Name = "label3",
                    Size = new Size(58, 17),
                    TabIndex = 0,
                    Text = "满50可用",
                };
                Label label4 = new Label()
                {
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.Black,
                    Location = new Point(100, 25),
                    Name = "label4",
                    Size = new Size(141, 42),
                    TabIndex = 0,
                    Text = "50-15优惠券(除话费/跨境等特殊商品)",
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                // Shown only in single-select mode; clicking it selects the coupon stored in its
                // Tag by Fill.
                Label btn_use = new Label()
                {

                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.Black,
                    Location = new Point(244, 25),
                    Name = "btn_use",
                    Size = new Size(50, 25),
                    TabIndex = 0,
                    Text = "使用",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Visible = _multiSelect == false
                };
                // Occupies the same spot as the use label and is shown only in multi-select mode,
                // so at most one of the two is visible.
                CheckBox ck = new CheckBox()
                {

                    Appearance = System.Windows.Forms.Appearance.Button,
                    AutoEllipsis = true,
                    BackgroundImageLayout = ImageLayout.None,
                    Checked = false,
                    CheckState = CheckState.Checked,
                    FlatAppearance =
                    {
                        BorderColor = Color.White,
                        BorderSize = 0,
                        CheckedBackColor = Color.White,
                        MouseDownBackColor = Color.White,
                        MouseOverBackColor = Color.White
                    },
                    BackColor = Color.White,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Image = Resources.check_on,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(244, 25),
                    Name = "ck",
                    Size = new Size(40, 40),
                    TabIndex = 10,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    UseVisualStyleBackColor = true,
                    Visible = _multiSelect
                };
                // Keeps _coupons_select in step with the tick. It relies on Fill having set Tag to
                // the card's coupon before Checked changes, and swaps the tick image.
                ck.CheckedChanged += (_o, _e) =>
                {
                    CheckBox cb = _o as CheckBox;
                    var temp = cb.Tag as CouponModel;
                    if (cb.Checked)
                    {
                        // Membership is tested by couponId so the same coupon is not added twice
                        // across page changes.
                        if (!_coupons_select.Any(a => a.couponId == temp.couponId))
                        {
                            _coupons_select.Add(temp);
                        }
                        cb.Image = Resources.check_on;
                    }
                    else
                    {
                        if (_coupons_select.Any(a => a.couponId == temp.couponId))
                        {
                            _coupons_select.Remove(temp);
                        }
                        cb.Image = Resources.check_off;

                    }
                };
                Label label6 = new Label()
                {
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    Font = new Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.DimGray,
                    Location = new Point(23, 80),
                    Name = "label6",
                    Size = new Size(193, 17),
                    TabIndex = 0,
                    Text = "有效期：2021.06.16—2021.07.15",
                };
                panel.Controls.Add(label1);
                panel.Controls.Add(label2);
                panel.Controls.Add(label3);
                panel.Controls.Add(label4);
                panel.Controls.Add(btn_use);
                panel.Controls.Add(label6);
                panel.Controls.Add(ck);

                // Added in order, so body.Controls[i] is the card for row i + 1, which Fill relies
                // on when pairing cards with _coupons.
                body.Controls.Add(panel);
                btn_use.Click += btnSelectCoupon_Click;
            }

        }
        /// <summary>
        /// Shows the empty-state background or the grey list look, then fills each card with the
        /// coupon at the same position in _coupons and hides cards beyond the page's end. It always
        /// highlights the first card, so each page change resets the selection to row 1.
        /// </summary>
        void Fill()
        {
            if (_coupons.Count == 0)
            {
                // The empty-state image depends on LangUtil.Lang: empty or "1" gets the default
                // image, any other value the alternate one.
                if (string.IsNullOrEmpty(LangUtil.Lang) || LangUtil.Lang == "1")
                    this.body.BackgroundImage = Resources.coupon_not;
                else
                    this.body.BackgroundImage = Resources.coupon_not_en;

                body.BackColor = footer.BackColor = Color.White;
                btnUP.Visible = btnDN.Visible = false;
            }
            else
            {
                body.BackgroundImage = null;
                body.BackColor = footer.BackColor = Color.FromArgb(241, 241, 241);
                // Arrows appear only when the total exceeds one page; they are not hidden again
                // here when the list later shrinks to a single page.
                if (_pagecount > _pagesize)
                {
                    btnUP.Visible = btnDN.Visible = true;
                }
            }
            for (int i = 0; i < body.Controls.Count; i++)
            {

                CouponModel coupon = null;
                // Cards past the page's last coupon get null and are hidden below.
                if (_coupons.Count() > i)
                {
                    coupon = _coupons[i];
                }
                if (body.Controls[i] is Panel panel)
                {
                    if (coupon == null)
                    {
                        panel.Visible = false;
                        continue;
                    }
                    panel.Visible = true;

                    Control label1 = panel.Controls.Find("label1", false).FirstOrDefault();
                    Control label2 = panel.Controls.Find("label2", false).FirstOrDefault();
                    Control label3 = panel.Controls.Find("label3", false).FirstOrDefault();
                    Control label4 = panel.Controls.Find("label4", false).FirstOrDefault();
                    Control btn_use = panel.Controls.Find("btn_use", false).FirstOrDefault();
                    Control label6 = panel.Controls.Find("label6", false).FirstOrDefault();
                    if (label1 != null)
                    {
                        // The currency symbol appears only for amount coupons (flag_type 1).
                        label1.Text = coupon.flag_type == 1 ? ParamController._money_symbol : "";
                    }
                    if (label2 != null)
                    {
                        // "0.##" drops trailing zeros: 15.50 shows as 15.5 and 10 as 10. Types
                        // other than 1 and 2 leave the previous text in place.
                        if (coupon.flag_type == 1)
                            label2.Text = coupon.je.ToString("0.##");
                        else if (coupon.flag_type == 2)
                            label2.Text = coupon.zk.ToString("0.##") + "折".Tolang();
                    }
                    if (label3 != null)
                    {
                        // Minimum spend shown as prefix, amount and suffix, each word passed
                        // through Tolang.
                        label3.Text = "满".Tolang() + coupon.je_canUse.ToString("0.##") + "可用".Tolang();
                    }
                    if (label4 != null)
                    {
                        label4.Text = coupon.name.ToString();
                    }
                    if (btn_use != null)
                    {
                        // The Tag is what btnSelectCoupon_Click and the Enter key read to know
                        // which coupon was chosen.
                        btn_use.Tag = coupon;
                    }

                    if (label6 != null)
                    {
                        // rq_b and rq_e are converted with Convert.ToDateTime and shown as start
                        // and end dates in yyyy.MM.dd form.
                        label6.Text = "有效期".Tolang() + "：" + Convert.ToDateTime(coupon.rq_b).ToString("yyyy.MM.dd") + "—" + Convert.ToDateTime(coupon.rq_e).ToString("yyyy.MM.dd");
                    }

                    if (i == 0)
                    {
                        // Clears whichever card was highlighted before, so only one card carries
                        // the selection colour.
                        var pane = body.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == _color_select);
                        if (pane != null)
                        {
                            pane.BackColor = Color.White;
                        }

                        panel.BackColor = _color_select;
                        _select_panel = panel;
                        if (_multiSelect)
                        {
                            var ctrols = panel.Controls.Find("ck", false).FirstOrDefault();
                            if (ctrols != null)
                            {
                                if (ctrols is CheckBox cb)
                                {
                                    cb.Focus();
                                }
                            }
                        }
                    }
                    if (_multiSelect)
                    {
                        var ctrols = panel.Controls.Find("ck", false).FirstOrDefault();
                        if (ctrols != null)
                        {
                            if (ctrols is CheckBox cb)
                            {
                                // Tag is set before Checked because the CheckedChanged handler
                                // reads Tag to update _coupons_select.
                                cb.Tag = coupon;
                                if (_coupons_select.Any(a => a.couponId == coupon.couponId))
                                {
                                    cb.Checked = true;
                                }
                                else
                                {
                                    cb.Checked = false;
                                }
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 选择使用优惠劵，确定，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSelectCoupon_Click(object sender, EventArgs e)
        {
            // Acts only for a Label carrying a CouponModel, which covers both a real click and the
            // Enter key path; unlike the number search it does not add to _coupons_select.
            if (sender is Label label)
            {
                if (label.Tag is CouponModel coupon)
                {
                    TransfEvent?.Invoke(coupon);
                    Close();
                }
            }
        }

        /// <summary>
        /// 是否显示键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keyboard_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                return;
            }
            // Toggles the keyboard panel over the list; with no member it was shown in Load and
            // stays visible.
            panel1.Visible = !panel1.Visible;
        }


        /// <summary>
        /// Moves the highlight one row up or down, turning the page when it steps past the first or
        /// last row. Example: on row 3 going down gives index 4, which matches no card, so the next
        /// page is loaded and Fill highlights its row 1.
        /// </summary>
        private void KeyDown_UpOrDown(string CtlName)
        {
            int index;
            if (_select_panel == null)
            {
                return;
            }
            // AccessibleName has the form content_N; the part after the underscore is the current
            // 1-based row.
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out index))
            {
                if (CtlName == "up")
                {
                    index = index - 1;
                }
                else
                {
                    index = index + 1;
                }

                // Only visible cards qualify, so moving down onto a hidden row on a short last
                // page matches nothing and, because the index is still within the page size,
                // changes nothing.
                var ctl = body.Controls.Find<Panel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + index && a.Visible);
                if (ctl != null)
                {
                    select_row_color(ctl);
                }

                if (index > _pagesize)
                {
                    // (count + _pagesize - 1) / _pagesize - 1 is the last page index; with 7
                    // coupons it is 2, so paging stops there.
                    if (_pageindex == (couponModels.Count + _pagesize - 1) / _pagesize - 1)
                    {
                        return;
                    }
                    _pageindex++;
                    _coupons = couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    Fill();
                }
                else if (index <= 0)
                {
                    if (_pageindex < 1)
                        return;
                    _pageindex--;
                    _coupons = couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    Fill();
                }

            }
        }
        /// <summary>
        /// Moves the selection colour to the given card, records it as _select_panel and focuses
        /// its check box.
        /// </summary>
        private void select_row_color(Control ctl)
        {
            var cnts = body.Controls.Find("content", true).Where(a => a.BackColor == _color_select);
            foreach (Control item in cnts)
            {
                // Earlier highlights are reset to Transparent here, while Fill resets them to
                // White.
                item.BackColor = Color.Transparent;
            }
            ctl.BackColor = _color_select;
            _select_panel = ctl as Panel;
            var ctrols = _select_panel.Controls.Find("ck", false).FirstOrDefault();
            if (ctrols != null)
            {
                if (ctrols is CheckBox cb)
                {
                    cb.Focus();
                }
            }
        }
    }
}
