namespace UI
{
    partial class FrmSettingLayoutFunc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.panel5 = new System.Windows.Forms.Panel();
            this.keyboard = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.xLabel15 = new Utility.XLabel();
            this.xLabel3 = new Utility.XLabel();
            this.xPanel4 = new Utility.XPanel();
            this.txt_sl_Val = new System.Windows.Forms.TextBox();
            this.btn_sl_Up = new System.Windows.Forms.Label();
            this.btn_sl_Down = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.xPanel7 = new Utility.XPanel();
            this.txt_fontsize_Val = new System.Windows.Forms.TextBox();
            this.btn_fontsize_up = new System.Windows.Forms.Label();
            this.btn_fontsize_down = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.xPanel5 = new Utility.XPanel();
            this.xLabel2 = new Utility.XLabel();
            this.xPanel6 = new Utility.XPanel();
            this.txt_margin_Val = new System.Windows.Forms.TextBox();
            this.btn_margin_up = new System.Windows.Forms.Label();
            this.btn_margin_down = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xLabel11 = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.xPanel2 = new Utility.XPanel();
            this.xFlowLayoutPanel1 = new Utility.XFlowLayoutPanel();
            this.label_more = new System.Windows.Forms.Label();
            this.xLabel1 = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel5.Controls.Add(this.keyboard);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.xLabel1);
            this.panel5.Font = new System.Drawing.Font("宋体", 16F);
            this.panel5.Location = new System.Drawing.Point(0, 50);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1296, 664);
            this.panel5.TabIndex = 2;
            // 
            // keyboard
            // 
            this.keyboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard_sx;
            this.keyboard.Location = new System.Drawing.Point(1231, 613);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 25;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.container);
            this.panel2.Controls.Add(this.xLabel15);
            this.panel2.Controls.Add(this.xLabel3);
            this.panel2.Controls.Add(this.xPanel4);
            this.panel2.Controls.Add(this.xPanel7);
            this.panel2.Controls.Add(this.xPanel5);
            this.panel2.Controls.Add(this.xLabel2);
            this.panel2.Controls.Add(this.xPanel6);
            this.panel2.Location = new System.Drawing.Point(451, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(830, 588);
            this.panel2.TabIndex = 3;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 392);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 22);
            this.label1.TabIndex = 19;
            this.label1.Text = " ";
            // 
            // container
            // 
            this.container.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.container.AutoScroll = true; //scroll
            this.container.Location = new System.Drawing.Point(205, 54);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(592, 531);
            this.container.TabIndex = 18;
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
            this.xLabel15.Location = new System.Drawing.Point(19, 15);
            this.xLabel15.Name = "xLabel15";
            this.xLabel15.Size = new System.Drawing.Size(58, 21);
            this.xLabel15.TabIndex = 13;
            this.xLabel15.Text = "功能数";
            this.xLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.xLabel3.Location = new System.Drawing.Point(19, 229);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(42, 21);
            this.xLabel3.TabIndex = 17;
            this.xLabel3.Text = "字号";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel4._Radius = 5;
            this.xPanel4.Controls.Add(this.txt_sl_Val);
            this.xPanel4.Controls.Add(this.btn_sl_Up);
            this.xPanel4.Controls.Add(this.btn_sl_Down);
            this.xPanel4.Controls.Add(this.label17);
            this.xPanel4.Controls.Add(this.label16);
            this.xPanel4.Location = new System.Drawing.Point(23, 48);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(152, 40);
            this.xPanel4.TabIndex = 11;
            // 
            // txt_sl_Val
            // 
            this.txt_sl_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_sl_Val.Enabled = false;
            this.txt_sl_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_sl_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_sl_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_sl_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_sl_Val.Name = "txt_sl_Val";
            this.txt_sl_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_sl_Val.TabIndex = 13;
            this.txt_sl_Val.Text = "8";
            this.txt_sl_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_sl_Val.Leave += new System.EventHandler(this.txt_sl_Val_Leave);
            // 
            // btn_sl_Up
            // 
            this.btn_sl_Up.BackColor = System.Drawing.Color.Transparent;
            this.btn_sl_Up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_sl_Up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_sl_Up.Location = new System.Drawing.Point(111, 1);
            this.btn_sl_Up.Name = "btn_sl_Up";
            this.btn_sl_Up.Size = new System.Drawing.Size(40, 38);
            this.btn_sl_Up.TabIndex = 12;
            this.btn_sl_Up.Click += new System.EventHandler(this.btn_sl_Click);
            // 
            // btn_sl_Down
            // 
            this.btn_sl_Down.BackColor = System.Drawing.Color.Transparent;
            this.btn_sl_Down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_sl_Down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_sl_Down.Location = new System.Drawing.Point(2, 1);
            this.btn_sl_Down.Name = "btn_sl_Down";
            this.btn_sl_Down.Size = new System.Drawing.Size(40, 38);
            this.btn_sl_Down.TabIndex = 12;
            this.btn_sl_Down.Click += new System.EventHandler(this.btn_sl_Click);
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
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel7._Radius = 5;
            this.xPanel7.Controls.Add(this.txt_fontsize_Val);
            this.xPanel7.Controls.Add(this.btn_fontsize_up);
            this.xPanel7.Controls.Add(this.btn_fontsize_down);
            this.xPanel7.Controls.Add(this.label7);
            this.xPanel7.Controls.Add(this.label8);
            this.xPanel7.Location = new System.Drawing.Point(23, 262);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(152, 40);
            this.xPanel7.TabIndex = 16;
            // 
            // txt_fontsize_Val
            // 
            this.txt_fontsize_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_fontsize_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_fontsize_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_fontsize_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_fontsize_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_fontsize_Val.Name = "txt_fontsize_Val";
            this.txt_fontsize_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_fontsize_Val.TabIndex = 13;
            this.txt_fontsize_Val.Text = "16";
            this.txt_fontsize_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_fontsize_Val.Leave += new System.EventHandler(this.txt_fontsize_Val_Leave);
            // 
            // btn_fontsize_up
            // 
            this.btn_fontsize_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_fontsize_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_fontsize_up.Location = new System.Drawing.Point(111, 1);
            this.btn_fontsize_up.Name = "btn_fontsize_up";
            this.btn_fontsize_up.Size = new System.Drawing.Size(40, 38);
            this.btn_fontsize_up.TabIndex = 12;
            this.btn_fontsize_up.Click += new System.EventHandler(this.btn_fontsize_Click);
            // 
            // btn_fontsize_down
            // 
            this.btn_fontsize_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_fontsize_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_fontsize_down.Location = new System.Drawing.Point(2, 1);
            this.btn_fontsize_down.Name = "btn_fontsize_down";
            this.btn_fontsize_down.Size = new System.Drawing.Size(40, 38);
            this.btn_fontsize_down.TabIndex = 12;
            this.btn_fontsize_down.Click += new System.EventHandler(this.btn_fontsize_Click);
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
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Border = 0;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.xPanel5._Radius = 15;
            this.xPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Location = new System.Drawing.Point(198, 0);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(1, 588);
            this.xPanel5.TabIndex = 12;
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.Transparent;
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel2._Radius = 15;
            this.xLabel2.AutoSize = true;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel2.Location = new System.Drawing.Point(19, 122);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(58, 21);
            this.xLabel2.TabIndex = 15;
            this.xLabel2.Text = "框间距";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel6._Radius = 5;
            this.xPanel6.Controls.Add(this.txt_margin_Val);
            this.xPanel6.Controls.Add(this.btn_margin_up);
            this.xPanel6.Controls.Add(this.btn_margin_down);
            this.xPanel6.Controls.Add(this.label3);
            this.xPanel6.Controls.Add(this.label4);
            this.xPanel6.Location = new System.Drawing.Point(23, 155);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(152, 40);
            this.xPanel6.TabIndex = 14;
            // 
            // txt_margin_Val
            // 
            this.txt_margin_Val.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_margin_Val.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_margin_Val.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_margin_Val.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_margin_Val.Location = new System.Drawing.Point(50, 9);
            this.txt_margin_Val.Name = "txt_margin_Val";
            this.txt_margin_Val.Size = new System.Drawing.Size(54, 22);
            this.txt_margin_Val.TabIndex = 13;
            this.txt_margin_Val.Text = "5";
            this.txt_margin_Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_margin_Val.Leave += new System.EventHandler(this.txt_margin_Val_Leave);
            // 
            // btn_margin_up
            // 
            this.btn_margin_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_margin_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_margin_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_margin_up.Location = new System.Drawing.Point(111, 1);
            this.btn_margin_up.Name = "btn_margin_up";
            this.btn_margin_up.Size = new System.Drawing.Size(40, 38);
            this.btn_margin_up.TabIndex = 12;
            this.btn_margin_up.Click += new System.EventHandler(this.btn_margin_Click);
            // 
            // btn_margin_down
            // 
            this.btn_margin_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_margin_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_margin_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_margin_down.Location = new System.Drawing.Point(2, 1);
            this.btn_margin_down.Name = "btn_margin_down";
            this.btn_margin_down.Size = new System.Drawing.Size(40, 38);
            this.btn_margin_down.TabIndex = 12;
            this.btn_margin_down.Click += new System.EventHandler(this.btn_margin_Click);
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
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.xLabel11);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Location = new System.Drawing.Point(13, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(429, 588);
            this.panel1.TabIndex = 1;
            // 
            // xLabel11
            // 
            this.xLabel11._BackColor = System.Drawing.Color.White;
            this.xLabel11._Border = 0;
            this.xLabel11._BorderColor = System.Drawing.Color.White;
            this.xLabel11._ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.xLabel11._Radius = 15;
            this.xLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.xLabel11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel11.Location = new System.Drawing.Point(4, 566);
            this.xLabel11.Name = "xLabel11";
            this.xLabel11.Size = new System.Drawing.Size(424, 21);
            this.xLabel11.TabIndex = 4;
            this.xLabel11.Text = "(注: 预览为等比例缩略效果，实际效果以设置的尺寸为准)";
            this.xLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Black;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.Black;
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.xPanel2);
            this.xPanel1.Location = new System.Drawing.Point(187, 6);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(76, 555);
            this.xPanel1.TabIndex = 0;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 15;
            this.xPanel2.Controls.Add(this.xFlowLayoutPanel1);
            this.xPanel2.Controls.Add(this.label_more);
            this.xPanel2.Font = new System.Drawing.Font("宋体", 9F);
            this.xPanel2.Location = new System.Drawing.Point(3, 5);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(70, 545);
            this.xPanel2.TabIndex = 1;
            // 
            // xFlowLayoutPanel1
            // 
            this.xFlowLayoutPanel1._BackColor = System.Drawing.Color.White;
            this.xFlowLayoutPanel1._Border = 0;
            this.xFlowLayoutPanel1._BorderColor = System.Drawing.Color.White;
            this.xFlowLayoutPanel1._Radius = 15;
            this.xFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xFlowLayoutPanel1.Font = new System.Drawing.Font("宋体", 9F);
            this.xFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.xFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.xFlowLayoutPanel1.Name = "xFlowLayoutPanel1";
            this.xFlowLayoutPanel1.Size = new System.Drawing.Size(70, 513);
            this.xFlowLayoutPanel1.TabIndex = 5;
            // 
            // label_more
            // 
            this.label_more.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label_more.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_more.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label_more.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label_more.Location = new System.Drawing.Point(0, 513);
            this.label_more.Name = "label_more";
            this.label_more.Size = new System.Drawing.Size(70, 32);
            this.label_more.TabIndex = 0;
            this.label_more.Text = "更多...";
            this.label_more.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(39, 613);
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
            this.lblTitle.Text = "功能区设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(205, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(592, 47);
            this.flowLayoutPanel1.TabIndex = 20;
            // 
            // FrmSettingLayoutFunc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(1296, 718);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Name = "FrmSettingLayoutFunc";
            this.Text = "FrmSettingLayoutFunc";
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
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
        private Utility.XLabel xLabel11;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.TextBox txt_sl_Val;
        private System.Windows.Forms.Label btn_sl_Up;
        private System.Windows.Forms.Label btn_sl_Down;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private Utility.XLabel xLabel15;
        private Utility.XLabel xLabel3;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.TextBox txt_fontsize_Val;
        private System.Windows.Forms.Label btn_fontsize_up;
        private System.Windows.Forms.Label btn_fontsize_down;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Utility.XLabel xLabel2;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.TextBox txt_margin_Val;
        private System.Windows.Forms.Label btn_margin_up;
        private System.Windows.Forms.Label btn_margin_down;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.FlowLayoutPanel container;
        private Utility.XFlowLayoutPanel xFlowLayoutPanel1;
        private System.Windows.Forms.Label label_more;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label keyboard;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
