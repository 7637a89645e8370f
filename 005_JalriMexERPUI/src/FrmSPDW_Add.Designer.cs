namespace JalriMex.ERP.UI
{
    partial class FrmSPDW_Add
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
            this.headPanel1 = new JalriMex.ERP.UI.Header();
            this.txtDw = new JalriMex.ERP.UI.TextBoxExRequired();
            this.btnSave = new JalriMex.ERP.UI.ButtonExEx();
            this.btnCancel = new JalriMex.ERP.UI.ButtonExEx();
            this.SuspendLayout();
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(470, 36);
            this.headPanel1.TabIndex = 2;
            this.headPanel1.Value = "新增单位";
            // 
            // txtDw
            // 
            this.txtDw.BackColor = System.Drawing.Color.White;
            this.txtDw.Buttom = false;
            this.txtDw.DataType = null;
            this.txtDw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDw.Location = new System.Drawing.Point(51, 95);
            this.txtDw.Name = "txtDw";
            this.txtDw.PasswordChar = '\0';
            this.txtDw.Prompt = "单位名称";
            this.txtDw.ReadOnly = false;
            this.txtDw.RequiredColor = System.Drawing.Color.Red;
            this.txtDw.Size = new System.Drawing.Size(323, 32);
            this.txtDw.TabIndex = 0;
            this.txtDw.Tag = "";
            this.txtDw.Title = "   单位名称：";
            this.txtDw.TitleWidth = 80;
            this.txtDw.Value = "";
            this.txtDw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDw_KeyPress);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.White;
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.btnSave._Radius = 10;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.Blue;
            this.btnSave.IsSwitchStyle_Enable = true;
            this.btnSave.Location = new System.Drawing.Point(342, 178);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "确定(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.White;
            this.btnCancel._Border = 0;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(140)))), ((int)(((byte)(246)))));
            this.btnCancel._Radius = 10;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Blue;
            this.btnCancel.IsSwitchStyle_Enable = true;
            this.btnCancel.Location = new System.Drawing.Point(258, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSPDW_Add
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(470, 226);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtDw);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmSPDW_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmKH";
            this.Load += new System.EventHandler(this.FrmSPDW_Add_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Header headPanel1;
        private TextBoxExRequired txtDw;
        private ButtonExEx btnSave;
        private ButtonExEx btnCancel;
    }
}
