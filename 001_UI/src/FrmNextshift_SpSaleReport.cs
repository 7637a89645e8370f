/*
 * Shows a shift's product sales report. On load it fetches per-product sales rows in the
 * background and rolls them up into subcategory and top-category totals, then fills a
 * receipt-style preview and a grid. The three lists _sps, _sps_fl and _sps_fl_father are the
 * shared state: the preview, the grid and the print all read them, so they must be filled before
 * BuildControls or InitData runs. Three button-styled check boxes act as a radio group that picks
 * which list the grid shows. Printing asks for confirmation and then hands the lists, the user and
 * the shift time to the print layer.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmNextshift_SpSaleReport : FormBase
    {
        /// <summary>
        /// user and rq are stored as given. They appear as text in the preview header and are
        /// passed to the print call.
        /// </summary>
        public FrmNextshift_SpSaleReport(string user, string rq)
        {
            InitializeComponent();
            this._Radius = 15;

            _user = user;
            _rq = rq;

        }
        ReportBLL _reportbll = new ReportBLL();
        /// <summary>
        /// Per-product rows as returned by ReportBLL.GetSpSale. They are bound directly to the grid
        /// in the product view and listed first in the preview.
        /// </summary>
        List<Nextshift_SpSale> _sps = new List<Nextshift_SpSale>();
        /// <summary>
        /// Built on load, with one row per id_spfl group. The name is copied into both mc and
        /// mc_spfl so the grid's mc column shows the category name.
        /// </summary>
        List<Nextshift_SpSale> _sps_fl = new List<Nextshift_SpSale>();
        /// <summary>
        /// Built on load, with one row per id_spfl_father group. The same row shape is reused, and
        /// mc, mc_spfl and mc_spfl_father all hold the top-category name.
        /// </summary>
        List<Nextshift_SpSale> _sps_fl_father = new List<Nextshift_SpSale>();

        String _user = "";
        String _rq = "";
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmNextshift_SpSaleReport_Load(object sender, EventArgs e)
        {
            // The handler does nothing, so grid binding errors are swallowed rather than raising
            // the default DataGridView error dialog.
            this.flpLines.DataError += (_o, _e) => { return; };
            // The first lambda does the fetch and grouping off the UI thread. The second runs
            // afterwards and builds controls, so both views see fully built lists.
            this.DoWorkAsync(br =>
            {
                try
                {
                    _sps = _reportbll.GetSpSale();
                    // xh is captured by both Select lambdas and incremented as ToList enumerates.
                    // Groups are therefore numbered 1, 2, 3… in the order each key first appears
                    // in _sps.
                    int xh = 1;

                    _sps_fl = _sps.GroupBy(a => new { a.id_spfl }).Select(g =>
                    {
                        var temp = new Nextshift_SpSale();
                        temp.mc = g.FirstOrDefault()?.mc_spfl;
                        // Quantities and amounts are summed per group and rounded with Digit.
                        // Example: rows of 1.5 and 2.25 in one group give 3.75 before rounding.
                        temp.sl = g.Sum(t => t.sl).Digit(_sl_digit);
                        temp.je = g.Sum(t => t.je).Digit(_je_digit);
                        temp.mc_spfl = g.FirstOrDefault()?.mc_spfl;
                        temp.xh = xh++;
                        return temp;
                    }).ToList();

                    // The counter is reset so top-category numbering starts at 1 again instead of
                    // continuing after the last subcategory.
                    xh = 1;
                    _sps_fl_father = _sps.GroupBy(a => new { a.id_spfl_father }).Select(g =>
                    {
                        var temp = new Nextshift_SpSale();
                        temp.mc = g.FirstOrDefault()?.mc_spfl_father;
                        temp.sl = g.Sum(t => t.sl).Digit(_sl_digit);
                        temp.je = g.Sum(t => t.je).Digit(_je_digit);

                        temp.mc_spfl = g.FirstOrDefault()?.mc_spfl_father;
                        temp.mc_spfl_father = g.FirstOrDefault()?.mc_spfl_father;
                        temp.xh = xh++;
                        return temp;
                    }).ToList();

                }
                catch (Exception ex)
                {
                    // Only the message is logged. Any list not yet assigned keeps its earlier
                    // value (empty at first), and the completion step still runs.
                    Log.Info(ex.Message);
                }
                return br;
            }, br =>
            {
                this.BuildControls();
                // The initial view is by subcategory: passing cb_fl makes the handler check it and
                // uncheck cb_sp, even though cb_sp starts checked.
                this.cb_sp_Click(cb_fl, null);
            }, isShowMask: true);

        }

        /// <summary>
        /// Renders the receipt preview as a stack of labels in the canvas flow panel. Any label
        /// narrower than the full line shares a row, so three columns sit side by side.
        /// </summary>
        private void BuildControls()
        {
            this.canvas.Controls.Clear();

            // Fixed preview width. The outer panel adds the scrollbar width so the vertical
            // scrollbar does not cover the 320-pixel content.
            this.canvas.Width = 320;
            this.canvaspanel.Width = this.canvas.Width + SystemInformation.VerticalScrollBarWidth;
            // Usable line width after the canvas's 10-pixel padding on each side: 320 − 20 = 300.
            // The columns get 150, 60 and 60 pixels, and 270 ≤ 300 keeps each triple on one flow
            // row.
            int width = this.canvas.Width - 20;

            List<DataSourceModel> list = new List<DataSourceModel>();
            // Header items with width 0 become full-width labels, so each takes its own row.
            // Fontsize 20 and textalign 1 give a larger, centred title and shop name.
            List<DataSourceModel> ls = new List<DataSourceModel> {
                new DataSourceModel(){ name="",field="headpic", sort=1},
                new DataSourceModel(){ name=LangUtil.GetLanguageText("商品销售小票"),field="head" ,fontsize=20f,textalign=1, sort=2},
                new DataSourceModel(){ name=LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc,field="dp" ,fontsize=20f,textalign=1, sort=3},
                new DataSourceModel(){ name=LangUtil.GetLanguageText("打印时间")+": "+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),field="rq", sort=4},
                new DataSourceModel(){ name=LangUtil.GetLanguageText("操作员")+": "+_user,field="user", sort=6},
                new DataSourceModel(){ name=LangUtil.GetLanguageText("当班时间")+" : "+_rq,field="rq", sort=7},
                new DataSourceModel(){ name="----------------------------------------------------------------------------------", sort=9},

                new DataSourceModel(){ name=LangUtil.GetLanguageText("品名") ,field="mc",width=(int)(width*0.5), textalign=0,sort=10},
                new DataSourceModel(){ name=LangUtil.GetLanguageText("数量"),field="sl",width=(int)(width*0.2), textalign=0,sort=11},
                new DataSourceModel(){ name=LangUtil.GetLanguageText("金额"),field="je",width=(int)(width*0.2), textalign=0,sort=12},
            };

            list = ls.ToList();
            // Body sort keys start at 20, after the header's keys (up to 12), so the final OrderBy
            // keeps the header on top.
            int a = 20;
            foreach (var item in _sps)
            {
                list.Add(new DataSourceModel() { name = item.xh + "." + item.mc, field = "mc", width = (int)(width * 0.5), textalign = 0, sort = a++ });
                list.Add(new DataSourceModel() { name = item.sl.ToString(), field = "sl", width = (int)(width * 0.2), textalign = 0, sort = a++ });
                list.Add(new DataSourceModel() { name = item.je.ToString(), field = "je", width = (int)(width * 0.2), textalign = 0, sort = a++ });
            }

            list.Add(new DataSourceModel() { name = "----------------------------------------------------------------------------------", sort = a++ });

            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("合计") + ":", field = "mc", width = (int)(width * 0.5), textalign = 0, sort = a++ });
            // The totals row uses raw sums of _sps, not values passed through Digit.
            list.Add(new DataSourceModel() { name = _sps.Sum(t => t.sl).ToString(), field = "sl", width = (int)(width * 0.2), textalign = 0, sort = a++ });
            list.Add(new DataSourceModel() { name = _sps.Sum(t => t.je).ToString(), field = "je", width = (int)(width * 0.2), textalign = 0, sort = a++ });

            list.Add(new DataSourceModel() { name = "----------------------------------------------------------------------------------", sort = a++ });
            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("按大类"), field = "", sort = a++ });
            list.Add(new DataSourceModel() { name = "----------------------------------------------------------------------------------", sort = a++ });

            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("大分类"), field = "mc", width = (int)(width * 0.5), textalign = 0, sort = a++ });
            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("数量"), field = "sl", width = (int)(width * 0.2), textalign = 0, sort = a++ });
            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("金额"), field = "je", width = (int)(width * 0.2), textalign = 0, sort = a++ });

            foreach (var item in _sps_fl_father)
            {
                list.Add(new DataSourceModel() { name = item.xh + "." + item.mc, field = "mc", width = (int)(width * 0.5), textalign = 0, sort = a++ });
                list.Add(new DataSourceModel() { name = item.sl.ToString(), field = "sl", width = (int)(width * 0.2), textalign = 0, sort = a++ });
                list.Add(new DataSourceModel() { name = item.je.ToString(), field = "je", width = (int)(width * 0.2), textalign = 0, sort = a++ });
            }

            list.Add(new DataSourceModel() { name = "----------------------------------------------------------------------------------", sort = a++ });
            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("小分类"), field = "mc", width = (int)(width * 0.5), textalign = 0, sort = a++ });
            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("数量"), field = "sl", width = (int)(width * 0.2), textalign = 0, sort = a++ });
            list.Add(new DataSourceModel() { name = LangUtil.GetLanguageText("金额"), field = "je", width = (int)(width * 0.2), textalign = 0, sort = a++ });

            foreach (var item in _sps_fl)
            {
                list.Add(new DataSourceModel() { name = item.xh + "." + item.mc, field = "mc", width = (int)(width * 0.5), textalign = 0, sort = a++ });
                list.Add(new DataSourceModel() { name = item.sl.ToString(), field = "sl", width = (int)(width * 0.2), textalign = 0, sort = a++ });
                list.Add(new DataSourceModel() { name = item.je.ToString(), field = "je", width = (int)(width * 0.2), textalign = 0, sort = a++ });
            }

            // A blank full-width label at the end gives trailing space below the last category
            // row.
            list.Add(new DataSourceModel() { name = " ", field = "headpic", sort = a++ });

            foreach (var i in list.OrderBy(t => t.sort))
            {
                // A width of 0 means full line, and a fontsize of 0 means 14 px. Textalign 0 gives
                // left, 1 gives centre and anything else right. A separator has no field, so its
                // name is just "xp_".
                Label _newLabel = new System.Windows.Forms.Label()
                {
                    Size = new Size(i.width == 0 ? width : i.width, 20),
                    Margin = new Padding(0),
                    Font = new Font(PublicUtil.DefaultFontName, i.fontsize == 0 ? 14 : i.fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign = i.textalign == 0 ? ContentAlignment.MiddleLeft : (i.textalign == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight),
                    Name = "xp_" + i.field,
                    Text = i.name
                };
                // The height is set to the measured text height in the label's font, so the larger
                // 20 px header lines get taller rows than the 14 px body.
                SizeF sizef_ = this.CreateGraphics().MeasureString(_newLabel.Text, _newLabel.Font);
                _newLabel.Height = (int)Math.Round(sizef_.Height);
                this.canvas.Controls.Add(_newLabel);
            }
        }
        /// <summary>
        /// Escape closes the form and Enter starts the print confirmation. In both cases the key
        /// still goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }
            else if (keyData == Keys.Return)
            {
                btnSumbit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds the grid's columns for the chosen view and binds the matching list. type is the
        /// Name of a radio box, and any other value leaves the grid with no columns and no data.
        /// </summary>
        private void InitData(string type)
        {
            List<LsTableLine> itemList = new List<LsTableLine>();
            this.flpLines.Controls.Clear();
            // DataSource is cleared before ColumnCount is reset because WinForms throws when
            // ColumnCount is set on a data-bound grid.
            this.flpLines.DataSource = null;
            this.flpLines.ColumnCount = 0;
            if (type == "cb_sp")
            {
                itemList.Add(new LsTableLine() { key = "商品名称", val = "mc", width_rate = 40, align = 0 });
                itemList.Add(new LsTableLine() { key = "单位", val = "dw", width_rate = 20, align = 1 });
                itemList.Add(new LsTableLine() { key = "数量", val = "sl", width_rate = 20, align = 2 });
                itemList.Add(new LsTableLine() { key = "小计", val = "je", width_rate = 20, align = 2 });
            }
            else if (type == "cb_fl")
            {
                itemList.Add(new LsTableLine() { key = "小分类", val = "mc", width_rate = 60, align = 0 });
                itemList.Add(new LsTableLine() { key = "数量", val = "sl", width_rate = 20, align = 2 });
                itemList.Add(new LsTableLine() { key = "小计", val = "je", width_rate = 20, align = 2 });
            }
            else if (type == "cb_fl_father")
            {
                itemList.Add(new LsTableLine() { key = "大分类", val = "mc", width_rate = 60, align = 0 });
                itemList.Add(new LsTableLine() { key = "数量", val = "sl", width_rate = 20, align = 2 });
                itemList.Add(new LsTableLine() { key = "小计", val = "je", width_rate = 20, align = 2 });
            }

            itemList.ForEach(a =>
            {
                a.key = LangUtil.GetLanguageText(a.key);
            });

            // With auto-generation off, only the columns added below appear, and they bind to list
            // properties through DataPropertyName.
            this.flpLines.AutoGenerateColumns = false;
            this.flpLines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // Width is shared by rate. At the designer size, 561 − 20 = 541; in the product view
            // mc gets 541·40/100 = 216 and dw and sl get 108 each.
            int width = this.flpLines.Width - 20;
            int wwidth = 0;
            int width_rate = itemList.Sum(a => a.width_rate);
            // If the grid has no size yet, the primary screen width minus 100 is used instead.
            if (this.flpLines.Width == 0)
                width = Screen.PrimaryScreen.Bounds.Width - 70 - 30;
            foreach (var a in itemList)
            {
                DataGridViewTextBoxColumn ctTB = new DataGridViewTextBoxColumn()
                {
                    Name = a.val,
                    HeaderText = a.key,
                    DataPropertyName = a.val
                };

                if (a.val != "je_ys")
                    ctTB.Width = (width * a.width_rate / width_rate);
                // The je column takes whatever width is left, so integer truncation leaves no gap:
                // 541 − (216+108+108) = 109. This relies on je being the last column in every
                // list.
                if (a.val == "je")
                {
                    int w = width - wwidth;
                    ctTB.Width = w;
                    ctTB.CellTemplate.Style.ForeColor = Color.Red;
                    ctTB.CellTemplate.Style.SelectionForeColor = Color.Red;
                }
                wwidth += ctTB.Width;
                ctTB.HeaderCell.Style.Alignment = (a.align == 0 ? DataGridViewContentAlignment.MiddleLeft : (a.align == 1 ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight));
                ctTB.CellTemplate.Style.Alignment = (a.align == 0 ? DataGridViewContentAlignment.MiddleLeft : (a.align == 1 ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight));
                this.flpLines.Columns.Add(ctTB);

            }
            this.flpLines.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            this.flpLines.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            this.flpLines.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;

            // The grid binds to the same list instances used for printing, not copies.
            if (type == "cb_sp")
            {
                this.flpLines.DataSource = _sps;
            }
            else if (type == "cb_fl")
            {
                this.flpLines.DataSource = _sps_fl;
            }
            else if (type == "cb_fl_father")
            {
                this.flpLines.DataSource = _sps_fl_father;
            }
            

        }

        /// <summary>
        /// Shared click handler for all three boxes. It forces exactly one box checked and swaps
        /// the radio images to match. The Button appearance would otherwise let a click toggle the
        /// box off.
        /// </summary>
        private void cb_sp_Click(object sender, EventArgs e)
        {
            if (sender.Equals(cb_sp))
            {
                cb_sp.Checked = true;
                cb_sp.Image = UI.Properties.Resources.btn_radio_on;

                cb_fl.Checked = false;
                cb_fl_father.Checked = false;
                cb_fl.Image = UI.Properties.Resources.btn_radio;
                cb_fl_father.Image = UI.Properties.Resources.btn_radio;
            }
            else if (sender.Equals(cb_fl))
            {
                cb_fl.Checked = true;
                cb_fl.Image = UI.Properties.Resources.btn_radio_on;

                cb_sp.Checked = false;
                cb_sp.Image = UI.Properties.Resources.btn_radio;
                cb_fl_father.Checked = false;
                cb_fl_father.Image = UI.Properties.Resources.btn_radio;
            }
            else if (sender.Equals(cb_fl_father))
            {
                cb_fl.Checked = false;
                cb_fl.Image = UI.Properties.Resources.btn_radio;

                cb_sp.Checked = false;
                cb_sp.Image = UI.Properties.Resources.btn_radio;
                cb_fl_father.Checked = true;
                cb_fl_father.Image = UI.Properties.Resources.btn_radio_on;
            }
            // The sender's Name selects the view, so the control names must match the type strings
            // tested in InitData.
            this.InitData((sender as Control).Name);
        }

   

        /// <summary>
        /// Also reached from Enter with null arguments. Neither argument is used.
        /// </summary>
        private void btnSumbit_Click(object sender, EventArgs e)
        {
            // Printing continues only if the dialog returns OK. Any other result returns before
            // anything is printed.
            using (var dialog = new Messages("确定打印商品销售报表?", false, false, "是", "否", 5))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // The key names are what the print layer receives. The lists are the ones filled on
            // load, regardless of which view the grid shows.
            Hashtable printht = new Hashtable();
            printht.Add("_title", stringext.Tolang("商品销售报表"));
            printht.Add("_user", _user);
            printht.Add("_rq", _rq);
            printht.Add("_sps", _sps);
            printht.Add("_sps_fl", _sps_fl);
            printht.Add("_sps_fl_father", _sps_fl_father);
            new PrinterBLL().Print_JbSpSale(printht);
        }

    }
}
