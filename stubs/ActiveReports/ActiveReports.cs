// Stand-in for the GrapeCity ActiveReports 12 viewer (a report renderer that no registry serves):
// it shows the print data the ERP hands it (rows of dictionaries or of entities) as a plain table, without the
// template's layout.
using GrapeCity.ActiveReports12.Viewer.Model;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GrapeCity.ActiveReports12.Viewer.Model
{
    /// <summary>
    /// 打印数据：模板路径、数据（字典列表）、不显示的列
    /// </summary>
    public class PrintModel
    {
        public string path { get; set; }
        public object data { get; set; }
        public List<string> hideColumnsList { get; set; }
    }
}

namespace GrapeCity.ActiveReports12.Viewer
{
    /// <summary>
    /// 报表预览窗口：把 PrintModel.data 显示为表格
    /// </summary>
    public class ActiveReports : Form
    {
        /// <summary>
        /// 行高固定
        /// </summary>
        public bool RowFixEnable { get; set; } = true;

        public ActiveReports(PrintModel model)
        {
            var table = new DataTable();
            var hide = model.hideColumnsList ?? new List<string>();
            // 每行为字典, 或为实体(取其公共属性)
            var rows = ((model.data as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                .Select(o => o as IDictionary<string, object> ?? o.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToDictionary(p => p.Name, p => p.GetValue(o)));
            foreach (var row in rows)
            {
                foreach (var key in row.Keys.Where(k => !hide.Contains(k) && !table.Columns.Contains(k)))
                {
                    table.Columns.Add(key);
                }
                table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => row.ContainsKey(c.ColumnName) ? row[c.ColumnName] : null).ToArray());
            }
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                DataSource = table
            };
            var title = new Label { Dock = DockStyle.Top, Height = 30, Text = model.path, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(grid);
            Controls.Add(title);
            KeyPreview = true;
        }
    }
}
