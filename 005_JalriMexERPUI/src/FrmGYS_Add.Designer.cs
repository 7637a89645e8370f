using JalriMex.ERP.UI;

namespace JalriMex.ERP.UI
{
    partial class FrmGYS_Add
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
            this.labelEx1 = new JalriMex.ERP.UI.LabelEx();
            this.labelEx2 = new JalriMex.ERP.UI.LabelEx();
            this.tbx_zjm = new JalriMex.ERP.UI.TextBoxExRequired();
            this.cbx_gysfl = new JalriMex.ERP.UI.ComboBoxEx();
            this.rbt_status = new JalriMex.ERP.UI.RadioButtonGroup();
            this.labelEx3 = new JalriMex.ERP.UI.LabelEx();
            this.labelEx4 = new JalriMex.ERP.UI.LabelEx();
            this.labelEx5 = new JalriMex.ERP.UI.LabelEx();
            this.cbx_shop = new JalriMex.ERP.UI.ComboBoxEx();
            this.txt_mc = new JalriMex.ERP.UI.TextBoxExRequired();
            this.textcode = new JalriMex.ERP.UI.TextBoxEx();
            this.txt_lxr = new JalriMex.ERP.UI.TextBoxEx();
            this.txt_lxdh = new JalriMex.ERP.UI.TextBoxEx();
            this.txt_gsdh = new JalriMex.ERP.UI.TextBoxEx();
            this.txt_email = new JalriMex.ERP.UI.TextBoxEx();
            this.txt_zip = new JalriMex.ERP.UI.TextBoxEx();
            this.txt_address = new JalriMex.ERP.UI.TextBoxEx();
            this.txt_remark = new JalriMex.ERP.UI.TextBoxEx();
            this.btnCancel = new JalriMex.ERP.UI.ButtonExEx();
            this.btnSave = new JalriMex.ERP.UI.ButtonExEx();
            this.SuspendLayout();
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(765, 36);
            this.headPanel1.TabIndex = 2;
            this.headPanel1.Value = "新增供应商";
            // 
            // labelEx1
            // 
            this.labelEx1._BackColor = System.Drawing.Color.Transparent;
            this.labelEx1._Border = 0;
            this.labelEx1._BorderColor = System.Drawing.Color.White;
            this.labelEx1._Radius = 15;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx1.Location = new System.Drawing.Point(12, 59);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(63, 23);
            this.labelEx1.TabIndex = 21;
            this.labelEx1.Text = "基本信息";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEx2
            // 
            this.labelEx2._BackColor = System.Drawing.Color.Transparent;
            this.labelEx2._Border = 0;
            this.labelEx2._BorderColor = System.Drawing.Color.White;
            this.labelEx2._Radius = 15;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx2.Location = new System.Drawing.Point(12, 298);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(30, 23);
            this.labelEx2.TabIndex = 22;
            this.labelEx2.Text = "更多";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbx_zjm
            // 
            this.tbx_zjm.BackColor = System.Drawing.Color.White;
            this.tbx_zjm.Buttom = false;
            this.tbx_zjm.DataType = null;
            this.tbx_zjm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbx_zjm.Location = new System.Drawing.Point(56, 177);
            this.tbx_zjm.Name = "tbx_zjm";
            this.tbx_zjm.PasswordChar = '\0';
            this.tbx_zjm.Prompt = "请输入助记码";
            this.tbx_zjm.ReadOnly = false;
            this.tbx_zjm.RequiredColor = System.Drawing.Color.Red;
            this.tbx_zjm.Size = new System.Drawing.Size(267, 32);
            this.tbx_zjm.TabIndex = 50;
            this.tbx_zjm.Tag = "";
            this.tbx_zjm.Title = "  助记码：";
            this.tbx_zjm.TitleWidth = 80;
            this.tbx_zjm.Value = "";
            // 
            // cbx_gysfl
            // 
            this.cbx_gysfl.BackColor = System.Drawing.Color.White;
            this.cbx_gysfl.cmsHeight = 200;
            this.cbx_gysfl.isLimitCmsHeight = false;
            this.cbx_gysfl.Items = null;
            this.cbx_gysfl.Location = new System.Drawing.Point(414, 133);
            this.cbx_gysfl.Name = "cbx_gysfl";
            this.cbx_gysfl.Size = new System.Drawing.Size(267, 36);
            this.cbx_gysfl.TabIndex = 40;
            this.cbx_gysfl.Title = "供应商分类：";
            this.cbx_gysfl.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbx_gysfl.TitleWidth = 80;
            this.cbx_gysfl.Value = null;
            // 
            // rbt_status
            // 
            this.rbt_status.Checked1 = true;
            this.rbt_status.Checked2 = false;
            this.rbt_status.Checked3 = false;
            this.rbt_status.Location = new System.Drawing.Point(135, 257);
            this.rbt_status.Name = "rbt_status";
            this.rbt_status.Prompt = "";
            this.rbt_status.Size = new System.Drawing.Size(99, 32);
            this.rbt_status.TabIndex = 90;
            this.rbt_status.Value1 = "正常";
            this.rbt_status.Value2 = "停用";
            this.rbt_status.Value3 = "";
            // 
            // labelEx3
            // 
            this.labelEx3._BackColor = System.Drawing.Color.Transparent;
            this.labelEx3._Border = 0;
            this.labelEx3._BorderColor = System.Drawing.Color.White;
            this.labelEx3._Radius = 15;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx3.Location = new System.Drawing.Point(93, 261);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(40, 23);
            this.labelEx3.TabIndex = 37;
            this.labelEx3.Text = "状态：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEx4
            // 
            this.labelEx4._BackColor = System.Drawing.Color.Transparent;
            this.labelEx4._Border = 0;
            this.labelEx4._BorderColor = System.Drawing.Color.White;
            this.labelEx4._Radius = 15;
            this.labelEx4.AutoSize = true;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(44)))), ((int)(((byte)(0)))));
            this.labelEx4.Location = new System.Drawing.Point(401, 143);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(16, 19);
            this.labelEx4.TabIndex = 38;
            this.labelEx4.Text = "*";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEx5
            // 
            this.labelEx5._BackColor = System.Drawing.Color.Transparent;
            this.labelEx5._Border = 0;
            this.labelEx5._BorderColor = System.Drawing.Color.White;
            this.labelEx5._Radius = 15;
            this.labelEx5.AutoSize = true;
            this.labelEx5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelEx5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(44)))), ((int)(((byte)(0)))));
            this.labelEx5.Location = new System.Drawing.Point(53, 143);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(16, 19);
            this.labelEx5.TabIndex = 39;
            this.labelEx5.Text = "*";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbx_shop
            // 
            this.cbx_shop.BackColor = System.Drawing.Color.White;
            this.cbx_shop.cmsHeight = 200;
            this.cbx_shop.isLimitCmsHeight = false;
            this.cbx_shop.Items = null;
            this.cbx_shop.Location = new System.Drawing.Point(67, 133);
            this.cbx_shop.Name = "cbx_shop";
            this.cbx_shop.Size = new System.Drawing.Size(256, 36);
            this.cbx_shop.TabIndex = 30;
            this.cbx_shop.Title = "所属门店：";
            this.cbx_shop.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbx_shop.TitleWidth = 68;
            this.cbx_shop.Value = null;
            // 
            // txt_mc
            // 
            this.txt_mc.BackColor = System.Drawing.Color.White;
            this.txt_mc.Buttom = false;
            this.txt_mc.DataType = null;
            this.txt_mc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_mc.Location = new System.Drawing.Point(414, 91);
            this.txt_mc.Name = "txt_mc";
            this.txt_mc.PasswordChar = '\0';
            this.txt_mc.Prompt = "请输入名称";
            this.txt_mc.ReadOnly = false;
            this.txt_mc.RequiredColor = System.Drawing.Color.Red;
            this.txt_mc.Size = new System.Drawing.Size(267, 32);
            this.txt_mc.TabIndex = 0;
            this.txt_mc.Tag = "";
            this.txt_mc.Title = "  名称：";
            this.txt_mc.TitleWidth = 80;
            this.txt_mc.Value = "";
            // 
            // textcode
            // 
            this.textcode.BackColor = System.Drawing.Color.White;
            this.textcode.Buttom = false;
            this.textcode.ButtomText = "";
            this.textcode.DataType = null;
            this.textcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textcode.Location = new System.Drawing.Point(56, 91);
            this.textcode.Name = "textcode";
            this.textcode.Need_flag = false;
            this.textcode.PasswordChar = '\0';
            this.textcode.Prompt = "请输入编码";
            this.textcode.ReadOnly = false;
            this.textcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textcode.Size = new System.Drawing.Size(267, 30);
            this.textcode.TabIndex = 10;
            this.textcode.Title = "        编码：";
            this.textcode.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textcode.TitleWidth = 80;
            this.textcode.Value = "";
            // 
            // txt_lxr
            // 
            this.txt_lxr.BackColor = System.Drawing.Color.White;
            this.txt_lxr.Buttom = false;
            this.txt_lxr.ButtomText = "";
            this.txt_lxr.DataType = null;
            this.txt_lxr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_lxr.Location = new System.Drawing.Point(414, 177);
            this.txt_lxr.Name = "txt_lxr";
            this.txt_lxr.Need_flag = false;
            this.txt_lxr.PasswordChar = '\0';
            this.txt_lxr.Prompt = "请输入联系人";
            this.txt_lxr.ReadOnly = false;
            this.txt_lxr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_lxr.Size = new System.Drawing.Size(267, 30);
            this.txt_lxr.TabIndex = 60;
            this.txt_lxr.Title = "      联系人：";
            this.txt_lxr.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_lxr.TitleWidth = 80;
            this.txt_lxr.Value = "";
            // 
            // txt_lxdh
            // 
            this.txt_lxdh.BackColor = System.Drawing.Color.White;
            this.txt_lxdh.Buttom = false;
            this.txt_lxdh.ButtomText = "";
            this.txt_lxdh.DataType = null;
            this.txt_lxdh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_lxdh.Location = new System.Drawing.Point(57, 221);
            this.txt_lxdh.Name = "txt_lxdh";
            this.txt_lxdh.Need_flag = false;
            this.txt_lxdh.PasswordChar = '\0';
            this.txt_lxdh.Prompt = "请输入联系电话";
            this.txt_lxdh.ReadOnly = false;
            this.txt_lxdh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_lxdh.Size = new System.Drawing.Size(267, 30);
            this.txt_lxdh.TabIndex = 70;
            this.txt_lxdh.Title = "   联系电话：";
            this.txt_lxdh.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_lxdh.TitleWidth = 80;
            this.txt_lxdh.Value = "";
            // 
            // txt_gsdh
            // 
            this.txt_gsdh.BackColor = System.Drawing.Color.White;
            this.txt_gsdh.Buttom = false;
            this.txt_gsdh.ButtomText = "";
            this.txt_gsdh.DataType = null;
            this.txt_gsdh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_gsdh.Location = new System.Drawing.Point(414, 221);
            this.txt_gsdh.Name = "txt_gsdh";
            this.txt_gsdh.Need_flag = false;
            this.txt_gsdh.PasswordChar = '\0';
            this.txt_gsdh.Prompt = "请输入公司电话";
            this.txt_gsdh.ReadOnly = false;
            this.txt_gsdh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_gsdh.Size = new System.Drawing.Size(267, 30);
            this.txt_gsdh.TabIndex = 80;
            this.txt_gsdh.Title = "   公司电话：";
            this.txt_gsdh.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_gsdh.TitleWidth = 80;
            this.txt_gsdh.Value = "";
            // 
            // txt_email
            // 
            this.txt_email.BackColor = System.Drawing.Color.White;
            this.txt_email.Buttom = false;
            this.txt_email.ButtomText = "";
            this.txt_email.DataType = null;
            this.txt_email.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_email.Location = new System.Drawing.Point(57, 332);
            this.txt_email.Name = "txt_email";
            this.txt_email.Need_flag = false;
            this.txt_email.PasswordChar = '\0';
            this.txt_email.Prompt = "请输入邮箱";
            this.txt_email.ReadOnly = false;
            this.txt_email.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_email.Size = new System.Drawing.Size(277, 30);
            this.txt_email.TabIndex = 100;
            this.txt_email.Title = "        邮箱：";
            this.txt_email.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_email.TitleWidth = 76;
            this.txt_email.Value = "";
            // 
            // txt_zip
            // 
            this.txt_zip.BackColor = System.Drawing.Color.White;
            this.txt_zip.Buttom = false;
            this.txt_zip.ButtomText = "";
            this.txt_zip.DataType = null;
            this.txt_zip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_zip.Location = new System.Drawing.Point(414, 332);
            this.txt_zip.Name = "txt_zip";
            this.txt_zip.Need_flag = false;
            this.txt_zip.PasswordChar = '\0';
            this.txt_zip.Prompt = "请输入邮编";
            this.txt_zip.ReadOnly = false;
            this.txt_zip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_zip.Size = new System.Drawing.Size(267, 30);
            this.txt_zip.TabIndex = 110;
            this.txt_zip.Title = "        邮编：";
            this.txt_zip.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_zip.TitleWidth = 76;
            this.txt_zip.Value = "";
            // 
            // txt_address
            // 
            this.txt_address.BackColor = System.Drawing.Color.White;
            this.txt_address.Buttom = false;
            this.txt_address.ButtomText = "";
            this.txt_address.DataType = null;
            this.txt_address.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_address.Location = new System.Drawing.Point(56, 380);
            this.txt_address.Name = "txt_address";
            this.txt_address.Need_flag = false;
            this.txt_address.PasswordChar = '\0';
            this.txt_address.Prompt = "请输入地址";
            this.txt_address.ReadOnly = false;
            this.txt_address.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_address.Size = new System.Drawing.Size(625, 30);
            this.txt_address.TabIndex = 120;
            this.txt_address.Title = "        地址：";
            this.txt_address.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_address.TitleWidth = 80;
            this.txt_address.Value = "";
            // 
            // txt_remark
            // 
            this.txt_remark.BackColor = System.Drawing.Color.White;
            this.txt_remark.Buttom = false;
            this.txt_remark.ButtomText = "";
            this.txt_remark.DataType = null;
            this.txt_remark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_remark.Location = new System.Drawing.Point(57, 425);
            this.txt_remark.Name = "txt_remark";
            this.txt_remark.Need_flag = false;
            this.txt_remark.PasswordChar = '\0';
            this.txt_remark.Prompt = "请输入备注";
            this.txt_remark.ReadOnly = false;
            this.txt_remark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_remark.Size = new System.Drawing.Size(625, 30);
            this.txt_remark.TabIndex = 130;
            this.txt_remark.Title = "        备注：";
            this.txt_remark.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_remark.TitleWidth = 76;
            this.txt_remark.Value = "";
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
            this.btnCancel.Location = new System.Drawing.Point(563, 488);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 32);
            this.btnCancel.TabIndex = 131;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnSave.Location = new System.Drawing.Point(660, 488);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 32);
            this.btnSave.TabIndex = 132;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmGYS_Add
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(765, 534);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txt_remark);
            this.Controls.Add(this.txt_address);
            this.Controls.Add(this.txt_zip);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.txt_gsdh);
            this.Controls.Add(this.txt_lxdh);
            this.Controls.Add(this.txt_lxr);
            this.Controls.Add(this.textcode);
            this.Controls.Add(this.txt_mc);
            this.Controls.Add(this.cbx_shop);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.rbt_status);
            this.Controls.Add(this.cbx_gysfl);
            this.Controls.Add(this.tbx_zjm);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmGYS_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmKH";
            this.Load += new System.EventHandler(this.FrmGYS_Add_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Header headPanel1;
        private LabelEx labelEx1;
        private LabelEx labelEx2;
        private TextBoxExRequired tbx_zjm;
        private ComboBoxEx cbx_gysfl;
        private RadioButtonGroup rbt_status;
        private LabelEx labelEx3;
        private LabelEx labelEx4;
        private LabelEx labelEx5;
        private ComboBoxEx cbx_shop;
        private TextBoxExRequired txt_mc;
        private TextBoxEx textcode;
        private TextBoxEx txt_lxr;
        private TextBoxEx txt_lxdh;
        private TextBoxEx txt_gsdh;
        private TextBoxEx txt_email;
        private TextBoxEx txt_zip;
        private TextBoxEx txt_address;
        private TextBoxEx txt_remark;
        private ButtonExEx btnCancel;
        private ButtonExEx btnSave;
    }
}
