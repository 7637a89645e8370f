/*
 * Shows a member's time cards as a paged, selectable table and uses, refunds or extends the
 * selected cards. Load joins the member's cards with their card definitions and merges rows that
 * share card, goods and price into bodyList. BuildBody then creates fixed row controls once, and
 * FillBody writes one page of rows into them. Each row object keeps its selection in sel, reached
 * through the row panel's Tag, so selections survive paging. Consuming validates the selection,
 * builds a bill, saves it, deducts uses, transfers and prints; refund and extension fetch the
 * member again and rerun Load.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmMemberCKCK : FormBase
    {
        /// <summary>
        /// Member whose cards are shown. After a refund or extension it is replaced by a freshly
        /// fetched member, and Load runs again on that member.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Merged rows shown in the table, one per distinct card, goods and price. Paging, the
        /// selection count and consumption all read from this list.
        /// </summary>
        private List<Timescard_Query> bodyList = new List<Timescard_Query>();
        /// <summary>
        /// Unmerged rows, one per card joined to its definition. A refund takes its row from here
        /// rather than from the merged list.
        /// </summary>
        private List<Timescard_Query> bodyList_all = new List<Timescard_Query>();
        private string sort_field = string.Empty;
        /// <summary>
        /// Zero-based page number into bodyList. FillBody uses it to choose grey or green arrow
        /// images.
        /// </summary>
        private int _bodyindex;
        /// <summary>
        /// Rows per page, set by BuildBody from the body's height. All paging arithmetic divides by
        /// it.
        /// </summary>
        private int _bodysize;
        /// <summary>
        /// Highlighted row panel that Up, Down and Space act on. FillBody sets it to the first row
        /// of each page it fills.
        /// </summary>
        private FlowLayoutPanel _select_panel;
        /// <summary>
        /// Highlight colour. A row counts as highlighted when its BackColor equals this value, so
        /// no other row colour may match it.
        /// </summary>
        private Color _color_select = Color.FromArgb(223, 244, 238);
        /// <summary>
        /// Card definitions loaded by Load. A member card whose id_timecard matches none of them is
        /// left out of the table.
        /// </summary>
        private List<Tb_Hy_TimeCard> tmplist = new List<Tb_Hy_TimeCard>();

        /// <summary>
        /// The designer gives the paging arrows no click handlers, so they are hooked here; both
        /// arrows pass FillBody the full list and the slice for the new page.
        /// </summary>
        public FrmMemberCKCK(Member member)
        {
            this._Radius = 15;

            InitializeComponent();

            this._member = member;

            this.bodyPrevious.Click += (o, ee) =>
            {
                // Already on the first page, so there is nothing to go back to.
                if (_bodyindex < 1)
                {
                    return;
                }

                _bodyindex--;
                FillBody(body, bodyList, this.bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            this.bodyNext.Click += (o, ee) =>
            {
                // Page count is the ceiling of Count / _bodysize. For example, 12 rows at 5 per
                // page give (12 + 4) / 5 = 3 pages, so the last page index is 2.
                int count = (bodyList.Count + _bodysize - 1) / _bodysize;
                // Stops on the last page; otherwise the next slice of _bodysize rows is shown.
                if (_bodyindex == count - 1)
                {
                    return;
                }
                _bodyindex++;
                FillBody(body, bodyList, this.bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
        }

        /// <summary>
        /// Runs when the form loads and again after a refund or extension, so every check, the
        /// settings read and the list rebuild repeat on each reload.
        /// </summary>
        private void FrmMemberCKCK_Load(object sender, EventArgs e)
        {
            // In practice mode the user is shown a message and the form is closed.
            if (ParamController.test_model)
            {
                using (Messages message = new Messages("练习模式,不能使用此功能", true, false, null, null, 5, true))
                {
                    message.ShowDialog(this);
                }
                this.Close();
            }

            // Permission check. A failure at Confirm level offers the grant dialog, and closing
            // that dialog with anything but OK closes the form. Any other failure shows its first
            // message and closes the form.
            var result = new GrantBLL().IsGrant(BmFunction.会员次卡次卡);
            if (!result.Success && result.Level == ErrorLevel.Confirm)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.会员次卡次卡))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            }
            else if (!result.Success)
            {
                new Utility.Messages(result.Message.FirstOrDefault(), false).ShowDialog();
                this.Close();
            }

            // The receipt-print flag is read from the UI ini file first and from the local
            // settings table second. When both are empty, the designer default (checked) stays.
            var localbll = new Ts_LocalBLL();
            string flag_sk = localbll.GettUIIni("print_hy_ck_ck");
            if (string.IsNullOrEmpty(flag_sk))
            {
                flag_sk = localbll.Get().FirstOrDefault(a => a.bm == "print_hy_ck_ck")?.value;
            }
            if (!string.IsNullOrEmpty(flag_sk))
            {
                // Only "1" checks the box; any other non-empty value clears it. A change of
                // Checked raises ck_print_type_CheckedChanged, which writes the value back to the
                // ini file.
                ck_print_type.Checked = flag_sk == "1" ? true : false;
            }

            // The body is undocked and its height fixed to its client height before BuildBody
            // runs, because BuildBody derives the rows per page from body.Height.
            this.body.Dock = DockStyle.None;
            this.body.Width = this.body.Width;
            this.body.Height = this.body.ClientSize.Height;

            // Definitions are fetched again on every load.
            this.tmplist = new Tb_Hy_TimeCardBLL().GetList1();

            // GroupJoin followed by SelectMany over the matches acts as an inner join. A card with
            // no matching definition gives no row, and a card matching two definitions gives two.
            // timecard_name comes from the definition's mc, and every row starts unselected.
            bodyList_all = _member.timescard.GroupJoin(tmplist, a => a.id_timecard, b => b.id, (a, c) => new { a, c })
                .SelectMany(a => a.c, (a, d) => new Timescard_Query
                {
                    id = a.a.id,
                    id_hy = a.a.id_hy,
                    id_timecard = a.a.id_timecard,
                    id_shop_xs = a.a.id_shop_xs,
                    times_in = a.a.times_in,
                    times_out = a.a.times_out,
                    times_qm = a.a.times_qm,
                    id_sp = a.a.id_sp,
                    day_b = a.a.day_b,
                    day_e = a.a.day_e,
                    timecard_name = d.mc,
                    dj_xs = a.a.dj_xs,
                    sel = false,
                }).ToList<Timescard_Query>();

            // Merges rows that share id_timecard, id_sp and dj_xs into one displayed row.
            var list = new List<Timescard_Query>();
            var result_list = bodyList_all.Mapper<Timescard_Query, Timescard_Query>();
            // Each pass takes the first remaining row as the group head, folds every matching row
            // into it and keeps the rest for the next pass. Groups therefore appear in the order
            // of their first row.
            while (result_list.Count > 0)
            {
                var timescard_query = result_list[0];
                result_list.RemoveAt(0);
                var temp = new List<Timescard_Query>();
                foreach (var item in result_list)
                {
                    if (item.id_timecard.Equals(timescard_query.id_timecard) && item.id_sp.Equals(timescard_query.id_sp))
                    {
                        if (item.dj_xs.Equals(timescard_query.dj_xs))
                        {
                            // Uses in, uses made and remaining uses are summed, and sl grows by
                            // one for each folded row. The validity span widens to the earliest
                            // start and the latest end. For example, rows with times_in 10 and 5
                            // and times_qm 6 and 4 merge into times_in 15 and times_qm 10.
                            timescard_query.times_in += item.times_in;
                            timescard_query.times_out += item.times_out;
                            timescard_query.times_qm += item.times_qm;
                            timescard_query.sl++;
                            if (Convert.ToDateTime(timescard_query.day_b) > Convert.ToDateTime(item.day_b))
                            {
                                timescard_query.day_b = item.day_b;
                            }
                            if (Convert.ToDateTime(timescard_query.day_e) < Convert.ToDateTime(item.day_e))
                            {
                                timescard_query.day_e = item.day_e;
                            }
                            // Folded rows are not added to temp, so later passes do not see them
                            // again.
                            continue;
                        }
                    }

                    temp.Add(item);
                }

                result_list = temp;

                list.Add(timescard_query);
            }

            this.bodyList = list;

            // BuildBody creates rows only the first time. On a reload it returns early and the
            // existing rows are reused.
            BuildBody(body);

            // Without a filterlist, the rows take items from the start of bodyList, which is the
            // first page.
            FillBody(body, bodyList);
        }

        /// <summary>
        /// Creates the header and _bodysize hidden row panels inside the FlowLayoutPanel. FillBody
        /// and the key handlers find each part by the names set here (content, ck, mc, yxq,
        /// totalcount, xfcount, kycount, je) and by AccessibleName content_N.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body)
        {
            // Rows already exist, so a reload keeps them and leaves _bodysize unchanged.
            if (body.Controls.Count > 0)
            {
                return;
            }
            body.Controls.Clear();

            int row_height = 62;
            int h_header_height = 61;
            // One row's height is reserved for the header. For example, a 385-pixel body gives 385
            // / 62 = 6, minus 1, so 5 rows per page.
            _bodysize = body.Height / row_height - 1;
            int width_sum = body.Width;

            #region head

            var head = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.FromArgb(242, 242, 242),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width_sum, row_height),
            };

            // Column widths are 5, 25 and 30 percent plus four columns of 10 percent, 100 percent
            // in all. Truncating each width to int leaves a few pixels unused.
            Label a1 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width_sum * 0.05), h_header_height),
                Text = "选择",
                TextAlign = ContentAlignment.MiddleLeft,
            };

            Label a2 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width_sum * 0.25), h_header_height),
                Text = "次卡名称",
                TextAlign = ContentAlignment.MiddleCenter,
            };

            Label a3 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width_sum * 0.3), h_header_height),
                Text = "有效期",
                TextAlign = ContentAlignment.MiddleLeft,
            };

            Label a4 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width_sum * 0.1), h_header_height),
                Text = "总次数",
                TextAlign = ContentAlignment.MiddleRight,
            };

            Label a6 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width_sum * 0.1), h_header_height),
                Text = "消费次数",
                TextAlign = ContentAlignment.MiddleRight,
            };

            Label a7 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width_sum * 0.1), h_header_height),
                Text = "可用次数",
                TextAlign = ContentAlignment.MiddleRight,
            };

            Label a8 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width_sum * 0.1), h_header_height),
                Text = "价格",
                TextAlign = ContentAlignment.MiddleRight,
            };

            // A full-width one-pixel line cannot fit beside the columns, so the FlowLayoutPanel
            // wraps it beneath them as a separator. Header labels of 61 plus this line of 1 fill
            // the 62-pixel row.
            Label a9 = new Label()
            {
                Margin = new Padding(0),
                Size = new System.Drawing.Size(width_sum, 1),
                BackColor = Color.FromArgb(215, 215, 215),
            };

            head.Controls.Add(a1);
            head.Controls.Add(a2);
            head.Controls.Add(a3);
            head.Controls.Add(a4);
            head.Controls.Add(a6);
            head.Controls.Add(a7);
            head.Controls.Add(a8);
            head.Controls.Add(a9);

            body.Controls.Add(head);

            #endregion

            #region content

            // Rows are numbered from 1 in AccessibleName; KeyDown_UpOrDown parses that number to
            // move the highlight.
            for (int i = 1; i <= _bodysize; i++)
            {
                var content = new FlowLayoutPanel()
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(width_sum, row_height),
                    Visible = false,
                    AccessibleName = "content_" + i,
                };

                // Selection box for the row. FillBody sets its Checked from the row's sel each
                // time the row is shown, and CheckBox_CheckedChanged swaps its image.
                System.Windows.Forms.CheckBox btn_a1 = new CheckBox()
                {
                    Margin = new Padding(0),
                    Appearance = Appearance.Button,
                    BackgroundImageLayout = ImageLayout.None,
                    Checked = false,
                    CheckState = CheckState.Checked,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Image = global::UI.Properties.Resources.check_off,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Name = "ck",
                    Size = new Size((int)(width_sum * 0.05), h_header_height - 5),
                    Text = "",
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    UseVisualStyleBackColor = true,
                };
                btn_a1.FlatAppearance.BorderColor = Color.White;
                btn_a1.FlatAppearance.BorderSize = 0;
                btn_a1.FlatAppearance.CheckedBackColor = Color.Transparent;
                btn_a1.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btn_a1.FlatAppearance.MouseOverBackColor = Color.Transparent;

                Label btn_mc = new Label()
                {
                    AccessibleName = "nolang",
                    Name = "mc",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width_sum * 0.25), h_header_height),
                    Text = "name",
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                Label btn_yxq = new Label()
                {
                    Name = "yxq",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width_sum * 0.3), h_header_height),
                    Text = "yxq",
                    TextAlign = ContentAlignment.MiddleLeft,
                };

                Label btn_totalcount = new Label()
                {
                    Name = "totalcount",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width_sum * 0.1), h_header_height),
                    Text = "totalcount",
                    TextAlign = ContentAlignment.MiddleRight,
                };

                Label btn_xfcount = new Label()
                {
                    Name = "xfcount",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width_sum * 0.1), h_header_height),
                    Text = "count",
                    TextAlign = ContentAlignment.MiddleRight,
                };

                // Remaining uses, shown in red.
                Label btn_kycount = new Label()
                {
                    Name = "kycount",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(255, 0, 0),
                    Size = new Size((int)(width_sum * 0.1), h_header_height),
                    Text = "kycount",
                    TextAlign = ContentAlignment.MiddleRight,
                };

                Label btn_je = new Label()
                {
                    Name = "je",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width_sum * 0.1), h_header_height),
                    Text = "je",
                    TextAlign = ContentAlignment.MiddleRight,
                };

                // Separator line; like the header's line, it wraps beneath the cells.
                Label line3 = new Label()
                {
                    Name = "line",
                    Margin = new Padding(0),
                    Size = new Size(width_sum, 1),
                    BackColor = Color.FromArgb(215, 215, 215),
                };

                content.Controls.Add(btn_a1);
                content.Controls.Add(btn_mc);
                content.Controls.Add(btn_yxq);
                content.Controls.Add(btn_totalcount);
                content.Controls.Add(btn_xfcount);
                content.Controls.Add(btn_kycount);
                content.Controls.Add(btn_je);
                content.Controls.Add(line3);

                body.Controls.Add(content);

                // Clicks on the box and on every cell except the separator go to ItemMember_Click,
                // so clicking anywhere in a row toggles its selection.
                btn_a1.Click += ItemMember_Click;
                btn_a1.CheckedChanged += CheckBox_CheckedChanged;
                btn_mc.Click += ItemMember_Click;
                btn_yxq.Click += ItemMember_Click;
                btn_totalcount.Click += ItemMember_Click;
                btn_kycount.Click += ItemMember_Click;
                btn_xfcount.Click += ItemMember_Click;
                btn_je.Click += ItemMember_Click;
            }
            #endregion
        }

        /// <summary>
        /// Writes one page of rows into the prebuilt panels and sets the arrow images. list is the
        /// whole bodyList and drives the arrow state. filterlist, when given, is the page shown;
        /// without it, the first items of list fill the rows.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Timescard_Query> list, List<Timescard_Query> filterlist = null)
        {
            // The previous arrow is grey on the first page.
            if (this._bodyindex <= 0)
            {
                this.bodyPrevious.Image = global::UI.Properties.Resources.btn_gray_up;
            }
            else
            {
                this.bodyPrevious.Image = global::UI.Properties.Resources.btn_green_up;
            }

            // The next arrow stays green while rows remain after this page. For example, with 5
            // per page and 12 rows, page 1 gives 10 < 12 (green) and page 2 gives 15 < 12 false
            // (grey).
            if ((this._bodyindex + 1) * this._bodysize < list.Count)
            {
                this.bodyNext.Image = global::UI.Properties.Resources.btn_green_down;
            }
            else
            {
                this.bodyNext.Image = global::UI.Properties.Resources.btn_gray_down;
            }

            #region content

            var list_tmp = list ?? new List<Timescard_Query>();
            if (filterlist != null)
            {
                list_tmp = filterlist;
            }

            // Controls[0] is the header, so row i sits at Controls[i + 1]. Panels with no matching
            // item are hidden.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Timescard_Query tmp = null;
                if (list_tmp.Count > i)
                {
                    tmp = list_tmp[i];
                }

                var ctl = container.Controls[i + 1];

                if (tmp == null)
                {
                    ctl.Visible = false;
                    continue;
                }

                // Both dates pass through Convert.ToDateTime, so day_b and day_e must hold
                // parseable date values.
                string day_b = Convert.ToDateTime(tmp.day_b).ToString("yyyy-MM-dd");
                string day_e = Convert.ToDateTime(tmp.day_e).ToString("yyyy-MM-dd");

                ctl.Visible = true;
                // Column mapping: totalcount shows times_in, xfcount shows times_out, kycount
                // shows times_qm, and je shows dj_xs rounded to _je_digit.
                ctl.Controls.Find("mc", true).FirstOrDefault().Text = tmp.timecard_name;
                var t = ctl.Controls.Find("yxq", true).FirstOrDefault();
                if (t != null)
                {
                    t.Text = day_b + "至" + day_e;
                }
                var xfcount = ctl.Controls.Find("totalcount", true).FirstOrDefault();
                if (xfcount != null)
                {
                    xfcount.Text = tmp.times_in.ToString();
                }

                var je = ctl.Controls.Find("xfcount", true).FirstOrDefault();
                if (je != null)
                {
                    je.Text = tmp.times_out.ToString();
                }

                var kycount = ctl.Controls.Find("kycount", true).FirstOrDefault();
                if (kycount != null)
                {
                    kycount.Text = tmp.times_qm.ToString();
                }

                var xfje = ctl.Controls.Find("je", true).FirstOrDefault();
                if (xfje != null)
                {
                    xfje.Text = tmp.dj_xs.Digit(_je_digit).ToString();
                }

                // ItemMember_Click reads the row object back from Tag.
                ctl.Tag = tmp;

                ctl.BackColor = Color.White;

                var btn_a1 = ctl.Controls.Find("ck", true).FirstOrDefault();
                if (btn_a1 != null)
                {
                    // The box mirrors sel, so selections made earlier show again when paging back.
                    // A selected row replays ItemMember_Click, which keeps sel true and refreshes
                    // the count label.
                    if (btn_a1 is CheckBox ckbox)
                    {
                        ckbox.Checked = tmp.sel;
                        if (tmp.sel)
                        {
                            this.ItemMember_Click(btn_a1, null);
                        }
                    }
                }

                // The first row of every filled page becomes the highlighted row, and the previous
                // highlight is cleared.
                if (i == 0)
                {
                    var _select_panel = container.Controls.Find("content", true).FirstOrDefault(a => a.BackColor == _color_select);
                    if (_select_panel != null)
                    {
                        _select_panel.BackColor = Color.White;
                    }
                    ctl.BackColor = _color_select;
                    this._select_panel = ctl as FlowLayoutPanel;
                }
            }

            #endregion
        }

        /// <summary>
        /// Swaps the box image to match Checked. It runs both for user clicks and for Checked being
        /// set in code.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var ck = sender as CheckBox;
            if (ck.Checked)
            {
                ck.Image = global::UI.Properties.Resources.check_on;
            }
            else
            {
                ck.Image = global::UI.Properties.Resources.check_off;
            }
        }

        /// <summary>
        /// Toggles a row's selection from a click on any of its cells. For the box itself, WinForms
        /// flips Checked before raising Click, so sel only copies it. A click on a label flips both
        /// the box and sel. The count then counts sel over the whole bodyList, not only the visible
        /// page.
        /// </summary>
        private void ItemMember_Click(object sender, EventArgs e)
        {
            var org = sender as Control;
            // Rows that FillBody never filled have no Tag and are ignored.
            if (org.Parent.Tag is Timescard_Query timescard)
            {
                var item = org.Parent.Controls.Find<CheckBox>(false).FirstOrDefault();
                if (item != null)
                {
                    if (org is CheckBox ck)
                    {
                        if (ck.Checked)
                        {
                            timescard.sel = true;
                        }
                        else
                        {
                            timescard.sel = false;
                        }
                    }
                    else if (item.Checked)
                    {
                        timescard.sel = false;
                        item.Checked = false;
                    }
                    else
                    {
                        item.Checked = true;
                        timescard.sel = true;
                    }

                    this.lblSelect.Text = this.bodyList.Where(a => a.sel).Count().ToString();
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts: Enter consumes, Esc closes, Up and Down move the highlight, Space
        /// toggles the highlighted row, F1 refunds and F2 extends. Only Space returns true, which
        /// keeps the key from also reaching the focused control; every other key also goes to the
        /// base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                this.btn_xf_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else if (keyData == Keys.Up)
            {
                KeyDown_UpOrDown("up");
            }
            else if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
            }
            else if (keyData == Keys.Space)
            {
                KeyDown_Space();
                return true;
            }
            else if (keyData==Keys.F1)
            {
                this.btn_tk_Click(null, null);
            }
            else if (keyData==Keys.F2)
            {
                this.btn_yq_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void RefreshMember()
        {
            var content = this.body.Controls.Find("content", false).FirstOrDefault(t => t.BackColor == Color.FromArgb(230, 240, 251));
            if (content != null)
            {
                var btn_one = content.Controls.Find<Label>(false).FirstOrDefault();
                this.ItemMember_Click(btn_one, null);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Consumes the quantity in numericUpDownEx1 from each selected row. All checks and goods
        /// choices run before anything is written, so any message or cancelled dialog up to that
        /// point leaves the data untouched. The save, deduction, transfer and printing run in
        /// DoWorkAsync's first delegate, and the second delegate shows the outcome.
        /// </summary>
        private void btn_xf_Click(object sender, EventArgs e)
        {
            var list = bodyList.Where(a => a.sel).ToList();

            // Quantity used from each row; the designer limits it to 1 through 1000.
            var time = this.numericUpDownEx1.Value;

            #region 检验支付方式
            if (list.Count() <= 0)
            {
                using (Messages message = new Messages("请选择次卡!", true, false, null, null, 5, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            // The user must confirm before the checks against remaining uses run.
            using (Messages message4 = new Messages("确定要消费次卡吗？", false, false, null, null, 5, true))
            {
                if (message4.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            foreach (var item in list)
            {
                // A row is refused when its remaining uses, summed over its merged cards, are
                // below the quantity; the first such row stops the whole consumption.
                if (item.times_qm < time)
                {
                    using (Messages message = new Messages(item.timecard_name + " 消费次数超过可用次数，请检查!", true, false, null, null, 5, true))
                    {
                        message.ShowDialog(this);
                        return;
                    }
                }
            }

            var _allpays = new Tb_PayBLL().Get();
            // Takes the first pay method with flag_type 8; without one, the consumption stops.
            var pays = _allpays.Where(a => a.flag_type == 8).FirstOrDefault();
            if (pays == null)
            {
                using (Messages message = new Messages("未启用次卡支付方式", true, false, null, null, 5, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            #endregion

            // A single bill number links the consume records, the bill head, the printout and the
            // flow records.
            var dh = new Td_Pos_1BLL().BuildBillDhNumber;

            #region 会员次卡消费记录
            List<Tb_Hy_TimeCard_CardConsume> list_TimeCard_CardConsume = new List<Tb_Hy_TimeCard_CardConsume>();

            int sn = 1;
            // Builds a quoted IN list of every goods id, splitting comma-separated id_sp values
            // and doubling single quotes. The trailing '' closes the list, so ids "A,B" and "C"
            // give 'A','B','C',''.
            var ssp = new StringBuilder();
            foreach (var item in list)
            {
                if (item.id_sp.Contains(","))
                {
                    foreach (var ss in item.id_sp.Split(','))
                    {
                        ssp.Append("'" + ss.Replace("'", "''") + "',");
                    }
                }
                else
                {
                    ssp.Append("'" + item.id_sp.Replace("'", "''") + "',");
                }
            }
            ssp.Append("''");
            var param4 = new Hashtable()
            {
                { "___", Model.SCBuild.Text($"a.id_sp in ({ssp})",null)},
            };
            // Goods rows for all selected cards, fetched once and reused for validation, pricing
            // and points.
            var list_sp = new Tb_ShopspBLL().Search(param4);

            foreach (var item in list)
            {
                var sp = item.id_sp;
                // A card tied to several goods resolves to one. If none is found the consumption
                // stops, a single match is used as is, and several matches open FrmMemberCKSelect,
                // where cancelling stops the whole consumption.
                if (item.id_sp.Contains(","))
                {
                    string[] arr = item.id_sp.Split(',');
                    // Candidates are ordered by rq_create before the choice is made.
                    var shopsps = list_sp.Where(a => arr.Any(q => a.id_sp.Equals(q))).OrderBy(a => a.rq_create).ToList();
                    if (shopsps == null || shopsps.Count <= 0)
                    {
                        using (Messages message5 = new Messages("次卡商品已停用，无法消费!", true, false, null, null, 5, true))
                        {
                            message5.ShowDialog(this);
                            return;
                        }
                    }

                    if (shopsps.Count == 1)
                    {
                        sp = shopsps[0].id_sp;
                    }
                    else if (shopsps.Count > 1)
                    {
                        using (var frm = new FrmMemberCKSelect(item))
                        {
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                sp = frm.id_sp;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // A single goods id must exist and have flag_state 1.
                    var shop = list_sp.Where(a => a.id_sp == item.id_sp).FirstOrDefault();
                    if (shop == null)
                    {
                        using (Messages message5 = new Messages("次卡商品已不存在!", true, false, null, null, 5, true))
                        {
                            message5.ShowDialog(this);
                            return;
                        }
                    }
                    else
                    {
                        if (shop != null && shop.flag_state != 1)
                        {
                            {
                                using (Messages message5 = new Messages("次卡商品已停用，无法消费!", true, false, null, null, 5, true))
                                {
                                    message5.ShowDialog(this);
                                    return;
                                }
                            }
                        }
                    }
                }
                // xh numbers the records from 1 in list order, and the detail loop depends on this
                // to find the row again. id_billmx is reused as the detail line id. The "0.####"
                // format drops trailing zeros, so a quantity of 3 is sent as "3".
                list_TimeCard_CardConsume.Add(new Tb_Hy_TimeCard_CardConsume()
                {
                    id_hy = this._member.baseinfo.id,
                    id_timecard = item.id_timecard,
                    id_sp = sp,
                    times = time.ToString("0.####"),
                    dh = dh,
                    xh = sn.ToString(),
                    id_billmx = Guid.NewGuid().ToString(),
                    bm_djlx = "LS010",
                    rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                });
                sn++;
            }
            #endregion

            var parameter = new Hashtable();
            // The consume records are serialized here, on the UI side, before the background work
            // starts.
            parameter.Add("data", JsonConvert.SerializeObject(list_TimeCard_CardConsume));

            this.DoWorkAsync(br =>
            {
                var id_shop = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;

                // First estimate of the total: the per-use price dj_xs / times_in times sl,
                // rounded, then times the quantity. With dj_xs 100, times_in 10, sl 1 and quantity
                // 2, that is 10 × 2 = 20. The value is replaced once the detail lines exist.
                decimal je_mxtotal = list.Sum(a => (a.dj_xs / a.times_in) * a.sl).Digit(_je_digit) * time;

                // Bill head with no discount; its amount fields are overwritten below from the
                // detail lines.
                var param_head = new Td_Pos_1()
                {
                    id = Guid.NewGuid().ToString(),
                    dh = dh,
                    flag_type = 1,
                    bm_djlx = "LS010",
                    id_shop = id_shop,
                    id_hy = this._member.baseinfo.id,
                    bz = "次卡消费",
                    softversion = VersionUtil.APIVERSION,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    id_user = LogonModel.user.id,

                    zk = 1,
                    je_yhzd = 0,
                    je_yh_mxtotal = 0,
                    je_yh_total = 0,
                    je_ys_mxtotal = je_mxtotal,
                    je_mxtotal = je_mxtotal,
                    je_ys = je_mxtotal,
                    je_ss = je_mxtotal,
                    je_zh = 0,
                };

                List<Td_Pos_2> details = new List<Td_Pos_2>();

                int line_sn = 1;

                foreach (var item in list_TimeCard_CardConsume)
                {
                    // Each consume record was built from the selected row at the same position,
                    // numbered from 1 in xh, so it takes that row's price.
                    var item_tmp = list.ElementAtOrDefault(int.Parse(item.xh) - 1);
                    // A detail line is added only when both the selected row and the chosen goods
                    // are found. line_sn advances only for added lines, so line numbers stay
                    // consecutive.
                    var id_sp = item.id_sp;
                    var shopsp = list_sp.Where(a => a.id_sp == id_sp).FirstOrDefault();
                    if (item_tmp != null && shopsp != null)
                    {
                        // Per-use price for the row, rounded to _dj_digit.
                        var dj = (item_tmp.dj_xs / item_tmp.times_in) * item_tmp.sl;
                        dj = dj.Digit(_dj_digit);
                        // In je, je_ys and je_zk, Digit binds to time, so each amount is dj times
                        // the rounded quantity.
                        details.Add(new Td_Pos_2()
                        {
                            dw = "",
                            zk = 1,
                            bz = "次卡消费",
                            dj = dj,
                            dj_hy = shopsp.dj_hy,
                            dj_ls = shopsp.dj_ls,
                            dj_tj = 0,
                            id = item.id_billmx,
                            id_bill = param_head.id,
                            id_shop = param_head.id_shop,
                            id_shopsp = shopsp.id,
                            id_sp = shopsp.id_sp,
                            id_timecard = item.id_timecard,
                            je = dj * time.Digit(_je_digit),
                            je_yh = 0,
                            je_yh_cx = 0,
                            je_yh_cx_zsz = 0,
                            je_yh_fp = 0,
                            je_yh_total = 0,
                            je_ys = dj * time.Digit(_je_digit),
                            je_zk = dj * time.Digit(_je_digit),
                            jf_sp = 0,
                            jf_yd = 0,
                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            sl = time,
                            xh = line_sn++,
                        });
                        continue;
                    }
                }

                // The head total is the sum of the rounded line prices times the quantity, so it
                // can differ from the first estimate through rounding.
                je_mxtotal = details.Sum(a => a.dj * a.sl).Digit(_je_digit);

                param_head.je_ys_mxtotal = je_mxtotal;
                param_head.je_mxtotal = je_mxtotal;
                param_head.je_ys = je_mxtotal;
                param_head.je_ss = je_mxtotal;

                List<Td_Pos_Sk> list_sk = new List<Td_Pos_Sk>();
                // One payment covers the full total, using the pay method found earlier.
                list_sk.Add(new Td_Pos_Sk()
                {
                    flag_sk = 1,
                    bm_yhq = "",
                    dh_pay = "",
                    id = Guid.NewGuid().ToString(),
                    id_bill = param_head.id,
                    id_hy = param_head.id_hy,
                    id_pay = pays.id,
                    id_shop = param_head.id_shop,
                    id_yhq = "",
                    je = je_mxtotal,
                    je_ye = 0,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    xh = 1,
                });

                #region 计算会员积分

                List<Td_Pos_Sk> list_sk_mj = null;
                List<Td_Pos_Sk> list_sk_wmj = null;
                // Detail lines are recast as Line objects for the points calculation. Goods fields
                // come from list_sp, and each line's jf_yd is copied back to the detail with the
                // same id.
                List<Line> list_sp_all = details.Mapper<Line, Td_Pos_2>();

                foreach (var temp in list_sp_all)
                {
                    var at = list_sp.Where(a => a.id_sp == temp.id_sp).FirstOrDefault();
                    if (at != null)
                    {
                        temp.mc = at.mc;
                        temp.id_spfl = at.id_spfl;
                        temp.barcode = at?.barcode;
                        temp.dw = at?.dw;
                        temp.id_spfl = temp?.barcode;
                    }

                    var di = details.Where(a => a.id == temp.id).FirstOrDefault();
                    if (di != null)
                    {
                        di.jf_yd = temp.jf_yd;
                    }
                }
                // Splits payments by their pay method's flag_nojf. With the single payment here,
                // flag_nojf 1 makes both counts equal and zeroes all points. Any other value
                // leaves list_sk_mj empty and list_sk_wmj null, and CalculationIntegral runs.
                list_sk_mj = list_sk.Where(a =>
                   _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 1)
                ).ToList();
                list_sk_wmj = null;
                if (list_sk_mj.Count > 0 && list_sk.Count() > list_sk_mj.Count())
                {
                    list_sk_wmj = list_sk.Where(a =>
                      _allpays.Any(t => t.id.Equals(a.id_pay) && t.flag_nojf == 0)
                   ).ToList();
                }
                if (list_sk.Count() > list_sk_mj.Count())
                {
                    decimal je_wmj_total = 0;
                    new MemberBLL().CalculationIntegral(this._member, list_sk_wmj, list_sk_mj, ref list_sp_all, ref je_wmj_total);
                    // Points are logged only when the member has an id.
                    if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                    {
                        this.Log.Info(string.Format("会员id:{0} 应得积分:{1}", _member?.baseinfo?.id, list_sp_all.Sum(a => a.jf_sp) + je_wmj_total));
                    }
                    // Bill points are the sum of line jf_sp plus je_wmj_total from the
                    // calculation. Each line's jf_yd is then copied back to the details.
                    param_head.jf_yd_mxtotal = list_sp_all.Sum(a => a.jf_sp) + je_wmj_total;

                    foreach (var temp in list_sp_all)
                    {
                        var di = details.Where(a => a.id == temp.id).FirstOrDefault();
                        if (di != null)
                        {
                            di.jf_yd = temp.jf_yd;
                        }
                    }
                }
                else if (list_sk.Count() == list_sk_mj.Count())
                {
                    // When every payment's method has flag_nojf 1, neither the bill nor its lines
                    // earn points.
                    param_head.jf_sp_mxtotal = 0;
                    param_head.jf_yd_mxtotal = 0;

                    details.ForEach(a => a.jf_sp = 0);
                    details.ForEach(a => a.jf_yd = 0);
                }
                #endregion

                details.Mapper<Td_Pos_2_Query, Td_Pos_2>();

                // The bill is saved first and the card uses are deducted only when the save
                // succeeds; the deduction's result then decides whether the transfer and printing
                // go ahead.
                var result = new SaveBillBLL().Save(param_head, details, list_sk, true, true, true);

                if (result.Success)
                {
                    // parameter carries the JSON built before the work started.
                    result = new Tb_Hy_TimeCardBLL().TimesCardConsume(parameter);
                }

                // The result handed back is Transfer's, so a failed transfer is reported as a
                // failure although the bill and the deduction already stand. Printing runs in
                // either case once the deduction has succeeded.
                if (result.Success)
                {
                    result = new SaveBillBLL().Transfer(param_head.id, null, null, null);

                    decimal je_yhzd = details.Sum(a => a.dj_ls).Digit(_je_digit) * time;

                    // je_yhzd is set after the save, so it reaches only the printout: the retail
                    // price sum times the quantity, minus the amount charged.
                    param_head.je_yhzd = je_yhzd - je_mxtotal;

                    // Keeps the first selected row for each id_timecard and fills its totals. For
                    // example, quantity 2 and two selected rows of one card with times_qm 8 and 5
                    // give num_total 4 and times_qm_total 13 − 4 = 9, when bodyList holds no other
                    // row of that card.
                    var timescards_total = list.Where((x, i) => list.FindIndex(s => s.id_timecard == x.id_timecard) == i).ToList();
                    foreach (var item in timescards_total)
                    {
                        var count = list.Where(a => a.id_timecard == item.id_timecard).Count();
                        item.num_total = time * count;
                        item.times_qm_total = bodyList.Where(a => a.id_timecard == item.id_timecard).Sum(a => a.times_qm) - item.num_total;
                    }

                    // num carries the quantity used into the print data and into the flow records.
                    foreach (var item in list)
                    {
                        item.num = time;
                    }

                    var ht = new Hashtable()
                    {
                        { "member", this._member },
                        { "dh",dh},
                        { "title","会员次卡消费"},

                        { "timescards_total", timescards_total},
                        { "timescards", list},

                        { "_head", param_head},
                        { "_lines", list_sp_all},
                        { "_sks", list_sk},
                    };

                    // Printing runs on the worker side, before the result is returned.
                    Print(ht);
                }
                return result;
            },

            br =>
            {
                // After the success message, one flow record is added per selected row, with the
                // negative quantity and the row's id.
                if (br.Success)
                {
                    using (Messages message2 = new Messages("次卡消费成功", true, false, null, null, 5, true))
                    {
                        message2.ShowDialog(this);
                    }

                    foreach (var item in list)
                    {
                        Tz_Hy_Timecardflow flow = new Tz_Hy_Timecardflow()
                        {
                            id_hy = _member.baseinfo.id,
                            dh = dh,
                            id_pay = "",
                            flag_pay_type = "",
                            je = 0,
                            bz = "POS端消费次卡",
                            bm_djlx = "LS010",
                            id_timecard = item.id,
                            times = "-" + item.num.ToString(),
                        };
                        new Tz_Hy_TimecardflowBLL().Add(flow);
                    }

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // On failure the form stays open and the selection is kept.
                    using (Messages message3 = new Messages("次卡消费失败 " + br.Message.FirstOrDefault(), true, false, null, null, 5, true))
                    {
                        message3.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }

        /// <summary>
        /// Refunds one card. Exactly one row must be selected, and FrmMemberCKTK carries out the
        /// refund. On OK, the member is fetched again by phone and the form is reloaded.
        /// </summary>
        private void btn_tk_Click(object sender, EventArgs e)
        {
            var list = bodyList.Where(a => a.sel).ToList();

            var time = this.numericUpDownEx1.Value;

            #region 检验支付方式
            if (list.Count() <= 0)
            {
                using (Messages message = new Messages("请选择次卡!", true, false, null, null, 5, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }

            // Selecting more than one row stops the refund with a message.
            if (list.Count() > 1)
            {
                using (Messages message = new Messages("一次只可以退一张次卡,请重新选择!", true, false, null, null, 5, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            // A refund works on the unmerged per-card row; with several rows merged into the
            // selected one, the first of them is taken.
            var item = this.bodyList_all.FirstOrDefault(a => a.id_timecard == list[0].id_timecard && a.id_sp == list[0].id_sp && a.dj_xs == list[0].dj_xs);
            using (var frm = new FrmMemberCKTK(_member, item))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.DoWorkAsync(br =>
                    {
                        br = new MemberBLL().GetMemberByPhone(this._member.baseinfo.phone, "");
                        return br;
                    }, br =>
                    {
                        if (br.Success)
                        {
                            if (br.Data is Member memberbr)
                            {
                                this._member = memberbr;
                                // A member without cards gets an empty list, so Load's join has a
                                // source to read.
                                if (this._member.timescard == null)
                                {
                                    this._member.timescard = new List<Timescard>();
                                }
                                // Back to the first page, since the reload fills the rows from the
                                // start of the list.
                                _bodyindex = 0;
                                this.FrmMemberCKCK_Load(null, null);
                                // Rows rebuilt by Load all start unselected, so this resets the
                                // count label.
                                this.lblSelect.Text = this.bodyList.Where(a => a.sel).Count().ToString();
                                return;
                            }
                        }
                        // Reached when the lookup fails or returns no Member.
                        using (Messages message2 = new Messages("查询失败" + br.Message.FirstOrDefault(), false))
                        {
                            message2.ShowDialog();
                        }

                    }, true, 10, null, true);
                }
            }
            #endregion
        }

        /// <summary>
        /// Prints or mails the receipt for a consumption. With pos_xp_scfs set to "2", the user
        /// picks the output in FrmSlectPrintTicketType. Otherwise, or if that dialog raises no
        /// TransfEvent, select_type stays "0".
        /// </summary>
        private void Print(Hashtable ht)
        {
            string select_type = "0";
            string tomail = "";
            var flag_sk = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "pos_xp_scfs")?.value;
            if (flag_sk == "2")
            {
                var isonlyticket = true;
                using (FrmSlectPrintTicketType ticket = new FrmSlectPrintTicketType(_member, isonlyticket))
                {
                    ticket.TransfEvent += delegate (string type, string tomail_tmp)
                    {
                        select_type = type;
                        tomail = tomail_tmp;
                    };
                    ticket.ShowDialog(this);
                }
            }
            // "0" and "2" print Print_HyCkXf, preceded by Print_Jzd when the receipt box is
            // checked.
            if (select_type == "0" || select_type == "2")
            {
                if (ck_print_type.Checked)
                {
                    new PrinterBLL().Print_Jzd(ht);
                }
                new PrinterBLL().Print_HyCkXf(ht, false);
            }
            // "1" and "2" add output_image, call Print_Jzd, then call Print_Jzd again or
            // Print_HyCkXf depending on the box, and mail the ticket for the bill number. With
            // "2", the first branch has already run without output_image, because the key is added
            // only here.
            if (select_type == "1" || select_type == "2")
            {
                ht.Add("output_image", "1");
                new PrinterBLL().Print_Jzd(ht);
                if (ck_print_type.Checked)
                {
                    new PrinterBLL().Print_Jzd(ht);
                }
                else
                {
                    new PrinterBLL().Print_HyCkXf(ht, false);
                }
                new EmailBLL().SendTicket(tomail, (string)ht["dh"]);
            }
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the image in step with Checked and saves the choice under the ini key that Load
        /// reads first, so the choice applies the next time the form opens.
        /// </summary>
        private void ck_print_type_CheckedChanged(object sender, EventArgs e)
        {
            var ckb = sender as CheckBox;
            if (ckb.Checked)
            {
                ckb.Image = global::UI.Properties.Resources.check_on;
            }
            else
            {
                ckb.Image = global::UI.Properties.Resources.check_off;
            }

            new Ts_LocalBLL().SaveUIIni(new Ts_Local()
            {
                bm = "print_hy_ck_ck",
                value = ck_print_type.Checked ? "1" : "0",
            });
        }

        /// <summary>
        /// Moves the highlight one row up or down and turns the page at either edge. With 5 rows
        /// per page, Down on row 5 gives i = 6; no row content_6 exists, so the next page is shown
        /// and FillBody highlights its row 1. Up on row 1 gives i = 0, so the previous page opens
        /// with its first row highlighted.
        /// </summary>
        private void KeyDown_UpOrDown(string CtlName)
        {
            if (_select_panel == null)
            {
                return;
            }

            var name_tmp = _select_panel.AccessibleName;
            int i;
            // The row number is the part after the underscore in content_N.
            if (int.TryParse(name_tmp.Split('_')[1], out i))
            {
                if (CtlName == "up")
                {
                    i--;
                }
                else
                {
                    i++;
                }

                // Only visible rows count. Down on the last filled row of a short page therefore
                // finds nothing and, with i still within _bodysize, does nothing.
                var rowPanel = body.Controls.Find("content", true).Cast<FlowLayoutPanel>().FirstOrDefault(a => a.AccessibleName == "content_" + i && a.Visible == true);
                if (rowPanel != null)
                {
                    select_row_color(rowPanel);
                }

                if (i > _bodysize)
                {
                    int count = (bodyList.Count + _bodysize - 1) / _bodysize;
                    // On the last page the highlight stays where it is.
                    if (_bodyindex == count - 1)
                    {
                        return;
                    }
                    _bodyindex++;
                    FillBody(body, bodyList, this.bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
                else if (i <= 0)
                {
                    // On the first page, Up from row 1 does nothing.
                    if (_bodyindex < 1)
                    {
                        return;
                    }
                    _bodyindex--;
                    FillBody(body, bodyList, this.bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                }
            }
        }

        /// <summary>
        /// Clears every highlighted row before highlighting ctl, so at most one row stays
        /// highlighted.
        /// </summary>
        private void select_row_color(Control ctl)
        {
            var parent = ctl.Parent;

            var _select_panels = body.Controls.Find("content", true).Cast<FlowLayoutPanel>().Where(a => a.BackColor == _color_select);
            foreach (var select_panel_item in _select_panels)
            {
                select_panel_item.BackColor = Color.White;
            }
            ctl.BackColor = _color_select;
            this._select_panel = ctl as FlowLayoutPanel;
        }

        private void Btn_bm_Click(object sender, EventArgs e)
        {
            var ctl = sender as Control;
            this.select_row_color(ctl.Parent);
        }

        /// <summary>
        /// Toggles the highlighted row's box. Setting Checked raises CheckedChanged, which updates
        /// the image, and ItemMember_Click then copies Checked into sel.
        /// </summary>
        private void KeyDown_Space()
        {
            if (_select_panel == null)
            {
                return;
            }

            var ck = _select_panel.Controls.Find<CheckBox>(true).FirstOrDefault();
            ck.Checked = !ck.Checked;
            ItemMember_Click(ck, null);
        }

        /// <summary>
        /// Extends the selected cards through FrmMemberCKYQ. On OK, the member is fetched again by
        /// id and Load reruns, which clears all selections. A failed lookup leaves the form as it
        /// was.
        /// </summary>
        private void btn_yq_Click(object sender, EventArgs e)
        {
            #region check

            var list = bodyList.Where(a => a.sel).ToList();

            var time = this.numericUpDownEx1.Value;

            if (list.Count() <= 0)
            {
                using (Messages message = new Messages("请选择次卡!", true, false, null, null, 5, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            #endregion

            using (var frm = new FrmMemberCKYQ(_member, list))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.DoWorkAsync(br =>
                    {
                        br = new MemberBLL().GetMemberByPhone("", _member.baseinfo.id);
                        return br;
                    }, br =>
                    {
                        if (br.Success)
                        {
                            if (br.Data is Member memberbr)
                            {
                                this._member = memberbr;
                                this.FrmMemberCKCK_Load(null, null);
                                this.lblSelect.Text = this.bodyList.Where(a => a.sel).Count().ToString();
                            }
                        }
                    }, true, 0, null, true);
                }
            }
        }
    }
}
