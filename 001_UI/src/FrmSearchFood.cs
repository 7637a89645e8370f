/*
 * Lets the user pick one item from a supplied list and hands that item back through TransfEvent
 * before closing. FrmGoods_Load reads local settings and picks between two modes. Table mode
 * builds grid columns (InitData), binds up to 300 items (BindData) and restores, tracks and saves
 * column widths and order in a JSON layout file. Card mode fills the cards that SpsBuild puts in
 * flpGoods one page at a time (BindFill), with a pager built once by PageControls. Selection in
 * both modes ends in TransfEvent and Close, from a click, the Confirm label or the Enter key.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using System.IO;
using UI.Properties;

namespace UI
{
    /// <summary>
    /// 搜索商品
    /// </summary>
    public partial class FrmSearchFood : FormBase
    {
        public delegate void TransfDelegate(Model.Tb_Shopsp list);
        /// <summary>
        /// Raised with the chosen item just before the form closes; subscribers get exactly one
        /// item per pick.
        /// </summary>
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// Working copy of the caller's items, sorted by sort_id in the constructor; grid rows and
        /// card pages both index into it.
        /// </summary>
        private List<Model.Tb_Shopsp> _list = null;
        private int _goodsCount = 0;
        /// <summary>
        /// Number of cards per page, as returned by SpsBuild.Build in card mode; stays 0 in table
        /// mode.
        /// </summary>
        private int _goodsSize = 0;
        /// <summary>
        /// Zero-based current page; the pager handlers change it and BindFill reads it to pick the
        /// slice.
        /// </summary>
        private int _goodsIndex = 0;
        /// <summary>
        /// Item matching the selected grid row, kept by dgvProducts_SelectionChanged and read by
        /// Enter and Confirm.
        /// </summary>
        private Model.Tb_Shopsp tb_sp;
        private int _entityCount = 0;//列的个数
        /// <summary>
        /// Set by updatetitle after any column resize or reorder; FormClosing writes the layout
        /// file only when this is true.
        /// </summary>
        private bool isupdatelayout = false;
        private BLL.SearchGoodsBLL searchGoodsBLL = new BLL.SearchGoodsBLL();
        private string LsLayoutTemplate = "";
        private BLL.Tb_Sp_Pic_InitBLL _tb_Sp_Pic_InitBLL = new BLL.Tb_Sp_Pic_InitBLL();
        private List<Model.ReportColDetail> _reportColDetails = new List<ReportColDetail>();
        /// <summary>
        /// Lock object for updatetitle, whose thread-pool tasks all change _reportColDetails.
        /// </summary>
        private object obj = new object();
        private bool _pos_czsp_gjzj;//按重量-公斤时. 收银机查询到的零售价除以2 再计算金额。
        public FrmSearchFood(List<Model.Tb_Shopsp> list)
        {
            InitializeComponent();
            _Radius = 15;
            // 按排序号排序
            this._list = list.OrderBy(a => a.sort_id).ToList();
        }
        /// <summary>
        /// 加载商品列表界面
        /// </summary>
        private void FrmGoods_Load(object sender, EventArgs e)
        {
            // Local settings give both the layout template and the pos_czsp_gjzj switch; a missing
            // key leaves LsLayoutTemplate null and the switch false.
            var ts_locals = new Ts_LocalBLL().Get();
            LsLayoutTemplate = ts_locals.FirstOrDefault(t => t.bm == "ls_layout_template")?.value;
            _pos_czsp_gjzj = ts_locals.FirstOrDefault(t => t.bm == "pos_czsp_gjzj")?.value == "1";
            // Table mode is used when the template is "LsTableBuild" or the industry flag is 90;
            // any other case falls to card mode below.
            if (LsLayoutTemplate == "LsTableBuild" || LogonModel.user.flag_industry == 90)//表格模式
            {
                //获取布局
                try
                {
                    // Reads the saved column layout named after the form's Text, the same folder
                    // and file name that FormClosing writes.
                    string json = JsonUtil.Readjson_report("ReportLayout\\", this.Text + ".json");
                    if (json != null && json != "")
                    {
                        _reportColDetails = JsonConvert.DeserializeObject<List<ReportColDetail>>(json);
                    }
                    else
                    {
                        _reportColDetails = new List<ReportColDetail>();
                    }
                    // The reset-layout label is shown only in table mode; a failed read or parse
                    // skips this and keeps the empty layout list.
                    xLabel2.Visible = true;
                }
                catch (Exception ex) { }
                // Columns must exist before BindData sets the DataSource, because the columns are
                // matched to item properties by DataPropertyName.
                InitData();
                BindData();
                if (LogonModel.user.flag_industry == 90)
                {
                    // For industry flag 90 the kc column is filled after binding: the first
                    // delegate fetches stock for all items, the second writes it into the grid
                    // rows.
                    this.DoWorkAsync(br =>
                    {
                        br = new KcBLL().getkc_bindUI(_list);
                        return br;
                    },
                            br => {
                                if (br.Success)
                                {
                                    if (br.Data is List<sp_kc_result> kclist)
                                    {
                                        foreach (DataGridViewRow row in dgvProducts.Rows)
                                        {
                                            // Each row is matched back to its item through the
                                            // hidden id column, then to a stock record through the
                                            // item's id_kcsp.
                                            string id = row.Cells["id"].Value.ToString();//商品中档id
                                            Model.Tb_Shopsp tb_shopsp = _list.FirstOrDefault(a => a.id == id);
                                            if (tb_shopsp != null)
                                            {
                                                var kc = kclist.FirstOrDefault(a => a.id_shopsp == tb_shopsp.id_kcsp);
                                                if (kc != null)
                                                {
                                                    decimal sl_qm = kc.sl_qm;
                                                    var zhl = tb_shopsp.zhl;//转换率
                                                    // Stock is shown in the item's own unit by dividing
                                                    // by zhl; for example sl_qm 25 and zhl 10 give 2.5,
                                                    // and the "0.###" format prints 2.50 as "2.5".
                                                    var kcnum = (sl_qm / zhl).Digit(2);
                                                    row.Cells["kc"].Value = kcnum.ToString("0.###");
                                                }
                                            }
                                        }
                                    }
                                }
                            });
                }
            }
            else
            {
                panel_table.Visible = false;
                // Build creates the cards inside flpGoods and returns how many there are, which
                // becomes the page size.
                _goodsSize = new SpsBuild().Build(flpGoods, false);
                BindFill();
            }

        }
        /// <summary>
        /// 绑定数据源显示
        /// </summary>
        private void BindFill()
        {
            // Called for the first page and again on every page change; PageControls returns at
            // once after the first call.
            _goodsCount = _list.Count;
            PageControls(_goodsCount);
            // Takes the slice for the current page; with _goodsIndex 2 and 12 cards per page this
            // is items 24 to 35.
            var tempList = _list.Skip(_goodsIndex * _goodsSize).Take(_goodsSize).ToList();

            // 取得商品图片
            FileInfo[] fileInfo = null;
            // The picture folder is listed once per page so each card can search it by name.
            string path = PublicUtil.PicPath;
            if (Directory.Exists(path))
            {
                fileInfo = new DirectoryInfo(path).GetFiles();
            }

            // Every card is visited: cards past the end of the slice are hidden, so a short last
            // page shows only its items.
            for (int i = 0; i < flpGoods.Controls.Count; i++)
            {
                Model.Tb_Shopsp entity = null;
                if (tempList.Count > i)
                {
                    entity = tempList[i];
                }

                var ctl = flpGoods.Controls[i];
                if (entity == null)
                {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;
                ctl.Tag = entity;
                // Cards are expected to hold child controls named mc, dj and im; they are found at
                // any depth.
                Control lbName = ctl.Controls.Find("mc", true).FirstOrDefault();
                Control lbPrice = ctl.Controls.Find("dj", true).FirstOrDefault();
                PictureBox picGoods = (PictureBox)ctl.Controls.Find("im", true).FirstOrDefault();
                Control lbAttr = ctl.Controls.Find("gq", true).FirstOrDefault();

                decimal dj_ls = entity.dj_ls.Digit(_dj_digit);

                // Unit check is an exact match against "KG", "kg" or "公斤".
                if (_pos_czsp_gjzj && !string.IsNullOrEmpty(entity.dw) && new[] { "KG", "kg", "公斤" }.Contains(entity.dw))
                {
                    // For example, a stored price of 30.00 with unit "kg" is shown as 15.00 when
                    // the switch is on.
                    dj_ls /= 2;
                }

                // The unit is shown after a slash, so a price reads like "15.00/kg"; an empty unit
                // adds nothing.
                string dw = entity.dw == "" ? "" : "/" + entity.dw;

                lbName.Text = entity.mc ?? "";
                lbPrice.Text = string.Format("{0}{1}{2}", ParamController._money_symbol, dj_ls, dw);
                if (picGoods.Visible)
                {
                    try
                    {
                        // Picture lookup order: first a file in the picture folder whose name
                        // contains id_sp, then a bitmap from Tb_Sp_Pic_InitBLL, then the default
                        // image.
                        FileInfo fi = fileInfo == null ? null : fileInfo.FirstOrDefault(t => t.Name.Contains(entity.id_sp));
                        if (fi != null)
                        {
                            // A file that cannot be read as an image also falls back to the
                            // default image.
                            picGoods.Image = StreamUtil.ReadImageFile(fi.FullName) ?? Resources.image_default;
                        }
                        else
                        {
                            System.Drawing.Bitmap bitmap = _tb_Sp_Pic_InitBLL.GetBitmap(entity.id, entity.mc, entity.flag_czfs);
                            if (bitmap != null)
                            {
                                picGoods.Image = bitmap;

                            }
                            else
                            {
                                picGoods.Image = Resources.image_default;
                            }

                        }
                    }
                    catch (Exception ex) { Log.Info("绑定商品图片异常" + ex.Message); }
                }

                // The handler is removed before it is added so that binding a card again on later
                // pages does not stack duplicate handlers.
                ctl.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.Goods_MouseDown);
                ctl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Goods_MouseDown);

                // The same handler and Tag go on the card's children and grandchildren, so a press
                // anywhere on the card finds the item through sender's Tag.
                foreach (Control c in ctl.Controls)
                {
                    c.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.Goods_MouseDown);
                    c.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Goods_MouseDown);
                    c.Tag = entity;
                    foreach (Control cs in c.Controls)
                    {
                        cs.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.Goods_MouseDown);
                        cs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Goods_MouseDown);
                        cs.Tag = entity;
                    }
                }
            }
        }

        /// <summary>
        /// 制作分页
        /// </summary>
        /// <param name="count"></param>
        private void PageControls(int count)
        {
            // The pager is built only once; the "Previous" label serves as the marker that it
            // already exists.
            if (aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null)
                return;

            aspNetPager.Padding = new Padding(0);
            // Total item count shown at the far left of the pager.
            Label lbCount = new Label
            {
                Margin = new Padding(0),
                BackColor = System.Drawing.Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(67, 67, 67),
                ImageAlign = System.Drawing.ContentAlignment.MiddleRight,
                Size = new System.Drawing.Size(200, 60),
                TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                Text = string.Format("共{0}条", count)
            };

            Label prevPage = new Label
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = System.Drawing.Color.Transparent,
                Image = Resources.pageup,
                ImageAlign = System.Drawing.ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new System.Drawing.Size(60, 60)
            };
            // Previous does nothing on the first page; the white highlight moves only when a label
            // with the new page number exists.
            prevPage.MouseDown += new System.Windows.Forms.MouseEventHandler((o, e) =>
            {
                if (_goodsIndex < 1)
                {
                    return;
                }
                _goodsIndex--;
                var preLabel = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_goodsIndex + 1).ToString());
                if (preLabel != null)
                {
                    var preLabel2 = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    preLabel2.Image = Resources.pagenum;
                    preLabel2.ForeColor = Color.FromArgb(90, 157, 224);
                    preLabel.Image = Resources.pagenum_on;
                    preLabel.ForeColor = Color.White;
                }
                BindFill();
            });
            Label nextPage = new Label()
            {
                Margin = new Padding(5, 5, 5, 5),
                BackColor = System.Drawing.Color.Transparent,
                Image = Resources.pagedown,
                ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new System.Drawing.Size(60, 60)
            };
            // Page count is the ceiling of count over page size; for example 95 items at 10 per
            // page give (95 + 9) / 10 = 10 pages.
            int _pagecount = (_goodsCount + _goodsSize - 1) / _goodsSize;
            // Next stops on the last page. _pagecount is captured here, at the time the pager is
            // built.
            nextPage.MouseDown += new System.Windows.Forms.MouseEventHandler((o, e) =>
            {
                if (_goodsIndex == _pagecount - 1)
                {
                    return;
                }
                _goodsIndex++;
                var nextLabel = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_goodsIndex + 1).ToString());
                if (nextLabel != null)
                {
                    var preLabel2 = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    preLabel2.Image = Resources.pagenum;
                    preLabel2.ForeColor = Color.FromArgb(90, 157, 224);
                    nextLabel.Image = Resources.pagenum_on;
                    nextLabel.ForeColor = Color.White;
                }
                BindFill();
            });
            // aspNetPager flows right to left, so the controls added first appear rightmost: Next,
            // then the page numbers from highest to lowest, then Previous and the count.
            aspNetPager.Controls.Add(nextPage);

            // At most ten page labels are made.
            int count2 = _pagecount;
            if (_pagecount > 10)
            {
                count2 = 10;
            }
            for (int i = count2; i > 0; i--)
            {
                int num = i;
                // Above ten pages the top label shows the last page and the one below it shows
                // "..."; for 23 pages the labels read 1 to 8, "...", 23.
                if (_pagecount > 10)
                {
                    if (_pagecount > count2 && i == count2)
                    {
                        num = _pagecount;
                    }
                    else if (i + 1 == count2)
                    {
                        num = 0;
                    }
                }
                Label pageNum = new Label
                {
                    Margin = new Padding(5, 5, 5, 5),
                    BackColor = System.Drawing.Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(90, 157, 224),
                    Image = Resources.pagenum,
                    Size = new System.Drawing.Size(40, 60),
                    Text = num == 0 ? "..." : num.ToString(),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                };
                // Page 1 starts highlighted: white text on the pagenum_on image marks the current
                // page for all three handlers.
                if (i == 1)
                {
                    pageNum.Image = Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }

                pageNum.MouseDown += new System.Windows.Forms.MouseEventHandler((o, e) =>
                {
                    // The "..." label is not a page and ignores presses.
                    if (pageNum.Text == "...")
                    {
                        return;
                    }
                    // The label text is the one-based page number, so page "3" sets index 2.
                    _goodsIndex = Convert.ToInt32(pageNum.Text) - 1;
                    var label = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (label != null)
                    {
                        var preLabel = aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        preLabel.Image = Resources.pagenum;
                        preLabel.ForeColor = Color.FromArgb(90, 157, 224);
                        label.Image = Resources.pagenum_on;
                        label.ForeColor = Color.White;
                    }
                    BindFill();
                });
                aspNetPager.Controls.Add(pageNum);
            }
            aspNetPager.Controls.Add(prevPage);
            aspNetPager.Controls.Add(lbCount);
        }

        /// <summary>
        /// 商品按钮鼠标下钻
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            // The item comes from the Tag that BindFill set on the pressed control; the form
            // closes afterwards whether or not a Tag was found.
            Control c;
            if ((c = sender as Control) != null)
            {
                Model.Tb_Shopsp model;
                if ((model = c.Tag as Model.Tb_Shopsp) != null)
                {
                    TransfEvent(model);
                }
            }
            Close();
        }

        //点击关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape always closes. Enter confirms the selected row in table mode, and in card
            // mode acts as a press on the first card.
            if (keyData == Keys.Escape)
                Close();
            else if (keyData == Keys.Return)
            {
                if (panel_table.Visible)
                {
                    if (tb_sp != null)
                    {
                        TransfEvent(tb_sp);
                        Close();
                    }
                }
                else
                {
                    if (flpGoods.Controls.Count > 0)
                        Goods_MouseDown(flpGoods.Controls[0], null);
                }
            }
            // The key is still passed on to the base class after it is handled here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Keeps tb_sp in step with the grid selection; BindData setting CurrentCell sets it for
        /// the first row.
        /// </summary>
        private void dgvProducts_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvProducts.SelectedRows.Count == 0)
            {
                return;
            }
            // The hidden id column ties a row back to its item in _list.
            string id = this.dgvProducts.SelectedRows[0].Cells["id"].Value.ToString();
            tb_sp = _list.Where(a => a.id == id).FirstOrDefault();
        }

        /// <summary>
        /// Does nothing until a row has been selected.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (tb_sp != null)
            {
                TransfEvent(tb_sp);
                Close();
            }
        }

        private void FrmSearchFood_Shown(object sender, EventArgs e)
        {
            Activate();
        }

        #region 自定义列
        private void InitData()
        {
            // Clears the source and the columns so that the columns can be rebuilt, which lets the
            // reset-layout action call this again.
            this.dgvProducts.DataSource = null;
            this.dgvProducts.Columns.Clear();
            // Only the columns defined here are shown; each one binds to the item property with
            // the same name.
            this.dgvProducts.AutoGenerateColumns = false;
            var id_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "barcode", HeaderText = LangUtil.GetLanguageText("条码"), Width = 150 };
            id_barcode.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            id_barcode.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvProducts.Columns.Add(id_barcode);

            var mc = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "mc", HeaderText = LangUtil.GetLanguageText("品名"), Width = 220 };
            mc.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            mc.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvProducts.Columns.Add(mc);
            //服装
            if (LogonModel.user.flag_industry == 90)
            {
                var color = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "color", HeaderText = LangUtil.GetLanguageText("颜色"), Width = 70 };
                color.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                color.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.dgvProducts.Columns.Add(color);

                var size = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "size", HeaderText = LangUtil.GetLanguageText("尺码"), Width = 70 };
                size.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                size.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.dgvProducts.Columns.Add(size);

                var kc = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "kc", HeaderText = LangUtil.GetLanguageText("库存"), Width = 70 };
                kc.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                kc.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.dgvProducts.Columns.Add(kc);
            }

            var dw = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "dw", HeaderText = LangUtil.GetLanguageText("单位"), Width = 80 };
            dw.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dw.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvProducts.Columns.Add(dw);

            var dj_ls = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "dj_ls", HeaderText = LangUtil.GetLanguageText("零售价"), Width = 90 };
            dj_ls.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dj_ls.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvProducts.Columns.Add(dj_ls);

            var dj_hy = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "dj_hy", HeaderText = LangUtil.GetLanguageText("会员价"), Width = 90 };
            dj_hy.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dj_hy.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvProducts.Columns.Add(dj_hy);

            // Hidden id column used to map a selected row back to its item.
            var id = new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "id", HeaderText = "id", Width = 20, Visible = false };
            this.dgvProducts.Columns.Add(id);

            foreach (DataGridViewColumn item in this.dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    this.dgvProducts.Columns[item.Name].DataPropertyName = item.Name;
                }
                if (item.Name != "flag_select_checkImg")
                {
                    this.dgvProducts.Columns[item.Name].ReadOnly = true;
                }
                if (item.Name == "select_check")
                {
                    this.dgvProducts.Columns[item.Name].Visible = false;
                }
            }
            //去掉坐标线颜色
            this.dgvProducts.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            this.dgvProducts.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            this.dgvProducts.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            try
            {
                // Layout handlers are detached while saved widths and positions are applied, so
                // restoring a layout does not count as a user change.
                this.dgvProducts.ColumnWidthChanged -= new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
                this.dgvProducts.ColumnDisplayIndexChanged -= new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView1_ColumnDisplayIndexChanged);
                // Full column count, later used by the display-index handler to ignore events
                // fired while columns are still being set up.
                _entityCount = this.dgvProducts.Columns.Count;
                //设置自定义布局
                if (_reportColDetails != null && _reportColDetails.Count > 0)
                {
                    // Saved entries are applied in descending sort_id order; names with no
                    // matching column are skipped.
                    foreach (var item in _reportColDetails.OrderByDescending(a => a.sort_id))
                    {
                        if (this.dgvProducts.Columns[item.titlevalue] != null)
                        {
                            this.dgvProducts.Columns[item.titlevalue].Width = item.width;
                            this.dgvProducts.Columns[item.titlevalue].DisplayIndex = item.sort_id;
                        }
                    }
                }
                this.dgvProducts.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView1_ColumnWidthChanged);
                this.dgvProducts.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView1_ColumnDisplayIndexChanged);

            }
            catch (Exception ex) { Log.Info("设置自定义布局异常" + ex.Message); }
            // The grid and form are sized to fit every column. For example, without the
            // industry-90 columns the widths 150+220+80+90+90+20 give 650; with a 17-pixel
            // scrollbar and default 3-pixel margins this is 673, and the form is 693 wide.
            int colschecklistwidth = 0;
            foreach (DataGridViewColumn col in dgvProducts.Columns)
            {
                colschecklistwidth = colschecklistwidth + col.Width;
            }
            if (this.dgvProducts.ScrollBars.HasFlag(ScrollBars.Vertical))
            {
                colschecklistwidth = colschecklistwidth + SystemInformation.VerticalScrollBarWidth;
            }
            colschecklistwidth = colschecklistwidth + this.dgvProducts.Margin.Left + this.dgvProducts.Margin.Right;
            this.Width = colschecklistwidth + 20;
            this.dgvProducts.Width = colschecklistwidth;
        }

        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Every width change is recorded as a layout change.
            updatetitle(e);
        }
        private void DataGridView1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Reorder events are ignored until all columns exist.
            if (_entityCount != this.dgvProducts.Columns.Count)//调用函数初始化列的时候，先触发DataGridView1_ColumnDisplayIndexChanged函数 此时列的个数还未加载齐 ，
            {
                return;
            }
            updatetitle(e);
        }
        private void BindData(string keyword = "")
        {

            this.dgvProducts.DataSource = null;

            // At most 300 items are bound; the rest of _list is not shown in the grid.
            if (_list.Count < 300)
                this.dgvProducts.DataSource = _list;
            else
                this.dgvProducts.DataSource = _list.Skip(0).Take(300).ToList();
            // Starting on the name column of row 0 selects the first row, which sets tb_sp so
            // Enter can confirm at once.
            dgvProducts.CurrentCell = dgvProducts.Rows[0].Cells[1];
        }

        #endregion

        /// <summary>
        /// Saves the layout only if the layout list has entries and the user changed a column; a
        /// fresh reset with no changes writes nothing.
        /// </summary>
        private void FrmSearchFood_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_reportColDetails == null || _reportColDetails.Count() <= 0)
            {
                return;
            }
            if (!isupdatelayout)
            {
                return;
            }
            var result = new List<ReportColDetail>();
            try
            {
                // The saved layout covers every column, hidden id included, with its current
                // display index and width.
                foreach (DataGridViewColumn col in dgvProducts.Columns)
                {
                    var child = col.Name;
                    var sort_id = col.DisplayIndex;
                    var width = col.Width;
                    ReportColDetail reportColDetail = new ReportColDetail
                    {
                        type = this.Name,
                        titlevalue = child,
                        sort_id = sort_id,
                        width = width
                    };
                    result.Add(reportColDetail);
                }

                _reportColDetails = result;
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
                var newJson = JsonConvert.SerializeObject(_reportColDetails);
                // Written under the same folder and name pair that FrmGoods_Load reads, so the
                // next opening restores this layout.
                JsonUtil.Writejson("ReportLayout\\", this.Text + ".json", newJson);

            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void xLabel2_Click(object sender, EventArgs e)
        {
            // Deleting the file makes the default layout come back on later openings as well.
            string Path = AppDomain.CurrentDomain.BaseDirectory + "\\ReportLayout\\" + this.Text + ".json";
            if (File.Exists(Path))//重置布局
            {
                File.Delete(Path);
            }

            // Clearing the list and rebuilding the columns shows the default widths and order at
            // once.
            _reportColDetails = new List<ReportColDetail>();
            InitData();
            BindData();

        }
        /// <summary>
        /// Updates one entry in _reportColDetails on a thread-pool task and marks the layout as
        /// changed for FormClosing.
        /// </summary>
        private void updatetitle(DataGridViewColumnEventArgs e)
        {
            //需要开多线程，跳出委托！否则界面会卡顿
            Task.Run(() =>
            {

                lock (obj)//谨慎处理多个线程操作_reportColDetails中的相同数据，可能出现删除异常
                {
                    var child = e.Column.Name;
                    var sort_id = e.Column.DisplayIndex;
                    var width = e.Column.Width;
                    try
                    {
                        //判断集合中是否有相应的 type 和 titlevalue 值，如果有则先移除该对象，再插入新的布局值
                        ReportColDetail reportColDetail = new ReportColDetail
                        {
                            type = this.Name,
                            titlevalue = child,
                            sort_id = sort_id,
                            width = width
                        };
                        // Entries are keyed by form name and column name: an existing entry is
                        // removed and replaced, so each column has at most one.
                        var item = _reportColDetails.FirstOrDefault(a => a.type == reportColDetail.type && a.titlevalue == reportColDetail.titlevalue);
                        if (item != null)
                        {
                            _reportColDetails.Remove(item);
                        }
                        _reportColDetails.Add(reportColDetail);

                        // Set inside the lock only after the entry is stored.
                        isupdatelayout = true;

                    }
                    catch (Exception ex) { Log.Info(ex.Message); }
                }
            });
        }
    }
}
