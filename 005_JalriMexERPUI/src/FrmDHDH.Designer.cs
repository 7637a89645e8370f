namespace JalriMex.ERP.UI
{
    partial class FrmDHDH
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
            this.bodyPanel1 = new DataGridViewEx();
            this.headPanel1 = new Header();
            this.main = new System.Windows.Forms.Panel();
            this.txtGYS = new UCSearch();
            this.txtDHMD = new ComboBoxEx();
            this.headKDRQ1 = new DateTimeEx();
            this.headKDRQ2 = new DateTimeEx();
            this.txtKeyword = new TextBoxEx();
            this.btnCancel = new LabelEx();
            this.main.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyPanel1
            // 
            this.bodyPanel1.BackColor = System.Drawing.Color.White;
            this.bodyPanel1.ColNameVisibleList = null;
            this.bodyPanel1.DeleteKey_Enable = true;
            this.bodyPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPanel1.Location = new System.Drawing.Point(10, 46);
            this.bodyPanel1.Name = "bodyPanel1";
            this.bodyPanel1.Size = new System.Drawing.Size(720, 310);
            this.bodyPanel1.SumField = null;
            this.bodyPanel1.TabIndex = 1;
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(740, 36);
            this.headPanel1.TabIndex = 2;
            this.headPanel1.Value = "选择订货单";
            // 
            // main
            // 
            this.main.Controls.Add(this.txtGYS);
            this.main.Controls.Add(this.txtDHMD);
            this.main.Controls.Add(this.headKDRQ1);
            this.main.Controls.Add(this.headKDRQ2);
            this.main.Controls.Add(this.txtKeyword);
            this.main.Controls.Add(this.btnCancel);
            this.main.Controls.Add(this.bodyPanel1);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 36);
            this.main.Name = "main";
            this.main.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.main.Size = new System.Drawing.Size(740, 404);
            this.main.TabIndex = 3;
            // 
            // txtGYS
            // 
            this.txtGYS.BackColor = System.Drawing.Color.Transparent;
            this.txtGYS.DataType = null;
            this.txtGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGYS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtGYS.Location = new System.Drawing.Point(441, 7);
            this.txtGYS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtGYS.Name = "txtGYS";
            this.txtGYS.Need_Value = false;
            this.txtGYS.PasswordChar = '\0';
            this.txtGYS.Prompt = "全部供应商";
            this.txtGYS.ReadOnly = false;
            this.txtGYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGYS.ShowSearchButton = true;
            this.txtGYS.Size = new System.Drawing.Size(150, 30);
            this.txtGYS.TabIndex = 15;
            this.txtGYS.Title = "";
            this.txtGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGYS.TitleWidth = 0;
            this.txtGYS.Value = "";
            // 
            // txtDHMD
            // 
            this.txtDHMD.BackColor = System.Drawing.Color.Transparent;
            this.txtDHMD.cmsHeight = 200;
            this.txtDHMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHMD.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDHMD.isLimitCmsHeight = false;
            this.txtDHMD.Items = null;
            this.txtDHMD.Location = new System.Drawing.Point(599, 7);
            this.txtDHMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHMD.Name = "txtDHMD";
            this.txtDHMD.Size = new System.Drawing.Size(131, 30);
            this.txtDHMD.TabIndex = 16;
            this.txtDHMD.Title = "";
            this.txtDHMD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDHMD.TitleWidth = 0;
            this.txtDHMD.Value = "";
            this.txtDHMD.TextValueChanged += new ComboBoxEx.TextBoxChangedHandle(this.TxtDHMD_TextValueChanged);
            // 
            // headKDRQ1
            // 
            this.headKDRQ1.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ1.Format = "yyyy-MM-dd";
            this.headKDRQ1.Location = new System.Drawing.Point(210, 7);
            this.headKDRQ1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.headKDRQ1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ1.Name = "headKDRQ1";
            this.headKDRQ1.ReadOnly = true;
            this.headKDRQ1.Size = new System.Drawing.Size(100, 30);
            this.headKDRQ1.TabIndex = 13;
            this.headKDRQ1.Title = "";
            this.headKDRQ1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ1.TitleWidth = 0;
            this.headKDRQ1.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // headKDRQ2
            // 
            this.headKDRQ2.BackColor = System.Drawing.Color.Transparent;
            this.headKDRQ2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headKDRQ2.Format = "yyyy-MM-dd";
            this.headKDRQ2.Location = new System.Drawing.Point(314, 7);
            this.headKDRQ2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.headKDRQ2.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.headKDRQ2.Name = "headKDRQ2";
            this.headKDRQ2.ReadOnly = true;
            this.headKDRQ2.Size = new System.Drawing.Size(108, 30);
            this.headKDRQ2.TabIndex = 14;
            this.headKDRQ2.Title = "-";
            this.headKDRQ2.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headKDRQ2.TitleWidth = 13;
            this.headKDRQ2.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Buttom = true;
            this.txtKeyword.ButtomText = "";
            this.txtKeyword.DataType = null;
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeyword.Location = new System.Drawing.Point(10, 7);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Need_flag = false;
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入:单号，经办人，备注";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtKeyword.Size = new System.Drawing.Size(194, 30);
            this.txtKeyword.TabIndex = 2;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            this.txtKeyword.ButtonClick += new TextBoxEx.ButtonClickHandle(this.TextBoxEx1_ButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.Transparent;
            this.btnCancel._Border = 0;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnCancel._Radius = 15;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(95, 179, 249);
            this.btnCancel.Location = new System.Drawing.Point(650, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDHDH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(740, 440);
            this.Controls.Add(this.main);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmDHDH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmDHDH";
            this.Load += new System.EventHandler(this.FrmDHDH_Load);
            this.main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridViewEx bodyPanel1;
        private Header headPanel1;
        private System.Windows.Forms.Panel main;
        private LabelEx btnCancel;
        private TextBoxEx txtKeyword;
        private DateTimeEx headKDRQ1;
        private DateTimeEx headKDRQ2;
        private UCSearch txtGYS;
        private ComboBoxEx txtDHMD;
    }
}
