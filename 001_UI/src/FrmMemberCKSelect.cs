/*
 * Shows the active products listed in a times card's comma-separated id_sp as a paged table and
 * lets the user pick one with the mouse or the keyboard. On load the ids become a quoted in-list
 * search; the results are narrowed to flag_state 1 and to exact id matches and kept in tb_Shopsps.
 * BuildBody creates a header row and _bodysize hidden row panels, once. FillBody writes one page
 * into those panels, sets the arrow images and selects the page's first row through
 * ItemMember_Click. The arrow labels, ProcessCmdKey and ItemMember_Click share _bodyindex,
 * _sel_row, tb_Shopsp and the public id_sp, which holds the chosen product when Enter or the
 * confirm label sets DialogResult to OK.
 */
using BLL;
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
    /// 次卡商品
    /// </summary>
    public partial class FrmMemberCKSelect : FormBase
    {

        /// <summary>
        /// Every product that can be shown, across all pages; the page slices in the arrow handlers
        /// are taken from this list.
        /// </summary>
        List<Tb_Shopsp_Query> tb_Shopsps = new List<Tb_Shopsp_Query>();
        /// <summary>
        /// Product of the highlighted row, read from that row's Tag by ItemMember_Click.
        /// </summary>
        Tb_Shopsp_Query tb_Shopsp = new Tb_Shopsp_Query();
        /// <summary>
        /// Id of the highlighted product; it stays empty until a row has been selected, for example
        /// when no product matched.
        /// </summary>
        public string id_sp = string.Empty;
        Timescard_Query _timescard;
        /// <summary>
        /// _sel_row is the zero-based row within the current page, _bodyindex the zero-based page
        /// and _bodysize the number of data rows per page, which BuildBody sets.
        /// </summary>
        int _sel_row = 0, _bodyindex = 0, _bodysize = 0;

        public FrmMemberCKSelect(Timescard_Query timescard)
        {
            // Set before InitializeComponent so the base form has the value before the designer
            // builds the controls.
            _Radius = 15;
            InitializeComponent();

            _timescard = timescard;
        }


        private void FrmMemberCKSelect_Load(object sender, EventArgs e)
        {
            //计算body的高度
            this.body.Dock = DockStyle.None;
            this.body.Width = this.body.Width;
            // Gives body a fixed height after undocking; BuildBody divides this height by the row
            // height to get the page size.
            this.body.Height = this.body.ClientSize.Height;

            label1.Text = "次卡: " + _timescard.timecard_name;

            // If this is null, the Contains call below throws before any search is made.
            var id_sps = _timescard.id_sp;
            if (id_sps.Contains(","))
            {
                // Several ids: each one is single-quoted with embedded quotes doubled, so "A,B"
                // becomes 'A','B', and then gets the closing '' below.
                var ids = id_sps.Split(',');
                StringBuilder sbBomSp = new StringBuilder();
                foreach (string bom in ids)
                {
                    sbBomSp.Append("'" + bom.Replace("'", "''") + "',");
                }
                // Closes the list after the trailing comma, so the example gives 'A','B','' and is
                // still a valid in-list.
                sbBomSp.Append("''");

                // The condition is stored under the key "___" and passed to Tb_ShopspBLL.Search as
                // its search argument.
                var __ = new Hashtable
                {
                    { "___", SCBuild.Text($"a.id_sp in ({sbBomSp})") }
                };
                var _tb_Shopsps = new Tb_ShopspBLL().Search(__);
                // Only products with flag_state 1 are kept, so every row later shows the "正常"
                // status.
                _tb_Shopsps = _tb_Shopsps.Where(a => a.flag_state == 1).ToList();
                // Keeps rows whose id_sp equals one of the split ids exactly (case-sensitive) and
                // sorts them by rq_create.
                tb_Shopsps = _tb_Shopsps.Where(a => ids.Any(q => a.id_sp.Equals(q))).OrderBy(a => a.rq_create).ToList();

            }
            else
            {
                // A single id, or an empty string, takes this branch, with the same quote
                // doubling.
                var __ = new Hashtable
                {
                    { "___", SCBuild.Text("a.id_sp in ('" + id_sps.Replace("'", "''") + "')") }
                };
                var _tb_Shopsps = new Tb_ShopspBLL().Search(__);
                _tb_Shopsps = _tb_Shopsps.Where(a => a.flag_state == 1).ToList();
                // Without the split list, only products whose id equals the whole id_sps string
                // are kept; the result is not sorted.
                tb_Shopsps = _tb_Shopsps.Where(a => a.id_sp == id_sps).ToList();
            }

            // BuildBody must run first, because it sets _bodysize and creates the rows that
            // FillBody fills; with no filter list FillBody shows only the first _bodysize
            // products.
            BuildBody(body);
            FillBody(body, tb_Shopsps);

            // The arrow handlers are attached here, after the first fill, so clicking them uses
            // the _bodysize that BuildBody set.
            bodyPrevious.Click += bodyPrevious_Click;
            bodyNext.Click += bodyNext_Click;

        }

        // 上一页
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Page 0 has no previous page, so nothing changes.
            if (_bodyindex < 1)
            {
                return;
            }
            // Take the page before and pass its slice; for example, with a page size of 4, page 1
            // becomes page 0 and shows items 0 to 3.
            _bodyindex--;
            FillBody(body, tb_Shopsps, tb_Shopsps.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());

        }

        // 下一页
        private void bodyNext_Click(object sender, EventArgs e)
        {
            // Ceiling division: 7 items with 4 rows per page gives (7+3)/4 = 2 pages. _bodysize
            // must be above zero here, or the division throws.
            int pagecount = (tb_Shopsps.Count + _bodysize - 1) / _bodysize;
            // Stops on the last page; an empty list gives 0 pages, and index 0 is at least -1, so
            // nothing happens.
            if (_bodyindex >= (pagecount - 1))
            {
                return;
            }
            _bodyindex++;
            FillBody(body, tb_Shopsps, tb_Shopsps.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
        }

        // 构建表症头
        private void BuildBody(FlowLayoutPanel body)
        {
            // The rows are built once; on a later call the existing panels are kept and reused.
            if (body.Controls.Count > 0)
                return;

            body.Controls.Clear();

            // Each row is 62 pixels: a 61-pixel cell line and a 1-pixel separator.
            var rowheight = 62;
            var cellheight = rowheight - 1;
            // One row's height is kept for the header: a body 355 pixels high gives 355/62 = 5,
            // minus 1 = 4 data rows.
            _bodysize = (body.Height / rowheight) - 1;
            var width = body.Width;

            // The header is always body.Controls[0]; FillBody relies on this and maps data row i
            // to Controls[i + 1].
            FlowLayoutPanel rowhead = new FlowLayoutPanel
            {
                Name = "head",
                BackColor = Color.FromArgb(242, 242, 242),
                Margin = new Padding(0),
                Location = new System.Drawing.Point(0, 1),
                Size = new System.Drawing.Size(width, rowheight),
            };
            // The column widths are 25%, 25% and then five columns of 10% each, which sums to the
            // whole width, less any pixels lost when the widths are truncated to int.
            Label cellhead = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width * 0.25), cellheight),
                Text = "条码",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            Label headcell2 = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width * 0.25), cellheight),
                Text = "品名",
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
            };
            Label headcell3 = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                Text = "单位",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            Label cell4 = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                Text = "规格",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            Label headcell6 = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                Text = "零售价",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            Label headcell7 = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                Text = "会员价",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            Label cell8 = new Label
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                Text = "状态",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            // As wide as the row, so the FlowLayoutPanel wraps it onto its own line under the
            // cells.
            Label line = new Label
            {
                Margin = new Padding(0),
                Size = new System.Drawing.Size(width, 1),
                BackColor = Color.FromArgb(215, 215, 215)
            };
            rowhead.Controls.Add(cellhead);
            rowhead.Controls.Add(headcell2);
            rowhead.Controls.Add(headcell3);
            rowhead.Controls.Add(cell4);
            rowhead.Controls.Add(headcell6);
            rowhead.Controls.Add(headcell7);
            rowhead.Controls.Add(cell8);
            rowhead.Controls.Add(line);

            body.Controls.Add(rowhead);

            // Makes exactly _bodysize data rows; if the height allows none, no rows are made.
            for (int i = 0; i <= _bodysize - 1; i++)
            {
                // The "content_" + i name is split by ItemMember_Click to get the row index, and
                // ProcessCmdKey looks rows up by it. Rows start hidden until FillBody gives them
                // data.
                FlowLayoutPanel row = new FlowLayoutPanel
                {
                    Name = "content_" + i,
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(width, rowheight),
                    Visible = false
                };

                // The cell names barcode, mc, dw, gg, je_ls, je_hy and zt are the keys FillBody
                // uses with Controls.Find, so renaming one stops that column from being filled.
                Label barcode = new Label
                {
                    Name = "barcode",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size((int)(width * 0.25), cellheight),
                    Text = "name",
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };

                Label cell = new Label
                {
                    Margin = new Padding(0),
                    AccessibleName = "nolang",
                    Name = "mc",
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size((int)(width * 0.25), cellheight),
                    Text = "name",
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                };
                Label cell2 = new Label
                {
                    Name = "dw",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                    Text = "dw",
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };
                Label cell3 = new Label
                {
                    Name = "gg",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                    Text = "gg",
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };
                Label cell5 = new Label
                {
                    Name = "je_ls",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                    Text = "je_ls",
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };
                Label cell6 = new Label
                {
                    Name = "je_hy",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(255, 0, 0),
                    Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                    Text = "je_hy",
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };
                Label cell7 = new Label
                {
                    Name = "zt",
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size((int)(width * 0.1), cellheight),
                    Text = "zt",
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };
                // The separator gets no click handler, so a click on it does not select the row.
                Label line2 = new Label
                {
                    Name = "line",
                    Margin = new Padding(0),
                    Size = new System.Drawing.Size(width, 1),
                    BackColor = Color.FromArgb(215, 215, 215)
                };
                row.Controls.Add(barcode);
                row.Controls.Add(cell);
                row.Controls.Add(cell2);
                row.Controls.Add(cell3);
                row.Controls.Add(cell5);
                row.Controls.Add(cell6);
                row.Controls.Add(cell7);
                row.Controls.Add(line2);
                body.Controls.Add(row);

                // Every data cell selects its row; ItemMember_Click works through the cell's
                // Parent, which is the row panel.
                barcode.Click += ItemMember_Click;
                cell.Click += ItemMember_Click;
                cell2.Click += ItemMember_Click;
                cell3.Click += ItemMember_Click;
                cell5.Click += ItemMember_Click;
                cell6.Click += ItemMember_Click;
                cell7.Click += ItemMember_Click;
            }
        }

        // 填充列表
        private void FillBody(FlowLayoutPanel container, List<Tb_Shopsp_Query> list, List<Tb_Shopsp_Query> filterlist = null)
        {
            // The previous arrow is grey on page 0 and green otherwise.
            if (_bodyindex <= 0)
            {
                this.bodyPrevious.Image = UI.Properties.Resources.btn_gray_up;
            }
            else
            {
                this.bodyPrevious.Image = UI.Properties.Resources.btn_green_up;
            }


            // The next arrow is green only when items remain after this page: with 7 items and 4
            // rows, page 0 gives 4 < 7 and is green, page 1 gives 8 < 7 and is grey.
            if ((_bodyindex + 1) * _bodysize < list.Count)
            {
                this.bodyNext.Image = UI.Properties.Resources.btn_green_down;
            }
            else
            {
                this.bodyNext.Image = UI.Properties.Resources.btn_gray_down;
            }

            // The filter list, when given, is the page slice and replaces the full list; without
            // one the first rows of the full list are shown.
            var src = list ?? new List<Tb_Shopsp_Query>();
            if (filterlist != null)
            {
                src = filterlist;
            }

            // Count - 1 skips the header, so i runs over the data rows only.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Tb_Shopsp_Query item = null;
                if (src.Count > i)
                {
                    item = src[i];
                }
                // i + 1 because Controls[0] is the header row.
                var row = container.Controls[i + 1];
                if (item == null)
                {
                    row.Visible = false;
                    continue;
                }

                row.Visible = true;

                // The barcode and mc cells are written without a null check; the other cells are
                // checked first.
                row.Controls.Find("barcode", true).FirstOrDefault().Text = item.barcode;
                row.Controls.Find("mc", true).FirstOrDefault().Text = item.mc;
                var _dw = row.Controls.Find("dw", true).FirstOrDefault();
                if (_dw != null)
                    _dw.Text = item.dw;
                var _gg = row.Controls.Find("gg", true).FirstOrDefault();
                if (_gg != null)
                    _gg.Text = item.gg;
                var _je_ls = row.Controls.Find("je_ls", true).FirstOrDefault();
                // The retail and member prices pass through Digit with _dj_digit before they are
                // shown.
                if (_je_ls != null)
                    _je_ls.Text = item.dj_ls.Digit(_dj_digit).ToString();
                var _je_hy = row.Controls.Find("je_hy", true).FirstOrDefault();
                if (_je_hy != null)
                    _je_hy.Text = item.dj_hy.Digit(_dj_digit).ToString();
                var _zt = row.Controls.Find("zt", true).FirstOrDefault();
                if (_zt != null)
                    _zt.Text = item.flag_state == 1 ? "正常" : "停用";
                // The row keeps its product in Tag, and ItemMember_Click casts it back when the
                // row is clicked.
                row.Tag = item;

                row.BackColor = Color.White;

                // The first row of each page is selected automatically, which sets _sel_row to 0
                // and id_sp to that product. An empty page selects nothing and leaves id_sp as it
                // was.
                if (i == 0)
                {
                    ItemMember_Click(_zt, null);
                }
            }
        }

        /// <summary>
        /// Shows the check_on or check_off image to match the checkbox state.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var b = sender as CheckBox;
            if (b.Checked)
            {
                b.Image = Properties.Resources.check_on;
            }
            else
            {
                b.Image = Properties.Resources.check_off;
            }
        }

        /// <summary>
        /// Finds the first row panel with the highlight colour, sets it back to white, then
        /// highlights the clicked label's row and stores that row's product. Since only this method
        /// sets that colour, at most one row stays highlighted.
        /// </summary>
        private void ItemMember_Click(object sender, EventArgs e)
        {
            // 复位
            var resets = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(226, 250, 245));
            if (resets != null)
            {
                resets.BackColor = Color.White;
            }

            // A sender that is not a Label only clears the highlight; the selection fields keep
            // their values.
            var b = sender as Label;
            if (b != null)
            {
                b.Parent.BackColor = Color.FromArgb(226, 250, 245);

                // The row's Tag must already hold a product, which FillBody sets before the row
                // becomes visible.
                tb_Shopsp = (Tb_Shopsp_Query)b.Parent.Tag;
                id_sp = tb_Shopsp.id_sp;

                var name = b.Parent.Name;
                // "content_3" gives row index 3, so _sel_row always matches the clicked row.
                _sel_row = Convert.ToInt32(name.Split('_')[1]);
            }
        }

        /// <summary>
        /// 上下箭头
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is handled here and then also passed to the base form, since the method
            // returns the base result.
            if (keyData == Keys.Up)
            {
                // The row above the current one; from row 0 this is -1.
                int row = _sel_row - 1;
                // From the top row the previous page is requested; if one exists, FillBody selects
                // its first row, and no row is named content_-1, so the lookup below finds
                // nothing.
                if (row < 0)
                {
                    _sel_row = 1;
                    bodyPrevious_Click(null, null);
                }

                // Hidden rows are skipped, so the selection cannot move onto an empty row.
                var cell = body.Controls.Find("content_" + row, false).Where(a => a.Visible).FirstOrDefault();
                if (cell != null)
                {
                    _sel_row--;
                    // Controls[0] is the barcode label, so the row is selected as if clicked;
                    // ItemMember_Click sets _sel_row again from the row name.
                    ItemMember_Click(cell.Controls[0], null);
                }
            }
            else if (keyData == Keys.Down)
            {
                int row = _sel_row + 1;
                // Below the last row the next page is requested; with 4 rows per page, row 3 plus
                // one gives 4, which moves on. FillBody then selects the new page's first row.
                if (row >= _bodysize)
                {
                    _sel_row = 0;
                    bodyNext_Click(null, null);
                }
                // On a part-filled page the next row may be hidden, which stops the selection at
                // the last product.
                var cell = body.Controls.Find("content_" + row, false).Where(a => a.Visible).FirstOrDefault();
                if (cell != null)
                {
                    _sel_row++;
                    ItemMember_Click(cell.Controls[0], null);
                }
            }
            else if (keyData == Keys.Left)
            {
                // Left and Right page the table like the arrow labels, with the same stops at the
                // first and last page.
                bodyPrevious_Click(null, null);
            }
            else if (keyData == Keys.Right)
            {
                bodyNext_Click(null, null);
            }
            else if (keyData == Keys.Enter)
            {
                // Enter confirms the current selection just like the confirm label.
                btn_xf_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes without setting DialogResult to OK.
                this.Close();
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        // 退出
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes the form without setting DialogResult to OK, so id_sp is not confirmed.
            this.Close();
        }

        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_xf_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult on a form shown with ShowDialog closes it; id_sp then holds
                // the highlighted product. Any exception here is caught and ignored.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {

            }
        }
    }
}
