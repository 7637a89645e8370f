namespace JalriMex.ERP.UI
{
    partial class MenuSheet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuSheet));
            this.content = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new ButtonEx();
            this.btnSave = new ButtonEx();
            this.btnVerify = new ButtonEx();
            this.btnrefresh = new ButtonEx();
            this.btnDelete = new ButtonEx();
            this.lblLine1 = new System.Windows.Forms.Panel();
            this.btnInvalid = new ButtonEx();
            this.btnreturn = new ButtonEx();
            this.btnPrint = new ButtonEx();
            this.btnSetting = new ButtonEx();
            this.lblLine2 = new System.Windows.Forms.Panel();
            this.btnitem = new ButtonEx();
            this.btnscan = new ButtonEx();
            this.btnedit = new ButtonEx();
            this.btnDeleteRow = new ButtonEx();
            this.btnmore = new ButtonEx();
            this.content.SuspendLayout();
            this.SuspendLayout();
            // 
            // content
            // 
            this.content.Controls.Add(this.btnAdd);
            this.content.Controls.Add(this.btnSave);
            this.content.Controls.Add(this.btnVerify);
            this.content.Controls.Add(this.btnrefresh);
            this.content.Controls.Add(this.btnDelete);
            this.content.Controls.Add(this.lblLine1);
            this.content.Controls.Add(this.btnInvalid);
            this.content.Controls.Add(this.btnreturn);
            this.content.Controls.Add(this.btnPrint);
            this.content.Controls.Add(this.btnSetting);
            this.content.Controls.Add(this.lblLine2);
            this.content.Controls.Add(this.btnitem);
            this.content.Controls.Add(this.btnscan);
            this.content.Controls.Add(this.btnedit);
            this.content.Controls.Add(this.btnDeleteRow);
            this.content.Controls.Add(this.btnmore);
            this.content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.content.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.content.Location = new System.Drawing.Point(0, 0);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(1395, 60);
            this.content.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.CausesValidation = false;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnAdd.Image = global::JalriMex.ERP.Properties.Resources.funAdd;
            this.btnAdd.Location = new System.Drawing.Point(0, 0);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 60);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "新建(F1)";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdd.UseMnemonic = false;
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.CausesValidation = false;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnSave.Image = global::JalriMex.ERP.Properties.Resources.funSave;
            this.btnSave.Location = new System.Drawing.Point(70, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 60);
            this.btnSave.TabIndex = 2;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存(F2)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseMnemonic = false;
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // btnVerify
            // 
            this.btnVerify.CausesValidation = false;
            this.btnVerify.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnVerify.FlatAppearance.BorderSize = 0;
            this.btnVerify.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnVerify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnVerify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerify.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnVerify.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnVerify.Image = global::JalriMex.ERP.Properties.Resources.funVerify;
            this.btnVerify.Location = new System.Drawing.Point(150, 0);
            this.btnVerify.Margin = new System.Windows.Forms.Padding(0);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(70, 60);
            this.btnVerify.TabIndex = 3;
            this.btnVerify.TabStop = false;
            this.btnVerify.Text = "审核(F4)";
            this.btnVerify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnVerify.UseMnemonic = false;
            this.btnVerify.UseVisualStyleBackColor = false;
            // 
            // btnrefresh
            // 
            this.btnrefresh.CausesValidation = false;
            this.btnrefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnrefresh.FlatAppearance.BorderSize = 0;
            this.btnrefresh.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnrefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnrefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnrefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnrefresh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnrefresh.Image = global::JalriMex.ERP.Properties.Resources.btnRefresh;
            this.btnrefresh.Location = new System.Drawing.Point(220, 0);
            this.btnrefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.Size = new System.Drawing.Size(70, 60);
            this.btnrefresh.TabIndex = 15;
            this.btnrefresh.TabStop = false;
            this.btnrefresh.Text = "刷新(F5)";
            this.btnrefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnrefresh.UseMnemonic = false;
            this.btnrefresh.UseVisualStyleBackColor = false;
            // 
            // btnDelete
            // 
            this.btnDelete.CausesValidation = false;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnDelete.Image = global::JalriMex.ERP.Properties.Resources.funDelete;
            this.btnDelete.Location = new System.Drawing.Point(290, 0);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 60);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "删单(F6)";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelete.UseMnemonic = false;
            this.btnDelete.UseVisualStyleBackColor = false;
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblLine1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLine1.Location = new System.Drawing.Point(360, 10);
            this.lblLine1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(1, 40);
            this.lblLine1.TabIndex = 0;
            // 
            // btnInvalid
            // 
            this.btnInvalid.CausesValidation = false;
            this.btnInvalid.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnInvalid.FlatAppearance.BorderSize = 0;
            this.btnInvalid.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnInvalid.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnInvalid.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnInvalid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvalid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnInvalid.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnInvalid.Image = global::JalriMex.ERP.Properties.Resources.funInvalid;
            this.btnInvalid.Location = new System.Drawing.Point(361, 0);
            this.btnInvalid.Margin = new System.Windows.Forms.Padding(0);
            this.btnInvalid.Name = "btnInvalid";
            this.btnInvalid.Size = new System.Drawing.Size(70, 60);
            this.btnInvalid.TabIndex = 5;
            this.btnInvalid.TabStop = false;
            this.btnInvalid.Text = "作废";
            this.btnInvalid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnInvalid.UseMnemonic = false;
            this.btnInvalid.UseVisualStyleBackColor = false;
            // 
            // btnreturn
            // 
            this.btnreturn.CausesValidation = false;
            this.btnreturn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnreturn.FlatAppearance.BorderSize = 0;
            this.btnreturn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnreturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnreturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnreturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnreturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnreturn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnreturn.Image = global::JalriMex.ERP.Properties.Resources.funReceipt;
            this.btnreturn.Location = new System.Drawing.Point(431, 0);
            this.btnreturn.Margin = new System.Windows.Forms.Padding(0);
            this.btnreturn.Name = "btnreturn";
            this.btnreturn.Size = new System.Drawing.Size(70, 60);
            this.btnreturn.TabIndex = 6;
            this.btnreturn.TabStop = false;
            this.btnreturn.Text = "退货";
            this.btnreturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnreturn.UseMnemonic = false;
            this.btnreturn.UseVisualStyleBackColor = false;
            // 
            // btnPrint
            // 
            this.btnPrint.CausesValidation = false;
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnPrint.Image = global::JalriMex.ERP.Properties.Resources.funPrint;
            this.btnPrint.Location = new System.Drawing.Point(501, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(70, 60);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "打印(F7)";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.UseMnemonic = false;
            this.btnPrint.UseVisualStyleBackColor = false;
            // 
            // btnSetting
            // 
            this.btnSetting.CausesValidation = false;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetting.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnSetting.Image = global::JalriMex.ERP.Properties.Resources.funSetting;
            this.btnSetting.Location = new System.Drawing.Point(571, 0);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(70, 60);
            this.btnSetting.TabIndex = 10;
            this.btnSetting.TabStop = false;
            this.btnSetting.Text = "设置";
            this.btnSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSetting.UseMnemonic = false;
            this.btnSetting.UseVisualStyleBackColor = false;
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblLine2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLine2.Location = new System.Drawing.Point(641, 10);
            this.lblLine2.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(1, 40);
            this.lblLine2.TabIndex = 0;
            // 
            // btnitem
            // 
            this.btnitem.CausesValidation = false;
            this.btnitem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnitem.FlatAppearance.BorderSize = 0;
            this.btnitem.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnitem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnitem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnitem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnitem.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnitem.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnitem.Image = ((System.Drawing.Image)(resources.GetObject("btnitem.Image")));
            this.btnitem.Location = new System.Drawing.Point(642, 0);
            this.btnitem.Margin = new System.Windows.Forms.Padding(0);
            this.btnitem.Name = "btnitem";
            this.btnitem.Size = new System.Drawing.Size(70, 60);
            this.btnitem.TabIndex = 14;
            this.btnitem.TabStop = false;
            this.btnitem.Text = "商品(F3)";
            this.btnitem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnitem.UseMnemonic = false;
            this.btnitem.UseVisualStyleBackColor = false;
            // 
            // btnscan
            // 
            this.btnscan.CausesValidation = false;
            this.btnscan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnscan.FlatAppearance.BorderSize = 0;
            this.btnscan.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnscan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnscan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnscan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnscan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnscan.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnscan.Image = global::JalriMex.ERP.Properties.Resources.funReceipt;
            this.btnscan.Location = new System.Drawing.Point(712, 0);
            this.btnscan.Margin = new System.Windows.Forms.Padding(0);
            this.btnscan.Name = "btnscan";
            this.btnscan.Size = new System.Drawing.Size(70, 60);
            this.btnscan.TabIndex = 12;
            this.btnscan.TabStop = false;
            this.btnscan.Text = "扫描(F6)";
            this.btnscan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnscan.UseMnemonic = false;
            this.btnscan.UseVisualStyleBackColor = false;
            // 
            // btnedit
            // 
            this.btnedit.CausesValidation = false;
            this.btnedit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnedit.FlatAppearance.BorderSize = 0;
            this.btnedit.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnedit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnedit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnedit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnedit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnedit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnedit.Image = global::JalriMex.ERP.Properties.Resources.编辑01;
            this.btnedit.Location = new System.Drawing.Point(782, 0);
            this.btnedit.Margin = new System.Windows.Forms.Padding(0);
            this.btnedit.Name = "btnedit";
            this.btnedit.Size = new System.Drawing.Size(70, 60);
            this.btnedit.TabIndex = 16;
            this.btnedit.TabStop = false;
            this.btnedit.Text = "编辑";
            this.btnedit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnedit.UseMnemonic = false;
            this.btnedit.UseVisualStyleBackColor = false;
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.CausesValidation = false;
            this.btnDeleteRow.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDeleteRow.FlatAppearance.BorderSize = 0;
            this.btnDeleteRow.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDeleteRow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDeleteRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnDeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDeleteRow.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnDeleteRow.Image = global::JalriMex.ERP.Properties.Resources.删行;
            this.btnDeleteRow.Location = new System.Drawing.Point(852, 0);
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(70, 60);
            this.btnDeleteRow.TabIndex = 13;
            this.btnDeleteRow.TabStop = false;
            this.btnDeleteRow.Text = "删行";
            this.btnDeleteRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDeleteRow.UseMnemonic = false;
            this.btnDeleteRow.UseVisualStyleBackColor = false;
            // 
            // btnmore
            // 
            this.btnmore.CausesValidation = false;
            this.btnmore.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnmore.FlatAppearance.BorderSize = 0;
            this.btnmore.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnmore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnmore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.btnmore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnmore.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnmore.Image = global::JalriMex.ERP.Properties.Resources.更多01;
            this.btnmore.Location = new System.Drawing.Point(922, 0);
            this.btnmore.Margin = new System.Windows.Forms.Padding(0);
            this.btnmore.Name = "btnmore";
            this.btnmore.Size = new System.Drawing.Size(70, 60);
            this.btnmore.TabIndex = 17;
            this.btnmore.TabStop = false;
            this.btnmore.Text = "更多";
            this.btnmore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnmore.UseMnemonic = false;
            this.btnmore.UseVisualStyleBackColor = false;
            // 
            // MenuSheet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.Controls.Add(this.content);
            this.Name = "MenuSheet";
            this.Size = new System.Drawing.Size(1395, 60);
            this.content.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ButtonEx btnAdd;
        public ButtonEx btnSave;
        public ButtonEx btnVerify;
        public ButtonEx btnDelete;
        public ButtonEx btnInvalid;
        public ButtonEx btnreturn;
        public ButtonEx btnPrint;
        public ButtonEx btnSetting;
        public ButtonEx btnscan;
        public ButtonEx btnDeleteRow;
        public System.Windows.Forms.Panel lblLine1;
        public System.Windows.Forms.Panel lblLine2;
        public ButtonEx btnitem;
        public ButtonEx btnrefresh;
        public ButtonEx btnedit;
        public System.Windows.Forms.FlowLayoutPanel content;
        public ButtonEx btnmore;
    }
}
