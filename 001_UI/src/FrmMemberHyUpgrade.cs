/*
 * Runs the paid upgrade of a member's level on the register. On Load it checks test mode and the
 * user's grant, restores the receipt-copy setting and loads every level that can be paid for at or
 * above the member's current one. BuildBody creates a fixed set of reusable grid rows once, and
 * FillBody pours one page of bodyList into them. Clicks, Space and the arrow keys keep exactly one
 * level selected, and Total_ writes its price into the editable amount box. The pay button
 * validates that amount and opens the payment form, whose callback runs Execute to submit the
 * upgrade, record payments and print receipts.
 */
using BLL;
using log4net;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utility;


namespace UI
{
    public partial class FrmMemberHyUpgrade : FormBase
    {
        /// <summary>
        /// Member being upgraded, passed in by the caller; its baseinfo supplies the current level
        /// id, member id and creating shop.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Member's level before the upgrade, loaded at the end of Load and sent to the receipt as
        /// "old_hyfl".
        /// </summary>
        private Tb_Hyfl _hy_fl;
        private List<Tb_Pay> _list;
        /// <summary>
        /// Salesperson shown on btn_yyy and sent to the receipt as "jbr"; bindyyy keeps this field
        /// and the button in step.
        /// </summary>
        private Tb_User _user;
        /// <summary>
        /// Every level that can be bought, in sort_id order; its sel flags hold the single current
        /// choice, and paging slices it by _bodyindex and _bodysize.
        /// </summary>
        List<Tb_Hyfl_Query> bodyList = new List<Tb_Hyfl_Query>();
        /// <summary>
        /// Zero-based page number of the grid.
        /// </summary>
        private int _bodyindex;
        /// <summary>
        /// Rows per page, set once by BuildBody from the grid height; the paging arithmetic divides
        /// by it, so BuildBody must run first.
        /// </summary>
        private int _bodysize;
        string sort_field = string.Empty;
        /// <summary>
        /// Row that currently has the highlight colour; the arrow keys and Space start from it.
        /// </summary>
        FlowLayoutPanel _select_panel;

        string dh_pay = "";
        /// <summary>
        /// Stored-value card password handed back by the payment form's callback.
        /// </summary>
        string _pay_pwd_czk = string.Empty;
        /// <summary>
        /// Bill number of the current upgrade, shared by the sale head, the payment flow rows and
        /// the receipt.
        /// </summary>
        string dh = string.Empty;
        private Color _color_select = Color.FromArgb(223, 244, 238);//选中的颜色
        /// <summary>
        /// Configured keyboard shortcuts, loaded once when the form is built and matched in
        /// ProcessCmdKey.
        /// </summary>
        List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();
        public FrmMemberHyUpgrade(Member member)
        {
            _Radius = 15;
            InitializeComponent();
            this._member = member;

            // Previous-page button: on the first page it does nothing; otherwise it steps back one
            // page and refills the rows with that slice.
            bodyPrevious.Click += delegate (object o, EventArgs e) {
                if (_bodyindex <= 0)
                    return;
                _bodyindex--;
                FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            bodyNext.Click += delegate (object o, EventArgs e) {
                // Page count is count/size rounded up: 7 levels at 5 per page gives (7+4)/5 = 2
                // pages, so from page 0 one step forward is allowed and page 1 is the last.
                int _pagecount = (bodyList.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex >= _pagecount - 1)
                    return;
                _bodyindex++;
                FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };

            _list = new Tb_PayBLL().Get();
            this.label1.Text = ParamController._money_symbol;
        }

        private void FrmMemberHyUpgrade_Load(object sender, EventArgs e)
        {
            if (ParamController.test_model)
            {
                // In test mode the user is told the function is unavailable and the form is
                // closed.
                using(Messages ms = new Messages("练习模式,不能使用此功能", true) { })
                {
                    ms.ShowDialog(this);
                }
                this.Close();
            }

            var granbll = new GrantBLL();
            var grantresult = granbll.IsGrant(BmFunction.Sys_saas_HyLevelUpgrade);
            // A failure at the authorization level can still be overridden through FrmGrant; the
            // form closes unless that dialog returns OK.
            if (!grantresult.Success && grantresult.Level == ErrorLevel.授权)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.Sys_saas_HyLevelUpgrade))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            }
            else if (!grantresult.Success)
            {
                // Any other grant failure shows the first message and closes the form.
                Messages ms = new Messages(grantresult.Message.FirstOrDefault(), false);
                ms.ShowDialog();
                this.Close();
            }

