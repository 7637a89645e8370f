using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 窗体主体面板：一个数据表格，列按实体属性的 [Property] 设置（标题、宽度、对齐、是否显示）
    /// </summary>
    public class BodyPanel : Panel
    {
        public BodyPanel()
        {
            BackColor = Color.White;
            DataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = true,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                ColumnHeadersHeight = 40,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                GridColor = Color.FromArgb(228, 228, 228),
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            DataGridView.RowTemplate.Height = 40;
            Controls.Add(DataGridView);
        }

        /// <summary>
        /// 数据表格
        /// </summary>
        public DataGridView DataGridView { get; private set; }

        /// <summary>
        /// 绑定数据；readOnly 为 false 时勾选列可编辑；columns 为附加的按钮列
        /// </summary>
        public void Fill<T>(List<T> list, bool readOnly, List<DataGridViewButtonColumn> columns = null)
        {
            DataGridView.DataSource = null;
            DataGridView.DataSource = new SortableBindingList<T>(list ?? new List<T>());
            foreach (PropertyInfo pro in typeof(T).GetProperties())
            {
                DataGridViewColumn column = DataGridView.Columns[pro.Name];
                if (column == null)
                    continue;
                PropertyAttribute att = pro.GetCustomAttributes(typeof(PropertyAttribute), false).FirstOrDefault() as PropertyAttribute;
                if (att == null || string.IsNullOrEmpty(att.Name) || !att.Visible)
                {
                    column.Visible = false;
                    continue;
                }
                column.HeaderText = att.Name;
                column.Width = att.Width;
                column.DefaultCellStyle.Alignment = att.Alignment;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.ReadOnly = readOnly || att.ReadOnly || pro.PropertyType != typeof(bool);
            }
            DataGridView.ReadOnly = false;
            foreach (DataGridViewButtonColumn column in columns ?? new List<DataGridViewButtonColumn>())
            {
                if (!DataGridView.Columns.Contains(column.Name))
                {
                    DataGridView.Columns.Add(column);
                }
            }
        }
    }
}
