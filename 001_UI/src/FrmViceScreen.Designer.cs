namespace UI
{
    partial class FrmViceScreen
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmViceScreen));
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.wmplayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.flpHead = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1_hy_yh = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.lbl_hy_yh = new System.Windows.Forms.Label();
            this.panel_hy = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.lbl_hy = new System.Windows.Forms.Label();
            this.flp_cz = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lbl_zl = new System.Windows.Forms.Label();
            this.lbl_head_zl = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lbl_dj = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lbl_zj = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_total_sl = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDATE = new System.Windows.Forms.Label();
            this.flp_sdzl = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_zh_title = new System.Windows.Forms.Label();
            this.lbl_zh = new System.Windows.Forms.Label();
            this.lbl_title_cl = new System.Windows.Forms.Label();
            this.lbl_cl = new System.Windows.Forms.Label();
            this.lbl_ys_title = new System.Windows.Forms.Label();
            this.lbl_ys = new System.Windows.Forms.Label();
            this.lbl_ss_title = new System.Windows.Forms.Label();
            this.lbl_ss = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmplayer)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel1_hy_yh.SuspendLayout();
            this.panel_hy.SuspendLayout();
            this.flp_cz.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flp_sdzl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1366, 768);
            this.panel4.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::UI.Properties.Resources.vice_screen1024_692;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.wmplayer);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 56);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(904, 712);
            this.panel3.TabIndex = 2;
            // 
            // wmplayer
            // 
            this.wmplayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wmplayer.Enabled = true;
            this.wmplayer.Location = new System.Drawing.Point(0, 0);
            this.wmplayer.Name = "wmplayer";
            this.wmplayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wmplayer.OcxState")));
            this.wmplayer.Size = new System.Drawing.Size(904, 712);
            this.wmplayer.TabIndex = 1;
            this.wmplayer.TabStop = false;
            this.wmplayer.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(60)))), ((int)(((byte)(76)))));
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(904, 56);
            this.panel2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(904, 56);
            this.label1.TabIndex = 0;
            this.label1.Text = "2021年03月17日 13:00:02";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flp_sdzl);
            this.panel1.Controls.Add(this.container);
            this.panel1.Controls.Add(this.flpHead);
            this.panel1.Controls.Add(this.panel1_hy_yh);
            this.panel1.Controls.Add(this.panel_hy);
            this.panel1.Controls.Add(this.flp_cz);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(904, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 768);
            this.panel1.TabIndex = 0;
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.Transparent;
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 180);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(462, 385);
            this.container.TabIndex = 2;
            // 
            // flpHead
            // 
            this.flpHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.flpHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpHead.Location = new System.Drawing.Point(0, 140);
            this.flpHead.Margin = new System.Windows.Forms.Padding(0);
            this.flpHead.Name = "flpHead";
            this.flpHead.Size = new System.Drawing.Size(462, 40);
            this.flpHead.TabIndex = 7;
            // 
            // panel1_hy_yh
            // 
            this.panel1_hy_yh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(172)))), ((int)(((byte)(4)))));
            this.panel1_hy_yh.Controls.Add(this.panel16);
            this.panel1_hy_yh.Controls.Add(this.lbl_hy_yh);
            this.panel1_hy_yh.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1_hy_yh.Location = new System.Drawing.Point(0, 565);
            this.panel1_hy_yh.Margin = new System.Windows.Forms.Padding(0);
            this.panel1_hy_yh.Name = "panel1_hy_yh";
            this.panel1_hy_yh.Size = new System.Drawing.Size(462, 44);
            this.panel1_hy_yh.TabIndex = 5;
            this.panel1_hy_yh.Visible = false;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Gainsboro;
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(462, 2);
            this.panel16.TabIndex = 3;
            // 
            // lbl_hy_yh
            // 
            this.lbl_hy_yh.BackColor = System.Drawing.Color.Transparent;
            this.lbl_hy_yh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_hy_yh.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_hy_yh.ForeColor = System.Drawing.Color.White;
            this.lbl_hy_yh.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbl_hy_yh.Location = new System.Drawing.Point(0, 0);
            this.lbl_hy_yh.Name = "lbl_hy_yh";
            this.lbl_hy_yh.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_hy_yh.Size = new System.Drawing.Size(462, 44);
            this.lbl_hy_yh.TabIndex = 0;
            this.lbl_hy_yh.Text = "办理会员,本单可优惠6.5元";
            this.lbl_hy_yh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_hy
            // 
            this.panel_hy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(60)))), ((int)(((byte)(76)))));
            this.panel_hy.Controls.Add(this.panel15);
            this.panel_hy.Controls.Add(this.lbl_hy);
            this.panel_hy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_hy.Location = new System.Drawing.Point(0, 609);
            this.panel_hy.Margin = new System.Windows.Forms.Padding(0);
            this.panel_hy.Name = "panel_hy";
            this.panel_hy.Size = new System.Drawing.Size(462, 44);
            this.panel_hy.TabIndex = 4;
            this.panel_hy.Visible = false;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Gainsboro;
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(462, 2);
            this.panel15.TabIndex = 3;
            // 
            // lbl_hy
            // 
            this.lbl_hy.BackColor = System.Drawing.Color.Transparent;
            this.lbl_hy.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_hy.ForeColor = System.Drawing.Color.White;
            this.lbl_hy.Image = global::UI.Properties.Resources.menu_member;
            this.lbl_hy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_hy.Location = new System.Drawing.Point(6, 6);
            this.lbl_hy.Name = "lbl_hy";
            this.lbl_hy.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_hy.Size = new System.Drawing.Size(449, 34);
            this.lbl_hy.TabIndex = 0;
            this.lbl_hy.Text = "       张三   138****0000";
            this.lbl_hy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flp_cz
            // 
            this.flp_cz.AutoSize = true;
            this.flp_cz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(60)))), ((int)(((byte)(76)))));
            this.flp_cz.Controls.Add(this.panel9);
            this.flp_cz.Controls.Add(this.panel10);
            this.flp_cz.Controls.Add(this.panel11);
            this.flp_cz.Controls.Add(this.panel12);
            this.flp_cz.Controls.Add(this.panel13);
            this.flp_cz.Dock = System.Windows.Forms.DockStyle.Top;
            this.flp_cz.Location = new System.Drawing.Point(0, 56);
            this.flp_cz.Margin = new System.Windows.Forms.Padding(0);
            this.flp_cz.Name = "flp_cz";
            this.flp_cz.Size = new System.Drawing.Size(462, 84);
            this.flp_cz.TabIndex = 3;
            this.flp_cz.Visible = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lbl_zl);
            this.panel9.Controls.Add(this.lbl_head_zl);
            this.panel9.Location = new System.Drawing.Point(0, 3);
            this.panel9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(152, 76);
            this.panel9.TabIndex = 0;
            // 
            // lbl_zl
            // 
            this.lbl_zl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_zl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_zl.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(173)))), ((int)(((byte)(4)))));
            this.lbl_zl.Location = new System.Drawing.Point(0, 38);
            this.lbl_zl.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_zl.Name = "lbl_zl";
            this.lbl_zl.Size = new System.Drawing.Size(152, 38);
            this.lbl_zl.TabIndex = 3;
            this.lbl_zl.Text = "0.000";
            this.lbl_zl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_head_zl
            // 
            this.lbl_head_zl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_head_zl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_head_zl.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_head_zl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.lbl_head_zl.Location = new System.Drawing.Point(0, 0);
            this.lbl_head_zl.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_head_zl.Name = "lbl_head_zl";
            this.lbl_head_zl.Size = new System.Drawing.Size(152, 38);
            this.lbl_head_zl.TabIndex = 2;
            this.lbl_head_zl.Text = "重量(千克)";
            this.lbl_head_zl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.panel10.Location = new System.Drawing.Point(153, 1);
            this.panel10.Margin = new System.Windows.Forms.Padding(1);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1, 82);
            this.panel10.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lbl_dj);
            this.panel11.Controls.Add(this.label9);
            this.panel11.Location = new System.Drawing.Point(155, 3);
            this.panel11.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(152, 76);
            this.panel11.TabIndex = 2;
            // 
            // lbl_dj
            // 
            this.lbl_dj.BackColor = System.Drawing.Color.Transparent;
            this.lbl_dj.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_dj.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(173)))), ((int)(((byte)(4)))));
            this.lbl_dj.Location = new System.Drawing.Point(0, 38);
            this.lbl_dj.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_dj.Name = "lbl_dj";
            this.lbl_dj.Size = new System.Drawing.Size(152, 38);
            this.lbl_dj.TabIndex = 3;
            this.lbl_dj.Text = "0.00";
            this.lbl_dj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(152, 38);
            this.label9.TabIndex = 2;
            this.label9.Text = "单价(元)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.panel12.Location = new System.Drawing.Point(308, 1);
            this.panel12.Margin = new System.Windows.Forms.Padding(1);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1, 82);
            this.panel12.TabIndex = 3;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.lbl_zj);
            this.panel13.Controls.Add(this.label11);
            this.panel13.Location = new System.Drawing.Point(310, 3);
            this.panel13.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(152, 76);
            this.panel13.TabIndex = 4;
            // 
            // lbl_zj
            // 
            this.lbl_zj.BackColor = System.Drawing.Color.Transparent;
            this.lbl_zj.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_zj.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(173)))), ((int)(((byte)(4)))));
            this.lbl_zj.Location = new System.Drawing.Point(0, 38);
            this.lbl_zj.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_zj.Name = "lbl_zj";
            this.lbl_zj.Size = new System.Drawing.Size(152, 38);
            this.lbl_zj.TabIndex = 3;
            this.lbl_zj.Text = "0.00";
            this.lbl_zj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(152, 38);
            this.label11.TabIndex = 2;
            this.label11.Text = "总计(元)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(60)))), ((int)(((byte)(76)))));
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.lbl_total_sl);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 653);
            this.panel6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(462, 115);
            this.panel6.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Gainsboro;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(462, 2);
            this.panel8.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AccessibleName = "nolang";
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(174)))), ((int)(((byte)(6)))));
            this.label8.Location = new System.Drawing.Point(119, 60);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.label8.Size = new System.Drawing.Size(343, 55);
            this.label8.TabIndex = 2;
            this.label8.Text = "应付：¥0.00";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(174)))), ((int)(((byte)(6)))));
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.label5.Size = new System.Drawing.Size(253, 55);
            this.label5.TabIndex = 2;
            this.label5.Text = "合计：";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(277, 5);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.label4.Size = new System.Drawing.Size(185, 55);
            this.label4.TabIndex = 1;
            this.label4.Text = "优惠：¥0.00";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_total_sl
            // 
            this.lbl_total_sl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_total_sl.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_sl.ForeColor = System.Drawing.Color.White;
            this.lbl_total_sl.Location = new System.Drawing.Point(0, 5);
            this.lbl_total_sl.Name = "lbl_total_sl";
            this.lbl_total_sl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_total_sl.Size = new System.Drawing.Size(202, 55);
            this.lbl_total_sl.TabIndex = 0;
            this.lbl_total_sl.Text = "合计：0份";
            this.lbl_total_sl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(60)))), ((int)(((byte)(76)))));
            this.panel5.Controls.Add(this.lblDATE);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(462, 56);
            this.panel5.TabIndex = 0;
            // 
            // lblDATE
            // 
            this.lblDATE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDATE.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDATE.ForeColor = System.Drawing.Color.White;
            this.lblDATE.Location = new System.Drawing.Point(0, 0);
            this.lblDATE.Name = "lblDATE";
            this.lblDATE.Size = new System.Drawing.Size(462, 56);
            this.lblDATE.TabIndex = 0;
            this.lblDATE.Text = "2021年03月17日 13:00:02";
            this.lblDATE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flp_sdzl
            // 
            this.flp_sdzl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_sdzl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(242)))), ((int)(((byte)(219)))));
            this.flp_sdzl.Controls.Add(this.lbl_zh_title);
            this.flp_sdzl.Controls.Add(this.lbl_zh);
            this.flp_sdzl.Controls.Add(this.lbl_title_cl);
            this.flp_sdzl.Controls.Add(this.lbl_cl);
            this.flp_sdzl.Controls.Add(this.lbl_ys_title);
            this.flp_sdzl.Controls.Add(this.lbl_ys);
            this.flp_sdzl.Controls.Add(this.lbl_ss_title);
            this.flp_sdzl.Controls.Add(this.lbl_ss);
            this.flp_sdzl.Location = new System.Drawing.Point(0, 141);
            this.flp_sdzl.Name = "flp_sdzl";
            this.flp_sdzl.Padding = new System.Windows.Forms.Padding(10, 30, 0, 20);
            this.flp_sdzl.Size = new System.Drawing.Size(462, 142);
            this.flp_sdzl.TabIndex = 6;
            this.flp_sdzl.Visible = false;
            // 
            // lbl_zh_title
            // 
            this.lbl_zh_title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_zh_title.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lbl_zh_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_zh_title.Location = new System.Drawing.Point(10, 30);
            this.lbl_zh_title.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_zh_title.Name = "lbl_zh_title";
            this.lbl_zh_title.Size = new System.Drawing.Size(100, 50);
            this.lbl_zh_title.TabIndex = 3;
            this.lbl_zh_title.Text = "上单找零";
            this.lbl_zh_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_zh
            // 
            this.lbl_zh.BackColor = System.Drawing.Color.Transparent;
            this.lbl_zh.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_zh.Location = new System.Drawing.Point(110, 30);
            this.lbl_zh.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_zh.Name = "lbl_zh";
            this.lbl_zh.Size = new System.Drawing.Size(134, 50);
            this.lbl_zh.TabIndex = 4;
            this.lbl_zh.Text = "0.00";
            this.lbl_zh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_title_cl
            // 
            this.lbl_title_cl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title_cl.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lbl_title_cl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_title_cl.Location = new System.Drawing.Point(244, 30);
            this.lbl_title_cl.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_cl.Name = "lbl_title_cl";
            this.lbl_title_cl.Size = new System.Drawing.Size(100, 50);
            this.lbl_title_cl.TabIndex = 5;
            this.lbl_title_cl.Text = "存零:";
            this.lbl_title_cl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_cl
            // 
            this.lbl_cl.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cl.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lbl_cl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_cl.Location = new System.Drawing.Point(344, 30);
            this.lbl_cl.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_cl.Name = "lbl_cl";
            this.lbl_cl.Size = new System.Drawing.Size(94, 50);
            this.lbl_cl.TabIndex = 6;
            this.lbl_cl.Text = "0.00";
            this.lbl_cl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ys_title
            // 
            this.lbl_ys_title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ys_title.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lbl_ys_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_ys_title.Location = new System.Drawing.Point(10, 80);
            this.lbl_ys_title.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_ys_title.Name = "lbl_ys_title";
            this.lbl_ys_title.Size = new System.Drawing.Size(100, 50);
            this.lbl_ys_title.TabIndex = 7;
            this.lbl_ys_title.Text = "应收金额:";
            this.lbl_ys_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ys
            // 
            this.lbl_ys.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ys.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lbl_ys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_ys.Location = new System.Drawing.Point(110, 80);
            this.lbl_ys.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_ys.Name = "lbl_ys";
            this.lbl_ys.Size = new System.Drawing.Size(134, 50);
            this.lbl_ys.TabIndex = 8;
            this.lbl_ys.Text = "0.00";
            this.lbl_ys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ss_title
            // 
            this.lbl_ss_title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ss_title.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lbl_ss_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_ss_title.Location = new System.Drawing.Point(244, 80);
            this.lbl_ss_title.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_ss_title.Name = "lbl_ss_title";
            this.lbl_ss_title.Size = new System.Drawing.Size(100, 50);
            this.lbl_ss_title.TabIndex = 9;
            this.lbl_ss_title.Text = "实收金额:";
            this.lbl_ss_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ss
            // 
            this.lbl_ss.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ss.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.lbl_ss.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.lbl_ss.Location = new System.Drawing.Point(344, 80);
            this.lbl_ss.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_ss.Name = "lbl_ss";
            this.lbl_ss.Size = new System.Drawing.Size(94, 50);
            this.lbl_ss.TabIndex = 10;
            this.lbl_ss.Text = "0.00";
            this.lbl_ss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::UI.Properties.Resources.vice_screen1024_692;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1366, 768);
            this.panel7.TabIndex = 0;
            // 
            // FrmViceScreen
            // 
            this.AccessibleName = "nolang";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel7);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmViceScreen";
            this.Text = "2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmViceScreen_FormClosing);
            this.Load += new System.EventHandler(this.FrmViceScreen_Load);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wmplayer)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel1_hy_yh.ResumeLayout(false);
            this.panel_hy.ResumeLayout(false);
            this.flp_cz.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.flp_sdzl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_total_sl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblDATE;
        private System.Windows.Forms.Label label4;
        private AxWMPLib.AxWindowsMediaPlayer wmplayer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbl_zl;
        private System.Windows.Forms.Label lbl_head_zl;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lbl_dj;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label lbl_zj;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel_hy;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label lbl_hy;
        private System.Windows.Forms.FlowLayoutPanel flp_cz;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel1_hy_yh;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label lbl_hy_yh;
        private System.Windows.Forms.FlowLayoutPanel flp_sdzl;
        private System.Windows.Forms.Label lbl_zh_title;
        private System.Windows.Forms.Label lbl_zh;
        private System.Windows.Forms.Label lbl_title_cl;
        private System.Windows.Forms.Label lbl_cl;
        private System.Windows.Forms.Label lbl_ys_title;
        private System.Windows.Forms.Label lbl_ys;
        private System.Windows.Forms.Label lbl_ss_title;
        private System.Windows.Forms.Label lbl_ss;
        private System.Windows.Forms.FlowLayoutPanel flpHead;
    }
}
