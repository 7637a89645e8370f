namespace Utility
{
    partial class FrmKeyboardBigNew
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
            this.flp_xx = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_close1 = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.btn_xx_fh = new Utility.XLabel();
            this.btn_xx_dx = new Utility.XLabel();
            this.xLabel5 = new Utility.XLabel();
            this.xLabel6 = new Utility.XLabel();
            this.xLabel7 = new Utility.XLabel();
            this.xLabel8 = new Utility.XLabel();
            this.xLabel10 = new Utility.XLabel();
            this.xLabel14 = new Utility.XLabel();
            this.xLabel15 = new Utility.XLabel();
            this.xLabel16 = new Utility.XLabel();
            this.xLabel17 = new Utility.XLabel();
            this.xLabel18 = new Utility.XLabel();
            this.xLabel19 = new Utility.XLabel();
            this.xLabel20 = new Utility.XLabel();
            this.xLabel21 = new Utility.XLabel();
            this.xLabel22 = new Utility.XLabel();
            this.xLabel26 = new Utility.XLabel();
            this.xLabel27 = new Utility.XLabel();
            this.xLabel28 = new Utility.XLabel();
            this.xLabel29 = new Utility.XLabel();
            this.xLabel30 = new Utility.XLabel();
            this.xLabel31 = new Utility.XLabel();
            this.xLabel32 = new Utility.XLabel();
            this.xLabel33 = new Utility.XLabel();
            this.xLabel34 = new Utility.XLabel();
            this.xLabel35 = new Utility.XLabel();
            this.xLabel36 = new Utility.XLabel();
            this.lbl_Blankspace1 = new Utility.XLabel();
            this.xLabel41 = new Utility.XLabel();
            this.xLabel42 = new Utility.XLabel();
            this.xLabel43 = new Utility.XLabel();
            this.xLabel44 = new Utility.XLabel();
            this.xLabel45 = new Utility.XLabel();
            this.xLabel46 = new Utility.XLabel();
            this.xLabel47 = new Utility.XLabel();
            this.btn_enter1 = new Utility.XLabel();
            this.flp_number = new System.Windows.Forms.FlowLayoutPanel();
            this.xLabel38 = new Utility.XLabel();
            this.xLabel39 = new Utility.XLabel();
            this.xLabel49 = new Utility.XLabel();
            this.xLabel60 = new Utility.XLabel();
            this.xLabel61 = new Utility.XLabel();
            this.xLabel62 = new Utility.XLabel();
            this.xLabel74 = new Utility.XLabel();
            this.xLabel75 = new Utility.XLabel();
            this.xLabel76 = new Utility.XLabel();
            this.xLabel86 = new Utility.XLabel();
            this.xLabel87 = new Utility.XLabel();
            this.lbl_00 = new Utility.XLabel();
            this.flp_fh = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_close3 = new Utility.XLabel();
            this.xLabel11 = new Utility.XLabel();
            this.btn_fh_xx = new Utility.XLabel();
            this.btn_fh_dx = new Utility.XLabel();
            this.xLabel23 = new Utility.XLabel();
            this.xLabel24 = new Utility.XLabel();
            this.xLabel25 = new Utility.XLabel();
            this.xLabel37 = new Utility.XLabel();
            this.xLabel50 = new Utility.XLabel();
            this.xLabel51 = new Utility.XLabel();
            this.xLabel52 = new Utility.XLabel();
            this.xLabel53 = new Utility.XLabel();
            this.xLabel54 = new Utility.XLabel();
            this.xLabel55 = new Utility.XLabel();
            this.xLabel56 = new Utility.XLabel();
            this.xLabel57 = new Utility.XLabel();
            this.xLabel58 = new Utility.XLabel();
            this.xLabel59 = new Utility.XLabel();
            this.xLabel63 = new Utility.XLabel();
            this.xLabel64 = new Utility.XLabel();
            this.xLabel65 = new Utility.XLabel();
            this.xLabel66 = new Utility.XLabel();
            this.xLabel67 = new Utility.XLabel();
            this.xLabel68 = new Utility.XLabel();
            this.xLabel69 = new Utility.XLabel();
            this.xLabel70 = new Utility.XLabel();
            this.xLabel71 = new Utility.XLabel();
            this.xLabel72 = new Utility.XLabel();
            this.xLabel73 = new Utility.XLabel();
            this.xLabel77 = new Utility.XLabel();
            this.xLabel78 = new Utility.XLabel();
            this.xLabel79 = new Utility.XLabel();
            this.xLabel80 = new Utility.XLabel();
            this.xLabel81 = new Utility.XLabel();
            this.xLabel82 = new Utility.XLabel();
            this.xLabel83 = new Utility.XLabel();
            this.xLabel84 = new Utility.XLabel();
            this.btn_enter3 = new Utility.XLabel();
            this.flp_xx.SuspendLayout();
            this.flp_number.SuspendLayout();
            this.flp_fh.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_xx
            // 
            this.flp_xx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.flp_xx.Controls.Add(this.lbl_close1);
            this.flp_xx.Controls.Add(this.xLabel2);
            this.flp_xx.Controls.Add(this.btn_xx_fh);
            this.flp_xx.Controls.Add(this.btn_xx_dx);
            this.flp_xx.Controls.Add(this.xLabel5);
            this.flp_xx.Controls.Add(this.xLabel6);
            this.flp_xx.Controls.Add(this.xLabel7);
            this.flp_xx.Controls.Add(this.xLabel8);
            this.flp_xx.Controls.Add(this.xLabel10);
            this.flp_xx.Controls.Add(this.xLabel14);
            this.flp_xx.Controls.Add(this.xLabel15);
            this.flp_xx.Controls.Add(this.xLabel16);
            this.flp_xx.Controls.Add(this.xLabel17);
            this.flp_xx.Controls.Add(this.xLabel18);
            this.flp_xx.Controls.Add(this.xLabel19);
            this.flp_xx.Controls.Add(this.xLabel20);
            this.flp_xx.Controls.Add(this.xLabel21);
            this.flp_xx.Controls.Add(this.xLabel22);
            this.flp_xx.Controls.Add(this.xLabel26);
            this.flp_xx.Controls.Add(this.xLabel27);
            this.flp_xx.Controls.Add(this.xLabel28);
            this.flp_xx.Controls.Add(this.xLabel29);
            this.flp_xx.Controls.Add(this.xLabel30);
            this.flp_xx.Controls.Add(this.xLabel31);
            this.flp_xx.Controls.Add(this.xLabel32);
            this.flp_xx.Controls.Add(this.xLabel33);
            this.flp_xx.Controls.Add(this.xLabel34);
            this.flp_xx.Controls.Add(this.xLabel35);
            this.flp_xx.Controls.Add(this.xLabel36);
            this.flp_xx.Controls.Add(this.lbl_Blankspace1);
            this.flp_xx.Controls.Add(this.xLabel41);
            this.flp_xx.Controls.Add(this.xLabel42);
            this.flp_xx.Controls.Add(this.xLabel43);
            this.flp_xx.Controls.Add(this.xLabel44);
            this.flp_xx.Controls.Add(this.xLabel45);
            this.flp_xx.Controls.Add(this.xLabel46);
            this.flp_xx.Controls.Add(this.xLabel47);
            this.flp_xx.Controls.Add(this.btn_enter1);
            this.flp_xx.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_xx.Location = new System.Drawing.Point(0, 0);
            this.flp_xx.Name = "flp_xx";
            this.flp_xx.Padding = new System.Windows.Forms.Padding(8);
            this.flp_xx.Size = new System.Drawing.Size(779, 296);
            this.flp_xx.TabIndex = 1;
            this.flp_xx.Tag = "";
            // 
            // lbl_close1
            // 
            this.lbl_close1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.lbl_close1._Border = 0;
            this.lbl_close1._BorderColor = System.Drawing.Color.White;
            this.lbl_close1._ForeColor = System.Drawing.Color.Black;
            this.lbl_close1._Radius = 8;
            this.lbl_close1.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_close1.Location = new System.Drawing.Point(10, 10);
            this.lbl_close1.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_close1.Name = "lbl_close1";
            this.lbl_close1.Size = new System.Drawing.Size(72, 67);
            this.lbl_close1.TabIndex = 0;
            this.lbl_close1.Text = "收起";
            this.lbl_close1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Close_MouseDown);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel2._Border = 0;
            this.xLabel2._BorderColor = System.Drawing.Color.White;
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 8;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.Location = new System.Drawing.Point(86, 10);
            this.xLabel2.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(72, 67);
            this.xLabel2.TabIndex = 1;
            this.xLabel2.Text = "中/En";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.xLabel2_Click);
            // 
            // btn_xx_fh
            // 
            this.btn_xx_fh._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.btn_xx_fh._Border = 0;
            this.btn_xx_fh._BorderColor = System.Drawing.Color.White;
            this.btn_xx_fh._ForeColor = System.Drawing.Color.White;
            this.btn_xx_fh._Radius = 8;
            this.btn_xx_fh.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xx_fh.Location = new System.Drawing.Point(162, 10);
            this.btn_xx_fh.Margin = new System.Windows.Forms.Padding(2);
            this.btn_xx_fh.Name = "btn_xx_fh";
            this.btn_xx_fh.Size = new System.Drawing.Size(72, 67);
            this.btn_xx_fh.TabIndex = 2;
            this.btn_xx_fh.Text = "符";
            this.btn_xx_fh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xx_fh.Click += new System.EventHandler(this.btn_xx_fh_Click);
            // 
            // btn_xx_dx
            // 
            this.btn_xx_dx._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.btn_xx_dx._Border = 0;
            this.btn_xx_dx._BorderColor = System.Drawing.Color.White;
            this.btn_xx_dx._ForeColor = System.Drawing.Color.White;
            this.btn_xx_dx._Radius = 8;
            this.btn_xx_dx.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xx_dx.Location = new System.Drawing.Point(238, 10);
            this.btn_xx_dx.Margin = new System.Windows.Forms.Padding(2);
            this.btn_xx_dx.Name = "btn_xx_dx";
            this.btn_xx_dx.Size = new System.Drawing.Size(72, 67);
            this.btn_xx_dx.TabIndex = 3;
            this.btn_xx_dx.Text = "大写";
            this.btn_xx_dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xx_dx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToUper_MouseDown);
            // 
            // xLabel5
            // 
            this.xLabel5._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel5._Border = 0;
            this.xLabel5._BorderColor = System.Drawing.Color.White;
            this.xLabel5._ForeColor = System.Drawing.Color.White;
            this.xLabel5._Radius = 8;
            this.xLabel5.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel5.Location = new System.Drawing.Point(314, 10);
            this.xLabel5.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel5.Name = "xLabel5";
            this.xLabel5.Size = new System.Drawing.Size(116, 67);
            this.xLabel5.TabIndex = 4;
            this.xLabel5.Text = "上一项";
            this.xLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel6
            // 
            this.xLabel6._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel6._Border = 0;
            this.xLabel6._BorderColor = System.Drawing.Color.White;
            this.xLabel6._ForeColor = System.Drawing.Color.White;
            this.xLabel6._Radius = 8;
            this.xLabel6.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel6.Location = new System.Drawing.Point(434, 10);
            this.xLabel6.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel6.Name = "xLabel6";
            this.xLabel6.Size = new System.Drawing.Size(116, 67);
            this.xLabel6.TabIndex = 5;
            this.xLabel6.Text = "下一项";
            this.xLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel7
            // 
            this.xLabel7._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel7._Border = 0;
            this.xLabel7._BorderColor = System.Drawing.Color.White;
            this.xLabel7._ForeColor = System.Drawing.Color.White;
            this.xLabel7._Radius = 8;
            this.xLabel7.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel7.Location = new System.Drawing.Point(554, 10);
            this.xLabel7.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel7.Name = "xLabel7";
            this.xLabel7.Size = new System.Drawing.Size(72, 67);
            this.xLabel7.TabIndex = 6;
            this.xLabel7.Text = "清空";
            this.xLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Clear_MouseDown);
            // 
            // xLabel8
            // 
            this.xLabel8._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel8._Border = 0;
            this.xLabel8._BorderColor = System.Drawing.Color.White;
            this.xLabel8._ForeColor = System.Drawing.Color.White;
            this.xLabel8._Radius = 8;
            this.xLabel8.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel8.Location = new System.Drawing.Point(630, 10);
            this.xLabel8.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel8.Name = "xLabel8";
            this.xLabel8.Size = new System.Drawing.Size(136, 67);
            this.xLabel8.TabIndex = 7;
            this.xLabel8.Text = "删除";
            this.xLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Backspace_MouseDown);
            // 
            // xLabel10
            // 
            this.xLabel10._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel10._Border = 0;
            this.xLabel10._BorderColor = System.Drawing.Color.White;
            this.xLabel10._ForeColor = System.Drawing.Color.White;
            this.xLabel10._Radius = 8;
            this.xLabel10.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel10.Location = new System.Drawing.Point(10, 81);
            this.xLabel10.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel10.Name = "xLabel10";
            this.xLabel10.Size = new System.Drawing.Size(72, 67);
            this.xLabel10.TabIndex = 14;
            this.xLabel10.Text = "q";
            this.xLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel14
            // 
            this.xLabel14._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel14._Border = 0;
            this.xLabel14._BorderColor = System.Drawing.Color.White;
            this.xLabel14._ForeColor = System.Drawing.Color.White;
            this.xLabel14._Radius = 8;
            this.xLabel14.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel14.Location = new System.Drawing.Point(86, 81);
            this.xLabel14.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel14.Name = "xLabel14";
            this.xLabel14.Size = new System.Drawing.Size(72, 67);
            this.xLabel14.TabIndex = 15;
            this.xLabel14.Text = "w";
            this.xLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel15
            // 
            this.xLabel15._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel15._Border = 0;
            this.xLabel15._BorderColor = System.Drawing.Color.White;
            this.xLabel15._ForeColor = System.Drawing.Color.White;
            this.xLabel15._Radius = 8;
            this.xLabel15.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel15.Location = new System.Drawing.Point(162, 81);
            this.xLabel15.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel15.Name = "xLabel15";
            this.xLabel15.Size = new System.Drawing.Size(72, 67);
            this.xLabel15.TabIndex = 16;
            this.xLabel15.Text = "e";
            this.xLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel16
            // 
            this.xLabel16._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel16._Border = 0;
            this.xLabel16._BorderColor = System.Drawing.Color.White;
            this.xLabel16._ForeColor = System.Drawing.Color.White;
            this.xLabel16._Radius = 8;
            this.xLabel16.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel16.Location = new System.Drawing.Point(238, 81);
            this.xLabel16.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel16.Name = "xLabel16";
            this.xLabel16.Size = new System.Drawing.Size(72, 67);
            this.xLabel16.TabIndex = 17;
            this.xLabel16.Text = "r";
            this.xLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel17
            // 
            this.xLabel17._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel17._Border = 0;
            this.xLabel17._BorderColor = System.Drawing.Color.White;
            this.xLabel17._ForeColor = System.Drawing.Color.White;
            this.xLabel17._Radius = 8;
            this.xLabel17.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel17.Location = new System.Drawing.Point(314, 81);
            this.xLabel17.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel17.Name = "xLabel17";
            this.xLabel17.Size = new System.Drawing.Size(72, 67);
            this.xLabel17.TabIndex = 18;
            this.xLabel17.Text = "t";
            this.xLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel18
            // 
            this.xLabel18._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel18._Border = 0;
            this.xLabel18._BorderColor = System.Drawing.Color.White;
            this.xLabel18._ForeColor = System.Drawing.Color.White;
            this.xLabel18._Radius = 8;
            this.xLabel18.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel18.Location = new System.Drawing.Point(390, 81);
            this.xLabel18.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel18.Name = "xLabel18";
            this.xLabel18.Size = new System.Drawing.Size(72, 67);
            this.xLabel18.TabIndex = 19;
            this.xLabel18.Text = "y";
            this.xLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel19
            // 
            this.xLabel19._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel19._Border = 0;
            this.xLabel19._BorderColor = System.Drawing.Color.White;
            this.xLabel19._ForeColor = System.Drawing.Color.White;
            this.xLabel19._Radius = 8;
            this.xLabel19.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel19.Location = new System.Drawing.Point(466, 81);
            this.xLabel19.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel19.Name = "xLabel19";
            this.xLabel19.Size = new System.Drawing.Size(72, 67);
            this.xLabel19.TabIndex = 20;
            this.xLabel19.Text = "u";
            this.xLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel20
            // 
            this.xLabel20._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel20._Border = 0;
            this.xLabel20._BorderColor = System.Drawing.Color.White;
            this.xLabel20._ForeColor = System.Drawing.Color.White;
            this.xLabel20._Radius = 8;
            this.xLabel20.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel20.Location = new System.Drawing.Point(542, 81);
            this.xLabel20.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel20.Name = "xLabel20";
            this.xLabel20.Size = new System.Drawing.Size(72, 67);
            this.xLabel20.TabIndex = 21;
            this.xLabel20.Text = "i";
            this.xLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel21
            // 
            this.xLabel21._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel21._Border = 0;
            this.xLabel21._BorderColor = System.Drawing.Color.White;
            this.xLabel21._ForeColor = System.Drawing.Color.White;
            this.xLabel21._Radius = 8;
            this.xLabel21.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel21.Location = new System.Drawing.Point(618, 81);
            this.xLabel21.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel21.Name = "xLabel21";
            this.xLabel21.Size = new System.Drawing.Size(72, 67);
            this.xLabel21.TabIndex = 22;
            this.xLabel21.Text = "o";
            this.xLabel21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel22
            // 
            this.xLabel22._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel22._Border = 0;
            this.xLabel22._BorderColor = System.Drawing.Color.White;
            this.xLabel22._ForeColor = System.Drawing.Color.White;
            this.xLabel22._Radius = 8;
            this.xLabel22.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel22.Location = new System.Drawing.Point(694, 81);
            this.xLabel22.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel22.Name = "xLabel22";
            this.xLabel22.Size = new System.Drawing.Size(72, 67);
            this.xLabel22.TabIndex = 23;
            this.xLabel22.Text = "p";
            this.xLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel26
            // 
            this.xLabel26._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel26._Border = 0;
            this.xLabel26._BorderColor = System.Drawing.Color.White;
            this.xLabel26._ForeColor = System.Drawing.Color.White;
            this.xLabel26._Radius = 8;
            this.xLabel26.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel26.Location = new System.Drawing.Point(10, 152);
            this.xLabel26.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel26.Name = "xLabel26";
            this.xLabel26.Size = new System.Drawing.Size(34, 67);
            this.xLabel26.TabIndex = 27;
            this.xLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel27
            // 
            this.xLabel27._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel27._Border = 0;
            this.xLabel27._BorderColor = System.Drawing.Color.White;
            this.xLabel27._ForeColor = System.Drawing.Color.White;
            this.xLabel27._Radius = 8;
            this.xLabel27.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel27.Location = new System.Drawing.Point(48, 152);
            this.xLabel27.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel27.Name = "xLabel27";
            this.xLabel27.Size = new System.Drawing.Size(72, 67);
            this.xLabel27.TabIndex = 28;
            this.xLabel27.Text = "a";
            this.xLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel28
            // 
            this.xLabel28._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel28._Border = 0;
            this.xLabel28._BorderColor = System.Drawing.Color.White;
            this.xLabel28._ForeColor = System.Drawing.Color.White;
            this.xLabel28._Radius = 8;
            this.xLabel28.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel28.Location = new System.Drawing.Point(124, 152);
            this.xLabel28.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel28.Name = "xLabel28";
            this.xLabel28.Size = new System.Drawing.Size(72, 67);
            this.xLabel28.TabIndex = 29;
            this.xLabel28.Text = "s";
            this.xLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel29
            // 
            this.xLabel29._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel29._Border = 0;
            this.xLabel29._BorderColor = System.Drawing.Color.White;
            this.xLabel29._ForeColor = System.Drawing.Color.White;
            this.xLabel29._Radius = 8;
            this.xLabel29.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel29.Location = new System.Drawing.Point(200, 152);
            this.xLabel29.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel29.Name = "xLabel29";
            this.xLabel29.Size = new System.Drawing.Size(72, 67);
            this.xLabel29.TabIndex = 30;
            this.xLabel29.Text = "d";
            this.xLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel30
            // 
            this.xLabel30._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel30._Border = 0;
            this.xLabel30._BorderColor = System.Drawing.Color.White;
            this.xLabel30._ForeColor = System.Drawing.Color.White;
            this.xLabel30._Radius = 8;
            this.xLabel30.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel30.Location = new System.Drawing.Point(276, 152);
            this.xLabel30.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel30.Name = "xLabel30";
            this.xLabel30.Size = new System.Drawing.Size(72, 67);
            this.xLabel30.TabIndex = 31;
            this.xLabel30.Text = "f";
            this.xLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel31
            // 
            this.xLabel31._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel31._Border = 0;
            this.xLabel31._BorderColor = System.Drawing.Color.White;
            this.xLabel31._ForeColor = System.Drawing.Color.White;
            this.xLabel31._Radius = 8;
            this.xLabel31.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel31.Location = new System.Drawing.Point(352, 152);
            this.xLabel31.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel31.Name = "xLabel31";
            this.xLabel31.Size = new System.Drawing.Size(72, 67);
            this.xLabel31.TabIndex = 32;
            this.xLabel31.Text = "g";
            this.xLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel32
            // 
            this.xLabel32._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel32._Border = 0;
            this.xLabel32._BorderColor = System.Drawing.Color.White;
            this.xLabel32._ForeColor = System.Drawing.Color.White;
            this.xLabel32._Radius = 8;
            this.xLabel32.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel32.Location = new System.Drawing.Point(428, 152);
            this.xLabel32.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel32.Name = "xLabel32";
            this.xLabel32.Size = new System.Drawing.Size(72, 67);
            this.xLabel32.TabIndex = 33;
            this.xLabel32.Text = "h";
            this.xLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel33
            // 
            this.xLabel33._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel33._Border = 0;
            this.xLabel33._BorderColor = System.Drawing.Color.White;
            this.xLabel33._ForeColor = System.Drawing.Color.White;
            this.xLabel33._Radius = 8;
            this.xLabel33.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel33.Location = new System.Drawing.Point(504, 152);
            this.xLabel33.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel33.Name = "xLabel33";
            this.xLabel33.Size = new System.Drawing.Size(72, 67);
            this.xLabel33.TabIndex = 34;
            this.xLabel33.Text = "j";
            this.xLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel34
            // 
            this.xLabel34._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel34._Border = 0;
            this.xLabel34._BorderColor = System.Drawing.Color.White;
            this.xLabel34._ForeColor = System.Drawing.Color.White;
            this.xLabel34._Radius = 8;
            this.xLabel34.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel34.Location = new System.Drawing.Point(580, 152);
            this.xLabel34.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel34.Name = "xLabel34";
            this.xLabel34.Size = new System.Drawing.Size(72, 67);
            this.xLabel34.TabIndex = 35;
            this.xLabel34.Text = "k";
            this.xLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel35
            // 
            this.xLabel35._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel35._Border = 0;
            this.xLabel35._BorderColor = System.Drawing.Color.White;
            this.xLabel35._ForeColor = System.Drawing.Color.White;
            this.xLabel35._Radius = 8;
            this.xLabel35.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel35.Location = new System.Drawing.Point(656, 152);
            this.xLabel35.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel35.Name = "xLabel35";
            this.xLabel35.Size = new System.Drawing.Size(72, 67);
            this.xLabel35.TabIndex = 36;
            this.xLabel35.Text = "l";
            this.xLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel36
            // 
            this.xLabel36._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel36._Border = 0;
            this.xLabel36._BorderColor = System.Drawing.Color.White;
            this.xLabel36._ForeColor = System.Drawing.Color.White;
            this.xLabel36._Radius = 8;
            this.xLabel36.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel36.Location = new System.Drawing.Point(732, 152);
            this.xLabel36.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel36.Name = "xLabel36";
            this.xLabel36.Size = new System.Drawing.Size(34, 67);
            this.xLabel36.TabIndex = 37;
            this.xLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Blankspace1
            // 
            this.lbl_Blankspace1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.lbl_Blankspace1._Border = 0;
            this.lbl_Blankspace1._BorderColor = System.Drawing.Color.White;
            this.lbl_Blankspace1._ForeColor = System.Drawing.Color.White;
            this.lbl_Blankspace1._Radius = 8;
            this.lbl_Blankspace1.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Blankspace1.Location = new System.Drawing.Point(10, 223);
            this.lbl_Blankspace1.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_Blankspace1.Name = "lbl_Blankspace1";
            this.lbl_Blankspace1.Size = new System.Drawing.Size(72, 67);
            this.lbl_Blankspace1.TabIndex = 41;
            this.lbl_Blankspace1.Text = "空格";
            this.lbl_Blankspace1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Blankspace1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Blankspace_MouseDown);
            // 
            // xLabel41
            // 
            this.xLabel41._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel41._Border = 0;
            this.xLabel41._BorderColor = System.Drawing.Color.White;
            this.xLabel41._ForeColor = System.Drawing.Color.White;
            this.xLabel41._Radius = 8;
            this.xLabel41.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel41.Location = new System.Drawing.Point(86, 223);
            this.xLabel41.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel41.Name = "xLabel41";
            this.xLabel41.Size = new System.Drawing.Size(72, 67);
            this.xLabel41.TabIndex = 42;
            this.xLabel41.Text = "z";
            this.xLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel42
            // 
            this.xLabel42._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel42._Border = 0;
            this.xLabel42._BorderColor = System.Drawing.Color.White;
            this.xLabel42._ForeColor = System.Drawing.Color.White;
            this.xLabel42._Radius = 8;
            this.xLabel42.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel42.Location = new System.Drawing.Point(162, 223);
            this.xLabel42.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel42.Name = "xLabel42";
            this.xLabel42.Size = new System.Drawing.Size(72, 67);
            this.xLabel42.TabIndex = 43;
            this.xLabel42.Text = "x";
            this.xLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel43
            // 
            this.xLabel43._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel43._Border = 0;
            this.xLabel43._BorderColor = System.Drawing.Color.White;
            this.xLabel43._ForeColor = System.Drawing.Color.White;
            this.xLabel43._Radius = 8;
            this.xLabel43.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel43.Location = new System.Drawing.Point(238, 223);
            this.xLabel43.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel43.Name = "xLabel43";
            this.xLabel43.Size = new System.Drawing.Size(72, 67);
            this.xLabel43.TabIndex = 44;
            this.xLabel43.Text = "c";
            this.xLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel44
            // 
            this.xLabel44._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel44._Border = 0;
            this.xLabel44._BorderColor = System.Drawing.Color.White;
            this.xLabel44._ForeColor = System.Drawing.Color.White;
            this.xLabel44._Radius = 8;
            this.xLabel44.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel44.Location = new System.Drawing.Point(314, 223);
            this.xLabel44.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel44.Name = "xLabel44";
            this.xLabel44.Size = new System.Drawing.Size(72, 67);
            this.xLabel44.TabIndex = 45;
            this.xLabel44.Text = "v";
            this.xLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel45
            // 
            this.xLabel45._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel45._Border = 0;
            this.xLabel45._BorderColor = System.Drawing.Color.White;
            this.xLabel45._ForeColor = System.Drawing.Color.White;
            this.xLabel45._Radius = 8;
            this.xLabel45.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel45.Location = new System.Drawing.Point(390, 223);
            this.xLabel45.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel45.Name = "xLabel45";
            this.xLabel45.Size = new System.Drawing.Size(72, 67);
            this.xLabel45.TabIndex = 46;
            this.xLabel45.Text = "b";
            this.xLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel46
            // 
            this.xLabel46._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel46._Border = 0;
            this.xLabel46._BorderColor = System.Drawing.Color.White;
            this.xLabel46._ForeColor = System.Drawing.Color.White;
            this.xLabel46._Radius = 8;
            this.xLabel46.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel46.Location = new System.Drawing.Point(466, 223);
            this.xLabel46.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel46.Name = "xLabel46";
            this.xLabel46.Size = new System.Drawing.Size(72, 67);
            this.xLabel46.TabIndex = 47;
            this.xLabel46.Text = "n";
            this.xLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel47
            // 
            this.xLabel47._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel47._Border = 0;
            this.xLabel47._BorderColor = System.Drawing.Color.White;
            this.xLabel47._ForeColor = System.Drawing.Color.White;
            this.xLabel47._Radius = 8;
            this.xLabel47.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel47.Location = new System.Drawing.Point(542, 223);
            this.xLabel47.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel47.Name = "xLabel47";
            this.xLabel47.Size = new System.Drawing.Size(72, 67);
            this.xLabel47.TabIndex = 48;
            this.xLabel47.Text = "m";
            this.xLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_enter1
            // 
            this.btn_enter1._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(117)))), ((int)(((byte)(0)))));
            this.btn_enter1._Border = 0;
            this.btn_enter1._BorderColor = System.Drawing.Color.White;
            this.btn_enter1._ForeColor = System.Drawing.Color.White;
            this.btn_enter1._Radius = 8;
            this.btn_enter1.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_enter1.Location = new System.Drawing.Point(618, 223);
            this.btn_enter1.Margin = new System.Windows.Forms.Padding(2);
            this.btn_enter1.Name = "btn_enter1";
            this.btn_enter1.Size = new System.Drawing.Size(148, 67);
            this.btn_enter1.TabIndex = 49;
            this.btn_enter1.Text = "回车";
            this.btn_enter1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_enter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Enter_MouseDown);
            // 
            // flp_number
            // 
            this.flp_number.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.flp_number.Controls.Add(this.xLabel38);
            this.flp_number.Controls.Add(this.xLabel39);
            this.flp_number.Controls.Add(this.xLabel49);
            this.flp_number.Controls.Add(this.xLabel60);
            this.flp_number.Controls.Add(this.xLabel61);
            this.flp_number.Controls.Add(this.xLabel62);
            this.flp_number.Controls.Add(this.xLabel74);
            this.flp_number.Controls.Add(this.xLabel75);
            this.flp_number.Controls.Add(this.xLabel76);
            this.flp_number.Controls.Add(this.xLabel86);
            this.flp_number.Controls.Add(this.xLabel87);
            this.flp_number.Controls.Add(this.lbl_00);
            this.flp_number.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_number.Location = new System.Drawing.Point(779, 0);
            this.flp_number.Name = "flp_number";
            this.flp_number.Padding = new System.Windows.Forms.Padding(8);
            this.flp_number.Size = new System.Drawing.Size(246, 296);
            this.flp_number.TabIndex = 2;
            this.flp_number.Tag = "";
            // 
            // xLabel38
            // 
            this.xLabel38._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel38._Border = 0;
            this.xLabel38._BorderColor = System.Drawing.Color.White;
            this.xLabel38._ForeColor = System.Drawing.Color.White;
            this.xLabel38._Radius = 8;
            this.xLabel38.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel38.Location = new System.Drawing.Point(10, 10);
            this.xLabel38.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel38.Name = "xLabel38";
            this.xLabel38.Size = new System.Drawing.Size(72, 67);
            this.xLabel38.TabIndex = 11;
            this.xLabel38.Text = "7";
            this.xLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel39
            // 
            this.xLabel39._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel39._Border = 0;
            this.xLabel39._BorderColor = System.Drawing.Color.White;
            this.xLabel39._ForeColor = System.Drawing.Color.White;
            this.xLabel39._Radius = 8;
            this.xLabel39.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel39.Location = new System.Drawing.Point(86, 10);
            this.xLabel39.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel39.Name = "xLabel39";
            this.xLabel39.Size = new System.Drawing.Size(72, 67);
            this.xLabel39.TabIndex = 12;
            this.xLabel39.Text = "8";
            this.xLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel49
            // 
            this.xLabel49._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel49._Border = 0;
            this.xLabel49._BorderColor = System.Drawing.Color.White;
            this.xLabel49._ForeColor = System.Drawing.Color.White;
            this.xLabel49._Radius = 8;
            this.xLabel49.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel49.Location = new System.Drawing.Point(162, 10);
            this.xLabel49.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel49.Name = "xLabel49";
            this.xLabel49.Size = new System.Drawing.Size(72, 67);
            this.xLabel49.TabIndex = 13;
            this.xLabel49.Text = "9";
            this.xLabel49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel60
            // 
            this.xLabel60._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel60._Border = 0;
            this.xLabel60._BorderColor = System.Drawing.Color.White;
            this.xLabel60._ForeColor = System.Drawing.Color.White;
            this.xLabel60._Radius = 8;
            this.xLabel60.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel60.Location = new System.Drawing.Point(10, 81);
            this.xLabel60.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel60.Name = "xLabel60";
            this.xLabel60.Size = new System.Drawing.Size(72, 67);
            this.xLabel60.TabIndex = 24;
            this.xLabel60.Text = "4";
            this.xLabel60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel61
            // 
            this.xLabel61._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel61._Border = 0;
            this.xLabel61._BorderColor = System.Drawing.Color.White;
            this.xLabel61._ForeColor = System.Drawing.Color.White;
            this.xLabel61._Radius = 8;
            this.xLabel61.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel61.Location = new System.Drawing.Point(86, 81);
            this.xLabel61.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel61.Name = "xLabel61";
            this.xLabel61.Size = new System.Drawing.Size(72, 67);
            this.xLabel61.TabIndex = 25;
            this.xLabel61.Text = "5";
            this.xLabel61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel62
            // 
            this.xLabel62._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel62._Border = 0;
            this.xLabel62._BorderColor = System.Drawing.Color.White;
            this.xLabel62._ForeColor = System.Drawing.Color.White;
            this.xLabel62._Radius = 8;
            this.xLabel62.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel62.Location = new System.Drawing.Point(162, 81);
            this.xLabel62.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel62.Name = "xLabel62";
            this.xLabel62.Size = new System.Drawing.Size(72, 67);
            this.xLabel62.TabIndex = 26;
            this.xLabel62.Text = "6";
            this.xLabel62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel74
            // 
            this.xLabel74._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel74._Border = 0;
            this.xLabel74._BorderColor = System.Drawing.Color.White;
            this.xLabel74._ForeColor = System.Drawing.Color.White;
            this.xLabel74._Radius = 8;
            this.xLabel74.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel74.Location = new System.Drawing.Point(10, 152);
            this.xLabel74.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel74.Name = "xLabel74";
            this.xLabel74.Size = new System.Drawing.Size(72, 67);
            this.xLabel74.TabIndex = 38;
            this.xLabel74.Text = "1";
            this.xLabel74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel75
            // 
            this.xLabel75._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel75._Border = 0;
            this.xLabel75._BorderColor = System.Drawing.Color.White;
            this.xLabel75._ForeColor = System.Drawing.Color.White;
            this.xLabel75._Radius = 8;
            this.xLabel75.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel75.Location = new System.Drawing.Point(86, 152);
            this.xLabel75.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel75.Name = "xLabel75";
            this.xLabel75.Size = new System.Drawing.Size(72, 67);
            this.xLabel75.TabIndex = 39;
            this.xLabel75.Text = "2";
            this.xLabel75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel76
            // 
            this.xLabel76._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel76._Border = 0;
            this.xLabel76._BorderColor = System.Drawing.Color.White;
            this.xLabel76._ForeColor = System.Drawing.Color.White;
            this.xLabel76._Radius = 8;
            this.xLabel76.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel76.Location = new System.Drawing.Point(162, 152);
            this.xLabel76.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel76.Name = "xLabel76";
            this.xLabel76.Size = new System.Drawing.Size(72, 67);
            this.xLabel76.TabIndex = 40;
            this.xLabel76.Text = "3";
            this.xLabel76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel86
            // 
            this.xLabel86._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel86._Border = 0;
            this.xLabel86._BorderColor = System.Drawing.Color.White;
            this.xLabel86._ForeColor = System.Drawing.Color.White;
            this.xLabel86._Radius = 8;
            this.xLabel86.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel86.Location = new System.Drawing.Point(10, 223);
            this.xLabel86.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel86.Name = "xLabel86";
            this.xLabel86.Size = new System.Drawing.Size(72, 67);
            this.xLabel86.TabIndex = 51;
            this.xLabel86.Text = ".";
            this.xLabel86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel87
            // 
            this.xLabel87._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel87._Border = 0;
            this.xLabel87._BorderColor = System.Drawing.Color.White;
            this.xLabel87._ForeColor = System.Drawing.Color.White;
            this.xLabel87._Radius = 8;
            this.xLabel87.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel87.Location = new System.Drawing.Point(86, 223);
            this.xLabel87.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel87.Name = "xLabel87";
            this.xLabel87.Size = new System.Drawing.Size(72, 67);
            this.xLabel87.TabIndex = 52;
            this.xLabel87.Text = "0";
            this.xLabel87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_00
            // 
            this.lbl_00._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.lbl_00._Border = 0;
            this.lbl_00._BorderColor = System.Drawing.Color.White;
            this.lbl_00._ForeColor = System.Drawing.Color.White;
            this.lbl_00._Radius = 8;
            this.lbl_00.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_00.Location = new System.Drawing.Point(162, 223);
            this.lbl_00.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_00.Name = "lbl_00";
            this.lbl_00.Size = new System.Drawing.Size(72, 67);
            this.lbl_00.TabIndex = 53;
            this.lbl_00.Text = "00";
            this.lbl_00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flp_fh
            // 
            this.flp_fh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.flp_fh.Controls.Add(this.lbl_close3);
            this.flp_fh.Controls.Add(this.xLabel11);
            this.flp_fh.Controls.Add(this.btn_fh_xx);
            this.flp_fh.Controls.Add(this.btn_fh_dx);
            this.flp_fh.Controls.Add(this.xLabel23);
            this.flp_fh.Controls.Add(this.xLabel24);
            this.flp_fh.Controls.Add(this.xLabel25);
            this.flp_fh.Controls.Add(this.xLabel37);
            this.flp_fh.Controls.Add(this.xLabel50);
            this.flp_fh.Controls.Add(this.xLabel51);
            this.flp_fh.Controls.Add(this.xLabel52);
            this.flp_fh.Controls.Add(this.xLabel53);
            this.flp_fh.Controls.Add(this.xLabel54);
            this.flp_fh.Controls.Add(this.xLabel55);
            this.flp_fh.Controls.Add(this.xLabel56);
            this.flp_fh.Controls.Add(this.xLabel57);
            this.flp_fh.Controls.Add(this.xLabel58);
            this.flp_fh.Controls.Add(this.xLabel59);
            this.flp_fh.Controls.Add(this.xLabel63);
            this.flp_fh.Controls.Add(this.xLabel64);
            this.flp_fh.Controls.Add(this.xLabel65);
            this.flp_fh.Controls.Add(this.xLabel66);
            this.flp_fh.Controls.Add(this.xLabel67);
            this.flp_fh.Controls.Add(this.xLabel68);
            this.flp_fh.Controls.Add(this.xLabel69);
            this.flp_fh.Controls.Add(this.xLabel70);
            this.flp_fh.Controls.Add(this.xLabel71);
            this.flp_fh.Controls.Add(this.xLabel72);
            this.flp_fh.Controls.Add(this.xLabel73);
            this.flp_fh.Controls.Add(this.xLabel77);
            this.flp_fh.Controls.Add(this.xLabel78);
            this.flp_fh.Controls.Add(this.xLabel79);
            this.flp_fh.Controls.Add(this.xLabel80);
            this.flp_fh.Controls.Add(this.xLabel81);
            this.flp_fh.Controls.Add(this.xLabel82);
            this.flp_fh.Controls.Add(this.xLabel83);
            this.flp_fh.Controls.Add(this.xLabel84);
            this.flp_fh.Controls.Add(this.btn_enter3);
            this.flp_fh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_fh.Location = new System.Drawing.Point(0, 0);
            this.flp_fh.Name = "flp_fh";
            this.flp_fh.Padding = new System.Windows.Forms.Padding(8);
            this.flp_fh.Size = new System.Drawing.Size(779, 296);
            this.flp_fh.TabIndex = 3;
            this.flp_fh.Tag = "";
            this.flp_fh.Visible = false;
            // 
            // lbl_close3
            // 
            this.lbl_close3._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.lbl_close3._Border = 0;
            this.lbl_close3._BorderColor = System.Drawing.Color.White;
            this.lbl_close3._ForeColor = System.Drawing.Color.Black;
            this.lbl_close3._Radius = 8;
            this.lbl_close3.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_close3.Location = new System.Drawing.Point(10, 10);
            this.lbl_close3.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_close3.Name = "lbl_close3";
            this.lbl_close3.Size = new System.Drawing.Size(72, 67);
            this.lbl_close3.TabIndex = 0;
            this.lbl_close3.Text = "收起";
            this.lbl_close3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Close_MouseDown);
            // 
            // xLabel11
            // 
            this.xLabel11._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel11._Border = 0;
            this.xLabel11._BorderColor = System.Drawing.Color.White;
            this.xLabel11._ForeColor = System.Drawing.Color.White;
            this.xLabel11._Radius = 8;
            this.xLabel11.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel11.Location = new System.Drawing.Point(86, 10);
            this.xLabel11.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel11.Name = "xLabel11";
            this.xLabel11.Size = new System.Drawing.Size(72, 67);
            this.xLabel11.TabIndex = 1;
            this.xLabel11.Text = "中/En";
            this.xLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel11.Click += new System.EventHandler(this.xLabel11_Click);
            // 
            // btn_fh_xx
            // 
            this.btn_fh_xx._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.btn_fh_xx._Border = 0;
            this.btn_fh_xx._BorderColor = System.Drawing.Color.White;
            this.btn_fh_xx._ForeColor = System.Drawing.Color.White;
            this.btn_fh_xx._Radius = 8;
            this.btn_fh_xx.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_fh_xx.Location = new System.Drawing.Point(162, 10);
            this.btn_fh_xx.Margin = new System.Windows.Forms.Padding(2);
            this.btn_fh_xx.Name = "btn_fh_xx";
            this.btn_fh_xx.Size = new System.Drawing.Size(72, 67);
            this.btn_fh_xx.TabIndex = 2;
            this.btn_fh_xx.Text = "abc";
            this.btn_fh_xx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_fh_xx.Click += new System.EventHandler(this.btn_fh_xx_Click);
            // 
            // btn_fh_dx
            // 
            this.btn_fh_dx._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.btn_fh_dx._Border = 0;
            this.btn_fh_dx._BorderColor = System.Drawing.Color.White;
            this.btn_fh_dx._ForeColor = System.Drawing.Color.White;
            this.btn_fh_dx._Radius = 8;
            this.btn_fh_dx.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_fh_dx.Location = new System.Drawing.Point(238, 10);
            this.btn_fh_dx.Margin = new System.Windows.Forms.Padding(2);
            this.btn_fh_dx.Name = "btn_fh_dx";
            this.btn_fh_dx.Size = new System.Drawing.Size(72, 67);
            this.btn_fh_dx.TabIndex = 3;
            this.btn_fh_dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel23
            // 
            this.xLabel23._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel23._Border = 0;
            this.xLabel23._BorderColor = System.Drawing.Color.White;
            this.xLabel23._ForeColor = System.Drawing.Color.White;
            this.xLabel23._Radius = 8;
            this.xLabel23.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel23.Location = new System.Drawing.Point(314, 10);
            this.xLabel23.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel23.Name = "xLabel23";
            this.xLabel23.Size = new System.Drawing.Size(116, 67);
            this.xLabel23.TabIndex = 4;
            this.xLabel23.Text = "上一项";
            this.xLabel23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xLabel23_MouseDown);
            // 
            // xLabel24
            // 
            this.xLabel24._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel24._Border = 0;
            this.xLabel24._BorderColor = System.Drawing.Color.White;
            this.xLabel24._ForeColor = System.Drawing.Color.White;
            this.xLabel24._Radius = 8;
            this.xLabel24.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel24.Location = new System.Drawing.Point(434, 10);
            this.xLabel24.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel24.Name = "xLabel24";
            this.xLabel24.Size = new System.Drawing.Size(116, 67);
            this.xLabel24.TabIndex = 5;
            this.xLabel24.Text = "下一项";
            this.xLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xLabel24_MouseDown);
            // 
            // xLabel25
            // 
            this.xLabel25._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel25._Border = 0;
            this.xLabel25._BorderColor = System.Drawing.Color.White;
            this.xLabel25._ForeColor = System.Drawing.Color.White;
            this.xLabel25._Radius = 8;
            this.xLabel25.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel25.Location = new System.Drawing.Point(554, 10);
            this.xLabel25.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel25.Name = "xLabel25";
            this.xLabel25.Size = new System.Drawing.Size(72, 67);
            this.xLabel25.TabIndex = 6;
            this.xLabel25.Text = "清空";
            this.xLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Clear_MouseDown);
            // 
            // xLabel37
            // 
            this.xLabel37._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(134)))), ((int)(((byte)(154)))));
            this.xLabel37._Border = 0;
            this.xLabel37._BorderColor = System.Drawing.Color.White;
            this.xLabel37._ForeColor = System.Drawing.Color.White;
            this.xLabel37._Radius = 8;
            this.xLabel37.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel37.Location = new System.Drawing.Point(630, 10);
            this.xLabel37.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel37.Name = "xLabel37";
            this.xLabel37.Size = new System.Drawing.Size(136, 67);
            this.xLabel37.TabIndex = 7;
            this.xLabel37.Text = "删除";
            this.xLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel37.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Backspace_MouseDown);
            // 
            // xLabel50
            // 
            this.xLabel50._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel50._Border = 0;
            this.xLabel50._BorderColor = System.Drawing.Color.White;
            this.xLabel50._ForeColor = System.Drawing.Color.White;
            this.xLabel50._Radius = 8;
            this.xLabel50.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel50.Location = new System.Drawing.Point(10, 81);
            this.xLabel50.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel50.Name = "xLabel50";
            this.xLabel50.Size = new System.Drawing.Size(72, 67);
            this.xLabel50.TabIndex = 14;
            this.xLabel50.Text = "~";
            this.xLabel50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel51
            // 
            this.xLabel51._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel51._Border = 0;
            this.xLabel51._BorderColor = System.Drawing.Color.White;
            this.xLabel51._ForeColor = System.Drawing.Color.White;
            this.xLabel51._Radius = 8;
            this.xLabel51.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel51.Location = new System.Drawing.Point(86, 81);
            this.xLabel51.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel51.Name = "xLabel51";
            this.xLabel51.Size = new System.Drawing.Size(72, 67);
            this.xLabel51.TabIndex = 15;
            this.xLabel51.Text = "!";
            this.xLabel51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel52
            // 
            this.xLabel52._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel52._Border = 0;
            this.xLabel52._BorderColor = System.Drawing.Color.White;
            this.xLabel52._ForeColor = System.Drawing.Color.White;
            this.xLabel52._Radius = 8;
            this.xLabel52.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel52.Location = new System.Drawing.Point(162, 81);
            this.xLabel52.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel52.Name = "xLabel52";
            this.xLabel52.Size = new System.Drawing.Size(72, 67);
            this.xLabel52.TabIndex = 16;
            this.xLabel52.Text = "@";
            this.xLabel52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel53
            // 
            this.xLabel53._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel53._Border = 0;
            this.xLabel53._BorderColor = System.Drawing.Color.White;
            this.xLabel53._ForeColor = System.Drawing.Color.White;
            this.xLabel53._Radius = 8;
            this.xLabel53.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel53.Location = new System.Drawing.Point(238, 81);
            this.xLabel53.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel53.Name = "xLabel53";
            this.xLabel53.Size = new System.Drawing.Size(72, 67);
            this.xLabel53.TabIndex = 17;
            this.xLabel53.Text = "#";
            this.xLabel53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel54
            // 
            this.xLabel54._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel54._Border = 0;
            this.xLabel54._BorderColor = System.Drawing.Color.White;
            this.xLabel54._ForeColor = System.Drawing.Color.White;
            this.xLabel54._Radius = 8;
            this.xLabel54.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel54.Location = new System.Drawing.Point(314, 81);
            this.xLabel54.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel54.Name = "xLabel54";
            this.xLabel54.Size = new System.Drawing.Size(72, 67);
            this.xLabel54.TabIndex = 18;
            this.xLabel54.Text = "$";
            this.xLabel54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel55
            // 
            this.xLabel55._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel55._Border = 0;
            this.xLabel55._BorderColor = System.Drawing.Color.White;
            this.xLabel55._ForeColor = System.Drawing.Color.White;
            this.xLabel55._Radius = 8;
            this.xLabel55.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel55.Location = new System.Drawing.Point(390, 81);
            this.xLabel55.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel55.Name = "xLabel55";
            this.xLabel55.Size = new System.Drawing.Size(72, 67);
            this.xLabel55.TabIndex = 19;
            this.xLabel55.Text = "^";
            this.xLabel55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel56
            // 
            this.xLabel56._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel56._Border = 0;
            this.xLabel56._BorderColor = System.Drawing.Color.White;
            this.xLabel56._ForeColor = System.Drawing.Color.White;
            this.xLabel56._Radius = 8;
            this.xLabel56.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel56.Location = new System.Drawing.Point(466, 81);
            this.xLabel56.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel56.Name = "xLabel56";
            this.xLabel56.Size = new System.Drawing.Size(72, 67);
            this.xLabel56.TabIndex = 20;
            this.xLabel56.Text = "&";
            this.xLabel56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel57
            // 
            this.xLabel57._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel57._Border = 0;
            this.xLabel57._BorderColor = System.Drawing.Color.White;
            this.xLabel57._ForeColor = System.Drawing.Color.White;
            this.xLabel57._Radius = 8;
            this.xLabel57.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel57.Location = new System.Drawing.Point(542, 81);
            this.xLabel57.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel57.Name = "xLabel57";
            this.xLabel57.Size = new System.Drawing.Size(72, 67);
            this.xLabel57.TabIndex = 21;
            this.xLabel57.Text = "*";
            this.xLabel57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel58
            // 
            this.xLabel58._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel58._Border = 0;
            this.xLabel58._BorderColor = System.Drawing.Color.White;
            this.xLabel58._ForeColor = System.Drawing.Color.White;
            this.xLabel58._Radius = 8;
            this.xLabel58.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel58.Location = new System.Drawing.Point(618, 81);
            this.xLabel58.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel58.Name = "xLabel58";
            this.xLabel58.Size = new System.Drawing.Size(72, 67);
            this.xLabel58.TabIndex = 22;
            this.xLabel58.Text = "(";
            this.xLabel58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel59
            // 
            this.xLabel59._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel59._Border = 0;
            this.xLabel59._BorderColor = System.Drawing.Color.White;
            this.xLabel59._ForeColor = System.Drawing.Color.White;
            this.xLabel59._Radius = 8;
            this.xLabel59.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel59.Location = new System.Drawing.Point(694, 81);
            this.xLabel59.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel59.Name = "xLabel59";
            this.xLabel59.Size = new System.Drawing.Size(72, 67);
            this.xLabel59.TabIndex = 23;
            this.xLabel59.Text = ")";
            this.xLabel59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel63
            // 
            this.xLabel63._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel63._Border = 0;
            this.xLabel63._BorderColor = System.Drawing.Color.White;
            this.xLabel63._ForeColor = System.Drawing.Color.White;
            this.xLabel63._Radius = 8;
            this.xLabel63.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel63.Location = new System.Drawing.Point(10, 152);
            this.xLabel63.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel63.Name = "xLabel63";
            this.xLabel63.Size = new System.Drawing.Size(34, 67);
            this.xLabel63.TabIndex = 27;
            this.xLabel63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel64
            // 
            this.xLabel64._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel64._Border = 0;
            this.xLabel64._BorderColor = System.Drawing.Color.White;
            this.xLabel64._ForeColor = System.Drawing.Color.White;
            this.xLabel64._Radius = 8;
            this.xLabel64.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel64.Location = new System.Drawing.Point(48, 152);
            this.xLabel64.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel64.Name = "xLabel64";
            this.xLabel64.Size = new System.Drawing.Size(72, 67);
            this.xLabel64.TabIndex = 28;
            this.xLabel64.Text = "[";
            this.xLabel64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel65
            // 
            this.xLabel65._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel65._Border = 0;
            this.xLabel65._BorderColor = System.Drawing.Color.White;
            this.xLabel65._ForeColor = System.Drawing.Color.White;
            this.xLabel65._Radius = 8;
            this.xLabel65.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel65.Location = new System.Drawing.Point(124, 152);
            this.xLabel65.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel65.Name = "xLabel65";
            this.xLabel65.Size = new System.Drawing.Size(72, 67);
            this.xLabel65.TabIndex = 29;
            this.xLabel65.Text = "]";
            this.xLabel65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel66
            // 
            this.xLabel66._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel66._Border = 0;
            this.xLabel66._BorderColor = System.Drawing.Color.White;
            this.xLabel66._ForeColor = System.Drawing.Color.White;
            this.xLabel66._Radius = 8;
            this.xLabel66.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel66.Location = new System.Drawing.Point(200, 152);
            this.xLabel66.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel66.Name = "xLabel66";
            this.xLabel66.Size = new System.Drawing.Size(72, 67);
            this.xLabel66.TabIndex = 30;
            this.xLabel66.Text = "-";
            this.xLabel66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel67
            // 
            this.xLabel67._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel67._Border = 0;
            this.xLabel67._BorderColor = System.Drawing.Color.White;
            this.xLabel67._ForeColor = System.Drawing.Color.White;
            this.xLabel67._Radius = 8;
            this.xLabel67.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel67.Location = new System.Drawing.Point(276, 152);
            this.xLabel67.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel67.Name = "xLabel67";
            this.xLabel67.Size = new System.Drawing.Size(72, 67);
            this.xLabel67.TabIndex = 31;
            this.xLabel67.Text = "+";
            this.xLabel67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel68
            // 
            this.xLabel68._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel68._Border = 0;
            this.xLabel68._BorderColor = System.Drawing.Color.White;
            this.xLabel68._ForeColor = System.Drawing.Color.White;
            this.xLabel68._Radius = 8;
            this.xLabel68.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel68.Location = new System.Drawing.Point(352, 152);
            this.xLabel68.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel68.Name = "xLabel68";
            this.xLabel68.Size = new System.Drawing.Size(72, 67);
            this.xLabel68.TabIndex = 32;
            this.xLabel68.Text = "\\";
            this.xLabel68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel69
            // 
            this.xLabel69._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel69._Border = 0;
            this.xLabel69._BorderColor = System.Drawing.Color.White;
            this.xLabel69._ForeColor = System.Drawing.Color.White;
            this.xLabel69._Radius = 8;
            this.xLabel69.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel69.Location = new System.Drawing.Point(428, 152);
            this.xLabel69.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel69.Name = "xLabel69";
            this.xLabel69.Size = new System.Drawing.Size(72, 67);
            this.xLabel69.TabIndex = 33;
            this.xLabel69.Text = "|";
            this.xLabel69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel70
            // 
            this.xLabel70._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel70._Border = 0;
            this.xLabel70._BorderColor = System.Drawing.Color.White;
            this.xLabel70._ForeColor = System.Drawing.Color.White;
            this.xLabel70._Radius = 8;
            this.xLabel70.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel70.Location = new System.Drawing.Point(504, 152);
            this.xLabel70.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel70.Name = "xLabel70";
            this.xLabel70.Size = new System.Drawing.Size(72, 67);
            this.xLabel70.TabIndex = 34;
            this.xLabel70.Text = ";";
            this.xLabel70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel71
            // 
            this.xLabel71._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel71._Border = 0;
            this.xLabel71._BorderColor = System.Drawing.Color.White;
            this.xLabel71._ForeColor = System.Drawing.Color.White;
            this.xLabel71._Radius = 8;
            this.xLabel71.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel71.Location = new System.Drawing.Point(580, 152);
            this.xLabel71.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel71.Name = "xLabel71";
            this.xLabel71.Size = new System.Drawing.Size(72, 67);
            this.xLabel71.TabIndex = 35;
            this.xLabel71.Text = "'";
            this.xLabel71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel72
            // 
            this.xLabel72._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel72._Border = 0;
            this.xLabel72._BorderColor = System.Drawing.Color.White;
            this.xLabel72._ForeColor = System.Drawing.Color.White;
            this.xLabel72._Radius = 8;
            this.xLabel72.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel72.Location = new System.Drawing.Point(656, 152);
            this.xLabel72.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel72.Name = "xLabel72";
            this.xLabel72.Size = new System.Drawing.Size(72, 67);
            this.xLabel72.TabIndex = 36;
            this.xLabel72.Text = "\"";
            this.xLabel72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel73
            // 
            this.xLabel73._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel73._Border = 0;
            this.xLabel73._BorderColor = System.Drawing.Color.White;
            this.xLabel73._ForeColor = System.Drawing.Color.White;
            this.xLabel73._Radius = 8;
            this.xLabel73.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel73.Location = new System.Drawing.Point(732, 152);
            this.xLabel73.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel73.Name = "xLabel73";
            this.xLabel73.Size = new System.Drawing.Size(34, 67);
            this.xLabel73.TabIndex = 37;
            this.xLabel73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel77
            // 
            this.xLabel77._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel77._Border = 0;
            this.xLabel77._BorderColor = System.Drawing.Color.White;
            this.xLabel77._ForeColor = System.Drawing.Color.White;
            this.xLabel77._Radius = 8;
            this.xLabel77.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel77.Location = new System.Drawing.Point(10, 223);
            this.xLabel77.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel77.Name = "xLabel77";
            this.xLabel77.Size = new System.Drawing.Size(72, 67);
            this.xLabel77.TabIndex = 41;
            this.xLabel77.Text = ":";
            this.xLabel77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel78
            // 
            this.xLabel78._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel78._Border = 0;
            this.xLabel78._BorderColor = System.Drawing.Color.White;
            this.xLabel78._ForeColor = System.Drawing.Color.White;
            this.xLabel78._Radius = 8;
            this.xLabel78.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel78.Location = new System.Drawing.Point(86, 223);
            this.xLabel78.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel78.Name = "xLabel78";
            this.xLabel78.Size = new System.Drawing.Size(72, 67);
            this.xLabel78.TabIndex = 42;
            this.xLabel78.Text = ",";
            this.xLabel78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel79
            // 
            this.xLabel79._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel79._Border = 0;
            this.xLabel79._BorderColor = System.Drawing.Color.White;
            this.xLabel79._ForeColor = System.Drawing.Color.White;
            this.xLabel79._Radius = 8;
            this.xLabel79.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel79.Location = new System.Drawing.Point(162, 223);
            this.xLabel79.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel79.Name = "xLabel79";
            this.xLabel79.Size = new System.Drawing.Size(72, 67);
            this.xLabel79.TabIndex = 43;
            this.xLabel79.Text = ".";
            this.xLabel79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel80
            // 
            this.xLabel80._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel80._Border = 0;
            this.xLabel80._BorderColor = System.Drawing.Color.White;
            this.xLabel80._ForeColor = System.Drawing.Color.White;
            this.xLabel80._Radius = 8;
            this.xLabel80.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel80.Location = new System.Drawing.Point(238, 223);
            this.xLabel80.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel80.Name = "xLabel80";
            this.xLabel80.Size = new System.Drawing.Size(72, 67);
            this.xLabel80.TabIndex = 44;
            this.xLabel80.Text = "<";
            this.xLabel80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel81
            // 
            this.xLabel81._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel81._Border = 0;
            this.xLabel81._BorderColor = System.Drawing.Color.White;
            this.xLabel81._ForeColor = System.Drawing.Color.White;
            this.xLabel81._Radius = 8;
            this.xLabel81.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel81.Location = new System.Drawing.Point(314, 223);
            this.xLabel81.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel81.Name = "xLabel81";
            this.xLabel81.Size = new System.Drawing.Size(72, 67);
            this.xLabel81.TabIndex = 45;
            this.xLabel81.Text = ">";
            this.xLabel81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel82
            // 
            this.xLabel82._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel82._Border = 0;
            this.xLabel82._BorderColor = System.Drawing.Color.White;
            this.xLabel82._ForeColor = System.Drawing.Color.White;
            this.xLabel82._Radius = 8;
            this.xLabel82.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel82.Location = new System.Drawing.Point(390, 223);
            this.xLabel82.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel82.Name = "xLabel82";
            this.xLabel82.Size = new System.Drawing.Size(72, 67);
            this.xLabel82.TabIndex = 46;
            this.xLabel82.Text = "/";
            this.xLabel82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel83
            // 
            this.xLabel83._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel83._Border = 0;
            this.xLabel83._BorderColor = System.Drawing.Color.White;
            this.xLabel83._ForeColor = System.Drawing.Color.White;
            this.xLabel83._Radius = 8;
            this.xLabel83.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel83.Location = new System.Drawing.Point(466, 223);
            this.xLabel83.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel83.Name = "xLabel83";
            this.xLabel83.Size = new System.Drawing.Size(72, 67);
            this.xLabel83.TabIndex = 47;
            this.xLabel83.Text = "?";
            this.xLabel83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel84
            // 
            this.xLabel84._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(88)))), ((int)(((byte)(107)))));
            this.xLabel84._Border = 0;
            this.xLabel84._BorderColor = System.Drawing.Color.White;
            this.xLabel84._ForeColor = System.Drawing.Color.White;
            this.xLabel84._Radius = 8;
            this.xLabel84.Font = new System.Drawing.Font("微软雅黑", 33F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel84.Location = new System.Drawing.Point(542, 223);
            this.xLabel84.Margin = new System.Windows.Forms.Padding(2);
            this.xLabel84.Name = "xLabel84";
            this.xLabel84.Size = new System.Drawing.Size(72, 67);
            this.xLabel84.TabIndex = 48;
            this.xLabel84.Text = "%";
            this.xLabel84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_enter3
            // 
            this.btn_enter3._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(117)))), ((int)(((byte)(0)))));
            this.btn_enter3._Border = 0;
            this.btn_enter3._BorderColor = System.Drawing.Color.White;
            this.btn_enter3._ForeColor = System.Drawing.Color.White;
            this.btn_enter3._Radius = 8;
            this.btn_enter3.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_enter3.Location = new System.Drawing.Point(618, 223);
            this.btn_enter3.Margin = new System.Windows.Forms.Padding(2);
            this.btn_enter3.Name = "btn_enter3";
            this.btn_enter3.Size = new System.Drawing.Size(148, 67);
            this.btn_enter3.TabIndex = 49;
            this.btn_enter3.Text = "回车";
            this.btn_enter3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_enter3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Enter_MouseDown);
            // 
            // FrmKeyboardBigNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.ClientSize = new System.Drawing.Size(1029, 301);
            this.Controls.Add(this.flp_number);
            this.Controls.Add(this.flp_fh);
            this.Controls.Add(this.flp_xx);
            this.Name = "FrmKeyboardBigNew";
            this.Text = "云POS键盘";
            this.TopMost = true;
            this.flp_xx.ResumeLayout(false);
            this.flp_number.ResumeLayout(false);
            this.flp_fh.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flp_xx;
        private XLabel lbl_close1;
        private XLabel xLabel2;
        private XLabel btn_xx_fh;
        private XLabel btn_xx_dx;
        private XLabel xLabel5;
        private XLabel xLabel6;
        private XLabel xLabel7;
        private XLabel xLabel8;
        private XLabel xLabel10;
        private XLabel xLabel14;
        private XLabel xLabel15;
        private XLabel xLabel16;
        private XLabel xLabel17;
        private XLabel xLabel18;
        private XLabel xLabel19;
        private XLabel xLabel20;
        private XLabel xLabel21;
        private XLabel xLabel22;
        private XLabel xLabel26;
        private XLabel xLabel27;
        private XLabel xLabel28;
        private XLabel xLabel29;
        private XLabel xLabel30;
        private XLabel xLabel31;
        private XLabel xLabel32;
        private XLabel xLabel33;
        private XLabel xLabel34;
        private XLabel xLabel35;
        private XLabel xLabel36;
        private XLabel lbl_Blankspace1;
        private XLabel xLabel41;
        private XLabel xLabel42;
        private XLabel xLabel43;
        private XLabel xLabel44;
        private XLabel xLabel45;
        private XLabel xLabel46;
        private XLabel xLabel47;
        private XLabel btn_enter1;
        private System.Windows.Forms.FlowLayoutPanel flp_number;
        private XLabel xLabel38;
        private XLabel xLabel39;
        private XLabel xLabel49;
        private XLabel xLabel60;
        private XLabel xLabel61;
        private XLabel xLabel62;
        private XLabel xLabel74;
        private XLabel xLabel75;
        private XLabel xLabel76;
        private XLabel xLabel86;
        private XLabel xLabel87;
        private XLabel lbl_00;
        private System.Windows.Forms.FlowLayoutPanel flp_fh;
        private XLabel lbl_close3;
        private XLabel xLabel11;
        private XLabel btn_fh_xx;
        private XLabel btn_fh_dx;
        private XLabel xLabel23;
        private XLabel xLabel24;
        private XLabel xLabel25;
        private XLabel xLabel37;
        private XLabel xLabel50;
        private XLabel xLabel51;
        private XLabel xLabel52;
        private XLabel xLabel53;
        private XLabel xLabel54;
        private XLabel xLabel55;
        private XLabel xLabel56;
        private XLabel xLabel57;
        private XLabel xLabel58;
        private XLabel xLabel59;
        private XLabel xLabel63;
        private XLabel xLabel64;
        private XLabel xLabel65;
        private XLabel xLabel66;
        private XLabel xLabel67;
        private XLabel xLabel68;
        private XLabel xLabel69;
        private XLabel xLabel70;
        private XLabel xLabel71;
        private XLabel xLabel72;
        private XLabel xLabel73;
        private XLabel xLabel77;
        private XLabel xLabel78;
        private XLabel xLabel79;
        private XLabel xLabel80;
        private XLabel xLabel81;
        private XLabel xLabel82;
        private XLabel xLabel83;
        private XLabel xLabel84;
        private XLabel btn_enter3;
    }
}
