/*
 * Lists the documents of one type (_bm_djlx) in a date range, shows the lines of the selected one,
 * and reprints it through a cloud print template. On load, btnSearch_Click runs "p_query_bill" and
 * binds the result to the head grid. It builds the table with ToTable and then uses Columns to
 * hide or relabel the grid columns. Selecting a head row reads its id through SelectedId and loads
 * the lines with "p_query_bill_detail". The print button also reads SelectedId. Back goes to
 * _parent, or to FrmKC when none was given.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 单据查询：按日期查本店的收货/退货/盘点单，看明细并补打（从库存单据页进入，返回原页）
    /// </summary>
    public partial class FrmOrderQuery : FormBase
    {
        /// <summary>
        /// _bm_djlx is used by the head query and the template picker, _bm_djlx_body only by the
        /// detail query, and _print_style only by the template list lookup.
        /// </summary>
        private string _bm_djlx;
        private string _bm_djlx_body;
        private string _print_style;
        private FormBase _parent;
        private KcBLL _kcBll = new KcBLL();

        /// <summary>
        /// 单头列与明细列：字段 -> 列名（后台没有返回的字段不显示）
        /// </summary>
        private static readonly Dictionary<string, string> _head_columns = new Dictionary<string, string>
        {
            { "dh", "单号" }, { "rq", "日期" }, { "mc_gys", "供应商" }, { "name_ck", "仓库" }, { "je_mxtotal", "金额" }, { "bz", "备注" }
        };
        private static readonly Dictionary<string, string> _body_columns = new Dictionary<string, string>
        {
            { "barcode", "条码" }, { "mc", "商品名称" }, { "dw", "单位" }, { "sl", "数量" }, { "dj", "单价" }, { "je", "金额" }, { "bz", "备注" }
        };

        public FrmOrderQuery(string title, string bm_djlx, string bm_djlx_body, string print_style, FormBase parent)
        {
            InitializeComponent();
            lblTitle.Text = title;
            _bm_djlx = bm_djlx;
            _bm_djlx_body = bm_djlx_body;
            _print_style = print_style;
            _parent = parent;
            // The default range covers the last seven days through the end of today: at 00:00
            // today, date_b is 00:00 seven days earlier and date_e is 23:59:59 today.
            date_b.Value = DateTime.Today.AddDays(-7);
            date_e.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        private void FrmOrderQuery_Load(object sender, EventArgs e)
        {
            // Runs the first search on load so the head grid is filled without a click.
            btnSearch_Click(null, null);
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            MainController nav = new MainController();
            nav.FrmMain.Redirect(_parent ?? nav.FrmKC);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Both bounds are captured as 24-hour "yyyy-MM-dd HH:mm:ss" text before the work
            // delegate runs, so the delegate never reads the pickers.
            string b = date_b.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string end = date_e.Value.ToString("yyyy-MM-dd HH:mm:ss");
            this.DoWorkAsync(br =>
            {
                br = _kcBll.ProcedureQuery("p_query_bill", _bm_djlx, b, end);
                return br;
            }, br =>
            {
                // The detail grid is cleared before the result is checked, so the lines of an
                // earlier document never stay beside a new list, even on failure.
                dgvBody.DataSource = null;
                if (!br.Success)
                {
                    // Shows the first message, or a generic text when there is none; the head grid
                    // keeps its old rows.
                    using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "查询失败", true)) { frm.ShowDialog(this); }
                    return;
                }
                // Columns must run after binding, because the grid's columns are generated from
                // the new table's fields.
                dgvHead.DataSource = ToTable(br.Data, _head_columns);
                Columns(dgvHead, _head_columns);
            });
        }

        private void dgvHead_SelectionChanged(object sender, EventArgs e)
        {
            string id = SelectedId();
            // With no id (no current row, or no "id" field), no detail query runs and the detail
            // grid is left as it is.
            if (string.IsNullOrEmpty(id)) return;
            this.DoWorkAsync(br =>
            {
                br = _kcBll.ProcedureQuery_Body("p_query_bill_detail", _bm_djlx_body, id);
                return br;
            }, br =>
            {
                // A failed detail query is silent and leaves the detail grid unchanged.
                if (br.Success)
                {
                    dgvBody.DataSource = ToTable(br.Data, _body_columns);
                    Columns(dgvBody, _body_columns);
                }
            }, false);
        }

        private string SelectedId()
        {
            DataRowView row = dgvHead.CurrentRow?.DataBoundItem as DataRowView;
            // Returns null when no row is current, the bound item is not a DataRowView, or the
            // table has no "id" column; otherwise it returns the id as text.
            return row == null || !row.Row.Table.Columns.Contains("id") ? null : row["id"]?.ToString();
        }

        /// <summary>
        /// 补打：选云打印模板打印所选单据
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string id = SelectedId();
            if (string.IsNullOrEmpty(id))
            {
                using (Messages frm = new Messages("请选择单据", true)) { frm.ShowDialog(this); }
                return;
            }
            this.DoWorkAsync(br =>
            {
                br = _kcBll.PrintTemplateGetList(_print_style);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    // On success, br.Data is JSON text of the template list; the picker receives
                    // it together with the document id and _bm_djlx.
                    List<yunPrintTemplate> models = Utility.JsonConvert.DeserializeObject<List<yunPrintTemplate>>(br.Data.ToString());
                    using (FrmPrintTemplateSelect frm = new FrmPrintTemplateSelect(models, id, _bm_djlx))
                    {
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    // Any failed template lookup is reported as cloud printing not being enabled,
                    // whatever message came back.
                    using (Messages frmmsg = new Messages("暂未启用云打印功能\n\r请前往[后台-应用中心-云打印]进行打印机配置", true, false, null, null, 5, true))
                    {
                        frmmsg.ShowDialog(this);
                    }
                }
            });
        }

        /// <summary>
        /// 后台返回的行（字段各单据类型不同）转为表，全部按文本显示
        /// </summary>
        private static DataTable ToTable(object data, Dictionary<string, string> columns)
        {
            DataTable table = new DataTable();
            // Data is JSON text of an array of objects; null data or a null result gives an empty
            // table with no columns.
            var rows = data == null ? null : Utility.JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(data.ToString());
            if (rows == null) return table;
            // The columns are the union of the keys of all rows, because fields differ by document
            // type; for example, rows {dh,rq} and {dh,bz} give the three columns dh, rq and bz.
            foreach (string name in rows.SelectMany(r => r.Keys).Distinct())
            {
                table.Columns.Add(name, typeof(string));
            }
            foreach (var r in rows)
            {
                DataRow row = table.NewRow();
                foreach (var kv in r)
                {
                    // A key missing from a row leaves that cell DBNull, and a null value becomes
                    // an empty string.
                    row[kv.Key] = kv.Value?.ToString() ?? "";
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static void Columns(DataGridView grid, Dictionary<string, string> columns)
        {
            foreach (DataGridViewColumn col in grid.Columns)
            {
                // Only fields named in the mapping stay visible, so an extra backend field is
                // hidden, and a mapped field that is absent simply has no column.
                col.Visible = columns.ContainsKey(col.Name);
                if (col.Visible)
                {
                    col.HeaderText = columns[col.Name].Tolang();
                    // The display order follows the field's position in columns.Keys; for the
                    // head, "dh" goes to 0 and "rq" to 1.
                    col.DisplayIndex = columns.Keys.ToList().IndexOf(col.Name);
                }
            }
        }
    }
}
