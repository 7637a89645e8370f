/*
 * Shows one member's times card from a Timescard_Query and refunds it, with a choice of receipt
 * copies and refund method. Load fills the labels, restores the saved receipt-copy setting and
 * loads the pay types. It then starts GetrefundType in the background, which fetches the card's
 * original purchase payments into _Order and _list_sk. The confirm button checks the amount and,
 * for an original-route refund, the original payment. It then runs the online refund with polling,
 * followed by TimesCardTh; on success it saves a JSON backup, prints, records a flow row and
 * closes with OK. The reprint button prints from that backup. BuildBody, FillBody and
 * ItemMember_Click build a row list, fill it, and keep each row's selection in
 * Timescard_Query.sel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Model;
using Utility;
using BLL;

namespace UI {
    public partial class FrmMemberCKTK : FormBase {
        /// <summary>
        /// Row passed in by the caller; supplies the card name, counts, price and the id_timecard
        /// and id values sent to the server.
        /// </summary>
        private Timescard_Query _timescard_Query;
        /// <summary>
        /// Member being served; its baseinfo.id is the id_hy in every request and in the flow
        /// record.
        /// </summary>
        private Member _member;
        /// <summary>
        /// All pay types, loaded in Load. They map a flag_type to id_pay, and an id_pay to a name
        /// for messages.
        /// </summary>
        private List<Tb_Pay> _list;
        /// <summary>
        /// Payment lines of the original card purchase. Null until GetrefundType's request
        /// succeeds, so an early click on confirm sees null.
        /// </summary>
        private List<Tb_Hy_TimeCard_sk> _list_sk;
        /// <summary>
        /// Purchase order deserialized by GetrefundType; its sk_list is the same list held in
        /// _list_sk.
        /// </summary>
        private Tb_Hy_TimeCard_Order _Order;

        private int _bodyindex = 0;
        /// <summary>
        /// Number of data rows BuildBody creates: the rows that fit in the body height, minus one
        /// for the header.
        /// </summary>
        private int _bodysize = 0;
        private string sort_field = string.Empty;


        /// <summary>
        /// Receives the member and the card row; Load reads both, so they must not be null.
        /// </summary>
        public FrmMemberCKTK(Member member, Timescard_Query timescard_Query) {
            _Radius = 15;
            InitializeComponent();
            _member = member;
            _timescard_Query = timescard_Query;
            // Placeholder text only; Load overwrites lbl_je with the formatted price.
            lbl_je.Text = ParamController._money_symbol + " 100.00";
            this.lblDetail.Text = "应退金额: " + ParamController._money_symbol;

        }

        private void FrmMemberCKTK_Load(object sender, EventArgs e) {
            lbl_name.Text = _timescard_Query.timecard_name;
            lbl_totalcount.Text = _timescard_Query.times_in.ToString();
            lbl_keyongcount.Text = _timescard_Query.times_qm.ToString();
            lblyiyongcount.Text = _timescard_Query.times_out.ToString();
            // Price and the editable refund amount start from the same dj_xs value formatted with
            // _je_digit, so the default refund is the full purchase price. lbl_yingtui_je is a
            // TextBox, so the operator can change it before confirming.
            lbl_je.Text = _timescard_Query.dj_xs.Digit(_je_digit).ToString();
            lbl_yingtui_je.Text = _timescard_Query.dj_xs.Digit(_je_digit).ToString();

            // Keys are translated display texts. Values are copy counts that Print parses as an
            // int and uses as the loop count ("0" prints nothing).
            Dictionary<string, string> source = new Dictionary<string, string>();
            source.Add(stringext.Tolang("不打印小票"), "0");
            source.Add(stringext.Tolang("打印1份小票"), "1");
            source.Add(stringext.Tolang("打印2份小票"), "2");

            // BindingSource over a dictionary yields KeyValuePair items, which is why
            // DisplayMember is "Key" and ValueMember is "Value".
            comboBox1.DataSource = new BindingSource(source, null);
            comboBox1.DisplayMember = "Key";
            comboBox1.ValueMember = "Value";

            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();

            // Lookup order for the copy count: UI ini, then the Ts_Local row with bm
            // "print_hy_ck_tk", then "0". comboBox1_SelectionChangeCommitted writes the same key.
            string value = ts_LocalBLL.GettUIIni("print_hy_ck_tk");
            if (string.IsNullOrEmpty(value)) {
                value = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "print_hy_ck_tk")?.value;
            }
            if (!string.IsNullOrEmpty(value)) {
                comboBox1.SelectedValue = value;
            } else {
                comboBox1.SelectedValue = "0";
            }


            // Refund methods. "1" and "3" are used directly as flag_type. "-1" marks an
            // original-route refund, which btn_xf_Click replaces with the original online
            // payment's flag_sk.
            Dictionary<string, string> source2 = new Dictionary<string, string>();
            source2.Add("现金", "1");
            source2.Add("储值卡", "3");
            source2.Add("原路返回", "-1");

            comboBox2.DataSource = new BindingSource(source2, null);
            comboBox2.DisplayMember = "Key";
            comboBox2.ValueMember = "Value";

            // Loaded synchronously before the background fetch, so _list is ready by the time
            // confirm can be clicked.
            _list = new BLL.Tb_PayBLL().GetAllList().ToList();

            // Runs asynchronously; until it finishes, the original-route checks in btn_xf_Click
            // reject the refund as missing payment info.
            GetrefundType();
        }

        /// <summary>
        /// Fetches the purchase payment details for this card in the background and stores them in
        /// _Order and _list_sk.
        /// </summary>
        private void GetrefundType() {
            this.DoWorkAsync(
                 s => {
                     // The request is keyed by member id, card id and the query row id, so it is
                     // tied to this specific card purchase.
                     Hashtable ht = new Hashtable() {
                        { "id_hy",  this._member.baseinfo.id },
                        { "id_timecard",  this._timescard_Query.id_timecard},
                        { "id",  this._timescard_Query.id},
                    };
                     // On success, Data holds the order as a JSON string.
                     s = new Tb_Hy_TimeCardBLL().TimecardBuyPayInfo(ht);
                     if (s.Success) {
                         _Order = JsonConvert.DeserializeObject<Tb_Hy_TimeCard_Order>(s.Data.ToString());
                         _list_sk = _Order.sk_list;
                     }
                     // The completion callback is empty, so a failed request just leaves _Order
                     // and _list_sk null.
                     return s;
                 },
                 s => {
                 }
          );
        }


        /// <summary>
        /// Builds a fixed grid: a header row, then _bodysize hidden data rows that FillBody fills
        /// and shows.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body) {
            // Guard so the rows are built only once; later calls keep the existing controls for
            // FillBody to reuse.
            if (body.Controls.Count > 0)
                return;
            body.Controls.Clear();
            int rowHeight = 62;
            int headHeight = 61;
            // Integer division. For example, a body 310 px high gives 310 / 62 = 5, minus the
            // header = 4 data rows.
            this._bodysize = body.Height / rowHeight - 1;
            int width = body.Width;

            // In a wrapping FlowLayoutPanel, each row is the column labels plus a full-width 1 px
            // line that wraps below them. With 61 px labels plus the 1 px line, this matches
            // rowHeight 62.
            FlowLayoutPanel head = new FlowLayoutPanel() {
                Name = "head",
                BackColor = Color.FromArgb(242, 242, 242),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, rowHeight)
            };

            // Column widths are fractions of the body width: 0.05 + 0.15 + 0.4 + four times 0.1 =
            // 1.0, so the labels fill one line before the separator wraps.
            Label l_title1 = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.05), headHeight),
                Text = "选择",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label l_title2 = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.15), headHeight),
                Text = "次卡名称",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label l_title3 = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.4), headHeight),
                Text = "有效期",
                TextAlign = ContentAlignment.MiddleLeft
            };

            Label l_title5 = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), headHeight),
                Text = "消费次数",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label l_title4 = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), headHeight),
                Text = "总次数",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label l_title6 = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), headHeight),
                Text = "可用次数",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label l_title7 = new Label() {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), headHeight),
                Text = "价格",
                TextAlign = ContentAlignment.MiddleLeft
            };
            // Full width, so it always starts a new line under the titles.
            Label l_line = new Label() {
                Margin = new Padding(0),
                Size = new Size(width, 1),
                BackColor = Color.FromArgb(215, 215, 215)
            };

            head.Controls.Add(l_title1);
            head.Controls.Add(l_title2);
            head.Controls.Add(l_title3);
            head.Controls.Add(l_title5);
            head.Controls.Add(l_title4);
            head.Controls.Add(l_title6);
            head.Controls.Add(l_title7);
            head.Controls.Add(l_line);
            body.Controls.Add(head);



            // Rows start hidden; FillBody makes visible only those that receive an item.
            for (int i = 1; i <= this._bodysize; i++) {
                FlowLayoutPanel item = new FlowLayoutPanel() {
                    Name = "content",
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(width, rowHeight),
                    Visible = false,
                };
                // Checkbox drawn as a flat button whose image is swapped by
                // CheckBox_CheckedChanged to show the checked state.
                CheckBox c1 = new CheckBox() {
                    Margin = new Padding(0),
                    Appearance = Appearance.Button,
                    BackgroundImageLayout = ImageLayout.None,
                    Checked = false,
                    CheckState = CheckState.Checked,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Image = Properties.Resources.check_off,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Name = "ck",
                    Size = new Size((int)(width * 0.05), headHeight - 5),
                    Text = "",
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    UseVisualStyleBackColor = true
                };
                c1.FlatAppearance.BorderColor = Color.White;
                c1.FlatAppearance.BorderSize = 0;
                c1.FlatAppearance.CheckedBackColor = Color.Transparent;
                c1.FlatAppearance.MouseDownBackColor = Color.Transparent;
                c1.FlatAppearance.MouseOverBackColor = Color.Transparent;

                // Child names such as "mc", "yxq" and "je" are the keys FillBody uses with
                // Controls.Find, so renaming one here breaks filling that column.
                Label l_name = new Label() {
                    Name = "mc",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.15), headHeight),
                    Text = "name",
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label l_yxq = new Label() {
                    Name = "yxq",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.4), headHeight),
                    Text = "yxq",
                    TextAlign = ContentAlignment.MiddleLeft
                };

                Label l_total = new Label() {
                    Name = "totalcount",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.1), headHeight),
                    Text = "totalcount",
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label l_count = new Label() {
                    Name = "count",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.1), headHeight),
                    Text = "count",
                    TextAlign = ContentAlignment.MiddleLeft
                };

                Label l_kycount = new Label() {
                    Name = "kycount",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.1), headHeight),
                    Text = "kycount",
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label l_je = new Label() {
                    Name = "je",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.1), headHeight),
                    Text = "je",
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label line = new Label() {
                    Name = "line",
                    Margin = new Padding(0),
                    Size = new Size(width, 1),
                    BackColor = Color.FromArgb(215, 215, 215)
                };

                item.Controls.Add(c1);
                item.Controls.Add(l_name);
                item.Controls.Add(l_yxq);
                item.Controls.Add(l_total);
                item.Controls.Add(l_kycount);
                item.Controls.Add(l_count);
                item.Controls.Add(l_je);
                item.Controls.Add(line);
                body.Controls.Add(item);

                // Clicks on the checkbox and on every label go to ItemMember_Click, so clicking
                // anywhere in the row toggles it. CheckedChanged only updates the image.
                c1.Click += ItemMember_Click;
                c1.CheckedChanged += CheckBox_CheckedChanged;
                l_name.Click += ItemMember_Click;

                l_yxq.Click += ItemMember_Click;
                l_total.Click += ItemMember_Click;
                l_count.Click += ItemMember_Click;
                l_kycount.Click += ItemMember_Click;
                l_je.Click += ItemMember_Click;


            }
        }

        /// <summary>
        /// Fills the rows built by BuildBody; a non-null filterlist takes precedence over list, and
        /// a null list counts as empty.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Timescard_Query> list, List<Timescard_Query> filterlist = null) {
            List<Timescard_Query> ql = list ?? new List<Timescard_Query>();
            if (filterlist != null)
                ql = filterlist;

            // Controls[0] is the header, so item i goes to Controls[i + 1]. With 4 rows and 2
            // items, rows 1 and 2 show and rows 3 and 4 are hidden; items beyond the row count are
            // not shown.
            for (int i = 0; i < container.Controls.Count - 1; i++) {
                Timescard_Query item = null;
                if (ql.Count > i) {
                    item = ql[i];
                }
                Control control = container.Controls[i + 1];
                if (item == null) {
                    control.Visible = false;
                } else {
                    control.Visible = true;
                    control.Controls.Find("mc", true).FirstOrDefault().Text = item.timecard_name;
                    var yxq = control.Controls.Find("yxq", true).FirstOrDefault();
                    if (yxq != null)
                        yxq.Text = item.day_b + "至" + item.day_e;
                    var totalcount = control.Controls.Find("totalcount", true).FirstOrDefault();
                    if (totalcount != null)
                        totalcount.Text = item.times_in.ToString();
                    var count = control.Controls.Find("count", true).FirstOrDefault();
                    if (count != null)
                        count.Text = item.times_out.ToString();
                    var kycount = control.Controls.Find("kycount", true).FirstOrDefault();
                    if (kycount != null)
                        kycount.Text = item.times_qm.ToString();
                    var je = control.Controls.Find("je", true).FirstOrDefault();
                    if (je != null)
                        je.Text = item.dj_xs.ToString();
                    // Tag carries the item so ItemMember_Click can write its sel flag back.
                    control.Tag = item;
                    // Reset to white first; a selected item is re-highlighted just below.
                    control.BackColor = Color.White;

                    // Restores selection from item.sel. Setting Checked fires CheckedChanged for
                    // the image, and calling ItemMember_Click with the checked box applies the
                    // highlight colour.
                    var ck = control.Controls.Find("ck", true).FirstOrDefault();
                    if (ck != null) {
                        if (ck is CheckBox cb) {
                            cb.Checked = item.sel;
                            if (item.sel) {
                                ItemMember_Click(ck, null);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Only swaps the on/off image; the selection state itself is set in ItemMember_Click.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e) {
            var cb = sender as CheckBox;
            if (cb.Checked) {
                cb.Image = Properties.Resources.check_on;
            } else {
                cb.Image = Properties.Resources.check_off;
            }
        }

        /// <summary>
        /// Keeps three things in step: the row colour, the checkbox and Timescard_Query.sel. Rows
        /// without a Timescard_Query Tag are ignored.
        /// </summary>
        private void ItemMember_Click(object sender, EventArgs e) {
            var ct = sender as Control;
            if (ct.Parent.Tag is Timescard_Query timescard_Query) {
                var cb = ct.Parent.Controls.Find<CheckBox>(false).FirstOrDefault();
                if (cb != null) {
                    // When the sender is the checkbox, Click runs after Checked has already
                    // toggled, so the new state is read directly.
                    if (ct is CheckBox) {
                        var cb2 = ct as CheckBox;
                        if (cb2.Checked) {
                            ct.Parent.BackColor = Color.FromArgb(226, 250, 245);
                            timescard_Query.sel = true;
                        } else {
                            ct.Parent.BackColor = Color.White;
                            timescard_Query.sel = false;
                        }
                    } else {
                        // For label clicks, the highlight colour itself is the selection state: a
                        // highlighted row is deselected, and any other row is selected.
                        if (ct.Parent.BackColor == Color.FromArgb(226, 250, 245)) {
                            ct.Parent.BackColor = Color.White;
                            cb.Checked = false;
                            timescard_Query.sel = false;
                        } else {
                            ct.Parent.BackColor = Color.FromArgb(226, 250, 245);
                            cb.Checked = true;
                            timescard_Query.sel = true;
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Escape closes the form. Return has no action here. Both keys still go to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == (Keys.Return)) {

            } else if (keyData == (Keys.Escape)) {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 事件       
        private void btnExit_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Validates the amount and method, asks for confirmation, then refunds online if needed
        /// and refunds the card on a background thread.
        /// </summary>
        private void btn_xf_Click(object sender, EventArgs e) {

            decimal je = 0;
            // Text that is not a number is rejected. Zero passes, because only negative amounts
            // are refused below.
            if (!decimal.TryParse(lbl_yingtui_je.Text, out je)) {
                using (Messages msg = new Messages("请输入正确的金额", true)) {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (je < 0) {
                using (Messages msg = new Messages("退款金额不能小于0", true)) {
                    msg.ShowDialog(this);
                }
                return;
            }
            string flag_paytype = comboBox2.SelectedValue.ToString();
            // First original payment line whose flag_sk is in the fixed set of values listed. It
            // is only checked for "-1", and then supplies the pay number, id_pay and flag_sk.
            var online_pay = _list_sk?.FirstOrDefault(_pay => _pay.flag_sk == 4 || _pay.flag_sk == 5 || _pay.flag_sk == 10 || _pay.flag_sk == 9 || _pay.flag_sk == 11 || _pay.flag_sk == 12 || _pay.flag_sk == 66);
            // Original-route checks, in order: payment info loaded, such a line present, pay
            // number present, exactly one payment line in the order, and the refund not above that
            // line's amount.
            if (flag_paytype == "-1") {
                if (_Order == null || _list_sk == null || _list_sk.Count == 0) {
                    using (Messages msg = new Messages("未获取到次卡支付信息,不可进行原路退款", true)) {
                        msg.ShowDialog(this);
                    }
                    return;
                } else {
                    if (online_pay == null) {
                        using (Messages msg = new Messages("该次卡未使用移动支付,不可进行原路退款", true)) {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    if (string.IsNullOrEmpty(online_pay.dh_Pay)) {
                        using (Messages msg = new Messages("未查询到支付单号,不可进行原路退款", true)) {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    if (_Order.sk_list.Count > 1) {//表示支付方式不止1种
                        using (Messages msg = new Messages("原单包含了多种支付方式,不可进行原路退款", true)) {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    if (online_pay == null) {
                        using (Messages msg = new Messages("未获取到次卡支付信息,不可进行原路退款", true)) {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    // Example: an online payment of 50 with a refund of 60 is refused. A refund of
                    // 50 passes, because only a strictly larger amount stops it.
                    if (online_pay.je < je) {
                        // Pay type name is looked up in _list by the line's id_pay for the
                        // message.
                        using (Messages msg = new Messages($"原单使用{_list.FirstOrDefault(a => a.id == online_pay.id_pay).mc}支付{online_pay.je},本次退款金额{je},原路退款仅支持少于原单移动支付金额!", true)) {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                }
            }
            // Cancelling here stops the refund before a bill number is generated.
            using (Messages msg = new Messages($"您本次所退次卡的退款金额为：{je.Digit(_je_digit)}\r\n 退款方式为{comboBox2.Text}，请确认!")) {
                if (msg.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
            }
            // One bill number with the "TK" prefix is shared by the online refund, TimesCardTh,
            // the backup file and the flow record.
            string dh = "TK" + new BLL.Td_Pos_1BLL().BuildBillNumber;

            // Example: "储值卡" gives 3. "原路返回" gives -1, which becomes the original line's flag_sk,
            // so id_pay and the flow record use the original payment type.
            int flag_type = Convert.ToInt32(flag_paytype);
            if (flag_type == -1) {
                flag_type = online_pay.flag_sk;
            }
    
            // times sends times_qm, the available count shown on the form, so the card's whole
            // remaining balance is refunded along with je.
            Hashtable ht = new Hashtable(){
                {"dh",  dh},
                {"flag_paytype",  flag_type},
                {"id_hy",  this._member.baseinfo.id},
                {"id_pay",  this._list.FirstOrDefault(a=>a.flag_type==flag_type).id},
                {"id_timecard",  this._timescard_Query.id_timecard},
                {"id_zb",  this._timescard_Query.id},
                {"je",  je},
                {"times",  this._timescard_Query.times_qm},

            };
            this.DoWorkAsync(
                     s => {
                         // Original route only. The online refund must succeed before TimesCardTh
                         // runs; on failure the failing result is returned and the card refund is
                         // never sent.
                         if (flag_paytype == "-1") {
                             Td_Pos_1 td_Pos_1 = new Td_Pos_1() { dh = dh };
                             Td_Pos_Sk sk = new Td_Pos_Sk() {
                                 dh_pay = online_pay.dh_Pay,
                                 id_pay = online_pay.id_pay,
                                 je = je
                             };
                             s = new RefundBLL().ScanCodeRefund(td_Pos_1, sk, ""
                                 , flag_type, online_pay.dh_Pay, ""
                                 );
                             // A failed refund whose Data is a Hashtable is polled with
                             // QueryRefundResult up to 8 times, 5 seconds apart (up to about 40
                             // seconds). This runs on the background thread.
                             if (!s.Success) {
                                 //查询退款订单
                                 if (s.Data is Hashtable res_ht) {
                                     for (int i = 1; i <= 8; i++) {
                                         System.Threading.Thread.Sleep(5000);
                                         s = new PaymentBLL().QueryRefundResult(res_ht);
                                         if (s.Success) {
                                             break;
                                         } else {
                                             PayResultQuery res = s.Data as PayResultQuery;
                                             // Polling stops early when the result reports
                                             // trade_state null or "FAIL", or state "FAIL"; s then
                                             // stays unsuccessful.
                                             if (!s.Success && (res.trade_state == null || res.trade_state == "FAIL" || res.state == "FAIL")) {
                                                 break;//支付方返回不支持退款,关闭查询
                                             }
                                         }
                                     }
                                 }

                             }
                             if (!s.Success) {
                                 return s;
                             }
                         }

                         // Its result is the one the completion callback sees, for both the
                         // cash/card methods and a successful original-route refund.
                         return new Tb_Hy_TimeCardBLL().TimesCardTh(ht);
                     },
                     s => {
                         // Only success is handled here; a failed result closes nothing and leaves
                         // the form open.
                         if (s.Success) {
                             using (Messages msg = new Messages("次卡退卡成功", true)) {
                                 msg.ShowDialog(this);
                             }
                             // Same data is printed and saved. btn_bd_Click reads the file by
                             // this.Text, so the writer and reader must use the same form text.
                             Hashtable hashtable = new Hashtable() {
                                    { "member",_member},
                                    { "dh",dh},
                                    { "title","会员退次卡"},
                                    { "je",je},
                                    { "pay_type",comboBox2.Text},
                                    { "line_Timescard_Query",_timescard_Query},
                             };
                             string json = JsonConvert.SerializeObject(hashtable, "");
                             JsonUtil.Writejson("BakOrder\\", this.Text + ".json", json);
                             Print(hashtable);
                             // Local flow record with the amount negated and the remaining count
                             // stored as a string.
                             Tz_Hy_Timecardflow tz_Hy_Timecardflow = new Tz_Hy_Timecardflow() {
                                 id_hy = this._member.baseinfo.id,
                                 dh = dh,
                                 id_pay = this._list.FirstOrDefault(a => a.flag_type == flag_type).id,
                                 flag_pay_type = flag_type.ToString(),
                                 je = -je,
                                 bz = "POS端退次卡",
                                 bm_djlx = "HY060",
                                 id_timecard = this._timescard_Query.id_timecard,
                                 times = _timescard_Query.times_qm.ToString(),
                             };
                             new Tz_Hy_TimecardflowBLL().Add(tz_Hy_Timecardflow);
                             // OK tells the caller the refund went through.
                             this.DialogResult = DialogResult.OK;
                             Close();
                         }
                     }
              );
        }

        /// <summary>
        /// Saves the copy count under the same key Load reads, so the choice survives for the next
        /// refund.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e) {
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            ts_LocalBLL.SaveUIIni(new Ts_Local() {
                bm = "print_hy_ck_tk",
                value = comboBox1.SelectedValue.ToString()
            });
        }

        /// <summary>
        /// A count that does not parse prints nothing; otherwise one Print_Hyck call per copy.
        /// </summary>
        private void Print(Hashtable ht) {
            if (!int.TryParse(comboBox1.SelectedValue.ToString(), out int count))
                return;
            for (int i = 0; i < count; i++) {
                PrinterBLL printerBLL = new PrinterBLL();
                printerBLL.Print_Hyck(ht, false);

            }
        }

        /// <summary>
        /// Reprints the last saved refund using the current copy count.
        /// </summary>
        private void btn_bd_Click(object sender, EventArgs e) {
            try {
                Hashtable hashtable = new Hashtable();
                string json = JsonUtil.Readjson_report("BakOrder\\", this.Text + ".json");
                if (json != null && json != "") {
                    // Nested entries are deserialized again from their string form into Member and
                    // Timescard_Query, so Print_Hyck gets the same types as after a live refund.
                    hashtable = JsonConvert.DeserializeObject<Hashtable>(json);
                    if (hashtable.ContainsKey("member"))
                        hashtable["member"] = JsonConvert.DeserializeObject<Member>(hashtable["member"].ToString());
                    if (hashtable.ContainsKey("line_Timescard_Query"))
                        hashtable["line_Timescard_Query"] = JsonConvert.DeserializeObject<Timescard_Query>(hashtable["line_Timescard_Query"].ToString());
                } else {
                    using (Messages msg = new Messages("未找到上单信息", true)) {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                Print(hashtable);
            } catch (Exception exc) {
                Log.Info(exc.Message);
            }
        }

        #endregion

    }
}
