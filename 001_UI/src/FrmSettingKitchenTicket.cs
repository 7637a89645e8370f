/*
 * Lets the user configure one kitchen printer and preview the chosen template. The print method
 * (cb_printmethod_fd = 1, cb_printmethod_zd = 2, cb_printmethod_ycyd = 3) goes into _printtype.
 * Printer, paper width, copies, ticket or label type and the template come from the controls. Load
 * fills the lists, then ReadTemplate copies a saved _model into the controls. Those control
 * changes fire the handlers that rebind the template list (bindtemplate) and redraw the canvas
 * preview from the selected template's JSON. _template is the state these methods share.
 * ViewOnlineTemplate draws type 3 layouts and BindBQTemplate draws type 4 label layouts.
 * btnSave_Click checks the choices and then updates or adds a Ts_Print_Config record and records
 * the method in a local setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Printing;
using System.Text;
using System.Windows.Forms;
using BLL;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Model;
using Model.Other;
using Utility;

namespace UI
{
    public partial class FrmSettingKitchenTicket : FormBase
    {
        /// <summary>
        /// Saved configuration being edited; null means a new one. Because it is public, the caller
        /// sets it before Load. It decides which branch ReadTemplate takes, whether btnSave_Click
        /// updates or adds, and whether a test print is allowed.
        /// </summary>
        public Ts_Print_Config_Query _model;
        /// <summary>
        /// Print method: 1, 2 or 3 as in the overview, 0 while unresolved. Load turns 0 into a
        /// value from the checked boxes. The value 2 blocks label templates in cb_print_type_Click
        /// and btnSave_Click.
        /// </summary>
        public int _printtype;
        /// <summary>
        /// Template being previewed. It is replaced on every cmbTemplate selection change. Its Type
        /// (3 or 4) picks the renderer, and its Attribute holds the JSON layout that the renderer
        /// parses.
        /// </summary>
        private Ts_Print_Template _template;
        private string templateId = "999999";
        /// <summary>
        /// Mirrors the combo's selected item, copied into _template in the same handler.
        /// </summary>
        private Ts_Print_Template _selectedITemtemplate;
        /// <summary>
        /// Items bound to cmbTemplate. bindtemplate replaces the whole list on each call, and every
        /// selection lookup searches this list.
        /// </summary>
        private List<Ts_Print_Template> _templteList = new List<Ts_Print_Template>();
        /// <summary>
        /// Parsed rows of a type 3 template for ViewOnlineTemplate. Masking there writes back into
        /// these items, but every selection or size change parses them again from
        /// _template.Attribute.
        /// </summary>
        private List<PrintTemplateOnlineAttr> _onlineTempAttrs = new List<PrintTemplateOnlineAttr>();
        private Ts_Print_Config _config = new Ts_Print_Config();
        Tb_Print_TemplateBLL _tb_templateBll = new Tb_Print_TemplateBLL();
        /// <summary>
        /// Positioned elements of a type 4 label template, read by BindBQTemplate.
        /// </summary>
        private List<BQproperty> _onlineTempAttrsBQ = new List<BQproperty>();

        /// <summary>
        /// Scale from label template units to preview pixels. A template 50 wide becomes a 200 px
        /// canvas, and an element at x = 5 is drawn at x = 20.
        /// </summary>
        private int pxwidth = 4;

        public FrmSettingKitchenTicket()
        {
            InitializeComponent();
            this.Name = "FrmSettingKitchenTicket";
        }

        /// <summary>
        /// Order matters here. The lists are bound first, then ReadTemplate pushes saved values
        /// into them, and only then is the print method settled.
        /// </summary>
        private void FrmPrintTemplateTicket_Load(object sender, EventArgs e)
        {
            if (_model != null)
            {
                // Seeds _template before any template list exists, carrying only the saved
                // template id in id_online.
                _template = new Ts_Print_Template() { id_online = _model.id_template };
            }
            // Display text paired with a string value. Later code branches on "1" (driver
            // printers, font picker) and "3" (USB printer list). The other values leave the
            // printer list as it is.
            ArrayList arrayListPrinter = new ArrayList()
            {
               new System.Collections.DictionaryEntry("驱动打印", "1"),
               new System.Collections.DictionaryEntry("免驱动打印", "2"),
               new System.Collections.DictionaryEntry("USB打印", "3"),
               new System.Collections.DictionaryEntry("不打印", "0"),
            };
            printStyle.DataSource = arrayListPrinter;
            printStyle.DisplayMember = "Key";
            printStyle.ValueMember = "Value";
            //读取打印机
            try
            {
                // The Windows default printer, read before binding so it can be reselected after
                // the list is assigned.
                string defaultPrinter = (new System.Drawing.Printing.PrintDocument()).PrinterSettings.PrinterName;
                List<string> listPrinters = new List<string>();
                System.Printing.LocalPrintServer server = new System.Printing.LocalPrintServer();
                // Only queues of the Local type are listed. The same query is repeated in
                // bindPrinter and PrintName_SelectedIndexChanged.
                PrintQueueCollection queues = server.GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });

                foreach (System.Printing.PrintQueue printer in queues)
                {
                    listPrinters.Add(printer.Name);
                }
                // Binding selects the first queue, which fires PrintName_SelectedIndexChanged and
                // makes that queue the Windows default. Assigning Text afterwards selects the
                // previous default again, so its default status is restored.
                printName.DataSource = listPrinters;
                printName.Text = defaultPrinter;
            }
            catch (Exception ex)
            {
                Log.Error("小票设置获取打印机错误" + ex.Message + ex.StackTrace);
                // A failure here returns from Load after the message. The font list, language
                // list, ReadTemplate and print-method setup are then all skipped, leaving the form
                // with designer defaults.
                using (Utility.Messages ms = new Messages("获取打印机失败，请先安装打印机（驱动）", false))
                {
                    ms.ShowDialog();
                    return;
                }
            }
            try
            {
                // Fixed font choices. Because the list holds plain strings, cb_font.SelectedValue
                // is the font name itself, and the preview renderers read it.
                List<string> listFonts = new List<string>();
                listFonts.Add("宋体");
                listFonts.Add("黑体");
                listFonts.Add("微软雅黑");
                listFonts.Add("Arial Narrow");
                // Binding fires cb_font_SelectedIndexChanged, which calls bindtemplate(false). So
                // the template list is first filled here, using whichever print type and width are
                // checked at this point.
                cb_font.DataSource = listFonts;
                cb_font.Text = "宋体";
            }
            catch(Exception ex)
            {
                Log.Info("获取系统字体列表失败,"+ex.Message);
            }
            //绑定打印语言
            var list_lang = new LangPacketBLL().getlist(true);
            // Language name as Key and id as Value, matching the DisplayMember/ValueMember set
            // just below.
            ArrayList arrayPrintLang = new ArrayList();
            list_lang.ForEach(a =>
            {
                arrayPrintLang.Add(new System.Collections.DictionaryEntry(a.name, a.id));
            });
            com_lang.DataSource = arrayPrintLang;
            com_lang.DisplayMember = "Key";
            com_lang.ValueMember = "Value";
            // 读取模板
            ReadTemplate();
            // Shows the font picker for driver printing and the read-only port box otherwise. This
            // is the same switch as printStyle_SelectedIndexChanged, applied after ReadTemplate
            // may have changed the style.
            if (printStyle.SelectedValue.ToString() == "1")
            {
                lbl_title_protORfont.Text = "字体";
                printPort.Visible = false;
                cb_font.Visible = true;
            }
            else
            {
                lbl_title_protORfont.Text = "端口";
                printPort.Visible = true;
                cb_font.Visible = false;
            }
            // Resolves an unset method from the boxes. In a fresh form only cb_printmethod_zd is
            // checked, so fd is false, zd is true and the result is 2.
            if (this._printtype == 0)
            {
                this._printtype = cb_printmethod_fd.Checked ? 1 : cb_printmethod_zd.Checked ? 2 : 3;
            }
            // Replaying the click with the matching box as sender puts all three radio images in
            // line with _printtype.
            if (this._printtype == 1)
            {
                this.btnType_Click(cb_printmethod_fd, null);
            }
            if (this._printtype == 2)
            {
                this.btnType_Click(cb_printmethod_zd, null);
            }
            if (this._printtype == 3)
            {
                this.btnType_Click(cb_printmethod_ycyd, null);
            }
        }
        /// <summary>
        /// 选择模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnType_Click(object sender, EventArgs e)
        {
            // Clears all three boxes and resets their images before checking the sender, so
            // exactly one stays checked. The sender must be one of these CheckBoxes, because the
            // cast below is not null-checked.
            this.cb_printmethod_fd.Checked = this.cb_printmethod_zd.Checked = this.cb_printmethod_ycyd.Checked = false;
            this.cb_printmethod_ycyd.Image = this.cb_printmethod_zd.Image = this.cb_printmethod_fd.Image = Properties.Resources.btn_radio;
            (sender as CheckBox).Checked = true;
            (sender as CheckBox).Image = Properties.Resources.btn_radio_on;
            // Reads the method back from the boxes: zd gives 2, fd gives 1, anything else gives 3.
            // Templates are not rebound and the label rule is not checked here;
            // cb_print_type_Click and btnSave_Click check that rule.
            int _printtype = this.cb_printmethod_zd.Checked ? 2 : (this.cb_printmethod_fd.Checked ? 1 : 3);
            this._printtype = _printtype;
        }
        #region 事件
        /// <summary>
        /// 读取模板
        /// </summary>
        private void ReadTemplate()
        {
            // Two paths: copy a saved configuration into the controls, or set defaults for a new
            // one.
            if (_model != null)
            {
                // Setting the style fires printStyle_SelectedIndexChanged, and its bindPrinter
                // call reloads the queues and selects the system default. The saved printer name
                // is therefore assigned only after this line, or it would be overwritten.
                printStyle.SelectedValue = "1";
                printParam.Text = _model.Param;
                // An empty stored printer name is assigned as null rather than as an empty string.
                printName.Text = _model.printername == "" ? null : _model.printername;
                // The counter buttons parse this text later, so it must stay a plain integer.
                txt_printCount.Text = _model.print_count.ToString();
                // templatetype 1 is a ticket template and anything else is a label, matching the
                // 1/2 written by btnSave_Click. The click handler calls bindtemplate(), which
                // fills _templteList for the chosen type. If _printtype is already 2 here, a label
                // request shows the warning and the ticket type stays.
                if (_model.templatetype == 1)
                {
                    this.cb_print_type_Click(cb_printtype_ticket, null);
                }
                else
                {
                    this.cb_print_type_Click(cb_printtype_label, null);
                }
                // The template list is bound by now; the saved template is selected in it.
                this.cmbTemplate.SelectedItem = _templteList.FirstOrDefault(s => s.Id == _model.id_template);
                // Restores paper width. The size handler also redraws the preview of whatever
                // _template the template selection left in place.
                if (_model.size == 58)
                {
                    this.cb_print_size_Click(cb_printsize_58, null);
                }
                else
                {
                    this.cb_print_size_Click(cb_printsize_80, null);
                }
                if (_model.size == 58)
                {
                    this.cb_print_size_Click(cb_printsize_58, null);
                }
                else
                {
                    this.cb_print_size_Click(cb_printsize_80, null);
                }
                // Same method resolution as in Load, done here so the radio state matches before
                // Load reaches its own copy of this block.
                if (this._printtype == 0)
                {
                    this._printtype = cb_printmethod_fd.Checked ? 1 : cb_printmethod_zd.Checked ? 2 : 3;
                }
                if (this._printtype == 1)
                {
                    this.btnType_Click(cb_printmethod_fd, null);
                }
                if (this._printtype == 2)
                {
                    this.btnType_Click(cb_printmethod_zd, null);
                }
                if (this._printtype == 3)
                {
                    this.btnType_Click(cb_printmethod_ycyd, null);
                }
            }
            else
            {
                // New configuration: one copy, one blank row, zero interval and the 58 mm width,
                // which also redraws any current template at that width.
                txt_printCount.Text = "1";
                txt_heade_mptyrow.Text = "1";
                txt_printtime.Text = "0";
                this.cb_print_size_Click(cb_printsize_58, null);
            }
        }
        /// <summary>
        /// 选择模板
        /// </summary>
        private void bindtemplate(bool IsFirstLoad=true)
        {
            // A new BLL instance is created per call; the list comes from
            // Ts_Print_TemplateBLL.QueryKitchenList.
            Ts_Print_TemplateBLL templateBll = new Ts_Print_TemplateBLL();
            if (cb_printtype_ticket.Checked)
            {
                // Ticket templates are type 3 filtered by width, for example {type = 3, size = 80}
                // when 80 mm is checked. Labels are type 4 and pass size 0.
                _templteList = templateBll.QueryKitchenList(new { type = 3, size = cb_printsize_58.Checked ? 58 : 80 });
            }
            else
            {
                _templteList = templateBll.QueryKitchenList(new { type = 4, size = 0 });
            }

            // Assigning a non-empty list selects its first item and fires
            // comboBox1_SelectedIndexChanged. So _template and the preview follow that first item
            // before any explicit selection below.
            this.cmbTemplate.DataSource = _templteList;
            this.cmbTemplate.ValueMember = "id";
            this.cmbTemplate.Tag = "Identifier";
            this.cmbTemplate.DisplayMember = "Name";

            // 选中的值
            if (IsFirstLoad)
            {
                // Reselects the current template by Id. With no match, SelectedItem receives null.
                if (this._template != null)
                {
                    this.cmbTemplate.SelectedItem = _templteList.FirstOrDefault(s => s.Id == this._template.Id);
                }
                else
                {
                    // Fallback order: the template whose Id equals _config's id_template,
                    // otherwise the first item with flag_online 0. Callers that pass false (font
                    // change, refresh, drop-down) skip all of this and keep whatever item the
                    // binding selected.
                    _template = _templteList.FirstOrDefault(s => s.Id == _config?.id_template);
                    if (this._template == null)
                    {
                        this.cmbTemplate.SelectedItem = _templteList.FirstOrDefault(s => s.flag_online == 0);
                    }
                    else
                    {
                        this.cmbTemplate.SelectedItem = _templteList.FirstOrDefault(s => s.Id == this._template.Id);

                    }
                }
            }
        }

        #region UI处理
        /// <summary>
        /// 根据选项初始化界面
        /// </summary>
        private void BuildControls()
        {
            this.canvas.Controls.Clear();
            string printSize = cb_printsize_58.Checked ? "58" : "80";
            if (printSize == "76")
                canvas.Width = 304;
            else if (printSize == "80")
                canvas.Width = 320;
            else
                canvas.Width = 232;
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            int width = canvas.Width - 20;
            List<DataSourceModel> ListControl = new List<DataSourceModel>();
            if (_template?.Attribute != null && _template?.Attribute != "" && printSize == _template?.Size.ToString())
            {//新模板
                ListControl = Utility.JsonConvert.DeserializeObject<List<DataSourceModel>>(_template.Attribute);
            }
            else
            {//默认模板
                if (this.templateId == "100")//餐饮零售小票
                {
                    int fontSize = 9, fontSizeZj = 16;
                    if (printSize == "80")
                    {
                        fontSize = 11;
                        fontSizeZj = 20;
                    }
                    int headRowNum = int.Parse(this.txt_heade_mptyrow.Text);
                    for (int i = 0; i < headRowNum; i++)//sort 1-9 用于上空行
                    {
                        ListControl.Add(new DataSourceModel()
                        {
                            name = " ",
                            field = "headmptyrow"
                        });
                    }
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "票据名称",
                        text = "前台售货系统",
                        field = "head_title",
                        fontsize = fontSizeZj,
                        textalign = 1,
                        data = "head",
                        visible = true,
                        sort = 10
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "单号",
                        text = "单号: 10002502136199",
                        field = "head_dh",
                        data = "head",
                        visible = true,
                        sort = 20,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "收银员",
                        text = "收银员: 张三",
                        field = "head_mc_jbr",
                        data = "head",
                        visible = true,
                        sort = 30,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "开单时间",
                        text = "时间: 2020-10-31 13:35:21",
                        field = "head_rq",
                        data = "head",
                        visible = true,
                        sort = 40,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "会员姓名",
                        text = "会员姓名: 李三四",
                        field = "head_hy_mc",
                        data = "head",
                        visible = true,
                        sort = 50,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "会员手机",
                        text = "会员手机: 15688888888",
                        field = "head_hy_phone",
                        data = "head",
                        visible = true,
                        sort = 60,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "会员卡号",
                        text = "会员卡号: 12345678",
                        field = "head_hy_card",
                        data = "head",
                        visible = false,
                        sort = 70,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "会员折扣",
                        text = "折扣: 0.9",
                        field = "head_hy_zk",
                        data = "head",
                        visible = false,
                        sort = 75,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "整单备注",
                        text = "整单备注:无",
                        field = "head_bz",
                        data = "head",
                        visible = true,
                        sort = 80,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "",
                        text = "----------------------------------------------------------------------------------",
                        data = "head",
                        visible = true,
                        sort = 90,
                        fontsize = fontSize
                    });
                    //明细表格按width占比进行设置
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "品名",
                        text = "品名",
                        field = "detail_mc",
                        width = (int)(width * 0.4),
                        data = "detail",
                        visible = true,
                        sort = 100,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "数量",
                        text = "数量",
                        field = "detail_sl",
                        width = (int)(width * 0.2),
                        textalign = 2,
                        data = "detail",
                        visible = true,
                        sort = 110,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "单价",
                        text = "单价",
                        field = "detail_dj",
                        width = (int)(width * 0.2),
                        textalign = 2,
                        data = "detail",
                        visible = true,
                        sort = 120,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "金额",
                        text = "金额",
                        field = "detail_je",
                        width = (int)(width * 0.2),
                        textalign = 2,
                        data = "detail",
                        visible = true,
                        sort = 130,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "",
                        text = "----------------------------------------------------------------------------------",
                        data = "detail",
                        visible = true,
                        sort = 140,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "品名",
                        text = "臻浓牛奶",
                        field = "detail_mc1",
                        width = (int)(width * 0.4),
                        data = "detail",
                        visible = true,
                        sort = 150,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "数量",
                        text = "1",
                        field = "detail_sl1",
                        width = (int)(width * 0.2),
                        textalign = 2,
                        data = "detail",
                        visible = true,
                        sort = 160,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "单价",
                        text = "49.9",
                        field = "detail_dj1",
                        width = (int)(width * 0.2),
                        textalign = 2,
                        data = "detail",
                        visible = true,
                        sort = 170,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "金额",
                        text = "49.9",
                        field = "detail_je1",
                        width = (int)(width * 0.2),
                        textalign = 2,
                        data = "detail",
                        visible = true,
                        sort = 180,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "",
                        text = "----------------------------------------------------------------------------------",
                        data = "detail",
                        visible = true,
                        sort = 190,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "促销明细",
                        text = "您已享受(品类满减)促销",
                        field = "total_cx",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 200,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "促销明细",
                        text = "优惠金额: 2.00",
                        field = "total_cx",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 210,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "",
                        text = "----------------------------------------------------------------------------------",
                        data = "total",
                        visible = true,
                        sort = 220,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "整单优惠",
                        text = "整单优惠: 2.00",
                        field = "total_yh",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 230,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "原零售总价",
                        text = "原零售价总额: 58.90",
                        field = "total_old_je",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 240,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "件数",
                        text = "件数: 2",
                        field = "total_sl",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 250,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "应收",
                        text = "应收: 56.90",
                        field = "total_ys",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 260,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "支付明细",
                        text = "现金: 100.00",
                        field = "total_pay",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 270,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "支付明细",
                        text = "找零: 43.10",
                        field = "total_pay",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 280,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "储值卡余额",
                        text = "储值卡余额: 100.00",
                        field = "total_czkye",
                        width = width,
                        data = "total",
                        visible = true,
                        sort = 290,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "",
                        text = "----------------------------------------------------------------------------------",
                        data = "total",
                        visible = true,
                        sort = 300,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "积分明细",
                        text = "本单积分: 128.00",
                        field = "foot_jf",
                        data = "foot",
                        visible = true,
                        sort = 303,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "积分明细",
                        text = "总积分: 821.39",
                        field = "foot_jf_total",
                        data = "foot",
                        visible = true,
                        sort = 304,
                        fontsize = fontSize
                    });
                    ListControl.Add(new DataSourceModel()
                    {
                        name = "自定义内容",
                        text = "谢谢惠顾!",
                        field = "foot_title",
                        data = "foot",
                        visible = true,
                        sort = 310,
                        fontsize = fontSize
                    });
                    for (int i = 0; i < headRowNum; i++)
                    {
                        ListControl.Add(new DataSourceModel()
                        {
                            name = " ",
                            field = "foot"
                        });
                    }
                }
            }
            foreach (var item in ListControl.OrderBy(t => t.sort))
            {
                var newLabel = new System.Windows.Forms.Label()
                {
                    Size = new Size(item.width == 0 ? width : item.width, 20),
                    Margin = new Padding(0),
                    Font = new Font(
                        string.IsNullOrEmpty(cb_font.SelectedValue?.ToString())
                        ? Utility.PublicUtil.DefaultFontName
                        : cb_font.SelectedValue?.ToString(),
                        item.fontsize == 0 ? 9 : item.fontsize, FontStyle.Regular, GraphicsUnit.Point
                    ),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign =
                        item.textalign == 0
                        ? ContentAlignment.MiddleLeft
                        : item.textalign == 1
                        ? ContentAlignment.MiddleCenter
                        : ContentAlignment.MiddleRight,
                    Name = "xp_" + item.field,
                    Text = item.text,
                    Tag = item.data,
                    Visible = item.visible,
                    AccessibleName = "nolang"
                };
                string len = newLabel.Text;
                var stringSize = this.CreateGraphics().MeasureString(len, newLabel.Font);
                newLabel.Height = (int)Math.Round(stringSize.Height);
                canvas.Controls.Add(newLabel);
            }

            FillControls();
        }
        /// <summary>
        /// 根据当前的选项填充字段
        /// </summary>
        private void FillControls()
        {
        }
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Return_Click(object sender, EventArgs e)
        {
            // Wired to both the back label and the close button. It closes without saving.
            this.Close();
        }
        private void TextAlign_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            if (c.Checked)
            {
                c.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                c.Image = Properties.Resources.btn_check_off;
            }
            if (canvas.Controls.Find("xp_" + c.Name.Replace("_align", ""), false).FirstOrDefault() is Label label)
            {
                label.TextAlign = c.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            if (c.Checked)
            {
                c.ForeColor = Color.FromArgb(00, 153, 255);
                c.Image = Properties.Resources.check_on;
            }
            else
            {
                c.ForeColor = Color.FromArgb(51, 51, 51);
                c.Image = Properties.Resources.check_off;
            }
            Control control = canvas.Controls.Find("xp_" + c.Name, false).FirstOrDefault();
            if (control != null)
            {
                control.Visible = c.Checked;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Concatenating with "" turns a null selection into an empty string instead of
                // throwing.
                string printername = this.printName.SelectedValue + "";
                // The placeholder entry asks for confirmation first. Any result other than OK
                // abandons the save.
                if (printername == "请选择打印机")
                {
                    using (Utility.Messages ms2 = new Messages("不选择打印机默认选择免驱打印方式,是否确定？", false,false,"确定","取消",5,true))
                    {
                        if (ms2.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                // 没有选择模板
                if (this.cmbTemplate.SelectedItem == null)
                {
                    // A template is required, because its id and flag_online go into the record.
                    using (Utility.Messages ms = new Messages("请选择模板", false))
                    {
                        ms.ShowDialog();
                    }
                    return;
                }

                // 打印方式
                int printtype = this.cb_printtype_ticket.Checked ? 1 : 2;

                // SelectedValue is the item's "id" member set in bindtemplate.
                var id = this.cmbTemplate.SelectedValue + "";
                // The cast relies on cmbTemplate being bound to Ts_Print_Template items.
                // flag_online is stored so the print path can tell a local template from a fetched
                // one.
                int flag_online = (this.cmbTemplate.SelectedItem as Model.Ts_Print_Template).flag_online;

                Ts_Print_ConfigBLL print_ConfigBLL = new Ts_Print_ConfigBLL();

                // A non-deleted record with the same method and printer name blocks the save,
                // except the record being edited. For example, editing A (method 2, printer P)
                // while B also has method 2 and P is rejected, while A alone passes. With no
                // _model the id comparison is against null, so every existing record counts.
                if (print_ConfigBLL.GetList().Where(t => t.printtype == _printtype && t.printername == printername && t.flag_delete == 0 && t.id != _model?.id).Count() > 0)
                {
                    using (Utility.Messages ms = new Messages("已存在相同设置的打印机", false))
                    {
                        ms.ShowDialog();
                    }
                    return;
                }
                // Checked again here because btnType_Click can switch to method 2 after a label
                // template was chosen, and that handler does not check the rule.
                if (_printtype == 2 && this.cb_printtype_label.Checked)
                {
                    using (Utility.Messages ms = new Messages("总单打印不能使用标签", false))
                    {
                        ms.ShowDialog();
                    }
                    return;
                }

                StringBuilder valueSpfl = new StringBuilder();

                // Starts as the failure text. It is replaced only when Update or Add succeeds, and
                // in both cases the form closes after showing it.
                string rstr = "保存失败";
                // The update path changes the caller's _model object in place before writing it.
                if (this._model != null)
                {
                    this._model.printtype = this._printtype;
                    this._model.printername = printername;
                    this._model.id_template = id;
                    this._model.templatetype = printtype;
                    // Method 3 is stored as printstyle 1; methods 1 and 2 are stored as 2.
                    this._model.printstyle = this._printtype == 3 ? 1 : 2;
                    this._model.id_spfl = this._printtype == 2 ? "" : valueSpfl.ToString();
                    // Convert.ToInt32 throws on non-numeric copies text. The catch below then
                    // shows the generic error and the form stays open.
                    this._model.print_count = Convert.ToInt32(this.txt_printCount.Text);
                    // Width comes from the radio pair only: 58 when the 58 box is checked,
                    // otherwise 80.
                    this._model.size = this.cb_printsize_58.Checked ? 58 : 80;
                    this._model.flag_online = flag_online;

                    if (print_ConfigBLL.Update(this._model))
                    {
                        rstr = "保存成功";
                    }
                }
                else
                {
                    // A new record gets a fresh GUID id and a fixed display name, with the same
                    // field rules as the update path.
                    var ts_Print_Config = new Ts_Print_Config
                    {
                        id = Guid.NewGuid().ToString(),
                        printername = printername,
                        printstyle = this._printtype == 3 ? 1 : 2,
                        id_spfl = this._printtype == 2 ? "" : valueSpfl.ToString(),
                        printtype = this._printtype,
                        id_template = id,
                        templatetype = printtype,
                        print_count = Convert.ToInt32(this.txt_printCount.Text),
                        size = this.cb_printsize_58.Checked ? 58 : 80,
                        flag_online = flag_online,
                        name = "厨房小票"
                    };
                    // A positive result counts as success, and the record is mapped into _model so
                    // it is no longer null.
                    if (print_ConfigBLL.Add(ts_Print_Config) > 0)
                    {
                        this._model = ts_Print_Config.Mapper<Ts_Print_Config_Query, Ts_Print_Config>();
                        rstr = "新增成功";
                    }
                }

                // The local setting "kitchen_flag_type" is read as a comma-separated list of
                // method numbers.
                Ts_LocalBLL ts_localBLL = new Ts_LocalBLL();
                // The value of the first matching local record, or null when there is none.
                string valueType = ts_localBLL.Get().Where(t => t.bm == "kitchen_flag_type")?.FirstOrDefault()?.value;
                // A new record is added when the setting is missing or does not yet contain the
                // method's digit. With "1" stored and method 2 the new value is "1,2". With
                // nothing stored and method 3 it is ",3", because a null argument formats as
                // empty.
                if (valueType == null || valueType.Replace(_printtype.ToString(), "").Length == valueType.Length)
                {
                    ts_localBLL.Add(new Ts_Local()
                    {
                        bm = "kitchen_flag_type",
                        value = string.Format("{0},{1}", valueType, _printtype)
                    });
                }
                else
                {
                    valueType = valueType.Replace("," + _printtype, "");
                }
                // The result text is shown and then the form closes, whether the write succeeded
                // or not.
                using (Utility.Messages ms1 = new Messages(rstr, false))
                {
                    ms1.ShowDialog();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // The exception text is logged at Info level and the user sees only a generic
                // message. The form remains open for another attempt.
                this.Log.Info(ex.Message);
                using (Utility.Messages ms = new Messages("保存异常", false))
                {
                    ms.ShowDialog();
                }
                return;
            }
        }

        #region 打印功能
        /// <summary>
        /// 打印测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            // The placeholder entry blocks the test before any data is built.
            if (printName.SelectedValue.ToString().Contains("请选择打印机"))
            {
                using (Utility.Messages ms = new Messages("请选择打印机", false))
                {
                    ms.ShowDialog();
                }
                return;
            }
            // A saved configuration is required because the print data carries _model.templatetype
            // and _model.id.
            if (_model == null)
            {
                using (Utility.Messages ms = new Messages("请先保存", false))
                {
                    ms.ShowDialog();
                }
                return;
            }
            PrinterBLL printerBLL = new PrinterBLL();
            // Fixed sample order header. Only the date is live, taken from the current clock.
            Td_Pos_1 _head = new Td_Pos_1
            {
                paihao = "A001",
                flag_type = 1,
                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                je_zh = 69,
                dh = "1000200126111502136199",
                je_yh_total = 0,
                je_ys = 31,
            };
            // Four sample lines totalling 41. The first carries a taste JSON with one free add-on
            // so that layout can be exercised. The last uses id_spfl "-1" while the others use
            // "0".
            List<Line> _lines = new List<Line>
            {
                new Line(){
                    id_spfl="0",
                    gg="常规",
                    mc="原味奶茶",
                    sl=1,
                    je=9,
                    je_yh_total =0,
                    je_ys=9,
                    taste="{\"kw\":[],\"jl\":[{\"type\":\"免费加料\",\"text\":\"加椰果\",\"sl\":1.0,\"je\":0.00}]}"
                },
                new Line(){
                    id_spfl="0",
                    mc="金桔柠檬",
                    sl=1,
                    je=12,
                    je_yh_total =0,
                    je_ys=12
                },new Line(){
                    id_spfl="0",
                    mc="手磨咖啡",
                    sl=1,
                    je=10,
                    je_yh_total =0,
                    je_ys=10
                },new Line(){
                    id_spfl="-1",
                    mc="手撕包菜",
                    sl=1,
                    je=10,
                    je_yh_total =0,
                    je_ys=10
                }
            };
            // Id of the first payment type with flag_type 1, or null when there is none.
            var pay=new Tb_PayBLL().Get().Where(t=>t.flag_type==1)?.FirstOrDefault()?.id;
            List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>
            {
                new Td_Pos_Sk{je=100,id_pay =pay}
            };

            // The keys are what Print_Cf receives. The printer name comes from the combo, so the
            // test goes to the current selection even if it differs from the saved one.
            Hashtable data = new Hashtable { { "_head", _head }, { "_lines", _lines }, { "_sks", _sks }, { "_templatetype", _model.templatetype }, { "_printId",_model.id }, { "_printName", this.printName.SelectedValue + "" } };
            var template = this.cmbTemplate.SelectedItem as Ts_Print_Template;

            BaseResult result=new BaseResult();
            // Only templates with flag_online 0 reach Print_Cf; for others result keeps its
            // freshly constructed value.
            if (template?.flag_online == 0)
            {
                result = printerBLL.Print_Cf(data);
            }
            Log.Info("厨房打印 " + result.Message.FirstOrDefault());
        }
        
        #endregion

        private void btnReflesh_Click(object sender, EventArgs e)
        {
            // Fetches type 3 (ticket) or type 4 (label) online templates through DoWorkAsync. The
            // second delegate gets the result and rebinds the list only on Success, without
            // reselecting the previous template.
            this.DoWorkAsync(new Func<Model.BaseResult, Model.BaseResult>((br) =>
            {
                if (cb_printtype_ticket.Checked)
                {
                    br = new BLL.DataAsyncBLL().GetOnlineTemplate(3);
                }
                else
                {
                    br = new BLL.DataAsyncBLL().GetOnlineTemplate(4);
                }

                return br;
            }), new Action<Model.BaseResult>(br =>
            {
                if (br.Success)
                {
                    this.bindtemplate(false);
                }
            }));

        }

      

        private void cb_print_size_Click(object sender, EventArgs e)
        {
            // Sender identity decides. Any sender other than the 58 box selects 80.
            if (sender.Equals(this.cb_printsize_58))
            {
                cb_printsize_58.Checked = true;
                cb_printsize_80.Checked = false;
                cb_printsize_58.Image = Properties.Resources.btn_radio_on;
                cb_printsize_80.Image = Properties.Resources.btn_radio;
            }
            else
            {
                cb_printsize_80.Checked = true;
                cb_printsize_58.Checked = false;
                cb_printsize_80.Image = Properties.Resources.btn_radio_on;
                cb_printsize_58.Image = Properties.Resources.btn_radio;
            }
            // Parses _template.Attribute again for the new width and redraws. Types other than 3
            // and 4, or a null template, leave the preview unchanged.
            if (_template?.Type == 3)
            {
                this._onlineTempAttrs = Utility.JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(_template.Attribute);
                ViewOnlineTemplate();
            }
            else if (_template?.Type == 4)
            {
                this._onlineTempAttrsBQ = Utility.JsonConvert.DeserializeObject<List<BQproperty>>(_template.Attribute);
                this.BindBQTemplate();
            }
        }

        private void btn_printnum_Click(object sender, EventArgs e)
        {
            // int.Parse throws if the box holds non-numeric text. Both buttons share this handler
            // and are told apart by sender.
            int num = int.Parse(txt_printCount.Text);
            if (sender.Equals(this.btn_printnum_down))
            {
                // One copy is the floor; there is no upper limit on the up button.
                if (num <= 1)
                {
                    return;
                }
                num--;
            }
            else
            {
                num++;
            }
            txt_printCount.Text = num.ToString();
        }

        private void btn_heade_mptyrow_down_Click(object sender, EventArgs e)
        {
            // Both buttons are wired to this handler and the sender picks the direction. The
            // minimum is 0 blank rows.
            int num = int.Parse(txt_heade_mptyrow.Text);
            if (sender.Equals(this.btn__heade_mptyrow_down))
            {
                if (num <= 0)
                {
                    return;
                }
                num--;
            }
            else
            {
                num++;
            }
            txt_heade_mptyrow.Text = num.ToString();
        }


        private void btn_printtime_down_Click(object sender, EventArgs e)
        {
            // The interval counter works the same way, with 0 as the floor and no upper limit.
            int time = int.Parse(txt_printtime.Text);
            if (sender.Equals(this.btn_printtime_down))
            {
                if (time <= 0)
                {
                    return;
                }
                time--;
            }
            else
            {
                time++;
            }
            txt_printtime.Text = time.ToString();
        }
        /// <summary>
        /// Win32 SetDefaultPrinter from winspool.drv, which changes the user's default printer. Its
        /// bool result is ignored by the caller below.
        /// </summary>
        [DllImport("winspool.drv")]
        public static extern bool SetDefaultPrinter(string Name);

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty list or cleared selection gives null here, so _template becomes null and
            // neither renderer runs.
            this._selectedITemtemplate = cmbTemplate.SelectedItem as Ts_Print_Template;
            this._template = this._selectedITemtemplate;
            // Type 3 is a row/column layout drawn by ViewOnlineTemplate; type 4 is an absolute
            // label layout drawn by BindBQTemplate.
            if (_template?.Type == 3)
            {
                this._onlineTempAttrs = Utility.JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(_template.Attribute);
                this.ViewOnlineTemplate();
            }
            else if (_template?.Type == 4)
            {
                this._onlineTempAttrsBQ = Utility.JsonConvert.DeserializeObject<List<BQproperty>>(_template.Attribute);
                this.BindBQTemplate();
            }
        }

        private void PrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are plain strings, so the item text is the queue name.
            var name = this.printName.SelectedItem?.ToString();
            System.Printing.LocalPrintServer server = new System.Printing.LocalPrintServer();
            // Finds the local queue with that exact name. QueuePort is null when no queue matches,
            // for example with an empty USB entry.
            var port = server.GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local })
                .Where(s => s.Name == name).FirstOrDefault()?.QueuePort;
            // Only a matched queue updates the port box and the Windows default printer. Otherwise
            // the previous port text stays.
            if (port != null)
            {
                this.printPort.Text = port.Name;
                // This sets the Windows default printer, passing the queue's name.
                SetDefaultPrinter(name);
            }
        }

        private void cmbTemplate_DropDown(object sender, EventArgs e)
        {
            // Each opening starts a fetch through _tb_templateBll, a different BLL from the
            // refresh button's. The rebind runs only after the fetch finishes and succeeds, and it
            // does not reselect the previous template.
            this.DoWorkAsync(new Func<Model.BaseResult, Model.BaseResult>((br) =>
            {
                if (cb_printtype_ticket.Checked)
                {
                    br = this._tb_templateBll.GetOnlineTemplate(3, null);
                }
                else
                {
                    br = this._tb_templateBll.GetOnlineTemplate(4, null);
                }

                return br;

            }), new Action<Model.BaseResult>(br =>
            {
                if (br.Success)
                {
                    this.bindtemplate(false);
                }
            }) );
        }

        /// <summary>
        /// 绑定在线模板数据
        /// </summary>
        private void ViewOnlineTemplate()
        {
            // Rebuilds the whole preview from _onlineTempAttrs, going through sections, then rows,
            // then components. Text, grid and image components each add controls to the flow
            // layout of canvas.
            canvas.Controls.Clear();

            // Canvas widths are 320 px for 80 mm and 232 px for 58 mm.
            string printSize = cb_printsize_80.Checked ? "80" : "58";
            if (printSize == "76")
                canvas.Width = 304;
            else if (printSize == "80")
                canvas.Width = 320;
            else
                canvas.Width = 232;
            // Leaves room for the canvas, a vertical scrollbar and 20 px more.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth + 20;
            // Usable width after canvas padding of 10 on each side: 300 px at 80 mm and 212 px at
            // 58 mm.
            int width = canvas.Width - 20;
            foreach (var item in _onlineTempAttrs)
            {
                foreach (var itemRow in item.rows)
                {
                    foreach (var itemComponent in itemRow.components)
                    {
                        if (itemComponent.type == "text")
                        {
                            // Hidden text components add nothing, not even their row spacing.
                            if (itemComponent.isShow)
                            {
                                // The size level scales font and height. Level 2 gives a 16 px
                                // font and a 26 px row; a null level counts as 1, giving 14 px and
                                // 23 px.
                                int fontSize = 12;
                                int fontSize_temp = int.Parse(itemComponent.valueStyle?.fontSize ?? "1");
                                fontSize = fontSize + fontSize_temp * 2;
                                int height = 20 + fontSize_temp * 3;
                                // Component width is a percentage of the usable width: 50 at 300
                                // px gives 150 px, and 0 means full width.
                                var tmp_width = itemComponent.width == 0 ? width : width * (itemComponent.width * 1.0 / 100);
                                // This label auto-sizes on one line and always uses the default
                                // font name, not the cb_font choice.
                                if (itemComponent.label == "自定义内容")//单行自适应,说明的性质，不换行
                                {
                                    // The row's blankNumber becomes top margin in pixels, so it
                                    // opens vertical space above the component.
                                    var label = new Label()
                                    {
                                        AutoSize = true,
                                        Margin = new Padding(0, itemRow.blankNumber, 0, 0),
                                        Font = new Font(Utility.PublicUtil.DefaultFontName, string.IsNullOrEmpty(itemComponent.valueStyle?.fontSize) ? 14 : fontSize, itemComponent.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                        ForeColor = Color.FromArgb(51, 51, 51),
                                        TextAlign = (itemComponent.valueStyle?.align == "" || itemComponent.valueStyle?.align == "left") ? ContentAlignment.MiddleLeft : itemComponent.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                        Name = "xp_" + itemComponent.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                        Text = itemComponent.value
                                    };
                                    canvas.Controls.Add(label);
                                }
                                else
                                {
                                    //增加掩码处理
                                    if (itemComponent.ischeck)
                                    {
                                        // Splits display text such as "key:value" into key and
                                        // value for masking. When no colon is found both stay
                                        // empty, and the rewritten text becomes just the
                                        // full-width colon.
                                        string value = string.Empty;
                                        string key = string.Empty;
                                        // The ASCII colon must be past index 0. Only the part
                                        // between the first and second colon is kept as value.
                                        if (itemComponent.value.IndexOf(":") > 0)
                                        {
                                            key = itemComponent.value.Split(':')[0];
                                            value = itemComponent.value.Split(':')[1];
                                        }
                                        // Checked second, so a full-width colon wins when both
                                        // kinds are present.
                                        if (itemComponent.value.IndexOf("：") > 0)
                                        {
                                            key = itemComponent.value.Split('：')[0];
                                            value = itemComponent.value.Split('：')[1];
                                        }
                                        // The Replace-and-compare-length test is a contains check.
                                        // A name keeps its first character and the second becomes
                                        // "*": "AB" gives "A*" and "ABC" gives "A*C".
                                        if (itemComponent.value.Replace("会员姓名", "").Length != itemComponent.value.Length)
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                if (value.Length == 2)
                                                {
                                                    value = value.Substring(0, 1) + "*";
                                                }
                                                else if (value.Length > 2)
                                                {
                                                    value = value.Substring(0, 1) + "*" + value.Substring(2);
                                                }
                                            }
                                        }
                                        // Only 11-character phone values are masked: "13812345678"
                                        // becomes "138****5678". Other lengths are left as they
                                        // are.
                                        if (itemComponent.value.Replace("会员手机号", "").Length != itemComponent.value.Length)
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                if (value.Length == 11)
                                                {
                                                    value = value.Substring(0, 3) + "****" + value.Substring(7);
                                                }
                                            }
                                        }

                                        // Cards longer than 4 characters lose their last four to
                                        // "****": "12345678" becomes "1234****".
                                        if (itemComponent.value.Replace("会员卡号", "").Length != itemComponent.value.Length)
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                if (value.Length > 4)
                                                {
                                                    value = value.Substring(0, value.Length - 4) + "****";
                                                }
                                            }
                                        }
                                        // Written back into the shared item with a full-width
                                        // colon. Each mask gives the same text when applied again
                                        // ("A*C" stays "A*C"), so redrawing the same list does not
                                        // mask twice.
                                        itemComponent.value = key + "：" + value;
                                    }
                                    // A fixed size with AutoEllipsis cuts overflowing text with an
                                    // ellipsis instead of wrapping.
                                    var label = new Label()
                                    {
                                        AutoEllipsis = true,
                                        Size = new Size(System.Convert.ToInt32(tmp_width), height),
                                        Margin = new Padding(0, itemRow.blankNumber, 0, 0),
                                        Font = new Font(string.IsNullOrEmpty(cb_font.SelectedValue?.ToString()) ? Utility.PublicUtil.DefaultFontName : cb_font.SelectedValue?.ToString(), string.IsNullOrEmpty(itemComponent.valueStyle?.fontSize) ? 14 : fontSize, itemComponent.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                        ForeColor = Color.FromArgb(51, 51, 51),
                                        TextAlign = (itemComponent.valueStyle?.align == "" || itemComponent.valueStyle?.align == "left") ? ContentAlignment.MiddleLeft : itemComponent.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                        Name = "xp_" + itemComponent.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                        Text = itemComponent.value
                                    };
                                    canvas.Controls.Add(label);
                                }
                            }
                        }
                        else if (itemComponent.type == "gridShowChildren")
                        {
                            // Each header row becomes its own full-width flow panel, with one
                            // label per visible column.
                            foreach (var itemhead in itemComponent.thead.tableRowSet)
                            {
                                FlowLayoutPanel flp = new FlowLayoutPanel()
                                {
                                    Size = new Size(itemComponent.width == 0 ? width : width, 20)
                                };
                                foreach (var itemth in itemhead.columnSet)
                                {
                                    if (itemth.isShow)
                                    {
                                        // Header widths are normalised by the first header row's
                                        // total. At 300 px with columns 40/20/20/20 (total 100)
                                        // they are 120, 60, 60 and 60. With a total of 120 they
                                        // shrink to 100, 50, 50 and 50.
                                        int width_th = Convert.ToInt32(Math.Floor(width * (float.Parse(itemth.width) / itemComponent.thead.tableRowSet[0].columnSet.Sum(s => float.Parse(s.width)))));
                                        int fontSize = 12;
                                        int fontSize_temp = int.Parse(itemComponent.valueStyle?.fontSize ?? "1");
                                        // The header font grows only above level 1; level 1 keeps
                                        // 12 px, while the height still adds 3 px per level.
                                        if (fontSize_temp > 1) { fontSize = fontSize + fontSize_temp * 2; }
                                        int height = 20 + fontSize_temp * 3;
                                        var label = new Label()
                                        {
                                            Size = new Size(int.Parse(itemth.width) == 0 ? width : width_th, height),
                                            Margin = new Padding(0),
                                            Font = new Font(string.IsNullOrEmpty(cb_font.SelectedValue?.ToString()) ? Utility.PublicUtil.DefaultFontName : cb_font.SelectedValue?.ToString(), string.IsNullOrEmpty(itemComponent.valueStyle?.fontSize) ? 14 : fontSize, itemth.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                            ForeColor = Color.FromArgb(51, 51, 51),
                                            TextAlign = (itemth.valueStyle?.align == "" || itemth.valueStyle?.align == "left") ? ContentAlignment.MiddleLeft : itemth.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                            Name = "xp_" + itemth.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                            Text = itemth.value
                                        };
                                        flp.Controls.Add(label);
                                    }
                                }
                                canvas.Controls.Add(flp);
                            }
                            //加横线
                            FlowLayoutPanel flpTheadline = new FlowLayoutPanel()
                            {
                                BackColor = Color.FromArgb(228, 228, 228),
                                Margin = new Padding(0),
                                Location = new Point(0, 1),
                                Size = new Size(width, 1),
                                Visible = true
                            };
                            // A one-pixel grey rule separates the header rows from the body rows.
                            canvas.Controls.Add(flpTheadline);
                            foreach (var itembody in itemComponent.tbody.tableRowSet)
                            {
                                FlowLayoutPanel flp = new FlowLayoutPanel()
                                {
                                    Size = new Size(itemComponent.width == 0 ? width : width, 20)
                                };
                                foreach (var itemtd in itembody.columnSet)
                                {
                                    if (itemtd.isShow)
                                    {
                                        // Body widths are plain percentages of the usable width,
                                        // not normalised: 40 at 300 px is 120 px.
                                        int width_td = Convert.ToInt32(Math.Floor(width * (float.Parse(itemtd.width) / 100)));
                                        int fontSize = 12;
                                        int fontSize_temp = int.Parse(itemtd.valueStyle?.fontSize ?? "1");
                                        if (fontSize_temp > 1) { fontSize = fontSize + fontSize_temp * 2; }
                                        int height = 20 + fontSize_temp * 3;
                                        // The row height follows the cell most recently added, so
                                        // a row with mixed sizes takes the last visible cell's
                                        // height.
                                        flp.Size = new Size(flp.Width, height);
                                        var label = new Label()
                                        {
                                            Size = new Size(int.Parse(itemtd.width) == 0 ? width : width_td, height),
                                            Margin = new Padding(0),
                                            Font = new Font(string.IsNullOrEmpty(cb_font.SelectedValue?.ToString()) ? Utility.PublicUtil.DefaultFontName : cb_font.SelectedValue?.ToString(), string.IsNullOrEmpty(itemtd.valueStyle?.fontSize) ? 14 : fontSize, itemtd.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                            ForeColor = Color.FromArgb(51, 51, 51),
                                            TextAlign = (itemtd.valueStyle?.align == "" || itemtd.valueStyle?.align == "left") ? ContentAlignment.MiddleLeft : itemtd.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                            Name = "xp_" + itemtd.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                            Text = itemtd.value
                                        };
                                        flp.Controls.Add(label);
                                    }
                                }
                                // Body rows with no visible cell are not added, so they take no
                                // space.
                                if (flp.Controls.Count > 0)
                                {
                                    canvas.Controls.Add(flp);
                                }
                            }
                        }
                        else if (itemComponent.type == "logo" || itemComponent.type == "img")
                        {
                            // Image components need a placeholder, which holds the image source
                            // path or URL.
                            if (itemComponent.isShow && !string.IsNullOrEmpty(itemComponent.placeholder))
                            {
                                string align = itemComponent.valueStyle?.align;
                                int x = 0;
                                int y = 0;
                                PictureBox picImg = new PictureBox();
                                // The aqua background shows wherever the image does not cover the
                                // box.
                                picImg.BackColor = Color.Aqua;
                                picImg.SizeMode = PictureBoxSizeMode.StretchImage;
                                // Each image sits in a 40 px high panel of full usable width, with
                                // the row's blank space as top margin.
                                Panel panel = new Panel { Margin = new Padding(0, itemRow.blankNumber, 0, 0) };
                                panel.Width = width;
                                panel.Height = 40;
                                panel.Controls.Add(picImg);
                                if (itemComponent.label == "单号条形码")
                                {
                                    // A barcode is generated from sample digits at 150×40, and the
                                    // box auto-sizes to it.
                                    var img = ZXingHelper.Generate2("1234567890", 150, 40);
                                    picImg.SizeMode = PictureBoxSizeMode.AutoSize;
                                    picImg.Image = img;
                                }
                                else if (itemComponent.placeholder.Contains(".webp"))
                                {
                                    // WebP sources are converted by the ImageMagick helper. A null
                                    // bitmap leaves the box empty.
                                    System.Drawing.Bitmap bitmap = Utility.ImageConvertUtil.ConvertWithImageMagick(itemComponent.placeholder);
                                    if (bitmap != null)
                                    {
                                        picImg.Image = bitmap;
                                    }
                                }
                                else
                                { 
                                    // LoadAsync returns before the image arrives, so the alignment
                                    // below uses picImg.Width as it stands right after this call.
                                    picImg.LoadAsync(itemComponent.placeholder);
                                }
                                // Left or unset alignment puts the image at x = 0. Center uses
                                // (width − image width) / 2, so a 150 px barcode at 300 px starts
                                // at 75. Right uses width − image width.
                                if (string.IsNullOrEmpty(align) || align == "left")
                                {
                                    x = 0;
                                    y = 0;
                                }
                                else if (align == "center")
                                {
                                    x = (width - picImg.Width) / 2;
                                    y = 0;
                                }
                                else if (align == "right")
                                {
                                    x = width - picImg.Width;
                                    y = 0;
                                }
                                picImg.Location = new Point(x, y);
                                canvas.Controls.Add(panel);
                            }
                        }
                    }
                    //加横线
                    if (itemRow.showLine)
                    {
                        // Drawn after all the row's components when the row asks for a separator
                        // line.
                        FlowLayoutPanel flpRowLine = new FlowLayoutPanel()
                        {
                            BackColor = Color.FromArgb(228, 228, 228),
                            Margin = new Padding(0),
                            Location = new Point(0, 1),
                            Size = new Size(width, 1),
                            Visible = true
                        };
                        canvas.Controls.Add(flpRowLine);
                    }
                }
            }
        }

        private void BindBQTemplate()
        {
            // Draws a label template as absolutely placed labels on a scaled, bordered canvas
            // centred in the preview. A null element list leaves the preview empty.
            this.canvas.Controls.Clear();
            if (_onlineTempAttrsBQ != null)
            {
                // 获取打印页面实际大小
                XPanel xPanel2 = new XPanel() { Name = "panle", Width = this.canvas.Width - (canvas.Padding.Left + canvas.Padding.Right), Height = this.canvas.Height - (canvas.Padding.Top + canvas.Padding.Bottom), BackColor = Color.White };
                // 创建画布
                XPanel picanvas = new XPanel()
                {
                    Name = "canvas1",
                    Width = _template.Width * pxwidth,
                    Height = _template.Height * pxwidth,
                    _Radius = 3,
                    _BorderColor = Color.FromArgb(51, 51, 51),
                    _Border = 1,
                    Location = new Point((xPanel2.Width - _template.Width * 4) / 2, (xPanel2.Height - _template.Height * 4) / 2),//居中
                    BackColor = Color.White
                };
                // 添加组件
                foreach (var item in _onlineTempAttrsBQ)
                {
                    // Each shown element is placed at its template position times pxwidth. Its
                    // pixel font size is the size level × 2 + 9, so level 2 gives 13 px.
                    if (item.isShow)
                    {
                        var label1 = new Label
                        {
                            AutoSize = true,
                            Text = item.value,
                            Tag = item.label,
                            Name = item.label,
                            Padding = new Padding(3),
                            Location = new Point(System.Convert.ToInt16((float)item.x  * pxwidth), System.Convert.ToInt16((float)item.y  * pxwidth)),
                            BackColor = Color.White,
                            TextAlign = ContentAlignment.MiddleLeft,
                            Font = new Font(new FontFamily(item.valuestyle.fontFamily), System.Convert.ToInt32(item.valuestyle.fontSize) * 2 + 9, item.valuestyle.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(51, 51, 51)
                        };
                        picanvas.Controls.Add(label1);
                        // The underline is 80 % of the scaled width and starts 10 % in, one pixel
                        // under the label. For a template 50 wide that is 160 px long at x = 20.
                        if (item.showLine)
                        {
                            FlowLayoutPanel flpRowLine = new FlowLayoutPanel()
                            {
                                BackColor = Color.FromArgb(228, 228, 228),
                                Margin = new Padding(0),
                                Size = new Size(_template.Width * 4 * 8 / 10, 1),
                                Visible = true,
                                Location = new Point((_template.Width * 4 * 2 / 10) / 2, System.Convert.ToInt16((float)item.y  * pxwidth) + label1.Height + 1),
                            };
                            picanvas.Controls.Add(flpRowLine);
                        }
                    }
                }
                xPanel2.Controls.Add(picanvas);
                canvas.Controls.Add(xPanel2);
            }
        }
        private void bindPrinter()
        {
            // Driver style "1" lists local queues and reselects the default printer, as Load does.
            if (printStyle.SelectedValue.ToString() == "1")
            {
                try
                {
                    string defaultPrinter = (new System.Drawing.Printing.PrintDocument()).PrinterSettings.PrinterName;
                    List<string> listPrinters = new List<string>();
                    System.Printing.LocalPrintServer server = new System.Printing.LocalPrintServer();
                    PrintQueueCollection queues = server.GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });

                    foreach (System.Printing.PrintQueue printer in queues)
                    {
                        listPrinters.Add(printer.Name);
                    }
                    printName.DataSource = listPrinters;
                    printName.Text = defaultPrinter;
                }
                catch (Exception ex)
                {
                    Log.Error("小票设置获取打印机错误" + ex.Message + ex.StackTrace);
                    using (Utility.Messages ms = new Messages("获取打印机失败，请先安装打印机（驱动）", false))
                    {
                        ms.ShowDialog();
                        return;
                    }
                }
            }
            else if (printStyle.SelectedValue.ToString() == "3")
            {
                // USB style "3" lists USB printers. A null or empty result becomes a single empty
                // entry, so the combo always has one item, and the text is cleared.
                List<string> listPrinters = UsbHelper.FindUSBPrinter();
                if (listPrinters == null)
                {
                    listPrinters = new List<string>();
                }
                if (listPrinters.Count() <= 0)
                {
                    listPrinters.Add("");
                }
                printName.DataSource = listPrinters;

                printName.Text = "";
            }
        }
        private void printStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The printer list is reloaded first, then the font/port field switches to match the
            // style.
            bindPrinter();
            if (printStyle.SelectedValue.ToString() == "1")
            {
                lbl_title_protORfont.Text = "字体";
                printPort.Visible = false;
                cb_font.Visible = true;
            }
            else
            {
                lbl_title_protORfont.Text = "端口";
                printPort.Visible = true;
                cb_font.Visible = false;
            }
        }

        private void cb_font_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding without reselection fires the template selection handler, so the preview
            // is redrawn in the new font.
            this.bindtemplate(false);
        }
        private void cb_print_method_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.cb_printmethod_zd))
            {
                cb_printmethod_zd.Checked = true;
                cb_printmethod_zd.Image = Properties.Resources.btn_radio_on;
                cb_printmethod_fd.Checked = false;
                cb_printmethod_fd.Image = Properties.Resources.btn_radio;
                cb_printmethod_ycyd.Checked = false;
                cb_printmethod_ycyd.Image = Properties.Resources.btn_radio;
            }
            else if (sender.Equals(this.cb_printmethod_fd))
            {
                cb_printmethod_fd.Checked = true;
                cb_printmethod_fd.Image = Properties.Resources.btn_radio_on;
                cb_printmethod_zd.Checked = false;
                cb_printmethod_zd.Image = Properties.Resources.btn_radio;
                cb_printmethod_ycyd.Checked = false;
                cb_printmethod_ycyd.Image = Properties.Resources.btn_radio;
            }
            else
            {
                cb_printmethod_ycyd.Checked = true;
                cb_printmethod_ycyd.Image = Properties.Resources.btn_radio_on;
                cb_printmethod_fd.Checked = false;
                cb_printmethod_fd.Image = Properties.Resources.btn_radio;
                cb_printmethod_zd.Checked = false;
                cb_printmethod_zd.Image = Properties.Resources.btn_radio;
            }
        }
        private void cb_print_type_Click(object sender, EventArgs e)
        {
            // With method 2 and the label already checked, the warning is shown and the request is
            // turned into a ticket request.
            if (_printtype == 2&& sender!=null&&cb_printtype_label.Checked)
            {
                using (Utility.Messages ms = new Messages("总单打印不能使用标签", false))
                {
                    ms.ShowDialog();
                }
                sender = cb_printtype_ticket;
            }

            if (sender.Equals(this.cb_printtype_ticket))
            {
                cb_printtype_ticket.Checked = true;
                cb_printtype_ticket.Image = Properties.Resources.btn_radio_on;
                cb_printtype_label.Checked = false;
                cb_printtype_label.Image = Properties.Resources.btn_radio;
            }
            else
            {
                // A label request under method 2 is refused here and returns before bindtemplate,
                // so the list is not rebound.
                if (_printtype == 2&&sender!=null)
                {
                    using (Utility.Messages ms = new Messages("总单打印不能使用标签", false))
                    {
                        ms.ShowDialog();
                    }
                    return;
                }
                cb_printtype_label.Checked = true;
                cb_printtype_label.Image = Properties.Resources.btn_radio_on;
                cb_printtype_ticket.Checked = false;
                cb_printtype_ticket.Image = Properties.Resources.btn_radio;
            }
            // Rebinds for the new type with IsFirstLoad true, so the current _template is
            // reselected by Id when present.
            this.bindtemplate();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape closes the form without saving, then the key still goes on to the base
            // handler.
            if (keyData == (System.Windows.Forms.Keys.Escape))
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
