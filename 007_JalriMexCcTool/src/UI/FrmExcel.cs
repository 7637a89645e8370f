/*
 * Lets the user map the columns of an Excel sheet onto the import columns of entity type T, then
 * turns the sheet's rows into a List<T>. On load, the left grid dgv gets one row per import column
 * plus a combo-box column "导入列名". Excel() loads the sheet into dataGridView2, fills the combo
 * choices from its header names, and then either restores saved choices from Global.ItemConfig or
 * guesses them by matching names. The hidden "导入字段" column of dgv holds the sheet column chosen
 * for each row. Import_Click saves the mapping table to Global.ItemConfig, builds the list in
 * GetList, hands it to TransfEvent and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    public partial class FrmExcel<T> : FrmBase where T : class, new()
    {
        /// <summary>
        /// The unbound combo column shown as "导入列名". Clean_Click replaces it and Excel() sets its
        /// DataSource, so this field must always refer to the column currently in dgv.
        /// </summary>
        DataGridViewComboBoxColumn dgvcbc;

        public FrmExcel()
        {
            InitializeComponent();

            // Empty handlers stop the grid's default error dialog, for example when a combo cell
            // holds a value that is not among its current items.
            dgv.DataError += (_o, _e) => { };

            dataGridView2.DataError += (_o, _e) => { };
        }

        private void FrmExcel_Load(object sender, EventArgs e)
        {
            var importColumns = ReflectUtil.GetEntityImportColumn<T>();
            // "全选" and "序号" entries are dropped so that the mapping table lists only real import
            // columns; "序号" is generated below instead.
            importColumns = importColumns.Where(t => t.Value != "全选" && t.Value != "序号").ToList();

            var dicType = new Dictionary<string, Type>();
            dicType.Add("序号", typeof(int));
            dicType.Add("列名", typeof(string));
            dicType.Add("字段", typeof(string));
            dicType.Add("导入字段", typeof(string));

            var dtConfig = new DataTable("TableName");
            foreach (var item in dicType)
                dtConfig.Columns.Add(new DataColumn(item.Key, item.Value));

            for (int i = 0; i < importColumns.Count; i++)
            {
                var newRow = dtConfig.NewRow();
                // Numbering starts at 1. "字段" keeps the key and "列名" the display value. An empty
                // "导入字段" means the column is unmapped.
                newRow["序号"] = i + 1;
                newRow["列名"] = importColumns[i].Value;
                newRow["字段"] = importColumns[i].Key;
                newRow["导入字段"] = string.Empty;
                dtConfig.Rows.Add(newRow);
            }
            dgv.DataSource = dtConfig;

            // It is added after binding, so it comes after the four DataTable columns at index 4;
            // Clean_Click relies on that index.
            dgvcbc = new DataGridViewComboBoxColumn() { Name = "导入列名", HeaderText = "导入列名", FlatStyle = FlatStyle.Flat };
            dgv.Columns.Add(dgvcbc);

            this.dgv.Columns["序号"].Width = 50;
            this.dgv.Columns["序号"].ReadOnly = true;
            this.dgv.Columns["序号"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgv.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgv.Columns["列名"].Width = 120;
            this.dgv.Columns["列名"].ReadOnly = true;
            this.dgv.Columns["列名"].SortMode = DataGridViewColumnSortMode.NotSortable;

            // These columns are hidden but still bound, and GetList reads both of them.
            this.dgv.Columns["字段"].Visible = false;
            this.dgv.Columns["导入字段"].Visible = false;

            this.dgv.Columns["导入列名"].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgv.Columns["导入列名"].Width = 120;

            // If a stored workbook path still exists, the saved mapping is deleted first. Excel()
            // then takes the name-matching branch instead of restoring old choices.
            var dbname = ini.GetValue("Product", "Database");
            if (!string.IsNullOrEmpty(dbname))
                if (System.IO.File.Exists(dbname))
                {
                    if (System.IO.File.Exists(Global.ItemConfig))
                        System.IO.File.Delete(Global.ItemConfig);

                    Excel(dbname);
                }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a combo cell's dropdown on the first click by making it current, starting an edit
        /// and dropping the list down. Read-only cells and header clicks (index -1) are ignored.
        /// </summary>
        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];

                if (cell != null && !cell.ReadOnly)
                {
                    if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                    {
                        dgv.CurrentCell = dgv[e.ColumnIndex, e.RowIndex];

                        dgv.BeginEdit(true);

                        if (dgv.EditingControl is DataGridViewComboBoxEditingControl cbc)
                            cbc.DroppedDown = true;
                    }
                }
            }
        }

        /// <summary>
        /// The combo editing control is reused between cells, so the handlers attached here are
        /// removed again in ComboBox_Leave to keep them from piling up.
        /// </summary>
        private void Dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgv.CurrentCell != null)
            {
                if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
                {
                    dgv.Tag = dgv.CurrentCell.RowIndex;

                    (e.Control as ComboBox).SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                    (e.Control as ComboBox).Leave += new EventHandler(ComboBox_Leave);
                }
            }
        }

        void ComboBox_Leave(object sender, EventArgs e)
        {
            (sender as ComboBox).SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
            (sender as ComboBox).Leave -= new EventHandler(ComboBox_Leave);
        }

        /// <summary>
        /// Copies the chosen text into the hidden "导入字段" cell of the row being edited. The blank
        /// item is a single space, which is not empty, so it is written through; GetList trims it
        /// and treats that row as unmapped.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;

            if (string.IsNullOrEmpty(cb.Text))
                return;

            string newString = cb.Text;

            var newRowIndex = ((DataGridViewComboBoxEditingControl)cb).EditingControlRowIndex;

            dgv.Rows[newRowIndex].Cells["导入字段"].Value = newString;
        }

        /// <summary>
        /// Only acts when a sheet is loaded. It clears the sheet grid and swaps in a fresh combo
        /// column with no data source, so the choices and selections disappear. The saved mapping
        /// file is deleted in every case.
        /// </summary>
        private void Clean_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count > 0)
            {
                var dt2 = new DataTable();
                dataGridView2.DataSource = dt2;

                dgv.Columns.Remove("导入列名");

                dgvcbc = new DataGridViewComboBoxColumn()
                {
                    DataPropertyName = "ComboBoxColumn",
                    HeaderText = "导入列名",
                    Name = "导入列名"
                };
                dgv.Columns.Add(dgvcbc);

                dgvcbc.FlatStyle = FlatStyle.Flat;

                dgv.Columns[4].Width = 120;
            }

            if (System.IO.File.Exists(Global.ItemConfig))
                System.IO.File.Delete(Global.ItemConfig);
        }

        /// <summary>
        /// Deletes the saved mapping and stores the chosen path under Product/Database, so that
        /// FrmExcel_Load reloads this workbook next time.
        /// </summary>
        private void Excel_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog()
            {
                Filter = "Microsoft Excel files(*.xls)|*.xls;*.xlsx",
                FilterIndex = 0,
                Title = "打开",
                CheckFileExists = true,
                CheckPathExists = true
            };

            //显示对话框
            var result = openFileDialog.ShowDialog();

            //判断用户按下的按钮
            if (result != DialogResult.OK)
                return;

            //判断文件是否存在
            if (System.IO.File.Exists(Global.ItemConfig))
                System.IO.File.Delete(Global.ItemConfig);

            var fileName = openFileDialog.FileName;

            ini.SetValue("Product", "Database", fileName);

            Excel(fileName);
        }

        /// <summary>
        /// Reads the workbook on the thread pool while a mask covers PNLMain. Any exception becomes
        /// null and shows the same message as a sheet with no rows.
        /// </summary>
        async void Excel(string fileName)
        {
            var br = new BaseResult() { Success = true };

            var mask = new MaskPanel(PNLMain, 10, true);

            var dt = await Task.Run(() =>
            {
                try
                {
                    var fs = ConvertUtil.FileToStream(fileName);
                    return MiniExcelLibs.MiniExcel.QueryAsDataTable(fs);
                }
                catch (Exception)
                {
                    return null;
                }
            });

            mask.Dispose();

            if (dt == null || dt.Rows.Count <= 0)
            {
                using (var frm = new Messages("未读取到数据，请检查Excel是否存在隐藏列"))
                    frm.ShowDialog(this);

                return;
            }

            dataGridView2.DataSource = null;
            dataGridView2.DataSource = dt;

            // Combo choices are a leading " " row, which lets the user pick nothing, followed by
            // one row per sheet column name. Name and value are the same text.
            var dtCombo = new DataTable();//下拉列表中的数据源，这里定义一个table
            dtCombo.Columns.Add("name");//加入“名称”一列
            dtCombo.Columns.Add("value");//加入“值”一列

            var newRow = dtCombo.NewRow();//初始化新行变量

            newRow[0] = " ";//为新行列name字段赋值
            newRow[1] = " ";//为新行列value字段赋值

            dtCombo.Rows.Add(newRow);//将新行加入下拉列表数据源table

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                newRow = dtCombo.NewRow();//初始化新行变量

                newRow[0] = dt.Columns[i].ToString();//为新行列name字段赋值
                newRow[1] = dt.Columns[i].ToString();//为新行列value字段赋值

                dtCombo.Rows.Add(newRow);//将新行加入下拉列表数据源table
            }

            dgvcbc.DisplayMember = "name";//设置列下拉时要显示的值
            dgvcbc.ValueMember = "value";//下拉选择后要回传的值
            dgvcbc.DataSource = dtCombo;//要操作的下拉列表中的数据源

            // Saved choices are restored by position: saved row i goes to dgv row i. This depends
            // on the import columns keeping the same order.
            if (System.IO.File.Exists(Global.ItemConfig))
            {
                var configStr = TextUtil.ReadToFile(Global.ItemConfig);
                var dt_config1 = JsonConvert.DeserializeObject<DataTable>(configStr);

                //设置表格
                for (int i = 0; i < dt_config1.Rows.Count; ++i)
                {
                    if (dgv.Rows[i].Cells["导入列名"] is DataGridViewComboBoxCell cell2)
                    {
                        cell2.Value = dt_config1.Rows[i]["导入字段"];

                        dgv.Rows[i].Cells["导入字段"].Value = dt_config1.Rows[i]["导入字段"];
                    }
                }
            }
            else
            {
                //下拉列表里选中的显示
                List<string> sSelectedIndexList = new List<string>();
                // For each row, the first combo item that matches its "列名" is chosen. A match is
                // either an equal trimmed text, or containment in either direction if that item
                // index is not yet taken. Example: "编号" matches a header "商品编号" by containment, so
                // a later "编号" row can reach that item only by exact match.
                for (int i = 0; i < dgv.Rows.Count; ++i)
                {
                    string sRead = Convert.ToString(dgv.Rows[i].Cells["列名"].Value);

                    if (dgv.Rows[i].Cells["导入列名"] is DataGridViewComboBoxCell cell2)
                        for (int j = 0; j < cell2.Items.Count; ++j)
                        {
                            var item2 = cell2.Items[j] as DataRowView;
                            string sItem2 = item2[cell2.DisplayMember].ToString();

                            if (sRead.Trim() == sItem2.Trim() || (sRead.Contains(sItem2) && !sSelectedIndexList.Contains(j.ToString())) || (sItem2.Contains(sRead) && !sSelectedIndexList.Contains(j.ToString())))
                            {
                                cell2.Value = sItem2;

                                dgv.Rows[i].Cells["导入字段"].Value = sItem2;
                                sSelectedIndexList.Add(j.ToString());
                                break;
                            }
                            else
                            {
                                // Each miss resets the cell, so a row with no match ends up with
                                // an empty mapping.
                                dgv.Rows[i].Cells["导入字段"].Value = string.Empty;
                            }
                        }
                }
            }
        }

        async void Import_Click(object sender, EventArgs e)
        {
            if (dataGridView2.RowCount <= 0)
            {
                using (var frm = new Messages("请先选择Excel"))
                    frm.ShowDialog(this);

                return;
            }

            // Commits any pending combo edit so that both DataSources hold the latest values
            // before they are read.
            dgv.EndEdit();
            dataGridView2.EndEdit();

            var br = new BaseResult() { Success = true };

            var mask = new MaskPanel(this, 10, true);

            br = await Task.Run(() =>
            {
                var dt_config1 = (DataTable)dgv.DataSource;
                var dt_excel = (DataTable)dataGridView2.DataSource;
                if (dt_excel == null || dt_excel.Rows.Count == 0 || dt_config1 == null)
                {
                    br.Success = false;
                    br.Message.Add("没有数据导入");
                    return br;
                }

                // The mapping is saved as JSON so that the next Excel() call restores these
                // choices.
                TextUtil.WriteToFile(Global.ItemConfig, JsonConvert.SerializeObject(dt_config1), true);

                br.Data = GetList(dt_config1, dt_excel);

                return br;
            });

            mask.Dispose();

            if (!br.Success)
            {
                using (var frm = new Messages(br.Message.FirstOrDefault(), true, br.Success))
                    frm.ShowDialog(this);

                return;
            }

            // On success the list goes to TransfEvent subscribers and the form closes. On failure
            // the first message is shown and the form stays open.
            if (br.Data is List<T> list)
            {
                TransfEvent?.Invoke(list);
                this.Close();
            }
        }

        /// <summary>
        /// Builds dt0 with one string column per "字段". Each sheet row then becomes one dt0 row: for
        /// example, "字段" "Code" mapped to "商品编号" copies that sheet cell into dt0's "Code". Blank
        /// mappings are skipped. A mapped name missing from the sheet throws, gets logged, and
        /// leaves that cell null.
        /// </summary>
        private List<T> GetList(DataTable dt_config, DataTable dt_excel)
        {
            var list = new List<T>();

            if (dt_config == null)
                return list;

            if (dt_excel == null)
                return list;

            var dt0 = new DataTable();

            foreach (DataRow dr in dt_config.Rows)
                dt0.Columns.Add(new DataColumn(dr["字段"].ToString(), typeof(string)));

            foreach (DataRow dr1 in dt_excel.Rows)
            {
                var dr0 = dt0.NewRow();
                foreach (DataRow dr2 in dt_config.Rows)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(dr2["导入字段"]?.ToString()?.Trim()))
                            dr0[dr2["字段"].ToString()] = dr1[dr2["导入字段"].ToString()];
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }
                dt0.Rows.Add(dr0);
            }

            if (dt0 == null)
                return list;

            return dt0.ToList<T>();
        }

        /// <summary>
        /// Raised once with the imported list just before the form closes. With no subscriber the
        /// list is dropped.
        /// </summary>
        public delegate void TransfDelegate(List<T> list);
        public event TransfDelegate TransfEvent;
    }
}
