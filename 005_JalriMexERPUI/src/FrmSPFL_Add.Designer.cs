namespace JalriMex.ERP.UI
{
    partial class FrmSPFL_Add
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
            this.textBoxExRequired2 = new JalriMex.ERP.UI.TextBoxExRequired();
            this.txt_flcode = new JalriMex.ERP.UI.TextBoxEx();
            this.txtSPFL = new JalriMex.ERP.UI.TextBoxEx();
            this.numericEx_sortid = new JalriMex.ERP.UI.NumericEx();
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
            this.headPanel1.Size = new System.Drawing.Size(500, 36);
            this.headPanel1.TabIndex = 44;
            this.headPanel1.Value = "新增分类";
            // 
            // textBoxExRequired2
            // 
            this.textBoxExRequired2.BackColor = System.Drawing.Color.White;
            this.textBoxExRequired2.Buttom = false;
            this.textBoxExRequired2.DataType = null;
            this.textBoxExRequired2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxExRequired2.Location = new System.Drawing.Point(28, 106);
            this.textBoxExRequired2.Name = "textBoxExRequired2";
            this.textBoxExRequired2.PasswordChar = '\0';
            this.textBoxExRequired2.Prompt = "请输入分类名称";
            this.textBoxExRequired2.ReadOnly = false;
            this.textBoxExRequired2.RequiredColor = System.Drawing.Color.Red;
            this.textBoxExRequired2.Size = new System.Drawing.Size(430, 30);
            this.textBoxExRequired2.TabIndex = 1;
            this.textBoxExRequired2.Tag = "";
            this.textBoxExRequired2.Title = "   分类名称：";
            this.textBoxExRequired2.TitleWidth = 80;
            this.textBoxExRequired2.Value = "";
            // 
            // txt_flcode
            // 
            this.txt_flcode.BackColor = System.Drawing.Color.Transparent;
            this.txt_flcode.Buttom = false;
            this.txt_flcode.ButtomText = "";
            this.txt_flcode.DataType = null;
            this.txt_flcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_flcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_flcode.Location = new System.Drawing.Point(40, 148);
            this.txt_flcode.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txt_flcode.Name = "txt_flcode";
            this.txt_flcode.Need_flag = false;
            this.txt_flcode.PasswordChar = '\0';
            this.txt_flcode.Prompt = "请输入分类编码";
            this.txt_flcode.ReadOnly = false;
            this.txt_flcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_flcode.Size = new System.Drawing.Size(417, 30);
            this.txt_flcode.TabIndex = 2;
            this.txt_flcode.Title = "分类编码：";
            this.txt_flcode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_flcode.TitleWidth = 68;
            this.txt_flcode.Value = "";
            // 
            // txtSPFL
            // 
            this.txtSPFL.BackColor = System.Drawing.Color.Transparent;
            this.txtSPFL.Buttom = true;
            this.txtSPFL.ButtomText = "";
            this.txtSPFL.DataType = null;
            this.txtSPFL.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSPFL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSPFL.Location = new System.Drawing.Point(40, 64);
            this.txtSPFL.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSPFL.Name = "txtSPFL";
            this.txtSPFL.Need_flag = false;
            this.txtSPFL.PasswordChar = '\0';
            this.txtSPFL.Prompt = "请输入";
            this.txtSPFL.ReadOnly = false;
            this.txtSPFL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSPFL.Size = new System.Drawing.Size(417, 30);
            this.txtSPFL.TabIndex = 3;
            this.txtSPFL.Title = "上级分类：";
            this.txtSPFL.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSPFL.TitleWidth = 68;
            this.txtSPFL.Value = "";
            this.txtSPFL.ButtonClick += new JalriMex.ERP.UI.TextBoxEx.ButtonClickHandle(this.txtSPFL_ButtonClick);
            // 
            // numericEx_sortid
            // 
            this.numericEx_sortid.BackColor = System.Drawing.Color.White;
            this.numericEx_sortid.Digit = 0;
            this.numericEx_sortid.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numericEx_sortid.Location = new System.Drawing.Point(48, 190);
            this.numericEx_sortid.Name = "numericEx_sortid";
            this.numericEx_sortid.ReadOnly = false;
            this.numericEx_sortid.Size = new System.Drawing.Size(410, 30);
            this.numericEx_sortid.TabIndex = 4;
            this.numericEx_sortid.Title = "排序号：";
            this.numericEx_sortid.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.numericEx_sortid.TitleWidth = 60;
            this.numericEx_sortid.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this.btnSave.Location = new System.Drawing.Point(148, 242);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 32);
            this.btnSave.TabIndex = 41;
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
            this.btnCancel.Location = new System.Drawing.Point(250, 242);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 32);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSPFL_Add
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(500, 302);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.numericEx_sortid);
            this.Controls.Add(this.txtSPFL);
            this.Controls.Add(this.txt_flcode);
            this.Controls.Add(this.textBoxExRequired2);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmSPFL_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmKH";
            this.Load += new System.EventHandler(this.FrmSPFL_Add_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private Header headPanel1;
        private TextBoxExRequired textBoxExRequired2;
        private TextBoxEx txt_flcode;
        private TextBoxEx txtSPFL;
        private NumericEx numericEx_sortid;
        private ButtonExEx btnSave;
        private ButtonExEx btnCancel;

    }
}
