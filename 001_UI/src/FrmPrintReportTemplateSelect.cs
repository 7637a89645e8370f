/*
 * Lets the user pick one print template for a bill kind and open it in an ActiveReports viewer. On
 * load, a background task fetches the template list from the report service and resolves each
 * template's file path inside the program directory. It downloads each file there and keeps only
 * the templates whose path resolves and whose download succeeds. These become one clickable tile
 * each in the flow container, and the first tile is selected. Selection is held in tile colours
 * and in _template: the selected tile's border and label use green (30, 180, 152), the others
 * grey. Print closes this form and hands the chosen template's local path, with caller-set _data
 * and _hideColumnsList, to a modal viewer.
 */
using BLL;
using GrapeCity.ActiveReports12.Viewer.Model;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
namespace UI
{

    public class FrmPrintReportTemplateSelect : FormBase
    {
        /// <summary>
        /// Used both to fetch the template list and to download each template file.
        /// </summary>
        private PrintReport _printReport = new PrintReport();
        /// <summary>
        /// Report data passed unchanged to the viewer; the caller sets it before printing.
        /// </summary>
        public object _data { get; set; }

        /// <summary>
        /// Column list handed to the viewer with the data; it stays null unless the caller sets it.
        /// </summary>
        public List<string> _hideColumnsList { get; set; }
        /// <summary>
        /// Template behind the currently highlighted tile; it is null until a tile is selected, and
        /// printing does nothing while it is null.
        /// </summary>
        private PrintTemplate _template;

        /// <summary>
        /// Only templates whose file was downloaded, each with filepath rewritten to the absolute
        /// local path.
        /// </summary>
        private List<PrintTemplate> _templates;

        private int CurPrintStyleIndex { get; set; }

        /// <summary>
        /// Its hash code is the key sent to GetPrintTemplate, so it decides which templates are
        /// listed.
        /// </summary>
        private FlagBill _flagBill;

        public FrmPrintReportTemplateSelect(FlagBill flagBill)
        {
            this.InitializeComponent();
            _flagBill = flagBill;
        }
        private void FrmPrintReportTemplateSelect_Load(object sender, EventArgs e)
        {
            LoadTemplateData();
        }

