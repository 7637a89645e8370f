namespace JalriMex.AI {
    partial class FrmHandwritten {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHandwritten));
            this.UI02 = new System.Windows.Forms.PictureBox();
            this.UI0405 = new System.Windows.Forms.Button();
            this.UI0403 = new System.Windows.Forms.Button();
            this.UI03 = new System.Windows.Forms.FlowLayoutPanel();
            this.UI0401 = new System.Windows.Forms.Label();
            this.UI0402 = new System.Windows.Forms.Button();
            this.UI0404 = new System.Windows.Forms.Button();
            this.UI01 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.shibie_0 = new System.Windows.Forms.Button();
            this.sb1 = new System.Windows.Forms.Label();
            this.shibie_1 = new System.Windows.Forms.Button();
            this.sb2 = new System.Windows.Forms.Label();
            this.shibie_2 = new System.Windows.Forms.Button();
            this.sb3 = new System.Windows.Forms.Label();
            this.shibie_3 = new System.Windows.Forms.Button();
            this.sb4 = new System.Windows.Forms.Label();
            this.shibie_4 = new System.Windows.Forms.Button();
            this.sb5 = new System.Windows.Forms.Label();
            this.shibie_5 = new System.Windows.Forms.Button();
            this.sb6 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.UI02)).BeginInit();
            this.UI03.SuspendLayout();
            this.UI01.SuspendLayout();
            this.shibie_0.SuspendLayout();
            this.shibie_1.SuspendLayout();
            this.shibie_2.SuspendLayout();
            this.shibie_3.SuspendLayout();
            this.shibie_4.SuspendLayout();
            this.shibie_5.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI02
            // 
            this.UI02.BackColor = System.Drawing.Color.WhiteSmoke;
            this.UI02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(4, 55);
            this.UI02.Margin = new System.Windows.Forms.Padding(0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(637, 217);
            this.UI02.TabIndex = 0;
            this.UI02.TabStop = false;
            this.UI02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI03_MouseDown);
            this.UI02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI03_MouseUp);
            // 
            // UI0405
            // 
            this.UI0405.BackColor = System.Drawing.Color.White;
            this.UI0405.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.UI0405.FlatAppearance.BorderSize = 0;
            this.UI0405.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0405.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0405.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0405.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0405.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0405.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0405.Location = new System.Drawing.Point(4, 216);
            this.UI0405.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.UI0405.Name = "UI0405";
            this.UI0405.Size = new System.Drawing.Size(50, 50);
            this.UI0405.TabIndex = 3;
            this.UI0405.Text = "确认";
            this.UI0405.UseVisualStyleBackColor = false;
            this.UI0405.Click += new System.EventHandler(this.COMMIT_Click);
            // 
            // UI0403
            // 
            this.UI0403.BackColor = System.Drawing.Color.White;
            this.UI0403.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.UI0403.FlatAppearance.BorderSize = 0;
            this.UI0403.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0403.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0403.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0403.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0403.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0403.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0403.Location = new System.Drawing.Point(4, 108);
            this.UI0403.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.UI0403.Name = "UI0403";
            this.UI0403.Size = new System.Drawing.Size(50, 50);
            this.UI0403.TabIndex = 5;
            this.UI0403.Text = "删除";
            this.UI0403.UseVisualStyleBackColor = false;
            this.UI0403.Click += new System.EventHandler(this.DELETE_Click);
            // 
            // UI03
            // 
            this.UI03.BackColor = System.Drawing.Color.FromArgb(193, 193, 193);
            this.UI03.Controls.Add(this.UI0401);
            this.UI03.Controls.Add(this.UI0402);
            this.UI03.Controls.Add(this.UI0403);
            this.UI03.Controls.Add(this.UI0404);
            this.UI03.Controls.Add(this.UI0405);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Right;
            this.UI03.Location = new System.Drawing.Point(641, 4);
            this.UI03.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(54, 268);
            this.UI03.TabIndex = 6;
            // 
            // UI0401
            // 
            this.UI0401.BackColor = System.Drawing.Color.White;
            this.UI0401.ForeColor = System.Drawing.Color.White;
            this.UI0401.Image = global::JalriMex.AI.Properties.Resources.btnExit;
            this.UI0401.Location = new System.Drawing.Point(4, 0);
            this.UI0401.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.UI0401.Name = "UI0401";
            this.UI0401.Size = new System.Drawing.Size(50, 50);
            this.UI0401.TabIndex = 6;
            this.UI0401.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0401.Click += new System.EventHandler(this.UI0401_Click);
            // 
            // UI0402
            // 
            this.UI0402.BackColor = System.Drawing.Color.White;
            this.UI0402.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.UI0402.FlatAppearance.BorderSize = 0;
            this.UI0402.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0402.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0402.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0402.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0402.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0402.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0402.Location = new System.Drawing.Point(4, 54);
            this.UI0402.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.UI0402.Name = "UI0402";
            this.UI0402.Size = new System.Drawing.Size(50, 50);
            this.UI0402.TabIndex = 6;
            this.UI0402.Text = "重写";
            this.UI0402.UseVisualStyleBackColor = false;
            this.UI0402.Click += new System.EventHandler(this.CLEAN_Click);
            // 
            // UI0404
            // 
            this.UI0404.BackColor = System.Drawing.Color.White;
            this.UI0404.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.UI0404.FlatAppearance.BorderSize = 0;
            this.UI0404.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.UI0404.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.UI0404.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.UI0404.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UI0404.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0404.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.UI0404.Location = new System.Drawing.Point(4, 162);
            this.UI0404.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.UI0404.Name = "UI0404";
            this.UI0404.Size = new System.Drawing.Size(50, 50);
            this.UI0404.TabIndex = 3;
            this.UI0404.Text = "回车";
            this.UI0404.UseVisualStyleBackColor = false;
            this.UI0404.Click += new System.EventHandler(this.ENTER_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Controls.Add(this.lblTips);
            this.UI01.Controls.Add(this.shibie_0);
            this.UI01.Controls.Add(this.shibie_1);
            this.UI01.Controls.Add(this.shibie_2);
            this.UI01.Controls.Add(this.shibie_3);
            this.UI01.Controls.Add(this.shibie_4);
            this.UI01.Controls.Add(this.shibie_5);
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Location = new System.Drawing.Point(4, 4);
            this.UI01.Margin = new System.Windows.Forms.Padding(0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(637, 50);
            this.UI01.TabIndex = 7;
            // 
            // lblTips
            // 
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTips.Location = new System.Drawing.Point(0, 0);
            this.lblTips.Margin = new System.Windows.Forms.Padding(0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(637, 48);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "提示：请手写输入";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shibie_0
            // 
            this.shibie_0.BackColor = System.Drawing.Color.Transparent;
            this.shibie_0.Controls.Add(this.sb1);
            this.shibie_0.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.shibie_0.FlatAppearance.BorderSize = 0;
            this.shibie_0.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shibie_0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SkyBlue;
            this.shibie_0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.shibie_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shibie_0.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shibie_0.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.shibie_0.Location = new System.Drawing.Point(0, 48);
            this.shibie_0.Margin = new System.Windows.Forms.Padding(0);
            this.shibie_0.Name = "shibie_0";
            this.shibie_0.Size = new System.Drawing.Size(48, 48);
            this.shibie_0.TabIndex = 0;
            this.shibie_0.UseVisualStyleBackColor = false;
            this.shibie_0.Click += new System.EventHandler(this.SHIBIE_Click);
            // 
            // sb1
            // 
            this.sb1.BackColor = System.Drawing.Color.Gainsboro;
            this.sb1.Dock = System.Windows.Forms.DockStyle.Right;
            this.sb1.Location = new System.Drawing.Point(47, 0);
            this.sb1.Margin = new System.Windows.Forms.Padding(0);
            this.sb1.Name = "sb1";
            this.sb1.Size = new System.Drawing.Size(1, 48);
            this.sb1.TabIndex = 3;
            this.sb1.Text = "label2";
            // 
            // shibie_1
            // 
            this.shibie_1.BackColor = System.Drawing.Color.Transparent;
            this.shibie_1.Controls.Add(this.sb2);
            this.shibie_1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.shibie_1.FlatAppearance.BorderSize = 0;
            this.shibie_1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shibie_1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shibie_1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shibie_1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.shibie_1.Location = new System.Drawing.Point(48, 48);
            this.shibie_1.Margin = new System.Windows.Forms.Padding(0);
            this.shibie_1.Name = "shibie_1";
            this.shibie_1.Size = new System.Drawing.Size(48, 48);
            this.shibie_1.TabIndex = 0;
            this.shibie_1.UseVisualStyleBackColor = false;
            this.shibie_1.Click += new System.EventHandler(this.SHIBIE_Click);
            // 
            // sb2
            // 
            this.sb2.BackColor = System.Drawing.Color.Gainsboro;
            this.sb2.Dock = System.Windows.Forms.DockStyle.Right;
            this.sb2.Location = new System.Drawing.Point(47, 0);
            this.sb2.Margin = new System.Windows.Forms.Padding(0);
            this.sb2.Name = "sb2";
            this.sb2.Size = new System.Drawing.Size(1, 48);
            this.sb2.TabIndex = 5;
            this.sb2.Text = "label4";
            // 
            // shibie_2
            // 
            this.shibie_2.BackColor = System.Drawing.Color.Transparent;
            this.shibie_2.Controls.Add(this.sb3);
            this.shibie_2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.shibie_2.FlatAppearance.BorderSize = 0;
            this.shibie_2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shibie_2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shibie_2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shibie_2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.shibie_2.Location = new System.Drawing.Point(96, 48);
            this.shibie_2.Margin = new System.Windows.Forms.Padding(0);
            this.shibie_2.Name = "shibie_2";
            this.shibie_2.Size = new System.Drawing.Size(48, 48);
            this.shibie_2.TabIndex = 0;
            this.shibie_2.UseVisualStyleBackColor = false;
            this.shibie_2.Click += new System.EventHandler(this.SHIBIE_Click);
            // 
            // sb3
            // 
            this.sb3.BackColor = System.Drawing.Color.Gainsboro;
            this.sb3.Dock = System.Windows.Forms.DockStyle.Right;
            this.sb3.Location = new System.Drawing.Point(47, 0);
            this.sb3.Margin = new System.Windows.Forms.Padding(0);
            this.sb3.Name = "sb3";
            this.sb3.Size = new System.Drawing.Size(1, 48);
            this.sb3.TabIndex = 6;
            this.sb3.Text = "label5";
            // 
            // shibie_3
            // 
            this.shibie_3.BackColor = System.Drawing.Color.Transparent;
            this.shibie_3.Controls.Add(this.sb4);
            this.shibie_3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.shibie_3.FlatAppearance.BorderSize = 0;
            this.shibie_3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shibie_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shibie_3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shibie_3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.shibie_3.Location = new System.Drawing.Point(144, 48);
            this.shibie_3.Margin = new System.Windows.Forms.Padding(0);
            this.shibie_3.Name = "shibie_3";
            this.shibie_3.Size = new System.Drawing.Size(48, 48);
            this.shibie_3.TabIndex = 0;
            this.shibie_3.UseVisualStyleBackColor = false;
            this.shibie_3.Click += new System.EventHandler(this.SHIBIE_Click);
            // 
            // sb4
            // 
            this.sb4.BackColor = System.Drawing.Color.Gainsboro;
            this.sb4.Dock = System.Windows.Forms.DockStyle.Right;
            this.sb4.Location = new System.Drawing.Point(47, 0);
            this.sb4.Margin = new System.Windows.Forms.Padding(0);
            this.sb4.Name = "sb4";
            this.sb4.Size = new System.Drawing.Size(1, 48);
            this.sb4.TabIndex = 9;
            this.sb4.Text = "label8";
            // 
            // shibie_4
            // 
            this.shibie_4.BackColor = System.Drawing.Color.Transparent;
            this.shibie_4.Controls.Add(this.sb5);
            this.shibie_4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.shibie_4.FlatAppearance.BorderSize = 0;
            this.shibie_4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shibie_4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shibie_4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shibie_4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.shibie_4.Location = new System.Drawing.Point(192, 48);
            this.shibie_4.Margin = new System.Windows.Forms.Padding(0);
            this.shibie_4.Name = "shibie_4";
            this.shibie_4.Size = new System.Drawing.Size(48, 48);
            this.shibie_4.TabIndex = 0;
            this.shibie_4.UseVisualStyleBackColor = false;
            this.shibie_4.Click += new System.EventHandler(this.SHIBIE_Click);
            // 
            // sb5
            // 
            this.sb5.BackColor = System.Drawing.Color.Gainsboro;
            this.sb5.Dock = System.Windows.Forms.DockStyle.Right;
            this.sb5.Location = new System.Drawing.Point(47, 0);
            this.sb5.Margin = new System.Windows.Forms.Padding(0);
            this.sb5.Name = "sb5";
            this.sb5.Size = new System.Drawing.Size(1, 48);
            this.sb5.TabIndex = 7;
            this.sb5.Text = "label6";
            // 
            // shibie_5
            // 
            this.shibie_5.BackColor = System.Drawing.Color.Transparent;
            this.shibie_5.Controls.Add(this.sb6);
            this.shibie_5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.shibie_5.FlatAppearance.BorderSize = 0;
            this.shibie_5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shibie_5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.shibie_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shibie_5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.shibie_5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.shibie_5.Location = new System.Drawing.Point(240, 48);
            this.shibie_5.Margin = new System.Windows.Forms.Padding(0);
            this.shibie_5.Name = "shibie_5";
            this.shibie_5.Size = new System.Drawing.Size(48, 48);
            this.shibie_5.TabIndex = 0;
            this.shibie_5.UseVisualStyleBackColor = false;
            this.shibie_5.Click += new System.EventHandler(this.SHIBIE_Click);
            // 
            // sb6
            // 
            this.sb6.BackColor = System.Drawing.Color.Gainsboro;
            this.sb6.Dock = System.Windows.Forms.DockStyle.Right;
            this.sb6.Location = new System.Drawing.Point(47, 0);
            this.sb6.Margin = new System.Windows.Forms.Padding(0);
            this.sb6.Name = "sb6";
            this.sb6.Size = new System.Drawing.Size(1, 48);
            this.sb6.TabIndex = 4;
            this.sb6.Text = "label3";
            // 
            // timer
            // 
            this.timer.Interval = 500;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(4, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(637, 1);
            this.label1.TabIndex = 9;
            // 
            // FrmHandwritten
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(699, 276);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI03);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.MaximizeBox = false;
            this.Name = "FrmHandwritten";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手写面板";
            this.Load += new System.EventHandler(this.FrmHandwritten_Load);
            this.Resize += new System.EventHandler(this.FrmHandwritten_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.UI02)).EndInit();
            this.UI03.ResumeLayout(false);
            this.UI01.ResumeLayout(false);
            this.shibie_0.ResumeLayout(false);
            this.shibie_1.ResumeLayout(false);
            this.shibie_2.ResumeLayout(false);
            this.shibie_3.ResumeLayout(false);
            this.shibie_4.ResumeLayout(false);
            this.shibie_5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox UI02;
        private System.Windows.Forms.Button UI0405;
        private System.Windows.Forms.Button UI0403;
        private System.Windows.Forms.FlowLayoutPanel UI03;
        private System.Windows.Forms.FlowLayoutPanel UI01;
        private System.Windows.Forms.Button shibie_0;
        private System.Windows.Forms.Button shibie_5;
        private System.Windows.Forms.Button shibie_4;
        private System.Windows.Forms.Button shibie_3;
        private System.Windows.Forms.Button shibie_2;
        private System.Windows.Forms.Button shibie_1;
        private System.Windows.Forms.Label UI0401;
        private System.Windows.Forms.Button UI0402;
        private System.Windows.Forms.Button UI0404;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label sb1;
        private System.Windows.Forms.Label sb2;
        private System.Windows.Forms.Label sb3;
        private System.Windows.Forms.Label sb4;
        private System.Windows.Forms.Label sb5;
        private System.Windows.Forms.Label sb6;
    }
}
