namespace UI
{
    partial class FrmSettingLabelDesign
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
            this.xLabel4 = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.xLabel3 = new Utility.XLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.PANEL3 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PANEL2 = new System.Windows.Forms.Panel();
            this.PANEL7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDelete = new Utility.XLabel();
            this.btnAdd = new Utility.XLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.txt_height = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.txt_width = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.txt_bq_mc = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel_prin_set = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel7 = new Utility.XPanel();
            this.lbl_row_count = new Utility.NumericUpDownEx();
            this.label6 = new System.Windows.Forms.Label();
            this.xPanel9 = new Utility.XPanel();
            this.lbl_col_count = new Utility.NumericUpDownEx();
            this.label7 = new System.Windows.Forms.Label();
            this.xPanel10 = new Utility.XPanel();
            this.lbl_row_spacing = new Utility.NumericUpDownEx();
            this.label8 = new System.Windows.Forms.Label();
            this.xPanel16 = new Utility.XPanel();
            this.lbl_column_spacing = new Utility.NumericUpDownEx();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel5 = new Utility.XPanel();
            this.lbl_top_margin = new Utility.NumericUpDownEx();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel6 = new Utility.XPanel();
            this.lbl_bottom_margin = new Utility.NumericUpDownEx();
            this.label5 = new System.Windows.Forms.Label();
            this.xPanel17 = new Utility.XPanel();
            this.lbl_left_margin = new Utility.NumericUpDownEx();
            this.label10 = new System.Windows.Forms.Label();
            this.xPanel18 = new Utility.XPanel();
            this.lbl_right_margin = new Utility.NumericUpDownEx();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel8 = new Utility.XPanel();
            this.lblSize = new Utility.NumericUpDownEx();
            this.label25 = new System.Windows.Forms.Label();
            this.xPanel11 = new Utility.XPanel();
            this.lblX = new Utility.NumericUpDownEx();
            this.label27 = new System.Windows.Forms.Label();
            this.xPanel12 = new Utility.XPanel();
            this.lblY = new Utility.NumericUpDownEx();
            this.label39 = new System.Windows.Forms.Label();
            this.xPanel13 = new Utility.XPanel();
            this.lblHeight = new Utility.NumericUpDownEx();
            this.label45 = new System.Windows.Forms.Label();
            this.xPanel15 = new Utility.XPanel();
            this.lblWidth = new Utility.NumericUpDownEx();
            this.label56 = new System.Windows.Forms.Label();
            this.MOVE_U = new Utility.XPanel();
            this.MOVE_D = new Utility.XPanel();
            this.MOVE_L = new Utility.XPanel();
            this.MOVE_R = new Utility.XPanel();
            this.PanelTextAn = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAlignLeft = new System.Windows.Forms.Panel();
            this.lblAlignMiddlea = new System.Windows.Forms.Panel();
            this.lblAlignRight = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.lblBold = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.xPanel14 = new Utility.XPanel();
            this.lblRotate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.lblBarcode = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.btnImport = new Utility.XLabel();
            this.btnExport = new Utility.XLabel();
            this.btnSave = new Utility.XLabel();
            this.btnEXIT = new System.Windows.Forms.Label();
            this.LINE0 = new System.Windows.Forms.Panel();
            this.lblTITLE = new System.Windows.Forms.Label();
            this.panel6.SuspendLayout();
            this.panel9.SuspendLayout();
            this.PANEL2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel_prin_set.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.xPanel16.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.xPanel17.SuspendLayout();
            this.xPanel18.SuspendLayout();
            this.panel10.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.xPanel11.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.xPanel13.SuspendLayout();
            this.xPanel15.SuspendLayout();
            this.PanelTextAn.SuspendLayout();
            this.xPanel14.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLabel4
            // 
            this.xLabel4._BackColor = System.Drawing.Color.White;
            this.xLabel4._Border = 1;
            this.xLabel4._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel4._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel4._Radius = 8;
            this.xLabel4.BackColor = System.Drawing.Color.White;
            this.xLabel4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel4.ForeColor = System.Drawing.Color.White;
            this.xLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel4.Location = new System.Drawing.Point(243, 10);
            this.xLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(100, 37);
            this.xLabel4.TabIndex = 38;
            this.xLabel4.Text = "返回";
            this.xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel4.Click += new System.EventHandler(this.xLabel4_Click);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.Transparent;
            this.xLabel2._Border = 1;
            this.xLabel2._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel2._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel2._Radius = 8;
            this.xLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel2.BackColor = System.Drawing.Color.White;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = System.Drawing.Color.White;
            this.xLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel2.Location = new System.Drawing.Point(1185, 10);
            this.xLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(100, 37);
            this.xLabel2.TabIndex = 12;
            this.xLabel2.Text = "下载标签";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Visible = false;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Radius = 8;
            this.xLabel1.BackColor = System.Drawing.Color.White;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.White;
            this.xLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel1.Location = new System.Drawing.Point(130, 10);
            this.xLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(100, 37);
            this.xLabel1.TabIndex = 11;
            this.xLabel1.Text = "恢复默认";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // xLabel3
            // 
            this.xLabel3._BackColor = System.Drawing.Color.Transparent;
            this.xLabel3._Border = 1;
            this.xLabel3._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel3._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel3._Radius = 8;
            this.xLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xLabel3.BackColor = System.Drawing.Color.White;
            this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel3.ForeColor = System.Drawing.Color.White;
            this.xLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xLabel3.Location = new System.Drawing.Point(1080, 10);
            this.xLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(100, 37);
            this.xLabel3.TabIndex = 13;
            this.xLabel3.Text = "上传标签";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel3.Visible = false;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel6.Controls.Add(this.panel9);
            this.panel6.Controls.Add(this.PANEL2);
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.panel_prin_set);
            this.panel6.Controls.Add(this.panel10);
            this.panel6.Location = new System.Drawing.Point(0, 57);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1296, 659);
            this.panel6.TabIndex = 37;
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.PANEL3);
            this.panel9.Controls.Add(this.label20);
            this.panel9.Controls.Add(this.label3);
            this.panel9.Location = new System.Drawing.Point(300, 59);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(751, 585);
            this.panel9.TabIndex = 38;
            // 
            // PANEL3
            // 
            this.PANEL3.AutoScroll = true;
            this.PANEL3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PANEL3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PANEL3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PANEL3.Location = new System.Drawing.Point(0, 32);
            this.PANEL3.Margin = new System.Windows.Forms.Padding(2);
            this.PANEL3.Name = "PANEL3";
            this.PANEL3.Size = new System.Drawing.Size(751, 520);
            this.PANEL3.TabIndex = 4;
            this.PANEL3.Click += new System.EventHandler(this.PANEL3_Click);
            this.PANEL3.Paint += new System.Windows.Forms.PaintEventHandler(this.CanvasPanel_Paint);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(751, 32);
            this.label20.TabIndex = 1;
            this.label20.Text = "预览";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.label3.Location = new System.Drawing.Point(0, 552);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(751, 33);
            this.label3.TabIndex = 39;
            this.label3.Text = "注：展示尺寸为实际尺寸的2倍";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PANEL2
            // 
            this.PANEL2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PANEL2.Controls.Add(this.PANEL7);
            this.PANEL2.Controls.Add(this.flowLayoutPanel1);
            this.PANEL2.Controls.Add(this.label19);
            this.PANEL2.Location = new System.Drawing.Point(9, 59);
            this.PANEL2.Margin = new System.Windows.Forms.Padding(2);
            this.PANEL2.Name = "PANEL2";
            this.PANEL2.Size = new System.Drawing.Size(278, 586);
            this.PANEL2.TabIndex = 0;
            // 
            // PANEL7
            // 
            this.PANEL7.BackColor = System.Drawing.Color.White;
            this.PANEL7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PANEL7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PANEL7.Location = new System.Drawing.Point(0, 32);
            this.PANEL7.Margin = new System.Windows.Forms.Padding(2);
            this.PANEL7.Name = "PANEL7";
            this.PANEL7.Padding = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.PANEL7.Size = new System.Drawing.Size(278, 489);
            this.PANEL7.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.btnDelete);
            this.flowLayoutPanel1.Controls.Add(this.btnAdd);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 521);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(278, 65);
            this.flowLayoutPanel1.TabIndex = 15;
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.White;
            this.btnDelete._Border = 1;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnDelete._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnDelete._Radius = 1;
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(18, 13);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 40);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "删除项目";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.DeleteItem_Click);
            // 
            // btnAdd
            // 
            this.btnAdd._BackColor = System.Drawing.Color.White;
            this.btnAdd._Border = 1;
            this.btnAdd._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAdd._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnAdd._Radius = 1;
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(138, 13);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 40);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "添加文本";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new System.EventHandler(this.AddText_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(278, 32);
            this.label19.TabIndex = 14;
            this.label19.Text = "参数";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label17);
            this.panel8.Controls.Add(this.xPanel3);
            this.panel8.Controls.Add(this.label18);
            this.panel8.Controls.Add(this.label16);
            this.panel8.Controls.Add(this.xPanel1);
            this.panel8.Controls.Add(this.label15);
            this.panel8.Controls.Add(this.xPanel2);
            this.panel8.Controls.Add(this.label14);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1296, 55);
            this.panel8.TabIndex = 37;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.Location = new System.Drawing.Point(797, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 40);
            this.label17.TabIndex = 36;
            this.label17.Text = "mm";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel3._Radius = 1;
            this.xPanel3.Controls.Add(this.txt_height);
            this.xPanel3.Location = new System.Drawing.Point(706, 8);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(89, 40);
            this.xPanel3.TabIndex = 35;
            // 
            // txt_height
            // 
            this.txt_height.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_height.BackColor = System.Drawing.Color.White;
            this.txt_height.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_height.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_height.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_height.Location = new System.Drawing.Point(9, 9);
            this.txt_height.Name = "txt_height";
            this.txt_height.Size = new System.Drawing.Size(76, 22);
            this.txt_height.TabIndex = 0;
            this.txt_height.Text = "30";
            this.txt_height.TextChanged += new System.EventHandler(this.txt_height_TextChanged);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.Location = new System.Drawing.Point(614, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(99, 40);
            this.label18.TabIndex = 34;
            this.label18.Text = "标签高度";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.Location = new System.Drawing.Point(559, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 40);
            this.label16.TabIndex = 33;
            this.label16.Text = "mm";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel1._Radius = 1;
            this.xPanel1.Controls.Add(this.txt_width);
            this.xPanel1.Location = new System.Drawing.Point(468, 9);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(89, 40);
            this.xPanel1.TabIndex = 32;
            // 
            // txt_width
            // 
            this.txt_width.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_width.BackColor = System.Drawing.Color.White;
            this.txt_width.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_width.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_width.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_width.Location = new System.Drawing.Point(9, 9);
            this.txt_width.Name = "txt_width";
            this.txt_width.Size = new System.Drawing.Size(76, 22);
            this.txt_width.TabIndex = 0;
            this.txt_width.Text = "40";
            this.txt_width.TextChanged += new System.EventHandler(this.txt_width_TextChanged);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.Location = new System.Drawing.Point(376, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 40);
            this.label15.TabIndex = 31;
            this.label15.Text = "标签宽度";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel2._Radius = 1;
            this.xPanel2.Controls.Add(this.txt_bq_mc);
            this.xPanel2.Location = new System.Drawing.Point(105, 10);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(265, 40);
            this.xPanel2.TabIndex = 30;
            // 
            // txt_bq_mc
            // 
            this.txt_bq_mc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_bq_mc.BackColor = System.Drawing.Color.White;
            this.txt_bq_mc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_bq_mc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_bq_mc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_bq_mc.Location = new System.Drawing.Point(6, 9);
            this.txt_bq_mc.Name = "txt_bq_mc";
            this.txt_bq_mc.Size = new System.Drawing.Size(253, 22);
            this.txt_bq_mc.TabIndex = 0;
            this.txt_bq_mc.Text = "自定义标签模板";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.Location = new System.Drawing.Point(13, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(99, 40);
            this.label14.TabIndex = 29;
            this.label14.Text = "模板名称";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_prin_set
            // 
            this.panel_prin_set.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_prin_set.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.panel_prin_set.Controls.Add(this.flowLayoutPanel2);
            this.panel_prin_set.Controls.Add(this.label12);
            this.panel_prin_set.Controls.Add(this.label13);
            this.panel_prin_set.Location = new System.Drawing.Point(1062, 61);
            this.panel_prin_set.Name = "panel_prin_set";
            this.panel_prin_set.Size = new System.Drawing.Size(226, 583);
            this.panel_prin_set.TabIndex = 11;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.xPanel7);
            this.flowLayoutPanel2.Controls.Add(this.xPanel9);
            this.flowLayoutPanel2.Controls.Add(this.xPanel10);
            this.flowLayoutPanel2.Controls.Add(this.xPanel16);
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Controls.Add(this.xPanel5);
            this.flowLayoutPanel2.Controls.Add(this.xPanel6);
            this.flowLayoutPanel2.Controls.Add(this.xPanel17);
            this.flowLayoutPanel2.Controls.Add(this.xPanel18);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 63);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(226, 520);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel7._Radius = 5;
            this.xPanel7.Controls.Add(this.lbl_row_count);
            this.xPanel7.Controls.Add(this.label6);
            this.xPanel7.Location = new System.Drawing.Point(13, 13);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(199, 40);
            this.xPanel7.TabIndex = 42;
            // 
            // lbl_row_count
            // 
            this.lbl_row_count.BackColor = System.Drawing.Color.White;
            this.lbl_row_count.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_row_count.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_row_count.Location = new System.Drawing.Point(77, 2);
            this.lbl_row_count.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_row_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_row_count.Name = "lbl_row_count";
            this.lbl_row_count.Size = new System.Drawing.Size(120, 36);
            this.lbl_row_count.TabIndex = 52;
            this.lbl_row_count.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(4, 1);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 38);
            this.label6.TabIndex = 50;
            this.label6.Text = "行数";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel9._Radius = 5;
            this.xPanel9.Controls.Add(this.lbl_col_count);
            this.xPanel9.Controls.Add(this.label7);
            this.xPanel9.Location = new System.Drawing.Point(13, 59);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(199, 40);
            this.xPanel9.TabIndex = 43;
            // 
            // lbl_col_count
            // 
            this.lbl_col_count.BackColor = System.Drawing.Color.White;
            this.lbl_col_count.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_col_count.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_col_count.Location = new System.Drawing.Point(77, 2);
            this.lbl_col_count.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_col_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_col_count.Name = "lbl_col_count";
            this.lbl_col_count.Size = new System.Drawing.Size(120, 36);
            this.lbl_col_count.TabIndex = 52;
            this.lbl_col_count.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(4, 1);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 38);
            this.label7.TabIndex = 50;
            this.label7.Text = "列数";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel10._Radius = 5;
            this.xPanel10.Controls.Add(this.lbl_row_spacing);
            this.xPanel10.Controls.Add(this.label8);
            this.xPanel10.Location = new System.Drawing.Point(13, 105);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(199, 40);
            this.xPanel10.TabIndex = 54;
            // 
            // lbl_row_spacing
            // 
            this.lbl_row_spacing.BackColor = System.Drawing.Color.White;
            this.lbl_row_spacing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_row_spacing.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_row_spacing.Location = new System.Drawing.Point(77, 2);
            this.lbl_row_spacing.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_row_spacing.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lbl_row_spacing.Name = "lbl_row_spacing";
            this.lbl_row_spacing.Size = new System.Drawing.Size(120, 36);
            this.lbl_row_spacing.TabIndex = 52;
            this.lbl_row_spacing.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(4, 1);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 38);
            this.label8.TabIndex = 50;
            this.label8.Text = "行间距";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel16
            // 
            this.xPanel16._BackColor = System.Drawing.Color.White;
            this.xPanel16._Border = 1;
            this.xPanel16._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel16._Radius = 5;
            this.xPanel16.Controls.Add(this.lbl_column_spacing);
            this.xPanel16.Controls.Add(this.label9);
            this.xPanel16.Location = new System.Drawing.Point(13, 151);
            this.xPanel16.Name = "xPanel16";
            this.xPanel16.Size = new System.Drawing.Size(199, 40);
            this.xPanel16.TabIndex = 55;
            // 
            // lbl_column_spacing
            // 
            this.lbl_column_spacing.BackColor = System.Drawing.Color.White;
            this.lbl_column_spacing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_column_spacing.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_column_spacing.Location = new System.Drawing.Point(77, 2);
            this.lbl_column_spacing.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_column_spacing.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lbl_column_spacing.Name = "lbl_column_spacing";
            this.lbl_column_spacing.Size = new System.Drawing.Size(120, 36);
            this.lbl_column_spacing.TabIndex = 52;
            this.lbl_column_spacing.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(4, 1);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 38);
            this.label9.TabIndex = 50;
            this.label9.Text = "列间距";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(13, 204);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 1);
            this.panel1.TabIndex = 56;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel5._Radius = 5;
            this.xPanel5.Controls.Add(this.lbl_top_margin);
            this.xPanel5.Controls.Add(this.label4);
            this.xPanel5.Location = new System.Drawing.Point(13, 218);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(199, 40);
            this.xPanel5.TabIndex = 57;
            // 
            // lbl_top_margin
            // 
            this.lbl_top_margin.BackColor = System.Drawing.Color.White;
            this.lbl_top_margin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_top_margin.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_top_margin.Location = new System.Drawing.Point(77, 2);
            this.lbl_top_margin.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_top_margin.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lbl_top_margin.Name = "lbl_top_margin";
            this.lbl_top_margin.Size = new System.Drawing.Size(120, 36);
            this.lbl_top_margin.TabIndex = 52;
            this.lbl_top_margin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(4, 1);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 38);
            this.label4.TabIndex = 50;
            this.label4.Text = "上间距";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel6._Radius = 5;
            this.xPanel6.Controls.Add(this.lbl_bottom_margin);
            this.xPanel6.Controls.Add(this.label5);
            this.xPanel6.Location = new System.Drawing.Point(13, 264);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(199, 40);
            this.xPanel6.TabIndex = 58;
            // 
            // lbl_bottom_margin
            // 
            this.lbl_bottom_margin.BackColor = System.Drawing.Color.White;
            this.lbl_bottom_margin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_bottom_margin.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_bottom_margin.Location = new System.Drawing.Point(77, 2);
            this.lbl_bottom_margin.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_bottom_margin.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lbl_bottom_margin.Name = "lbl_bottom_margin";
            this.lbl_bottom_margin.Size = new System.Drawing.Size(120, 36);
            this.lbl_bottom_margin.TabIndex = 52;
            this.lbl_bottom_margin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(4, 1);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 38);
            this.label5.TabIndex = 50;
            this.label5.Text = "下间距";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel17
            // 
            this.xPanel17._BackColor = System.Drawing.Color.White;
            this.xPanel17._Border = 1;
            this.xPanel17._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel17._Radius = 5;
            this.xPanel17.Controls.Add(this.lbl_left_margin);
            this.xPanel17.Controls.Add(this.label10);
            this.xPanel17.Location = new System.Drawing.Point(13, 310);
            this.xPanel17.Name = "xPanel17";
            this.xPanel17.Size = new System.Drawing.Size(199, 40);
            this.xPanel17.TabIndex = 59;
            // 
            // lbl_left_margin
            // 
            this.lbl_left_margin.BackColor = System.Drawing.Color.White;
            this.lbl_left_margin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_left_margin.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_left_margin.Location = new System.Drawing.Point(77, 2);
            this.lbl_left_margin.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_left_margin.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lbl_left_margin.Name = "lbl_left_margin";
            this.lbl_left_margin.Size = new System.Drawing.Size(120, 36);
            this.lbl_left_margin.TabIndex = 52;
            this.lbl_left_margin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(4, 1);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 38);
            this.label10.TabIndex = 50;
            this.label10.Text = "左间距";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel18
            // 
            this.xPanel18._BackColor = System.Drawing.Color.White;
            this.xPanel18._Border = 1;
            this.xPanel18._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel18._Radius = 5;
            this.xPanel18.Controls.Add(this.lbl_right_margin);
            this.xPanel18.Controls.Add(this.label11);
            this.xPanel18.Location = new System.Drawing.Point(13, 356);
            this.xPanel18.Name = "xPanel18";
            this.xPanel18.Size = new System.Drawing.Size(199, 40);
            this.xPanel18.TabIndex = 60;
            // 
            // lbl_right_margin
            // 
            this.lbl_right_margin.BackColor = System.Drawing.Color.White;
            this.lbl_right_margin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_right_margin.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lbl_right_margin.Location = new System.Drawing.Point(77, 2);
            this.lbl_right_margin.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lbl_right_margin.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lbl_right_margin.Name = "lbl_right_margin";
            this.lbl_right_margin.Size = new System.Drawing.Size(120, 36);
            this.lbl_right_margin.TabIndex = 52;
            this.lbl_right_margin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(4, 1);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 38);
            this.label11.TabIndex = 50;
            this.label11.Text = "右间距";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(0, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(226, 31);
            this.label12.TabIndex = 2;
            this.label12.Text = "打印设置";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(226, 32);
            this.label13.TabIndex = 1;
            this.label13.Text = "设置";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BackColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.panel10.Controls.Add(this.flowLayoutPanel3);
            this.panel10.Controls.Add(this.label28);
            this.panel10.Controls.Add(this.label29);
            this.panel10.Location = new System.Drawing.Point(1062, 59);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(226, 586);
            this.panel10.TabIndex = 10;
            this.panel10.Visible = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.xPanel8);
            this.flowLayoutPanel3.Controls.Add(this.xPanel11);
            this.flowLayoutPanel3.Controls.Add(this.xPanel12);
            this.flowLayoutPanel3.Controls.Add(this.xPanel13);
            this.flowLayoutPanel3.Controls.Add(this.xPanel15);
            this.flowLayoutPanel3.Controls.Add(this.MOVE_U);
            this.flowLayoutPanel3.Controls.Add(this.MOVE_D);
            this.flowLayoutPanel3.Controls.Add(this.MOVE_L);
            this.flowLayoutPanel3.Controls.Add(this.MOVE_R);
            this.flowLayoutPanel3.Controls.Add(this.PanelTextAn);
            this.flowLayoutPanel3.Controls.Add(this.label21);
            this.flowLayoutPanel3.Controls.Add(this.lblBold);
            this.flowLayoutPanel3.Controls.Add(this.label1);
            this.flowLayoutPanel3.Controls.Add(this.xPanel14);
            this.flowLayoutPanel3.Controls.Add(this.label2);
            this.flowLayoutPanel3.Controls.Add(this.xPanel4);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 63);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(226, 523);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel8._Radius = 5;
            this.xPanel8.Controls.Add(this.lblSize);
            this.xPanel8.Controls.Add(this.label25);
            this.xPanel8.Location = new System.Drawing.Point(13, 13);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(199, 40);
            this.xPanel8.TabIndex = 40;
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.White;
            this.lblSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblSize.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblSize.Location = new System.Drawing.Point(61, 2);
            this.lblSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lblSize.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(120, 36);
            this.lblSize.TabIndex = 51;
            this.lblSize.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.lblSize.NumericValueChanged += new Utility.NumericUpDownEx.TextBoxChangedHandle(this.LabelFont_NumericValueChanged);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.White;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label25.Location = new System.Drawing.Point(4, 1);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(49, 38);
            this.label25.TabIndex = 50;
            this.label25.Text = "字号";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel11._Radius = 5;
            this.xPanel11.Controls.Add(this.lblX);
            this.xPanel11.Controls.Add(this.label27);
            this.xPanel11.Location = new System.Drawing.Point(13, 59);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(199, 40);
            this.xPanel11.TabIndex = 41;
            // 
            // lblX
            // 
            this.lblX.BackColor = System.Drawing.Color.White;
            this.lblX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblX.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblX.Location = new System.Drawing.Point(61, 2);
            this.lblX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lblX.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(120, 36);
            this.lblX.TabIndex = 52;
            this.lblX.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.lblX.NumericValueChanged += new Utility.NumericUpDownEx.TextBoxChangedHandle(this.Location_NumericValueChanged);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.White;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label27.Location = new System.Drawing.Point(4, 1);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 38);
            this.label27.TabIndex = 50;
            this.label27.Text = "X轴";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel12._Radius = 5;
            this.xPanel12.Controls.Add(this.lblY);
            this.xPanel12.Controls.Add(this.label39);
            this.xPanel12.Location = new System.Drawing.Point(13, 105);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(199, 40);
            this.xPanel12.TabIndex = 42;
            // 
            // lblY
            // 
            this.lblY.BackColor = System.Drawing.Color.White;
            this.lblY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblY.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblY.Location = new System.Drawing.Point(61, 2);
            this.lblY.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lblY.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(120, 36);
            this.lblY.TabIndex = 52;
            this.lblY.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.lblY.NumericValueChanged += new Utility.NumericUpDownEx.TextBoxChangedHandle(this.Location_NumericValueChanged);
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.White;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label39.Location = new System.Drawing.Point(4, 1);
            this.label39.Margin = new System.Windows.Forms.Padding(0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(49, 38);
            this.label39.TabIndex = 50;
            this.label39.Text = "Y轴";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel13
            // 
            this.xPanel13._BackColor = System.Drawing.Color.White;
            this.xPanel13._Border = 1;
            this.xPanel13._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel13._Radius = 5;
            this.xPanel13.Controls.Add(this.lblHeight);
            this.xPanel13.Controls.Add(this.label45);
            this.xPanel13.Location = new System.Drawing.Point(13, 151);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new System.Drawing.Size(199, 40);
            this.xPanel13.TabIndex = 43;
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.Color.White;
            this.lblHeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblHeight.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblHeight.Location = new System.Drawing.Point(61, 2);
            this.lblHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lblHeight.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(120, 36);
            this.lblHeight.TabIndex = 52;
            this.lblHeight.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.lblHeight.NumericValueChanged += new Utility.NumericUpDownEx.TextBoxChangedHandle(this.LabelFont_NumericValueChanged);
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.White;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label45.Location = new System.Drawing.Point(4, 1);
            this.label45.Margin = new System.Windows.Forms.Padding(0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(49, 38);
            this.label45.TabIndex = 50;
            this.label45.Text = "高度";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xPanel15
            // 
            this.xPanel15._BackColor = System.Drawing.Color.White;
            this.xPanel15._Border = 1;
            this.xPanel15._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel15._Radius = 5;
            this.xPanel15.Controls.Add(this.lblWidth);
            this.xPanel15.Controls.Add(this.label56);
            this.xPanel15.Location = new System.Drawing.Point(13, 197);
            this.xPanel15.Name = "xPanel15";
            this.xPanel15.Size = new System.Drawing.Size(199, 40);
            this.xPanel15.TabIndex = 54;
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.Color.White;
            this.lblWidth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblWidth.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.lblWidth.Location = new System.Drawing.Point(61, 2);
            this.lblWidth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lblWidth.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(120, 36);
            this.lblWidth.TabIndex = 52;
            this.lblWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.lblWidth.NumericValueChanged += new Utility.NumericUpDownEx.TextBoxChangedHandle(this.LabelFont_NumericValueChanged);
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.White;
            this.label56.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label56.Location = new System.Drawing.Point(4, 2);
            this.label56.Margin = new System.Windows.Forms.Padding(0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(49, 38);
            this.label56.TabIndex = 50;
            this.label56.Text = "宽度";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MOVE_U
            // 
            this.MOVE_U._BackColor = System.Drawing.Color.Transparent;
            this.MOVE_U._Border = 0;
            this.MOVE_U._BorderColor = System.Drawing.Color.White;
            this.MOVE_U._Radius = 5;
            this.MOVE_U.BackColor = System.Drawing.Color.White;
            this.MOVE_U.BackgroundImage = global::UI.Properties.Resources.icon_black_up;
            this.MOVE_U.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MOVE_U.Location = new System.Drawing.Point(13, 243);
            this.MOVE_U.Name = "MOVE_U";
            this.MOVE_U.Size = new System.Drawing.Size(45, 45);
            this.MOVE_U.TabIndex = 55;
            this.MOVE_U.Click += new System.EventHandler(this.Location_ValueChanged);
            // 
            // MOVE_D
            // 
            this.MOVE_D._BackColor = System.Drawing.Color.Transparent;
            this.MOVE_D._Border = 0;
            this.MOVE_D._BorderColor = System.Drawing.Color.White;
            this.MOVE_D._Radius = 5;
            this.MOVE_D.BackColor = System.Drawing.Color.White;
            this.MOVE_D.BackgroundImage = global::UI.Properties.Resources.icon_black_down;
            this.MOVE_D.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MOVE_D.Location = new System.Drawing.Point(64, 243);
            this.MOVE_D.Name = "MOVE_D";
            this.MOVE_D.Size = new System.Drawing.Size(45, 45);
            this.MOVE_D.TabIndex = 56;
            this.MOVE_D.Click += new System.EventHandler(this.Location_ValueChanged);
            // 
            // MOVE_L
            // 
            this.MOVE_L._BackColor = System.Drawing.Color.Transparent;
            this.MOVE_L._Border = 0;
            this.MOVE_L._BorderColor = System.Drawing.Color.White;
            this.MOVE_L._Radius = 5;
            this.MOVE_L.BackColor = System.Drawing.Color.White;
            this.MOVE_L.BackgroundImage = global::UI.Properties.Resources.icon_black_left;
            this.MOVE_L.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MOVE_L.Location = new System.Drawing.Point(115, 243);
            this.MOVE_L.Name = "MOVE_L";
            this.MOVE_L.Size = new System.Drawing.Size(45, 45);
            this.MOVE_L.TabIndex = 57;
            this.MOVE_L.Click += new System.EventHandler(this.Location_ValueChanged);
            // 
            // MOVE_R
            // 
            this.MOVE_R._BackColor = System.Drawing.Color.Transparent;
            this.MOVE_R._Border = 0;
            this.MOVE_R._BorderColor = System.Drawing.Color.White;
            this.MOVE_R._Radius = 5;
            this.MOVE_R.BackColor = System.Drawing.Color.White;
            this.MOVE_R.BackgroundImage = global::UI.Properties.Resources.icon_black_right;
            this.MOVE_R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MOVE_R.Location = new System.Drawing.Point(166, 243);
            this.MOVE_R.Name = "MOVE_R";
            this.MOVE_R.Size = new System.Drawing.Size(46, 45);
            this.MOVE_R.TabIndex = 58;
            this.MOVE_R.Click += new System.EventHandler(this.Location_ValueChanged);
            // 
            // PanelTextAn
            // 
            this.PanelTextAn.Controls.Add(this.lblAlignLeft);
            this.PanelTextAn.Controls.Add(this.lblAlignMiddlea);
            this.PanelTextAn.Controls.Add(this.lblAlignRight);
            this.PanelTextAn.Location = new System.Drawing.Point(10, 291);
            this.PanelTextAn.Margin = new System.Windows.Forms.Padding(0);
            this.PanelTextAn.Name = "PanelTextAn";
            this.PanelTextAn.Size = new System.Drawing.Size(109, 50);
            this.PanelTextAn.TabIndex = 59;
            // 
            // lblAlignLeft
            // 
            this.lblAlignLeft.BackgroundImage = global::UI.Properties.Resources.icon_left;
            this.lblAlignLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblAlignLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAlignLeft.Location = new System.Drawing.Point(3, 10);
            this.lblAlignLeft.Margin = new System.Windows.Forms.Padding(3, 10, 5, 10);
            this.lblAlignLeft.Name = "lblAlignLeft";
            this.lblAlignLeft.Size = new System.Drawing.Size(30, 37);
            this.lblAlignLeft.TabIndex = 6;
            this.lblAlignLeft.Click += new System.EventHandler(this.FontStyle_Click);
            // 
            // lblAlignMiddlea
            // 
            this.lblAlignMiddlea.BackgroundImage = global::UI.Properties.Resources.icon_center;
            this.lblAlignMiddlea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblAlignMiddlea.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAlignMiddlea.Location = new System.Drawing.Point(41, 10);
            this.lblAlignMiddlea.Margin = new System.Windows.Forms.Padding(3, 10, 5, 10);
            this.lblAlignMiddlea.Name = "lblAlignMiddlea";
            this.lblAlignMiddlea.Size = new System.Drawing.Size(30, 37);
            this.lblAlignMiddlea.TabIndex = 7;
            this.lblAlignMiddlea.Click += new System.EventHandler(this.FontStyle_Click);
            // 
            // lblAlignRight
            // 
            this.lblAlignRight.BackgroundImage = global::UI.Properties.Resources.icon_right;
            this.lblAlignRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblAlignRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAlignRight.Location = new System.Drawing.Point(79, 10);
            this.lblAlignRight.Margin = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblAlignRight.Name = "lblAlignRight";
            this.lblAlignRight.Size = new System.Drawing.Size(30, 37);
            this.lblAlignRight.TabIndex = 8;
            this.lblAlignRight.Click += new System.EventHandler(this.FontStyle_Click);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(124, 301);
            this.label21.Margin = new System.Windows.Forms.Padding(5, 10, 0, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 31);
            this.label21.TabIndex = 9;
            this.label21.Text = "加粗";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBold
            // 
            this.lblBold.Appearance = System.Windows.Forms.Appearance.Button;
            this.lblBold.BackColor = System.Drawing.Color.Transparent;
            this.lblBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblBold.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.lblBold.FlatAppearance.BorderSize = 0;
            this.lblBold.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.lblBold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.lblBold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.lblBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBold.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBold.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBold.Image = global::UI.Properties.Resources.btn_check_off;
            this.lblBold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBold.Location = new System.Drawing.Point(170, 301);
            this.lblBold.Margin = new System.Windows.Forms.Padding(3, 10, 10, 10);
            this.lblBold.Name = "lblBold";
            this.lblBold.Size = new System.Drawing.Size(44, 29);
            this.lblBold.TabIndex = 19;
            this.lblBold.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lblBold.UseVisualStyleBackColor = false;
            this.lblBold.CheckedChanged += new System.EventHandler(this.FontWeight_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(13, 342);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 25);
            this.label1.TabIndex = 61;
            this.label1.Text = "条码旋转";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel14
            // 
            this.xPanel14._BackColor = System.Drawing.Color.White;
            this.xPanel14._Border = 1;
            this.xPanel14._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel14._Radius = 1;
            this.xPanel14.BackColor = System.Drawing.Color.Transparent;
            this.xPanel14.Controls.Add(this.lblRotate);
            this.xPanel14.Location = new System.Drawing.Point(13, 372);
            this.xPanel14.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.xPanel14.Name = "xPanel14";
            this.xPanel14.Size = new System.Drawing.Size(201, 40);
            this.xPanel14.TabIndex = 53;
            // 
            // lblRotate
            // 
            this.lblRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblRotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblRotate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRotate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRotate.FormattingEnabled = true;
            this.lblRotate.Location = new System.Drawing.Point(5, 7);
            this.lblRotate.Name = "lblRotate";
            this.lblRotate.Size = new System.Drawing.Size(193, 28);
            this.lblRotate.TabIndex = 2;
            this.lblRotate.SelectedIndexChanged += new System.EventHandler(this.Angle_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(13, 415);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 25);
            this.label2.TabIndex = 62;
            this.label2.Text = "条码类型";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel4._Radius = 1;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Controls.Add(this.lblBarcode);
            this.xPanel4.Location = new System.Drawing.Point(13, 445);
            this.xPanel4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(201, 40);
            this.xPanel4.TabIndex = 60;
            // 
            // lblBarcode
            // 
            this.lblBarcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblBarcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBarcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBarcode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBarcode.FormattingEnabled = true;
            this.lblBarcode.Location = new System.Drawing.Point(5, 7);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(194, 28);
            this.lblBarcode.TabIndex = 2;
            this.lblBarcode.SelectionChangeCommitted += new System.EventHandler(this.CmbFormat_SelectionChangeCommitted);
            // 
            // label28
            // 
            this.label28.Dock = System.Windows.Forms.DockStyle.Top;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(0, 32);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(226, 31);
            this.label28.TabIndex = 2;
            this.label28.Text = "样式设置";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label29.Dock = System.Windows.Forms.DockStyle.Top;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Margin = new System.Windows.Forms.Padding(0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(226, 32);
            this.label29.TabIndex = 1;
            this.label29.Text = "设置";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnImport
            // 
            this.btnImport._BackColor = System.Drawing.Color.Transparent;
            this.btnImport._Border = 1;
            this.btnImport._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnImport._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnImport._Radius = 8;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.BackColor = System.Drawing.Color.White;
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(974, 9);
            this.btnImport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 37);
            this.btnImport.TabIndex = 8;
            this.btnImport.Text = "导入标签";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImport.Click += new System.EventHandler(this.LabelImport_Click);
            // 
            // btnExport
            // 
            this.btnExport._BackColor = System.Drawing.Color.Transparent;
            this.btnExport._Border = 1;
            this.btnExport._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnExport._ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnExport._Radius = 8;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(868, 9);
            this.btnExport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 37);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text = "导出标签";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.LabelExport_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(17, 10);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 37);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.SaveLabel_Click);
            // 
            // btnEXIT
            // 
            this.btnEXIT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEXIT.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEXIT.Image = global::UI.Properties.Resources.exit;
            this.btnEXIT.Location = new System.Drawing.Point(1296, 0);
            this.btnEXIT.Margin = new System.Windows.Forms.Padding(0);
            this.btnEXIT.Name = "btnEXIT";
            this.btnEXIT.Size = new System.Drawing.Size(45, 36);
            this.btnEXIT.TabIndex = 3;
            this.btnEXIT.Click += new System.EventHandler(this.Exit_Click);
            // 
            // LINE0
            // 
            this.LINE0.BackColor = System.Drawing.Color.FromArgb(138, 138, 138);
            this.LINE0.Dock = System.Windows.Forms.DockStyle.Top;
            this.LINE0.Location = new System.Drawing.Point(0, 56);
            this.LINE0.Margin = new System.Windows.Forms.Padding(0);
            this.LINE0.Name = "LINE0";
            this.LINE0.Size = new System.Drawing.Size(1296, 1);
            this.LINE0.TabIndex = 4;
            // 
            // lblTITLE
            // 
            this.lblTITLE.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTITLE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTITLE.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTITLE.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTITLE.Location = new System.Drawing.Point(0, 0);
            this.lblTITLE.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTITLE.Name = "lblTITLE";
            this.lblTITLE.Size = new System.Drawing.Size(1296, 56);
            this.lblTITLE.TabIndex = 1;
            this.lblTITLE.Text = "自定义标签样式";
            this.lblTITLE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingLabelDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1296, 718);
            this.Controls.Add(this.xLabel4);
            this.Controls.Add(this.xLabel2);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.xLabel3);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEXIT);
            this.Controls.Add(this.LINE0);
            this.Controls.Add(this.lblTITLE);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmSettingLabelDesign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "标签设计器";
            this.Load += new System.EventHandler(this.FrmSettingLabelDesign_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSettingLabelDesigner_KeyDown);
            this.panel6.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.PANEL2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.panel_prin_set.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.xPanel9.ResumeLayout(false);
            this.xPanel10.ResumeLayout(false);
            this.xPanel16.ResumeLayout(false);
            this.xPanel5.ResumeLayout(false);
            this.xPanel6.ResumeLayout(false);
            this.xPanel17.ResumeLayout(false);
            this.xPanel18.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.xPanel8.ResumeLayout(false);
            this.xPanel11.ResumeLayout(false);
            this.xPanel12.ResumeLayout(false);
            this.xPanel13.ResumeLayout(false);
            this.xPanel15.ResumeLayout(false);
            this.PanelTextAn.ResumeLayout(false);
            this.xPanel14.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PANEL3;
        private System.Windows.Forms.Label lblTITLE;
        private System.Windows.Forms.Label btnEXIT;
        private System.Windows.Forms.FlowLayoutPanel PANEL7;
        private System.Windows.Forms.Panel LINE0;
        private Utility.XLabel btnAdd;
        private Utility.XLabel btnDelete;
        private Utility.XLabel btnExport;
        private Utility.XLabel btnImport;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Panel PANEL2;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.TextBox txt_bq_mc;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.TextBox txt_height;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.TextBox txt_width;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private Utility.XPanel xPanel8;
        private System.Windows.Forms.Label label25;
        private Utility.XPanel xPanel11;
        private System.Windows.Forms.Label label27;
        private Utility.XPanel xPanel12;
        private System.Windows.Forms.Label label39;
        private Utility.XPanel xPanel13;
        private System.Windows.Forms.Label label45;
        private Utility.XPanel xPanel15;
        private System.Windows.Forms.Label label56;
        private Utility.XPanel MOVE_U;
        private Utility.XPanel MOVE_D;
        private Utility.XPanel MOVE_L;
        private Utility.XPanel MOVE_R;
        private System.Windows.Forms.Panel lblAlignLeft;
        private System.Windows.Forms.Panel lblAlignMiddlea;
        private System.Windows.Forms.Panel lblAlignRight;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox lblBold;
        private Utility.XPanel xPanel14;
        private System.Windows.Forms.ComboBox lblRotate;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private Utility.NumericUpDownEx lblSize;
        private Utility.NumericUpDownEx lblX;
        private Utility.NumericUpDownEx lblY;
        private Utility.NumericUpDownEx lblHeight;
        private Utility.NumericUpDownEx lblWidth;
        private System.Windows.Forms.FlowLayoutPanel PanelTextAn;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XLabel xLabel2;
        private Utility.XLabel xLabel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.ComboBox lblBarcode;
        private Utility.XLabel xLabel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_prin_set;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Utility.XPanel xPanel7;
        private Utility.NumericUpDownEx lbl_row_count;
        private System.Windows.Forms.Label label6;
        private Utility.XPanel xPanel9;
        private Utility.NumericUpDownEx lbl_col_count;
        private System.Windows.Forms.Label label7;
        private Utility.XPanel xPanel10;
        private Utility.NumericUpDownEx lbl_row_spacing;
        private System.Windows.Forms.Label label8;
        private Utility.XPanel xPanel16;
        private Utility.NumericUpDownEx lbl_column_spacing;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel1;
        private Utility.XPanel xPanel5;
        private Utility.NumericUpDownEx lbl_top_margin;
        private System.Windows.Forms.Label label4;
        private Utility.XPanel xPanel6;
        private Utility.NumericUpDownEx lbl_bottom_margin;
        private System.Windows.Forms.Label label5;
        private Utility.XPanel xPanel17;
        private Utility.NumericUpDownEx lbl_left_margin;
        private System.Windows.Forms.Label label10;
        private Utility.XPanel xPanel18;
        private Utility.NumericUpDownEx lbl_right_margin;
        private System.Windows.Forms.Label label11;
    }
}
