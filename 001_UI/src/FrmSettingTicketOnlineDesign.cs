/*
 * Renders a print-ticket template as an editable preview and saves which fields are shown. The
 * constructor keeps a system template and a back-office copy; if there is no copy, it makes one
 * from the system template. On load, InitData deserializes both JSON attribute lists into head,
 * detail, total and footer sections. BuildControls then draws the copy's sections onto the canvas.
 * Clicking a section or field calls canvas_Click, which highlights it and has set_flp_pram show
 * one toggle tile per system-template field. A toggle changes isShow in the copy's section objects
 * and rebuilds the preview; Save writes that same list back, and "restore default" makes a new
 * copy from the system template.
 */
using BLL;
using Model;
using static Model.Enums;
using Model.Other;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 编辑系统模板
    /// </summary>
    public partial class FrmSettingTicketOnlineDesign : FormBase
    {
        /// <summary>
        /// 系统模板对象
        /// </summary>
        private Ts_Print_Template _template_default = null;
        /// <summary>
        /// 后台模板对象
        /// </summary>
        private Tb_Print_Template _template_bak = null;
        /// <summary>
        /// 选中的控件
        /// </summary>
        private Control _select_ctr;
        /// <summary>
        /// 系统模板
        /// </summary>
        private List<PrintTemplateOnlineAttr> _onlineTempAttrs;
        /// <summary>
        /// 后台模板
        /// </summary>
        private List<PrintTemplateOnlineAttr> _onlineTempAttrs_bak;
        /// <summary>
        /// 背景图片
        /// </summary>
        Image _img = Properties.Resources.btn_add;
        /// <summary>
        /// 系统模板 页头
        /// </summary>
        PrintTemplateOnlineAttr _listhead_default = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 系统模板 主体
        /// </summary>
        PrintTemplateOnlineAttr _listdetail_default = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 系统模板 合计
        /// </summary>
        PrintTemplateOnlineAttr _listtotal_default = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 系统模板 页尾
        /// </summary>
        PrintTemplateOnlineAttr _listfoot_default = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 后台模板 页头
        /// </summary>
        PrintTemplateOnlineAttr _listhead_bak = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 后台模板 主体
        /// </summary>
        PrintTemplateOnlineAttr _listdetail_bak = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 后台模板 合计
        /// </summary>
        PrintTemplateOnlineAttr _listtotal_bak = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 后台模板 页尾
        /// </summary>
        PrintTemplateOnlineAttr _listfoot_bak = new PrintTemplateOnlineAttr();
        /// <summary>
        /// 编辑系统模板
        /// </summary>
        /// <param name="template_default">系统模板数据对象</param>
        /// <param name="template_bak">后台模板数据对象</param>
        public FrmSettingTicketOnlineDesign(Ts_Print_Template template_default, Tb_Print_Template template_bak)
        {
            // Must run first, because the field assignments below and the Load handler use the
            // controls this call creates.
            InitializeComponent();
            this.Name = "FrmSettingTicketOnlineDesign";
            this._template_default = template_default;
            this._template_bak = template_bak;
            // With no back-office record, the copy takes the system template's id and attribute
            // JSON, so InitData always has a copy to deserialize.
            if (_template_bak == null)
            {
                _template_bak = new Tb_Print_Template();
                this._template_bak.id = _template_default.Id;
                this._template_bak.attribute = _template_default.Attribute;
            }
        }
        /// <summary>
        /// 编辑系统模板Loag
        /// </summary>
        private void FrmPrintTemplateTicket_Load(object sender, EventArgs e)
        {
            // InitData must come first, because BuildControls reads the section fields it fills.
            InitData();
            BuildControls();

        }
        /// <summary>
        /// Fills the eight section fields. Each one is the first entry whose moduleId matches Head,
        /// Detail, Total or Bottom, taken from the system list or the copy's list. Nothing is done
        /// when there is no system template.
        /// </summary>
        private void InitData()
        {
            if (_template_default != null)
            {
                txt_template_name.Text = _template_default?.Name;
                this._onlineTempAttrs = JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(_template_default.Attribute);
                _listhead_default = this._onlineTempAttrs.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Head);
                _listdetail_default = this._onlineTempAttrs.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Detail);
                _listtotal_default = this._onlineTempAttrs.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Total);
                _listfoot_default = this._onlineTempAttrs.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Bottom);



                // The _bak section fields point at objects inside _onlineTempAttrs_bak. isShow
                // changes made through them are therefore what btnSave_Click serializes.
                this._onlineTempAttrs_bak = JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(_template_bak.attribute);
                _listhead_bak = this._onlineTempAttrs_bak.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Head);
                _listdetail_bak = this._onlineTempAttrs_bak.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Detail);
                _listtotal_bak = this._onlineTempAttrs_bak.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Total);
                _listfoot_bak = this._onlineTempAttrs_bak.FirstOrDefault(a => a.moduleId == (int)PrintTemplateModuleEnum.Bottom);
            }

        }
        /// <summary>
        /// Draws the copy's sections into four stacked panels on the canvas, which it clears first
        /// so repeated calls do not add duplicates. It is called on load, after every parameter
        /// toggle and after a restore, and it re-selects the last selected control by name.
        /// </summary>
        private void BuildControls()
        {
            canvas.Controls.Clear();
            // The canvas width is the size enum's integer value times 4. A null system template or
            // an unmatched size takes the Line58 branch.
            if (_template_default?.Size == TemplateSizeEnum.Line76.GetHashCode())
            {
                this.canvas.Width = TemplateSizeEnum.Line76.GetHashCode()*4;
            }
            else if(_template_default?.Size == TemplateSizeEnum.Line80.GetHashCode())
            {
                this.canvas.Width = TemplateSizeEnum.Line80.GetHashCode() * 4;
            }
            else
            {
                this.canvas.Width = TemplateSizeEnum.Line58.GetHashCode() * 4;
            }


            ///加纵向滚动条宽度
            this.canvas.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            // Say the base width is W and the scrollbar is 17 px. The canvas becomes W+17, its
            // scrolling host W+34, and controlwidth W+17−20−17 = W−20. W−20 is the width left
            // inside the 10 px left and right padding of each section panel.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            int controlwidth = canvas.Width - 20 - SystemInformation.VerticalScrollBarWidth;

            // Centers the preview host inside the right-hand panel.
            canvaspanel.Location = new Point((right.Width - canvaspanel.Width) / 2, (right.Height - canvaspanel.Height) / 2);


            // Each section is a FlowLayoutPanel as wide as the canvas, so its children wrap left
            // to right within controlwidth.
            Panel panel_head = new FlowLayoutPanel() { Name = "panel_head", Width = canvas.Width, Padding = new Padding(10, 0, 10, 0) };
            Panel panel_detail = new FlowLayoutPanel() { Name = "panel_detail",  Padding = new Padding(10, 0, 10, 0), Width = canvas.Width};
            Panel panel_total = new FlowLayoutPanel() { Name = "panel_total",  Padding = new Padding(10, 0, 10, 0), Width = canvas.Width};
            Panel panel_foot = new FlowLayoutPanel() { Name = "panel_foot",  Padding = new Padding(10, 0, 10, 0), Width = canvas.Width};

            // Head fields become clickable XLabels. The component is kept in Tag, and TabIndex
            // comes from sort, which later orders the height calculation.
            foreach (var item in _listhead_bak.rows)
            {
                foreach (var control in item.components)
                {
                    int fontsize = 12;
                    // A width of 0 fills the row; any other width is a percentage of controlwidth.
                    // For example, 50 at 195 px gives 97.5, and Convert.ToInt32 rounds that half
                    // to even, giving 98.
                    int w = Convert.ToInt32(control.width == 0 ? controlwidth : controlwidth * (control.width*1.0 / 100));
                    // Only a starting height: it is replaced below by the measured text height.
                    // The font is 14 px when fontSize is null or empty, and otherwise 12 px
                    // whatever its value. The alignment is left for "" or "left" and center for
                    // "center". Any other value, including a null one, gives right alignment.
                    int height = 20 + int.Parse(control.valueStyle?.fontSize ?? "1") * 3;

                    XLabel label = new XLabel()
                    {
                        AutoSize = false,
                        Size = new Size(w, height),
                        
                        Margin = new Padding(0),
                        
                        Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(control.valueStyle?.fontSize)?14:fontsize, control.valueStyle?.fontWeight=="bold" ?FontStyle.Bold : FontStyle.Regular , GraphicsUnit.Pixel),
                        _ForeColor=Color.FromArgb(51,51,51),
                        TextAlign=control.valueStyle?.align==""?ContentAlignment.MiddleLeft: control.valueStyle?.align=="left"?ContentAlignment.MiddleLeft: control.valueStyle?.align=="center"?ContentAlignment.MiddleCenter: ContentAlignment.MiddleRight,
                        Name = control.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                        Text = control.value,
                        Visible=control.isShow,
                        _BorderColor=Color.FromArgb(243,150,26),
                        _BackColor=Color.Transparent,
                        _Radius=1,
                        TabIndex=Convert.ToInt32(control.sort),
                        Tag=control
                    };
                    // Measures the label's own text and font. A measured 18.6 px rounds to 19,
                    // plus 4 gives 23 px.
                    string text = label.Text;
                    SizeF sizeF = this.CreateGraphics().MeasureString(text, label.Font);
                    label.Height = (int)Math.Round(sizeF.Height) + 4;
                    // Every drawn field routes clicks to canvas_Click, which uses the label's
                    // Parent Tag to find its section.
                    label.Click += this.canvas_Click;
                    panel_head.Controls.Add(label);
                }
            }
            // Detail is drawn as a table: one strip per header row, a 1-px grey divider, then one
            // strip per body row. Its labels are plain Labels with no click handler, with "xp_"
            // put in front of their names.
            foreach (var item in _listdetail_bak.rows)
            {
                foreach (Component component in item.components)
                {
                    foreach (var tableset in component.thead.tableRowSet)
                    {
                        FlowLayoutPanel flp = new FlowLayoutPanel()
                        {
                            Size = new Size(component.width == 0 ? controlwidth : controlwidth, 20),

                        };
                        foreach (var columnset in tableset.columnSet)
                        {
                            if (columnset.isShow)
                            {

                                // A column's width is its share of the summed widths of the first
                                // header row, scaled to controlwidth. For example, widths 2, 1 and
                                // 1 at 195 px give 97.5, which is rounded down to 97, then 48.75
                                // rounded down to 48 twice. A zero sum gives a
                                // non-finite value, and Convert.ToInt32 throws on it.
                                int w = Convert.ToInt32(Math.Floor((float.Parse(columnset.width) / (component.thead.tableRowSet[0].columnSet).Sum(s => float.Parse(s.width))) * controlwidth));

                                // The header font grows by twice the component-level fontSize when
                                // that value is above 1. For example, "3" gives 12+6 = 18 px and a
                                // height of 20+9 = 29 px. A null or empty fontSize gives 14 px
                                // instead.
                                int fontsize = 12;
                                int fontsize_val= int.Parse(component.valueStyle?.fontSize ?? "1");
                                if (fontsize_val>1)
                                {
                                    fontsize += fontsize_val * 2;
                                }

                                int height = 20 + int.Parse(component.valueStyle?.fontSize?? "1") * 3;
                                Label label = new Label()
                                {
                                    Size = new Size(int.Parse(columnset.width) == 0 ? controlwidth : w, height),
                                    Margin = new Padding(0),
                                    
                                    Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(component.valueStyle?.fontSize)? 14: fontsize, columnset.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                    ForeColor = Color.FromArgb(51, 51, 51),
                                    TextAlign= columnset.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : columnset.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : columnset.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,

                                    Name = "xp_" + columnset.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                    Text = columnset.value,
                                };
                                flp.Controls.Add(label);
                            }

                        }
                        // Header strips are added even when every column is hidden. Body strips
                        // below are added only if they got at least one label.
                        panel_detail.Controls.Add(flp);

                    }

                    FlowLayoutPanel flp_line = new FlowLayoutPanel()
                    {
                        BackColor = Color.FromArgb(228, 228, 228),
                        Margin = new Padding(0),

                        Location = new Point(0, 1),
                        Size = new Size((controlwidth), 1),
                        Visible=true

                    };
                    panel_detail.Controls.Add(flp_line);

                    foreach (var tableset in component.tbody.tableRowSet)
                    {
                        FlowLayoutPanel flp = new FlowLayoutPanel()
                        {
                            Size = new Size(component.width == 0 ? controlwidth : controlwidth, 20),

                        };
                        foreach (var columnset in tableset.columnSet)
                        {
                            if (columnset.isShow)
                            {
                                // Body columns are sized against the first header row's total
                                // width, so body and header columns line up.
                                int w = Convert.ToInt32(Math.Floor((float.Parse(columnset.width) / (component.thead.tableRowSet[0].columnSet).Sum(s => float.Parse(s.width))) * controlwidth));


                                int fontsize = 12;
                                // Unlike the header, body rows read fontSize and weight from each
                                // column's own valueStyle.
                                int fontsize_val = int.Parse(columnset.valueStyle?.fontSize ?? "1");
                                if (fontsize_val > 1)
                                {
                                    fontsize += fontsize_val * 2;
                                }

                                int height = 20 + int.Parse(columnset.valueStyle?.fontSize ?? "1") * 3;
                                // The strip takes the height of the column processed last, so
                                // mixed font sizes in one row use the last visible column's
                                // height.
                                flp.Size = new Size(flp.Width,height);
                                Label label = new Label()
                                {
                                    Size = new Size(int.Parse(columnset.width) == 0 ? controlwidth : w, height),
                                    Margin = new Padding(0),

                                    Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(columnset.valueStyle?.fontSize) ? 14 : fontsize, columnset.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                    ForeColor = Color.FromArgb(51, 51, 51),
                                    TextAlign = columnset.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : columnset.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : columnset.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,

  
                                    Name = "xp_" + columnset.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                    Text = columnset.value,
                                };
                                flp.Controls.Add(label);
                            }

                        }
                        if (flp.Controls.Count > 0)
                        {
                            panel_detail.Controls.Add(flp);
                        }
                    }
                }
            }
            // The total section is built the same way as the head: percentage widths, measured
            // heights and click routing to canvas_Click.
            foreach (var item in _listtotal_bak.rows)
            {
                foreach (var control in item.components)
                {
                    int fontsize = 12;

           
                    int w = Convert.ToInt32(control.width == 0 ? controlwidth : controlwidth * (control.width * 1.0 / 100));
                    int height = 20 + int.Parse(control.valueStyle?.fontSize ?? "1") * 3;
                    XLabel label = new XLabel()
                    {
                        AutoSize = false,
                        Size = new Size(w, height),
                        TextAlign = control.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : control.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : control.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                        Margin = new Padding(0),

                        Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(control.valueStyle?.fontSize) ?14 : fontsize, control.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                        _ForeColor = Color.FromArgb(51, 51, 51),
                        Name = control.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                        Text = control.value,
                        Visible = control.isShow,
                        _BorderColor = Color.FromArgb(243, 150, 26),
                        _BackColor = Color.Transparent,
                        _Radius = 1,
                        TabIndex = Convert.ToInt32(control.sort),
                        Tag = control
                    };
                    string text = label.Text;
                    SizeF sizeF = this.CreateGraphics().MeasureString(text, label.Font);
                    label.Height = (int)Math.Round(sizeF.Height)+4;
             
                    label.Click += canvas_Click;
                    panel_total.Controls.Add(label);

                }
            }
            foreach (var item in _listfoot_bak.rows)
            {
                foreach (var control in item.components)
                {
                    // Footer components of type "img" are shown as a 60-px-high XPanel with the
                    // add-button image centered. Other types become measured XLabels like the
                    // head.
                    if (control.type == "img")
                    {

                        Panel p = new XPanel()
                        {
                            BackgroundImage = _img,
                            BackgroundImageLayout = ImageLayout.Center,
                            Size = new Size(controlwidth, 60),
                            Margin = new Padding(0),

                            Name = control.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                            Visible = control.isShow,
                            _BorderColor = Color.FromArgb(243, 150, 26),
                            _BackColor = Color.Transparent,
                            _Radius = 1,
                            TabIndex = Convert.ToInt32(control.sort),
                            Tag = control
                        };
                        p.Click += this.canvas_Click;
                       
                        panel_foot.Controls.Add(p);
                    }
                    else
                    {
                        int fontsize = 12;

                        int width = Convert.ToInt32(control.width == 0 ? controlwidth : controlwidth * (control.width * 1.0 / 100));
                        int height = 20 + int.Parse(control.valueStyle?.fontSize ?? "1") * 3;
                        Label label = new XLabel()
                        {
                            AutoSize = false,
                            Size = new Size(width, height),
                            TextAlign = control.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : control.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : control.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                            Margin = new Padding(0),

                            Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(control.valueStyle?.fontSize) ?14 : fontsize, control.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(51, 51, 51),
                            Name = control.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                            Text = control.value,
                            Visible = control.isShow,

                            _BorderColor = Color.FromArgb(243, 150, 26),
                            _BackColor = Color.Transparent,
                            _Radius = 1,
                            TabIndex = Convert.ToInt32(control.sort),
                            Tag = control
                        };
                        string text = label.Text;
                        SizeF sizeF = this.CreateGraphics().MeasureString(text, label.Font);
                        label.Height = (int)Math.Round(sizeF.Height)+4;
                   
                        label.Click += this.canvas_Click;
                        panel_foot.Controls.Add(label);
                    }
                }
            }
            // Each section's height is the bottom edge of its visible child with the highest
            // TabIndex. For example, a last label at Y 46 that is 23 px tall gives 69. With no
            // visible children the height is 10.
            IOrderedEnumerable<Control> contrs = panel_head.Controls.Find<Control>(false).Where(a => a.Visible==true).OrderBy(a => a.TabIndex);
            if (contrs.LastOrDefault() != null)
            {
                panel_head.Height = contrs.LastOrDefault().Height + contrs.LastOrDefault().Location.Y;
            }
            else
            {
                panel_head.Height = 10;
            }
            IOrderedEnumerable<Control> contrs_detail = panel_detail.Controls.Find<Control>(false).Where(a => a.Visible == true).OrderBy(a => a.TabIndex);
            if (contrs_detail.LastOrDefault() != null)
            {
                panel_detail.Height = contrs_detail.LastOrDefault().Height + contrs_detail.LastOrDefault().Location.Y;
            }
            else
            {
                panel_detail.Height = 10;
            }
            // Total is not sorted by TabIndex: the last visible child in collection order sets its
            // height.
            IEnumerable<Control> contrs_total = panel_total.Controls.Find<Control>(false).Where(a => a.Visible == true);
            if (contrs_total.LastOrDefault() != null)
            {
                panel_total.Height = contrs_total.LastOrDefault().Height + contrs_total.LastOrDefault().Location.Y;
            }
            else
            {
                panel_total.Height = 10;
            }
            IOrderedEnumerable<Control> contrs_foot = panel_foot.Controls.Find<Control>(false).Where(a => a.Visible == true).OrderBy(a => a.TabIndex);
            if (contrs_foot.LastOrDefault() != null)
            {
                panel_foot.Height = contrs_foot.LastOrDefault().Height + contrs_foot.LastOrDefault().Location.Y;
            }
            else
            {
                panel_foot.Height = 10;
            }

            // The order of adding sets the stacking order in the canvas flow: head, detail, total,
            // footer.
            canvas.Controls.Add(panel_head);
            canvas.Controls.Add(panel_detail);
            canvas.Controls.Add(panel_total);
            canvas.Controls.Add(panel_foot);

            // Each panel's Tag holds the copy's section object. canvas_Click passes it to
            // set_flp_pram, which uses its moduleId to choose the tile set. panel_detail gets a
            // Tag but no Click handler.
            panel_head.Tag = _listhead_bak;
            panel_head.Click += canvas_Click;

            panel_detail.Tag = _listdetail_bak;

            panel_total.Tag = _listtotal_bak;
            panel_total.Click += canvas_Click;

            panel_foot.Tag = _listfoot_bak;
            panel_foot.Click += canvas_Click;
            // After a rebuild the old controls are gone. The selection is found again by its
            // stripped placeholder name, and only an XLabel is re-clicked, so its highlight and
            // parameter tiles come back.
            if (_select_ctr != null && _select_ctr.Name != "")
            {

                Control ctr = canvas.Controls.Find(_select_ctr.Name, true).FirstOrDefault();
                if (ctr != null && ctr.GetType().Name == "XLabel")
                {
                    this.canvas_Click(ctr, null);
                }

            }

        }
        /// <summary>
        /// 返回按钮
        /// </summary>
        private void Return_Click(object sender, EventArgs e)
        {
            // Swaps in a fresh FrmSettingTicket and redirects the main form to it. Toggles that
            // were not saved stay only in this form's objects.
            var mainController = new MainController();
            MainController._FrmSetting = new FrmSettingTicket();
            mainController.FrmMain.Redirect(mainController.FrmSetting);
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // After BuildControls the canvas holds its four section panels, so this message
            // appears only when nothing was built.
            if (canvas.Controls.Count <= 0)
            {
                using (Messages messages = new Messages("请设置模板数据", false))
                {
                    messages.ShowDialog();
                }
                return;
            }

            // Serializes the whole copy list, including every isShow change made through the
            // section fields, and stores it as the back-office record.
            _template_bak.attribute = JsonConvert.SerializeObject(_onlineTempAttrs_bak, "");
            new Tb_Print_TemplateBLL().InsertOrUpdate_bak(_template_bak);
            using (Messages messages = new Messages("保存成功", false))
            {
                messages.ShowDialog();
            }
        }
        /// <summary>
        /// 画布点击事件
        /// </summary>
        private void canvas_Click(object sender, EventArgs e)
        {

            // The stored control is what BuildControls looks up by name after each rebuild.
            Control ctr = sender as Control;
            // 暂存下来的选中的控件
            this._select_ctr = ctr;

            // 清除控件的边框
            XLabel xLabel = canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            //清除流布局容器的背景色
            FlowLayoutPanel flp = canvas.Controls.Find<FlowLayoutPanel>(false).Where(a => a.BackColor == Color.FromArgb(253, 226, 198)).FirstOrDefault();
            // Only one previous selection is cleared: the first bordered XLabel in the canvas or,
            // if there is none, the first bordered XPanel. The panel search looks only at the
            // canvas's direct children, which are the four section panels.
            if (xLabel != null)
            {
                xLabel._Border = 0;
            }
            else
            {
                XPanel xp = canvas.Controls.Find<XPanel>(true).Where(a => a._Border == 1).FirstOrDefault();
                if (xp != null)
                {
                    xp._Border = 0;
                }
            }
            if (flp != null)
            {
                flp.BackColor = Color.Transparent;
            }

            // 设置选中的控件
            var lb = sender as XLabel;
            if (lb !=null)
            {
                
                // A field's parent is its section panel. The panel gets highlighted, and its Tag
                // decides which parameter tiles to show.
                Control flplb = lb.Parent;
                flplb.BackColor = Color.FromArgb(253, 226, 198);
                lb._Border = 1;
                set_flp_pram(flplb.Tag as PrintTemplateOnlineAttr);
                return;
            }

            // A click on empty space in a head, total or footer panel selects the whole section.
            var lp = sender as FlowLayoutPanel;
            if (lp!=null)
            {
                lp.BackColor = Color.FromArgb(253, 226, 198);
                set_flp_pram(lp.Tag as PrintTemplateOnlineAttr);

                return;
            }
        }
        /// <summary>
        /// 加载参数设置流布局
        /// </summary>
        /// <param name="list"></param>
        private void set_flp_pram(PrintTemplateOnlineAttr list)
        {
            flp_pram.Controls.Clear();

            PrintTemplateOnlineAttr r_default = new PrintTemplateOnlineAttr();
            PrintTemplateOnlineAttr r_bak = new PrintTemplateOnlineAttr();

            //页眉
            if (list.moduleId == (int)PrintTemplateModuleEnum.Head)
            {
                r_default = _listhead_default;
                r_bak = _listhead_bak;
            }
            //明细
            if (list.moduleId == (int)PrintTemplateModuleEnum.Detail)
            {
                r_default = _listdetail_default;
                r_bak = _listdetail_bak;
            }
            //合计
            if (list.moduleId == (int)PrintTemplateModuleEnum.Total)
            {
                r_default = _listtotal_default;
                r_bak = _listtotal_bak;
            }
            //页尾
            if (list.moduleId == (int)PrintTemplateModuleEnum.Bottom)
            {
                r_default = _listfoot_default;
                r_bak = _listfoot_bak;
            }

            // The clicked section object is kept here, so each tile's handler changes that
            // section's components.
            flp_pram.Tag = list;

            foreach (var item in r_default.rows)
            {
                foreach (var component in item.components)
                {
                    XLabel label = new XLabel()
                    {
                        Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                        _Radius = 1,
                        _BackColor = Color.FromArgb(237, 252, 249),
                        _Border = 1,
                        _BorderColor = Color.FromArgb(30, 180, 152),
                        _ForeColor = Color.FromArgb(30, 180, 152),
                        Text = component.label??"",
                        Name = component.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                        Size = new Size(140, 57),
                        Margin=new Padding(10,10,0,0),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Tag = component,
                        Visible=component.isShow
                    };
                    // The tile starts in the active teal style. A field with the same placeholder
                    // that is hidden in the copy switches it to the grey style; one shown in the
                    // copy forces the tile visible even when the default hides it.
                    foreach (var  rowback in r_bak.rows)
                    {
                        var r= rowback.components.FirstOrDefault(a=>a.placeholder== component.placeholder );
                        if (r !=null)
                        {
                            if (!r.isShow)
                            {
                                label._BackColor = Color.FromArgb(255, 255, 255);
                                label._BorderColor = Color.FromArgb(228, 228, 228);
                                label._ForeColor = Color.FromArgb(67, 67, 67);
                            }
                            else
                            {
                                label.Visible = true;
                            }
                        }
                      
                    }


                    flp_pram.Controls.Add(label);
                    label.Click += new EventHandler((object s, EventArgs e) =>
                    {
                        XLabel lb = s as XLabel;
                        // The tile named "mc" cannot be toggled.
                        if (lb.Name == "mc")
                        {
                            return;
                        }
                        PrintTemplateOnlineAttr list_flp_pram = flp_pram.Tag as PrintTemplateOnlineAttr;
                        Model.Other.Component entity = lb.Tag as Model.Other.Component;

                        bool isshow;
                        // The tile's current background color is its state. Teal means shown, so
                        // clicking it hides the field; otherwise clicking shows it.
                        if (lb._BackColor == Color.FromArgb(237, 252, 249))
                        {
                            lb._BackColor = Color.FromArgb(255, 255, 255);
                            lb._BorderColor = Color.FromArgb(228, 228, 228);
                            lb._ForeColor = Color.FromArgb(67, 67, 67);
                            isshow = false;
                        }
                        else
                        {
                            isshow = true;
                            lb._BackColor = Color.FromArgb(237, 252, 249);
                            lb._BorderColor = Color.FromArgb(30, 180, 152);
                            lb._ForeColor = Color.FromArgb(30, 180, 152);
                        }
                        // Sets isShow on every component in the section with the same placeholder,
                        // then rebuilds the preview. The rebuild re-selects the field and rebuilds
                        // these tiles.
                        foreach (var row in list_flp_pram.rows)
                        {
                            (row.components.Where(a => a.placeholder == entity.placeholder)).ToList().ForEach(a => { a.isShow = isshow; });
                        }

                        this.BuildControls();
                    });
                }
            }

        }
        /// <summary>
        /// 恢复默认模板
        /// </summary>
        private void btninit_Click(object sender, EventArgs e)
        {
            // Only an OK from the confirm dialog continues; any other result leaves the copy
            // unchanged.
            using (Messages messages = new Messages("确定恢复为默认模板吗？", false, false, "是", "否", 5, true))
            {
                if (messages.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // Replaces the copy with a fresh one holding the system template's id and JSON.
            // InitData re-deserializes both lists, so the section fields point at new objects.
            // Nothing is stored until Save is clicked.
            _template_bak = new Tb_Print_Template();
            this._template_bak.id = _template_default.Id;
            this._template_bak.attribute = _template_default.Attribute;
            InitData();
            BuildControls();
        }
    }
}
