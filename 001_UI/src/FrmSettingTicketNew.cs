/*
 * Lets the user configure ticket templates for five ticket kinds, chosen by tabs: printer, paper
 * width, print counts, header and footer text and pictures, and which fields are shown, with a
 * live preview built from labels in the canvas flow panel. A tab click loads the stored record for
 * its template id into _template and copies its printer settings to the controls. It then rebinds
 * the template combo, whose selection handler renders either a local sample ticket (BuildControls,
 * then FillControls) or an online template's JSON layout (ViewOnlineTemplate). Preview labels are
 * named "xp_" plus a field name, and every edit handler finds its label by that name. Saving walks
 * the visible preview labels to rebuild the attribute list and writes it together with the printer
 * settings. Test printing, import, export and online template refresh are separate entry points
 * that reuse the same template state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using UI.Properties;
using Utility;

namespace UI
{
    public partial class FrmSettingTicketNew : FormBase
    {
        /// <summary>
        /// Binds to the Windows spooler function that makes the named printer the user's default
        /// printer. PrintName_SelectedIndexChanged calls it on every printer selection and ignores
        /// the boolean it returns.
        /// </summary>
        [DllImport("winspool.drv")]
        public static extern bool SetDefaultPrinter(string Name);//设置默认打印机

        /// <summary>
        /// Starts at the value that TabType_Click and BuildControls pair with tab1, which the
        /// designer draws as the highlighted tab, so the first load matches the visible tab. It is
        /// the Id for every BLL Get, the Identifier for list queries and saves, and the selector of
        /// the sample list in BuildControls.
        /// </summary>
        private string templateId = "100"; //模板Id
        private string templateName = "结账单模板"; //模板名称
        /// <summary>
        /// Set together with templateId and templateName in TabType_Click. It filters the combo's
        /// template list, picks the sample print path in btnPrintTest_Click, selects the online
        /// fetch, and must equal an imported template's Type.
        /// </summary>
        private int templateType = 1; //模板类型
        /// <summary>
        /// Stored record for the current templateId, reloaded on load, tab change, paper width
        /// change and preview. ReadTemplate copies its printer settings and FillControls applies
        /// its Attribute JSON to the preview. It is null when nothing is stored for the id, and
        /// both methods then leave the controls as they are.
        /// </summary>
        private Model.Ts_Print_Template _template;
        /// <summary>
        /// Data source of cmbTemplate, mixing local entries (flag_online 0) and online ones
        /// (flag_online 1). Every lookup into it compares both Id and flag_online.
        /// </summary>
        private List<Model.Ts_Print_Template> _templteList = new List<Model.Ts_Print_Template>();

        /// <summary>
        /// Parsed layout of the selected online template, filled from its Attribute JSON by the
        /// combo handler or the refresh button and read by ViewOnlineTemplate.
        /// </summary>
        private List<Model.Other.PrintTemplateOnlineAttr> _onlineTempAttrs = new List<Model.Other.PrintTemplateOnlineAttr>();
        /// <summary>
        /// Last entry chosen in cmbTemplate. BindPrintTemplate with IsFirstLoad false uses its Id
        /// and flag_online to reselect the same entry after the list has been rebuilt.
        /// </summary>
        private Model.Ts_Print_Template _selectedITemtemplate;
        public FrmSettingTicketNew()
        {
            InitializeComponent();
            Name = "FrmSettingTicketNew";
        }

        /// <summary>
        /// Runs when the form loads, and the order matters. The two value lists are bound first so
        /// that ReadTemplate can select stored values through ValueMember. The printer list is
        /// filled next. Only then is the record read and the combo bound, and the binding triggers
        /// the first preview.
        /// </summary>
        private void FrmPrintTemplateTicket_Load(object sender, EventArgs e)
        {
            // The display text is the Key and the value is the Value string. ReadTemplate selects
            // by that string and btnSave_Click stores it as Style.
            var data = new ArrayList { new DictionaryEntry("驱动打印", "1"), new DictionaryEntry("免驱动打印", "2"), new DictionaryEntry("不打印", "0") };
            this.printStyle.DataSource = data;
            this.printStyle.DisplayMember = "Key";
            this.printStyle.ValueMember = "Value";

            // Only 58 and 80 are offered. BuildControls and ViewOnlineTemplate map every value
            // other than "76" or "80" to the narrow canvas, so 58 lands there.
            var dataWidth = new ArrayList { new DictionaryEntry("58mm纸", "58"), new DictionaryEntry("80mm纸", "80") };
            this.printPaperWidth.DataSource = dataWidth;
            this.printPaperWidth.DisplayMember = "Key";
            this.printPaperWidth.ValueMember = "Value";

            try
            {
                // Name of the system default printer, read from a fresh PrintDocument before the
                // list is bound so that it can be reselected afterwards.
                var defaultPrinter = new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName;
                List<string> ints = new List<string>();//创建集合
                System.Printing.LocalPrintServer localPrintServer = new System.Printing.LocalPrintServer();
                // Only local queues are listed, and their names become the combo items.
                // PrintName_SelectedIndexChanged repeats the same lookup by name to read the port.
                System.Printing.PrintQueueCollection queues = localPrintServer.GetPrintQueues(new[] { System.Printing.EnumeratedPrintQueueTypes.Local });
                foreach (System.Printing.PrintQueue pq in queues)
                {
                    ints.Add(pq.Name);
                }
                this.printName.DataSource = ints;
                // Setting Text on a DropDownList combo selects the item with that text. The
                // default printer therefore becomes the selection, which raises
                // SelectedIndexChanged and fills the port box for it.
                printName.Text = defaultPrinter;
            }
            catch (System.Exception ex)
            {
                // If queue enumeration throws, the user is told to install a printer and the
                // method returns. No template is read, the template combo stays unbound and the
                // preview stays empty.
                Log.Error("厨打小票获取打印机错误" + ex.Message + ex.StackTrace);
                using (Messages win = new Messages("获取打印机失败，请先安装打印机（驱动）", false))
                {
                    win.ShowDialog();
                    return;
                }
            }

            // FirstOrDefault leaves _template null when no record exists for the id. ReadTemplate
            // and FillControls both check for that.
            _template = new BLL.Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            ReadTemplate();
            BindPrintTemplate();
        }

        /// <summary>
        /// Rebuilds the template combo from the store for the current identifier and type. With
        /// IsFirstLoad true it selects the entry the saved record points to and renders it. With
        /// false it tries to keep the user's previous selection, as needed after a dropdown
        /// refresh.
        /// </summary>
        private void BindPrintTemplate(bool IsFirstLoad = true)
        {
            // The handler is detached while DataSource is cleared and reassigned, because each of
            // those steps changes the selected index. Left attached, it would render a preview for
            // a transient or empty selection.
            this.cmbTemplate.SelectedIndexChanged -= CmbTemplate_SelectedIndexChanged;
            this.cmbTemplate.DataSource = null;
            BLL.Ts_Print_TemplateBLL Ts_Print_TemplateBLL = new BLL.Ts_Print_TemplateBLL();
            _templteList = Ts_Print_TemplateBLL.QueryJzdList(new { Identifier = templateId, Type = templateType });
            this.cmbTemplate.ValueMember = "id";
            this.cmbTemplate.Tag = "Identifier";
            this.cmbTemplate.DisplayMember = "name";
            this.cmbTemplate.DataSource = _templteList;
            this.cmbTemplate.SelectedIndexChanged += CmbTemplate_SelectedIndexChanged;


            // Read again here so that the match below uses the record as currently stored.
            // _template can differ from it, for example after an import that was not saved.
            var currentTemplate = Ts_Print_TemplateBLL.Get(new { Id = templateId }).FirstOrDefault();

            if (IsFirstLoad)
            {
                // Prefers the entry whose Id equals the saved id_online with the same flag_online,
                // which is the template last saved for this kind. If nothing matches, because
                // there is no saved record or that online entry is no longer in the list, it falls
                // back to the first local entry.
                var yl = _templteList.FirstOrDefault(s => s.Id == currentTemplate?.id_online && s.flag_online == currentTemplate?.flag_online);
                if (yl == null)
                {
                    yl = _templteList.FirstOrDefault(s => s.flag_online == 0);
                }
                this.cmbTemplate.SelectedItem = yl;
                // Called directly because assigning SelectedItem raises the event only when the
                // index actually changes. The explicit call guarantees a preview for the current
                // selection; when the index did change, the preview is simply built twice.
                CmbTemplate_SelectedIndexChanged(null, null);
                return;
            }
            // Restores the previous selection by Id and flag_online. If that entry is gone, the
            // selection becomes null, and when the index changes the handler falls back to the
            // local preview.
            this.cmbTemplate.SelectedItem = _templteList.FirstOrDefault(s => s.Id == _selectedITemtemplate?.Id && s.flag_online == _selectedITemtemplate?.flag_online); ;
        }

        /// <summary>
        /// Routes the preview by the selected entry's flag_online. A value of 1 shows the refresh
        /// button and renders the online JSON layout. Any other value, including no selection at
        /// all, hides the button and rebuilds the local sample preview.
        /// </summary>
        private void CmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedITemtemplate = this.cmbTemplate.SelectedItem as Model.Ts_Print_Template;
            if (_selectedITemtemplate?.flag_online == 1)
            {
                btnReflesh.Visible = true;
                // Attribute of an online entry holds the whole layout as JSON: a list of sections,
                // each with rows, each row with components. ViewOnlineTemplate walks it in exactly
                // that nesting.
                _onlineTempAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_selectedITemtemplate.Attribute);
                ViewOnlineTemplate();
            }
            else
            {
                btnReflesh.Visible = false;
                BuildControls();
            }
        }


        /// <summary>
        /// 渲染在线模板
        /// </summary>
        private void ViewOnlineTemplate()
        {
            // Clears the previous preview. Each control below is appended in order to the canvas
            // flow panel, which starts a new line when the current line has no room left.
            canvas.Controls.Clear();
            var w = printPaperWidth.SelectedValue?.ToString();

            // Maps paper width to canvas width at four pixels per millimetre: 76 gives 304 and 80
            // gives 320. Any other value, including 58 or no selection, gives 232 (58 × 4).
            if (w == "76")
            {
                canvas.Width = 304;
            }
            else if (w == "80")
            {
                canvas.Width = 320;
            }
            else
            {
                canvas.Width = 232;
            }

            // Widens the scroll panel by the system scroll bar width so that a vertical scroll bar
            // does not cover the right edge of the canvas.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            // Usable width inside the canvas's 10-pixel padding on each side, for example 232 − 20
            // = 212 on the narrow paper. All widths below are fractions of it.
            var tempWidth = canvas.Width - 20;
            foreach (var item in _onlineTempAttrs)
            {
                foreach (var point in item.rows)
                {
                    foreach (var data in point.components)
                    {
                        if (data.type == "text")
                        {
                            if (data.isShow)
                            {
                                // Font and height grow with the numeric fontSize: the font is 14 +
                                // 2·size pixels and the label is 20 + 3·size pixels high, so
                                // fontSize "2" gives an 18-pixel font on a 26-pixel label. A
                                // missing fontSize uses size 1 for the height (23) but a plain
                                // 14-pixel font. Size 4 switches to bold.
                                int lineHeight = 14;
                                int size = int.Parse(data.valueStyle?.fontSize ?? "1");
                                lineHeight += size * 2;
                                int bighHeight = 20 + size * 3;
                                // A component width of 0 means full width. Otherwise it is a
                                // percentage of the usable width, for example 50 on a 212-pixel
                                // canvas gives 106, so two such components can share one line.
                                double width = data.width == 0 ? tempWidth : (tempWidth * (data.width * 1.0 / 100));
                                // Custom-content components get an auto-sized label instead of the
                                // fixed width. The loop continues after adding it so that the
                                // fixed-size label below is not added as well.
                                if (data.label == "自定义内容")
                                {
                                    //BUG4885:在线模板下打印小票，数据出来不齐全
                                    Label labelCustom = new Label
                                    {
                                        AutoSize = true,
                                        Margin = new Padding(0, point.blankNumber, 0, 0),
                                        Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(data.valueStyle?.fontSize) ? 14 : lineHeight, size == 4 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                        ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                                        TextAlign = data.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : data.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : data.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                        Name = "xp_" + data.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                        Text = data.value
                                    };

                                    canvas.Controls.Add(labelCustom);
                                    continue;
                                }
                                // Alignment maps "" and "left" to left and "center" to centre. Any
                                // other value ends up right-aligned, including a missing
                                // valueStyle whose align is then null. The name strips '#', '{'
                                // and '}' from the placeholder, so "#{name}" becomes "xp_name".
                                Label labelText = new Label
                                {
                                    Size = new Size(System.Convert.ToInt32(width), bighHeight),
                                    Margin = new Padding(0, point.blankNumber, 0, 0),
                                    Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(data.valueStyle?.fontSize) ? 14 : lineHeight, size == 4 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                    ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                                    TextAlign = data.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : data.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : data.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                    Name = "xp_" + data.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                    Text = data.value
                                };

                                canvas.Controls.Add(labelText);
                            }
                        }
                        else if (data.type == "gridShowChildren")
                        {
                            // A table component renders as a header row panel, then a one-pixel
                            // grey rule, then one panel per body row. Each of these is the full
                            // usable width, whatever the component's own width.
                            FlowLayoutPanel flowCell = new FlowLayoutPanel()
                            {
                                Size = new System.Drawing.Size(data.width == 0 ? tempWidth : tempWidth, 20),
                                Margin = new Padding(0, point.blankNumber, 0, 0),
                            };

                            // Header cells come from the first thead row. Each cell's width is its
                            // share of the summed header widths, floored: widths 2, 1 and 1 on 212
                            // pixels give 106, 53 and 53. A cell width of "0" takes the full
                            // usable width.
                            foreach (var cellSet in data.thead.tableRowSet[0].columnSet)
                            {
                                var cellWidth = System.Convert.ToInt32(Math.Floor(tempWidth * (float.Parse(cellSet.width) / data.thead.tableRowSet[0].columnSet.Sum(s => float.Parse(s.width)))));
                                int lineHeight = 14;
                                // Header cells use the component's valueStyle for the font size,
                                // with the same 14 + 2·size and 20 + 3·size rule as text
                                // components, and they are never bold.
                                int size = int.Parse(data.valueStyle?.fontSize ?? "1");
                                lineHeight += size * 2;
                                int bighHeight = 20 + size * 3;
                                Label label = new Label
                                {
                                    AutoSize = false,
                                    Size = new Size(int.Parse(cellSet.width) == 0 ? tempWidth : cellWidth, bighHeight),
                                    Margin = new Padding(0),
                                    Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(data.valueStyle?.fontSize) ? 14 : lineHeight, FontStyle.Regular, GraphicsUnit.Pixel),
                                    ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                                    TextAlign = cellSet.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : cellSet.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : cellSet.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                    Name = "xp_" + cellSet.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                    Text = cellSet.value
                                };
                                flowCell.Controls.Add(label);
                            }

                            canvas.Controls.Add(flowCell);

                            FlowLayoutPanel fp = new FlowLayoutPanel()
                            {
                                BackColor = Color.FromArgb(0xE4, 0xE4, 0xE4),
                                Margin = new Padding(0),
                                Location = new Point(0, 1),
                                Size = new Size(tempWidth, 1),
                                Visible = true
                            };
                            canvas.Controls.Add(fp);

                            // Body cells use their own valueStyle for font and alignment, but
                            // their widths are divided by the header's total. Body columns
                            // therefore line up with the header columns.
                            foreach (var row in data.tbody.tableRowSet)
                            {
                                FlowLayoutPanel flowRow = new FlowLayoutPanel()
                                {
                                    Size = new System.Drawing.Size(data.width == 0 ? tempWidth : tempWidth, 20),
                                };

                                foreach (var cellSet in row.columnSet)
                                {
                                    // Hidden cells are skipped. The row height is overwritten by
                                    // each visible cell in turn, so the last visible cell's font
                                    // size decides the height of the whole row.
                                    if (cellSet.isShow)
                                    {
                                        var cellWidth = System.Convert.ToInt32(Math.Floor(tempWidth * (float.Parse(cellSet.width) / data.thead.tableRowSet[0].columnSet.Sum(s => float.Parse(s.width)))));
                                        int lineHeight = 14;
                                        int size = int.Parse(cellSet.valueStyle?.fontSize ?? "1");
                                        lineHeight += size * 2;
                                        int bighHeight = 20 + size * 3;
                                        flowRow.Size = new System.Drawing.Size(flowRow.Width, bighHeight);
                                        Label label = new Label
                                        {
                                            AutoSize = false,
                                            Size = new Size(int.Parse(cellSet.width) == 0 ? tempWidth : cellWidth, bighHeight),
                                            Margin = new Padding(0),
                                            Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(cellSet.valueStyle?.fontSize) ? 14 : lineHeight, FontStyle.Regular, GraphicsUnit.Pixel),
                                            ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                                            TextAlign = cellSet.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : cellSet.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : cellSet.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                            Name = "xp_" + cellSet.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                            Text = cellSet.value
                                        };
                                        flowRow.Controls.Add(label);
                                    }
                                }


                                // A row whose cells are all hidden adds nothing to the preview.
                                if (flowRow.Controls.Count > 0)
                                {
                                    canvas.Controls.Add(flowRow);
                                }
                            }
                        }
                        else if (data.type == "logo" || data.type == "img")
                        {
                            // An image is drawn only when it is shown and its placeholder is not
                            // empty, because the placeholder is the location passed to LoadAsync.
                            // The picture loads in the background into a stretched picture box
                            // inside a full-width panel 40 pixels high.
                            if (data.isShow && !string.IsNullOrEmpty(data.placeholder))
                            {
                                string align = data.valueStyle?.align;
                                int x = 0;
                                int y = 0;
                                PictureBox picBox = new PictureBox();
                                picBox.SizeMode = PictureBoxSizeMode.StretchImage;
                                if (string.IsNullOrEmpty(align) || align == "left")
                                {
                                    x = 0;
                                    y = 0;
                                }
                                else if (align == "center")
                                {
                                    x = (tempWidth - picBox.Width) / 2;
                                    y = 0;
                                }
                                else if (align == "right")
                                {
                                    x = tempWidth - picBox.Width;
                                    y = 0;
                                }

                                Panel logoPanel = new Panel { Margin = new Padding(0, point.blankNumber, 0, 0) };
                                logoPanel.Width = tempWidth;
                                logoPanel.Height = 40;


                                picBox.LoadAsync(data.placeholder);

                                picBox.Location = new Point(x, y);
                                logoPanel.Controls.Add(picBox);
                                canvas.Controls.Add(logoPanel);
                            }
                        }

                    }

                    // After all of a row's components, showLine appends the same one-pixel grey
                    // rule used under table headers.
                    if (point.showLine)
                    {
                        FlowLayoutPanel fp = new FlowLayoutPanel()
                        {
                            BackColor = Color.FromArgb(0xE4, 0xE4, 0xE4),
                            Margin = new Padding(0),
                            Location = new Point(0, 1),
                            Size = new Size(tempWidth, 1),
                            Visible = true
                        };
                        canvas.Controls.Add(fp);
                    }
                }
            }
        }

        /// <summary>
        /// 把模板中对应的值赋值给设置页
        /// </summary>
        private void ReadTemplate()
        {
            // Nothing changes when no record is stored, so the controls keep their designer values
            // or the values loaded before.
            if (_template != null)
            {
                // Style is stored as the same string that the printStyle list uses as its Value,
                // so SelectedValue can match it directly.
                printStyle.SelectedValue = _template.Style;
                printPort.Text = _template.Port;
                printParam.Text = _template.Param;
                printName.Text = _template.PrintName == "" ? null : _template.PrintName;
                // Count, Blank and Sleep are numbers in the record and become text for the boxes.
                // printCount and printBlank accept only digits through TxtValue_KeyPress.
                printCount.Text = _template.Count.ToString();
                printBlank.Text = _template.Blank.ToString();
                printSleep.Text = _template.Sleep.ToString();
                // The list Values are strings such as "80", so Size is converted with ToString; an
                // int would match no item and leave the width unchanged.
                printPaperWidth.SelectedValue = _template.Size.ToString();
            }
        }

        /// <summary>
        /// 根据选择的纸宽度，重新构建预览元素
        /// </summary>
        private void BuildControls()
        {
            // Rebuilds the local sample preview. Labels come from a hard-coded sample list for the
            // current templateId, and FillControls then overlays the stored attributes. The
            // refresh button is moved to suit each canvas width.
            canvas.Controls.Clear();
            string w = printPaperWidth.SelectedValue?.ToString();
            if (w == "76")
            {
                canvas.Width = 304;
                btnReflesh.Location = new System.Drawing.Point(220, 11);
            }
            else if (w == "80")
            {
                canvas.Width = 320;
                btnReflesh.Location = new System.Drawing.Point(236, 11);
            }
            else
            {
                canvas.Width = 232;
                btnReflesh.Location = new System.Drawing.Point(180, 6);
            }
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            // As in ViewOnlineTemplate, the usable width leaves out 20 pixels of canvas padding.
            // The sample widths below are fractions of it.
            var tempWidth = canvas.Width - 20;

            // The list stays empty for an unknown id, which leaves an empty preview that
            // btnSave_Click refuses to save.
            var dataSourceList = new List<Model.DataSourceModel>();
            // 结账单
            if (templateId == "100")
            {
                // Each entry becomes one label named "xp_" plus its field. Entries without a
                // field, such as rules and sample dishes, are named "xp_", which btnSave_Click
                // skips, so they exist only in the preview. Widths place several entries on one
                // line: on 212 pixels, 0.6 gives 127 and 212 − 127.2 truncates to 84, together
                // 211, so the pair fits side by side.
                dataSourceList = new List<Model.DataSourceModel> {
                    new Model.DataSourceModel() { name="", field="headpic" },
                    new Model.DataSourceModel() { name="结账单", field="head",fontsize =20 ,textalign=1 },
                    new Model.DataSourceModel() { name="—示范餐厅中心店", field="head1" ,fontsize =16 ,textalign=1 },
                    new Model.DataSourceModel() { name="", field="head2" ,fontsize =16 ,textalign=1 },
                    new Model.DataSourceModel() { name="", field="head3",fontsize =16 ,textalign=1 },
                    new Model.DataSourceModel() { name="桌/牌号:A001",field="paihao",width =(int)(tempWidth * 0.6)},
                    new Model.DataSourceModel() { name="堂食", field="flag_type",width =(int)(tempWidth - tempWidth * 0.6)},
                    new Model.DataSourceModel() { name="人数: 2", field="dinnerrs"},
                    new Model.DataSourceModel() { name="单号: 1000200126111502136199", field="dh"},
                    new Model.DataSourceModel() { name="收银员: 张三", field="mc_jbr"},
                    new Model.DataSourceModel() { name="时间:2020-10-31 13:35:21", field="rq"},
                    new Model.DataSourceModel() { name="会员: 无", field="hy"},
                    new Model.DataSourceModel() { name="整单备注:无", field="head_bz"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="商品",field="mc",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="数量", field="sl",width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="金额", field="je",width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="手撕包菜",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="1",width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="24.00",width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(常规; 微辣; 加蒜; 加底)",field="body_bz1"},
                    new Model.DataSourceModel() { name="金汤肥牛",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="1",width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="39.00",width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(备注: 少放点油)",field="body_bz4"},
                    new Model.DataSourceModel() { name="五常大米饭" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="2",width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="0.00",width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(赠送)",field="body_bz5"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="合计数量 4" ,field="sl_total",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="合计金额 63.00" ,field="je_total",width=(int)(tempWidth - tempWidth * 0.5),textalign=2},
                    new Model.DataSourceModel() { name="优惠金额 10.00" ,field="je_yh",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="应付金额 53.00" ,field="je_ys",width=(int)(tempWidth - tempWidth * 0.5),textalign=2},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="付款",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="现金 100.00", field="pay_type" ,width=(int)(tempWidth - tempWidth * 0.5),textalign=2},
                    new Model.DataSourceModel() { name="找零 47.00", field="je_zh",textalign=2},
                    new Model.DataSourceModel() { name="储值卡余额：0.00",width =(int)(tempWidth * 0.5), field="hy_czkye"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="谢谢惠顾!",field="foot1" },
                    new Model.DataSourceModel() { name="" ,field="foot2"},
                    new Model.DataSourceModel() { name="" ,field="foot3"},
                    new Model.DataSourceModel() { name="" , field="footpic"},
            };
            }
            // 预结单
            else if (templateId == "200")
            {
                // Same shape as the previous list, but without the dh line and the payment lines
                // (pay_type, je_zh, hy_czkye). That is why TabType_Click hides hy_czkye for this
                // kind.
                dataSourceList = new List<Model.DataSourceModel> {
                    new Model.DataSourceModel() { name="",field="headpic" },
                    new Model.DataSourceModel() { name="预结单", field="head" ,fontsize =20,textalign=1},
                    new Model.DataSourceModel() { name="—示范餐厅中心店" , field="head1",fontsize =16,textalign=1},
                    new Model.DataSourceModel() { name="", field="head2",fontsize =16,textalign=1},
                    new Model.DataSourceModel() { name="", field="head3",fontsize =16,textalign=1},
                    new Model.DataSourceModel() { name="桌/牌号:A001",field="paihao",width =(int)(tempWidth * 0.6)},
                    new Model.DataSourceModel() { name="堂食",field="flag_type",width =(int)(tempWidth - tempWidth * 0.6)},
                    new Model.DataSourceModel() { name="人数: 2" ,field="dinnerrs"},
                    new Model.DataSourceModel() { name="收银员: 张三", field="mc_jbr"},
                    new Model.DataSourceModel() { name="下单时间:2020-10-31 13:35:21",field="rq"},
                    new Model.DataSourceModel() { name="会员: 无", field="hy"},
                    new Model.DataSourceModel() { name="整单备注:无", field="head_bz"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="商品",field="mc" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="数量",field="sl" ,width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="金额",field="je" ,width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="手撕包菜" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="1" ,width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="24.00",width=(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(常规; 微辣; 加蒜; 加底)",field="body_bz1"},
                    new Model.DataSourceModel() { name="金汤肥牛",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="1",width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="39.00",width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(备注: 少放点油)",field="body_bz4"},
                    new Model.DataSourceModel() { name="五常大米饭",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="2",width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="0.00",width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(赠送)" ,field="body_bz5"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="合计数量 4",field="sl_total" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="合计金额 63.00",field="je_total" ,width=(int)(tempWidth - tempWidth * 0.5),textalign=2},
                    new Model.DataSourceModel() { name="优惠金额 10.00", field="je_yh",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="应付金额 53.00",field="je_ys" ,width=(int)(tempWidth - tempWidth * 0.5),textalign=2},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="谢谢惠顾!" ,field="foot1"},
                    new Model.DataSourceModel() { name="" ,field="foot2"},
                    new Model.DataSourceModel() { name="" ,field="foot3"},
                    new Model.DataSourceModel() { name="" , field="footpic"},
            };
            }
            // 外卖单
            else if (templateId == "300")
            {
                // This list has no head2, head3 or seat, guest, member or note fields. The
                // matching text boxes and checkboxes find no preview label, and their handlers
                // then do nothing. The sample order and delivery lines have no field and are never
                // saved.
                dataSourceList = new List<Model.DataSourceModel> {
                    new Model.DataSourceModel() { name="",field="headpic" },
                    new Model.DataSourceModel() { name="#001美团外卖", field="head",fontsize =20,textalign=1 },
                    new Model.DataSourceModel() { name="—示范餐厅中心店" , field="head1",fontsize =16 ,textalign=1},
                    new Model.DataSourceModel() { name="单号: 1000200126111502136199", field="dh" },
                    new Model.DataSourceModel() { name="时间:2020-10-31 13:35:21" , field="rq"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="商品", field="mc" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="数量" ,field="sl" ,width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="金额" ,field="je" ,width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="手撕包菜" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="1" ,width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="24.00" ,width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(常规; 微辣; 加蒜; 加底)" ,field="body_bz1"},
                    new Model.DataSourceModel() { name="金汤肥牛",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="1" ,width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="39.00" ,width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(备注: 少放点油)",field="body_bz4"},
                    new Model.DataSourceModel() { name="五常大米饭",width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="2" ,width =(int)(tempWidth * 0.2),textalign=2},
                    new Model.DataSourceModel() { name="0.00" ,width =(int)(tempWidth - tempWidth * 0.7),textalign=2},
                    new Model.DataSourceModel() { name="(赠送)" ,field="body_bz5"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="[百亿补贴]" , width=tempWidth },
                    new Model.DataSourceModel() { name="[大额红包]", width=tempWidth  },
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="合计数量 4" ,field="sl_total" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="合计金额 63.00" ,field="je_total",width=(int)(tempWidth - tempWidth * 0.5),textalign=2},
                    new Model.DataSourceModel() { name="优惠金额 10.00" ,field="je_yh",width=tempWidth},
                    new Model.DataSourceModel() { name="应付金额 53.00"  ,field="je_ys" ,width=(int)(tempWidth - tempWidth * 0.5)},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="付款 53.00",width =(int)(tempWidth * 0.5) },
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="XX区XX街XX小区XX室" , width=tempWidth },
                    new Model.DataSourceModel() { name="李四" , width=(int)(tempWidth * 0.5) },
                    new Model.DataSourceModel() { name="156XXXX6666", width=(int)(tempWidth * 0.5)  },
                    new Model.DataSourceModel() { name="MM-DD HH:mm 送达", width=tempWidth  },
                    new Model.DataSourceModel() { name="不要放葱", width=tempWidth  },
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="谢谢惠顾!" ,field="foot1"},
                    new Model.DataSourceModel() { name="",field="foot2"},
                    new Model.DataSourceModel() { name="" ,field="foot3"},
                    new Model.DataSourceModel() { name="" , field="footpic"},
            };
            }
            // 交班单
            else if (templateId == "400")
            {
                // Several entries here reuse a field (rq, je_yh, je_ys, je_qm, foot1). Find by
                // name returns the first of them, and saving writes one attribute per visible
                // label, repeating those Field values. This list has no footpic entry.
                dataSourceList = new List<Model.DataSourceModel> {
                    new Model.DataSourceModel() { name="",field="headpic" },
                    new Model.DataSourceModel() { name="收银交班清单", field="head" ,fontsize =20,textalign=1},
                    new Model.DataSourceModel() { name="打印时间: 2020-10-31 13:35:21" ,field="rq"},
                    new Model.DataSourceModel() { name="门店: 示范餐厅中心店",field="rq"},
                    new Model.DataSourceModel() { name="操作员: Boss", field="rq"},
                    new Model.DataSourceModel() { name="当班时间: 2020-10-30 13:35:21", field="rq"},
                    new Model.DataSourceModel() { name="交班时间: 2020-10-31 13:35:21",field="rq"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="销售总数量: 0",field="je_pre"},
                    new Model.DataSourceModel() { name="销售金额: 0", field="je_yh" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name=" 笔数: 0",field="je_ys",width =(int)(tempWidth - tempWidth * 0.5),textalign=0},
                    new Model.DataSourceModel() { name="其中明细" ,field="je_qm"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="充值总金额: 8.00",field="je_yh" ,width =(int)(tempWidth * 0.5)},
                    new Model.DataSourceModel() { name=" 笔数: 8" ,field="je_ys",width =(int)(tempWidth - tempWidth * 0.5),textalign=0},
                    new Model.DataSourceModel() { name="其中充值明细" ,field="je_qm"},
                    new Model.DataSourceModel() { name="     现金: 8.00"  ,field="je_qm"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="现金缴款: 8.00" ,field="foot1"},
                    new Model.DataSourceModel() { name="银行卡缴款: 0.00",field="foot1"},
                    new Model.DataSourceModel() { name="微信缴款: 0.00" ,field="foot1"},
                    new Model.DataSourceModel() { name="支付宝缴款: 0.00" ,field="foot1"},
            };
            }

            // 会员充值单
            else if (templateId == "500")
            {
                // Like the previous list, it reuses fields (rq, hy, foot1) and has no footpic
                // entry.
                dataSourceList = new List<Model.DataSourceModel> {
                    new Model.DataSourceModel() { name="",field="headpic" },
                    new Model.DataSourceModel() { name="会员充值单", field="head" ,fontsize =20,textalign=1},
                    new Model.DataSourceModel() { name="时间: 2020-10-31 13:35:21",field="rq"},
                    new Model.DataSourceModel() { name="操作员: Boss", field="rq"},
                    new Model.DataSourceModel() { name="单号: 1000210918101013044194",field="hy"},
                    new Model.DataSourceModel() { name="会员姓名: 张三" , field="hy"},
                    new Model.DataSourceModel() { name="会员电话: 135XXXXXXXX" ,field="head_bz"},
                    new Model.DataSourceModel() { name="会员卡号: 10000", field="mc"},
                    new Model.DataSourceModel() { name="会员折扣: 0.8折", field="sl"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="充值前余额: 4.00" , field="je_pre"},
                    new Model.DataSourceModel() { name="充值金额: 20.00", field="je_cz"},
                    new Model.DataSourceModel() { name="赠送金额: 0.00", field="je_ys"},
                    new Model.DataSourceModel() { name="充值后余额: 24.00",field="je_qm"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="现金: 20.00" ,field="foot1"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
                    new Model.DataSourceModel() { name="谢谢惠顾!",field="foot1"},
                    new Model.DataSourceModel() { name="----------------------------------------------------------------------------------"},
            };
            }

            // OrderBy is stable, so entries with equal sort values keep their list order. None of
            // the lists above set sort.
            foreach (var item in dataSourceList.OrderBy(t => t.sort))
            {
                // A zero width means full usable width and a zero font size means 14 pixels. A
                // textalign of 0 maps to left, 1 to centre, and anything else to right.
                Label l = new Label
                {
                    Size = new Size(item.width == 0 ? tempWidth : item.width, 20),
                    Margin = new Padding(0),
                    Font = new Font(PublicUtil.DefaultFontName, item.fontsize == 0 ? 14 : item.fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                    TextAlign = item.textalign == 0 ? ContentAlignment.MiddleLeft : item.textalign == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                    Name = "xp_" + item.field,
                    Text = item.name
                };

                string msg = l.Text;
                // The fixed 20-pixel height is replaced by the measured height of the text in the
                // label's font, so larger headings get taller rows.
                SizeF size = CreateGraphics().MeasureString(msg, l.Font);
                l.Height = (int)Math.Round(size.Height);

                // Empty samples such as headpic, head2 and foot2 stay in the canvas but hidden.
                // Later edits, uploads and FillControls can then find them by name and show them.
                if (string.IsNullOrEmpty(l.Text))
                {
                    l.Visible = false;
                }
                canvas.Controls.Add(l);
            }

            // The stored attributes are applied last, so they override the sample texts,
            // alignments and visibility.
            FillControls();
        }

        /// <summary>
        /// Overlays the stored template attributes on the editing controls and the preview. Editing
        /// controls are set first, and their handlers are called directly to push the values into
        /// the preview. Pictures, canvas height and field checkboxes follow.
        /// </summary>
        private void FillControls()
        {
            if (_template != null)
            {
                var templateAttrs = JsonConvert.DeserializeObject<List<Model.TemplateAttribute>>(_template?.Attribute);
                // A null list leaves the preview with its sample content and the editing controls
                // untouched.
                if (templateAttrs == null)
                {
                    return;
                }

                // Each text box in the header and footer panel is cleared first. TextBox_KeyUp
                // runs only when an attribute is found, so a field with no attribute shows an
                // empty box while its preview label keeps the sample text.
                foreach (Control item in lblTitle3.Controls)
                {
                    if (item is TextBox text)
                    {
                        text.Text = string.Empty;
                        var attr = templateAttrs.FirstOrDefault(t => t.Field == text.Name);
                        if (attr != null)
                        {
                            text.Text = attr.Text;
                            TextBox_KeyUp(text, null);
                        }
                        // Font-size boxes take the FontSize of the base field: head1_fontsize
                        // reads the head1 attribute. TextBoxFont_KeyUp gets a null event here, so
                        // when no size is stored, the empty box parses to 0 and is silently reset
                        // to the label's current size without a message.
                        if (text.Name.Contains("_fontsize"))
                        {
                            var attr_fontsize = templateAttrs.FirstOrDefault(t => t.Field == text.Name.Replace("_fontsize", ""));
                            if (attr_fontsize != null)
                            {
                                text.Text = attr_fontsize.FontSize.ToString();
                            }
                            TextBoxFont_KeyUp(text, null);
                        }

                    }
                    if (item is CheckBox check)
                    {
                        // Alignment checkboxes map to their base field, and a stored textalign of
                        // "1" means centred. With no stored attribute, foot1 to foot3 default to
                        // left, and every other line, plus footpic, defaults to centred. A change
                        // to Checked raises the matching CheckedChanged handler, which applies the
                        // alignment to the preview.
                        if (item.Name.Contains("_align"))
                        {
                            var attr = templateAttrs.FirstOrDefault(t => t.Field == item.Name.Replace("_align", ""));
                            if (attr != null)
                            {
                                check.Checked = attr.textalign == "1" ? true : false;
                            }
                            else
                            {
                                if (item.Name.Contains("foot") && !item.Name.Contains("footpic"))
                                {
                                    check.Checked = false;
                                }
                                else
                                {
                                    check.Checked = true;
                                }
                            }
                        }

                    }
                }

                // Picture attributes hold the URL-token-encoded image bytes in Text.
                // AddPicture_Click produced them and btnSave_Click copied them from the label's
                // Tag.
                var headpic = templateAttrs.FirstOrDefault(t => t.Field == "headpic");
                var footpic = templateAttrs.FirstOrDefault(t => t.Field == "footpic");

                var headpicLabel = canvas.Controls.Find("xp_headpic", false).FirstOrDefault() as Label;
                var footpicLabel = canvas.Controls.Find("xp_footpic", false).FirstOrDefault() as Label;

                // A stored picture is decoded and shown at its saved size, and the size boxes are
                // synced to it. The encoded text goes back into Tag so that a later save keeps the
                // picture. For centring, the left margin is half the free width: a 232-pixel
                // canvas and a 100-pixel picture give 66.
                if (headpic != null && !string.IsNullOrEmpty(headpic.Text))
                {
                    headpicLabel.Visible = true;
                    headpicLabel.Image = ConvertUtil.ToImage(HttpServerUtility.UrlTokenDecode(headpic.Text));
                    headpicLabel.TextAlign = headpic.textalign == "1" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                    headpicLabel.Size = new System.Drawing.Size(headpic.Width, headpic.Height);
                    PICHEAD_WIDTH.Text = headpic.Width.ToString();
                    PICHEAD_HEIGHT.Text = headpic.Height.ToString();
                    headpicLabel.Tag = headpic.Text;
                    int x = (canvas.Width - headpicLabel.Width) / 2;
                    x = headpic.textalign == "1" ? x : 0;
                    headpicLabel.Margin = new Padding(x, 0, 0, 0);
                }
                else
                {
                    headpicLabel.Tag = null;
                    headpicLabel.Visible = false;
                }

                // Of the two picture labels, only the footer one can be absent from the preview,
                // which is why it carries the extra null checks.
                if (footpic != null && !string.IsNullOrEmpty(footpic.Text) && footpicLabel != null)
                {
                    footpicLabel.Tag = footpic.Text;
                    footpicLabel.Visible = true;
                    footpicLabel.Image = ConvertUtil.ToImage(HttpServerUtility.UrlTokenDecode(footpic.Text));
                    footpicLabel.TextAlign = footpic.textalign == "1" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                    footpicLabel.Size = new System.Drawing.Size(footpic.Width, footpic.Height);
                    PICFOOT_WIDTH.Text = footpic.Width.ToString();
                    PICFOOT_HEIGHT.Text = footpic.Height.ToString();
                    int x = (canvas.Width - footpicLabel.Width) / 2;
                    x = footpic.textalign == "1" ? x : 0;
                    footpicLabel.Margin = new Padding(x, 0, 0, 0);
                }
                else if (footpicLabel != null)
                {
                    footpicLabel.Tag = null;
                    footpicLabel.Visible = false;
                }


                // The canvas height starts at the right panel's height less 60 (673 gives 613). It
                // grows to the lowest label's bottom plus 30 when that exceeds the scroll panel,
                // so the scroll panel can reach the last line: a label at Y 700 with height 20
                // makes it 750.
                canvas.Height = right.Height - 60;
                var last = canvas.Controls.Find<Label>(false).OrderByDescending(t => t.Location.Y).FirstOrDefault();
                if (last != null)
                {
                    int contentBottom = last.Location.Y + last.Height + 30;
                    if (contentBottom > canvaspanel.Height)
                    {
                        canvas.Height = contentBottom;
                    }
                }

                // 设置内容设置
                foreach (var item in lblTitle4.Controls)
                {
                    // A field checkbox is checked when any stored Field contains its name as a
                    // substring, so a saved body_bz1 checks body_bz. CheckBox_CheckedChanged is
                    // called directly so that colour, image and preview visibility are applied
                    // even when Checked did not change.
                    if (item is CheckBox check)
                    {
                        var attr = templateAttrs.FirstOrDefault(t => t.Field.Contains(check.Name));
                        if (attr != null)
                        {
                            check.Checked = true;
                        }
                        else
                        {
                            check.Checked = false;
                        }
                        CheckBox_CheckedChanged(check, null);
                    }
                }
            }
        }

        /// <summary>
        /// Goes back by creating a fresh FrmSetting, storing it in the static
        /// MainController._FrmSetting and redirecting the main form to it. Nothing on this form is
        /// saved on the way out.
        /// </summary>
        private void Return_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }

        /// <summary>
        /// Each branch highlights the clicked tab, greys the other four, and sets the id, name and
        /// type used by every later load, query, save and test print. hy_czkye is made visible only
        /// for the tab1 kind, whose sample list is the only one containing that label.
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            if (sender.Equals(tab1))
            {
                tab1.BackColor = Color.FromArgb(0x55, 0x9B, 0xE1);
                tab1.ForeColor = Color.White;
                tab2.BackColor = Color.White;
                tab2.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab3.BackColor = Color.White;
                tab3.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab4.BackColor = Color.White;
                tab4.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab5.BackColor = Color.White;
                tab5.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                templateId = "100";
                templateName = "结账单模板";
                templateType = 1;
                hy_czkye.Visible = true;
            }
            else if (sender.Equals(tab2))
            {

                tab2.BackColor = Color.FromArgb(0x55, 0x9B, 0xE1);
                tab2.ForeColor = Color.White;
                tab1.BackColor = Color.White;
                tab1.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab3.BackColor = Color.White;
                tab3.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab4.BackColor = Color.White;
                tab4.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab5.BackColor = Color.White;
                tab5.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                templateId = "200";
                templateName = "预结单模板";
                templateType = 2;
                hy_czkye.Visible = false;
            }
            else if (sender.Equals(tab3))
            {
                tab3.BackColor = Color.FromArgb(0x55, 0x9B, 0xE1);
                tab3.ForeColor = Color.White;
                tab1.BackColor = Color.White;
                tab1.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab2.BackColor = Color.White;
                tab2.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab4.BackColor = Color.White;
                tab4.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab5.BackColor = Color.White;
                tab5.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                templateId = "300";
                templateName = "外卖单模板";
                templateType = 5;
                hy_czkye.Visible = false;
            }
            else if (sender.Equals(tab4))
            {
                tab4.BackColor = Color.FromArgb(0x55, 0x9B, 0xE1);
                tab4.ForeColor = Color.White;
                tab1.BackColor = Color.White;
                tab1.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab2.BackColor = Color.White;
                tab2.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab3.BackColor = Color.White;
                tab3.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab5.BackColor = Color.White;
                tab5.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                templateId = "400";
                templateName = "交班单模板";
                templateType = 40;
                hy_czkye.Visible = false;
            }
            else if (sender.Equals(tab5))
            {
                tab5.BackColor = Color.FromArgb(0x55, 0x9B, 0xE1);
                tab5.ForeColor = Color.White;
                tab1.BackColor = Color.White;
                tab1.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab2.BackColor = Color.White;
                tab2.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab3.BackColor = Color.White;
                tab3.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                tab4.BackColor = Color.White;
                tab4.ForeColor = Color.FromArgb(0x6B, 0x6B, 0x6B);
                templateId = "500";
                templateName = "会员充值单模板";
                templateType = 50;
                hy_czkye.Visible = false;
            }
            // The record must be loaded before ReadTemplate and the rebind, because the rebind
            // reaches BuildControls and FillControls, which both read _template.
            _template = new BLL.Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            ReadTemplate();
            BindPrintTemplate();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for the user's own choice, not when ReadTemplate
        /// sets SelectedValue. The record is reloaded first, so the rebuilt preview shows stored
        /// values and any unsaved edits in the preview are replaced.
        /// </summary>
        private void PrintPaperWidth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _template = new BLL.Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            BuildControls();
        }

        /// <summary>
        /// Swaps the toggle image, then centres the matching preview label when checked and
        /// left-aligns it otherwise; head1_align drives xp_head1. When no such label exists, only
        /// the image changes.
        /// </summary>
        private void TextAlign_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                check.Image = Resources.btn_check_on;
            }
            else
            {
                check.Image = Resources.btn_check_off;
            }


            var result = canvas.Controls.Find("xp_" + check.Name.Replace("_align", ""), false);
            if (result.FirstOrDefault() is Label label)
            {
                label.TextAlign = check.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Loads an image for the header or the footer picture, depending on which button sent the
        /// click. The file is read twice: once as an Image for the preview, and once as raw bytes
        /// that are URL-token encoded into the label's Tag, which btnSave_Click saves as the
        /// picture attribute.
        /// </summary>
        private void AddPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog()
            {
                Title = "请选择图片",
                Filter = "All Image Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff",
                CheckFileExists = true, //限定只能选择存在的文件
                CheckPathExists = true, //检查是否存在该目录
                Multiselect = false //是否允许多选
            };
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string sFileName = fileDialog.FileName;
                //读取图片
                Image img = Image.FromFile(fileDialog.FileName);
                FileStream fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
                byte[] picbyte = new byte[fs.Length];
                fs.Read(picbyte, 0, picbyte.Length);
                fs.Close();
                // UrlTokenEncode produces URL-safe base64, which FillControls reverses with
                // UrlTokenDecode before building the image.
                string picbyteBase64 = HttpServerUtility.UrlTokenEncode(picbyte);
                if (sender.Equals(btnUploadPicHead))
                {
                    // Empty size boxes default to 100 by 100, and text that does not parse becomes
                    // 0.
                    if (string.IsNullOrEmpty(PICHEAD_WIDTH.Text))
                    {
                        PICHEAD_WIDTH.Text = "100";
                    }
                    if (string.IsNullOrEmpty(PICHEAD_HEIGHT.Text))
                    {
                        PICHEAD_HEIGHT.Text = "100";
                    }
                    int.TryParse(PICHEAD_WIDTH.Text, out int width);
                    int.TryParse(PICHEAD_HEIGHT.Text, out int height);

                    var result = canvas.Controls.Find("xp_headpic", false);
                    if (result.FirstOrDefault() is Label label)
                    {
                        label.Visible = true;
                        label.AutoSize = false;
                        label.Image = img;
                        label.Size = new System.Drawing.Size(width, height);
                        label.Tag = picbyteBase64;
                        // Centring uses a left margin of half the free canvas width: a 320-pixel
                        // canvas and a 100-pixel picture give 110. With alignment unchecked the
                        // margin is 0.
                        int x = (canvas.Width - label.Width) / 2;
                        x = headpic_align.Checked ? x : 0;
                        label.Margin = new Padding(x, 0, 0, 0);
                        label.TextAlign = headpic_align.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                    }
                    return;
                }
                else
                {
                    // Every sender other than the header button is treated as the footer button.
                    if (string.IsNullOrEmpty(PICFOOT_WIDTH.Text))
                    {
                        PICFOOT_WIDTH.Text = "100";
                    }
                    if (string.IsNullOrEmpty(PICFOOT_HEIGHT.Text))
                    {
                        PICFOOT_HEIGHT.Text = "100";
                    }
                    int.TryParse(PICFOOT_WIDTH.Text, out int width);
                    int.TryParse(PICFOOT_HEIGHT.Text, out int height);

                    var result = canvas.Controls.Find("xp_footpic", false);
                    if (result.FirstOrDefault() is Label label)
                    {
                        label.Visible = true;
                        label.AutoSize = false;
                        label.Image = img;
                        label.Size = new System.Drawing.Size(width, height);
                        label.Tag = picbyteBase64;
                        int x = (canvas.Width - label.Width) / 2;
                        x = footpic_align.Checked ? x : 0;
                        label.Margin = new Padding(x, 0, 0, 0);
                        label.TextAlign = footpic_align.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Shared by all four size boxes. Each keystroke rereads both width and height pairs, then
        /// resizes and re-centres both pictures. Text that does not parse gives 0, which shrinks
        /// the picture to nothing.
        /// </summary>
        private void ImageWidth_KeyUp(object sender, KeyEventArgs e)
        {
            int.TryParse(PICHEAD_WIDTH.Text, out int widthHead);
            int.TryParse(PICHEAD_HEIGHT.Text, out int heightHead);
            // Both the header and the footer picture are resized on any size keystroke; the
            // footer is skipped when the handover and top-up samples provide no footer label.
            Control headPic = canvas.Controls.Find("xp_headpic", false).FirstOrDefault();
            headPic.Width = widthHead;
            headPic.Height = heightHead;

            // Uses the same centring rule as AddPicture_Click, so a resize keeps a centred picture
            // centred: a 232-pixel canvas and a width of 150 give 41.
            int x = (canvas.Width - headPic.Width) / 2;
            x = headpic_align.Checked ? x : 0;
            headPic.Margin = new Padding(x, 0, 0, 0);

            int.TryParse(PICFOOT_WIDTH.Text, out int widthFoot);
            int.TryParse(PICFOOT_HEIGHT.Text, out int heightFoot);
            Control footPic = canvas.Controls.Find("xp_footpic", false).FirstOrDefault();
            if (footPic == null)
            {
                return;
            }
            footPic.Width = widthFoot;
            footPic.Height = heightFoot;
            int x1 = (canvas.Width - footPic.Width) / 2;
            x1 = footpic_align.Checked ? x1 : 0;
            footPic.Margin = new Padding(x1, 0, 0, 0);
        }

        /// <summary>
        /// Aligns the picture label's image and text together, then re-centres it by margin as
        /// AddPicture_Click does; headpic_align drives xp_headpic.
        /// </summary>
        private void PictureAlign_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                check.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                check.Image = Properties.Resources.btn_check_off;
            }


            var result = canvas.Controls.Find("xp_" + check.Name.Replace("_align", ""), false);
            if (result.FirstOrDefault() is Label label)
            {
                label.ImageAlign = check.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                label.TextAlign = label.ImageAlign;

                int x = (canvas.Width - label.Width) / 2;
                x = check.Checked ? x : 0;
                label.Margin = new Padding(x, 0, 0, 0);
            }
        }

        /// <summary>
        /// Styles the field checkbox and shows or hides the preview label "xp_" plus the checkbox
        /// name. btnSave_Click skips hidden labels, so unchecking removes the field from the saved
        /// attributes, and FillControls then unchecks it on the next load.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                check.ForeColor = Color.FromArgb(0x00, 0x99, 0xFF);
                check.Image = Properties.Resources.check_on;
            }
            else
            {
                check.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
                check.Image = Properties.Resources.check_off;
            }

            Control result = canvas.Controls.Find("xp_" + check.Name, false).FirstOrDefault();
            if (result != null)
            {
                result.Visible = check.Checked;
            }
        }

        /// <summary>
        /// Mirrors a header or footer text box into its preview label. The event argument is not
        /// read, so FillControls can call this with null. Empty text hides the label, which also
        /// keeps it out of the saved attributes.
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox text = (TextBox)sender;
            Control result = canvas.Controls.Find("xp_" + text.Name, false).FirstOrDefault();
            if (result == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text.Text))
            {
                result.Visible = false;
            }
            else
            {
                result.Visible = true;
            }
            result.Text = text.Text;
            string msg = result.Text;
            // The label height follows the measured text height in its current font. The canvas
            // height is then recomputed as in FillControls, so the scroll range still covers the
            // lowest label.
            SizeF size = CreateGraphics().MeasureString(msg, result.Font);
            result.Height = (int)Math.Round(size.Height);

            canvas.Height = right.Height - 60;

            var last = canvas.Controls.Find<Label>(false).OrderByDescending(t => t.Location.Y).FirstOrDefault();
            if (last != null)
            {
                int contentBottom = last.Location.Y + last.Height + 30;
                if (contentBottom > canvaspanel.Height)
                {
                    canvas.Height = contentBottom;
                }
            }
        }

        /// <summary>
        /// Applies a pixel font size to the preview label of the base field: head_fontsize drives
        /// xp_head. Non-numeric, empty or zero input puts the label's current size back into the
        /// box. The message appears only for real key events, not for the null event that
        /// FillControls passes.
        /// </summary>
        private void TextBoxFont_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox text = (TextBox)sender;
            Control result = canvas.Controls.Find("xp_" + text.Name.Replace("_fontsize", ""), false).FirstOrDefault();
            if (result != null)
            {
                float.TryParse(text.Text, out float fontSize);
                if (fontSize <= 0)
                {
                    if (e != null)
                    {
                        using (Messages win = new Messages("字体大小不能为0", false))
                        {
                            win.ShowDialog();
                        }
                    }
                    text.Text = result.Font.Size.ToString();
                    return;
                }

                // The font family comes from the text box's own font, and the style is always
                // regular, even for a label that was bold.
                result.Font = new System.Drawing.Font(text.Font.Name, fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                string msg = result.Text;
                SizeF size = CreateGraphics().MeasureString(msg, result.Font);
                result.Height = (int)Math.Round(size.Height);

                canvas.Height = right.Height - 60;

                var last = canvas.Controls.Find<Label>(false).OrderByDescending(t => t.Location.Y).FirstOrDefault();
                if (last != null)
                {
                    int contentBottom = last.Location.Y + last.Height + 30;
                    if (contentBottom > canvaspanel.Height)
                    {
                        canvas.Height = contentBottom;
                    }
                }
            }
        }

        /// <summary>
        /// Restricts numeric boxes to digits while always letting backspace (8) through. A '0' is
        /// refused while the box is empty, so a value cannot start with 0; after "1", a following
        /// '0' still gives "10".
        /// </summary>
        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtValue = (TextBox)sender;
            //删除键
            if (e.KeyChar != 8)
            {
                if ((txtValue.Text.Length < 1) && e.KeyChar == '0')
                {
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A count that cannot be parsed becomes 0 and is rejected below with the prompt to
            // enter a count.
            int.TryParse(printCount.Text, out int printCountVal);
            // An empty canvas, as for an id without a sample list, stops the save before anything
            // is written.
            if (canvas.Controls.Count <= 0)
            {
                using (Messages win = new Messages("请设置模板数据", false))
                {
                    win.ShowDialog();
                    return;
                }
            }
            if (printCountVal == 0)
            {
                using (Messages win = new Messages("请输入打印份数", false))
                {
                    win.ShowDialog();
                    return;
                }
            }
            var tempTemplate = cmbTemplate.SelectedItem as Model.Ts_Print_Template;
            List<Model.TemplateAttribute> templateAttrs = new List<Model.TemplateAttribute>();
            // Only a local template's preview is turned into attributes. For an online template
            // the list stays empty, and the layout is identified through id_online instead.
            if (tempTemplate.flag_online == 0)
            {
                foreach (var item in canvas.Controls)
                {
                    if (item is Label label)
                    {
                        if (label.Visible)
                        {
                            // Label names are "xp_" plus the field. Labels from entries without a
                            // field reduce to an empty key and are skipped, so only editable
                            // fields are stored.
                            string key = label.Name.Replace("xp_", "");
                            if (!string.IsNullOrEmpty(key))
                            {
                                // The font size is truncated to int, and alignment is reduced to
                                // "1" for centred and "0" for anything else; these are the same
                                // values FillControls reads back.
                                Model.TemplateAttribute templateAttr = new Model.TemplateAttribute
                                {
                                    Text = label.Text,
                                    Field = key,
                                    Bold = false,
                                    FontFamily = "微软雅黑",
                                    FontSize = (int)label.Font.Size,
                                    textalign = label.TextAlign == ContentAlignment.MiddleCenter ? "1" : "0",
                                    LocationX = label.Location.X,
                                    LocationY = label.Location.Y,
                                    Height = label.Height,
                                    Width = label.Width
                                };
                                // For picture labels the shown text is not stored. The encoded
                                // image bytes in Tag are stored instead, or an empty string when
                                // no picture has been set.
                                if (label.Name == "xp_headpic" || label.Name == "xp_footpic")
                                {
                                    templateAttr.Text = label.Tag?.ToString() ?? string.Empty;
                                }

                                templateAttrs.Add(templateAttr);
                            }
                        }
                    }
                }
            }
            // The paper width value is a string such as "80" and is stored as an int. The printer
            // settings are taken from the controls as they are now, not from _template.
            int.TryParse(printPaperWidth.SelectedValue.ToString(), out int paperWidth);
            string printStyleStr = printStyle.SelectedValue.ToString();
            string port = printPort.Text;
            string param = printParam.Text;
            string printNameStr = printName.Text;
            int.TryParse(printBlank.Text, out int printBlankVal);
            int.TryParse(printSleep.Text, out int printSleepVal);
            // id_online records which online template is in use, and BindPrintTemplate matches it
            // on the next load to restore the selection. It is "" for local templates.
            var smodel = new
            {
                Attribute = JsonConvert.SerializeObject(templateAttrs),
                Identifier = templateId,
                Type = templateType,
                Name = templateName,
                Size = paperWidth,
                Blank = printBlankVal,
                Count = printCountVal,
                Param = param,
                Port = port,
                PrintName = printNameStr,
                Sleep = printSleepVal,
                Style = printStyleStr,
                flag_online = tempTemplate.flag_online,
                id_online = tempTemplate.flag_online == 1 ? tempTemplate.Id : ""
            };

            int result = 0;
            // Local templates of the 300 kind are written through UpdateNewAll; every other case
            // is written through UpdateNew with the same model.
            if (templateId == "300" && tempTemplate.flag_online == 0)
            {
                result = new BLL.Ts_Print_TemplateBLL().UpdateNewAll(smodel);
            }
            else
            {
                result = new BLL.Ts_Print_TemplateBLL().UpdateNew(smodel);
            }
            // The printer name is recorded in the local table under "printname" whatever the
            // update result.
            new BLL.Ts_LocalBLL().Add(new Model.Ts_Local() { bm = "printname", value = printNameStr });
            // A result of 0 or less shows no message at all.
            if (result > 0)
            {
                using (Messages win = new Messages("保存成功", false))
                {
                    win.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 导入模板
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Imports an XML template file into _template by converting the XML to JSON and then
            // to the template model. Only the printer settings are copied to the controls. The
            // record is not written to the store, and the preview is not rebuilt here.
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "小票模板文件(*.xml)|*.xml|所有文件|*.*",
                ValidateNames = true,
                CheckPathExists = true,
                CheckFileExists = true
            };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (File.Exists(fileName))
                {
                    try
                    {
                        var fileContent = TextUtil.ReadToFile(fileName);
                        var document = new XmlDocument();
                        // With XmlResolver set to null, LoadXml does not fetch external resources
                        // that the document references.
                        document.XmlResolver = null;
                        document.LoadXml(fileContent);
                        string json = JsonConvert.SerializeXmlNodes(document);
                        _template = JsonConvert.DeserializeObject<Model.Ts_Print_Template>(json);
                    }
                    catch { _template = null; }
                    // Any read, parse or conversion failure leaves _template null and reports an
                    // invalid template, which also drops the record loaded before.
                    var msg = string.Empty;
                    if (_template != null)
                    {
                        // A template of another kind is rejected by comparing its Type with the
                        // current tab's templateType. _template still keeps the imported object in
                        // that case.
                        if (_template.Type == templateType)
                        {
                            ReadTemplate();
                            msg = "导入成功";
                        }
                        else
                        {
                            msg = $"请导入{templateName}";
                        }
                    }
                    else
                    {
                        msg = "模板有误";
                    }

                    using (Messages win = new Messages(msg, false))
                    {
                        win.ShowDialog();
                    }

                }
            }
        }

        /// <summary>
        /// 导出模板
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the stored record, not the on-screen edits, so a template that was never
            // saved cannot be exported.
            var temp = new BLL.Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            if (temp == null)
            {
                using (Messages win = new Messages("请保存后再导出", false))
                {
                    win.ShowDialog();
                }
                return;
            }
            SaveFileDialog saveDialog = new SaveFileDialog();
            // The file name carries a month-day-time stamp, so repeated exports get distinct
            // names.
            saveDialog.FileName = "PrintTemplate_" + DateTime.Now.ToString("MMddHHmmss");
            saveDialog.InitialDirectory = "D:\\";
            saveDialog.Filter = "小票模板文件| *.xml";
            if (saveDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    string path = saveDialog.FileName;
                    if (string.IsNullOrEmpty(path))
                    {
                        return;
                    }
                    // The record is serialized to JSON and converted to XML under a "template"
                    // root element, the reverse of the import path.
                    var jsonStr = JsonConvert.DeserializeXNode(JsonConvert.SerializeObject(temp), "template").ToString();
                    TextUtil.WriteToFileUTF8(path, jsonStr, true);
                }
                catch
                {
                    using (Messages win = new Messages("导出失败", false))
                    {
                        win.ShowDialog();
                    }
                    return;
                }
                using (Messages win = new Messages("导出成功", false))
                {
                    win.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void btnViewer_Click(object sender, EventArgs e)
        {
            // Reloads the stored record and reapplies it to the current preview without rebuilding
            // the labels, so the preview reverts to the saved values.
            _template = new BLL.Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            FillControls();
            using (Messages win = new Messages("生成预览成功", false))
            {
                win.ShowDialog();
            }
        }


        /// <summary>
        /// 测试
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            // Builds sample order data and prints a test ticket in the background for the selected
            // template kind. The sample head, an empty line list, one payment of 100 and a sample
            // member with a discount of bs are shared by the local and online paths.
            var bs = 1;
            BLL.PrinterBLL printBLL = new BLL.PrinterBLL();
            Model.Td_Pos_1 _head = new Model.Td_Pos_1
            {
                paihao = "A001",
                flag_type = 1,
                rq = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                je_zh = 47,
                dh = "1000200126111502136199",
                je_mxtotal = 63,
                je_ys = 53
            };
            List<Model.Line> _lines = new List<Model.Line>
            {
            };
            // The payment id is that of the first pay type with flag_type 1, or null when there is
            // none.
            var idPay = new BLL.Tb_PayBLL().Get().FirstOrDefault(t => t.flag_type == 1)?.id;
            var _sks = new List<Model.Td_Pos_Sk>()
            {
                new Model.Td_Pos_Sk(){ je=100, id_pay =idPay, flag_sk=1}
            };

            Model.Member _member = new Model.Member()
            {
                baseinfo = new Model.Baseinfo()
                {
                    name = "张三",
                    phone = "135XXXXXXXX",
                    membercard = "10000",
                    zk = bs
                }
            };
            Hashtable ht = new Hashtable { { "_head", _head }, { "_lines", _lines }, { "_sks", _sks }, { "_czk_test", _member } };
            var template = cmbTemplate.SelectedItem as Model.Ts_Print_Template;
            Utility.AsyncExtension.DoWorkAsync(this, (br) =>
            {
                if (template.flag_online == 0)
                {
                    if (templateType == 1)
                    {
                        Log.Info("结账单打印 " + br.Message.FirstOrDefault());
                    }
                    else if (templateType == 2)
                    {
                        Log.Info("预结单打印 " + br.Message.FirstOrDefault());
                    }
                    else if (templateType == 5)
                    {
                        _head.bm_djlx_origin = "WD004";
                        Hashtable ht2 = new Hashtable { { "_head", _head }, { "_lines", _lines }, { "_sks", _sks }, { "_czk_test", _member } };
                        br = printBLL.Print_Wmd(ht2);
                        Log.Info("外卖单打印 " + br.Message.FirstOrDefault());
                    }
                    else if (templateType == 40)
                    {
                        // The handover sample takes the first pay type's id, so Tb_PayBLL has to
                        // return at least one entry.
                        Model.Td_Ls_Jb_1 jb_1 = new Model.Td_Ls_Jb_1();
                        List<Model.Td_Ls_Jb_2> jb_2 = new List<Model.Td_Ls_Jb_2>();
                        List<Model.Tb_Pay> pays = new BLL.Tb_PayBLL().Get();
                        jb_1.rq = "2020-10-31 13:35:21";
                        jb_1.rq_create = "2020-10-31 13:35:21";
                        jb_1.bs_xs = 0;
                        jb_2.Add(new Model.Td_Ls_Jb_2() { flag_type = 1, je = 0, bs = 0, id_pay = pays.FirstOrDefault().id });
                        Hashtable jbHt = new Hashtable { { "_head", jb_1 }, { "_body", jb_2 } };
                        br = printBLL.Print_Jb(jbHt);
                        Log.Info("交班单打印 " + br.Message.FirstOrDefault());
                    }
                    else if (templateType == 50)
                    {
                        // Top-up sample amounts are passed as named Hashtable entries, and 4 + 20
                        // + 0 = 24 matches je_qm.
                        Hashtable czkht = new Hashtable { { "member", _member }, { "dh", "1000210918101013044194" }, { "je_pre", 4.00 }, { "je_cz", 20.00 }, { "je_zs", 0.00 }, { "je_qm", 24.00 }, { "pay_type", "现金" } };
                        br = printBLL.Print_Hycz(czkht, false);
                        Log.Info("会员充值单打印 " + br.Message.FirstOrDefault());
                    }
                }
                else if (template.flag_online == 1)
                {
                    // Online printing needs only the online template id, and the sample data built
                    // above is not passed; the delivery slip gets its own sample below.
                    ht = new Hashtable();
                    ht.Add("_onlineId", template.Id);

                    var printOnlineBLL = new BLL.PrinterOnlineBLL();
                    if (templateType == 1)
                    {
                        br = printOnlineBLL.Print_OnlineJzd(ht, template, true);
                        Log.Info("结账单打印 " + br.Message.FirstOrDefault());
                    }
                    else if (templateType == 2)
                    {
                        br = printOnlineBLL.Print_OnlineJzd(ht, template, true);
                        Log.Info("预结单打印 " + br.Message.FirstOrDefault());
                    }
                    else if (templateType == 5)
                    {
                        // The online delivery sample carries its order details as a JSON string in
                        // bz, together with flag_type 3 and a real_pay_je of 53 that matches the
                        // je_ys set above.
                        _head.bm_djlx_origin = "WD004"; _head.bz = "{\"orderTypeName\": \"外卖\",\"thirdSn\": \"2\",\"userNote\": \"不要放葱\", \"extOrderNo\":\"118288460728392286\",\"discounts\": [\"满50-15元\",\"配送费减3元\"], \"shr\": \"李四\", \"shr_phone\": \"156XXXX6666\", \"shr_address\": \"XX区XX街XX小区XX室\",\"sendTime\": \"MM-DD HH:mm 送达\"}";
                        _head.flag_type = 3;

                        Hashtable ht2 = new Hashtable();
                        ht2.Add("_head", _head);
                        ht2.Add("_lines", _lines);
                        ht2.Add("_sks", _sks);
                        ht2.Add("_czk_test", _member);
                        ht2.Add("real_pay_je", 53);

                        br = printOnlineBLL.Print_OnlineJzd(ht2, template, true);
                        Log.Info("在线外卖单打印 " + br.Message.FirstOrDefault());
                    }
                }
                return br;
            }, (br) =>
            {
                // The second delegate receives the print result. Only failures are reported, using
                // the first message.
                if (!br.Success)
                {
                    using (var win = new Messages(br.Message.FirstOrDefault(), true))
                    {
                        win.ShowDialog(this);
                    }
                }
            },true);
        }

        /// <summary>
        /// Finds the local queue with the selected name, shows its port in the read-only port box,
        /// and makes that queue the Windows default printer. If no queue matches, the port box and
        /// the default printer stay unchanged.
        /// </summary>
        private void PrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = printName.SelectedItem?.ToString();
            System.Printing.LocalPrintServer localPrintServer = new System.Printing.LocalPrintServer();
            System.Printing.PrintQueue printQueue = localPrintServer.GetPrintQueues(new[] { System.Printing.EnumeratedPrintQueueTypes.Local })
                                .FirstOrDefault(s => s.Name == name);
            if (printQueue != null)
            {
                System.Printing.PrintPort queueSet = printQueue.QueuePort;
                printPort.Text = queueSet.Name;
                // The queue name is passed as the default printer name, and the value shown in
                // printPort is the queue's port.
                SetDefaultPrinter(printQueue.Name);
            }
        }

        /// <summary>
        /// Each time the list opens, online templates of the current type are fetched in the
        /// background. On success the combo is rebound with IsFirstLoad false, so the current
        /// selection is kept by Id and flag_online.
        /// </summary>
        private void cmbTemplate_DropDown(object sender, EventArgs e)
        {
            Utility.AsyncExtension.DoWorkAsync(this, (br) =>
            {
                br = new BLL.DataAsyncBLL().GetOnlineTemplate(templateType);
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    BindPrintTemplate(false);
                }
            },false);
        }

        /// <summary>
        /// Refetches online templates, reloads _templteList and re-renders the preview. An online
        /// selection is looked up again in the fresh list so that its updated Attribute is shown; a
        /// local selection rebuilds the sample preview. The combo's data source itself is not
        /// rebound here.
        /// </summary>
        private void btnReflesh_Click(object sender, EventArgs e)
        {
            Utility.AsyncExtension.DoWorkAsync(this, (br) =>
            {
                br = new BLL.DataAsyncBLL().GetOnlineTemplate(templateType);
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    BLL.Ts_Print_TemplateBLL Ts_Print_TemplateBLL = new BLL.Ts_Print_TemplateBLL();
                    _templteList = Ts_Print_TemplateBLL.QueryJzdList(new { Identifier = templateId, Type = templateType });

                    var selectedItem = this.cmbTemplate.SelectedItem as Model.Ts_Print_Template;
                    if (selectedItem?.flag_online == 1)
                    {
                        var item = _templteList.FirstOrDefault(s => s.Id == selectedItem.Id && s.flag_online == selectedItem.flag_online);
                        _onlineTempAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(item?.Attribute);
                        ViewOnlineTemplate();
                    }
                    else
                    {
                        BuildControls();
                    }
                }
            },false);
        }
    }

}
