/*
 * Lists scale address records in a grid, lets the user add, delete, save and tick them, and sends
 * the goods table passed to the constructor to every ticked scale. Load reads the records through
 * Tb_Dzc_AddressBLL, and BindGoods rebuilds the grid columns on the UI context. Hidden data
 * columns (pp, xingh, xcrj, select_c) mirror visible editor columns (com_pp, com_xingh, flag_rj,
 * select_check), and they are copied back before saving or sending. BtnConfirm_Click runs the
 * transfer as a delegate on a pool thread: it groups ticked rows by brand code and, for each
 * group, writes brand-specific files or calls native routines. Per-row results reach the msg
 * column through MessageChange, which posts to the UI thread, and the field b blocks a second
 * transfer while one is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Security;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Model;
using UI.Properties;
using Utility;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using TextBox = System.Windows.Forms.TextBox;

namespace UI
{
    public partial class FrmIPAddress : FormBase
    {
        /// <summary>
        /// The table last bound by BindGoods. BtnDelete rebuilds it from the records that remain
        /// and binds it again.
        /// </summary>
        private DataTable _dataTable;
        /// <summary>
        /// Brand code from the caller. It is the default brand for rows whose pp is empty and for
        /// rows added with BtnAdd. The A005/A006 branch uses it to choose between the console
        /// program and the SDK calls, and the SM branches put it in lower case into the connect
        /// list.
        /// </summary>
        private readonly string _type;
        /// <summary>
        /// Goods table to send. Branches read its columns select_check, plu, mc, ccj, yxq, dw,
        /// flag_czfs, bz and rj. Most branches send only the rows whose select_check is true, but
        /// write_xml and write_hot_key_xml write every row.
        /// </summary>
        private readonly DataTable _dt;

        /// <summary>
        /// Department number parsed in the constructor. It goes into the department field of the
        /// A005/A006 plu line, the SM csv line and the A016 PLU record.
        /// </summary>
        private readonly int _dzc_bs;

        /// <summary>
        /// Stays 0 when the constructor receives an empty string. It is used only as the BarCode
        /// value of A016 records.
        /// </summary>
        readonly int _barcodeFormat;
        /// <summary>
        /// When true, the price of goods whose flag_czfs is "称重" is doubled before sending in the
        /// A005/A006, A016, A017 and A014 paths. For example, ccj 12.50 is sent as 25.00, or as
        /// 2500 in A016's integer cents.
        /// </summary>
        bool _convertgj;
        /// <summary>
        /// Read from the dzc/pagesize setting at load. TryParse leaves it 0 when the value is
        /// missing or not a number, and the A001/A018 branch then replaces 0 with the goods row
        /// count so that everything goes in one page.
        /// </summary>
        int pagesize;
        /// <summary>
        /// Settings reader used on the worker thread for dzc/content and dzc/encoding.
        /// </summary>
        IniUtil ini = new IniUtil(PublicUtil.SettingIni);
        /// <summary>
        /// Parameters are the brand code, the row's hot-key flag ("1" means send hot keys), a page
        /// index and a page size. Only A001/A018 pass real page values; the other branches pass 0
        /// and 0.
        /// </summary>
        public delegate void TransfDelegate(string type,string isDownloadHotKey,int page=0, int pagesize = 0);
        /// <summary>
        /// Raised before a scale is sent so that a subscriber can produce that scale's data files.
        /// A001 and A015 use ?.Invoke, while A010 and A013 call Invoke directly, so those two
        /// brands need a subscriber.
        /// </summary>
        public event TransfDelegate TransfEvent;
        public delegate void MessagedHandle(int index, string message);
        /// <summary>
        /// Subscribed once in Load. The worker thread raises it with a grid row index and a result
        /// text, and the handler posts the cell update to SynContext so that the grid is only
        /// touched on the UI thread.
        /// </summary>
        private event MessagedHandle MessageChange;
        /// <summary>
        /// Static because the static OnProgressEvent callback writes it. The A006 SDK path clears
        /// it before each scale and reads it after the plu task finishes.
        /// </summary>
        static string sAclas_msg = string.Empty;
        /// <summary>
        /// Captured at construction and again in Load. BindGoods and the MessageChange handler post
        /// through it, and BindGoods returns without binding while it is null.
        /// </summary>
        SynchronizationContext SynContext = SynchronizationContext.Current;
        /// <summary>
        /// True while no transfer is running. BtnConfirm_Click sets it to false at the start. It
        /// becomes true again when the worker body ends normally, when nothing is ticked, or in the
        /// completion callback after a worker exception.
        /// </summary>
        bool b = true;

        /// <summary>
        /// Stores the brand, the goods table and the flags. The assignments run in order inside one
        /// try: if dzc_bs is not an integer, Convert.ToInt32 throws, and _convertgj and
        /// _barcodeFormat keep their defaults (false and 0) while _type and _dt are already set.
        /// The exception is only logged, so the form is still built.
        /// </summary>
        public FrmIPAddress(string type, DataTable dt, string dzc_bs,string barcodeFormat,bool convertgj)
        {
            // Creates the designer controls before any field work, so the grid and buttons exist
            // when Load runs.
            InitializeComponent();
            try
            {
                _type = type;
                _dt = dt;
                _dzc_bs =Convert.ToInt32(dzc_bs);
                _convertgj = convertgj;
                // An empty string leaves _barcodeFormat at 0. A non-numeric value makes int.Parse
                // throw after _convertgj has already been set, and the exception is logged by the
                // catch below.
                if (barcodeFormat != "")
                {
                    _barcodeFormat = int.Parse(barcodeFormat);
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Status codes compared in OnProgressEvent: 0 means finished, 1 means progress and 2 means
        /// stopped. Any other code is treated as a failure.
        /// </summary>
        const int ASSDK_Err_Success = 0;
        const int ASSDK_Err_Progress = 1;
        const int ASSDK_Err_Terminate = 2;

        /// <summary>
        /// Loads the address records, binds them, reads the page size and subscribes the per-row
        /// message handler. It runs on the UI thread after the handle is created, so the context
        /// captured here belongs to the form's message loop.
        /// </summary>
        private void FrmPublicWindow_Load(object sender, EventArgs e)
        {
            // An empty DataError handler stops the grid from showing its default error dialog, for
            // example when a combo cell holds a value that is not in its list.
            this.dataGridView1.DataError += (_o, _e) => { };
            SynContext = SynchronizationContext.Current;
            btnConfirm.BackColor = SkinUtil.Blue;
            // BindGoods looks up columns such as id, xh, xcrj, ch, zh, select_c, pp, xingh, cm,
            // ip, port, flag_dj and bz by name, so the converted table must contain them.
            DataTable dt = ListUtil.ToDataTable(new Tb_Dzc_AddressBLL().Get());
            BindGoods(dt);
            IniUtil ini= new IniUtil(PublicUtil.SettingIni);
           
            // The local reader reads the same settings file as the ini field. A missing value
            // leaves pagesize at 0.
            int.TryParse( ini.GetValue("dzc", "pagesize"),out pagesize);

            // indexs is the grid row position that BtnConfirm stored in xh. Post queues the update
            // asynchronously, so the worker does not wait, and the msg cells change in the order
            // the messages were raised.
            MessageChange += (indexs, message) =>
            {
                SynContext.Post(_ =>
                {
                    dataGridView1.Rows[indexs].Cells["msg"].Value = message;
                }, null);
            };
        }


        private void BindGoods(DataTable dataTable)
        {
            if (SynContext == null)
            {
                return;
            }

            SynContext.Post(state =>
            {
                dataGridView1.AllowUserToOrderColumns = false;
                // Removing all columns first also drops the helper columns of an earlier binding,
                // so binding again after a delete does not add them twice.
                this.dataGridView1.Columns.Clear();


                // Assigning the table generates one column per table column. The names used below
                // (id, pp, xingh and the rest) come from this step.
                this.dataGridView1.DataSource = dataTable;
                this._dataTable = dataTable;
                dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                dataGridView1.Font = new Font(PublicUtil.DefaultFontName, 9.75f,
                    FontStyle.Regular, GraphicsUnit.Point, 134);
                // More than one column means the table has a schema. A table with no columns skips
                // all setup, while an empty table that has columns still gets the helper columns.
                if (dataGridView1.Columns.Count > 1)
                {
                    // Unbound first column whose cells stay empty. RowPostPaint draws the row
                    // number over this area because row headers are hidden.
                    DataGridViewTextBoxColumn newTextBox = new DataGridViewTextBoxColumn
                    {
                        HeaderText = LangUtil.GetLanguageText("序号"),
                        //显示标题
                        Name = "row_num",
                        //取个名称 
                        Width = 40,
                    };
                    dataGridView1.Columns.Insert(0, newTextBox);
                    dataGridView1.Columns["row_num"].HeaderCell.Value = LangUtil.GetLanguageText("序号");
                    dataGridView1.Columns["row_num"].Width = 40;
                    //增加全选框
                    DataGridViewCheckBoxColumn dgvCheckBoxColumn = new DataGridViewCheckBoxColumn();
                    // The header cell draws its own checkbox. A click on the checkbox raises
                    // OnCheckBoxClicked, which ticks or clears every row.
                    DatagridViewCheckBoxHeaderCell cbHeader = new DatagridViewCheckBoxHeaderCell();
                    dgvCheckBoxColumn.HeaderCell = cbHeader;
                    //设置列头单元格的名字
                    dgvCheckBoxColumn.HeaderText = @" ";
                    dgvCheckBoxColumn.Name = "select_check";
                    dgvCheckBoxColumn.Width = 50;
                    dgvCheckBoxColumn.Visible = false;
                    cbHeader.OnCheckBoxClicked += CbHeader_OnCheckBoxClicked;
                    // The select column must stay at index 1, because CbHeader_OnCheckBoxClicked,
                    // BtnDelete_Click and BtnConfirm_Click read and write the tick through
                    // Cells[1] rather than by name.
                    dataGridView1.Columns.Insert(1, dgvCheckBoxColumn);
                    //增加是否下传热键
                    DataGridViewCheckBoxColumn xcrj = new DataGridViewCheckBoxColumn
                    {
                        HeaderText = " ",
                        Name = "flag_rj",
                        Width = 70,
                        Visible = false
                    };
                    // Inserted at index 9 of the columns present at this point. The columns
                    // inserted afterwards at 6 and 7 move it to the right.
                    dataGridView1.Columns.Insert(9, xcrj);

                    // Turns the stored string flags into checkbox values. Only "1" gives true.
                    // DBNull or null becomes "" through the + "" concatenation and gives false, so
                    // a row whose xcrj is empty shows an unticked hot-key box.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[i].Cells["xcrj"].Value + "" == "1")
                        {
                            dataGridView1.Rows[i].Cells["flag_rj"].Value = true;
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells["flag_rj"].Value = false;
                        }
                        
                        
                        if (dataGridView1.Rows[i].Cells["select_c"].Value + "" == "1")
                        {
                            dataGridView1.Rows[i].Cells["select_check"].Value = true;
                        }
                        else
                        {
                            dataGridView1.Rows[i].Cells["select_check"].Value = false;
                        }

                    }

                    // Makes every column editable first. row_num is then made read-only again on
                    // its own.
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].ReadOnly = false;
                    }

                    dataGridView1.Columns["row_num"].ReadOnly = true;

                    dataGridView1.Columns["select_check"].Visible = true;
                    dataGridView1.Columns["select_check"].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleCenter;

                    // id, xh and xcrj are internal: id is the record key, xh receives the grid
                    // position before a transfer, and xcrj is edited through flag_rj.
                    dataGridView1.Columns["id"].Visible = false;
                    dataGridView1.Columns["xh"].Visible = false;
                    dataGridView1.Columns["xcrj"].Visible = false;

                    dataGridView1.Columns["ch"].HeaderCell.Value = LangUtil.GetLanguageText("秤号");
                    dataGridView1.Columns["ch"].Width = 40;
                    dataGridView1.Columns["zh"].HeaderCell.Value = LangUtil.GetLanguageText("组号");
                    dataGridView1.Columns["zh"].Width = 40;
                    // select_c is the stored form of the tick. It is kept in step with
                    // select_check by CbHeader_OnCheckBoxClicked and
                    // DataGridView1_CellContentClick.
                    dataGridView1.Columns["select_c"].Visible = false;

                    // Pairs of display name and brand code. ValueMember is "Value", so the combo
                    // cell holds the code (for example "A001"), which is the value the switch in
                    // BtnConfirm_Click compares against.
                    ArrayList ppArray = new ArrayList
                    {
                        new DictionaryEntry("大华新版", "A001"),
                        new DictionaryEntry("顶尖", "A005"),
                        new DictionaryEntry("顶尖新版", "A006"),
                        new DictionaryEntry("寺冈80/100/110", "SM110"),
                        new DictionaryEntry("寺冈110N", "SM110N"),
                        new DictionaryEntry("寺冈120", "SM120"),
                        new DictionaryEntry("数衡", "A010"),
                        new DictionaryEntry("托利多", "A013"),
                        new DictionaryEntry("托利多新版", "A014"),
                        new DictionaryEntry("友声", "A015"),
                        new DictionaryEntry("容大", "A016"),
                        new DictionaryEntry("辉宏", "A017"),
                        new DictionaryEntry("大华英文", "A018"),

                    };
                    // pp is edited through com_pp. SaveData and BtnConfirm_Click copy com_pp back
                    // into pp before they use the rows.
                    dataGridView1.Columns["pp"].Visible = false;
                    DataGridViewComboBoxColumn ppCol_pp = new DataGridViewComboBoxColumn
                    {
                        Name = "com_pp",
                        DataPropertyName = "com_pp",
                        HeaderText = LangUtil.GetLanguageText("品牌"),
                        Width = 100,
                        DisplayMember = "Key",
                        ValueMember = "Value",
                        FlatStyle = FlatStyle.Flat,
                    };

                    // The brand combo goes in at position 6. Its cells are filled by the loop
                    // further down, not by the binding.
                    dataGridView1.Columns.Insert(6, ppCol_pp);
                    ppCol_pp.DataSource = ppArray;

                    dataGridView1.Columns["com_pp"].HeaderCell.Value = LangUtil.GetLanguageText("品牌");

                    dataGridView1.Columns["xingh"].Visible = false;

                    DataGridViewComboBoxColumn ppCol = new DataGridViewComboBoxColumn
                    {
                        Name = "com_xingh",
                        DataPropertyName = "com_xingh",
                        HeaderText = LangUtil.GetLanguageText("型号"),
                        Width = 80,
                        FlatStyle = FlatStyle.Flat
                    };
                    dataGridView1.Columns.Insert(7, ppCol);
                    // Model choices for com_xingh. The leading empty entry allows a row with no
                    // model, which write_xml writes as "Unknown".
                    List<string> xhArray = new List<string>
                    {
                        "",
                        "RL00",
                        "bCom",
                        "bPro",
                        "bPlus",
                        "8442",
                        "bModile",
                        "bDrive",
                        "i15",
                        "bTwin",
                        "bHigh",
                        "bPro"
                    };
                    ppCol.DataSource = xhArray;
                    dataGridView1.Columns["com_xingh"].HeaderCell.Value = LangUtil.GetLanguageText("型号");


                    // Fills the two combos from the hidden columns. An empty pp falls back to the
                    // form's brand, so a row whose pp is DBNull shows _type as its brand.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        dataGridView1.Rows[i].Cells["com_xingh"].Value = dataGridView1.Rows[i].Cells["xingh"].Value;
                        string com_pp = dataGridView1.Rows[i].Cells["pp"].Value?.ToString();
                        // The ?. operator keeps a null cell value from throwing. DBNull gives "",
                        // so both null and DBNull take the _type default.
                        dataGridView1.Rows[i].Cells["com_pp"].Value = string.IsNullOrEmpty(com_pp) ? _type : com_pp;
                    }

                    dataGridView1.Columns["cm"].HeaderCell.Value = LangUtil.GetLanguageText("秤名");
                    dataGridView1.Columns["cm"].Width = 80;
                    dataGridView1.Columns["ip"].HeaderCell.Value = LangUtil.GetLanguageText("IP地址");
                    dataGridView1.Columns["ip"].Width = 100;
                    dataGridView1.Columns["port"].HeaderCell.Value = LangUtil.GetLanguageText("端口号");
                    dataGridView1.Columns["port"].Width = 60;
                    // flag_rj is shown here after the earlier loop has filled its values from
                    // xcrj.
                    dataGridView1.Columns["flag_rj"].HeaderCell.Value = LangUtil.GetLanguageText("下传热键");
                    dataGridView1.Columns["flag_rj"].Visible = true;
                    dataGridView1.Columns["flag_dj"].HeaderCell.Value = LangUtil.GetLanguageText("价格类型");
                    dataGridView1.Columns["flag_dj"].Width = 70;
                    dataGridView1.Columns["bz"].HeaderCell.Value = LangUtil.GetLanguageText("备注");
                    dataGridView1.Columns["bz"].Width = 80;
                    // Result column appended last. The MessageChange handler writes each scale's
                    // transfer outcome into it by row index.
                    DataGridViewTextBoxColumn newmsg = new DataGridViewTextBoxColumn
                    {
                        HeaderText = LangUtil.GetLanguageText("信息"),
                        //显示标题
                        Name = "msg",
                        //取个名称
                        Width = 170,
                    };
                    dataGridView1.Columns.Add(newmsg);
                    // Clears the default selection so that no row appears chosen after binding.
                    dataGridView1.ClearSelection();
                }
            }, null);
        }

        /// <summary>
        /// Sets or clears the tick on every row. EndEdit commits the cell being edited first, so
        /// that a pending edit does not overwrite the new value. select_c receives "1" or "0" so
        /// that the stored flag matches the checkbox. CurrentCell is set to null at the end so that
        /// no cell stays in edit mode with an old value.
        /// </summary>
        private void CbHeader_OnCheckBoxClicked(bool state)
        {
            this.dataGridView1.ClearSelection();
            this.dataGridView1.EndEdit();
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                this.dataGridView1.Rows[i].Cells[1].Value = state;
                this.dataGridView1.Rows[i].Cells["select_c"].Value = state ? "1" : "0";
            }
            this.dataGridView1.CurrentCell = null;
        }


        /// <summary>
        /// Draws the 1-based row number over the start of each row, because the grid hides its row
        /// headers. The rectangle starts 10 pixels into the row and is RowHeadersWidth - 4 = 30
        /// pixels wide, which is inside the 40-pixel row_num column. For RowIndex 0 it draws "1",
        /// using the row-header font and color.
        /// </summary>
        private void DataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //设置显示行号的区域
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X + 10, e.RowBounds.Location.Y,
                dataGridView1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView1.RowHeadersDefaultCellStyle.Font,
                rectangle, dataGridView1.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        #region 按钮效果
        /// <summary>
        /// Hover feedback for button-style labels. MouseDown and MouseLeave restore the base blue
        /// and MouseMove sets the hover shade. The sender must be a Label.
        /// </summary>
        private void ButtonLabel_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Blue;
        }

        private void ButtonLabel_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Blue;
        }

        private void ButtonLabel_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.BlueMove;
        }
        /// <summary>
        /// Same pattern for the close glyph in the title bar, using white as the base color and
        /// WhiteMove as the hover color.
        /// </summary>
        private void HeadTitle_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.White;
        }

        private void HeadTitle_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.White;
        }

        private void HeadTitle_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.WhiteMove;
        }
        #endregion
        #region 拖动窗体
        /// <summary>
        /// 标题栏事件
        /// </summary>
        Point mPoint;
        /// <summary>
        /// Stores where the press happened inside the head panel. TitleBar_MouseMove measures drag
        /// distance from this point.
        /// </summary>
        private void TitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// While the left button is held, moves the form by the cursor's offset from the press
        /// point. For a press at (100,20) and a move to (110,25), the form shifts 10 pixels right
        /// and 5 down. Because the panel moves with the form, the next event is again relative to
        /// the same press point.
        /// </summary>
        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(this.Location.X + (e.X - mPoint.X),
                    this.Location.Y + (e.Y - mPoint.Y));
            }
        }
        #endregion
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closes the first open on-screen keyboard, then this form. The loop stops right after
            // Close because Close changes Application.OpenForms, and enumeration must not continue
            // over a changed collection.
            foreach (Form childForm in Application.OpenForms)
            {
                if (childForm is FrmKeyboardNew)
                {
                    childForm.Close();
                    break;
                }
            }

            this.Close();
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Appends a row to the bound table with a new Guid id and the form's brand as pp. A
            // table with no columns means nothing was bound, and the method returns without
            // adding.
            DataTable dt = (DataTable)this.dataGridView1.DataSource;
            if (dt.Columns.Count <= 0)
            {
                return;
            }
            DataRow dr = dt.NewRow();
            dr["id"] = Guid.NewGuid();
            dr["pp"] = this._type;
            ((DataTable)this.dataGridView1.DataSource).Rows.Add(dr);
            // Scrolls so that the new last row is visible. The index is taken after the add, so it
            // points at the new row.
            this.dataGridView1.FirstDisplayedScrollingRowIndex = this.dataGridView1.Rows.Count - 1;
            dataGridView1.ClearSelection();
            return;
        }

        /// <summary>
        /// Collects the ids of ticked rows, asks for confirmation, removes those records through
        /// the BLL and binds the remaining rows again. The list of remaining rows is built from the
        /// current grid table, so unsaved edits in other rows stay visible after the rebind even
        /// though they are not stored.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dataGridView1;

            // Commits any pending checkbox edit so that Cells[1] reads the value the user just
            // clicked.
            dgv.EndEdit();
            List<string> guidLists = new List<string>();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Cells[1] is select_check. The cast on the next line requires id values to be
                // strings.
                if (Convert.ToBoolean(dgv.Rows[i].Cells[1].Value))
                {
                    guidLists.Add((string)dgv.Rows[i].Cells["id"].Value);
                }
            }

            // No ticked rows: the user is told to choose rows, and nothing is deleted.
            if (guidLists.Count == 0)
            {
                new Messages("请选择删除行", false).ShowDialog();
                return;
            }

            // Only an OK result continues. The dialog is disposed by the using block either way.
            using (Messages ch = new Messages("确定删除吗？", false))
            {
                if (ch.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            var dataSource = ((DataTable)dataGridView1.DataSource);
            if (dataSource.Rows.Count <= 0)
            {
                return;
            }

            // Matches each ticked id to a record object. Found records go into the delete list and
            // are taken out of the list of remaining records. An id with no match makes Remove get
            // null, which removes nothing.
            var plus = new List<Tb_Dzc_Address>();
            var data = ListUtil.ToList<Tb_Dzc_Address>(dataSource);
            foreach (string item in guidLists)
            {
                var plu = data.FirstOrDefault(t => t.id == item);
                if (plu != null)
                {
                    plus.Add(plu);
                }

                data.Remove(plu);
            }

            // Rebinds only when the BLL reports success. On failure the grid keeps all rows,
            // including the ticked ones.
            if ((new Tb_Dzc_AddressBLL().Delete(plus)).Success)
            {
                this._dataTable = ListUtil.ToDataTable(data);
                BindGoods(this._dataTable);
            }

        }

        public static bool IsIP(string ip)
        {
            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        } //end of bool isip

        /// <summary>
        /// 切割端口号由IP
        /// </summary>
        /// <param name="szIPAddr"></param>
        /// <returns></returns>
        private int GetPortFromIP(string szIPAddr)
        {
            string[] szTemp = szIPAddr.Split('.');
            if (szTemp != null && szTemp.Length >= 4)
            {
                return 2000 + int.Parse(szTemp[3]);
            }

            return 0;
        }

        /// <summary>
        /// 输入框赋值
        /// </summary>
        /// <param name="dstbyt"></param>
        /// <param name="srcstr"></param>
        private void SetBytes(byte[] dstbyt, string srcstr)
        {
            byte[] bSrc = Encoding.Default.GetBytes(srcstr);
            Buffer.BlockCopy(bSrc, 0, dstbyt, 0, Math.Min(bSrc.Length, dstbyt.Length));
        }

        /// <summary>
        /// 保存不关闭
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Shows the success box only when SaveData returns true. SaveData shows its own
            // messages for every failure.
            if (SaveData())
            {
                using (Messages ch = new Messages("保存成功！", true))
                {
                    ch.ShowDialog(this);
                }
                return;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private bool SaveData()
        {
            // Commits the cell being edited so that its value is part of the check and of the
            // saved records.
            this.dataGridView1.EndEdit();
            string warningText = "";
            // A grid with no rows is refused with a prompt to enter address data.
            if (dataGridView1.Rows.Count <= 0)
            {
                using (Messages ch = new Messages("请填写电子秤IP地址信息！", true))
                {
                    ch.ShowDialog(this);
                }

                return false;
            }

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // DBNull and null both count as empty. Null becomes "" through the + ""
                // concatenation.
                if (dataGridView1.Rows[i].Cells["ip"].Value == DBNull.Value ||
                    string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["ip"].Value + ""))
                {
                    warningText = "IP地址不能为空!";
                    break;
                }

                // The non-empty IP must pass IsIP. The first failing row decides the warning, and
                // the loop stops there.
                if (!IsIP(dataGridView1.Rows[i].Cells["ip"].Value.ToString()))
                {
                    warningText = "IP地址不合法!";
                    break;
                }
                dataGridView1.Rows[i].Cells["xingh"].Value = dataGridView1.Rows[i].Cells["com_xingh"].Value;
                dataGridView1.Rows[i].Cells["pp"].Value = dataGridView1.Rows[i].Cells["com_pp"].Value;
            }

            if (!string.IsNullOrEmpty(warningText))
            {
                using (Messages ch = new Messages(warningText, true))
                {
                    ch.ShowDialog(this);
                }

                return false;
            }

            // DataSource is always the DataTable set by BindGoods, so the as cast yields that
            // table.
            DataTable data = dataGridView1.DataSource as DataTable;
            var dzcAddressBll = new Tb_Dzc_AddressBLL();
            var addresses = ListUtil.ToList<Tb_Dzc_Address>(data);
            foreach (var tbDzcAddress in addresses)
            {
                // Records whose id is empty get a new Guid string on the record object that is
                // passed to Add.
                if (string.IsNullOrEmpty(tbDzcAddress.id))
                {
                    tbDzcAddress.id = Guid.NewGuid().ToString();
                }
            }

            // The whole list goes to Add in one call, and its Success flag alone decides between
            // true and the failure box.
            if ((dzcAddressBll.Add(addresses)).Success)
            {
                return true;
            }
            else
            {
                using (Messages ch = new Messages("保存失败", true))
                {
                    ch.ShowDialog(this);
                }

                return false;
            }
        }


        /// <summary>
        /// 下传数据
        /// </summary>
        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            MaskPanel mask = null;
            try
            {
                //多线程下传
                dataGridView1.EndEdit();
                // b false means a transfer is still running, so a second click only logs and
                // returns.
                if (!b)
                {
                    Log.Info("重复执行传秤");
                    return;
                }
                b = !b;
                List<string> xhList = new List<string>();
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Cells[1] is the select_check column. Only ticked rows have their id added to
                    // xhList.
                    if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[1].Value))//选中框
                    {
                        xhList.Add((string)dataGridView1.Rows[i].Cells["id"].Value);
                    }
                    // Copies the combo choices into the hidden columns that the worker reads
                    // through the DataTable.
                    dataGridView1.Rows[i].Cells["xingh"].Value = dataGridView1.Rows[i].Cells["com_xingh"].Value;
                    dataGridView1.Rows[i].Cells["pp"].Value = dataGridView1.Rows[i].Cells["com_pp"].Value;
                    // Stores each row's grid position in xh. The worker passes this value to
                    // MessageChange so that the result lands in the same grid row.
                    dataGridView1.Rows[i].Cells["xh"].Value = i;
                }
                // Commits the values just written so that the bound DataTable rows hold them
                // before the worker reads them.
                dataGridView1.EndEdit();
                if (xhList.Count == 0)
                {
                    new Messages("请勾选需要下传的电子秤", false).ShowDialog();
                    // Nothing is ticked, so no transfer starts. The guard flips back to true at
                    // once.
                    b = !b;
                    return;
                }
                Log.Info("开始传秤");
                // The mask stays over the form until the completion callback disposes it, or until
                // the catch below disposes it if setup fails.
                mask = new MaskPanel(this, 10);
                var dataTable = dataGridView1.DataSource as DataTable;
                // BaseDirectory normally ends with a separator. Joins such as currentPath +
                // "Return.txt" below depend on that.
                var currentPath = AppDomain.CurrentDomain.BaseDirectory;
                // Content path from the settings file. A001 writes it into dhplupathname.ini, A010
                // and A013 write it next to each scale, and A015 passes it to the scale call as
                // ASCII bytes.
                string dzc = ini.GetValue("dzc", "content");

                // Runs on the pool thread and returns the last message set. It walks the table
                // rows in order. The first ticked row of each brand code triggers that brand's
                // branch once, over every row with that code. For ticked rows with codes A001,
                // A013 and A001, the A001 branch handles both A001 rows and the A013 branch then
                // runs once. Each branch checks xhList again, so unticked rows of the same brand
                // are passed over.
                Func<string> act = () =>
                {
                    string msg = string.Empty;
                    List<string> flag = new List<string>();
                    for (int t = 0; t < dataTable.Rows.Count; t++)
                    {
                        DataRow[] da_temp = null;

                        if (xhList.FirstOrDefault(a => a == dataTable.Rows[t]["id"].ToString()) != null)
                        {
                            string pp = dataTable.Rows[t]["pp"].ToString();
                            // flag holds the brand codes already handled, so a second ticked row
                            // of the same brand is skipped here.
                            if (flag.Any(a => a == pp))
                            {
                                continue;
                            }
                            flag.Add(pp);
                            // Doubles single quotes so that a code containing a quote stays a
                            // valid filter literal. O'X becomes 'O''X'.
                            da_temp = dataTable.Select("pp='" + pp.Replace("'", "''") + "'");
                            switch (pp)
                            {
                                // For each page and each ticked scale, writes three small setting
                                // files, raises TransfEvent to produce that page's data, calls the
                                // send routine for the brand, turns the return code into a
                                // message, reports it and deletes the temporary files.
                                case "A001"://大华锋利
                                case "A018"://大华英文
                                    {
                                        // The working directory may differ from the base
                                        // directory. When it does, currentPath is switched to the
                                        // working directory and logged, and from then on the ini
                                        // files, Return.txt and the temp-file deletes use that
                                        // directory, for later branches too.
                                        string _currentPath = Environment.CurrentDirectory + @"\";
                                        // pagesize 0 sends the whole goods table as one page. The
                                        // field keeps this new value afterwards.
                                        if (pagesize == 0)
                                        {
                                            this.pagesize = this._dt.Rows.Count;
                                        }
                                        // Number of pages, rounded up. 250 goods with pagesize 100
                                        // give 3 pages, p = 0, 1, 2, and each page is sent to
                                        // every ticked scale.
                                        int itemp = Convert.ToInt32(Math.Ceiling(this._dt.Rows.Count * 1.0 / pagesize));

                                        for (int p = 0; p < itemp; p++)
                                        {
                                            // Cleared per page, so the message returned after the
                                            // loop belongs to the last page and scale sent.
                                            msg = "";

                                            for (int i = 0; i < da_temp.Count(); i++)
                                            {
                                                int dhtm = -100;
                                                if (xhList.FirstOrDefault(a => a == da_temp[i]["id"].ToString()) != null)
                                                {
                                                    string ip = da_temp[i]["ip"].ToString();
                                                    if (_currentPath != currentPath)
                                                    {
                                                        currentPath = _currentPath;
                                                        Log.Info("大华传秤,启动目录跟程序不一致,启动目录:" + _currentPath);
                                                    }

                                                    string dhip_ini = Path.GetFullPath(Path.Combine(currentPath, "dhip.ini"));
                                                    string myplupathname_ini = Path.GetFullPath(Path.Combine(currentPath, "dhplupathname.ini"));
                                                    string myplupathname_version = Path.GetFullPath(Path.Combine(currentPath, "dhpluversion.ini"));
                                                    // dhip.ini holds the IP, a tab and 3. It is written
                                                    // again before each scale, so the send call targets
                                                    // the current row.
                                                    TextUtil.WriteText(dhip_ini, $"{ip}\t3");
                                                    TextUtil.WriteText(myplupathname_ini, $"_PLU_PATH_\t{dzc}");
                                                    TextUtil.WriteText(myplupathname_version, $"PLU_VERSION\t3");

                                                    Log.Info("生成数据BEGIN");
                                                    // The subscriber gets the page index and page size,
                                                    // so each call produces only that slice of the
                                                    // goods.
                                                    TransfEvent?.Invoke(da_temp[i]["pp"].ToString(),
                                                        da_temp[i]["xcrj"].ToString(), p, pagesize);
                                                    Log.Info("生成数据END");
                                                    Log.Info("调用大华API BEGIN");
                                                    // A001 uses DZCAPI and A018 uses DZCAPI_En. Both
                                                    // return the same code set handled below.
                                                    if (da_temp[i]["pp"].ToString() == "A001")
                                                    {
                                                        dhtm = DZCAPI.dhSendPluDefault();
                                                    }
                                                    else
                                                    {
                                                        dhtm = DZCAPI_En.dhSendPluDefault();
                                                    }

                                                    Log.Info("调用大华API END");

                                                    // 0 is success, -1 to -5 name a setting file or PLU
                                                    // file problem, and -6 means the result must be read
                                                    // from Return.txt.
                                                    switch (dhtm)
                                                    {
                                                        case 0:
                                                            msg = "下传成功";
                                                            break;
                                                        case -1:
                                                            msg = ip + "dhip.ini为空或者设置错误,请重启系统\r\n";
                                                            break;
                                                        case -2:
                                                            msg = ip + "dhpluversion.int为空或者设置错误\r\n";
                                                            break;
                                                        case -3:
                                                            msg = ip + "dhplupathname.ini为空或者设置错误\r\n";
                                                            break;
                                                        case -4:
                                                            msg = ip + "dhplupathname.ini中读取的路径不对,所指向的Plu文件不存在\r\n";
                                                            break;
                                                        case -5:
                                                            msg = ip + "Plu文本为空或设置错误(如:plu源文件内容与plu版本不一致)\r\n";
                                                            break;
                                                        case -6:
                                                            String returnText = TextUtil.ReadToFile(
                                                                Path.GetFullPath(Path.Combine(currentPath, "Return.txt")));

                                                            // Takes the text from the last tab, tab included.
                                                            // Convert.ToInt32 allows leading white space, so a
                                                            // Return.txt ending in "\t-1" gives -1, which is
                                                            // reported as a connection failure.
                                                            switch (Convert.ToInt32(
                                                                returnText.Substring(returnText.LastIndexOf("\t"))))
                                                            {
                                                                case 0:
                                                                    msg = ip + "商品信息已经成功下传到电子秤！\r\n";
                                                                    break;
                                                                case -1:
                                                                    msg = ip + "连接失败\r\n";
                                                                    break;
                                                                case -2:
                                                                    msg = ip + "发送后,未收到秤返回信息(可能秤型号不对, 对发送信息未作出响应)\r\n";
                                                                    break;
                                                                case -3:
                                                                    msg = ip + "读SOCKET缓冲区失败\r\n";
                                                                    break;
                                                                case -4:
                                                                    msg = ip + "IP地址转换失败\r\n";
                                                                    break;
                                                                case -10:
                                                                    msg = ip + "发送后未收到正确的返回信息[0d0a03结束标志] (为了排除网络不稳定因素.共发3次)\r\n";
                                                                    break;
                                                                default:
                                                                    msg = ip + "未知错误\r\n";
                                                                    break;
                                                            }

                                                            break;
                                                        default:
                                                            msg = ip + "未知错误";
                                                            break;
                                                    }

                                                    // xh is the grid position stored before the
                                                    // transfer, so the message goes to this scale's row.
                                                    MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);

                                                    // The send leaves these files in the working folder.
                                                    // They are removed after each scale, so the next
                                                    // scale's Return.txt read only sees its own result.
                                                    if (File.Exists(currentPath + "dhbz5obj.txt"))
                                                    {
                                                        File.Delete(currentPath + "dhbz5obj.txt");
                                                    }

                                                    if (File.Exists(currentPath + "dhbz6obj.txt"))
                                                    {
                                                        File.Delete(currentPath + "dhbz6obj.txt");
                                                    }

                                                    if (File.Exists(currentPath + "dhtma07obj.txt"))
                                                    {
                                                        File.Delete(currentPath + "dhtma07obj.txt");
                                                    }

                                                    if (File.Exists(currentPath + "Rec.txt"))
                                                    {
                                                        File.Delete(currentPath + "Rec.txt");
                                                    }

                                                    if (File.Exists(currentPath + "Return.txt"))
                                                    {
                                                        File.Delete(currentPath + "Return.txt");
                                                    }
                                                }
                                            }
                                        }

                                        break;
                                    }
                                // Makes a single call with no per-scale loop and posts no row
                                // message.
                                case "A003":
                                    DZCAPI.DataSend();
                                    break;
                                // For each ticked scale, rebuilds plu.txt, Note1.txt and, when the
                                // row asks for hot keys, HotKey.txt from the selected goods. Then
                                // it sends them either through the console program, when the
                                // form's brand is A005, or through the SDK calls. The choice
                                // depends on _type, not on the row's pp. An exception anywhere
                                // ends the group, after the SDK is finalized.
                                case "A005":
                                case "A006":
                                    {
                                        try
                                        {
                                            for (int i = 0; i < da_temp.Count(); i++)
                                            {
                                                // Cleared per scale so that a callback message from
                                                // the previous scale does not carry over.
                                                sAclas_msg = "";
                                                if (xhList.FirstOrDefault(a =>
                                                        a == da_temp[i]["id"].ToString()) != null)
                                                {
                                                    string ip = da_temp[i]["ip"].ToString();
                                                    string dhtm = Path.GetFullPath(Path.Combine(currentPath, "HotKey.txt"));
                                                    string dhtm2 = Path.GetFullPath(Path.Combine(currentPath, "Note1.txt"));

                                                    // The hot-key file is deleted and rebuilt with its
                                                    // header only for rows whose xcrj is "1".
                                                    if (da_temp[i]["xcrj"].ToString() == "1")
                                                    {
                                                        if (File.Exists(dhtm))
                                                        {
                                                            File.Delete(dhtm);
                                                        }

                                                        TextUtil.WriteToFileUTF8(dhtm,
                                                            "buttonindex\tbuttonvalue", false);
                                                    }
                                                    if (File.Exists(dhtm2))
                                                    {
                                                        File.Delete(dhtm2);
                                                    }

                                                    TextUtil.WriteToFileUTF8(dhtm2,
                                                       "PLUID\tValue", false);

                                                    string aclas_tm = Path.GetFullPath(Path.Combine(currentPath, "plu.txt"));
                                                    if (File.Exists(aclas_tm))
                                                    {
                                                        File.Delete(aclas_tm);
                                                    }

                                                    TextUtil.WriteToFileUTF8(aclas_tm,
                                                        "ID\tItemCode\tDepartmentID\tGroupID\tName1\tName2\tName3\tPrice\tUnitID\tBarcodeType1\tBarcodeType2\tLabel1ID\tLabel2ID\tProducedDate\tFreshnessDate\tValidDate\tPackageType\tPackageWeight\tPackagePrice\tPackageRange\tPackageDays\tPackageHours\tText1ID\tText2ID\tText3ID\tText4ID\tText5ID\tText6ID\tText7ID\tText8ID\tDiscountID\tDiscountRate\tHalfDiscount\tQuarterDiscount\tTareID\tTareValue\tIceID\tICEValue\tOriginID\tTraceabilityID\tLimitPrice\tTax1\tTax2\tTax3\tTax4\tFlag1\tFlag2\tFlag3\tProducedDateRule\tFreshnessDateFrom\tValidDateFrom\tPackageDateFrom\tSpeedCode\tPosition1\tSalesCategory\tDiscountBeginTime\tDiscountEndTime\tDiscountPrice\tDiscountFlag"
                                                        , false);

                                                    // Only goods whose select_check is true become
                                                    // lines. Each one adds a plu line, a hot-key line
                                                    // when the scale wants hot keys, and a note line
                                                    // when bz is not empty.
                                                    for (int j = 0; j < this._dt.Rows.Count; j++)
                                                    {
                                                        if (Convert.ToBoolean(this._dt.Rows[j]["select_check"]))
                                                        {
                                                            string tmno = this._dt.Rows[j]["plu"].ToString();
                                                            string bz = this._dt.Rows[j]["bz"].ToString();

                                                            // Price doubling applies only when _convertgj is set
                                                            // and the item is weighed.
                                                            decimal ccj = decimal.Parse(this._dt.Rows[j]["ccj"].ToString());
                                                            if (_convertgj && this._dt.Rows[j]["flag_czfs"].ToString() == "称重")
                                                            {
                                                                ccj *= 2;
                                                            }

                                                            // Shelf days padded to three digits: "7" becomes
                                                            // "007", while "120" and "1234" stay as they are.
                                                            string code = this._dt.Rows[j]["yxq"].ToString()
                                                                .PadLeft(3, '0');
                                                            string cmname = this._dt.Rows[j]["mc"].ToString();

                                                            // Unit code: weighed goods sold by "500g" or "斤" use
                                                            // 7, other weighed goods use 4, and counted goods
                                                            // use 10.
                                                            string flag_tm = "4";
                                                            string dw = this._dt.Rows[j]["dw"].ToString().Trim();
                                                            if (this._dt.Rows[j]["flag_czfs"].ToString() == "称重")
                                                            {
                                                                if (dw == "500g" || dw == "斤")
                                                                {
                                                                    flag_tm = "7";
                                                                }
                                                                else
                                                                {
                                                                    flag_tm = "4";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                flag_tm = "10";
                                                            }

                                                            //写入tmp

                                                            string tmData = tmno + "\t" + //商品编码
                                                                            tmno + "\t" + //BarCode
                                                                            _dzc_bs + "\t" +
                                                                            "1\t" + //暂时写死家部门ID替换
                                                                            cmname + "\t" + //name
                                                                            "\t" + //name2
                                                                            "\t"; //name3

                                                            //写入标签标价
                                                            tmData = tmData + String.Format(
                                                                "{0}\t{1}\t2\t0\t1\t0\t{2}\t0\t{3}\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t1\t0\t0\t0\t0\t0\t60\t240\t0\t0\t0\t0\t0\t\t0\t\t1899/12/30\t1899/12/30\t0\t0",
                                                                ccj, flag_tm, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), code);

                                                            // Matched against the header, the fields are: ID and
                                                            // ItemCode are both plu, DepartmentID is _dzc_bs,
                                                            // GroupID is 1, Name1 is the name, Name2 and Name3
                                                            // are empty, Price is ccj, UnitID is flag_tm,
                                                            // ProducedDate is the current time, and ValidDate is
                                                            // the padded shelf code. The remaining fields are
                                                            // fixed.
                                                            TextUtil.WriteToFileUTF8(aclas_tm, tmData, false);
                                                            // The hot-key line is the key number from rj, a tab
                                                            // and the plu.
                                                            if (da_temp[i]["xcrj"].ToString() == "1")
                                                            {
                                                                TextUtil.WriteToFileUTF8(dhtm, this._dt.Rows[j]["rj"].ToString() + "\t" + tmno, false);
                                                            }

                                                            // A "^" in the note becomes the two characters
                                                            // backslash and n, so "A^B" is written as A\nB.
                                                            if (bz != "")
                                                            {
                                                                bz = bz.Replace("^", "\\n");
                                                                TextUtil.WriteToFileUTF8(dhtm2, tmno + "\t" + bz, false);
                                                            }
                                                        }
                                                    }



                                                    // Starts the console program for plu.txt, then
                                                    // HotKey.txt when asked, then Note1.txt.
                                                    // Process.Start does not wait, and msg is set to
                                                    // success right after the starts, not from the
                                                    // programs' results.
                                                    if (_type == "A005")
                                                    {
                                                        ProcessStartInfo startInfo = new ProcessStartInfo
                                                        {
                                                            FileName = currentPath + @"\AclasSDKConsole.exe",
                                                            Arguments =
                                                                " -h " + ip + " -t Down -n " + currentPath + @"\plu.txt -b PLU "
                                                        };
                                                        Process.Start(startInfo);
                                                        if (da_temp[i]["xcrj"].ToString() == "1")
                                                        {
                                                            startInfo.Arguments = " -h " + ip + " -t Down -n " + currentPath + @"\HotKey.txt -b HotKey ";
                                                            Process.Start(startInfo);
                                                        }

                                                        startInfo.Arguments = " -h " + ip + " -t Down -n " + currentPath + @"\Note1.txt -b Note1 ";
                                                        Process.Start(startInfo);

                                                        msg = "下传成功";
                                                    }
                                                    else
                                                    {
                                                        // Initializes the SDK and looks up the device by IP.
                                                        // Then each file is sent as its own task: type 0 for
                                                        // plu.txt, 3 for HotKey.txt and 12 for Note1.txt.
                                                        // WaitForTask blocks until each task ends. msg takes
                                                        // sAclas_msg after the plu task only, and Finalize
                                                        // runs whether the device was found or not.
                                                        DZCAPI.AclasSDK_Initialize(IntPtr.Zero);
                                                        uint unIP = MakeHostToDWord(ip);
                                                        DZCAPI.TASSDKDeviceInfo sDevInfo = new DZCAPI.TASSDKDeviceInfo();
                                                        if (DZCAPI.AclasSDK_GetDevicesInfo(unIP, 0, 0, ref sDevInfo))
                                                        {
                                                            DZCAPI.TASSDKOnProgressEvent onProgress =
                                                                new DZCAPI.TASSDKOnProgressEvent(FrmIPAddress.OnProgressEvent);
                                                            DZCAPI.AclasSDK_WaitForTask(DZCAPI.AclasSDK_ExecTaskA(sDevInfo.Addr,
                                                                sDevInfo.Port, sDevInfo.ProtocolType,
                                                                0, 0, currentPath + @"plu.txt",
                                                                onProgress, IntPtr.Zero));
                                                            msg = sAclas_msg;


                                                            if (da_temp[i]["xcrj"].ToString() == "1")
                                                            {
                                                                DZCAPI.AclasSDK_WaitForTask(DZCAPI.AclasSDK_ExecTaskA(sDevInfo.Addr, sDevInfo.Port,sDevInfo.ProtocolType,
                                                                    0, 3, currentPath + @"HotKey.txt",onProgress, IntPtr.Zero));
                                                            }

                                                            DZCAPI.AclasSDK_WaitForTask(DZCAPI.AclasSDK_ExecTaskA(sDevInfo.Addr, sDevInfo.Port,
                                                               sDevInfo.ProtocolType,
                                                               0, 12, currentPath + @"Note1.txt", onProgress, IntPtr.Zero));
                                                            // Keeps the callback delegate reachable until every
                                                            // task has ended, so the garbage collector cannot
                                                            // reclaim it while native code may still call it.
                                                            GC.KeepAlive(onProgress);
                                                        }

                                                        DZCAPI.AclasSDK_Finalize();
                                                    }

                                                    // Posts the message for this scale, whichever path
                                                    // produced it.
                                                    MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Finalizes the SDK and logs the error. The remaining
                                            // scales of this brand are not sent.
                                            DZCAPI.AclasSDK_Finalize();
                                            Log.Info(ex.Message);
                                        }
                                        break;
                                    }
                                case "SM110":
                                case "SM110N":
                                case "SM120":
                                    {
                                        // Collects the valid IPs of ticked rows, writes a batch
                                        // command and a csv of the selected goods into the folder
                                        // from DirUtil.DigiDir, runs the batch and waits for it.
                                        // Rows whose IP fails IsIP are left out of the connect
                                        // list. The column is looked up as "IP", and DataRow
                                        // column lookup ignores case, so it reads the ip column.
                                        var digiDir = Utility.DirUtil.DigiDir;
                                        StringBuilder ipSb = new StringBuilder();
                                        StringBuilder ConnectIpList = new StringBuilder();
                                        for (int z = 0; z < da_temp.Count(); z++)
                                        {
                                            if (xhList.FirstOrDefault(a => a == da_temp[z]["id"].ToString()) != null)
                                            {
                                                string ip = da_temp[z]["IP"].ToString();
                                                if (!IsIP(ip))
                                                {
                                                    continue;
                                                }
                                                ipSb.Append("," + ip);
                                                ConnectIpList.Append("," + ip + ":" + _type.ToLower());
                                            }
                                        }

                                        if (ipSb.Length > 0)
                                        {
                                            // Both lists start each entry with a comma, so the
                                            // first character is removed when anything was added.
                                            ipSb.Remove(0, 1);
                                        }

                                        if (ConnectIpList.Length > 0)
                                        {
                                            ConnectIpList.Remove(0, 1);
                                        }

                                        string outputPath = digiDir + "plu_import.csv";
                                        // The batch file names plu_import.csv and
                                        // plu_template.json without a folder, so it relies on the
                                        // working directory being set to DigiDir when it runs.
                                        string cmdPath = digiDir + "plu.bat";
                                        //写cmd命令
                                        TextUtil.WriteFile(cmdPath,
                                            $"digicon -P -s {ConnectIpList} -i plu_import.csv -m plu_template.json",
                                            true,Encoding.Default);
                                        // The old csv is deleted so that the file holds only the
                                        // rows written in this run.
                                        if (File.Exists(outputPath))
                                        {
                                            File.Delete(outputPath);
                                        }
                                        //循环写csv商品数据
                                        for (int i = 0; i < this._dt.Rows.Count; i++)
                                        {
                                            if (Convert.ToBoolean(this._dt.Rows[i]["select_check"]))
                                            {
                                                string tmno = this._dt.Rows[i]["plu"] + "";
                                                string pluNo = tmno;
                                                // Goods type is 0 for weighed items and 1 otherwise.
                                                // This csv uses ccj as it is, without the _convertgj
                                                // doubling.
                                                int goodsType = this._dt.Rows[i]["flag_czfs"].ToString() == "称重" ? 0 : 1;
                                                decimal price = Convert.ToDecimal(this._dt.Rows[i]["ccj"]);
                                                int shelfTime = Convert.ToInt32(this._dt.Rows[i]["yxq"]);
                                                string pluName = this._dt.Rows[i]["mc"] + "";
                                                int deptNo = this._dzc_bs;

                                                // For plu 1001, name X, price 12.5, a weighed item,
                                                // department 1 and yxq 3, the line starts
                                                // "1001,1001,X,,,,12.5,0,1,5,3,0,1,17,997". The
                                                // fields after that are fixed. Lines are written in
                                                // gb2312.
                                                string csvContent = string.Format(
                                                    "{0},{1},{2},,,,{3},{4},{5},5,{6},0,1,17,997,,,,,,,,,,,,1,0,1,EAN",
                                                    pluNo, tmno, pluName, price, goodsType, deptNo, shelfTime);

                                                TextUtil.WriteFile(outputPath, csvContent,
                                                    false, Encoding.GetEncoding("gb2312"));
                                            }
                                        }

                                        // The batch runs only if its file exists. WaitForExit
                                        // blocks the worker until it ends, and every ticked row of
                                        // the group is then given the success text. The exit code
                                        // is not read.
                                        if (File.Exists(cmdPath))
                                        {
                                            Process process = new Process();
                                            process.StartInfo.FileName = cmdPath;
                                            process.StartInfo.WorkingDirectory = digiDir;
                                            process.Start();
                                            process.WaitForExit();
                                            for (int t2 = 0; t2 < da_temp.Count(); t2++)
                                            {
                                                if (xhList.FirstOrDefault(a => a == da_temp[t2]["id"].ToString()) != null)
                                                {
                                                    MessageChange?.Invoke(Convert.ToInt32(da_temp[t2]["xh"]), "下传成功");
                                                }
                                            }
                                        }



                                        break;
                                    }
                                case "A010":
                                    {
                                        // Rebuilds the define file, raises TransfEvent for each
                                        // ticked scale and makes one download call for all of
                                        // them. It then reads the result file and posts the same
                                        // text to every ticked row.
                                        string path = Path.GetFullPath(Path.Combine(currentPath, @"Ref\DownloadDefineFileName.ini"));
                                        if (File.Exists(path))
                                        {
                                            File.Delete(path);
                                        }

                                        // The define file is rebuilt once per transfer. Each
                                        // selected scale adds its own ip=path line before the
                                        // DLL call runs after the loop.
                                        TextUtil.WriteToFile(path, "[GeneralDefine]", false);
                                        // Header lines of the define file, written before the
                                        // per-scale ip=path lines.
                                        TextUtil.WriteToFile(path, "MaxThread=20", false);
                                        TextUtil.WriteToFile(path, "[DownloadDefine]", false);
                                        for (int i = 0; i < da_temp.Count(); i++)
                                        {
                                            if (xhList.FirstOrDefault(a => a == da_temp[i]["id"].ToString()) != null)
                                            {
                                                string ip = da_temp[i]["ip"].ToString();

                                                TextUtil.WriteToFile(path, ip + "=" + dzc, false);

                                                TransfEvent.Invoke(da_temp[i]["pp"].ToString(),
                                                    da_temp[i]["xcrj"].ToString(), 0, 0);
                                            }
                                        }
                                        DZCAPI.DB3DownloadPLUSimple(Path.GetFullPath(Path.Combine(currentPath, @"Ref\DownloadDefineFileName.ini")), Path.GetFullPath(Path.Combine(currentPath, @"Ref\ResultDefineFileName.txt")));
                                        string resultText = TextUtil.ReadToFile(Path.GetFullPath(Path.Combine(currentPath, @"Ref\ResultDefineFileName.txt")));
                                        // Keeps the text after the last "=". A result ending
                                        // "...=OK" gives "OK". A result with no "=" is used whole,
                                        // because LastIndexOf returns -1 and the substring starts
                                        // at 0.
                                        msg = resultText.Substring(resultText.LastIndexOf("=") + 1);
                                        for (int t2 = 0; t2 < da_temp.Count(); t2++)
                                        {
                                            if (xhList.FirstOrDefault(a => a == da_temp[t2]["id"].ToString()) != null)
                                            {
                                                MessageChange?.Invoke(Convert.ToInt32(da_temp[t2]["xh"]), msg);
                                            }
                                        }
                                        break;
                                    }
                                case "A013": //托利多
                                    {
                                        // Sets two CONFIG keys in scaleaddress.ini and writes one
                                        // section per ticked scale. scaletrans.ini is rebuilt with
                                        // one "n:path" line per scale, and one call then sends
                                        // using that file. This branch posts no row message.
                                        IniUtil rtscaleip = new IniUtil(currentPath + "scaleaddress.ini");
                                        rtscaleip.SetValue("CONFIG", "THREADNUM", "100");
                                        rtscaleip.SetValue("CONFIG", "MEDIA", "1"); //传输方式
                                        string path = currentPath + "scaletrans.ini";
                                        if (File.Exists(path))
                                        {
                                            File.Delete(path);
                                        }
                                        for (int i = 0; i < da_temp.Count(); i++)
                                        {
                                            if (xhList.FirstOrDefault(a => a == da_temp[i]["id"].ToString()) != null)
                                            {
                                                string ip = da_temp[i]["ip"].ToString();
                                                string port = da_temp[i]["port"].ToString();
                                                // Section numbers come from the row's position in
                                                // the brand group plus one, not from a count of
                                                // ticked rows. If the ticked rows are at positions 0
                                                // and 2, the sections are "1" and "3", and the trans
                                                // lines are "1:path" and "3:path".
                                                rtscaleip.SetValue(string.Format("{0}", (i + 1)), "IP", ip);
                                                rtscaleip.SetValue(string.Format("{0}", (i + 1)), "PORT", port);
                                                rtscaleip.SetValue(string.Format("{0}", (i + 1)), "NAME", "TEST" + (i + 1));
                                                Utility.TextUtil.WriteToFile(path, string.Format("{0}:", (i + 1)) + dzc, false);
                                                TransfEvent.Invoke(da_temp[i]["pp"].ToString(),
                                                    da_temp[i]["xcrj"].ToString(), 0, 0);
                                            }
                                        }

                                        StringBuilder op = new StringBuilder();
                                        //ip传输
                                        op.Append(path);
                                        // The file path is passed in a StringBuilder together with
                                        // mode 0.
                                        DZCAPI.Transfer_Ethernet(op, 0);
                                        break;
                                    }
                                case "A014":
                                    {
                                        try
                                        {
                                            // write_xml returns the task's status text. Hot keys
                                            // are written only when that text equals the success
                                            // string, and the same text is then posted to every
                                            // ticked row.
                                            msg = write_xml(da_temp, xhList);
                                            if (msg == "下传成功")
                                            {
                                                write_hot_key_xml(da_temp, xhList);
                                            }

                                            for (int i = 0; i < da_temp.Count(); i++)
                                            {
                                                if (xhList.FirstOrDefault(a => a == da_temp[i]["id"].ToString()) != null)
                                                {
                                                    MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // An exception is only logged. No row message is
                                            // posted for this brand.
                                            Log.Info("托利多传秤异常:" + ex.Message);
                                        }
                                        break;
                                    }
                                case "A015": //友声
                                    // For each ticked scale, writes dhip.ini, raises TransfEvent
                                    // and sends the scale's IP and the content path. The 0, 1 and
                                    // 2 return codes become the messages below.
                                    for (int i = 0; i < da_temp.Count(); i++)
                                    {
                                        if (xhList.FirstOrDefault(a => a == da_temp[i]["id"].ToString()) != null)
                                        {
                                            string ip = da_temp[i]["ip"].ToString();
                                            string dhip_ini = Path.GetFullPath(Path.Combine(currentPath, "dhip.ini"));
                                            TextUtil.WriteText(dhip_ini, $"{ip}\t3");
                                            TransfEvent?.Invoke(da_temp[i]["pp"].ToString(),
                                                da_temp[i]["xcrj"].ToString(), 0, 0);
                                            // Both strings are ASCII-encoded, so characters
                                            // outside ASCII in the content path become '?'. The
                                            // path must therefore be plain ASCII.
                                            switch (
                                                DZCAPI.JHScale_TxDevice(Encoding.ASCII.GetBytes(ip),
                                                    Encoding.ASCII.GetBytes(dzc)))
                                            {
                                                case 0:
                                                    msg = ip + "商品信息已经成功下传到电子秤！\r\n";
                                                    break;
                                                case 1:
                                                    msg = ip + "连接失败\r\n";
                                                    break;
                                                case 2:
                                                    msg = ip + "传秤文件格式错误\r\n";
                                                    break;
                                                default:
                                                    msg = ip + "未知错误\r\n";
                                                    break;
                                            }

                                            MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);
                                        }
                                    }

                                    break;

                                case "A016"://容大

                                    // For each ticked scale, connects, sends the selected goods in
                                    // groups of four PLU records, sends hot keys after each
                                    // successful group when xcrj is "1", then reports and
                                    // disconnects. The try is per scale, so one failing scale does
                                    // not stop the others.
                                    for (int i = 0; i < da_temp.Count(); i++)
                                    {
                                        if (xhList.FirstOrDefault(a => a == da_temp[i]["id"].ToString()) != null)
                                        {
                                            string ip = da_temp[i]["ip"].ToString();
                                            string xcrj = da_temp[i]["xcrj"].ToString();
                                            try 
                                            {
                                                // The config path is relative to the working
                                                // directory.
                                                string dzc_dir = ".\\system.cfg";
                                                // A negative result means no connection. The row
                                                // gets the failure text and the loop goes to the
                                                // next scale without a disconnect.
                                                if (DZCAPI.rtscaleConnectEx("", dzc_dir, ip) < 0)
                                                {
                                                    msg = "连接失败!";
                                                    MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);
                                                    continue;
                                                }
                                                Utility.PLU[] list = new Utility.PLU[4];
                                                bool failed = false;
                                                // bb only moves inside the body. Unselected rows are
                                                // skipped before a group starts, and the inner loop
                                                // then fills up to four entries from the following
                                                // rows. With 10 rows and row 0 selected, the first
                                                // group is rows 0 to 3.
                                                for (int bb = 0; bb < this._dt.Rows.Count;)
                                                {
                                                    if (!Convert.ToBoolean(this._dt.Rows[bb]["select_check"]))
                                                    {
                                                        bb++;
                                                        continue;
                                                    }
                                                    for (int w4 = 0; w4 < 4; w4++)
                                                    {
                                                        // Stops filling when the goods table runs out in the
                                                        // middle of a group.
                                                        if (bb >= this._dt.Rows.Count)
                                                        {
                                                            break;
                                                        }

                                                        string dw = this._dt.Rows[bb]["dw"].ToString().Trim();
                                                        string flag_tm = "4";
                                                        if (this._dt.Rows[bb]["flag_czfs"].ToString() == "称重")
                                                        {
                                                            if (dw == "500g" || dw == "斤")
                                                            {
                                                                flag_tm = "7";
                                                            }
                                                            else
                                                            {
                                                                flag_tm = "4";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            flag_tm = "10";
                                                        }

                                                        string code = this._dt.Rows[bb]["yxq"].ToString();
                                                        list[w4].Name = Convert.ToString(
                                                            this._dt.Rows[bb]["mc"]);
                                                        // LFCode is the plu as an integer, so a plu that is
                                                        // not numeric makes Convert.ToInt32 throw, and the
                                                        // per-scale catch reports the failure.
                                                        list[w4].LFCode =
                                                            Convert.ToInt32(this._dt.Rows[bb]["plu"]);
                                                        list[w4].Code = Convert.ToString(this._dt.Rows[bb]["plu"]);
                                                        list[w4].BarCode = _barcodeFormat;
                                                        // Price in integer cents: 12.50 becomes 1250, or
                                                        // 2500 when doubled for weighed goods.
                                                        // Convert.ToInt32 rounds half to even, so 12.345
                                                        // gives 1234.
                                                        list[w4].UnitPrice =_convertgj&& this._dt.Rows[bb]["flag_czfs"].ToString()=="称重"?Convert.ToInt32(Convert.ToDecimal(this._dt.Rows[bb]["ccj"]) * 100 *2):
                                                            Convert.ToInt32(Convert.ToDecimal(this._dt.Rows[bb]["ccj"]) * 100);
                                                        // Same unit codes as the A005/A006 file: 7 for
                                                        // weighed goods sold by "500g" or "斤", 4 for other
                                                        // weighed goods, 10 for counted goods.
                                                        list[w4].WeightUnit = Convert.ToInt32(flag_tm);
                                                        list[w4].Deptment = _dzc_bs;
                                                        list[w4].Tare = 0;
                                                        // Shelf time is the raw yxq, without the three-digit
                                                        // padding used in the file formats.
                                                        list[w4].ShlefTime = Convert.ToInt32(code);
                                                        list[w4].PackageType = 0;
                                                        list[w4].PackageWeight = 0;

                                                        list[w4].Tolerance = 5;
                                                        list[w4].Message1 = 0;
                                                        list[w4].Reserved = 0;
                                                        list[w4].Reserved1 = 0;
                                                        list[w4].Message2 = 1;
                                                        list[w4].Reserved2 = 0;
                                                        list[w4].MultiLabel = 0;
                                                        list[w4].Rebate = 0;
                                                        list[w4].Account = 0;
                                                        bb++;
                                                    }
                                                    // Each group of four goes out in one call, and 0
                                                    // means accepted.
                                                    int res = DZCAPI.rtscaleTransferPLUCluster(list);
                                                    if (res != 0)
                                                    {
                                                        // On a failed cluster the scale is disconnected and
                                                        // the remaining clusters are skipped, so this message
                                                        // is what the row keeps.
                                                        DZCAPI.rtscaleDisConnectEx(ip);
                                                        msg = "下传商品失败!";
                                                        MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);
                                                        failed = true;
                                                        break;
                                                    }
                                                    else if (xcrj == "1")
                                                    {
                                                        //下传快捷按键数据
                                                        
                                                        //所有秤统一传8-14 数据
                                                        int[] data = new int[7 * 12];
                                                        // Three key pages: rj 1 to 84 fill page 0, 85 to 168
                                                        // fill page 1, and 169 to 224 fill page 2, which has
                                                        // 56 slots. rj "90" lands on page 1 at index 90 - 84
                                                        // - 1 = 5. Each slot takes the plu of the first
                                                        // goods row whose rj matches.
                                                        for (int i1 = 0; i1 < 7 * 12; i1++)
                                                        {
                                                            var row = this._dt.Select($"rj = '{i1 + 1}'");
                                                            if (row != null && row.Count() >= 1)
                                                            {
                                                                data[i1] = Convert.ToInt32(row[0]["plu"]);
                                                                // The whole array is sent again after each key
                                                                // found. It is cleared before each later page.
                                                                DZCAPI.rtscaleTransferHotkey(data, 0);
                                                            }
                                                        }
                                                        Array.Clear(data, 0, data.Length);
                                                        //页编传15-21数据
                                                        for (int i1 = 0; i1 < 7 * 12; i1++)
                                                        {
                                                            var row = this._dt.Select($"rj = '{i1 + 7 * 12 * 1 + 1}'");
                                                            if (row != null && row.Count() >= 1)
                                                            {
                                                                data[i1] = Convert.ToInt32(row[0]["plu"]);
                                                                DZCAPI.rtscaleTransferHotkey(data, 1);
                                                            }
                                                        }
                                                        Array.Clear(data, 0, data.Length);
                                                        //标签键传下传第22-28列
                                                        for (int i1 = 0; i1 < 7 * 8; i1++)
                                                        {
                                                            var row = this._dt.Select($"rj = '{i1  + 7 * 12 * 2 + 1}'");
                                                            if (row != null && row.Count() >= 1)
                                                            {
                                                                data[i1] = Convert.ToInt32(row[0]["plu"]);
                                                                DZCAPI.rtscaleTransferHotkey(data, 2);
                                                            }
                                                        }
                                                    }

                                                }

                                                // A failed group has already reported and
                                                // disconnected, so the success message is skipped.
                                                if (failed)
                                                {
                                                    continue;
                                                }
                                                msg = "下传成功!";

                                                // The scale is disconnected only after its success
                                                // message has been posted.
                                                MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);
                                                DZCAPI.rtscaleDisConnectEx(ip);
                                            }
                                            catch (Exception ex)
                                            {
                                                msg = ip + " 下传失败!";
                                                MessageChange?.Invoke(Convert.ToInt32(da_temp[i]["xh"]), msg);
                                                Log.Info(ip + " 容大传秤失败" + ex.Message);
                                            }
                                        }
                                    }
                                    break;
                                case "A017"://辉宏
                                    {
                                        // Only the presence of this setting matters. An empty
                                        // value selects the UTF-8 writer, and any value selects
                                        // gb2312, for both ScaleAddress.ini and plu.txt.
                                        String codepage = ini.GetValue("dzc", "encoding");
                                        if (File.Exists(currentPath + "ScaleAddress.ini"))
                                        {
                                            File.Delete(currentPath + "ScaleAddress.ini");
                                        }
                                        // ScaleAddress.ini is rebuilt with one section per ticked
                                        // scale, named by the row's position in the group plus
                                        // one. The section numbers are gathered into addresses,
                                        // for example "1,2," for the first two rows.
                                        string ScaleAddress = Path.GetFullPath(Path.Combine(currentPath, "ScaleAddress.ini"));
                                        string addresses = "";
                                        for (int i = 0; i < da_temp.Count(); i++)
                                        {
                                            if (xhList.FirstOrDefault(a => a == da_temp[i]["id"].ToString()) != null)
                                            {
                                                var imt = i + 1;
                                                var ip = da_temp[i]["ip"].ToString();
                                                var port = da_temp[i]["port"].ToString();

                                                if (string.IsNullOrEmpty(codepage))
                                                {
                                                    TextUtil.WriteToFileUTF8NEW(ScaleAddress, $"[{imt}]", false);
                                                    TextUtil.WriteToFileUTF8NEW(ScaleAddress, $"NAME={imt}号秤", false);
                                                    TextUtil.WriteToFileUTF8NEW(ScaleAddress, $"IP={ip}", false);
                                                    TextUtil.WriteToFileUTF8NEW(ScaleAddress, $"PORT={port}", false);
                                                    TextUtil.WriteToFileUTF8NEW(ScaleAddress, $"RESULT=", false);
                                                    TextUtil.WriteToFileUTF8NEW(ScaleAddress, $"", false);
                                                } 
                                                else
                                                {
                                                    TextUtil.WriteFile(ScaleAddress, $"[{imt}]", false,Encoding.GetEncoding("gb2312"));
                                                    TextUtil.WriteFile(ScaleAddress, $"NAME={imt}号秤", false, Encoding.GetEncoding("gb2312"));
                                                    TextUtil.WriteFile(ScaleAddress, $"IP={ip}", false, Encoding.GetEncoding("gb2312"));
                                                    TextUtil.WriteFile(ScaleAddress, $"PORT={port}", false, Encoding.GetEncoding("gb2312"));
                                                    TextUtil.WriteFile(ScaleAddress, $"RESULT=", false, Encoding.GetEncoding("gb2312"));
                                                    TextUtil.WriteFile(ScaleAddress, $"", false, Encoding.GetEncoding("gb2312"));
                                                }

                                                addresses += imt + ",";
                                            }

                                        }

                                        string aclas_tm = Path.GetFullPath(Path.Combine(currentPath, "plu.txt"));
                                        if (File.Exists(aclas_tm))
                                        {
                                            File.Delete(aclas_tm);
                                        }
                                        string dhtm_ = Path.GetFullPath(Path.Combine(currentPath, "hotkey_hh.txt"));
                                        if (File.Exists(dhtm_))
                                        {
                                            File.Delete(dhtm_);
                                        }

                                        // One comma-separated line per selected goods row. Prices
                                        // are doubled for weighed goods when _convertgj is set, as
                                        // in the other brands.
                                        for (int i = 0; i < this._dt.Rows.Count; i++)
                                        {
                                            if (Convert.ToBoolean(this._dt.Rows[i]["select_check"]))
                                            {
                                                string tmno = this._dt.Rows[i]["plu"].ToString();

                                                decimal ccj = decimal.Parse(this._dt.Rows[i]["ccj"].ToString());
                                                if (_convertgj && this._dt.Rows[i]["flag_czfs"].ToString() == "称重")
                                                {
                                                    ccj *= 2;
                                                }

                                                // p is 0 for weighed goods and 1 for counted goods.
                                                // TryParse always succeeds on these two literals.
                                                int p = 0;
                                                int.TryParse(this._dt.Rows[i]["flag_czfs"].ToString() == "称重"
                                                    ? "0"
                                                    : "1", out p);

                                                string code = this._dt.Rows[i]["yxq"].ToString()
                                                    .PadLeft(3, '0');
                                                string cmname = this._dt.Rows[i]["mc"].ToString();

                                                // Unit flag for this format: 3 for weighed goods
                                                // sold by "500g" or "斤", 0 for everything else,
                                                // counted goods included.
                                                string flag_tm = "0";
                                                string dw = this._dt.Rows[i]["dw"].ToString().Trim();
                                                if (this._dt.Rows[i]["flag_czfs"].ToString() == "称重")
                                                {
                                                    if (dw == "500g" || dw == "斤")
                                                    {
                                                        flag_tm = "3";
                                                    }
                                                    else
                                                    {
                                                        flag_tm = "0";
                                                    }
                                                }

                                                // One timestamp fills the date fields of the line.
                                                var endtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                                //写入tmp
                                                string tmData =
                                                    $"{tmno},{tmno},2,3,{cmname},{ccj}," +
                                                    $"0,0,0,0,0,0,0,{p}," +
                                                    $"0,0,0,{dw},1,0,0," +
                                                    $"{endtime},1,0,{code}," +
                                                    $"{endtime},0,0,0,{endtime},0,0,{endtime},{endtime},0,1,1,1,1,{flag_tm},{cmname}";



                                                // The line has 41 fields: plu twice, 2, 3, name,
                                                // price, seven zeros, p as field 14, three zeros, dw
                                                // as field 18, then fixed values with the timestamp,
                                                // the padded shelf code as field 25, flag_tm as
                                                // field 40 and the name again as field 41. A comma
                                                // inside a name or unit would shift every later
                                                // field.
                                                if (string.IsNullOrEmpty(codepage))
                                                {
                                                    TextUtil.WriteToFileUTF8NEW(aclas_tm, tmData, false);
                                                }
                                                else
                                                {
                                                    TextUtil.WriteFile(aclas_tm, tmData, false, Encoding.GetEncoding("gb2312"));
                                                }
                                            }
                                        }
                                        // Drops the trailing comma, so "1,2," becomes "1,2". The
                                        // branch only runs after a ticked row of this brand was
                                        // found, so addresses always holds at least one entry.
                                        int re2 = DZCAPI.SendDataToScale(addresses.Substring(0, addresses.Length - 1), 1207,
                                            aclas_tm, 0);
                                        // One call covers all scales of the group, so every ticked
                                        // row gets the same result text.
                                        if (re2 != 0)
                                        {
                                            msg = "下传失败!";
                                        }
                                        else
                                        {
                                            msg = "下传成功";
                                        }

                                        for (int t2 = 0; t2 < da_temp.Count(); t2++)
                                        {
                                            if (xhList.FirstOrDefault(a => a == da_temp[t2]["id"].ToString()) != null)
                                            {
                                                MessageChange?.Invoke(Convert.ToInt32(da_temp[t2]["xh"]), msg);
                                            }
                                        }
                                        break;
                                    }
                                // An unknown brand code posts no row message. The text only
                                // becomes the delegate's return value.
                                default:
                                    msg = "未找到电子秤型号!";
                                    break;

                            }
                        }
                    }

                    
                    // Re-enables the transfer button logic. This runs only when the body finishes
                    // without throwing. An exception from a brand branch that has no try/catch
                    // is handled in the completion callback, which resets b.
                    b = !b;
                    // The last branch's message. The completion callback calls EndInvoke only to
                    // surface exceptions and does not use this value.
                    return msg;
                };
                // Spins until the form has a window handle, which the posts to the UI context
                // depend on. A form that is already shown leaves the loop at once.
                while (!this.IsHandleCreated)
                {
                }
                // BeginInvoke on the delegate runs act on a pool thread, and the callback runs
                // there too after act ends. EndInvoke rethrows any exception from the body, and
                // the catch then sets b back to true.
                act.BeginInvoke(r =>
                {
                    try
                    {
                        act.EndInvoke(r);
                    }
                    catch (Exception ex)
                    {
                        b = true;
                        Log.Info(ex.Message);
                    }

                    if (mask != null)
                    {
                        // The mask is a control, so its Dispose is posted to the UI context
                        // instead of running on the pool thread.
                        SynContext.Post(_ =>
                        {
                            mask.Dispose();
                        }, null);
                    }

                }, null);
            }
            catch (Exception ex)
            {
                // Covers setup failures on the UI thread before the worker starts, so the mask can
                // be disposed directly.
                if (mask != null)
                {
                    mask.Dispose();
                }

                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// After a click on cell content, copies the first selected row's hot-key and select
        /// checkboxes into the string flags xcrj and select_c, which are the values saved and read
        /// by the transfer. FullRowSelect makes the clicked row the selected one. EndEdit commits
        /// the checkbox first, so the value read is the new state.
        /// </summary>
        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView1.EndEdit();

            if (dataGridView1.SelectedRows.Count > 0)
            {
                if (Convert.ToBoolean(dataGridView1.SelectedRows[0].Cells["flag_rj"].Value))
                {
                    dataGridView1.SelectedRows[0].Cells["xcrj"].Value = "1";
                }
                else
                {
                    dataGridView1.SelectedRows[0].Cells["xcrj"].Value = "0";
                }

                if (Convert.ToBoolean(dataGridView1.SelectedRows[0].Cells["select_check"].Value))
                {
                    dataGridView1.SelectedRows[0].Cells["select_c"].Value = "1";
                }
                else
                {
                    dataGridView1.SelectedRows[0].Cells["select_c"].Value = "0";
                }
            }
        }

        /// <summary>
        /// Escape closes the form. The key is still passed to the base method afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) //按Esc关闭窗体
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }



        /// <summary>
        /// The keyboard form this form opened most recently.
        /// </summary>
        private FrmKeyboardNew frmKeyboard;

        /// <summary>
        /// With no keyboard open, a click opens one. With a keyboard open, the first such click
        /// closes it and opens a new one, because first is still true, and later clicks only close
        /// it. Sequence: click 1 opens, click 2 closes and reopens, click 3 closes, click 4 opens,
        /// click 5 closes.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in Application.OpenForms)
            {
                if (childForm is FrmKeyboardNew)
                {
                    childForm.Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }


            frmKeyboard = new FrmKeyboardNew()
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centers the keyboard horizontally over this form and lines up its bottom with the
            // form's bottom. For a 1014x600 form at (100,50) and an 800x300 keyboard, it is placed
            // at x = (1014 - 800) / 2 + 100 = 207 and y = 600 - 300 + 50 = 350.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard is kept above this form, and focus then returns to this form.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();

        }

        /// <summary>
        /// Lets keyboard_Click reopen the keyboard the first time it finds one open.
        /// </summary>
        bool first = true;


        /// <summary>
        /// Builds the file set for the task folder MTScale under the base directory. Data.xml holds
        /// every goods row, Command.xml points at Data.xml, ScaleList.xml lists the ticked scales
        /// and points at Command.xml, and Task.xml carries the task id and points at ScaleList.xml.
        /// ExecuteTask then runs the task and returns its status text, which the A014 branch
        /// compares with the success string.
        /// </summary>
        private string write_xml(DataRow[] dt_ip, List<string> xhList)
        {
            //生成数据
            string currentPath = System.AppDomain.CurrentDomain.BaseDirectory;
            string path = currentPath + "MTScale";

            // Used as the TaskID in Task.xml and passed to ExecuteTask.
            var guid = Guid.NewGuid().ToString();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string path3 = path + "\\Data.xml";
            string path4 = path + "\\Command.xml";
            string path5 = path + "\\ScaleList.xml";
            string path6 = path + "\\Task.xml";
            string path7 = path + "\\TaskResult.xml";

            // All five files, TaskResult.xml included, are deleted first, so nothing from an
            // earlier run is left in the folder when the task runs.
            if (System.IO.File.Exists(path3))
            {
                File.Delete(path3);
            }
            if (System.IO.File.Exists(path4))
            {
                File.Delete(path4);
            }
            if (System.IO.File.Exists(path5))
            {
                File.Delete(path5);
            }
            if (System.IO.File.Exists(path6))
            {
                File.Delete(path6);
            }
            if (System.IO.File.Exists(path7))
            {
                File.Delete(path7);
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            //加入一个处理指令PI
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);
            XmlElement root = xmlDoc.CreateElement("Data");
            xmlDoc.AppendChild(root);


            // Every row of the goods table becomes an Item, whether or not its select_check is
            // set.
            for (int i = 0; i < this._dt.Rows.Count; i++)
            {
                // Unit of measure: weighed goods sold by "500g" or "斤" use "500g", other weighed
                // goods use "KGM", and counted goods use "PCS", which also gets the UnitDes
                // attribute.
                string flag_tm = "KGM";

                string dw = this._dt.Rows[i]["dw"].ToString().Trim();
                if (this._dt.Rows[i]["flag_czfs"].ToString() == "称重")
                {
                    if (dw == "500g" || dw == "斤")
                    {
                        flag_tm = "500g";
                    }
                    else
                    {
                        flag_tm = "KGM";
                    }
                }
                else
                {
                    flag_tm = "PCS";
                }

                XmlElement Item = xmlDoc.CreateElement("Item");
                root.AppendChild(Item);
                XmlElement PLU = xmlDoc.CreateElement("PLU");
                PLU.InnerText = Convert.ToString(_dt.Rows[i]["plu"]);
                Item.AppendChild(PLU);
                XmlElement AlternativeItemIDs = xmlDoc.CreateElement("AlternativeItemIDs");
                XmlElement AlternativeItemID = xmlDoc.CreateElement("AlternativeItemID");
                Item.AppendChild(AlternativeItemIDs);
                AlternativeItemIDs.AppendChild(AlternativeItemID);
                AlternativeItemID.InnerText = Convert.ToString(_dt.Rows[i]["plu"]);
                XmlElement Descriptions = xmlDoc.CreateElement("Descriptions");
                XmlElement Description = xmlDoc.CreateElement("Description");

                Item.AppendChild(Descriptions);
                Descriptions.AppendChild(Description);
                Description.SetAttribute("ID", "0");
                Description.SetAttribute("Language", "zho");
                Description.SetAttribute("Type", "ItemName");
                Description.InnerText = Convert.ToString(_dt.Rows[i]["mc"]);

                XmlElement Dates1 = xmlDoc.CreateElement("Dates");
                XmlElement Dateoffset = xmlDoc.CreateElement("Dateoffset");
                Item.AppendChild(Dates1);
                Dates1.AppendChild(Dateoffset);
                Dateoffset.SetAttribute("Type", "SellBy");
                Dateoffset.SetAttribute("UnitOfOffset", "day");
                Dateoffset.SetAttribute("PrintFormat", "Days");
                Dateoffset.SetAttribute("PrintEnabled", "true");
                // The sell-by offset is yxq days. The packed-date offset below is fixed at 0 days.
                Dateoffset.InnerText = Convert.ToString(_dt.Rows[i]["yxq"]);
                XmlElement Dateoffset1 = xmlDoc.CreateElement("Dateoffset");
                Dates1.AppendChild(Dateoffset1);
                Dateoffset1.SetAttribute("Type", "PackedDate");
                Dateoffset1.SetAttribute("UnitOfOffset", "day");
                Dateoffset1.SetAttribute("PrintFormat", "YYMMDD");
                Dateoffset1.SetAttribute("PrintEnabled", "true");
                Dateoffset1.InnerText = "0";
                XmlElement ItemPrices = xmlDoc.CreateElement("ItemPrices");
                XmlElement ItemPrice = xmlDoc.CreateElement("ItemPrice");
                Item.AppendChild(ItemPrices);

                ItemPrices.AppendChild(ItemPrice);
                ItemPrice.SetAttribute("Index", "0");
                ItemPrice.SetAttribute("UnitOfMeasureCode", flag_tm);
                ItemPrice.SetAttribute("PriceOverrideFlag", "false");
                ItemPrice.SetAttribute("DiscountFlag", "false");
                ItemPrice.SetAttribute("Quantity", "0");
                ItemPrice.SetAttribute("Currency", "CNY");
                if (flag_tm == "PCS")
                {
                    ItemPrice.SetAttribute("UnitDes", "个");
                }

                // The first price is ccj, doubled for weighed goods when _convertgj is set. 8.00
                // becomes 16.00.
                decimal ccj = System.Convert.ToDecimal(_dt.Rows[i]["ccj"]);
                if (_convertgj && this._dt.Rows[i]["flag_czfs"].ToString() == "称重")
                {
                    ccj *= 2;
                }
                ItemPrice.InnerText = ccj.ToString();

                // The second price entry is fixed at 0.00, with override and discount turned on.
                XmlElement ItemPrice2 = xmlDoc.CreateElement("ItemPrice");
                ItemPrices.AppendChild(ItemPrice2);
                ItemPrice2.SetAttribute("Index", "1");
                ItemPrice2.SetAttribute("UnitOfMeasureCode", flag_tm);
                ItemPrice2.SetAttribute("PriceOverrideFlag", "true");
                ItemPrice2.SetAttribute("DiscountFlag", "true");
                ItemPrice2.SetAttribute("Quantity", "0");
                ItemPrice2.SetAttribute("Currency", "CNY");
                if (flag_tm == "PCS")
                {
                    ItemPrice2.SetAttribute("UnitDes", "个");
                }
                ItemPrice2.InnerText = "0.00";
                //增加结点完成



                XmlElement LabelFormats = xmlDoc.CreateElement("LabelFormats");
                // Each item uses label format 1 at index 0.
                XmlElement LabelFormatID = xmlDoc.CreateElement("LabelFormatID");
                Item.AppendChild(LabelFormats);
                LabelFormats.AppendChild(LabelFormatID);
                LabelFormatID.SetAttribute("Index", "0");
                LabelFormatID.InnerText = "1";
            }

            xmlDoc.Save(path3);

            //写一个命令到Command.XML
            XmlDocument xmlDocCommand = new XmlDocument();
            xmldecl = xmlDocCommand.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocCommand.AppendChild(xmldecl);
            XmlElement command = xmlDocCommand.CreateElement("Commands");
            xmlDocCommand.AppendChild(command);
            XmlElement command1 = xmlDocCommand.CreateElement("Command");
            command.AppendChild(command1);
            XmlElement CommandText = xmlDocCommand.CreateElement("CommandText");
            command1.AppendChild(CommandText);
            CommandText.InnerText = "Item";

            XmlElement CommandID = xmlDocCommand.CreateElement("CommandID");
            command1.AppendChild(CommandID);
            CommandID.InnerText = Guid.NewGuid().ToString();

            XmlElement Control = xmlDocCommand.CreateElement("Control");
            command1.AppendChild(Control);
            Control.InnerText = "Update";

            XmlElement ClearData = xmlDocCommand.CreateElement("ClearData");
            command1.AppendChild(ClearData);
            ClearData.InnerText = "false";

            XmlElement DataFile = xmlDocCommand.CreateElement("DataFile");
            command1.AppendChild(DataFile);
            DataFile.InnerText = "Data.xml";

            xmlDocCommand.Save(path4);

            //写一个命令到ScaleLIST.XML
            XmlDocument docDevices = new XmlDocument();
            xmldecl = docDevices.CreateXmlDeclaration("1.0", "UTF-8", null);
            docDevices.AppendChild(xmldecl);
            XmlElement Devices = docDevices.CreateElement("Devices");
            docDevices.AppendChild(Devices);

            // One Scale per ticked row of the group. DeviceID and ScaleNo are the row's position
            // in the group plus one, and an empty model is written as "Unknown".
            for (int i = 0; i < dt_ip.Count(); i++)
            {
                if (xhList.FirstOrDefault(a => a == dt_ip[i]["id"].ToString()) != null)
                {
                    XmlElement Scale = docDevices.CreateElement("Scale");
                    Devices.AppendChild(Scale);
                    XmlElement DeviceID = docDevices.CreateElement("DeviceID");
                    DeviceID.InnerText = (i + 1).ToString();
                    Scale.AppendChild(DeviceID);
                    XmlElement ScaleNo = docDevices.CreateElement("ScaleNo");
                    ScaleNo.InnerText = (i + 1).ToString();
                    Scale.AppendChild(ScaleNo);
                    XmlElement ScaleType = docDevices.CreateElement("ScaleType");
                    ScaleType.InnerText = dt_ip[i]["xingh"].ToString() == "" ? "Unknown" : dt_ip[i]["xingh"].ToString();
                    Scale.AppendChild(ScaleType);
                    XmlElement ConnectType = docDevices.CreateElement("ConnectType");
                    ConnectType.InnerText = "Network";
                    Scale.AppendChild(ConnectType);

                    XmlElement ConnectParams = docDevices.CreateElement("ConnectParams");
                    Scale.AppendChild(ConnectParams);
                    XmlElement NetworkParams = docDevices.CreateElement("NetworkParams");
                    ConnectParams.AppendChild(NetworkParams);
                    NetworkParams.SetAttribute("Address", dt_ip[i]["ip"].ToString());
                    NetworkParams.SetAttribute("Port", dt_ip[i]["port"].ToString());

                    XmlElement DecimalDigits = docDevices.CreateElement("DecimalDigits");
                    DecimalDigits.InnerText = "2";
                    Scale.AppendChild(DecimalDigits);

                    XmlElement Enabled = docDevices.CreateElement("Enabled");
                    Enabled.InnerText = "true";
                    Scale.AppendChild(Enabled);

                    XmlElement TransferButton = docDevices.CreateElement("DataFile");
                    TransferButton.InnerText = "Command.xml";
                    Scale.AppendChild(TransferButton);
                }
            }

            docDevices.Save(path5);

            //命令 注意次序 先data.xml 再命令 再秤
            XmlDocument task = new XmlDocument();
            xmldecl = task.CreateXmlDeclaration("1.0", "UTF-8", null);
            task.AppendChild(xmldecl);
            XmlElement root1 = task.CreateElement("MTTask");
            task.AppendChild(root1);
            XmlElement TaskID = task.CreateElement("TaskID");
            TaskID.InnerText = guid;
            root1.AppendChild(TaskID);

            XmlElement TaskType = task.CreateElement("TaskType");
            TaskType.InnerText = "0";
            root1.AppendChild(TaskType);

            XmlElement DataFile1 = task.CreateElement("DataFile");
            DataFile1.InnerText = "ScaleList.xml";
            root1.AppendChild(DataFile1);

            task.Save(path6);

            // The folder path and the same guid that was written into Task.xml are passed to
            // ExecuteTask.
            return DZCAPI.ExecuteTask(guid, path);
        }

        /// <summary>
        /// Returns "" without writing anything unless some ticked scale in the group has xcrj "1".
        /// Otherwise it writes the same four-file task set under MTScale\HotKey with a
        /// PresetDefinition payload and returns ExecuteTask's status.
        /// </summary>
        private string write_hot_key_xml(DataRow[] dt_ip, List<string> xhList)
        {
            bool flag = false;
            for (int i = 0; i < dt_ip.Count(); i++)
            {
                if (xhList.FirstOrDefault(a => a == dt_ip[i]["id"].ToString()) != null && dt_ip[i]["xcrj"].ToString() == "1")
                {
                    flag = true;
                }
            }

            if (!flag)
            {
                return "";
            }


            //生成数据
            string currentPath = AppDomain.CurrentDomain.BaseDirectory;
            // Uses a separate subfolder, so the goods task files in MTScale are left in place.
            string path = currentPath + "MTScale" + @"\HotKey";
            var guid = Guid.NewGuid().ToString();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string path3 = path + "\\Data.xml";
            string path4 = path + "\\Command.xml";
            string path5 = path + "\\ScaleList.xml";
            string path6 = path + "\\Task.xml";
            string path7 = path + "\\TaskResult.xml";

            if (System.IO.File.Exists(path3))
            {
                System.IO.File.Delete(path3);
            }
            if (System.IO.File.Exists(path4))
            {
                System.IO.File.Delete(path4);
            }
            if (System.IO.File.Exists(path5))
            {
                System.IO.File.Delete(path5);
            }
            if (System.IO.File.Exists(path6))
            {
                System.IO.File.Delete(path6);
            }
            if (System.IO.File.Exists(path7))
            {
                System.IO.File.Delete(path7);
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmldecl;
            //加入一个处理指令PI
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);
            XmlElement root = xmlDoc.CreateElement("Data");
            XmlElement PresetDefinition = xmlDoc.CreateElement("PresetDefinition");
            root.AppendChild(PresetDefinition);
            // Appending the root after giving it its child still produces Data > PresetDefinition.
            // Only the final tree is saved.
            xmlDoc.AppendChild(root);

            // A single preset page with ID 1. Every key below refers to page 1.
            XmlElement PresetPage = xmlDoc.CreateElement("PresetPage");
            XmlElement ID = xmlDoc.CreateElement("ID");
            PresetDefinition.AppendChild(PresetPage);
            PresetPage.AppendChild(ID);
            ID.InnerText = "1";
            // One PresetKey per goods row, with row, column and level fixed at 1, the plu as
            // Destination and the rj value as KeyNo. Rows with an empty rj still get a key with an
            // empty KeyNo.
            for (int i = 0; i < this._dt.Rows.Count; i++)
            {
                String rj = this._dt.Rows[i]["rj"].ToString();
                XmlElement PresetKey = xmlDoc.CreateElement("PresetKey");
                PresetDefinition.AppendChild(PresetKey);
                XmlElement PageID = xmlDoc.CreateElement("PageID");
                PresetKey.AppendChild(PageID);
                PageID.InnerText = "1";

                XmlElement Type = xmlDoc.CreateElement("Type");
                PresetKey.AppendChild(Type);
                Type.InnerText = "PLU";
                XmlElement Row = xmlDoc.CreateElement("Row");
                PresetKey.AppendChild(Row);
                Row.InnerText = "1";
                XmlElement Column = xmlDoc.CreateElement("Column");
                PresetKey.AppendChild(Column);
                Column.InnerText = "1";
                XmlElement Level = xmlDoc.CreateElement("Level");
                PresetKey.AppendChild(Level);
                Level.InnerText = "1";
                XmlElement Destination = xmlDoc.CreateElement("Destination");
                PresetKey.AppendChild(Destination);
                Destination.InnerText = Convert.ToString(_dt.Rows[i]["plu"]);
                Destination.SetAttribute("DepartmentID", "0");
                XmlElement Title = xmlDoc.CreateElement("Title");
                PresetKey.AppendChild(Title);
                Title.SetAttribute("Language", "zho");
                Title.InnerText = "";
                XmlElement KeyNo = xmlDoc.CreateElement("KeyNo");
                PresetKey.AppendChild(KeyNo);
                KeyNo.InnerText = rj;
            }

            xmlDoc.Save(path3);


            //写一个命令到Command.XML
            XmlDocument xmlDocCommand = new XmlDocument();
            xmldecl = xmlDocCommand.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocCommand.AppendChild(xmldecl);
            XmlElement command = xmlDocCommand.CreateElement("Commands");
            xmlDocCommand.AppendChild(command);
            XmlElement command1 = xmlDocCommand.CreateElement("Command");
            command.AppendChild(command1);
            XmlElement CommandID = xmlDocCommand.CreateElement("CommandID");
            command1.AppendChild(CommandID);
            // A fixed CommandID here, where write_xml uses a new guid.
            CommandID.InnerText = "TestCommandID";

            XmlElement CommandText = xmlDocCommand.CreateElement("CommandText");
            command1.AppendChild(CommandText);
            CommandText.InnerText = "PresetDefinition";


            XmlElement Control = xmlDocCommand.CreateElement("Control");
            command1.AppendChild(Control);
            Control.InnerText = "Update";

            XmlElement ClearData = xmlDocCommand.CreateElement("ClearData");
            command1.AppendChild(ClearData);
            ClearData.InnerText = "false";

            XmlElement DataFile = xmlDocCommand.CreateElement("DataFile");
            command1.AppendChild(DataFile);
            DataFile.InnerText = "Data.xml";

            xmlDocCommand.Save(path4);

            //写一个命令到ScaleLIST.XML
            XmlDocument docDevices = new XmlDocument();
            xmldecl = docDevices.CreateXmlDeclaration("1.0", "UTF-8", null);
            docDevices.AppendChild(xmldecl);
            XmlElement Devices = docDevices.CreateElement("Devices");
            docDevices.AppendChild(Devices);

            for (int i = 0; i < dt_ip.Count(); i++)
            {
                if (xhList.FirstOrDefault(a => a == dt_ip[i]["id"].ToString()) != null)
                {
                    XmlElement Scale = docDevices.CreateElement("Scale");
                    Devices.AppendChild(Scale);
                    XmlElement DeviceID = docDevices.CreateElement("DeviceID");
                    DeviceID.InnerText = (i + 1).ToString();
                    Scale.AppendChild(DeviceID);
                    XmlElement ScaleNo = docDevices.CreateElement("ScaleNo");
                    ScaleNo.InnerText = (i + 1).ToString();
                    Scale.AppendChild(ScaleNo);
                    XmlElement ScaleType = docDevices.CreateElement("ScaleType");
                    ScaleType.InnerText = dt_ip[i]["xingh"].ToString() == "" ? "Unknown" : dt_ip[i]["xingh"].ToString();
                    Scale.AppendChild(ScaleType);
                    XmlElement ConnectType = docDevices.CreateElement("ConnectType");
                    ConnectType.InnerText = "Network";
                    Scale.AppendChild(ConnectType);

                    XmlElement ConnectParams = docDevices.CreateElement("ConnectParams");
                    Scale.AppendChild(ConnectParams);
                    XmlElement NetworkParams = docDevices.CreateElement("NetworkParams");
                    ConnectParams.AppendChild(NetworkParams);
                    NetworkParams.SetAttribute("Address", dt_ip[i]["ip"].ToString());
                    NetworkParams.SetAttribute("Port", dt_ip[i]["port"].ToString());

                    XmlElement DecimalDigits = docDevices.CreateElement("DecimalDigits");
                    DecimalDigits.InnerText = "2";
                    Scale.AppendChild(DecimalDigits);

                    XmlElement Enabled = docDevices.CreateElement("Enabled");
                    Enabled.InnerText = "true";
                    Scale.AppendChild(Enabled);

                    XmlElement TransferButton = docDevices.CreateElement("DataFile");
                    TransferButton.InnerText = "Command.xml";
                    Scale.AppendChild(TransferButton);
                }
            }

            docDevices.Save(path5);

            //命令 注意次序 先data.xml 再命令 再秤
            XmlDocument task = new XmlDocument();
            xmldecl = task.CreateXmlDeclaration("1.0", "UTF-8", null);
            task.AppendChild(xmldecl);
            XmlElement root1 = task.CreateElement("MTTask");
            task.AppendChild(root1);
            XmlElement TaskID = task.CreateElement("TaskID");
            TaskID.InnerText = guid;
            root1.AppendChild(TaskID);

            XmlElement TaskType = task.CreateElement("TaskType");
            TaskType.InnerText = "0";
            root1.AppendChild(TaskType);

            XmlElement DataFile1 = task.CreateElement("DataFile");
            DataFile1.InnerText = "ScaleList.xml";
            root1.AppendChild(DataFile1);

            task.Save(path6);

            return DZCAPI.ExecuteTask(guid, path);
        }




        public UInt32 MakeHostToDWord(string sHost)
        {
            UInt32 unIP = 0;

            UInt32 dwAddr;
            int i;
            string[] arr;

            arr = sHost.Split('.');

            if (arr.Length != 4)
                return unIP;

            dwAddr = 0;

            for (i = 0; i < arr.Length; i++)
            {
                if ((Convert.ToUInt32(arr[i]) >= 0) && (Convert.ToUInt32(arr[i]) <= 255))
                {
                    dwAddr += Convert.ToUInt32((Convert.ToUInt32(arr[i]) << ((3 - i) * 8)));
                }
                else
                {
                    return dwAddr;
                }
            }

            return dwAddr;
        }
        /// <summary>
        /// SDK progress callback. It is static, so it can only store its result in the static
        /// sAclas_msg. Success reports the total count, so Total 25 gives "成功下传商品 25条". Progress
        /// leaves the message unchanged, and any code other than the three constants is reported as
        /// a failure.
        /// </summary>
        public static void OnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData)
        {
            switch (nErrorCode)
            {
                case ASSDK_Err_Success:
                    sAclas_msg = string.Format("成功下传商品 {0}条", Total);
                    break;
                case ASSDK_Err_Progress:
                    break;
                case ASSDK_Err_Terminate:
                    sAclas_msg = "任务中止!";
                    break;
                default:
                    sAclas_msg = "下传失败!";
                    break;
            }
        }

        /// <summary>
        /// Joins every run of characters in the range U+4E00 to U+9FFF and drops everything else,
        /// so "A苹果1号" gives "苹果号". IgnoreCase has no effect on these characters.
        /// </summary>
        public static string GetChineseWord(string oriText)
        {
            //A-zA-Z 英文字母，\d 数字，\s 空格 \u4E00-\u9FFF 中文 []内为不同范围的合集
            var pattern = "[\\u4E00-\\u9FFF]+";
            var regex = Regex.Matches(oriText,
                pattern,
                RegexOptions.IgnoreCase);
            var str = new StringBuilder();
            foreach (Match match in regex)
            {
                str.Append(match.Value);
            }

            return str.ToString();
        }


        /// <summary>
        /// Takes the first two bytes of the Default encoding and subtracts 160 from each, padding
        /// each to two digits. Bytes 0xB0 and 0xA1 give 16 and 1, so the result is "1601". The
        /// input must encode to at least two bytes.
        /// </summary>
        public string getCode(string Chinese)
        {
            //函数功能：输入汉字，返回区位码
            byte[] strbytes = Encoding.Default.GetBytes(Chinese);
            int i = strbytes[0];
            int g = strbytes[1];
            string gb = (i - 160).ToString().PadLeft(2, '0') + (g - 160).ToString().PadLeft(2, '0');
            return gb;
        }


        /// <summary>
        /// Column header cell that draws a checkbox in its center, remembers where it drew it, and
        /// on a click inside the box flips its state and raises OnCheckBoxClicked with the new
        /// state.
        /// </summary>
        private class DatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
        {
            /// <summary>
            /// Geometry stored by the last Paint call. OnMouseClick hit-tests against these values,
            /// so a click before the first paint tests against empty values.
            /// </summary>
            Point checkBoxLocation;
            Size checkBoxSize;
            bool _checked = false;
            Point _cellLocation = new Point();
            System.Windows.Forms.VisualStyles.CheckBoxState _cbState =
               System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            public event CheckBoxClickedHandler OnCheckBoxClicked;
            protected override void Paint(System.Drawing.Graphics graphics,
                System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates dataGridViewElementState, object value,
            object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
            {
                // Call the base class method to paint the default cell appearance.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                dataGridViewElementState, value,
                           formattedValue, errorText, cellStyle,
                           advancedBorderStyle, paintParts);

                Point p = new Point();
                Size s = CheckBoxRenderer.GetGlyphSize(graphics,
                   System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                // Centers the glyph in the cell. A 50-pixel cell at x = 200 with a 13-pixel glyph
                // puts the box at 200 + 24 - 6 = 218.
                p.X = cellBounds.Location.X +
                   (cellBounds.Width / 2 - 1) - s.Width / 2;
                p.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - s.Height / 2;
                _cellLocation = cellBounds.Location;
                checkBoxLocation = p;
                checkBoxSize = s;
                if (_checked)
                    _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                else
                    _cbState =
                    System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
                CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
            }
            protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
            {
                // The mouse position is relative to the cell, so adding the cell location from the
                // last paint puts it in the same grid coordinates as checkBoxLocation.
                Point p = new Point(e.X + _cellLocation.X, e.Y + _cellLocation.Y);
                if (p.X >= checkBoxLocation.X && p.X <= checkBoxLocation.X + checkBoxSize.Width
                    && p.Y >= checkBoxLocation.Y && p.Y <= checkBoxLocation.Y +
                checkBoxSize.Height)
                {

                    // The state flips on every hit. The event and the repaint of the cell happen
                    // only when a handler is attached.
                    _checked = !_checked;
                    if (OnCheckBoxClicked != null)
                    {
                        OnCheckBoxClicked(_checked);
                        this.DataGridView.InvalidateCell(this);
                    }
                }
                // The base click handling still runs after the checkbox test, whether or not the
                // box was hit.
                base.OnMouseClick(e);
            }
        }

        /// <summary>
        /// Handler type for OnCheckBoxClicked. It receives the header's new checked state.
        /// </summary>
        public delegate void CheckBoxClickedHandler(bool state);
        public class DataGridViewCheckBoxHeaderCellEventArgs : EventArgs
        {
            bool _bChecked;
            public DataGridViewCheckBoxHeaderCellEventArgs(bool bChecked)
            {
                _bChecked = bChecked;
            }
            public bool Checked
            {
                get { return _bChecked; }

            }
        }
    }
}
