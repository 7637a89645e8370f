/*
 * Fetches the print templates for PrintFlagStyle from the sync service and downloads each one
 * under the application base directory. Templates that download successfully are shown as
 * clickable tiles, and the chosen one opens in a report viewer dialog with data and
 * hideColumnsList. Load calls LoadTemplateData, which runs GetTemplateAction on a worker thread,
 * builds the tiles on the UI thread and selects the first tile. Selection is held in
 * selectprinttemplate and CurPrintStyleIndex: arrow keys move the selection, Enter prints and
 * Escape closes. pubSyncServBLL must be set before the form loads.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using GrapeCity.ActiveReports12.Viewer.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WF = System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmPrintTemplate : FrmBase
    {
        public FrmPrintTemplate()
        {
            InitializeComponent();
            // Loading is tied to Load rather than done here, so callers can set PrintFlagStyle,
            // pubSyncServBLL, data and hideColumnsList after construction but before showing the
            // form.
            this.Load += new EventHandler(FrmPrintTemplate_Load);
            //获取打印模版列表
            this.GetTemplateAction += () =>
            {
                List<PrintTemplate> selectPrintTemplates = new List<PrintTemplate>();
                var rstGetPrintTemplate = pubSyncServBLL.GetPrintTemplate(PrintFlagStyle);
                // The list is parsed only when the call succeeds and its first message is null or
                // empty; otherwise it stays empty and no tiles are shown.
                if (rstGetPrintTemplate.Success && string.IsNullOrEmpty(rstGetPrintTemplate.Message.FirstOrDefault()))
                {
                    selectPrintTemplates = JsonConvert.DeserializeObject<List<PrintTemplate>>(rstGetPrintTemplate.Data.ToString());
                }
                var basePath = AppDomain.CurrentDomain.BaseDirectory;
                List<PrintTemplate> allSyncTemplates = new List<PrintTemplate>();
                foreach (var printTemplate in selectPrintTemplates)
                {
                    var fullTemplatePath = string.Empty;
                    if (!string.IsNullOrEmpty(basePath))
                    {
                        // Forward slashes become backslashes and the result is appended straight
                        // to the base directory, e.g. base "C:\App\" with filepath "tpl/a.rdlx"
                        // gives "C:\App\tpl\a.rdlx".
                        fullTemplatePath = basePath + printTemplate.filepath.Replace('/', '\\');
                    }
                    if (fullTemplatePath.Length > 0)
                    {
                        // The folder is everything before the last backslash; it is created if
                        // missing so the download has somewhere to write.
                        var dirPath = fullTemplatePath.Substring(0, fullTemplatePath.LastIndexOf("\\"));
                        if (!Directory.Exists(dirPath))
                        {
                            Directory.CreateDirectory(dirPath);
                        }
                        // A failed download is reported in a modal message marshalled to the UI
                        // thread, then skipped, so that template never becomes a tile.
                        if (!pubSyncServBLL.DownPaintTemplate(printTemplate, fullTemplatePath))
                        {
                            this.Invoke((Action)(() =>
                            {
                                using (Messages msg = new Messages(printTemplate.name + "下载失败", true))
                                {
                                    msg.ShowDialog(this);
                                }
                            }));
                            continue;
                        }
                        // filepath is replaced with the full local path, which Btn_print_Click
                        // later passes to the viewer.
                        printTemplate.filepath = fullTemplatePath;
                        allSyncTemplates.Add(printTemplate);
                    }
                }
                return allSyncTemplates;
            };
        }

        /// <summary>
        /// 当前选中的打印模板
        /// </summary>
        private PrintTemplate selectprinttemplate;
        /// <summary>
        /// 标识
        /// </summary>
        public int PrintFlagStyle { get; set; }

        /// <summary>
        /// Passed unchanged into PrintModel.data when printing.
        /// </summary>
        public object data { get; set; }

        /// <summary>
        /// 同步服务接口
        /// </summary>
        public IpubSyncServBLL pubSyncServBLL { get; set; }

        /// <summary>
        /// Passed into PrintModel.hideColumnsList when printing.
        /// </summary>
        public List<string> hideColumnsList { get; set; }

        /// <summary>
        /// 当前打印模板序号
        /// </summary>
        private int CurPrintStyleIndex { get; set; }

        /// <summary>
        /// 获取打印模版委托
        /// </summary>
        private Func<List<PrintTemplate>> GetTemplateAction { get; set; }

        /// <summary>
        /// 打印每一行固定高度
        /// </summary>
        private string isRowFixHeight = "0";

        private void FrmPrintTemplate_Load(object sender, EventArgs e)
        {
            LoadTemplateData();
            // This read runs after LoadTemplateData returns at its first await, so it happens
            // while templates are still loading; the value "1" turns off RowFixEnable in the
            // viewer.
            isRowFixHeight = pubSyncServBLL.GetParmShopValue("print_blank_row");
        }

        public async void LoadTemplateData()
        {
            // The mask covers the form while the list loads and is disposed only after the tiles
            // are built.
            MaskPanel mask = new MaskPanel(this, 30, true, "正在加载模版列表...");
            var result = await Task.Run(() =>
             {
                 return GetTemplateAction.Invoke();
             });
            
            // Each template becomes a grey 100x100 panel holding a white 96x96 panel inset by 2
            // pixels, which leaves a 2-pixel grey border. The label fills the inner panel and
            // carries the template in Tag. SelectPrintLabStyle and the mouse handlers depend on
            // this nesting, where label.Parent.Parent is the outer panel.
            foreach (var item in result)
            {
                WF.Panel pl1 = new WF.Panel();
                pl1.Size = new Size(100, 100);
                pl1.BackColor = Color.FromArgb(205, 205, 205);
                pl1.Margin = new Padding(10, 10, 0, 0);
                flpl_bodylist.Controls.Add(pl1);

                WF.Panel pl2 = new WF.Panel();
                pl2.Size = new Size(96, 96);
                pl2.BackColor = Color.FromArgb(255, 255, 255);
                pl2.Location = new Point(2, 2);
                pl1.Controls.Add(pl2);

                WF.Label lb_name = new WF.Label();
                lb_name.Text = item.name;
                lb_name.AutoSize = false;
                lb_name.Size = new Size(96, 96);
                lb_name.Font = new Font("微软雅黑", 11, FontStyle.Regular);
                lb_name.TextAlign = ContentAlignment.MiddleCenter;
                lb_name.ForeColor = Color.FromArgb(51, 51, 51);
                lb_name.Tag = item;
                lb_name.Name = item.id;
                pl2.Controls.Add(lb_name);
                lb_name.Click += new EventHandler(PrintTemplate_Click);
                lb_name.MouseMove += new MouseEventHandler(Label_MouseMove);
                lb_name.MouseLeave += new EventHandler(Label_MouseLeave);
            }
            // The first tile is selected by default, which matches CurPrintStyleIndex starting at
            // 0.
            if (result.Count > 0)
            {
                SelectPrintLabStyle(0);
            }
            mask.Dispose();
        }

        /// <summary>
        /// 选择打印标签样式
        /// </summary>
        /// <param name="curStyleIndex"></param>
        public void SelectPrintLabStyle(int curStyleIndex)
        {
            // Out-of-range indexes go back to the first tile. Right on the last tile gives Count,
            // and Left on the first gives -1; both become 0.
            if (curStyleIndex < 0 || curStyleIndex > flpl_bodylist.Controls.Count - 1)
            {
                curStyleIndex = 0;
                this.CurPrintStyleIndex = 0;
            }
            // Every tile is reset to a grey border and dark text before the chosen one is
            // highlighted in blue.
            foreach (WF.Panel item in flpl_bodylist.Controls)
            {
                item.BackColor = Color.FromArgb(205, 205, 205);
                foreach (WF.Label item2 in item.Controls[0].Controls)
                {
                    item2.ForeColor = Color.FromArgb(51, 51, 51);
                }
            }
            // The label is found through the panel nesting built in LoadTemplateData.
            WF.Label lb = flpl_bodylist.Controls[curStyleIndex].Controls[0].Controls[0] as WF.Label;
            selectprinttemplate = lb.Tag as PrintTemplate;
            lb.Parent.Parent.BackColor = Color.FromArgb(99, 140, 246);
            lb.ForeColor = Color.FromArgb(99, 140, 246);
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            WF.Label lb = sender as WF.Label;
            // The unselected colours are restored even when this tile is the current selection.
            lb.Parent.Parent.BackColor = Color.FromArgb(205, 205, 205);
            lb.ForeColor = Color.FromArgb(51, 51, 51);
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            WF.Label lb = sender as WF.Label;
            // Hover uses the same blue as the selected tile.
            lb.Parent.Parent.BackColor = Color.FromArgb(99, 140, 246);
            lb.ForeColor = Color.FromArgb(99, 140, 246);
        }

        private void PrintTemplate_Click(object sender, EventArgs e)
        {
            WF.Label lb = sender as WF.Label;
            // Clicking a tile selects its template and prints at once; CurPrintStyleIndex is left
            // unchanged.
            selectprinttemplate = lb.Tag as PrintTemplate;
            Btn_print_Click(null, null);
        }

        private void Btn_print_Click(object sender, EventArgs e)
        {
            if (selectprinttemplate != null)
            {
                PrintModel printmodel = new PrintModel();
                printmodel.path = selectprinttemplate.filepath;
                printmodel.data = data;
                printmodel.hideColumnsList = hideColumnsList;
                // This form closes before the viewer opens, so the viewer dialog is shown on its
                // own.
                this.Close();
                GrapeCity.ActiveReports12.Viewer.ActiveReports frm = new GrapeCity.ActiveReports12.Viewer.ActiveReports(printmodel);
                // Pressing Escape in the viewer disposes it, which ends its modal dialog.
                frm.KeyDown += (object o, KeyEventArgs arg) =>
                {
                    if (arg.KeyData == Keys.Escape)
                    {
                        frm.Dispose();
                    }
                };
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Size = new Size(1366, 768);
                frm.ShowInTaskbar = false;
                frm.MinimizeBox = false;
                // Only "1" disables row fixing; any other value leaves the viewer's default in
                // place.
                if (isRowFixHeight == "1")
                {
                    frm.RowFixEnable = false;
                }
                frm.Text = "模版：" + selectprinttemplate.name;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 处理键盘事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form and is consumed here.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            // Enter prints only when a template is selected; otherwise the key falls through to
            // the base handler.
            if (keyData == Keys.Return)
            {
                if (selectprinttemplate != null)
                {
                    Btn_print_Click(null, null);
                    return true;
                }
            }
            // Left and Right step the index and reselect, and the key then still goes on to the
            // base handler.
            if (keyData == Keys.Left)
            {
                if (selectprinttemplate != null)
                {
                    CurPrintStyleIndex--;
                    SelectPrintLabStyle(CurPrintStyleIndex);
                }
            }
            if (keyData == Keys.Right)
            {
                if (selectprinttemplate != null)
                {
                    CurPrintStyleIndex++;
                    SelectPrintLabStyle(CurPrintStyleIndex);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
