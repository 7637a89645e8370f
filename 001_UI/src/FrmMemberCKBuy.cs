/*
 * Lets an operator choose time cards for a given member, set quantities and buy them through a
 * payment dialog, then records, prints and backs up the sale. On load the form checks permission
 * and loads the cards, dropping those with flag_use "2" whose day_e has passed. It builds a fixed
 * grid of reusable rows once and fills it page by page from _showList, which is either all of
 * bodyList or the result of a name search. Row checkboxes, quantity spinners and keyboard
 * shortcuts all write sel and sl on the card object held in a row's Tag, and Total_ recomputes the
 * footer from bodyList. Confirming opens FrmPaymentNew, whose callback runs Execute in the
 * background; Execute submits the purchase behind a pending exception record that is removed only
 * on success.
 */
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 
    /// </summary>
    public class FrmMemberCKBuy : FormBase
    {
        /// <summary>
        /// 
        /// </summary>
        public bool _hy_isallow_freepay;
        /// <summary>
        /// Both BLL instances are used by Execute: a pending exception record and a snapshot of the
        /// purchase are written through them before the server call, and both are deleted by the
        /// same id after success.
        /// </summary>
        private BLL.Ts_ExceptionBLL _ts_Exception = new BLL.Ts_ExceptionBLL();
        private BLL.tz_hy_cz_ck_infoBLL _tz_Hy_Cz_InfoBLL = new BLL.tz_hy_cz_ck_infoBLL();
        /// <summary>
        /// Highlight colour for the keyboard-selected row. select_row_color uses the same ARGB
        /// value, and FillBody finds the currently highlighted row by comparing against it.
        /// </summary>
        private Color _color_select = Color.FromArgb(223, 244, 238);
        /// <summary>
        /// _bodyindex is the zero-based page shown in body; _bodysize is the number of data rows
        /// per page, fixed by BuildBody from the panel height.
        /// </summary>
        private int _bodyindex, _bodysize;
        private Member _member;
        /// <summary>
        /// Row panel currently highlighted, and the target of the Up/Down, Space and +/- keys. It
        /// stays null until FillBody shows a first row.
        /// </summary>
        private FlowLayoutPanel _select_panel;
        /// <summary>
        /// bodyList holds every card offered; _showList is what paging walks over, either the same
        /// list or the result of a name search. Selection and quantity live on these objects, so
        /// they survive paging and searching.
        /// </summary>
        private List<Model.Tb_Hy_TimeCard_Query> bodyList = new List<Tb_Hy_TimeCard_Query>();
        private List<Model.Tb_Hy_TimeCard_Query> _showList = new List<Tb_Hy_TimeCard_Query>();
        /// <summary>
        /// Payment methods; Execute looks up each payment line's flag_type here by id_pay.
        /// </summary>
        private List<Tb_Pay> _list;
        /// <summary>
        /// Hotkey definitions, loaded once when the form is created; ProcessCmdKey matches pressed
        /// keys against their key_name.
        /// </summary>
        private List<Ts_Key> listKey = new BLL.Ts_KeyBLL().GetCustomList();
        private string sort_field = string.Empty;
        private Tb_User _user;
        private string dh_pay = "";
        /// <summary>
        /// Filled from the payment dialog callback and stored on every buy record as its password.
        /// </summary>
        private string _pay_pwd_czk = string.Empty;
        /// <summary>
        /// Bill number generated in btn_xf_Click just before payment. Execute, the exception record
        /// and the flow records all reuse it, so it must be set before Execute runs.
        /// </summary>
        private string dh = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private Panel containerBack;
        private Label lblHead;
        private Panel bodyBack;
        private FlowLayoutPanel body;
        private Panel bodys;
        private Label btnExit;
        private Panel panel1;
        private Label lblSelect;
        private Label lblDetail;
        private Utility.XLabel btn_xf;
        private Utility.XPanel panel11;
        private ComboBox comboBox1;
        private Label label2;
        private TextBox lbl_yinfu;
        private Utility.XPanel xPanel2;
        private Panel panel2;
        private Label bodyNext;
        private Label bodyPrevious;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label3;
        private Label lbl_total_sl;
        private Label label5;
        private Utility.XLabel btn_yyy;
        private Utility.XLabel btn_bd;
        private Utility.XPanel searchBox;
        private Label searchTips1;
        private Label label4;
        private TextBox txbFoodName;
        private PictureBox searchClean1;
        private Utility.XLabel Next;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="member"></param>
        public FrmMemberCKBuy(Member member)
        {
            _Radius = 15;
            this.InitializeComponent();
            this._member = member;
            // Previous page: does nothing on page 0, otherwise re-renders the slice that starts at
            // _bodyindex * _bodysize.
            this.bodyPrevious.Click += (o, e) =>
            {
                if (_bodyindex < 1) return;
                _bodyindex--;
                FillBody(body, _showList, _showList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            this.bodyNext.Click += (o, e) =>
            {
                // Ceiling division gives the page count. With 13 cards at 6 per page, (13 + 5) / 6
                // = 3 pages, so the last index is 2 and Next does nothing there.
                int totalindex = (_showList.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == totalindex - 1) return;

                _bodyindex++;
                FillBody(body, _showList, _showList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            // Execute reads flag_type from the match for each id_pay, so this list must contain
            // every method the payment dialog can return.
            this._list = new BLL.Tb_PayBLL().Get();
            // Replaces the designer's default currency sign with the configured symbol.
            this.label1.Text = ParamController._money_symbol;
        }

        private void FrmMemberCKBuy_Load(object sender, EventArgs e)
        {
            // In practice mode the form shows a notice and closes.
            if (ParamController.test_model == true)
            {
                using (Messages frm = new Messages("练习模式,不能使用此功能", true)) { frm.ShowDialog(this); }
                this.Close();
            }
            // A failure at UserGrant level means someone else may authorise the action, so
            // FrmGrant is offered and the form closes unless that dialog returns OK. Any other
            // failure shows the first message and closes.
            BaseResult br = new BLL.GrantBLL().IsGrant(BmFunction.会员选择次卡);
            if (!br.Success && br.Level == ErrorLevel.UserGrant)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.会员选择次卡))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                this.Close();
            }
            // The combo maps translated captions to copy counts 0, 1 and 2; Print parses the
            // selected value as the number of receipts.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("不打印小票".Tolang(), "0");
            dic.Add("打印1份小票".Tolang(), "1");
            dic.Add("打印2份小票".Tolang(), "2");
            comboBox1.DataSource = new BindingSource(dic, null);
            comboBox1.DisplayMember = "Key";
            comboBox1.ValueMember = "Value";

            var localbll = new BLL.Ts_LocalBLL();
            // The saved receipt count is read from the local UI ini first, then from the Ts_Local
            // table. It defaults to one copy when neither has a value.
            var printnum = localbll.GettUIIni("print_hy_ck_buy");
            if (string.IsNullOrEmpty(printnum)) printnum = localbll.Get().FirstOrDefault(t => t.bm == "print_hy_ck_buy")?.value;
            if (!string.IsNullOrEmpty(printnum))
            {
                comboBox1.SelectedValue = printnum;
            }
            else
            {
                comboBox1.SelectedValue = "1";
            }

            // body is undocked so its size stays fixed; BuildBody derives the number of rows per
            // page from this height.
            body.Dock = DockStyle.None;
            body.Width = body.Width;
            body.Height = body.ClientSize.Height;
            // Cards with flag_use "2" carry their own day_e, and those already past it are
            // dropped. The remaining cards are ordered by creation time and mapped to
            // Tb_Hy_TimeCard_Query, whose sel and sl fields hold selection and quantity.
            List<Tb_Hy_TimeCard> alllist = new BLL.Tb_Hy_TimeCardBLL().GetList();
            List<Tb_Hy_TimeCard> removes = new List<Tb_Hy_TimeCard>();
            foreach (Tb_Hy_TimeCard item in alllist)
            {
                if (item.flag_use == "2")
                {
                    Convert.ToDateTime(item.day_b);
                    if (Convert.ToDateTime(item.day_e) < DateTime.Now)
                        removes.Add(item);
                }
            }

            // Removal is by id, so a card is excluded whenever an expired entry shares its id.
            alllist = alllist.Where(a => removes.All(t => !a.id.Equals(t.id))).OrderBy(a => a.rq_create).ToList();
            bodyList = Utility.EntityUtil.Mapper<Model.Tb_Hy_TimeCard_Query, Model.Tb_Hy_TimeCard>(alllist);
            // _showList starts as the very same list object as bodyList, meaning no search is
            // active.
            _showList = bodyList;
            // Rows must exist before FillBody runs, because it writes into container.Controls by
            // index.
            BuildBody(body);
            FillBody(body, bodyList);
            // Default salesperson from usertojbr; it is shown on btn_yyy and later sent as id_jbr.
            _user = new BLL.Tb_UserBLL().usertojbr();
            if (_user != null)
            {
                bindyyy(_user);
            }
        }


        /// <summary>
        /// Creates one header row and _bodysize hidden data rows inside body; the rows are reused
        /// for every page and only their contents change. The named child controls (ck, mc,
        /// kycount, je, dhsl, total_je) are what FillBody and the handlers look up with
        /// Controls.Find, so renaming one breaks those lookups.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body)
        {
            //如果已经构建了界面就不再构建界面
            if (body.Controls.Count > 0) return;
            body.Controls.Clear();
            // height is the row pitch used for sizing; lineh is the cell height, one pixel less.
            int height = 62;
            int lineh = 61;
            //计算出页面要展示多少行
            _bodysize = (body.Height / height) - 1;
            int w = body.Width;
            FlowLayoutPanel head = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.FromArgb(242, 242, 242),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(w, height),
            };
            // Column widths are fractions of the body width that add up to the whole: 0.07 + 0.33
            // + 0.1 + 0.1 + 0.24 + 0.16 = 1.0. Data rows use the same fractions so their cells
            // line up under the headers.
            Label lblchecken = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(w * 0.07), lineh),
                Text = "选择",
                TextAlign = ContentAlignment.MiddleLeft,
            };
            Label lblFood = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(w * 0.33), lineh),
                Text = "次卡名称",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label lblcounts = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(w * 0.1), lineh),
                Text = "使用次数",
                TextAlign = ContentAlignment.MiddleRight
            };
            Label lblTotalmoney = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(w * 0.1), lineh),
                Text = "销售价格",
                TextAlign = ContentAlignment.MiddleRight
            };
            Label lblnum = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(w * 0.24), lineh),
                Text = "数量",
                TextAlign = ContentAlignment.MiddleCenter
            };
            Label lbltoal = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(w * 0.16), lineh),
                Text = "金额",
                TextAlign = ContentAlignment.MiddleRight
            };
            // Together, the 61-pixel cells and this full-width 1-pixel line fill the 62-pixel
            // header, with the line wrapping below the cells in the flow layout.
            Label lblline = new Label()
            {
                Margin = new Padding(0),
                Size = new Size(w, 1),
                BackColor = Color.FromArgb(215, 215, 215),
            };

            head.Controls.Add(lblchecken);
            head.Controls.Add(lblFood);
            head.Controls.Add(lblcounts);
            head.Controls.Add(lblTotalmoney);
            head.Controls.Add(lblnum);
            head.Controls.Add(lbltoal);
            head.Controls.Add(lblline);
            body.Controls.Add(head);
            // Rows are numbered from 1 in AccessibleName (content_1, content_2 and so on);
            // KeyDown_UpOrDown parses that number to move the selection.
            for (int i = 1; i <= _bodysize; i++)
            {
                FlowLayoutPanel content = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(w, height),
                    Visible = false,
                    AccessibleName = "content_" + i
                };
                // Checkbox drawn as a flat button whose image shows its state.
                // CheckBox_CheckedChanged swaps the image, and FillBody sets Checked from the
                // card's sel.
                CheckBox lblcheck = new CheckBox()
                {
                    Appearance = Appearance.Button,
                    BackgroundImageLayout = ImageLayout.None,
                    Checked = true,
                    CheckState = CheckState.Checked,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Image = Properties.Resources.check_off,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(181, 0),
                    Name = "ck",
                    Size = new Size((int)(w * 0.07), lineh),
                    Text = "",
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    UseVisualStyleBackColor = true,
                    Margin = new Padding(0),
                };
                lblcheck.FlatAppearance.BorderColor = Color.White;
                lblcheck.FlatAppearance.BorderSize = 0;
                lblcheck.FlatAppearance.CheckedBackColor = Color.Transparent;
                lblcheck.FlatAppearance.MouseDownBackColor = Color.Transparent;
                lblcheck.FlatAppearance.MouseOverBackColor = Color.Transparent;
                Label lbldyName = new Label()
                {
                    AccessibleName = "nolang",
                    Name = "mc",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(w * 0.33), lineh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                Label lblicout = new Label()
                {
                    Name = "kycount",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(w * 0.1), lineh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                Label lbldk = new Label()
                {
                    Name = "je",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(w * 0.1), lineh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleRight,
                };
                // Cell panel that holds the spinner; NumericUpDown_NumericClick walks from the
                // spinner through this panel up to the row.
                Panel panel = new Panel { Size = new Size((int)(w * 0.24), lineh), Margin = new Padding(0) };
                // Quantity spinner centred in its cell; its NumericClick event is what copies the
                // value into the card's sl.
                Utility.NumericUpDown1 numericqty = new Utility.NumericUpDown1 { Name = "dhsl", Size = new Size(126, 42), Location = new Point((panel.Width - 122) / 2, (panel.Height - 38) / 2), _ReadOnly = true };

                panel.Controls.Add(numericqty);
                Label lbltotal = new Label()
                {
                    Name = "total_je",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(w * 0.16), lineh),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleRight,
                    Text = "0.00"
                };
                // Five-pixel separator that wraps under the cells, like the header divider.
                Label lblline1 = new Label()
                {
                    Name = "line",
                    Margin = new Padding(0),
                    Size = new Size(w, 5),
                    BackColor = Color.FromArgb(228, 228, 228),
                };
                content.Controls.Add(lblcheck);
                content.Controls.Add(lbldyName);
                content.Controls.Add(lblicout);
                content.Controls.Add(lbldk);
                content.Controls.Add(panel);
                content.Controls.Add(lbltotal);
                content.Controls.Add(lblline1);
                body.Controls.Add(content);
                // Clicking any cell of a row except the quantity cell toggles the row's selection
                // through ItemMember_Click. The checkbox additionally runs CheckBox_CheckedChanged
                // for its image and quantity.
                lblcheck.CheckedChanged += CheckBox_CheckedChanged;
                lblcheck.Click += ItemMember_Click;
                lbldyName.Click += ItemMember_Click;
                lblicout.Click += ItemMember_Click;
                lbldk.Click += ItemMember_Click;
                lbltotal.Click += ItemMember_Click;
                numericqty.NumericValueChanged += NumericUpDown_NumericValueChanged;
                numericqty.NumericClick += NumericUpDown_NumericClick;
            }
        }

        /// <summary>
        /// Writes up to one page of cards into the prebuilt rows. list decides the paging-arrow
        /// images; filterlist, when given, is the page slice actually shown, otherwise rows take
        /// the first items of list. Rows without data are hidden, each shown row gets its card as
        /// Tag, and the first shown row becomes the highlighted _select_panel.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Model.Tb_Hy_TimeCard_Query> list, List<Model.Tb_Hy_TimeCard_Query> filterlist = null)
        {
            //更新换页按钮状态
            if (_bodyindex <= 0) bodyPrevious.Image = Properties.Resources.btn_gray_up;
            else bodyPrevious.Image = Properties.Resources.btn_green_up;

            // Next turns green only when later items exist. With 13 items at 6 per page, page
            // index 1 gives 2 * 6 = 12 < 13, so it is green; page index 2 gives 18, which is not
            // below 13, so it is grey.
            if ((_bodyindex + 1) * _bodysize < list.Count) bodyNext.Image = Properties.Resources.btn_green_down;
            else bodyNext.Image = Properties.Resources.btn_gray_down;

            var datas = list ?? new List<Tb_Hy_TimeCard_Query>();
            if (filterlist != null) datas = filterlist;
            // Controls[0] is the header, so data row i sits at Controls[i + 1] and the loop covers
            // only the data rows.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Tb_Hy_TimeCard_Query info = null;
                if (datas.Count > i) info = datas[i];
                Control cont = container.Controls[i + 1];
                if (info == null)
                    cont.Visible = false;
                else
                {
                    cont.Visible = true;
                    cont.Controls.Find("mc", true).FirstOrDefault().Text = info.mc;
                    Control kycount = cont.Controls.Find("kycount", true).FirstOrDefault();
                    if (kycount != null) kycount.Text = info.times + "";
                    Control je = cont.Controls.Find("je", true).FirstOrDefault();
                    // Prices and line totals are shown rounded to _je_digit decimals via Digit.
                    if (je != null) je.Text = info.dj_xs.Digit(_je_digit) + "";
                    cont.Tag = info;
                    Control dhsl = cont.Controls.Find("dhsl", true).FirstOrDefault();
                    // The quantity is restored before the checkbox, so CheckedChanged sees the
                    // card's stored value.
                    if (dhsl != null) (dhsl as NumericUpDown1).Value = info.sl;
                    Control ck = cont.Controls.Find("ck", true).FirstOrDefault();
                    if (ck != null)
                    {
                        if (ck is CheckBox)
                        {
                            var checkBox = (CheckBox)ck;
                            // Setting Checked raises CheckedChanged when the state changes, which
                            // may set sl to 0 or 1. ItemMember_Click is then called with the
                            // checkbox as sender, so sel is reset from Checked and the footer
                            // totals are recomputed.
                            checkBox.Checked = info.sel;
                            if (info.sel)
                            {
                                ItemMember_Click(ck, null);
                            }
                        }
                    }
                    Control totalJe = cont.Controls.Find("total_je", true).FirstOrDefault();
                    if (totalJe != null) totalJe.Text = (info.sl * info.dj_xs).Digit(_je_digit) + "";
                    cont.BackColor = Color.White;
                    // The first row receives the highlight, after clearing any row that still
                    // carries the highlight colour.
                    if (i == 0)
                    {
                        Control selected = container.Controls.Find("content", true).Where(t => t.BackColor == _color_select).FirstOrDefault();
                        if (selected != null) selected.BackColor = Color.White;
                        cont.BackColor = _color_select;
                        _select_panel = cont as FlowLayoutPanel;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a row's image, quantity and line total in step with its checkbox. Checking a row
        /// whose spinner and sl are both 0 sets both to 1; unchecking sets both to 0. It does not
        /// change sel, which ItemMember_Click handles.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.Checked)
            {
                checkBox.Image = Properties.Resources.check_on;
            }
            else
            {
                checkBox.Image = Properties.Resources.check_off;
            }

            // The checkbox's parent is the row panel, which holds the spinner and, as its Tag, the
            // card.
            Control ctl = sender as Control;
            Control dhsl = ctl.Parent.Controls.Find("dhsl", true).FirstOrDefault();
            if (dhsl == null) return;
            NumericUpDown1 txt = dhsl as NumericUpDown1;
            Panel tagP = ctl.Parent as Panel;
            Tb_Hy_TimeCard_Query temp = tagP.Tag as Tb_Hy_TimeCard_Query;
            // Rows not yet filled have no Tag, so the quantity logic is skipped for them.
            if (temp == null) return;
            if (txt.Value == 0 && temp.sl == 0 && checkBox.Checked)
            {
                txt.Value = 1;
                temp.sl = 1;
            }
            else if (!checkBox.Checked)
            {
                txt.Value = 0;
                temp.sl = 0;
            }
            Control totalJe = tagP.Controls.Find("total_je", true).FirstOrDefault();
            // The line total is sl times dj_xs, for example 2 x 25.00 = 50.00, rounded by Digit to
            // _je_digit places.
            if (totalJe != null) totalJe.Text = (temp.sl * temp.dj_xs).Digit(_je_digit) + "";
        }

        //会员选择
        private void ItemMember_Click(object sender, EventArgs e)
        {
            // Sets the card's sel from the row. With the checkbox as sender, sel copies its
            // current Checked; with any other row control, or the quantity cell panel, the
            // checkbox is flipped and sel follows. Afterwards the footer totals are recomputed,
            // and the payable box is focused with its text selected so a new amount can be typed.
            Control ctl = sender as Control;
            Tb_Hy_TimeCard_Query mi;
            if ((mi = ctl.Parent.Tag as Tb_Hy_TimeCard_Query) != null)
            {
                // Find<CheckBox>(false) searches only the row's direct children, where the
                // checkbox sits.
                CheckBox checkBox = ctl.Parent.Controls.Find<CheckBox>(false).FirstOrDefault();
                if (checkBox != null)
                {
                    if (sender is CheckBox)
                    {
                        CheckBox ck = sender as CheckBox;
                        if (ck.Checked) mi.sel = true;
                        else mi.sel = false;
                    }
                    else
                    {
                        if (checkBox.Checked)
                        {
                            mi.sel = false;
                            checkBox.Checked = false;
                        }
                        else
                        {
                            checkBox.Checked = true;
                            mi.sel = true;
                        }
                    }
                    Total_();
                    lbl_yinfu.Focus();
                    lbl_yinfu.SelectAll();
                }
            }
        }

        /// <summary>
        /// 提示:回车确认;Esc退出;上下键选择行;+/-调整数量;空格勾选
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs a search when the search box has text and otherwise attempts the
            // purchase. Neither Enter nor Escape returns here, so both continue to the hotkey
            // matching below.
            if (keyData == Keys.Enter)//回车
            {
                if (txbFoodName.Text.Length > 0)
                {
                    Next_Click(null, null);
                }
                else
                {
                    btn_xf_Click(null, null);
                }
            }
            else if (keyData == Keys.Escape)//退出
            {
                this.Close();
            }
            else if (keyData == Keys.Up)
            {
                KeyDown_UpOrDown("up");
                return true;
            }
            else if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
                return true;
            }
            else if (keyData == Keys.Add)
            {
                // + and - go through Btn_DhSl_Click, which only changes the spinner.
                // NumericUpDown_NumericClick then copies the value into sl, updates the totals and
                // selects or deselects the row.
                if (_select_panel == null) return true;
                Control sl = _select_panel.Controls.Find("dhsl", true).FirstOrDefault();
                Btn_DhSl_Click(sl, "up");
                NumericUpDown_NumericClick(sl, null);
                return true;
            }
            else if (keyData == Keys.Subtract)
            {
                if (_select_panel == null) return true;
                Control sl = _select_panel.Controls.Find("dhsl", true).FirstOrDefault();
                Btn_DhSl_Click(sl, "down");
                NumericUpDown_NumericClick(sl, null);
                return true;
            }
            else if (keyData == Keys.Space)
            {
                KeyDown_Space();
                return true;
            }
            // These combinations return false before any hotkey matching.
            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control)) return false;
            if (keyData == (Keys.ShiftKey | Keys.Shift)) return false;
            if (keyData == (Keys.ProcessKey | Keys.Shift)) return false;
            if (keyData == (Keys.ShiftKey | Keys.RButton | Keys.Alt)) return false;
            // Key names are normalised: a chord such as Control+A gives "A, Control" from
            // ToString, then "A,Control", then the parts A and Control.
            string keyvalue = keyData.ToString().Replace(" ", "");
            // Numpad operator keys are turned into their symbols so they can match hotkey names
            // written with those symbols.
            if (keyvalue == "Multiply")
            {
                keyvalue = "*";
            }
            else if (keyvalue == "Divide")
            {
                keyvalue = "/";
            }
            else if (keyvalue == "Subtract")
            {
                keyvalue = "-";
            }
            else if (keyvalue == "Decimal")
            {
                keyvalue = ".";
            }
            else if (keyvalue == "Add")
            {
                keyvalue = "+";
            }
            string[] keyvaluearr = keyvalue.Split(',');
            BaseResult br = new BaseResult();
            //循环比对，分发事件
            foreach (var item in listKey)
            {
                // A key_name made only of plus signs cannot be split on '+', so it is split on
                // spaces instead. Otherwise "Control+A" gives Control and A, which compareArr
                // matches against the pressed parts in any order.
                string[] arr = item.key_name.Replace("+", "").Length == 0 ? item.key_name.Split(' ') : item.key_name.Split('+');
                if (compareArr(arr, keyvaluearr))
                {
                    // The first matching hotkey decides the result. Only modify_jbr is acted on,
                    // by opening the salesperson picker; any other match ends the search with
                    // false.
                    switch (item.funcname)
                    {
                        case "modify_jbr":
                            btn_yyy_Click(null, null);
                            return true;
                    }
                    return false;
                }
            }
            return false;
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Remembers the chosen receipt count in the local UI ini, the first place Load reads
            // it from.
            var json = new BLL.Ts_LocalBLL();
            json.SaveUIIni(new Model.Ts_Local()
            {
                bm = "print_hy_ck_buy",
                value = comboBox1.SelectedValue.ToString()
            });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates the selection and amount, then opens the payment dialog. The typed amount may
        /// differ from the computed total, in which case the user must confirm it, and it is
        /// checked against the optional sz_max limit. The purchase itself runs from the payment
        /// dialog's TransfEventSks callback.
        /// </summary>
        private void btn_xf_Click(object sender, EventArgs e)
        {
            // With nothing selected the button does nothing.
            if (bodyList.Where(a => a.sel).Count() <= 0)
            {
                return;
            }
            if (!decimal.TryParse(lbl_yinfu.Text, out decimal je))
            {
                using (Messages frm = new Messages("请输入正确的次卡金额！", true)) { frm.ShowDialog(this); }
                return;
            }
            // A negative amount only shows a notice.
            if (je < 0)
            {
                using (Messages frm = new Messages("支付金额不能小于0", true)) { frm.ShowDialog(this); }
            }
            else
            {
                // Computed total of the selection: one card at 50.00 x 2 plus one at 30.00 x 1
                // gives 130.00, and a typed 120.00 then asks for confirmation.
                decimal zje = bodyList.Where(a => a.sel).Sum(a => a.dj_xs * a.sl);
                if (je != zje)
                {
                    using (Messages frm1 = new Messages(string.Format("所选次卡项目金额为:{0} 支付金额为:{1} 请确认是否购买次卡", zje.Digit(_je_digit), (je.Digit(_je_digit))), false))
                    {
                        if (frm1.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }

                // sz_max caps the amount only when it parses to a positive number; a missing or
                // non-numeric value leaves the amount unlimited.
                decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal szmax);
                if (szmax > 0 && je > szmax)
                {
                    using (Messages frm1 = new Messages("超过系统最大值" + string.Format("{0:N}", szmax), true)) { frm1.ShowDialog(this); }
                    return;
                }

                if (_member == null || _member.baseinfo == null)
                {
                    using (Messages frm = new Messages("请选择会员", false)) { frm.ShowDialog(); }
                }
                else
                {
                    // A new bill number is built for each attempt and kept in dh for Execute.
                    dh = new BLL.Td_Pos_1BLL().BuildBillNumber;
                    using (FrmPaymentNew frm = new FrmPaymentNew(new Td_Pos_1()
                    {
                        je_ys = je.Digit(_je_digit),
                        dh = dh,
                        id = Guid.NewGuid().ToString(),
                        id_hy = _member.baseinfo.id,
                        bm_djlx = FlagDjlx.购买次卡.ToString()
                    }, _member, null, je.Digit(_je_digit), false,false,true))
                    {
                        // The callback hands back the payment lines, the stored-value card
                        // password and the free-pay flag. Both values are stored in fields before
                        // Execute reads them.
                        frm.TransfEventSks += (List<Td_Pos_Sk> sks, string pay_pwd_czk, bool hy_isallow_freepay, int count) =>
                        {
                            _pay_pwd_czk = pay_pwd_czk;
                            _hy_isallow_freepay = hy_isallow_freepay;
                            Execute(je.Digit(_je_digit), sks);
                        };
                        frm.ShowDialog(this);
                    }
                }
            }
        }


        /// <summary>
        /// Submits the purchase. Payment lines are converted first, on the calling thread. The
        /// first DoWorkAsync delegate builds the buy records and parameters, writes a pending
        /// exception record and a snapshot, then calls TimeCardBuy. The second delegate handles the
        /// result: it offers retries, and on success writes flow records, removes the pending
        /// records, saves a backup, prints and closes with OK.
        /// </summary>
        private void Execute(decimal je, List<Td_Pos_Sk> sks)
        {
            Ts_Exception ts_Exception = null;
            List<pay_info> pay_Infos = new List<pay_info>();
            List<Tb_Hy_TimeCard_sk> tb_Hy_TimeCard_Sks = new List<Tb_Hy_TimeCard_sk>();
            // sort_id numbers the payment lines from 1, in the order the payment dialog returned
            // them.
            int sort_id = 1;
            foreach (Td_Pos_Sk item in sks)
            {
                var cx = _list.FirstOrDefault(a => a.id == item.id_pay);
                tb_Hy_TimeCard_Sks.Add(new Tb_Hy_TimeCard_sk
                {
                    flag_paytype = cx.flag_type,
                    id_pay = item.id_pay,
                    je_pay = item.je,
                    sort_id = sort_id++,
                    dh_Pay = item.dh_pay
                });
            }
            // parameter is created outside the worker so the result handler can resend the very
            // same request, with the same dh, on retry.
            Hashtable parameter = new Hashtable();
            this.DoWorkAsync(br =>
            {
                List<Tb_Hy_TimeCard_Buy> buy = new List<Tb_Hy_TimeCard_Buy>();
                foreach (var item in bodyList.Where(a => a.sel))
                {
                    var buyRecode = new Tb_Hy_TimeCard_Buy();
                    buyRecode.id_hy = _member.baseinfo.id;
                    buyRecode.id_timecard = item.id;
                    buyRecode.times = item.times;
                    // flag_use decides validity. "0" runs from now for 70 years; "1" runs from now
                    // for use_ts days, so "30" ends 30 days from now; "2" and any other value copy
                    // the card's own day_b and day_e.
                    if (item.flag_use == "0")
                    {
                        buyRecode.day_b = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                        buyRecode.day_e = (DateTime.Now.AddYears(70)).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else if (item.flag_use == "1")
                    {
                        // use_ts must be an integer string here, since int.Parse throws otherwise.
                        int use_ts = int.Parse(item.use_ts);
                        buyRecode.day_b = (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                        buyRecode.day_e = (DateTime.Now.AddDays(use_ts)).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else if (item.flag_use == "2")
                    {
                        buyRecode.day_b = item.day_b;
                        buyRecode.day_e = item.day_e;
                    }
                    else
                    {
                        buyRecode.day_b = item.day_b;
                        buyRecode.day_e = item.day_e;
                    }
                    buyRecode.je = item.dj_xs.ToString();
                    buyRecode.password = _pay_pwd_czk;
                    buyRecode.sl = item.sl.ToString();
                    buy.Add(buyRecode);
                }

                // The reported payment type is that of the first line with flag_paytype 3 when
                // there is one, and otherwise that of the first payment line.
                var pay2 = tb_Hy_TimeCard_Sks.Where(a => a.flag_paytype == 3).FirstOrDefault();
                var flag_paytype = pay2 != null ? 3 : tb_Hy_TimeCard_Sks[0].flag_paytype;
                var id_pay = pay2 != null ? pay2.id_pay : tb_Hy_TimeCard_Sks[0].id_pay;

                parameter.Add("flag_paytype", flag_paytype);
                parameter.Add("id_pay", id_pay);
                parameter.Add("je_pay", je.Digit(_je_digit));
                if (dh_pay != "")
                {
                    parameter.Add("dh_pay", dh_pay);
                }
                // The buy records and the payment lines travel as JSON strings inside the
                // parameter table.
                parameter.Add("data", Utility.JsonConvert.SerializeObject(buy, ""));

                parameter.Add("dh", dh);
                parameter.Add("sk_data", Utility.JsonConvert.SerializeObject(tb_Hy_TimeCard_Sks, ""));
                //营业员
                parameter.Add("id_jbr", _user?.id);
                // Carries the payment dialog's free-pay flag as "1" or "0".
                parameter.Add("flag_notcheck_hypwd", _hy_isallow_freepay ? "1" : "0");
                //处理失败后的记录添加
                ts_Exception = new Ts_Exception()
                {
                    bz = "购买次卡异常",
                    dh = dh,
                    dh_trade_no = dh,
                    flag_solved = 0,
                    flag_type = 2,
                    id = Guid.NewGuid().ToString(),
                    id_bill = Guid.NewGuid().ToString(),
                    rq_create = DateTime.Now
                };
                // The pending exception record is stored before the server call and deleted only
                // after success, so a failed or interrupted purchase leaves it behind with this
                // bill number.
                _ts_Exception.Insert(ts_Exception);
                foreach (var item in sks)
                {
                    pay_info pi = new pay_info()
                    {
                        id_pay = item.id_pay,
                        flag_type = _list.FirstOrDefault(a => a.id == item.id_pay).flag_type,
                        je = item.je
                    };
                    pay_Infos.Add(pi);
                }
                // Snapshot of the member, the payments and the full request, linked to the
                // exception record through id_bill. On success it is deleted using the exception
                // id.
                var ip = new tz_hy_cz_ck_info()
                {
                    id = Guid.NewGuid().ToString(),
                    id_bill = ts_Exception.id,
                    hyinfo = Utility.JsonConvert.SerializeObject(_member, ""),
                    payinfo = Utility.JsonConvert.SerializeObject(pay_Infos, ""),
                    ckinfo = Utility.JsonConvert.SerializeObject(parameter, ""),
                    je_pay = je,
                    rq_create = DateTime.Now.ToString()
                };
                _tz_Hy_Cz_InfoBLL.Add(ip);
                // The worker's result is the server response; its Success and Level drive the
                // handler below.
                br = new BLL.Tb_Hy_TimeCardBLL().TimeCardBuy(parameter);
                return br;
            }, br =>
            {
                // A failure at any level other than UserOperation shows its message, or a default
                // one, and stops, leaving the pending records in place.
                if (!br.Success && br.Level != ErrorLevel.UserOperation)
                {
                    using (Messages frm = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "购买失败" : br.Message.FirstOrDefault(), true)) { frm.ShowDialog(this); }
                    return;
                }
                else if (!br.Success && br.Level == ErrorLevel.UserOperation)
                {
                    // A UserOperation failure allows up to 10 resends of the same parameters, each
                    // only after the user confirms. Declining stops the loop, and the last result
                    // decides what follows.
                    for (int i = 1; i <= 10; i++)
                    {
                        using (Messages frm1 = new Messages("由于网络或者其他原因导致购买次卡出现异常,是否继续重试?", false))
                        {
                            if (frm1.ShowDialog(this) != DialogResult.OK)
                            {
                                Log.Info("用户取消购买次卡轮询");
                                break;
                            }
                        }
                        Log.Info($"正在第{i}次购买次卡查询 {br.Message.FirstOrDefault()}");
                        br = new BLL.Tb_Hy_TimeCardBLL().TimeCardBuy(parameter);
                        if (br.Success)
                            break;
                    }
                }
                if (br.Success)
                {
                    using (Messages frm = new Messages("本次次卡购买成功", true)) { frm.ShowDialog(this); }
                    // One flow record is written per payment line, all under the same bill number.
                    foreach (Td_Pos_Sk item in sks)
                    {
                        Model.Tz_Hy_Timecardflow timecardflow = new Model.Tz_Hy_Timecardflow
                        {
                            id_hy = _member.baseinfo.id,
                            dh = dh,
                            id_pay = item.id_pay,
                            flag_pay_type = "",
                            je = item.je,
                            bz = "POS端购买次卡",
                            bm_djlx = "HY030",
                        };
                        new BLL.Tz_Hy_TimecardflowBLL().Add(timecardflow);
                    }
                    if (ts_Exception != null)
                    {
                        _ts_Exception.Delete_byid(ts_Exception.id);
                        _tz_Hy_Cz_InfoBLL.Delete(ts_Exception.id);
                        Log.Info("移除次卡异常订单");
                    }
                    // The receipt data is saved to BakOrder\ under the form title before printing,
                    // so the saved copy lacks output_image. btn_bd_Click reloads this file to
                    // reprint the last sale, and each new sale overwrites it.
                    Hashtable ht = new Hashtable {
                        { "member",_member},
                        { "dh",dh},
                        { "title","会员次卡购买"},
                        { "je",je},
                        { "sks",sks},
                        { "jbr",_user },
                        { "line", bodyList.Where(a=>a.sel).ToList() }
                    };
                    var data_after = Utility.JsonConvert.SerializeObject(ht, "");
                    JsonUtil.Writejson(@"BakOrder\", this.Text + ".json", data_after);
                    Print(ht);
                    // The cash drawer opens only when some payment line has flag_paytype 1 or 2.
                    if (tb_Hy_TimeCard_Sks.Any(a => a.flag_paytype == 1) || tb_Hy_TimeCard_Sks.Any(a => a.flag_paytype == 2))
                    {
                        new BLL.Hardware().OpenCashBox(true);
                    }
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    using (Messages frm = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "购买失败" : br.Message.FirstOrDefault(), true)) { frm.ShowDialog(this); }
                    return;
                }
            }, true, 0, null, true);
        }

        /// <summary>
        /// Prints the receipt described by ht. The combo value gives the copy count, or 0 when it
        /// does not parse. When the local setting pos_xp_scfs is "2", the user picks an output
        /// type: "0", the default, prints the copies; "1" only renders an image and emails it; "2"
        /// does both.
        /// </summary>
        private void Print(Hashtable ht)
        {
            int printnum;
            int.TryParse(comboBox1.SelectedValue.ToString(), out printnum);
            string select_type = "0";
            string tomail = "";
            var xp_scfs = new BLL.Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "pos_xp_scfs");
            if (xp_scfs?.value == "2")
            {
                bool showprintnum = printnum > 0;
                using (FrmSlectPrintTicketType frm = new FrmSlectPrintTicketType(_member, showprintnum))
                {
                    frm.TransfEvent += (string type, string tomail_tmp) =>
                    {
                        select_type = type; tomail = tomail_tmp;
                    };
                    frm.ShowDialog(this);
                }
            }
            for (int i = 0; i < printnum; i++)
            {
                if (select_type == "0" || select_type == "2")
                {
                    new BLL.PrinterBLL().Print_Hyck(ht, false);
                }
            }
            if (select_type == "1" || select_type == "2")
            {
                // ht.Add throws if output_image is already present; the backup file is written
                // before this point, so reprints start without that key.
                ht.Add("output_image", "1");
                new BLL.PrinterBLL().Print_Hyck(ht, false);
                new BLL.EmailBLL().SendTicket(tomail, ht["dh"].ToString());
            }
        }

        /// <summary>
        /// Steps a spinner by one. Down stops at 0, so 0 stays 0 and 3 becomes 2; up has no upper
        /// limit. Only the spinner value changes, and callers follow up with
        /// NumericUpDown_NumericClick.
        /// </summary>
        private void Btn_DhSl_Click(object sender, string type)
        {
            Utility.NumericUpDown1 num = sender as Utility.NumericUpDown1;
            if (num == null) return;
            decimal n = num.Value;
            if (type == "down")
            {
                if (n <= 0) return;
                n--;
            }
            else
            {
                n = n + 1;
            }
            num.Value = n;
        }

        private void Dhsl_TextChanged(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            Control minus = ctl.Parent.Controls.Find("btn_cutdown", true).FirstOrDefault();
            Utility.XLabel label = minus as Utility.XLabel;
            if (int.Parse(ctl.Text) <= 0)
            {
                label._BackColor = Color.Transparent;
                label._ForeColor = Color.FromArgb(188, 188, 188);
                label._BorderColor = Color.FromArgb(188, 188, 188);
            }
            else
            {
                label._BackColor = Color.FromArgb(232, 251, 245);
                label._ForeColor = Color.FromArgb(30, 180, 152);
                label._BorderColor = Color.FromArgb(30, 180, 152);
            }
        }

        /// <summary>
        /// Copies a spinner's value into its card's sl and refreshes the line and footer totals. It
        /// also keeps selection consistent with the quantity: reaching 0 deselects a selected card,
        /// and any positive value selects an unselected one.
        /// </summary>
        private void NumericUpDown_NumericClick(object sender, EventArgs e)
        {
            NumericUpDown1 num = sender as NumericUpDown1;
            if (num == null) return;
            // The spinner sits in a cell panel, so the row holding the card is two parents up.
            Panel tagP = num.Parent.Parent as Panel;
            Tb_Hy_TimeCard_Query temp = tagP.Tag as Tb_Hy_TimeCard_Query;
            if (temp == null) return;
            temp.sl = num.Value;
            Control totalJe = tagP.Controls.Find("total_je", true).FirstOrDefault();
            if (totalJe != null) totalJe.Text = (temp.sl * temp.dj_xs).Digit(_je_digit) + "";
            Total_();
            if (num.Value <= 0)
            {
                if (temp.sel)
                {
                    // Passing the cell panel rather than the checkbox makes ItemMember_Click flip
                    // the checkbox. Its CheckedChanged then sets the quantity to 0 on unchecking,
                    // or keeps the positive value on checking.
                    ItemMember_Click(num.Parent, null);
                }
            }
            else if (!temp.sel)
            {
                ItemMember_Click(num.Parent, null);
            }
        }

        private void NumericUpDown_NumericValueChanged(object sender, TextChangeEventArgs e)
        {

        }

        /// <summary>
        /// Footer totals always come from all of bodyList, not just the current page or search
        /// result. They are the count of selected cards, their summed quantity formatted with
        /// "0.####" (3 shows as 3, 2.5 as 2.5), and the summed sl x dj_xs, which is written into
        /// the editable payable box and replaces any typed amount.
        /// </summary>
        private void Total_()
        {
            lblSelect.Text = bodyList.Where(a => a.sel).Count() + "";
            lbl_total_sl.Text = bodyList.Where(a => a.sel).Sum(a => a.sl).ToString("0.####");
            decimal total_je = bodyList.Where(a => a.sel).Sum(a => a.dj_xs * a.sl);
            lbl_yinfu.Text = total_je.Digit(_je_digit) + "";
        }

        private void btn_yyy_Click(object sender, EventArgs e)
        {
            // Opens the salesperson picker; the chosen user replaces _user and the button caption.
            // Exceptions raised while the picker runs are caught and discarded.
            try
            {
                using (FrmWaiter frm = new FrmWaiter(_user))
                {
                    frm.TransfEvent += (Tb_User user) =>
                    {
                        _user = user;
                        bindyyy(user);
                    };
                    frm.ShowDialog(this);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Order-insensitive match of two key-part arrays: the lengths must be equal, and each part
        /// of arr1 must join with a part of arr2. For example, [Control, A] matches [A, Control]
        /// but not [A].
        /// </summary>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            IEnumerable<string> intersection = from a in arr1
                                               join b in arr2 on a equals b
                                               select a;
            return arr1.Length == arr2.Length && intersection.Count() == arr1.Length;
        }
        /// <summary>
        /// Shows the salesperson on btn_yyy and keeps it in both the button's Tag and _user. Null
        /// resets the caption to the translated prompt.
        /// </summary>
        private void bindyyy(Tb_User user)
        {
            if (user != null)
            {
                btn_yyy.Text = user.name.Length > 12 ? user.name.Substring(0, 5) + "..." : user.name;
                btn_yyy.Tag = user;
                _user = user;
            }
            else
            {
                btn_yyy.Text = Utility.LangUtil.GetLanguageText("选择营业员");
                btn_yyy.Tag = null;
                _user = null;
            }
        }

        /// <summary>
        /// Moves the highlight one row within the page, using the row number in AccessibleName;
        /// moving to a hidden row does nothing. Going below the last row turns to the next page,
        /// and going above row 1 turns to the previous one; in both cases FillBody highlights the
        /// first row. With 6 rows, Down on content_6 gives 7, which exceeds _bodysize, so the page
        /// advances unless it is the last.
        /// </summary>
        private void KeyDown_UpOrDown(string CtlName)
        {
            if (_select_panel == null) return;
            int index = int.MinValue;
            // AccessibleName has the form content_N, so the part after the underscore is the row
            // number.
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out index))
            {
                if (CtlName == "up") index--; else index++;
                // The search covers all of body and needs both the target row number and a visible
                // row.
                var content = body.Controls.Find<FlowLayoutPanel>(true).Where(a => a.AccessibleName == ("content_" + index) && a.Visible == true).FirstOrDefault();
                if (content != null) select_row_color(content);
                if (index > _bodysize)
                {
                    int totalindex = (_showList.Count + _bodysize - 1) / _bodysize;
                    if (_bodyindex == totalindex - 1) return;
                    _bodyindex++;
                    FillBody(body, _showList, _showList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
                else if (index <= 0)
                {
                    if (_bodyindex < 1) return;
                    _bodyindex--;
                    FillBody(body, _showList, _showList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
            }
        }

        /// <summary>
        /// Clears the highlight from every row and sets it on ctl, which becomes the target of
        /// keyboard actions.
        /// </summary>
        private void select_row_color(Control ctl)
        {
            foreach (var item in body.Controls.Find("content", true).Where(a => a.BackColor == Color.FromArgb(223, 244, 238)))
            {
                item.BackColor = Color.White;
            }
            ctl.BackColor = Color.FromArgb(223, 244, 238);
            _select_panel = ctl as FlowLayoutPanel;
        }

        /// <summary>
        /// Space flips the highlighted row's checkbox, then ItemMember_Click copies the new state
        /// into sel and updates the totals.
        /// </summary>
        private void KeyDown_Space()
        {
            if (_select_panel == null) return;
            var ck = _select_panel.Controls.Find<CheckBox>(true).FirstOrDefault();
            ck.Checked = !ck.Checked;
            ItemMember_Click(ck, null);
        }

        /// <summary>
        /// Reprints the last sale from the backup written after a successful purchase. The saved
        /// table is read back, and the member, payment lines, salesperson and card lines are each
        /// converted from their stored text into their model types before Print. A missing file
        /// shows a notice, and exceptions are only logged.
        /// </summary>
        private void btn_bd_Click(object sender, EventArgs e)
        {
            try
            {
                Hashtable ht = new Hashtable();
                var jsonobj = JsonUtil.Readjson_report(@"BakOrder\", this.Text + ".json");
                if (jsonobj != null && jsonobj != "")
                {
                    ht = Utility.JsonConvert.DeserializeObject<Hashtable>(jsonobj);
                    if (ht.ContainsKey("member")) ht["member"] = Utility.JsonConvert.DeserializeObject<Member>(ht["member"].ToString());
                    if (ht.ContainsKey("sks")) ht["sks"] = Utility.JsonConvert.DeserializeObject<List<Td_Pos_Sk>>(ht["sks"].ToString());
                    if (ht.ContainsKey("jbr")) ht["jbr"] = Utility.JsonConvert.DeserializeObject<Tb_User>(ht["jbr"]?.ToString());
                    if (ht.ContainsKey("line")) ht["line"] = Utility.JsonConvert.DeserializeObject<List<Tb_Hy_TimeCard_Query>>(ht["line"].ToString());
                }
                else
                {
                    using (Messages frm = new Messages("未找到上单信息", true)) { frm.ShowDialog(this); }
                    return;
                }
                Print(ht);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// The placeholder label shows only while the search box is empty.
        /// </summary>
        private void txbFoodName_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txbFoodName))
            {
                searchTips1.Visible = (txbFoodName.Text.Length < 1);
            }
        }

        private void searchTips1_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                txbFoodName.Focus();
            }
        }

        private void searchClean1_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                txbFoodName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Toggles the on-screen keyboard. If one is open, its visibility flips; the method stops
        /// there only when that keyboard sits in an FrmTj, and otherwise a new keyboard is also
        /// created. The new one is hosted as a child control of this form, brought to the front,
        /// and placed using the primary screen's working area: centred horizontally and 110 pixels
        /// above its bottom.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    item.Visible = !item.Visible;
                    if (item.Parent is FrmTj)
                    {
                        txbFoodName.Focus();
                        return;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            Utility.FrmKeyboardNew KB = new Utility.FrmKeyboardNew();
            KB.StartPosition = FormStartPosition.Manual;
            KB.TopLevel = false;
            KB.TopMost = true;
            this.Controls.Add(KB);
            KB.BringToFront();
            int x = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            KB.Location = new Point((x - KB.Width) / 2, y - KB.Height - 110);
            KB.Show();
            txbFoodName.Focus();
        }

        private void FrmMemberCKBuy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the first on-screen keyboard found among the open forms and stops there.
            foreach (Form item in Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    item.Close();
                    return;
                }
            }
        }

        private void Next_Click(object sender, EventArgs e)
        {
            // Runs the search typed in the box, then clears the box. An empty box restores the
            // full list; otherwise the cards whose mc contains the text, compared
            // case-sensitively, become _showList. Either way paging restarts at page 0, and
            // FillBody without a slice shows the first _bodysize matches.
            string val = txbFoodName.Text;
            txbFoodName.Text = "";
            if (val.Length == 0)
            {
                _bodyindex = 0;
                _showList = bodyList;
                FillBody(body, _showList);
                return;
            }
            _bodyindex = 0;
            _showList = bodyList.Where(a => a.mc.Contains(val)).ToList();
            FillBody(body, _showList);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the fixed controls and wires their click and form events. The
        /// paging arrows are wired in the constructor, and the card rows are built at run time by
        /// BuildBody.
        /// </summary>
        private void InitializeComponent()
        {
            this.containerBack = new Panel();
            this.btnExit = new Label();
            this.bodyBack = new Panel();
            this.Next = new Utility.XLabel();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new Label();
            this.label4 = new Label();
            this.txbFoodName = new TextBox();
            this.searchClean1 = new PictureBox();
            this.btn_bd = new Utility.XLabel();
            this.btn_yyy = new Utility.XLabel();
            this.panel1 = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lblDetail = new Label();
            this.lblSelect = new Label();
            this.label3 = new Label();
            this.lbl_total_sl = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.lbl_yinfu = new TextBox();
            this.xPanel2 = new Utility.XPanel();
            this.panel2 = new Panel();
            this.bodyNext = new Label();
            this.bodyPrevious = new Label();
            this.label2 = new Label();
            this.bodys = new Panel();
            this.body = new FlowLayoutPanel();
            this.btn_xf = new Utility.XLabel();
            this.panel11 = new Utility.XPanel();
            this.comboBox1 = new ComboBox();
            this.lblHead = new Label();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.bodys.SuspendLayout();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = Color.White;
            this.containerBack.Controls.Add(this.btnExit);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = DockStyle.Fill;
            this.containerBack.Location = new Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new Size(821, 711);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackColor = Color.White;
            this.btnExit.Image = Properties.Resources.btn_close;
            this.btnExit.Location = new Point(767, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(51, 51);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.BackColor = Color.White;
            this.bodyBack.Controls.Add(this.Next);
            this.bodyBack.Controls.Add(this.searchBox);
            this.bodyBack.Controls.Add(this.btn_bd);
            this.bodyBack.Controls.Add(this.btn_yyy);
            this.bodyBack.Controls.Add(this.panel1);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.panel11);
            this.bodyBack.Location = new Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new Size(818, 654);
            this.bodyBack.TabIndex = 1;
            // 
            // Next
            // 
            this.Next._BackColor = Color.FromArgb(30, 180, 152);
            this.Next._Border = 0;
            this.Next._BorderColor = Color.White;
            this.Next._ForeColor = Color.White;
            this.Next._Radius = 8;
            this.Next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Next.BackColor = Color.Transparent;
            this.Next.Cursor = Cursors.Hand;
            this.Next.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Next.Image = Properties.Resources.btn_gray_down;
            this.Next.Location = new Point(723, 7);
            this.Next.Name = "Next";
            this.Next.Size = new Size(80, 40);
            this.Next.TabIndex = 30;
            this.Next.Text = "查询";
            this.Next.TextAlign = ContentAlignment.MiddleCenter;
            this.Next.Click += new EventHandler(this.Next_Click);
            // 
            // searchBox
            // 
            this.searchBox._BackColor = Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = Color.FromArgb(30, 180, 152);
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.label4);
            this.searchBox.Controls.Add(this.txbFoodName);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new Point(437, 6);
            this.searchBox.Margin = new Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new Size(267, 42);
            this.searchBox.TabIndex = 29;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = Color.Black;
            this.searchTips1.Location = new Point(19, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new Size(193, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "次卡名称";
            this.searchTips1.TextAlign = ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new EventHandler(this.searchTips1_Click);
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.White;
            this.label4.Image = Properties.Resources.btnkeyboard;
            this.label4.Location = new Point(218, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(46, 40);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // txbFoodName
            // 
            this.txbFoodName.BackColor = Color.White;
            this.txbFoodName.BorderStyle = BorderStyle.None;
            this.txbFoodName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txbFoodName.ForeColor = Color.Black;
            this.txbFoodName.Location = new Point(11, 11);
            this.txbFoodName.Name = "txbFoodName";
            this.txbFoodName.Size = new Size(173, 22);
            this.txbFoodName.TabIndex = 1;
            this.txbFoodName.TextChanged += new EventHandler(this.txbFoodName_TextChanged);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = ImageLayout.Zoom;
            this.searchClean1.Location = new Point(187, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new EventHandler(this.searchClean1_Click);
            // 
            // btn_bd
            // 
            this.btn_bd._BackColor = Color.White;
            this.btn_bd._Border = 1;
            this.btn_bd._BorderColor = Color.FromArgb(107, 107, 107);
            this.btn_bd._ForeColor = Color.FromArgb(107, 107, 107);
            this.btn_bd._Radius = 1;
            this.btn_bd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_bd.BackColor = Color.Transparent;
            this.btn_bd.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_bd.ForeColor = Color.FromArgb(235, 117, 106);
            this.btn_bd.Location = new Point(147, 591);
            this.btn_bd.Name = "btn_bd";
            this.btn_bd.Padding = new Padding(6, 4, 6, 4);
            this.btn_bd.Size = new Size(98, 46);
            this.btn_bd.TabIndex = 28;
            this.btn_bd.Text = "补打上单";
            this.btn_bd.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_bd.Click += new EventHandler(this.btn_bd_Click);
            // 
            // btn_yyy
            // 
            this.btn_yyy._BackColor = Color.White;
            this.btn_yyy._Border = 1;
            this.btn_yyy._BorderColor = Color.FromArgb(30, 180, 152);
            this.btn_yyy._ForeColor = Color.FromArgb(30, 180, 152);
            this.btn_yyy._Radius = 8;
            this.btn_yyy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_yyy.BackColor = Color.Transparent;
            this.btn_yyy.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_yyy.ForeColor = Color.FromArgb(235, 117, 106);
            this.btn_yyy.Location = new Point(380, 591);
            this.btn_yyy.Name = "btn_yyy";
            this.btn_yyy.Padding = new Padding(0, 4, 0, 4);
            this.btn_yyy.Size = new Size(200, 55);
            this.btn_yyy.TabIndex = 24;
            this.btn_yyy.Text = "选择营业员";
            this.btn_yyy.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_yyy.Click += new EventHandler(this.btn_yyy_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbl_yinfu);
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(12, 524);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(791, 58);
            this.panel1.TabIndex = 13;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblDetail);
            this.flowLayoutPanel1.Controls.Add(this.lblSelect);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.lbl_total_sl);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Location = new Point(4, 15);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(290, 31);
            this.flowLayoutPanel1.TabIndex = 24;
            // 
            // lblDetail
            // 
            this.lblDetail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblDetail.AutoSize = true;
            this.lblDetail.BackColor = Color.FromArgb(242, 242, 242);
            this.lblDetail.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDetail.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblDetail.Location = new Point(3, 0);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new Size(52, 27);
            this.lblDetail.TabIndex = 13;
            this.lblDetail.Text = "已选";
            this.lblDetail.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSelect
            // 
            this.lblSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSelect.AutoSize = true;
            this.lblSelect.BackColor = Color.FromArgb(242, 242, 242);
            this.lblSelect.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSelect.ForeColor = Color.FromArgb(30, 182, 150);
            this.lblSelect.Location = new Point(61, 0);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new Size(24, 27);
            this.lblSelect.TabIndex = 14;
            this.lblSelect.Text = "0";
            this.lblSelect.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.FromArgb(242, 242, 242);
            this.label3.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(40, 40, 40);
            this.label3.Location = new Point(91, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(37, 27);
            this.label3.TabIndex = 15;
            this.label3.Text = ",共";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_total_sl
            // 
            this.lbl_total_sl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbl_total_sl.AutoSize = true;
            this.lbl_total_sl.BackColor = Color.FromArgb(242, 242, 242);
            this.lbl_total_sl.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_total_sl.ForeColor = Color.FromArgb(30, 182, 150);
            this.lbl_total_sl.Location = new Point(134, 0);
            this.lbl_total_sl.Name = "lbl_total_sl";
            this.lbl_total_sl.Size = new Size(24, 27);
            this.lbl_total_sl.TabIndex = 16;
            this.lbl_total_sl.Text = "0";
            this.lbl_total_sl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.FromArgb(242, 242, 242);
            this.label5.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(40, 40, 40);
            this.label5.Location = new Point(164, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 27);
            this.label5.TabIndex = 17;
            this.label5.Text = "张";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(242, 242, 242);
            this.label1.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(252, 164, 51);
            this.label1.Location = new Point(653, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 35);
            this.label1.TabIndex = 28;
            this.label1.Text = "￥";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_yinfu
            // 
            this.lbl_yinfu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_yinfu.BackColor = Color.FromArgb(242, 242, 242);
            this.lbl_yinfu.BorderStyle = BorderStyle.None;
            this.lbl_yinfu.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_yinfu.ForeColor = Color.FromArgb(252, 164, 51);
            this.lbl_yinfu.Location = new Point(689, 12);
            this.lbl_yinfu.Name = "lbl_yinfu";
            this.lbl_yinfu.Size = new Size(86, 32);
            this.lbl_yinfu.TabIndex = 16;
            this.lbl_yinfu.Text = "0.00";
            this.lbl_yinfu.TextAlign = HorizontalAlignment.Right;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = Color.FromArgb(201, 201, 201);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackgroundImage = Properties.Resources.address;
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Controls.Add(this.bodyNext);
            this.xPanel2.Controls.Add(this.bodyPrevious);
            this.xPanel2.Location = new Point(353, 9);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(92, 40);
            this.xPanel2.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(201, 201, 201);
            this.panel2.Location = new Point(47, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1, 30);
            this.panel2.TabIndex = 10;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bodyNext.BackColor = Color.White;
            this.bodyNext.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.bodyNext.ForeColor = Color.White;
            this.bodyNext.Image = Properties.Resources.btn_green_down;
            this.bodyNext.Location = new Point(47, 2);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new Size(43, 36);
            this.bodyNext.TabIndex = 8;
            this.bodyNext.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bodyPrevious.BackColor = Color.White;
            this.bodyPrevious.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.bodyPrevious.ForeColor = Color.White;
            this.bodyPrevious.Image = Properties.Resources.btn_green_up;
            this.bodyPrevious.Location = new Point(1, 2);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new Size(43, 36);
            this.bodyPrevious.TabIndex = 8;
            this.bodyPrevious.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(242, 242, 242);
            this.label2.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(40, 40, 40);
            this.label2.Location = new Point(547, 3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(102, 51);
            this.label2.TabIndex = 15;
            this.label2.Text = "合计: ";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bodys
            // 
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new Point(12, 53);
            this.bodys.Name = "bodys";
            this.bodys.Size = new Size(794, 532);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.Location = new Point(0, 3);
            this.body.Name = "body";
            this.body.Size = new Size(794, 467);
            this.body.TabIndex = 11;
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = Color.FromArgb(30, 180, 152);
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = Color.FromArgb(30, 180, 152);
            this.btn_xf._ForeColor = Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_xf.BackColor = Color.Transparent;
            this.btn_xf.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = Color.FromArgb(235, 117, 106);
            this.btn_xf.Location = new Point(606, 591);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new Padding(6, 4, 6, 4);
            this.btn_xf.Size = new Size(200, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "确认购买";
            this.btn_xf.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_xf.Click += new EventHandler(this.btn_xf_Click);
            // 
            // panel11
            // 
            this.panel11._BackColor = Color.White;
            this.panel11._Border = 1;
            this.panel11._BorderColor = Color.FromArgb(215, 215, 215);
            this.panel11._Radius = 4;
            this.panel11.BackColor = Color.Transparent;
            this.panel11.Controls.Add(this.comboBox1);
            this.panel11.Location = new Point(12, 591);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(128, 46);
            this.panel11.TabIndex = 22;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = Color.White;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = FlatStyle.Flat;
            this.comboBox1.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = Color.FromArgb(107, 107, 107);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ItemHeight = 21;
            this.comboBox1.Location = new Point(1, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(126, 29);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectionChangeCommitted += new EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // lblHead
            // 
            this.lblHead.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblHead.BackColor = Color.White;
            this.lblHead.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblHead.ForeColor = Color.FromArgb(40, 40, 40);
            this.lblHead.Location = new Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new Size(821, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "   购买次卡";
            this.lblHead.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FrmMemberCKBuy
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(821, 711);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberCKBuy";
            this.Text = "购买次卡";
            this.FormClosing += new FormClosingEventHandler(this.FrmMemberCKBuy_FormClosing);
            this.Load += new EventHandler(this.FrmMemberCKBuy_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
