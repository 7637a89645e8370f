/*
 * Backs a settings screen with two tabs, switched by TabSwitch_Click: one picks the cashier layout
 * template and the other edits a paged list of hot products. The template tab shows the designer
 * cards plus one card per JSON file found under CustomLayout and CustomLayout\Table, built at
 * runtime by bindUI and builder. Clicking a card's checkbox stores the choice in the Ts_LocalBLL
 * keys ls_layout_template and jsonfilename and offers a restart. The product tab keeps the whole
 * list in _list, shows one page of it at a time through BindData, and writes rows through
 * Tb_HotshopspBLL. InitData must run before BindData because the grid binds to columns it adds by
 * name.
 */
using BLL;
using log4net;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;
namespace UI
{
    public partial class FrmSettingLayout : FormBase
    {
        #region 热销商品定义
        /// <summary>
        /// Reads, inserts and deletes the stored hot-product rows: GetList feeds the first bind,
        /// InsertHotShopsp backs the save button and Delete backs the remove button.
        /// </summary>
        Tb_HotshopspBLL tb_HotshopspBLL = new Tb_HotshopspBLL();
        /// <summary>
        /// Every hot product the form currently holds, across all pages; BindData renumbers it and
        /// slices pages from it, and ShopspSave writes all of it, not just the visible page.
        /// </summary>
        private List<Tb_Shopsp_Query> _list;
        /// <summary>
        /// Pending batch for BindData: products returned by the product picker or fetched from the
        /// store. BindData takes it over and sets it back to null after binding, so a non-null
        /// value means a batch is still waiting.
        /// </summary>
        private List<Tb_Shopsp_Query> list;
        /// <summary>
        /// Select-all box that dgvProducts_CellPainting places over the header of the image column;
        /// toggling it checks or clears every row on the current page.
        /// </summary>
        CheckBoxEx checkBoxEx = new CheckBoxEx();
        /// <summary>
        /// Running counter that BindData uses to renumber xh from 1.
        /// </summary>
        int iCount = 1;
        #endregion

        /// <summary>
        /// Page count derived from _list.Count and _pageSize, e.g. 23 products at 10 per page gives
        /// Math.Ceiling(2.3) = 3.
        /// </summary>
        private int _totalPage;
        /// <summary>
        /// Rows per page, used both for the page count and for the Skip/Take slice.
        /// </summary>
        private int _pageSize = 10;
        /// <summary>
        /// 1-based page shown in the grid; the paging buttons clamp it between 1 and _totalPage.
        /// </summary>
        private int _pageIndex = 1;
        public FrmSettingLayout()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces the Name the designer assigns.
            Name="FrmSetting";
        }
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exit_Click(object sender, EventArgs e)
        {
            // A new shared FrmSetting instance is assigned before the redirect to ctrl.FrmSetting,
            // and this form is disposed only after the redirect has been requested.
            var ctrl = new MainController();
            MainController._FrmSetting = new FrmSetting();
            ctrl.FrmMain.Redirect(ctrl.FrmSetting);
            Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
        }

        private void TabSwitch_Click(object sender, EventArgs e)
        {
            // Any sender other than btnTab1 counts as the second tab. The active tab gets the
            // green fill and white text, the other gets the pale background, and the matching
            // panel is shown while the other is hidden.
            if (sender.Equals(this.btnTab1))
            {
                this.btnTab1.ForeColor = Color.White;
                this.btnTab1.BackColor = Color.FromArgb(36, 173, 142);
                this.btnTab2.ForeColor = Color.DimGray;
                this.btnTab2.BackColor = Color.FromArgb(240, 245, 253);
                this.panel_Layout_Set.Visible = true;
                this.panel_HotSp.Visible = false;

            }
            else
            {
                this.btnTab2.ForeColor = Color.White;
                this.btnTab2.BackColor = Color.FromArgb(36, 173, 142);
                this.btnTab1.ForeColor = Color.DimGray;
                this.btnTab1.BackColor = Color.FromArgb(240, 245, 253);
                this.panel_Layout_Set.Visible = false;
                this.panel_HotSp.Visible = true;
            }
        }


        private void FrmUISetting_Load(object sender, EventArgs e)
        {
            List<Ts_Local> loadList = new Ts_LocalBLL().Get();
            // The grid columns must exist before any bind, so this runs before the BindData call
            // below.
            InitData();
            string hotsptitle = loadList.FirstOrDefault(t => t.bm == "hotsptitle")?.value;
            // A missing key and an empty value both fall back to the default label.
            if (hotsptitle != null && hotsptitle != "")
            {
                searchText1.Text = hotsptitle;
            }
            else
            {
                searchText1.Text = "常用商品";
            }
            // The title is assigned above before btnStartUsing is checked, because checking it
            // raises btnStartUsing_CheckedChanged, which saves both hotspstart and the current
            // title. In the reverse order, the designer's default title would be written back over
            // the stored one. Products are loaded only when the feature is enabled.
            if (loadList.FirstOrDefault(t => t.bm == "hotspstart")?.value == "1")
            {
                btnStartUsing.Checked = true;
                BindData();
            }
            // bindUI runs here and again from the editor forms' TransfEvent, so it has to tolerate
            // cards that already exist.
            bindUI();
            this.panel_Layout_Set.Visible = true;
        }

