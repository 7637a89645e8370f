/*
 * Runs a dialog for choosing promotion gifts. The caller passes Largess rules, its current Line
 * list and a Member. BuildBody turns the rules into one block per ls_dh, a title row per Largess
 * and a selectable row per gift item. Clicks, the check box, the +/- buttons, the keyboard and the
 * search box all change counts through Click_Sl or SearchSp; these find their data through the
 * control tree, where a row's Tag holds its LargessItems and the parent panel's Tag holds its
 * Largess. Confirming turns every positive count into a new Line, reapportions yh_je through
 * checkdata, appends the lines to the shared list and runs a stock check before closing with OK.
 * Cancelling zeroes all counts and clears promotion fields on linked lines.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using Utility.Common;

namespace UI
{
    public class FrmMz : FormBase
    {
        private Member _member;
        /// <summary>
        /// Gift rules shown in the dialog. Their LargessItems counts are changed in place, and
        /// checkdata(true) zeroes them on cancel, so the caller's objects carry the final selection
        /// after the form closes.
        /// </summary>
        private List<Largess> _largesses;
        /// <summary>
        /// Used only to load the promotion record whose condition fields give each rule's threshold
        /// in the title rows.
        /// </summary>
        private Tb_PromoteBLL bll = new Tb_PromoteBLL();
        /// <summary>
        /// Product lookup result. It is overwritten for each Largess in BuildBody and again for
        /// each Largess in btn_xf_Click, and each use reads it right after its own query.
        /// </summary>
        private List<Tb_Shopsp_Query> list_sp;

        /// <summary>
        /// The row panel that is currently highlighted. Up, Down, Space and the keypad + and - keys
        /// act on it. BuildBody sets it to the first row built.
        /// </summary>
        private FlowLayoutPanel _select_panel;
        /// <summary>
        /// Holds the same list object the caller passed, so lines added, removed or edited here
        /// change the caller's list directly.
        /// </summary>
        private List<Line> _lines = new List<Line>();

        /// <summary>
        /// Blocks a second confirm while btn_xf_Click waits for the stock check. It is cleared on
        /// the failure path and before the form closes.
        /// </summary>
        private bool is_exec = false;

        private System.ComponentModel.IContainer components = null;
        private Panel containerBack;
        private Label lblHead;
        private Panel bodyBack;
        private FlowLayoutPanel body;
        private Panel bodys;
        private Label btnExit;
        private XLabel btn_xf;
        private XPanel searchBox;
        private TextBox txbFoodName;
        private PictureBox searchClean1;
        private Label label1;

        public delegate void TransfDelegate(List<Line> lines);

        /// <summary>
        /// Raised once per confirm with the newly built gift lines. At that point they have no xh
        /// numbers yet and have not been added to _lines.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Only stores references to the arguments. No rows exist until the Load handler calls
        /// BuildBody.
        /// </summary>
        public FrmMz(List<Largess> largesses, List<Line> lines, Member member)
        {
            this._Radius = 15;
            InitializeComponent();
            this._largesses = largesses;
            this._lines = lines;
            this._member = member;
        }
        /// <summary>
        /// Undocks body and sets its height from its own client area before building, because
        /// BuildBody derives every row width from body.Width.
        /// </summary>
        private void FrmMz_Load(object sender, EventArgs e)
        {
            body.Dock = DockStyle.None;
            body.Width = body.Width;
            body.Height = body.ClientSize.Height;
            BuildBody(body);
            PanelScrollHelper.InitializePanelScroll(body);
        }


        /// <summary>
        /// Rows are created in nested order: a placard per promotion document, a rule panel per
        /// rule number, a title row per Largess, and up to 20 gift rows per Largess. The first row
        /// overall becomes the selected row.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body)
        {
            // Rows are built only into an empty body, so a repeated call does nothing.
            if (body.Controls.Count > 0) { return; }
            body.Controls.Clear();
            int radius = 60;
            int willH = 59;
            // Example: with body 764 pixels wide and a 17-pixel scrollbar, width is 764 - 17 - 15
            // = 732, which every row and label size below is scaled from.
            int width = body.Width - (SystemInformation.VerticalScrollBarWidth) - 15;
            int count_content = 0;
            // Numbers the placard headers 1, 2, 3 and so on across all documents.
            int SumRow = 1;//计数

            // Sorting by li_rule_xh descending before grouping by ls_dh puts each document's
            // highest rule number first, because GroupBy keeps source order both across and inside
            // groups.
            foreach (var i in _largesses.OrderByDescending(a => a.li_rule_xh).GroupBy(a => a.ls_dh))
            {//以促销单据分组
                // Getbyid returns a sequence. Only the first element's condition fields are read
                // below.
                var tb_promote = bll.Getbyid(i.FirstOrDefault().ls_dh);//获取促销单
                FlowLayoutPanel panel_placard = new FlowLayoutPanel
                {
                    Name = "panel_group",
                    AutoSize = true,
                    Width = width,
                };
                Label headLable = new Label()
                {
                    Name = "headLable",
                    Margin = new Padding(0),
                    ForeColor = Color.FromArgb(30, 180, 152),
                    Location = new Point(0, 1),
                    Size = new Size(width, radius),
                    Visible = true,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    Text = $"{SumRow++}、{LangUtil.GetLanguageText("本次购买已满足促销活动")}：" +
                    $"[{i.FirstOrDefault().ls_cx_rule_name}]",
                    TextAlign = ContentAlignment.MiddleLeft
                };
                panel_placard.Controls.Add(headLable);
                // Only the first Largess of the document decides whether the red one-rule-only tip
                // is shown.
                if (i.FirstOrDefault().strategy=="man")
                {//如果规则分类是买满需要提示说明
                    Label label_tip = new Label()
                    {
                        Name = "tip",
                        Margin = new Padding(0),
                        ForeColor = Color.Red,
                        Location = new Point(0, 1),
                        AutoSize = true,
                        Visible = true,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        Text = LangUtil.GetLanguageText("注:如同时满足多个买满规则时,只可选择其中一个规则内的商品") ?? "",
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    panel_placard.Controls.Add(label_tip);
                }
                // Counts rows built for this document. Only the document's first row can be
                // auto-filled below.
                int count_group = 0;
                // One panel_rule per rule number inside the document. Each Largess in it adds a
                // title row followed by its gift rows.
                foreach (var rule_group in i.GroupBy(a => a.li_rule_xh))
                {
                    FlowLayoutPanel panel_rule = new FlowLayoutPanel()
                    {
                        Name = "panel_rule",
                        AutoSize = true,
                        Width = width,
                    };
                    foreach (var sps in rule_group)
                    {
                        FlowLayoutPanel panel_title = new FlowLayoutPanel()
                        {
                            Name = "headruletitle",
                            Margin = new Padding(0),
                            ForeColor = Color.Black,
                            Location = new Point(0, 1),
                            Size = new Size(width, radius),
                            Visible = true,
                            BackColor = Color.FromArgb(242, 242, 242),
                            Padding = new Padding(3, 20, 3, 20),
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                        };
                        // "man" and "mei" each get their own word. Any other strategy value falls
                        // back to the third word.
                        string reslut = sps.strategy == "man" ? LangUtil.GetLanguageText("买满") :    //买满
                            sps.strategy == "mei" ? LangUtil.GetLanguageText("每满") : LangUtil.GetLanguageText("消费");  //每满 消费
                        // Picks condition_1 for rule 1, condition_2 for rule 2 and condition_3 for
                        // any other rule number. For example, rule 2 with condition_2 "200" shows
                        // 200. A failed parse leaves jine at 0.
                        decimal.TryParse(sps.li_rule_xh == 1 ? tb_promote.FirstOrDefault().condition_1 :  //买满条件1 
                            sps.li_rule_xh == 2 ? tb_promote.FirstOrDefault().condition_2 :          //买满条件2
                            tb_promote.FirstOrDefault().condition_3,                                //买满条件3                      
                            out decimal jine);
                        panel_rule.Controls.Add(panel_title);
                        panel_title.Controls.Add(new Label()
                        {
                            Name = "headruletitle",
                            Margin = new Padding(0),
                            ForeColor = Color.FromArgb(51, 51, 51),
                            Location = new Point(0, 1),
                            AutoSize = true,
                            Visible = true,
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            Text = $"{reslut}{jine.Digit(_je_digit)}{LangUtil.GetLanguageText("可任选赠品数量为")}：{sps.id_sl_largess},{LangUtil.GetLanguageText("已选")}:",
                            TextAlign = ContentAlignment.MiddleLeft
                        });
                        // Lable_yxsl starts at 0 and is rewritten with the Largess's summed counts
                        // whenever a quantity changes. Handlers find it by this exact name.
                        panel_title.Controls.Add(new Label()
                        {
                            Name = "Lable_yxsl",
                            Margin = new Padding(0),
                            ForeColor = Color.FromArgb(51, 51, 51),
                            Location = new Point(0, 1),
                            AutoSize = true,
                            Visible = true,
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            Text = "0",
                            TextAlign = ContentAlignment.MiddleLeft
                        });
                        // Keeps the first entry for each id_sp. For example, ids A, B, A become A,
                        // B.
                        List<LargessItems> LargessDetails1 = sps.LargessDetails.Where((x, ii) => sps.LargessDetails.FindIndex(s => s.id_sp == x.id_sp) == ii).ToList();
                        StringBuilder sbb1 = new StringBuilder();

                        // Only the first 20 distinct ids are put into the product query.
                        int count_limit = 0;
                        foreach (var i1 in LargessDetails1)
                        {
                            count_limit++;
                            if (count_limit>20) break;                            
                            sbb1.Append("'" + i1.id_sp + "',");
                        }
                        // The trailing empty literal closes the list. Ids A and B give 'A','B',''
                        // and no ids give just '', so the IN clause is never empty.
                        sbb1.Append("''");

                        var ht = new Hashtable
                        {
                            ["___"] = SCBuild.Text($"a.id_sp in ({sbb1})")
                        };
                        list_sp = new Tb_ShopspBLL().Search(ht);
                        int count_content_limit = 0;
                        // Walks the full detail list rather than the distinct one and stops after
                        // 20 entries. A detail with no matching product gets no row.
                        foreach (var Largesssp in sps.LargessDetails)
                        {
                            count_content_limit++;
                            if (count_content_limit>20) break;
                            var detail = list_sp.FirstOrDefault(a => a.id_sp == Largesssp.id_sp);
                            if (detail == null) { continue; }
                            // AccessibleName content_N uses the running count across all
                            // documents. KeyDown_UpOrDown parses that N to find the neighbouring
                            // row.
                            FlowLayoutPanel panel_content = new FlowLayoutPanel()
                            {
                                Name = "content",
                                Margin = new Padding(0),
                                Location = new Point(0, 1),
                                Size = new Size(width, radius),
                                Visible = true,
                                AccessibleName = "content_" + count_content
                            };
                            // Column widths are fractions of width: 0.03, 0.2, 0.28, 0.12, 0.12,
                            // 0.06, 0.12 and 0.06, which add up to 0.99 of the row. At width 732,
                            // bm gets 146 pixels.
                            CheckBox ck = new CheckBox()
                            {
                                Name = "ck",
                                Size = new Size((int)(width * (0.03)), willH)
                            };
                            Label bm = new Label()
                            {
                                Name = "bm",
                                Margin = new Padding(0),
                                BackColor = Color.Transparent,
                                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                Size = new Size((int)(width * (0.2)), willH),
                                Text = detail.bm,
                                TextAlign = ContentAlignment.MiddleLeft

                            };
                            Label mc = new Label()
                            {
                                AccessibleName = "nolang",
                                Name = "mc",
                                Margin = new Padding(0),
                                BackColor = Color.Transparent,
                                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                Size = new Size((int)(width * (0.28)), willH),
                                Text = detail.mc,
                                TextAlign = ContentAlignment.MiddleLeft
                            };
                            Label dw = new Label()
                            {
                                Name = "dw",
                                Margin = new Padding(0),
                                BackColor = Color.Transparent,
                                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                Size = new Size((int)(width * (0.12)), willH),
                                Text = detail.dw,
                                TextAlign = ContentAlignment.MiddleCenter
                            };
                            // Shows the Largess's id_dj_largess, so every row of the same Largess
                            // shows the same value.
                            Label je = new Label()
                            {
                                Name = "je",
                                Margin = new Padding(0),
                                BackColor = Color.Transparent,
                                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                Size = new Size((int)(width * (0.12)), willH),
                                Text = sps.id_dj_largess.Digit(_dj_digit).ToString(),
                                TextAlign = ContentAlignment.MiddleCenter
                            };
                            // The minus button is a square of side width*0.06 with its radius
                            // equal to that side, and it starts greyed because the count starts at
                            // 0.
                            XLabel btn_cutdown = new XLabel()
                            {
                                _Radius = (int)(width * (0.06)),
                                _BorderColor = Color.FromArgb(188, 188, 188),
                                _Border = 1,
                                Name = "btn_cutdown",
                                Margin = new Padding(0, 13, 0, 5),
                                BackColor = Color.Transparent,
                                Size = new Size((int)(width * 0.06), (int)(width * 0.06)),
                                Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel),
                                _ForeColor = Color.FromArgb(188, 188, 188),
                                Text = "-",
                                TextAlign = ContentAlignment.MiddleCenter

                            };
                            Label dhsl = new Label()
                            {
                                Name = "dhsl",
                                Margin = new Padding(0),
                                BackColor = Color.Transparent,
                                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                Size = new Size((int)(width * (0.12)), willH),
                                Text = "0",
                                TextAlign = ContentAlignment.MiddleCenter
                            };
                            XLabel btn_add = new XLabel()
                            {
                                _Radius = (int)(width * (0.06)),
                                _BorderColor = Color.FromArgb(30, 180, 152),
                                _Border = 1,
                                Name = "btn_add",
                                Margin = new Padding(0, 13, 0, 5),
                                _BackColor = Color.FromArgb(232, 251, 245),
                                Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel),
                                _ForeColor = Color.FromArgb(30, 180, 152),
                                Size = new Size((int)(width * (0.06)), (int)(width * 0.06)),
                                Text = "+",
                                TextAlign = ContentAlignment.MiddleCenter
                            };
                            Label xyline = new Label()
                            {
                                Name = "line",
                                Margin = new Padding(0),
                                Size = new Size(width, 1),
                                BackColor = Color.FromArgb(215, 215, 215)
                            };

                            panel_content.Controls.Add(ck);
                            panel_content.Controls.Add(bm);
                            panel_content.Controls.Add(mc);
                            panel_content.Controls.Add(dw);
                            panel_content.Controls.Add(je);
                            panel_content.Controls.Add(btn_cutdown);
                            panel_content.Controls.Add(dhsl);
                            panel_content.Controls.Add(btn_add);
                            panel_content.Controls.Add(xyline);

                            // The rule panel and placard are added inside the row loop. A rule or
                            // document whose details all lack products therefore never appears in
                            // body.
                            panel_rule.Controls.Add(panel_content);
                            panel_placard.Controls.Add(panel_rule);
                            body.Controls.Add(panel_placard);

                            // Click_Sl, Ck_Click and SearchSp read and write this row's count
                            // through this Tag.
                            panel_content.Tag = Largesssp;    //赠品信息保存
                            // Handlers are attached before the preset below, so the preset's Text
                            // change fires Dhsl_TextChanged, which ticks the box and colours the
                            // minus button.
                            btn_cutdown.Click += Btn_DhSl_Click;
                            btn_add.Click += Btn_DhSl_Click;
                            dhsl.TextChanged += Dhsl_TextChanged;
                            ck.Click += Ck_Click;
                            bm.Click += Bm_Click;
                            mc.Click += Bm_Click;
                            dw.Click += Bm_Click;
                            je.Click += Bm_Click;
                            dhsl.Click += Bm_Click;

                            // A document's first row is filled to the full cap when its Largess
                            // has exactly one detail and id_dj_largess is 0. For example, a cap of
                            // 2 shows 2 and stores 2 in the detail.
                            if (count_group == 0 && sps.LargessDetails.Count == 1 && sps.id_dj_largess == 0)
                            {
                                Largesssp.sl = sps.id_sl_largess;
                                dhsl.Text = sps.id_sl_largess.ToString();
                            }
                            // Selects and highlights the very first row built in the whole dialog.
                            if (count_content == 0)
                            {
                                Bm_Click(bm, null);
                            }
                            count_content++;
                            count_group++;
                        }
                        // panel_rule.Tag ends up holding the last Largess of the rule group.
                        // Click_Sl and SearchSp read it as the Largess for every row in that
                        // panel.
                        panel_placard.Tag = i;
                        panel_rule.Tag = sps;
                    }
                }
            }
        }
        //兑换数量变化时切换按钮样式及选中状态
        private void Dhsl_TextChanged(object sender, EventArgs e)
        {
            // Restyles the row after its count text changes. A count of 0 or less greys the minus
            // button and unticks the box, and any positive count gives it the plus button's
            // colours and ticks the box. The text is read with int.Parse.
            Control ctl = sender as Control;
            XLabel cutdown = ctl.Parent.Controls.Find("btn_cutdown", true).FirstOrDefault() as XLabel;
            CheckBox ck = ctl.Parent.Controls.Find("ck", true).FirstOrDefault() as CheckBox;
            if (int.Parse(ctl.Text) <= 0)
            {
                cutdown._BackColor = Color.Transparent;
                cutdown._ForeColor = Color.FromArgb(188, 188, 188);
                cutdown._BorderColor = Color.FromArgb(188, 188, 188);
                ck.Checked = false;
                return;
            }
            cutdown._BackColor = Color.FromArgb(232, 251, 245);
            cutdown._ForeColor = Color.FromArgb(30, 180, 152);
            cutdown._BorderColor = Color.FromArgb(30, 180, 152);
            ck.Checked = true;
        }
        //点击商品选中
        private void Ck_Click(object sender, EventArgs e)
        {
            // The CheckBox has already flipped Checked before Click fires. Ticking tries to add
            // one through Click_Sl and reverts the tick if that is refused. Unticking zeroes the
            // row and refreshes the total.
            CheckBox ck = sender as CheckBox;
            XLabel add = ck.Parent.Controls.Find("btn_add", true).FirstOrDefault() as XLabel;
            Label lable_dhsl = ck.Parent.Controls.Find("dhsl", true).FirstOrDefault() as Label;
            if (ck.Checked)
            {
                if (!Click_Sl(add))
                {
                    ck.Checked = false; return;
                }
            }
            else
            {
                // Setting the text fires Dhsl_TextChanged, which greys the minus button for the
                // zero count.
                lable_dhsl.Text = "0";                                                  //清空兑换数量
                (add.Parent.Tag as LargessItems).sl = 0;                              //清除赠品数量
                var panel = add.Parent.Parent as Panel;
                Largess item = panel.Tag as Largess;
                var lable_yxsl = add.Parent.Parent.Controls.Find("Lable_yxsl", true).FirstOrDefault() as Label;
                lable_yxsl.Text = item.LargessDetails.Sum(a => a.sl).ToString();
            }
        }
        //点击-或+
        private void Btn_DhSl_Click(object sender, EventArgs e)
        {
            // Both buttons share Click_Sl, which tells them apart by control Name.
            Click_Sl(sender);
        }
        //点击加减选择
        private bool Click_Sl(object sender)
        {
            // Returns true only when the row's count actually changed. The sender's parent is the
            // row panel, and the grandparent is the rule panel tagged with the Largess.
            var ctl = sender as Control;
            Control ctl_num = ctl.Parent.Controls.Find("dhsl", true).FirstOrDefault();                   //兑换数量
            if (ctl_num == null) { return false; }
            var panel = ctl.Parent.Parent as Panel;
            Largess item = panel.Tag as Largess;
            LargessItems sps = ctl.Parent.Tag as LargessItems;
            if (item == null) { return false; }
            //控制不同买满赠品规则只能选一个，多个对应不同排序的规则里面的赠品
            if (_largesses.Any(a => a.strategy == "man" && a.ls_dh == item.ls_dh && a.li_rule_xh != item.li_rule_xh && a.LargessDetails.Sum(b => b.sl) > 0))
            {
                // Refuses when any "man" Largess of the same document under a different rule
                // number already has a positive total. For example, once rule 1 holds one gift,
                // every click in rule 2 is refused until rule 1 is cleared.
                using (Messages m = new Messages(" 只可选择其中一个规则内的商品!", false))
                {
                    m.ShowDialog(this);
                }
                return false;
            }
            // The row is highlighted before the limit checks, so a refused click still moves the
            // selection to this row.
            select_row_color(ctl.Parent);
            decimal id_sl_largess = item.id_sl_largess;
            decimal sl = item.LargessDetails.Sum(a => a.sl);
            int num = int.Parse(ctl_num.Text);
            // Minus is refused at 0. Plus is refused once the Largess total reaches id_sl_largess,
            // so with a cap of 3 and rows at 2 and 1, every plus in that Largess is refused.
            if (ctl.Name == "btn_cutdown")
            {//减
                if (num <= 0) { return false; }
                num -= 1;
            }
            else
            {//加
                if (id_sl_largess <= sl) { return false; }
                num += 1;
            }
            sps.sl = num;
            // Writing the text fires Dhsl_TextChanged, which keeps the check box and minus button
            // in step with the new count.
            ctl_num.Text = num.ToString();

            var lable = panel.Controls.Find("Lable_yxsl", true).FirstOrDefault() as Label;
            lable.Text = item.LargessDetails.Sum(a => a.sl).ToString();     //已选
            return true;
        }

        /// <summary>
        /// Enter searches when the search box has focus and text, and otherwise confirms. Escape
        /// cancels, F5 focuses the search box, and Space and the keypad +/- act on the selected
        /// row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {//确认
                if (txbFoodName.Focused && txbFoodName.Text.Length > 0)
                {
                    SearchSp();
                }
                else
                {
                    btn_xf_Click(null, null);
                }
            }
            if (keyData == Keys.Escape)
            {//取消
                // Clears every selection and the promotion fields on linked lines before closing,
                // the same as the close button.
                checkdata(true);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            if (keyData == Keys.F5)
            {//输入
                txbFoodName.Focus();
            }
            // Up and Down move the selection but still fall through to the base handling.
            if (keyData == Keys.Up)
            {
                KeyDown_UpOrDown("up");
            }
            if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
            }
            // Returns true so the focused control does not also handle the Space key.
            if (keyData == Keys.Space)
            {
                KeyDown_Space();
                return true;
            }
            // Looks up the plus or minus button inside the selected row and runs it through
            // Click_Sl, just like a mouse click.
            if (keyData == Keys.Add)
            {
                var btn = _select_panel.Controls.Find("btn_add", true).FirstOrDefault();
                Click_Sl(btn);
                return true;
            }
            if (keyData == Keys.Subtract)
            {
                var btn = _select_panel.Controls.Find("btn_cutdown", true).FirstOrDefault();
                Click_Sl(btn);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Bm_Click(object sender, EventArgs e)
        {
            // Clicking any text label in a row selects that row. The label's parent is the row
            // panel.
            Control ctl = sender as Control;
            select_row_color(ctl.Parent);
        }
        private void select_row_color(Control ctl)
        {
            // The highlight colour itself marks the selected row, so only rows carrying exactly
            // that colour are reset to white before the new row is coloured.
            foreach (var i in body.Controls.Find("content", true).Where(a => a.BackColor == Color.FromArgb(223, 244, 238)))
            {
                i.BackColor = Color.White;
            }
            ctl.BackColor = Color.FromArgb(223, 244, 238);
            _select_panel = ctl as FlowLayoutPanel;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Same cancel path as Escape: zero all counts, clear linked promotion fields, close
            // with Cancel.
            checkdata(true);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private async void btn_xf_Click(object sender, EventArgs e)
        {
            // async void means a second click could run while the stock check is being awaited, so
            // the flag turns repeat calls into no-ops.
            if (is_exec)
            {
                return;
            }
            is_exec = true;

            List<Line> mz_line = new List<Line>();
            string text_shopsp = "";
            bool flag_isok = false;
            foreach (var sps in _largesses)
            {
                // Unlike BuildBody, this query covers every distinct id, with no limit of 20.
                var Largessinfo = sps.LargessDetails.Where((x, ii) => sps.LargessDetails.FindIndex(s => s.id_sp == x.id_sp) == ii).ToList();
                StringBuilder sbb = new StringBuilder();
                foreach (var i in Largessinfo)
                {
                    sbb.Append("'" + i.id_sp + "',");
                    
                }
                sbb.Append("''");

                var ht = new Hashtable
                {
                    ["___"] = SCBuild.Text($"a.id_sp in ({sbb})")
                };
                list_sp = new Tb_ShopspBLL().Search(ht);
                // Only details with a positive count become lines. A detail whose product is
                // missing from list_sp leaves sp null for the mapping.
                foreach (var detail in sps.LargessDetails.Where(a => a.sl > 0))
                {
                    //选择不为0
                    Tb_Shopsp_Query sp = list_sp.FirstOrDefault(a => a.id_sp == detail.id_sp);
                    Line item = EntityUtil.Mapper<Line, Tb_Shopsp_Query>(sp);
                    // Price comes from the Largess, not the product. For example, id_dj_largess 0
                    // with a count of 2 gives dj 0, je 0 and flag_zs true, while 5 with a count of
                    // 2 gives je 10.
                    item.dj = sps.id_dj_largess.Digit(_dj_digit);                   //折后单价
                    item.flag_zs = item.dj == 0;
                    item.sl = detail.sl;
                    item.zk = 1;
                    item.id_shopsp = sp.id;
                    item.dw = sp.dw;
                    item.je = item.dj * item.sl;
                    item.je_ys = item.dj * item.sl;
                    item.flag_dj = item.dj != item.dj_ls ? 1 : 0; 
                    item.flag_zs_jj = true;
                    item.exec_cx = false;
                    mz_line.Add(item);
                    text_shopsp += item.mc + " " + item.bm + " | ";
                    item.sl_cx = detail.sl;
                    item.id_billcx = sps.ls_dh;
                    flag_isok = true;
                    
                }
            }

            // The log line lists the name and code of every chosen gift separated by bars.
            Log.Info("选择赠品" + text_shopsp);

            TransfEvent?.Invoke(mz_line);

            // checkdata runs before AddRange, so the yh_je spread covers only lines already in
            // _lines and not the new gift lines.
            checkdata(false);
            // New lines continue the numbering. If the largest existing xh is 5, two gift lines
            // get 6 and 7. Max needs _lines to hold at least one line.
            int max_xh = _lines.Max(a => a.xh);
            mz_line.ForEach(a => a.xh = ++max_xh);
            _lines.AddRange(mz_line);
            // The stock check runs only when at least one gift was chosen. It runs on a worker
            // thread while a mask covers the form.
            if (flag_isok)
            {
                BaseResult br = new BaseResult { Success = true };
                using (MaskPanel mask = new MaskPanel(this, 10))
                {
                    br = await Task.Run(() => {
                        br = new KcBLL().shopsp_no_fkc_xs_check(_lines);
                        return br;
                    });
                }
                // On failure the new lines are taken back out, the guard is cleared and the first
                // message is shown. The form stays open so the user can change the selection and
                // confirm again.
                if (!br.Success)
                {
                    foreach (Model.Line i in mz_line)
                    {
                        _lines.Remove(i);
                    }
                    is_exec = false;
                    using (Messages m = new Messages(br.Message.FirstOrDefault(), true, false))
                    {
                        m.ShowDialog(this);
                    }

                    return;
                }
            }
            
            is_exec = false;
            // The form closes with OK only if at least one gift line was built, and with Cancel
            // otherwise.
            if (flag_isok)
            {  
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        private void searchClean1_Click(object sender, EventArgs e)
        {
            // Clears the search text. SearchSp returns early while the box is empty.
            txbFoodName.Text = "";
        }

        private void SearchSp()
        {
            Control[] bb = body.Controls.Find("content", true);
            if (txbFoodName.Text == "") { return; }
            bool flag = false;
            var ht = new Hashtable();
            string code = txbFoodName.Text.Replace("'", "''");
            ht.Add("___", SCBuild.Text($"a.barcode=='{code}' or a.bm=='{code}'"));
            var list_sp = new Tb_ShopspBLL().Search(ht);
            if (list_sp.Count <= 0)
            {
                using (Messages m = new Messages("没有找到匹配商品.", true, false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // First pass: the first displayed row whose gift matches any found product gets a plus
            // click, with the same checks as the button, and the search ends.
            foreach (var i in bb)
            {
                LargessItems detail = i.Tag as LargessItems;
                if (list_sp.FirstOrDefault(a => a.id_sp == detail.id_sp) != null)                                 //匹配到赠品里的商品
                {
                    var btn_add = i.Controls.Find("btn_add", true).FirstOrDefault();
                    Btn_DhSl_Click(btn_add, null);
                    txbFoodName.Text = "";
                    flag = true;
                    return;
                }
            }
            txbFoodName.Text = "";
            // Fallback for a gift with no displayed row, such as one past the 20-row limit. It
            // looks for the first Largess containing the first found product and applies the same
            // "man" rule check and cap check as Click_Sl.
            foreach (var item_largesses in _largesses)
            {
                var sp = list_sp.FirstOrDefault();
                var detail = item_largesses.LargessDetails.FirstOrDefault(a => a.id_sp == sp.id_sp);
                if (detail == null) { continue; }
                //控制不同买满赠品规则只能选一个，多个对应不同排序的规则里面的赠品
                if (_largesses.Any(a => a.strategy == "man" && a.ls_dh == item_largesses.ls_dh && a.li_rule_xh != item_largesses.li_rule_xh && a.LargessDetails.Sum(b => b.sl) > 0))
                {
                    using (Messages m = new Messages(" 只可选择其中一个规则内的商品!", false))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                decimal id_sl_largess = item_largesses.id_sl_largess;
                decimal sl = item_largesses.LargessDetails.Sum(a => a.sl);
                if (id_sl_largess <= sl)
                {
                    using (Messages m = new Messages($"赠品数量不可大于{id_sl_largess}", true, false))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                // The count is raised directly on the detail because no row label exists for it.
                // Only the Largess totals shown in Lable_yxsl are refreshed below.
                detail.sl += 1;
                foreach (var item in body.Controls.Find("panel_rule", true))
                {//赠品数量加减
                    if (item.Tag == null) { continue; }
                    Largess item_largess = item.Tag as Largess;
                    if (item_largess == null) { continue; }
                    // Refreshes the total on every rule panel whose tagged Largess belongs to the
                    // same document.
                    if (item_largess.ls_dh == item_largesses.ls_dh)//单据编号
                    {
                        var label_yxsl = item.Controls.Find("Lable_yxsl", true).FirstOrDefault() as Label;
                        label_yxsl.Text = item_largesses.LargessDetails.Sum(a => a.sl).ToString();     //已选
                    }
                }
                return;
            }
            // Reached when no Largess lists the product, so it is reported as not a gift.
            if (!flag)
            {
                using (Messages m = new Messages("该商品不属于赠品", true, false))
                {
                    m.ShowDialog(this);
                }
            }
        }
        
        private void KeyDown_UpOrDown(string CtlName)
        {//上键与下键
            // Moves the selection one row using the number in AccessibleName. For example,
            // content_4 moves to content_3 on Up or content_5 on Down. At either end no row
            // matches and the selection stays where it is.
            if (_select_panel == null) { return; }
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out int num))
            {
                if (CtlName == "up")
                {
                    num -= 1;
                }
                else
                {
                    num += 1;
                }
                var btn = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + num);
                if (btn != null)
                {
                    select_row_color(btn);
                }
                body.ScrollControlIntoView(btn);
            }
        }
        private void KeyDown_Space()
        {
            // Setting Checked in code does not raise Click, so the flip is done here and Ck_Click
            // is called by hand to apply the same add or clear logic.
            if (_select_panel == null) { return; }
            var check = _select_panel.Controls.Find<CheckBox>(true).FirstOrDefault();
            check.Checked = !check.Checked;
            Ck_Click(check, null);

        }
        //退出或改赠品情况
        private void checkdata(bool iscancel)
        {
            // Brings the promotion fields on existing lines in line with the current selection,
            // handling each document separately. With iscancel set, every count is zeroed first,
            // so every document takes the clearing branch.
            if (iscancel)
            {
                _largesses.ForEach(a => { a.sl = 0; a.LargessDetails.ForEach(b => b.sl = 0); });
            }
            foreach (var largesses_group in _largesses.GroupBy(a => a.ls_dh))
            {
                // f holds the Largess entries of this document that have at least one gift chosen.
                var f = largesses_group.Where(a => a.LargessDetails.Sum(b => b.sl) > 0).ToList();
                if (f.Count() == 0)
                {
                    // With nothing chosen for the document, lines linked to it through id_billcx
                    // or id_billcx_zsz lose the link, the count, the rule name and the discount
                    // amount.
                    var line_1 = _lines.Where(a => a.id_billcx == largesses_group.FirstOrDefault().ls_dh);    //买满促销
                    if (line_1.Count() > 0)
                    {
                        line_1.Foreach(a =>
                        {
                            a.id_billcx = "";
                            a.sl_cx = 0;
                            a.rulename_cx = "";
                            a.je_yh_cx = 0;
                        });
                    }
                    var line_2 = _lines.Where(a => a.id_billcx_zsz == largesses_group.FirstOrDefault().ls_dh);  //消费赠送
                    if (line_2.Count() > 0)
                    {
                        line_2.Foreach(a =>
                        {
                            a.id_billcx_zsz = "";
                            a.sl_cx_zsz = 0;
                            a.rulename_cx_zsz = "";
                            a.je_yh_cx_zsz = 0;
                        });
                    }
                    continue;
                }
                else if (f.Count() == 1 && f[0].strategy == "man")
                {
                    // Exactly one chosen Largess, and it is "man": its yh_je is spread over the
                    // linked lines in proportion to each line's value. Any other case, such as two
                    // chosen Largess entries, leaves the lines unchanged.
                    var line_1 = _lines.Where(a => a.id_billcx == largesses_group.FirstOrDefault().ls_dh).ToList();    //买满促销
                    if (line_1.Count() > 0)
                    {
                        decimal yh_je = f[0].yh_je;
                        // Each line's value is dj times zk passed through Digit with _dj_digit,
                        // then times its count, and the total is passed through Digit with
                        // _je_digit.
                        decimal sum_line_je = line_1.Sum(a => (a.dj * a.zk).Digit(_dj_digit) * a.sl).Digit(_je_digit);
                        decimal diff_je = 0;
                        if (line_1.Count() == 1)
                        {
                            // A single linked line takes the whole yh_je.
                            line_1[0].je_yh_cx = yh_je;
                        }
                        else
                        {
                            
                            // Example: yh_je 10 over two lines worth 30 and 70, with the 70 line
                            // holding the largest xh in _lines and coming last. The 30 line gets
                            // 10*30/100 = 3, and the last line gets the remainder 10-3 = 7, so the
                            // shares add up exactly.
                            foreach (var i in line_1)
                            {
                                if (i.xh == _lines.Max(a => a.xh))
                                {
                                    i.je_yh_cx = yh_je - diff_je;
                                }
                                else
                                {
                                    decimal line_je = ((i.dj * i.zk).Digit(_dj_digit)*i.sl).Digit(_je_digit);
                                    decimal temp_yh = yh_je * line_je / sum_line_je;
                                    // A share that would push the running total past yh_je is
                                    // skipped, and that line keeps its previous amount.
                                    if (diff_je + temp_yh>yh_je) continue;
                                    diff_je += temp_yh;
                                    i.je_yh_cx = temp_yh;
                                }
                            }
                        }
                    }

                    // Same proportional spread for lines linked through id_billcx_zsz, using the
                    // same yh_je and writing je_yh_cx_zsz.
                    var line_2 = _lines.Where(a => a.id_billcx_zsz == largesses_group.FirstOrDefault().ls_dh).ToList();  //消费赠送
                    if (line_2.Count() > 0)
                    {
                        decimal yh_je = f[0].yh_je;
                        decimal sum_line_je = line_2.Sum(a => (a.dj * a.zk).Digit(_dj_digit) * a.sl).Digit(_je_digit);
                        decimal diff_je = 0;
                        if (line_2.Count() == 1)
                        {
                            line_2[0].je_yh_cx_zsz = yh_je;
                        }
                        else
                        {

                            foreach (var i in line_2)
                            {
                                if (i.xh == _lines.Max(a => a.xh))
                                {
                                    i.je_yh_cx_zsz = yh_je - diff_je;
                                }
                                else
                                {
                                    decimal line_je = ((i.dj * i.zk).Digit(_dj_digit) * i.sl).Digit(_je_digit);
                                    decimal temp_yh = yh_je * line_je / sum_line_je;
                                    if (diff_je + temp_yh > yh_je) continue;
                                    diff_je += temp_yh;
                                    i.je_yh_cx_zsz = temp_yh;
                                }
                            }
                        }
                    }

                }
            }
        }
        private void FrmMz_FormClosing(object sender, FormClosingEventArgs e)
        {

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
        /// Builds the fixed shell: the header, the close button, the scrolling body inside bodys,
        /// the search box with its clear icon, and the confirm button. It wires the Load and
        /// FormClosing events and the three click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.containerBack = new Panel();
            this.btnExit = new Label();
            this.bodyBack = new Panel();
            this.label1 = new Label();
            this.searchBox = new XPanel();
            this.txbFoodName = new TextBox();
            this.searchClean1 = new PictureBox();
            this.btn_xf = new XLabel();
            this.bodys = new Panel();
            this.body = new FlowLayoutPanel();
            this.lblHead = new Label();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.bodys.SuspendLayout();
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
            this.containerBack.Size = new Size(779, 660);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackColor = Color.FromArgb(242, 242, 242);
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new Point(725, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(51, 51);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.bodyBack.BackColor = Color.White;
            this.bodyBack.Controls.Add(this.label1);
            this.bodyBack.Controls.Add(this.searchBox);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Location = new Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new Size(776, 603);
            this.bodyBack.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(12, 544);
            this.label1.Name = "label1";
            this.label1.Size = new Size(155, 55);
            this.label1.TabIndex = 25;
            this.label1.Text = "输入商品选择F5";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // searchBox
            // 
            this.searchBox._BackColor = Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = Color.FromArgb(30, 180, 152);
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.txbFoodName);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new Point(170, 551);
            this.searchBox.Margin = new Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new Size(267, 42);
            this.searchBox.TabIndex = 24;
            // 
            // txbFoodName
            // 
            this.txbFoodName.BackColor = Color.White;
            this.txbFoodName.BorderStyle = BorderStyle.None;
            this.txbFoodName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txbFoodName.ForeColor = Color.Black;
            this.txbFoodName.Location = new Point(11, 11);
            this.txbFoodName.Name = "txbFoodName";
            this.txbFoodName.Size = new Size(214, 22);
            this.txbFoodName.TabIndex = 1;
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = ImageLayout.Zoom;
            this.searchClean1.Location = new Point(230, 8);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new EventHandler(this.searchClean1_Click);
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = Color.FromArgb(252, 164, 51);
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = Color.FromArgb(252, 164, 51);
            this.btn_xf._ForeColor = Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_xf.BackColor = Color.Transparent;
            this.btn_xf.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = Color.FromArgb(235, 117, 106);
            this.btn_xf.Location = new Point(520, 544);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new Padding(6, 4, 6, 4);
            this.btn_xf.Size = new Size(236, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "确认";
            this.btn_xf.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_xf.Click += new EventHandler(this.btn_xf_Click);
            // 
            // bodys
            // 
            this.bodys.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new Point(4, 3);
            this.bodys.Name = "bodys";
            this.bodys.Size = new Size(769, 536);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.AccessibleName = "nolang";
            this.body.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.body.AutoScroll = true;
            this.body.Location = new Point(3, 3);
            this.body.Margin = new Padding(0);
            this.body.Name = "body";
            this.body.Size = new Size(764, 531);
            this.body.TabIndex = 11;
            // 
            // lblHead
            // 
            this.lblHead.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblHead.BackColor = Color.FromArgb(242, 242, 242);
            this.lblHead.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblHead.ForeColor = Color.Black;
            this.lblHead.Location = new Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new Size(779, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "选择赠品";
            this.lblHead.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FrmMz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(779, 660);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMz";
            this.Text = "选择赠品";
            this.FormClosing += new FormClosingEventHandler(this.FrmMz_FormClosing);
            this.Load += new EventHandler(this.FrmMz_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.bodys.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
