/*
 * Shows a paged list of active members on the left and the selected member's details and actions
 * on the right. On load, BuildBody creates a header and a fixed set of hidden rows once. BindData
 * then counts members, queries one page with LIMIT and hands it to FillBody, which writes each
 * record into a row and stores it in the row's Tag. Clicking a row loads the full member in the
 * background into _member; the action buttons then work on that member. After an action's dialog
 * closes, RefreshMember or ItemMember_Click runs again on the highlighted row. Page position and
 * page size are static, so every instance of this form shares them.
 */
namespace UI
{
    using BLL;
    using Model;
    using static Model.Enums;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Utility;
    using Utility.Common;

    public class FrmMemberList : FormBase
    {
        /// <summary>
        /// Records of the page currently shown, in the order FillBody writes them; the sort
        /// handlers reorder it in memory and the export writes it out.
        /// </summary>
        private List<Baseinfo> bodyList = new List<Baseinfo>();
        /// <summary>
        /// Sort key that BindData turns into an ORDER BY clause; empty or unknown values fall back
        /// to newest-created first.
        /// </summary>
        private string sort_field = string.Empty;
        /// <summary>
        /// Zero-based page number. It is static, so every instance of this form reads and moves the
        /// same page.
        /// </summary>
        private static int _bodyindex;
        /// <summary>
        /// Rows per page, set by BuildBody from the list panel's height; because it is static, the
        /// last form to build its rows sets it for all.
        /// </summary>
        private static int _bodysize;
        /// <summary>
        /// Count of active members from the last BindData, used by the Next handler to find the
        /// last page.
        /// </summary>
        private int _row_icount = 0;
        /// <summary>
        /// Photo of the selected member, passed to the recharge and edit dialogs; null when the
        /// photo lookup fails.
        /// </summary>
        private Bitmap _hypic;
        /// <summary>
        /// Cell label last clicked in the list; several dialogs replay ItemMember_Click with it to
        /// reload the details afterwards.
        /// </summary>
        private Label _label;
        /// <summary>
        /// Full record of the selected member, filled by ItemMember_Click and read by every action
        /// button.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Card reader helper; its paramModel decides whether the read-card button shows, and
        /// readCard fills the search box.
        /// </summary>
        private BLL.CardHelper CardHelper = new BLL.CardHelper();
        private BLL.Td_Ls_Jc_2BLL Td_Ls_Jc_2BLL = new BLL.Td_Ls_Jc_2BLL();
        private Label btn_dh;
        private Label btn_dhq;
        private XLabel btn_flow_query;
        private XLabel btn_HyUpgrade;
        private Label btnCKCK;
        private Label btnCKGM;
        private Label btnCz;
        private Label btnQH;
        private Label btnTk;
        private Label btnTz;
        private Panel bodyBack;
        private Label bodyNext;
        private Label bodyPrevious;
        private Panel bodys;
        private FlowLayoutPanel body;
        private XLabel btn_cz_flow_query;
        private Label btnJH;
        private IContainer components = null;
        private Panel containerBack;
        private Panel detailBack;
        private FlowLayoutPanel flowLayoutPanel1;
        private GrantBLL grantBLL = new GrantBLL();
        private Panel headBack;
        /// <summary>
        /// Toggle flag for keyboard_Click: stays true until a click finds an open keyboard, then
        /// later clicks that find one only close it.
        /// </summary>
        private bool first = true;
        private Utility.FrmKeyboardNew frmKeyboard;
        private Label hyBirthday;
        private Label hyCard;
        private Label hyckcount;
        private Label hyDj;
        private Panel hyInfo;
        private Label hyJf;
        private Label hyName;
        private XLabel hyNl;
        private Label hyPhone;
        private PictureBox hyPic;
        private Label hyYe;
        private Label hyYh;
        private Label hyYxq;
        private Label keyboard;
        private Label label12;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label4;
        private XPanel xPanel4;
        private Label lblTips;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label lblDetail;
        private Label lblHead;
        private Label lblJc;
        private Label notdetail;
        private Label label8;
        private Label label9;
        private Label hyyedetail;
        private XPanel page;
        private Label pageline;
        private Panel panel1;
        private XPanel panel_gotoshoping;
        private PictureBox txtClean;
        private TextBox txtValue;
        private XPanel xPanel1;
        private XPanel xPanel2;
        private XPanel xPanel3;
        private XLabel xLabel1;
        private XLabel xLabel2;
        private XLabel xLabel3;
        private Label label1;
        private Label label11;
        private Label label3;
        private Label label5;
        private Label label7;
        private Label label13;

        /// <summary>
        /// Wires paging after the designer layout exists; each page click changes the static index
        /// and re-queries through BindData.
        /// </summary>
        public FrmMemberList()
        {
            this.InitializeComponent();
            // Raises the placeholder above the detail controls so the panel shows it until a
            // member is selected.
            this.notdetail.BringToFront();
            this.bodyPrevious.Click += (o, e) =>
            {
                // Ignores Previous on the first page so the index never goes below zero.
                if(_bodyindex<1) return;
                _bodyindex--;
                this.BindData();
            };
            this.bodyNext.Click += (o, e) =>
            {
                // Page count is the member count divided by page size, rounded up: 25 members at 7
                // per page gives (25 + 6) / 7 = 4 pages, so Next stops once the index reaches 3.
                var icons = (_row_icount + _bodysize - 1) / _bodysize;
                if(_bodyindex== icons-1) return;
                _bodyindex++;
                this.BindData();
            };
        }

        /// <summary>
        /// A non-empty keyword goes into the search box and the list is reloaded filtered by it,
        /// with the placeholder left showing; an empty keyword opens the add-member dialog instead.
        /// </summary>
        public void _BindMemberById(string keyword)
        {
            if (!string.IsNullOrEmpty(keyword))
            {
                this.txtValue.Text = keyword;
                BindData();
                notdetail.Visible = true;
            }
            else
            {
                this.btnAdd_Click(null,null);
            }
        }