        /// <summary>
        /// Adds the custom-template cards that are not yet on the panel, then restores which card
        /// is checked from the stored settings. It can run many times: a card is skipped when a
        /// control with its name already exists, and cards whose files were removed stay until the
        /// form is rebuilt.
        /// </summary>
        private void bindUI()
        {        
            //添加布局
            var loadList = new Ts_LocalBLL().Get();
            // Name of the selected custom layout file without the .json extension; the checkbox
            // for such a file is named cb_ plus this value.
            var jsonfilename = loadList.FirstOrDefault(t => t.bm == "jsonfilename")?.value;
            // The perform1.json card is built like the cards in builder, but its checkbox is named
            // cb_perform1 and has no Tag, and its edit and delete labels get no Name. The card is
            // skipped when a cb_perform1 checkbox already exists.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\perform1.json") == true)
            {

                if (this.panel_Layout_Set.Controls.Find<CheckBox>(true).FirstOrDefault(a=>a.Name == "cb_perform1") == null)
                {
                    var xPanel5 = new Utility.XPanel();
                    xPanel5._BackColor = System.Drawing.Color.White;
                    xPanel5._Border = 2;
                    xPanel5._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
                    xPanel5._Radius = 15;
                    // panel_Layout_Set is a FlowLayoutPanel, which places children in the order
                    // they are added, so this Location does not decide where the card appears.
                    xPanel5.Location = new System.Drawing.Point(269, 239);
                    xPanel5.Name = "xPanel5";
                    xPanel5.Size = new System.Drawing.Size(260, 230);
                    xPanel5.TabIndex = 14;
                    var xLabel3 = new Utility.XLabel();
                    xLabel3._BackColor = System.Drawing.Color.White;
                    xLabel3._Border = 1;
                    xLabel3._BorderColor = System.Drawing.Color.FromArgb(36, 173, 142);
                    xLabel3._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
                    xLabel3._Radius = 10;
                    xLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    xLabel3.Location = new System.Drawing.Point(110, 8);
                    xLabel3.Size = new System.Drawing.Size(67, 32);
                    xLabel3.TabIndex = 12;
                    xLabel3.Text = "编辑";
                    xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    xLabel3.Click += new System.EventHandler(this.xLabel5_Click);
                    var xLabel_delete = new Utility.XLabel();
                    xLabel_delete._BackColor = System.Drawing.Color.White;
                    xLabel_delete._Border = 1;
                    xLabel_delete._BorderColor = System.Drawing.Color.FromArgb(36, 173, 142);
                    xLabel_delete._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
                    xLabel_delete._Radius = 10;
                    xLabel_delete.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    xLabel_delete.Location = new System.Drawing.Point(186, 8);
                    xLabel_delete.Size = new System.Drawing.Size(67, 32);
                    xLabel_delete.TabIndex = 12;
                    xLabel_delete.Text = "删除";
                    xLabel_delete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    xLabel_delete.Click += new System.EventHandler(this.btn_delete_Click);
                    var xLabel4 = new Utility.XLabel();
                    xLabel4._BackColor = System.Drawing.Color.White;
                    xLabel4._Border = 0;
                    xLabel4._BorderColor = System.Drawing.Color.White;
                    xLabel4._ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
                    xLabel4._Radius = 15;
                    xLabel4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    xLabel4.Location = new System.Drawing.Point(4, 40);
                    xLabel4.Name = "xLabel4";
                    xLabel4.Size = new System.Drawing.Size(253, 144);
                    xLabel4.TabIndex = 11;
                    xLabel4.Text = "自定义模板";
                    xLabel4.AccessibleName = "nolang";
                    xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    var cb_PERFORM1 = new System.Windows.Forms.CheckBox();
                    cb_PERFORM1.Appearance = System.Windows.Forms.Appearance.Button;
                    cb_PERFORM1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                    cb_PERFORM1.Checked = true;
                    cb_PERFORM1.CheckState = System.Windows.Forms.CheckState.Checked;
                    cb_PERFORM1.FlatAppearance.BorderColor = System.Drawing.Color.White;
                    cb_PERFORM1.FlatAppearance.BorderSize = 0;
                    cb_PERFORM1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
                    cb_PERFORM1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                    cb_PERFORM1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                    cb_PERFORM1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    cb_PERFORM1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    cb_PERFORM1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    cb_PERFORM1.Image = global::UI.Properties.Resources.check_off;
                    cb_PERFORM1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                    cb_PERFORM1.Location = new System.Drawing.Point(3, 187);
                    cb_PERFORM1.Name = "cb_perform1";
                    cb_PERFORM1.Size = new System.Drawing.Size(243, 40);
                    cb_PERFORM1.TabIndex = 10;
                    cb_PERFORM1.Text = "自定义模板";
                    cb_PERFORM1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                    cb_PERFORM1.UseVisualStyleBackColor = true;
                    cb_PERFORM1.AccessibleName = "nolang";
                    // Card checkboxes share checkBox_CheckedChanged with the designer checkboxes,
                    // so one click handler keeps the whole panel single-choice.
                    cb_PERFORM1.Click += new EventHandler(this.checkBox_CheckedChanged);
                    xPanel5.Controls.Add(xLabel3);
                    xPanel5.Controls.Add(xLabel_delete);
                    xPanel5.Controls.Add(xLabel4);
                    xPanel5.Controls.Add(cb_PERFORM1);
                    this.panel_Layout_Set.Controls.Add(xPanel5);
                }
            }
            //扫描文件夹
            DirectoryInfo fsinfos = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "\\CustomLayout");
            // GetFiles without options lists only the top folder, so the Table subfolder's files
            // are read by the second scan below, with type lstable, rather than here.
            if (fsinfos.Exists)
            {
                FileSystemInfo[] fsinfo = fsinfos.GetFiles();
                builder(fsinfo,"ls");
            }
            //扫描table文件夹
            DirectoryInfo TablefsInfos = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "\\CustomLayout\\Table");
            if (TablefsInfos.Exists)
            {
                FileSystemInfo[] fsinfo = TablefsInfos.GetFiles();
                builder(fsinfo,"lstable");
            }
            // When no template is stored, the checkboxes keep their construction state: all are
            // Checked, and only checkBox1 shows the check_on image.
            string ls_layout_template = loadList.FirstOrDefault(t => t.bm == "ls_layout_template")?.value;
            if (!string.IsNullOrEmpty(ls_layout_template))
            {
                // Every checkbox is cleared first so that only the stored choice ends up checked.
                var checklist = this.panel_Layout_Set.Controls.Find<CheckBox>(true);
                foreach(var c in checklist)
                {
                    c.Checked = false;
                    c.Image = UI.Properties.Resources.check_off;
                }
                // LsBuildDefault selects the touch card. LsTableBuild selects the stored file's
                // card and falls back to checkBox2 only when no file name is stored. LsBuild
                // selects the stored file's card. If the stored name matches no card, or LsBuild
                // has no name, nothing stays checked.
                if (ls_layout_template == "LsBuildDefault")
                {
                    this.checkBox1.Checked = true;
                    this.checkBox1.Image = Properties.Resources.check_on;
                }else if (ls_layout_template == "LsTableBuild")//如果是键盘模板，优先使用本地存储的文件名
                {
                    if(!string.IsNullOrEmpty(jsonfilename))
                    {
                        // For example, a stored jsonfilename of Layout2 selects the checkbox named
                        // cb_Layout2.
                        var check = checklist.Where(a => a.Name == "cb_"+ jsonfilename).FirstOrDefault();
                        if(check != null)
                        {
                            check.Checked = true;
                            check.Image = Properties.Resources.check_on;
                        }
                    }
                    else
                    {
                        this.checkBox2.Checked = true;
                        this.checkBox2.Image = Properties.Resources.check_on;
                    }
                }
                else if (ls_layout_template == "LsBuild")
                {
                    if (!string.IsNullOrEmpty(jsonfilename))
                    {
                        var check = checklist.Where(a => a.Name == "cb_" + jsonfilename).FirstOrDefault();
                        if (check != null)
                        {
                            check.Checked = true;
                            check.Image = Properties.Resources.check_on;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 构建
        /// </summary>
        /// <param name="fsinfos"></param>
        void builder(FileSystemInfo[] fsinfos,string type)
        {
            
            // Builds one card per JSON file. type is stored in the Tag of the card and of its edit
            // label, delete label and checkbox, and xLabel5_Click, btn_delete_Click and
            // checkBox_CheckedChanged each read the Tag of their own sender to tell lstable files
            // from ls files.
            foreach (var d in fsinfos)
            {
                // Matching is by substring, so any file whose name contains .json counts, and
                // every occurrence of .json is removed to form the card name.
                if (d.Name.Contains(".json"))
                {
                    string name = d.Name.Replace(".json", "");
                    // A file with exactly this name is deleted from disk and gets no card.
                    if (name == "1366x1024")
                    {
                        d.Delete();
                        continue;
                    }
                    // Duplicates are detected by an XLabel carrying the file name, which the edit
                    // and delete labels below both carry. The check ignores type, so a Table file
                    // with the same name as a top-level file gets no card of its own.
                    if (this.panel_Layout_Set.Controls.Find<XLabel>(true).FirstOrDefault(a => a.Name == name) == null)
                    {
                        var xPanel5 = new Utility.XPanel();
                        xPanel5._BackColor = System.Drawing.Color.White;
                        xPanel5._Border = 2;
                        xPanel5._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
                        xPanel5._Radius = 15;
                        xPanel5.Location = new System.Drawing.Point(269, 239);
                        xPanel5.Name = "xPanel5";
                        xPanel5.Size = new System.Drawing.Size(260, 230);
                        xPanel5.TabIndex = 14;
                        xPanel5.Tag= type;
                        var xLabel3 = new Utility.XLabel();
                        xLabel3._BackColor = System.Drawing.Color.White;
                        xLabel3._Border = 1;
                        xLabel3._BorderColor = System.Drawing.Color.FromArgb(36, 173, 142);
                        xLabel3._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
                        xLabel3._Radius = 10;
                        xLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                        xLabel3.Location = new System.Drawing.Point(110, 8);
                        // The edit label's Name carries the file name that xLabel5_Click passes to
                        // the editor.
                        xLabel3.Name = name;
                        xLabel3.Size = new System.Drawing.Size(67, 32);
                        xLabel3.TabIndex = 12;
                        xLabel3.Text = "编辑";
                        xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        xLabel3.Click += new System.EventHandler(this.xLabel5_Click);
                        xLabel3.Tag = type;
                        var xLabel_delete = new Utility.XLabel();
                        xLabel_delete._BackColor = System.Drawing.Color.White;
                        xLabel_delete._Border = 1;
                        xLabel_delete._BorderColor = System.Drawing.Color.FromArgb(36, 173, 142);
                        xLabel_delete._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
                        xLabel_delete._Radius = 10;
                        xLabel_delete.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                        xLabel_delete.Location = new System.Drawing.Point(186, 8);
                        xLabel_delete.Size = new System.Drawing.Size(67, 32);
                        xLabel_delete.TabIndex = 12;
                        xLabel_delete.Text = "删除";
                        // btn_delete_Click builds the path of the file to delete from this Name.
                        xLabel_delete.Name = name;
                        xLabel_delete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        xLabel_delete.Click += new System.EventHandler(this.btn_delete_Click);
                        xLabel_delete.Tag = type;
                        var xLabel4 = new Utility.XLabel();
                        xLabel4._BackColor = System.Drawing.Color.White;
                        xLabel4._Border = 0;
                        xLabel4._BorderColor = System.Drawing.Color.White;
                        xLabel4._ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
                        xLabel4._Radius = 15;
                        xLabel4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        xLabel4.Location = new System.Drawing.Point(4, 40);
                        xLabel4.Name = "xLabel4";
                        xLabel4.Size = new System.Drawing.Size(253, 144);
                        xLabel4.TabIndex = 11;
                        xLabel4.Text = name;
                        xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        var cb_perform1 = new System.Windows.Forms.CheckBox();
                        cb_perform1.Appearance = System.Windows.Forms.Appearance.Button;
                        cb_perform1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                        cb_perform1.Checked = true;
                        cb_perform1.CheckState = System.Windows.Forms.CheckState.Checked;
                        cb_perform1.FlatAppearance.BorderColor = System.Drawing.Color.White;
                        cb_perform1.FlatAppearance.BorderSize = 0;
                        cb_perform1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
                        cb_perform1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                        cb_perform1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                        cb_perform1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        cb_perform1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                        cb_perform1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                        cb_perform1.Image = global::UI.Properties.Resources.check_off;
                        cb_perform1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                        cb_perform1.Location = new System.Drawing.Point(3, 187);
                        // checkBox_CheckedChanged strips the cb_ prefix again to store
                        // jsonfilename, and bindUI adds it back to find the card to check.
                        cb_perform1.Name = "cb_"+name;
                        cb_perform1.Size = new System.Drawing.Size(243, 40);
                        cb_perform1.TabIndex = 10;
                        cb_perform1.Text = name;
                        cb_perform1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                        cb_perform1.UseVisualStyleBackColor = true;
                        cb_perform1.Click += new EventHandler(this.checkBox_CheckedChanged);
                        cb_perform1.Tag = type;
                        xPanel5.Controls.Add(xLabel3);
                        xPanel5.Controls.Add(xLabel_delete);
                        xPanel5.Controls.Add(xLabel4);
                        xPanel5.Controls.Add(cb_perform1);
                        this.panel_Layout_Set.Controls.Add(xPanel5);
                    }
                }
            }
        }
        
        private void Lbldc_pic_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void TablePreview()
        {

        }

        private void Label_Paint(object sender, PaintEventArgs e)
        {
            var label = sender as Label;
            // DrawBorder takes the left, top, right and bottom sides in that order, and btnTab1
            // gets width 0 on its right side. btnTab2 starts at x = 149 while btnTab1 ends at 30 +
            // 120 = 150, so the tabs overlap by one pixel and btnTab2's left line forms the seam
            // between them.
            if (sender.Equals(this.btnTab1))
            {
                ControlPaint.DrawBorder(e.Graphics, label.ClientRectangle,
                Color.FromArgb(36, 173, 142), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(36, 173, 142), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(36, 173, 142), 0, ButtonBorderStyle.None,
                Color.FromArgb(36, 173, 142), 1, ButtonBorderStyle.Solid);
            }
            else
            {
                ControlPaint.DrawBorder(e.Graphics, label.ClientRectangle,
                Color.FromArgb(36, 173, 142), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(36, 173, 142), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(36, 173, 142), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(36, 173, 142), 1, ButtonBorderStyle.Solid);
            }
        }

        #region 常用商品设置
        /// <summary>
        /// Runs on every Checked change, including the one FrmUISetting_Load makes. It saves
        /// hotspstart as 1 or 0, together with the current title, straight away and separately from
        /// the Save button. panel7 holds the whole product editor, so unchecking hides it.
        /// </summary>
        private void btnStartUsing_CheckedChanged(object sender, EventArgs e)
        {
            if (btnStartUsing.Checked)
            {
                btnStartUsing.Image = Resources.btn_check_on;
                panel7.Visible = true;
            }
            else
            {
                btnStartUsing.Image = Resources.btn_check_off;
                panel7.Visible = false;
            }
            List<Ts_Local> list = new List<Ts_Local>()
                {
                    new Ts_Local{ bm = "hotspstart", value = btnStartUsing.Checked ? "1": "0"},
                    new Ts_Local{ bm = "hotsptitle", value = searchText1.Text},
                };
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            ts_LocalBLL.Add(list);
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchTips1))
            {
                // searchTips1 sits over the text box as a placeholder, and clicking it moves focus
                // into the box.
                this.searchText1.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchText1))
            {
                // The placeholder shows only while the box is empty, for example after Clean_Click
                // clears it.
                this.searchTips1.Visible = this.searchText1.Text.Length < 1;
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchClean1))
            {
                // Clearing the text raises TextChanged, which brings the placeholder back.
                this.searchText1.Text = string.Empty;
            }
        }
        /// <summary>
        /// 绑定常用商品
        /// </summary>
        private void InitData()
        {
            // The columns are defined by hand, so AutoGenerateColumns is turned off to stop the
            // grid from adding a column for every public property of Tb_Shopsp_Query.
            this.dgvProducts.AutoGenerateColumns = false;
            // Hidden column that holds each row's boolean selection. The user clicks the image
            // column added next, and dgvProducts_CellClick and checkBoxEx1_CheckedChangeEvent keep
            // the two columns in step.
            this.dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn()
            {
                ReadOnly = false,
                Name = "select_check",
                HeaderText = "操作",
                TrueValue = true,
                FalseValue = false
            });
            // Second column, at index 1, which dgvProducts_CellClick and dgvProducts_CellPainting
            // test for.
            this.dgvProducts.Columns.Add(new DataGridViewImageColumn()
            {
                Name = "flag_select_checkImg",
                DataPropertyName = "flag_select_checkImg",
                HeaderText = "    "
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "xh",
                HeaderText = "序",
                Width = 50,
                MinimumWidth = 50
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "bm",
                HeaderText = "商品编码",
                Width = 150,
                MinimumWidth = 150
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "mc",
                HeaderText = "商品名称",
                Width = 300,
                MinimumWidth = 300
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "gg",
                HeaderText = "规格",
                Width = 80,
                MinimumWidth = 50
            });
            // These overloads take a name and a header text; the loop below gives them a
            // DataPropertyName like the other columns.
            this.dgvProducts.Columns.Add("dj_ls", "零售价");
            this.dgvProducts.Columns.Add("mc_spfl", "商品分类");            
            // Every named column binds to the Tb_Shopsp_Query property of the same name. All
            // columns except the image column become read-only, which overrides the ReadOnly =
            // false set on select_check, and select_check is then hidden.
            foreach (DataGridViewColumn col in this.dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(col.Name))
                {
                    this.dgvProducts.Columns[col.Name].DataPropertyName = col.Name;
                }

                if (col.Name != "flag_select_checkImg")
                {
                    this.dgvProducts.Columns[col.Name].ReadOnly = true;
                }

                if (this.dgvProducts.Columns[col.Name].Name == "select_check")
                {
                    this.dgvProducts.Columns[col.Name].Visible = false;
                }
            }
            this.checkBoxEx.BackColor = Color.Transparent;
            // checkBoxEx is placed in the grid's Controls, so its Location is measured relative to
            // the grid.
            this.dgvProducts.Controls.Add(this.checkBoxEx);
            this.checkBoxEx.CheckedChangeEvent += new EventHandler(checkBoxEx1_CheckedChangeEvent);
        }
        /// <summary>
        /// 商品列表绑定数据
        /// </summary>
        private void BindData()
        {
            // Takes one of three routes. With an unbound grid, it starts _list from the pending
            // batch or, when none is pending, from GetList. With a bound grid and a pending batch,
            // it appends the batch after a duplicate check. With a bound grid and no batch, it
            // only rebinds. Every route that reaches the end renumbers all of _list, clears
            // selections and binds the current page.
            List<Tb_Shopsp_Query> _list2;
            if (dgvProducts.DataSource == null)
            {
                if (list == null)
                {
                    var datas = this.tb_HotshopspBLL.GetList();
                    // Nothing is stored, so the grid and the page label are left as they were.
                    if (datas.Count <= 0)
                    {
                        return;
                    }
                    list = datas;
                }
                _list = list;
                this._totalPage = Convert.ToInt32(Math.Ceiling(((double)_list.Count()) / ((double)this._pageSize)));
                _list2 = (from s in _list
                          orderby s.xh
                          select s).Skip((this._pageIndex - 1) * this._pageSize).Take(this._pageSize).ToList();
                this.lblPage.Text = $"{_pageIndex}/{_totalPage}";
                this.dgvProducts.DataSource = null;
                this.dgvProducts.DataSource = _list2;
                // Clearing list marks the pending batch as consumed.
                list = null;
            }
            else if (list != null)
            {
                // Compares every product already in _list with every pending one by bm. A single
                // match shows a message and returns, leaving _list unchanged and list still set.
                for (int i = 0; i < this._list.Count; i++)
                {
                    foreach (var lists in list)
                    {
                        if (lists.bm == this._list[i].bm.ToString())
                        {
                            using (var msg1 = new Messages("请勿添加重复商品", false))
                            {
                                msg1.ShowDialog();
                                return;
                            }
                        }
                    }                   
                }
                _list.AddRange(list);
            }
            // Renumbering gives xh the values 1 to _list.Count in list order, so the orderby below
            // keeps that order and removals leave no gaps; removing the second of three products
            // leaves xh 1 and 2.
            iCount = 1;
            foreach (var item in _list)
            {
                item.xh = iCount;
                iCount += 1;
                // Selections are cleared on every bind, so ticks do not carry across pages or
                // survive a removal.
                item.select_check = false;
                item.flag_select_checkImg = Properties.Resources.check_off;
                item.select_check = false;
            }
            this._totalPage = Convert.ToInt32(Math.Ceiling(((double)_list.Count()) / ((double)this._pageSize)));
            // For example, 23 products on page 3 give Skip(20).Take(10), which returns the last 3
            // products, and the label reads 3/3.
            _list2 = (from s in _list
                      orderby s.xh
                      select s).Skip((this._pageIndex - 1) * this._pageSize).Take(this._pageSize).ToList();
            this.lblPage.Text = $"{_pageIndex}/{_totalPage}";
            // Setting DataSource to null first drops the previous page before the new slice list
            // is bound.
            this.dgvProducts.DataSource = null;
            this.dgvProducts.DataSource = _list2;
            list = null;
            this.dgvProducts.EndEdit();
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        private void ShopspSave()
        {
            // An empty title falls back to the default label before anything is saved.
            if (searchText1.Text == "")
            {
                searchText1.Text = "常用商品";
            }
            var isSelect = btnStartUsing.Checked ? "1" : "0";
            if (isSelect == "1" && searchText1.Text == "")
            {
                using (var msg = new Messages("商品标签不能为空", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // The settings are saved before the grid check, so the title and the switch are stored
            // even when no products are listed.
            List<Ts_Local> list = new List<Ts_Local>()
                {
                    new Ts_Local{ bm = "hotsptitle", value = searchText1.Text},
                    new Ts_Local{ bm = "hotspstart", value = btnStartUsing.Checked ? "1": "0"},
                };
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            ts_LocalBLL.Add(list);
            // RowCount counts only the rows of the current page, while the loop below saves every
            // product in _list.
            if (dgvProducts.RowCount <= 0)
            {
                return;
            }
            List<Tb_Hotshopsp> list2 = new List<Tb_Hotshopsp>();
            foreach (var item in _list)
            {
                // Each product gets a fresh Guid id, its current position xh, and the current time
                // as text in the current culture's default format.
                list2.Add(new Tb_Hotshopsp
                {
                    id_shop = item.id_shop,
                    id_shopsp = item.id,
                    rq = DateTime.Now.ToString(),
                    id = Guid.NewGuid().ToString(),
                    xh = item.xh,
                    id_user = ""
                });
            }
            tb_HotshopspBLL.InsertHotShopsp(list2);
        }

        private void btnSelectSp_Click(object sender, EventArgs e)
        {
            // The ids of the products already listed are passed to the picker.
            var _spids = new List<string> { };
            if (this._list != null)
            {
                foreach (var items in _list)
                {
                    _spids.Add(items.id);
                }
            }
            using (var frm = new FrmShopspList(_spids, false, false, true, true, false))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The picker's result replaces the list rather than being appended to it.
                    // Clearing _list and DataSource sends BindData down its first route, which
                    // takes this batch as the whole new _list.
                    this.list = frm._listsptj2;
                    // An empty result leaves the grid and _list untouched.
                    if (list.Count <= 0)
                    {
                        return;
                    }
                    _list = null;
                    dgvProducts.DataSource = null;
                    this.BindData();
                }
            }
        }

        private void btnRemoveSp_Click(object sender, EventArgs e)
        {
            // The designer wires both the xLabel2 button and the btnRemoveSp panel to this
            // handler. Nothing is removed unless the confirmation dialog returns OK.
            using (var msg = new Messages("确定要移除常用商品吗？", false, false,"是","否", 5, true))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // Only the current page is examined, because DataSource holds the page slice.
            var _listsp = dgvProducts.DataSource as List<Tb_Shopsp_Query>;
            if (_listsp == null)
            {
                return;
            }
            // xx walks the grid rows in the same order as the slice and pairs each item with its
            // row's hidden select_check cell, so the rows must not be re-sorted.
            var xx = 0;
            foreach (var item in _listsp)
            {
                if (Convert.ToBoolean(dgvProducts.Rows[xx].Cells["select_check"].Value))
                {
                    // The stored row is deleted by the product's id and the item is dropped from
                    // _list, so the rebind below renumbers the remaining products.
                    tb_HotshopspBLL.Delete(item.id);
                    _list.Remove(item);
                }
                xx += 1;
            }
            this.BindData();
        }
        /// <summary>
        /// 单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data rows of the image column toggle selection. The hidden boolean
            // and its image are flipped together, so the removal loop sees what the user sees.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value))
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;
                }
                else
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                }
            }
        }
        /// <summary>
        /// 重绘头部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProducts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Runs while the header cell of the image column paints, and repositions checkBoxEx
            // over that cell on each repaint.
            if (e.RowIndex == -1 & e.ColumnIndex == 1)
            {
                Point point = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                point.Offset(dgvProducts.Left, dgvProducts.Top);
                int x1 = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int heigth = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;
                // For a header cell at grid position (0, 0) with the grid at (3, 3), once
                // checkBoxEx already has the cell's 40 by 42 size, integer division gives k = (40
                // + 3 - 40) / 2 + 1 = 2 and j = (42 + 3 - 42) / 2 = 1. The Size set below is used
                // from the next paint on.
                int k = (x1 + point.X - this.checkBoxEx.Width) / 2 + 1;
                int j = (heigth + point.Y - this.checkBoxEx.Height) / 2;
                this.checkBoxEx.Location = new Point(k, j);
                this.checkBoxEx.Size = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                this.checkBoxEx.Visible = true;
                this.checkBoxEx.BringToFront();
            }
        }
        /// <summary>
        /// 是否全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxEx1_CheckedChangeEvent(object sender, EventArgs e)
        {
            bool flag = (sender as CheckBoxEx).Checked;
            // Acts only on the rows of the current page, setting both the hidden boolean and the
            // image on each row.
            if (flag)
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[i].Cells["select_check"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false;
                }
            }
            // EndEdit commits the cell values just written.
            dgvProducts.EndEdit();
        }
        #endregion
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            this._pageIndex--;
            // Clamped at 1, after which BindData rebinds the page and clears selections.
            if (this._pageIndex <= 1)
            {
                this._pageIndex = 1;
            }
            BindData();
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            this._pageIndex++;
            // Clamped at _totalPage; with 3 pages, a click on page 3 goes to 4 and back to 3.
            if (this._pageIndex >= this._totalPage)
            {
                this._pageIndex = this._totalPage;
            }
            BindData();
        }

        private void btnSave_HotSp_Click(object sender, EventArgs e)
        {
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // The dialog's two buttons choose the editor. A Cancel result opens
            // FrmSettingLayoutLsTable, and any other result opens FrmSettingLayoutLs; both are
            // created with an empty name.
            using (var msg = new Messages("请选择新增模板", "  ","", false, "触屏模板", "键盘模板"))
            {
                msg.ShowDialog(this);
                if (msg.DialogResult == DialogResult.Cancel)
                {
                    //键盘模板
                    var ctrl1 = new MainController();
                    var FrmSettingLayoutLsTable = new FrmSettingLayoutLsTable("",null);
                    ctrl1.FrmMain.Redirect(FrmSettingLayoutLsTable);
                    // TransfEvent is subscribed so that bindUI rebuilds the cards whenever the
                    // editor raises it.
                    FrmSettingLayoutLsTable.TransfEvent += () =>
                    {
                        bindUI();
                    };

                    return;
                }
                var ctrl = new MainController();
                var FrmSettingLayoutLs = new FrmSettingLayoutLs("",null);
                ctrl.FrmMain.Redirect(FrmSettingLayoutLs);
                FrmSettingLayoutLs.TransfEvent += () =>
                {
                    bindUI();
                };
            }
        }

        private void xLabel5_Click(object sender, EventArgs e)
        {
            // The sender is an edit label built by builder: its Name is the layout file name, and
            // its Tag decides which editor opens.
            var c = sender as Control;
            var name = c.Name;
            //判断是否键盘模板
            if (c.Tag !=null && c.Tag.ToString() =="lstable")
            {
                var ctrl = new MainController();
                var FrmSettingLayoutLsTable = new FrmSettingLayoutLsTable(name, null);
                ctrl.FrmMain.Redirect(FrmSettingLayoutLsTable);
                // Removing the handler before adding it keeps bindUI subscribed at most once on
                // this editor.
                FrmSettingLayoutLsTable.TransfEvent -= bindUI;
                FrmSettingLayoutLsTable.TransfEvent += bindUI;
                return;
            }
            var ctrl1 = new MainController();
            var FrmSettingLayoutLs = new FrmSettingLayoutLs(name, null);
            ctrl1.FrmMain.Redirect(FrmSettingLayoutLs);
            FrmSettingLayoutLs.TransfEvent += () =>
            {
                bindUI();
            };
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            var c = sender as Control;
            var name = c.Name;
            //判断模板是否正在使用
            var loadList = new Ts_LocalBLL().Get();
            var jsonfilename = loadList.FirstOrDefault(t => t.bm == "jsonfilename")?.value;
            // A file whose name equals the stored jsonfilename is refused. The comparison uses the
            // name only, so a file with that name is refused in either folder.
            if(jsonfilename == name)
            {
                using (var msg = new Messages("该模板正在使用，不可删除！", true, false,null,null, 5, true))
                {
                    msg.ShowDialog();
                }
                return;
            }
            using (var msg = new Messages("是否确认删除模板？", false, false, "是", "否", 5, true))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // Tag lstable deletes from CustomLayout\Table and any other Tag deletes from
            // CustomLayout; a missing file is skipped without a message.
            if (c.Tag != null && c.Tag.ToString()== "lstable") {
                var path = System.AppDomain.CurrentDomain.BaseDirectory + "CustomLayout\\Table\\" + name + ".json";
                if (System.IO.File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            else
            {
                var path = System.AppDomain.CurrentDomain.BaseDirectory + "CustomLayout\\" + name + ".json";
                if (System.IO.File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            // The card is not removed here. Instead, a new shared FrmSetting is assigned and the
            // form redirects to the controller's FrmSettingLayout.
            var ctrl = new MainController();
            MainController._FrmSetting = new FrmSetting();
            ctrl.FrmMain.Redirect(ctrl.FrmSettingLayout);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to Click on every layout checkbox. Whatever state the click toggled, all
            // checkboxes are cleared and only the sender is checked, so the panel acts as a
            // single-choice group.
            var checklist = this.panel_Layout_Set.Controls.Find<CheckBox>(true);
            foreach (var check in checklist)
            {
                check.Checked = false;
                check.Image = UI.Properties.Resources.check_off;
            }                
            var cb = (CheckBox)sender;
            cb.Checked = true;
            cb.Image = Properties.Resources.check_on;
            string template ="";
            // checkBox1 gives LsBuildDefault, and checkBox2 or a card with Tag lstable gives
            // LsTableBuild. Any other card, including cb_perform1, gives LsBuild.
            if (checkBox1.Checked) //如果选中的是触屏模板
            {
                template = "LsBuildDefault";
            }else if (checkBox2.Checked) //如果选中的是键盘模板
            {
                template = "LsTableBuild";
            }
            else if (cb.Tag?.ToString()=="lstable")
            {
                template = "LsTableBuild";
            }
            else
            {
                template = "LsBuild";
            }
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            ts_LocalBLL.Add(new Ts_Local{ bm = "ls_layout_template", value=template});
            // jsonfilename is the checkbox name without cb_, so cb_Layout2 stores Layout2. The
            // designer checkboxes have no cb_ in their names and store an empty value.
            ts_LocalBLL.Add(new Ts_Local{ bm = "jsonfilename", value=cb.Name.Contains("cb_")? cb.Name.Replace("cb_","") : ""});
            // Both settings are already saved whichever button is pressed; only OK triggers
            // SystemUtil.Restart.
            using (var msg = new Messages("修改界面必须重新登录才\r\n可启用，是否重新登录?", false, false, null, null, 5, true))
            {
                if (msg.ShowDialog(this) == DialogResult.OK)
                {
                    SystemUtil.Restart();
                }
            }
        }

        private void btnSave_HotSp_Click_1(object sender, EventArgs e)
        {
            // Products are saved only when the feature is enabled, but the success message shows
            // either way.
            if (this.btnStartUsing.Checked)
            {
                ShopspSave();
            }
            using (var msg = new Messages("常用商品保存成功", false))
            {
                msg.ShowDialog();
            }
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
