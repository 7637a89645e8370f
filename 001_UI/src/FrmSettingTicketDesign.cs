/*
 * Runs a receipt template editor. A template's rows are kept as four lists of DataSourceModel
 * entries (head, detail, total and foot), drawn as a scaled preview on the canvas, edited through
 * the side panels and written back as an attribute list. Load binds the style combo and builds
 * default rows, InitData picks either the stored template's rows or the defaults, and
 * BuildControls redraws every preview row from those lists. Clicking a row gives it a border of 1
 * and tints its section panel, and the style, alignment, bold, masking and row buttons find the
 * selection through those two markers. Most edits end in BuildControls, which re-clicks the
 * previous selection by name, and btnSave_Click reads the drawn labels back and inserts or updates
 * the template through the BLL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Model;
using Model.Other;
using Utility;
namespace UI
{
    public partial class FrmSettingTicketDesign : FormBase
    {
        /// <summary>
        /// Loaded by InitData from the BLL using _id_template, or created by btnSave_Click on the
        /// first save. While it is null, every `_template?.Size` check falls through to the 58 mm
        /// branch.
        /// </summary>
        Ts_Print_Template _template=null;
        string templateId = "100";
        string templateName = "结账单模板";
        int templateType = 1;
        Ts_Print_Template _selectedITemtemplate;
        /// <summary>
        /// Working rows for each receipt section. BuildControls draws them ordered by sort. Each
        /// section panel holds a reference to its list in Tag, so handlers that edit entries
        /// through a panel's Tag change these same lists.
        /// </summary>
        List<DataSourceModel> _listhead = new List<DataSourceModel>();
        List<DataSourceModel> _listdetail = new List<DataSourceModel>();
        List<DataSourceModel> _listtotal = new List<DataSourceModel>();
        List<DataSourceModel> _listfoot = new List<DataSourceModel>();
        /// <summary>
        /// Default rows for each section, built in Load and again in InitData's default branch.
        /// set_flp_pram reads them to decide which parameter buttons to offer, so the buttons
        /// follow the defaults even when the working rows came from a stored template.
        /// </summary>
        List<DataSourceModel> _listhead_default = new List<DataSourceModel>();
        List<DataSourceModel> _listdetail_default = new List<DataSourceModel>();
        List<DataSourceModel> _listtotal_default = new List<DataSourceModel>();
        List<DataSourceModel> _listfoot_default = new List<DataSourceModel>();
        /// <summary>
        /// The last control passed to canvas_Click. BuildControls looks for a control with the same
        /// Name in the rebuilt canvas and re-clicks it, which is how a selection survives a
        /// rebuild.
        /// </summary>
        Control _select_ctr;
        /// <summary>
        /// Background of the foot picture panel. canvas_Click replaces it with the chosen image so
        /// that later rebuilds keep showing that image.
        /// </summary>
        Image _img = Properties.Resources.btn_add;
        /// <summary>
        /// Id of the template being edited. An empty string opens a new template, and InitData uses
        /// the value as the Id filter when it loads from the BLL.
        /// </summary>
        string _id_template = "";
        List<PrintTemplateOnlineAttr> _onlineTempAttrs = new List<PrintTemplateOnlineAttr>();
        /// <summary>
        /// Only sets the title; no data is loaded here, so _template stays null until the Load
        /// event runs InitData. Only an exact empty string picks the new-template title; any other
        /// value, null included, picks the edit title.
        /// </summary>
        public FrmSettingTicketDesign(string id_template)
        {
            InitializeComponent();
            this.Name = "FrmSettingTicketDesign";
            _id_template = id_template;

            if (id_template == "")
            {
                lblTitle.Text = "自定义小票模板(新增)";

            }
            else
            {
                lblTitle.Text = "自定义小票模板(编辑)";

            }
        }

        /// <summary>
        /// Order matters here: the combo is bound before any preview row exists, the default rows
        /// are built, InitData chooses the working rows, and BuildControls draws them. Any
        /// SelectedValueChanged raised during binding finds no bordered label on the still empty
        /// canvas, so comStyle_SelectedValueChanged returns at once.
        /// </summary>
        private void FrmPrintTemplateTicket_Load(object sender, EventArgs e)
        {
            //字体大小
            ArrayList comstyle = new ArrayList
            {
                new DictionaryEntry("高度×1 宽度×1","0"),
                new DictionaryEntry("高度×2 宽度×2","2"),
                new DictionaryEntry("高度×4 宽度×4","4")
             };

            // Each entry's Value is a size step read by comStyle_SelectedValueChanged and written
            // by set_right_pram. Step 0 keeps the base size, 2 adds two points, and 4 jumps to the
            // title size.
            this.comStyle.DataSource = comstyle;
            this.comStyle.DisplayMember = "Key";
            this.comStyle.ValueMember = "Value";

            // Row width is read from the canvas as it is now. On first load that is the designer
            // width 232, giving 212, so a 40% column is (int)84.8 = 84 and a 20% column is
            // (int)42.4 = 42.
            var width = canvas.Width - 20;
            int fontsize = 9;
            int fontheadsize = 16;
            // InitData has not run yet, so _template is still null here and the 9/16 sizes are
            // used. InitData rebuilds these lists with sizes that follow the paper when it falls
            // back to the defaults.
            if (_template?.Size == 80)
            {
                fontsize = 11;
                fontheadsize = 20;
            }
            // Sort values rise mostly in steps of 10, both within and across sections (head 10–90,
            // detail 100–190, total 200–300, foot 303–310). The gaps leave room for rows inserted
            // at TabIndex + 1 under a selected row.
            this._listhead_default.Add(new DataSourceModel { name = "票据名称", text = "前台售货系统", field = "head_title",  fontsize = fontheadsize, textalign = 1, data = "head", visible = true, sort = 10 });
            this._listhead_default.Add(new DataSourceModel { name = "单号", text = "单号: 10002502136199", field = "head_dh", data = "head", visible = true, sort = 20, fontsize = fontsize});
            this._listhead_default.Add(new DataSourceModel { name = "收银员", text = "收银员: 张三", field = "head_mc_jbr",  data = "head", visible = true, sort = 30, fontsize = fontsize }); ;
            this._listhead_default.Add(new DataSourceModel { name = "开单时间", text = "时间: 2020-10-31 13:35:21", field = "head_rq",  data = "head", visible = true, sort = 40, fontsize = fontsize });
            this._listhead_default.Add(new DataSourceModel { name = "会员姓名", text = "会员姓名: 李三四", field = "head_hy_mc",  data = "head", visible = true, sort = 50, fontsize = fontsize });
            this._listhead_default.Add(new DataSourceModel { name = "会员手机", text = "会员手机: 15688888888", field = "head_hy_phone",  data = "head", visible = true, sort = 60, fontsize = fontsize });
            this._listhead_default.Add(new DataSourceModel { name = "会员卡号", text = "会员卡号: 12345678", field = "head_hy_card",  data = "head", visible = false, sort = 70, fontsize = fontsize });
            this._listhead_default.Add(new DataSourceModel { name = "会员折扣", text = "折扣: 0.9", field = "head_hy_zk", data = "head", visible = true, sort = 75, fontsize = fontsize });
            this._listhead_default.Add(new DataSourceModel { name = "整单备注", text = "整单备注:无", field = "head_bz",  data = "head", visible = true, sort = 80, fontsize = fontsize });
            // A row with an empty name and no field is a separator. set_flp_pram offers no button
            // for it, and its label gets an empty Name, so BuildControls never re-clicks it after
            // a rebuild.
            this._listhead_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "head", visible = true, sort = 90, fontsize = fontsize });

            // Column headers of the item table. The 40/20/20/20 percent widths sit side by side in
            // the flowing section panel, and textalign 2 right-aligns the numeric columns.
            this._listdetail_default.Add(new DataSourceModel { name = "品名", text = "品名", field = "detail_mc", width = (int)(width * 0.4),  data = "detail", visible = true, sort = 100, fontsize = fontsize });
            this._listdetail_default.Add(new DataSourceModel { name = "数量", text = "数量", field = "detail_sl", width = (int)(width * 0.2), textalign = 2, data = "detail", visible = true, sort = 110, fontsize = fontsize });
            this._listdetail_default.Add(new DataSourceModel { name = "单价", text = "单价", field = "detail_dj", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize , data = "detail", visible = true, sort = 120 });
            this._listdetail_default.Add(new DataSourceModel { name = "金额", text = "金额", field = "detail_je", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize , data = "detail", visible = true, sort = 130 });
            this._listdetail_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "detail", visible = true, sort = 140, fontsize = fontsize });

            // A second item row. Fields ending in 1 are special-cased in three places:
            // set_flp_pram gives them no buttons, the alignment handlers pass their alignment to
            // the header, and the insert handlers put new rows after detail_je1.
            this._listdetail_default.Add(new DataSourceModel { name = "品名", text = "臻浓牛奶", field = "detail_mc1", width = (int)(width * 0.4), data = "detail", visible = true, sort = 150, fontsize = fontsize });
            this._listdetail_default.Add(new DataSourceModel { name = "数量", text = "1", field = "detail_sl1", width = (int)(width * 0.2), textalign = 2, data = "detail", visible = true, sort = 160, fontsize = fontsize });
            this._listdetail_default.Add(new DataSourceModel { name = "单价", text = "49.9", field = "detail_dj1", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize, data = "detail", visible = true, sort = 170 });
            this._listdetail_default.Add(new DataSourceModel { name = "金额", text = "49.9", field = "detail_je1", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize, data = "detail", visible = true, sort = 180 });
            this._listdetail_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "detail", visible = true, sort = 190, fontsize = fontsize });

            // Rows that share a name, like these two and the two total_pay rows, are shown and
            // hidden together by one parameter button, because set_flp_pram skips a name equal to
            // the previous one and the button toggles every entry with that name.
            this._listtotal_default.Add(new DataSourceModel { name = "促销明细", text = "您已享受(品类满减)促销", field = "total_cx", width = width, data = "total", visible = true, sort = 200, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "促销明细", text = "优惠金额: 2.00", field = "total_cx", width = width, data = "total", visible = true, sort = 210, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "total", visible = true, sort = 220, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "整单优惠", text = "整单优惠: 2.00", field = "total_yh", width = width, data = "total", visible = true, sort = 230, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "原零售总价", text = "原零售价总额: 58.90", field = "total_old_je", width = width, data = "total", visible = true, sort = 240, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "件数", text = "件数: 2", field = "total_sl", width = width, data = "total", visible = true, sort = 250, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "应收", text = "应收: 56.90", field = "total_ys", width = width, data = "total", visible = true, sort = 260, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "支付明细", text = "现金: 100.00", field = "total_pay", width = width, data = "total", visible = true, sort = 270, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "支付明细", text = "找零: 43.10", field = "total_pay", width = width, data = "total", visible = true, sort = 280, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "储值卡余额", text = "储值卡余额: 100.00", field = "total_czkye", width = width, data = "total", visible = true, sort = 290, fontsize = fontsize });
            this._listtotal_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "total", visible = true, sort = 300, fontsize = fontsize });

            // Foot sorts 303 and 304 sit just above the total section's last value of 300, keeping
            // the foot after the totals in the global order.
            this._listfoot_default.Add(new DataSourceModel { name = "积分明细", text = "本单积分: 128.00", field = "foot_jf", data = "foot", visible = true, sort = 303, fontsize = fontsize });
            this._listfoot_default.Add(new DataSourceModel { name = "积分明细", text = "总积分: 821.39", field = "foot_jf_total", data = "foot", visible = true, sort = 304, fontsize = fontsize });
            this._listfoot_default.Add(new DataSourceModel { name = "自定义内容", text = "谢谢惠顾!", field = "foot_title", data = "foot", visible = true, sort = 310, fontsize = fontsize });
 
            //初始化模板数据
            InitData();

            // Draws whichever rows InitData chose into the canvas.
            this.BuildControls();
        }

        /// <summary>
        /// Chooses the working rows. A stored template with a non-empty Attribute supplies them;
        /// otherwise the defaults are rebuilt and used directly. Callers redraw afterwards with
        /// BuildControls.
        /// </summary>
        private void InitData()
        {
            // Read from the canvas at call time. After BuildControls has widened the canvas to 232
            // plus the scroll bar width, a reset through btninit_Click computes default column
            // widths from that wider value; for example, a 17 px scroll bar gives 229, so columns
            // are 91 and 45.
            var width = canvas.Width - 20;
            // The BLL is queried only when no template is held yet. btninit_Click relies on this:
            // the instance it keeps, with an empty Attribute, sends InitData into the default
            // branch.
            _template = _template ?? new BLL.Ts_Print_TemplateBLL().Get(new { Id = _id_template }).FirstOrDefault();
            if (_template != null && !string.IsNullOrEmpty(_template.Attribute))
            {
                int i = 0;
                this.txt_template_name.Text = _template?.Name;
                // The Attribute holds the list written by btnSave_Click, and it is read back here
                // as DataSourceModel entries.
                List<DataSourceModel> list = JsonConvert.DeserializeObject<List<DataSourceModel>>(_template.Attribute);
                // Stored rows are renumbered 0, 10, 20, … in stored order, ignoring any saved sort
                // and running across all sections. The gaps again leave room for inserts at
                // TabIndex + 1.
                foreach (var itm in list)
                {
                    itm.sort = i;
                    i += 10;
                }

                // Rows are split into sections by their data value, and an entry with any other
                // value is dropped. A section with no entries ends up as an empty list, but
                // set_flp_pram expects at least one entry in the list a panel holds.
                _listhead = list.Where(a => a.data == "head").ToList();
                _listdetail = list.Where(a => a.data == "detail").ToList();
                _listtotal = list.Where(a => a.data == "total").ToList();
                _listfoot = list.Where(a => a.data == "foot").ToList();
            }
            else
            {
                // Font sizes follow the paper: 80 mm uses 11 for rows and 20 for the title, and
                // any other size uses 9 and 16.
                int fontsize = 9;
                int fontheadsize = 16;
                if (_template?.Size == 80)
                {
                    fontsize = 11;
                    fontheadsize = 20;
                }

                // The defaults are cleared first so that the rows built in Load are replaced
                // rather than doubled.
                _listhead_default.Clear();
                _listdetail_default.Clear();
                _listtotal_default.Clear();
                _listfoot_default.Clear();  
                this._listhead_default.Add(new DataSourceModel { name = "票据名称", text = "前台售货系统", field = "head_title",  fontsize = fontheadsize, textalign = 1, data = "head", visible = true, sort = 10 });
                this._listhead_default.Add(new DataSourceModel { name = "单号", text = "单号: 10002502136199", field = "head_dh", data = "head", visible = true, sort = 20, fontsize = fontsize });
                this._listhead_default.Add(new DataSourceModel { name = "收银员", text = "收银员: 张三", field = "head_mc_jbr",  data = "head", visible = true, sort = 30, fontsize = fontsize }); ;
                this._listhead_default.Add(new DataSourceModel { name = "开单时间", text = "时间: 2020-10-31 13:35:21", field = "head_rq",  data = "head", visible = true, sort = 40, fontsize = fontsize });
                this._listhead_default.Add(new DataSourceModel { name = "会员姓名", text = "会员姓名: 李三四", field = "head_hy_mc",  data = "head", visible = true, sort = 50, fontsize = fontsize });
                this._listhead_default.Add(new DataSourceModel { name = "会员手机", text = "会员手机: 15688888888", field = "head_hy_phone",  data = "head", visible = true, sort = 60, fontsize = fontsize });
                this._listhead_default.Add(new DataSourceModel { name = "会员卡号", text = "会员卡号: 12345678", field = "head_hy_card",  data = "head", visible = false, sort = 70, fontsize = fontsize });
                this._listhead_default.Add(new DataSourceModel { name = "会员折扣", text = "折扣: 0.9", field = "head_hy_zk", data = "head", visible = true, sort = 75, fontsize = fontsize });
                this._listhead_default.Add(new DataSourceModel { name = "整单备注", text = "整单备注:无", field = "head_bz",  data = "head", visible = true, sort = 80, fontsize = fontsize });
                this._listhead_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "head", visible = true, sort = 90, fontsize = fontsize });

                this._listdetail_default.Add(new DataSourceModel { name = "品名", text = "品名", field = "detail_mc", width = (int)(width * 0.4),  data = "detail", visible = true, sort = 100, fontsize = fontsize });
                this._listdetail_default.Add(new DataSourceModel { name = "数量", text = "数量", field = "detail_sl", width = (int)(width * 0.2), textalign = 2, data = "detail", visible = true, sort = 110, fontsize = fontsize });
                this._listdetail_default.Add(new DataSourceModel { name = "单价", text = "单价", field = "detail_dj", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize, data = "detail", visible = true, sort = 120 });
                this._listdetail_default.Add(new DataSourceModel { name = "金额", text = "金额", field = "detail_je", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize, data = "detail", visible = true, sort = 130 });
                this._listdetail_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "detail", visible = true, sort = 140, fontsize = fontsize });

                this._listdetail_default.Add(new DataSourceModel { name = "品名", text = "臻浓牛奶", field = "detail_mc1", width = (int)(width * 0.4), data = "detail", visible = true, sort = 150, fontsize = fontsize });
                this._listdetail_default.Add(new DataSourceModel { name = "数量", text = "1", field = "detail_sl1", width = (int)(width * 0.2), textalign = 2, data = "detail", visible = true, sort = 160, fontsize = fontsize });
                this._listdetail_default.Add(new DataSourceModel { name = "单价", text = "49.9", field = "detail_dj1", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize, data = "detail", visible = true, sort = 170 });
                this._listdetail_default.Add(new DataSourceModel { name = "金额", text = "49.9", field = "detail_je1", width = (int)(width * 0.2), textalign = 2, fontsize = fontsize, data = "detail", visible = true, sort = 180 });
                this._listdetail_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "detail", visible = true, sort = 190, fontsize = fontsize });

                this._listtotal_default.Add(new DataSourceModel { name = "促销明细", text = "您已享受(品类满减)促销", field = "total_cx", width = width, data = "total", visible = true, sort = 200, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "促销明细", text = "优惠金额: 2.00", field = "total_cx", width = width, data = "total", visible = true, sort = 210, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "total", visible = true, sort = 220, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "整单优惠", text = "整单优惠: 2.00", field = "total_yh", width = width, data = "total", visible = true, sort = 230, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "原零售总价", text = "原零售价总额: 58.90", field = "total_old_je", width = width, data = "total", visible = true, sort = 240, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "件数", text = "件数: 2", field = "total_sl", width = width, data = "total", visible = true, sort = 250, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "应收", text = "应收: 56.90", field = "total_ys", width = width, data = "total", visible = true, sort = 260, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "支付明细", text = "现金: 100.00", field = "total_pay", width = width, data = "total", visible = true, sort = 270, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "支付明细", text = "找零: 43.10", field = "total_pay", width = width, data = "total", visible = true, sort = 280, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "储值卡余额", text = "储值卡余额: 100.00", field = "total_czkye", width = width, data = "total", visible = true, sort = 290, fontsize = fontsize });
                this._listtotal_default.Add(new DataSourceModel { name = "", text = "----------------------------------------------------------------------------------", data = "total", visible = true, sort = 300, fontsize = fontsize });

                this._listfoot_default.Add(new DataSourceModel { name = "积分明细", text = "本单积分: 128.00", field = "foot_jf", data = "foot", visible = true, sort = 303, fontsize = fontsize });
                this._listfoot_default.Add(new DataSourceModel { name = "积分明细", text = "总积分: 821.39", field = "foot_jf_total", data = "foot", visible = true, sort = 304, fontsize = fontsize });
                this._listfoot_default.Add(new DataSourceModel { name = "自定义内容", text = "谢谢惠顾!", field = "foot_title", data = "foot", visible = true, sort = 310, fontsize = fontsize });
 
                // The working lists become the same instances as the defaults. Later visibility
                // toggles, font changes and inserted rows therefore also change the lists that
                // set_flp_pram reads for its buttons.
                this._listhead = _listhead_default;
                this._listtotal = _listtotal_default;
                this._listdetail = _listdetail_default;
                this._listfoot = _listfoot_default;
            }  
        }

        /// <summary>
        /// 构建控件
        /// </summary>
        private void BuildControls()
        { 
           //定义画布大小
           this.canvas.Controls.Clear();
           // Canvas width is 4 px per millimetre of paper, in integer arithmetic: 76 gives 304, 80
           // gives 320, and any other size (null included) is treated as 58, giving 232.
           if(_template?.Size == 76)
            {
                this.canvas.Width = 76 * 80 / 20;
            }
           else if (_template?.Size == 80)
            {
                this.canvas.Width = 80 * 80 / 20;
            } 
            else
            {
                this.canvas.Width = 58 * 80 / 20;
            }
            // The scroll bar width is added to both the canvas and its holder, and the row width
            // below subtracts it again. So 58 mm paper gives rows of 232 − 20 = 212 px whatever
            // the scroll bar size.
            this.canvas.Width +=  System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            this.canvaspanel.Width = this.canvas.Width+ System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
           var width = this.canvas.Width -20- System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            // Centres the holder inside the right-hand preview area.
            this.canvaspanel.Location = new Point((this.right.Width - this.canvaspanel.Width) / 2, (this.right.Height - this.canvaspanel.Height) / 2);

            // Each section is a FlowLayoutPanel as wide as the canvas, with 10 px padding on each
            // side; that padding matches the 20 px taken off the row width.
            Panel panel_head = new FlowLayoutPanel
            { 
                Name= "panel_head",
                Width = this.canvas.Width, 
                Padding = new System.Windows.Forms.Padding(10, 0, 10, 0)
            };
            Panel panel_detail = new FlowLayoutPanel
            {
                Name = "panel_detail",
                Padding = new System.Windows.Forms.Padding(10, 0, 10, 0), 
                Width = this.canvas.Width 
            };

            Panel panel_total = new FlowLayoutPanel
            {
                Name = "panel_total",
                Padding = new System.Windows.Forms.Padding(10, 0, 10, 0), 
                Width = this.canvas.Width
            };
            Panel panel_foot = new FlowLayoutPanel
            {
                Name = "panel_foot",
                Padding = new System.Windows.Forms.Padding(10, 0, 10, 0), 
                Width = this.canvas.Width
            };
            //添加控件HEAD
            foreach (var itm in _listhead.OrderBy(t => t.sort))
            { 

                // Every row becomes an XLabel with Name = its field, Tag = its DataSourceModel and
                // TabIndex = its sort. canvas_Click, the style handlers and btnSave_Click find
                // rows and their entries through these three values. A width of 0 means full row
                // width, fontsize 0 means 9, textalign 0/1/other means left/centre/right, and bold
                // maps to FontStyle value 1 (Bold).
                XLabel lbl = new XLabel()
                {
                    AutoSize = false,
                    Size = new System.Drawing.Size(itm.width == 0 ? width : itm.width, 23),
                    Margin = new System.Windows.Forms.Padding(0),
                    Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, itm.fontsize == 0 ? 9f : itm.fontsize, ((System.Drawing.FontStyle)((itm.bold ? 1 : 0)))),
                    _ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    TextAlign = itm.textalign == 0 ? System.Drawing.ContentAlignment.MiddleLeft : itm.textalign == 1 ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleRight,
                    Name = itm.field,
                    Text = itm.text,
                    Visible = itm.visible,
                    _BorderColor = System.Drawing.Color.FromArgb(243, 150, 26),
                    _BackColor = System.Drawing.Color.Transparent,
                    _Radius = 1,
                    TabIndex = Convert.ToInt32(itm.sort),
                    Tag = itm,
                    AccessibleName = "nolang"
                };   

                // The initial fixed height is replaced by the measured text height plus 4 px, so
                // larger size steps make the row taller.
                var s1 = lbl.Text;
                SizeF sf1 = this.CreateGraphics().MeasureString(s1, lbl.Font);
                lbl.Height = (int)Math.Round(sf1.Height)+4;

                lbl.Click += new System.EventHandler(canvas_Click);
                panel_head.Controls.Add(lbl);

            }

            // Detail, total and foot rows are built the same way as head rows; only the target
            // section panel differs.
            foreach (var itm in _listdetail.OrderBy(t => t.sort))
            { 
                XLabel lbl = new XLabel()
                {
                    Size = new System.Drawing.Size( itm.width == 0 ? width : itm.width, 20),
                    Margin = new System.Windows.Forms.Padding(0),
                    Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, itm.fontsize == 0 ? 9f : itm.fontsize, ((System.Drawing.FontStyle)((itm.bold ? 1 : 0)))),
                    _ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    TextAlign = itm.textalign == 0 ? System.Drawing.ContentAlignment.MiddleLeft : itm.textalign == 1 ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleRight,
                    Name = itm.field,
                    Text = itm.text,
                    Visible = itm.visible,
                    _BorderColor = System.Drawing.Color.FromArgb(243, 150, 26),
                    _BackColor = System.Drawing.Color.Transparent,
                    _Radius = 1,
                    TabIndex = Convert.ToInt32(itm.sort),
                    Tag = itm,
                    AccessibleName = "nolang"

                };

                var s = lbl.Text;
                SizeF sf = this.CreateGraphics().MeasureString(s, lbl.Font);
                lbl.Height = (int)Math.Round(sf.Height) + 4;
                lbl.Click += new System.EventHandler(canvas_Click);
                panel_detail.Controls.Add(lbl);

            }
            foreach (var itm in _listtotal.OrderBy(t => t.sort))
            {
                XLabel lbl = new XLabel()
                {
                    Size = new System.Drawing.Size(itm.width == 0 ? width : itm.width, 20),
                    Margin = new System.Windows.Forms.Padding(0),
                    Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, itm.fontsize == 0 ? 9f : itm.fontsize, ((System.Drawing.FontStyle)((itm.bold ? 1 : 0)))),
                    _ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    TextAlign = itm.textalign == 0 ? System.Drawing.ContentAlignment.MiddleLeft : itm.textalign == 1 ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleRight,
                    Name = itm.field,
                    Text = itm.text,
                    _BorderColor = System.Drawing.Color.FromArgb(243, 150, 26),
                    _BackColor = System.Drawing.Color.Transparent,
                    _Radius = 1,
                    TabIndex = Convert.ToInt32(itm.sort),
                    Tag = itm,
                    Visible = itm.visible,
                    AccessibleName = "nolang"
                };

                var s = lbl.Text;
                SizeF sf = this.CreateGraphics().MeasureString(s, lbl.Font);
                lbl.Height = (int)Math.Round(sf.Height) + 4;
                lbl.Click += new System.EventHandler(canvas_Click);
                panel_total.Controls.Add(lbl); 

            }
            foreach (var itm in _listfoot.OrderBy(t => t.sort))
            {
                // A foot entry with field foot_pic is drawn as a 60 px high XPanel showing _img
                // instead of a label. Clicking it opens the picture dialog in canvas_Click.
                if (itm.field == "foot_pic")
                {
                    XPanel pic = new XPanel
                    {
                        BackgroundImage = _img,
                        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center,
                        Size = new System.Drawing.Size(width, 60),
                        Margin = new System.Windows.Forms.Padding(0),
                        Name = itm.field,
                        Visible = itm.visible,
                        _BorderColor = System.Drawing.Color.FromArgb(243, 150, 26),
                        _BackColor = System.Drawing.Color.Transparent,
                        _Radius = 1,
                        TabIndex = Convert.ToInt32(itm.sort),
                        Tag = itm,
                        AccessibleName = "nolang"
                    };
                    pic.Click += new System.EventHandler(canvas_Click);
                    panel_foot.Controls.Add(pic);
                }
                else
                {  
                    XLabel lbl = new XLabel()
                    {
                        
                        Size = new System.Drawing.Size(itm.width == 0 ? width : itm.width, 20),
                        Margin = new System.Windows.Forms.Padding(0),
                        Font = new System.Drawing.Font(Utility.PublicUtil.DefaultFontName, itm.fontsize == 0 ? 9f : itm.fontsize, ((System.Drawing.FontStyle)((itm.bold ? 1 : 0)))),
                        _ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                        TextAlign = itm.textalign == 0 ? System.Drawing.ContentAlignment.MiddleLeft : itm.textalign == 1 ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleRight,
                        Name = itm.field,
                        Text = itm.text,
                        Visible = itm.visible,
                        _BorderColor = System.Drawing.Color.FromArgb(243, 150, 26),
                        _BackColor = System.Drawing.Color.Transparent,
                        _Radius = 1,
                        TabIndex = Convert.ToInt32(itm.sort),
                        Tag = itm
                    };
                    var s1 = lbl.Text;  
                    SizeF sf1 = this.CreateGraphics().MeasureString(s1, lbl.Font);
                    lbl.Height = (int)Math.Round(sf1.Height) + 4;
                    lbl.Click += new System.EventHandler(canvas_Click);
                    panel_foot.Controls.Add(lbl);
                }
            }

            // Section height is the bottom edge of the visible child with the largest TabIndex,
            // which is the last row in the flow because rows were added in sort order. If no child
            // is visible, the panel keeps its initial height.
            var headctrls = from a in panel_head.Controls.Find<Control>(false)
                            where a.Visible == true
                            orderby a.TabIndex
                            select a;
            if (headctrls.LastOrDefault() != null)
                panel_head.Height = headctrls.LastOrDefault().Height + headctrls.LastOrDefault().Location.Y;
            var detailctrls = from a in panel_detail.Controls.Find<Control>(false)
                              where a.Visible == true
                              orderby a.TabIndex
                              select a; ;
            if (detailctrls.LastOrDefault() != null)
                panel_detail.Height = detailctrls.LastOrDefault().Height + detailctrls.LastOrDefault().Location.Y;
            var totalctrls = from a in panel_total.Controls.Find<Control>(false)
                             where a.Visible == true
                             orderby a.TabIndex
                             select a;  
            if (totalctrls.LastOrDefault() != null)
                panel_total.Height = totalctrls.LastOrDefault().Height + totalctrls.LastOrDefault().Location.Y;
            var footctrls = from a in panel_foot.Controls.Find<Control>(false)
                            where a.Visible == true
                            orderby a.TabIndex
                            select a;
            if (footctrls.LastOrDefault() != null)
                panel_foot.Height = footctrls.LastOrDefault().Height + footctrls.LastOrDefault().Location.Y;

            // Sections are added in the order head, detail, total, foot. btnSave_Click walks the
            // canvas children in this order, and InitData later renumbers rows in that stored
            // order.
            this.canvas.Controls.Add(panel_head);
            this.canvas.Controls.Add(panel_detail);
            this.canvas.Controls.Add(panel_total);
            this.canvas.Controls.Add(panel_foot);
            // Tag holds the working list itself, so handlers that look up entries through a
            // panel's Tag edit _listhead and the other lists directly.
            panel_head.Tag = _listhead;
            panel_head.Click += new System.EventHandler(this.canvas_Click);
            panel_detail.Tag = _listdetail;
            panel_detail.Click += new System.EventHandler(this.canvas_Click);
            panel_total.Tag = _listtotal;
            panel_total.Click += new System.EventHandler(this.canvas_Click);
            panel_foot.Tag = _listfoot;
            panel_foot.Click += new System.EventHandler(this.canvas_Click);

            // Restores the selection by looking up the remembered Name in the rebuilt canvas; only
            // an XLabel is re-clicked. For a duplicated field such as the two total_cx rows, the
            // first match gets selected, and section panels are never re-clicked.
            if (_select_ctr != null && _select_ctr.Name != "")
            {
                var ctrl = canvas.Controls.Find(_select_ctr.Name, true).FirstOrDefault();

                if (ctrl != null && ctrl.GetType().Name == "XLabel")
                {
                    canvas_Click(ctrl, null);
                }
            }
        }
       
        /// <summary>
        /// 返回列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Return_Click(object sender, EventArgs e)
        {
            // Switches the main form back to the template list: the static _FrmSetting is replaced
            // with a fresh FrmSettingTicket before the redirect. Nothing is saved here, so canvas
            // edits not stored by btnSave_Click are not written.
            MainController mainController = new MainController();
            MainController._FrmSetting =new FrmSettingTicket();
            mainController.FrmMain.Redirect(mainController.FrmSetting);
         }
        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty name stops the save with a message. A name made only of spaces passes this
            // check.
            if (this.txt_template_name.Text == "")
            {
                using (Messages msg = new Messages("请设置模板名称", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // After BuildControls the canvas holds the four section panels, so this check only
            // stops a save made before the first draw.
            if (this.canvas.Controls.Count <= 0)
            {
                using (Messages msg = new Messages("请设置模板数据", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // Rows are read back from the drawn labels rather than from the lists, so position,
            // size, font and visibility are stored as currently shown. Only XLabel children are
            // collected, so the foot picture panel is not part of the stored list.
            List<TemplateAttribute> attributes = new List<TemplateAttribute>();
            foreach (Control itm in this.canvas.Controls)
            {
                if (itm is Panel) //检查所有的panel  
                {
                    var panelctr = itm as Panel;

                    foreach (Control subctr in panelctr.Controls)
                    {
                        if (subctr is XLabel) //检查所有的lbl
                        {
                            var lbl = subctr as XLabel;
                            var field = lbl.Name;
                            // Each label's Tag is the DataSourceModel that BuildControls attached.
                            // Its data and name go into the record so that InitData can split the
                            // rows into sections again.
                            var entity = lbl.Tag as DataSourceModel;
                            TemplateAttribute tempctr = new TemplateAttribute();
                            tempctr.Text = lbl.Text;
                            tempctr.Field = field; 
                            tempctr.Bold =lbl.Font.Bold ;
                            tempctr.FontFamily = "微软雅黑";
                            // Font size is truncated to an int, and the family is stored as a
                            // fixed name rather than read from the label.
                            tempctr.FontSize = (int)lbl.Font.Size;
                            // Alignment is stored as the strings 1 (centre), 2 (right) and 0
                            // (anything else), the same codes BuildControls reads from textalign.
                            tempctr.textalign = lbl.TextAlign == System.Drawing.ContentAlignment.MiddleCenter ? "1" : lbl.TextAlign == System.Drawing.ContentAlignment.MiddleRight ? "2" : "0";
                            // Location is relative to the row's section panel, so Y starts again
                            // at 0 in each section.
                            tempctr.LocationX = lbl.Location.X;
                            tempctr.LocationY = lbl.Location.Y;
                            tempctr.Height = lbl.Height;
                            tempctr.Width = lbl.Width;
                            tempctr.Visible = lbl.Visible;
                            tempctr.Data = entity.data;
                            tempctr.Name = entity.name;
                            attributes.Add(tempctr);
                        }

                    }
                }
            }

            int upres = 0;
            // A template that was never loaded or saved is inserted with a new GUID Id, 58 mm
            // paper and fixed print settings. After that, _template is held, so later saves in
            // this session go through UpdateNewAll.
            if (_template == null)
            {
                _template = new Ts_Print_Template
                {
                    //模板属性
                    Attribute = JsonConvert.SerializeObject(attributes, ""),
                    Name = txt_template_name.Text,
                    Id = Guid.NewGuid().ToString(),
                    //票据
                    Size = 58,
                    Style = "1",
                    Port = "", //打印机端口
                    Param = "", //参数
                    PrintName = "", //打印机名称     
                    Count = 1, //打印份数
                    Blank = 0,
                    Sleep = 0,
                    Width = 0, //打印宽度
                    Height = 0, //打印高度
                    Type = 1, //打印类型
                };
                upres = new BLL.Ts_Print_TemplateBLL().Insert(_template);
            }
            else
            {
                // An existing template only gets its attribute list and name replaced; its other
                // settings stay as loaded.
                _template.Attribute = JsonConvert.SerializeObject(attributes, "");
                _template.Name = txt_template_name.Text;
                upres = new BLL.Ts_Print_TemplateBLL().UpdateNewAll(_template);
            }
         
            // A positive count from the BLL counts as success; otherwise no message is shown.
            if (upres > 0)
            {
                using (Messages msg = new Messages("保存成功", false))
                {
                    msg.ShowDialog();
                }
            }
        }
 
        /// <summary>
        /// The main selection handler for preview clicks; BuildControls also calls it to restore a
        /// selection. The selection is kept in the controls themselves: the selected row has
        /// _Border 1 and its section panel has the tint (253, 226, 198), and the other handlers
        /// find the selection by searching for these values.
        /// </summary>
        private void canvas_Click(object sender, EventArgs e)
        {
            // Stored first, so that a later rebuild can restore this selection.
            var sctl = sender as Control;
            _select_ctr = sctl;
            // Only the first bordered label and the first tinted section found are reset. A
            // picture's border is reset only when no bordered label was found.
            var lblctl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            // Only top-level canvas children are searched for the tint, which means the four
            // section panels.
            var panelctl = this.canvas.Controls.Find<FlowLayoutPanel>(false).Where(a => a.BackColor == Color.FromArgb(253, 226, 198)).FirstOrDefault();
            var picctl = this.canvas.Controls.Find<XPanel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (lblctl != null)
                lblctl._Border = 0;
            else if (picctl != null)
                picctl._Border = 0;
            if (panelctl != null)
                panelctl.BackColor = Color.Transparent;
            // For a row label, the handler tints its section, sets its border, rebuilds the
            // parameter buttons from the section's list, and syncs the style controls. The two
            // title fields also copy their text into txt_conter, whose TextChanged handler writes
            // the same text back.
            XLabel _label = sender as XLabel;
            if (_label != null)
            {
                var panel = _label.Parent;
                panel.BackColor = Color.FromArgb(253, 226, 198);
                _label._Border = 1;
                set_flp_pram(panel.Tag as List<DataSourceModel>);
                set_right_pram(_label);
                if (_label.Name == "head_title" || _label.Name == "foot_title")
                {
                    this.txt_conter.Text = _label.Text;
                }
            }
            else
            {
                // The foot picture is selected the same way as a label, and then the file dialog
                // lets the user replace the image.
                XPanel _pic = sender as XPanel;
                if (_pic != null)
                {
                    
                    var panel = _pic.Parent;
                    panel.BackColor = Color.FromArgb(253, 226, 198);
                    _pic._Border = 1;
                    set_flp_pram(panel.Tag as List<DataSourceModel>);
                    // The dialog opens on every click of the picture, so selecting the picture and
                    // choosing a file happen in one step; cancelling keeps the current image.
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Files over 100 * 1024 = 102400 bytes are rejected with a message and the
                        // current image is kept; the size is the length of the stream returned by
                        // OpenFile.
                        if (openFileDialog1.OpenFile().Length > 100 * 1024)
                        {
                            using (Messages msg = new Messages("图片大小不允许超过100K,请重新选择", true, false, null, null, 5, true))
                            {
                                msg.ShowDialog(this);
                            } 
                            return;
                        }

                        // The new image is stored in _img as well as on the panel, because
                        // BuildControls makes a new picture panel from _img on every rebuild.
                        var temp = Utility.StreamUtil.ReadImageFile(openFileDialog1.FileName);
                        _img = temp;
                        _pic.BackgroundImage = temp;
                    }
                }
                else if (sender is FlowLayoutPanel)
                {
                    // A click on a section's background only selects the section. The parameter
                    // buttons are rebuilt, but the style controls keep their state.
                    var sp = sender as FlowLayoutPanel;
                    sp.BackColor = Color.FromArgb(253, 226, 198);
                    set_flp_pram(sp.Tag as List<DataSourceModel>); 
                }
            }
        }
        /// <summary>
        /// 设置右侧参数
        /// </summary>
        /// <param name="lbl"></param>
        private void set_right_pram(XLabel lbl)
        {
            // Maps the label's font back to a combo step by subtracting the base size (9, or 11
            // for 80 mm) and capping the result at 4. On 58 mm paper a 16 pt title gives 7, capped
            // to 4; an 11 pt row gives 2; a 9 pt row gives 0.
            float fonsize1 = 9f;
            if (_template?.Size == 80)
            {
                fonsize1 =11f;
            }

            float selectsize = lbl.Font.Size - fonsize1;
            if (selectsize > 4)
                selectsize = 4;

            // If this changes the combo's selection, comStyle_SelectedValueChanged runs, applies
            // the mapped size to the bordered label, and rebuilds. A difference such as 1 matches
            // none of the values 0, 2 and 4.
            comStyle.SelectedValue = selectsize.ToString(); 
            // Setting Checked raises CheckedChanged when the value changes, so
            // btn_bold_CheckedChanged rebuilds the label's font with the same boldness and swaps
            // the checkbox image to match.
            btn_bold.Checked = lbl.Font.Bold == true ? true : false; 
            // The free-text editor is shown only for the two title rows, the only fields that
            // txt_conter_TextChanged writes to.
            lbl_text_set.Visible = lbl.Name == "head_title" || lbl.Name == "foot_title";
            txt_text_set.Visible = lbl.Name == "head_title" || lbl.Name == "foot_title";


            // Each masking checkbox appears only for its own field, and its state is read from the
            // label text: any * counts as masked.
            label18.Visible = (lbl.Name == "head_hy_mc");
            cb_name_des.Visible = (lbl.Name == "head_hy_mc");
            if (lbl.Name == "head_hy_mc")
            {
                // If this changes the state, CheckedChanged fires and rewrites the label with the
                // text that matches it.
                cb_name_des.Checked = lbl.Text.Contains("*") ? true : false;
            }

            label19.Visible = (lbl.Name == "head_hy_phone");
            cb_phone_des.Visible = (lbl.Name == "head_hy_phone");
            if (lbl.Name == "head_hy_phone")
            {
                cb_phone_des.Checked = lbl.Text.Contains("*") ? true : false; ;
            }

            label20.Visible = (lbl.Name == "head_hy_card");
            cb_card_des.Visible = (lbl.Name == "head_hy_card");
            if (lbl.Name == "head_hy_card")
            {
                cb_card_des.Checked = lbl.Text.Contains("*") ? true : false; ;
            }

            // The format heading shows whenever any of the three masking checkboxes is visible.
            lbl_gs_set.Visible = cb_name_des.Visible || cb_phone_des.Visible || cb_card_des.Visible;

        }
        /// <summary>
        /// 设置前部参数
        /// </summary>
        /// <param name="list"></param>
        private void set_flp_pram(List<DataSourceModel> list)
        {
            // Rebuilds the left-hand buttons that show and hide rows of one section. The buttons
            // come from the section's defaults, but their state comes from the working list passed
            // in, which is also stored in flp_pram.Tag for the click handler.
            flp_pram.Controls.Clear();
            List<DataSourceModel> _list_default = new List<DataSourceModel>();
            // The section is recognised from the data of the first entry, so the list needs at
            // least one entry. An unknown data value leaves no defaults and therefore no buttons.
            if (list[0].data == "head")
            {
                _list_default = this._listhead_default;
            }
            else if (list[0].data == "detail")
            {
                _list_default = this._listdetail_default;
            }
            else if (list[0].data == "total")
            {
                _list_default = this._listtotal_default;
            }
            else if (list[0].data == "foot")
            {
                _list_default = this._listfoot_default;
            }

            // The click handler reads the list back from flp_pram.Tag, which is replaced on each
            // call, so the buttons act on the section selected most recently.
            this.flp_pram.Tag = list;
            // Holds the name of the last button made, for the duplicate check below; that check
            // compares only with the immediately preceding accepted name.
            string _first = "";
            foreach (DataSourceModel item in _list_default)
            {
                // Skips separators and blank rows (no field or no name), the second-row detail
                // fields, and any name equal to the previous accepted one. So the two consecutive
                // total_cx rows produce one button, and the two total_pay rows produce one as
                // well.
                if (item.field != "" && item.field != null && item.name != "" && item.field != "detail_mc1" && item.field != "detail_sl1" && item.field != "detail_dj1" && item.field != "detail_je1" && item.name != _first)
                {
                    _first = item.name;
                    // A button looks active (green) only when the working list has a visible entry
                    // with that name. A missing or hidden entry gives the grey look.
                    var _i = list.Where(a => a.name == item.name).FirstOrDefault();

                    var l = new Utility.XLabel
                    {
                        Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                        _Radius = 1,
                        _BackColor = Color.FromArgb(237, 252, 249),
                        _Border = 1,
                        _BorderColor = Color.FromArgb(30, 180, 152),
                        _ForeColor = Color.FromArgb(30, 180, 152),
                        Text = item.name == null ? "" : item.name,
                        Name = item.field,
                        Size = new Size(140, 57),
                        Margin = new Padding(10, 10, 0, 0),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Tag = item
                    };
                    if (_i == null || _i.visible == false)
                    {
                        l._BackColor = Color.FromArgb(255, 255, 255);
                        l._BorderColor = Color.FromArgb(228, 228, 228);
                        l._ForeColor = Color.FromArgb(67, 67, 67);
                    }
                    this.flp_pram.Controls.Add(l);

                    // A click toggles based on the current background: green hides every entry
                    // with the button's name, grey shows them, and then the preview is redrawn. If
                    // the working list has no entry with that name, FindAll matches nothing and
                    // only the button colours change.
                    l.Click += (s, e) =>
                    {

                        var label = s as Utility.XLabel;
                        if (label.Name == "mc")
                        {
                            return;
                        }
                        List<DataSourceModel> _new_list = flp_pram.Tag as List<DataSourceModel>;
                        DataSourceModel entity = label.Tag as DataSourceModel;
                        // The green background doubles as the stored on/off state of the button.
                        if (label._BackColor == Color.FromArgb(237, 252, 249))
                        {
                            label._BackColor = Color.FromArgb(255, 255, 255);
                            label._BorderColor = Color.FromArgb(228, 228, 228);
                            label._ForeColor = Color.FromArgb(67, 67, 67);
                            _new_list.FindAll(a => a.name == entity.name).ForEach(a => a.visible = false);
                        }
                        else
                        {
                            _new_list.FindAll(a => a.name == entity.name).ForEach(a => a.visible = true);
                            label._BackColor = Color.FromArgb(237, 252, 249);
                            label._BorderColor = Color.FromArgb(30, 180, 152);
                            label._ForeColor = Color.FromArgb(30, 180, 152);

                        }


                        // When a label was selected, the rebuild re-clicks it, which calls
                        // set_flp_pram again and recreates these buttons.
                        BuildControls();
                    };

                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void btninit_Click(object sender, EventArgs e)
        {
            // Asks for confirmation; any answer other than OK leaves the design unchanged.
            using (Messages msg = new Messages("确定恢复为系统默认模板吗？", false, false, "是", "否", 5, true))
            {
                if (msg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }
            // The stored attribute is cleared before reloading. InitData then keeps the loaded
            // template and rebuilds the default layout.
            if (_template != null)
                _template.Attribute = "";
            // The working lists are replaced with fresh empty ones so the old lists are no longer
            // used; InitData then fills them again. Nothing is written to storage until
            // btnSave_Click runs.
            _listhead = new List<DataSourceModel>();
            this._listdetail = new List<DataSourceModel>();
            this._listtotal = new List<DataSourceModel>();
            this._listfoot = new List<DataSourceModel>();

            // With _template held and its Attribute now empty, InitData takes the default branch.
            // BuildControls then redraws and re-clicks the previous selection by name if that row
            // still exists.
            InitData();
            BuildControls();
        }
       
 

        /// <summary>
        /// Applies the combo's size step to the selected row. On 58 mm paper the steps 0, 2 and 4
        /// give 9, 11 and 16 points; on 80 mm paper they give 11, 13 and 20.
        /// </summary>
        private void comStyle_SelectedValueChanged(object sender, EventArgs e)
        { 
            int fonsize1 = 9;
            int fonsize2 = 16;
            if (_template?.Size == 80)
            {
                fonsize1 = 11;
                fonsize2 = 20;
            }
            // Returns when no canvas label has a border, which is also the case while the combo is
            // bound during Load.
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;

            // The selected value is one of the strings 0, 2 or 4, converted to int here.
            int selectsize = Convert.ToInt32(comStyle.SelectedValue);
            int reselectsize = fonsize1 + selectsize;
            if (selectsize == 4)
            {
                reselectsize = fonsize2;
            }
            // Only the size changes; the family, style (bold kept) and unit come from the current
            // font.
            select_lbl.Font = new Font(select_lbl.Font.FontFamily, reselectsize,select_lbl.Font.Style,select_lbl.Font.Unit);

            var s = select_lbl.Text;
            SizeF sf = this.CreateGraphics().MeasureString(s, select_lbl.Font);
            select_lbl.Height = (int)Math.Round(sf.Height) + 4;

            // The size is stored on the entry with the same field in the tinted section, and the
            // rebuild then recreates the label from that entry. Rows with no field have no
            // matching entry, so the rebuild draws them at their stored size.
            var panelctl = this.canvas.Controls.Find<FlowLayoutPanel>(false).Where(a => a.BackColor == Color.FromArgb(253, 226, 198)).FirstOrDefault();
            if (panelctl != null)
            {
                var tempitem = (panelctl.Tag as List<DataSourceModel>).Where(a => a.field == select_lbl.Name).FirstOrDefault();
                if (tempitem != null)
                    tempitem.fontsize = reselectsize;
            }
            BuildControls();
            
        }

        /// <summary>
        /// Left-aligns the selected row on screen and records textalign 0 on its entry, without a
        /// rebuild. For a second-row detail field, the matching column header gets the same
        /// alignment, and those header entries are expected to be in the detail section.
        /// </summary>
        private void btn_left_text_Click(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            select_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            var panelctl = this.canvas.Controls.Find<FlowLayoutPanel>(false).Where(a => a.BackColor == Color.FromArgb(253, 226, 198)).FirstOrDefault();
            if (panelctl != null)
            {
                var tempitem = (panelctl.Tag as List<DataSourceModel>).Where(a => a.field == select_lbl.Name).FirstOrDefault();
                if (tempitem != null)
                    tempitem.textalign = 0;
                //特殊多行对齐
                if (select_lbl.Name == "detail_mc1" || select_lbl.Name == "detail_sl1" || select_lbl.Name == "detail_dj1" || select_lbl.Name == "detail_je1")
                {
                   // The header's field is the selected field minus its trailing 1, for example
                   // detail_sl1 gives detail_sl.
                   var table_head_name = select_lbl.Name.Substring(0, (select_lbl.Name.Length - 1));
                    var clmlabel = this.canvas.Controls.Find<XLabel>(true).Where(a => a.Name == table_head_name).FirstOrDefault();
                    clmlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    var tempitem1 = (panelctl.Tag as List<DataSourceModel>).Where(a => a.field == table_head_name).FirstOrDefault();
                    tempitem1.textalign = 0;
                }
            }
        }

        /// <summary>
        /// Works like btn_left_text_Click, using centre alignment and textalign 1.
        /// </summary>
        private void btn_center_text_Click(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            select_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            var panelctl = this.canvas.Controls.Find<FlowLayoutPanel>(false).Where(a => a.BackColor == Color.FromArgb(253, 226, 198)).FirstOrDefault();
            if (panelctl != null)
            {
                var tempitem = (panelctl.Tag as List<DataSourceModel>).Where(a => a.field == select_lbl.Name).FirstOrDefault();
                if (tempitem != null)
                    tempitem.textalign = 1;
                //特殊多行对齐
                if (select_lbl.Name == "detail_mc1" || select_lbl.Name == "detail_sl1" || select_lbl.Name == "detail_dj1" || select_lbl.Name == "detail_je1")
                {
                    var table_head_name = select_lbl.Name.Substring(0, (select_lbl.Name.Length - 1));
                    var clmlabel = this.canvas.Controls.Find<XLabel>(true).Where(a => a.Name == table_head_name).FirstOrDefault();
                    clmlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    var tempitem1 = (panelctl.Tag as List<DataSourceModel>).Where(a => a.field == table_head_name).FirstOrDefault();
                    tempitem1.textalign = 1;
                }
            }
        }

        /// <summary>
        /// Works like btn_left_text_Click, using right alignment and textalign 2.
        /// </summary>
        private void btn_right_text_Click(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            select_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            var panelctl = this.canvas.Controls.Find<FlowLayoutPanel>(false).Where(a => a.BackColor == Color.FromArgb(253, 226, 198)).FirstOrDefault();
            if (panelctl != null)
            {
                var tempitem = (panelctl.Tag as List<DataSourceModel>).Where(a => a.field == select_lbl.Name).FirstOrDefault();
                if (tempitem != null)
                    tempitem.textalign = 2;
                //特殊多行对齐
                if (select_lbl.Name == "detail_mc1" || select_lbl.Name == "detail_sl1" || select_lbl.Name == "detail_dj1" || select_lbl.Name == "detail_je1")
                {
                    var table_head_name = select_lbl.Name.Substring(0, (select_lbl.Name.Length - 1));
                    var clmlabel = this.canvas.Controls.Find<XLabel>(true).Where(a => a.Name == table_head_name).FirstOrDefault();
                    clmlabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    var tempitem1 = (panelctl.Tag as List<DataSourceModel>).Where(a => a.field == table_head_name).FirstOrDefault();
                    tempitem1.textalign = 2;
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected label's font with Bold or Regular style, keeping family, size and
        /// unit, and stores the state in the entry's bold flag so rebuilds keep it. The checkbox
        /// image is swapped even when nothing is selected.
        /// </summary>
        private void btn_bold_CheckedChanged(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (btn_bold.Checked)
            {
                if (select_lbl != null)
                    select_lbl.Font = new Font(select_lbl.Font.FontFamily, select_lbl.Font.Size,  FontStyle.Bold, select_lbl.Font.Unit);
                btn_bold.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                if (select_lbl != null)
                    select_lbl.Font = new Font(select_lbl.Font.FontFamily, select_lbl.Font.Size,  FontStyle.Regular, select_lbl.Font.Unit);
                btn_bold.Image = Properties.Resources.btn_check_off;
            }
            var panelctl = this.canvas.Controls.Find<FlowLayoutPanel>(false).Where(a => a.BackColor == Color.FromArgb(253, 226, 198)).FirstOrDefault();
            if (panelctl != null && select_lbl != null)
            { 
                var entity =(panelctl.Tag as List<DataSourceModel>).Where(a => a.field == select_lbl.Name).FirstOrDefault();
                if (entity != null)
                    entity.bold =btn_bold.Checked;
            }
        }
 
        /// <summary>
        /// Switches the member-name row between its masked and full text on both the preview label
        /// and its _listhead entry, without a rebuild. The head_hy_mc entry is expected in
        /// _listhead whenever its label exists, and the checkbox image changes either way.
        /// </summary>
        private void cb_name_des_CheckedChanged(object sender, EventArgs e)
        {
            // Looks the row up by field name anywhere in the canvas; it exists only while the head
            // section holds that entry.
            var lbl= this.canvas.Controls.Find("head_hy_mc", true).FirstOrDefault();
            if (cb_name_des.Checked)
            {
                if (lbl != null)
                {
                    lbl.Text = "会员姓名:李*四";
                    _listhead.Where(a => a.field == "head_hy_mc").FirstOrDefault().text = "会员姓名:李*四";
                }
                cb_name_des.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                if (lbl != null)
                {
                    lbl.Text = "会员姓名:李三四";
                    _listhead.Where(a => a.field == "head_hy_mc").FirstOrDefault().text = "会员姓名:李三四";
                }
                cb_name_des.Image = Properties.Resources.btn_check_off;
            }
        }

        /// <summary>
        /// Follows the same pattern for the phone row; the masked text hides the middle four
        /// digits.
        /// </summary>
        private void cb_phone_des_CheckedChanged(object sender, EventArgs e)
        {
            var lbl = this.canvas.Controls.Find("head_hy_phone", true).FirstOrDefault();
            if (cb_phone_des.Checked)
            {
                if (lbl != null)
                {
                    lbl.Text = "会员手机: 156****8888";
                    _listhead.Where(a => a.field == "head_hy_phone").FirstOrDefault().text = "会员手机: 156****8888";
                }
                cb_phone_des.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                if (lbl != null)
                {
                    lbl.Text = "会员手机: 15688888888";
                    _listhead.Where(a => a.field == "head_hy_phone").FirstOrDefault().text = "会员手机: 15688888888";
                }
                cb_phone_des.Image = Properties.Resources.btn_check_off;
            }
        }

        /// <summary>
        /// Follows the same pattern for the card row; the masked text keeps only the last four
        /// digits.
        /// </summary>
        private void cb_card_des_CheckedChanged(object sender, EventArgs e)
        {
            var lbl = this.canvas.Controls.Find("head_hy_card", true).FirstOrDefault();
            if (cb_card_des.Checked)
            {
                if (lbl != null)
                {
                    lbl.Text = "会员卡号: ****5678";
                    _listhead.Where(a => a.field == "head_hy_card").FirstOrDefault().text = "会员卡号: ****5678";
                }
                cb_card_des.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                if (lbl != null)
                {
                    lbl.Text = "会员卡号: 12345678";
                    _listhead.Where(a => a.field == "head_hy_card").FirstOrDefault().text = "会员卡号: 12345678";
                }
                cb_card_des.Image = Properties.Resources.btn_check_off;
            }
        }

        private void txt_conter_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        /// <summary>
        /// Adds a blank row (a single space, no field) below the selected row in the same section
        /// and redraws. Its sort is the selected TabIndex + 1: for example 21 under a head row at
        /// 20, which places it before the next row at 30. The new entry takes its data value from
        /// the section's first entry.
        /// </summary>
        private void btn_insert_row_Click(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            // The section is the label's parent panel, whose Tag is the working list attached by
            // BuildControls.
            var panelctl = select_lbl.Parent;
            if (panelctl.Tag is List<DataSourceModel> select_list)
            {
                DataSourceModel newlbl = new DataSourceModel
                {
                    name = "", 
                    text =" ", 
                    data = select_list[0].data,
                    visible = true,
                    sort = select_lbl.TabIndex+1
                };
                // In the detail table a blank row cannot sit between columns, so it goes after the
                // last column of that table row: detail_je1's sort + 1 (181) for a second-row
                // cell, and detail_je's sort + 1 (131) for any other cell.
                if (panelctl.Name == "panel_detail")
                {
                    if(select_lbl.Name == "detail_mc1" || select_lbl.Name == "detail_sl1" || select_lbl.Name == "detail_dj1" || select_lbl.Name == "detail_je1")
                    {
                        var te = select_list.Where(a => a.field == "detail_je1").FirstOrDefault();
                        if (te != null)
                            newlbl.sort = te.sort + 1;
                    }
                    else
                    {
                        var te1 = select_list.Where(a => a.field == "detail_je").FirstOrDefault();
                        if (te1 != null)
                            newlbl.sort = te1.sort + 1;
                    }
                  
                }
                // The entry is appended to the end of the list, but BuildControls orders by sort,
                // so its list position does not affect the display.
                select_list.Add(newlbl);
                BuildControls();
            }
        }

        /// <summary>
        /// Removes a blank row below the selection and redraws.
        /// </summary>
        private void btn_remove_row_Click(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            var panelctl = select_lbl.Parent;
            if (panelctl.Tag is List<DataSourceModel> select_list)
            {
                if (panelctl.Name == "panel_detail")
                {
                    // In the detail section, the first entry in list order whose text contains a
                    // space is removed, whichever row is selected. If none matches, Remove(null)
                    // removes nothing and the preview is still redrawn.
                    var te= select_list.Where(a =>  a.text.Contains(" ")).FirstOrDefault();
                    select_list.Remove(te);
                    BuildControls();
                }
                else
                {
                    // In other sections, only a space-containing entry at exactly TabIndex + 1 is
                    // removed, which is where btn_insert_row_Click puts a new blank row. With no
                    // match, nothing is redrawn.
                    var te1 = select_list.Where(a => a.sort == select_lbl.TabIndex+1 && a.text.Contains(" ")).FirstOrDefault();
                    if(te1!=null)
                    {
                        select_list.Remove(te1);
                        BuildControls();
                    }
                  
                }
            }
        }

        /// <summary>
        /// Follows the same placement rules as btn_insert_row_Click, but the new entry is a dashed
        /// separator line.
        /// </summary>
        private void btn_insert_line_Click(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            var panelctl = select_lbl.Parent;
            if (panelctl.Tag is List<DataSourceModel> select_list)
            {
                DataSourceModel newlbl = new DataSourceModel
                {
                    name = "",
                    text = "----------------------------------------------------------------------------------",
                    data = select_list[0].data,
                    visible = true,
                    sort = select_lbl.TabIndex+1
                };
                if (panelctl.Name == "panel_detail")
                {
                    if (select_lbl.Name == "detail_mc1" || select_lbl.Name == "detail_sl1" || select_lbl.Name == "detail_dj1" || select_lbl.Name == "detail_je1")
                    {
                        var te = select_list.Where(a => a.field == "detail_je1").FirstOrDefault();
                        if (te != null)
                            newlbl.sort = te.sort + 1;
                    }
                    else
                    {
                        var te1 = select_list.Where(a => a.field == "detail_je").FirstOrDefault();
                        if (te1 != null)
                            newlbl.sort = te1.sort + 1;
                    }
                }
                select_list.Add(newlbl);
                BuildControls();
            }
        }

        /// <summary>
        /// Removes a separator line below the selection and redraws.
        /// </summary>
        private void btn_remove_line_Click(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            var panelctl = select_lbl.Parent;
            if (panelctl.Tag is List<DataSourceModel> select_list)
            {
                if (panelctl.Name == "panel_detail")
                {
                    // In the detail section, the first entry in list order whose text contains -
                    // is removed; with the default rows that is the separator at sort 140.
                    var te = select_list.Where(a => a.text.Contains("-")).FirstOrDefault();
                    select_list.Remove(te);
                    BuildControls();
                }
                else
                {
                    // In other sections, the first entry containing - whose sort is in (TabIndex,
                    // TabIndex + 10] is removed. For example, selecting the remark row at 80 finds
                    // the separator at 90, and a line inserted at TabIndex + 1 also falls in this
                    // range.
                    var te1 = select_list.Where(a => a.sort <= select_lbl.TabIndex + 10 && a.sort > select_lbl.TabIndex && a.text.Contains("-")).FirstOrDefault();
                    if (te1 != null)
                    {
                        select_list.Remove(te1);
                        BuildControls();
                    }

                }
            }
        }

        /// <summary>
        /// Copies the editor text into the selected title row and its entry in _listhead or
        /// _listfoot. No rebuild follows, so the label keeps the height it was measured at.
        /// </summary>
        private void txt_conter_TextChanged(object sender, EventArgs e)
        {
            var select_lbl = this.canvas.Controls.Find<XLabel>(true).Where(a => a._Border == 1).FirstOrDefault();
            if (select_lbl == null)
                return;
            // Only the two title rows take the editor text; any other selected row ignores it.
            if (select_lbl.Name == "head_title")
            {
                select_lbl.Text = txt_conter.Text;
                var entity = _listhead.Where(s => s.field == select_lbl.Name).FirstOrDefault();
                if (entity != null)
                    entity.text = txt_conter.Text;
            }
            else if (select_lbl.Name == "foot_title")
            {
                if (select_lbl.Name == "head_title" || select_lbl.Name == "foot_title")
                {
                    select_lbl.Text = txt_conter.Text;
                    var entity =   _listfoot.Where(t => t.field == select_lbl.Name).FirstOrDefault();
                    if (entity != null)
                        entity.text = txt_conter.Text;
                }

            }
        }
    }
}
