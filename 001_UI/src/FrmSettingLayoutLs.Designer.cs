namespace UI
{
    partial class FrmSettingLayoutLs
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xLabel4 = new System.Windows.Forms.Label();
            this.xLabel14 = new Utility.XLabel();
            this.xPanel14 = new Utility.XPanel();
            this.cb_key_style = new System.Windows.Forms.ComboBox();
            this.xPanel4 = new Utility.XPanel();
            this.txt_xp_width_Val = new System.Windows.Forms.TextBox();
            this.btn_xp_Up = new System.Windows.Forms.Label();
            this.btn_xp_Down = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.xLabel22 = new Utility.XLabel();
            this.xLabel13 = new Utility.XLabel();
            this.xPanel13 = new Utility.XPanel();
            this.cb_sreach_dock = new System.Windows.Forms.ComboBox();
            this.txt_name = new Utility.TextBoxEx();
            this.xLabel21 = new Utility.XLabel();
            this.xPanel5 = new Utility.XPanel();
            this.ck_cate_visible = new System.Windows.Forms.CheckBox();
            this.xLabel15 = new Utility.XLabel();
            this.xPanel10 = new Utility.XPanel();
            this.cb_cate_dock = new System.Windows.Forms.ComboBox();
            this.xPanel6 = new Utility.XPanel();
            this.xPanel11 = new Utility.XPanel();
            this.xLabel3 = new Utility.XLabel();
            this.xLabel19 = new Utility.XLabel();
            this.xPanel7 = new Utility.XPanel();
            this.txt_func_width_Val = new System.Windows.Forms.TextBox();
            this.btn_func_Up = new System.Windows.Forms.Label();
            this.btn_func_Down = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel12 = new Utility.XPanel();
            this.txt_cate_width_Val = new System.Windows.Forms.TextBox();
            this.btn_cate_Up = new System.Windows.Forms.Label();
            this.btn_cate_Down = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.xLabel18 = new Utility.XLabel();
            this.xLabel20 = new Utility.XLabel();
            this.xPanel8 = new Utility.XPanel();
            this.ck_func_visible = new System.Windows.Forms.CheckBox();
            this.xPanel9 = new Utility.XPanel();
            this.cb_func_dock = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xLabel11 = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.xPanel2 = new Utility.XPanel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel11 = new Utility.XPanel();
            this.label_goods_set = new Utility.XLabel();
            this.label_goods = new Utility.XLabel();
            this.panel_cate = new Utility.XPanel();
            this.label_cate_set = new Utility.XLabel();
            this.label_cate = new Utility.XLabel();
            this.panel_key = new Utility.XPanel();
            this.xLabel7 = new Utility.XLabel();
            this.panel_search = new System.Windows.Forms.Panel();
            this.xLabel6 = new Utility.XLabel();
            this.panel_func = new Utility.XPanel();
            this.label_func_set = new Utility.XLabel();
            this.label_func = new Utility.XLabel();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_ticket = new Utility.XPanel();
            this.label_xp_set = new Utility.XLabel();
            this.label_xp = new Utility.XLabel();
            this.xLabel12 = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel14.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel13.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel_cate.SuspendLayout();
            this.panel_key.SuspendLayout();
            this.panel_search.SuspendLayout();
            this.panel_func.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.panel_ticket.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.xLabel12);
            this.panel5.Controls.Add(this.xLabel1);
            this.panel5.Font = new System.Drawing.Font("宋体", 16F);
            this.panel5.Location = new System.Drawing.Point(0, 50);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1296, 666);
            this.panel5.TabIndex = 2;
            this.panel5.Click += new System.EventHandler(this.panel5_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel2.Controls.Add(this.xLabel4);
            this.panel2.Controls.Add(this.xLabel14);
            this.panel2.Controls.Add(this.xPanel14);
            this.panel2.Controls.Add(this.xPanel4);
            this.panel2.Controls.Add(this.xLabel22);
            this.panel2.Controls.Add(this.xLabel13);
            this.panel2.Controls.Add(this.xPanel13);
            this.panel2.Controls.Add(this.txt_name);
            this.panel2.Controls.Add(this.xLabel21);
            this.panel2.Controls.Add(this.xPanel5);
            this.panel2.Controls.Add(this.ck_cate_visible);
            this.panel2.Controls.Add(this.xLabel15);
            this.panel2.Controls.Add(this.xPanel10);
            this.panel2.Controls.Add(this.xPanel6);
            this.panel2.Controls.Add(this.xPanel11);
            this.panel2.Controls.Add(this.xLabel3);
            this.panel2.Controls.Add(this.xLabel19);
            this.panel2.Controls.Add(this.xPanel7);
            this.panel2.Controls.Add(this.xPanel12);
            this.panel2.Controls.Add(this.xLabel18);
            this.panel2.Controls.Add(this.xLabel20);
            this.panel2.Controls.Add(this.xPanel8);
            this.panel2.Controls.Add(this.ck_func_visible);
            this.panel2.Controls.Add(this.xPanel9);
            this.panel2.Location = new System.Drawing.Point(744, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(540, 582);
            this.panel2.TabIndex = 3;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // xLabel4
            // 
            this.xLabel4.AutoSize = true;
            this.xLabel4.Location = new System.Drawing.Point(504, 620);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(0, 22);
            this.xLabel4.TabIndex = 29;
            // 
            // xLabel14
            // 
            this.xLabel14._BackColor = System.Drawing.Color.Transparent;
            this.xLabel14._Border = 0;
            this.xLabel14._BorderColor = System.Drawing.Color.Transparent;
            this.xLabel14._ForeColor = System.Drawing.Color.Red;
            this.xLabel14._Radius = 15;
            this.xLabel14.AutoSize = true;
            this.xLabel14.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel14.ForeColor = System.Drawing.Color.Red;
            this.xLabel14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel14.Location = new System.Drawing.Point(37, 38);
            this.xLabel14.Name = "xLabel14";
            this.xLabel14.Size = new System.Drawing.Size(17, 21);
            this.xLabel14.TabIndex = 6;
            this.xLabel14.Text = "*";
            this.xLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel14
            // 
            this.xPanel14._BackColor = System.Drawing.Color.White;
            this.xPanel14._Border = 1;
            this.xPanel14._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel14._Radius = 1;
            this.xPanel14.BackColor = System.Drawing.Color.Transparent;
            this.xPanel14.Controls.Add(this.cb_key_style);
            this.xPanel14.Location = new System.Drawing.Point(140, 457);
            this.xPanel14.Name = "xPanel14";
            this.xPanel14.Size = new System.Drawing.Size(153, 40);
            this.xPanel14.TabIndex = 28;
            // 
            // cb_key_style
            // 
            this.cb_key_style.BackColor = System.Drawing.Color.White;
            this.cb_key_style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_key_style.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_key_style.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_key_style.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cb_key_style.FormattingEnabled = true;
            this.cb_key_style.Location = new System.Drawing.Point(3, 6);
            this.cb_key_style.Name = "cb_key_style";
            this.cb_key_style.Size = new System.Drawing.Size(147, 28);
            this.cb_key_style.TabIndex = 1;
            this.cb_key_style.SelectedIndexChanged += new System.EventHandler(this.cb_key_dock_SelectedIndexChanged);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel4._Radius = 5;
            this.xPanel4.Controls.Add(this.txt_xp_width_Val);
            this.xPanel4.Controls.Add(this.btn_xp_Up);
            this.xPanel4.Controls.Add(this.btn_xp_Down);
            this.xPanel4.Controls.Add(this.label17);
            this.xPanel4.Controls.Add(this.label16);
            this.xPanel4.Location = new System.Drawing.Point(140, 115);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(152, 40);
            this.xPanel4.TabIndex = 11;
            // 
            // txt_xp_width_Val
            // 
            this.txt_xp_width_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_xp_width_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_xp_width_Val.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.txt_xp_width_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_xp_width_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_xp_width_Val.Name = "txt_xp_width_Val";
            this.txt_xp_width_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_xp_width_Val.TabIndex = 13;
            this.txt_xp_width_Val.Text = "451";
            this.txt_xp_width_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_xp_width_Val.Leave += new System.EventHandler(this.txt_xp_width_Val_Leave);
            // 
            // btn_xp_Up
            // 
            this.btn_xp_Up.BackColor = System.Drawing.Color.Transparent;
            this.btn_xp_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_xp_Up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_xp_Up.Location = new System.Drawing.Point(111, 1);
            this.btn_xp_Up.Name = "btn_xp_Up";
            this.btn_xp_Up.Size = new System.Drawing.Size(40, 38);
            this.btn_xp_Up.TabIndex = 12;
            this.btn_xp_Up.Click += new System.EventHandler(this.btn_xp_Click);
            // 
            // btn_xp_Down
            // 
            this.btn_xp_Down.BackColor = System.Drawing.Color.Transparent;
            this.btn_xp_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_xp_Down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_xp_Down.Location = new System.Drawing.Point(2, 1);
            this.btn_xp_Down.Name = "btn_xp_Down";
            this.btn_xp_Down.Size = new System.Drawing.Size(40, 38);
            this.btn_xp_Down.TabIndex = 12;
            this.btn_xp_Down.Click += new System.EventHandler(this.btn_xp_Click);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label17.Location = new System.Drawing.Point(110, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1, 40);
            this.label17.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label16.Location = new System.Drawing.Point(42, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(1, 40);
            this.label16.TabIndex = 10;
            // 
            // xLabel22
            // 
            this.xLabel22._BackColor = System.Drawing.Color.Transparent;
            this.xLabel22._Border = 0;
            this.xLabel22._BorderColor = System.Drawing.Color.White;
            this.xLabel22._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel22._Radius = 15;
            this.xLabel22.AutoSize = true;
            this.xLabel22.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel22.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel22.Location = new System.Drawing.Point(52, 467);
            this.xLabel22.Name = "xLabel22";
            this.xLabel22.Size = new System.Drawing.Size(74, 21);
            this.xLabel22.TabIndex = 27;
            this.xLabel22.Text = "键盘样式";
            this.xLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel13
            // 
            this.xLabel13._BackColor = System.Drawing.Color.Transparent;
            this.xLabel13._Border = 0;
            this.xLabel13._BorderColor = System.Drawing.Color.White;
            this.xLabel13._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel13._Radius = 15;
            this.xLabel13.AutoSize = true;
            this.xLabel13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel13.Location = new System.Drawing.Point(56, 38);
            this.xLabel13.Name = "xLabel13";
            this.xLabel13.Size = new System.Drawing.Size(74, 21);
            this.xLabel13.TabIndex = 5;
            this.xLabel13.Text = "模板名称";
            this.xLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel13
            // 
            this.xPanel13._BackColor = System.Drawing.Color.White;
            this.xPanel13._Border = 1;
            this.xPanel13._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel13._Radius = 1;
            this.xPanel13.BackColor = System.Drawing.Color.Transparent;
            this.xPanel13.Controls.Add(this.cb_sreach_dock);
            this.xPanel13.Location = new System.Drawing.Point(140, 398);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new System.Drawing.Size(153, 40);
            this.xPanel13.TabIndex = 26;
            // 
            // cb_sreach_dock
            // 
            this.cb_sreach_dock.BackColor = System.Drawing.Color.White;
            this.cb_sreach_dock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sreach_dock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sreach_dock.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sreach_dock.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cb_sreach_dock.FormattingEnabled = true;
            this.cb_sreach_dock.Location = new System.Drawing.Point(3, 6);
            this.cb_sreach_dock.Name = "cb_sreach_dock";
            this.cb_sreach_dock.Size = new System.Drawing.Size(147, 28);
            this.cb_sreach_dock.TabIndex = 1;
            this.cb_sreach_dock.SelectedValueChanged += new System.EventHandler(this.cb_sreach_dock_SelectedValueChanged);
            // 
            // txt_name
            // 
            this.txt_name.AccessibleName = "nolang";
            this.txt_name.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txt_name.BorderWidth = 1;
            this.txt_name.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_name.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.txt_name.Location = new System.Drawing.Point(140, 38);
            this.txt_name.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txt_name.Name = "txt_name";
            this.txt_name.PromptColor = System.Drawing.Color.Gray;
            this.txt_name.PromptFont = new System.Drawing.Font("微软雅黑", 11F);
            this.txt_name.PromptText = "";
            this.txt_name.Size = new System.Drawing.Size(246, 29);
            this.txt_name.TabIndex = 7;
            this.txt_name.TextChanged += new System.EventHandler(this.txt_name_TextChanged);
            // 
            // xLabel21
            // 
            this.xLabel21._BackColor = System.Drawing.Color.Transparent;
            this.xLabel21._Border = 0;
            this.xLabel21._BorderColor = System.Drawing.Color.White;
            this.xLabel21._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel21._Radius = 15;
            this.xLabel21.AutoSize = true;
            this.xLabel21.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel21.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel21.Location = new System.Drawing.Point(37, 408);
            this.xLabel21.Name = "xLabel21";
            this.xLabel21.Size = new System.Drawing.Size(90, 21);
            this.xLabel21.TabIndex = 25;
            this.xLabel21.Text = "搜索框位置";
            this.xLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Border = 0;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel5._Radius = 15;
            this.xPanel5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Location = new System.Drawing.Point(0, 89);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(540, 1);
            this.xPanel5.TabIndex = 12;
            // 
            // ck_cate_visible
            // 
            this.ck_cate_visible.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_cate_visible.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_cate_visible.Checked = true;
            this.ck_cate_visible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_cate_visible.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_cate_visible.FlatAppearance.BorderSize = 0;
            this.ck_cate_visible.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_cate_visible.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ck_cate_visible.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ck_cate_visible.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_cate_visible.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_cate_visible.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_cate_visible.Image = global::UI.Properties.Resources.check_on;
            this.ck_cate_visible.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_cate_visible.Location = new System.Drawing.Point(146, 331);
            this.ck_cate_visible.Name = "ck_cate_visible";
            this.ck_cate_visible.Size = new System.Drawing.Size(130, 40);
            this.ck_cate_visible.TabIndex = 19;
            this.ck_cate_visible.Text = "隐藏分类区";
            this.ck_cate_visible.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_cate_visible.UseVisualStyleBackColor = true;
            this.ck_cate_visible.CheckedChanged += new System.EventHandler(this.ck_cate_visible_CheckedChanged);
            // 
            // xLabel15
            // 
            this.xLabel15._BackColor = System.Drawing.Color.Transparent;
            this.xLabel15._Border = 0;
            this.xLabel15._BorderColor = System.Drawing.Color.White;
            this.xLabel15._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel15._Radius = 15;
            this.xLabel15.AutoSize = true;
            this.xLabel15.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel15.Location = new System.Drawing.Point(38, 120);
            this.xLabel15.Name = "xLabel15";
            this.xLabel15.Size = new System.Drawing.Size(90, 21);
            this.xLabel15.TabIndex = 13;
            this.xLabel15.Text = "小票区宽度";
            this.xLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel10._Radius = 1;
            this.xPanel10.BackColor = System.Drawing.Color.Transparent;
            this.xPanel10.Controls.Add(this.cb_cate_dock);
            this.xPanel10.Location = new System.Drawing.Point(206, 519);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(153, 40);
            this.xPanel10.TabIndex = 24;
            this.xPanel10.Visible = false;
            // 
            // cb_cate_dock
            // 
            this.cb_cate_dock.BackColor = System.Drawing.Color.White;
            this.cb_cate_dock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cate_dock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_cate_dock.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_cate_dock.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cb_cate_dock.FormattingEnabled = true;
            this.cb_cate_dock.Location = new System.Drawing.Point(3, 6);
            this.cb_cate_dock.Name = "cb_cate_dock";
            this.cb_cate_dock.Size = new System.Drawing.Size(147, 28);
            this.cb_cate_dock.TabIndex = 1;
            this.cb_cate_dock.SelectedIndexChanged += new System.EventHandler(this.cb_cate_dock_SelectedIndexChanged);
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel6._Border = 0;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel6._Radius = 15;
            this.xPanel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Location = new System.Drawing.Point(3, 177);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(540, 1);
            this.xPanel6.TabIndex = 13;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel11._Border = 0;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel11._Radius = 15;
            this.xPanel11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.xPanel11.BackColor = System.Drawing.Color.Transparent;
            this.xPanel11.Location = new System.Drawing.Point(-2, 382);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(540, 1);
            this.xPanel11.TabIndex = 23;
            // 
            // xLabel3
            // 
            this.xLabel3._BackColor = System.Drawing.Color.Transparent;
            this.xLabel3._Border = 0;
            this.xLabel3._BorderColor = System.Drawing.Color.White;
            this.xLabel3._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel3._Radius = 15;
            this.xLabel3.AutoSize = true;
            this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel3.Location = new System.Drawing.Point(38, 212);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(90, 21);
            this.xLabel3.TabIndex = 14;
            this.xLabel3.Text = "功能区位置";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel19
            // 
            this.xLabel19._BackColor = System.Drawing.Color.Transparent;
            this.xLabel19._Border = 0;
            this.xLabel19._BorderColor = System.Drawing.Color.White;
            this.xLabel19._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel19._Radius = 15;
            this.xLabel19.AutoSize = true;
            this.xLabel19.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel19.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel19.Location = new System.Drawing.Point(378, 457);
            this.xLabel19.Name = "xLabel19";
            this.xLabel19.Size = new System.Drawing.Size(126, 21);
            this.xLabel19.TabIndex = 22;
            this.xLabel19.Text = "分类区宽度,隐藏";
            this.xLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel19.Visible = false;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel7._Radius = 5;
            this.xPanel7.Controls.Add(this.txt_func_width_Val);
            this.xPanel7.Controls.Add(this.btn_func_Up);
            this.xPanel7.Controls.Add(this.btn_func_Down);
            this.xPanel7.Controls.Add(this.label3);
            this.xPanel7.Controls.Add(this.label4);
            this.xPanel7.Location = new System.Drawing.Point(140, 260);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(152, 40);
            this.xPanel7.TabIndex = 15;
            // 
            // txt_func_width_Val
            // 
            this.txt_func_width_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_func_width_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_func_width_Val.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.txt_func_width_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_func_width_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_func_width_Val.Name = "txt_func_width_Val";
            this.txt_func_width_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_func_width_Val.TabIndex = 13;
            this.txt_func_width_Val.Text = "451";
            this.txt_func_width_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_func_width_Val.Leave += new System.EventHandler(this.txt_func_width_Val_Leave);
            // 
            // btn_func_Up
            // 
            this.btn_func_Up.BackColor = System.Drawing.Color.Transparent;
            this.btn_func_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_func_Up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_func_Up.Location = new System.Drawing.Point(111, 1);
            this.btn_func_Up.Name = "btn_func_Up";
            this.btn_func_Up.Size = new System.Drawing.Size(40, 38);
            this.btn_func_Up.TabIndex = 12;
            this.btn_func_Up.Click += new System.EventHandler(this.btn_func_Click);
            // 
            // btn_func_Down
            // 
            this.btn_func_Down.BackColor = System.Drawing.Color.Transparent;
            this.btn_func_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_func_Down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_func_Down.Location = new System.Drawing.Point(2, 1);
            this.btn_func_Down.Name = "btn_func_Down";
            this.btn_func_Down.Size = new System.Drawing.Size(40, 38);
            this.btn_func_Down.TabIndex = 12;
            this.btn_func_Down.Click += new System.EventHandler(this.btn_func_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label3.Location = new System.Drawing.Point(110, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 40);
            this.label3.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label4.Location = new System.Drawing.Point(42, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1, 40);
            this.label4.TabIndex = 10;
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel12._Radius = 5;
            this.xPanel12.Controls.Add(this.txt_cate_width_Val);
            this.xPanel12.Controls.Add(this.btn_cate_Up);
            this.xPanel12.Controls.Add(this.btn_cate_Down);
            this.xPanel12.Controls.Add(this.label7);
            this.xPanel12.Controls.Add(this.label8);
            this.xPanel12.Location = new System.Drawing.Point(378, 502);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(152, 40);
            this.xPanel12.TabIndex = 21;
            this.xPanel12.Visible = false;
            // 
            // txt_cate_width_Val
            // 
            this.txt_cate_width_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_cate_width_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_cate_width_Val.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.txt_cate_width_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_cate_width_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_cate_width_Val.Name = "txt_cate_width_Val";
            this.txt_cate_width_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_cate_width_Val.TabIndex = 13;
            this.txt_cate_width_Val.Text = "451";
            this.txt_cate_width_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_cate_width_Val.Leave += new System.EventHandler(this.txt_cate_width_Val_Leave);
            // 
            // btn_cate_Up
            // 
            this.btn_cate_Up.BackColor = System.Drawing.Color.Transparent;
            this.btn_cate_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cate_Up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_cate_Up.Location = new System.Drawing.Point(111, 1);
            this.btn_cate_Up.Name = "btn_cate_Up";
            this.btn_cate_Up.Size = new System.Drawing.Size(40, 38);
            this.btn_cate_Up.TabIndex = 12;
            this.btn_cate_Up.Click += new System.EventHandler(this.btn_cate_Click);
            // 
            // btn_cate_Down
            // 
            this.btn_cate_Down.BackColor = System.Drawing.Color.Transparent;
            this.btn_cate_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cate_Down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_cate_Down.Location = new System.Drawing.Point(2, 1);
            this.btn_cate_Down.Name = "btn_cate_Down";
            this.btn_cate_Down.Size = new System.Drawing.Size(40, 38);
            this.btn_cate_Down.TabIndex = 12;
            this.btn_cate_Down.Click += new System.EventHandler(this.btn_cate_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label7.Location = new System.Drawing.Point(110, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1, 40);
            this.label7.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.label8.Location = new System.Drawing.Point(42, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 40);
            this.label8.TabIndex = 10;
            // 
            // xLabel18
            // 
            this.xLabel18._BackColor = System.Drawing.Color.Transparent;
            this.xLabel18._Border = 0;
            this.xLabel18._BorderColor = System.Drawing.Color.White;
            this.xLabel18._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel18._Radius = 15;
            this.xLabel18.AutoSize = true;
            this.xLabel18.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel18.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel18.Location = new System.Drawing.Point(37, 265);
            this.xLabel18.Name = "xLabel18";
            this.xLabel18.Size = new System.Drawing.Size(90, 21);
            this.xLabel18.TabIndex = 16;
            this.xLabel18.Text = "功能区宽度";
            this.xLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel20
            // 
            this.xLabel20._BackColor = System.Drawing.Color.Transparent;
            this.xLabel20._Border = 0;
            this.xLabel20._BorderColor = System.Drawing.Color.White;
            this.xLabel20._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel20._Radius = 15;
            this.xLabel20.AutoSize = true;
            this.xLabel20.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel20.Location = new System.Drawing.Point(78, 527);
            this.xLabel20.Name = "xLabel20";
            this.xLabel20.Size = new System.Drawing.Size(126, 21);
            this.xLabel20.TabIndex = 20;
            this.xLabel20.Text = "分类区位置,隐藏";
            this.xLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel20.Visible = false;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel8._Border = 0;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel8._Radius = 15;
            this.xPanel8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.xPanel8.BackColor = System.Drawing.Color.Transparent;
            this.xPanel8.Location = new System.Drawing.Point(0, 322);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(540, 1);
            this.xPanel8.TabIndex = 17;
            // 
            // ck_func_visible
            // 
            this.ck_func_visible.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_func_visible.BackColor = System.Drawing.Color.Transparent;
            this.ck_func_visible.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_func_visible.Checked = true;
            this.ck_func_visible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_func_visible.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_func_visible.FlatAppearance.BorderSize = 0;
            this.ck_func_visible.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_func_visible.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ck_func_visible.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ck_func_visible.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_func_visible.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_func_visible.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_func_visible.Image = global::UI.Properties.Resources.check_on;
            this.ck_func_visible.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_func_visible.Location = new System.Drawing.Point(298, 203);
            this.ck_func_visible.Name = "ck_func_visible";
            this.ck_func_visible.Size = new System.Drawing.Size(130, 40);
            this.ck_func_visible.TabIndex = 8;
            this.ck_func_visible.Text = "隐藏功能区";
            this.ck_func_visible.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_func_visible.UseVisualStyleBackColor = true;
            this.ck_func_visible.CheckedChanged += new System.EventHandler(this.ck_func_visible_CheckedChanged);
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel9._Radius = 1;
            this.xPanel9.BackColor = System.Drawing.Color.Transparent;
            this.xPanel9.Controls.Add(this.cb_func_dock);
            this.xPanel9.Location = new System.Drawing.Point(140, 203);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(153, 40);
            this.xPanel9.TabIndex = 18;
            // 
            // cb_func_dock
            // 
            this.cb_func_dock.BackColor = System.Drawing.Color.White;
            this.cb_func_dock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_func_dock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_func_dock.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_func_dock.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.cb_func_dock.FormattingEnabled = true;
            this.cb_func_dock.Location = new System.Drawing.Point(3, 6);
            this.cb_func_dock.Name = "cb_func_dock";
            this.cb_func_dock.Size = new System.Drawing.Size(147, 28);
            this.cb_func_dock.TabIndex = 1;
            this.cb_func_dock.SelectedValueChanged += new System.EventHandler(this.cb_func_dock_SelectedValueChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.xLabel11);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new System.Drawing.Point(13, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(723, 582);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // xLabel11
            // 
            this.xLabel11._BackColor = System.Drawing.Color.White;
            this.xLabel11._Border = 0;
            this.xLabel11._BorderColor = System.Drawing.Color.White;
            this.xLabel11._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel11._Radius = 15;
            this.xLabel11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel11.Location = new System.Drawing.Point(18, 538);
            this.xLabel11.Name = "xLabel11";
            this.xLabel11.Size = new System.Drawing.Size(588, 21);
            this.xLabel11.TabIndex = 4;
            this.xLabel11.Text = "(注: 商品区宽度根据实际屏幕尺寸，以及小票区和功能区的设置进行自动调节)\r\n";
            this.xLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Black;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.Black;
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.xPanel2);
            this.xPanel1.Location = new System.Drawing.Point(3, 22);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(670, 466);
            this.xPanel1.TabIndex = 0;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.Black;
            this.xPanel2._Radius = 15;
            this.xPanel2.Controls.Add(this.panel_right);
            this.xPanel2.Controls.Add(this.panel_left);
            this.xPanel2.Font = new System.Drawing.Font("宋体", 9F);
            this.xPanel2.Location = new System.Drawing.Point(3, 3);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(664, 460);
            this.xPanel2.TabIndex = 1;
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.panel11);
            this.panel_right.Controls.Add(this.panel_cate);
            this.panel_right.Controls.Add(this.panel_key);
            this.panel_right.Controls.Add(this.panel_func);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right.Location = new System.Drawing.Point(165, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(499, 460);
            this.panel_right.TabIndex = 7;
            // 
            // panel11
            // 
            this.panel11._BackColor = System.Drawing.Color.White;
            this.panel11._Border = 1;
            this.panel11._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel11._Radius = 15;
            this.panel11.Controls.Add(this.label_goods_set);
            this.panel11.Controls.Add(this.label_goods);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(50, 46);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(449, 287);
            this.panel11.TabIndex = 4;
            // 
            // label_goods_set
            // 
            this.label_goods_set._BackColor = System.Drawing.Color.Transparent;
            this.label_goods_set._Border = 0;
            this.label_goods_set._BorderColor = System.Drawing.Color.White;
            this.label_goods_set._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.label_goods_set._Radius = 15;
            this.label_goods_set.AutoSize = true;
            this.label_goods_set.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_goods_set.Location = new System.Drawing.Point(280, 137);
            this.label_goods_set.Name = "label_goods_set";
            this.label_goods_set.Size = new System.Drawing.Size(47, 20);
            this.label_goods_set.TabIndex = 8;
            this.label_goods_set.Text = "设置>";
            this.label_goods_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_goods_set.Click += new System.EventHandler(this.xLabel2_Click);
            // 
            // label_goods
            // 
            this.label_goods._BackColor = System.Drawing.Color.White;
            this.label_goods._Border = 0;
            this.label_goods._BorderColor = System.Drawing.Color.White;
            this.label_goods._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label_goods._Radius = 15;
            this.label_goods.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_goods.Location = new System.Drawing.Point(174, 126);
            this.label_goods.Name = "label_goods";
            this.label_goods.Size = new System.Drawing.Size(100, 35);
            this.label_goods.TabIndex = 6;
            this.label_goods.Text = "商品区";
            this.label_goods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_cate
            // 
            this.panel_cate._BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_cate._Border = 1;
            this.panel_cate._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_cate._Radius = 1;
            this.panel_cate.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_cate.Controls.Add(this.label_cate_set);
            this.panel_cate.Controls.Add(this.label_cate);
            this.panel_cate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_cate.Location = new System.Drawing.Point(50, 0);
            this.panel_cate.Name = "panel_cate";
            this.panel_cate.Size = new System.Drawing.Size(449, 46);
            this.panel_cate.TabIndex = 2;
            // 
            // label_cate_set
            // 
            this.label_cate_set._BackColor = System.Drawing.Color.Transparent;
            this.label_cate_set._Border = 0;
            this.label_cate_set._BorderColor = System.Drawing.Color.White;
            this.label_cate_set._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.label_cate_set._Radius = 15;
            this.label_cate_set.AutoSize = true;
            this.label_cate_set.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_cate_set.Location = new System.Drawing.Point(280, 16);
            this.label_cate_set.Name = "label_cate_set";
            this.label_cate_set.Size = new System.Drawing.Size(47, 20);
            this.label_cate_set.TabIndex = 7;
            this.label_cate_set.Text = "设置>";
            this.label_cate_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_cate_set.Click += new System.EventHandler(this.label_cate_set_Click_1);
            // 
            // label_cate
            // 
            this.label_cate._BackColor = System.Drawing.Color.Transparent;
            this.label_cate._Border = 0;
            this.label_cate._BorderColor = System.Drawing.Color.White;
            this.label_cate._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label_cate._Radius = 15;
            this.label_cate.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cate.Location = new System.Drawing.Point(174, 5);
            this.label_cate.Name = "label_cate";
            this.label_cate.Size = new System.Drawing.Size(100, 35);
            this.label_cate.TabIndex = 6;
            this.label_cate.Text = "分类区";
            this.label_cate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_key
            // 
            this.panel_key._BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_key._Border = 1;
            this.panel_key._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_key._Radius = 1;
            this.panel_key.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_key.Controls.Add(this.xLabel7);
            this.panel_key.Controls.Add(this.panel_search);
            this.panel_key.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_key.Location = new System.Drawing.Point(50, 333);
            this.panel_key.Margin = new System.Windows.Forms.Padding(3, 3, 3, 50);
            this.panel_key.Name = "panel_key";
            this.panel_key.Size = new System.Drawing.Size(449, 127);
            this.panel_key.TabIndex = 3;
            // 
            // xLabel7
            // 
            this.xLabel7._BackColor = System.Drawing.Color.Transparent;
            this.xLabel7._Border = 0;
            this.xLabel7._BorderColor = System.Drawing.Color.White;
            this.xLabel7._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel7._Radius = 15;
            this.xLabel7.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xLabel7.Location = new System.Drawing.Point(174, 51);
            this.xLabel7.Name = "xLabel7";
            this.xLabel7.Size = new System.Drawing.Size(100, 35);
            this.xLabel7.TabIndex = 5;
            this.xLabel7.Text = "键盘区";
            this.xLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_search
            // 
            this.panel_search.BackColor = System.Drawing.Color.White;
            this.panel_search.Controls.Add(this.xLabel6);
            this.panel_search.Location = new System.Drawing.Point(8, 8);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(162, 36);
            this.panel_search.TabIndex = 4;
            // 
            // xLabel6
            // 
            this.xLabel6._BackColor = System.Drawing.Color.White;
            this.xLabel6._Border = 0;
            this.xLabel6._BorderColor = System.Drawing.Color.White;
            this.xLabel6._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel6._Radius = 15;
            this.xLabel6.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.xLabel6.Location = new System.Drawing.Point(6, 5);
            this.xLabel6.Name = "xLabel6";
            this.xLabel6.Size = new System.Drawing.Size(150, 26);
            this.xLabel6.TabIndex = 3;
            this.xLabel6.Text = "搜索框";
            this.xLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_func
            // 
            this.panel_func._BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_func._Border = 1;
            this.panel_func._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel_func._Radius = 1;
            this.panel_func.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_func.Controls.Add(this.label_func_set);
            this.panel_func.Controls.Add(this.label_func);
            this.panel_func.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_func.Location = new System.Drawing.Point(0, 0);
            this.panel_func.Name = "panel_func";
            this.panel_func.Size = new System.Drawing.Size(50, 460);
            this.panel_func.TabIndex = 1;
            // 
            // label_func_set
            // 
            this.label_func_set._BackColor = System.Drawing.Color.Transparent;
            this.label_func_set._Border = 0;
            this.label_func_set._BorderColor = System.Drawing.Color.White;
            this.label_func_set._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.label_func_set._Radius = 15;
            this.label_func_set.AutoSize = true;
            this.label_func_set.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_func_set.Location = new System.Drawing.Point(4, 241);
            this.label_func_set.Name = "label_func_set";
            this.label_func_set.Size = new System.Drawing.Size(47, 20);
            this.label_func_set.TabIndex = 3;
            this.label_func_set.Text = "设置>";
            this.label_func_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_func_set.Click += new System.EventHandler(this.label_func_set_Click);
            // 
            // label_func
            // 
            this.label_func._BackColor = System.Drawing.Color.Transparent;
            this.label_func._Border = 0;
            this.label_func._BorderColor = System.Drawing.Color.White;
            this.label_func._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label_func._Radius = 15;
            this.label_func.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_func.Location = new System.Drawing.Point(4, 130);
            this.label_func.Name = "label_func";
            this.label_func.Size = new System.Drawing.Size(29, 100);
            this.label_func.TabIndex = 2;
            this.label_func.Text = "功能区";
            this.label_func.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.panel_ticket);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(165, 460);
            this.panel_left.TabIndex = 0;
            // 
            // panel_ticket
            // 
            this.panel_ticket._BackColor = System.Drawing.Color.White;
            this.panel_ticket._Border = 1;
            this.panel_ticket._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel_ticket._Radius = 15;
            this.panel_ticket.Controls.Add(this.label_xp_set);
            this.panel_ticket.Controls.Add(this.label_xp);
            this.panel_ticket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ticket.Location = new System.Drawing.Point(0, 0);
            this.panel_ticket.Name = "panel_ticket";
            this.panel_ticket.Size = new System.Drawing.Size(165, 460);
            this.panel_ticket.TabIndex = 2;
            // 
            // label_xp_set
            // 
            this.label_xp_set._BackColor = System.Drawing.Color.White;
            this.label_xp_set._Border = 0;
            this.label_xp_set._BorderColor = System.Drawing.Color.White;
            this.label_xp_set._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.label_xp_set._Radius = 15;
            this.label_xp_set.AutoSize = true;
            this.label_xp_set.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_xp_set.Location = new System.Drawing.Point(63, 243);
            this.label_xp_set.Name = "label_xp_set";
            this.label_xp_set.Size = new System.Drawing.Size(47, 20);
            this.label_xp_set.TabIndex = 1;
            this.label_xp_set.Text = "设置>";
            this.label_xp_set.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_xp_set.Click += new System.EventHandler(this.label_xp_set_Click);
            // 
            // label_xp
            // 
            this.label_xp._BackColor = System.Drawing.Color.White;
            this.label_xp._Border = 0;
            this.label_xp._BorderColor = System.Drawing.Color.White;
            this.label_xp._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label_xp._Radius = 15;
            this.label_xp.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_xp.Location = new System.Drawing.Point(61, 133);
            this.label_xp.Name = "label_xp";
            this.label_xp.Size = new System.Drawing.Size(35, 100);
            this.label_xp.TabIndex = 0;
            this.label_xp.Text = "小票区";
            this.label_xp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel12
            // 
            this.xLabel12._BackColor = System.Drawing.Color.Transparent;
            this.xLabel12._Border = 1;
            this.xLabel12._BorderColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel12._ForeColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel12._Radius = 15;
            this.xLabel12.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.xLabel12.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel12.Location = new System.Drawing.Point(180, 611);
            this.xLabel12.Name = "xLabel12";
            this.xLabel12.Size = new System.Drawing.Size(120, 42);
            this.xLabel12.TabIndex = 2;
            this.xLabel12.Text = "恢复出厂设置";
            this.xLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel12.Click += new System.EventHandler(this.xLabel12_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(31, 611);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(120, 42);
            this.xLabel1.TabIndex = 0;
            this.xLabel1.Text = "保存";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1296, 50);
            this.panel3.TabIndex = 1;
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
            this.btnExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1296, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "编辑模板";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingLayoutLs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1296, 718);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Name = "FrmSettingLayoutLs";
            this.Text = "FrmSettingLayoutLs";
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.Click += new System.EventHandler(this.FrmSettingLayoutLs_Click);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.xPanel14.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel13.ResumeLayout(false);
            this.xPanel10.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            this.xPanel12.ResumeLayout(false);
            this.xPanel12.PerformLayout();
            this.xPanel9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel_cate.ResumeLayout(false);
            this.panel_cate.PerformLayout();
            this.panel_key.ResumeLayout(false);
            this.panel_search.ResumeLayout(false);
            this.panel_func.ResumeLayout(false);
            this.panel_func.PerformLayout();
            this.panel_left.ResumeLayout(false);
            this.panel_ticket.ResumeLayout(false);
            this.panel_ticket.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel xPanel1;
        private Utility.XPanel xPanel2;
        private Utility.XLabel label_goods;
        private Utility.XPanel panel_key;
        private Utility.XLabel xLabel7;
        private System.Windows.Forms.Panel panel_search;
        private Utility.XLabel xLabel6;
        private Utility.XPanel panel_cate;
        private Utility.XLabel label_cate_set;
        private Utility.XLabel label_cate;
        private Utility.XPanel panel_func;
        private Utility.XLabel label_func_set;
        private Utility.XLabel label_func;
        private System.Windows.Forms.Panel panel_left;
        private Utility.XLabel xLabel11;
        private Utility.XLabel xLabel12;
        private Utility.XPanel xPanel5;
        private Utility.TextBoxEx txt_name;
        private Utility.XLabel xLabel14;
        private Utility.XLabel xLabel13;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.TextBox txt_xp_width_Val;
        private System.Windows.Forms.Label btn_xp_Up;
        private System.Windows.Forms.Label btn_xp_Down;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private Utility.XLabel xLabel15;
        private Utility.XPanel panel_ticket;
        private Utility.XLabel label_xp_set;
        private Utility.XLabel label_xp;
        private System.Windows.Forms.Panel panel_right;
        private Utility.XPanel panel11;
        private Utility.XLabel label_goods_set;
        private Utility.XPanel xPanel14;
        private System.Windows.Forms.ComboBox cb_key_style;
        private Utility.XLabel xLabel22;
        private Utility.XPanel xPanel13;
        private System.Windows.Forms.ComboBox cb_sreach_dock;
        private Utility.XLabel xLabel21;
        private System.Windows.Forms.CheckBox ck_cate_visible;
        private Utility.XPanel xPanel10;
        private System.Windows.Forms.ComboBox cb_cate_dock;
        private Utility.XPanel xPanel11;
        private Utility.XLabel xLabel19;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.TextBox txt_cate_width_Val;
        private System.Windows.Forms.Label btn_cate_Up;
        private System.Windows.Forms.Label btn_cate_Down;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Utility.XLabel xLabel20;
        private System.Windows.Forms.CheckBox ck_func_visible;
        private Utility.XPanel xPanel9;
        private System.Windows.Forms.ComboBox cb_func_dock;
        private Utility.XPanel xPanel8;
        private Utility.XLabel xLabel18;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.TextBox txt_func_width_Val;
        private System.Windows.Forms.Label btn_func_Up;
        private System.Windows.Forms.Label btn_func_Down;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Utility.XLabel xLabel3;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label xLabel4;
    }
}
