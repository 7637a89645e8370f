/*
 * Lets the user manage the kitchen-ticket printer configurations and the kitchen-printing on/off
 * switch. On load, the switch is read from the local settings store under the key
 * "kitchen_flag_print", and BindData fills the page with one card per record. BindData queries the
 * configs, fills in each record's category and template names, then rebuilds every card through
 * BuildBody. Each card keeps its record in the panel's Tag, which the edit, stop and delete
 * handlers read back through the clicked control's Parent. Those three handlers and the add button
 * do nothing but show a message while the switch is off, and each one calls BindData to redraw
 * afterwards.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class FrmSettingKitchenConfig : FormBase
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label btnExit;
        private Panel head;
        /// <summary>
        /// Master switch for kitchen printing, checked by the designer. Every action handler reads
        /// it first and refuses to run while it is unchecked.
        /// </summary>
        private CheckBox btnIsPrint;
        /// <summary>
        /// Scrolling, wrapping host for the printer cards. BindData clears it and refills it on
        /// every refresh.
        /// </summary>
        private FlowLayoutPanel container;
        private XLabel btnNew;
        public FrmSettingKitchenConfig()
        {
            InitializeComponent();
            // Replaces the name "FrmSettingKitchenConfig" set in InitializeComponent, so code that
            // looks this form up by Name sees "FrmSetting".
            this.Name = "FrmSetting";
        }

        #region 方法
        /// <summary>
        /// Builds one 358x196 card per record and adds it to the container field directly, so the
        /// body argument is not read. Controls are made new each time, which is why BindData clears
        /// the container before calling this.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body, List<Ts_Print_Config_Query> list)
        {
            foreach (var item in list)
            {
                // Tag carries the record so the card's buttons can find it through Parent.Tag. A
                // flag_stop of 1 shows the printer_off image, and any other value shows
                // printer_on.
                var PrinterBack = new Panel
                {
                    AccessibleName = "nolang",
                    BackgroundImage = item.flag_stop == 1 ? Resources.printer_off : Resources.printer_on,
                    Location = new Point(30, 30),
                    Margin = new Padding(30, 30, 0, 30),
                    Name = "PrinterBack",
                    Size = new Size(358, 196),
                    TabIndex = 0,
                    Tag = item
                };

                var btnEdit = new XLabel()
                {
                    _BackColor = Color.FromArgb(30, 180, 152),
                    _Border = 0,
                    _BorderColor = Color.White,
                    _ForeColor = Color.White,
                    _Radius = 10,
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(288, 153),
                    Name = "btnEdit",
                    Size = new Size(58, 29),
                    TabIndex = 3,
                    Text = LangUtil.GetLanguageText("编辑"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // With flag_stop 0 the caption is "停用" (disable), otherwise "启用" (enable).
                // BtnStop_Click puts this caption into its confirmation text.
                var btnStop = new XLabel()
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _ForeColor = Color.FromArgb(30, 180, 152),
                    _Radius = 5,
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(221, 153),
                    Name = "btnStop",
                    Size = new Size(58, 29),
                    TabIndex = 3,
                    Text = LangUtil.GetLanguageText(item.flag_stop == 0 ? "停用" : "启用"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                var btnDelete = new XLabel()
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _ForeColor = Color.FromArgb(30, 180, 152),
                    _Radius = 5,
                    Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(154, 153),
                    Name = "btnDelete",
                    Size = new Size(58, 29),
                    TabIndex = 3,
                    Text = LangUtil.GetLanguageText("删除"),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                var lblTemplate = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Name = "lblTemplate",
                    Padding = new Padding(15, 0, 0, 0),
                    Size = new Size(358, 40),
                    TabIndex = 2,
                    Text = string.Format("{0}：{1}", LangUtil.GetLanguageText("打印份数"), item.print_count),
                    TextAlign = ContentAlignment.MiddleLeft
                };
                var lblType = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Name = "lblType",
                    Padding = new Padding(15, 0, 0, 0),
                    Size = new Size(358, 40),
                    TabIndex = 1,
                    Text = LangUtil.GetLanguageText("打印模板") + "：" + item.mc_template,
                    TextAlign = ContentAlignment.MiddleLeft
                };

                // Maps printtype to a label: 2 gives "总单打印", 1 gives "分单打印", and any other value,
                // 0 included, gives "一菜一单".
                string printtypename = LangUtil.GetLanguageText(item.printtype== 2?"总单打印": item .printtype== 1?"分单打印": "一菜一单");
                var lblprintType = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Name = "lblprintType",
                    Padding = new Padding(15, 0, 0, 0),
                    Size = new Size(358, 40),
                    TabIndex = 1,
                    Text = LangUtil.GetLanguageText("打印方式") + "：" + printtypename,
                    TextAlign = ContentAlignment.MiddleLeft
                };

                var lblName = new Label
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(61, 61, 61),
                    Location = new Point(0, 0),
                    Name = "lblName",
                    Padding = new Padding(5, 0, 0, 0),
                    Size = new Size(358, 41),
                    TabIndex = 0,
                    Text = LangUtil.GetLanguageText("打印机") + "：" + (item.printername ?? LangUtil.GetLanguageText("无")),
                    TextAlign = ContentAlignment.MiddleLeft
                };

                // The Dock=Top labels stack in reverse order of adding, because the last one added
                // is docked first. So lblName sits at the top, then lblprintType, lblType and
                // lblTemplate.
                container.Controls.Add(PrinterBack);
                PrinterBack.Controls.Add(btnEdit);
                PrinterBack.Controls.Add(btnStop);
                PrinterBack.Controls.Add(btnDelete);
                PrinterBack.Controls.Add(lblTemplate);
                PrinterBack.Controls.Add(lblType);
                PrinterBack.Controls.Add(lblprintType);
                PrinterBack.Controls.Add(lblName);

                btnDelete.Click += BtnDelete_Click;
                btnStop.Click += BtnStop_Click;
                // Edit uses the same handler as the header's add button. That handler tells the
                // two apart by whether the parent's Tag holds a record.
                btnEdit.Click += btnNew_Click;
            }
        }

        /// <summary>
        /// Turns a record's flag_stop between 0 and 1 after the user confirms, and saves it through
        /// Ts_Print_ConfigBLL.Update.
        /// </summary>
        private void BtnStop_Click(object sender, EventArgs e)
        {
            if (!btnIsPrint.Checked)
            {
                using (Messages msg = new Messages("请开启厨房打印", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            if (sender is Control ctl)
                if (ctl.Parent.Tag is Ts_Print_Config_Query item)
                {
                    // A record with no printer name can't be enabled or disabled, so the user is
                    // told to set a printer first.
                    if (string.IsNullOrEmpty(item.printername))
                    {
                        using (Messages msg = new Messages("请配置打印机", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    using (Messages msg = new Messages("确定要" + ctl.Text + "打印机吗？", false, false, "确定", "取消", 5, true))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            // The toggle is two-way: 1 becomes 0, and anything else, 0 included,
                            // becomes 1.
                            if (item.flag_stop == 1)
                            {
                                item.flag_stop = 0;
                            }
                            else
                            {
                                item.flag_stop = 1;
                            }
                            new BLL.Ts_Print_ConfigBLL().Update(item);
                        }
                        // Runs whether or not the user confirmed, so the cards are always rebuilt
                        // from the store.
                        BindData();

                    }
                }
        }
        /// <summary>
        /// Deletes the card's record after confirmation, then rebuilds the list. The list only
        /// shows records with flag_delete 0.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (!btnIsPrint.Checked)
            {
                using (Messages msg = new Messages("请开启厨房打印", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            if (sender is Control ctl)
                if (ctl.Parent.Tag is Ts_Print_Config_Query item)
                {
                    // The prompt text is fixed, unlike the stop prompt, which includes the button
                    // caption.
                    using (Messages msg = new Messages("确定要删除打印机吗？", false, false, "确定", "取消", 5, true))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            new Ts_Print_ConfigBLL().Delete(item);
                        }
                        BindData();
                    }
                }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!btnIsPrint.Checked)
            {
                using (Messages msg = new Messages("请开启厨房打印", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // Stays null for the header's add button, because the head panel's Tag is not a config
            // record. The editor then opens in new-record mode with print type 0.
            Ts_Print_Config_Query model = null;
            if (sender is Control ctl)
                if (ctl.Parent.Tag is Ts_Print_Config_Query item)
                {
                    model = item;
                }
            using (FrmSettingKitchenTicket frm = new FrmSettingKitchenTicket())
            {
                frm._model = model;
                frm._printtype = model == null ? 0 : model.printtype;
                frm.ShowDialog(this);
            }
            // Runs after the editor dialog closes, whatever the result, so any saved change
            // appears.
            BindData();
        }
        #endregion

        #region 事件
        /// <summary>
        /// Reads "kitchen_flag_print" from the local settings. When the key is missing or empty it
        /// stores "1", so printing is on by default. Only the exact value "1" checks the switch.
        /// </summary>
        private void FrmPrintConfig_Load(object sender, EventArgs e)
        {
            var _Ts_Local = new Ts_LocalBLL();
            var flag_print = _Ts_Local.Get().FirstOrDefault(a => a.bm == "kitchen_flag_print")?.value;
            if (string.IsNullOrEmpty(flag_print))
            {
                _Ts_Local.Add(new Model.Ts_Local
                {
                    bm = "kitchen_flag_print",
                    value = "1"
                });
                flag_print = "1";
            }
            // The designer leaves the box checked, so a stored "0" changes its state here. That
            // fires btnIsPrint_CheckedChanged, which swaps the image and writes "0" back through
            // Ts_LocalBLL.Add.
            btnIsPrint.Checked = flag_print == "1";
            BindData();
        }

        /// <summary>
        /// Gathers the records to show: not deleted and named "厨房小票". Each one gets display names
        /// before BuildBody redraws the container.
        /// </summary>
        private void BindData()
        {
            List<Ts_Print_Config_Query> list = new Ts_Print_ConfigBLL().GetList().Where(t => t.flag_delete == 0 && t.name == "厨房小票").ToList();
            // Only templates of types 3 and 4 are loaded, so an id_template that points elsewhere
            // leaves mc_template as the query returned it.
            List<Ts_Print_Template> templates = new Ts_Print_TemplateBLL().GetListByTypes(new List<int> { 3, 4 });
            var spfls = new Tb_SpflBLL().GetList();
            // Adds a "-1" category so records tagged with "-1" resolve to "外卖" alongside the real
            // categories.
            spfls.Insert(0, new Tb_Spfl { id="-1", mc = "外卖", id_father = "0" });
            foreach (var item in list)
            {
                var spflname = string.Empty;
                if (!string.IsNullOrEmpty(item.id_spfl))
                {
                    // id_spfl holds comma-separated ids wrapped in single quotes, matching the
                    // "'"+id+"'" comparison below. For example, "'-1','7'" with category 7 named
                    // "凉菜" builds "；外卖；凉菜", and Remove(0,1) then gives "外卖；凉菜".
                    var ids = item.id_spfl.Split(',');
                    for (int i = 0; i < ids.Length; i++)
                    {
                        var idspfl = ids[i];
                        foreach (var spfl in spfls.Where(t => "'"+t.id+"'" == idspfl))
                        {
                            spflname += "；" + spfl.mc;
                        }
                    }
                }
                if (spflname.Length > 0)
                {
                    item.mc_spfl = spflname.Remove(0, 1);
                }
                // Used when nothing matched and the query gave no mc_spfl. A record with no
                // categories is shown as covering all of them.
                if (string.IsNullOrEmpty(item.mc_spfl))
                {
                    item.mc_spfl = "全部";
                }
                var template = templates.FirstOrDefault(s => s.Id == item.id_template);
                if (template != null)
                {
                    item.mc_template = template.Name;
                }
            }

            // Clears the old cards before BuildBody adds new ones, so a refresh doesn't duplicate
            // them.
            container.Controls.Clear();
            BuildBody(container, list);
        }
        /// <summary>
        /// Leaves this page by replacing the static settings form with a new FrmSetting and
        /// redirecting the main form to it. The settings page therefore starts fresh each time.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            MainController controller = new MainController();
            MainController._FrmSetting = new FrmSetting();
            controller.FrmMain.Redirect(controller.FrmSetting);
        }

        /// <summary>
        /// Saves the new switch state as "1" or "0" under "kitchen_flag_print" and swaps the
        /// checkbox image to match. It runs on every change, including the one made in the Load
        /// handler.
        /// </summary>
        private void btnIsPrint_CheckedChanged(object sender, EventArgs e)
        {
            Ts_LocalBLL bLL = new Ts_LocalBLL();
            if (this.btnIsPrint.Checked)
            {
                btnIsPrint.Image = Resources.btn_check_on;
                bLL.Add(new Model.Ts_Local
                {
                    bm = "kitchen_flag_print",
                    value = "1"
                });
            }
            else
            {
                btnIsPrint.Image = Resources.btn_check_off;
                bLL.Add(new Model.Ts_Local
                {
                    bm = "kitchen_flag_print",
                    value = "0"
                });
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here. The card controls are
            // released with the form's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.head = new System.Windows.Forms.Panel();
            this.btnIsPrint = new System.Windows.Forms.CheckBox();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNew = new Utility.XLabel();
            this.lblTitle.SuspendLayout();
            this.head.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "厨打设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // head
            // 
            this.head.BackColor = System.Drawing.Color.White;
            this.head.Controls.Add(this.btnNew);
            this.head.Controls.Add(this.btnIsPrint);
            this.head.Dock = System.Windows.Forms.DockStyle.Top;
            this.head.Location = new System.Drawing.Point(0, 50);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(954, 79);
            this.head.TabIndex = 0;
            // 
            // btnIsPrint
            // 
            this.btnIsPrint.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnIsPrint.BackColor = System.Drawing.Color.White;
            this.btnIsPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnIsPrint.Checked = true;
            this.btnIsPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnIsPrint.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatAppearance.BorderSize = 0;
            this.btnIsPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIsPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIsPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnIsPrint.Image = global::UI.Properties.Resources.btn_check_on;
            this.btnIsPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIsPrint.Location = new System.Drawing.Point(22, 26);
            this.btnIsPrint.Name = "btnIsPrint";
            this.btnIsPrint.Size = new System.Drawing.Size(310, 29);
            this.btnIsPrint.TabIndex = 16;
            this.btnIsPrint.Text = "厨房打印";
            this.btnIsPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnIsPrint.UseVisualStyleBackColor = false;
            this.btnIsPrint.CheckedChanged += new System.EventHandler(this.btnIsPrint_CheckedChanged);
            // 
            // container
            // 
            this.container.AutoScroll = true;
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 129);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(954, 594);
            this.container.TabIndex = 3;
            // 
            // btnNew
            // 
            this.btnNew._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnNew._Border = 1;
            this.btnNew._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnNew._ForeColor = System.Drawing.Color.White;
            this.btnNew._Radius = 8;
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btnNew.Location = new System.Drawing.Point(814, 18);
            this.btnNew.Name = "btnNew";
            this.btnNew.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btnNew.Size = new System.Drawing.Size(115, 43);
            this.btnNew.TabIndex = 26;
            this.btnNew.Text = "新增打印机";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // FrmSettingKitchenConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.container);
            this.Controls.Add(this.head);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmSettingKitchenConfig";
            this.Text = "厨打设置";
            this.Load += new System.EventHandler(this.FrmPrintConfig_Load);
            this.lblTitle.ResumeLayout(false);
            this.head.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
