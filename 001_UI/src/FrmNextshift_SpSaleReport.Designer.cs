namespace UI
{
    partial class FrmNextshift_SpSaleReport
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNextshift_SpSaleReport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.flpLines = new Utility.DataGridViewPlus();
            this.cb_fl = new System.Windows.Forms.CheckBox();
            this.cb_fl_father = new System.Windows.Forms.CheckBox();
            this.cb_sp = new System.Windows.Forms.CheckBox();
            this.canvaspanel = new System.Windows.Forms.Panel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSumbit = new Utility.XLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flpLines)).BeginInit();
            this.canvaspanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.flpLines);
            this.panel1.Controls.Add(this.cb_fl);
            this.panel1.Controls.Add(this.cb_fl_father);
            this.panel1.Controls.Add(this.cb_sp);
            this.panel1.Controls.Add(this.canvaspanel);
            this.panel1.Controls.Add(this.btnSumbit);
            this.panel1.Location = new System.Drawing.Point(5, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(909, 647);
            this.panel1.TabIndex = 0;
            // 
            // flpLines
            // 
            this.flpLines.AllowUserToAddRows = false;
            this.flpLines.AllowUserToOrderColumns = true;
            this.flpLines.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.flpLines.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.flpLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.flpLines.Location = new System.Drawing.Point(343, 49);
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
            this.flpLines.Size = new System.Drawing.Size(561, 526);
            this.flpLines.TabIndex = 24;
            // 
            // cb_fl
            // 
            this.cb_fl.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_fl.AutoEllipsis = true;
            this.cb_fl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_fl.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_fl.FlatAppearance.BorderSize = 0;
            this.cb_fl.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_fl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_fl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_fl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_fl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_fl.Image = ((System.Drawing.Image)(resources.GetObject("cb_fl.Image")));
            this.cb_fl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_fl.Location = new System.Drawing.Point(576, 5);
            this.cb_fl.Name = "cb_fl";
            this.cb_fl.Size = new System.Drawing.Size(110, 38);
            this.cb_fl.TabIndex = 23;
            this.cb_fl.Text = "按小类";
            this.cb_fl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_fl.UseVisualStyleBackColor = true;
            this.cb_fl.Click += new System.EventHandler(this.cb_sp_Click);
            // 
            // cb_fl_father
            // 
            this.cb_fl_father.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_fl_father.AutoEllipsis = true;
            this.cb_fl_father.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_fl_father.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_fl_father.FlatAppearance.BorderSize = 0;
            this.cb_fl_father.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_fl_father.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_fl_father.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_fl_father.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fl_father.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_fl_father.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_fl_father.Image = ((System.Drawing.Image)(resources.GetObject("cb_fl_father.Image")));
            this.cb_fl_father.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_fl_father.Location = new System.Drawing.Point(456, 5);
            this.cb_fl_father.Name = "cb_fl_father";
            this.cb_fl_father.Size = new System.Drawing.Size(110, 38);
            this.cb_fl_father.TabIndex = 22;
            this.cb_fl_father.Text = "按大类";
            this.cb_fl_father.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_fl_father.UseVisualStyleBackColor = true;
            this.cb_fl_father.Click += new System.EventHandler(this.cb_sp_Click);
            // 
            // cb_sp
            // 
            this.cb_sp.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_sp.AutoEllipsis = true;
            this.cb_sp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_sp.Checked = true;
            this.cb_sp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_sp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_sp.FlatAppearance.BorderSize = 0;
            this.cb_sp.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_sp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_sp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_sp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_sp.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_sp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_sp.Location = new System.Drawing.Point(343, 5);
            this.cb_sp.Name = "cb_sp";
            this.cb_sp.Size = new System.Drawing.Size(107, 38);
            this.cb_sp.TabIndex = 19;
            this.cb_sp.Text = "按商品";
            this.cb_sp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_sp.UseVisualStyleBackColor = true;
            this.cb_sp.Click += new System.EventHandler(this.cb_sp_Click);
            // 
            // canvaspanel
            // 
            this.canvaspanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.canvaspanel.AutoScroll = true;
            this.canvaspanel.Controls.Add(this.canvas);
            this.canvaspanel.Location = new System.Drawing.Point(5, 3);
            this.canvaspanel.Name = "canvaspanel";
            this.canvaspanel.Size = new System.Drawing.Size(272, 629);
            this.canvaspanel.TabIndex = 10;
            // 
            // canvas
            // 
            this.canvas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.canvas.AutoScroll = true;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(0, 0);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(10);
            this.canvas.Size = new System.Drawing.Size(272, 626);
            this.canvas.TabIndex = 0;
            // 
            // btnSumbit
            // 
            this.btnSumbit._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSumbit._Border = 0;
            this.btnSumbit._BorderColor = System.Drawing.Color.White;
            this.btnSumbit._ForeColor = System.Drawing.Color.White;
            this.btnSumbit._Radius = 15;
            this.btnSumbit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSumbit.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSumbit.Location = new System.Drawing.Point(707, 590);
            this.btnSumbit.Name = "btnSumbit";
            this.btnSumbit.Size = new System.Drawing.Size(190, 42);
            this.btnSumbit.TabIndex = 0;
            this.btnSumbit.Text = "打印";
            this.btnSumbit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSumbit.Click += new System.EventHandler(this.btnSumbit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lblTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "商品销售报表";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(861, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // FrmNextshift_SpSaleReport
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(921, 720);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmNextshift_SpSaleReport";
            this.Text = "交班";
            this.Load += new System.EventHandler(this.FrmNextshift_SpSaleReport_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flpLines)).EndInit();
            this.canvaspanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XLabel btnSumbit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel canvaspanel;
        private System.Windows.Forms.FlowLayoutPanel canvas;
        private System.Windows.Forms.CheckBox cb_sp;
        private System.Windows.Forms.CheckBox cb_fl;
        private System.Windows.Forms.CheckBox cb_fl_father;
        public Utility.DataGridViewPlus flpLines;
    }
}