            // Display text maps to the number of receipt copies; Print reads the value back as an
            // integer.
            Dictionary<string, string> combox1 = new Dictionary<string, string>() {
                { "不打印小票".Tolang(), "0" },
                { "打印1份小票".Tolang(), "1" },
                { "打印2份小票".Tolang(), "2" }
            };
            // A BindingSource over the dictionary exposes each entry's Key as the displayed text
            // and Value as SelectedValue.
            comboBox1.DataSource = new BindingSource(combox1, null);
            comboBox1.DisplayMember = "Key";
            comboBox1.ValueMember = "Value";

            var paybll = new Ts_LocalBLL();
            // The saved copy count is looked up first in the local UI settings, then in the
            // Ts_Local rows with the same code, and defaults to "1" copy if neither has it.
            var payvalue = paybll.GettUIIni("print_hy_uplevel");
            if(string.IsNullOrEmpty(payvalue))
            {
                payvalue = paybll.Get().FirstOrDefault(t => t.bm == "print_hy_uplevel")?.value;
            }
            if (!string.IsNullOrEmpty(payvalue))
            {
                comboBox1.SelectedValue = payvalue;
            }
            else
            {
                comboBox1.SelectedValue = "1";
            }
            // Undocking and pinning the height to the client height gives BuildBody a fixed height
            // to divide into rows.
            body.Dock = DockStyle.None;
            body.Width = body.Width;
            body.Height = body.ClientSize.Height;

            var bllhyfl = new Tb_HyflBLL();
            var current_hyfl = bllhyfl.GetItem(new Seachdata<string>(_member.baseinfo.id_hyfl));
            Seachlist<int> query = new Seachlist<int>(0);
            // Only levels that can be paid for (flag_jezf 1) with a sort_id at or above the
            // member's current level are kept, so the current level is listed too. They are
            // ordered by sort_id.
            List<Tb_Hyfl> ls = bllhyfl.GetList(query).Where(a => a.flag_jezf == 1 && a.sort_id >= current_hyfl.sort_id).OrderBy(a => a.sort_id).ToList();
            bodyList = EntityUtil.Mapper<Tb_Hyfl_Query, Tb_Hyfl>(ls);
            //补上会员等级权益
            foreach (var model in bodyList)
            {
                if (model.flag_yhlx == 1 && model.zk < 1)
                {
                    // A percentage discount becomes a short label: zk 0.8 gives 80, and removing
                    // every '0' leaves "8", so the text reads 购物享8折. Type 1 with zk of 1 or more
                    // falls through to 无折扣.
                    model.mc_zk = "购物享" + (model.zk * 100).Digit(0).ToString().Replace("0", "") + "折";
                }
                else if (model.flag_yhlx == 2)
                {
                    model.mc_zk = "购物享会员价";
                }
                else if (model.flag_yhlx == 3)
                {
                    model.mc_zk = "购物享会员价2";
                }
                else if (model.flag_yhlx == 4)
                {
                    model.mc_zk = "购物享会员价3";
                }
                else
                {
                    model.mc_zk = "无折扣";
                }
            }

            // BuildBody must come before FillBody, because it sets _bodysize and creates the rows
            // that FillBody fills.
            BuildBody(body);
            FillBody(body, bodyList);

            // The salesperson comes from the logged-in user; when none is found the button keeps
            // its designer text.
            this._user = new Tb_UserBLL().usertojbr();
            if (this._user != null)
            {
                bindyyy(this._user);
            }

