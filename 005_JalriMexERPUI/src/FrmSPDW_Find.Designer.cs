namespace JalriMex.ERP.UI
{
    partial class FrmSPDW_Find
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
            this.Dgv = new JalriMex.ERP.UI.DataGridViewEx();
            this.headPanel1 = new JalriMex.ERP.UI.Header();
            this.main = new System.Windows.Forms.Panel();
            this.textBoxEx1 = new JalriMex.ERP.UI.TextBoxEx();
            this.LbAdd = new JalriMex.ERP.UI.LabelEx();
            this.btnCancel = new JalriMex.ERP.UI.LabelEx();
            this.main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dgv
            // 
            this.Dgv.BackColor = System.Drawing.Color.White;
            this.Dgv.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Dgv.Location = new System.Drawing.Point(10, 46);
            this.Dgv.Name = "Dgv";
            this.Dgv.Size = new System.Drawing.Size(499, 310);
            this.Dgv.SumField = null;
            this.Dgv.TabIndex = 1;
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(551, 36);
            this.headPanel1.TabIndex = 2;
            this.headPanel1.Value = "选择单位";
            // 
            // main
            // 
            this.main.Controls.Add(this.textBoxEx1);
            this.main.Controls.Add(this.LbAdd);
            this.main.Controls.Add(this.btnCancel);
            this.main.Controls.Add(this.Dgv);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 36);
            this.main.Name = "main";
            this.main.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.main.Size = new System.Drawing.Size(551, 404);
            this.main.TabIndex = 3;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.BackColor = System.Drawing.Color.White;
            this.textBoxEx1.Buttom = true;
            this.textBoxEx1.DataType = null;
            this.textBoxEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxEx1.Location = new System.Drawing.Point(10, 7);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.PasswordChar = '\0';
            this.textBoxEx1.Prompt = "请输入";
            this.textBoxEx1.ReadOnly = false;
            this.textBoxEx1.Size = new System.Drawing.Size(220, 32);
            this.textBoxEx1.TabIndex = 2;
            this.textBoxEx1.Title = "";
            this.textBoxEx1.TitleWidth = 0;
            this.textBoxEx1.Value = "";
            this.textBoxEx1.ButtonClick += new JalriMex.ERP.UI.TextBoxEx.ButtonClickHandle(this.TextBoxEx1_ButtonClick);
            // 
            // LbAdd
            // 
            this.LbAdd._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.LbAdd._Border = 0;
            this.LbAdd._BorderColor = System.Drawing.Color.Transparent;
            this.LbAdd._Radius = 10;
            this.LbAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LbAdd.ForeColor = System.Drawing.Color.White;
            this.LbAdd.Location = new System.Drawing.Point(419, 3);
            this.LbAdd.Name = "LbAdd";
            this.LbAdd.Size = new System.Drawing.Size(90, 32);
            this.LbAdd.TabIndex = 0;
            this.LbAdd.Text = "新增单位";
            this.LbAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LbAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 0;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnCancel._Radius = 15;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnCancel.Location = new System.Drawing.Point(429, 363);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSPDW_Find
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(551, 440);
            this.Controls.Add(this.main);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmSPDW_Find";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmSP";
            this.Load += new System.EventHandler(this.FrmSPGYS_Add_Load);
            this.main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridViewEx Dgv;
        private Header headPanel1;
        private System.Windows.Forms.Panel main;
        private LabelEx btnCancel;
        private TextBoxEx textBoxEx1;
        private LabelEx LbAdd;
    }
}
