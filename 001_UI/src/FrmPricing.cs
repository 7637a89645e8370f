/*
 * Shows a price-adjustment grid of Tb_Shopsp items, paging them on the client through a fixed set
 * of reused row panels. On Load, BuildBody creates one header row and as many hidden content rows
 * as fit the body height, and that count becomes the page size. BindData stores a list, resets to
 * the first page and calls FillBody, which copies items into the rows and hides the rows left
 * over. The previous/next labels slice bodyList by _bodyindex and _bodysize and refill the same
 * rows. The paging counters are static, so every instance of this form shares them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Model;
using Utility;
using System.Windows.Forms;
using BLL;

namespace UI
{
    /// <summary>
    /// 商品调价
    /// </summary>
    public partial class FrmPricing : FormBase
    {
        /// <summary>
        /// Items currently in the grid; replaced wholesale by BindData and btnCleanAll_Click, and
        /// shrunk by RowItem_Click.
        /// </summary>
        List<Tb_Shopsp> bodyList = new List<Tb_Shopsp>();
        /// <summary>
        /// 总页数
        /// </summary>
        private static int _bodycounts;
        /// <summary>
        /// 当前页码
        /// </summary>
        private static int _bodyindex;
        /// <summary>
        /// 每页行数
        /// </summary>
        private static int _bodysize;

        /// <summary>
        /// Wires the paging labels here rather than in InitializeComponent; both handlers rely on
        /// _bodysize having been set by BuildBody during Load.
        /// </summary>
        public FrmPricing()
        {
            InitializeComponent();
            this._Radius = 15;
            this.pagePrevious.Click += (o, e) =>
            {
                // Stops on the first page (index 0), so the index never goes negative.
                if (_bodyindex < 1)//当前页码
                    return;
                _bodyindex--;
                // Passes the page slice as filterlist. With 23 items and 11 rows per page, page
                // index 2 gives Skip(22).Take(11), one item, and the other ten rows are hidden.
                FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                this.pageNum.Text = string.Format("{0}/{1}", _bodyindex + 1, _bodycounts);
            };
            this.pageNext.Click += (o, e) =>
            {
                // Stops on the last page, and also when there are no pages at all, where
                // _bodycounts - 1 would be -1 and never match.
                if (_bodyindex == _bodycounts - 1 || _bodycounts == 0)//当前页码
                    return;
                _bodyindex++;
                FillBody(body, bodyList, bodyList.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
                this.pageNum.Text = string.Format("{0}/{1}", _bodyindex + 1, _bodycounts);
            };
        }

        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // The hint label sits over the text box, so a click on it moves focus into the box
            // underneath.
            if (sender.Equals(this.searchTips))
            {
                this.searchText.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchText))
            {
                // Shows the hint only while the search box is empty.
                this.searchTips.Visible = this.searchText.Text.Length < 1;
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            this.searchText.Text = string.Empty;
        }

        private void FrmFunctionCptj_Load(object sender, EventArgs e)
        {
            // Builds the empty row panels once the form is loaded; no data is shown until BindData
            // runs.
            this.BuildBody(this.body);
        }

        private void BindData(List<Tb_Shopsp> list)
        {
            this.bodyList = list;
            // Integer ceiling division: 23 items at 11 per page gives (23 + 10) / 11 = 3 pages,
            // while an empty list gives 0 pages and the label reads "1/0".
            _bodycounts = (this.bodyList.Count + _bodysize - 1) / _bodysize;//总页数
            _bodyindex = 0;//当前页码
            this.pageNum.Text = string.Format("{0}/{1}", _bodyindex + 1, _bodycounts);
            // Called without a slice, so FillBody starts at the first item and fills only as many
            // rows as exist, which is exactly the first page.
            this.FillBody(body, bodyList);
        }

        private void BuildBody(FlowLayoutPanel body)
        {
            // Guards against building twice; the Clear below only runs on an already empty
            // collection.
            if (body.Controls.Count > 0)
                return;
            body.Controls.Clear();
            int body_head_height = 44; int body_height = 43;
            // Sets the page size to the number of 44-pixel slots in the body, less one for the
            // header. At the designed height of 567 this gives 567 / 44 - 1 = 11 rows.
            _bodysize = body.Height / body_head_height - 1;
            int body_width = body.Width;

            // The key is the column caption and val is the control name that FillBody later looks
            // up, so renaming a val here breaks the data binding for that column.
            var head = new[]{
                new { key = "编码", val = "body01" },
                new { key = "商品名称", val = "body02" },
                new { key = "单位", val = "body03" },
                new { key = "规格", val = "body04" },
                new { key = "销售价", val = "body05" },
                new { key = "新销售价", val = "body06" },
                new { key = "销售价差价", val = "body07" },
                new { key = "会员价", val = "body08" },
                new { key = "新会员价", val = "body09" },
                new { key = "会员价差价", val = "body10" },
                new { key = "操作", val = "body11" },
            };
            FlowLayoutPanel flromBody = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(body_width, body_head_height),
            };
            foreach (var x in head)
            {
                Label rowItem = new Label()
                {
                    Margin = new Padding(1, 1, 0, 1),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(88, body_height - 1),
                    Text = x.key,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                };
                // These widths must match the content-row widths below so the columns line up.
                // Summed: 110 + 150 + 58 + 58 + 6 × 88 + 51 = 955, plus 11 one-pixel left margins,
                // gives 966 of the 967-pixel body width.
                if (x.val == "body01")
                {
                    rowItem.Width = 110;
                }
                else if (x.val == "body02")
                {
                    rowItem.Width = 150;
                }
                else if (x.val == "body03" || x.val == "body04")
                {
                    rowItem.Width = 58;
                }
                else if (x.val == "body11")
                {
                    rowItem.Width = 51;
                }
                flromBody.Controls.Add(rowItem);
            }
            // The header is added first, so it is always Controls[0]; FillBody depends on content
            // rows starting at index 1.
            body.Controls.Add(flromBody);
            for (int i = 1; i <= _bodysize; i++)
            {
                // Rows start hidden; FillBody shows only those that receive an item.
                FlowLayoutPanel flowBody = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body_width, body_head_height),
                    Visible = false
                };
                foreach (var x in head)
                {
                    Label rowItem = new Label()
                    {
                        Name = x.val,
                        Margin = new Padding(1, 0, 0, 1),
                        Padding = new Padding(0, 10, 0, 10),
                        BackColor = Color.White,
                        Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Size = new Size(88, body_height),
                        AutoEllipsis = true,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                    };
                    if (x.val == "body01")
                    {
                        rowItem.Width = 110;
                    }
                    else if (x.val == "body02")
                    {
                        rowItem.Width = 150;
                    }
                    else if (x.val == "body03" || x.val == "body04")
                    {
                        rowItem.Width = 58;
                    }
                    else if (x.val == "body11")
                    {
                        rowItem.Width = 51;
                        rowItem.Image = Properties.Resources.trash;
                        // Only the last column acts as a delete button; its handler finds the item
                        // through the Tag on this label's parent row panel.
                        rowItem.Click += new EventHandler(RowItem_Click);
                    }
                    else
                    {
                        // Every other price column, from body05 to body10, is right-aligned.
                        rowItem.TextAlign = ContentAlignment.MiddleRight;
                    }
                    flowBody.Controls.Add(rowItem);
                    // For the two new-price columns, the label only draws a border image, and a
                    // TextBox with the same name is nested inside it to hold the editable value.
                    if (x.val == "body06" || x.val == "body09")
                    {
                        rowItem.Image = Properties.Resources.dgv_textborder;
                        TextBox rowText = new TextBox() { Name = x.val, Margin = new Padding(0), Padding = new Padding(0), Location = new Point(8, 10), BackColor = Color.White, BorderStyle = BorderStyle.None, Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel), ForeColor = Color.FromArgb(34, 113, 191), Size = new Size(70, body_height), TextAlign = HorizontalAlignment.Right };
                        rowItem.Controls.Add(rowText);
                        rowText.TextChanged += new EventHandler(BodyText_TextChanged);
                    }
                }
                body.Controls.Add(flowBody);
            }
        }

        private void BodyText_TextChanged(object sender, EventArgs e)
        {
        }

        private void RowItem_Click(object sender, EventArgs e)
        {
            // The delete runs only if the confirmation dialog returns OK.
            using (var win = new Messages("确定删除吗？", false, false, null, null, 5, true))
            {
                if (win.ShowDialog(this) == DialogResult.OK)
                {
                    Label rowItem;
                    if ((rowItem = sender as Label) != null)
                    {
                        Tb_Shopsp tag;
                        if ((tag = rowItem.Parent.Tag as Tb_Shopsp) != null)
                        {
                            bodyList.Remove(tag);
                            // Rebinding recomputes the page count but also jumps back to page 1,
                            // whatever page the deleted row was on.
                            BindData(this.bodyList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 构建表格数据
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        /// <param name="filterlist"></param>
        private void FillBody(FlowLayoutPanel container, List<Tb_Shopsp> list, List<Tb_Shopsp> filterlist = null)
        {
            // A null list is treated as empty, which hides every row.
            List<Tb_Shopsp> ac = list == null ? new List<Tb_Shopsp>() : list;
            if (filterlist != null)
            {
                ac = filterlist;
            }
            // Loops once per content row. Controls.Count - 1 skips the header at index 0, which is
            // why the row is taken as Controls[i + 1].
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Tb_Shopsp m = null;
                if (ac.Count > i)
                {
                    m = ac[i];
                }
                Control rowItem = container.Controls[i + 1];
                if (m == null)
                {
                    rowItem.Visible = false;
                }
                else
                {
                    rowItem.Visible = true;
                    // The recursive Find matches the direct child labels before any nested
                    // controls, so FirstOrDefault returns the label.
                    Control control = rowItem.Controls.Find("body01", true).FirstOrDefault();
                    if (control != null)
                    {
                        control.Text = m.bm;
                        // Stores the item on the row panel; RowItem_Click reads it back from there
                        // to know what to remove.
                        control.Parent.Tag = m;
                    }
                    Control control2 = rowItem.Controls.Find("body02", true).FirstOrDefault();
                    if (control2 != null)
                    {
                        control2.Text = m.mc;
                    }
                    Control control3 = rowItem.Controls.Find("body03", true).FirstOrDefault();
                    if (control3 != null)
                    {
                        control3.Text = m.dw;
                    }
                    Control control4 = rowItem.Controls.Find("body04", true).FirstOrDefault();
                    if (control4 != null)
                    {
                        control4.Text = m.gg;
                    }
                    Control control5 = rowItem.Controls.Find("body05", true).FirstOrDefault();
                    if (control5 != null)
                    {
                        control5.Text =m.dj_ls.Digit(2).ToString();
                    }
                    Control control6 = rowItem.Controls.Find("body06", true).FirstOrDefault();
                    if (control6 != null)
                    {
                        // The recursive search returned the outer label, so a second,
                        // non-recursive search inside that label reaches the nested TextBox. The
                        // new price starts equal to the current price.
                        control6.Controls.Find("body06", false).FirstOrDefault().Text = m.dj_ls.Digit(2).ToString();
                    }
                    Control control7 = rowItem.Controls.Find("body07", true).FirstOrDefault();
                    if (control7 != null)
                    {
                        // The difference columns are set to a fixed "0.00" whenever rows are
                        // filled.
                        control7.Text = "0.00";
                    }
                    Control control8 = rowItem.Controls.Find("body08", true).FirstOrDefault();
                    if (control8 != null)
                    {
                        control8.Text =m.dj_hy.Digit(2).ToString();
                    }
                    Control control9 = rowItem.Controls.Find("body09", true).FirstOrDefault();
                    if (control9 != null)
                    {
                        control9.Controls.Find("body09", false).FirstOrDefault().Text = m.dj_hy.Digit(2).ToString();
                    }
                    Control control10 = rowItem.Controls.Find("body10", true).FirstOrDefault();
                    if (control10 != null)
                    {
                        control10.Text = "0.00";
                    }
                }
            }
        }

        private void btnCleanAll_Click(object sender, EventArgs e)
        {
            // Replaces the list with a new empty one, so FillBody hides every row. The counters
            // are then reset and the label reads "1/0".
            this.bodyList = new List<Tb_Shopsp>();
            this.FillBody(body, bodyList);
            _bodycounts = 0;//总页数
            _bodyindex = 0;//当前页码
            this.pageNum.Text = string.Format("{0}/{1}", _bodyindex + 1, _bodycounts);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (var win = new FrmSelectFood())
            {
                // Subscribes before ShowDialog so the picker can hand its selection back while it
                // is still open; BindData then takes that list as the new bodyList.
                win.TransfEvent+=(List<Tb_Shopsp> list)=>{
                    this.BindData(list);
                };
                win.ShowDialog(this);
            }
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The work delegate waits 5000 ms and returns its argument unchanged. The completion
            // delegate shows a message and then closes this form after the message is dismissed.
            this.DoWorkAsync(br => {
                System.Threading.Thread.Sleep(5000);
                return br;
            }, res => {
                using (var win = new Messages("操作成功", false))
                {
                    win.ShowDialog();
                    this.Close();
                }
            });
        }
    }
}
