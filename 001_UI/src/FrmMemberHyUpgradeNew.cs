/*
 * Lets a cashier choose one paid membership upgrade level for the current member, pay for it and
 * print a receipt. On load it checks practice mode and permission, restores the saved receipt-copy
 * count, fetches the upgrade levels and shows them in a paged grid that BuildBody creates once and
 * FillBody refills for each page. Clicks, Space and the arrow keys go through ItemMember_Click and
 * KeyDown_UpOrDown, which clear every level's selection before marking the chosen one, and Total_
 * puts its price in the amount box. btn_xf_Click validates that amount, runs a server check and
 * opens the payment form, whose callback calls Execute to submit the upgrade, retry on failure,
 * record payment flows, save the receipt data as JSON and print. The reprint button reads that
 * JSON back and prints it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using Utility;
using BLL;
using static Model.Enums;
using System.Linq;
using System.Threading.Tasks;
using Utility;

namespace UI {
    public partial class FrmMemberHyUpgradeNew : FormBase {
        /// <summary>
        /// Member passed to the constructor; its baseinfo ids feed every server request and its
        /// serialized form goes into the receipt data.
        /// </summary>
        Member _member = null;
        /// <summary>
        /// Member's level before the upgrade, loaded in Load and printed as "old_hyfl".
        /// </summary>
        Tb_Hyfl _hy_fl = null;
        List<Tb_Pay> _list = null;
        /// <summary>
        /// Clerk shown on btn_yyy and printed as "jbr"; set from the default in Load, from the
        /// waiter dialog, or cleared by bindyyy(null).
        /// </summary>
        Tb_User _user = null;

        /// <summary>
        /// All upgrade levels from the server; each item's sel flag is the selection state that
        /// paging, Total_, check and Execute read.
        /// </summary>
        List<hyupgrade> bodyList = new List<hyupgrade>();
        /// <summary>
        /// Zero-based page number; a page shows the items from _bodyindex * _bodysize onward.
        /// </summary>
        int _bodyindex = 0;
        /// <summary>
        /// Rows per page, set by BuildBody; it stays 0 until the levels have loaded, which is why
        /// the Next handler guards against it.
        /// </summary>
        int _bodysize = 0;

        MemberBLL _memberbll = new MemberBLL();
        Tb_HyflBLL tb_hyflBLL = new Tb_HyflBLL();
        string sort_field = string.Empty;
        string _pay_pwd_czk = string.Empty;
        /// <summary>
        /// Bill number made in btn_xf_Click and reused by Execute for the flow records and the
        /// receipt, so both refer to the same bill.
        /// </summary>
        string dh = string.Empty;
        /// <summary>
        /// Row that is highlighted and used as the starting point for the Up, Down and Space keys.
        /// </summary>
        FlowLayoutPanel _select_panel;
        /// <summary>
        /// Highlight color; select_row_color uses the same RGB literal, so the two must stay equal
        /// for highlights to be found and cleared.
        /// </summary>
        Color _color_select = Color.FromArgb(223, 244, 238);
        /// <summary>
        /// Hotkey table loaded once at construction and matched against key presses in
        /// ProcessCmdKey.
        /// </summary>
        private List<Ts_Key> listKey = new Ts_KeyBLL().GetCustomList();

        public FrmMemberHyUpgradeNew(Member member) {
            _Radius = 15;
            InitializeComponent();
            _member = member;
            // Previous page: does nothing on the first page; otherwise steps back one page and
            // refills the rows with that slice.
            bodyPrevious.Click += (o, e) => {
                if (_bodyindex < 1) { return; }
                _bodyindex--;
                FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            bodyNext.Click += (o, e) => {
                // Page count by ceiling division. For example, 7 levels at 5 rows per page give (7
                // + 5 - 1) / 5 = 2 pages, so Next stops on the second page. Before the levels are
                // shown there are no rows per page yet, so Next does nothing.
                if (_bodysize < 1) { return; }
                int zys = (bodyList.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == zys - 1) { return; }
                _bodyindex++;
                FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            // Loaded with the payment methods; btn_xf_Click queries Tb_PayBLL again rather than
            // reading this list.
            _list = new Tb_PayBLL().Get();
            label1.Text = ParamController._money_symbol;
        }

        /// <summary>
        /// Runs the entry checks, sets up the print-copies box and the grid size, then loads the
        /// levels in the background.
        /// </summary>
        private void FrmMemberHyUpgradeNew_Load(object sender, EventArgs e) {
            // In practice mode the feature is refused with a message and the form is closed.
            if (ParamController.test_model) {
                using (Messages frm = new Messages("练习模式,不能使用此功能")) {
                    frm.ShowDialog(this);
                }
                this.Close();
            }
            // A WrongUserOrPassword result lets another user authorize through FrmGrant, and the
            // form closes unless that dialog returns OK; any other failure shows the first message
            // and closes.
            var result = new GrantBLL().IsGrant(BmFunction.会员付费升级);
            if (!result.Success && result.Level == ErrorLevel.WrongUserOrPassword) {
                using (FrmGrant grant = new FrmGrant(BmFunction.会员付费升级)) {
                    if (grant.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) {
                        this.Close();
                    }
                }
            } else if (!result.Success) {
                new Messages(result.Message.FirstOrDefault(), false).ShowDialog();
                this.Close();
            }

            // Receipt-copy choices; each Value is the copy count that Print parses, so "0" prints
            // nothing.
            Dictionary<string, string> list = new Dictionary<string, string>() {
                { "不打印小票".Tolang(),"0" },
                { "打印1份小票".Tolang(),"1" },
                { "打印2份小票".Tolang(),"2" },
            };
            comboBox1.DataSource = new BindingSource(list, null);
            comboBox1.DisplayMember = "Key";
            comboBox1.ValueMember = "Value";
            // Saved copy count comes from the UI ini first, then from the stored local settings
            // with the same key, and defaults to "1" when both are empty.
            var bll = new Ts_LocalBLL();
            var val = bll.GettUIIni("print_hy_uplevel");
            if (string.IsNullOrEmpty(val)) {
                val = bll.Get().FirstOrDefault(t => t.bm == "print_hy_uplevel")?.value;
            }
            if (!string.IsNullOrEmpty(val)) {
                comboBox1.SelectedValue = val;
            } else {
                comboBox1.SelectedValue = "1";
            }
            // Undocking and fixing the height to the client height gives BuildBody a stable height
            // from which to work out how many rows fit.
            body.Dock = DockStyle.None;
            body.Width = body.Width;
            body.Height = body.ClientSize.Height;
            _user = new Tb_UserBLL().usertojbr();
            if (_user != null) { bindyyy(_user);}
            // Current level is kept for the receipt's old-level entry.
            _hy_fl = new Tb_HyflBLL().GetItem(new { id = _member.baseinfo.id_hyfl });
            // Asks the server for the upgrade levels open to this member in its creating shop,
            // flag_upgrade = 1; nothing is shown if the call fails.
            this.DoWorkAsync(br => {
                Hashtable ht = new Hashtable() {
                    { "id_shop_create",_member.baseinfo.id_shop_create},
                    { "flag_upgrade",1},
                    { "id_hy",_member.baseinfo.id}
                };
                br = _memberbll.GetHyUpgradeLevelForPos(ht);
                return br;
            }, br => {
                if (br.Success) {
                    bodyList = JsonConvert.DeserializeObject<List<hyupgrade>>(br.Data.ToString());
                    var current_hyfl = tb_hyflBLL.GetItem(new { id = _member.baseinfo.id_hyfl });
                    var newlist = bodyList.Where(a=> a.sort_id>= current_hyfl.sort_id).OrderBy(a => a.sort_id).ToList();
                    // Builds each level's benefit text from its discount type. Type 1 with a
                    // discount below 1 shows the discount times 100, with every '0' character
                    // stripped from its text, so a value written as 85 stays 85 and one written as
                    // 80 becomes 8. Types 2, 3 and 4 name a member price tier; anything else,
                    // including type 1 with a discount of 1 or more, shows no discount.
                    foreach (var item in bodyList) {
                        if (item.flag_yhlx == 1 && item.zk < 1M) {
                            item.mc_zk = "购物享" + (item.zk * 100m).Digit(0).ToString().Replace("0", "") + "折";
                        } else {
                            if (item.flag_yhlx == 2) {
                                item.mc_zk = "购物享会员价";
                            } else if (item.flag_yhlx == 3) {
                                item.mc_zk = "购物享会员价2";
                            } else if (item.flag_yhlx == 4) {
                                item.mc_zk = "购物享会员价3";
                            } else { item.mc_zk = "无折扣"; }
                        }
                    }
                    // BuildBody creates the rows only once; FillBody is given the full list, and
                    // only as many items as there are rows get shown.
                    BuildBody(body);
                    FillBody(body, bodyList);
                }
            }, true);
        }

        #region ui设置
        /// <summary>
        /// Creates a header row plus _bodysize hidden item rows in the flow panel, so paging only
        /// refills text and visibility and never creates controls again.
        /// </summary>
        void BuildBody(FlowLayoutPanel body) {
            // Returns once the rows exist, so a second call cannot add duplicate rows.
            if (body.Controls.Count > 0) { return; }
            body.Controls.Clear();
            int itemHeight = 62;
            int labelHeight = 61;
            // Rows per page are the rows of 62 pixels that fit, minus one for the header. For
            // example, a height of 408 gives 408 / 62 = 6, so 5 item rows.
            _bodysize = (body.Height / itemHeight)-1;
            int bodyWidth = body.Width;
            FlowLayoutPanel head = new FlowLayoutPanel() {
                Name = "head",
                BackColor = Color.FromArgb(242, 242, 242),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(bodyWidth, itemHeight),
            };
            // Column widths are fractions of the body width: 7% select, 30% level, 13% benefit,
            // 20% notes, 10% validity and 20% amount, which adds up to the full row.
            Label lblselect = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(bodyWidth * 0.07), labelHeight),
                Text = "选择",
                TextAlign = ContentAlignment.MiddleLeft,
            };
            Label lblLevelName = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(bodyWidth * 0.30), labelHeight),
                Text = "会员等级",
                TextAlign = ContentAlignment.MiddleLeft,
            };
            Label lblPower = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(bodyWidth * 0.13), labelHeight),
                Text = "等级权益",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            Label lblyhsm = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(bodyWidth * 0.2), labelHeight),
                Text = "优惠说明",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            Label lblTime = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(bodyWidth * 0.1), labelHeight),
                Text = "有效期",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            Label lblDj = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(bodyWidth * 0.2), labelHeight),
                Text = "金额",
                TextAlign = ContentAlignment.MiddleRight,
            };
            Label line = new Label() { Margin = new Padding(0), Size = new Size(bodyWidth, 1), BackColor = Color.FromArgb(215, 215, 215) };
            head.Controls.Add(lblselect);
            head.Controls.Add(lblLevelName);
            head.Controls.Add(lblPower);
            head.Controls.Add(lblyhsm);
            head.Controls.Add(lblTime);
            head.Controls.Add(lblDj);
            head.Controls.Add(line);
            body.Controls.Add(head);

            // Rows are numbered from 1; the "content_i" and "ck_i" accessible names are what
            // keyboard navigation and the single-check logic use to tell rows apart.
            for (int i = 1; i <= _bodysize; i++) {
                // The Name "content" is shared by every row and is used to search for highlighted
                // rows; rows start hidden until FillBody gives them data.
                FlowLayoutPanel item = new FlowLayoutPanel() {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(bodyWidth, itemHeight),
                    Visible = false,
                    AccessibleName="content_"+i
                };
                // The checkbox starts checked, but FillBody sets Checked from the item's sel flag
                // before a row is shown.
                CheckBox ck = new CheckBox() {
                    Appearance = Appearance.Button,
                    BackgroundImageLayout = ImageLayout.None,
                    Checked = true,
                    CheckState = CheckState.Checked,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Image = Properties.Resources.check_off,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(181, 0),
                    Name = "ck",
                    Size = new Size((int)(bodyWidth * 0.07), labelHeight),
                    Text = "",
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    UseVisualStyleBackColor = true,
                    Margin = new Padding(0),
                    AccessibleName = "ck_" + i +""
                };
                ck.FlatAppearance.BorderColor = Color.White;
                ck.FlatAppearance.BorderSize = 0;
                ck.FlatAppearance.CheckedBackColor = Color.Transparent;
                ck.FlatAppearance.MouseDownBackColor = Color.Transparent;
                ck.FlatAppearance.MouseOverBackColor = Color.Transparent;
                // The Names "hylevel", "levelpower", "yhinfo", "yxq", "je" and "ck" are the keys
                // FillBody looks controls up by, so renaming them breaks the refill.
                Label lblCategory = new Label() {
                    AccessibleName = "nolang",
                    Name = "hylevel",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(bodyWidth * 0.30), labelHeight),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                Label lblLevelPower = new Label() {
                    AccessibleName = "nolang",
                    Name = "levelpower",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(bodyWidth * 0.13), labelHeight),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                Label lblYHinfo = new Label() {
                    Name = "yhinfo",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(bodyWidth * 0.2), labelHeight),
                    Text = "",
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                Label lblYXQ = new Label() {
                    Name = "yxq",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(bodyWidth * 0.1), labelHeight),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                Label lblJE = new Label() {
                    Name = "je",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 20, 0, 20),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size((int)(bodyWidth * 0.20), labelHeight),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleRight,
                };

                Label lblLine = new Label() { Name="line", Margin = new Padding(0), Size = new Size(bodyWidth, 5), BackColor = Color.FromArgb(228, 228, 228) };

                item.Controls.Add(ck);
                item.Controls.Add(lblCategory);
                item.Controls.Add(lblLevelPower);
                item.Controls.Add(lblYHinfo);
                item.Controls.Add(lblYXQ);
                item.Controls.Add(lblJE);
                item.Controls.Add(lblLine);
                body.Controls.Add(item);
                // CheckedChanged only swaps the tick image; Click on the checkbox or on any label
                // in the row runs the selection logic.
                ck.CheckedChanged += CheckBox_CheckedChanged;
                ck.Click += ItemMember_Click;
                lblCategory.Click += ItemMember_Click;
                lblYHinfo.Click += ItemMember_Click;
                lblYXQ.Click += ItemMember_Click;
                lblLevelPower.Click += ItemMember_Click;
                lblJE.Click += ItemMember_Click;
            }
        }

        /// <summary>
        /// Writes a page of levels into the prebuilt rows: Controls[0] is the header and Controls[i
        /// + 1] shows data[i]. filterlist, when given, is the current page slice; otherwise the
        /// full list is used and its extra items have no row.
        /// </summary>
        void FillBody(FlowLayoutPanel container, List<hyupgrade> list, List<hyupgrade> filterlist = null) {
            // Arrow images show whether paging is possible. For example, page 0 with 5 rows and 7
            // items: Previous is gray, and (0 + 1) * 5 = 5 < 7 makes Next green.
            if (_bodyindex <= 0) {
                bodyPrevious.Image = Properties.Resources.btn_gray_up;
            } else { bodyPrevious.Image = Properties.Resources.btn_green_up; }
            if ((_bodyindex + 1) * _bodysize < list.Count) {
                bodyNext.Image = Properties.Resources.btn_green_down;
            } else { bodyNext.Image = Properties.Resources.btn_gray_down; }
            List<hyupgrade> data = list ?? new List<hyupgrade>();
            if (filterlist != null) {
                data = filterlist;
            }
            // Rows without an item are hidden, so a short last page shows only its items.
            for (int i = 0; i < container.Controls.Count - 1; i++) {//一个表头的边距
                hyupgrade item = null;
                if (data.Count > i) {
                    item = data[i];
                }
                Control ctl = container.Controls[i + 1];
                if (item == null) {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;
                var lblCategory = ctl.Controls.Find("hylevel", true).FirstOrDefault();
                lblCategory.Text = item.mc_upgrade;
                Control header = ctl.Controls.Find("levelpower", true).FirstOrDefault();
                if (header != null) { header.Text = item.mc_zk.ToString(); }
                Control yxq = ctl.Controls.Find("yxq", true).FirstOrDefault();
                if (yxq != null) { yxq.Text = string.Format("{0}天", item.days); }
                Control je = ctl.Controls.Find("je", true).FirstOrDefault();
                if (je != null) { je.Text = item.dj.Digit(_je_digit).ToString(); }
                Control yhinfo = ctl.Controls.Find("yhinfo", true).FirstOrDefault();
                if (yhinfo != null) { yhinfo.Text = item.remark; }
                // The item is stored in the row's Tag, where ItemMember_Click reads it back to
                // know which level a click means.
                ctl.Tag = item;
                // A level selected earlier is re-checked when its page comes back; calling
                // ItemMember_Click with the checkbox as sender keeps sel true and unchecks the
                // other rows.
                Control ck = ctl.Controls.Find("ck", true).FirstOrDefault();
                if (ck != null) {
                    if (ck is CheckBox) {
                        CheckBox check = ck as CheckBox;
                        check.Checked = item.sel;
                        if (item.sel) { ItemMember_Click(ck, null); }
                    }
                }
                // Every filled row is reset to white, and the first row ends up as the highlighted
                // row and the keyboard starting point, whatever ItemMember_Click highlighted.
                ctl.BackColor = Color.White;
                if (i == 0) {
                    var color = container.Controls.Find("content", true)
                           .FirstOrDefault(t => t.BackColor == _color_select);
                    if (color != null) { color.BackColor = Color.White; }
                    ctl.BackColor = _color_select;
                    _select_panel = ctl as FlowLayoutPanel;
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the on or off tick image to match the checkbox state.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e) {
            CheckBox ck = sender as CheckBox;
            if (ck.Checked) {
                ck.Image = Properties.Resources.check_on;
            } else { ck.Image = Properties.Resources.check_off; }
        }
        /// <summary>
        /// Toggles the clicked row's level as the single selection. Every level's sel is cleared
        /// first, then the other checked boxes on the page are unchecked, so at most one level
        /// stays selected across all pages.
        /// </summary>
        void ItemMember_Click(object sender, EventArgs e) {
            bodyList.ForEach(a => {
                a.sel = false;
            });
            Control lblCategory = sender as Control;
            hyupgrade result;
            // Clicks on rows without a Tag item, such as hidden rows, are ignored.
            if ((result = lblCategory.Parent.Tag as hyupgrade) != null) {
                // The row's parent is the body, so this collects the checked boxes of every row on
                // the page; rows are told apart by their "ck_i" accessible name.
                var items = lblCategory.Parent.Parent.Controls.Find<CheckBox>(true).Where(a =>a.Checked).ToList();
                CheckBox currentck = lblCategory.Parent.Controls.Find<CheckBox>(false).FirstOrDefault();
                if (currentck != null) {
                    foreach (var item in items) {
                        if (item != null && item.AccessibleName != currentck.AccessibleName) {
                            item.Checked = false;
                        }
                    }
                    // A click on the checkbox has already flipped Checked, so sel follows it; a
                    // click on a label flips the checkbox by hand and sets sel to match.
                    CheckBox ckType;
                    if ((ckType = sender as CheckBox) != null) {
                        if (ckType.Checked) {
                            result.sel = true;
                        } else { result.sel = false; }
                    } else {
                        if (currentck.Checked) {
                            result.sel = false;
                            currentck.Checked = false;
                        } else {
                            currentck.Checked = true;
                            result.sel = true;
                        }
                    }
                    // Refreshes the amount box, moves focus there so the key handling starts from
                    // a known control, and highlights the clicked row.
                    Total_();
                    lbl_yinfu.Focus();
                    lbl_yinfu.SelectAll();
                    select_row_color(lblCategory.Parent);
                }
            }
        }

        /// <summary>
        /// Enter pays and Escape closes, and both go on to the hotkey matching below; Up, Down and
        /// Space move or toggle the row and are consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Return) {
                btn_xf_Click(null, null);
            } else if (keyData == Keys.Escape) {
                this.Close();
            } else if (keyData == (Keys.Up)) {
                KeyDown_UpOrDown("up");
                return true;
            } else if (keyData == (Keys.Down)) {
                KeyDown_UpOrDown("down");
                return true;
            } else if (keyData == (Keys.Space)) {
                KeyDown_Space();
                return true;
            }
            // These modifier-only combinations return false at once, before the hotkey lookup.
            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control)) {
                return false;
            }
            if (keyData == (Keys.ShiftKey | Keys.Shift)) {
                return false;
            }
            if (keyData == (Keys.ProcessKey | Keys.Shift)) {
                return false;
            }
            if (keyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt)) {
                return false;
            }
            // Turns the key into names comparable with the hotkey table: spaces are removed so
            // "F2, Shift" becomes "F2,Shift", numeric keypad operators become their symbols, and
            // the result is split on commas.
            string sellcode = keyData.ToString().Replace(" ", "");
            if (sellcode == "Multiply") {
                sellcode = "*";
            } else if (sellcode == "Divide") {
                sellcode = "/";
            } else if (sellcode == "Subtract") {
                sellcode = "-";
            } else if (sellcode == "Decimal") { sellcode = "."; } else if (sellcode == "Add") { sellcode = "+"; }
            string[] arr = sellcode.Split(',');
            BaseResult result = new BaseResult();
            // Each stored key name is split on '+', so "Shift+F2" gives ["Shift", "F2"]. A name
            // made only of '+' characters is split on spaces instead, so "+" stays ["+"] and can
            // match the keypad Add key.
            foreach (var key in listKey) {
                string key_name = key.key_name;
                string[] arr1;
                if (key_name.Replace("+", "").Length == 0) {
                    arr1 = key_name.Split(' ');
                } else {
                    arr1 = key_name.Split('+');
                }
                // On a match only "modify_jbr" is handled here, by opening the clerk dialog; any
                // other bound function returns false without being handled.
                if (compareArr(arr1, arr)) {
                    string funcname = key.funcname;
                    if (funcname == "modify_jbr") {
                        btn_yyy_Click(null, null);
                    } else {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the highlight from every row that has it, then highlights the given row and makes
        /// it the keyboard starting point.
        /// </summary>
        void select_row_color(Control ctl) {
            var parent = ctl.Parent;
            var colors = body.Controls.Find("content", true)
              .Where(a => a.BackColor == Color.FromArgb(223, 244, 238));
            foreach (var item in colors) {
                item.BackColor = Color.White;
            }
            ctl.BackColor = Color.FromArgb(223, 244, 238);
            _select_panel = ctl as FlowLayoutPanel;
        }


        #region 附加逻辑

        void btnExit_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Saved only on a committed user choice, so setting SelectedValue in Load does not write
        /// the value back.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e) {
            new Ts_LocalBLL().SaveUIIni(new Ts_Local() { bm = "print_hy_uplevel", value = comboBox1.SelectedValue.ToString() });
        }
        /// <summary>
        /// Moves the highlight one row up or down using the number in the row's "content_i" name,
        /// and turns the page when it moves past either edge.
        /// </summary>
        void KeyDown_UpOrDown(string CtlName) {
            if (_select_panel == null) { return; }
            int index = 0;
            // Row names have the form "content_i", so the part after '_' is the 1-based row
            // number.
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1],out index)) {
                if (CtlName == "up") {
                    index -= 1;
                } else {
                    index += 1;
                }
                // Only a visible row can be chosen, so moving past the last filled row of a short
                // page changes nothing.
                var nxt = body.Controls.Find<FlowLayoutPanel>(true).Where(a => a.AccessibleName == "content_"+index && a.Visible).FirstOrDefault();
                if (nxt!=null) {
                    select_row_color(nxt);
                }
                // Moving down from the last row turns to the next page unless this is the last
                // one; moving up from row 1 turns back. For example, Up on row 1 of page 2 shows
                // page 1 and FillBody highlights its first row.
                if (index > _bodysize) {
                    int zys = (bodyList.Count + _bodysize - 1) / _bodysize;
                    if (_bodyindex == zys - 1) { return; }
                    _bodyindex++;
                    FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                } else if(index<=0) {

                    if (_bodyindex < 1) { return; }
                    _bodyindex--;
                    FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
            }
        }
        /// <summary>
        /// Space acts like a click on the highlighted row's first label, toggling that row's level.
        /// </summary>
        void KeyDown_Space() {
            if (_select_panel == null) { return; }
            var item = _select_panel.Controls.Find<Label>(true).FirstOrDefault();
            ItemMember_Click(item,null);
        }
#endregion

        /// <summary>
        /// Validates the selected level and the amount, runs the server check, then opens the
        /// payment form; the upgrade itself is submitted from the payment form's callback.
        /// </summary>
        private async void btn_xf_Click(object sender, EventArgs e) {
            // Nothing happens unless a level is selected; check and Execute depend on that.
            var kxz = bodyList.Where(a => a.sel).Count();
            if (kxz <= 0) {
                return;
            }
            decimal je;
            // The amount box is read-only and filled by Total_, so this is normally the selected
            // level's price.
            if (!Decimal.TryParse(lbl_yinfu.Text, out je)) {
                using (Messages frm = new Messages("请输入正确的金额！")) {
                    frm.ShowDialog(this);
                }
                return;
            }
            if (je < 0) {
                using (Messages frm = new Messages("支付金额不能小于0")) {
                    frm.ShowDialog(this);
                }
                return;
            }
            // If the amount differs from the sum of the selected prices, payment goes on only when
            // the dialog returns OK.
            var yinfu = bodyList.Where(a => a.sel).Sum(a => a.dj);

            if (je != yinfu) {
                using (Messages frm = new Messages($"所选项目金额为:{yinfu.Digit(_je_digit)} 支付金额为:{je.Digit(_je_digit)} 请确认是否支付", false)) {
                    if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) {
                        return;
                    }
                }
            }

            // A missing or unreadable "sz_max" leaves 0, which means no limit; for example, with
            // sz_max 5000 an amount of 6000 is refused.
            decimal sz_max = 0;
            decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
            if (sz_max > 0 && je > sz_max) {
                using (Messages frm = new Messages("超过系统最大值" + string.Format("{0:N}", sz_max))) {
                    frm.ShowDialog(this);
                }
                return;
            }

            // Both the member and its amount data must be present; in each case a message is shown
            // and no bill is made.
            if (_member == null || _member.baseinfo == null) {
                using (Messages frm = new Messages("请选择会员", false)) {
                    frm.ShowDialog();
                }
                return;
            }
            if (_member.je == null) {
                using (Messages frm = new Messages("请重新选择会员", false)) {
                    frm.ShowDialog();
                }
                return;
            }
            // New bill number and a new head id identify this purchase in the check, in the
            // payment form and in Execute.
            dh = new Td_Pos_1BLL().BuildBillNumber;
            Td_Pos_1 head = new Td_Pos_1() {
                je_ys = je.Digit(_je_digit),
                dh = dh,
                id = Guid.NewGuid().ToString(),
                id_hy = _member.baseinfo.id,
                bm_djlx = FlagDjlx.会员付费升级.ToString()
            };

            // The payment method with flag_type 1 is sent to the check; when there is none the id
            // is null.
            var tb_pay = new Tb_PayBLL().Get().FirstOrDefault(a => a.flag_type == 1);
            // The check runs on a thread-pool task, so the form stays responsive; a failure shows
            // the server message or a default text and stops.
            var isok = await check(head, je.Digit(_je_digit), tb_pay?.id);
            if (!isok.Success) {
                using (Messages frm = new Messages(isok.Message.FirstOrDefault()??"检查升级条件失败")) {
                    frm.ShowDialog(this);
                }
                return;
            }
            // The payment form reports the chosen payment lines through TransfEventSks; Execute
            // runs from that callback, before ShowDialog returns.
            using (FrmPaymentNew frm = new FrmPaymentNew(head, _member, null, je.Digit(_je_digit), true, false,false)) {
                frm.TransfEventSks += (List<Td_Pos_Sk> sks,string pay_pwd_czk,bool hy_isallow_freepay, int icount) => {
                    _pay_pwd_czk = pay_pwd_czk;
                    Execute(je.Digit(_je_digit),head, sks);
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sends the pre-purchase check for the first selected level with the member, bill, amount
        /// and payment method. It expects at least one selected level, which btn_xf_Click ensures.
        /// </summary>
        Task<BaseResult> check(Td_Pos_1 head, decimal je, string id_pay) {
            return Task.Run(() => {
                Hashtable ht = new Hashtable();
                var buy_hy = bodyList.Where(a => a.sel).FirstOrDefault();
                ht.Add("id_hy", _member.baseinfo.id);
                ht.Add("id_shop_create", _member.baseinfo.id_shop_create);
                ht.Add("id_hyfl_buy", buy_hy.id_hyfl_interface);
                ht.Add("id_bill", head.id);
                ht.Add("dh", head.dh);
                ht.Add("je", je);
                ht.Add("id_payFormPos", id_pay);
                ht.Add("bz", "netpos端购买" + buy_hy.mc);
                ht.Add("id_upgrade", buy_hy.id_upgrade);
                return new MemberBLL().HyUpgradeLevelBeforeCheckForPos(ht);
            });
        }

        /// <summary>
        /// Submits the upgrade for the first selected level, retries failures with the user's
        /// consent, then records each payment line, saves the receipt data and prints.
        /// </summary>
        void Execute(decimal je, Td_Pos_1 head, List<Td_Pos_Sk> sks) {
            // The parameter table is filled once and reused for every retry, so each resend
            // carries the same bill id and number.
            Hashtable parameter = new Hashtable();
            var buy_hy = bodyList.Where(a => a.sel).FirstOrDefault();
            this.DoWorkAsync(br => {
                foreach (var item in bodyList.Where(a => a.sel)) {
                }
                parameter.Add("id_hy", _member.baseinfo.id);
                parameter.Add("id_shop_create", _member.baseinfo.id_shop_create);
                parameter.Add("id_bill", head.id);
                parameter.Add("dh", head.dh);
                parameter.Add("je", je);
                // Only the first payment line's method is sent with the request, so sks must hold
                // at least one line.
                parameter.Add("id_payFormPos", sks[0].id_pay); 
                parameter.Add("bz", "netpos端购买"+buy_hy.mc);
                parameter.Add("id_hyfl_buy", buy_hy.id_hyfl_interface);
                parameter.Add("id_upgrade", buy_hy.id_upgrade);
                br = new MemberBLL().NewHyUpgradeLevelForPos(parameter);
                return br;
            }, (BaseResult br) => {
                if (!br.Success) {
                    // A failure is retried unless its messages contain the duplicate-submission
                    // text; a network or system error is retried in every case.
                    if (!br.Message.Contains("重复提交") || br.Level == ErrorLevel.NetWorkOrSystemError) {
                        int icount = 1;
                        // Up to 10 retries: each asks the user first and stops on anything but OK,
                        // waits one second, then resends the same request, stopping early on
                        // success.
                        while (icount <= 10) {
                            using (Messages frm = new Messages("由于网络或者其他原因导致充值出现异常,是否继续重试?", false)) {
                                if (frm.ShowDialog(this) != DialogResult.OK) {
                                    Log.Info("用户取消付费升级会员轮询");
                                    break;
                                }
                            }
                            System.Threading.Thread.Sleep(1000);
                            Log.Info($"正在第{icount}次付费升级会员查询 {br.Message.FirstOrDefault()}");
                            br = new MemberBLL().NewHyUpgradeLevelForPos(parameter);
                            if (br.Success) {
                                break;
                            }
                            icount++;
                        }
                    }
                }
                if (br.Success) {
                    // On success the server data describes the purchased level and goes into the
                    // receipt as "new_buy_hy".
                    buy_hyfl buyhy = JsonConvert.DeserializeObject<Model.buy_hyfl>(br.Data.ToString());
                    // One flow record per payment line, all under the shared bill number.
                    foreach (var item in sks) {
                        Tz_Hy_Timecardflow d = new Tz_Hy_Timecardflow() {
                            id_hy = _member.baseinfo.id,
                            dh = dh,
                            id_pay = item.id_pay,
                            flag_pay_type = "",
                            je = item.je,
                            bz = "POS端付费升级会员",
                            bm_djlx = FlagDjlx.会员付费升级.ToString(),
                        };
                        new Tz_Hy_TimecardflowBLL().Add(d);
                    }
                    using (Messages frm = new Messages("本次会员升级成功")) {
                        frm.ShowDialog(this);
                    }
                    // Receipt data; the same table is written to BakOrder as "<form title>.json"
                    // so btn_bd_Click can print it again.
                    Hashtable ht = new Hashtable() {
                        {"member",_member },
                        {"dh",dh },
                        {"title", "会员付费升级单"},
                        {"je",je },
                        {"sks",sks },
                        {"jbr",_user },
                        {"new_buy_hy",buyhy},
                        { "old_hyfl",_hy_fl}
                    };
                    string json = JsonConvert.SerializeObject(ht, "");
                    JsonUtil.Writejson("BakOrder\\", this.Text + ".json", json);
                    Print(ht);
                    // Setting DialogResult to OK tells the caller the upgrade went through.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    return;
                } else {
                    using (Messages frm = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault())?"购买失败": br.Message.FirstOrDefault())) {
                        frm.ShowDialog(this);
                    }
                }
            }, true);
        }

        /// <summary>
        /// Prints the receipt as many times as the copy-count box says; a value that does not parse
        /// gives 0 copies.
        /// </summary>
        void Print(Hashtable ht) {
            int result;
            int.TryParse(comboBox1.SelectedValue.ToString(), out result);
            for (int i = 0; i < result; i++) {
                new PrinterBLL().Print_Hyup(ht);
            }
        }
        /// <summary>
        /// Puts the sum of the selected levels' prices, rounded to _je_digit places, in the amount
        /// box that btn_xf_Click reads.
        /// </summary>
        void Total_() {
            lbl_yinfu.Text = bodyList.Where(a => a.sel).Sum(a => a.dj).Digit(_je_digit).ToString();
        }
        /// <summary>
        /// Opens the clerk picker with the current clerk; its TransfEvent replaces _user and the
        /// button text, and any exception from the dialog is ignored.
        /// </summary>
        private void btn_yyy_Click(object sender, EventArgs e) {
            try {
                using (FrmWaiter frm = new FrmWaiter(_user)) {
                    frm.TransfEvent += (Tb_User user) => {
                        _user = user;
                        bindyyy(user);
                    };
                    frm.ShowDialog(this);
                }
            } catch (Exception) { }
        }
        /// <summary>
        /// True when both arrays have the same length and every element of arr1 pairs with an equal
        /// element of arr2, in any order; for example, ["Shift", "F2"] matches ["F2", "Shift"].
        /// </summary>
        public static bool compareArr(string[] arr1, string[] arr2) {
            var result = arr1.Join(arr2, a => a, b => b, (a, b) => a);
            if (arr1.Length != arr2.Length) {
                return false;
            }
            return result.Count() == arr1.Length;
        }
        /// <summary>
        /// Shows the clerk on the button and keeps it in _user; a name longer than 7 characters is
        /// cut to its first 5 plus "...", so a 9-character name shows as 5 characters and the dots.
        /// </summary>
        private void bindyyy(Tb_User user) {
            if (user != null) {
                btn_yyy.Text = user.name.Length > 7 ? user.name.Substring(0, 5) + "..." : user.name;
                btn_yyy.Tag = user;
                _user = user;
            } else {
                btn_yyy.Text = LangUtil.GetLanguageText("选择营业员");
                btn_yyy.Tag = null;
                _user = null;
            }
        }
        /// <summary>
        /// Reprints the last saved receipt from BakOrder, or shows a message when no file content
        /// is found; exceptions are only logged.
        /// </summary>
        private void btn_bd_Click(object sender, EventArgs e) {
            try {
                Hashtable ht = new Hashtable();
                string json = JsonUtil.Readjson_report("BakOrder\\", this.Text + ".json");
                if (json != null && json != "") {
                    // After the generic deserialization, each nested entry is turned back into its
                    // model type from its JSON text, so Print gets the same types Execute passed
                    // it; the remaining entries stay as the generic deserialization left them.
                    ht = JsonConvert.DeserializeObject<Hashtable>(json);
                    if (ht.ContainsKey("member")) {
                        ht["member"] = JsonConvert.DeserializeObject<Member>(ht["member"].ToString());
                    }
                    if (ht.ContainsKey("sks")) {
                        ht["sks"] = JsonConvert.DeserializeObject<List<Td_Pos_Sk>>(ht["sks"].ToString());
                    }
                    if (ht.ContainsKey("new_buy_hy")) {
                        ht["new_buy_hy"] = JsonConvert.DeserializeObject<Model.buy_hyfl>(ht["new_buy_hy"].ToString());
                    }
                    if (ht.ContainsKey("old_hyfl")) {
                        ht["old_hyfl"] = JsonConvert.DeserializeObject<Model.Tb_Hyfl>(ht["old_hyfl"].ToString());
                    }
                } else {
                    using (Messages frm = new Messages("未找到上单信息")) {
                        frm.ShowDialog(this);
                    }
                    return;
                }
                Print(ht);
            } catch (Exception ex) {
                Log.Info(ex.Message);
            }
        }
    }
}
