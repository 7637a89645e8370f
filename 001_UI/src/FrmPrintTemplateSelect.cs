/*
 * Builds one clickable tile per print template and keeps the chosen template in _template. Print
 * runs through DoWorkAsync. Its first delegate fetches the document's print data for that template
 * id, downloads the template file under the program folder and flattens the data into rows. Its
 * second delegate either shows the first error or closes this window and opens the report viewer
 * modally with the file path and the rows. Tiles are built only in the constructor, so the list
 * stays fixed while the form is open.
 */
using BLL;
using GrapeCity.ActiveReports12.Viewer.Model;
using Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 库存单据云打印：列出云打印模板供选择，按所选模板取单据打印数据（KcBLL.PrintTemplatePrint），
    /// 下载模板文件后在报表预览窗口中打印
    /// </summary>
    public partial class FrmPrintTemplateSelect : FormBase
    {
        /// <summary>
        /// Print runs through this instance.
        /// </summary>
        private KcBLL _kcBll = new KcBLL();
        /// <summary>
        /// Never null after the constructor, because a null argument is replaced by an empty list.
        /// </summary>
        private List<yunPrintTemplate> _templates;
        /// <summary>
        /// Stays null until a tile is selected. While it is null, print does nothing.
        /// </summary>
        private yunPrintTemplate _template;
        /// <summary>
        /// 单据id
        /// </summary>
        private string _id;
        /// <summary>
        /// 单据类型
        /// </summary>
        private string _bm_djlx;

        public FrmPrintTemplateSelect(List<yunPrintTemplate> templates, string id, string bm_djlx)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _templates = templates ?? new List<yunPrintTemplate>();
            _id = id;
            _bm_djlx = bm_djlx;
            BindData();
            // 默认选中第一个模板
            XPanel first = container.Controls.OfType<XPanel>().FirstOrDefault();
            // The first tile is preselected so that Enter can print straight away. With no
            // templates, the empty-list label is shown instead and _template stays null.
            if (first != null)
            {
                SelectTemplate(first);
            }
            else
            {
                lblEmpty.Visible = true;
            }
        }

        /// <summary>
        /// 绑定模板
        /// </summary>
        private void BindData()
        {
            // Both the tile and its label carry the template in Tag, so a click on either one can
            // be resolved to its tile.
            foreach (var item in _templates)
            {
                XPanel panel = new XPanel()
                {
                    _Radius = 8,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(224, 224, 224),
                    Size = new Size(140, 150),
                    Tag = item
                };
                // At 138x120 and placed at (1,15), the label covers most of the 140x150 tile. In
                // WinForms a click on a child control is not raised on its parent, which is why
                // the label gets its own handler.
                Label label = new Label()
                {
                    AutoSize = false,
                    Size = new Size(138, 120),
                    Font = new Font("微软雅黑", 18, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Location = new Point(1, 15),
                    Text = item.name,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Tag = item
                };
                // 点击模板块或其文字都选中该模板
                panel.Click += Template_Click;
                label.Click += Template_Click;
                panel.Controls.Add(label);
                container.Controls.Add(panel);
            }
        }

        private void Template_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // Finds the tile whether the panel itself or its label was clicked. Any other sender
            // gives null, which SelectTemplate ignores.
            SelectTemplate(control as XPanel ?? control?.Parent as XPanel);
        }

        /// <summary>
        /// 选中模板：高亮其边框和文字，其余恢复灰色
        /// </summary>
        private void SelectTemplate(XPanel panel)
        {
            if (panel == null)
            {
                return;
            }
            // Every tile is repainted on each selection, so exactly one stays highlighted and the
            // previous choice loses its highlight.
            foreach (XPanel item in container.Controls.OfType<XPanel>())
            {
                bool selected = item == panel;
                item._BorderColor = selected ? Color.FromArgb(30, 180, 152) : Color.FromArgb(224, 224, 224);
                foreach (Label label in item.Controls.OfType<Label>())
                {
                    label.ForeColor = selected ? Color.FromArgb(30, 180, 152) : Color.FromArgb(94, 94, 94);
                }
            }
            // _template always follows the last highlighted tile.
            _template = panel.Tag as yunPrintTemplate;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            if (keyData == Keys.Return)
            {
                btn_print_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 打印：取单据打印数据并下载模板，成功后关闭本窗口，在预览窗口中打印
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            // No selection happens only when the list is empty. In that case Enter and the print
            // button do nothing.
            if (_template == null)
            {
                return;
            }
            // A local copy keeps the background work, the log line and the viewer title on the
            // template selected at click time.
            var template = _template;
            Log.Info($"云打印 单据类型:{_bm_djlx} 单据id:{_id} 模板:{template.name}");
            this.DoWorkAsync(br =>
            {
                Hashtable ht = new Hashtable()
                {
                    { "id", _id },
                    { "bm_djlx", _bm_djlx },
                    { "id_printtemplate", template.id },
                    { "rq_begin", "" },
                    { "rq_end", "" },
                };
                // The parameter br is replaced by the result from KcBLL. On failure it is returned
                // unchanged, so the completion step shows that result's message.
                br = _kcBll.PrintTemplatePrint(ht);
                if (!br.Success)
                {
                    return br;
                }
                string path = TemplatePath(template.filepath);
                // CreateDirectory does nothing when the folder already exists. The call makes sure
                // the first download has a folder to write into.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // If the download fails, any messages from the data fetch are replaced by a single
                // download-failed message.
                if (!new PrintReport().DownPaintTemplate(new PrintTemplate() { id = template.id, name = template.name, filepath = template.filepath }, path))
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add(template.name + "下载失败");
                    return br;
                }
                // Data now holds what the viewer needs: the local template path and the flattened
                // rows.
                br.Data = new PrintModel() { path = path, data = ToRows(br.Data) };
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    // Shows the first message, or a generic print-failed text when the result has
                    // no messages.
                    using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "打印失败", true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }
                // 选择窗口先关闭，只留预览窗口
                Close();
                // The viewer is shown with ShowDialog and no owner, because this form has just
                // been closed. The completion callback stays blocked until the viewer ends.
                GrapeCity.ActiveReports12.Viewer.ActiveReports frmReport = new GrapeCity.ActiveReports12.Viewer.ActiveReports(br.Data as PrintModel);
                // Escape disposes the viewer, and disposing it also ends its modal ShowDialog.
                frmReport.KeyDown += (o, arg) =>
                {
                    if (arg.KeyData == Keys.Escape)
                    {
                        frmReport.Dispose();
                    }
                };
                frmReport.StartPosition = FormStartPosition.CenterScreen;
                frmReport.Size = new Size(1366, 768);
                frmReport.ShowInTaskbar = false;
                frmReport.MinimizeBox = false;
                frmReport.Text = "模版：" + template.name;
                frmReport.ShowDialog();
            });
        }

        private void Btn_clean_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 模板的本地文件：程序目录 PrintTemplate 下，用模板路径中的文件名
        /// </summary>
        private static string TemplatePath(string filepath)
        {
            // Backslashes become slashes, then everything after the last slash is kept. For
            // example, "a\b/c.rdl" gives "c.rdl", and a path with no slash is kept whole. A null
            // or empty path gives an empty name, so the result points at the PrintTemplate folder
            // itself.
            string name = (filepath ?? "").Replace('\\', '/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintTemplate", name);
        }

        /// <summary>
        /// 打印数据转为行：单据明细每行一条，并带上单头的字段（同名时取明细的值）；没有明细时只有单头一行
        /// </summary>
        private static List<Dictionary<string, object>> ToRows(object data)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            if (data == null)
            {
                return rows;
            }
            // The data is parsed as JSON from its string form. A top-level array is treated as the
            // body with no head. An object supplies both "head" and "body", and any other token
            // gives no rows.
            JToken token = JToken.Parse(data.ToString());
            JObject head = (token as JObject)?["head"] as JObject;
            JArray body = token as JArray ?? (token as JObject)?["body"] as JArray;
            IEnumerable<JObject> lines = body?.OfType<JObject>() ?? Enumerable.Empty<JObject>();
            // When there is a head but no body lines, one empty line is added so the head still
            // produces a row. With neither, an empty list is returned.
            if (!lines.Any() && head != null)
            {
                lines = new[] { new JObject() };
            }
            foreach (JObject line in lines)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                // Head fields are written first and line fields after them, so a line value
                // overwrites a head value with the same name. For example, head {no:1, qty:5} and
                // line {qty:2} give the row {no:1, qty:2}. Nested objects and arrays are not
                // JValue, so they are stored as null.
                foreach (JProperty p in (head?.Properties() ?? Enumerable.Empty<JProperty>()).Concat(line.Properties()))
                {
                    row[p.Name] = (p.Value as JValue)?.Value;
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}
