namespace JalriMex.ERP.UI
{
    partial class FrmSPGYS_Find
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
            this.Dgv = new DataGridViewEx();
            this.headPanel1 = new Header();
            this.main = new System.Windows.Forms.Panel();
            this.textBoxEx1 = new TextBoxEx();
            this.LbAdd = new LabelEx();
            this.btnCancel = new LabelEx();
            this.main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dgv
            // 
            this.Dgv.BackColor = System.Drawing.Color.White;
            this.Dgv.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Dgv.Location = new System.Drawing.Point(10, 46);
            this.Dgv.Name = "Dgv";
            this.Dgv.Size = new System.Drawing.Size(720, 310);
            this.Dgv.SumField = null;
            this.Dgv.TabIndex = 1;
            // 
            // headPanel1
            // 
            this.headPanel1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headPanel1.Location = new System.Drawing.Point(0, 0);
            this.headPanel1.Name = "headPanel1";
            this.headPanel1.Size = new System.Drawing.Size(740, 36);
            this.headPanel1.TabIndex = 2;
            this.headPanel1.Value = "选择供应商";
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
            this.main.Size = new System.Drawing.Size(740, 404);
            this.main.TabIndex = 3;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.BackColor = System.Drawing.Color.White;
            this.textBoxEx1.Buttom = true;
            this.textBoxEx1.ButtomText = "";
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
            this.textBoxEx1.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxEx1.TitleWidth = 0;
            this.textBoxEx1.Value = "";
            this.textBoxEx1.ButtonClick += new TextBoxEx.ButtonClickHandle(this.TextBoxEx1_ButtonClick);
            // 
            // LbAdd
            // 
            this.LbAdd._BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            this.LbAdd._Border = 0;
            this.LbAdd._BorderColor = System.Drawing.Color.Transparent;
            this.LbAdd._Radius = 10;
            this.LbAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LbAdd.ForeColor = System.Drawing.Color.White;
            this.LbAdd.Location = new System.Drawing.Point(628, 7);
            this.LbAdd.Name = "LbAdd";
            this.LbAdd.Size = new System.Drawing.Size(90, 32);
            this.LbAdd.TabIndex = 0;
            this.LbAdd.Text = "新增供应商";
            this.LbAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LbAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            // FrmSPGYS_Find
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(740, 440);
            this.Controls.Add(this.main);
            this.Controls.Add(this.headPanel1);
            this.Name = "FrmSPGYS_Find";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmSP";
            this.Load += new System.EventHandler(this.FrmSPGYS_Add_Load);
            this.main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DataGridViewEx Dgv;
        private Header headPanel1;
        private System.Windows.Forms.Panel main;
        private LabelEx btnCancel;
        private TextBoxEx textBoxEx1;
        private LabelEx LbAdd;
    }
}
