/*
 * Builds the list of goods to send to a scale for one group number and shows it in an editable
 * grid. From that list it can save the group, write a brand-specific text file, or export a
 * tab-separated sheet. On load the brand, identifier, barcode format and price-doubling option are
 * restored from settings. bind then merges the stored rows for the chosen group with any goods ids
 * passed to the constructor and refreshes their prices. GetViewData rebinds the resulting
 * DataTable on the UI thread, and adding or removing goods builds a new table and rebinds it the
 * same way. CreateDownloadText turns the checked grid rows into file lines, keyed by the brand
 * code chosen in cmbName.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// Form for choosing goods, grouping them, and writing them out for a scale. All grid changes
    /// go through a DataTable that is bound as the grid's DataSource.
    /// </summary>
    public class FrmTransfer : FormBase
    {
        /// <summary>
        /// Settings file accessor. Only the export file path is kept here, under section "dzc" and
        /// key "content".
        /// </summary>
        private readonly IniUtil ini = new IniUtil(PublicUtil.SettingIni);
        /// <summary>
        /// Source of local settings. Each value is read first with GettUIIni and, if that is empty,
        /// from the matching bm entry in Get(). Values are written back with SaveUIIni.
        /// </summary>
        Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
        /// <summary>
        /// Used only by keyboard_Click. It starts true and is cleared the first time a keyboard
        /// that is already open is found and closed.
        /// </summary>
        private bool first = true;

        /// <summary>
        /// Value the next xLabel1_Click writes into every select_check cell. The click then flips
        /// it, so repeated clicks alternate between checking and unchecking all rows.
        /// </summary>
        private bool ischeck;

        /// <summary>
        /// Hot-key text of the row being edited, captured in CellBeginEdit. CellEndEdit restores it
        /// when the user cancels a duplicate.
        /// </summary>
        private string currentValueBefore = string.Empty;

        /// <summary>
        /// Hot-key text after the edit, compared in CellEndEdit against every other row.
        /// </summary>
        private string currentValueAfter = string.Empty;

        /// <summary>
        /// 电子秤数据表
        /// </summary>
        private DataTable DistTable;

        /// <summary>
        /// Brand code taken from cmbName just before a file is written.
        /// </summary>
        private string _dzc;

        /// <summary>
        /// Identifier text copied from txtIdentification before export. CreateDownloadText reads
        /// this field rather than the text box.
        /// </summary>
        private string _dzc_bs;

        /// <summary>
        /// Barcode format copied from txtBarcodeFormat before export. Only the A006 layout uses it.
        /// </summary>
        private string _barcode_fmt;
        /// <summary>
        /// Setting read once in Load. When it is "1", the price sent to the scale (ccj) is the
        /// special price dj_tj whenever that is nonzero, and otherwise the retail price dj_ls.
        /// </summary>
        private string _base_tj_scale;

        /// <summary>
        /// Goods ids passed in by the caller. bind marks them as checked, adding any that the
        /// stored group lacks. When this is null, the grid starts with every row checked.
        /// </summary>
        private List<string> _slist;

        /// <summary>
        /// Last on-screen keyboard opened by keyboard_Click.
        /// </summary>
        private FrmKeyboardNew frmKeyboard;

        /// <summary>
        /// slist may be null. The list is stored and only read later, when bind and GetViewData run
        /// during Load.
        /// </summary>
        public FrmTransfer(List<string> slist = null)
        {
            this.InitializeComponent();

            #region 减轻闪烁 
            // These styles make the form paint itself in one buffered pass, which reduces flicker
            // while the grid is rebound.
            this.SetStyle(ControlStyles.UserPaint, true);
            //禁止擦除背景(客户区初始为白色背景)
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //双缓冲
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            #endregion
            // Swallows the grid's data errors so that a cell value that does not fit its column
            // type shows no error dialog.
            dataGridView1.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { return; };
            // All five panels share one border painter.
            panel1.Paint += new PaintEventHandler(this.Panel_Paint);
            panel2.Paint += new PaintEventHandler(this.Panel_Paint);
            panel3.Paint += new PaintEventHandler(this.Panel_Paint);
            panel4.Paint += new PaintEventHandler(this.Panel_Paint);
            panel5.Paint += new PaintEventHandler(this.Panel_Paint);

            _slist = slist;
        }

        #region 事件
        /// <summary>
        /// 事件：边框绘制
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        public void Panel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel light grey border around the whole panel. The handler assumes the
            // sender is a Panel; any other sender would make panel null and the next line would
            // throw.
            Panel panel = sender as Panel;
            Rectangle rect = new Rectangle(0, 0, panel.Width, panel.Height);
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(192, 192, 192), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Pressing the label sets the normal blue again rather than a pressed shade, so the hover
        /// colour disappears while the button is held.
        /// </summary>
        private void ButtonLabel_MouseDown(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            lab.BackColor = SkinUtil.Blue;
        }

        /// <summary>
        /// Leaving the label restores the normal blue.
        /// </summary>
        private void ButtonLabel_MouseLeave(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            lab.BackColor = SkinUtil.Blue;
        }

        /// <summary>
        /// Hovering over the label switches to the lighter blue from SkinUtil.
        /// </summary>
        private void ButtonLabel_MouseMove(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            lab.BackColor = SkinUtil.BlueMove;
        }

        /// <summary>
        /// The pressed and left states of the file-picker label use the same light grey, so only
        /// hovering changes its look.
        /// </summary>
        private void BtnExportFile_MouseDown(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            lab.BackColor = Color.FromArgb(225, 225, 225);
        }
        private void BtnExportFile_MouseLeave(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            lab.BackColor = Color.FromArgb(225, 225, 225);
        }
        /// <summary>
        /// A darker grey marks hovering.
        /// </summary>
        private void BtnExportFile_MouseMove(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            lab.BackColor = Color.FromArgb(192, 192, 192);
        }

        /// <summary>
        /// 事件：选择标题
        /// </summary>
        /// <param name="state">选择状态</param>
        private void CbHeader_OnCheckBoxClicked(bool state)
        {
            // Commits any pending cell edit first. Otherwise a checkbox the user is still editing
            // would keep its edited value over the one written below.
            this.dataGridView1.EndEdit();
            this.dataGridView1.ClearSelection();
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // Sets every row, not only visible or selected ones, to the header checkbox state.
                this.dataGridView1.Rows[i].Cells["select_check"].Value = state;
            }
            // Clearing the current cell keeps the grid from entering edit mode on a cell whose
            // value was just replaced.
            this.dataGridView1.CurrentCell = null;
        }

        private void FrmTransfer_Load(object sender, EventArgs e)
        {
            // Group numbers 01 to 10, each with the same text as key and value. bind reads
            // SelectedValue, so a group is always chosen once this list is bound.
            ArrayList alw = new ArrayList();
            alw.Add(new DictionaryEntry("01", "01"));
            alw.Add(new DictionaryEntry("02", "02"));
            alw.Add(new DictionaryEntry("03", "03"));
            alw.Add(new DictionaryEntry("04", "04"));
            alw.Add(new DictionaryEntry("05", "05"));
            alw.Add(new DictionaryEntry("06", "06"));
            alw.Add(new DictionaryEntry("07", "07"));
            alw.Add(new DictionaryEntry("08", "08"));
            alw.Add(new DictionaryEntry("09", "09"));
            alw.Add(new DictionaryEntry("10", "10"));

            cmbGroupNo.DataSource = alw;
            cmbGroupNo.DisplayMember = "Key";
            cmbGroupNo.ValueMember = "Value";

            // Display names paired with brand codes. The code in SelectedValue is what
            // CreateDownloadText switches on and what is saved as transfer_pp.
            ArrayList aly = new ArrayList();
            aly.Add(new DictionaryEntry("大华新版", "A001"));
            aly.Add(new DictionaryEntry("顶尖", "A005"));
            aly.Add(new DictionaryEntry("顶尖新版", "A006"));
            aly.Add(new DictionaryEntry("寺冈80/100/110", "SM110"));
            aly.Add(new DictionaryEntry("寺冈110N", "SM110N"));
            aly.Add(new DictionaryEntry("寺冈120", "SM120"));
            aly.Add(new DictionaryEntry("数衡", "A010"));
            aly.Add(new DictionaryEntry("托利多", "A013"));
            aly.Add(new DictionaryEntry("托利多新版", "A014"));
            aly.Add(new DictionaryEntry("友声", "A015"));
            aly.Add(new DictionaryEntry("容大", "A016"));
            aly.Add(new DictionaryEntry("辉宏", "A017"));
            aly.Add(new DictionaryEntry("大华英文", "A018"));

            cmbName.DataSource = aly;
            cmbName.DisplayMember = "Key";
            cmbName.ValueMember = "Value";
            // Default identifier. It is replaced further down if a transfer_bs setting exists.
            txtIdentification.Text = "22";
            // Reads the special-price rule. If the setting is missing, the null-conditional leaves
            // the field null, which behaves like any value other than "1".
            _base_tj_scale = ts_LocalBLL.Get().FirstOrDefault(a => a.bm == "base_tj_scale")?.value;

            // Default export path is dzc.txt in the application folder. It is written to the
            // settings file only when no path is stored yet.
            string str = AppDomain.CurrentDomain.BaseDirectory + "dzc.txt";
            var dzc = ini.GetValue("dzc", "content");
            if (string.IsNullOrEmpty(dzc))
            {
                ini.SetValue("dzc", "content", str);
                dzc = str;
            }

            txtPath.Text = dzc;

            // The price-doubling checkbox takes its value from the UI setting, falling back to the
            // stored setting. Any value other than "1", including a missing one, unchecks it.
            // Setting Checked here fires ck_base_gj_CheckedChanged, which saves the value straight
            // back.
            string transGjUIIni = this.ts_LocalBLL.GettUIIni("transfer_gj");
            if (string.IsNullOrEmpty(transGjUIIni))
            {
                transGjUIIni = this.ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "transfer_gj")?.value;
            }
            if (!string.IsNullOrEmpty(transGjUIIni))
            {
                ck_base_gj.Checked = transGjUIIni == "1" ? true : false;
            }
            else
            {
                ck_base_gj.Checked = false;
            }

            // Restores the last brand code. A stored code that is not in the brand list does not
            // match any item.
            string pinpai = this.ts_LocalBLL.GettUIIni("transfer_pp");
            if (string.IsNullOrEmpty(pinpai))
            {
                pinpai = this.ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "transfer_pp")?.value;
            }
            if (!string.IsNullOrEmpty(pinpai))
            {
                cmbName.SelectedValue = pinpai.ToString();
            }

            // Restores the identifier, using the same two-step lookup as the brand.
            var transfer_bs = this.ts_LocalBLL.GettUIIni("transfer_bs");
            if (string.IsNullOrEmpty(transfer_bs))
            {
                transfer_bs = this.ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "transfer_bs")?.value;
            }
            if (!string.IsNullOrEmpty(transfer_bs))
            {
                txtIdentification.Text = transfer_bs.ToString();
            }

            // The barcode format is read only from the UI setting. It has no fallback, so an empty
            // setting leaves the text box blank.
            var transfer_barcodeformat = this.ts_LocalBLL.GettUIIni("transfer_barcodeformat");
            if (!string.IsNullOrEmpty(transfer_barcodeformat))
            {
                txtBarcodeFormat.Text = transfer_barcodeformat.ToString();
            }
            // Runs last so the group, brand and price rule it depends on are already set.
            bind();
        }

        private void bind()
        {
            // Loads the stored scale rows for the selected group. The promotions list is fetched
            // once and searched for each row below.
            string zh = cmbGroupNo.SelectedValue.ToString();
            var Promote = new Tb_PromoteBLL().Get();
            Tb_DzcBLL dzcBLL = new Tb_DzcBLL();
            List<Tb_Dzc> dt = dzcBLL.Get(new { zh });
            // Adds the caller's goods to the group list. Ids already stored in the group are only
            // checked. The others are built from goods data, and only if the goods record exists
            // and has a nonzero flag_czfs.
            if (_slist != null)
            {
                StringBuilder sb0 = new StringBuilder();
                foreach (var slist0 in _slist)
                {
                    // Builds a quoted id list for an SQL in-clause, doubling any apostrophe. For
                    // ids A and O'K this gives 'A','O''K',. The empty '' appended next closes the
                    // list and keeps it valid when the list is empty.
                    sb0.Append("'" + slist0?.Replace("'", "''") + "',");
                }

                sb0.Append("''");
                // The condition text is passed under the key "___", wrapped by SCBuild.Text, so
                // Search receives it as a raw condition on a.id.
                var param0 = new Hashtable { { "___", SCBuild.Text($"a.id in ({sb0})") } };
                var shopsp0 = new BLL.Tb_ShopspBLL().Search(param0);//批量查询商品信息
                // The goods categories are fetched once so each new row can copy its category name
                // and code.
                var sp0 = new BLL.Tb_SpflBLL().GetList();//批量查询商品类型信息
                foreach (string item in _slist)
                {
                    var dzc = dt.FirstOrDefault(a => a.id == item); //将选中的商品置为选中
                    if (dzc != null)
                    {
                        dzc.select_check = true;
                    }
                    else
                    {
                        Tb_Dzc model_dzc = new Tb_Dzc();
                        var sp = shopsp0.FirstOrDefault(a => a.id == item);
                        // Goods whose flag_czfs is 0 are not added, so they never appear in the
                        // list even if the caller passed them.
                        if (sp != null && sp.flag_czfs != 0)
                        {
                            var spfl = sp0.FirstOrDefault(a => a.id == sp.id_spfl);
                            model_dzc.select_check = true;
                            model_dzc.id = sp.id;
                            model_dzc.zh = cmbGroupNo.SelectedValue.ToString();
                            // New rows start with hot key "0" and tare "0". During export a hot
                            // key of "0" means the code is derived from the PLU.
                            model_dzc.rj = "0";
                            model_dzc.plu = sp.barcode;
                            model_dzc.pz = "0";
                            model_dzc.mc = sp.mc;
                            model_dzc.dw = sp.dw;
                            model_dzc.gg = sp.gg;
                            // Example: with the setting at "1", dj_tj 8.5 and dj_ls 10, ccj is
                            // 8.5. If dj_tj is 0, or the setting is anything else, ccj is 10.
                            model_dzc.ccj = _base_tj_scale == "1" && sp.dj_tj != 0 ? sp.dj_tj : sp.dj_ls;
                            model_dzc.dj_ls = sp.dj_ls;
                            model_dzc.dj_tj = sp.dj_tj;
                            model_dzc.mc_spfl = spfl?.mc;
                            model_dzc.bm_spfl = spfl?.bm;
                            model_dzc.yxq = sp.yxq.ToString();
                            model_dzc.cd = sp.cd;
                            model_dzc.bz = sp.bz;
                            // Stores the Chinese labels for weighed and counted goods.
                            // CreateDownloadText and the other export cases compare against these
                            // exact strings.
                            model_dzc.flag_czfs = ((byte)sp.flag_czfs).ToString() == "1" ? "称重" : "计件";
                            dt.Add(model_dzc);
                            // Re-sorts after every addition so checked rows stay at the top.
                            // OrderByDescending is stable, so rows with equal flags keep their
                            // relative order.
                            dt = dt.OrderByDescending(a => a.select_check).ToList();
                        }
                    }
                }
            }
            //去除重复
            var dzcs = dt.Where((x, i) => dt.FindIndex(s => s.id == x.id) == i).ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var item in dzcs)
            {
                sb.Append("'" + item.id?.Replace("'", "''") + "',");
            }

            sb.Append("''");
            var param = new Hashtable { { "___", SCBuild.Text($"a.id in ({sb})") } };
            // One query returns the current goods records for every listed id. Rows without a
            // match keep their stored prices.
            var shopsp = new BLL.Tb_ShopspBLL().Search(param);//批量查询商品信息
            foreach (Model.Tb_Dzc item in dt)
            {
                var sp = shopsp.FirstOrDefault(a => a.id == item.id);
                if (sp != null)
                {
                    // A promotion whose id_object matches the goods' id_sp replaces the special
                    // price in the in-memory goods record before it is copied to the row.
                    var pro = Promote.Where(a => a.id_object == sp.id_sp).FirstOrDefault();
                    if (pro != null)
                    {
                        sp.dj_tj = pro.dj;
                        // Keeps the first ten characters of each date and puts a colon after the
                        // hour digits, so "0830" becomes "08:30". Any non-empty value shorter than
                        // the index used throws here.
                        sp.day_b = pro.day_b == "" ? "" : pro.day_b.Substring(0, 10);
                        sp.day_e = pro.day_e == "" ? "" : pro.day_e.Substring(0, 10);
                        sp.time_b = pro.time_b == "" ? "" : pro.time_b.Insert(2, ":");
                        sp.time_e = pro.time_e == "" ? "" : pro.time_e.Insert(2, ":");
                    }

                    // The stored row's prices are replaced with current ones, so a saved group
                    // picks up later price changes the next time it is bound.
                    if (item.dj_ls != sp.dj_ls)
                    {
                        item.dj_ls = sp.dj_ls;
                    }

                    if (item.dj_tj != sp.dj_tj)
                    {
                        item.dj_tj = sp.dj_tj;
                    }

                    // Recomputes the price sent to the scale with the same rule used for new rows,
                    // now based on the refreshed prices.
                    item.ccj = _base_tj_scale == "1" && sp.dj_tj != 0 ? sp.dj_tj : sp.dj_ls;
                    item.yxq = sp.yxq.ToString();
                    item.mc = sp.mc.ToString();
                    item.bz = sp.bz?.ToString();
                }
            }

            // The converted table becomes DistTable, the table that removal and merging start
            // from.
            DataTable dt1 = dt.ToDataTable();
            this.DistTable = dt1;
            this.GetViewData(dt1);
        }

        /// <summary>
        /// 异步显示数据
        /// </summary>
        /// <param name="dt"></param>
        private void GetViewData(DataTable dt)
        {
            // The delegate only returns the table it was given. Its BeginInvoke runs it off the UI
            // thread, and the callback uses the form's BeginInvoke so that all grid changes happen
            // on the UI thread.
            Func<DataTable> act = () =>
            {
                return dt;
            };
            act.BeginInvoke(new AsyncCallback((result) =>
            {
                var viewTable = act.EndInvoke(result);
                this.BeginInvoke(new Action<DataTable>((dtList) =>
                {
                    // Removing the columns and binding an empty table first makes the grid
                    // generate its columns again from the new table, instead of keeping the layout
                    // of the old one.
                    dataGridView1.Columns.Clear();
                    DataTable dtnew = new DataTable();
                    dataGridView1.DataSource = dtnew;
                    dataGridView1.DataSource = dtList;
                    // The font is reset on every rebind, overriding the designer's grid font.
                    dataGridView1.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);

                    // The layout below needs the Tb_Dzc columns by name, so it runs only when the
                    // bound table has more than one column. An empty conversion leaves the grid
                    // unstyled.
                    if (dataGridView1.Columns.Count > 1)
                    {
                        // Extra unbound column inserted at index 0, ahead of the table's columns.
                        // It is excluded from the export sheet by name.
                        DataGridViewTextBoxColumn rownum = new DataGridViewTextBoxColumn();//序号列
                        rownum.HeaderText = LangUtil.GetLanguageText("序号");
                        rownum.Name = "row_num";
                        rownum.Width = 60;
                        rownum.Resizable = DataGridViewTriState.False;//是否可以调整
                        rownum.SortMode = DataGridViewColumnSortMode.NotSortable;//按列不能排序
                        dataGridView1.Columns.Insert(0, rownum);//将number插入到0列
                        // The checkbox column stays in view when scrolling horizontally, and its
                        // header text is a single space.
                        dataGridView1.Columns["select_check"].Frozen = true;//列固定
                        dataGridView1.Columns["select_check"].Resizable = DataGridViewTriState.False;//是否可以调整
                        dataGridView1.Columns["select_check"].Visible = true;//True显示，False不显示
                        dataGridView1.Columns["select_check"].Width = 50;//列宽
                        dataGridView1.Columns["select_check"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//设置对齐方式
                        dataGridView1.Columns["select_check"].HeaderCell.Value = " ";




                        //隐藏不需要的字段
                        dataGridView1.Columns["id"].Visible = false;

                        // Header captions go through LangUtil so they follow the current language.
                        // The column names themselves stay as the Tb_Dzc property names, which the
                        // rest of the form relies on.
                        dataGridView1.Columns["zh"].HeaderCell.Value = LangUtil.GetLanguageText("组号");
                        dataGridView1.Columns["rj"].HeaderCell.Value = LangUtil.GetLanguageText("热键");
                        dataGridView1.Columns["plu"].HeaderCell.Value = LangUtil.GetLanguageText("PLU码");
                        dataGridView1.Columns["pz"].HeaderCell.Value = LangUtil.GetLanguageText("皮重(g)");
                        dataGridView1.Columns["pz"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The format string for tare also goes through LangUtil, unlike the price
                        // formats, which are fixed at two decimals.
                        dataGridView1.Columns["pz"].DefaultCellStyle.Format = LangUtil.GetLanguageText("0.00");

                        dataGridView1.Columns["mc"].HeaderCell.Value = LangUtil.GetLanguageText("商品名称");
                        dataGridView1.Columns["mc"].Width = 240;
                        dataGridView1.Columns["dw"].HeaderCell.Value = LangUtil.GetLanguageText("单位");
                        dataGridView1.Columns["gg"].HeaderCell.Value = LangUtil.GetLanguageText("规格");
                        dataGridView1.Columns["ccj"].HeaderCell.Value = LangUtil.GetLanguageText("传秤价");

                        dataGridView1.Columns["ccj"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Columns["ccj"].DefaultCellStyle.Format = "0.00";

                        dataGridView1.Columns["dj_ls"].HeaderCell.Value = LangUtil.GetLanguageText("零售价");
                        dataGridView1.Columns["dj_ls"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Columns["dj_ls"].DefaultCellStyle.Format = "0.00";

                        dataGridView1.Columns["dj_tj"].HeaderCell.Value = LangUtil.GetLanguageText("特价");
                        dataGridView1.Columns["dj_tj"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Columns["dj_tj"].DefaultCellStyle.Format = "0.00";

                        dataGridView1.Columns["mc_spfl"].HeaderCell.Value = LangUtil.GetLanguageText("商品类别");
                        dataGridView1.Columns["mc_spfl"].Width = 160;
                        dataGridView1.Columns["bm_spfl"].Visible = false;

                        dataGridView1.Columns["yxq"].HeaderCell.Value = LangUtil.GetLanguageText("保质期");
                        dataGridView1.Columns["yxq"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Columns["cd"].HeaderCell.Value = LangUtil.GetLanguageText("产地");
                        dataGridView1.Columns["bz"].HeaderCell.Value = LangUtil.GetLanguageText("备注");
                        dataGridView1.Columns["bz"].Width = 190;
                        dataGridView1.Columns["flag_czfs"].HeaderCell.Value = LangUtil.GetLanguageText("称重方式");

                        //设置列不可编辑
                        for (int i = 0; i < dataGridView1.Columns.Count; i++)
                        {
                            dataGridView1.Columns[i].ReadOnly = true;
                        }
                        // Every column is first made read-only, then only the checkbox, hot key,
                        // price sent to the scale, and tare are reopened for editing.
                        dataGridView1.Columns["select_check"].ReadOnly = false;
                        dataGridView1.Columns["rj"].ReadOnly = false;
                        dataGridView1.Columns["ccj"].ReadOnly = false;
                        dataGridView1.Columns["pz"].ReadOnly = false;
                        // Without a preselection, ischeck is set to true and the select-all
                        // handler is called. It checks every row and flips ischeck to false, so
                        // the user's first click on select-all unchecks them.
                        if (_slist == null)
                        {
                            ischeck = true;
                            xLabel1_Click(null, null);
                        }
                        dataGridView1.ClearSelection();
                    }
                }), viewTable);
            }), null);
        }

        /// <summary>
        /// 移除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            // Commits the checkbox the user may still be editing, so a just-ticked row counts.
            this.dataGridView1.EndEdit();
            bool flag = false;
            int rowCount = dataGridView1.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                // The first pass only checks that at least one row is ticked. Otherwise a message
                // is shown and nothing changes.
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["select_check"].Value))
                {
                    flag = true;
                    break;
                }
            }

            if (!flag)
            {
                new Messages("请选择删除行！", true).ShowDialog(this);
                return;
            }

            // Collects positions in the underlying table rather than grid row numbers, because the
            // grid's display order can differ from the table's row order.
            List<int> removeIdx = new List<int>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataRowView drv = dataGridView1.Rows[i].DataBoundItem as DataRowView;
                if (drv != null && Convert.ToBoolean(this.dataGridView1.Rows[i].Cells["select_check"].Value))
                {
                    removeIdx.Add(drv.Row.Table.Rows.IndexOf(drv.Row));
                }
            }
            removeIdx.Sort();

            // Works on a copy of DistTable and then makes the copy the new DistTable. The grid is
            // rebound from that copy through GetViewData.
            Func<DataTable> act = () =>
            {
                int index = 0;
                DataTable dt1 = DistTable.Copy();
                foreach (int rowIndex in removeIdx)
                {
                    if (DistTable != null && DistTable.Rows.Count > 0)
                    {
                        // Each earlier removal shifts the later rows up by one, so the table row
                        // index is reduced by the count already removed. For example, if rows 1
                        // and 3 are checked, the code removes index 1 and then index 2. The
                        // indexes are the bound table row positions, in ascending order.
                        dt1.Rows.RemoveAt(rowIndex - index);
                        index++;
                    }
                }

                this.DistTable = dt1;
                return this.DistTable;
            };
            // The removal runs off the UI thread, and the rebind is marshalled back with the
            // form's BeginInvoke.
            act.BeginInvoke(new AsyncCallback((result) =>
            {
                var viewTable = act.EndInvoke(result);
                this.BeginInvoke(new Action<DataTable>((dt) =>
                {
                    this.GetViewData(dt);
                }), viewTable);
            }), null);
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Opens the goods picker as a modal dialog. Only an OK result with at least one picked
            // item adds anything.
            using (FrmShopspList form_weighing = new FrmShopspList(null, true, false, false, false, false))
            {
                form_weighing.ShowDialog(this);
                if (form_weighing.DialogResult == DialogResult.OK)
                {
                    var dt = form_weighing._listsptj2;
                    if (dt.Count <= 0)
                        return;
                    // The picked goods are converted to a DataTable whose columns must include
                    // id_sp, dj_tj, dj_ls, barcode and the other names read in
                    // FrmPublicWindow_TransfEvent.
                    var resdt = dt.ToDataTable();
                    FrmPublicWindow_TransfEvent(resdt);
                }
            }
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="dataTable"></param>
        private void FrmPublicWindow_TransfEvent(DataTable dataTable)
        {
            // Merges picked goods into the grid. New rows are built in the schema of a stored
            // group row, rows whose barcode is already present as a PLU are skipped, and the
            // result replaces DistTable.
            if (dataTable == null || dataTable.Rows.Count <= 0)
                return;

            Tb_DzcBLL dzcBLL = new Tb_DzcBLL();
            string zh = cmbGroupNo.SelectedValue.ToString();
            // The stored group rows are loaded only so that Clone can supply the column layout.
            // Their data is not used.
            DataTable dt = dzcBLL.Get(new { zh }).ToDataTable();
            DataTable dtSours = dataGridView1.DataSource as DataTable;

            //创建一个用来存储查询数据的DataTable
            DataTable dtNew = dt.Clone();
            var Promote = new Tb_PromoteBLL().Get();
            foreach (DataRow selRow in dataTable.Rows)
            {//循环取出选择的数据行
                // Takes the last promotion matching the goods' id_sp and writes its price into the
                // picked row's dj_tj before the price to send is computed.
                var pro = Promote.Where(a => a.id_object == selRow["id_sp"].ToString()).LastOrDefault();
                if (pro != null)
                {
                    selRow["dj_tj"] = pro.dj;
                }

                DataRow drow = dtNew.NewRow();
                drow["select_check"] = true;
                drow["id"] = selRow["id"];
                drow["mc"] = selRow["mc"];
                drow["zh"] = cmbGroupNo.SelectedValue;
                drow["dw"] = selRow["dw"];
                drow["plu"] = selRow["barcode"];
                drow["rj"] = "0";
                drow["gg"] = selRow["gg"];
                // dj_tj must be text that parses as a decimal; text that does not parse throws out
                // of this method. Example: with the setting at "1" and dj_tj "6.8", ccj is 6.8;
                // with dj_tj "0" it falls back to dj_ls.
                drow["ccj"] = _base_tj_scale == "1" && decimal.Parse(selRow["dj_tj"].ToString()) != 0 ? selRow["dj_tj"] : selRow["dj_ls"];

                drow["dj_ls"] = selRow["dj_ls"];
                drow["dj_tj"] = selRow["dj_tj"];
                drow["pz"] = "0";
                drow["mc_spfl"] = selRow["mc_spfl"];
                drow["cd"] = selRow["cd"];
                drow["yxq"] = selRow["yxq"];
                // The weigh flag from the picker is turned into the same Chinese label that bind
                // uses, so that export cases compare the same strings.
                drow["flag_czfs"] = selRow["flag_czfs"].ToString() == "1" ? "称重" : "计件";
                drow["bm_spfl"] = selRow["bm_spfl"];
                drow["bz"] = selRow["bz"];
                // Skips a picked row whose barcode already appears as a PLU in the grid.
                // Apostrophes are doubled for the DataTable filter syntax. Picked rows are
                // compared only with the grid, not with each other.
                if (dtSours.Select(string.Format("plu='{0}'", Convert.ToString(selRow["barcode"]).Replace("'", "''"))).Count() <= 0)
                {
                    dtNew.Rows.Add(drow);//将数据添加到新的DataTable中
                }
            }

            //合并
            DataTable dtemp = dtSours.Clone();
            foreach (DataRow r in dtSours.Rows)
            {
                dtemp.Rows.Add(r.ItemArray);
            }

            foreach (DataRow r in dtNew.Rows)
            {
                dtemp.Rows.Add(r.ItemArray);
            }
            //去重
            DataView dv = dtemp.DefaultView;
            // ToTable with distinct set to true removes only rows that are equal in every column.
            // Two rows for the same goods that differ in any column, such as the checkbox, both
            // stay.
            this.DistTable = dv.ToTable("Dist", true);
            this.GetViewData(DistTable);
        }

        /// <summary>
        /// 重写热键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRewrite_Click(object sender, EventArgs e)
        {
            // Numbers hot keys 1, 2, 3 and so on in current display order, checked or not. With
            // three rows, the grid shows 1, 2, 3 whatever the earlier values were.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                this.dataGridView1.Rows[i].Cells["rj"].Value = i + 1;
            }
        }

        /// <summary>
        /// 事件:仅保存
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Commits the pending edit, then saves the whole bound table for the selected group,
            // not only the checked rows.
            this.dataGridView1.EndEdit();
            Tb_DzcBLL dzcBLL = new Tb_DzcBLL();
            string zh = cmbGroupNo.SelectedValue.ToString();
            // The grid's DataSource is read as a DataTable. After the goods merge or a removal
            // this is the table held in DistTable.
            List<Tb_Dzc> dzcList = ListUtil.ToList<Tb_Dzc>(dataGridView1.DataSource as DataTable);
            if (dzcBLL.Save(dzcList, zh).Success)
            {
                new Messages("保存成功!", true).ShowDialog(this);
            }
            else
            {
                new Messages("保存失败!", true).ShowDialog(this);
            }
            // The identifier and barcode format are saved too, by calling their Leave handlers
            // directly.
            txtIdentification_Leave(null, null);
            txtBarcodeFormat_Leave(null, null);
        }

        /// <summary>
        /// 商品组号下拉框事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void GroupNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Shows the stored rows of the selected group as they are, without the merge and price
            // refresh done in bind, and without replacing DistTable.
            Tb_DzcBLL dzcBLL = new Tb_DzcBLL();
            string zh = cmbGroupNo.SelectedValue.ToString();
            DataTable dt = dzcBLL.Get(new { zh }).ToDataTable();
            this.GetViewData(dt);
        }

        /// <summary>
        /// 导出-选择文件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void BtnExportFile_Click(object sender, EventArgs e)
        {
            // Lets the user pick the export file path. The chosen path goes into txtPath and the
            // settings file, and CreateDownloadText later writes there.
            SaveFileDialog sfd = new SaveFileDialog();

            var dzc = ini.GetValue("dzc", "content");
            sfd.FileName = "dzc.txt";
            // The stored value is a full file path and is given as the initial directory. The file
            // name is always preset to dzc.txt.
            sfd.InitialDirectory = dzc;

            sfd.Filter = "电子秤文件| *.txt";
            // The text box is reset to the stored path even when the dialog is then cancelled.
            this.txtPath.Text = dzc;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                string filePath = sfd.FileName;
                this.txtPath.Text = filePath;
                ini.SetValue("dzc", "content", filePath);
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Shows or hides the small menu that offers the TXT and sheet exports.
            this.xPanel2.Visible = !this.xPanel2.Visible;
        }

        /// <summary>
        /// 输出txt
        /// </summary>
        private void output_txt()
        {
            // The export settings are copied into fields first because CreateDownloadText reads
            // these fields, not the controls.
            _dzc = cmbName.SelectedValue.ToString();
            _dzc_bs = txtIdentification.Text;
            _barcode_fmt = txtBarcodeFormat.Text;

            // Called with no hot-key option. In the A001, A018 and A015 layouts a null option is
            // neither "0" nor "", so a nonzero hot key is used, left-padded to four digits.
            if (!this.CreateDownloadText(_dzc, null, 0, 0))
            {
                using (Messages m = new Messages("导出失败,请检查商品数据!", true))
                {
                    m.ShowDialog(this);
                }

                return;
            }

            using (Messages m = new Messages("导出成功!", false, false, "查看", "关闭"))
            {
                if (m.ShowDialog(this) == DialogResult.OK)
                {
                    // Process.Start with a file path opens the file in the program associated with
                    // its extension.
                    System.Diagnostics.Process.Start(this.txtPath.Text);
                }
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="myGrid"></param>
        /// <param name="title"></param>
        private void ExportExcel(DataGridView myGrid, string title = "")
        {
            // Writes tab-separated text with an .xls extension. The row and checkbox columns and
            // all hidden columns are left out.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Export Excel File";
            saveFileDialog.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                myStream = saveFileDialog.OpenFile();
                // Encoding.GetEncoding(0) gives the system's default code page, so the text uses
                // that code page.
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        // Headers are taken from HeaderText, which already holds the translated
                        // captions set in GetViewData.
                        if (myGrid.Columns[i].Name == "select_check" || myGrid.Columns[i].Name == "row_num" || !myGrid.Columns[i].Visible)
                        {
                            continue;
                        }
                        if (i > 0)
                        {
                            str += "\t";
                        }
                        str += myGrid.Columns[i].HeaderText;
                    }
                    sw.WriteLine(str);
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string tempStr = "";
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Name == "select_check" || myGrid.Columns[k].Name == "row_num" || !myGrid.Columns[k].Visible)
                            {
                                continue;
                            }
                            if (k > 0)
                            {
                                tempStr += "\t";
                            }
                            // A null cell becomes an empty field. Other values use ToString, so
                            // column formats such as "0.00" do not apply here.
                            tempStr += (myGrid.Rows[j].Cells[k].Value == null ? "" : myGrid.Rows[j].Cells[k].Value.ToString());
                        }
                        sw.WriteLine(tempStr);
                    }
                    sw.Close();
                    myStream.Close();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
                // The success message is shown after the try block.
                Messages m = new Messages("导出成功！", false);
                m.ShowDialog();
            }
        }

        private void lbl_item_txt_Click(object sender, EventArgs e)
        {
            // One handler serves both menu items and tells them apart by control name. The menu is
            // hidden afterwards in either case.
            string label_name = (sender as Control).Name;
            if (label_name == "lbl_item_txt")
            {
                this.output_txt();
            }
            else if (label_name == "lbl_item_excel")
            {
                this.ExportExcel(this.dataGridView1, "传秤商品");
            }
            xPanel2.Visible = false;
        }

        #endregion

        /// <summary>
        /// 生成txt文件
        /// </summary>
        /// <param name="isDownloadHotKey">热键选项</param>
        /// <param name="type">下传类型</param>
        /// <returns></returns>
        private bool CreateDownloadText(string type, string isDownloadHotKey = null, int page = 0, int pagesize = 0)
        {
            // Writes the checked rows of the grid's table to txtPath in the layout for type. It
            // returns false when the path is empty, the table has no rows, or anything throws; the
            // exception message is logged. Any other run returns true, even for an unknown type.
            try
            {
                // The on-screen keyboard is closed first, stopping after the first one found.
                foreach (Form item in Application.OpenForms)
                {
                    if (item is FrmKeyboardNew)
                    {
                        item.Close();
                        break;
                    }
                }

                if (string.IsNullOrEmpty(this.txtPath.Text))
                {
                    Log.Info("路径为空");

                    return false;
                }

                // An existing file at the path is deleted before the rows are written through
                // TextUtil.
                if (File.Exists(this.txtPath.Text))
                {
                    File.Delete(this.txtPath.Text);
                }

                var dataTable = this.dataGridView1.DataSource as DataTable;
                // A DataSource that is not a DataTable makes dataTable null. The property access
                // then throws and the catch returns false.
                if (dataTable.Rows.Count <= 0)
                    return false;

                // A page size of 0 means all rows on one page. Only the A001 and A018 layouts use
                // page and pagesize. For example, page 1 with page size 50 covers rows 50 to 99,
                // and the loop stops early at the last row.
                if (pagesize == 0)
                {
                    pagesize = dataTable.Rows.Count;
                }

                switch (type)
                {
                    case "A001"://大华新版
                    case "A018"://大华英文
                        {
                            for (int i = page * pagesize; i < (page * pagesize + pagesize); i++)
                            {
                                if (dataTable.Rows.Count - 1 < i)
                                    break;
                                // In this layout a null checkbox cell is logged and skipped. In
                                // the other layouts Convert.ToBoolean on DBNull throws, and the
                                // catch turns the whole export into false.
                                if (Convert.IsDBNull(dataTable.Rows[i]["select_check"]))
                                {
                                    Log.Info("IsDBNull");
                                    continue;
                                }
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    // Code from the hot key or PLU. PLU 2001234 gives "1234" (its
                                    // last four characters) and PLU "12" gives "0012". If rj is
                                    // empty or "0", or the option is "0" or "", that PLU-based
                                    // code is used. Otherwise rj is padded, so 7 becomes "0007".
                                    string itemcode = dataTable.Rows[i]["rj"].ToString();
                                    string plu = dataTable.Rows[i]["plu"].ToString().ToString();
                                    string itemcode0 = plu;
                                    if (itemcode0.Length >= 4)
                                    {
                                        itemcode0 = itemcode0.Substring(itemcode0.Length - 4, 4);
                                    }
                                    else
                                    {
                                        itemcode0 = itemcode0.PadLeft(4, '0');
                                    }
                                    if (string.IsNullOrEmpty(itemcode) || itemcode == "0")
                                    {
                                        itemcode = itemcode0;
                                    }
                                    else
                                    {
                                        if (isDownloadHotKey == "0" || isDownloadHotKey == "")
                                        {
                                            itemcode = itemcode0;
                                        }
                                        else
                                        {
                                            itemcode = itemcode.PadLeft(4, '0');
                                        }
                                    }

                                    string itemid2 = _dzc_bs;
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    // When the checkbox is ticked, weighed goods send double the
                                    // price, so 12.50 becomes 25.00. Counted goods are unchanged.
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    // The price is rounded to two decimals, multiplied by 100 as a
                                    // double, and padded to six digits. For example, 25.00 becomes
                                    // 2500 and then "002500". A price with more than four digits
                                    // before the point gives more than six characters.
                                    string itemprice = Math.Round(Convert.ToDouble(price), 2) * 100 + "";
                                    itemprice = itemprice.PadLeft(6, '0');

                                    // Weighed goods get "0" and counted goods get "1".
                                    string itemtotalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "0" : "1";
                                    // Shelf life is padded to three characters, so 7 becomes
                                    // "007".
                                    string itemfreshnessdate = dataTable.Rows[i]["yxq"].ToString().PadLeft(3, '0');
                                    string itemname = dataTable.Rows[i]["mc"].ToString();

                                    // Fixed-position line: "1P", the code, "A00", the PLU, the
                                    // six-digit price, the type, six zeros, the three-digit shelf
                                    // life, the identifier, a run of zeros, "##", the name and
                                    // "####".
                                    string content = $"1P{itemcode}A00{plu}{itemprice}{itemtotalastype}000000{itemfreshnessdate}{itemid2}000000000000000000000000000000000000000000000000##{itemname}####";

                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }

                    case "A002"://大华英文欧标
                        {
                            // This layout and all the following ones read every row of the table,
                            // ignoring page and pagesize.
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string itemcode = dataTable.Rows[i]["plu"].ToString().PadLeft(4, '0');
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    // The price is in hundredths, but not padded as in A001.
                                    string itemprice = Convert.ToString(Math.Round(Convert.ToDouble(price), 2) * 100);
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "0" : "1";
                                    string itemname = dataTable.Rows[i]["mc"].ToString();

                                    // Comma-separated line. The name is followed directly by the
                                    // price and type with no comma between them; the other fields
                                    // are fixed values.
                                    var content = "0," + itemcode + "," + itemname + itemprice + totalastype + ",0,0," + freshdate + ",0,01,0,0,0";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }

                    case "A004"://佳康
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string pluno = dataTable.Rows[i]["plu"].ToString();
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    // The price stays in currency units, and double-to-string
                                    // drops trailing zeros, so 12.50 is written as "12.5".
                                    string unitprice = Convert.ToString(Math.Round(Convert.ToDouble(price), 2));
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "0" : "1";
                                    string plucodename = dataTable.Rows[i]["mc"].ToString();
                                    string plutagcodename = dataTable.Rows[i]["bm_spfl"].ToString();

                                    // The PLU appears twice, first and ninth. The category code is
                                    // the sixth field.
                                    var content = pluno + ",0," + unitprice + "," + plucodename + "," + totalastype + "," + plutagcodename + "," + freshdate + ",0," + pluno + ",0,0";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }

                    case "A005"://顶尖
                        {
                            // The tab-separated header row is written first. Every row after it
                            // has one value per header column, most of them fixed.
                            TextUtil.WriteToFileUTF8(this.txtPath.Text, "ID\tItemCode\tDepartmentID\tGroupID\tName1\tName2\tName3\tPrice\tUnitID\tBarcodeType1\tBarcodeType2\tLabel1ID\tLabel2ID\tProducedDate\tFreshnessDate\tValidDate\tPackageType\tPackageWeight\tPackagePrice\tPackageRange\tPackageDays\tPackageHours\tText1ID\tText2ID\tText3ID\tText4ID\tText5ID\tText6ID\tText7ID\tText8ID\tDiscountID\tDiscountRate\tHalfDiscount\tQuarterDiscount\tTareID\tTareValue\tIceID\tICEValue\tOriginID\tTraceabilityID\tLimitPrice\tTax1\tTax2\tTax3\tTax4\tFlag1\tFlag2\tFlag3\tProducedDateRule\tFreshnessDateFrom\tValidDateFrom\tPackageDateFrom\tSpeedCode\tPosition1\tSalesCategory\tDiscountBeginTime\tDiscountEndTime\tDiscountPrice\tDiscountFlag", false);

                            // A second file, Note1.txt in the application folder, is rebuilt on
                            // each run with a header row. It receives one PLU and remark pair for
                            // each checked row that has a remark.
                            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Note1.txt"));
                            if (File.Exists(path))
                            {
                                File.Delete(path);
                            }
                            TextUtil.WriteToFileUTF8(path, "PLUID\tValue", false);
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string plu = dataTable.Rows[i]["plu"].ToString();
                                    var cookingMethod = dataTable.Rows[i]["bz"].ToString();//备注

                                    string itemid2 = _dzc_bs;

                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }

                                    string itemfreshnessdate = dataTable.Rows[i]["yxq"].ToString().PadLeft(3, '0');
                                    string itemname = dataTable.Rows[i]["mc"].ToString();
                                    string itemunit = dataTable.Rows[i]["dw"].ToString().Trim();
                                    // Sales-unit code: weighed goods with unit "500g" or "斤" get
                                    // "7", other weighed goods get "4", and counted goods get
                                    // "10".
                                    string iteminasalesmenucodetype = "4";
                                    if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                    {
                                        if (itemunit == "500g" || itemunit == "斤")
                                        {
                                            iteminasalesmenucodetype = "7";
                                        }
                                        else
                                        {
                                            iteminasalesmenucodetype = "4";
                                        }
                                    }
                                    else
                                    {
                                        iteminasalesmenucodetype = "10";
                                    }

                                    // The identifier goes in the third field, and the price is the
                                    // unrounded decimal. A decimal keeps its scale, so 12.50
                                    // doubled is written as "25.00". The produced-date field holds
                                    // the current time as yyyy-MM-dd HH:mm.
                                    string content = $"{plu}\t{plu}\t{itemid2}\t1\t{itemname}\t\t\t{price}\t{iteminasalesmenucodetype}\t2\t0\t1\t0\t{DateTime.Now.ToString("yyyy-MM-dd HH:mm")}\t0\t{itemfreshnessdate}\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t1\t0\t0\t0\t0\t0\t60\t240\t0\t0\t0\t0\t0\t\t0\t\t1899/12/30\t1899/12/30\t0\t0";

                                    TextUtil.WriteToFileUTF8(this.txtPath.Text, content, false);

                                    //备注
                                    if (cookingMethod != "")
                                    {
                                        // Each "^" becomes the two characters backslash and n, not
                                        // a real line break, so each remark stays on one line of
                                        // the note file.
                                        cookingMethod = cookingMethod.Replace("^", "\\n");
                                        TextUtil.WriteToFileUTF8(path, plu + "\t" + cookingMethod, false);
                                    }
                                }
                            }

                            break;
                        }

                    case "A006"://顶尖 新版
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string itemname = dataTable.Rows[i]["mc"].ToString();
                                    // The PLU fills both the id and PLU fields, and the second
                                    // field is always empty.
                                    string id = dataTable.Rows[i]["plu"].ToString();
                                    string plu = dataTable.Rows[i]["plu"].ToString();
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    string unitprice = Convert.ToString(Math.Round(Convert.ToDouble(price), 2));
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "0" : "1";
                                    string itemid2 = _dzc_bs;
                                    // The format comes from _barcode_fmt. BtnSet replaces an empty
                                    // format with "2"; output_txt passes the text box value as it
                                    // is, which may be empty.
                                    var barcodeformat = _barcode_fmt;
                                    string content = itemname
                                        + "\t" + ""
                                        + "\t" + id
                                        + "\t" + plu
                                        + "\t" + unitprice
                                        + "\t" + totalastype
                                        + "\t" + itemid2
                                        + "\t" + barcodeformat;
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }

                    case "A016"://容大
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string itemcode = dataTable.Rows[i]["plu"].ToString();
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    string itemprice = Convert.ToString(Math.Round(Convert.ToDouble(price), 2));
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string itemname = dataTable.Rows[i]["mc"].ToString();
                                    // The PLU fills the first, third and fourth fields. The price
                                    // is rounded to two decimals without trailing zeros.
                                    var content = itemcode + "," + itemname + "," + itemcode + "," + itemcode + "," + itemprice + "," + freshdate;
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }

                    case "SM110"://寺冈80/100/110 传商品
                    case "SM110N"://寺冈110N
                    case "SM120"://寺冈120
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string itemcode = dataTable.Rows[i]["plu"].ToString();
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    string sccj = Convert.ToString(Math.Round(Convert.ToDouble(price), 2));
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string itemname = dataTable.Rows[i]["mc"].ToString();
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "0" : "1";
                                    var itemid2 = _dzc_bs;
                                    // The identifier is joined to the PLU in one field, so
                                    // identifier 22 and PLU 1001 give "221001".
                                    var content = itemcode + "," + itemname + "," + sccj + "," + totalastype + "," + itemid2 + itemcode + "," + freshdate + ",1";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }

                    case "A010"://数衡
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string plu = dataTable.Rows[i]["plu"].ToString();
                                    // The PLU is left-padded to at least four digits and used as
                                    // both the first and third field.
                                    string pluid = plu.PadLeft(4, '0');

                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    string unitprice = Convert.ToString(Math.Round(Convert.ToDouble(price), 2));
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "1" ? "0" : "1";
                                    string plucodename = dataTable.Rows[i]["mc"].ToString();
                                    // The three extra commas give empty fields between the price
                                    // and the type.
                                    var content = pluid + "," + plucodename + "," + pluid + "," + unitprice
                                        + ",,,"
                                        + "," + totalastype
                                        + "," + freshdate
                                        + ",1";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }
                    case "A011":
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    // The first field is the row's 0-based position in the table,
                                    // not the PLU.
                                    var index = i.ToString();
                                    string plu = dataTable.Rows[i]["plu"].ToString().PadLeft(4, '0');
                                    // The price is read directly from ccj and rounded to two
                                    // decimals.
                                    string unitprice = Convert.ToString(Math.Round(Convert.ToDouble(dataTable.Rows[i]["ccj"].ToString()), 2));
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "0" : "1";
                                    string plucodename = dataTable.Rows[i]["mc"].ToString();
                                    var content = index + "," + totalastype + "," + freshdate + "," + unitprice
                                        + ",0,0,0,"
                                        + plu
                                        + ",0,\"" + plucodename + "\"";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }
                    case "A012":
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string itemcode = dataTable.Rows[i]["plu"].ToString().PadLeft(4, '0');
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    string itemprice = Math.Round(Convert.ToDouble(price), 2) * 100 + "";
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string labelid = "";
                                    string itemname = dataTable.Rows[i]["mc"].ToString();
                                    string itemid2 = _dzc_bs;
                                    // A comma follows only the first field; the rest are separated
                                    // by spaces, and the label id is an empty string.
                                    var content = itemcode + "," + itemid2 + itemcode + " " + itemname + " " + itemprice + " 0 0 " + freshdate + " 0 " + labelid + " 0 0 0 0 0 0";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }
                    case "A013":// 托利多
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string plu = dataTable.Rows[i]["plu"].ToString();
                                    string pluid = plu.PadLeft(4, '0');
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }
                                    // Format "f7" gives seven decimals, so 12.5 becomes
                                    // "12.5000000". Only a decimal whose text is exactly "0"
                                    // becomes "0"; 0.00 gives "0.0000000".
                                    string unitprice = price.ToString() == "0" ? "0" : Math.Round(Convert.ToDouble(price), 2).ToString("f7");
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "1" ? "0" : "1";
                                    string plucodename = dataTable.Rows[i]["mc"].ToString();
                                    var content = pluid + "," + pluid + ",0,"
                                        + unitprice
                                        + ",0,0,0,"
                                        + freshdate
                                        + ",0,0,"
                                        + totalastype
                                        + ",0,0,"
                                        + plucodename + ",";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }
                    case "A014": // 托利多新版
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    string plu = dataTable.Rows[i]["plu"].ToString();
                                    string pluid = plu.PadLeft(4, '0');
                                    decimal ccj = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            ccj = ccj * 2;
                                        }
                                    }
                                    // Same price rule as A013. The seventh field here is "1", and
                                    // the line ends with a fixed tail of settings.
                                    string unitprice = ccj.ToString() == "0" ? "0" : Math.Round(Convert.ToDouble(ccj), 2).ToString("f7");
                                    string freshdate = dataTable.Rows[i]["yxq"].ToString();
                                    string totalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "0" : "1";
                                    string plucodename = dataTable.Rows[i]["mc"].ToString();
                                    var content = pluid + "," + pluid + ",0,"
                                        + unitprice
                                        + ",0,0,1,"
                                        + freshdate
                                        + ",0,0,"
                                        + totalastype
                                        + ",0,0,"
                                        + plucodename
                                        + ",,0,0,0,1,1,0,0,0,0,0";
                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }
                    case "A015"://友声
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                if (Convert.ToBoolean(dataTable.Rows[i]["select_check"]))
                                {
                                    // The hot-key code is derived exactly as in the A001 layout.
                                    string itemcode = dataTable.Rows[i]["rj"].ToString();
                                    string plu = dataTable.Rows[i]["plu"].ToString();
                                    string itemcode0 = plu;
                                    if (itemcode0.Length >= 4)
                                    {
                                        itemcode0 = itemcode0.Substring(itemcode0.Length - 4, 4);
                                    }
                                    else
                                    {
                                        itemcode0 = itemcode0.PadLeft(4, '0');
                                    }
                                    if (string.IsNullOrEmpty(itemcode) || itemcode == "0")
                                    {
                                        itemcode = itemcode0;
                                    }
                                    else
                                    {
                                        if (isDownloadHotKey == "0" || isDownloadHotKey == "")
                                        {
                                            itemcode = itemcode0;
                                        }
                                        else
                                        {
                                            itemcode = itemcode.PadLeft(4, '0');
                                        }
                                    }

                                    string itemid2 = _dzc_bs;
                                    decimal price = decimal.Parse(dataTable.Rows[i]["ccj"].ToString());
                                    if (ck_base_gj.Checked)
                                    {
                                        if (dataTable.Rows[i]["flag_czfs"].ToString() == "称重")
                                        {
                                            price = price * 2;
                                        }
                                    }

                                    // This layout uses "1" for weighed and "2" for counted goods.
                                    string itemtotalastype = dataTable.Rows[i]["flag_czfs"].ToString() == "称重" ? "1" : "2";

                                    string itemfreshnessdate = dataTable.Rows[i]["yxq"].ToString().PadLeft(3, '0');
                                    string itemname = dataTable.Rows[i]["mc"].ToString();

                                    // Tab-separated line starting with "PLU". The price is the
                                    // unrounded decimal, and the hot-key code comes last.
                                    string content = "PLU" + "\t" + plu + "\t" + itemid2 + "\t" + plu + "\t" + itemname + "\t" + price + "\t" + itemtotalastype + "\t" + "1" + "\t" + itemfreshnessdate + "\t" + itemcode;

                                    TextUtil.WriteToFile(this.txtPath.Text, content, false);
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // An unknown brand code writes the brand's display name and a
                            // not-configured message into the file, and the method still returns
                            // true.
                            TextUtil.WriteToFile(this.txtPath.Text, cmbName.Text + "没有配置!", false);
                            break;
                        }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSet_Click(object sender, EventArgs e)
        {
            // Sending needs at least one checked row. The check runs after committing the pending
            // edit.
            this.dataGridView1.EndEdit();
            bool flag = false;
            int rowCount = dataGridView1.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["select_check"].Value))
                {
                    flag = true;
                    break;
                }
            }

            if (!flag)
            {
                using (Messages m = new Messages("请选择下传的数据！", true))
                {
                    m.ShowDialog(this);
                }

                return;
            }

            var thisDataTable = this.dataGridView1.DataSource as DataTable;

            _dzc = cmbName.SelectedValue.ToString();
            _dzc_bs = txtIdentification.Text;
            // Unlike output_txt, an empty barcode format is sent as "2".
            _barcode_fmt = string.IsNullOrEmpty(txtBarcodeFormat.Text) ? "2" : txtBarcodeFormat.Text;

            // FrmIPAddress receives the brand, the bound table and the settings. Through
            // TransfEvent it asks this form to write the file, with its own hot-key option and
            // paging.
            FrmIPAddress ipAddress = new FrmIPAddress(cmbName.SelectedValue.ToString(), thisDataTable, _dzc_bs, _barcode_fmt, ck_base_gj.Checked);
            ipAddress.TransfEvent += FrmIPAddress_TransfEvent;
            ipAddress.ShowDialog(this);
        }

        private void FrmIPAddress_TransfEvent(string type, string isDownloadHotKey, int page = 0, int pagesize = 0)
        {
            // The true or false result of CreateDownloadText is not passed back to the dialog.
            this.CreateDownloadText(type, isDownloadHotKey, page, pagesize);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the on-screen keyboard too, since it is a separate form.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    break;
                }
            }

            this.Close();
        }

        private void DataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number, starting 15 pixels from the row's left edge and as
            // wide as the row-header width minus 4.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X + 15, e.RowBounds.Location.Y, dataGridView1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView1.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void DataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Runs only for column index 4 and records the row's rj value. A null rj cell would
            // throw on ToString.
            if (e.ColumnIndex == 4)
            {
                DataGridView dataGridView = sender as DataGridView;
                currentValueBefore = dataGridView.Rows[e.RowIndex].Cells["rj"].Value.ToString();
            }
        }

        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After a column-4 edit, the new rj is compared with every other row. At the first
            // match a dialog asks whether to continue; Cancel restores the old value, and any
            // other result keeps the duplicate. For example, typing 5 into row 3 while row 1 holds
            // 5 asks about row 1.
            if (e.ColumnIndex == 4)
            {
                DataGridView dataGridView = sender as DataGridView;
                currentValueAfter = dataGridView.Rows[e.RowIndex].Cells["rj"].Value.ToString();
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView.Rows[i].Cells["rj"].Value) == currentValueAfter && i != e.RowIndex)
                    {
                        Messages m = new Messages($"与第{i + 1}行相同,是否继续?", false);
                        m.ShowDialog(this);
                        if (m.DialogResult != DialogResult.Cancel)
                        {
                            break;
                        }

                        dataGridView.Rows[e.RowIndex].Cells["rj"].Value = currentValueBefore;
                        return;
                    }
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handler.
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            // Trace: the first click opens a keyboard. The second click finds it, closes it,
            // clears first, and opens a new one. From the third click on, an open keyboard is only
            // closed, so later clicks alternate between closing and opening.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    if (!first)
                    {
                        return;
                    }

                    first = false;
                    break;
                }
            }

            frmKeyboard = new FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };

            // Centres the keyboard horizontally on the form and aligns its bottom with the form's
            // bottom edge, in screen coordinates.
            var ww = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var hh = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(ww, hh);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays above the form while focus returns to the form's controls.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        private void ck_base_gj_CheckedChanged(object sender, EventArgs e)
        {
            // Swaps the check image and saves the state as "1" or "0" on every change, including
            // the change made while loading.
            var ck = sender as CheckBox;
            if (ck.Checked)
            {
                ck.Image = Properties.Resources.check_on;
            }
            else
            {
                ck.Image = Properties.Resources.check_off;
            }
            ts_LocalBLL.SaveUIIni(new Ts_Local { bm = "transfer_gj", value = ck.Checked ? "1" : "0" });
        }

        private void cmbName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saved only on a user-committed selection, not when Load sets the value.
            ts_LocalBLL.SaveUIIni(new Ts_Local { bm = "transfer_pp", value = cmbName.SelectedValue.ToString() });
        }

        private void txtIdentification_Leave(object sender, EventArgs e)
        {
            // Saved when the text box loses focus and again on every save.
            ts_LocalBLL.SaveUIIni(new Ts_Local { bm = "transfer_bs", value = txtIdentification.Text.ToString() });
        }
        private void txtBarcodeFormat_Leave(object sender, EventArgs e)
        {
            ts_LocalBLL.SaveUIIni(new Ts_Local { bm = "transfer_barcodeformat", value = txtBarcodeFormat.Text.ToString() });
        }

        private void cmbGroupNo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebinds for the new group. The constructor's goods list is applied again, so those
            // goods are added to and checked in every group chosen.
            bind();
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // Commits the pending edit, writes ischeck into every row, clears the current cell,
            // then flips ischeck for the next click.
            this.dataGridView1.EndEdit();
            this.dataGridView1.ClearSelection();
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                this.dataGridView1.Rows[i].Cells["select_check"].Value = ischeck;
            }
            this.dataGridView1.CurrentCell = null;
            ischeck = !ischeck;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer container for non-visual components. It stays null unless the designer adds
        /// such components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnAdd;
        private Utility.XLabel btnExport;
        private System.Windows.Forms.Panel header;
        private Utility.XLabel btnRewrite;
        private Utility.XLabel btnRemove;
        private Utility.XLabel btnSet;
        private Utility.XPanel panel2;
        private System.Windows.Forms.ComboBox cmbName;
        private System.Windows.Forms.Label label02;
        private Utility.XPanel panel3;
        private Utility.XPanel panel4;
        private Utility.XPanel panel5;
        private System.Windows.Forms.ComboBox cmbGroupNo;
        private Utility.XPanel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private Utility.XLabel btnExportFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtIdentification;
        private System.Windows.Forms.TextBox txtBarcodeFormat;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.CheckBox ck_base_gj;
        private Utility.XLabel xLabel1;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_item_excel;
        private System.Windows.Forms.Label lbl_item_txt;

        /// <summary>
        /// Creates and lays out the controls and wires their events. The price-doubling checkbox
        /// starts checked and the export menu starts hidden until Load and the user change them.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.btnSave = new Utility.XLabel();
            this.footer = new System.Windows.Forms.Panel();
            this.xLabel1 = new Utility.XLabel();
            this.keyboard = new System.Windows.Forms.Label();
            this.btnRewrite = new Utility.XLabel();
            this.btnRemove = new Utility.XLabel();
            this.btnAdd = new Utility.XLabel();
            this.btnSet = new Utility.XLabel();
            this.btnExport = new Utility.XLabel();
            this.header = new System.Windows.Forms.Panel();
            this.ck_base_gj = new System.Windows.Forms.CheckBox();
            this.txtIdentification = new System.Windows.Forms.TextBox();
            this.btnExportFile = new Utility.XLabel();
            this.panel3 = new Utility.XPanel();
            this.panel4 = new Utility.XPanel();
            this.txtBarcodeFormat = new System.Windows.Forms.TextBox();
            this.panel5 = new Utility.XPanel();
            this.cmbGroupNo = new System.Windows.Forms.ComboBox();
            this.panel1 = new Utility.XPanel();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.panel2 = new Utility.XPanel();
            this.cmbName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label02 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.xPanel2 = new Utility.XPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_item_excel = new System.Windows.Forms.Label();
            this.lbl_item_txt = new System.Windows.Forms.Label();
            this.footer.SuspendLayout();
            this.header.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.xPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(15, 21);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(52, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "传秤";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(961, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 10;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(656, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 42);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // footer
            // 
            this.footer.Controls.Add(this.xLabel1);
            this.footer.Controls.Add(this.keyboard);
            this.footer.Controls.Add(this.btnRewrite);
            this.footer.Controls.Add(this.btnRemove);
            this.footer.Controls.Add(this.btnAdd);
            this.footer.Controls.Add(this.btnSet);
            this.footer.Controls.Add(this.btnExport);
            this.footer.Controls.Add(this.btnSave);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 688);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1024, 80);
            this.footer.TabIndex = 1;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 10;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(161, 20);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(110, 42);
            this.xLabel1.TabIndex = 25;
            this.xLabel1.Text = "全选/取消";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(12, 32);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 24;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // btnRewrite
            // 
            this.btnRewrite._BackColor = System.Drawing.Color.White;
            this.btnRewrite._Border = 1;
            this.btnRewrite._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnRewrite._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnRewrite._Radius = 10;
            this.btnRewrite.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRewrite.Location = new System.Drawing.Point(532, 20);
            this.btnRewrite.Name = "btnRewrite";
            this.btnRewrite.Size = new System.Drawing.Size(110, 42);
            this.btnRewrite.TabIndex = 1;
            this.btnRewrite.Text = "重写热键";
            this.btnRewrite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRewrite.Click += new System.EventHandler(this.BtnRewrite_Click);
            // 
            // btnRemove
            // 
            this.btnRemove._BackColor = System.Drawing.Color.White;
            this.btnRemove._Border = 1;
            this.btnRemove._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnRemove._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnRemove._Radius = 10;
            this.btnRemove.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRemove.Location = new System.Drawing.Point(284, 20);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(110, 42);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "移除商品";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd._BackColor = System.Drawing.Color.White;
            this.btnAdd._Border = 1;
            this.btnAdd._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAdd._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAdd._Radius = 10;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.Location = new System.Drawing.Point(408, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 42);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "选择商品";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnSet
            // 
            this.btnSet._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSet._Border = 0;
            this.btnSet._BorderColor = System.Drawing.Color.White;
            this.btnSet._ForeColor = System.Drawing.Color.White;
            this.btnSet._Radius = 10;
            this.btnSet.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSet.Location = new System.Drawing.Point(906, 20);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(110, 42);
            this.btnSet.TabIndex = 1;
            this.btnSet.Text = "下传";
            this.btnSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSet.Click += new System.EventHandler(this.BtnSet_Click);
            // 
            // btnExport
            // 
            this.btnExport._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = System.Drawing.Color.White;
            this.btnExport._ForeColor = System.Drawing.Color.White;
            this.btnExport._Radius = 10;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.Location = new System.Drawing.Point(782, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 42);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // header
            // 
            this.header.Controls.Add(this.ck_base_gj);
            this.header.Controls.Add(this.txtIdentification);
            this.header.Controls.Add(this.btnExportFile);
            this.header.Controls.Add(this.panel3);
            this.header.Controls.Add(this.panel4);
            this.header.Controls.Add(this.panel5);
            this.header.Controls.Add(this.panel1);
            this.header.Controls.Add(this.panel2);
            this.header.Controls.Add(this.label2);
            this.header.Controls.Add(this.label3);
            this.header.Controls.Add(this.label1);
            this.header.Controls.Add(this.label4);
            this.header.Controls.Add(this.label5);
            this.header.Controls.Add(this.label02);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 63);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1024, 100);
            this.header.TabIndex = 13;
            // 
            // ck_base_gj
            // 
            this.ck_base_gj.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_gj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_base_gj.Checked = true;
            this.ck_base_gj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_base_gj.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_base_gj.FlatAppearance.BorderSize = 0;
            this.ck_base_gj.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_base_gj.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_base_gj.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_base_gj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_gj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_gj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_gj.Image = global::UI.Properties.Resources.check_on;
            this.ck_base_gj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_gj.Location = new System.Drawing.Point(688, 6);
            this.ck_base_gj.Name = "ck_base_gj";
            this.ck_base_gj.Size = new System.Drawing.Size(295, 40);
            this.ck_base_gj.TabIndex = 12;
            this.ck_base_gj.Text = "传秤价由斤转公斤";
            this.ck_base_gj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_gj.UseVisualStyleBackColor = true;
            this.ck_base_gj.CheckedChanged += new System.EventHandler(this.ck_base_gj_CheckedChanged);
            // 
            // txtIdentification
            // 
            this.txtIdentification.BackColor = System.Drawing.Color.White;
            this.txtIdentification.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIdentification.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtIdentification.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtIdentification.Location = new System.Drawing.Point(386, 12);
            this.txtIdentification.Name = "txtIdentification";
            this.txtIdentification.Size = new System.Drawing.Size(78, 22);
            this.txtIdentification.TabIndex = 1;
            this.txtIdentification.Leave += new System.EventHandler(this.txtIdentification_Leave);
            // 
            // btnExportFile
            // 
            this.btnExportFile._BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.btnExportFile._Border = 0;
            this.btnExportFile._BorderColor = System.Drawing.Color.White;
            this.btnExportFile._ForeColor = System.Drawing.Color.White;
            this.btnExportFile._Radius = 15;
            this.btnExportFile.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExportFile.Location = new System.Drawing.Point(430, 56);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(37, 26);
            this.btnExportFile.TabIndex = 9;
            this.btnExportFile.Text = "···";
            this.btnExportFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExportFile.Click += new System.EventHandler(this.BtnExportFile_Click);
            // 
            // panel3
            // 
            this.panel3._BackColor = System.Drawing.Color.White;
            this.panel3._Border = 1;
            this.panel3._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel3._Radius = 1;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Location = new System.Drawing.Point(383, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(84, 40);
            this.panel3.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4._BackColor = System.Drawing.Color.White;
            this.panel4._Border = 1;
            this.panel4._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel4._Radius = 1;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.txtBarcodeFormat);
            this.panel4.Location = new System.Drawing.Point(596, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(84, 40);
            this.panel4.TabIndex = 8;
            // 
            // txtBarcodeFormat
            // 
            this.txtBarcodeFormat.BackColor = System.Drawing.Color.White;
            this.txtBarcodeFormat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBarcodeFormat.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBarcodeFormat.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBarcodeFormat.Location = new System.Drawing.Point(3, 8);
            this.txtBarcodeFormat.Name = "txtBarcodeFormat";
            this.txtBarcodeFormat.Size = new System.Drawing.Size(78, 22);
            this.txtBarcodeFormat.TabIndex = 1;
            this.txtBarcodeFormat.Leave += new System.EventHandler(this.txtBarcodeFormat_Leave);
            // 
            // panel5
            // 
            this.panel5._BackColor = System.Drawing.Color.White;
            this.panel5._Border = 1;
            this.panel5._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel5._Radius = 1;
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.cmbGroupNo);
            this.panel5.Location = new System.Drawing.Point(596, 49);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(84, 40);
            this.panel5.TabIndex = 8;
            // 
            // cmbGroupNo
            // 
            this.cmbGroupNo.BackColor = System.Drawing.Color.White;
            this.cmbGroupNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbGroupNo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbGroupNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbGroupNo.FormattingEnabled = true;
            this.cmbGroupNo.Location = new System.Drawing.Point(3, 6);
            this.cmbGroupNo.Name = "cmbGroupNo";
            this.cmbGroupNo.Size = new System.Drawing.Size(77, 28);
            this.cmbGroupNo.TabIndex = 1;
            this.cmbGroupNo.SelectionChangeCommitted += new System.EventHandler(this.cmbGroupNo_SelectionChangeCommitted);
            // 
            // panel1
            // 
            this.panel1._BackColor = System.Drawing.Color.White;
            this.panel1._Border = 1;
            this.panel1._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel1._Radius = 1;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.txtPath);
            this.panel1.Location = new System.Drawing.Point(98, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(311, 40);
            this.panel1.TabIndex = 8;
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.Color.White;
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPath.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPath.Location = new System.Drawing.Point(3, 9);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(305, 19);
            this.txtPath.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2._BackColor = System.Drawing.Color.White;
            this.panel2._Border = 1;
            this.panel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel2._Radius = 1;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.cmbName);
            this.panel2.Location = new System.Drawing.Point(98, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(168, 40);
            this.panel2.TabIndex = 8;
            // 
            // cmbName
            // 
            this.cmbName.BackColor = System.Drawing.Color.White;
            this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Location = new System.Drawing.Point(3, 6);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(162, 28);
            this.cmbName.TabIndex = 1;
            this.cmbName.SelectionChangeCommitted += new System.EventHandler(this.cmbName_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(288, 13);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "电子秤标识符\n";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(529, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "条码格式";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(529, 59);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "商品组号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(18, 57);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "导出文件";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.label5.Location = new System.Drawing.Point(684, 59);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "将商品进行分组保存";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label02
            // 
            this.label02.AutoSize = true;
            this.label02.BackColor = System.Drawing.Color.White;
            this.label02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label02.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label02.Location = new System.Drawing.Point(18, 13);
            this.label02.Margin = new System.Windows.Forms.Padding(0);
            this.label02.Name = "label02";
            this.label02.Size = new System.Drawing.Size(79, 20);
            this.label02.TabIndex = 7;
            this.label02.Text = "电子秤品牌";
            this.label02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel6.Controls.Add(this.lblTitle);
            this.panel6.Controls.Add(this.btnClose);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1024, 63);
            this.panel6.TabIndex = 14;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AccessibleName = "nolang";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 42;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(240, 245, 253);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(233, 248, 242);
            this.dataGridView1.Location = new System.Drawing.Point(33, 169);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridView1.RowTemplate.Height = 42;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(979, 497);
            this.dataGridView1.TabIndex = 17;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellEndEdit);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DataGridView1_RowPostPaint);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 15;
            this.xPanel2.AccessibleName = "nolang";
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.Controls.Add(this.label7);
            this.xPanel2.Controls.Add(this.lbl_item_excel);
            this.xPanel2.Controls.Add(this.lbl_item_txt);
            this.xPanel2.Location = new System.Drawing.Point(694, 622);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(200, 80);
            this.xPanel2.TabIndex = 18;
            this.xPanel2.Visible = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(3, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(198, 1);
            this.label7.TabIndex = 12;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_item_excel
            // 
            this.lbl_item_excel.BackColor = System.Drawing.Color.Transparent;
            this.lbl_item_excel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_item_excel.ForeColor = System.Drawing.Color.White;
            this.lbl_item_excel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_item_excel.Location = new System.Drawing.Point(4, 41);
            this.lbl_item_excel.Name = "lbl_item_excel";
            this.lbl_item_excel.Size = new System.Drawing.Size(187, 39);
            this.lbl_item_excel.TabIndex = 2;
            this.lbl_item_excel.Text = "导出Excel";
            this.lbl_item_excel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_item_excel.Click += new System.EventHandler(this.lbl_item_txt_Click);
            // 
            // lbl_item_txt
            // 
            this.lbl_item_txt.BackColor = System.Drawing.Color.Transparent;
            this.lbl_item_txt.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_item_txt.ForeColor = System.Drawing.Color.White;
            this.lbl_item_txt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_item_txt.Location = new System.Drawing.Point(0, 0);
            this.lbl_item_txt.Name = "lbl_item_txt";
            this.lbl_item_txt.Size = new System.Drawing.Size(200, 39);
            this.lbl_item_txt.TabIndex = 1;
            this.lbl_item_txt.Text = "导出TXT";
            this.lbl_item_txt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_item_txt.Click += new System.EventHandler(this.lbl_item_txt_Click);
            // 
            // FrmTransfer
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.panel6);
            this.Name = "FrmTransfer";
            this.Text = "传秤";
            this.Load += new System.EventHandler(this.FrmTransfer_Load);
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.header.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.xPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// DataGridView 表头须勾选事件
        /// </summary>
        public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
        {
            /// <summary>
            /// Carries the header checkbox state in an event argument. The state is set once in the
            /// constructor.
            /// </summary>
            public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
            {
                Checked = bChecked;
            }
            /// <summary>
            /// Read-only from outside. The private setter is used only by the constructor.
            /// </summary>
            public bool Checked
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Signature for header checkbox clicks. It receives the new checked state.
        /// </summary>
        public delegate void CheckBoxClickedHandler(bool state);
        /// <summary>
        /// DataGridView 表头须勾选输入框
        /// </summary>
        private class DatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
        {
            /// <summary>
            /// Raised each time a click lands inside the checkbox drawn in the header cell.
            /// </summary>
            public event CheckBoxClickedHandler OnCheckBoxClicked;

            /// <summary>
            /// Drawing state, recomputed from _checked on every paint.
            /// </summary>
            private System.Windows.Forms.VisualStyles.CheckBoxState _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            /// <summary>
            /// Checkbox position and size from the last paint, in grid coordinates, used by
            /// OnMouseClick for hit testing.
            /// </summary>
            private Point checkBoxLocation;
            private Size checkBoxSize;
            /// <summary>
            /// Logical checked state. It changes only when a click lands inside the box.
            /// </summary>
            private bool _checked;
            /// <summary>
            /// Top-left corner of the cell at its last paint. Mouse positions arrive relative to
            /// the cell and are shifted by this point.
            /// </summary>
            private Point _cellLocation;

            public DatagridViewCheckBoxHeaderCell()
            {
            }

            /// <summary>
            /// Paints the normal header, then centres a checkbox glyph on it. Example: a cell at
            /// (100, 0), 50 wide and 42 high, with a 13 by 13 glyph, puts the box at X = 100 + 24 -
            /// 6 = 118 and Y = 0 + 21 - 6 = 15.
            /// </summary>
            protected override void Paint(Graphics graphics,
                Rectangle clipBounds,
                Rectangle cellBounds,
                int rowIndex,
                DataGridViewElementStates dataGridViewElementState,
                object value,
                object formattedValue,
                string errorText,
                DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics,
                    clipBounds,
                    cellBounds,
                    rowIndex,
                    dataGridViewElementState,
                    value,
                    formattedValue,
                    errorText,
                    cellStyle,
                    advancedBorderStyle,
                    paintParts);

                Point p = new Point();
                Size s = CheckBoxRenderer.GetGlyphSize(graphics,
                System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                p.X = cellBounds.Location.X +
                (cellBounds.Width / 2 - 1) - s.Width / 2;
                p.Y = cellBounds.Location.Y +
                (cellBounds.Height / 2) - (s.Height / 2);

                // The positions are saved during painting, so a click is tested against where the
                // box was last drawn.
                _cellLocation = cellBounds.Location;
                checkBoxLocation = p;
                checkBoxSize = s;
                if (_checked)
                {
                    _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                }
                else
                {
                    _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                }

                CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
            }

            protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
            {
                // Converts the cell-relative click to grid coordinates and tests it against the
                // saved box, edges included.
                Point p = new Point(e.X + _cellLocation.X, e.Y + _cellLocation.Y);
                if (p.X >= checkBoxLocation.X && p.X <= checkBoxLocation.X + checkBoxSize.Width
                    && p.Y >= checkBoxLocation.Y && p.Y <= checkBoxLocation.Y + checkBoxSize.Height)
                {
                    // The state is toggled even when nothing has subscribed, but the cell is
                    // redrawn only when a subscriber exists.
                    _checked = !_checked;
                    if (OnCheckBoxClicked != null)
                    {
                        OnCheckBoxClicked(_checked);
                        DataGridView.InvalidateCell(this);
                    }
                }

                base.OnMouseClick(e);
            }
        }
    }
}
