using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model;

namespace Utility.Controls
{
    /// <summary>
    /// 单据明细表格：上方表格 flpLines 按表头定义(LsTableLine)生成列，下方 panel_foot 放合计；
    /// 点击“delete_row”列触发 TransfEvent_CellClick（删除行），编辑、绘制、校验事件原样转出。
    /// </summary>
    public class UcDataGridView : UserControl
    {
        public delegate void TransfDelegate_CellClick(object sender, DataGridViewCellEventArgs e);
        public delegate void TransfDelegate_CellEndEdit(object sender, DataGridViewCellEventArgs e);
        public delegate void TransfDelegate_CellPainting(object sender, DataGridViewCellPaintingEventArgs e);
        public delegate void TransfDelegate_CellValidating(object sender, DataGridViewCellValidatingEventArgs e);

        /// <summary>
        /// 点击删除列
        /// </summary>
        public event TransfDelegate_CellClick TransfEvent_CellClick;
        /// <summary>
        /// 单元格编辑结束
        /// </summary>
        public event TransfDelegate_CellEndEdit TransfEvent_CellEndEdit;
        /// <summary>
        /// 单元格绘制
        /// </summary>
        public event TransfDelegate_CellPainting TransfEvent_CellPainting;
        /// <summary>
        /// 单元格校验
        /// </summary>
        public event TransfDelegate_CellValidating TransfEvent_CellValidating;

        /// <summary>
        /// 明细表格
        /// </summary>
        public DataGridViewPlus flpLines;

        /// <summary>
        /// 合计栏
        /// </summary>
        public Panel panel_foot;

        /// <summary>
        /// 输入是否正常（由使用方在编辑校验后设置）
        /// </summary>
        public bool check_input = true;

        public UcDataGridView()
        {
            flpLines = new DataGridViewPlus
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                ColumnHeadersHeight = 40,
                EditMode = DataGridViewEditMode.EditOnEnter,
                EnableHeadersVisualStyles = false,
                GridColor = Color.FromArgb(228, 228, 228),
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            flpLines.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(242, 242, 242);
            flpLines.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            flpLines.ColumnHeadersDefaultCellStyle.Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            flpLines.DefaultCellStyle.Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            flpLines.DefaultCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            flpLines.DefaultCellStyle.SelectionBackColor = Color.FromArgb(222, 244, 238);
            flpLines.DefaultCellStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            flpLines.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            flpLines.RowTemplate.Height = 50;
            flpLines.CellClick += FlpLines_CellClick;
            flpLines.CellEndEdit += (o, e) => TransfEvent_CellEndEdit?.Invoke(this, e);
            flpLines.CellPainting += (o, e) => TransfEvent_CellPainting?.Invoke(this, e);
            flpLines.CellValidating += (o, e) => TransfEvent_CellValidating?.Invoke(this, e);
            flpLines.DataError += (o, e) => e.ThrowException = false;

            panel_foot = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 40,
                BackColor = Color.FromArgb(242, 242, 242)
            };
            Controls.Add(flpLines);
            Controls.Add(panel_foot);
            Size = new Size(800, 500);
        }

        /// <summary>
        /// 按表头定义生成列
        /// </summary>
        /// <param name="headList">表头定义：val 为列名和绑定字段，key 为标题，width_rate 为宽度占比，align 0左 1中 2右</param>
        /// <param name="isfoot">是否显示合计栏</param>
        public void InitData(List<LsTableLine> headList, bool isfoot = false)
        {
            flpLines.DataSource = null;
            flpLines.Columns.Clear();
            panel_foot.Visible = isfoot;
            if (headList == null)
                return;
            foreach (var head in headList)
            {
                DataGridViewColumn column;
                if (head.val == "delete_row")
                {
                    column = new DataGridViewImageColumn
                    {
                        Image = Properties.Resources.del,
                        ImageLayout = DataGridViewImageCellLayout.Normal
                    };
                    column.DefaultCellStyle.NullValue = Properties.Resources.del;
                }
                else
                {
                    column = new DataGridViewTextBoxColumn { DataPropertyName = head.val };
                }
                column.Name = head.val;
                column.HeaderText = LangUtil.GetLanguageText(head.key);
                column.Visible = head.isshow;
                column.ReadOnly = !head.isedit;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.FillWeight = head.width_rate > 0 ? head.width_rate : 1;
                DataGridViewContentAlignment alignment = head.align == 1 ? DataGridViewContentAlignment.MiddleCenter : head.align == 2 ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                column.DefaultCellStyle.Alignment = alignment;
                column.HeaderCell.Style.Alignment = alignment;
                if (head.isedit)
                {
                    column.DefaultCellStyle.BackColor = Color.FromArgb(250, 250, 250);
                }
                flpLines.Columns.Add(column);
            }
        }

        private void FlpLines_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (flpLines.Columns[e.ColumnIndex].Name == "delete_row")
            {
                TransfEvent_CellClick?.Invoke(this, e);
            }
        }
    }
}
