/*
 * A user control that wraps a GridViewEx grid, a footer panel for column totals and an empty-data
 * panel, and turns a typed list into a styled, sortable grid. Fill binds the list and appends the
 * combo box, button, progress and image columns the caller supplies. It then sets headers, widths,
 * visibility and read-only state from each property's PropertyAttribute, and finally rebuilds the
 * footer labels through SetTotalDataInfo. Grid events become the control's own events and Func
 * callbacks: clicks toggle check boxes and open drop-downs, tagged image and button cells call the
 * view, edit, delete, copy, add and create callbacks, and editing controls report text changes.
 * SumField and the totalLabels list are shared by Fill and the total-label methods, GetSelectIds
 * reads back the checked rows, and ProcessCmdKey lets subscribers claim keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataGridViewProgressColumn = JalriMex.CcTool.Utility.DataGridViewProgressColumn;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// DataGridView 用户控件
    /// </summary>
    public partial class DataGridViewEx : UserControl
    {
        /// <summary>
        /// Raised after a cell edit ends in any column except the first; the argument is the edited
        /// DataGridViewRow.
        /// </summary>
        public delegate void CellEndEditHandle(object obj);
        public event CellEndEditHandle CellEndEdit;

        /// <summary>
        /// 选择行
        /// </summary>
        /// <param name="obj"></param>
        public delegate void SelectRowHandle(object obj);
        /// <summary>
        /// Raised on a click in a data row outside the first column, with that DataGridViewRow as
        /// the argument.
        /// </summary>
        public event SelectRowHandle SelectRow;

        public delegate void TextBoxChangeHandle(object obj, int index, Rectangle e);
        /// <summary>
        /// Raised while text is typed in a cell of the column named "barcode"; it passes the
        /// editor's live text, the row index and the cell's display rectangle.
        /// </summary>
        public event TextBoxChangeHandle TextBoxChange;

        public delegate void OtherChangeHandle(object obj, int index, Rectangle e);
        /// <summary>
        /// Raised while text is typed in any other text column; it passes the current cell's stored
        /// Value, not the editor text, with the row index and display rectangle.
        /// </summary>
        public event OtherChangeHandle OtherCellChange;

        /// <summary>
        /// When false, ProcessCmdKey swallows the Delete key before the grid or any subscriber sees
        /// it.
        /// </summary>
        public bool DeleteKey_Enable { get; set; } = true;

        /// <summary>
        /// ProcessCmdKey用户处理
        /// </summary>
        /// <param name="result"></param>
        public delegate void ProcessCmdKeyHandle(ref Message msg, Keys keyData, ref bool result);
        /// <summary>
        /// Subscribers set the ref bool to true to mark a key as handled; all subscribers share the
        /// one flag.
        /// </summary>
        public event ProcessCmdKeyHandle ProcessCmdKeyHandleCall;

        /// <summary>
        /// 汇总列
        /// </summary>
        public string[] SumField { get; set; }

        /// <summary>
        /// Footer labels made by SetTotalDataInfo, kept so that ClearTotalLabels can remove and
        /// dispose them before the next set is built.
        /// </summary>
        private readonly List<Label> totalLabels = new List<Label>();

        /// <summary>
        /// 不展示的列信息
        /// </summary>
        public string[] ColNameVisibleList { get; set; } = null;
        /// <summary>
        /// 查看详情
        /// </summary>
        public Func<int, string> ViewAction;
        /// <summary>
        /// 删除
        /// </summary>
        public Func<int, string> DeleteAction;
        /// <summary>
        /// 编辑
        /// </summary>
        public Func<int, string> EditAction;

        /// <summary>
        /// 复制
        /// </summary>
        public Func<int, string> CopyAction;

        /// <summary>
        /// 新增
        /// </summary>
        public Func<string, string> AddAction;
        /// <summary>
        /// 生成单据
        /// </summary>
        public Func<int, string> CreateAction;

        /// <summary>
        /// Attaches the grid handlers that the designer code does not wire.
        /// </summary>
        public DataGridViewEx()
        {
            InitializeComponent();
            // An empty DataError handler stops the grid from showing its default error dialog when
            // a value cannot be formatted or parsed, so such errors pass without notice.
            dgv.DataError += (_o, _e) =>
            {
            };
            dgv.CellValidating += new DataGridViewCellValidatingEventHandler(Dgv_CellValidating);
            dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(Dgv_CellFormatting);
            dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(Dgv_RowPostPaint);
        }

        /// <summary>
        /// dgv每行显示序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Writes the 1-based row number into the "xh" column as each row is painted, so
            // numbering follows the current display order; e.g. the row painted at index 4 gets
            // "5".
            DataGridView dgvView = sender as DataGridView;
            if (dgv.Columns.Contains("xh"))
            {
                var rowIndex = e.RowIndex;
                var columnIndex = dgvView.Columns["xh"].Index;
                // A row already showing its number is left alone: setting a cell value repaints
                // the row, which would raise this event again.
                if (Equals(dgvView[columnIndex, rowIndex].Value, (e.RowIndex + 1).ToString())) return;
                if (SumField != null && SumField.Length > 0)
                {
                    dgvView[columnIndex, rowIndex].Value = (e.RowIndex + 1).ToString();
                }
                else
                {
                    dgvView[columnIndex, rowIndex].Value = (e.RowIndex + 1).ToString();
                }
            }
        }

        private void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// 输入控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // For decimal columns the typed text must be an optional minus, digits, and optionally
            // a dot followed by at least one digit: "-12.5" and "40" pass, while "1.", ".5" and an
            // empty cell fail. Setting Cancel keeps focus in the cell until the text is valid.
            if (dgv.CurrentRow.Cells[e.ColumnIndex].ValueType == typeof(decimal)) 
            {
                System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex("^-?\\d+$|^(-?\\d+)(\\.\\d+)?$");
                e.Cancel = !rg.IsMatch(e.FormattedValue.ToString());
            }
        }

        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = (DataGridView)sender;
            // Column 0 is left out, so clicks on the check box column do not raise SelectRow.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0)
            {
                SelectRow?.Invoke(dgv.Rows[e.RowIndex]);
            }

            // 获取单元格是否显示下拉列表
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgv[e.ColumnIndex, e.RowIndex] != null && !dgv[e.ColumnIndex, e.RowIndex].ReadOnly && dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // Making the cell current and calling BeginEdit creates the combo editing control,
                // which EditingControlShowing then wires; setting DroppedDown opens the list on
                // the first click.
                dgv.CurrentCell = dgv[e.ColumnIndex, e.RowIndex];
                dgv.BeginEdit(true);
                DataGridViewComboBoxEditingControl control = dgv.EditingControl as DataGridViewComboBoxEditingControl;
                if (control != null)
                {
                    control.DroppedDown = true;
                }
            }

            #region CheckBox
            // 单击全选
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                // With the grid disabled, a header click only refreshes the edit and leaves the
                // check marks unchanged.
                if (!dgv.Enabled)
                {
                    dgv.RefreshEdit();
                    return;
                }
                // The header text of column 0 holds the toggle state: one text checks every row
                // and switches to the other, the other unchecks every row and switches back, and
                // any other header text leaves the rows as they are.
                if (dgv.Columns[e.ColumnIndex].HeaderText.Equals("全选"))
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        dgv.Rows[i].Cells[e.ColumnIndex].Value = true;
                    }
                    dgv.Columns[e.ColumnIndex].HeaderText = "全不选";
                }
                else if (dgv.Columns[e.ColumnIndex].HeaderText.Equals("全不选"))
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        dgv.Rows[i].Cells[e.ColumnIndex].Value = false;
                    }
                    dgv.Columns[e.ColumnIndex].HeaderText = "全选";
                }
                dgv.RefreshEdit();
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // 单击每行选中
                DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // A check cell with no value is skipped; true and false are flipped, and any other
                // value is kept.
                if (cell.Value == null)
                    return;
                if (cell.Value.Equals(false))
                {
                    cell.Value = true;
                }
                else if (cell.Value.Equals(true))
                {
                    cell.Value = false;
                }
                dgv.RefreshEdit();
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                // 单击每行选中
                DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell.Value == null)
                    return;
                // Checking the column 2 box also sets the "dj" and "je" cells of that row to
                // decimal zero, so the row needs columns with those names; unchecking leaves them
                // as they are.
                if (cell.Value.Equals(false))
                {
                    cell.Value = true;
                    dgv.Rows[e.RowIndex].Cells["dj"].Value = 0m;
                    dgv.Rows[e.RowIndex].Cells["je"].Value = 0m;
                }
                else if (cell.Value.Equals(true))
                {
                    cell.Value = false;
                }
                dgv.Refresh();
            }
            #endregion
        }

        /// <summary>
        /// 数据项
        /// </summary>
        /// <param name="list"></param>
        public void Fill<T>(List<T> list, bool edit = false, List<DataGridViewComboBoxColumn> comboBoxs = null, List<DataGridViewButtonColumn> buttons = null, List<DataGridViewProgressColumn> progressImage = null, List<DataGridViewImageColumn> imageButtons = null, bool show = true, Hashtable ht = null)
        {
            // Nothing is bound once the grid is disposed.
            if (dgv.IsDisposed) return;
            // The empty-data panel is shown for an empty list and hidden otherwise; only another
            // Fill call updates it.
            NotData.Visible = list.Count <= 0;            
            // Clearing DataSource and Columns first makes the grid regenerate its columns from T's
            // properties, so no column from an earlier Fill, caller-supplied ones included,
            // carries over.
            dgv.DataSource = null;
            dgv.Columns.Clear();
            dgv.DataSource = new SortableBindingList<T>(list);

            #region 不是grid属性列，是其他的
            // Caller-supplied columns are appended after the generated property columns, in the
            // order combo boxes, buttons, progress, images, so their indexes come after all
            // property columns.
            if (comboBoxs != null)
            {
                foreach (var cb in comboBoxs)
                {
                    dgv.Columns.Add(cb);
                }
            }

            if (buttons != null)
            {
                foreach (var b in buttons)
                {
                    dgv.Columns.Add(b);
                }
            }

            //进度条
            if (progressImage != null)
            {
                foreach (var p in progressImage)
                {
                    dgv.Columns.Add(p);
                }
            }
            
            if (imageButtons != null) 
            {
                foreach (var p in imageButtons)
                {
                    dgv.Columns.Add(p);
                }
            }
            #endregion

            #region 下拉列表
            // Each combo box cell takes its starting value from the cell whose column name equals
            // the combo's ValueMember, so T needs a property of that name; combo cells stay
            // read-only unless edit is true.
            for (int r = 0; r < dgv.Rows.Count; r++)
            {
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    DataGridViewCell cell = dgv.Rows[r].Cells[j];
                    
                    if (cell is DataGridViewComboBoxCell dgvComboCell)
                    {                        
                        dgvComboCell.Value = dgv.Rows[r].Cells[dgvComboCell.ValueMember].Value;
                        dgv[j, r].ReadOnly = !edit;
                    }
                    if (cell is DataGridViewProgressColumn.DataGridViewProgressCell dgvProgressCell)
                    {
                        // Progress cells parse their value as an int, with 0 when it is null or
                        // not a number; e.g. a value of 45 shows the text "45%".
                        int.TryParse(cell.Value?.ToString() ?? "", out int value);
                        dgvProgressCell.Value = value;
                        dgvProgressCell.ShowText = value.ToString() + "%";
                    }
                }
            }
            #endregion

            var propertyInfos = typeof(T).GetProperties();
            if (propertyInfos == null)
                return;

            var width = 0;
            foreach (var propertyInfo in propertyInfos)
            {
                // Each property of T is matched to the generated column of the same name.
                var dataGridViewColumn = dgv.Columns[propertyInfo.Name];
                object[] objAttrs = propertyInfo.GetCustomAttributes(false);
                
                // A property without attributes gets a hidden column; otherwise every attribute is
                // cast to PropertyAttribute, so properties of T must carry only that attribute
                // type.
                if (objAttrs != null && objAttrs.Length != 0)
                {                    
                    foreach (PropertyAttribute propAttr in objAttrs)
                    {
                        // Each column starts read-only and becomes editable only when edit is true
                        // and the attribute is not marked ReadOnly.
                        dataGridViewColumn.ReadOnly = true;
                        // An empty Name or a false Visible hides the column whatever show is.
                        if (string.IsNullOrEmpty(propAttr.Name) || !propAttr.Visible)
                        {                            
                            dataGridViewColumn.Visible = false;
                        }
                        else
                        {
                            if (propertyInfo.Name.ToUpper().Equals("XH"))
                            {
                                dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            if (!propAttr.ReadOnly & edit)
                            {
                                dataGridViewColumn.ReadOnly = false;
                            }
                            // With show false, only columns whose attribute is Frozen stay
                            // visible; hidden columns add nothing to the width total.
                            bool visible = propAttr.Frozen | show;
                            dataGridViewColumn.Visible = visible;
                            if (visible)
                            {
                                //列名
                                dataGridViewColumn.HeaderCell.Value = propAttr.Name;
                                //列对齐
                                dataGridViewColumn.DefaultCellStyle.Alignment = propAttr.Alignment;                                
                                width += propAttr.Width;
                                dataGridViewColumn.Width = propAttr.Width;
                            }
                           
                        }
                    }
                }
                else
                {
                    dataGridViewColumn.Visible = false;
                }
                // The exclusion list is applied after the attributes, so a property named there is
                // hidden even when its attribute makes it visible, though its width was already
                // counted.
                if (ColNameVisibleList != null && ColNameVisibleList.Length>0) 
                {
                    if (ColNameVisibleList.Contains(propertyInfo.Name)) 
                    {
                        dataGridViewColumn.Visible = false;
                    }
                }

            }
            try
            {
                // Fill mode stretches columns only when the grid is wider than the sum of visible
                // widths plus one; e.g. widths 200 and 300 give 500, so an 800-wide grid fills and
                // a 450-wide grid keeps the fixed widths. Any exception from setting the mode is
                // ignored.
                dgv.AutoSizeColumnsMode = dgv.Width > width + 1 ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
            catch { }

            // Old totals are always removed, but new ones are built only when there are rows and
            // SumField is set, so an empty list shows no totals.
            ClearTotalLabels();
            //如果需要求总
            if (dgv.Rows.Count > 0 && SumField != null && SumField.Length > 0)
            {
                SetTotalDataInfo(ht);
            }
        }
        
        /// <summary>
        /// Removes each footer label and disposes it together with the font it was given in
        /// SetTotalDataInfo.
        /// </summary>
        private void ClearTotalLabels()
        {
            foreach (Label old in totalLabels)
            {
                // The font is taken before the label is disposed, since each label holds a font
                // created for it alone.
                Font font = old.Font;
                pl_footer.Controls.Remove(old);
                old.Dispose();
                font.Dispose();
            }
            totalLabels.Clear();
        }

        /// <summary>
        /// Can be called directly with a Hashtable keyed by column name; a SumField column with no
        /// key in the table gets an empty label.
        /// </summary>
        public void SetTotalDataInfo(Hashtable ht)
        {
            ClearTotalLabels();
            if (this.SumField == null || this.SumField.Length == 0) return;

            // Columns are matched by Name against SumField, so an entry naming no column makes no
            // label.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataGridViewColumn col = dgv.Columns[i];
                // The rectangle is taken from the column's position in the grid.
                int column = col.Index;
                int row = col.CellTemplate.RowIndex;
                // The label's left edge is the column's display left plus 85; e.g. a column shown
                // at x 120 gets a label at 205.
                Rectangle rect = this.dgv.GetColumnDisplayRectangle(column, false);
                if (this.SumField.Contains(col.Name))
                {
                    // New labels are added to the footer on every call, after the labels from
                    // earlier calls are removed.
                    Label lbl = new Label();                    
                    // The position is relative to the footer panel.
                    lbl.Left = rect.Left + 85;
                    lbl.Top = pl_footer.Top / 2 + 1;
                    // The label is as wide as its column so the total sits under that column.
                    lbl.Width = col.Width;
                    lbl.BackColor = Color.Transparent;
                    // Each label gets its own bold font, which ClearTotalLabels disposes along
                    // with the label.
                    lbl.Font = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                    if (ht != null && ht.ContainsKey(col.Name))
                    {
                        lbl.Text = ht[col.Name].ToString();
                    }
                    else
                    {
                        lbl.Text = "";
                    }
                    this.pl_footer.Controls.Add(lbl);
                    totalLabels.Add(lbl);
                }
            }
        }

        /// <summary>
        /// 获取选中列表中Id
        /// </summary>
        /// <returns></returns>
        public List<int> GetSelectIds()
        {
            // EndEdit commits a check box that is still being edited, so the last click is
            // counted.
            dgv.EndEdit();
            List<int> ids = new List<int>();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Every row needs a "check" column; only cells of bool type holding true are
                // counted.
                DataGridViewCell cell = dgv.Rows[i].Cells["check"];
                if (cell.ValueType == typeof(bool))
                {
                    if (cell.Value != null && cell.Value.Equals(true))
                    {
                        // The id is parsed from the "xh" cell; e.g. "7" adds 7, while "0", a
                        // negative number, an empty cell or non-numeric text adds nothing.
                        if (int.TryParse(dgv.Rows[i].Cells["xh"].Value?.ToString() ?? "", out int spDataId))
                        {
                            if (spDataId > 0)
                            {
                                ids.Add(spDataId);
                            }
                        }
                    }
                }
            }
            return ids;
        }

        /// <summary>
        /// DataGridViewComboBoxEditingControl控件是一个下来列表 
        /// 当执行完DataGridView的BeginEdit操作时，
        /// datagridview单元格切换到编辑模式，
        /// 这时系统抛出 EditingControlShowing事件
        /// 然后让下拉列表的SelectedIndexChanged事件绑定自定义函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var dataGridView = (DataGridView)sender;

            // The combo editing control's handlers are attached on each show and removed again in
            // ComboBox_Leave; the grid's Tag records the row being edited.
            if (dataGridView.CurrentCell != null && e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                dataGridView.Tag = dataGridView.CurrentCell.RowIndex;
                (e.Control as ComboBox).SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                (e.Control as ComboBox).Leave += new EventHandler(ComboBox_Leave);
            }
            else if (dataGridView.CurrentCell != null && e.Control.GetType() == typeof(DataGridViewTextBoxEditingControl))
            {
                // The grid reuses one text box editing control for its text cells, so removing the
                // handler before adding it keeps a single subscription.
                e.Control.TextChanged -= Control_TextChanged;
                e.Control.TextChanged += Control_TextChanged;
            }
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            if (sender is DataGridViewTextBoxEditingControl tbe && dgv.CurrentCell.OwningColumn.Name == "barcode")
            {
                var rect = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, false);
                TextBoxChange?.Invoke(tbe.Text, dgv.CurrentCell.RowIndex, rect);
                return;
            }
            var rect1 = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, false);
            OtherCellChange?.Invoke(dgv.CurrentCell.Value, dgv.CurrentCell.RowIndex, rect1);
        }

        /// <summary>
        /// ComboBox失去焦点，移除下拉列表SelectedIndexChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
            ((ComboBox)sender).Leave -= new EventHandler(ComboBox_Leave);
        }

        /// <summary>
        /// 下拉列表SelectedIndexChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // EditingControlRowIndex gives the row being edited; the selected value is copied into
            // that row's cell whose column name equals the combo's ValueMember, so the field
            // follows each selection before the edit is committed.
            int currentindex = ((DataGridViewComboBoxEditingControl)comboBox).EditingControlRowIndex;
            dgv.Rows[currentindex].Cells[comboBox.ValueMember].Value = comboBox.SelectedValue;
        }

        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Edits in column 0 or in header cells raise nothing.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0)
            {
                var row = dgv.Rows[e.RowIndex];                
                CellEndEdit?.Invoke(row);
            }
        }

        private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var curDgv = sender as DataGridView;
            // Clicks on headers, where the row or column index is -1, are ignored.
            if (curDgv.Rows.Count < e.RowIndex || e.RowIndex < 0)
            {
                return;
            }
            if (curDgv.ColumnCount < e.ColumnIndex || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = curDgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell == null)
            {
                return;
            }
            // Image cells dispatch on the text of their Tag, so the caller must set Tag on those
            // cells; row callbacks get the row index, the add callback gets an empty string, and
            // an unknown or missing tag does nothing.
            if (cell is DataGridViewImageCell curImageCell)
            {
                string tag = curImageCell.Tag == null ? "" : curImageCell.Tag.ToString();
                if (tag == "删除")
                {
                    DeleteAction?.Invoke(e.RowIndex);
                }
                else if (tag == "编辑")
                {
                    EditAction?.Invoke(e.RowIndex);
                }
                else if (tag == "添加")
                {
                    AddAction?.Invoke("");
                }
                else if (tag == "复制")
                {
                    CopyAction?.Invoke(e.RowIndex);
                }
                else if (tag == "查看")
                {
                    ViewAction?.Invoke(e.RowIndex);
                }
            }
            if (cell is DataGridViewButtonCell curButtonCell)
            {
                var tag = curButtonCell.Tag == null ? "" : curButtonCell.Tag.ToString();
                // Button cells test the create tag on its own, then the same tags as image cells
                // except copy.
                if (tag == "生成") 
                {
                    CreateAction?.Invoke(curButtonCell.RowIndex);
                }
                if (tag == "删除")
                {
                    DeleteAction?.Invoke(e.RowIndex);
                }
                else if (tag == "编辑")
                {
                    EditAction?.Invoke(e.RowIndex);
                }
                else if (tag == "添加")
                {
                    AddAction?.Invoke("");
                }
                else if (tag == "查看")
                {
                    ViewAction?.Invoke(e.RowIndex);
                }
            }
        }       
        
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only backspace (char 8), digits and one dot; e.g. with "3.1" already typed,
            // a second dot is rejected.
            if ((e.KeyChar != 8) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            else
            {
                if ((e.KeyChar == '.') && (((TextBox)sender).Text.IndexOf(".") > -1))
                {
                    e.Handled = true;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //如果是delete键返回true --表示屏蔽 delete键
            if (keyData == Keys.Delete && !DeleteKey_Enable)
            {
                // Returning true marks Delete as handled, so neither the grid nor any subscriber
                // sees it.
                return true;
            }
            else
            {
                if (ProcessCmdKeyHandleCall != null)
                {
                    bool IsDeal = false;
                    // When a subscriber sets the flag, true is returned and the key goes no
                    // further; otherwise normal key processing continues.
                    ProcessCmdKeyHandleCall(ref msg, keyData, ref IsDeal);

                    if (IsDeal)
                    {

                        return IsDeal;
                    }
                    else
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }

                }
                else
                {
                    // 调用之前的ProcessCmdKey方法
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
        }
    }

    /// <summary>
    /// 表格: 当前单元格处于没有编辑控件的编辑状态（如复选框单元格）时, RefreshEdit 只重绘该单元格
    /// </summary>
    public class GridViewEx : DataGridView
    {
        /// <summary>
        /// Because it hides rather than overrides the base method, this version runs only when
        /// called through a GridViewEx reference such as the dgv field; in every other case
        /// base.RefreshEdit does the work.
        /// </summary>
        public new bool RefreshEdit()
        {
            if (IsCurrentCellInEditMode && EditingControl == null)
            {
                InvalidateCell(CurrentCell);
                return true;
            }
            return base.RefreshEdit();
        }
    }
}
