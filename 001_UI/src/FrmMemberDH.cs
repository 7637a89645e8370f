/*
 * Lets a cashier redeem a member's points for goods. On load the form builds fixed pools of row
 * controls for a paged goods grid and for a cart panel. It then loads the member's balances and
 * the redeemable items into _jfConvertSp. Each item's sl field holds its chosen quantity, so the
 * item list itself is the selection. The +/- buttons, keyboard shortcuts and search change sl, and
 * FillBody and FillLine redraw the grid page and the cart from it. Confirming builds a bill, takes
 * payment when items carry a cash surcharge, saves it, posts the points deduction and prints a
 * receipt.
 */
using Model;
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
    /// <summary>
    /// 商品兑换
    /// </summary>
    public partial class FrmMemberDH : FormBase
    {
        /// <summary>
        /// Set by the constructor. getdata overwrites its je and jf with server values, and Save
        /// replaces jf.jf_qm after a redemption, so every "enough points" check reads this object.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Assigned in getdata's second callback. rList holds the redeemable items, and each item's
        /// sl is the quantity picked on screen; the cart, the totals and the saved bill are all
        /// derived from the items whose sl &gt; 0.
        /// </summary>
        private JfConvertSp _jfConvertSp;

        /// <summary>
        /// Zero-based page of the goods grid; a page is rList.Skip(_bodyindex *
        /// _bodysize).Take(_bodysize).
        /// </summary>
        private int _bodyindex = 0;
        /// <summary>
        /// Number of data rows per grid page, fixed once by BuildBody from the grid height and used
        /// as the page size everywhere.
        /// </summary>
        private int _bodysize = 0;

        private int _lineindex = 0;
        private int _linesize = 0;
        /// <summary>
        /// Row currently highlighted in the goods grid, set only through select_row_color; the
        /// arrow, plus and minus keys act on it, and it stays null until a row is first selected.
        /// </summary>
        private FlowLayoutPanel _select_panel;

        private string sort_field = string.Empty;//排序字段
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="member"></param>
        public FrmMemberDH(Member member)
        {
            _Radius = 15;
            InitializeComponent();
            _member = member;

            // Steps back one page; on page 0 it does nothing, so the index never goes negative.
            bodyPrevious.Click += (o, ee) =>
            {
                if (_bodyindex < 1)
                { return; }
                _bodyindex--;
                FillBody(body, _jfConvertSp.rList, _jfConvertSp.rList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            bodyNext.Click += (o, ee) =>
            {
                // Page count rounded up: 17 items with 6 rows per page give (17 + 5) / 6 = 3 pages
                // (0, 1, 2), so Next does nothing while on page 2.
                int psize = (_jfConvertSp.rList.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == psize - 1)
                { return; }
                _bodyindex++;
                FillBody(body, _jfConvertSp.rList, _jfConvertSp.rList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
        }

        private void FrmMemberDH_Load(object sender, EventArgs e)
        {
            // In practice mode the user sees a notice and the form is closed.
            if (ParamController.test_model)
            {
                using (Messages frm = new Messages("练习模式,不能使用此功能", true))
                {
                    frm.ShowDialog(this);
                }
                Close();
            }
            // Undocking fixes the grid size, and the height is set from the client area so that
            // BuildBody computes its row count from the size actually on screen.
            body.Dock = DockStyle.None;
            body.Width = body.Width; body.Height = body.ClientSize.Height;
            // BuildBody must run first because it sets _bodysize, which paging, BuildLine's loop
            // and every page slice depend on.
            BuildBody(body);
            BuildLine(flp_car);

            // Data is loaded only after the row pools exist, since FillBody and FillLine only fill
            // rows that were already created.
            getdata();
        }

        private void getdata()
        {
            // The first delegate produces a BaseResult that the second delegate receives; here the
            // first refreshes the member's balances and the second writes them into the header
            // labels.
            this.DoWorkAsync(
                            (br) =>
                            {
                                // Without a member id no query is made, and the incoming br is
                                // returned unchanged.
                                if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                                {
                                    br = new BLL.MemberBLL().GetMemberById(_member?.baseinfo?.id);
                                    if (br.Success)
                                    {
                                        if (br.Data is Member newMember)
                                        {
                                            // Only the money and points balances are copied, so
                                            // baseinfo (name, phone, id) stays as it was passed to
                                            // the constructor.
                                            _member.je = newMember.je;
                                            _member.jf = newMember.jf;
                                            
                                        }
                                    }

                                }
                                return br;
                            }, (br) =>
                            {
                                string phone = _member?.baseinfo?.phone;
                                // Only 11-character numbers are masked: the first 3 and the last 4
                                // characters are kept, so "12345678901" becomes "123****8901";
                                // other lengths are shown as they are.
                                if (!string.IsNullOrEmpty(phone) && phone.Length == 11)
                                {
                                    phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
                                }
                                this.lbl_phone.Text = phone;
                                this.lbl_mc.Text = _member?.baseinfo?.name;
                                // The balance shown is je_qm plus je_qm_zs, rounded with Digit to
                                // the form's money precision.
                                this.lbl_ye.Text = (_member.je.je_qm + _member.je.je_qm_zs).Digit(_je_digit).ToString();
                                this.lbl_jf.Text = _member.jf.jf_qm.ToString();
                            });

            // The goods list is requested only for a member with an id; otherwise the grid stays
            // empty.
            if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
            {
                this.DoWorkAsync(GetJfConvertSp, (br) =>
                {
                    if (br.Success)
                    {
                        // The response data is JSON text that deserializes into the item
                        // container.
                        var data = JsonConvert.DeserializeObject<JfConvertSp>(br.Data.ToString());
                        _jfConvertSp = data;
                        // Only items the member can afford on their own are kept, newest first;
                        // for example, with 120 points an item costing 150 is dropped, while one
                        // costing 120 stays.
                        _jfConvertSp.rList = _jfConvertSp.rList.Where(a => a.jf <= _member.jf.jf_qm).OrderByDescending(a => a.rq_create).ToList();
                        // No filter list is passed, so FillBody fills rows from the start of the
                        // full list, and _bodyindex is still 0 at this point.
                        FillBody(body, _jfConvertSp.rList);
                    }
                    else
                    {
                        string msg = "获取积分兑换商品失败";
                        // The first server message replaces the default text when it is not empty.
                        if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                        {
                            msg = br.Message.FirstOrDefault();
                        }
                        using (Messages msgfrm = new Messages(msg, true))
                        {
                            msgfrm.ShowDialog(this);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Work step for DoWorkAsync that queries the redeemable items for the current member; the
        /// incoming result is ignored and replaced.
        /// </summary>
        private BaseResult GetJfConvertSp(BaseResult br)
        {
            br = new BLL.MemberBLL().JfConvertSpQuery(_member?.baseinfo?.id);
            return br;
        }

        #region body

        /// <summary>
        /// Creates the grid's header and a fixed pool of _bodysize hidden rows; FillBody later
        /// shows and fills these rows instead of creating new controls, so the first child of body
        /// is always the header.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body)
        {
            // A second call leaves the existing pool untouched, so the rows and their event wiring
            // are created only once.
            if (body.Controls.Count > 0)
            {
                return;
            }
            body.Controls.Clear();

            int line_height = 68;
            int row_height = 67;
            // One slot is kept for the header: a 534-pixel-high grid gives 534 / 68 = 7 slots,
            // leaving 6 data rows per page.
            _bodysize = body.Height / line_height - 1;
            var width = body.Width;
            //heard
            FlowLayoutPanel head = new FlowLayoutPanel
            {
                Name = "head",
                BackColor = Color.FromArgb(242, 242, 242),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, line_height),
            };


            // Column widths are fractions of the grid width that add up to the full row: 0.19 +
            // 0.24 + 0.07 + 0.2 + 0.1 for the text cells, and then 0.06 + 0.08 + 0.06 for minus,
            // quantity and plus.
            Label head_bm = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.19), row_height),
                Text = "编码",
                TextAlign = ContentAlignment.MiddleLeft,
            };
            Label head_mc = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.24), row_height),
                Text = "商品名称",
                TextAlign = ContentAlignment.MiddleLeft
            };
            Label head_dw = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.07), row_height),
                Text = "单位",
                TextAlign = ContentAlignment.MiddleCenter
            };
            Label head_yfjf = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.2), row_height),
                Text = "应付积分",
                TextAlign = ContentAlignment.MiddleCenter
            };
            Label head_yfje = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), row_height),
                Text = "加价",
                TextAlign = ContentAlignment.MiddleCenter
            };
            // This header cell is 0.2 of the width so that it spans the minus button, the quantity
            // label and the plus button of each row below it.
            Label head_dhsl = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.2), row_height),
                Text = "兑换数量",
                TextAlign = ContentAlignment.MiddleCenter
            };

            Label head_line = new Label()
            {
                Margin = new Padding(0),
                Size = new Size(width, 1),
                BackColor = Color.FromArgb(215, 215, 215),

            };

            head.Controls.Add(head_bm);
            head.Controls.Add(head_mc);
            head.Controls.Add(head_dw);
            head.Controls.Add(head_yfjf);
            head.Controls.Add(head_yfje);
            head.Controls.Add(head_dhsl);
            head.Controls.Add(head_line);

            body.Controls.Add(head);
            //body
            for (int i = 1; i <= _bodysize; i++)
            {
                // Every row is named "content" so select_row_color can find all rows, and its
                // AccessibleName "content_i" (i from 1) gives the row's position for arrow-key
                // navigation; rows start hidden until FillBody gives them an item.
                FlowLayoutPanel flow = new FlowLayoutPanel
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(width, line_height),
                    Visible = false,
                    AccessibleName = "content_" + i
                };

                Label bm = new Label
                {
                    AccessibleName = "nolang",
                    Name = "bm",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.19), row_height),
                    Text = "name",
                    TextAlign = ContentAlignment.MiddleLeft
                };
                Label mc = new Label
                {
                    AccessibleName = "nolang",
                    Name = "mc",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.24), row_height),
                    Text = "name",
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                Label dw = new Label
                {
                    AccessibleName = "nolang",
                    Name = "dw",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.07), row_height),
                    Text = "dw",
                    TextAlign = ContentAlignment.MiddleCenter
                };
                Label yfjf = new Label
                {
                    Name = "yfjf",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.2), row_height),
                    Text = "yfjf",
                    TextAlign = ContentAlignment.MiddleCenter
                };
                Label yfje = new Label
                {
                    Name = "yfje",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.1), row_height),
                    Text = "yfje",
                    TextAlign = ContentAlignment.MiddleCenter
                };

                //新建一个 xlabel 用于添加样式
                XLabel btn_cutdown = new XLabel
                {
                    _Radius = (int)(width * 0.06),
                    Name = "btn_cutdown",
                    _BorderColor = Color.FromArgb(188, 188, 188),
                    _Border = 1,
                    Margin = new Padding(0, 13, 0, 5),
                    BackColor = Color.Transparent,
                    Size = new Size((int)(width * 0.06), (int)(width * 0.06)),
                    Font = new Font(PublicUtil.DefaultFontName, 20F, FontStyle.Bold, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(188, 188, 188),
                    Text = "-",
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                // This label is the on-screen store of the quantity: Btn_DhSl_Click parses its
                // text as an integer, and Dhsl_TextChanged restyles the minus button from it.
                Label dhsl_btn = new Label
                {
                    Name = "dhsl",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.08), row_height),
                    Text = "dhsl",
                    TextAlign = ContentAlignment.MiddleCenter
                };

                // The button starts green while minus starts gray; Dhsl_TextChanged keeps the
                // minus button's style in step with the quantity from then on.
                XLabel btn_add = new XLabel
                {
                    _Radius = (int)(width * 0.06),
                    Name = "btn_add",
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _Border = 1,
                    _BackColor = Color.FromArgb(232, 251, 245),
                    Margin = new Padding(0, 13, 0, 5),
                    Font = new Font(PublicUtil.DefaultFontName, 20F, FontStyle.Bold, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(30, 180, 152),
                    Size = new Size((int)(width * 0.06), (int)(width * 0.06)),
                    Text = "+",
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                // A click on the divider line selects the row as well, because it is wired to the
                // same handler below.
                Label line = new Label() { Name = "line", Margin = new Padding(0), Size = new Size(width, 1), BackColor = Color.FromArgb(215, 215, 215) };

                flow.Controls.Add(bm);
                flow.Controls.Add(mc);
                flow.Controls.Add(dw);
                flow.Controls.Add(yfjf);
                flow.Controls.Add(yfje);
                flow.Controls.Add(btn_cutdown);
                flow.Controls.Add(dhsl_btn);
                flow.Controls.Add(btn_add);
                flow.Controls.Add(line);
                body.Controls.Add(flow);

                // Clicking any cell selects the row through its parent panel.
                bm.Click += new EventHandler(Btn_bm_Click);
                mc.Click += new EventHandler(Btn_bm_Click);
                dw.Click += new EventHandler(Btn_bm_Click);
                yfjf.Click += new EventHandler(Btn_bm_Click);
                yfje.Click += new EventHandler(Btn_bm_Click);
                dhsl_btn.Click += new EventHandler(Btn_bm_Click);
                line.Click += new EventHandler(Btn_bm_Click);
                //绑定加减按钮响应
                btn_cutdown.Click += new EventHandler(Btn_DhSl_Click);
                // Plus and minus share one handler, which tells them apart by the control's Name.
                btn_add.Click += new EventHandler(Btn_DhSl_Click);
                // The handler is attached after the placeholder text "dhsl" was set, so that text
                // is never parsed; from then on FillBody and Btn_DhSl_Click write only integers
                // here.
                dhsl_btn.TextChanged += new EventHandler(Dhsl_TextChanged);
            }
        }

        /// <summary>
        /// Restyles the row's minus button: gray when the quantity is zero or below, green
        /// otherwise, so users can see whether a decrease is possible.
        /// </summary>
        private void Dhsl_TextChanged(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            XLabel cutdown_ctl = ctl.Parent.Controls.Find("btn_cutdown", true).FirstOrDefault() as XLabel;
            // The text is parsed as an integer, so anything written to this label must be an
            // integer string.
            if (int.Parse(ctl.Text) <= 0)
            {
                cutdown_ctl._BackColor = Color.Transparent;
                cutdown_ctl._ForeColor = Color.FromArgb(188, 188, 188);
                cutdown_ctl._BorderColor = Color.FromArgb(188, 188, 188);
            }
            else
            {
                cutdown_ctl._BackColor = Color.FromArgb(232, 251, 245);
                cutdown_ctl._ForeColor = Color.FromArgb(30, 180, 152);
                cutdown_ctl._BorderColor = Color.FromArgb(30, 180, 152);
            }
        }

        /// <summary>
        /// Changes a row's quantity by one, checking the per-person limit and the available points
        /// before an increase, then highlights the row and rebuilds the cart. It is called by the
        /// row buttons, by the plus and minus keys, and by FillBody after a search hit.
        /// </summary>
        private void Btn_DhSl_Click(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            // sender is null when a key is pressed with no row selected; in that case nothing
            // happens.
            if (ctl?.Parent == null) { return; }
            var qty_label = ctl.Parent.Controls.Find("dhsl", true).FirstOrDefault();
            if (qty_label == null) { return; }
            // The row's Tag is the JfSp item that FillBody placed in it, so the change goes
            // straight into rList.
            JfSp jfSp = ctl.Parent.Tag as JfSp;
            int qty = int.Parse(qty_label.Text);

            if (ctl.Name == "btn_cutdown")
            {
                // Decreasing stops at zero, so quantities never become negative.
                if (qty <= 0)
                {
                    return;
                }
                qty -= 1;
            }
            else
            {
                // A limit of 0 means no limit. Otherwise, already used plus selected plus one must
                // not exceed it: with a limit of 2, 1 already used and 1 selected, 1 + 1 + 1 = 3 >
                // 2, so the increase is refused.
                if (jfSp.sl_limit > 0 && jfSp.sl_use + qty + 1 > jfSp.sl_limit)
                {
                    using (Messages msg = new Messages($"此商品每人最多兑换数量为{jfSp.sl_limit}!", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }

                // Points for every selected item plus one more unit of this item: with 100 points
                // available and 2 × 30 already selected, adding a 50-point item gives 110 > 100,
                // so it is refused.
                var totaljf = _jfConvertSp.rList.Where(a => a.sl > 0).Sum(a => a.jf * a.sl) + jfSp.jf;
                if (totaljf > _member.jf.jf_qm)
                {
                    using (Messages msg = new Messages("已选商品积分大于可用积分！", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                qty += 1;
            }

            // Both the item and the label are updated, so the next parse and the cart totals
            // agree; setting the label also triggers Dhsl_TextChanged.
            jfSp.sl = qty;
            qty_label.Text = qty.ToString();
            select_row_color(ctl.Parent);
            // 更新购物车里的数据
            FillLine(flp_car, _jfConvertSp.rList);
        }

        /// <summary>
        /// Shows one page of items in the pooled rows: it fills text and Tag for each visible row,
        /// hides the unused rows, and selects either the searched item (adding one to it) or the
        /// first row. list drives the arrow images and the default rows, and filterlist, when
        /// given, is the page actually shown.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<JfSp> list, List<JfSp> filterlist = null, JfSp select_sp = null)
        {
            // The arrow images reflect the page position: gray up on page 0, green otherwise.
            if (_bodyindex <= 0)
            {
                bodyPrevious.Image = Properties.Resources.btn_gray_up;
            }
            else
            {
                bodyPrevious.Image = Properties.Resources.btn_green_up;
            }
            // Next is green only while later items exist: on page 0 with 6 rows and 6 items, 1 × 6
            // < 6 is false, so the arrow is gray.
            if ((_bodyindex + 1) * _bodysize < list.Count)
            {
                bodyNext.Image = Properties.Resources.btn_green_down;
            }
            else
            {
                bodyNext.Image = Properties.Resources.btn_gray_down;
            }
            List<JfSp> detail_list = list ?? new List<JfSp>();
            // Paging, deleting, clearing and searching all pass the page slice here, so the rows
            // show that slice rather than the start of the list.
            if (filterlist != null) //搜索
            {
                detail_list = filterlist;
            }
            // The empty-state picture shows only when the list to display has no items.
            this.panelNoData.Visible = detail_list.Count() <= 0;

            // Builds a quoted, comma-separated list of ids for an SQL IN clause, doubling single
            // quotes inside each id; the final "''" closes the trailing comma, so "a,b" becomes
            // 'a','b','' and an empty list still gives valid syntax.
            List<string> id_sp_list = detail_list.Select(t => t.id_sp).Distinct().ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var id_sp in id_sp_list)
            {
                sb.Append("'" + id_sp?.Replace("'", "''") + "',");
            }

            sb.Append("''");

            System.Collections.Hashtable ht = new System.Collections.Hashtable
            {
                { "___", SCBuild.Text(string.Format("a.id_sp in ({0})", sb), null) }
            };
            // One query fetches the shop goods records for every id on the page, and each row then
            // takes its code, name and unit from them.
            var dg_list = new BLL.Tb_ShopspBLL().Search(ht);

            // Controls[0] is the header, so data row i sits at i + 1, and only Count - 1 rows are
            // filled; items beyond the pool size are not shown.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                JfSp item = null;
                if (detail_list.Count > i)
                {
                    item = detail_list[i];
                }
                Control ctl = container.Controls[i + 1];
                if (item == null)
                {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;
                Tb_Shopsp_Query model = dg_list.FirstOrDefault(a => a.id_sp == item.id_sp);
                // An item with no matching goods record is hidden, so a row may stay empty even
                // though the list has an item for it.
                if (model == null)
                {
                    ctl.Visible = false;
                    continue;
                }
                string bm = model.bm;
                string mc = model.mc;
                string dw = model.dw;
                decimal yfjf = item.jf;
                decimal yfje = item.je;
                int dhsl = item.sl;
                Control formC = ctl.Controls.Find("bm", true).FirstOrDefault();
                if (formC != null)
                {
                    formC.Text = bm;
                }
                Control mcCtl = ctl.Controls.Find("mc", true).FirstOrDefault();
                if (mcCtl != null)
                {
                    mcCtl.Text = mc;
                }
                Control dwmc = ctl.Controls.Find("dw", true).FirstOrDefault();
                if (dwmc != null)
                {
                    dwmc.Text = dw;
                }
                Control yfjfLabel = ctl.Controls.Find("yfjf", true).FirstOrDefault();
                if (yfjfLabel != null)
                {
                    yfjfLabel.Text = yfjf.ToString();
                }
                Control yfjeLabel = ctl.Controls.Find("yfje", true).FirstOrDefault();
                if (yfjeLabel != null)
                {
                    yfjeLabel.Text = yfje.Digit(_je_digit).ToString();
                }
                Control dhslLabel = ctl.Controls.Find("dhsl", true).FirstOrDefault();
                if (dhslLabel != null)
                {
                    dhslLabel.Text = dhsl.ToString();
                }
                // The Tag links the row to its item; the quantity handler and the cart depend on
                // it.
                ctl.Tag = item;
                ctl.BackColor = Color.White;
                //选中
                if (select_sp != null && item.id_sp == select_sp.id_sp)
                {
                    // Selects the row and then simulates a click on its plus button, so a search
                    // hit also adds one unit, subject to the limit and points checks; it then
                    // skips the default selection.
                    Btn_bm_Click(formC, null);
                    var cut_sender = _select_panel.Controls.Find("btn_add", true).FirstOrDefault();
                    Btn_DhSl_Click(cut_sender, null);
                    continue;
                }
                //默认选中第1行
                if (i == 0)
                {
                    // Row 0 is selected by default; a later search-hit row, when present, takes
                    // the highlight from it, because select_row_color clears the other rows.
                    Btn_bm_Click(formC, null);
                }
            }
        }
        #endregion

        /// <summary>
        /// 重设ProcessCmdKey
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            #region 回车键 条码枪->输入完毕
            // Enter runs the search when the search box has text and otherwise starts the
            // redemption; since this branch does not return true, the key still goes to the base
            // handler.
            if (keyData == Keys.Return)
            {
                if (this.txtSearch.Text.Trim().Length > 0)
                {
                    //有查询条件，回车表示查询
                    this.btnQuickSearch_Click(null, null);
                }
                else
                {
                    // 回车键->做单
                    this.btn_xf_Click(null, null);
                }
            }
            #endregion

            #region 单子界面快捷键 
            else if (keyData == Keys.Escape)
            {
                //esc
                this.Close();
            }
            else if (keyData == Keys.Up)
            {
                //上键
                KeyDown_UpOrDown("up");
            }
            else if (keyData == Keys.Down)
            {
                //小下键
                KeyDown_UpOrDown("down");
            }
            else if (keyData == Keys.Add)
            {
                // 增数量
                var add_sender = _select_panel?.Controls.Find("btn_add", true).FirstOrDefault();
                // Simulates the selected row's plus button; with no selected row the handler
                // receives null and does nothing.
                Btn_DhSl_Click(add_sender, null);
                // Returning true consumes the key, so the plus and minus keys never reach the
                // focused control, such as the search box.
                return true;
            }
            else if (keyData == Keys.Subtract)
            {
                // 减数量
                var cut_sender = _select_panel?.Controls.Find("btn_cutdown", true).FirstOrDefault();
                Btn_DhSl_Click(cut_sender, null);
                return true;
            }
            #endregion

            // 还原其他的处理
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region car

        /// <summary>
        /// Creates the cart's header and a pool of hidden rows; FillLine shows and fills these
        /// rows, and the guard makes repeated calls reuse the first pool.
        /// </summary>
        private void BuildLine(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0)
            {
                return;
            }
            body.Controls.Clear();

            int line_height = 53;
            int row_height = 52;
            int heard_row_height = 40;
            // One slot is kept for the header: a 377-pixel-high cart gives 377 / 53 = 7 slots,
            // minus one, so 6.
            _linesize = body.Height / line_height - 1;
            var width = body.Width;
            //heard
            FlowLayoutPanel head = new FlowLayoutPanel
            {
                Name = "head",
                BackColor = Color.FromArgb(242, 242, 242),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, heard_row_height + 1),
            };
            // Name, quantity, points and surcharge take 0.3 + 0.2 + 0.2 + 0.2 of the width, and
            // the delete icon gets the remaining tenth.
            Label head_name = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.3), heard_row_height),
                Text = "已选商品",
                TextAlign = ContentAlignment.MiddleLeft,
            };
            Label head_sl = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.2), heard_row_height),
                Text = "数量",
                TextAlign = ContentAlignment.MiddleRight
            };
            Label head_yfjf = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.2), heard_row_height),
                Text = "积分",
                TextAlign = ContentAlignment.MiddleRight
            };
            Label head_yfje = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.2), heard_row_height),
                Text = "加价",
                TextAlign = ContentAlignment.MiddleRight
            };
            Label head_btn = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size((int)(width * 0.1), heard_row_height),
                Text = " ",
                TextAlign = ContentAlignment.MiddleCenter
            };
            Label head_line = new Label()
            {
                Margin = new Padding(0),
                Size = new Size(width, 1),
                BackColor = Color.FromArgb(215, 215, 215),
            };
            head.Controls.Add(head_name);
            head.Controls.Add(head_sl);
            head.Controls.Add(head_yfjf);
            head.Controls.Add(head_yfje);
            head.Controls.Add(head_line);
            body.Controls.Add(head);
            //body
            for (int i = 1; i <= _bodysize; i++)
            {
                // The "content" name is shared with grid rows, but select_row_color searches only
                // the goods grid, so cart rows are never highlighted.
                FlowLayoutPanel flow = new FlowLayoutPanel
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(width, line_height),
                    Visible = false,
                    AccessibleName = "nolang"
                };

                Label name = new Label
                {
                    AccessibleName = "nolang",
                    Name = "name",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.3), row_height),
                    Text = "name",
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                Label sl = new Label
                {
                    Name = "sl",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.2), row_height),
                    Text = "sl",
                    TextAlign = ContentAlignment.MiddleRight
                };
                Label yfjf = new Label
                {
                    Name = "yfjf",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.2), row_height),
                    Text = "yfjf",
                    TextAlign = ContentAlignment.MiddleRight
                };
                Label yfje = new Label
                {
                    Name = "yfje",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((int)(width * 0.2), row_height),
                    Text = "yfje",
                    TextAlign = ContentAlignment.MiddleRight
                };
                // The width is computed as the remainder, not as a fraction: a 406-pixel cart
                // gives 406 - 365.4 = 40.6, truncated to 40.
                Label btn_del = new Label
                {
                    Margin = new Padding(0),
                    Name = "btn_del",
                    Image = Properties.Resources.ljt,
                    Size = new Size((int)(width - (width * 0.9)), row_height),
                };
                Label line = new Label() { Name = "line", Margin = new Padding(0), Size = new Size(width, 1), BackColor = Color.FromArgb(215, 215, 215) };
                flow.Controls.Add(name);
                flow.Controls.Add(sl);
                flow.Controls.Add(yfjf);
                flow.Controls.Add(yfje);
                flow.Controls.Add(btn_del);
                flow.Controls.Add(line);
                body.Controls.Add(flow);

                btn_del.Click += new EventHandler(Lbl_del_Click);
            }
        }

        /// <summary>
        /// Deletes a cart line by setting its item's quantity to zero, then redraws both the
        /// current grid page and the cart so that they agree.
        /// </summary>
        private void Lbl_del_Click(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            // The cart row's Tag is the same JfSp object held in rList, so zeroing it here clears
            // the selection everywhere.
            JfSp jfSp = ctl.Parent.Tag as JfSp;
            jfSp.sl = 0;
            FillBody(body, _jfConvertSp.rList, _jfConvertSp.rList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            FillLine(flp_car, _jfConvertSp.rList);
        }

        /// <summary>
        /// Rebuilds the cart from the items whose quantity is above zero: it writes the totals for
        /// count, points and surcharge and fills one pooled row per selected item, in rList order.
        /// </summary>
        private void FillLine(FlowLayoutPanel container, List<JfSp> list, List<JfSp> filterlist = null)
        {
            List<JfSp> detail_list = list ?? new List<JfSp>();
            if (filterlist != null)
            {
                detail_list = filterlist;
            }
            // Only selected items are kept, so the row index below counts cart lines, not grid
            // positions.
            detail_list = detail_list.Where(a => a.sl > 0).ToList();

            // Totals are written before the loop, so they are correct even when nothing is
            // selected: for 2 × 30 points with a 5.00 surcharge plus 1 × 40 points, this gives 3
            // items, 100 points and 10.00.
            this.lbl_total_sl.Text = detail_list.Where(a => a.sl > 0).Sum(a => a.sl).ToString();
            this.lbl_total_jf.Text = detail_list.Where(a => a.sl > 0).Sum(a => a.jf * a.sl).Digit(2).ToString();
            this.lbl_total_je.Text = detail_list.Where(a => a.sl > 0).Sum(a => a.je * a.sl).Digit(_je_digit).ToString();

            List<string> id_sp_list = detail_list.Select(t => t.id_sp).Distinct().ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var id_sp in id_sp_list)
            {
                sb.Append("'" + id_sp?.Replace("'", "''") + "',");
            }

            sb.Append("''");

            System.Collections.Hashtable ht = new System.Collections.Hashtable
            {
                { "___", SCBuild.Text(string.Format("a.id_sp in ({0})", sb), null) }
            };
            var dg_list = new BLL.Tb_ShopspBLL().Search(ht);

            // Controls[0] is the cart header; rows after the last selected item are hidden.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                JfSp item = null;
                if (detail_list.Count > i)
                {
                    item = detail_list[i];
                }
                Control ctl = container.Controls[i + 1];
                if (item == null || item.sl <= 0)
                {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;
                Tb_Shopsp_Query model = dg_list.FirstOrDefault(a => a.id_sp == item.id_sp);
                if (model == null)
                {
                    ctl.Visible = false;
                    continue;
                }
                string name = model.mc;
                string dw = model.dw;
                decimal yfjf = item.jf;
                decimal yfje = item.je;
                int dhsl = item.sl;

                Control formC = ctl.Controls.Find("name", true).FirstOrDefault();
                if (formC != null)
                {
                    formC.Text = name;
                }
                Control dwmc = ctl.Controls.Find("dw", true).FirstOrDefault();
                if (dwmc != null)
                {
                    dwmc.Text = dw;
                }
                Control yfjfLabel = ctl.Controls.Find("yfjf", true).FirstOrDefault();
                if (yfjfLabel != null)
                {
                    // Line values are extended by quantity: 3 units at 25 points show 75 points.
                    yfjfLabel.Text = (yfjf * dhsl).Digit(2).ToString();
                }
                Control yfjeLabel = ctl.Controls.Find("yfje", true).FirstOrDefault();
                if (yfjeLabel != null)
                {
                    yfjeLabel.Text = (yfje * dhsl).Digit(_je_digit).ToString();
                }
                Control dhslLabel = ctl.Controls.Find("sl", true).FirstOrDefault();
                if (dhslLabel != null)
                {
                    dhslLabel.Text = dhsl.ToString();
                }
                ctl.Tag = item;
                ctl.BackColor = Color.White;

                this.lbl_total_sl.Text = detail_list.Where(a => a.sl > 0).Sum(a => a.sl).ToString();
                this.lbl_total_jf.Text = detail_list.Where(a => a.sl > 0).Sum(a => a.jf * a.sl).ToString();
                this.lbl_total_je.Text = detail_list.Where(a => a.sl > 0).Sum(a => a.je * a.sl).Digit(_je_digit).ToString();
            }
        }

        /// <summary>
        /// Searches the shop goods by name, mnemonic code, code or barcode, keeps the hits that are
        /// in the redeemable list, jumps to the page holding the first hit, selects it and adds one
        /// unit.
        /// </summary>
        private void btnQuickSearch_Click(object sender, EventArgs e)
        {
            // Single quotes are doubled because the text is embedded inside SQL string literals in
            // the LIKE conditions below.
            string findstr = txtSearch.Text.Replace("'", "''");
            System.Collections.Hashtable ht = new System.Collections.Hashtable
            {
                //模糊匹配条码,skuid,名称,编码,助记码
                { "___" , SCBuild.Text("a.mc like '%" + findstr + "%' or a.zjm like '%" + findstr + "%' or a.bm like '%" + findstr + "%' or a.barcode like '%" + findstr + "%'", null) }
            };
            //获取所有商品sp
            var sps = new BLL.Tb_ShopspBLL().Search(ht);

            // Only items already in rList can be found, so items filtered out at load for needing
            // too many points never appear.
            var searchitem = _jfConvertSp.rList.Where(a => sps.Any(t => a.id_sp.Equals(t.id_sp))).ToList();

            var sel_item = searchitem.FirstOrDefault();
            if (sel_item != null)
            {
                int psize;
                // Walks the pages from 0 until it reaches an empty one: with 6 rows per page, a
                // hit at position 8 is found on page 1, which becomes _bodyindex and the page
                // shown.
                for (psize = 0; ; psize++)
                {
                    var pageItems = _jfConvertSp.rList.Skip(psize * _bodysize).Take(_bodysize).ToList();
                    if (pageItems == null || pageItems.Count <= 0)
                    {
                        break;
                    }
                    if (pageItems.Where(a => a.id_sp == searchitem.First().id_sp).Count() > 0)
                    {
                        searchitem = pageItems;
                        this._bodyindex = psize;
                        break;
                    }
                }
                // The found page is passed both as the page to display and, through sel_item, as
                // the row to select and increase.
                FillBody(body, _jfConvertSp.rList, searchitem, sel_item);
                // The box is cleared only after a hit, so text that matches nothing stays for
                // correction.
                txtSearch.Text = "";
            }
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        /// <summary>
        /// The hint label behaves like a placeholder, shown only while the box is empty.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtSearch))
            {
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; any result other than OK leaves the quantities
            // unchanged.
            using (Messages msg = new Messages("是否清空当前数据？", false, confirm: "确定", cancel: "取消"))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // Resets every item in rList, on all pages, not just the page shown, and then redraws
            // the grid and the cart.
            _jfConvertSp.rList.ForEach(a =>
            {
                a.sl = 0;
            });
            FillBody(body, _jfConvertSp.rList, _jfConvertSp.rList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            FillLine(flp_car, _jfConvertSp.rList);
        }
        #endregion

        /// <summary>
        /// Starts a redemption: nothing happens when no item is selected. After confirmation it
        /// builds the bill header from the selected items, and saves directly when there is no
        /// surcharge; otherwise it opens the payment form and saves when that form reports its
        /// payments.
        /// </summary>
        private void btn_xf_Click(object sender, EventArgs e)
        {
            if (_jfConvertSp.rList.Where(a => a.sl > 0).Count() <= 0)
            {
                return;
            }
            using (Messages msg = new Messages("是否确认进行积分兑换？", false, confirm: "确定", cancel: "取消"))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // Surcharge total decides whether payment is needed: 2 × 5.00 gives 10.00 to collect,
            // while items without a surcharge give zero.
            decimal totalje = _jfConvertSp.rList.Where(a => a.sl > 0).Sum(a => a.je * a.sl);
            var dh = new BLL.Td_Pos_1BLL().BuildBillDhNumber;
            var theadid = Guid.NewGuid().ToString();
            decimal zje = _jfConvertSp.rList.Where(a => a.sl > 0).Sum(a => a.je * a.sl);
            // Points spent, as quantity times unit points; the header below stores them as
            // negative values.
            decimal jf = _jfConvertSp.rList.Where(a => a.sl > 0).Sum(a => a.jf * a.sl);
            var tb_local = new BLL.Ts_LocalBLL().Get();
            string id_shop = tb_local.FirstOrDefault(t => t.bm == "id_shop")?.value;
            // The money fields all carry the surcharge total with no discount, and the points
            // fields are negated so the bill records points spent.
            Td_Pos_1 head = new Td_Pos_1
            {
                id = theadid,
                dh = dh,
                flag_type = 1,
                bm_djlx = Enums.FlagDjlx.JJH.ToString(),
                id_shop = id_shop,
                id_hy = _member.baseinfo.id,
                bz = "积分兑换",
                softversion = VersionUtil.APIVERSION,
                rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                id_user = Utility.LogonModel.user.id,
                zk = 1,
                je_yhzd = 0,
                je_yh_mxtotal = 0,
                je_yh_total = 0,
                je_ys_mxtotal = zje,
                je_mxtotal = zje,
                je_ys = zje,
                je_ss = zje,
                je_zh = 0,
                jf_sp_mxtotal = -jf,
                jf_yd_mxtotal = -jf,
            };
            // 无支付或不需要补差额
            if (totalje == decimal.Zero)
            {
                // With no surcharge, Save is given null payments and builds a default receipt line
                // itself.
                Save(head, null, zje, jf);
                return;
            }

            // 当需要补差额时,弹窗支付
            using (FrmPaymentNew frm = new FrmPaymentNew(head, _member, null, zje.Digit(_je_digit), true))
            {
                // Save runs only when the payment form raises this event, so closing that form
                // without paying saves nothing.
                frm.TransfEventSks += (sks, pay_pwd_czk, a, icount) =>
                {
                    Save(head, sks, zje, jf);
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Performs the whole redemption through DoWorkAsync: it builds the bill lines, creates
        /// payments when none were given, saves the bill, posts the points change and the exchange
        /// flow, re-reads the member's points, runs Transfer and prints; the callback reports the
        /// outcome and resets the selection.
        /// </summary>
        private void Save(Td_Pos_1 head, List<Td_Pos_Sk> sks, decimal je, decimal jf)
        {
            this.DoWorkAsync((br) =>
            {
                // xh numbers the lines from 1 in the order of rList.
                List<Td_Pos_2> lines = new List<Td_Pos_2>();
                int xh = 1;
                List<string> id_sp_list = _jfConvertSp.rList.Where(a => a.sl > 0).Select(t => t.id_sp).Distinct().ToList();
                StringBuilder sb = new StringBuilder();
                foreach (var id_sp in id_sp_list)
                {
                    sb.Append("'" + id_sp?.Replace("'", "''") + "',");
                }
                sb.Append("''");
                Hashtable ht_sp = new Hashtable
                {
                    { "___", SCBuild.Text(string.Format("a.id_sp in ({0})", sb), null) }
                };
                var dg_list = new BLL.Tb_ShopspBLL().Search(ht_sp);
                foreach (var item in _jfConvertSp.rList.Where(a => a.sl > 0))
                {
                    string id_sp = item.id_sp;
                    Tb_Shopsp_Query model = dg_list.Where(a => a.id_sp == id_sp).FirstOrDefault();
                    if (model == null)
                    {
                        continue;
                    }
                    // Each line's money is the surcharge times quantity, and its points are
                    // negative: 2 units at 30 points give jf_sp = -60; items with no goods record
                    // are skipped.
                    lines.Add(new Td_Pos_2
                    {
                        dw = "",
                        zk = 1,
                        bz = "积分兑换",
                        dj = item.je,
                        dj_hy = model.dj_hy,
                        dj_ls = model.dj_ls,
                        dj_tj = 0,
                        id = Guid.NewGuid().ToString(),
                        id_bill = head.id,
                        id_shop = head.id_shop,
                        id_shopsp = model.id,
                        id_sp = model.id_sp,
                        id_timecard = "",
                        je = (item.je * item.sl).Digit(_je_digit),
                        je_yh = 0,
                        je_yh_cx = 0,
                        je_yh_cx_zsz = 0,
                        je_yh_fp = 0,
                        je_yh_total = 0,
                        je_ys = (item.je * item.sl).Digit(_je_digit),
                        je_zk = (item.je * item.sl).Digit(_je_digit),
                        jf_sp = -item.sl * item.jf,
                        jf_yd = -item.sl * item.jf,
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        sl = item.sl,
                        xh = xh++
                    });
                }
                // 无支付时记一笔默认收款
                if (sks == null)
                {
                    // Reached only on the no-surcharge path, so je here is zero; the payment
                    // method used is the first one whose flag_type is 1.
                    Tb_Pay pay = new BLL.Tb_PayBLL().Get().Where(a => a.flag_type == 1).FirstOrDefault();
                    sks = new List<Td_Pos_Sk>
                    {
                        new Td_Pos_Sk
                        {
                            bm_yhq = "",
                            dh_pay = "",
                            flag_sk = 1,
                            id = Guid.NewGuid().ToString(),
                            id_bill = head.id,
                            id_hy = head.id_hy,
                            id_pay = pay.id,
                            id_shop = head.id_shop,
                            id_yhq = "",
                            je = je,
                            je_ye = 0,
                            membercard = "",
                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            xh = 1
                        }
                    };
                }
                // A mapped copy of the lines, given name, handling type and category from the
                // goods records, which goes to the receipt printer rather than to the bill save.
                List<Line> bill_lines = EntityUtil.Mapper<Line, Td_Pos_2>(lines);
                foreach (var bill_line in bill_lines)
                {
                    Tb_Shopsp_Query sp = dg_list.Where(a => a.id_sp == bill_line.id_sp).FirstOrDefault();
                    bill_line.mc = sp.mc;
                    bill_line.flag_czfs = sp.flag_czfs;
                    bill_line.id_spfl = sp.id_spfl;
                }
                // If saving the bill fails, the points are not touched and the error result goes
                // to the callback.
                br = new BLL.SaveBillBLL().Save(head, lines, sks, true, true, true);
                if (!br.Success)
                {
                    return br;
                }
                // 上传兑换流水
                List<jfDhSp> jfdh_spList = new List<jfDhSp>();
                // Each exchange record numbers its line as text from "1" and carries the item's
                // total points for its quantity.
                int sort_id = 1;
                foreach (var item in _jfConvertSp.rList.Where(a => a.sl > 0))
                {
                    jfdh_spList.Add(new jfDhSp
                    {
                        sort_id = (sort_id++).ToString(),
                        id_jfconvertsp = item.id_jfconvertsp,
                        sl = item.sl.ToString(),
                        jf = (item.jf * item.sl).ToString(),
                        day_b = item.day_b,
                        day_e = item.day_e
                    });
                }
                // The points change is sent as negative, so a 100-point redemption posts -100.
                System.Collections.Hashtable ht = new System.Collections.Hashtable
                {
                    { "bm_djlx",  "LS030"},
                    { "dh", head.dh},
                    { "id_bill", head.id},
                    { "id_hy", _member.baseinfo.id},
                    { "jf", -jf},
                    { "json_param", Utility.JsonConvert.SerializeObject(jfdh_spList)}
                };
                // A failed points update stops the sequence after the bill has already been saved,
                // and that failure is what the callback reports.
                br = new BLL.MemberBLL().JfEdit(ht);
                if (!br.Success)
                {
                    return br;
                }

                // The exchange flow upload reuses the same table, and its result is not checked.
                new BLL.MemberBLL().UploadJhdhSpFlow(ht);

                // The points update result carries the new points balance, which replaces the
                // local value so later affordability checks use it.
                hyPay_Jf_dx resul_data = JsonConvert.DeserializeObject<hyPay_Jf_dx>(br.Data.ToString());
                _member.jf.jf_qm = Convert.ToDecimal(resul_data.jf_qm);

                // The result of Transfer becomes the final result, so the success or failure
                // message depends on this step.
                br = new BLL.SaveBillBLL().Transfer(head.id, null, null, null);

                Hashtable ps = new Hashtable
                {
                    {"member", _member },
                    {"title", "积分兑换" },
                    {"_head",head },
                    {"_lines",bill_lines },
                    {"_sks", sks }
                };
                new BLL.PrinterBLL().Print_Jzd(ps);//打印小票
                return br;

            }, (br) =>
            {
                // On success the user either closes the form or stays for another redemption.
                if (br.Success)
                {
                    // "OK" closes the form, while the cancel button, labeled as continue, keeps it
                    // open.
                    using (Messages msg = new Messages("兑换成功", false, confirm: "确定", cancel: "继续兑换"))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            this.Close();
                        }
                    }

                    // 更新积分信息
                    getdata();
                    // Quantities are zeroed and both panels are redrawn, so a new redemption
                    // starts with an empty cart.
                    _jfConvertSp.rList.ForEach(a =>
                    {
                        a.sl = 0;
                    });
                    FillBody(body, _jfConvertSp.rList, _jfConvertSp.rList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                    FillLine(flp_car, _jfConvertSp.rList);
                }
                else
                {
                    // The first server message is appended to the failure text.
                    using (Messages msg = new Messages("兑换失败 " + br.Message.FirstOrDefault(), true))
                    {
                        msg.ShowDialog();
                    }
                }
            });
        }
        #region 键盘事件
        /// <summary>
        /// Moves the highlight one row up or down by the number in the selected row's
        /// AccessibleName; moving past the first or last row turns the page instead, and the page
        /// does not change at either end of the list.
        /// </summary>
        private void KeyDown_UpOrDown(string CtlName)
        {
            int TabIndex = 0;
            if (_select_panel == null) { return; }
            // The row number is the part after "_": "content_3" gives 3.
            if (!int.TryParse(_select_panel.AccessibleName.Split('_')[1], out TabIndex)) { return; }

            if (CtlName == "up")
            {
                TabIndex--;
            }
            else
            {
                TabIndex++;
            }
            // Only visible rows can be selected, so a move onto a hidden row leaves the highlight
            // where it was.
            var findContrl = body.Controls.Find<FlowLayoutPanel>(true).Where(a => a.AccessibleName == "content_" + TabIndex && a.Visible == true).FirstOrDefault();
            if (findContrl != null)
            {
                select_row_color(findContrl);
            }
            // Moving down from row 6 on a 6-row page gives 7, which turns to the next page; moving
            // up from row 1 gives 0, which turns back. The highlight is then reset by FillBody's
            // default selection of the first row.
            if (TabIndex > _bodysize)
            {
                int psize = (_jfConvertSp.rList.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == psize - 1)
                { return; }
                _bodyindex++;
                FillBody(body, _jfConvertSp.rList, _jfConvertSp.rList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                return;
            }
            else if (TabIndex <= 0)
            {
                if (_bodyindex < 1)
                { return; }
                _bodyindex--;
                FillBody(body, _jfConvertSp.rList, _jfConvertSp.rList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                return;
            }
        }
        #endregion

        /// <summary>
        /// 设置选择行的背景色
        /// </summary>
        /// <param name="ctl"></param>
        private void select_row_color(Control ctl)
        {
            // The highlight color itself marks the selected row: any grid row with that color is
            // reset to white before the new row is colored, and the new row becomes _select_panel
            // for the keyboard handlers.
            var findlist = body.Controls.Find("content", true).Where(a => a.BackColor == Color.FromArgb(223, 244, 238)).ToList();
            foreach (Control c in findlist)
            {
                c.BackColor = Color.White;
            }
            ctl.BackColor = Color.FromArgb(223, 244, 238);
            _select_panel = ctl as FlowLayoutPanel;
        }

        /// <summary>
        /// Shared click handler for a row's cells; the parent of each cell is its row panel, which
        /// is what gets selected.
        /// </summary>
        private void Btn_bm_Click(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            select_row_color(ctl.Parent);
        }
    }
}
