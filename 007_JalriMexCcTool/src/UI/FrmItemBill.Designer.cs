namespace JalriMex.CcTool.UI
{
    partial class FrmItemBill
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel UI01;
        private System.Windows.Forms.FlowLayoutPanel UI0102;
        private System.Windows.Forms.Label UI0101;
        private System.Windows.Forms.FlowLayoutPanel UI02;
        private System.Windows.Forms.DateTimeEx UI0201;
        private System.Windows.Forms.DateTimeEx UI0202;
        private System.Windows.Forms.DropDownEx UI0206;
        private System.Windows.Forms.TextBoxEx UI0208;
        private System.Windows.Forms.LabelEx UI0209;
        private JalriMex.UI.DataGridViewEx UI03;
        private System.Windows.Forms.Panel UI04;
        private System.Windows.Forms.LabelEx UI0401;
        private System.Windows.Forms.LabelEx UI0402;
        private System.Windows.Forms.Label UI0403;
        private System.Windows.Forms.LabelEx UI0405;
        private System.Windows.Forms.LabelEx UI0406;
        private System.Windows.Forms.TitleEx lblTitle;
        private System.Windows.Forms.Panel panel1;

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
            this.UI01 = new System.Windows.Forms.Panel();
            this.UI0102 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0101 = new System.Windows.Forms.Label();
            this.UI02 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0201 = new System.Windows.Forms.DateTimeEx();
            this.UI0202 = new System.Windows.Forms.DateTimeEx();
            this.UI0206 = new System.Windows.Forms.DropDownEx();
            this.UI0208 = new System.Windows.Forms.TextBoxEx();
            this.UI0209 = new System.Windows.Forms.LabelEx();
            this.UI03 = new JalriMex.UI.DataGridViewEx();
            this.UI04 = new System.Windows.Forms.Panel();
            this.UI0401 = new System.Windows.Forms.LabelEx();
            this.UI0402 = new System.Windows.Forms.LabelEx();
            this.UI0403 = new System.Windows.Forms.Label();
            this.UI0405 = new System.Windows.Forms.LabelEx();
            this.UI0406 = new System.Windows.Forms.LabelEx();
            this.lblTitle = new System.Windows.Forms.TitleEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.UI01.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI04.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI01
            // 
            this.UI01.Controls.Add(this.UI0102);
            this.UI01.Controls.Add(this.UI0101);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Location = new System.Drawing.Point(0, 45);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(890, 34);
            this.UI01.TabIndex = 0;
            // 
            // UI0102
            // 
            this.UI0102.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0102.Location = new System.Drawing.Point(80, 0);
            this.UI0102.Name = "UI0102";
            this.UI0102.Size = new System.Drawing.Size(810, 34);
            this.UI0102.TabIndex = 1;
            // 
            // UI0101
            // 
            this.UI0101.Dock = System.Windows.Forms.DockStyle.Left;
            this.UI0101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0101.Location = new System.Drawing.Point(0, 0);
            this.UI0101.Name = "UI0101";
            this.UI0101.Size = new System.Drawing.Size(80, 34);
            this.UI0101.TabIndex = 0;
            this.UI0101.Text = "单据类型：";
            this.UI0101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0202);
            this.UI02.Controls.Add(this.UI0206);
            this.UI02.Controls.Add(this.UI0208);
            this.UI02.Controls.Add(this.UI0209);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI02.Location = new System.Drawing.Point(0, 79);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(890, 39);
            this.UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.Format = "yyyy-MM-dd";
            this.UI0201.Location = new System.Drawing.Point(0, 0);
            this.UI0201.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0201.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.UI0201.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.UI0201.Name = "UI0201";
            this.UI0201.ReadOnly = true;
            this.UI0201.Required = false;
            this.UI0201.Size = new System.Drawing.Size(200, 34);
            this.UI0201.TabIndex = 0;
            this.UI0201.Title = "开单日期：";
            this.UI0201.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0201.TitleWidth = 80;
            this.UI0201.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // UI0202
            // 
            this.UI0202.BackColor = System.Drawing.Color.White;
            this.UI0202.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0202.Format = "yyyy-MM-dd";
            this.UI0202.Location = new System.Drawing.Point(200, 0);
            this.UI0202.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0202.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.UI0202.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.UI0202.Name = "UI0202";
            this.UI0202.ReadOnly = true;
            this.UI0202.Required = false;
            this.UI0202.Size = new System.Drawing.Size(140, 34);
            this.UI0202.TabIndex = 1;
            this.UI0202.Title = "ㅡ";
            this.UI0202.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0202.TitleWidth = 20;
            this.UI0202.Value = new System.DateTime(2023, 5, 19, 10, 12, 9, 423);
            // 
            // UI0206
            // 
            this.UI0206.BackColor = System.Drawing.Color.White;
            this.UI0206.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI0206.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0206.Location = new System.Drawing.Point(340, 0);
            this.UI0206.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0206.Name = "UI0206";
            this.UI0206.Size = new System.Drawing.Size(205, 34);
            this.UI0206.TabIndex = 9;
            this.UI0206.Title = "生效状态：";
            this.UI0206.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0206.TitleWidth = 80;
            this.UI0206.Value = null;
            this.UI0206.Visible = false;
            // 
            // UI0208
            // 
            this.UI0208.BackColor = System.Drawing.Color.White;
            this.UI0208.Button = false;
            this.UI0208.Empty = true;
            this.UI0208.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0208.Keyboard = false;
            this.UI0208.Location = new System.Drawing.Point(545, 0);
            this.UI0208.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.UI0208.Name = "UI0208";
            this.UI0208.PasswordChar = '\0';
            this.UI0208.Prompt = "请输入单号查询";
            this.UI0208.ReadOnly = false;
            this.UI0208.Required = false;
            this.UI0208.Size = new System.Drawing.Size(265, 34);
            this.UI0208.TabIndex = 7;
            this.UI0208.Title = "单号：";
            this.UI0208.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UI0208.TitleWidth = 80;
            this.UI0208.Value = "";
            // 
            // UI0209
            // 
            this.UI0209._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0209._Border = 0;
            this.UI0209._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0209._Radius = 10;
            this.UI0209.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0209.ForeColor = System.Drawing.Color.White;
            this.UI0209.Location = new System.Drawing.Point(815, 0);
            this.UI0209.Margin = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.UI0209.Name = "UI0209";
            this.UI0209.Size = new System.Drawing.Size(70, 34);
            this.UI0209.TabIndex = 8;
            this.UI0209.Text = "查询(S)";
            this.UI0209.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0209.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI03.EveryCellSelect = false;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.Location = new System.Drawing.Point(0, 118);
            this.UI03.Name = "dgv1";
            this.UI03.Size = new System.Drawing.Size(890, 398);
            this.UI03.TabIndex = 0;
            this.UI03.Title = "暂无商品数据~";
            // 
            // UI04
            // 
            this.UI04.Controls.Add(this.UI0401);
            this.UI04.Controls.Add(this.UI0402);
            this.UI04.Controls.Add(this.UI0403);
            this.UI04.Controls.Add(this.UI0405);
            this.UI04.Controls.Add(this.UI0406);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI04.Location = new System.Drawing.Point(0, 516);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(890, 44);
            this.UI04.TabIndex = 0;
            // 
            // UI0401
            // 
            this.UI0401._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0401._Border = 0;
            this.UI0401._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0401._Radius = 10;
            this.UI0401.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0401.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0401.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0401.Location = new System.Drawing.Point(5, 5);
            this.UI0401.Margin = new System.Windows.Forms.Padding(0);
            this.UI0401.Name = "UI0401";
            this.UI0401.Size = new System.Drawing.Size(90, 34);
            this.UI0401.TabIndex = 0;
            this.UI0401.Text = "上一页";
            this.UI0401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0401.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // UI0402
            // 
            this.UI0402._BackColor = System.Drawing.Color.Gainsboro;
            this.UI0402._Border = 0;
            this.UI0402._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI0402._Radius = 10;
            this.UI0402.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0402.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0402.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0402.Location = new System.Drawing.Point(100, 5);
            this.UI0402.Margin = new System.Windows.Forms.Padding(0);
            this.UI0402.Name = "UI0402";
            this.UI0402.Size = new System.Drawing.Size(90, 34);
            this.UI0402.TabIndex = 1;
            this.UI0402.Text = "下一页";
            this.UI0402.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0402.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // UI0403
            // 
            this.UI0403.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UI0403.Location = new System.Drawing.Point(200, 5);
            this.UI0403.Name = "UI0403";
            this.UI0403.Size = new System.Drawing.Size(218, 34);
            this.UI0403.TabIndex = 2;
            this.UI0403.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI0405
            // 
            this.UI0405._BackColor = System.Drawing.Color.White;
            this.UI0405._Border = 1;
            this.UI0405._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0405._Radius = 10;
            this.UI0405.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0405.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0405.ForeColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0405.Location = new System.Drawing.Point(700, 5);
            this.UI0405.Margin = new System.Windows.Forms.Padding(0);
            this.UI0405.Name = "UI0405";
            this.UI0405.Size = new System.Drawing.Size(90, 34);
            this.UI0405.TabIndex = 4;
            this.UI0405.Text = "取消(Esc)";
            this.UI0405.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0405.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // UI0406
            // 
            this.UI0406._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0406._Border = 0;
            this.UI0406._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.UI0406._Radius = 10;
            this.UI0406.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0406.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0406.ForeColor = System.Drawing.Color.White;
            this.UI0406.Location = new System.Drawing.Point(795, 5);
            this.UI0406.Margin = new System.Windows.Forms.Padding(0);
            this.UI0406.Name = "UI0406";
            this.UI0406.Size = new System.Drawing.Size(90, 34);
            this.UI0406.TabIndex = 5;
            this.UI0406.Text = "确定(Enter)";
            this.UI0406.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0406.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Image = null;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(890, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 5);
            this.panel1.TabIndex = 1;
            // 
            // FrmItemBill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(890, 560);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Name = "FrmItemBill";
            this.Text = "引用单据";
            this.Load += new System.EventHandler(this.FrmItemBill_Load);
            this.UI01.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI04.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
