namespace JalriMex.ERP.UI
{
    partial class FrmSPFL_Import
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
            this.headPanel1 = new Header();
            this.btnSave = new LabelEx();
            this.labelEx9 = new LabelEx();
            this.labelEx1 = new LabelEx();
            this.labelEx2 = new LabelEx();
            this.labelEx3 = new LabelEx();
            this.labelEx8 = new LabelEx();
            this.labelEx10 = new LabelEx();
            this.SuspendLayout();
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(660, 36);
            this.headPanel1.TabIndex = 2;
            this.headPanel1.Value = "导入分类";
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.Transparent;
            this.btnSave._Radius = 10;
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(35, 95);
            this.btnSave.Margin = new System.Windows.Forms.Padding(10, 7, 0, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "下载模板";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelEx9
            // 
            this.labelEx9._BackColor = System.Drawing.Color.Transparent;
            this.labelEx9._Border = 0;
            this.labelEx9._BorderColor = System.Drawing.Color.White;
            this.labelEx9._Radius = 15;
            this.labelEx9.AutoSize = true;
            this.labelEx9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx9.ForeColor = System.Drawing.Color.Black;
            this.labelEx9.Location = new System.Drawing.Point(12, 66);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(138, 22);
            this.labelEx9.TabIndex = 44;
            this.labelEx9.Text = "下载商品分类模板";
            this.labelEx9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEx1
            // 
            this.labelEx1._BackColor = System.Drawing.Color.Transparent;
            this.labelEx1._Border = 0;
            this.labelEx1._BorderColor = System.Drawing.Color.White;
            this.labelEx1._Radius = 15;
            this.labelEx1.AutoSize = true;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx1.ForeColor = System.Drawing.Color.Black;
            this.labelEx1.Location = new System.Drawing.Point(34, 332);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(170, 22);
            this.labelEx1.TabIndex = 45;
            this.labelEx1.Text = "上传填写好的商品分类";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEx2
            // 
            this.labelEx2._BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.labelEx2._Border = 0;
            this.labelEx2._BorderColor = System.Drawing.Color.Transparent;
            this.labelEx2._Radius = 10;
            this.labelEx2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.Location = new System.Drawing.Point(35, 375);
            this.labelEx2.Margin = new System.Windows.Forms.Padding(10, 7, 0, 7);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(98, 32);
            this.labelEx2.TabIndex = 46;
            this.labelEx2.Text = "上传";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEx3
            // 
            this.labelEx3._BackColor = System.Drawing.Color.Transparent;
            this.labelEx3._Border = 0;
            this.labelEx3._BorderColor = System.Drawing.Color.White;
            this.labelEx3._Radius = 15;
            this.labelEx3.AutoSize = true;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx3.ForeColor = System.Drawing.Color.Black;
            this.labelEx3.Location = new System.Drawing.Point(56, 142);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(154, 21);
            this.labelEx3.TabIndex = 47;
            this.labelEx3.Text = "模板表格使用说明：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEx8
            // 
            this.labelEx8._BackColor = System.Drawing.Color.Transparent;
            this.labelEx8._Border = 0;
            this.labelEx8._BorderColor = System.Drawing.Color.White;
            this.labelEx8._Radius = 15;
            this.labelEx8.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelEx8.ForeColor = System.Drawing.Color.Black;
            this.labelEx8.Location = new System.Drawing.Point(136, 359);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(497, 63);
            this.labelEx8.TabIndex = 52;
            this.labelEx8.Text = "(请选择excel文件，上传后请等待，如上传成功则跳转回资料列表界面，\r\n如有失败则提示失败记录可进行下载查看)";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEx10
            // 
            this.labelEx10._BackColor = System.Drawing.Color.Transparent;
            this.labelEx10._Border = 0;
            this.labelEx10._BorderColor = System.Drawing.Color.White;
            this.labelEx10._Radius = 15;
            this.labelEx10.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelEx10.ForeColor = System.Drawing.Color.Black;
            this.labelEx10.Location = new System.Drawing.Point(54, 165);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(511, 157);
            this.labelEx10.TabIndex = 53;
            this.labelEx10.Text = "1、文件后缀名必须为：xls 或xlsx （即Excel格式），文件大小不得大于3M\r\n\r\n2、分类名称不允许为空，一旦为空，则本行数据不允许导入\r\n\r\n3、分类同一级中不允许有同名分类\r\n\r\n4、分类编码允许为空，但不允许重复。";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSPFL_Import
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(660, 447);
            this.Controls.Add(this.labelEx10);
            this.Controls.Add(this.labelEx8);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.labelEx9);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmSPFL_Import";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmKH";
            this.Load += new System.EventHandler(this.FrmSPDW_Add_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Header headPanel1;
        private LabelEx btnSave;
        private LabelEx labelEx9;
        private LabelEx labelEx1;
        private LabelEx labelEx2;
        private LabelEx labelEx3;
        private LabelEx labelEx8;
        private LabelEx labelEx10;
    }
}