            this._hy_fl = new Tb_HyflBLL().GetItem(new Seachdata<string>(this._member.baseinfo.id_hyfl));
        }

        void BuildBody(FlowLayoutPanel body)
        {
            // Rows are built only once; later paging reuses them and changes only their contents
            // and visibility.
            if (body.Controls.Count > 0)
                return;
            body.Controls.Clear();
            int item_height = 62;
            int item_height2 = 61;
            // One row slot goes to the header: a 408-pixel grid holds 408/62 = 6 slots, leaving 5
            // data rows per page.
            this._bodysize = (body.Height / item_height) - 1;
            int item_width = body.Width;

            FlowLayoutPanel head = new FlowLayoutPanel();
            head.Name = "head";
            head.BackColor = Color.FromArgb(242, 242, 242);
            head.Margin = new Padding(0);
            head.Location = new Point(0, 1);
            head.Size = new Size(item_width, item_height);

            // The five column widths are 7%, 30%, 33%, 10% and 20% of the grid width, adding up to
            // the full width; the data cells below use the same shares so the columns line up.
            Label lbl1 = new Label();
            lbl1.Margin = new Padding(0);
            lbl1.BackColor = Color.Transparent;
            lbl1.Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lbl1.ForeColor = Color.FromArgb(51, 51, 51);
            lbl1.Size = new Size((int)(item_width * 0.07), item_height2);
            lbl1.Text = "选择";
            lbl1.TextAlign = ContentAlignment.MiddleLeft;

            Label lbl2 = new Label();
            lbl2.Margin = new Padding(0);
            lbl2.BackColor = Color.Transparent;
            lbl2.Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lbl2.ForeColor = Color.FromArgb(51, 51, 51);
            lbl2.Size = new Size((int)(item_width * 0.3), item_height2);
            lbl2.Text = "会员等级";
            lbl2.TextAlign = ContentAlignment.MiddleLeft;
            

            Label lbl3 = new Label();
            lbl3.Margin = new Padding(0);
            lbl3.BackColor = Color.Transparent;
            lbl3.Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lbl3.ForeColor = Color.FromArgb(51, 51, 51);
            lbl3.Size = new Size((int)(item_width * 0.33), item_height2);
            lbl3.Text = "等级权益";
            lbl3.TextAlign = ContentAlignment.MiddleCenter;

            Label lbl4 = new Label();
            lbl4.Margin = new Padding(0);
            lbl4.BackColor = Color.Transparent;
            lbl4.Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lbl4.ForeColor = Color.FromArgb(51, 51, 51);
            lbl4.Size = new Size((int)(item_width * 0.1), item_height2);
            lbl4.Text = "有效期";
            lbl4.TextAlign = ContentAlignment.MiddleCenter;

            Label lbl5 = new Label();
            lbl5.Margin = new Padding(0);
            lbl5.BackColor = Color.Transparent;
            lbl5.Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lbl5.ForeColor = Color.FromArgb(51, 51, 51);
            lbl5.Size = new Size((int)(item_width * 0.2), item_height2);
            lbl5.Text = "金额";
            lbl5.TextAlign = ContentAlignment.MiddleRight;

            Label line = new Label();
            line.Margin = new Padding(0);
            line.Size = new Size(item_width, 1);
            line.BackColor = Color.FromArgb(215, 215, 215);

            head.Controls.Add(lbl1);
            head.Controls.Add(lbl2);
            head.Controls.Add(lbl3);
            head.Controls.Add(lbl4);
            head.Controls.Add(lbl5);
            head.Controls.Add(line);
            body.Controls.Add(head);
            // Data rows are numbered from 1 in AccessibleName ("content_1", "ck_1", …).
            // KeyDown_UpOrDown parses that number, and ItemMember_Click compares the checkbox
            // names.
            for (int i = 1; i <= this._bodysize; i++)
            {
                FlowLayoutPanel content = new FlowLayoutPanel();
                content.Name = "content";
                content.BackColor = Color.Transparent;
                content.Margin = new Padding(0);
                content.Location = new Point(0, 1);
                content.Size = new Size(item_width, item_height);
                // Rows start hidden, and FillBody shows only those that get a level.
                content.Visible = false;
                content.AccessibleName = "content_" + i;
                
                CheckBox c1 = new CheckBox();
                c1.Appearance = Appearance.Button;
                c1.BackgroundImageLayout = ImageLayout.None;
                // The initial checked state is replaced by FillBody, which sets it from each
                // level's sel flag.
                c1.Checked = true;
                c1.CheckState = CheckState.Checked;
                c1.FlatStyle = FlatStyle.Flat;
                c1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                c1.ForeColor = Color.FromArgb(51, 51, 51);
                c1.Image = Properties.Resources.check_off;
                c1.ImageAlign = ContentAlignment.MiddleLeft;
                c1.Location = new Point(181, 0);
                // The control names "ck", "hylevel", "levelpower", "yxq" and "je" are the keys
                // FillBody uses to find each cell.
                c1.Name = "ck";
                c1.Size = new Size((int)(item_width * 0.07), item_height2);
                c1.Text = "";
                c1.TextImageRelation = TextImageRelation.ImageBeforeText;
                c1.UseVisualStyleBackColor = true;
                c1.Margin = new Padding(0);
                c1.AccessibleName = "ck_" + i;
                c1.FlatAppearance.BorderColor = Color.White;
                c1.FlatAppearance.BorderSize = 0;
                c1.FlatAppearance.CheckedBackColor = Color.Transparent;
                c1.FlatAppearance.MouseDownBackColor = Color.Transparent;
                c1.FlatAppearance.MouseOverBackColor = Color.Transparent;


                Label lblHyLevel = new Label();
                lblHyLevel.AccessibleName = "nolang";
                lblHyLevel.Name = "hylevel";
                lblHyLevel.Margin = new Padding(0);
                lblHyLevel.Padding = new Padding(0, 20, 0, 20);
                lblHyLevel.BackColor = Color.Transparent;
                lblHyLevel.Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                lblHyLevel.ForeColor = Color.FromArgb(67, 67, 67);
                lblHyLevel.Size = new Size((int)(item_width * 0.3), item_height2);
                lblHyLevel.AutoEllipsis = true;
                lblHyLevel.TextAlign = ContentAlignment.MiddleLeft;

                Label line3 = new Label();
                line3.AccessibleName = "nolang";
                line3.Name = "levelpower";
                line3.Margin = new Padding(0);
                line3.Padding = new Padding(0, 20, 0, 20);
                line3.BackColor = Color.Transparent;
                line3.Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                line3.ForeColor = Color.FromArgb(67, 67, 67);
                line3.Size = new Size((int)(item_width * 0.33), item_height2);
                line3.AutoEllipsis = true;
                line3.TextAlign = ContentAlignment.MiddleCenter;

                Label line4 = new Label();
                line4.Name = "yxq";
                line4.Margin = new Padding(0);
                line4.Padding = new Padding(0, 20, 0, 20);
                line4.BackColor = Color.Transparent;
                line4.Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                line4.ForeColor = Color.FromArgb(67, 67, 67);
                line4.Size = new Size((int)(item_width * 0.1), item_height2);
                line4.AutoEllipsis = true;
                line4.TextAlign = ContentAlignment.MiddleCenter;


                Label line5 = new Label();
                line5.Name = "je";
                line5.Margin = new Padding(0);
                line5.Padding = new Padding(0, 20, 0, 20);
                line5.BackColor = Color.Transparent;
                line5.Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                line5.ForeColor = Color.FromArgb(67, 67, 67);
                line5.Size = new Size((int)(item_width * 0.2), item_height2);
                line5.AutoEllipsis = true;
                line5.TextAlign = ContentAlignment.MiddleRight;

                Label line2 = new Label();
                line2.Name = "line";
                line2.Margin = new Padding(0);
                line2.Size = new Size(item_width, 5);
                line2.BackColor = Color.FromArgb(228, 228, 228);

                content.Controls.Add(c1);
                content.Controls.Add(lblHyLevel);
                content.Controls.Add(line3);
                content.Controls.Add(line4);
                content.Controls.Add(line5);
                content.Controls.Add(line2);
                body.Controls.Add(content);
                // The checkbox and every text cell route clicks to ItemMember_Click, so clicking
                // anywhere on a row selects it.
                c1.CheckedChanged += CheckBox_CheckedChanged;
                c1.Click += ItemMember_Click;
                lblHyLevel.Click += ItemMember_Click;
                line4.Click += ItemMember_Click;
                line3.Click += ItemMember_Click;
                line5.Click += ItemMember_Click;
            }
        }
        //增加展示等级权益
        void FillBody(FlowLayoutPanel container, List<Tb_Hyfl_Query> list, List<Tb_Hyfl_Query> filterlist = null)
        {
            //上一页
            if (this._bodyindex <= 0)
            {
                // Arrow images only signal availability: the click handlers do their own bounds
                // checks.
                bodyPrevious.Image = Properties.Resources.btn_gray_up;
            }
            else
            {
                bodyPrevious.Image = Properties.Resources.btn_green_up;
            }
            //下一页
            if ((this._bodyindex + 1) * this._bodysize < list.Count)
            {
                // Next is green while later items exist: with 7 levels at 5 per page, page 0 gives
                // 5 < 7 (green) and page 1 gives 10 < 7 (grey).
                bodyNext.Image = Properties.Resources.btn_green_down;
            }
            else
            {
                bodyNext.Image = Properties.Resources.btn_gray_down;
            }
            // When no slice is passed, the whole list is used, but the loop below still fills at
            // most one page of rows.
            List<Tb_Hyfl_Query> bill = (list ?? new List<Tb_Hyfl_Query>());
            if (filterlist != null)
            {
                bill = filterlist;
            }
            // Controls[0] is the header, so row i of the page sits at index i+1; rows past the end
            // of the slice are hidden.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Tb_Hyfl_Query item = null;
                if (bill.Count > i)
                {
                    item = bill[i];
                }
                Control content = container.Controls[i + 1];
                if (item == null)
                {
                    content.Visible = false;
                }
                else
                {
                    content.Visible = true;
                    content.Controls.Find("hylevel", true).FirstOrDefault().Text = item.mc;

                    var powerline = content.Controls.Find("levelpower", true).FirstOrDefault();
                    if (powerline != null)
                    {
                        powerline.Text = item.mc_zk.ToString();
                    }

                    //有效期
                    var timeline = content.Controls.Find("yxq", true).FirstOrDefault();
                    if (timeline != null)
                    {
                        // Validity is shown as a fixed 365-day text rather than taken from the
                        // level.
                        timeline.Text = "365天";
                    }

                    //金额
                    var moneyline = content.Controls.Find("je", true).FirstOrDefault();
                    if (moneyline != null)
                    {
                        // The row shows year_jezf, the same field that Total_ adds up and
                        // btn_xf_Click checks against.
                        moneyline.Text = item.year_jezf.Digit(_je_digit).ToString();
                    }

                    // The level is stored on the row so that ItemMember_Click can find it from any
                    // clicked cell.
                    content.Tag = item;
                    var checkinfo = content.Controls.Find("ck", true).FirstOrDefault();
                    if (checkinfo is CheckBox boxinfo)
                    {
                        boxinfo.Checked = item.sel;
                        if (item.sel)
                        {
                            // A level that was selected before the page change replays its click.
                            // This re-applies the single selection, the total and the highlight.
                            ItemMember_Click(checkinfo, null);
                        }
                    }
                    content.BackColor = Color.White;
                    // Each row is reset to white first; the first row on the page then takes the
                    // highlight from any other row and becomes _select_panel.
                    if (i == 0)
                    {
                        var list_panel = container.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == _color_select);
                        if (list_panel != null)
                        {
                            list_panel.BackColor = Color.White;
                        }
                        content.BackColor = _color_select;
                        _select_panel = content as FlowLayoutPanel;
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the on/off images to match the checked state, whatever caused the change.
        /// </summary>
        void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c1 = sender as CheckBox;
            if (c1.Checked)
                c1.Image = Properties.Resources.check_on;
            else
                c1.Image = Properties.Resources.check_off;
        }

        private void ItemMember_Click(object sender, EventArgs e)
        {
            // All flags are cleared first, so at most one level is selected after the click.
            bodyList.ForEach(a => a.sel = false);
            Control ctl = sender as Control;
            if (ctl.Parent.Tag is Tb_Hyfl_Query hyfl)
            {
                // Every checked box in the grid except this row's own is unchecked, matched by the
                // "ck_n" accessible name.
                var _checkbox_all = ctl.Parent.Parent.Controls.Find<CheckBox>(true).Where(a => a.Checked);
                CheckBox check1 = ctl.Parent.Controls.Find<CheckBox>(false).FirstOrDefault();
                if (check1 != null)
                {
                    foreach (CheckBox item1 in _checkbox_all)
                    {
                        if (item1 != null && item1.AccessibleName != check1.AccessibleName)
                        {
                            item1.Checked = false;
                        }
                    }

                    // A click on the checkbox has already toggled it, so the flag just copies its
                    // state. A click on a text cell toggles the box here instead, so a second
                    // click on a selected row deselects it.
                    if (ctl is CheckBox _checkbox)
                    {
                        if (_checkbox.Checked)
                        {
                            hyfl.sel = true;
                        }
                        else
                        {
                            hyfl.sel = false;
                        }
                    }
                    else
                    {
                        if (check1.Checked) { hyfl.sel = false; check1.Checked = false; }
                        else { check1.Checked = true; hyfl.sel = true; }
                    }
                    //总金额 
                    Total_();
                    // Moving focus to the amount box and selecting its text lets the user type
                    // over the total at once.
                    lbl_yinfu.Focus();
                    lbl_yinfu.SelectAll();
                    select_row_color(ctl.Parent);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Enter))
            {
                // Enter starts payment and then falls through to the checks below, so it is not
                // consumed here.
                btn_xf_Click(null, null);
            }
            if (keyData == (Keys.Escape))
            {
                this.Close();
            }
            else if (keyData == Keys.Up)
            {
                KeyDown_UpOrDown("up");
                // Up, Down and Space move and toggle the grid selection and are reported as
                // handled.
                return true;
            }
            else if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
                return true;
            }
            else if (keyData == Keys.Space)
            {
                KeyDown_Space();
                return true;
            }

            if (keyData == (Keys.Control | Keys.Shift | Keys.LButton))
            {
                return false;
            }
            if (keyData == (Keys.Shift | Keys.ShiftKey))
            {
                return false;
            }
            if (keyData == (Keys.Shift | Keys.ProcessKey))
            {
                return false;
            }
            if (keyData == (Keys.Alt | Keys.ShiftKey | Keys.RButton))
            {
                return false;
            }

            // Keys.ToString lists combined flags as "F2, Control". With spaces removed and split
            // on commas this gives ["F2","Control"]; keypad operator names are turned into their
            // symbols first.
            string key = keyData.ToString().Replace(" ", "");
            key = key == "Multiply" ? "*" :
                key == "Divide" ? "/" :
                key == "Subtract" ? "-" :
                key == "Decimal" ? "." : key == "Add" ? "+" : key;
            var _array_key = key.Split(',');
            BaseResult br = new BaseResult();
            foreach (var item in listKey)
            {
                string key1 = item.key_name;
                string[] arrkey;
                // A shortcut made only of '+' characters can't be split on '+', so it is split on
                // spaces instead; "+" alone becomes ["+"].
                if (key1.Replace("+", "").Length == 0)
                {
                    arrkey = key1.Split(' ');
                }
                else
                {
                    arrkey = key1.Split('+');
                }
                bool isequare = compareArr(arrkey, _array_key);
                if (isequare)
                {
                    string funcname = item.funcname;
                    // Only the salesperson shortcut is acted on. Any other matching shortcut, or
                    // no match at all, returns false.
                    if (funcname == "modify_jbr")
                    {
                        btn_yyy_Click(null, null);
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The chosen copy count is saved straight away under the same code that Load reads.
            new Ts_LocalBLL().SaveUIIni(new Ts_Local()
            {
                bm = "print_hy_uplevel",
                value = comboBox1.SelectedValue.ToString()
            });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_xf_Click(object sender, EventArgs e)
        {
            // With nothing selected the pay button does nothing.
            if (bodyList.Where(a => a.sel).Count() <= 0)
                return;
            // The amount box can be edited, so the typed value is what gets charged and may differ
            // from the price.
            if (!decimal.TryParse(lbl_yinfu.Text, out decimal je))
            {
                using (Messages ms = new Messages("请输入正确的金额！", true) { })
                {
                    ms.ShowDialog(this);
                }
                return;
            }

            if (je < 0)
            {
                using (Messages ms = new Messages("支付金额不能小于0", true) { })
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            // A price mismatch only asks for confirmation: with a 99 level and 90 typed, OK goes
            // on to charge 90.
            decimal _price = bodyList.Where(a => a.sel).Sum(a => a.year_jezf);
            if (je != _price)
            {
                using (Messages ms = new Messages(string.Format("所选项目金额为:{0} 支付金额为:{1} 请确认是否支付",_price.Digit(_je_digit),je.Digit(_je_digit)), false))
                {
                    if (ms.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }


            decimal szMax = 0;
            // When sz_max is missing or cannot be parsed, szMax stays 0 and no upper limit
            // applies.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out szMax);

            //单笔大于零 并且大于限值开启 
            if (szMax > 0 && je > szMax)
            {
                using (Messages ms = new Messages("超过系统最大值" + string.Format("{0:N}", szMax), true) { })
                {
                    ms.ShowDialog(this);
                }
                return;
            }

            if ((this._member == null || this._member.baseinfo == null))
            {
                using (Messages mss = new Messages("请选择会员", false))
                {
                    mss.ShowDialog();
                }
                return;
            }

            if ((this._member.je == null))
            {
                using (Messages mss = new Messages("请重新选择会员", false))
                {
                    mss.ShowDialog();
                }
                return;
            }
            // A new bill number is taken for each payment attempt and stored in dh for the flow
            // rows and the receipt.
            this.dh = new Td_Pos_1BLL().BuildBillNumber;
            Td_Pos_1 head = new Td_Pos_1()
            {
                je_ys = je.Digit(_je_digit),
                dh = this.dh,
                id = Guid.NewGuid().ToString(),
                id_hy = this._member.baseinfo.id,
                bm_djlx = FlagDjlx.会员付费升级单.ToString()
            };

            // The payment form is given the sale head and the rounded amount; the upgrade itself
            // only runs if the form raises TransfEventSks with its payment lines.
            using (FrmPaymentNew frm = new FrmPaymentNew(head, this._member, null, je.Digit(_je_digit), true, false, false)
            {
            })
            {
                frm.TransfEventSks += delegate (List<Td_Pos_Sk> sks,   string pay_pwd_czk,bool hy_isallow_freepay, int icount)
                   {
                       this._pay_pwd_czk = pay_pwd_czk;
                       Execute(je.Digit(_je_digit),head, sks); 

                   };
                frm.ShowDialog(this);
            }
        }

        void Execute(decimal je,Td_Pos_1 head, List<Td_Pos_Sk> sks)
        {
            Hashtable parameter = new Hashtable();
            // The first selected level is taken; the selection logic keeps at most one.
            Tb_Hyfl_Query buy_hy = bodyList.Where(a => a.sel).FirstOrDefault();
            this.DoWorkAsync(get =>
            {
                // The parameters are added inside the worker, and the same table is sent again on
                // every retry below.
                parameter.Add("id_hy", this._member.baseinfo.id);
                parameter.Add("id_shop_create", this._member.baseinfo.id_shop_create);
                parameter.Add("id_hyfl_buy", buy_hy.id);
                parameter.Add("id_bill", head.id);
                parameter.Add("dh", head.dh);
                parameter.Add("je", je);
                // Only the first payment line's method is sent to the server, while every line is
                // recorded in the flow rows after success.
                parameter.Add("id_payFormPos", sks[0].id_pay);
                parameter.Add("bz", "netpos端购买" + buy_hy.mc);
                get = new MemberBLL().DoHyUpgradeLevel(parameter);
                return get;
            }, back =>
            {
                if (!back.Success)
                {
                    //服务器返回明确错误后不轮询
                    bool _flag_repate = back.Message.Contains("重复提交");//服务器重复提交 隔断
                    // Message is a list, so this checks for an entry exactly equal to the
                    // duplicate-submission text. Retries are offered unless that exact entry came
                    // back, and a business-prompt level error is retried either way.
                    if (_flag_repate == false || back.Level == ErrorLevel.业务提示)
                    {
                        // Up to 10 retries, each confirmed by the user and preceded by a 5-second
                        // wait; cancelling or a success ends the loop.
                        for (int i = 1; i <= 10; i++)
                        {
                            using (Messages ms = new Messages("由于网络或者其他原因导致充值出现异常,是否继续重试?", false))
                            {
                                if (ms.ShowDialog(this) != DialogResult.OK)
                                {
                                    Log.Info("用户取消付费升级会员轮询");
                                    break;
                                }
                            }
                            System.Threading.Thread.Sleep(5000);
                            Log.Info(string.Format("正在第{0}次付费升级会员查询 {1}", i, back.Message.FirstOrDefault()));
                            back = new MemberBLL().DoHyUpgradeLevel(parameter);
                            if (back.Success) { break; }
                        }
                    }
                }
                if (back.Success)
                {

                    // The server's Data holds the newly bought level, which is passed to the
                    // receipt as "new_buy_hy".
                    var _new_buy_hy = Utility.JsonConvert.DeserializeObject<buy_hyfl>(back.Data.ToString());

                    // One payment flow row is written per payment line, all under the same bill
                    // number.
                    foreach (Td_Pos_Sk item in sks)
                    {
                        Tz_Hy_Timecardflow timecardflow = new Tz_Hy_Timecardflow()
                        {
                            id_hy = this._member.baseinfo.id,
                            dh = this.dh,
                            id_pay = item.id_pay,
                            flag_pay_type = "",
                            je = item.je,
                            bz = "POS端付费升级会员",
                            bm_djlx = FlagDjlx.会员付费升级单.ToString()
                        };
                        new Tz_Hy_TimecardflowBLL().Add(timecardflow);
                    }

                    using (Messages ms = new Messages("本次会员升级成功", true) { })
                    {
                        ms.ShowDialog(this);
                    }

                    Hashtable ht = new Hashtable()
                    {
                        {"member", this._member },{"dh", this.dh},{"title","会员付费升级单" },{"je", je },{"sks",sks },
                        {"jbr",_user },
                        { "new_buy_hy",_new_buy_hy },
                        { "old_hyfl",_hy_fl },//升级前的会员信息
                    };
                    // The receipt gets the member, bill number, amount, payment lines, salesperson
                    // and the old and new levels.
                    Print(ht);

                    // Returning OK tells the caller that the upgrade went through.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
                // On failure the server's first message is shown, or a generic purchase-failed
                // text if it is empty.
                using (Messages ms = new Messages(string.IsNullOrEmpty(back.Message.FirstOrDefault()) ? "购买失败" : back.Message.FirstOrDefault(), true) { })
                {
                    ms.ShowDialog(this);
                    return;
                }
            }, true, 0, null);
        }

        void Print(Hashtable ht)
        {
            // The combo value is the copy count: "0" prints nothing, "2" prints twice, and an
            // unparsable value also prints nothing.
            int.TryParse(comboBox1.SelectedValue.ToString(), out int printscope);
            for (int i = 0; i < printscope; i++)
            {
                new PrinterBLL().Print_Hyup(ht);
            }
        }

        //总计金额
        void Total_()
        {
            // Only one level can be selected, so this is normally that level's yearly price, or 0
            // when none is chosen.
            this.lbl_yinfu.Text = bodyList.Where(a => a.sel).Sum(a => a.year_jezf).Digit(_je_digit).ToString();
        }

        private void btn_yyy_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmWaiter frm = new FrmWaiter(_user))
                {
                    // A salesperson picked in FrmWaiter replaces _user and the button text.
                    frm.TransfEvent += delegate (Tb_User user)
                    {
                        this._user = user;
                        bindyyy(user);
                    };
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            { }
        }

        public static bool compareArr(String[] arr1, String[] arr2)
        {

            // The inner join counts each element of arr1 that has a match in arr2. Equal lengths
            // plus a full match count means the same keys in any order: ["Control","F2"] matches
            // ["F2","Control"].
            var arr3 = arr1.Join(arr2, a => a, b => b, (a, b) => a);
            //比较数组长度、以及相交数组长度
            if (arr1.Length == arr2.Length && arr3.Count() == arr1.Length)
                return true;

            return false;
        }

        void bindyyy(Tb_User user)
        {
            if (user != null)
            {
                // Names longer than 7 characters are cut to their first 5 plus "...", so an
                // 8-character name shows as 5 characters and an ellipsis.
                this.btn_yyy.Text = user.name.Length > 7 ? user.name.Substring(0, 5) + "..." : user.name;
                this.btn_yyy.Tag = user;
                this._user = user;
            }
            else
            {
                // With no user, the button shows the localized placeholder and _user is cleared.
                this.btn_yyy.Text = LangUtil.GetLanguageText("选择营业员");
                this.btn_yyy.Tag = null;
                this._user = null;
            }
        }

        //上下切换
        void KeyDown_UpOrDown(string CtlName)
        {
            // Without a highlighted row there is nothing to move from.
            if (_select_panel == null)
            {
                return;
            }
            int index;
            // The row number comes from AccessibleName: "content_3" gives 3, and Up or Down then
            // targets row 2 or 4.
            bool isint = int.TryParse(_select_panel.AccessibleName.Split('_')[1], out index);
            if (isint)
            {
                if (CtlName == "up")
                {
                    index--;
                }
                else
                {
                    index++;
                }
                // Only a visible row can take the highlight; rows hidden on a short last page are
                // skipped.
                var ctl1 = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + index && a.Visible);
                if (ctl1 != null)
                {
                    select_row_color(ctl1);
                }
                // Moving past the last row slot turns the page forward. With 5 rows, Down on row 5
                // gives 6 and loads the next page, and FillBody then highlights that page's first
                // row.
                if (index > _bodysize)
                {
                    int _pagecount = (bodyList.Count + _bodysize - 1) / _bodysize;
                    if (_bodyindex >= _pagecount - 1)
                        return;
                    _bodyindex++;
                    FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                    return;
                }
                // Moving above row 1 turns back a page; the highlight then starts at the first row
                // of that page, not its last.
                if (index <= 0)
                {
                    //上一页
                    if (_bodyindex <= 0)
                        return;
                    _bodyindex--;
                    FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
            }
        }

        //选择行颜色
        void select_row_color(Control ctl)
        {
            var _panel = ctl.Parent;
            // Any row still painted in the selection colour is reset to white, so only one row is
            // highlighted.
            var _panel_all = body.Controls.Find("content", true).Where(a => a.BackColor == Color.FromArgb(223, 244, 238));
            foreach (var item in _panel_all)
            {
                item.BackColor = Color.White;
            }
            ctl.BackColor = Color.FromArgb(223, 244, 238);
            _select_panel = ctl as FlowLayoutPanel;
        }

        void KeyDown_Space()
        {
            if (_select_panel == null)
            {
                return;
            }
            // Space acts like clicking a text cell of the highlighted row, which toggles that
            // row's level.
            Label label_change = _select_panel.Controls.Find<Label>(true).FirstOrDefault();
            ItemMember_Click(label_change, null);
        }
    }
}
