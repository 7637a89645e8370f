namespace JalriMex.AI
{
    partial class FrmParameter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParameter));
            this.M103 = new System.Windows.Forms.Label();
            this.M105 = new System.Windows.Forms.Label();
            this.M = new System.Windows.Forms.Panel();
            this.M1 = new System.Windows.Forms.Label();
            this.M100 = new System.Windows.Forms.Label();
            this.M122 = new System.Windows.Forms.CheckBox();
            this.M101 = new System.Windows.Forms.CheckBox();
            this.M102 = new System.Windows.Forms.CheckBox();
            this.M118 = new System.Windows.Forms.CheckBox();
            this.M119 = new System.Windows.Forms.CheckBox();
            this.M136 = new System.Windows.Forms.CheckBox();
            this.M104 = new NumericUpDownEx();
            this.M106 = new NumericUpDownEx();
            this.M130 = new System.Windows.Forms.Label();
            this.M131 = new DropDownList();
            this.M132 = new System.Windows.Forms.Label();
            this.M133 = new DropDownList();
            this.M134 = new System.Windows.Forms.Label();
            this.M135 = new System.Windows.Forms.Label();
            this.M107 = new System.Windows.Forms.Label();
            this.M108 = new NumericUpDownEx();
            this.M109 = new System.Windows.Forms.Label();
            this.M110 = new NumericUpDownEx();
            this.M112 = new System.Windows.Forms.Label();
            this.M113 = new NumericUpDownEx();
            this.M117 = new System.Windows.Forms.Label();
            this.M125 = new System.Windows.Forms.Label();
            this.M126 = new DropDownList();
            this.M114 = new System.Windows.Forms.Label();
            this.M115 = new DropDownList();
            this.M220 = new System.Windows.Forms.Label();
            this.M221 = new DropDownList();
            this.M123 = new System.Windows.Forms.Label();
            this.M124 = new DropDownList();
            this.M2 = new System.Windows.Forms.Label();
            this.M200 = new System.Windows.Forms.Label();
            this.M201 = new System.Windows.Forms.Label();
            this.M202 = new System.Windows.Forms.Label();
            this.M203 = new System.Windows.Forms.Label();
            this.M204 = new System.Windows.Forms.Label();
            this.M205 = new System.Windows.Forms.Label();
            this.M206 = new System.Windows.Forms.Label();
            this.M2061 = new System.Windows.Forms.TextBox();
            this.M207 = new System.Windows.Forms.Label();
            this.M216 = new System.Windows.Forms.Label();
            this.M208 = new System.Windows.Forms.Label();
            this.M209 = new System.Windows.Forms.Label();
            this.M210 = new System.Windows.Forms.Label();
            this.M211 = new System.Windows.Forms.Label();
            this.M218 = new System.Windows.Forms.Label();
            this.M219 = new System.Windows.Forms.Label();
            this.M217 = new System.Windows.Forms.Label();
            this.M212 = new System.Windows.Forms.Label();
            this.M213 = new System.Windows.Forms.Label();
            this.M214 = new System.Windows.Forms.Label();
            this.M215 = new System.Windows.Forms.Label();
            this.M3 = new System.Windows.Forms.Label();
            this.M300 = new System.Windows.Forms.Label();
            this.M301 = new System.Windows.Forms.Label();
            this.M302 = new System.Windows.Forms.Label();
            this.M305 = new System.Windows.Forms.Label();
            this.M306 = new System.Windows.Forms.Label();
            this.M303 = new System.Windows.Forms.Label();
            this.M304 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.M.SuspendLayout();
            this.M1.SuspendLayout();
            this.M2.SuspendLayout();
            this.M206.SuspendLayout();
            this.M3.SuspendLayout();
            this.SuspendLayout();
            // 
            // M103
            // 
            this.M103.Location = new System.Drawing.Point(10, 126);
            this.M103.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M103.Name = "M103";
            this.M103.Size = new System.Drawing.Size(100, 36);
            this.M103.TabIndex = 0;
            this.M103.Text = "起重识别重量";
            this.M103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M105
            // 
            this.M105.Location = new System.Drawing.Point(272, 126);
            this.M105.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M105.Name = "M105";
            this.M105.Size = new System.Drawing.Size(110, 36);
            this.M105.TabIndex = 0;
            this.M105.Text = "归零值";
            this.M105.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M
            // 
            this.M.Controls.Add(this.M1);
            this.M.Controls.Add(this.M122);
            this.M.Controls.Add(this.M101);
            this.M.Controls.Add(this.M102);
            this.M.Controls.Add(this.M118);
            this.M.Controls.Add(this.M119);
            this.M.Controls.Add(this.M136);
            this.M.Controls.Add(this.M103);
            this.M.Controls.Add(this.M104);
            this.M.Controls.Add(this.M105);
            this.M.Controls.Add(this.M106);
            this.M.Controls.Add(this.M130);
            this.M.Controls.Add(this.M131);
            this.M.Controls.Add(this.M132);
            this.M.Controls.Add(this.M133);
            this.M.Controls.Add(this.M134);
            this.M.Controls.Add(this.M135);
            this.M.Controls.Add(this.M107);
            this.M.Controls.Add(this.M108);
            this.M.Controls.Add(this.M109);
            this.M.Controls.Add(this.M110);
            this.M.Controls.Add(this.M112);
            this.M.Controls.Add(this.M113);
            this.M.Controls.Add(this.M117);
            this.M.Controls.Add(this.M125);
            this.M.Controls.Add(this.M126);
            this.M.Controls.Add(this.M114);
            this.M.Controls.Add(this.M115);
            this.M.Controls.Add(this.M220);
            this.M.Controls.Add(this.M221);
            this.M.Controls.Add(this.M123);
            this.M.Controls.Add(this.M124);
            this.M.Controls.Add(this.M2);
            this.M.Controls.Add(this.M201);
            this.M.Controls.Add(this.M202);
            this.M.Controls.Add(this.M203);
            this.M.Controls.Add(this.M204);
            this.M.Controls.Add(this.M205);
            this.M.Controls.Add(this.M206);
            this.M.Controls.Add(this.M207);
            this.M.Controls.Add(this.M216);
            this.M.Controls.Add(this.M208);
            this.M.Controls.Add(this.M209);
            this.M.Controls.Add(this.M210);
            this.M.Controls.Add(this.M211);
            this.M.Controls.Add(this.M218);
            this.M.Controls.Add(this.M219);
            this.M.Controls.Add(this.M217);
            this.M.Controls.Add(this.M212);
            this.M.Controls.Add(this.M213);
            this.M.Controls.Add(this.M214);
            this.M.Controls.Add(this.M215);
            this.M.Controls.Add(this.M3);
            this.M.Controls.Add(this.M301);
            this.M.Controls.Add(this.M302);
            this.M.Controls.Add(this.M305);
            this.M.Controls.Add(this.M306);
            this.M.Controls.Add(this.M303);
            this.M.Controls.Add(this.M304);
            this.M.Location = new System.Drawing.Point(0, 0);
            this.M.Name = "M";
            this.M.Size = new System.Drawing.Size(1100, 660);
            this.M.TabIndex = 0;
            // 
            // M1
            // 
            this.M1.Controls.Add(this.M100);
            this.M1.Location = new System.Drawing.Point(10, 10);
            this.M1.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M1.Name = "M1";
            this.M1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.M1.Size = new System.Drawing.Size(1070, 20);
            this.M1.TabIndex = 0;
            this.M1.Text = "基本设置";
            this.M1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M1.DoubleClick += new System.EventHandler(this.M1_DoubleClick);
            // 
            // M100
            // 
            this.M100.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.M100.Location = new System.Drawing.Point(0, 2);
            this.M100.Name = "M100";
            this.M100.Size = new System.Drawing.Size(5, 16);
            this.M100.TabIndex = 0;
            // 
            // M122
            // 
            this.M122.Appearance = System.Windows.Forms.Appearance.Button;
            this.M122.Checked = true;
            this.M122.CheckState = System.Windows.Forms.CheckState.Checked;
            this.M122.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.M122.FlatAppearance.BorderSize = 0;
            this.M122.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.M122.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.M122.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.M122.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.M122.Image = JalriMex.AI.Properties.Resources.btnCheck1;
            this.M122.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M122.Location = new System.Drawing.Point(22, 60);
            this.M122.Margin = new System.Windows.Forms.Padding(15, 30, 0, 0);
            this.M122.Name = "M122";
            this.M122.Size = new System.Drawing.Size(130, 36);
            this.M122.TabIndex = 9;
            this.M122.TabStop = false;
            this.M122.Text = "启用AI识别";
            this.M122.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.M122.UseVisualStyleBackColor = true;
            this.M122.CheckedChanged += new System.EventHandler(this.M122_CheckedChanged);
            // 
            // M101
            // 
            this.M101.Appearance = System.Windows.Forms.Appearance.Button;
            this.M101.Checked = true;
            this.M101.CheckState = System.Windows.Forms.CheckState.Checked;
            this.M101.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.M101.FlatAppearance.BorderSize = 0;
            this.M101.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.M101.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.M101.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.M101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.M101.Image = JalriMex.AI.Properties.Resources.btnCheck1;
            this.M101.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M101.Location = new System.Drawing.Point(174, 60);
            this.M101.Margin = new System.Windows.Forms.Padding(15, 30, 0, 0);
            this.M101.Name = "M101";
            this.M101.Size = new System.Drawing.Size(130, 36);
            this.M101.TabIndex = 0;
            this.M101.TabStop = false;
            this.M101.Text = "自动识别";
            this.M101.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.M101.UseVisualStyleBackColor = true;
            this.M101.CheckedChanged += new System.EventHandler(this.M101_CheckedChanged);
            // 
            // M102
            // 
            this.M102.Appearance = System.Windows.Forms.Appearance.Button;
            this.M102.Checked = true;
            this.M102.CheckState = System.Windows.Forms.CheckState.Checked;
            this.M102.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.M102.FlatAppearance.BorderSize = 0;
            this.M102.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.M102.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.M102.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.M102.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.M102.Image = JalriMex.AI.Properties.Resources.btnCheck1;
            this.M102.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M102.Location = new System.Drawing.Point(326, 60);
            this.M102.Margin = new System.Windows.Forms.Padding(15, 30, 0, 0);
            this.M102.Name = "M102";
            this.M102.Size = new System.Drawing.Size(130, 36);
            this.M102.TabIndex = 0;
            this.M102.TabStop = false;
            this.M102.Text = "起重识别";
            this.M102.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.M102.UseVisualStyleBackColor = true;
            this.M102.CheckedChanged += new System.EventHandler(this.M102_CheckedChanged);
            // 
            // M118
            // 
            this.M118.Appearance = System.Windows.Forms.Appearance.Button;
            this.M118.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.M118.FlatAppearance.BorderSize = 0;
            this.M118.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.M118.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.M118.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.M118.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.M118.Image = JalriMex.AI.Properties.Resources.btnCheck2;
            this.M118.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M118.Location = new System.Drawing.Point(478, 60);
            this.M118.Margin = new System.Windows.Forms.Padding(15, 30, 0, 0);
            this.M118.Name = "M118";
            this.M118.Size = new System.Drawing.Size(198, 36);
            this.M118.TabIndex = 19;
            this.M118.TabStop = false;
            this.M118.Text = "手动查询时不自动识别";
            this.M118.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.M118.UseVisualStyleBackColor = true;
            this.M118.CheckedChanged += new System.EventHandler(this.M118_CheckedChanged);
            // 
            // M119
            // 
            this.M119.Appearance = System.Windows.Forms.Appearance.Button;
            this.M119.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.M119.FlatAppearance.BorderSize = 0;
            this.M119.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.M119.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.M119.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.M119.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.M119.Image = JalriMex.AI.Properties.Resources.btnCheck2;
            this.M119.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M119.Location = new System.Drawing.Point(682, 60);
            this.M119.Margin = new System.Windows.Forms.Padding(15, 30, 0, 0);
            this.M119.Name = "M119";
            this.M119.Size = new System.Drawing.Size(222, 36);
            this.M119.TabIndex = 20;
            this.M119.TabStop = false;
            this.M119.Text = "商品称重前未清零禁止销售";
            this.M119.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.M119.UseVisualStyleBackColor = true;
            this.M119.CheckedChanged += new System.EventHandler(this.M119_CheckedChanged);
            // 
            // M136
            // 
            this.M136.Appearance = System.Windows.Forms.Appearance.Button;
            this.M136.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.M136.FlatAppearance.BorderSize = 0;
            this.M136.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.M136.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.M136.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.M136.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.M136.Image = JalriMex.AI.Properties.Resources.btnCheck2;
            this.M136.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.M136.Location = new System.Drawing.Point(910, 60);
            this.M136.Margin = new System.Windows.Forms.Padding(15, 30, 0, 0);
            this.M136.Name = "M136";
            this.M136.Size = new System.Drawing.Size(179, 36);
            this.M136.TabIndex = 25;
            this.M136.TabStop = false;
            this.M136.Text = "重量无变化禁止销售";
            this.M136.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.M136.UseVisualStyleBackColor = true;
            this.M136.CheckedChanged += new System.EventHandler(this.M136_CheckedChanged);
            // 
            // M104
            // 
            this.M104.BackColor = System.Drawing.Color.White;
            this.M104.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M104.BackgroundImage")));
            this.M104.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M104.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.M104.Location = new System.Drawing.Point(120, 126);
            this.M104.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M104.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.M104.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.M104.Name = "M104";
            this.M104.Size = new System.Drawing.Size(142, 36);
            this.M104.TabIndex = 0;
            this.M104.TabStop = false;
            this.M104.Value = new decimal(new int[] { 3, 0, 0, 131072 });
            this.M104.NumericValueChanged += new NumericUpDownEx.TextBoxChangedHandle(this.M104_NumericValueChanged);
            // 
            // M106
            // 
            this.M106.BackColor = System.Drawing.Color.White;
            this.M106.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M106.BackgroundImage")));
            this.M106.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M106.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.M106.Location = new System.Drawing.Point(392, 126);
            this.M106.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M106.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.M106.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.M106.Name = "M106";
            this.M106.Size = new System.Drawing.Size(142, 36);
            this.M106.TabIndex = 0;
            this.M106.TabStop = false;
            this.M106.Value = new decimal(new int[] { 6, 0, 0, 196608 });
            this.M106.NumericValueChanged += new NumericUpDownEx.TextBoxChangedHandle(this.M106_NumericValueChanged);
            // 
            // M130
            // 
            this.M130.Location = new System.Drawing.Point(544, 126);
            this.M130.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M130.Name = "M130";
            this.M130.Size = new System.Drawing.Size(110, 36);
            this.M130.TabIndex = 13;
            this.M130.Text = "单位";
            this.M130.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.M130.DoubleClick += new System.EventHandler(this.M130_DoubleClick);
            // 
            // M131
            // 
            this.M131.BackColor = System.Drawing.Color.White;
            this.M131.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M131.BackgroundImage")));
            this.M131.Items = null;
            this.M131.Location = new System.Drawing.Point(664, 126);
            this.M131.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M131.Name = "M131";
            this.M131.Size = new System.Drawing.Size(142, 36);
            this.M131.TabIndex = 14;
            this.M131.Value = "";
            this.M131.TextValueChanged += new DropDownList.TextBoxChangedHandle(this.M131_TextValueChanged);
            // 
            // M132
            // 
            this.M132.Location = new System.Drawing.Point(816, 126);
            this.M132.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M132.Name = "M132";
            this.M132.Size = new System.Drawing.Size(110, 36);
            this.M132.TabIndex = 21;
            this.M132.Text = "显示单位";
            this.M132.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.M132.Visible = false;
            // 
            // M133
            // 
            this.M133.BackColor = System.Drawing.Color.White;
            this.M133.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M133.BackgroundImage")));
            this.M133.Items = null;
            this.M133.Location = new System.Drawing.Point(936, 126);
            this.M133.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M133.Name = "M133";
            this.M133.Size = new System.Drawing.Size(142, 36);
            this.M133.TabIndex = 22;
            this.M133.Value = "";
            this.M133.Visible = false;
            this.M133.TextValueChanged += new DropDownList.TextBoxChangedHandle(this.M133_TextValueChanged);
            // 
            // M134
            // 
            this.M134.BackColor = System.Drawing.Color.White;
            this.M134.Location = new System.Drawing.Point(1088, 126);
            this.M134.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M134.Name = "M134";
            this.M134.Size = new System.Drawing.Size(0, 36);
            this.M134.TabIndex = 23;
            // 
            // M135
            // 
            this.M135.ForeColor = System.Drawing.Color.Red;
            this.M135.Location = new System.Drawing.Point(665, 162);
            this.M135.Margin = new System.Windows.Forms.Padding(665, 0, 0, 0);
            this.M135.Name = "M135";
            this.M135.Size = new System.Drawing.Size(415, 20);
            this.M135.TabIndex = 24;
            this.M135.Text = "注：本秤为公斤秤，调整单位显示后果自负。";
            this.M135.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M107
            // 
            this.M107.Location = new System.Drawing.Point(10, 192);
            this.M107.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M107.Name = "M107";
            this.M107.Size = new System.Drawing.Size(100, 36);
            this.M107.TabIndex = 0;
            this.M107.Text = "识别置信度";
            this.M107.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M108
            // 
            this.M108.BackColor = System.Drawing.Color.White;
            this.M108.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M108.BackgroundImage")));
            this.M108.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M108.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.M108.Location = new System.Drawing.Point(120, 192);
            this.M108.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M108.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.M108.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.M108.Name = "M108";
            this.M108.Size = new System.Drawing.Size(142, 36);
            this.M108.TabIndex = 0;
            this.M108.TabStop = false;
            this.M108.Value = new decimal(new int[] { 60, 0, 0, 131072 });
            this.M108.NumericValueChanged += new NumericUpDownEx.TextBoxChangedHandle(this.M108_NumericValueChanged);
            // 
            // M109
            // 
            this.M109.Location = new System.Drawing.Point(272, 192);
            this.M109.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M109.Name = "M109";
            this.M109.Size = new System.Drawing.Size(110, 36);
            this.M109.TabIndex = 0;
            this.M109.Text = "识别置信度差值";
            this.M109.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M110
            // 
            this.M110.BackColor = System.Drawing.Color.White;
            this.M110.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M110.BackgroundImage")));
            this.M110.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M110.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.M110.Location = new System.Drawing.Point(392, 192);
            this.M110.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M110.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.M110.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.M110.Name = "M110";
            this.M110.Size = new System.Drawing.Size(142, 36);
            this.M110.TabIndex = 1;
            this.M110.TabStop = false;
            this.M110.Value = new decimal(new int[] { 10, 0, 0, 131072 });
            this.M110.NumericValueChanged += new NumericUpDownEx.TextBoxChangedHandle(this.M110_NumericValueChanged);
            // 
            // M112
            // 
            this.M112.Location = new System.Drawing.Point(544, 192);
            this.M112.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M112.Name = "M112";
            this.M112.Size = new System.Drawing.Size(110, 36);
            this.M112.TabIndex = 2;
            this.M112.Text = "起重识别置信度";
            this.M112.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M113
            // 
            this.M113.BackColor = System.Drawing.Color.White;
            this.M113.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M113.BackgroundImage")));
            this.M113.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.M113.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.M113.Location = new System.Drawing.Point(664, 192);
            this.M113.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M113.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.M113.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.M113.Name = "M113";
            this.M113.Size = new System.Drawing.Size(142, 36);
            this.M113.TabIndex = 3;
            this.M113.TabStop = false;
            this.M113.Value = new decimal(new int[] { 60, 0, 0, 131072 });
            this.M113.NumericValueChanged += new NumericUpDownEx.TextBoxChangedHandle(this.M113_NumericValueChanged);
            // 
            // M117
            // 
            this.M117.BackColor = System.Drawing.Color.White;
            this.M117.Location = new System.Drawing.Point(816, 192);
            this.M117.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.M117.Name = "M117";
            this.M117.Size = new System.Drawing.Size(283, 36);
            this.M117.TabIndex = 4;
            // 
            // M125
            // 
            this.M125.Location = new System.Drawing.Point(10, 258);
            this.M125.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M125.Name = "M125";
            this.M125.Size = new System.Drawing.Size(100, 36);
            this.M125.TabIndex = 18;
            this.M125.Text = "电子秤品牌";
            this.M125.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M126
            // 
            this.M126.BackColor = System.Drawing.Color.White;
            this.M126.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M126.BackgroundImage")));
            this.M126.Items = null;
            this.M126.Location = new System.Drawing.Point(120, 258);
            this.M126.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M126.Name = "M126";
            this.M126.Size = new System.Drawing.Size(142, 36);
            this.M126.TabIndex = 17;
            this.M126.Value = "";
            this.M126.TextValueChanged += new DropDownList.TextBoxChangedHandle(this.M126_Click);
            // 
            // M114
            // 
            this.M114.Location = new System.Drawing.Point(272, 258);
            this.M114.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M114.Name = "M114";
            this.M114.Size = new System.Drawing.Size(110, 36);
            this.M114.TabIndex = 5;
            this.M114.Text = "电子秤端口";
            this.M114.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M115
            // 
            this.M115.BackColor = System.Drawing.Color.White;
            this.M115.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M115.BackgroundImage")));
            this.M115.Items = null;
            this.M115.Location = new System.Drawing.Point(392, 258);
            this.M115.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M115.Name = "M115";
            this.M115.Size = new System.Drawing.Size(142, 36);
            this.M115.TabIndex = 0;
            this.M115.Value = "";
            this.M115.TextValueChanged += new DropDownList.TextBoxChangedHandle(this.M115_Click);
            // 
            // M220
            // 
            this.M220.Location = new System.Drawing.Point(544, 258);
            this.M220.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M220.Name = "M220";
            this.M220.Size = new System.Drawing.Size(110, 36);
            this.M220.TabIndex = 0;
            this.M220.Text = "摄像头选择";
            this.M220.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M221
            // 
            this.M221.BackColor = System.Drawing.Color.White;
            this.M221.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M221.BackgroundImage")));
            this.M221.Items = null;
            this.M221.Location = new System.Drawing.Point(664, 258);
            this.M221.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M221.Name = "M221";
            this.M221.Size = new System.Drawing.Size(142, 36);
            this.M221.TabIndex = 0;
            this.M221.Value = "";
            this.M221.TextValueChanged += new DropDownList.TextBoxChangedHandle(this.M221_Click);
            // 
            // M123
            // 
            this.M123.Location = new System.Drawing.Point(816, 258);
            this.M123.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M123.Name = "M123";
            this.M123.Size = new System.Drawing.Size(110, 36);
            this.M123.TabIndex = 13;
            this.M123.Text = "销售商品语音";
            this.M123.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M124
            // 
            this.M124.BackColor = System.Drawing.Color.White;
            this.M124.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("M124.BackgroundImage")));
            this.M124.Items = null;
            this.M124.Location = new System.Drawing.Point(936, 258);
            this.M124.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M124.Name = "M124";
            this.M124.Size = new System.Drawing.Size(142, 36);
            this.M124.TabIndex = 14;
            this.M124.Value = "";
            this.M124.TextValueChanged += new DropDownList.TextBoxChangedHandle(this.M124_TextValueChanged);
            // 
            // M2
            // 
            this.M2.Controls.Add(this.M200);
            this.M2.Location = new System.Drawing.Point(10, 324);
            this.M2.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M2.Name = "M2";
            this.M2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.M2.Size = new System.Drawing.Size(1070, 20);
            this.M2.TabIndex = 8;
            this.M2.Text = "数据设置";
            this.M2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M200
            // 
            this.M200.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.M200.Location = new System.Drawing.Point(0, 2);
            this.M200.Name = "M200";
            this.M200.Size = new System.Drawing.Size(5, 16);
            this.M200.TabIndex = 0;
            // 
            // M201
            // 
            this.M201.Location = new System.Drawing.Point(10, 374);
            this.M201.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M201.Name = "M201";
            this.M201.Size = new System.Drawing.Size(110, 36);
            this.M201.TabIndex = 0;
            this.M201.Text = "管理AI数据";
            this.M201.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M202
            // 
            this.M202.BackColor = System.Drawing.Color.White;
            this.M202.ForeColor = System.Drawing.Color.White;
            this.M202.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M202.Location = new System.Drawing.Point(130, 374);
            this.M202.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M202.Name = "M202";
            this.M202.Size = new System.Drawing.Size(88, 36);
            this.M202.TabIndex = 0;
            this.M202.Text = "管理";
            this.M202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M202.Click += new System.EventHandler(this.M202_Click);
            // 
            // M203
            // 
            this.M203.Location = new System.Drawing.Point(228, 374);
            this.M203.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M203.Name = "M203";
            this.M203.Size = new System.Drawing.Size(154, 36);
            this.M203.TabIndex = 0;
            this.M203.Text = "下载AI数据";
            this.M203.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M204
            // 
            this.M204.BackColor = System.Drawing.Color.White;
            this.M204.ForeColor = System.Drawing.Color.White;
            this.M204.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M204.Location = new System.Drawing.Point(392, 374);
            this.M204.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M204.Name = "M204";
            this.M204.Size = new System.Drawing.Size(88, 36);
            this.M204.TabIndex = 0;
            this.M204.Text = "下载";
            this.M204.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M204.Click += new System.EventHandler(this.M204_Click);
            // 
            // M205
            // 
            this.M205.Location = new System.Drawing.Point(490, 374);
            this.M205.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M205.Name = "M205";
            this.M205.Size = new System.Drawing.Size(164, 36);
            this.M205.TabIndex = 0;
            this.M205.Text = "同步已学习AI秤IP";
            this.M205.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M206
            // 
            this.M206.Controls.Add(this.M2061);
            this.M206.Image = JalriMex.AI.Properties.Resources.btnText;
            this.M206.Location = new System.Drawing.Point(664, 374);
            this.M206.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M206.Name = "M206";
            this.M206.Padding = new System.Windows.Forms.Padding(1);
            this.M206.Size = new System.Drawing.Size(142, 36);
            this.M206.TabIndex = 0;
            // 
            // M2061
            // 
            this.M2061.BackColor = System.Drawing.Color.White;
            this.M2061.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.M2061.Location = new System.Drawing.Point(1, 8);
            this.M2061.Name = "M2061";
            this.M2061.Size = new System.Drawing.Size(140, 19);
            this.M2061.TabIndex = 0;
            this.M2061.TabStop = false;
            this.M2061.TextChanged += new System.EventHandler(this.M2061_TextChanged);
            // 
            // M207
            // 
            this.M207.BackColor = System.Drawing.Color.White;
            this.M207.ForeColor = System.Drawing.Color.White;
            this.M207.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M207.Location = new System.Drawing.Point(816, 374);
            this.M207.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M207.Name = "M207";
            this.M207.Size = new System.Drawing.Size(88, 36);
            this.M207.TabIndex = 0;
            this.M207.Text = "同步";
            this.M207.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M207.Click += new System.EventHandler(this.M207_Click);
            // 
            // M216
            // 
            this.M216.BackColor = System.Drawing.Color.White;
            this.M216.Location = new System.Drawing.Point(914, 374);
            this.M216.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M216.Name = "M216";
            this.M216.Size = new System.Drawing.Size(185, 36);
            this.M216.TabIndex = 0;
            // 
            // M208
            // 
            this.M208.Location = new System.Drawing.Point(10, 440);
            this.M208.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M208.Name = "M208";
            this.M208.Size = new System.Drawing.Size(110, 36);
            this.M208.TabIndex = 0;
            this.M208.Text = "AI识别区域";
            this.M208.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M209
            // 
            this.M209.BackColor = System.Drawing.Color.White;
            this.M209.ForeColor = System.Drawing.Color.White;
            this.M209.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M209.Location = new System.Drawing.Point(130, 440);
            this.M209.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M209.Name = "M209";
            this.M209.Size = new System.Drawing.Size(88, 36);
            this.M209.TabIndex = 0;
            this.M209.Text = "设置";
            this.M209.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M209.Click += new System.EventHandler(this.M209_Click);
            // 
            // M210
            // 
            this.M210.Location = new System.Drawing.Point(228, 440);
            this.M210.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M210.Name = "M210";
            this.M210.Size = new System.Drawing.Size(154, 36);
            this.M210.TabIndex = 0;
            this.M210.Text = "重新AI学习";
            this.M210.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M211
            // 
            this.M211.BackColor = System.Drawing.Color.White;
            this.M211.ForeColor = System.Drawing.Color.White;
            this.M211.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M211.Location = new System.Drawing.Point(392, 440);
            this.M211.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M211.Name = "M211";
            this.M211.Size = new System.Drawing.Size(88, 36);
            this.M211.TabIndex = 0;
            this.M211.Text = "学习";
            this.M211.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M211.Click += new System.EventHandler(this.M211_Click);
            // 
            // M218
            // 
            this.M218.Location = new System.Drawing.Point(490, 440);
            this.M218.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M218.Name = "M218";
            this.M218.Size = new System.Drawing.Size(164, 36);
            this.M218.TabIndex = 0;
            this.M218.Text = "添加不学习商品";
            this.M218.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M219
            // 
            this.M219.BackColor = System.Drawing.Color.White;
            this.M219.ForeColor = System.Drawing.Color.White;
            this.M219.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M219.Location = new System.Drawing.Point(664, 440);
            this.M219.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M219.Name = "M219";
            this.M219.Size = new System.Drawing.Size(88, 36);
            this.M219.TabIndex = 0;
            this.M219.Text = "添加";
            this.M219.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M219.Click += new System.EventHandler(this.M219_Click);
            // 
            // M217
            // 
            this.M217.BackColor = System.Drawing.Color.White;
            this.M217.Location = new System.Drawing.Point(762, 440);
            this.M217.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M217.Name = "M217";
            this.M217.Size = new System.Drawing.Size(337, 36);
            this.M217.TabIndex = 0;
            // 
            // M212
            // 
            this.M212.Location = new System.Drawing.Point(10, 506);
            this.M212.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M212.Name = "M212";
            this.M212.Size = new System.Drawing.Size(110, 36);
            this.M212.TabIndex = 0;
            this.M212.Text = "备份AI数据";
            this.M212.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M213
            // 
            this.M213.BackColor = System.Drawing.Color.White;
            this.M213.ForeColor = System.Drawing.Color.White;
            this.M213.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M213.Location = new System.Drawing.Point(130, 506);
            this.M213.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M213.Name = "M213";
            this.M213.Size = new System.Drawing.Size(88, 36);
            this.M213.TabIndex = 0;
            this.M213.Text = "备份";
            this.M213.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M213.Click += new System.EventHandler(this.M213_Click);
            // 
            // M214
            // 
            this.M214.Location = new System.Drawing.Point(228, 506);
            this.M214.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M214.Name = "M214";
            this.M214.Size = new System.Drawing.Size(154, 36);
            this.M214.TabIndex = 0;
            this.M214.Text = "还原AI数据";
            this.M214.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M215
            // 
            this.M215.BackColor = System.Drawing.Color.White;
            this.M215.ForeColor = System.Drawing.Color.White;
            this.M215.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M215.Location = new System.Drawing.Point(392, 506);
            this.M215.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M215.Name = "M215";
            this.M215.Size = new System.Drawing.Size(88, 36);
            this.M215.TabIndex = 0;
            this.M215.Text = "还原";
            this.M215.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M215.Click += new System.EventHandler(this.M215_Click);
            // 
            // M3
            // 
            this.M3.Controls.Add(this.M300);
            this.M3.Location = new System.Drawing.Point(10, 572);
            this.M3.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M3.Name = "M3";
            this.M3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.M3.Size = new System.Drawing.Size(1070, 20);
            this.M3.TabIndex = 0;
            this.M3.Text = "系统设置";
            this.M3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // M300
            // 
            this.M300.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.M300.Location = new System.Drawing.Point(0, 2);
            this.M300.Name = "M300";
            this.M300.Size = new System.Drawing.Size(5, 16);
            this.M300.TabIndex = 0;
            // 
            // M301
            // 
            this.M301.Location = new System.Drawing.Point(10, 622);
            this.M301.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M301.Name = "M301";
            this.M301.Size = new System.Drawing.Size(110, 36);
            this.M301.TabIndex = 0;
            this.M301.Text = "升级AI算法";
            this.M301.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M302
            // 
            this.M302.BackColor = System.Drawing.Color.White;
            this.M302.ForeColor = System.Drawing.Color.White;
            this.M302.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M302.Location = new System.Drawing.Point(130, 622);
            this.M302.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M302.Name = "M302";
            this.M302.Size = new System.Drawing.Size(88, 36);
            this.M302.TabIndex = 0;
            this.M302.Text = "升级";
            this.M302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M302.Click += new System.EventHandler(this.M302_Click);
            // 
            // M305
            // 
            this.M305.Location = new System.Drawing.Point(228, 622);
            this.M305.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M305.Name = "M305";
            this.M305.Size = new System.Drawing.Size(154, 36);
            this.M305.TabIndex = 15;
            this.M305.Text = "重新激活AI";
            this.M305.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M306
            // 
            this.M306.BackColor = System.Drawing.Color.White;
            this.M306.ForeColor = System.Drawing.Color.White;
            this.M306.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M306.Location = new System.Drawing.Point(392, 622);
            this.M306.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M306.Name = "M306";
            this.M306.Size = new System.Drawing.Size(88, 36);
            this.M306.TabIndex = 16;
            this.M306.Text = "激活";
            this.M306.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M306.Click += new System.EventHandler(this.M306_Click);
            // 
            // M303
            // 
            this.M303.Location = new System.Drawing.Point(490, 622);
            this.M303.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M303.Name = "M303";
            this.M303.Size = new System.Drawing.Size(164, 36);
            this.M303.TabIndex = 11;
            this.M303.Text = "操作AI日志";
            this.M303.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M304
            // 
            this.M304.BackColor = System.Drawing.Color.White;
            this.M304.ForeColor = System.Drawing.Color.White;
            this.M304.Image = JalriMex.AI.Properties.Resources.btnRound1;
            this.M304.Location = new System.Drawing.Point(664, 622);
            this.M304.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.M304.Name = "M304";
            this.M304.Size = new System.Drawing.Size(88, 36);
            this.M304.TabIndex = 12;
            this.M304.Text = "日志";
            this.M304.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.M304.Click += new System.EventHandler(this.M304_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblVersion.Location = new System.Drawing.Point(0, 0);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(10, 30, 0, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(1100, 680);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "AI版本：V3.5.3.9.5";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // FrmParameter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.M);
            this.Controls.Add(this.lblVersion);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmParameter";
            this.Text = "FrmParameter";
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.M.ResumeLayout(false);
            this.M1.ResumeLayout(false);
            this.M2.ResumeLayout(false);
            this.M206.ResumeLayout(false);
            this.M206.PerformLayout();
            this.M3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox M101;
        private System.Windows.Forms.CheckBox M102;
        private System.Windows.Forms.Label M103;
        private System.Windows.Forms.Label M105;
        private NumericUpDownEx M104;
        private System.Windows.Forms.Panel M;
        private NumericUpDownEx M106;
        private System.Windows.Forms.Label M107;
        private NumericUpDownEx M108;
        private System.Windows.Forms.Label M109;
        private NumericUpDownEx M110;
        private System.Windows.Forms.Label M112;
        private NumericUpDownEx M113;
        private System.Windows.Forms.Label M117;
        private System.Windows.Forms.Label M114;
        private System.Windows.Forms.Label M1;
        private System.Windows.Forms.Label M100;
        private System.Windows.Forms.Label M2;
        private System.Windows.Forms.Label M200;
        private System.Windows.Forms.Label M205;
        private System.Windows.Forms.Label M206;
        private System.Windows.Forms.TextBox M2061;
        private System.Windows.Forms.Label M207;
        private System.Windows.Forms.Label M202;
        private System.Windows.Forms.Label M201;
        private System.Windows.Forms.Label M203;
        private System.Windows.Forms.Label M204;
        private System.Windows.Forms.Label M208;
        private System.Windows.Forms.Label M209;
        private System.Windows.Forms.Label M216;
        private System.Windows.Forms.Label M210;
        private System.Windows.Forms.Label M211;
        private System.Windows.Forms.Label M217;
        private System.Windows.Forms.Label M212;
        private System.Windows.Forms.Label M213;
        private System.Windows.Forms.Label M214;
        private System.Windows.Forms.Label M215;
        private System.Windows.Forms.Label M301;
        private System.Windows.Forms.Label M302;
        private System.Windows.Forms.Label M3;
        private System.Windows.Forms.Label M300;
        private System.Windows.Forms.Label M218;
        private System.Windows.Forms.Label M219;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.CheckBox M122;
        private System.Windows.Forms.Label M220;
        private System.Windows.Forms.Label M303;
        private System.Windows.Forms.Label M304;
        private DropDownList M115;
        private DropDownList M221;
        private System.Windows.Forms.Label M123;
        private DropDownList M124;
        private System.Windows.Forms.Label M130;
        private DropDownList M131;
        private System.Windows.Forms.Label M305;
        private System.Windows.Forms.Label M306;
        private System.Windows.Forms.Label M125;
        private DropDownList M126;
        private System.Windows.Forms.CheckBox M118;
        private System.Windows.Forms.CheckBox M119;
        private System.Windows.Forms.Label M132;
        private DropDownList M133;
        private System.Windows.Forms.Label M134;
        private System.Windows.Forms.Label M135;
        private System.Windows.Forms.CheckBox M136;
    }
}