        /// <summary>
        /// Clicking the grey hint over the search box moves focus into the box beneath it.
        /// </summary>
        private void Label_Click(object sender, System.EventArgs e)
        {
            if (sender.Equals(this.lblTips))
            {
                this.txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, System.EventArgs e)
        {
            if (sender.Equals(this.txtValue))
            {
                // The hint shows only while the search box is empty, so it acts as a placeholder.
                this.lblTips.Visible = this.txtValue.Text.Length < 1;
            }
        }


        /// <summary>
        /// Only shows a fixed message dialog and does not touch the card reader.
        /// </summary>
        private void btnCard_Click(object sender, System.EventArgs e)
        {
            using (Utility.Messages msg = new Utility.Messages("未连接读卡器", false))
            {
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the add-member dialog and reloads the list only when it closes with OK.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            using (FrmMemberAdd frmMemberAdd = new FrmMemberAdd())
            {
                if (frmMemberAdd.ShowDialog(this) == DialogResult.OK)
                {
                    BindData();
                }
            }
        }
        /// <summary>
        /// Undocks the list panel and sets its size back to its current values. This pins the
        /// panel's width and height before BuildBody divides the height into rows. The read-card
        /// button is shown only when the card setting is "1".
        /// </summary>
        private void FrmMemberlist_Load(object sender, EventArgs e)
        {
            this.body.Dock = DockStyle.None;
            var headWidth = this.body.Width;
            var totalHeight = this.body.ClientSize.Height;
            this.body.Width = headWidth;
            this.body.Height = totalHeight;
            BuildBody(this.body);
            BindData();
            if (CardHelper.paramModel.card_is_link == "1")
            {
                this.xPanel4.Visible = true;
            }
        }


        /// <summary>
        /// Builds a filter for rows not deleted and not stopped, counts them, then loads one page
        /// and fills the rows. It always moves focus to the search box first.
        /// </summary>
        public void BindData()
        {
            this.txtValue.Focus();
            StringBuilder where = new StringBuilder();
            where.Append("  a.flag_delete = 0 and a.flag_stop = 0");
            // The count query receives only the base filter, wrapped by SCBuild.Text under the
            // "___" key; the search box text is not passed to it.
            Hashtable parm = new Hashtable
            {
                { "___", Model.SCBuild.Text("  " + where.ToString() + " ") }
            };
            _row_icount = new BLL.MemberBLL().getListCount(parm);
            // An ORDER BY is appended only when the count is below 10000; at 10000 or more the
            // page query carries no ordering.
            if (_row_icount < 10000)
            {
                if (sort_field == "hyfl_desc")
                {
                    where.Append(" Order by b.mc desc");
                }
                else if (sort_field == "hyfl_asc")
                {
                    where.Append(" Order by b.mc");
                }
                else if (sort_field == "card_asc")
                {
                    where.Append(" Order by a.membercard");
                }
                else if (sort_field == "card_desc")
                {
                    where.Append(" Order by a.membercard desc");
                }
                else
                {
                    where.Append(" Order by a.rq_create desc");
                }
            }
            where.Append(string.Format(" LIMIT {0},{1}", _bodyindex * _bodysize, _bodysize));
            // The LIMIT just appended skips _bodyindex * _bodysize rows: index 2 with size 7 gives
            // LIMIT 14,7, the third page. The trimmed search text is passed to GetList separately
            // from the clause.
            this.bodyList = new BLL.MemberBLL().GetList(this.txtValue.Text.Trim(), where).ToList();
            this.FillBody(this.body, this.bodyList);
        }
        #region 渲染列表
        /// <summary>
        /// Creates the header row and _bodysize empty content rows inside the flow panel. FillBody
        /// later reuses these rows instead of creating controls per record.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body)
        {
            // The controls already present mean the rows were built, so later calls such as from
            // txtClean_Click keep the existing rows.
            if(body.Controls.Count>0) return;//已经渲染过
            body.Controls.Clear();

            int head_height = 62;
            int row_height = 61;
            // Each row is 62 px high and one slot goes to the header. A 531 px panel gives 531 /
            // 62 = 8 slots, so 7 content rows.
            _bodysize = body.Height / head_height-1;
            int _width_client = body.Width;

            var headpanel = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(_width_client, head_height)
            };

            // Column widths are fractions of the panel width, so 0.13 of 775 px gives a 100 px
            // name column; the content rows below use matching fractions so cells line up under
            // their headers.
            var headmc = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.13), row_height), Text = "会员姓名", TextAlign = ContentAlignment.MiddleLeft };
            var headnickname = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.13), row_height), Text = "昵称", TextAlign = ContentAlignment.MiddleLeft };
            var headmc_sex = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.08), row_height), Text = "性别", TextAlign = ContentAlignment.MiddleLeft };
            var headmembercard = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.09), row_height), Text = "卡号", TextAlign = ContentAlignment.MiddleLeft };
            var headphone = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.15), row_height), Text = "手机", TextAlign = ContentAlignment.MiddleLeft };
            var headbirthday = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.15), row_height), Text = "生日", TextAlign = ContentAlignment.MiddleLeft };
            var headmc_hyfl = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.15), row_height), Text = "等级", TextAlign = ContentAlignment.MiddleLeft };
            // Sort arrow placed inside the grade header at x = 38. Its Tag starts at "asc" and
            // Headhyfl_Click flips it on each click.
            var sortlabel = new Label()
            {
                Name = "headhyfl_sort",
                Margin = new Padding(0),
                Image = Properties.Resources.sort_asc,
                Size = new Size(20, row_height),
                Location = new Point(38, 0),
                Tag = "asc",
            };
            headmc_hyfl.Controls.Add(sortlabel);
            sortlabel.Click += Headhyfl_Click;

            var headmc_zk = new Label() { Margin = new Padding(0), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Size = new Size((int)(_width_client * 0.09), row_height), Text = "优惠", TextAlign = ContentAlignment.MiddleLeft };
            var line = new Label() { Margin = new Padding(0), Size = new Size(_width_client, 1), BackColor = Color.FromArgb(215, 215, 215) };
            headpanel.Controls.Add(headmc);
            headpanel.Controls.Add(headnickname);
            headpanel.Controls.Add(headmc_sex);
            headpanel.Controls.Add(headmembercard);
            headpanel.Controls.Add(headphone);
            headpanel.Controls.Add(headbirthday);
            headpanel.Controls.Add(headmc_hyfl);
            headpanel.Controls.Add(headmc_zk);
            headpanel.Controls.Add(line);
            body.Controls.Add(headpanel);

            //Content
            for (int i = 1; i <= _bodysize; i++)
            {
                // Content rows start hidden; FillBody shows only as many rows as there are records
                // on the page.
                var contentpanel = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(_width_client, head_height),
                    Visible = false
                };

                // The Name of each cell is the key FillBody uses with Controls.Find, so renaming a
                // cell here breaks its filling there.
                var contentmc = new Label() { Name = "mc", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.13), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, AccessibleName = "nolang" };
                var contentnickname = new Label() { Name = "mcnick", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.13), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, AccessibleName = "nolang" };
                var contentmc_sex = new Label() { Name = "mc_sex", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.09), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, };
                var contentmembercard = new Label() { Name = "membercard", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.09), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, AccessibleName = "nolang" };
                var contentphone = new Label() { Name = "phone", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.15), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, AccessibleName = "nolang" };
                var contentbirthday = new Label() { Name = "birthday", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.15), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, AccessibleName = "nolang" };
                var contentmc_hyfl = new Label() { Name = "mc_hyfl", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.15), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, AccessibleName = "nolang" };
                var contentmc_zk = new Label() { Name = "mc_zk", Margin = new Padding(0), Padding = new Padding(0, 20, 0, 20), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Size = new Size((int)(_width_client * 0.09), row_height), AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, AccessibleName = "nolang" };
                var contentline = new Label() { Name = "line", Margin = new Padding(0), Size = new Size(_width_client, 1), BackColor = Color.FromArgb(228, 228, 228) };

                contentpanel.Controls.Add(contentmc);
                contentpanel.Controls.Add(contentnickname);
                contentpanel.Controls.Add(contentmc_sex);
                contentpanel.Controls.Add(contentmembercard);
                contentpanel.Controls.Add(contentphone);
                contentpanel.Controls.Add(contentbirthday);
                contentpanel.Controls.Add(contentmc_hyfl);
                contentpanel.Controls.Add(contentmc_zk);
                contentpanel.Controls.Add(contentline);
                body.Controls.Add(contentpanel);

                // Every cell sends its click to ItemMember_Click, which finds the record through
                // the cell's parent row Tag.
                contentmc.Click += ItemMember_Click;
                contentnickname.Click += ItemMember_Click;
                contentmc_sex.Click += ItemMember_Click;
                contentmembercard.Click += ItemMember_Click;
                contentphone.Click += ItemMember_Click;
                contentbirthday.Click += ItemMember_Click;
                contentmc_hyfl.Click += ItemMember_Click;
                contentmc_zk.Click += ItemMember_Click;
            }
        }

        /// <summary>
        /// 调整筛选卡片显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Headmembercard_sort_Click(object sender, EventArgs e)
        {
            // Handles the card-number sort arrow. A label named "headmembercard_sort" whose Tag is
            // "asc" switches to descending. Any other case switches to ascending.
            if (sender is Label sortlabel)
            {
                if (sortlabel.Name == "headmembercard_sort" && sortlabel.Tag.ToString() == "asc")
                {
                    sortlabel.Image = Properties.Resources.sort_desc;
                    sortlabel.Tag = "desc";
                    // Reorders only the records already loaded for this page. sort_field makes the
                    // next BindData ask the query for the same order across all pages.
                    this.bodyList = this.bodyList.OrderByDescending(t => t.membercard).ToList();
                    sort_field = "card_desc";
                }
                else
                {
                    sortlabel.Image = Properties.Resources.sort_asc;
                    sortlabel.Tag = "asc";
                    this.bodyList = this.bodyList.OrderBy(t => t.membercard).ToList();
                    sort_field = "card_asc";
                }
                this.FillBody(this.body, this.bodyList);
                // Resets the page index after filling, so only the next BindData starts again from
                // the first page; the rows shown now are not re-queried.
                _bodyindex = 0;
            }
        }

        /// <summary>
        /// Same toggle as the card sort but for the grade column, recording "hyfl_desc" or
        /// "hyfl_asc" for the next query.
        /// </summary>
        private void Headhyfl_Click(object sender, EventArgs e)
        {
            if (sender is Label sortlabel)
            {
                if (sortlabel.Name == "headhyfl_sort" && sortlabel.Tag.ToString() == "asc")
                {
                    sortlabel.Image = Properties.Resources.sort_desc;
                    sortlabel.Tag = "desc";
                    this.bodyList = this.bodyList.OrderByDescending(t => t.mc_hyfl).ToList();
                    sort_field = "hyfl_desc";
                }
                else
                {
                    sortlabel.Image = Properties.Resources.sort_asc;
                    sortlabel.Tag = "asc";
                    this.bodyList = this.bodyList.OrderBy(t => t.mc_hyfl).ToList();
                    sort_field = "hyfl_asc";
                }
                this.FillBody(this.body, this.bodyList);
                _bodyindex = 0;
            }
        }
        #endregion

        /// <summary>
        /// Writes records into the rows that BuildBody created. filterlist replaces list when
        /// given, and a null list counts as empty.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Baseinfo> list, List<Model.Baseinfo> filterlist = null)
        {
            List<Model.Baseinfo> rlist = list ?? new List<Model.Baseinfo>();
            if (filterlist != null)
            {
                rlist = filterlist;
            }
            // Controls[0] is the header, so Count - 1 is the number of content rows and record i
            // goes to control i + 1.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Baseinfo model = null;
                if (rlist.Count > i)
                {
                    model = rlist[i];
                }
                var contentpanel = container.Controls[i + 1];
                if (model == null)
                {
                    // Rows past the end of the records are hidden, so a short last page shows only
                    // its records.
                    contentpanel.Visible = false;
                    contentpanel.Visible = false;
                    continue;
                }
                contentpanel.Visible = true;
                // Finds each cell by its BuildBody name, searching child controls too.
                var contentmc = contentpanel.Controls.Find("mc", true).FirstOrDefault();
                var contentnickname = contentpanel.Controls.Find("mcnick", true).FirstOrDefault();
                var contentmc_sex = contentpanel.Controls.Find("mc_sex", true).FirstOrDefault();
                var contentmembercard = contentpanel.Controls.Find("membercard", true).FirstOrDefault();
                var contentphone = contentpanel.Controls.Find("phone", true).FirstOrDefault();
                var contentbirthday = contentpanel.Controls.Find("birthday", true).FirstOrDefault();
                var contentmc_hyfl = contentpanel.Controls.Find("mc_hyfl", true).FirstOrDefault();
                var contentmc_zk = contentpanel.Controls.Find("mc_zk", true).FirstOrDefault();

                // The name and nickname cells are written without a null check, so they rely on
                // BuildBody having created cells named "mc" and "mcnick".
                contentmc.Text = model.name;
                contentnickname.Text = model.nickname;
                if (contentmc_sex != null)
                {
                    contentmc_sex.Text = model.mc_sex;
                }
                if (contentmembercard != null)
                {
                    contentmembercard.Text = model.membercard;
                }
                if (contentphone != null)
                {
                    string _phone = model.phone;
                    if (!string.IsNullOrEmpty(_phone) && _phone.Length == 11)
                    {
                        // An 11-character phone keeps its first three and last four characters:
                        // "13812345678" becomes "138****5678". Other lengths are shown unchanged.
                        _phone = _phone.Substring(0, 3) + "****" + _phone.Substring(7);
                    }
                    contentphone.Text = _phone;
                }
                if (contentbirthday != null)
                {
                    // An empty hysr shows the placeholder date; otherwise the birthday field is
                    // formatted as year-month-day.
                    contentbirthday.Text = string.IsNullOrEmpty(model.hysr) ? "0000-00-00" : model.birthday.ToString("yyyy-MM-dd");
                }
                if (contentmc_hyfl != null)
                {
                    contentmc_hyfl.Text = model.mc_hyfl;
                }
                if (contentmc_zk != null)
                {
                    contentmc_zk.Text = model.mc_zk;
                }
                // ItemMember_Click reads this Tag to know which member a clicked cell belongs to.
                contentpanel.Tag = model;
                // Overwritten for each filled row, so after the loop it holds the last record on
                // the page.
                panel_gotoshoping.Tag = model;
                contentpanel.BackColor = Color.White;
                // Rows reset to white. The row of the selected member is tinted again, which lets
                // RefreshMember find it after a reload.
                if (_member != null && _member.baseinfo.id == model.id)
                {
                    contentpanel.BackColor = Color.FromArgb(226, 250, 245);
                }

            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void txtClean_Click(object sender, EventArgs e)
        {
            this.txtValue.Text = string.Empty;
            this.FrmMemberlist_Load(null, null);
        }

        /// <summary>
        /// Loads the clicked member's full record in the background and fills the detail panel.
        /// Cells whose row Tag is not a Baseinfo are ignored.
        /// </summary>
        private void ItemMember_Click(object sender, EventArgs e)
        {
            if (sender is Label label)
            {
                if (label.Parent.Tag is Baseinfo baseinfo)
                {
                    // Kept so dialogs can replay this click to reload the same member's details.
                    _label = label;
                    // Only one row stays highlighted: the first row still tinted is turned back to
                    // white before the clicked row is tinted.
                    Control control = body.Controls.Find("content",false)?.FirstOrDefault(t => t.BackColor == Color.FromArgb(226, 250, 245));
                    if (control != null)
                    {
                        control.BackColor = Color.White;
                    }
                    label.Parent.BackColor = Color.FromArgb(226, 250, 245);
                    //根据会员ID获取明细
                    this.DoWorkAsync(
                        (br) =>
                        {
                            // Looks the member up by id with an empty phone; the result object
                            // becomes br for the completion step below.
                            br = new MemberBLL().GetMemberByPhone(string.Empty, baseinfo.id);
                            return br;
                        },
                        (br) =>
                        {
                            if (br.Success)
                            {
                                Model.Member model = br.Data as Member;
                                if (model != null)
                                {

                                    // Stored before the follow-up jobs start, because their
                                    // lambdas read _member.
                                    this._member = model;
                                    this.notdetail.Visible = false;
                                    var _parm=new { flag_delete = 0 };
                                    // Loads the grade list and checks whether the member's grade
                                    // has flag_jezf set to 1. Only then is the icon shown next to
                                    // the name.
                                    var hylist =  new Tb_HyflBLL().GetList(_parm).Where(a => a.flag_jezf == 1 && _member.baseinfo.id_hyfl==a.id).Any();
                                    if (hylist)
                                    {
                                        this.hyName.Image = Properties.Resources.icon_ffvip;
                                        // The leading spaces push the text right so it does not
                                        // overlap the icon, which is drawn at the left.
                                        this.hyName.Text = "      " + this._member.baseinfo.name + "   " + this._member.baseinfo.mc_sex;
                                    }
                                    else 
                                    {
                                        this.hyName.Image = null;
                                        this.hyName.Text = this._member.baseinfo.name + "   " + this._member.baseinfo.mc_sex;
                                    }
                                  
                                    this.hyCard.Text = this._member.baseinfo.membercard;
                                    string phone = _member?.baseinfo?.phone;
                                    if (!string.IsNullOrEmpty(phone) && phone.Length == 11)
                                    {
                                        phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
                                    }
                                    this.hyPhone.Text = phone;
                                    this.hyBirthday.Text = string.IsNullOrEmpty(this._member.baseinfo.hysr) ? "0000-00-00" : Convert.ToDateTime(this._member.baseinfo.birthday).ToString("yyyy-MM-dd");
                                    this.hyDj.Text = this._member.baseinfo.mc_hyfl;
                                    // Points show 0 when the member has no points record;
                                    // otherwise jf_qm is rounded to whole numbers through Digit.
                                    this.hyJf.Text = this._member.jf == null ? "0" : this._member.jf.jf_qm.Digit(0).ToString();
                                    hyNl.Text = (this._member.baseinfo.flag_nl == 1) ? LangUtil.GetLanguageText("农历") : LangUtil.GetLanguageText("公历");
                                    // The balance is regular plus bonus balance, rounded to
                                    // _je_digit places: 100.5 and 20 make 120.5 before rounding.
                                    // With no balance record it shows 0.
                                    this.hyYe.Text = this._member.je == null ? "0" : (((decimal?)this._member.je?.je_qm + (decimal?)this._member.je?.je_qm_zs).Digit(_je_digit)).ToString();
                                    // Shows the regular and bonus parts on two lines, using the
                                    // same rounding as the total above.
                                    this.hyyedetail.Text = LangUtil.GetLanguageText("正常:") + (this._member.je == null ? "0" : this._member.je?.je_qm.Digit(_je_digit).ToString()) + "\r\n" + LangUtil.GetLanguageText("赠送:") + (this._member.je == null ? "0" : this._member.je?.je_qm_zs.Digit(_je_digit).ToString());
                                    this.hyYh.Text = this._member.baseinfo.mc_zk;
                                    this.hyYxq.Text = Convert.ToDateTime(this._member.baseinfo.rq_b).ToString("yyyy-MM-dd") + " 至 " + Convert.ToDateTime(this._member.baseinfo.rq_e).ToString("yyyy-MM-dd");
                                    // Counts the member's times-cards, showing 0 when the list is
                                    // null.
                                    this.hyckcount.Text = this._member.timescard == null ? "0" + LangUtil.GetLanguageText("张") : this._member.timescard.Count + LangUtil.GetLanguageText("张");
                                    var parameter = new Hashtable();
                                    parameter.Add("id_hy", this._member.baseinfo.id);
                                    // Second background job: asks IsOpen and, only if that
                                    // succeeds, fetches the member's feature data.
                                    this.DoWorkAsync(
                                       (br1) =>
                                       {
                                           br1 = new MemberBLL().IsOpen();
                                           if (br1.Success)
                                           {
                                               br1 = new MemberBLL().HyFeatureGetData(parameter);
                                           }
                                           return br1;
                                       },
                                       (br1) =>
                                       {
                                           if (br1.Success)
                                           {
                                               HyFeature hyFeature = JsonConvert.DeserializeObject<HyFeature>(br1.Data.ToString());
                                               // A successful result with an empty pic_path leaves
                                               // the previous photo and _hypic in place. Only a
                                               // failed result resets them to the default header
                                               // image.
                                               if (hyFeature.pic_path!=null && hyFeature.pic_path!="")
                                               {
                                                   this._hypic = StreamUtil.ConvertBitmap(hyFeature.pic_path);
                                                   this.hyPic.BackgroundImage=this._hypic;

                                               }
                                           }
                                           else
                                           {
                                               this._hypic=null;
                                               this.hyPic.BackgroundImage=Properties.Resources.hy_header;
                                           }
                                       }, true, 0);


                                    //查询寄存列表
                                    this.DoWorkAsync(
                                    (br1) =>
                                    {
                                        // Third background job: counts the member's deposit
                                        // records for the deposit label.
                                        br1 = this.Td_Ls_Jc_2BLL.GetLsjcZb(this._member.baseinfo.id);
                                        return br1;
                                    },
                                    (br1) =>
                                    {
                                        if (br1.Success)
                                        {
                                            List<Td_Ls_Jc_Zb> list = JsonConvert.DeserializeObject<List<Td_Ls_Jc_Zb>>(br1.Data.ToString());
                                            if (list != null)
                                            {
                                                this.lblJc.Text = list.Count.ToString()+ LangUtil.GetLanguageText("项");
                                            }
                                            else
                                            {
                                                this.lblJc.Text = "0" + LangUtil.GetLanguageText("项");
                                            }
                                        }
                                    }, true,10);
                                    // Returns so the failure message below runs only when the
                                    // lookup failed or returned no Member.
                                    return;
                                }
                            }
                            // The placeholder is shown again and the first error message from the
                            // result is displayed.
                            this.notdetail.Visible = true;
                            using (Utility.Messages msg = new Utility.Messages("查询失败" + br.Message.FirstOrDefault(), true, false, null, null, 5, true))
                            {
                                msg.ShowDialog(this);
                            }
                        }
                    );
                }
            }
        }
        /// <summary>
        /// Enter runs a search and F2 reads a card. The key is still passed to the base handler
        /// afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
            else if (keyData == Keys.F2)
            {
                this.label4_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Switches the main window to the cashier screen that MainController exposes as FrmLs.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            MainController nav = new MainController();
            nav.FrmMain.Redirect(nav.FrmLs);
        }


        /// <summary>
        /// Re-clicks the first Label of the tinted row, which reloads _member and the detail panel.
        /// It does nothing when no row is tinted, for example after paging away from the member.
        /// </summary>
        private void RefreshMember()
        {
            var control = body.Controls.Find("content",false).FirstOrDefault(t => t.BackColor == Color.FromArgb(226, 250, 245));
            if (control != null)
            {
                var frist = control.Controls.Find<Label>(false).FirstOrDefault();
                ItemMember_Click(frist, null);
            }
        }
        /// <summary>
        /// Permission flow shared by the guarded buttons. A failure at the 权限提示 level opens
        /// FrmGrant, and the action goes on only if that dialog returns OK. Any other failure shows
        /// its message and stops.
        /// </summary>
        private void btnTk_Click(object sender, EventArgs e)
        {
            var grant = grantBLL.IsGrant(BmFunction.退卡);
            if (!grant.Success && grant.Level == ErrorLevel.权限提示)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.退卡))
                {
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                }
            }
            else if (!grant.Success)
            {
                Messages msg = new Messages(grant.Message.FirstOrDefault(), false);
                msg.ShowDialog();
                return;
            }
            // Card return needs a selected member; without one only a message is shown.
            if (_member == null)
            {
                using (Utility.Messages msg = new Utility.Messages("请选中退卡的会员再操作", false))
                {
                    msg.ShowDialog();
                }
            }
            else
            {
                using (FrmMemberReturnCard frmTk = new FrmMemberReturnCard(this._member))
                {
                    frmTk.ShowDialog(this);
                    // The details are refreshed whatever the dialog's result, because the card
                    // state may have changed.
                    this.RefreshMember();
                }
            }
        }
        /// <summary>
        /// Point adjustment, guarded by the 积分调整 permission; details refresh only when the dialog
        /// returns OK.
        /// </summary>
        private void btnTz_Click(object sender, EventArgs e)
        {
            var grant = grantBLL.IsGrant(BmFunction.积分调整);
            if (!grant.Success && grant.Level == ErrorLevel.权限提示)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.积分调整))
                {
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                }
            }
            else if (!grant.Success)
            {
                Messages msg = new Messages(grant.Message.FirstOrDefault(), false);
                msg.ShowDialog();
                return;
            }

            using (FrmMemberJftz frmJftz = new FrmMemberJftz(this._member))
            {
                if (frmJftz.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshMember();
                }

            }
        }

        /// <summary>
        /// Opens recharge with the member and photo. If the dialog raises TransfEvent with true, it
        /// is closed and the add-member dialog opens. Details are refreshed after it closes.
        /// </summary>
        private void btnCz_Click(object sender, EventArgs e)
        {
            using (FrmMemberJeCz frmJeCz = new FrmMemberJeCz(this._member, _hypic))
            {
                frmJeCz.TransfEvent += new FrmMemberJeCz.TransfDelegate(delegate (bool flag)
                {
                    if (flag)
                    {
                        frmJeCz.Close();
                        btnAdd_Click(null, null);
                    }
                });
                frmJeCz.ShowDialog(this);
                this.RefreshMember();
            }
        }


        /// <summary>
        /// On OK the list is reloaded first. FillBody re-tints the member's row, so RefreshMember
        /// can find it and reload the details.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            using (FrmMemberEdit frmMemberEdit = new FrmMemberEdit(this._member, _hypic))
            {
                if (frmMemberEdit.ShowDialog(this) == DialogResult.OK)
                {
                    this.BindData();
                    this.RefreshMember();
                }
            }
        }
        /// <summary>
        /// Password change is guarded by the 修改密码 permission; no refresh follows, as the shown
        /// details do not include the password.
        /// </summary>
        private void btnUpdatepwd_Click(object sender, EventArgs e)
        {
            //权限验证
            var grant = grantBLL.IsGrant(BmFunction.修改密码);
            if (!grant.Success && grant.Level == ErrorLevel.权限提示)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.修改密码))
                {
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                }
            }
            else if (!grant.Success)
            {
                Messages msg = new Messages(grant.Message.FirstOrDefault(), false);
                msg.ShowDialog();
                return;
            }
            using (FrmMemberChangePwd frmMemberChangePwd = new FrmMemberChangePwd(this._member))
            {
                frmMemberChangePwd.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the deposit dialog for the selected member, then reloads the details so the
        /// deposit count updates.
        /// </summary>
        private void btnJH_Click(object sender, EventArgs e)
        {
            using (FrmMemberJh frmJh = new FrmMemberJh(_member))
            {
                frmJh.ShowDialog(this);
                this.RefreshMember();
            }
        }

        /// <summary>
        /// Opens the pickup dialog, then reloads the details for the same reason.
        /// </summary>
        private void btnQH_Click(object sender, EventArgs e)
        {
            using (FrmMemberQh frmQh = new FrmMemberQh(_member))
            {
                frmQh.ShowDialog(this);
                this.RefreshMember();
            }
        }
        /// <summary>
        /// Opens the member's consumption history; nothing is refreshed afterwards.
        /// </summary>
        private void btn_flow_query_Click(object sender, EventArgs e)
        {
            using (FrmMemberFlowList flowlist = new FrmMemberFlowList(_member))
            {
                flowlist.ShowDialog(this);
            }
        }

        /// <summary>
        /// Re-fetches the selected member, hands the result to the cashier screen and switches to
        /// it. Nothing happens when no member is selected.
        /// </summary>
        private void btn_gotoshoping_Click(object sender, EventArgs e)
        {
            if (this._member != null)
            {
                var nav = new MainController();
                this.DoWorkAsync(
                    (br) =>
                    {
                        // Fetches fresh data instead of reusing _member, so the cashier gets the
                        // current balance and points.
                        br = new MemberBLL().GetMemberByPhone(string.Empty, this._member.baseinfo.id);
                        return br;
                    },
                    (br) =>
                    {
                        if (br.Success)
                        {
                            Model.Member model = br.Data as Member;
                            if (model != null)
                            {
                                // The cashier may be either FrmLs or FrmLsTable. Each gets its
                                // lines recalculated by RefreshFormula with the new and previous
                                // member, then the new member, BindMember(true) and the redirect.
                                if (nav.FrmLs is FrmLs frmLs)
                                {
                                    new RefreshFormula().refreshMember(model, frmLs._member, frmLs._lines);
                                    frmLs._member = model;
                                    frmLs.BindMember(true);
                                    nav.FrmMain.Redirect(nav.FrmLs);
                                }
                                else if (nav.FrmLs is FrmLsTable frmlsTable)
                                {
                                    new RefreshFormula().refreshMember(model, frmlsTable._member, frmlsTable._lines);
                                    frmlsTable._member = model;
                                    frmlsTable.BindMember(true);
                                    nav.FrmMain.Redirect(nav.FrmLs);
                                }
                                // Returns on any fetched member, so if the cashier is neither type
                                // no redirect happens and no error is shown.
                                return;
                            }
                        }
                        // Reached only when the lookup failed or returned no Member.
                        this.notdetail.Visible = true;
                        using (Utility.Messages msg = new Utility.Messages("查询失败 " + br.Message.FirstOrDefault(), false))
                        {
                            msg.ShowDialog();
                        }
                    }
                );

            }
        }

        /// <summary>
        /// Exports after checking the 会员资料导出 permission. A denial shows the result's first message,
        /// or a default text when that message is null or empty. Exceptions are only logged.
        /// </summary>
        private void label21_Click(object sender, EventArgs e)
        {
            try
            {
                Model.Enums.BmFunction permission = Model.Enums.BmFunction.会员资料导出;
                GrantBLL grant = new GrantBLL();
                var result = grant.IsGrant(permission);
                if (!result.Success)
                {
                    using (Utility.Messages msg = new Utility.Messages(result.Message.FirstOrDefault()==null||result.Message.FirstOrDefault()=="" ? "您没有导出资料的权限" : result.Message.FirstOrDefault(), false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                // bodyList holds only the page on screen, so the export contains those rows, not
                // every member.
                ExportExcelNPOI(bodyList, "会员信息");
            }
            catch (Exception ex)
            {
                Log.Info("会员导出" + ex.Message);
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="data">要导出的数据</param>
        /// <param name="title">标题</param>
        private void ExportExcelNPOI(List<Model.Baseinfo> data, string title = "")
        {
            // Lets the user pick an .xls path, then writes the records through ExcelHelperForCs.
            // Cancelling the file dialog exports nothing.
            Log.Info("导出会员信息");
            // Maps Baseinfo property names to column headers; only these seven properties are
            // written.
            var exportproperty = new Dictionary<string, string>
            {
                { "name", "会员姓名" },
                { "mc_sex", "性别" },
                { "membercard", "卡号" },
                { "phone", "手机" },
                { "birthday", "生日" },
                { "mc_hyfl", "等级" },
                { "mc_zk", "优惠" }
            };

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Export Excel File";
            // The default file name is the title followed by the current time to the second, so
            // repeated exports do not reuse a name.
            saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExcelHelperForCs.ExportToExcel<Model.Baseinfo>(data, exportproperty.ToList(), title, saveFileDialog.FileName);

                new Utility.Messages("导出成功！", false).ShowDialog();
            }
        }


        /// <summary>
        /// Opens the times-card purchase dialog; the details reload only on OK and when a cell has
        /// been clicked before.
        /// </summary>
        private void btnCKGM_Click(object sender, EventArgs e)
        {
            using (FrmMemberCKBuy frmCKbuy = new FrmMemberCKBuy(this._member))
            {
                if (frmCKbuy.ShowDialog(this) == DialogResult.OK && _label != null)
                {
                    ItemMember_Click(_label, null);
                }
            }
        }

        private void btnCKCK_Click(object sender, EventArgs e)
        {
            // The times-card dialog opens only when the member has at least one card; otherwise a
            // message says none are available.
            if (this._member.timescard != null && this._member.timescard.Count > 0)
            {
                using (FrmMemberCKCK frmCKck = new FrmMemberCKCK(this._member))
                {
                    if (frmCKck.ShowDialog(this) == DialogResult.OK && _label != null)
                    {
                        ItemMember_Click(_label, null);
                    }
                }
            }
            else
            {
                using (Utility.Messages msg = new Utility.Messages("当前没有可用的次卡", false))
                {
                    msg.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Points redemption: the 会员兑换 permission is checked first, then the member must have
        /// points enabled and a balance above zero.
        /// </summary>
        private void btn_dh_Click(object sender, EventArgs e)
        {
            var grant = grantBLL.IsGrant(BmFunction.会员兑换);
            if (!grant.Success && grant.Level == ErrorLevel.权限提示)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.会员兑换))
                {
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                }
            }
            else if (!grant.Success)
            {
                Messages msg = new Messages(grant.Message.FirstOrDefault(), false);
                msg.ShowDialog();
                return;
            }
            // flag_jf equal to 0 means the member has no points feature, so redemption stops here.
            if (this._member.baseinfo.flag_jf == 0)
            {
                using (Utility.Messages msg = new Utility.Messages("当前会员没有积分功能，不能兑换", true, false, null, null, 5, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (this._member.jf.jf_qm <= 0)
            {
                using (Utility.Messages msg = new Utility.Messages("没有满足兑换的条件", true, false, null, null, 5, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // The details reload after the dialog whatever its result, as long as a cell was
            // clicked before.
            using (FrmMemberDH frmDH = new FrmMemberDH(this._member))
            {
                frmDH.ShowDialog(this);
                if (_label != null)
                {
                    ItemMember_Click(_label, null);
                }
            }
        }

        /// <summary>
        /// Toggles the on-screen keyboard. An open keyboard is closed. The first time one is found,
        /// a fresh keyboard is still opened. Once first is false, finding one only closes it. With
        /// none open, a new one is always shown.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    item.Close();
                    if (first == false)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }

            frmKeyboard = new Utility.FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual    // 设定 FormInfo 的起始位置是自行设定
            };
            // Centers the keyboard horizontally and aligns its bottom with the form's: a 1296 px
            // form and an 800 px keyboard give x = 248 plus the form's left edge.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();

            // The keyboard is made topmost and focus goes back to the form, so the keys type into
            // the form's fields.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
        /// <summary>
        /// Closes every open keyboard window.
        /// </summary>
        private void close_key()
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    item.Close();
                }
            }
        }

        /// <summary>
        /// Reads a card and, when it returns non-empty data, puts it in the search box and
        /// searches. A failed read shows the reader's message, and exceptions are only logged.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            try
            {
                var ret = CardHelper.readCard();
                if (ret.Success)
                {
                    if (ret.Data != null && ret.Data.ToString() != "")
                    {
                        txtValue.Text = ret.Data.ToString();
                        btnSearch_Click(null, null);
                    }

                }
                else
                {
                    using (Utility.Messages msg = new Utility.Messages(ret.Message.FirstOrDefault(), true, false, null, null, 5, true))
                    {
                        msg.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// 会员升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_HyUpgrade_Click(object sender, EventArgs e)
        {
            // Paid upgrade; on OK the list is reloaded for the new grade before the details
            // refresh, as in btnEdit_Click.
            using (FrmMemberHyUpgradeNew frmMemberHyUpgradeNew = new FrmMemberHyUpgradeNew(this._member))
            {
                if (frmMemberHyUpgradeNew.ShowDialog(this) == DialogResult.OK)
                {
                    this.BindData();
                    this.RefreshMember();
                }
            }
        }
        /// <summary>
        /// 会员充值查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cz_flow_query_Click(object sender, EventArgs e)
        {
            // Switches to the report screen first, then opens its "menu10" report with the
            // selected member passed under the "member" key.
            MainController nav = new MainController();
            nav.FrmMain.Redirect(nav.FrmReport);
            if (nav.FrmReport is FrmReport frmReport)
            {
                Hashtable hs = new Hashtable();
                hs.Add("member", this._member);
                frmReport.selectreport("menu10", hs);
            }

        }
        /// <summary>
        /// Same checks as btn_dh_Click, under the same 会员兑换 permission, but opens the voucher
        /// redemption dialog instead.
        /// </summary>
        private void btn_dhq_Click(object sender, EventArgs e)
        {
            var grant = grantBLL.IsGrant(BmFunction.会员兑换);
            if (!grant.Success && grant.Level == ErrorLevel.权限提示)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.会员兑换))
                {
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                }
            }
            else if (!grant.Success)
            {
                Messages msg = new Messages(grant.Message.FirstOrDefault(), false);
                msg.ShowDialog();
                return;
            }
            if (this._member.baseinfo.flag_jf == 0)
            {
                using (Utility.Messages msg = new Utility.Messages("当前会员没有积分功能，不能兑换", true, false, null, null, 5, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            if (this._member.jf.jf_qm <= 0)
            {
                using (Utility.Messages msg = new Utility.Messages("没有满足兑换的条件", true, false, null, null, 5, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            using (FrmMemberDHQ frmDHQ=new FrmMemberDHQ(this._member))
            {
                frmDHQ.ShowDialog(this);
                if (_label != null)
                {
                    ItemMember_Click(_label, null);
                }
            }

        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list, search bar and action buttons on the left, and the detail
        /// panel on the right. It sizes the body panel that BuildBody measures, keeps the read-card
        /// panel hidden until FrmMemberlist_Load checks the setting, and wires the click handlers
        /// except the paging ones, which the constructor adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.containerBack = new System.Windows.Forms.Panel();
            this.detailBack = new System.Windows.Forms.Panel();
            this.notdetail = new System.Windows.Forms.Label();
            this.btn_HyUpgrade = new Utility.XLabel();
            this.btnCKCK = new System.Windows.Forms.Label();
            this.btnCKGM = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.hyckcount = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.hyYxq = new System.Windows.Forms.Label();
            this.hyDj = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.hyBirthday = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.hyYh = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.hyInfo = new System.Windows.Forms.Panel();
            this.btn_cz_flow_query = new Utility.XLabel();
            this.btn_flow_query = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.label22 = new System.Windows.Forms.Label();
            this.hyCard = new System.Windows.Forms.Label();
            this.hyPhone = new System.Windows.Forms.Label();
            this.hyName = new System.Windows.Forms.Label();
            this.hyPic = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_dh = new System.Windows.Forms.Label();
            this.btnQH = new System.Windows.Forms.Label();
            this.hyNl = new Utility.XLabel();
            this.btnJH = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblJc = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnCz = new System.Windows.Forms.Label();
            this.btnTk = new System.Windows.Forms.Label();
            this.btnTz = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.hyYe = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.hyJf = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hyyedetail = new System.Windows.Forms.Label();
            this.btn_dhq = new System.Windows.Forms.Label();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.headBack = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel4 = new Utility.XPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.panel_gotoshoping = new Utility.XPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtClean = new System.Windows.Forms.PictureBox();
            this.xLabel3 = new Utility.XLabel();
            this.lblDetail = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.containerBack.SuspendLayout();
            this.detailBack.SuspendLayout();
            this.hyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyPic)).BeginInit();
            this.bodyBack.SuspendLayout();
            this.bodys.SuspendLayout();
            this.page.SuspendLayout();
            this.headBack.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel_gotoshoping.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClean)).BeginInit();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerBack.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.containerBack.Controls.Add(this.detailBack);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.headBack);
            this.containerBack.Controls.Add(this.lblDetail);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(1294, 717);
            this.containerBack.TabIndex = 1;
            // 
            // detailBack
            // 
            this.detailBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.detailBack.BackColor = System.Drawing.Color.White;
            this.detailBack.Controls.Add(this.notdetail);
            this.detailBack.Controls.Add(this.btn_HyUpgrade);
            this.detailBack.Controls.Add(this.btnCKCK);
            this.detailBack.Controls.Add(this.btnCKGM);
            this.detailBack.Controls.Add(this.label16);
            this.detailBack.Controls.Add(this.hyckcount);
            this.detailBack.Controls.Add(this.label27);
            this.detailBack.Controls.Add(this.label1);
            this.detailBack.Controls.Add(this.label26);
            this.detailBack.Controls.Add(this.hyYxq);
            this.detailBack.Controls.Add(this.hyDj);
            this.detailBack.Controls.Add(this.label25);
            this.detailBack.Controls.Add(this.hyBirthday);
            this.detailBack.Controls.Add(this.label24);
            this.detailBack.Controls.Add(this.hyYh);
            this.detailBack.Controls.Add(this.label19);
            this.detailBack.Controls.Add(this.label13);
            this.detailBack.Controls.Add(this.label11);
            this.detailBack.Controls.Add(this.hyInfo);
            this.detailBack.Controls.Add(this.btn_dh);
            this.detailBack.Controls.Add(this.btnQH);
            this.detailBack.Controls.Add(this.hyNl);
            this.detailBack.Controls.Add(this.btnJH);
            this.detailBack.Controls.Add(this.label12);
            this.detailBack.Controls.Add(this.label17);
            this.detailBack.Controls.Add(this.lblJc);
            this.detailBack.Controls.Add(this.label18);
            this.detailBack.Controls.Add(this.btnCz);
            this.detailBack.Controls.Add(this.btnTk);
            this.detailBack.Controls.Add(this.btnTz);
            this.detailBack.Controls.Add(this.label8);
            this.detailBack.Controls.Add(this.label7);
            this.detailBack.Controls.Add(this.hyYe);
            this.detailBack.Controls.Add(this.label5);
            this.detailBack.Controls.Add(this.hyJf);
            this.detailBack.Controls.Add(this.label3);
            this.detailBack.Controls.Add(this.label2);
            this.detailBack.Controls.Add(this.panel1);
            this.detailBack.Controls.Add(this.hyyedetail);
            this.detailBack.Controls.Add(this.btn_dhq);
            this.detailBack.Location = new System.Drawing.Point(802, 54);
            this.detailBack.Name = "detailBack";
            this.detailBack.Size = new System.Drawing.Size(490, 660);
            this.detailBack.TabIndex = 1;
            // 
            // notdetail
            // 
            this.notdetail.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notdetail.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.notdetail.Image = Properties.Resources.member_detail;
            this.notdetail.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.notdetail.Location = new System.Drawing.Point(3, 3);
            this.notdetail.Name = "notdetail";
            this.notdetail.Padding = new System.Windows.Forms.Padding(0, 240, 0, 240);
            this.notdetail.Size = new System.Drawing.Size(490, 657);
            this.notdetail.TabIndex = 1;
            this.notdetail.Text = "点击左侧用户查看详情";
            this.notdetail.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btn_HyUpgrade
            // 
            this.btn_HyUpgrade._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_HyUpgrade._Border = 1;
            this.btn_HyUpgrade._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_HyUpgrade._ForeColor = System.Drawing.Color.White;
            this.btn_HyUpgrade._Radius = 1;
            this.btn_HyUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.btn_HyUpgrade.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_HyUpgrade.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_HyUpgrade.Location = new System.Drawing.Point(244, 227);
            this.btn_HyUpgrade.Name = "btn_HyUpgrade";
            this.btn_HyUpgrade.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_HyUpgrade.Size = new System.Drawing.Size(80, 33);
            this.btn_HyUpgrade.TabIndex = 36;
            this.btn_HyUpgrade.Text = "付费升级";
            this.btn_HyUpgrade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_HyUpgrade.Click += new System.EventHandler(this.btn_HyUpgrade_Click);
            // 
            // btnCKCK
            // 
            this.btnCKCK.BackColor = System.Drawing.Color.Transparent;
            this.btnCKCK.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCKCK.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnCKCK.Image = Properties.Resources.btn_border_xs;
            this.btnCKCK.Location = new System.Drawing.Point(397, 547);
            this.btnCKCK.Name = "btnCKCK";
            this.btnCKCK.Size = new System.Drawing.Size(80, 40);
            this.btnCKCK.TabIndex = 33;
            this.btnCKCK.Text = "查看";
            this.btnCKCK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCKCK.Click += new System.EventHandler(this.btnCKCK_Click);
            // 
            // btnCKGM
            // 
            this.btnCKGM.BackColor = System.Drawing.Color.Transparent;
            this.btnCKGM.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCKGM.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnCKGM.Image = Properties.Resources.btn_border_xs;
            this.btnCKGM.Location = new System.Drawing.Point(311, 547);
            this.btnCKGM.Name = "btnCKGM";
            this.btnCKGM.Size = new System.Drawing.Size(80, 40);
            this.btnCKGM.TabIndex = 34;
            this.btnCKGM.Text = "购买";
            this.btnCKGM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCKGM.Click += new System.EventHandler(this.btnCKGM_Click);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label16.Location = new System.Drawing.Point(14, 593);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(470, 1);
            this.label16.TabIndex = 32;
            // 
            // hyckcount
            // 
            this.hyckcount.AccessibleName = "nolang";
            this.hyckcount.AutoSize = true;
            this.hyckcount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyckcount.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.hyckcount.Location = new System.Drawing.Point(87, 555);
            this.hyckcount.Name = "hyckcount";
            this.hyckcount.Size = new System.Drawing.Size(39, 24);
            this.hyckcount.TabIndex = 30;
            this.hyckcount.Text = "0张";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label27.Location = new System.Drawing.Point(10, 541);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 50);
            this.label27.TabIndex = 31;
            this.label27.Text = "次卡";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label1.Location = new System.Drawing.Point(15, 382);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(470, 1);
            this.label1.TabIndex = 29;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label26.Location = new System.Drawing.Point(15, 327);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(470, 1);
            this.label26.TabIndex = 28;
            // 
            // hyYxq
            // 
            this.hyYxq.AccessibleName = "nolang";
            this.hyYxq.BackColor = System.Drawing.Color.Transparent;
            this.hyYxq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyYxq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyYxq.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.hyYxq.Location = new System.Drawing.Point(84, 349);
            this.hyYxq.Name = "hyYxq";
            this.hyYxq.Size = new System.Drawing.Size(292, 20);
            this.hyYxq.TabIndex = 1;
            this.hyYxq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyDj
            // 
            this.hyDj.AccessibleName = "nolang";
            this.hyDj.BackColor = System.Drawing.Color.Transparent;
            this.hyDj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyDj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyDj.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.hyDj.Location = new System.Drawing.Point(88, 235);
            this.hyDj.Name = "hyDj";
            this.hyDj.Size = new System.Drawing.Size(146, 20);
            this.hyDj.TabIndex = 1;
            this.hyDj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label25.Location = new System.Drawing.Point(15, 270);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(470, 1);
            this.label25.TabIndex = 27;
            // 
            // hyBirthday
            // 
            this.hyBirthday.AccessibleName = "nolang";
            this.hyBirthday.BackColor = System.Drawing.Color.Transparent;
            this.hyBirthday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyBirthday.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyBirthday.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.hyBirthday.Location = new System.Drawing.Point(88, 287);
            this.hyBirthday.Name = "hyBirthday";
            this.hyBirthday.Size = new System.Drawing.Size(107, 20);
            this.hyBirthday.TabIndex = 1;
            this.hyBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label24.Location = new System.Drawing.Point(8, 234);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(58, 21);
            this.label24.TabIndex = 26;
            this.label24.Text = "等级：";
            // 
            // hyYh
            // 
            this.hyYh.AccessibleName = "nolang";
            this.hyYh.BackColor = System.Drawing.Color.Transparent;
            this.hyYh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyYh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyYh.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.hyYh.Location = new System.Drawing.Point(391, 234);
            this.hyYh.Name = "hyYh";
            this.hyYh.Size = new System.Drawing.Size(95, 20);
            this.hyYh.TabIndex = 1;
            this.hyYh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label19.Location = new System.Drawing.Point(8, 349);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 21);
            this.label19.TabIndex = 11;
            this.label19.Text = "有效期：";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label13.Location = new System.Drawing.Point(17, 214);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(470, 1);
            this.label13.TabIndex = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label11.Location = new System.Drawing.Point(8, 287);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(58, 21);
            this.label11.TabIndex = 11;
            this.label11.Text = "生日：";
            // 
            // hyInfo
            // 
            this.hyInfo.BackColor = System.Drawing.Color.White;
            this.hyInfo.Controls.Add(this.btn_cz_flow_query);
            this.hyInfo.Controls.Add(this.btn_flow_query);
            this.hyInfo.Controls.Add(this.xLabel2);
            this.hyInfo.Controls.Add(this.xLabel1);
            this.hyInfo.Controls.Add(this.label22);
            this.hyInfo.Controls.Add(this.hyCard);
            this.hyInfo.Controls.Add(this.hyPhone);
            this.hyInfo.Controls.Add(this.hyName);
            this.hyInfo.Controls.Add(this.hyPic);
            this.hyInfo.Controls.Add(this.label9);
            this.hyInfo.Location = new System.Drawing.Point(5, 3);
            this.hyInfo.Name = "hyInfo";
            this.hyInfo.Size = new System.Drawing.Size(480, 197);
            this.hyInfo.TabIndex = 0;
            // 
            // btn_cz_flow_query
            // 
            this.btn_cz_flow_query._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_cz_flow_query._Border = 1;
            this.btn_cz_flow_query._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_cz_flow_query._ForeColor = System.Drawing.Color.White;
            this.btn_cz_flow_query._Radius = 1;
            this.btn_cz_flow_query.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cz_flow_query.BackColor = System.Drawing.Color.Transparent;
            this.btn_cz_flow_query.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_cz_flow_query.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_cz_flow_query.Location = new System.Drawing.Point(388, 149);
            this.btn_cz_flow_query.Name = "btn_cz_flow_query";
            this.btn_cz_flow_query.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_cz_flow_query.Size = new System.Drawing.Size(80, 40);
            this.btn_cz_flow_query.TabIndex = 16;
            this.btn_cz_flow_query.Text = "充值查询";
            this.btn_cz_flow_query.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_cz_flow_query.Click += new System.EventHandler(this.btn_cz_flow_query_Click);
            // 
            // btn_flow_query
            // 
            this.btn_flow_query._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_flow_query._Border = 1;
            this.btn_flow_query._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_flow_query._ForeColor = System.Drawing.Color.White;
            this.btn_flow_query._Radius = 1;
            this.btn_flow_query.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_flow_query.BackColor = System.Drawing.Color.Transparent;
            this.btn_flow_query.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_flow_query.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.btn_flow_query.Location = new System.Drawing.Point(388, 104);
            this.btn_flow_query.Name = "btn_flow_query";
            this.btn_flow_query.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_flow_query.Size = new System.Drawing.Size(80, 40);
            this.btn_flow_query.TabIndex = 15;
            this.btn_flow_query.Text = "消费查询";
            this.btn_flow_query.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_flow_query.Click += new System.EventHandler(this.btn_flow_query_Click);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel2._Border = 1;
            this.xLabel2._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 1;
            this.xLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel2.BackColor = System.Drawing.Color.Transparent;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.xLabel2.Location = new System.Drawing.Point(388, 57);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.xLabel2.Size = new System.Drawing.Size(80, 40);
            this.xLabel2.TabIndex = 14;
            this.xLabel2.Text = "编辑会员";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 1;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel1.BackColor = System.Drawing.Color.Transparent;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.xLabel1.Location = new System.Drawing.Point(388, 10);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.xLabel1.Size = new System.Drawing.Size(80, 40);
            this.xLabel1.TabIndex = 13;
            this.xLabel1.Text = "修改密码";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.btnUpdatepwd_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label22.Location = new System.Drawing.Point(151, 71);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(58, 21);
            this.label22.TabIndex = 12;
            this.label22.Text = "手机：";
            // 
            // hyCard
            // 
            this.hyCard.AccessibleName = "nolang";
            this.hyCard.AutoEllipsis = true;
            this.hyCard.BackColor = System.Drawing.Color.Transparent;
            this.hyCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyCard.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.hyCard.Location = new System.Drawing.Point(209, 121);
            this.hyCard.Name = "hyCard";
            this.hyCard.Size = new System.Drawing.Size(175, 20);
            this.hyCard.TabIndex = 1;
            this.hyCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyPhone
            // 
            this.hyPhone.AccessibleName = "nolang";
            this.hyPhone.AutoEllipsis = true;
            this.hyPhone.BackColor = System.Drawing.Color.Transparent;
            this.hyPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyPhone.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyPhone.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.hyPhone.Location = new System.Drawing.Point(209, 70);
            this.hyPhone.Name = "hyPhone";
            this.hyPhone.Size = new System.Drawing.Size(175, 23);
            this.hyPhone.TabIndex = 1;
            this.hyPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyName
            // 
            this.hyName.AccessibleName = "nolang";
            this.hyName.AutoEllipsis = true;
            this.hyName.BackColor = System.Drawing.Color.Transparent;
            this.hyName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hyName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.hyName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hyName.Location = new System.Drawing.Point(151, 31);
            this.hyName.Name = "hyName";
            this.hyName.Size = new System.Drawing.Size(233, 23);
            this.hyName.TabIndex = 1;
            this.hyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyPic
            // 
            this.hyPic.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.hyPic.BackgroundImage = Properties.Resources.hy_header;
            this.hyPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hyPic.ErrorImage = Properties.Resources.hy_header;
            this.hyPic.Location = new System.Drawing.Point(7, 9);
            this.hyPic.Name = "hyPic";
            this.hyPic.Size = new System.Drawing.Size(125, 180);
            this.hyPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.hyPic.TabIndex = 0;
            this.hyPic.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label9.Location = new System.Drawing.Point(151, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 21);
            this.label9.TabIndex = 11;
            this.label9.Text = "卡号：";
            // 
            // btn_dh
            // 
            this.btn_dh.BackColor = System.Drawing.Color.Transparent;
            this.btn_dh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_dh.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btn_dh.Image = Properties.Resources.btn_border_xs;
            this.btn_dh.Location = new System.Drawing.Point(311, 434);
            this.btn_dh.Name = "btn_dh";
            this.btn_dh.Size = new System.Drawing.Size(80, 40);
            this.btn_dh.TabIndex = 23;
            this.btn_dh.Text = "兑换商品";
            this.btn_dh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_dh.Click += new System.EventHandler(this.btn_dh_Click);
            // 
            // btnQH
            // 
            this.btnQH.BackColor = System.Drawing.Color.Transparent;
            this.btnQH.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnQH.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnQH.Image = Properties.Resources.btn_border_xs;
            this.btnQH.Location = new System.Drawing.Point(397, 603);
            this.btnQH.Name = "btnQH";
            this.btnQH.Size = new System.Drawing.Size(80, 40);
            this.btnQH.TabIndex = 21;
            this.btnQH.Text = "取货";
            this.btnQH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQH.Click += new System.EventHandler(this.btnQH_Click);
            // 
            // hyNl
            // 
            this.hyNl._BackColor = System.Drawing.Color.White;
            this.hyNl._Border = 1;
            this.hyNl._BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.hyNl._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.hyNl._Radius = 23;
            this.hyNl.AutoSize = true;
            this.hyNl.BackColor = System.Drawing.Color.Transparent;
            this.hyNl.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyNl.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.hyNl.Location = new System.Drawing.Point(201, 287);
            this.hyNl.Name = "hyNl";
            this.hyNl.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.hyNl.Size = new System.Drawing.Size(47, 27);
            this.hyNl.TabIndex = 1;
            this.hyNl.Text = "公历";
            this.hyNl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnJH
            // 
            this.btnJH.BackColor = System.Drawing.Color.Transparent;
            this.btnJH.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnJH.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnJH.Image = Properties.Resources.btn_border_xs;
            this.btnJH.Location = new System.Drawing.Point(311, 603);
            this.btnJH.Name = "btnJH";
            this.btnJH.Size = new System.Drawing.Size(80, 40);
            this.btnJH.TabIndex = 22;
            this.btnJH.Text = "寄货";
            this.btnJH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnJH.Click += new System.EventHandler(this.btnJH_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label12.Location = new System.Drawing.Point(14, 688);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(500, 1);
            this.label12.TabIndex = 20;
            this.label12.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label17.Location = new System.Drawing.Point(331, 232);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(58, 21);
            this.label17.TabIndex = 11;
            this.label17.Text = "优惠：";
            // 
            // lblJc
            // 
            this.lblJc.AccessibleName = "nolang";
            this.lblJc.AutoSize = true;
            this.lblJc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJc.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.lblJc.Location = new System.Drawing.Point(87, 611);
            this.lblJc.Name = "lblJc";
            this.lblJc.Size = new System.Drawing.Size(39, 24);
            this.lblJc.TabIndex = 18;
            this.lblJc.Text = "0项";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label18.Location = new System.Drawing.Point(10, 597);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 50);
            this.label18.TabIndex = 19;
            this.label18.Text = "寄存";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCz
            // 
            this.btnCz.BackColor = System.Drawing.Color.Transparent;
            this.btnCz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCz.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnCz.Image = Properties.Resources.btn_border_xs;
            this.btnCz.Location = new System.Drawing.Point(397, 490);
            this.btnCz.Name = "btnCz";
            this.btnCz.Size = new System.Drawing.Size(80, 40);
            this.btnCz.TabIndex = 13;
            this.btnCz.Text = "充值";
            this.btnCz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCz.Click += new System.EventHandler(this.btnCz_Click);
            // 
            // btnTk
            // 
            this.btnTk.BackColor = System.Drawing.Color.Transparent;
            this.btnTk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTk.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnTk.Image = Properties.Resources.btn_border_xs;
            this.btnTk.Location = new System.Drawing.Point(311, 490);
            this.btnTk.Name = "btnTk";
            this.btnTk.Size = new System.Drawing.Size(80, 40);
            this.btnTk.TabIndex = 13;
            this.btnTk.Text = "退卡";
            this.btnTk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTk.Click += new System.EventHandler(this.btnTk_Click);
            // 
            // btnTz
            // 
            this.btnTz.BackColor = System.Drawing.Color.Transparent;
            this.btnTz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTz.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnTz.Image = Properties.Resources.btn_border_xs;
            this.btnTz.Location = new System.Drawing.Point(397, 434);
            this.btnTz.Name = "btnTz";
            this.btnTz.Size = new System.Drawing.Size(80, 40);
            this.btnTz.TabIndex = 13;
            this.btnTz.Text = "调整";
            this.btnTz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTz.Click += new System.EventHandler(this.btnTz_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label8.Location = new System.Drawing.Point(14, 536);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(470, 1);
            this.label8.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label7.Location = new System.Drawing.Point(14, 482);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(470, 1);
            this.label7.TabIndex = 9;
            // 
            // hyYe
            // 
            this.hyYe.AutoSize = true;
            this.hyYe.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyYe.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.hyYe.Location = new System.Drawing.Point(87, 498);
            this.hyYe.Name = "hyYe";
            this.hyYe.Size = new System.Drawing.Size(47, 24);
            this.hyYe.TabIndex = 6;
            this.hyYe.Text = "0.00";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label5.Location = new System.Drawing.Point(10, 484);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 50);
            this.label5.TabIndex = 6;
            this.label5.Text = "余额";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hyJf
            // 
            this.hyJf.AutoSize = true;
            this.hyJf.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyJf.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.hyJf.Location = new System.Drawing.Point(87, 442);
            this.hyJf.Name = "hyJf";
            this.hyJf.Size = new System.Drawing.Size(21, 24);
            this.hyJf.TabIndex = 6;
            this.hyJf.Text = "0";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label3.Location = new System.Drawing.Point(10, 428);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 50);
            this.label3.TabIndex = 6;
            this.label3.Text = "积分";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label2.Location = new System.Drawing.Point(31, 396);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 22);
            this.label2.TabIndex = 6;
            this.label2.Text = "账户信息";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.panel1.Location = new System.Drawing.Point(19, 396);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(6, 22);
            this.panel1.TabIndex = 5;
            // 
            // hyyedetail
            // 
            this.hyyedetail.AccessibleName = "nolang";
            this.hyyedetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyyedetail.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.hyyedetail.Location = new System.Drawing.Point(200, 491);
            this.hyyedetail.Name = "hyyedetail";
            this.hyyedetail.Size = new System.Drawing.Size(111, 39);
            this.hyyedetail.TabIndex = 35;
            this.hyyedetail.Text = "正常:0.00 \r\n赠送:0.00 ";
            // 
            // btn_dhq
            // 
            this.btn_dhq.BackColor = System.Drawing.Color.Transparent;
            this.btn_dhq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_dhq.ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btn_dhq.Image = Properties.Resources.btn_border_xs;
            this.btn_dhq.Location = new System.Drawing.Point(225, 434);
            this.btn_dhq.Name = "btn_dhq";
            this.btn_dhq.Size = new System.Drawing.Size(80, 40);
            this.btn_dhq.TabIndex = 37;
            this.btn_dhq.Text = "兑换券";
            this.btn_dhq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_dhq.Click += new System.EventHandler(this.btn_dhq_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyBack.BackColor = System.Drawing.Color.White;
            this.bodyBack.Controls.Add(this.keyboard);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Controls.Add(this.page);
            this.bodyBack.Location = new System.Drawing.Point(0, 124);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(796, 590);
            this.bodyBack.TabIndex = 1;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(30, 548);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 23;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(15, 0);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(778, 534);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(775, 531);
            this.body.TabIndex = 11;
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(694, 540);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 38);
            this.page.TabIndex = 12;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 26);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyNext.BackColor = System.Drawing.Color.Transparent;
            this.bodyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyNext.Image = Properties.Resources.page_down;
            this.bodyNext.Location = new System.Drawing.Point(46, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 36);
            this.bodyNext.TabIndex = 0;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Image = Properties.Resources.page_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 36);
            this.bodyPrevious.TabIndex = 0;
            // 
            // headBack
            // 
            this.headBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headBack.BackColor = System.Drawing.Color.White;
            this.headBack.Controls.Add(this.flowLayoutPanel1);
            this.headBack.Controls.Add(this.xPanel3);
            this.headBack.Location = new System.Drawing.Point(0, 54);
            this.headBack.Name = "headBack";
            this.headBack.Size = new System.Drawing.Size(796, 71);
            this.headBack.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.xPanel4);
            this.flowLayoutPanel1.Controls.Add(this.xPanel1);
            this.flowLayoutPanel1.Controls.Add(this.panel_gotoshoping);
            this.flowLayoutPanel1.Controls.Add(this.xPanel2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(287, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(418, 54);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.FromArgb(221, 242, 234);
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel4._Radius = 8;
            this.xPanel4.Controls.Add(this.label4);
            this.xPanel4.Location = new System.Drawing.Point(3, 3);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(87, 42);
            this.xPanel4.TabIndex = 7;
            this.xPanel4.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label4.Image = Properties.Resources.btn_hycard;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 42);
            this.label4.TabIndex = 2;
            this.label4.Text = "   读卡F2";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(253, 243, 230);
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(241, 171, 66);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.label20);
            this.xPanel1.Location = new System.Drawing.Point(96, 3);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(115, 42);
            this.xPanel1.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(241, 171, 66);
            this.label20.Image = Properties.Resources.icon_hy_add;
            this.label20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Location = new System.Drawing.Point(8, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(107, 42);
            this.label20.TabIndex = 2;
            this.label20.Text = "   新增会员";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panel_gotoshoping
            // 
            this.panel_gotoshoping._BackColor = System.Drawing.Color.FromArgb(241, 171, 66);
            this.panel_gotoshoping._Border = 0;
            this.panel_gotoshoping._BorderColor = System.Drawing.Color.White;
            this.panel_gotoshoping._Radius = 8;
            this.panel_gotoshoping.Controls.Add(this.label15);
            this.panel_gotoshoping.Location = new System.Drawing.Point(217, 3);
            this.panel_gotoshoping.Name = "panel_gotoshoping";
            this.panel_gotoshoping.Size = new System.Drawing.Size(115, 42);
            this.panel_gotoshoping.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Image = Properties.Resources.icon_shopint;
            this.label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Location = new System.Drawing.Point(11, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 42);
            this.label15.TabIndex = 1;
            this.label15.Text = "  去消费";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label15.Click += new System.EventHandler(this.btn_gotoshoping_Click);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.label21);
            this.xPanel2.Location = new System.Drawing.Point(338, 3);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(73, 42);
            this.xPanel2.TabIndex = 5;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Image = Properties.Resources.icon_hy_out;
            this.label21.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Location = new System.Drawing.Point(8, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(63, 42);
            this.label21.TabIndex = 1;
            this.label21.Text = "  导出";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label21.Click += new System.EventHandler(this.label21_Click);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(30, 180, 185);
            this.xPanel3._Radius = 10;
            this.xPanel3.Controls.Add(this.lblTips);
            this.xPanel3.Controls.Add(this.txtValue);
            this.xPanel3.Controls.Add(this.txtClean);
            this.xPanel3.Controls.Add(this.xLabel3);
            this.xPanel3.Location = new System.Drawing.Point(10, 14);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(268, 42);
            this.xPanel3.TabIndex = 3;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(18, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(189, 40);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "请输入会员卡号/手机号";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(9, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(166, 22);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // txtClean
            // 
            this.txtClean.BackgroundImage = Properties.Resources.txtclean;
            this.txtClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtClean.Location = new System.Drawing.Point(181, 11);
            this.txtClean.Name = "txtClean";
            this.txtClean.Size = new System.Drawing.Size(24, 24);
            this.txtClean.TabIndex = 2;
            this.txtClean.TabStop = false;
            this.txtClean.Click += new System.EventHandler(this.txtClean_Click);
            // 
            // xLabel3
            // 
            this.xLabel3._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel3._Border = 1;
            this.xLabel3._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel3._ForeColor = System.Drawing.Color.White;
            this.xLabel3._Radius = 10;
            this.xLabel3.BackColor = System.Drawing.Color.Transparent;
            this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel3.Location = new System.Drawing.Point(214, 0);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(54, 42);
            this.xLabel3.TabIndex = 0;
            this.xLabel3.Text = "搜索";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel3.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblDetail
            // 
            this.lblDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetail.BackColor = System.Drawing.Color.White;
            this.lblDetail.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDetail.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblDetail.Location = new System.Drawing.Point(802, 0);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(491, 51);
            this.lblDetail.TabIndex = 1;
            this.lblDetail.Text = "会员详情";
            this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHead
            // 
            this.lblHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead.BackColor = System.Drawing.Color.White;
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(796, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "会员列表 ";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmMemberList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1296, 718);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberList";
            this.Text = "会员列表";
            this.Load += new System.EventHandler(this.FrmMemberlist_Load);
            this.containerBack.ResumeLayout(false);
            this.detailBack.ResumeLayout(false);
            this.detailBack.PerformLayout();
            this.hyInfo.ResumeLayout(false);
            this.hyInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyPic)).EndInit();
            this.bodyBack.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.headBack.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.panel_gotoshoping.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClean)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
