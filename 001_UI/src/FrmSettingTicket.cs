/*
 * Edits receipt print templates, one receipt kind per tab, and previews them on a canvas sized to
 * the paper width. Load binds the print-style, printer, font and language lists. bindtemplate then
 * fills _templteList and the template combo from Ts_Print_TemplateBLL, and ReadTemplate copies the
 * chosen template's printer settings into the controls. The preview comes from BuildControls for
 * local templates (flag_online 0), built from their Attribute JSON or a built-in sample, and from
 * ViewOnlineTemplate for online templates, built from PrintTemplateOnlineAttr rows.
 * TabSwitch_Click sets the shared fields templateId, templateType and type_online, which almost
 * every other method reads. Saving, test printing, syncing, deleting and refreshing run through
 * BLL calls, some on background work with a UI-thread completion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Model;
using Utility;
using BLL;
using Label = System.Windows.Forms.Label;
using System.Xml.Linq;

namespace UI
{

    public partial class FrmSettingTicket : FormBase
    {


        public FrmSettingTicket()
        {
            InitializeComponent();
            // Sets Name again after InitializeComponent, to the same string the designer assigns.
            this.Name = "FrmSettingTicket";
        }
        /// <summary>
        /// Binds the lookup lists before bindtemplate and ReadTemplate. ReadTemplate assigns
        /// SelectedValue on printStyle and com_lang, and those assignments only match once
        /// DataSource and ValueMember are in place. If printer enumeration throws, the handler
        /// shows a message and returns early, so fonts, languages and templates are never bound on
        /// that load.
        /// </summary>
        private void FrmPrintTemplateTicket_Load(object sender, EventArgs e)
        {
            // Each entry's Key is the translated caption shown in the list. Its Value is the style
            // code kept in templates: "1" driver, "2" driver-free, "3" USB, "0" no printing.
            // bindPrinter, btnSave_Click and the font/port toggle all compare against these codes.
            ArrayList list = new ArrayList();
            list.Add(new DictionaryEntry("驱动打印".Tolang(), "1"));
            list.Add(new DictionaryEntry("免驱动打印".Tolang(), "2"));
            list.Add(new DictionaryEntry("USB打印".Tolang(), "3"));
            list.Add(new DictionaryEntry("不打印".Tolang(), "0"));
            printStyle.DataSource = list;
            printStyle.DisplayMember = "Key";
            printStyle.ValueMember = "Value";

            try
            {
                // Reads the Windows default printer name so it can be preselected after the queue
                // list is bound.
                string defaultPrinterName = new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName;
                List<string> printName1 = new List<string>();
                // Only queues of type Local from the local print server are listed.
                var queues = new PrintServer().GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });//得到当前打印队列集合
                foreach (var queue in queues)
                {
                    printName1.Add(queue.Name);
                }
                printName.DataSource = printName1;
                // Setting Text on the list selects the default printer's entry when it is one of
                // the enumerated queues.
                printName.Text = defaultPrinterName;
            }
            catch (Exception msg)
            {
                Log.Error("小票设置获取打印机错误" + msg.Message + msg.StackTrace);
                using (Messages wenxin = new Messages("获取打印机失败，请先安装打印机（驱动）", false))
                {
                    wenxin.ShowDialog();
                    return;
                }
            }

            try
            {
                ArrayList list1 = new ArrayList();
                list1.Add(new DictionaryEntry("宋体".Tolang(), "宋体"));
                list1.Add(new DictionaryEntry("黑体".Tolang(), "黑体"));
                list1.Add(new DictionaryEntry("微软雅黑".Tolang(), "微软雅黑"));
                // Value is the real family name used to build preview fonts, and Key is only the
                // translated caption.
                list1.Add(new DictionaryEntry("Arial Narrow".Tolang(), "Arial Narrow"));

                // DisplayMember and ValueMember are set before DataSource here, so
                // cb_font.SelectedValue yields the family string that BuildControls and
                // ViewOnlineTemplate read.
                cb_font.DisplayMember = "Key";
                cb_font.ValueMember = "Value";
                cb_font.DataSource = list1;
                // The text is matched against the translated caption, because DisplayMember is
                // Key.
                cb_font.Text = "宋体".Tolang();

            }
            catch (Exception msg)
            {
                Log.Info("获取系统字体列表失败," + msg.Message);

            }

            //绑定打印语言
            List<Model.Ts_Langpack> dt = new BLL.LangPacketBLL().getlist(true);
            // Each language pack becomes a name/id pair, so that ReadTemplate can select a
            // template's id_lang through SelectedValue.
            ArrayList arrayPrintLang = new ArrayList();
            dt.ForEach(a =>
            {
                arrayPrintLang.Add(new DictionaryEntry(a.name, a.id));
            });
            com_lang.DataSource = arrayPrintLang;
            com_lang.DisplayMember = "Key";
            com_lang.ValueMember = "Value";

            // bindtemplate must run first. It fills _templteList and may set _template from the
            // print config, and ReadTemplate then reads both.
            bindtemplate();
            ReadTemplate();
            // Driver printing shows a font picker, and every other style shows the read-only port
            // of the chosen printer in the same slot. printStyle_SelectedIndexChanged repeats this
            // toggle when the style changes.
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
        /// <summary>
        /// Holds the templates of the current tab, both local and online rows. It is also the
        /// combo's data source, so it is replaced whenever bindtemplate, btnReflesh_Click,
        /// btn_tongbu_Click or btn_delete_Click reloads it.
        /// </summary>
        List<Model.Ts_Print_Template> _templteList = new List<Ts_Print_Template>();
        /// <summary>
        /// Holds the parsed layout of the selected online template. ViewOnlineTemplate renders it,
        /// and it is overwritten by that template's backup copy when one exists.
        /// </summary>
        private List<Model.Other.PrintTemplateOnlineAttr> _onlineTempAttrs = new List<Model.Other.PrintTemplateOnlineAttr>();
        /// <summary>
        /// The print config row whose id equals templateId. Its id_template records which template
        /// the tab uses. It is null when no row matches.
        /// </summary>
        Ts_Print_Config _config = new Ts_Print_Config();
        BLL.Ts_Print_TemplateBLL _templateBll = new Ts_Print_TemplateBLL();

        /// <summary>
        /// Copies printer settings from _template into the controls. A local template (flag_online
        /// 0) supplies its own fields. An online template supplies its settings from the local row
        /// whose id_online equals the online template's Id. With no template, the counters get
        /// defaults and 58mm is chosen.
        /// </summary>
        private void ReadTemplate()
        {

            if (_template != null)
            {
                if (_template.flag_online == 0)
                {
                    // Selects by style code, so only "0" to "3" match an entry.
                    printStyle.SelectedValue = _template.Style;
                    printPort.Text = _template.Port;
                    printParam.Text = _template.Param;
                    // An empty stored printer name is assigned as null rather than as an empty
                    // string.
                    printName.Text = _template.PrintName == "" ? null : _template.PrintName;
                    txt_printCount.Text = _template.Count.ToString();
                    txt_heade_mptyrow.Text = _template.Blank.ToString();
                    txt_printtime.Text = _template.Sleep.ToString();
                    if (string.IsNullOrEmpty(_template.FontFamily))
                    {
                        // A missing font family defaults to 宋体, and the default is written back
                        // onto the in-memory template object.
                        _template.FontFamily = "宋体";
                    }
                    cb_font.Text = _template.FontFamily;

                    // Only a Size of exactly 58 selects 58mm. Any other value, including 0,
                    // selects 80mm. The click handler also redraws the preview.
                    if (_template.Size == 58)
                    {
                        cb_print_size_Click(cb_printsize_58, null);
                    }
                    else
                    {
                        cb_print_size_Click(cb_printsize_80, null);
                    }
                    // A blank id_lang falls back to the application's current language,
                    // Utility.LangUtil.Lang.
                    if (string.IsNullOrEmpty(_template.id_lang))
                    {
                        com_lang.SelectedValue = Utility.LangUtil.Lang;

                    }
                    else
                    {
                        com_lang.SelectedValue = string.IsNullOrEmpty(_template.id_lang) ? "1" : _template.id_lang;
                    }
                }
                else
                {
                    // Online rows hold the layout, and the local row linked through id_online
                    // holds the printer settings shown here.
                    var onlinetemplate = _templteList.FirstOrDefault(a => a.id_online == _template.Id);
                    printStyle.SelectedValue = onlinetemplate.Style;
                    // For the online case, an unset language falls back to "1" rather than to
                    // LangUtil.Lang.
                    com_lang.SelectedValue = string.IsNullOrEmpty(onlinetemplate.id_lang) ? "1" : onlinetemplate.id_lang;
                    printPort.Text = onlinetemplate.Port;
                    printParam.Text = onlinetemplate.Param;
                    printName.Text = onlinetemplate.PrintName == "" ? null : onlinetemplate.PrintName;
                    txt_printCount.Text = onlinetemplate.Count.ToString();
                    txt_heade_mptyrow.Text = onlinetemplate.Blank.ToString();
                    txt_printtime.Text = onlinetemplate.Sleep.ToString();
                    if (string.IsNullOrEmpty(onlinetemplate.FontFamily))
                    {
                        onlinetemplate.FontFamily = "宋体";
                    }
                    cb_font.Text = onlinetemplate.FontFamily;
                    if (onlinetemplate.Size == 58)
                    {
                        cb_print_size_Click(cb_printsize_58, null);
                    }
                    else
                    {
                        cb_print_size_Click(cb_printsize_80, null);
                    }
                }
            }
            else
            {
                // Defaults when no template exists: 1 copy, 1 blank row, 0 interval. Choosing 58mm
                // also draws the preview.
                txt_printCount.Text = "1";
                txt_heade_mptyrow.Text = "1";
                txt_printtime.Text = "0";
                cb_print_size_Click(cb_printsize_58, null);
            }
        }
        /// <summary>
        /// 绑定模板
        /// </summary>
        /// <param name="IsFirstLoad"></param>
        private void bindtemplate(bool IsFirstLoad = true)
        {
            try
            {
                // Detached while the data source is swapped, so rebinding cannot run
                // comboBox1_SelectedIndexChanged against a half-bound list. It is reattached just
                // before the selection logic.
                cmbTemplate.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
                // Query parameters go in an anonymous object: the receipt type and the online type
                // of the current tab.
                _templteList = _templateBll.QueryJzdList(new { type = templateType, type_online });
                // When the tab has no local template, a default one is seeded at index 0 and
                // stored. Its Id is "100" for type 1, "500" for type 6, and templateId otherwise.
                // For example, the tab tagged 13 seeds Id "13" with Type 13.
                if (_templteList.Where(a => a.flag_online == 0).Count() == 0)
                {
                    if (templateType == 1)
                    {
                        _templteList.Insert(0, new Ts_Print_Template
                        {
                            Id = "100",
                            Name = "结账单模板".Tolang(),
                            Size = 58,
                            Attribute = "",
                            Style = "1",
                            Port = "",
                            Param = "",
                            PrintName = "",
                            Count = 1,
                            Blank = 1,
                            Sleep = 0,
                            Width = 0,
                            Height = 0,
                            Type = templateType,
                            id_lang = Utility.LangUtil.Lang
                        });
                    }
                    else if (templateType == 6)
                    {
                        _templteList.Insert(0, new Ts_Print_Template
                        {
                            Id = "500",
                            Name = "会员充值模板".Tolang(),
                            Size = 58,
                            Attribute = "",
                            Style = "1",
                            Port = "",
                            Param = "",
                            PrintName = "",
                            Count = 1,
                            Blank = 1,
                            Sleep = 0,
                            Width = 0,
                            Height = 0,
                            id_lang = Utility.LangUtil.Lang,
                            Type = templateType
                        });
                    }
                    else
                    {
                        _templteList.Insert(0, new Ts_Print_Template
                        {
                            Id = templateId,
                            Name = templateName.Tolang(),
                            Size = 58,
                            Attribute = "",
                            Style = "1",
                            Port = "",
                            Param = "",
                            PrintName = "",
                            Count = 1,
                            Blank = 1,
                            Sleep = 0,
                            Width = 0,
                            Height = 0,
                            id_lang = Utility.LangUtil.Lang,
                            Type = templateType
                        });
                    }
                    // Stores the seeded row, so that later lookups by Id, such as TabSwitch_Click
                    // and pictureBox_editmodel_Click, find it.
                    _templateBll.Insert(_templteList[0]);
                }
                else
                {
                    // Clears Attribute on the in-memory row for templateId only; nothing is
                    // written back here. BuildControls then draws that row from the built-in
                    // sample instead of stored JSON.
                    _templteList.FirstOrDefault(a => a.Id == templateId).Attribute = "";
                }
                // Reloads the config for this tab. The result can be null, and later code reads it
                // with ?. or null checks.
                _config = new Ts_Print_ConfigBLL().GetList().Where(a => a.id == templateId).FirstOrDefault();
                cmbTemplate.DataSource = _templteList;
                cmbTemplate.ValueMember = "id";
                cmbTemplate.Tag = "Identifier";
                cmbTemplate.DisplayMember = "Name";
                // From here on, a selection change runs comboBox1_SelectedIndexChanged, which
                // replaces _template with the selected item and redraws the preview.
                cmbTemplate.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
                // On first load the selection is derived from _template or the config. Otherwise,
                // as on drop-down refresh or font change, the current template is reselected by
                // Id.
                if (IsFirstLoad)
                {
                    if (_template != null)
                    {
                        // A template with id_online set is a local row linked to an online
                        // template, so the online row with that Id is selected. If that row is
                        // gone, the first local row is used.
                        if (!string.IsNullOrEmpty(_template.id_online))
                        {
                            _template = _templteList.Where(a => a.Id == _template.id_online).FirstOrDefault();
                            if (_template == null)
                            {
                                _template = _templteList.Where(s => s.flag_online == 0).FirstOrDefault();
                            }
                            cmbTemplate.SelectedValue = _template.Id;
                        }
                        else
                        {
                            cmbTemplate.SelectedItem = _template;
                        }
                    }
                    else
                    {
                        // With no current template, the one recorded in the config's id_template
                        // is used. A null _config gives a null id, matches nothing, and the first
                        // local row is selected.
                        _template = _templteList.Where(s => s.Id == _config?.id_template).FirstOrDefault();
                        if (_template == null)
                        {
                            cmbTemplate.SelectedItem = _templteList.Where(s => s.flag_online == 0).FirstOrDefault();
                        }
                        else
                        {
                            // The default "100" row is shown as itself unless it links to an
                            // online template. In that case the linked online row is selected, and
                            // index 0 is used if the linked row is missing.
                            if (_template?.Id == "100")
                            {
                                if (_template?.id_online == "" || _template?.id_online == null)
                                {
                                    cmbTemplate.SelectedItem = _templteList.Where(s => s.Id == _template?.Id).FirstOrDefault();
                                }
                                else
                                {
                                    var template = _templteList.Where(s => s.Id == _template?.id_online).FirstOrDefault();
                                    if (template != null)
                                    {
                                        cmbTemplate.SelectedItem = template;
                                    }
                                    else
                                    {
                                        cmbTemplate.SelectedIndex = 0;
                                    }
                                }
                            }
                            else
                            {
                                cmbTemplate.SelectedItem = _templteList.Where(s => s.Id == _template?.Id).FirstOrDefault();
                            }
                        }

                    }
                }
                else
                {
                    // Keeps the previous template selected by Id. If it is no longer in the list,
                    // the selection stays where the new binding put it.
                    var template = _templteList.Where(s => s.Id == _template?.Id).FirstOrDefault();
                    if (template != null)
                        cmbTemplate.SelectedItem = template;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged at info level and swallowed, so the combo may keep its
                // earlier binding.
                Log.Info("bindtemplate:" + ex.Message);
            }
        }
        private void CheckBox_CheckedChanged1(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c.Checked)
            {
                c.Image = Properties.Resources.check_on;
            }
            else
            {
                c.Image = Properties.Resources.check_off;
            }
            BuildControls();
        }

        /// <summary>
        /// Redraws the preview for a local template. The canvas width is the paper width in mm
        /// times 4: 58 gives 232 px and 80 gives 320 px. Labels get the width minus 20 for the
        /// canvas's 10-px padding on each side, so 58mm labels are 212 px wide.
        /// </summary>
        private void BuildControls()
        {
            canvas.Controls.Clear();
            // The paper width is read only from the 58 box; when it is unchecked, 80 is assumed.
            var size = cb_printsize_58.Checked ? "58" : "80";
            if (size == "76")
            {
                canvas.Width = 76 * 4;
            }
            else if (size == "80")
            {
                canvas.Width = 80 * 4;
            }
            else
            {
                canvas.Width = 58 * 4;
            }
            // Widens the scroll container by the scrollbar width, so a vertical scrollbar does not
            // cover the canvas.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            int widthControl = canvas.Width - 20;

            List<DataSourceModel> dsms = new List<DataSourceModel>();
            // Stored Attribute JSON is used only when it is non-empty and the template's Size
            // matches the chosen width. For example, a template saved at 58 previews from the
            // built-in sample once 80 is clicked. Only templateId "100" and "500" have built-in
            // samples, so other ids without usable JSON give an empty canvas.
            if (_template?.Attribute != null && _template?.Attribute != "" && size == _template?.Size.ToString())
            {
                dsms = JsonConvert.DeserializeObject<List<DataSourceModel>>(_template.Attribute);
            }
            else if (templateId == "100")
            {
                // Point sizes are 9 for body and 16 for title on 58mm, and 11 and 20 on 80mm.
                int fontSize = 9; int title_fontSize = 16;
                if (size == "80")
                {
                    fontSize = 11; title_fontSize = 20;
                }

                // int.Parse throws on text that is not a whole number. A value of 0 adds no blank
                // rows.
                int printHeadBlank = int.Parse(txt_heade_mptyrow.Text);
                for (var i = 0; i < printHeadBlank; i++)
                {
                    dsms.Add(new DataSourceModel { name = " ", field = "headmptyrow" });
                }
                // sort orders the rows: head fields 10–90, details 100–190, totals 200–300, footer
                // 303–310. textalign 1 centres and 2 right-aligns, and 0 is left. data becomes the
                // label's Tag, which btnSave_Click needs to keep a label.
                dsms.Add(new DataSourceModel { name = "票据名称", text = "前台售货系统", field = "head_title", fontsize = title_fontSize, textalign = 1, data = "head", visible = true, sort = 10 });
                dsms.Add(new DataSourceModel { name = "单号", text = "单号: 10002502136199", field = "head_dh", data = "head", visible = true, sort = 20, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "收银员", text = "收银员: 张三", field = "head_mc_jbr", data = "head", visible = true, sort = 30, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "开单时间", text = "时间: 2020-10-31 13:35:21", field = "head_rq", data = "head", visible = true, sort = 40, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "会员姓名", text = "会员姓名: 李三四", field = "head_hy_mc", data = "head", visible = true, sort = 50, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "会员手机", text = "会员手机: 15688888888", field = "head_hy_phone", data = "head", visible = true, sort = 60, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "会员卡号", text = "会员卡号: 12345678", field = "head_hy_card", data = "head", visible = false, sort = 70, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "会员折扣", text = "折扣: 0.9", field = "head_hy_zk", data = "head", visible = false, sort = 75, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "整单备注", text = "整单备注:无", field = "head_bz", data = "head", visible = true, sort = 80, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "head", visible = true, sort = 90, fontsize = fontSize });

                // The detail columns split the usable width 40/20/20/20. On 58mm, 212 gives 84,
                // 42, 42 and 42 after truncation. In the flow layout the four narrower labels
                // share one line, while full-width labels each take a line.
                dsms.Add(new DataSourceModel { name = "品名", text = "品名", field = "detail_mc", width = (int)(widthControl * 0.4), data = "detail", visible = true, sort = 100, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "数量", text = "数量", field = "detail_sl", width = (int)(widthControl * 0.2), textalign = 2, data = "detail", visible = true, sort = 110, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "单价", text = "单价", field = "detail_dj", width = (int)(widthControl * 0.2), textalign = 2, data = "detail", visible = true, sort = 120, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "金额", text = "金额", field = "detail_je", width = (int)(widthControl * 0.2), textalign = 2, data = "detail", visible = true, sort = 130, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "detail", visible = true, sort = 140, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "品名", text = "臻浓牛奶", field = "detail_mc1", width = (int)(widthControl * 0.4), data = "detail", visible = true, sort = 150, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "数量", text = "1", field = "detail_sl1", width = (int)(widthControl * 0.2), textalign = 2, data = "detail", visible = true, sort = 160, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "单价", text = "49.9", field = "detail_dj1", width = (int)(widthControl * 0.2), textalign = 2, data = "detail", visible = true, sort = 170, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "金额", text = "49.9", field = "detail_je1", width = (int)(widthControl * 0.2), textalign = 2, data = "detail", visible = true, sort = 180, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "detail", visible = true, sort = 190, fontsize = fontSize });

                dsms.Add(new DataSourceModel { name = "促销明细", text = "您已享受(品类满减)促销", field = "total_cx", width = widthControl, data = "total", visible = true, sort = 200, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "促销明细", text = "优惠金额: 2.00", field = "total_cx", width = widthControl, data = "total", visible = true, sort = 210, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "total", visible = true, sort = 220, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "整单优惠", text = "整单优惠: 2.00", field = "total_yh", width = widthControl, data = "total", visible = true, sort = 230, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "原零售总价", text = "原零售价总额: 58.90", field = "total_old_je", width = widthControl, data = "total", visible = true, sort = 240, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "件数", text = "件数: 2", field = "total_sl", width = widthControl, data = "total", visible = true, sort = 250, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "应收", text = "应收: 56.90", field = "total_ys", width = widthControl, data = "total", visible = true, sort = 260, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "支付明细", text = "现金: 100.00", field = "total_pay", width = widthControl, data = "total", visible = true, sort = 270, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "支付明细", text = "找零: 43.10", field = "total_pay", width = widthControl, data = "total", visible = true, sort = 280, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "储值卡余额", text = "储值卡余额: 100.00", field = "total_czkye", width = widthControl, data = "total", visible = true, sort = 290, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "total", visible = true, sort = 300, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "积分明细", text = "本单积分: 128.00", field = "foot_jf", data = "foot", visible = true, sort = 303, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "积分明细", text = "总积分: 821.39", field = "foot_jf_total", data = "foot", visible = true, sort = 304, fontsize = fontSize });
                dsms.Add(new DataSourceModel { name = "自定义内容", text = "谢谢惠顾!", field = "foot_title", data = "foot", visible = true, sort = 310, fontsize = fontSize });
                for (var i = 0; i < printHeadBlank; i++)
                {
                    dsms.Add(new DataSourceModel { name = " ", field = "foot" });
                }
            }
            else if (templateId == "500")//会员充值结账单
            {
                // This list sets no sort, so every entry sorts as 0 and the list order is kept.
                // Zero widths mean full width, and zero font sizes become 9.
                dsms = new List<DataSourceModel> {
                        new DataSourceModel{name="", field="headpic" },
                        new DataSourceModel{ text="会员充值单", field="head", fontsize=20,textalign=1,visible=true},
                        new DataSourceModel{ text="时间: 2020-10-31 13:35:21", field="rq",visible=true},
                        new DataSourceModel{ text="操作员: Boss", field="rq",visible=true},
                        new DataSourceModel{ text="单号: 1000210918101013044194", field="hy",visible=true},
                        new DataSourceModel{ text="会员姓名: 张三(1002)", field="hy",visible=true},
                        new DataSourceModel{ text="会员电话: 136****8888", field="head_bz",visible=true},
                        new DataSourceModel{text="会员卡号: 10000", field="mc",visible=true},
                        new DataSourceModel{text="会员折扣: 0.8折", field="sl",visible=true},
                        new DataSourceModel{text="----------------------------------------------------------------------------------",visible=true},
                        new DataSourceModel{text="充值前余额: 4.00", field="je_pre",visible=true},
                        new DataSourceModel{text="充值金额: 20.00", field="je_cz",visible=true},
                        new DataSourceModel{text="赠送金额: 0.00", field="je_ys",visible=true},
                        new DataSourceModel{text="充值后余额: 24.00", field="je_qm",visible=true},
                        new DataSourceModel{text="----------------------------------------------------------------------------------",visible=true},
                        new DataSourceModel{text="现金: 20.00", field="foot1",visible=true},
                        new DataSourceModel{text="----------------------------------------------------------------------------------",visible=true},
                        new DataSourceModel{text="谢谢惠顾!", field="foot1",visible=true}
                    }.ToList();
            }

            // Each entry becomes one label. Width 0 means full width, and the font comes from
            // cb_font or PublicUtil.DefaultFontName. The name is "xp_" plus the field, so save can
            // strip the prefix, and the data group goes into Tag.
            foreach (var l in dsms.OrderBy(t => t.sort))
            {
                var label = new Label()
                {
                    Size = new Size(l.width == 0 ? widthControl : l.width, 9 + 9 + 12),
                    Margin = new Padding(0),
                    Font = new Font(string.IsNullOrEmpty(cb_font.SelectedValue?.ToString()) ? PublicUtil.DefaultFontName : cb_font.SelectedValue?.ToString(), l.fontsize == 0 ? 9 : l.fontsize, FontStyle.Regular, GraphicsUnit.Point),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign = l.textalign == 0 ? ContentAlignment.MiddleLeft : l.textalign == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                    Name = "xp_" + l.field,
                    Text = l.text,
                    Tag = l.data,
                    Visible = l.visible,
                    AccessibleName = "nolang"
                };
                var text = label.Text;
                // The height is replaced by the measured text height, so the initial 30 px
                // (9+9+12) is only a starting value.
                var textSize = this.CreateGraphics().MeasureString(text, label.Font);
                label.Height = (int)Math.Round((double)textSize.Height);
                canvas.Controls.Add(label);
            }
            FillControls();
        }

        private void FillControls()
        {

        }

        /// <summary>
        /// Returns to the settings page. A new FrmSetting is stored in MainController._FrmSetting,
        /// and FrmMain.Redirect is then called with main.FrmSetting; the other navigation handlers
        /// follow the same pattern.
        /// </summary>
        private void Return_Click(object sender, EventArgs e)
        {
            MainController main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }

        private void TextAlign_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
            {
                chk.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                chk.Image = Properties.Resources.btn_check_off;
            }
            if (canvas.Controls.Find("xp_" + chk.Name.Replace("_align", ""), false).FirstOrDefault() is Label lbl)
            {
                lbl.TextAlign = chk.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var chk = (CheckBox)sender;
            if (chk.Checked)
            {
                chk.ForeColor = Color.FromArgb(0, 153, 255);
                chk.Image = Properties.Resources.check_on;
            }
            else
            {
                chk.ForeColor = Color.FromArgb(51, 51, 51);
                chk.Image = Properties.Resources.check_off;
            }
            var lbl = canvas.Controls.Find("xp_" + chk.Name, false).FirstOrDefault();
            if (lbl != null)
            {
                lbl.Visible = chk.Checked;
            }
        }

        /// <summary>
        /// Validates the counters, asks for confirmation on driver-free printing, then writes the
        /// config, the template and the local printer name in a background task. Control values are
        /// read into locals first, so the task uses the values from the moment of the click.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // TryParse leaves 0 for empty or non-numeric text. A copy count of 0 is therefore
            // rejected, and a blank-row count below 1 is rejected by the next check.
            int.TryParse(txt_printCount.Text, out int printcount);
            int.TryParse(txt_heade_mptyrow.Text, out int printblank);
            if (printcount == 0)
            {
                using (Messages wenxin = new Messages("请输入打印份数", false))
                {
                    wenxin.ShowDialog();
                }
                return;
            }
            if (printblank < 1)
            {
                using (Messages wenxin = new Messages("上下空行不能小于1", false))
                {
                    wenxin.ShowDialog();
                }
                return;
            }
            // Driver-free style "2" needs explicit confirmation, and any result other than OK
            // cancels the save.
            if (printStyle.SelectedValue.ToString() == "2")
            {
                using (Messages wenxin = new Messages("您选择免驱动打印必须删除所有的打印机驱动程序,请在[控制面板]-[设备和打印机]中删除,是否继续保存？", false, false, "确定", "取消", 5, true))
                {
                    if (wenxin.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            Model.BaseResult br = new BaseResult { Success = true };
            // The mask covers the form while the task runs and is disposed after the await.
            MaskPanel mask = new MaskPanel(this, 10, true);
            // For an online selection this is the online template's Id. The saved row's Id is then
            // replaced by templateId, as shown below.
            var cmbTemplate_select = cmbTemplate.SelectedValue.ToString();
            var cmbTemplate_text = cmbTemplate.Text;
            int.TryParse(txt_printtime.Text, out int printsleep);
            var printwidth = cb_printsize_58.Checked ? 58 : 80;
            var printstyle = printStyle.SelectedValue.ToString();
            var printport = printPort.Text;
            var printparam = printParam.Text;
            var printname = printName.Text;
            var FontFamily = cb_font.Text;
            // A null language value is stored as null.
            var id_lang = com_lang.SelectedValue?.ToString();
            br = await Task.Run(() =>
             {
                 try
                 {


                     // The config points at the tab's local row when an online template is chosen,
                     // and at the chosen template otherwise. If the update fails, a message is
                     // shown and the task returns without saving the template.
                     if (_config != null)
                     {
                         _config.id_template = _template.flag_online == 1 ? templateId : cmbTemplate_select;
                         if (!new Ts_Print_ConfigBLL().Update(_config))
                         {
                             using (Messages wenxin = new Messages("保存失败", false))
                             {
                                 wenxin.ShowDialog();
                                 return br;
                             }
                         }
                     }
                     // Example for the 结账单 tab with online template "X" selected: Id "100",
                     // flag_online 1, id_online "X". A local selection keeps its own Id and an
                     // empty id_online.
                     Model.Ts_Print_Template t = new Model.Ts_Print_Template
                     {
                         Id = _template.flag_online == 1 ? templateId : cmbTemplate_select,
                         Type = templateType,
                         Name = cmbTemplate_text,
                         Size = printwidth,
                         Blank = printblank,
                         Count = printcount,
                         Param = printparam,
                         Port = printport,
                         PrintName = printname,
                         Sleep = printsleep,
                         Style = printstyle,
                         flag_online = _template.flag_online,
                         id_online = _template.flag_online == 1 ? _template.Id : "",
                         FontFamily = FontFamily,
                         Attribute = "",
                         id_lang = id_lang
                     };
                     List<Model.TemplateAttribute> list = new List<Model.TemplateAttribute>();
                     // Layout is collected only for local templates, and online templates are
                     // saved with an empty Attribute. The collected list is used only when the
                     // stored row has no layout yet ("[]", null or empty); otherwise the stored
                     // Attribute is carried over.
                     if (_template.flag_online == 0)
                     {
                         foreach (object ctrl in this.canvas.Controls)
                         {
                             Label lbl = ctrl as Label;
                             if (lbl != null)
                             {
                                 if (lbl.Visible == false)
                                     continue;
                                 // Recovers the field name by removing the "xp_" prefix that
                                 // BuildControls adds.
                                 string fileds = lbl.Name.Replace("xp_", "");
                                 // Labels without a Tag, such as the blank rows from
                                 // BuildControls, are not saved.
                                 if (lbl.Tag != null)
                                 {
                                     // FontFamily is fixed here. textalign records only whether
                                     // the label is centred: "1" for centred and "0" otherwise.
                                     Model.TemplateAttribute Attribute = new Model.TemplateAttribute
                                     {
                                         Text = lbl.Text,
                                         Field = fileds,
                                         Bold = false,
                                         FontFamily = "微软雅黑",
                                         FontSize = (int)lbl.Font.Size,
                                         textalign = lbl.TextAlign == ContentAlignment.MiddleCenter ? "1" : "0",
                                         LocationX = lbl.Location.X,
                                         LocationY = lbl.Location.Y,
                                         Height = lbl.Height,
                                         Width = lbl.Width,
                                         Visible = lbl.Visible,
                                         Data = lbl.Tag.ToString()
                                     };
                                     list.Add(Attribute);
                                 }
                             }
                         }
                         var template = _templateBll.Get(new { Id = cmbTemplate_select }).FirstOrDefault();
                         if ((template.Attribute == "[]") || (template.Attribute == null) || (template.Attribute == ""))
                         {
                             t.Attribute = JsonConvert.SerializeObject(list);
                         }
                         else
                         {
                             t.Attribute = template.Attribute;
                         }
                     }
                     int res = 0;
                     // A missing template is inserted under the tab's templateName. Local
                     // templates go through UpdateNewAll, and online selections through UpdateNew.
                     if (_template == null)
                     {
                         t.Name = this.templateName;
                         res = _templateBll.Insert(t);
                     }
                     else if (_template.flag_online == 0)
                     {
                         res = _templateBll.UpdateNewAll(t);
                     }
                     else
                     {
                         res = _templateBll.UpdateNew(t);
                     }
                     // A non-positive result from the insert or update counts as failure and shows
                     // a message.
                     if (res <= 0)
                     {
                         using (Messages wenxin = new Messages("保存模板失败", false))
                         {
                             wenxin.ShowDialog();
                             return br;
                         }
                     }
                     // The printer name is also stored in Ts_Local under key "printname". The
                     // outcome message is posted to the UI thread with BeginInvoke.
                     if (new Ts_LocalBLL().Add(new Ts_Local() { bm = "printname", value = printname }) > 0)
                     {
                         this.BeginInvoke(new MethodInvoker(() =>
                         {
                             using (Messages wenxin = new Messages("保存成功", false))
                             {
                                 wenxin.ShowDialog();
                             }
                         }));
                     }
                     else
                     {
                         this.BeginInvoke(new MethodInvoker(() =>
                         {
                             using (Messages wenxin = new Messages("保存模板失败", false))
                             {
                                 wenxin.ShowDialog();
                             }
                         }));
                         return br;
                     }
                 }
                 catch (Exception msg)
                 {
                     // Exceptions are logged with their stack trace, and the task still returns
                     // br.
                     Log.Error("小票保存" + msg.Message + msg.StackTrace);

                 }
                 return br;
             });
            // Runs after the await, back on the UI thread, and removes the mask whether the save
            // succeeded or not.
            mask.Dispose();
        }

        /// <summary>
        /// Builds sample sale data and prints it with PrinterBLL according to templateType. Type 1
        /// (结账单) and type 15 (订单) print in background work and show a message on failure. Type 6
        /// prints synchronously, type 11 is sent an empty table, and any other type prints nothing.
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            int printnum = 1;
            PrinterBLL printBLL = new PrinterBLL();
            Model.Member HYXX = new Model.Member();
            // Sample member data shared by the branches below; the discount is set to printnum,
            // which is 1.
            HYXX.baseinfo = new Model.Baseinfo()
            {
                name = "张三四",
                phone = "15688888888",
                membercard = "10000",
                zk = printnum
            };

            List<Model.Line> lines = new List<Model.Line>();
            lines.Add(new Model.Line
            {
                mc = "臻浓牛奶",
                sl = 1,
                je = 49.9M,
                je_yh_total = 0.00M,
                je_ys = 49.9M
            });
            // Uses the first payment type with flag_type 1. pay_id is null when there is none or
            // when Get returns null.
            var pay_id = new Tb_PayBLL().Get()?.FirstOrDefault(t => t.flag_type == 1)?.id;

            List<Model.Td_Pos_Sk> sks = new List<Td_Pos_Sk>();

            // One sample payment of 100 with flag_sk 1.
            sks.Add(new Td_Pos_Sk()
            {
                je = 100,
                id_pay = pay_id,
                flag_sk = 1
            });

            #region 小票测试
            if (templateType == 1)
            {
                Model.Td_Pos_1 head = new Model.Td_Pos_1
                {
                    paihao = "A001",
                    flag_type = 1,
                    rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    je_zh = 47.00M,
                    dh = "1000200126111502136199",
                    je_mxtotal = 63,
                    je_ys = 53
                };

                // Print_Jzd receives the sample head, lines, payments and member under these keys.
                Hashtable ht = new Hashtable();
                ht.Add("_head", head);
                ht.Add("_lines", lines);
                ht.Add("_sks", sks);
                ht.Add("_czk_test", HYXX);

                // The first delegate runs the print and returns its result. The second receives
                // that result and shows the first message when Success is false.
                Utility.AsyncExtension.DoWorkAsync(this,
                    br =>
                    {
                        if (templateType == 1)
                        {
                            br = printBLL.Print_Jzd(ht);
                            // Logs the first message returned by the print.
                            Log.Info("结账单打印 " + br.Message.FirstOrDefault());
                        }
                        return br;
                    },
                    br =>
                    {
                        if (br.Success == false)
                        {
                            using (var frmMsg = new Messages(br.Message.FirstOrDefault(), true))
                            {
                                frmMsg.ShowDialog(this);
                            }
                        }
                    },
                    true
                    );
            }
            else if (templateType == 6)
            {
                // The recharge slip takes the member, title, bill number, balances before and
                // after, amounts, payment type and payments from this table.
                Hashtable ht = new Hashtable();
                ht.Add("member", HYXX);

                ht.Add("title", "会员充值单");
                ht.Add("dh", "1000210918101013044194");

                ht.Add("je_pre", 4.00);
                ht.Add("je_cz", 20.00);
                ht.Add("je_zs", 0.00);
                ht.Add("je_qm", 24.00);

                ht.Add("pay_type", "现金");

                ht.Add("sks", sks);
                printBLL.Print_Hycz(ht, false);
            }
            else if (templateType == 11)
            {
                Hashtable ht = new Hashtable();
                printBLL.Print_HyCkXf(ht, true);
            }
            else if (templateType == 15)
            {
                // Same sample sale as type 1, plus an order head with receiver details under
                // "_dd_1".
                Model.Td_Pos_1 head = new Model.Td_Pos_1
                {
                    paihao = "A001",
                    flag_type = 1,
                    rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    je_zh = 47.00M,
                    dh = "1000200126111502136199",
                    je_mxtotal = 63,
                    je_ys = 53
                };

                Model.Td_Ls_Dd_1 dd_Head = new Model.Td_Ls_Dd_1
                {
                    shr = "张三", shr_address = "广东省广州市天河区XX街道", shr_phone = "13511111111"
                };

                Hashtable ht = new Hashtable();
                ht.Add("_head", head);
                ht.Add("_lines", lines);
                ht.Add("_sks", sks);
                ht.Add("_czk_test", HYXX);
                ht.Add("_dd_1", dd_Head);

                Utility.AsyncExtension.DoWorkAsync(this,
                    br =>
                    {
                        if (templateType == 15)
                        {
                            br = printBLL.Print_Order(ht);
                            Log.Info("订单打印测试 " + br.Message.FirstOrDefault());
                        }
                        return br;
                    },
                    br =>
                    {
                        if (br.Success == false)
                        {
                            using (var frmMsg = new Messages(br.Message.FirstOrDefault(), true))
                            {
                                frmMsg.ShowDialog(this);
                            }
                        }
                    },
                    true
                    );
            }
            #endregion 小票测试
        }

        /// <summary>
        /// Fetches online templates of type 7 in the background. On success it re-queries the list
        /// and redraws the current selection: online selections are re-read and rendered by
        /// ViewOnlineTemplate, and others go to BuildControls.
        /// </summary>
        private void btnReflesh_Click(object sender, EventArgs e)
        {
            Utility.AsyncExtension.DoWorkAsync(this,
                br =>
                {
                    br = _tb_templateBll.GetOnlineTemplate(7, "");
                    return br;
                },
                br =>
                {
                    if (br.Success)
                    {
                        _templteList = _templateBll.QueryJzdList(new { type = templateType, type_online = 7 });
                        var template = cmbTemplate.SelectedItem as Ts_Print_Template;
                        if (template?.flag_online == 1)
                        {
                            // Matches on both Id and flag_online, so a local row with the same Id
                            // is not picked.
                            Model.Ts_Print_Template _template1 = _templteList.Where(s => s.Id == template.Id && s.flag_online == template.flag_online).FirstOrDefault();
                            this._selectedITemtemplate = _template1;
                            this._onlineTempAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_selectedITemtemplate.Attribute);
                            ViewOnlineTemplate();
                        }
                        else
                        {
                            BuildControls();
                        }
                    }
                }
                );
        }

        #region 在线模板编辑
        /// <summary>
        /// Reads and writes online templates and their per-user backup copies (Get_bak,
        /// InsertOrUpdate_bak).
        /// </summary>
        BLL.Tb_Print_TemplateBLL _tb_templateBll = new Tb_Print_TemplateBLL();
        #endregion
        /// <summary>
        /// Makes the two width boxes act as a radio pair by swapping checks and images. It then
        /// redraws with the renderer that fits the current template. ReadTemplate calls it directly
        /// with the box as sender and null event args.
        /// </summary>
        private void cb_print_size_Click(object sender, EventArgs e)
        {
            if (sender.Equals(cb_printsize_58))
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
            // ReadTemplate calls this method when _template is null, so that path reaches here
            // with nothing selected and shows the local preview.
            if (_template == null || _template.flag_online == 0)
            {
                BuildControls();
            }
            else
            {
                this.ViewOnlineTemplate();
            }
        }

        /// <summary>
        /// Shared by the plus and minus buttons of the copy counter. Minus stops at 1 and plus has
        /// no upper limit. int.Parse throws if the box holds anything other than a whole number.
        /// </summary>
        private void btn_printnum_Click(object sender, EventArgs e)
        {
            int printnum = int.Parse(txt_printCount.Text);
            if (sender.Equals(btn_printnum_down))
            {
                if (printnum <= 1)
                {
                    return;
                }
                printnum -= 1;
            }
            else
            {
                printnum += 1;
            }
            txt_printCount.Text = printnum.ToString();
        }

        /// <summary>
        /// Shared by both blank-row buttons despite its name. Minus stops at 0, so 1 can go down to
        /// 0, though saving requires at least 1.
        /// </summary>
        private void btn_heade_mptyrow_down_Click(object sender, EventArgs e)
        {
            int printnum = int.Parse(txt_heade_mptyrow.Text);
            if (sender.Equals(btn__heade_mptyrow_down))
            {
                if (printnum <= 0)
                {
                    return;
                }
                printnum -= 1;
            }
            else
            {
                printnum += 1;
            }
            txt_heade_mptyrow.Text = printnum.ToString();
        }
        /// <summary>
        /// Shared by both interval buttons. Minus stops at 0 and plus is unbounded.
        /// </summary>
        private void btn_printtime_down_Click(object sender, EventArgs e)
        {
            int printnum = int.Parse(txt_printtime.Text);
            if (sender.Equals(btn_printtime_down))
            {
                if (printnum <= 0)
                {
                    return;
                }
                printnum -= 1;
            }
            else
            {
                printnum += 1;
            }
            txt_printtime.Text = printnum.ToString();
        }

        /// <summary>
        /// Wired to cmbTemplate by bindtemplate. It makes the selected item both
        /// _selectedITemtemplate and _template. The sync button is shown only for online templates,
        /// whose layout JSON is parsed before rendering.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._selectedITemtemplate = cmbTemplate.SelectedItem as Ts_Print_Template;
            this._template = this._selectedITemtemplate;
            if (this._selectedITemtemplate?.flag_online == 0)
            {
                this.btn_tongbu.Visible = false;
                BuildControls();
            }
            else
            {
                this.btn_tongbu.Visible = true;
                // ViewOnlineTemplate replaces this parsed layout when a backup copy exists for the
                // template.
                this._onlineTempAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(this._selectedITemtemplate.Attribute);
                ViewOnlineTemplate();
            }
        }

        /// <summary>
        /// Looks up the chosen name among local queues and shows that queue's port. A name with no
        /// matching queue, such as the empty USB placeholder, leaves the port text unchanged.
        /// </summary>
        private void PrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string printName1 = printName.SelectedItem?.ToString();
            var queues = new PrintServer().GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });//得到当前打印队列集合
            var queue = queues.Where(s => s.Name == printName1).FirstOrDefault();
            if (queue != null)
            {
                var port = queue.QueuePort;
                printPort.Text = port.Name;
                // Choosing a printer also changes the Windows default printer for the machine. The
                // call receives the queue name.
                SetDefaultPrinter(queue.Name);
            }
        }


        /// <summary>
        /// Opens the custom template designer with an empty id, which differs from editing, where
        /// the selected template's Id is passed.
        /// </summary>
        private void lbl_customtemplate_Click(object sender, EventArgs e)
        {
            MainController main = new MainController();
            MainController._FrmSetting = new FrmSettingTicketDesign("");
            main.FrmMain.Redirect(main.FrmSetting);
        }
        /// <summary>
        /// Win32 SetDefaultPrinter from winspool.drv, which returns true on success.
        /// </summary>
        [DllImport("winspool.drv")]
        public static extern bool SetDefaultPrinter(string Name);

        /// <summary>
        /// Online templates open the online designer with both the template and its backup copy.
        /// Local templates must already exist in storage, and the default "100" is refused; any
        /// other local template opens the designer by Id.
        /// </summary>
        private void pictureBox_editmodel_Click(object sender, EventArgs e)
        {
            if (_template.flag_online == 1)
            {
                MainController main = new MainController();
                MainController._FrmSetting = new FrmSettingTicketOnlineDesign(_template, _template_bak);
                main.FrmMain.Redirect(main.FrmSetting);
            }
            else
            {
                Ts_Print_TemplateBLL bll = new Ts_Print_TemplateBLL();
                var templateSelect = bll.Get(new { Id = _template?.Id })?.FirstOrDefault();
                if (templateSelect == null)
                {
                    using (Messages wenxin = new Messages("请先保存", false))
                    {
                        wenxin.ShowDialog();
                    }
                }
                else if (templateSelect.Id == "100")
                {
                    using (Messages wenxin = new Messages("默认模板不允许编辑", false))
                    {
                        wenxin.ShowDialog();
                    }
                }
                else
                {
                    MainController main = new MainController();
                    MainController._FrmSetting = new FrmSettingTicketDesign(_template?.Id);
                    main.FrmMain.Redirect(main.FrmSetting);

                }
            }
        }

        /// <summary>
        /// Deletes the selected template, after confirmation, and rebinds the list. Nothing happens
        /// for no selection or for the default "100". The template recorded in the tab's config
        /// cannot be deleted.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {

            try
            {
                if (_template == null)
                {
                    return;
                }
                if (_template.Id == "100")
                {
                    return;
                }
                _config = new Ts_Print_ConfigBLL().GetList().Where(a => a.id == templateId).FirstOrDefault();
                if (_config.id_template == _template.Id)
                {
                    using (Messages wenxin = new Messages("不能删除当前使用的模板."))
                    {
                        wenxin.ShowDialog();
                        return;
                    }
                }
                using (Messages wenxin = new Messages("是否确认删除？", false, false, "确定", "取消", 5, true))
                {
                    if (wenxin.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                if (_templateBll.delete(_template))
                {
                    Log.Info("删除小票模板:" + _template.Name);
                    using (Messages wenxin = new Messages("删除成功", false))
                    {
                        wenxin.ShowDialog();
                    }
                    _templteList = _templateBll.QueryJzdList(new { type = templateType, type_online });
                    // When no template is left, a default "100" row with language "1" is seeded
                    // and stored. Otherwise the in-memory "100" row's Attribute is cleared, as in
                    // bindtemplate.
                    if (_templteList.Count == 0)
                    {
                        _templteList.Add(new Ts_Print_Template
                        {
                            Id = "100",
                            Name = "结账单模板".Tolang(),
                            Size = 58,
                            Attribute = "",
                            Style = "1",
                            Port = "",
                            Param = "",
                            PrintName = "",
                            Count = 1,
                            Blank = 1,
                            Sleep = 0,
                            Width = 0,
                            Height = 0,
                            Type = templateType,
                            id_lang = "1"
                        });
                        _templateBll.Insert(_templteList[0]);
                    }
                    else
                    {
                        _templteList.FirstOrDefault(a => a.Id == "100").Attribute = "";
                    }
                    cmbTemplate.DataSource = _templteList;
                    cmbTemplate.ValueMember = "id";
                    cmbTemplate.Tag = "Identifier";
                    cmbTemplate.DisplayMember = "Name";
                    // Selects the first row after rebinding.
                    cmbTemplate.SelectedIndex = 0;
                }
                else
                {
                    using (Messages wenxin = new Messages("删除失败", false))
                    {
                        wenxin.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged at info level and reported with a generic message.
                Log.Info(ex.Message);

                using (Messages wenxin = new Messages("删除模板失败!", false))
                {
                    wenxin.ShowDialog();
                }
            }

        }

        private void cmbTemplate_DropDown(object sender, EventArgs e)
        {
            //刷新自定义模板
            Utility.AsyncExtension.DoWorkAsync(this,
                br =>
                {
                    // Asks GetOnlineTemplate to refresh the current tab's online templates, then
                    // bindtemplate(false) rebinds the list and keeps the current selection by Id.
                    _tb_templateBll.GetOnlineTemplate(type_online, null);
                    return br;
                },
                br =>
                {
                    bindtemplate(false);
                },
                false
                );
        }
        #region 在线模板操作

        /// <summary>
        /// Redraws the preview for an online template. The layout's attributes hold rows, and rows
        /// hold components; each component becomes a text label, a table, or an image panel. A 1-px
        /// grey line is added after each row with showLine set.
        /// </summary>
        private void ViewOnlineTemplate()
        {
            //重取模版内容
            _template_bak = _tb_templateBll.Get_bak(new { Id = _selectedITemtemplate.Id });
            // A stored backup copy holds the user's own settings for this online template, so its
            // layout takes precedence over the one the caller parsed.
            if (_template_bak != null)
            {
                this._onlineTempAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_template_bak.attribute);
            }
            canvas.Controls.Clear();
            // Same width rule as BuildControls, here keyed on the 80 box. The container gets an
            // extra 20 px on top of the scrollbar width.
            var size = cb_printsize_80.Checked ? "80" : "58";
            if (size == "76")
            {
                canvas.Width = 76 * 4;
            }
            else if (size == "80")
            {
                canvas.Width = 80 * 4;
            }
            else
            {
                canvas.Width = 58 * 4;
            }
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth + 20;
            int widthControl = canvas.Width - 20;

            foreach (var attribute in this._onlineTempAttrs)
            {
                foreach (var row in attribute.rows)
                {
                    foreach (var component in row.components)
                    {
                        if (component.type == "text")
                        {

                            if (component.isShow == false)
                                continue;
                            // Text sizing in pixels: the font is 11 + 2×fontSize and the label
                            // height is 20 + 3×fontSize. For example, fontSize "2" gives a 15-px
                            // font in a 26-px label. With no fontSize, the height uses 1 and the
                            // font falls back to 14 px.
                            int labelsize = 11;
                            int fontsize = int.Parse(component.valueStyle?.fontSize ?? "1");
                            labelsize += fontsize * 2;
                            int acsize = 20 + 3 * fontsize;
                            // Width is a percentage of the usable width, and 0 means full width.
                            // For example, 50 on 58mm gives 106 px.
                            var width = component.width == 0 ? widthControl : (float)widthControl * ((float)component.width / 100);
                            // Custom content auto-sizes to its text, while other text gets a fixed
                            // size that truncates with an ellipsis.
                            if (component.label == "自定义内容")
                            {
                                var label = new Label()
                                {
                                    AutoSize = true,
                                    Margin = new Padding(0, row.blankNumber, 0, 0),
                                };
                                label.Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(component.valueStyle?.fontSize) ? 14 : labelsize, component.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                label.ForeColor = Color.FromArgb(51, 51, 51);
                                label.TextAlign = component.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : component.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : component.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
                                // The name drops '#', '{' and '}' from the placeholder, so "#{dh}"
                                // becomes "xp_dh".
                                label.Name = "xp_" + component.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                label.Text = component.value.ToString();
                                canvas.Controls.Add(label);
                            }
                            else
                            {

                                // For checked fields, the sample value is masked and written back
                                // into the component, so the change persists in _onlineTempAttrs.
                                // The text is split at an ASCII or full-width colon; if both
                                // appear, the full-width split wins. With no colon, both parts
                                // stay empty and the value becomes a lone full-width colon.
                                if (component.ischeck == true)
                                {
                                    string inputStr1 = String.Empty;
                                    string inputStr2 = String.Empty;
                                    if (component.value.IndexOf(":") > 0)
                                    {
                                        inputStr2 = component.value.Split(':')[0];
                                        inputStr1 = component.value.Split(':')[1];
                                    }
                                    if (component.value.IndexOf("：") > 0)
                                    {
                                        inputStr2 = component.value.Split('：')[0];
                                        inputStr1 = component.value.Split('：')[1];
                                    }
                                    // Member name: two characters keep the first plus "*", and
                                    // longer names replace only the second character, so "ABC"
                                    // becomes "A*C".
                                    if ((component.value.Replace("会员姓名", "").Length != component.value.Length) && !string.IsNullOrEmpty(inputStr1))
                                    {
                                        if (inputStr1.Length == 2)
                                        {
                                            inputStr1 = inputStr1.Substring(0, 1) + "*";
                                        }
                                        else if (inputStr1.Length > 2)
                                        {
                                            inputStr1 = inputStr1.Substring(0, 1) + "*" + inputStr1.Substring(2);
                                        }
                                    }

                                    // An 11-character phone keeps the first 3 and last 4:
                                    // "13812345678" becomes "138****5678".
                                    if ((component.value.Replace("会员手机号", "").Length != component.value.Length) && !string.IsNullOrEmpty(inputStr1) && inputStr1.Length == 11)
                                    {
                                        inputStr1 = inputStr1.Substring(0, 3) + "****" + inputStr1.Substring(7);
                                    }
                                    // A card number longer than 4 characters has its last 4
                                    // replaced: "123456" becomes "12****".
                                    if ((component.value.Replace("会员卡号", "").Length != component.value.Length) && !string.IsNullOrEmpty(inputStr1) && inputStr1.Length > 4)
                                    {
                                        inputStr1 = inputStr1.Substring(0, inputStr1.Length - 4) + "****";
                                    }
                                    // The value is rebuilt with a full-width colon, whichever
                                    // colon was found.
                                    component.value = $"{inputStr2}：{inputStr1}";
                                }

                                var label = new Label()
                                {
                                    AutoEllipsis = true,
                                    Size = new Size(Convert.ToInt32(width), acsize),
                                    Margin = new Padding(0, row.blankNumber, 0, 0),
                                };
                                label.Font = new Font(string.IsNullOrEmpty(cb_font.SelectedValue?.ToString()) ? PublicUtil.DefaultFontName : cb_font.SelectedValue?.ToString(), string.IsNullOrEmpty(component.valueStyle?.fontSize) ? 14 : labelsize, component.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                label.ForeColor = Color.FromArgb(51, 51, 51);
                                label.TextAlign = component.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : component.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : component.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
                                label.Name = "xp_" + component.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                label.Text = component.value.ToString();
                                canvas.Controls.Add(label);
                            }
                        }
                        else if (component.type == "gridShowChildren")
                        {
                            #region 菜品表格
                            // Each header row becomes one full-width flow panel, 20 px high,
                            // holding its shown cells.
                            foreach (var inner in component.thead.tableRowSet)
                            {
                                var flpData = new FlowLayoutPanel
                                {
                                    Size = new Size(component.width == 0 ? widthControl : widthControl, 20),
                                };
                                foreach (var cell in inner.columnSet)
                                {
                                    if (!cell.isShow)
                                        continue;

                                    // A cell's share is its width divided by the width total of
                                    // the header row at index column − 1, and the pixel width is
                                    // floored. For example, widths 40/20/20/20 on 212 px give 84
                                    // px for the first cell.
                                    float _WidthFloat = float.Parse(cell.width) / component.thead.tableRowSet[Convert.ToInt32(cell.column) - 1].columnSet.Sum(s => float.Parse(s.width));
                                    int _WidthInt = Convert.ToInt32(Math.Floor(widthControl * _WidthFloat));
                                    int labelsize = 12;
                                    int fontsize = int.Parse(component.valueStyle?.fontSize ?? "1");
                                    // The header font is 12 px, growing by 2 per fontSize step
                                    // only above 1: fontSize 3 gives 18 px.
                                    if (fontsize > 1)
                                    {
                                        labelsize += fontsize * 2;
                                    }
                                    int acsize = 20 + 3 * fontsize;
                                    var label = new Label()
                                    {
                                        AutoEllipsis = true,
                                        Size = new Size(int.Parse(cell.width) == 0 ? widthControl : _WidthInt, acsize),
                                        Margin = new Padding(0),
                                    };
                                    label.Font = new Font(string.IsNullOrEmpty(cb_font.SelectedValue?.ToString()) ? PublicUtil.DefaultFontName : cb_font.SelectedValue?.ToString(), string.IsNullOrEmpty(component.valueStyle?.fontSize) ? 14 : labelsize, cell.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                    label.ForeColor = Color.FromArgb(51, 51, 51);
                                    label.TextAlign = cell.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : cell.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : cell.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
                                    label.Name = "xp_" + cell.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                    label.Text = cell.value.ToString();
                                    flpData.Controls.Add(label);
                                }
                                canvas.Controls.Add(flpData);
                            }

                            // A 1-px line separates the table header from the body.
                            var pcZx = new FlowLayoutPanel()
                            {
                                BackColor = Color.FromArgb(228, 228, 228),
                                Margin = new Padding(0),
                                Location = new Point(0, 1),
                                Size = new Size(widthControl, 1),
                                Visible = true
                            };
                            canvas.Controls.Add(pcZx);

                            foreach (var inner in component.tbody.tableRowSet)
                            {
                                var flpData = new FlowLayoutPanel
                                {
                                    Size = new Size(component.width == 0 ? widthControl : widthControl, 20),
                                };
                                foreach (var cell in inner.columnSet)
                                {
                                    if (!cell.isShow)
                                        continue;

                                    // Body cells treat width directly as a percentage of the
                                    // usable width, rounded: 25 on 212 px gives 53 px.
                                    int _WidthInt = Convert.ToInt32(widthControl * (float.Parse(cell.width) / 100));
                                    int labelsize = 12;
                                    int fontsize = int.Parse(cell.valueStyle?.fontSize ?? "1");
                                    if (fontsize > 1)
                                    {
                                        labelsize += fontsize * 2;
                                    }
                                    int acsize = 20 + 3 * fontsize;
                                    // The row panel takes the height computed for each cell in
                                    // turn, so the last shown cell decides it.
                                    flpData.Size = new Size(flpData.Width, acsize);
                                    var label = new Label()
                                    {
                                        Size = new Size(int.Parse(cell.width) == 0 ? widthControl : _WidthInt, acsize),
                                        Margin = new Padding(0),
                                    };
                                    label.Font = new Font(string.IsNullOrEmpty(cb_font.SelectedValue?.ToString()) ? PublicUtil.DefaultFontName : cb_font.SelectedValue?.ToString(), string.IsNullOrEmpty(cell.valueStyle?.fontSize) ? 14 : labelsize, cell.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                    label.ForeColor = Color.FromArgb(51, 51, 51);
                                    label.TextAlign = cell.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : cell.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : cell.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
                                    label.Name = "xp_" + cell.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                    label.Text = cell.value.ToString();
                                    flpData.Controls.Add(label);
                                }
                                // A body row whose cells are all hidden adds nothing to the
                                // canvas.
                                if (flpData.Controls.Count > 0)
                                {
                                    canvas.Controls.Add(flpData);
                                }
                            }
                            #endregion
                        }
                        else if (component.type == "logo" || component.type == "img")
                        {
                            // Hidden images and images without a placeholder are skipped. Each
                            // image sits in a 40-px-high, full-width panel that carries the row's
                            // top margin.
                            if (component.isShow == false)
                                continue;
                            if (string.IsNullOrEmpty(component.placeholder))
                                continue;
                            var position = component.valueStyle?.align;
                            var x = 0;
                            var y = 0;
                            var pictureBox = new PictureBox();
                            pictureBox.BackColor = System.Drawing.Color.Aqua;
                            pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                            var picParent = new Panel() { Margin = new Padding(0, row.blankNumber, 0, 0) };
                            picParent.Width = widthControl;
                            picParent.Height = 40;
                            picParent.Controls.Add(pictureBox);
                            // The barcode preview is generated from a fixed sample number at
                            // 150×40 and auto-sizes. .webp sources are converted through
                            // ImageConvertUtil, and any other placeholder is loaded asynchronously
                            // as an image location.
                            if (component.label == "单号条形码")
                            {
                                var bitm = ZXingHelper.Generate2("1234567890", 150, 40);
                                pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
                                pictureBox.Image = bitm;
                            }
                            else if (component.placeholder.Contains(".webp"))
                            {
                                System.Drawing.Bitmap bitm = Utility.ImageConvertUtil.ConvertWithImageMagick(component.placeholder);
                                if (bitm != null)
                                {
                                    pictureBox.Image = bitm;
                                }
                            }
                            else
                            {
                                pictureBox.LoadAsync(component.placeholder);
                            }
                            // Horizontal placement inside the panel: left at 0, centre at (usable
                            // width − image width) / 2, right flush. For example, the 150-px
                            // barcode centred on 212 px sits at x 31.
                            if (string.IsNullOrEmpty(position) || position == "left")
                            {
                                x = 0;
                                y = 0;
                            }
                            else if (position == "center")
                            {
                                x = (widthControl - pictureBox.Width) / 2;
                                y = 0;
                            }
                            else if (position == "right")
                            {
                                x = widthControl - pictureBox.Width;
                                y = 0;
                            }
                            pictureBox.Location = new Point(x, y);
                            canvas.Controls.Add(picParent);
                        }
                    }
                    if (row.showLine)
                    {
                        var pcZx = new FlowLayoutPanel()
                        {
                            BackColor = Color.FromArgb(228, 228, 228),
                            Margin = new Padding(0),
                            Location = new Point(0, 1),
                            Size = new Size(widthControl, 1),
                            Visible = true
                        };
                        canvas.Controls.Add(pcZx);
                    }
                }
            }
        }

        /// <summary>
        /// Switches the receipt kind from the clicked tab's Tag. Tag 7 maps to id "100" and type 1,
        /// Tag 8 to id "500" and type 6, and any other tag to itself, so Tag 13 gives id "13" and
        /// type 13. The tab then reloads its template, redraws and refills the settings.
        /// </summary>
        private void TabSwitch_Click(object sender, EventArgs e)
        {
            Label l = sender as Label;
            // Resets every other tab label in panel17 to the idle colours before highlighting the
            // clicked one.
            foreach (Label lb in panel17.Controls.Find<Label>(false))
            {
                if (!lb.Equals(l))
                {
                    lb.ForeColor = Color.DimGray;
                    lb.BackColor = Color.FromArgb(240, 245, 253);
                }
            }
            l.ForeColor = Color.White;
            l.BackColor = Color.FromArgb(36, 173, 142);
            templateName = l.Text + "模板";
            type_online = Convert.ToInt32(l.Tag);
            templateId = type_online == 7 ? "100" : (type_online == 8 ? "500" : type_online.ToString());
            templateType = type_online == 7 ? 1 : (type_online == 8 ? 6 : type_online);
            // The sync button and the template tools row appear only on the tag-7 tab.
            btn_tongbu.Visible = xPanel13.Visible = type_online == 7;
            _template = _templateBll.Get(new { Id = templateId }).FirstOrDefault();
            bindtemplate();
            // bindtemplate may already have set _template from the config or seeded the default
            // row. The row is fetched again by templateId only if it is still null.
            if (_template == null)
            {
                _template = _templateBll.Get(new { Id = templateId }).FirstOrDefault();
            }
            // A local template is drawn by BuildControls, and any other flag goes through the
            // online path with its Attribute parsed first.
            if (_template?.flag_online == 0)
            {
                BuildControls();
            }
            else
            {
                _onlineTempAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_template.Attribute);
                ViewOnlineTemplate();
            }
            // Runs after the redraw, so the width click inside ReadTemplate redraws once more
            // using the loaded Size.
            ReadTemplate();
            // The edit icon and the print language are shown only on the tag-7 tab.
            if (type_online != 7)
            {
                pictureBox_editmodel.Visible = false;
                panel_lang.Visible = false;
            }
            else
            {
                pictureBox_editmodel.Visible = true;
                panel_lang.Visible = true;
            }
        }

        /// <summary>
        /// Pulls the latest online layout for the current template in the background and copies its
        /// attribute onto _template. Visibility choices from the backup copy are merged into it,
        /// and the result is stored as the new backup. When the backup is missing, it is created as
        /// a plain copy of the online layout.
        /// </summary>
        private void btn_tongbu_Click(object sender, EventArgs e)
        {
            Utility.AsyncExtension.DoWorkAsync(this,
                br =>
                {
                    br = _tb_templateBll.GetOnlineTemplate(type_online, null);
                    if (br.Success)
                    {
                        var template = JsonConvert.DeserializeObject<List<Tb_Print_Template>>(br.Data.ToString()).FirstOrDefault(a => a.id == _template.Id);
                        if (template != null)
                        {
                            _template.Attribute = template.attribute;
                        }
                    }
                    if (_template_bak != null)
                    {
                        //获取当前网络模板
                        var curOnlineAttr = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_template.Attribute);
                        //获取用户当前配置的模板
                        var configOnlineAttr = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_template_bak.attribute);
                        // Every component of the new layout is compared with every component of
                        // the backup. Matching is by placeholder, and isShow is taken from the
                        // last match found, so components new to the layout keep their own
                        // visibility.
                        foreach (var attribute in curOnlineAttr)
                        {
                            foreach (var row in attribute.rows)
                            {
                                foreach (var component in row.components)
                                {
                                    foreach (var attribute1 in configOnlineAttr)
                                    {
                                        foreach (var row1 in attribute1.rows)
                                        {
                                            foreach (var component1 in row1.components)
                                            {
                                                if (component1.placeholder == component.placeholder)
                                                {
                                                    component.isShow = component1.isShow;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        _template_bak.id = _template.Id;
                        _template_bak.attribute = JsonConvert.SerializeObject(curOnlineAttr);
                    }
                    else
                    {
                        _template_bak = new Tb_Print_Template();
                        _template_bak.id = _template.Id;
                        _template_bak.attribute = _template.Attribute;
                    }
                    // Stores the merged copy under the template's Id, which ViewOnlineTemplate
                    // reads back through Get_bak.
                    _tb_templateBll.InsertOrUpdate_bak(_template_bak);
                    return br;
                },
                br =>
                {
                    // Redraws as btnReflesh_Click does. The completion message is shown whether or
                    // not the fetch succeeded.
                    if (br.Success)
                    {
                        _templteList = _templateBll.QueryJzdList(new { type = templateType, type_online = 7 });
                        var template = cmbTemplate.SelectedItem as Ts_Print_Template;
                        if (template?.flag_online == 1)
                        {
                            Model.Ts_Print_Template _template1 = _templteList.Where(s => s.Id == template.Id && s.flag_online == template.flag_online).FirstOrDefault();
                            this._selectedITemtemplate = _template1;
                            this._onlineTempAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_selectedITemtemplate.Attribute);
                            ViewOnlineTemplate();
                        }
                        else
                        {
                            BuildControls();
                        }

                    }
                    using (Messages wenxin = new Messages("同步完成", false))
                    {
                        wenxin.ShowDialog();
                    }
                },
                false
                );
        }
        #endregion

        #region 切换打印方式时，加载端口
        /// <summary>
        /// Refills the printer list for the chosen style. Style "1" lists local Windows queues and
        /// preselects the default printer. Style "3" lists printers found by UsbHelper, always with
        /// at least one entry, an empty string when none are found. Other styles leave the list as
        /// it was.
        /// </summary>
        void bindPrinter()
        {
            if (printStyle.SelectedValue.ToString() == "1")
            {
                try
                {
                    string defaultPrinterName = new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName;
                    List<string> printName1 = new List<string>();
                    var queues = new PrintServer().GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });//得到当前打印队列集合
                    foreach (var queue in queues)
                    {
                        printName1.Add(queue.Name);
                    }
                    printName.DataSource = printName1;
                    printName.Text = defaultPrinterName;


                }
                catch (Exception msg)
                {
                    Log.Error("小票设置获取打印机错误" + msg.Message + msg.StackTrace);
                    using (Messages wenxin = new Messages("获取打印机失败，请先安装打印机（驱动）", false))
                    {
                        wenxin.ShowDialog();
                        return;
                    }
                }
            }
            else if (printStyle.SelectedValue.ToString() == "3")
            {

                List<string> usb1 = UsbHelper.FindUSBPrinter();
                if (usb1 == null)
                {
                    usb1 = new List<string>();
                }
                if (usb1.Count() <= 0)
                {
                    usb1.Add("");
                }

                printName.DataSource = usb1;
                printName.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// Rebinds the printer list first, then toggles the font/port slot as Load does.
        /// </summary>
        private void printStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// A font change rebinds the template list with bindtemplate(false), which keeps the
        /// current template selected by Id.
        /// </summary>
        private void cb_font_SelectedIndexChanged(object sender, EventArgs e)
        {
            bindtemplate(false);
        }
    }
}
