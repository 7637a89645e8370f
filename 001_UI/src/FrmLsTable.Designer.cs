namespace UI
{
    partial class FrmLsTable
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panel_fill = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xflp_shangdan = new System.Windows.Forms.Panel();
            this.lbl_sdpayinfo = new System.Windows.Forms.Label();
            this.lbl_sdrq = new System.Windows.Forms.Label();
            this.lbl_sddh = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_cl = new System.Windows.Forms.Label();
            this.lbl_title_cl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_zl = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_sl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbl_ys = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbl_yh = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lbl_ss = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.flpLines = new Utility.DataGridViewPlus();
            this.panel_Lines_foot = new System.Windows.Forms.Panel();
            this.panel_foot_area = new System.Windows.Forms.Panel();
            this.panel_func = new System.Windows.Forms.Panel();
            this.panel_pay = new System.Windows.Forms.Panel();
            this.panel_search = new System.Windows.Forms.Panel();
            this.panel_head_area = new System.Windows.Forms.Panel();
            this.lbl_hy_yh_tx = new Utility.XLabel();
            this.panel_fill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xflp_shangdan.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flpLines)).BeginInit();
            this.panel_foot_area.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_fill
            // 
            this.panel_fill.Controls.Add(this.panel1);
            this.panel_fill.Controls.Add(this.panel_Lines_foot);
            this.panel_fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_fill.Location = new System.Drawing.Point(0, 56);
            this.panel_fill.Name = "panel_fill";
            this.panel_fill.Size = new System.Drawing.Size(954, 587);
            this.panel_fill.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xflp_shangdan);
            this.panel1.Controls.Add(this.flpLines);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(954, 457);
            this.panel1.TabIndex = 6;
            // 
            // xflp_shangdan
            // 
            this.xflp_shangdan.BackColor = System.Drawing.Color.Transparent;
            this.xflp_shangdan.Controls.Add(this.lbl_sdpayinfo);
            this.xflp_shangdan.Controls.Add(this.lbl_sdrq);
            this.xflp_shangdan.Controls.Add(this.lbl_sddh);
            this.xflp_shangdan.Controls.Add(this.label12);
            this.xflp_shangdan.Controls.Add(this.lbl_cl);
            this.xflp_shangdan.Controls.Add(this.lbl_title_cl);
            this.xflp_shangdan.Controls.Add(this.label1);
            this.xflp_shangdan.Controls.Add(this.lbl_zl);
            this.xflp_shangdan.Controls.Add(this.flowLayoutPanel1);
            this.xflp_shangdan.Location = new System.Drawing.Point(70, 55);
            this.xflp_shangdan.Name = "xflp_shangdan";
            this.xflp_shangdan.Size = new System.Drawing.Size(812, 350);
            this.xflp_shangdan.TabIndex = 7;
            this.xflp_shangdan.Visible = false;
            // 
            // lbl_sdpayinfo
            // 
            this.lbl_sdpayinfo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sdpayinfo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sdpayinfo.Location = new System.Drawing.Point(32, 247);
            this.lbl_sdpayinfo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_sdpayinfo.Name = "lbl_sdpayinfo";
            this.lbl_sdpayinfo.Size = new System.Drawing.Size(767, 30);
            this.lbl_sdpayinfo.TabIndex = 12;
            this.lbl_sdpayinfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_sdrq
            // 
            this.lbl_sdrq.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sdrq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sdrq.Location = new System.Drawing.Point(484, 214);
            this.lbl_sdrq.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_sdrq.Name = "lbl_sdrq";
            this.lbl_sdrq.Size = new System.Drawing.Size(299, 30);
            this.lbl_sdrq.TabIndex = 11;
            this.lbl_sdrq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_sddh
            // 
            this.lbl_sddh.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sddh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sddh.Location = new System.Drawing.Point(32, 214);
            this.lbl_sddh.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_sddh.Name = "lbl_sddh";
            this.lbl_sddh.Size = new System.Drawing.Size(406, 30);
            this.lbl_sddh.TabIndex = 10;
            this.lbl_sddh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label12.Location = new System.Drawing.Point(177, 279);
            this.label12.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 55);
            this.label12.TabIndex = 9;
            this.label12.Text = "找零:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_cl
            // 
            this.lbl_cl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cl.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_cl.Location = new System.Drawing.Point(593, 279);
            this.lbl_cl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_cl.Name = "lbl_cl";
            this.lbl_cl.Size = new System.Drawing.Size(108, 55);
            this.lbl_cl.TabIndex = 8;
            this.lbl_cl.Text = "0.00";
            this.lbl_cl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_cl.Visible = false;
            // 
            // lbl_title_cl
            // 
            this.lbl_title_cl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title_cl.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_cl.Location = new System.Drawing.Point(510, 279);
            this.lbl_title_cl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_title_cl.Name = "lbl_title_cl";
            this.lbl_title_cl.Size = new System.Drawing.Size(79, 55);
            this.lbl_title_cl.TabIndex = 7;
            this.lbl_title_cl.Text = "存零:";
            this.lbl_title_cl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_title_cl.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(326, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 57);
            this.label1.TabIndex = 0;
            this.label1.Text = "上单情况";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_zl
            // 
            this.lbl_zl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_zl.Font = new System.Drawing.Font("微软雅黑", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_zl.Location = new System.Drawing.Point(297, 272);
            this.lbl_zl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.lbl_zl.Name = "lbl_zl";
            this.lbl_zl.Size = new System.Drawing.Size(207, 69);
            this.lbl_zl.TabIndex = 1;
            this.lbl_zl.Text = "0.00";
            this.lbl_zl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel7);
            this.flowLayoutPanel1.Controls.Add(this.panel8);
            this.flowLayoutPanel1.Controls.Add(this.panel9);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(36, 35);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(747, 177);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel1_Paint);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbl_sl);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(1, 1);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(161, 175);
            this.panel3.TabIndex = 0;
            // 
            // lbl_sl
            // 
            this.lbl_sl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sl.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.lbl_sl.Location = new System.Drawing.Point(3, 94);
            this.lbl_sl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_sl.Name = "lbl_sl";
            this.lbl_sl.Size = new System.Drawing.Size(155, 55);
            this.lbl_sl.TabIndex = 9;
            this.lbl_sl.Text = "0.00";
            this.lbl_sl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(3, 44);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 44);
            this.label2.TabIndex = 3;
            this.label2.Text = "商品件数";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel4.Location = new System.Drawing.Point(163, 60);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 50);
            this.panel4.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbl_ys);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Location = new System.Drawing.Point(165, 1);
            this.panel5.Margin = new System.Windows.Forms.Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(191, 175);
            this.panel5.TabIndex = 2;
            // 
            // lbl_ys
            // 
            this.lbl_ys.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ys.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.lbl_ys.Location = new System.Drawing.Point(6, 94);
            this.lbl_ys.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_ys.Name = "lbl_ys";
            this.lbl_ys.Size = new System.Drawing.Size(182, 55);
            this.lbl_ys.TabIndex = 9;
            this.lbl_ys.Text = "0.00";
            this.lbl_ys.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(3, 44);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(185, 44);
            this.label7.TabIndex = 3;
            this.label7.Text = "应收";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel6.Location = new System.Drawing.Point(357, 60);
            this.panel6.Margin = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 50);
            this.panel6.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lbl_yh);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Location = new System.Drawing.Point(359, 1);
            this.panel7.Margin = new System.Windows.Forms.Padding(1);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(191, 175);
            this.panel7.TabIndex = 4;
            // 
            // lbl_yh
            // 
            this.lbl_yh.BackColor = System.Drawing.Color.Transparent;
            this.lbl_yh.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.lbl_yh.Location = new System.Drawing.Point(2, 94);
            this.lbl_yh.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_yh.Name = "lbl_yh";
            this.lbl_yh.Size = new System.Drawing.Size(184, 55);
            this.lbl_yh.TabIndex = 9;
            this.lbl_yh.Text = "0.00";
            this.lbl_yh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Location = new System.Drawing.Point(2, 44);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(185, 44);
            this.label9.TabIndex = 3;
            this.label9.Text = "优惠";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel8.Location = new System.Drawing.Point(551, 60);
            this.panel8.Margin = new System.Windows.Forms.Padding(0, 60, 0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1, 50);
            this.panel8.TabIndex = 5;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lbl_ss);
            this.panel9.Controls.Add(this.label11);
            this.panel9.Location = new System.Drawing.Point(553, 1);
            this.panel9.Margin = new System.Windows.Forms.Padding(1);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(191, 175);
            this.panel9.TabIndex = 6;
            // 
            // lbl_ss
            // 
            this.lbl_ss.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ss.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ss.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.lbl_ss.Location = new System.Drawing.Point(2, 94);
            this.lbl_ss.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.lbl_ss.Name = "lbl_ss";
            this.lbl_ss.Size = new System.Drawing.Size(184, 55);
            this.lbl_ss.TabIndex = 9;
            this.lbl_ss.Text = "0.00";
            this.lbl_ss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.Location = new System.Drawing.Point(1, 44);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 0, 3, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(184, 44);
            this.label11.TabIndex = 3;
            this.label11.Text = "实收";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpLines
            // 
            this.flpLines.AllowUserToAddRows = false;
            this.flpLines.AllowUserToOrderColumns = true;
            this.flpLines.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.flpLines.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.flpLines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.flpLines.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.flpLines.BackgroundColor = System.Drawing.Color.White;
            this.flpLines.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flpLines.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.flpLines.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.flpLines.ColumnHeadersHeight = 46;
            this.flpLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(245)))), ((int)(((byte)(231)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.flpLines.DefaultCellStyle = dataGridViewCellStyle3;
            this.flpLines.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.flpLines.EnableHeadersVisualStyles = false;
            this.flpLines.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.flpLines.Location = new System.Drawing.Point(15, 2);
            this.flpLines.MultiSelect = false;
            this.flpLines.Name = "flpLines";
            this.flpLines.ReadOnly = true;
            this.flpLines.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.flpLines.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.flpLines.RowHeadersVisible = false;
            this.flpLines.RowHeadersWidth = 46;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.flpLines.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.flpLines.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flpLines.RowTemplate.Height = 46;
            this.flpLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.flpLines.Size = new System.Drawing.Size(927, 452);
            this.flpLines.TabIndex = 5;
            // 
            // panel_Lines_foot
            // 
            this.panel_Lines_foot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(227)))));
            this.panel_Lines_foot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Lines_foot.Location = new System.Drawing.Point(0, 457);
            this.panel_Lines_foot.Name = "panel_Lines_foot";
            this.panel_Lines_foot.Size = new System.Drawing.Size(954, 130);
            this.panel_Lines_foot.TabIndex = 2;
            // 
            // panel_foot_area
            // 
            this.panel_foot_area.BackColor = System.Drawing.Color.Transparent;
            this.panel_foot_area.Controls.Add(this.panel_func);
            this.panel_foot_area.Controls.Add(this.panel_pay);
            this.panel_foot_area.Controls.Add(this.panel_search);
            this.panel_foot_area.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_foot_area.Location = new System.Drawing.Point(0, 643);
            this.panel_foot_area.Name = "panel_foot_area";
            this.panel_foot_area.Size = new System.Drawing.Size(954, 64);
            this.panel_foot_area.TabIndex = 0;
            // 
            // panel_func
            // 
            this.panel_func.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_func.Location = new System.Drawing.Point(360, 0);
            this.panel_func.Name = "panel_func";
            this.panel_func.Size = new System.Drawing.Size(194, 64);
            this.panel_func.TabIndex = 3;
            // 
            // panel_pay
            // 
            this.panel_pay.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_pay.Location = new System.Drawing.Point(554, 0);
            this.panel_pay.Name = "panel_pay";
            this.panel_pay.Size = new System.Drawing.Size(400, 64);
            this.panel_pay.TabIndex = 2;
            // 
            // panel_search
            // 
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_search.Location = new System.Drawing.Point(0, 0);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(360, 64);
            this.panel_search.TabIndex = 1;
            // 
            // panel_head_area
            // 
            this.panel_head_area.BackColor = System.Drawing.Color.Transparent;
            this.panel_head_area.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_head_area.Location = new System.Drawing.Point(0, 0);
            this.panel_head_area.Name = "panel_head_area";
            this.panel_head_area.Size = new System.Drawing.Size(954, 56);
            this.panel_head_area.TabIndex = 3;
            // 
            // lbl_hy_yh_tx
            // 
            this.lbl_hy_yh_tx._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(228)))), ((int)(((byte)(189)))));
            this.lbl_hy_yh_tx._Border = 0;
            this.lbl_hy_yh_tx._BorderColor = System.Drawing.Color.White;
            this.lbl_hy_yh_tx._ForeColor = System.Drawing.Color.Black;
            this.lbl_hy_yh_tx._Radius = 8;
            this.lbl_hy_yh_tx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_hy_yh_tx.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_hy_yh_tx.Location = new System.Drawing.Point(626, 464);
            this.lbl_hy_yh_tx.Name = "lbl_hy_yh_tx";
            this.lbl_hy_yh_tx.Size = new System.Drawing.Size(325, 46);
            this.lbl_hy_yh_tx.TabIndex = 0;
            this.lbl_hy_yh_tx.Text = "选择会员后,本单立减6.5元";
            this.lbl_hy_yh_tx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_hy_yh_tx.Visible = false;
            // 
            // FrmLsTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 707);
            this.Controls.Add(this.lbl_hy_yh_tx);
            this.Controls.Add(this.panel_fill);
            this.Controls.Add(this.panel_foot_area);
            this.Controls.Add(this.panel_head_area);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmLsTable";
            this.Text = "收银";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLsTable_FormClosing);
            this.Shown += new System.EventHandler(this.FrmOrder_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmLsTable_VisibleChanged);
            this.panel_fill.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.xflp_shangdan.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flpLines)).EndInit();
            this.panel_foot_area.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_fill;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel_Lines_foot;
        public System.Windows.Forms.Panel panel_foot_area;
        public System.Windows.Forms.Panel panel_head_area;
        public System.Windows.Forms.Panel panel_func;
        public System.Windows.Forms.Panel panel_pay;
        public System.Windows.Forms.Panel panel_search;
        public Utility.DataGridViewPlus flpLines;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Panel xflp_shangdan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbl_sl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lbl_ys;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lbl_yh;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbl_ss;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_zl;
        private System.Windows.Forms.Label lbl_sddh;
        private System.Windows.Forms.Label lbl_sdrq;
        private System.Windows.Forms.Label lbl_cl;
        private System.Windows.Forms.Label lbl_title_cl;
        private System.Windows.Forms.Label lbl_sdpayinfo;
        private Utility.XLabel lbl_hy_yh_tx;
    }
}
