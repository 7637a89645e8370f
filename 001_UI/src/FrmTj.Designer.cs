namespace UI
{
    partial class FrmTj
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PnlBody = new System.Windows.Forms.Panel();
            this.notDatatips = new System.Windows.Forms.Label();
            this.flpGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.PnlBottom = new System.Windows.Forms.Panel();
            this.lbl_hide = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.Next = new Utility.XLabel();
            this.Previous = new Utility.XLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.Panel();
            this.PnlHead = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucDataGridView1 = new Utility.Controls.UcDataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ck_updatedj_cc = new System.Windows.Forms.CheckBox();
            this.lbl_show = new System.Windows.Forms.Label();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbFoodName = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.xLabel1 = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PnlBody.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.PnlHead.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.panel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBody
            // 
            this.PnlBody.BackColor = System.Drawing.Color.Transparent;
            this.PnlBody.Controls.Add(this.notDatatips);
            this.PnlBody.Controls.Add(this.flpGoods);
            this.PnlBody.Controls.Add(this.PnlBottom);
            this.PnlBody.Controls.Add(this.flowLayoutPanel1);
            this.PnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlBody.Location = new System.Drawing.Point(740, 0);
            this.PnlBody.Name = "PnlBody";
            this.PnlBody.Size = new System.Drawing.Size(490, 709);
            this.PnlBody.TabIndex = 0;
            // 
            // notDatatips
            // 
            this.notDatatips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.notDatatips.BackColor = System.Drawing.Color.Transparent;
            this.notDatatips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = System.Drawing.Color.Transparent;
            this.notDatatips.Image = global::UI.Properties.Resources.not_data;
            this.notDatatips.Location = new System.Drawing.Point(87, 239);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new System.Drawing.Size(316, 210);
            this.notDatatips.TabIndex = 0;
            this.notDatatips.Text = "该分类暂无商品";
            this.notDatatips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // flpGoods
            // 
            this.flpGoods.AccessibleName = "nolang";
            this.flpGoods.BackColor = System.Drawing.Color.Transparent;
            this.flpGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpGoods.Location = new System.Drawing.Point(0, 51);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new System.Drawing.Size(490, 591);
            this.flpGoods.TabIndex = 0;
            // 
            // PnlBottom
            // 
            this.PnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.PnlBottom.Controls.Add(this.lbl_hide);
            this.PnlBottom.Controls.Add(this.xPanel1);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 642);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(490, 67);
            this.PnlBottom.TabIndex = 0;
            // 
            // lbl_hide
            // 
            this.lbl_hide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_hide.BackColor = System.Drawing.Color.Transparent;
            this.lbl_hide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_hide.Image = global::UI.Properties.Resources.icon_tj_hide;
            this.lbl_hide.Location = new System.Drawing.Point(433, 6);
            this.lbl_hide.Name = "lbl_hide";
            this.lbl_hide.Size = new System.Drawing.Size(59, 55);
            this.lbl_hide.TabIndex = 15;
            this.lbl_hide.Click += new System.EventHandler(this.lbl_hide_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.Transparent;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.Transparent;
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.Next);
            this.xPanel1.Controls.Add(this.Previous);
            this.xPanel1.Location = new System.Drawing.Point(8, 13);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(179, 42);
            this.xPanel1.TabIndex = 17;
            // 
            // Next
            // 
            this.Next._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.Next._Border = 0;
            this.Next._BorderColor = System.Drawing.Color.White;
            this.Next._ForeColor = System.Drawing.Color.White;
            this.Next._Radius = 8;
            this.Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Next.BackColor = System.Drawing.Color.Transparent;
            this.Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Next.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Next.Image = global::UI.Properties.Resources.btn_gray_down;
            this.Next.Location = new System.Drawing.Point(92, 0);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(80, 40);
            this.Next.TabIndex = 0;
            this.Next.Text = "下一页";
            this.Next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Previous
            // 
            this.Previous._BackColor = System.Drawing.Color.White;
            this.Previous._Border = 0;
            this.Previous._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.Previous._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.Previous._Radius = 8;
            this.Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Previous.BackColor = System.Drawing.Color.Transparent;
            this.Previous.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Previous.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Previous.Image = global::UI.Properties.Resources.btn_gray_up;
            this.Previous.Location = new System.Drawing.Point(0, 1);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(80, 40);
            this.Previous.TabIndex = 0;
            this.Previous.Text = "上一页";
            this.Previous.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AccessibleName = "nolang";
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(37)))), ((int)(((byte)(26)))));
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(490, 51);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // PnlHead
            // 
            this.PnlHead.BackColor = System.Drawing.Color.White;
            this.PnlHead.Controls.Add(this.panel2);
            this.PnlHead.Controls.Add(this.panel1);
            this.PnlHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlHead.Location = new System.Drawing.Point(0, 0);
            this.PnlHead.Name = "PnlHead";
            this.PnlHead.Size = new System.Drawing.Size(740, 709);
            this.PnlHead.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucDataGridView1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(740, 657);
            this.panel2.TabIndex = 17;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDataGridView1.Location = new System.Drawing.Point(6, 5);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.Size = new System.Drawing.Size(728, 580);
            this.ucDataGridView1.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ck_updatedj_cc);
            this.panel3.Controls.Add(this.lbl_show);
            this.panel3.Controls.Add(this.searchBox);
            this.panel3.Controls.Add(this.xLabel1);
            this.panel3.Controls.Add(this.xLabel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 590);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(740, 67);
            this.panel3.TabIndex = 13;
            // 
            // ck_updatedj_cc
            // 
            this.ck_updatedj_cc.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_updatedj_cc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_updatedj_cc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_updatedj_cc.FlatAppearance.BorderSize = 0;
            this.ck_updatedj_cc.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_updatedj_cc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_updatedj_cc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_updatedj_cc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_updatedj_cc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_updatedj_cc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ck_updatedj_cc.Image = global::UI.Properties.Resources.check_off;
            this.ck_updatedj_cc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_updatedj_cc.Location = new System.Drawing.Point(276, 3);
            this.ck_updatedj_cc.Name = "ck_updatedj_cc";
            this.ck_updatedj_cc.Size = new System.Drawing.Size(111, 61);
            this.ck_updatedj_cc.TabIndex = 19;
            this.ck_updatedj_cc.Text = "提交后传秤";
            this.ck_updatedj_cc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_updatedj_cc.UseVisualStyleBackColor = true;
            this.ck_updatedj_cc.CheckedChanged += new System.EventHandler(this.ck_base_skbb_CheckedChanged);
            // 
            // lbl_show
            // 
            this.lbl_show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_show.BackColor = System.Drawing.Color.Transparent;
            this.lbl_show.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_show.Image = global::UI.Properties.Resources.icon_tj_show;
            this.lbl_show.Location = new System.Drawing.Point(683, 6);
            this.lbl_show.Name = "lbl_show";
            this.lbl_show.Size = new System.Drawing.Size(59, 55);
            this.lbl_show.TabIndex = 18;
            this.lbl_show.Visible = false;
            this.lbl_show.Click += new System.EventHandler(this.lbl_show_Click);
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.label4);
            this.searchBox.Controls.Add(this.txbFoodName);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(393, 13);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(267, 42);
            this.searchBox.TabIndex = 14;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.Black;
            this.searchTips1.Location = new System.Drawing.Point(19, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(193, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "商品名称/条码/助记码";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.searchTips1_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Image = global::UI.Properties.Resources.btnkeyboard;
            this.label4.Location = new System.Drawing.Point(218, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 40);
            this.label4.TabIndex = 32;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // txbFoodName
            // 
            this.txbFoodName.BackColor = System.Drawing.Color.White;
            this.txbFoodName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbFoodName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txbFoodName.ForeColor = System.Drawing.Color.Black;
            this.txbFoodName.Location = new System.Drawing.Point(11, 11);
            this.txbFoodName.Name = "txbFoodName";
            this.txbFoodName.Size = new System.Drawing.Size(173, 22);
            this.txbFoodName.TabIndex = 1;
            this.txbFoodName.TextChanged += new System.EventHandler(this.txbFoodName_TextChanged);
            this.txbFoodName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFoodName_KeyPress);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(187, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.searchClean1_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(156)))), ((int)(((byte)(121)))));
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.xLabel1.Location = new System.Drawing.Point(12, 11);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(132, 42);
            this.xLabel1.TabIndex = 15;
            this.xLabel1.Text = "临时保存";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 15;
            this.xLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.xLabel2.Location = new System.Drawing.Point(150, 12);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(122, 42);
            this.xLabel2.TabIndex = 16;
            this.xLabel2.Text = "提交";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.xLabel2_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(75)))));
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 52);
            this.panel1.TabIndex = 11;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.Transparent;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 8;
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.Controls.Add(this.label2);
            this.xPanel2.Location = new System.Drawing.Point(655, 14);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(70, 30);
            this.xPanel2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Image = global::UI.Properties.Resources.icon_ljt_while;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 30);
            this.label2.TabIndex = 2;
            this.label2.Text = "  清空";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(740, 52);
            this.label1.TabIndex = 1;
            this.label1.Text = "调价";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmTj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(37)))), ((int)(((byte)(26)))));
            this.ClientSize = new System.Drawing.Size(1230, 709);
            this.Controls.Add(this.PnlBody);
            this.Controls.Add(this.PnlHead);
            this.Name = "FrmTj";
            this.Text = "调价";
            this.Load += new System.EventHandler(this.FrmSellout_Load);
            this.PnlBody.ResumeLayout(false);
            this.PnlBottom.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.PnlHead.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlHead;
        private System.Windows.Forms.Panel PnlBody;
        private System.Windows.Forms.Label notDatatips;
        private System.Windows.Forms.FlowLayoutPanel flpGoods;
        private System.Windows.Forms.Panel PnlBottom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private Utility.XLabel xLabel2;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Utility.XPanel xPanel1;
        private Utility.XLabel Next;
        private Utility.XLabel Previous;
        private Utility.XPanel searchBox;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbFoodName;
        private System.Windows.Forms.PictureBox searchClean1;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label lbl_hide;
        private System.Windows.Forms.Label lbl_show;
        private Utility.Controls.UcDataGridView ucDataGridView1;
        private System.Windows.Forms.CheckBox ck_updatedj_cc;
    }
}
