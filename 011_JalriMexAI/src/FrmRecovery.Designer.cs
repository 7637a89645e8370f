namespace JalriMex.AI
{
    partial class FrmRecovery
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.lblLocalFile = new System.Windows.Forms.Panel();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Label();
            this.lblCountTotal = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PNLTab = new System.Windows.Forms.Panel();
            this.TabServer = new System.Windows.Forms.Label();
            this.TabLocal = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Label();
            this.PNL6_08_06 = new System.Windows.Forms.RadioButton();
            this.PNL6_08_05 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.PNLMain.SuspendLayout();
            this.lblLocalFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.PNLTab.SuspendLayout();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.lblLocalFile);
            this.PNLMain.Controls.Add(this.btnNext);
            this.PNLMain.Controls.Add(this.lblCountTotal);
            this.PNLMain.Controls.Add(this.btnPrevious);
            this.PNLMain.Controls.Add(this.PNL6_08_06);
            this.PNLMain.Controls.Add(this.PNL6_08_05);
            this.PNLMain.Controls.Add(this.dataGridView1);
            this.PNLMain.Controls.Add(this.PNLTab);
            this.PNLMain.Controls.Add(this.btnOk);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNLMain.Location = new System.Drawing.Point(0, 40);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Size = new System.Drawing.Size(800, 500);
            this.PNLMain.TabIndex = 0;
            // 
            // lblLocalFile
            // 
            this.lblLocalFile.BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.lblLocalFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblLocalFile.Controls.Add(this.lblFileName);
            this.lblLocalFile.Controls.Add(this.btnSelect);
            this.lblLocalFile.Location = new System.Drawing.Point(461, 7);
            this.lblLocalFile.Name = "lblLocalFile";
            this.lblLocalFile.Padding = new System.Windows.Forms.Padding(1);
            this.lblLocalFile.Size = new System.Drawing.Size(329, 40);
            this.lblLocalFile.TabIndex = 29;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.BackColor = System.Drawing.Color.White;
            this.lblFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblFileName.Location = new System.Drawing.Point(1, 1);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Padding = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.lblFileName.Size = new System.Drawing.Size(232, 38);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFileName.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.Location = new System.Drawing.Point(233, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(95, 38);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "选择";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblCountTotal
            // 
            this.lblCountTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountTotal.AutoSize = true;
            this.lblCountTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCountTotal.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblCountTotal.Location = new System.Drawing.Point(215, 464);
            this.lblCountTotal.Name = "lblCountTotal";
            this.lblCountTotal.Size = new System.Drawing.Size(45, 20);
            this.lblCountTotal.TabIndex = 25;
            this.lblCountTotal.Text = "共0条";
            this.lblCountTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.White;
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 40;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dataGridView1.Location = new System.Drawing.Point(10, 60);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.White;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            rowsStyle.BackColor = System.Drawing.Color.White;
            rowsStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            rowsStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridView1.RowTemplate.Height = 40;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(780, 382);
            this.dataGridView1.TabIndex = 22;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellClick);
            // 
            // PNLTab
            // 
            this.PNLTab.BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.PNLTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PNLTab.Controls.Add(this.TabServer);
            this.PNLTab.Controls.Add(this.TabLocal);
            this.PNLTab.Location = new System.Drawing.Point(10, 7);
            this.PNLTab.Name = "PNLTab";
            this.PNLTab.Padding = new System.Windows.Forms.Padding(1);
            this.PNLTab.Size = new System.Drawing.Size(190, 40);
            this.PNLTab.TabIndex = 21;
            // 
            // TabServer
            // 
            this.TabServer.BackColor = System.Drawing.Color.White;
            this.TabServer.Dock = System.Windows.Forms.DockStyle.Right;
            this.TabServer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TabServer.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.TabServer.Location = new System.Drawing.Point(94, 1);
            this.TabServer.Name = "TabServer";
            this.TabServer.Size = new System.Drawing.Size(95, 38);
            this.TabServer.TabIndex = 0;
            this.TabServer.Text = "云端";
            this.TabServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TabServer.Click += new System.EventHandler(this.TabLocal_Click);
            // 
            // TabLocal
            // 
            this.TabLocal.BackColor = System.Drawing.Color.Transparent;
            this.TabLocal.Dock = System.Windows.Forms.DockStyle.Left;
            this.TabLocal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TabLocal.ForeColor = System.Drawing.Color.White;
            this.TabLocal.Location = new System.Drawing.Point(1, 1);
            this.TabLocal.Name = "TabLocal";
            this.TabLocal.Size = new System.Drawing.Size(95, 38);
            this.TabLocal.TabIndex = 0;
            this.TabLocal.Text = "本地";
            this.TabLocal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TabLocal.Click += new System.EventHandler(this.TabLocal_Click);
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnNext.Location = new System.Drawing.Point(110, 456);
            this.btnNext.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 36);
            this.btnNext.TabIndex = 26;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.White;
            this.btnPrevious.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnPrevious.Location = new System.Drawing.Point(10, 456);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 36);
            this.btnPrevious.TabIndex = 27;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrevious.Click += new System.EventHandler(this.Previous_Click);
            // 
            // PNL6_08_06
            // 
            this.PNL6_08_06.Appearance = System.Windows.Forms.Appearance.Button;
            this.PNL6_08_06.AutoSize = true;
            this.PNL6_08_06.BackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_06.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.PNL6_08_06.FlatAppearance.BorderSize = 0;
            this.PNL6_08_06.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_06.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_06.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL6_08_06.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL6_08_06.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL6_08_06.Image = global::JalriMex.AI.Properties.Resources.btnRadio2;
            this.PNL6_08_06.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PNL6_08_06.Location = new System.Drawing.Point(569, 459);
            this.PNL6_08_06.Margin = new System.Windows.Forms.Padding(0);
            this.PNL6_08_06.Name = "PNL6_08_06";
            this.PNL6_08_06.Size = new System.Drawing.Size(95, 30);
            this.PNL6_08_06.TabIndex = 23;
            this.PNL6_08_06.Tag = "2";
            this.PNL6_08_06.Text = "增量还原";
            this.PNL6_08_06.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PNL6_08_06.UseVisualStyleBackColor = false;
            this.PNL6_08_06.Click += new System.EventHandler(this.PNL6_08_05_Click);
            // 
            // PNL6_08_05
            // 
            this.PNL6_08_05.Appearance = System.Windows.Forms.Appearance.Button;
            this.PNL6_08_05.AutoSize = true;
            this.PNL6_08_05.BackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_05.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.PNL6_08_05.FlatAppearance.BorderSize = 0;
            this.PNL6_08_05.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_05.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_05.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PNL6_08_05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL6_08_05.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL6_08_05.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL6_08_05.Image = global::JalriMex.AI.Properties.Resources.btnRadio1;
            this.PNL6_08_05.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PNL6_08_05.Location = new System.Drawing.Point(461, 459);
            this.PNL6_08_05.Margin = new System.Windows.Forms.Padding(0);
            this.PNL6_08_05.Name = "PNL6_08_05";
            this.PNL6_08_05.Size = new System.Drawing.Size(95, 30);
            this.PNL6_08_05.TabIndex = 24;
            this.PNL6_08_05.Tag = "false";
            this.PNL6_08_05.Text = "完整还原";
            this.PNL6_08_05.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PNL6_08_05.UseVisualStyleBackColor = false;
            this.PNL6_08_05.Click += new System.EventHandler(this.PNL6_08_05_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Image = global::JalriMex.AI.Properties.Resources.btnRound1;
            this.btnOk.Location = new System.Drawing.Point(700, 456);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 36);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "开始还原";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(36, 173, 142);
            this.lblTitle.Controls.Add(this.lblLine);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Image = global::JalriMex.AI.Properties.Resources.btnSetting;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(800, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "    还原AI学习商品数据";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.LightGray;
            this.lblLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLine.Location = new System.Drawing.Point(0, 39);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(800, 1);
            this.lblLine.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnExit.Image = global::JalriMex.AI.Properties.Resources.titExit;
            this.btnExit.Location = new System.Drawing.Point(760, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(40, 40);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmRecovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Controls.Add(this.PNLMain);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmRecovery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmAiRecovery_Load);
            this.PNLMain.ResumeLayout(false);
            this.PNLMain.PerformLayout();
            this.lblLocalFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.PNLTab.ResumeLayout(false);
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.Label btnOk;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel lblLine;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel PNLTab;
        private System.Windows.Forms.Label TabServer;
        private System.Windows.Forms.Label TabLocal;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RadioButton PNL6_08_06;
        private System.Windows.Forms.RadioButton PNL6_08_05;
        private System.Windows.Forms.Label btnNext;
        private System.Windows.Forms.Label lblCountTotal;
        private System.Windows.Forms.Label btnPrevious;
        private System.Windows.Forms.Panel lblLocalFile;
        private System.Windows.Forms.Label btnSelect;
        private System.Windows.Forms.Label lblFileName;
    }
}