        /// <summary>
        /// 加载模版
        /// </summary>
        public async void LoadTemplateData()
        {
            // The mask covers the form while the list is fetched and files are downloaded, and is
            // disposed only after the tiles are built.
            MaskPanel mask = new MaskPanel(this);

            // Service and file work runs on a thread-pool thread; the await resumes on the UI
            // thread, so BindData and the selection below can touch controls.
            _templates = await Task.Run(() =>
            {
                List<PrintTemplate> templates = new List<PrintTemplate>();
                BaseResult result = _printReport.GetPrintTemplate(_flagBill.GetHashCode());
                // A failed call or a non-empty first message leaves the list empty, so no tiles
                // are built.
                if (result.Success)
                {
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        templates = JsonConvert.DeserializeObject<List<PrintTemplate>>(result.Data.ToString());
                    }
                }
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                List<PrintTemplate> templatesNew = new List<PrintTemplate>();

                foreach (var item in templates)
                {
                    string fileFullPath = string.Empty;
                    if (!string.IsNullOrEmpty(basePath))
                    {
                        fileFullPath = ResolveTemplatePath(basePath, item.filepath);
                    }
                    // An empty path means the template could not be resolved inside the program
                    // directory; it is skipped with no download and no message.
                    if (fileFullPath.Length > 0)
                    {
                        // Cuts at the last backslash to get the folder, e.g. C:\App\Report\a.rdlx
                        // gives C:\App\Report, which is created before downloading into it.
                        string dirName = fileFullPath.Substring(0, fileFullPath.LastIndexOf("\\"));
                        if (!Directory.Exists(dirName))
                        {
                            Directory.CreateDirectory(dirName);
                        }
                        // On success the template's filepath changes from the service's relative
                        // form to the local absolute path that printing later opens.
                        if (_printReport.DownPaintTemplate(item, fileFullPath))
                        {
                            item.filepath = fileFullPath;
                            templatesNew.Add(item);
                        }
                        else
                        {
                            // A failed download shows one message for that template and drops it
                            // from the list.
                            using (Messages frm = new Messages(item.name + "下载失败", true))
                            {
                                frm.ShowDialog();
                            }
                        }
                    }
                }

                return templatesNew;
            });
            BindData();
            // The first tile is selected automatically only when at least one template survived.
            if (_templates.Count > 0)
            {
                SelectPrintLabStyle(0);
            }
            mask.Dispose();
        }
        /// <summary>
        /// 模版本地路径（限定在程序目录内）
        /// </summary>
        private static string ResolveTemplatePath(string basePath, string relativePath)
        {
            try
            {
                string root = Path.GetFullPath(basePath);
                // The trailing separator keeps a sibling folder such as C:\App2 from passing the
                // prefix test for C:\App.
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                // The two parts are joined by plain concatenation with no separator added;
                // GetFullPath then collapses any .. segments. Example: base C:\App\ with
                // Report/a.rdlx gives C:\App\Report\a.rdlx, which is returned; ../x.rdlx gives
                // C:\x.rdlx, outside the root, so an empty string is returned.
                string full = Path.GetFullPath(basePath + relativePath.Replace('/', '\\'));
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? full : string.Empty;
            }
            catch (Exception)
            {
                // Invalid path characters or a null relative path land here and also give an empty
                // string, which the caller treats as skip.
                return string.Empty;
            }
        }
        /// <summary>
        /// 选择纸张
        /// </summary>
        /// <param name="curStyleIndex"></param>
        public void SelectPrintLabStyle(int curStyleIndex)
        {
            // An index outside the container's children is reset to 0.
            if (curStyleIndex < 0 || curStyleIndex > this.container.Controls.Count - 1)
            {
                curStyleIndex = 0;
                this.CurPrintStyleIndex = 0;
            }
            // Any exception is swallowed, leaving the highlight and _template as they were at the
            // point of failure.
            try
            {
                Control control = this.container.Controls[0];
                

                // The selected tile is found by its green border. It and its green label go back
                // to grey before the new highlight, so at most one tile is green.
                XPanel panel = FormControlExtensions.Find<XPanel>(container.Controls, true).FirstOrDefault(a => a._BorderColor == Color.FromArgb(30, 180, 152));
                if (panel != null)
                {
                    panel._BorderColor = Color.FromArgb(224, 224, 224);
                    FormControlExtensions.Find<Label>(panel.Controls, true).FirstOrDefault(a => a.ForeColor == Color.FromArgb(30, 180, 152)).ForeColor = Color.FromArgb(94, 94, 94);
                }

                // Tiles built by BindData are XPanels, so this branch highlights the panel and its
                // first label and takes the template from the panel's Tag.
                if (control is XPanel)
                {
                    XPanel panelNew = control as XPanel;
                    panelNew._BorderColor = Color.FromArgb(30, 180, 152);

                    Label lblTag = FormControlExtensions.Find<Label>(panelNew.Controls, true).FirstOrDefault();
                    if (lblTag != null)
                    {
                        lblTag.ForeColor = Color.FromArgb(30, 180, 152);
                    }

                    _template = panelNew.Tag as PrintTemplate;
                }
                else if (control is Label)
                {
                    Label lblForceColor = control as Label;
                    lblForceColor.ForeColor = Color.FromArgb(30, 180, 152);
                    Control ctlParent = lblForceColor.Parent;
                    if (ctlParent != null)
                    {
                        if (ctlParent is XPanel)
                        {
                            XPanel ctlForceBorderColor = (ctlParent as XPanel);
                            ctlForceBorderColor._BorderColor = Color.FromArgb(30, 180, 152);
                            _template = ctlForceBorderColor.Tag as PrintTemplate;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 绑定模版
        /// </summary>
        private void BindData()
        {
            // Appends one tile per template; the FlowLayoutPanel places them, so no Location is
            // set on the panel.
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

                // The label covers most of the tile and so receives most clicks; it carries the
                // same Tag, though selection reads the template from its parent panel.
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

                // Panel and label share one handler, so clicking either selects the tile.
                panel.Click += xPanel1_Click;
                label.Click += xPanel1_Click;
                panel.Controls.Add(label);
                container.Controls.Add(panel);
            }
        }
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Esc关闭
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handling.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 选择切换打印模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xPanel1_Click(object sender, EventArgs e)
        {
            // Same highlight swap as SelectPrintLabStyle, applied to the clicked control. Clicking
            // a label turns it and its parent panel green and takes the template from the panel's
            // Tag.
            try
            {
                Control control = sender as Control;

                XPanel panel = FormControlExtensions.Find<XPanel>(container.Controls, true).FirstOrDefault(a => a._BorderColor == Color.FromArgb(30, 180, 152));
                if (panel != null)
                {
                    panel._BorderColor = Color.FromArgb(224, 224, 224);
                    FormControlExtensions.Find<Label>(panel.Controls, true).FirstOrDefault(a => a.ForeColor == Color.FromArgb(30, 180, 152)).ForeColor = Color.FromArgb(94, 94, 94);
                }

                if (control is XPanel)
                {
                    XPanel panelNew = control as XPanel;
                    panelNew._BorderColor = Color.FromArgb(30, 180, 152);

                    Label lblTag = FormControlExtensions.Find<Label>(panelNew.Controls, true).FirstOrDefault();
                    if (lblTag != null)
                    {
                        lblTag.ForeColor = Color.FromArgb(30, 180, 152);
                    }

                    _template = panelNew.Tag as PrintTemplate;
                }
                else if (control is Label)
                {
                    Label lblForceColor = control as Label;
                    lblForceColor.ForeColor = Color.FromArgb(30, 180, 152);
                    Control ctlParent = lblForceColor.Parent;
                    if (ctlParent != null)
                    {
                        if (ctlParent is XPanel)
                        {
                            XPanel ctlForceBorderColor = (ctlParent as XPanel);
                            ctlForceBorderColor._BorderColor = Color.FromArgb(30, 180, 152);
                            _template = ctlForceBorderColor.Tag as PrintTemplate;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///  取消打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_clean_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        ///  打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_print_Click(object sender, EventArgs e)
        {
            // Print is ignored until a tile has been selected.
            if (_template == null)
            {
                return;
            }

            if (this._template != null)
            {
                // The viewer gets the local file written during loading, not the service's
                // relative path.
                PrintModel model = new PrintModel
                {
                    path = this._template.filepath,
                    data = this._data,
                    hideColumnsList=_hideColumnsList
                };
                // This form closes before the viewer is shown modally, so the viewer stands on its
                // own.
                this.Close();
                GrapeCity.ActiveReports12.Viewer.ActiveReports frm = new GrapeCity.ActiveReports12.Viewer.ActiveReports(model);

                // Escape on the viewer disposes it.
                frm.KeyDown += (o, arg) =>
                {
                    if (arg.KeyData == Keys.Escape)
                    {
                        frm.Dispose();
                    }
                };
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Size = new System.Drawing.Size(1366, 768);
                frm.ShowInTaskbar = false;
                frm.MinimizeBox = false;

                frm.Text = "模版：" + this._template.name;
                frm.ShowDialog();
            }
        }
        #region --独立窗口--
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if it was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 660x500 form with title and close button on top, a scrolling 660x390
        /// flow container for the tiles, and a 60-pixel bottom bar holding Cancel and Print.
        /// </summary>
        private void InitializeComponent()
        {
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_print = new Utility.XLabel();
            this.btn_clean = new Utility.XLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.AccessibleName = "nolang";
            this.container.AutoScroll = true;
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.container.Location = new System.Drawing.Point(0, 50);
            this.container.Name = "container";
            this.container.Padding = new System.Windows.Forms.Padding(30, 10, 10, 10);
            this.container.Size = new System.Drawing.Size(660, 390);
            this.container.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblTitle.Location = new System.Drawing.Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(106, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "选择打印模板";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(610, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_print);
            this.panel1.Controls.Add(this.btn_clean);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 60);
            this.panel1.TabIndex = 3;
            // 
            // btn_print
            // 
            this.btn_print._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_print._Border = 0;
            this.btn_print._BorderColor = System.Drawing.Color.White;
            this.btn_print._ForeColor = System.Drawing.Color.White;
            this.btn_print._Radius = 15;
            this.btn_print.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_print.ForeColor = System.Drawing.Color.White;
            this.btn_print.Location = new System.Drawing.Point(540, 10);
            this.btn_print.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(110, 40);
            this.btn_print.TabIndex = 40;
            this.btn_print.Text = "打印";
            this.btn_print.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_print.Click += new System.EventHandler(this.Btn_print_Click);
            // 
            // btn_clean
            // 
            this.btn_clean._BackColor = System.Drawing.Color.Transparent;
            this.btn_clean._Border = 1;
            this.btn_clean._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_clean._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_clean._Radius = 15;
            this.btn_clean.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_clean.ForeColor = System.Drawing.Color.White;
            this.btn_clean.Location = new System.Drawing.Point(420, 10);
            this.btn_clean.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_clean.Name = "btn_clean";
            this.btn_clean.Size = new System.Drawing.Size(110, 40);
            this.btn_clean.TabIndex = 39;
            this.btn_clean.Text = "取消";
            this.btn_clean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clean.Click += new System.EventHandler(this.Btn_clean_Click);
            // 
            // FrmPrintReportTemplateSelect
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(660, 500);
            this.Controls.Add(this.container);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel1);
            this.Name = "FrmPrintReportTemplateSelect";
            this.Text = "FrmPrintReportTemplateSelect";
            this.Load += new System.EventHandler(this.FrmPrintReportTemplateSelect_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        /// <summary>
        /// Holds the template tiles; SelectPrintLabStyle and the click handler search it for the
        /// green tile.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Panel panel1;
        private Utility.XLabel btn_print;
        private Utility.XLabel btn_clean;
        #endregion
    }
}
