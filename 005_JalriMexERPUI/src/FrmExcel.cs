/*
 * Imports an xlsx file into a list of T: the user picks a file, Read maps each sheet row to a new
 * T by header name, and TransfEvent hands the list to the caller before the form closes with OK.
 */
using JalriMex.ERP.Model;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// Excel 导入：选择 xlsx 文件，按表头与实体列名（PropertyAttribute.Name 或属性名）对应读入行，
    /// 读完后由 TransfEvent 交给调用方
    /// </summary>
    public class FrmExcel<T> : FrmBase where T : class, new()
    {
        public delegate void TransfDelegate(List<T> res);
        public event TransfDelegate TransfEvent;

        private readonly Label lblFile;

        public FrmExcel()
        {
            Size = new Size(480, 180);
            var header = new Header { Dock = DockStyle.Top, Value = "导入Excel", BackColor = Color.FromArgb(230, 238, 253) };
            lblFile = new Label { Location = new Point(20, 70), Size = new Size(440, 30) };
            var btnOpen = new ButtonExEx { Text = "选择文件", Location = new Point(180, 115), Size = new Size(120, 34) };
            btnOpen.Click += (o, e) => Import();
            Controls.Add(btnOpen);
            Controls.Add(lblFile);
            Controls.Add(header);
        }

        private void Import()
        {
            using (var dlg = new OpenFileDialog { Filter = "Excel|*.xlsx" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                lblFile.Text = dlg.FileName;
                // Subscribers get the list before the form closes; cancelling the dialog returns
                // earlier and raises nothing.
                TransfEvent?.Invoke(Read(dlg.FileName));
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 读入 xlsx：首行为表头，按表头与实体列名对应
        /// </summary>
        public static List<T> Read(string fileName)
        {
            var columns = typeof(T).GetProperties()
                .Where(p => p.CanWrite)
                .Select(p => new { p, name = p.GetCustomAttribute<PropertyAttribute>(true)?.Name })
                .ToList();
            var list = new List<T>();
            foreach (IDictionary<string, object> row in MiniExcel.Query(fileName, useHeaderRow: true))
            {
                var item = new T();
                foreach (var c in columns)
                {
                    // Headers must match exactly and case-sensitively, either the
                    // PropertyAttribute name or the property name; if both appear, whichever
                    // column comes first in the sheet wins.
                    var key = row.Keys.FirstOrDefault(k => k == c.name || k == c.p.Name);
                    // Missing columns and empty cells leave the property at its default.
                    if (key == null || row[key] == null) continue;
                    var type = Nullable.GetUnderlyingType(c.p.PropertyType) ?? c.p.PropertyType;
                    try
                    {
                        // Non-string values are parsed from their text with the invariant culture,
                        // so 12.5 fills a decimal as 12.5m but fails for an int; a failed cell is
                        // swallowed, the property keeps its default and the row is still added.
                        c.p.SetValue(item, type == typeof(string) ? row[key].ToString() : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(row[key].ToString()));
                    }
                    catch (Exception)
                    {
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
