/*
 * A dialog for picking bills: the user chooses a bill type, searches bills page by page by date
 * range and bill number, and ticks bills. On confirm it loads the item lines of every ticked bill
 * and hands them back. Load builds one button label per bill type from GetBillTitle, then selects
 * the saved or first type through Btn_MouseClick, which resets state and calls BindData; BindData
 * runs GetBillQuery and BindFill renders the page. Ticks are kept in _selectList keyed by bill
 * number, so they survive paging but are cleared on a type change. The outcome leaves through
 * ValueChanged: the sender is the item list on confirm, or null on cancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.UI;

namespace JalriMex.CcTool.UI
{
    public partial class FrmItemBill : FrmBase
    {
        /// <summary>
        /// Zero-based page number sent to the query as "page"; every navigation path keeps it equal
        /// to _pageindex.
        /// </summary>
        private int page;

        /// <summary>
        /// Zero-based page currently shown; drives row numbering and the "n/m" page text.
        /// </summary>
        private int _pageindex;

        /// <summary>
        /// Page count derived in BindData from _pagetotal and _pagesize; it is 0 when nothing
        /// matched, which makes Next do nothing.
        /// </summary>
        private int _pagecount;

        /// <summary>
        /// Total record count, parsed from the first message of the query result.
        /// </summary>
        private int _pagetotal;

        /// <summary>
        /// Must be assigned before the form loads, because Load, BindData and Commit call it
        /// directly.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// Raised with sender set to the List&lt;Tb_Shopsp&gt; on a successful confirm and with
        /// sender null on cancel, so handlers tell the cases apart by sender.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Rows per page; for example 23 records with a size of 10 give 3 pages.
        /// </summary>
        private int _pagesize = 10;

        /// <summary>
        /// Bills ticked so far, at most one entry per dh, carried across pages of the same bill
        /// type.
        /// </summary>
        private List<Td_Bill_Head_Select> _selectList = new List<Td_Bill_Head_Select>();

        public FrmItemBill()
        {
            InitializeComponent();
            this.UI03.dgv.CellClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
            this.UI03.dgv.ScrollBars = ScrollBars.Vertical;
            this.UI03.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.UI03.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // The default search range runs from one month ago to now; BindData widens both ends
            // to whole days.
            this.UI0201.Value = DateTime.Now.AddMonths(-1);
            this.UI0202.Value = DateTime.Now;
        }

        private async void FrmItemBill_Load(object sender, EventArgs e)
        {
            // Pressing a bill-number cell copies that number into the search box, with null
            // becoming an empty string, so the next search narrows to that bill.
            this.UI03.dgv.CellMouseDown += delegate(object _o, DataGridViewCellMouseEventArgs _e)
            {
                DataGridView dataGridView = (DataGridView)_o;
                if (_e.RowIndex >= 0 && dataGridView.Columns[_e.ColumnIndex].Name == "dh")
                {
                    object value = dataGridView.Rows[_e.RowIndex].Cells[_e.ColumnIndex].Value;
                    TextBoxEx uI = this.UI0208;
                    string text = ((value != null) ? value.ToString() : null);
                    if (text == null)
                    {
                        text = "";
                    }

                    uI.Value = text;
                }
            };
            // Data is expected as JSON text of {bm, mc} pairs; bm becomes the label's Name (the
            // type code) and mc its translated caption.
            BaseResult menu = await Task.Run(() => Tb_ShopspBLL.GetBillTitle(null));
            if (menu.Success)
            {
                var data = new
                {
                    bm = "",
                    mc = ""
                };
                var obj = Utility.JsonConvert.DeserializeAnonymousType(string.Format("{0}", menu.Data), new[] { data });
                int hspace = 5;
                // The usable row width is used to estimate how many rows of wrapped type labels
                // the flow panel needs.
                int padding = this.UI0102.Width - this.UI0102.Padding.Left * 2;
                int height = 34;
                int num = 0;
                for (int i = 1; i <= obj.Length; i++)
                {
                    var d = obj[i - 1];
                    LabelEx labelEx = new LabelEx
                    {
                        _BackColor = Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        ForeColor = Color.FromArgb(81, 81, 81),
                        _Radius = 5,
                        Font = new Font(Global.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                        Margin = new Padding(0, 0, hspace, hspace),
                        Name = d.bm,
                        Height = height,
                        Text = d.mc.ToLang(),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                    this.UI0102.Controls.Add(labelEx);
                    // Each label is sized to its measured text plus 7 px, and num adds the label
                    // width plus the gap to estimate the total run length.
                    Size size = TextRenderer.MeasureText(labelEx.Text, this.Font);
                    labelEx.Width = size.Width + 7;
                    num += labelEx.Width + hspace;
                    this.UI01.Height = height + hspace;
                    labelEx.MouseClick += Btn_MouseClick;
                }

                // Row estimate example: a run of 1700 px against 810 px gives ceil(2.1) = 3 rows,
                // so the header panel becomes (34+5)*3 = 117 px tall.
                int num2 = 1;
                if (num > padding)
                {
                    num2 = (int)Math.Ceiling(num / (double)padding);
                }

                this.UI01.Height = (height + hspace) * num2;
            }

            // Restores the last chosen type, matched case-insensitively because Btn_MouseClick
            // saves it upper-cased. If the saved code has no matching label, nothing is selected
            // and no query runs. Otherwise the first label is used; if there are none, null is
            // passed and Btn_MouseClick only clears highlights.
            string BillType = FrmBase.ini.GetValue("PRODUCT", "BILLTYPE");
            if (!string.IsNullOrEmpty(BillType))
            {
                LabelEx labelEx2 = this.UI0102.Controls.Find<LabelEx>(false).FirstOrDefault((LabelEx t) => t.Name.ToUpper() == BillType.ToUpper());
                if (labelEx2 != null)
                {
                    Btn_MouseClick(labelEx2, null);
                }
            }
            else
            {
                Btn_MouseClick((from t in this.UI0102.Controls.Find<LabelEx>(false)
                                select t).FirstOrDefault(), null);
            }

            // BindData above has already started and is awaiting, so this empty fill clears the
            // grid before its result arrives.
            BindFill(new List<Tb_Shopsp>());
            Dictionary<string, object> dictionary = new Dictionary<string, object>
            {
                { "所有".ToLang(), "0" },
                { "生效".ToLang(), "1" },
                { "未生效".ToLang(), "2" }
            };
            // The first query read UI0206.Value before this point, so the "1" default applies only
            // to later queries.
            this.UI0206.Items = dictionary;
            this.UI0206.Value = "1";
        }

        private void Btn_MouseClick(object sender, MouseEventArgs e)
        {
            // The active type label is recognised by its white text; it is returned to the
            // unselected style so only one label stays highlighted.
            LabelEx labelEx = this.UI0102.Controls.Find<LabelEx>(false).FirstOrDefault((LabelEx t) => t.ForeColor == Color.White);
            if (labelEx != null)
            {
                labelEx._Border = 1;
                labelEx._BorderColor = Color.FromArgb(228, 228, 228);
                labelEx._BackColor = Color.White;
                labelEx.ForeColor = Color.FromArgb(81, 81, 81);
            }

            if (sender is LabelEx labelEx2)
            {
                labelEx2._Border = 0;
                labelEx2._BorderColor = Color.Transparent;
                labelEx2._BackColor = Color.FromArgb(101, 133, 243);
                labelEx2.ForeColor = Color.White;
                // The type code and caption are saved to the ini file, both to restore the choice
                // next time and because BindData reads the type back from there.
                string BillType = labelEx2.Name.ToUpper();
                FrmBase.ini.SetValue("PRODUCT", "BILLTYPE", BillType);
                FrmBase.ini.SetValue("PRODUCT", "BILLNAME", labelEx2.Text);
                // Every filter control is hidden first, then the date pickers, number box and
                // search button are shown again; UI0206 stays hidden.
                foreach (Control control in this.UI02.Controls)
                {
                    control.Visible = false;
                }

                UI02.Height = 39;
                DateTimeEx uI = this.UI0201;
                DateTimeEx uI2 = this.UI0202;
                bool flag = (this.UI0208.Visible = (this.UI0209.Visible = true));
                uI2.Visible = (uI.Visible = flag);
                // Selection and paging are reset because the kept dh values belong to the previous
                // bill type.
                _selectList.Clear();
                _pageindex = 0;
                page = 0;
                if (BillType == BILLTYPE.BTNCXD.ToString())
                {
                    DateTimeEx uI3 = this.UI0201;
                    DateTimeEx uI4 = this.UI0202;
                    flag = (this.UI0208.Visible = (this.UI0209.Visible = true));
                    uI4.Visible = (uI3.Visible = flag);
                }

                this.UI02.Visible = true;
                this.UI0208.Value = String.Empty;
                BindData();
            }
        }

        private async void BindData()
        {
            // Filters are read on the UI thread before Task.Run. For example, dates 2023-04-19 and
            // 2023-05-19 become 2023-04-19 00:00:00 to 2023-05-19 23:59:59.
            string dh = this.UI0208.Value;
            object cxstate = this.UI0206.Value;
            string bm_prog = FrmBase.ini.GetValue("PRODUCT", "BILLTYPE");
            string sp_info = "";
            string rq_b = this.UI0201.Value.ToString("yyyy-MM-dd 00:00:00");
            string rq_e = this.UI0202.Value.ToString("yyyy-MM-dd 23:59:59");
            Hashtable ht = new Hashtable();
            MaskPanel mask = new MaskPanel(this, 30, isForm: true, "正在刷新数据".ToLang());
            BaseResult a = await Task.Run(delegate
            {
                ht.Add("bm_prog", bm_prog);
                ht.Add("sp_info", sp_info);
                ht.Add("dh", dh);
                ht.Add("cxstate", cxstate);
                ht.Add("rq_b", rq_b);
                ht.Add("rq_e", rq_e);
                ht.Add("page", page.ToString());
                ht.Add("pageSize", _pagesize.ToString());
                return Tb_ShopspBLL.GetBillQuery(ht);
            });
            mask.Dispose();

            // A typed list is shown newest first by rq. Any other Data shape goes through dynamic
            // binding, and if that fails (for example null Data) an empty list is shown.
            if (a.Data is List<Td_Bill_Head> lst)
            {
                BindFill(lst.OrderByDescending((Td_Bill_Head t) => t.rq).ToList());
            }
            else
            {
                try
                {
                    dynamic val = a.Data;
                    BindFill(val);
                }
                catch (Exception)
                {
                    BindFill(new List<Td_Bill_Head>());
                }
            }

            // A total that fails to parse becomes 0, giving 0 pages and the text "1/0"; 23 records
            // give ceil(2.3) = 3 pages.
            int.TryParse(a.Message.FirstOrDefault(), out _pagetotal);
            _pagecount = (int)Math.Ceiling((double)_pagetotal / _pagesize);
            this.UI0403.Text = $"{"总数".ToLang()}：{_pagetotal}   {_pageindex + 1}/{_pagecount}";
        }

        /// <summary>
        /// Fills the grid, then numbers the rows and re-ticks those in _selectList. The rows must
        /// have the columns dh, check, id, style and xh, or the cell indexer throws. Numbering
        /// continues across pages: on page index 2 the first row is numbered 21.
        /// </summary>
        private void BindFill<T>(List<T> list)
        {
            UI03.Fill(list, false, null, null, "", true);
            int num = _pageindex * _pagesize;
            for (int i = 0; i < UI03.dgv.RowCount; i++)
            {
                string dh = UI03.dgv.Rows[i].Cells["dh"].Value?.ToString() ?? "";
                // A result of exactly one row is ticked and added to the selection automatically,
                // so searching one bill number lets Enter confirm at once.
                if (UI03.dgv.RowCount == 1)
                {
                    UI03.dgv.Rows[i].Cells["check"].Value = true;
                    if (_selectList.FirstOrDefault((Td_Bill_Head_Select t) => t.dh == dh) == null)
                    {
                        string id = UI03.dgv.Rows[i].Cells["id"].Value?.ToString() ?? "";
                        string style = UI03.dgv.Rows[i].Cells["style"].Value?.ToString() ?? "";
                        _selectList.Add(new Td_Bill_Head_Select
                        {
                            dh = dh,
                            id = id,
                            style = style
                        });
                    }
                }

                num++;
                UI03.dgv.Rows[i].Cells["xh"].Value = num;
                if (_selectList.FirstOrDefault((Td_Bill_Head_Select t) => t.dh == dh) != null)
                {
                    UI03.dgv.Rows[i].Cells["check"].Value = true;
                }
            }
        }

        /// <summary>
        /// Keeps _selectList in step with the grid's check cells. A header click (row -1) re-syncs
        /// every visible row, while a cell click syncs only its row. Ticked rows are added once per
        /// dh, unticked ones removed, and any error is shown in a message dialog.
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    foreach (DataGridViewRow item in (IEnumerable)UI03.dgv.Rows)
                    {
                        object value = UI03.dgv.Rows[item.Index].Cells["check"].Value;
                        string rowDh = UI03.dgv.Rows[item.Index].Cells["dh"].Value?.ToString() ?? "";
                        string rowId = UI03.dgv.Rows[item.Index].Cells["id"].Value?.ToString() ?? "";
                        string rowStyle = UI03.dgv.Rows[item.Index].Cells["style"].Value?.ToString() ?? "";
                        if (value != null && value.Equals(true))
                        {
                            if (_selectList.FirstOrDefault((Td_Bill_Head_Select t) => t.dh == rowDh) == null)
                            {
                                _selectList.Add(new Td_Bill_Head_Select
                                {
                                    dh = rowDh,
                                    id = rowId,
                                    style = rowStyle
                                });
                            }
                        }
                        else
                        {
                            Td_Bill_Head_Select td_Bill_Head_Select = _selectList.FirstOrDefault((Td_Bill_Head_Select t) => t.dh == rowDh);
                            if (td_Bill_Head_Select != null)
                            {
                                _selectList.Remove(td_Bill_Head_Select);
                            }
                        }
                    }

                    return;
                }

                object value2 = UI03.dgv.Rows[e.RowIndex].Cells["check"].Value;
                string dh = UI03.dgv.Rows[e.RowIndex].Cells["dh"].Value?.ToString() ?? "";
                string id = UI03.dgv.Rows[e.RowIndex].Cells["id"].Value?.ToString() ?? "";
                string style = UI03.dgv.Rows[e.RowIndex].Cells["style"].Value?.ToString() ?? "";
                if (value2 != null && value2.Equals(true))
                {
                    if (_selectList.FirstOrDefault((Td_Bill_Head_Select t) => t.dh == dh) == null)
                    {
                        _selectList.Add(new Td_Bill_Head_Select
                        {
                            dh = dh,
                            id = id,
                            style = style
                        });
                    }
                }
                else
                {
                    Td_Bill_Head_Select td_Bill_Head_Select2 = _selectList.FirstOrDefault((Td_Bill_Head_Select t) => t.dh == dh);
                    if (td_Bill_Head_Select2 != null)
                    {
                        _selectList.Remove(td_Bill_Head_Select2);
                    }
                }
            }
            catch (Exception ex)
            {
                using (Messages messages = new Messages(ex.Message ?? "", isForm: true, isShow: true))
                {
                    messages.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Stops at the first page; page is kept equal to the index before querying.
        /// </summary>
        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
            {
                return;
            }

            _pageindex--;
            page = _pageindex;
            BindData();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Stops at the last page, and also when there are no pages at all.
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
            {
                return;
            }

            _pageindex++;
            page = _pageindex;
            BindData();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            DateTime value = this.UI0201.Value;
            DateTime value2 = this.UI0202.Value;
            // A start date after the end date is rejected; otherwise the search restarts at the
            // first page and keeps existing ticks.
            if (value > value2)
            {
                using Messages messages = new Messages("开单日期不合法", isForm: true, isShow: true);
                messages.ShowDialog(this);
            }
            else
            {
                _pageindex = 0;
                page = 0;
                BindData();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Null sender tells the caller that no items were chosen.
            ValueChanged?.Invoke(null, e);
            Close();
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            // EndEdit commits a pending checkbox edit before the checks run. Confirm needs at
            // least one grid row and one ticked bill.
            this.UI03.dgv.EndEdit();
            if (this.UI03.dgv.Rows.Count == 0)
            {
                using Messages messages = new Messages("未查询到单据", isForm: true, isShow: true);
                messages.ShowDialog(this);
            }
            else if (!_selectList.Any())
            {
                using Messages messages2 = new Messages("请选择单据", isForm: true, isShow: true);
                messages2.ShowDialog(this);
            }
            else
            {
                Commit();
            }
        }

        /// <summary>
        /// Queries items for each ticked bill in turn, using the highlighted type label, which is
        /// found by its blue background. Any service message is shown. Items with flag_czfs 1 or 2
        /// are kept, only the first per barcode. A non-empty result raises ValueChanged and closes
        /// the dialog. Any exception ends the work without a message, and the mask is disposed in
        /// finally either way.
        /// </summary>
        private async void Commit()
        {
            MaskPanel mask = new MaskPanel(this, 30, isForm: true, "正在查询明细".ToLang());
            try
            {
                List<Tb_Shopsp> res = new List<Tb_Shopsp>();
                foreach (Td_Bill_Head_Select selected in _selectList)
                {
                    Hashtable hashtable = new Hashtable();
                    LabelEx labelEx = this.UI0102.Controls.Find<LabelEx>(false).FirstOrDefault((LabelEx t) => t._BackColor == Color.FromArgb(101, 133, 243));
                    // With no highlighted label the table stays empty and is still sent.
                    if (labelEx != null)
                    {
                        hashtable.Add("bill_type", labelEx.Name);
                        hashtable.Add("dh", selected.dh);
                        hashtable.Add("id_bill", selected.id);
                    }

                    Hashtable ht = hashtable;
                    BaseResult a = await Task.Run(() => Tb_ShopspBLL.GetItemBill(ht));
                    if (!string.IsNullOrEmpty(a.Message.FirstOrDefault()))
                    {
                        using (Messages messages = new Messages(a.Message.FirstOrDefault(), isForm: true, isShow: false))
                        {
                            messages.ShowDialog(this);
                        }
                    }

                    if (!a.Success || !(a.Data is List<Tb_Shopsp> list))
                    {
                        continue;
                    }

                    foreach (Tb_Shopsp item in list)
                    {
                        if ((item.flag_czfs == 1 || item.flag_czfs == 2) && !res.Exists((Tb_Shopsp t) => t.barcode == item.barcode))
                        {
                            res.Add(item);
                        }
                    }
                }

                if (!res.Any())
                {
                    using Messages messages2 = new Messages("未找到称重商品", isForm: true, isShow: true);
                    messages2.ShowDialog(this);
                }
                else
                {
                    ValueChanged?.Invoke(res, null);
                    Close();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                mask.Dispose();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter confirms, Ctrl+S searches and Esc cancels. Returning true consumes the key so
            // the focused control does not handle it too.
            if (keyData == Keys.Return)
            {
                BtnConfirm_Click(null, null);
                return true;
            }

            if (keyData == (Keys.S | Keys.Control))
            {
                BtnSearch_Click(null, null);
                return true;
            }

            if (keyData == Keys.Escape)
            {
                BtnCancel_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
