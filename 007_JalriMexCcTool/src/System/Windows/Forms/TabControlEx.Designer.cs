using System.Drawing;

namespace System.Windows.Forms
{
    partial class TabControlEx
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
            this.tab1 = new Label();
            this.tab2 = new Label();
            this.tab3 = new Label();
            this.tab4 = new Label();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.BackColor = Color.Transparent;
            this.tab1.Dock = DockStyle.Left;
            this.tab1.ForeColor = Color.FromArgb(94, 94, 94);
            this.tab1.Location = new Point(0, 0);
            this.tab1.Name = "tab1";
            this.tab1.Size = new Size(100, 40);
            this.tab1.TabIndex = 1;
            this.tab1.Text = "tab1";
            this.tab1.TextAlign = ContentAlignment.MiddleCenter;
            this.tab1.Click += new EventHandler(this.Label_Click);
            this.tab1.Paint += new PaintEventHandler(this.Label_Paint);
            // 
            // tab2
            // 
            this.tab2.BackColor = Color.Transparent;
            this.tab2.ForeColor = Color.FromArgb(94, 94, 94);
            this.tab2.Location = new Point(99, 0);
            this.tab2.Name = "tab2";
            this.tab2.Size = new Size(100, 40);
            this.tab2.TabIndex = 2;
            this.tab2.Text = "tab2";
            this.tab2.TextAlign = ContentAlignment.MiddleCenter;
            this.tab2.Click += new EventHandler(this.Label_Click);
            this.tab2.Paint += new PaintEventHandler(this.Label_Paint);
            // 
            // tab3
            // 
            this.tab3.BackColor = Color.Transparent;
            this.tab3.ForeColor = Color.FromArgb(94, 94, 94);
            this.tab3.Location = new Point(198, 0);
            this.tab3.Name = "tab3";
            this.tab3.Size = new Size(100, 40);
            this.tab3.TabIndex = 3;
            this.tab3.Text = "tab3";
            this.tab3.TextAlign = ContentAlignment.MiddleCenter;
            this.tab3.Click += new EventHandler(this.Label_Click);
            this.tab3.Paint += new PaintEventHandler(this.Label_Paint);
            // 
            // tab4
            // 
            this.tab4.BackColor = Color.Transparent;
            this.tab4.Dock = DockStyle.Right;
            this.tab4.ForeColor = Color.FromArgb(94, 94, 94);
            this.tab4.Location = new Point(297, 0);
            this.tab4.Name = "tab4";
            this.tab4.Size = new Size(100, 40);
            this.tab4.TabIndex = 4;
            this.tab4.Text = "tab4";
            this.tab4.TextAlign = ContentAlignment.MiddleCenter;
            this.tab4.Click += new EventHandler(this.Label_Click);
            this.tab4.Paint += new PaintEventHandler(this.Label_Paint);
            // 
            // TabControlEx
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tab4);
            this.Controls.Add(this.tab3);
            this.Controls.Add(this.tab2);
            this.Controls.Add(this.tab1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "TabControlEx";
            this.Size = new Size(397, 40);
            this.Load += new EventHandler(this.TabControlEx_Load);
            this.Resize += new EventHandler(this.TabControlEx_Resize);
            this.ResumeLayout(false);
        }

        private Label tab1;
        private Label tab2;
        private Label tab3;
        private Label tab4;
    }
}
