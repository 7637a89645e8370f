/*
 * Wraps a docked DataGridView, exposed as the public field dgv, and paints the Title text in its
 * empty area when it has no rows. The constructor hooks three grid events. Paint draws the hint,
 * RowsRemoved forces a repaint so the hint returns after the last row goes, and CellClick toggles
 * read-only boolean cells in a column named check.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 表格用户控件：dgv 是里面的 DataGridView，没有数据行时在表格中间显示 Title 提示
    /// </summary>
    public class DataGridViewEx : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// 表格
        /// </summary>
        public DataGridView dgv;
        private string _title;

        public DataGridViewEx()
        {
            InitializeComponent();
            dgv.Paint += Dgv_Paint;
            dgv.RowsRemoved += (_o, _e) => dgv.Invalidate();
            dgv.CellClick += Dgv_CellClick;
        }

        /// <summary>
        /// 勾选列 check 只读时，单击行里的勾选格切换勾选（可编辑的勾选格由表格自己切换）
        /// </summary>
        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex or ColumnIndex of -1 means a header cell was clicked.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dgv.Columns[e.ColumnIndex].Name != "check")
                return;
            DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Only read-only cells that hold a bool are toggled; a null value is left as it is.
            if (cell.ReadOnly && cell.Value is bool check)
                cell.Value = !check;
        }

        /// <summary>
        /// 没有数据时的提示文字
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                // Repaints the grid so a new or cleared hint shows at once.
                dgv.Invalidate();
            }
        }

        /// <summary>
        /// 有提示文字且表格没有行时，提示画在列头下方的中间
        /// </summary>
        private void Dgv_Paint(object sender, PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(_title) || dgv.Rows.Count > 0)
                return;
            // The hint sits below the header row. For example, with the 34-pixel headers shown and
            // a client area 450 high, the rectangle starts at 34 and is 416 high.
            int top = dgv.ColumnHeadersVisible && dgv.Columns.Count > 0 ? dgv.ColumnHeadersHeight : 0;
            Rectangle rect = new Rectangle(0, top, dgv.ClientSize.Width, dgv.ClientSize.Height - top);
            // Uses this control's Font, not the grid's cell font.
            TextRenderer.DrawText(e.Graphics, _title, Font, rect, Color.FromArgb(153, 153, 153), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        #region 基础方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            components = new Container();
            dgv = new DataGridView();
            ((ISupportInitialize)(dgv)).BeginInit();
            SuspendLayout();
            // 
            // dgv
            // 
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(243, 247, 254);
            dgv.AlternatingRowsDefaultCellStyle = alternatingStyle;
            dgv.BackgroundColor = Color.White;
            dgv.BorderStyle = BorderStyle.None;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(248, 248, 248);
            headerStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            headerStyle.ForeColor = Color.FromArgb(51, 51, 51);
            headerStyle.SelectionBackColor = Color.FromArgb(248, 248, 248);
            headerStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            headerStyle.WrapMode = DataGridViewTriState.False;
            dgv.ColumnHeadersDefaultCellStyle = headerStyle;
            dgv.ColumnHeadersHeight = 34;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            cellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            cellStyle.SelectionBackColor = Color.FromArgb(183, 202, 251);
            cellStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgv.DefaultCellStyle = cellStyle;
            dgv.Dock = DockStyle.Fill;
            dgv.EnableHeadersVisualStyles = false;
            dgv.GridColor = Color.FromArgb(240, 240, 240);
            dgv.Location = new Point(0, 0);
            dgv.Margin = new Padding(0);
            dgv.Name = "dgv";
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height = 34;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(800, 450);
            dgv.TabIndex = 0;
            // 
            // DataGridViewEx
            // 
            BackColor = Color.White;
            Controls.Add(dgv);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Name = "DataGridViewEx";
            Size = new Size(800, 450);
            ((ISupportInitialize)(dgv)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
