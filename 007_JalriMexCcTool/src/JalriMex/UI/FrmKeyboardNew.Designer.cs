namespace JalriMex.UI
{
    partial class FrmKeyboardNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_xx = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_close1 = new System.Windows.Forms.LabelEx();
            this.btn_en_xx = new System.Windows.Forms.LabelEx();
            this.btn_xx_fh = new System.Windows.Forms.LabelEx();
            this.btn_xx_dx = new System.Windows.Forms.LabelEx();
            this.LabelEx5 = new System.Windows.Forms.LabelEx();
            this.LabelEx6 = new System.Windows.Forms.LabelEx();
            this.LabelEx7 = new System.Windows.Forms.LabelEx();
            this.LabelEx8 = new System.Windows.Forms.LabelEx();
            this.LabelEx10 = new System.Windows.Forms.LabelEx();
            this.LabelEx14 = new System.Windows.Forms.LabelEx();
            this.LabelEx15 = new System.Windows.Forms.LabelEx();
            this.LabelEx16 = new System.Windows.Forms.LabelEx();
            this.LabelEx17 = new System.Windows.Forms.LabelEx();
            this.LabelEx18 = new System.Windows.Forms.LabelEx();
            this.LabelEx19 = new System.Windows.Forms.LabelEx();
            this.LabelEx20 = new System.Windows.Forms.LabelEx();
            this.LabelEx21 = new System.Windows.Forms.LabelEx();
            this.LabelEx22 = new System.Windows.Forms.LabelEx();
            this.LabelEx26 = new System.Windows.Forms.LabelEx();
            this.LabelEx27 = new System.Windows.Forms.LabelEx();
            this.LabelEx28 = new System.Windows.Forms.LabelEx();
            this.LabelEx29 = new System.Windows.Forms.LabelEx();
            this.LabelEx30 = new System.Windows.Forms.LabelEx();
            this.LabelEx31 = new System.Windows.Forms.LabelEx();
            this.LabelEx32 = new System.Windows.Forms.LabelEx();
            this.LabelEx33 = new System.Windows.Forms.LabelEx();
            this.LabelEx34 = new System.Windows.Forms.LabelEx();
            this.LabelEx35 = new System.Windows.Forms.LabelEx();
            this.LabelEx36 = new System.Windows.Forms.LabelEx();
            this.lbl_Blankspace1 = new System.Windows.Forms.LabelEx();
            this.LabelEx41 = new System.Windows.Forms.LabelEx();
            this.LabelEx42 = new System.Windows.Forms.LabelEx();
            this.LabelEx43 = new System.Windows.Forms.LabelEx();
            this.LabelEx44 = new System.Windows.Forms.LabelEx();
            this.LabelEx45 = new System.Windows.Forms.LabelEx();
            this.LabelEx46 = new System.Windows.Forms.LabelEx();
            this.LabelEx47 = new System.Windows.Forms.LabelEx();
            this.btn_enter1 = new System.Windows.Forms.LabelEx();
            this.flp_number = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelEx38 = new System.Windows.Forms.LabelEx();
            this.LabelEx39 = new System.Windows.Forms.LabelEx();
            this.LabelEx49 = new System.Windows.Forms.LabelEx();
            this.LabelEx60 = new System.Windows.Forms.LabelEx();
            this.LabelEx61 = new System.Windows.Forms.LabelEx();
            this.LabelEx62 = new System.Windows.Forms.LabelEx();
            this.LabelEx74 = new System.Windows.Forms.LabelEx();
            this.LabelEx75 = new System.Windows.Forms.LabelEx();
            this.LabelEx76 = new System.Windows.Forms.LabelEx();
            this.LabelEx86 = new System.Windows.Forms.LabelEx();
            this.LabelEx87 = new System.Windows.Forms.LabelEx();
            this.lbl_00 = new System.Windows.Forms.LabelEx();
            this.flp_fh = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_close3 = new System.Windows.Forms.LabelEx();
            this.btn_en_fh = new System.Windows.Forms.LabelEx();
            this.btn_fh_xx = new System.Windows.Forms.LabelEx();
            this.btn_fh_dx = new System.Windows.Forms.LabelEx();
            this.LabelEx23 = new System.Windows.Forms.LabelEx();
            this.LabelEx24 = new System.Windows.Forms.LabelEx();
            this.LabelEx25 = new System.Windows.Forms.LabelEx();
            this.LabelEx37 = new System.Windows.Forms.LabelEx();
            this.LabelEx50 = new System.Windows.Forms.LabelEx();
            this.LabelEx51 = new System.Windows.Forms.LabelEx();
            this.LabelEx52 = new System.Windows.Forms.LabelEx();
            this.LabelEx53 = new System.Windows.Forms.LabelEx();
            this.LabelEx54 = new System.Windows.Forms.LabelEx();
            this.LabelEx55 = new System.Windows.Forms.LabelEx();
            this.LabelEx56 = new System.Windows.Forms.LabelEx();
            this.LabelEx57 = new System.Windows.Forms.LabelEx();
            this.LabelEx58 = new System.Windows.Forms.LabelEx();
            this.LabelEx59 = new System.Windows.Forms.LabelEx();
            this.LabelEx63 = new System.Windows.Forms.LabelEx();
            this.LabelEx64 = new System.Windows.Forms.LabelEx();
            this.LabelEx65 = new System.Windows.Forms.LabelEx();
            this.LabelEx66 = new System.Windows.Forms.LabelEx();
            this.LabelEx67 = new System.Windows.Forms.LabelEx();
            this.LabelEx68 = new System.Windows.Forms.LabelEx();
            this.LabelEx69 = new System.Windows.Forms.LabelEx();
            this.LabelEx70 = new System.Windows.Forms.LabelEx();
            this.LabelEx71 = new System.Windows.Forms.LabelEx();
            this.LabelEx72 = new System.Windows.Forms.LabelEx();
            this.LabelEx73 = new System.Windows.Forms.LabelEx();
            this.LabelEx77 = new System.Windows.Forms.LabelEx();
            this.LabelEx78 = new System.Windows.Forms.LabelEx();
            this.LabelEx79 = new System.Windows.Forms.LabelEx();
            this.LabelEx80 = new System.Windows.Forms.LabelEx();
            this.LabelEx81 = new System.Windows.Forms.LabelEx();
            this.LabelEx82 = new System.Windows.Forms.LabelEx();
            this.LabelEx83 = new System.Windows.Forms.LabelEx();
            this.LabelEx84 = new System.Windows.Forms.LabelEx();
            this.btn_enter3 = new System.Windows.Forms.LabelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.flp_xx.SuspendLayout();
            this.flp_number.SuspendLayout();
            this.flp_fh.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_xx
            // 
            this.flp_xx.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.flp_xx.Controls.Add(this.lbl_close1);
            this.flp_xx.Controls.Add(this.btn_en_xx);
            this.flp_xx.Controls.Add(this.btn_xx_fh);
            this.flp_xx.Controls.Add(this.btn_xx_dx);
            this.flp_xx.Controls.Add(this.LabelEx5);
            this.flp_xx.Controls.Add(this.LabelEx6);
            this.flp_xx.Controls.Add(this.LabelEx7);
            this.flp_xx.Controls.Add(this.LabelEx8);
            this.flp_xx.Controls.Add(this.LabelEx10);
            this.flp_xx.Controls.Add(this.LabelEx14);
            this.flp_xx.Controls.Add(this.LabelEx15);
            this.flp_xx.Controls.Add(this.LabelEx16);
            this.flp_xx.Controls.Add(this.LabelEx17);
            this.flp_xx.Controls.Add(this.LabelEx18);
            this.flp_xx.Controls.Add(this.LabelEx19);
            this.flp_xx.Controls.Add(this.LabelEx20);
            this.flp_xx.Controls.Add(this.LabelEx21);
            this.flp_xx.Controls.Add(this.LabelEx22);
            this.flp_xx.Controls.Add(this.LabelEx26);
            this.flp_xx.Controls.Add(this.LabelEx27);
            this.flp_xx.Controls.Add(this.LabelEx28);
            this.flp_xx.Controls.Add(this.LabelEx29);
            this.flp_xx.Controls.Add(this.LabelEx30);
            this.flp_xx.Controls.Add(this.LabelEx31);
            this.flp_xx.Controls.Add(this.LabelEx32);
            this.flp_xx.Controls.Add(this.LabelEx33);
            this.flp_xx.Controls.Add(this.LabelEx34);
            this.flp_xx.Controls.Add(this.LabelEx35);
            this.flp_xx.Controls.Add(this.LabelEx36);
            this.flp_xx.Controls.Add(this.lbl_Blankspace1);
            this.flp_xx.Controls.Add(this.LabelEx41);
            this.flp_xx.Controls.Add(this.LabelEx42);
            this.flp_xx.Controls.Add(this.LabelEx43);
            this.flp_xx.Controls.Add(this.LabelEx44);
            this.flp_xx.Controls.Add(this.LabelEx45);
            this.flp_xx.Controls.Add(this.LabelEx46);
            this.flp_xx.Controls.Add(this.LabelEx47);
            this.flp_xx.Controls.Add(this.btn_enter1);
            this.flp_xx.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_xx.Location = new System.Drawing.Point(0, 0);
            this.flp_xx.Name = "flp_xx";
            this.flp_xx.Padding = new System.Windows.Forms.Padding(12, 12, 8, 8);
            this.flp_xx.Size = new System.Drawing.Size(662, 262);
            this.flp_xx.TabIndex = 1;
            this.flp_xx.Tag = "";
            // 
            // lbl_close1
            // 
            this.lbl_close1._BackColor = System.Drawing.Color.FromArgb(255, 204, 0);
            this.lbl_close1._Border = 0;
            this.lbl_close1._BorderColor = System.Drawing.Color.White;
            this.lbl_close1.ForeColor = System.Drawing.Color.Black;
            this.lbl_close1._Radius = 8;
            this.lbl_close1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_close1.Location = new System.Drawing.Point(14, 14);
            this.lbl_close1.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_close1.Name = "lbl_close1";
            this.lbl_close1.Size = new System.Drawing.Size(60, 55);
            this.lbl_close1.TabIndex = 0;
            this.lbl_close1.Text = "收起";
            this.lbl_close1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Close_MouseDown);
            // 
            // btn_en_xx
            // 
            this.btn_en_xx._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.btn_en_xx._Border = 0;
            this.btn_en_xx._BorderColor = System.Drawing.Color.White;
            this.btn_en_xx.ForeColor = System.Drawing.Color.White;
            this.btn_en_xx._Radius = 8;
            this.btn_en_xx.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_en_xx.Location = new System.Drawing.Point(78, 14);
            this.btn_en_xx.Margin = new System.Windows.Forms.Padding(2);
            this.btn_en_xx.Name = "btn_en_xx";
            this.btn_en_xx.Size = new System.Drawing.Size(60, 55);
            this.btn_en_xx.TabIndex = 1;
            this.btn_en_xx.Text = "中/En";
            this.btn_en_xx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_en_xx.Click += new System.EventHandler(this.btn_en_xx_Click);
            // 
            // btn_xx_fh
            // 
            this.btn_xx_fh._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.btn_xx_fh._Border = 0;
            this.btn_xx_fh._BorderColor = System.Drawing.Color.White;
            this.btn_xx_fh.ForeColor = System.Drawing.Color.White;
            this.btn_xx_fh._Radius = 8;
            this.btn_xx_fh.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xx_fh.Location = new System.Drawing.Point(142, 14);
            this.btn_xx_fh.Margin = new System.Windows.Forms.Padding(2);
            this.btn_xx_fh.Name = "btn_xx_fh";
            this.btn_xx_fh.Size = new System.Drawing.Size(60, 55);
            this.btn_xx_fh.TabIndex = 2;
            this.btn_xx_fh.Text = "符";
            this.btn_xx_fh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xx_fh.Click += new System.EventHandler(this.btn_xx_fh_Click);
            // 
            // btn_xx_dx
            // 
            this.btn_xx_dx._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.btn_xx_dx._Border = 0;
            this.btn_xx_dx._BorderColor = System.Drawing.Color.White;
            this.btn_xx_dx.ForeColor = System.Drawing.Color.White;
            this.btn_xx_dx._Radius = 8;
            this.btn_xx_dx.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xx_dx.Location = new System.Drawing.Point(206, 14);
            this.btn_xx_dx.Margin = new System.Windows.Forms.Padding(2);
            this.btn_xx_dx.Name = "btn_xx_dx";
            this.btn_xx_dx.Size = new System.Drawing.Size(60, 55);
            this.btn_xx_dx.TabIndex = 3;
            this.btn_xx_dx.Text = "大写";
            this.btn_xx_dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xx_dx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToUper_MouseDown);
            // 
            // LabelEx5
            // 
            this.LabelEx5._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx5._Border = 0;
            this.LabelEx5._BorderColor = System.Drawing.Color.White;
            this.LabelEx5.ForeColor = System.Drawing.Color.White;
            this.LabelEx5._Radius = 8;
            this.LabelEx5.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx5.Location = new System.Drawing.Point(270, 14);
            this.LabelEx5.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx5.Name = "LabelEx5";
            this.LabelEx5.Size = new System.Drawing.Size(96, 55);
            this.LabelEx5.TabIndex = 4;
            this.LabelEx5.Text = "上一项";
            this.LabelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx6
            // 
            this.LabelEx6._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx6._Border = 0;
            this.LabelEx6._BorderColor = System.Drawing.Color.White;
            this.LabelEx6.ForeColor = System.Drawing.Color.White;
            this.LabelEx6._Radius = 8;
            this.LabelEx6.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx6.Location = new System.Drawing.Point(370, 14);
            this.LabelEx6.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx6.Name = "LabelEx6";
            this.LabelEx6.Size = new System.Drawing.Size(96, 55);
            this.LabelEx6.TabIndex = 5;
            this.LabelEx6.Text = "下一项";
            this.LabelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx7
            // 
            this.LabelEx7._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx7._Border = 0;
            this.LabelEx7._BorderColor = System.Drawing.Color.White;
            this.LabelEx7.ForeColor = System.Drawing.Color.White;
            this.LabelEx7._Radius = 8;
            this.LabelEx7.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx7.Location = new System.Drawing.Point(470, 14);
            this.LabelEx7.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx7.Name = "LabelEx7";
            this.LabelEx7.Size = new System.Drawing.Size(60, 55);
            this.LabelEx7.TabIndex = 6;
            this.LabelEx7.Text = "清空";
            this.LabelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabelEx7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Clear_MouseDown);
            // 
            // LabelEx8
            // 
            this.LabelEx8._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx8._Border = 0;
            this.LabelEx8._BorderColor = System.Drawing.Color.White;
            this.LabelEx8.ForeColor = System.Drawing.Color.White;
            this.LabelEx8._Radius = 8;
            this.LabelEx8.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx8.Location = new System.Drawing.Point(534, 14);
            this.LabelEx8.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx8.Name = "LabelEx8";
            this.LabelEx8.Size = new System.Drawing.Size(116, 55);
            this.LabelEx8.TabIndex = 7;
            this.LabelEx8.Text = "删除";
            this.LabelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabelEx8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Backspace_MouseDown);
            // 
            // LabelEx10
            // 
            this.LabelEx10._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx10._Border = 0;
            this.LabelEx10._BorderColor = System.Drawing.Color.White;
            this.LabelEx10.ForeColor = System.Drawing.Color.White;
            this.LabelEx10._Radius = 8;
            this.LabelEx10.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx10.Location = new System.Drawing.Point(14, 73);
            this.LabelEx10.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx10.Name = "LabelEx10";
            this.LabelEx10.Size = new System.Drawing.Size(60, 55);
            this.LabelEx10.TabIndex = 14;
            this.LabelEx10.Text = "q";
            this.LabelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx14
            // 
            this.LabelEx14._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx14._Border = 0;
            this.LabelEx14._BorderColor = System.Drawing.Color.White;
            this.LabelEx14.ForeColor = System.Drawing.Color.White;
            this.LabelEx14._Radius = 8;
            this.LabelEx14.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx14.Location = new System.Drawing.Point(78, 73);
            this.LabelEx14.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx14.Name = "LabelEx14";
            this.LabelEx14.Size = new System.Drawing.Size(60, 55);
            this.LabelEx14.TabIndex = 15;
            this.LabelEx14.Text = "w";
            this.LabelEx14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx15
            // 
            this.LabelEx15._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx15._Border = 0;
            this.LabelEx15._BorderColor = System.Drawing.Color.White;
            this.LabelEx15.ForeColor = System.Drawing.Color.White;
            this.LabelEx15._Radius = 8;
            this.LabelEx15.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx15.Location = new System.Drawing.Point(142, 73);
            this.LabelEx15.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx15.Name = "LabelEx15";
            this.LabelEx15.Size = new System.Drawing.Size(60, 55);
            this.LabelEx15.TabIndex = 16;
            this.LabelEx15.Text = "e";
            this.LabelEx15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx16
            // 
            this.LabelEx16._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx16._Border = 0;
            this.LabelEx16._BorderColor = System.Drawing.Color.White;
            this.LabelEx16.ForeColor = System.Drawing.Color.White;
            this.LabelEx16._Radius = 8;
            this.LabelEx16.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx16.Location = new System.Drawing.Point(206, 73);
            this.LabelEx16.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx16.Name = "LabelEx16";
            this.LabelEx16.Size = new System.Drawing.Size(60, 55);
            this.LabelEx16.TabIndex = 17;
            this.LabelEx16.Text = "r";
            this.LabelEx16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx17
            // 
            this.LabelEx17._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx17._Border = 0;
            this.LabelEx17._BorderColor = System.Drawing.Color.White;
            this.LabelEx17.ForeColor = System.Drawing.Color.White;
            this.LabelEx17._Radius = 8;
            this.LabelEx17.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx17.Location = new System.Drawing.Point(270, 73);
            this.LabelEx17.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx17.Name = "LabelEx17";
            this.LabelEx17.Size = new System.Drawing.Size(60, 55);
            this.LabelEx17.TabIndex = 18;
            this.LabelEx17.Text = "t";
            this.LabelEx17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx18
            // 
            this.LabelEx18._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx18._Border = 0;
            this.LabelEx18._BorderColor = System.Drawing.Color.White;
            this.LabelEx18.ForeColor = System.Drawing.Color.White;
            this.LabelEx18._Radius = 8;
            this.LabelEx18.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx18.Location = new System.Drawing.Point(334, 73);
            this.LabelEx18.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx18.Name = "LabelEx18";
            this.LabelEx18.Size = new System.Drawing.Size(60, 55);
            this.LabelEx18.TabIndex = 19;
            this.LabelEx18.Text = "y";
            this.LabelEx18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx19
            // 
            this.LabelEx19._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx19._Border = 0;
            this.LabelEx19._BorderColor = System.Drawing.Color.White;
            this.LabelEx19.ForeColor = System.Drawing.Color.White;
            this.LabelEx19._Radius = 8;
            this.LabelEx19.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx19.Location = new System.Drawing.Point(398, 73);
            this.LabelEx19.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx19.Name = "LabelEx19";
            this.LabelEx19.Size = new System.Drawing.Size(60, 55);
            this.LabelEx19.TabIndex = 20;
            this.LabelEx19.Text = "u";
            this.LabelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx20
            // 
            this.LabelEx20._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx20._Border = 0;
            this.LabelEx20._BorderColor = System.Drawing.Color.White;
            this.LabelEx20.ForeColor = System.Drawing.Color.White;
            this.LabelEx20._Radius = 8;
            this.LabelEx20.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx20.Location = new System.Drawing.Point(462, 73);
            this.LabelEx20.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx20.Name = "LabelEx20";
            this.LabelEx20.Size = new System.Drawing.Size(60, 55);
            this.LabelEx20.TabIndex = 21;
            this.LabelEx20.Text = "i";
            this.LabelEx20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx21
            // 
            this.LabelEx21._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx21._Border = 0;
            this.LabelEx21._BorderColor = System.Drawing.Color.White;
            this.LabelEx21.ForeColor = System.Drawing.Color.White;
            this.LabelEx21._Radius = 8;
            this.LabelEx21.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx21.Location = new System.Drawing.Point(526, 73);
            this.LabelEx21.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx21.Name = "LabelEx21";
            this.LabelEx21.Size = new System.Drawing.Size(60, 55);
            this.LabelEx21.TabIndex = 22;
            this.LabelEx21.Text = "o";
            this.LabelEx21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx22
            // 
            this.LabelEx22._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx22._Border = 0;
            this.LabelEx22._BorderColor = System.Drawing.Color.White;
            this.LabelEx22.ForeColor = System.Drawing.Color.White;
            this.LabelEx22._Radius = 8;
            this.LabelEx22.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx22.Location = new System.Drawing.Point(590, 73);
            this.LabelEx22.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx22.Name = "LabelEx22";
            this.LabelEx22.Size = new System.Drawing.Size(60, 55);
            this.LabelEx22.TabIndex = 23;
            this.LabelEx22.Text = "p";
            this.LabelEx22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx26
            // 
            this.LabelEx26._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx26._Border = 0;
            this.LabelEx26._BorderColor = System.Drawing.Color.White;
            this.LabelEx26.ForeColor = System.Drawing.Color.White;
            this.LabelEx26._Radius = 8;
            this.LabelEx26.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx26.Location = new System.Drawing.Point(14, 132);
            this.LabelEx26.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx26.Name = "LabelEx26";
            this.LabelEx26.Size = new System.Drawing.Size(28, 55);
            this.LabelEx26.TabIndex = 27;
            this.LabelEx26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx27
            // 
            this.LabelEx27._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx27._Border = 0;
            this.LabelEx27._BorderColor = System.Drawing.Color.White;
            this.LabelEx27.ForeColor = System.Drawing.Color.White;
            this.LabelEx27._Radius = 8;
            this.LabelEx27.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx27.Location = new System.Drawing.Point(46, 132);
            this.LabelEx27.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx27.Name = "LabelEx27";
            this.LabelEx27.Size = new System.Drawing.Size(60, 55);
            this.LabelEx27.TabIndex = 28;
            this.LabelEx27.Text = "a";
            this.LabelEx27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx28
            // 
            this.LabelEx28._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx28._Border = 0;
            this.LabelEx28._BorderColor = System.Drawing.Color.White;
            this.LabelEx28.ForeColor = System.Drawing.Color.White;
            this.LabelEx28._Radius = 8;
            this.LabelEx28.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx28.Location = new System.Drawing.Point(110, 132);
            this.LabelEx28.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx28.Name = "LabelEx28";
            this.LabelEx28.Size = new System.Drawing.Size(60, 55);
            this.LabelEx28.TabIndex = 29;
            this.LabelEx28.Text = "s";
            this.LabelEx28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx29
            // 
            this.LabelEx29._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx29._Border = 0;
            this.LabelEx29._BorderColor = System.Drawing.Color.White;
            this.LabelEx29.ForeColor = System.Drawing.Color.White;
            this.LabelEx29._Radius = 8;
            this.LabelEx29.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx29.Location = new System.Drawing.Point(174, 132);
            this.LabelEx29.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx29.Name = "LabelEx29";
            this.LabelEx29.Size = new System.Drawing.Size(60, 55);
            this.LabelEx29.TabIndex = 30;
            this.LabelEx29.Text = "d";
            this.LabelEx29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx30
            // 
            this.LabelEx30._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx30._Border = 0;
            this.LabelEx30._BorderColor = System.Drawing.Color.White;
            this.LabelEx30.ForeColor = System.Drawing.Color.White;
            this.LabelEx30._Radius = 8;
            this.LabelEx30.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx30.Location = new System.Drawing.Point(238, 132);
            this.LabelEx30.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx30.Name = "LabelEx30";
            this.LabelEx30.Size = new System.Drawing.Size(60, 55);
            this.LabelEx30.TabIndex = 31;
            this.LabelEx30.Text = "f";
            this.LabelEx30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx31
            // 
            this.LabelEx31._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx31._Border = 0;
            this.LabelEx31._BorderColor = System.Drawing.Color.White;
            this.LabelEx31.ForeColor = System.Drawing.Color.White;
            this.LabelEx31._Radius = 8;
            this.LabelEx31.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx31.Location = new System.Drawing.Point(302, 132);
            this.LabelEx31.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx31.Name = "LabelEx31";
            this.LabelEx31.Size = new System.Drawing.Size(60, 55);
            this.LabelEx31.TabIndex = 32;
            this.LabelEx31.Text = "g";
            this.LabelEx31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx32
            // 
            this.LabelEx32._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx32._Border = 0;
            this.LabelEx32._BorderColor = System.Drawing.Color.White;
            this.LabelEx32.ForeColor = System.Drawing.Color.White;
            this.LabelEx32._Radius = 8;
            this.LabelEx32.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx32.Location = new System.Drawing.Point(366, 132);
            this.LabelEx32.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx32.Name = "LabelEx32";
            this.LabelEx32.Size = new System.Drawing.Size(60, 55);
            this.LabelEx32.TabIndex = 33;
            this.LabelEx32.Text = "h";
            this.LabelEx32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx33
            // 
            this.LabelEx33._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx33._Border = 0;
            this.LabelEx33._BorderColor = System.Drawing.Color.White;
            this.LabelEx33.ForeColor = System.Drawing.Color.White;
            this.LabelEx33._Radius = 8;
            this.LabelEx33.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx33.Location = new System.Drawing.Point(430, 132);
            this.LabelEx33.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx33.Name = "LabelEx33";
            this.LabelEx33.Size = new System.Drawing.Size(60, 55);
            this.LabelEx33.TabIndex = 34;
            this.LabelEx33.Text = "j";
            this.LabelEx33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx34
            // 
            this.LabelEx34._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx34._Border = 0;
            this.LabelEx34._BorderColor = System.Drawing.Color.White;
            this.LabelEx34.ForeColor = System.Drawing.Color.White;
            this.LabelEx34._Radius = 8;
            this.LabelEx34.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx34.Location = new System.Drawing.Point(494, 132);
            this.LabelEx34.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx34.Name = "LabelEx34";
            this.LabelEx34.Size = new System.Drawing.Size(60, 55);
            this.LabelEx34.TabIndex = 35;
            this.LabelEx34.Text = "k";
            this.LabelEx34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx35
            // 
            this.LabelEx35._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx35._Border = 0;
            this.LabelEx35._BorderColor = System.Drawing.Color.White;
            this.LabelEx35.ForeColor = System.Drawing.Color.White;
            this.LabelEx35._Radius = 8;
            this.LabelEx35.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx35.Location = new System.Drawing.Point(558, 132);
            this.LabelEx35.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx35.Name = "LabelEx35";
            this.LabelEx35.Size = new System.Drawing.Size(60, 55);
            this.LabelEx35.TabIndex = 36;
            this.LabelEx35.Text = "l";
            this.LabelEx35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx36
            // 
            this.LabelEx36._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx36._Border = 0;
            this.LabelEx36._BorderColor = System.Drawing.Color.White;
            this.LabelEx36.ForeColor = System.Drawing.Color.White;
            this.LabelEx36._Radius = 8;
            this.LabelEx36.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx36.Location = new System.Drawing.Point(622, 132);
            this.LabelEx36.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx36.Name = "LabelEx36";
            this.LabelEx36.Size = new System.Drawing.Size(28, 55);
            this.LabelEx36.TabIndex = 37;
            this.LabelEx36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Blankspace1
            // 
            this.lbl_Blankspace1._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.lbl_Blankspace1._Border = 0;
            this.lbl_Blankspace1._BorderColor = System.Drawing.Color.White;
            this.lbl_Blankspace1.ForeColor = System.Drawing.Color.White;
            this.lbl_Blankspace1._Radius = 8;
            this.lbl_Blankspace1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Blankspace1.Location = new System.Drawing.Point(14, 191);
            this.lbl_Blankspace1.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_Blankspace1.Name = "lbl_Blankspace1";
            this.lbl_Blankspace1.Size = new System.Drawing.Size(60, 55);
            this.lbl_Blankspace1.TabIndex = 41;
            this.lbl_Blankspace1.Text = "空格";
            this.lbl_Blankspace1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Blankspace1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Blankspace_MouseDown);
            // 
            // LabelEx41
            // 
            this.LabelEx41._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx41._Border = 0;
            this.LabelEx41._BorderColor = System.Drawing.Color.White;
            this.LabelEx41.ForeColor = System.Drawing.Color.White;
            this.LabelEx41._Radius = 8;
            this.LabelEx41.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx41.Location = new System.Drawing.Point(78, 191);
            this.LabelEx41.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx41.Name = "LabelEx41";
            this.LabelEx41.Size = new System.Drawing.Size(60, 55);
            this.LabelEx41.TabIndex = 42;
            this.LabelEx41.Text = "z";
            this.LabelEx41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx42
            // 
            this.LabelEx42._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx42._Border = 0;
            this.LabelEx42._BorderColor = System.Drawing.Color.White;
            this.LabelEx42.ForeColor = System.Drawing.Color.White;
            this.LabelEx42._Radius = 8;
            this.LabelEx42.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx42.Location = new System.Drawing.Point(142, 191);
            this.LabelEx42.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx42.Name = "LabelEx42";
            this.LabelEx42.Size = new System.Drawing.Size(60, 55);
            this.LabelEx42.TabIndex = 43;
            this.LabelEx42.Text = "x";
            this.LabelEx42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx43
            // 
            this.LabelEx43._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx43._Border = 0;
            this.LabelEx43._BorderColor = System.Drawing.Color.White;
            this.LabelEx43.ForeColor = System.Drawing.Color.White;
            this.LabelEx43._Radius = 8;
            this.LabelEx43.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx43.Location = new System.Drawing.Point(206, 191);
            this.LabelEx43.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx43.Name = "LabelEx43";
            this.LabelEx43.Size = new System.Drawing.Size(60, 55);
            this.LabelEx43.TabIndex = 44;
            this.LabelEx43.Text = "c";
            this.LabelEx43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx44
            // 
            this.LabelEx44._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx44._Border = 0;
            this.LabelEx44._BorderColor = System.Drawing.Color.White;
            this.LabelEx44.ForeColor = System.Drawing.Color.White;
            this.LabelEx44._Radius = 8;
            this.LabelEx44.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx44.Location = new System.Drawing.Point(270, 191);
            this.LabelEx44.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx44.Name = "LabelEx44";
            this.LabelEx44.Size = new System.Drawing.Size(60, 55);
            this.LabelEx44.TabIndex = 45;
            this.LabelEx44.Text = "v";
            this.LabelEx44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx45
            // 
            this.LabelEx45._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx45._Border = 0;
            this.LabelEx45._BorderColor = System.Drawing.Color.White;
            this.LabelEx45.ForeColor = System.Drawing.Color.White;
            this.LabelEx45._Radius = 8;
            this.LabelEx45.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx45.Location = new System.Drawing.Point(334, 191);
            this.LabelEx45.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx45.Name = "LabelEx45";
            this.LabelEx45.Size = new System.Drawing.Size(60, 55);
            this.LabelEx45.TabIndex = 46;
            this.LabelEx45.Text = "b";
            this.LabelEx45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx46
            // 
            this.LabelEx46._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx46._Border = 0;
            this.LabelEx46._BorderColor = System.Drawing.Color.White;
            this.LabelEx46.ForeColor = System.Drawing.Color.White;
            this.LabelEx46._Radius = 8;
            this.LabelEx46.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx46.Location = new System.Drawing.Point(398, 191);
            this.LabelEx46.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx46.Name = "LabelEx46";
            this.LabelEx46.Size = new System.Drawing.Size(60, 55);
            this.LabelEx46.TabIndex = 47;
            this.LabelEx46.Text = "n";
            this.LabelEx46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx47
            // 
            this.LabelEx47._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx47._Border = 0;
            this.LabelEx47._BorderColor = System.Drawing.Color.White;
            this.LabelEx47.ForeColor = System.Drawing.Color.White;
            this.LabelEx47._Radius = 8;
            this.LabelEx47.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx47.Location = new System.Drawing.Point(462, 191);
            this.LabelEx47.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx47.Name = "LabelEx47";
            this.LabelEx47.Size = new System.Drawing.Size(60, 55);
            this.LabelEx47.TabIndex = 48;
            this.LabelEx47.Text = "m";
            this.LabelEx47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_enter1
            // 
            this.btn_enter1._BackColor = System.Drawing.Color.FromArgb(234, 117, 0);
            this.btn_enter1._Border = 0;
            this.btn_enter1._BorderColor = System.Drawing.Color.White;
            this.btn_enter1.ForeColor = System.Drawing.Color.White;
            this.btn_enter1._Radius = 8;
            this.btn_enter1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_enter1.Location = new System.Drawing.Point(526, 191);
            this.btn_enter1.Margin = new System.Windows.Forms.Padding(2);
            this.btn_enter1.Name = "btn_enter1";
            this.btn_enter1.Size = new System.Drawing.Size(124, 55);
            this.btn_enter1.TabIndex = 49;
            this.btn_enter1.Text = "回车";
            this.btn_enter1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_enter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Enter_MouseDown);
            // 
            // flp_number
            // 
            this.flp_number.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.flp_number.Controls.Add(this.LabelEx38);
            this.flp_number.Controls.Add(this.LabelEx39);
            this.flp_number.Controls.Add(this.LabelEx49);
            this.flp_number.Controls.Add(this.LabelEx60);
            this.flp_number.Controls.Add(this.LabelEx61);
            this.flp_number.Controls.Add(this.LabelEx62);
            this.flp_number.Controls.Add(this.LabelEx74);
            this.flp_number.Controls.Add(this.LabelEx75);
            this.flp_number.Controls.Add(this.LabelEx76);
            this.flp_number.Controls.Add(this.LabelEx86);
            this.flp_number.Controls.Add(this.LabelEx87);
            this.flp_number.Controls.Add(this.lbl_00);
            this.flp_number.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_number.Location = new System.Drawing.Point(662, 0);
            this.flp_number.Name = "flp_number";
            this.flp_number.Padding = new System.Windows.Forms.Padding(12, 12, 8, 8);
            this.flp_number.Size = new System.Drawing.Size(216, 264);
            this.flp_number.TabIndex = 2;
            this.flp_number.Tag = "";
            // 
            // LabelEx38
            // 
            this.LabelEx38._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx38._Border = 0;
            this.LabelEx38._BorderColor = System.Drawing.Color.White;
            this.LabelEx38.ForeColor = System.Drawing.Color.White;
            this.LabelEx38._Radius = 8;
            this.LabelEx38.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx38.Location = new System.Drawing.Point(14, 14);
            this.LabelEx38.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx38.Name = "LabelEx38";
            this.LabelEx38.Size = new System.Drawing.Size(60, 55);
            this.LabelEx38.TabIndex = 11;
            this.LabelEx38.Text = "7";
            this.LabelEx38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx39
            // 
            this.LabelEx39._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx39._Border = 0;
            this.LabelEx39._BorderColor = System.Drawing.Color.White;
            this.LabelEx39.ForeColor = System.Drawing.Color.White;
            this.LabelEx39._Radius = 8;
            this.LabelEx39.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx39.Location = new System.Drawing.Point(78, 14);
            this.LabelEx39.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx39.Name = "LabelEx39";
            this.LabelEx39.Size = new System.Drawing.Size(60, 55);
            this.LabelEx39.TabIndex = 12;
            this.LabelEx39.Text = "8";
            this.LabelEx39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx49
            // 
            this.LabelEx49._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx49._Border = 0;
            this.LabelEx49._BorderColor = System.Drawing.Color.White;
            this.LabelEx49.ForeColor = System.Drawing.Color.White;
            this.LabelEx49._Radius = 8;
            this.LabelEx49.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx49.Location = new System.Drawing.Point(142, 14);
            this.LabelEx49.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx49.Name = "LabelEx49";
            this.LabelEx49.Size = new System.Drawing.Size(60, 55);
            this.LabelEx49.TabIndex = 13;
            this.LabelEx49.Text = "9";
            this.LabelEx49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx60
            // 
            this.LabelEx60._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx60._Border = 0;
            this.LabelEx60._BorderColor = System.Drawing.Color.White;
            this.LabelEx60.ForeColor = System.Drawing.Color.White;
            this.LabelEx60._Radius = 8;
            this.LabelEx60.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx60.Location = new System.Drawing.Point(14, 73);
            this.LabelEx60.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx60.Name = "LabelEx60";
            this.LabelEx60.Size = new System.Drawing.Size(60, 55);
            this.LabelEx60.TabIndex = 24;
            this.LabelEx60.Text = "4";
            this.LabelEx60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx61
            // 
            this.LabelEx61._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx61._Border = 0;
            this.LabelEx61._BorderColor = System.Drawing.Color.White;
            this.LabelEx61.ForeColor = System.Drawing.Color.White;
            this.LabelEx61._Radius = 8;
            this.LabelEx61.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx61.Location = new System.Drawing.Point(78, 73);
            this.LabelEx61.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx61.Name = "LabelEx61";
            this.LabelEx61.Size = new System.Drawing.Size(60, 55);
            this.LabelEx61.TabIndex = 25;
            this.LabelEx61.Text = "5";
            this.LabelEx61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx62
            // 
            this.LabelEx62._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx62._Border = 0;
            this.LabelEx62._BorderColor = System.Drawing.Color.White;
            this.LabelEx62.ForeColor = System.Drawing.Color.White;
            this.LabelEx62._Radius = 8;
            this.LabelEx62.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx62.Location = new System.Drawing.Point(142, 73);
            this.LabelEx62.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx62.Name = "LabelEx62";
            this.LabelEx62.Size = new System.Drawing.Size(60, 55);
            this.LabelEx62.TabIndex = 26;
            this.LabelEx62.Text = "6";
            this.LabelEx62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx74
            // 
            this.LabelEx74._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx74._Border = 0;
            this.LabelEx74._BorderColor = System.Drawing.Color.White;
            this.LabelEx74.ForeColor = System.Drawing.Color.White;
            this.LabelEx74._Radius = 8;
            this.LabelEx74.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx74.Location = new System.Drawing.Point(14, 132);
            this.LabelEx74.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx74.Name = "LabelEx74";
            this.LabelEx74.Size = new System.Drawing.Size(60, 55);
            this.LabelEx74.TabIndex = 38;
            this.LabelEx74.Text = "1";
            this.LabelEx74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx75
            // 
            this.LabelEx75._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx75._Border = 0;
            this.LabelEx75._BorderColor = System.Drawing.Color.White;
            this.LabelEx75.ForeColor = System.Drawing.Color.White;
            this.LabelEx75._Radius = 8;
            this.LabelEx75.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx75.Location = new System.Drawing.Point(78, 132);
            this.LabelEx75.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx75.Name = "LabelEx75";
            this.LabelEx75.Size = new System.Drawing.Size(60, 55);
            this.LabelEx75.TabIndex = 39;
            this.LabelEx75.Text = "2";
            this.LabelEx75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx76
            // 
            this.LabelEx76._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx76._Border = 0;
            this.LabelEx76._BorderColor = System.Drawing.Color.White;
            this.LabelEx76.ForeColor = System.Drawing.Color.White;
            this.LabelEx76._Radius = 8;
            this.LabelEx76.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx76.Location = new System.Drawing.Point(142, 132);
            this.LabelEx76.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx76.Name = "LabelEx76";
            this.LabelEx76.Size = new System.Drawing.Size(60, 55);
            this.LabelEx76.TabIndex = 40;
            this.LabelEx76.Text = "3";
            this.LabelEx76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx86
            // 
            this.LabelEx86._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx86._Border = 0;
            this.LabelEx86._BorderColor = System.Drawing.Color.White;
            this.LabelEx86.ForeColor = System.Drawing.Color.White;
            this.LabelEx86._Radius = 8;
            this.LabelEx86.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx86.Location = new System.Drawing.Point(14, 191);
            this.LabelEx86.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx86.Name = "LabelEx86";
            this.LabelEx86.Size = new System.Drawing.Size(60, 55);
            this.LabelEx86.TabIndex = 51;
            this.LabelEx86.Text = ".";
            this.LabelEx86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx87
            // 
            this.LabelEx87._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx87._Border = 0;
            this.LabelEx87._BorderColor = System.Drawing.Color.White;
            this.LabelEx87.ForeColor = System.Drawing.Color.White;
            this.LabelEx87._Radius = 8;
            this.LabelEx87.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx87.Location = new System.Drawing.Point(78, 191);
            this.LabelEx87.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx87.Name = "LabelEx87";
            this.LabelEx87.Size = new System.Drawing.Size(60, 55);
            this.LabelEx87.TabIndex = 52;
            this.LabelEx87.Text = "0";
            this.LabelEx87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_00
            // 
            this.lbl_00._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.lbl_00._Border = 0;
            this.lbl_00._BorderColor = System.Drawing.Color.White;
            this.lbl_00.ForeColor = System.Drawing.Color.White;
            this.lbl_00._Radius = 8;
            this.lbl_00.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_00.Location = new System.Drawing.Point(142, 191);
            this.lbl_00.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_00.Name = "lbl_00";
            this.lbl_00.Size = new System.Drawing.Size(60, 55);
            this.lbl_00.TabIndex = 53;
            this.lbl_00.Text = "00";
            this.lbl_00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flp_fh
            // 
            this.flp_fh.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.flp_fh.Controls.Add(this.lbl_close3);
            this.flp_fh.Controls.Add(this.btn_en_fh);
            this.flp_fh.Controls.Add(this.btn_fh_xx);
            this.flp_fh.Controls.Add(this.btn_fh_dx);
            this.flp_fh.Controls.Add(this.LabelEx23);
            this.flp_fh.Controls.Add(this.LabelEx24);
            this.flp_fh.Controls.Add(this.LabelEx25);
            this.flp_fh.Controls.Add(this.LabelEx37);
            this.flp_fh.Controls.Add(this.LabelEx50);
            this.flp_fh.Controls.Add(this.LabelEx51);
            this.flp_fh.Controls.Add(this.LabelEx52);
            this.flp_fh.Controls.Add(this.LabelEx53);
            this.flp_fh.Controls.Add(this.LabelEx54);
            this.flp_fh.Controls.Add(this.LabelEx55);
            this.flp_fh.Controls.Add(this.LabelEx56);
            this.flp_fh.Controls.Add(this.LabelEx57);
            this.flp_fh.Controls.Add(this.LabelEx58);
            this.flp_fh.Controls.Add(this.LabelEx59);
            this.flp_fh.Controls.Add(this.LabelEx63);
            this.flp_fh.Controls.Add(this.LabelEx64);
            this.flp_fh.Controls.Add(this.LabelEx65);
            this.flp_fh.Controls.Add(this.LabelEx66);
            this.flp_fh.Controls.Add(this.LabelEx67);
            this.flp_fh.Controls.Add(this.LabelEx68);
            this.flp_fh.Controls.Add(this.LabelEx69);
            this.flp_fh.Controls.Add(this.LabelEx70);
            this.flp_fh.Controls.Add(this.LabelEx71);
            this.flp_fh.Controls.Add(this.LabelEx72);
            this.flp_fh.Controls.Add(this.LabelEx73);
            this.flp_fh.Controls.Add(this.LabelEx77);
            this.flp_fh.Controls.Add(this.LabelEx78);
            this.flp_fh.Controls.Add(this.LabelEx79);
            this.flp_fh.Controls.Add(this.LabelEx80);
            this.flp_fh.Controls.Add(this.LabelEx81);
            this.flp_fh.Controls.Add(this.LabelEx82);
            this.flp_fh.Controls.Add(this.LabelEx83);
            this.flp_fh.Controls.Add(this.LabelEx84);
            this.flp_fh.Controls.Add(this.btn_enter3);
            this.flp_fh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_fh.Location = new System.Drawing.Point(0, 2);
            this.flp_fh.Name = "flp_fh";
            this.flp_fh.Padding = new System.Windows.Forms.Padding(12, 12, 8, 8);
            this.flp_fh.Size = new System.Drawing.Size(662, 262);
            this.flp_fh.TabIndex = 3;
            this.flp_fh.Tag = "";
            this.flp_fh.Visible = false;
            // 
            // lbl_close3
            // 
            this.lbl_close3._BackColor = System.Drawing.Color.FromArgb(255, 204, 0);
            this.lbl_close3._Border = 0;
            this.lbl_close3._BorderColor = System.Drawing.Color.White;
            this.lbl_close3.ForeColor = System.Drawing.Color.Black;
            this.lbl_close3._Radius = 8;
            this.lbl_close3.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_close3.Location = new System.Drawing.Point(14, 14);
            this.lbl_close3.Margin = new System.Windows.Forms.Padding(2);
            this.lbl_close3.Name = "lbl_close3";
            this.lbl_close3.Size = new System.Drawing.Size(60, 55);
            this.lbl_close3.TabIndex = 0;
            this.lbl_close3.Text = "收起";
            this.lbl_close3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_close3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Close_MouseDown);
            // 
            // btn_en_fh
            // 
            this.btn_en_fh._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.btn_en_fh._Border = 0;
            this.btn_en_fh._BorderColor = System.Drawing.Color.White;
            this.btn_en_fh.ForeColor = System.Drawing.Color.White;
            this.btn_en_fh._Radius = 8;
            this.btn_en_fh.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_en_fh.Location = new System.Drawing.Point(78, 14);
            this.btn_en_fh.Margin = new System.Windows.Forms.Padding(2);
            this.btn_en_fh.Name = "btn_en_fh";
            this.btn_en_fh.Size = new System.Drawing.Size(60, 55);
            this.btn_en_fh.TabIndex = 1;
            this.btn_en_fh.Text = "中/En";
            this.btn_en_fh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_en_fh.Click += new System.EventHandler(this.btn_en_fh_Click);
            // 
            // btn_fh_xx
            // 
            this.btn_fh_xx._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.btn_fh_xx._Border = 0;
            this.btn_fh_xx._BorderColor = System.Drawing.Color.White;
            this.btn_fh_xx.ForeColor = System.Drawing.Color.White;
            this.btn_fh_xx._Radius = 8;
            this.btn_fh_xx.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_fh_xx.Location = new System.Drawing.Point(142, 14);
            this.btn_fh_xx.Margin = new System.Windows.Forms.Padding(2);
            this.btn_fh_xx.Name = "btn_fh_xx";
            this.btn_fh_xx.Size = new System.Drawing.Size(60, 55);
            this.btn_fh_xx.TabIndex = 2;
            this.btn_fh_xx.Text = "abc";
            this.btn_fh_xx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_fh_xx.Click += new System.EventHandler(this.btn_fh_xx_Click);
            // 
            // btn_fh_dx
            // 
            this.btn_fh_dx._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.btn_fh_dx._Border = 0;
            this.btn_fh_dx._BorderColor = System.Drawing.Color.White;
            this.btn_fh_dx.ForeColor = System.Drawing.Color.White;
            this.btn_fh_dx._Radius = 8;
            this.btn_fh_dx.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_fh_dx.Location = new System.Drawing.Point(206, 14);
            this.btn_fh_dx.Margin = new System.Windows.Forms.Padding(2);
            this.btn_fh_dx.Name = "btn_fh_dx";
            this.btn_fh_dx.Size = new System.Drawing.Size(60, 55);
            this.btn_fh_dx.TabIndex = 3;
            this.btn_fh_dx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx23
            // 
            this.LabelEx23._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx23._Border = 0;
            this.LabelEx23._BorderColor = System.Drawing.Color.White;
            this.LabelEx23.ForeColor = System.Drawing.Color.White;
            this.LabelEx23._Radius = 8;
            this.LabelEx23.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx23.Location = new System.Drawing.Point(270, 14);
            this.LabelEx23.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx23.Name = "LabelEx23";
            this.LabelEx23.Size = new System.Drawing.Size(96, 55);
            this.LabelEx23.TabIndex = 4;
            this.LabelEx23.Text = "上一项";
            this.LabelEx23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabelEx23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelEx23_MouseDown);
            // 
            // LabelEx24
            // 
            this.LabelEx24._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx24._Border = 0;
            this.LabelEx24._BorderColor = System.Drawing.Color.White;
            this.LabelEx24.ForeColor = System.Drawing.Color.White;
            this.LabelEx24._Radius = 8;
            this.LabelEx24.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx24.Location = new System.Drawing.Point(370, 14);
            this.LabelEx24.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx24.Name = "LabelEx24";
            this.LabelEx24.Size = new System.Drawing.Size(96, 55);
            this.LabelEx24.TabIndex = 5;
            this.LabelEx24.Text = "下一项";
            this.LabelEx24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabelEx24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelEx24_MouseDown);
            // 
            // LabelEx25
            // 
            this.LabelEx25._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx25._Border = 0;
            this.LabelEx25._BorderColor = System.Drawing.Color.White;
            this.LabelEx25.ForeColor = System.Drawing.Color.White;
            this.LabelEx25._Radius = 8;
            this.LabelEx25.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx25.Location = new System.Drawing.Point(470, 14);
            this.LabelEx25.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx25.Name = "LabelEx25";
            this.LabelEx25.Size = new System.Drawing.Size(60, 55);
            this.LabelEx25.TabIndex = 6;
            this.LabelEx25.Text = "清空";
            this.LabelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabelEx25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Clear_MouseDown);
            // 
            // LabelEx37
            // 
            this.LabelEx37._BackColor = System.Drawing.Color.FromArgb(104, 134, 154);
            this.LabelEx37._Border = 0;
            this.LabelEx37._BorderColor = System.Drawing.Color.White;
            this.LabelEx37.ForeColor = System.Drawing.Color.White;
            this.LabelEx37._Radius = 8;
            this.LabelEx37.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx37.Location = new System.Drawing.Point(534, 14);
            this.LabelEx37.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx37.Name = "LabelEx37";
            this.LabelEx37.Size = new System.Drawing.Size(116, 55);
            this.LabelEx37.TabIndex = 7;
            this.LabelEx37.Text = "删除";
            this.LabelEx37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabelEx37.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Backspace_MouseDown);
            // 
            // LabelEx50
            // 
            this.LabelEx50._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx50._Border = 0;
            this.LabelEx50._BorderColor = System.Drawing.Color.White;
            this.LabelEx50.ForeColor = System.Drawing.Color.White;
            this.LabelEx50._Radius = 8;
            this.LabelEx50.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx50.Location = new System.Drawing.Point(14, 73);
            this.LabelEx50.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx50.Name = "LabelEx50";
            this.LabelEx50.Size = new System.Drawing.Size(60, 55);
            this.LabelEx50.TabIndex = 14;
            this.LabelEx50.Text = "~";
            this.LabelEx50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx51
            // 
            this.LabelEx51._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx51._Border = 0;
            this.LabelEx51._BorderColor = System.Drawing.Color.White;
            this.LabelEx51.ForeColor = System.Drawing.Color.White;
            this.LabelEx51._Radius = 8;
            this.LabelEx51.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx51.Location = new System.Drawing.Point(78, 73);
            this.LabelEx51.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx51.Name = "LabelEx51";
            this.LabelEx51.Size = new System.Drawing.Size(60, 55);
            this.LabelEx51.TabIndex = 15;
            this.LabelEx51.Text = "!";
            this.LabelEx51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx52
            // 
            this.LabelEx52._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx52._Border = 0;
            this.LabelEx52._BorderColor = System.Drawing.Color.White;
            this.LabelEx52.ForeColor = System.Drawing.Color.White;
            this.LabelEx52._Radius = 8;
            this.LabelEx52.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx52.Location = new System.Drawing.Point(142, 73);
            this.LabelEx52.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx52.Name = "LabelEx52";
            this.LabelEx52.Size = new System.Drawing.Size(60, 55);
            this.LabelEx52.TabIndex = 16;
            this.LabelEx52.Text = "@";
            this.LabelEx52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx53
            // 
            this.LabelEx53._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx53._Border = 0;
            this.LabelEx53._BorderColor = System.Drawing.Color.White;
            this.LabelEx53.ForeColor = System.Drawing.Color.White;
            this.LabelEx53._Radius = 8;
            this.LabelEx53.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx53.Location = new System.Drawing.Point(206, 73);
            this.LabelEx53.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx53.Name = "LabelEx53";
            this.LabelEx53.Size = new System.Drawing.Size(60, 55);
            this.LabelEx53.TabIndex = 17;
            this.LabelEx53.Text = "#";
            this.LabelEx53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx54
            // 
            this.LabelEx54._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx54._Border = 0;
            this.LabelEx54._BorderColor = System.Drawing.Color.White;
            this.LabelEx54.ForeColor = System.Drawing.Color.White;
            this.LabelEx54._Radius = 8;
            this.LabelEx54.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx54.Location = new System.Drawing.Point(270, 73);
            this.LabelEx54.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx54.Name = "LabelEx54";
            this.LabelEx54.Size = new System.Drawing.Size(60, 55);
            this.LabelEx54.TabIndex = 18;
            this.LabelEx54.Text = "$";
            this.LabelEx54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx55
            // 
            this.LabelEx55._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx55._Border = 0;
            this.LabelEx55._BorderColor = System.Drawing.Color.White;
            this.LabelEx55.ForeColor = System.Drawing.Color.White;
            this.LabelEx55._Radius = 8;
            this.LabelEx55.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx55.Location = new System.Drawing.Point(334, 73);
            this.LabelEx55.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx55.Name = "LabelEx55";
            this.LabelEx55.Size = new System.Drawing.Size(60, 55);
            this.LabelEx55.TabIndex = 19;
            this.LabelEx55.Text = "^";
            this.LabelEx55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx56
            // 
            this.LabelEx56._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx56._Border = 0;
            this.LabelEx56._BorderColor = System.Drawing.Color.White;
            this.LabelEx56.ForeColor = System.Drawing.Color.White;
            this.LabelEx56._Radius = 8;
            this.LabelEx56.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx56.Location = new System.Drawing.Point(398, 73);
            this.LabelEx56.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx56.Name = "LabelEx56";
            this.LabelEx56.Size = new System.Drawing.Size(60, 55);
            this.LabelEx56.TabIndex = 20;
            this.LabelEx56.Text = "&";
            this.LabelEx56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx57
            // 
            this.LabelEx57._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx57._Border = 0;
            this.LabelEx57._BorderColor = System.Drawing.Color.White;
            this.LabelEx57.ForeColor = System.Drawing.Color.White;
            this.LabelEx57._Radius = 8;
            this.LabelEx57.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx57.Location = new System.Drawing.Point(462, 73);
            this.LabelEx57.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx57.Name = "LabelEx57";
            this.LabelEx57.Size = new System.Drawing.Size(60, 55);
            this.LabelEx57.TabIndex = 21;
            this.LabelEx57.Text = "*";
            this.LabelEx57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx58
            // 
            this.LabelEx58._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx58._Border = 0;
            this.LabelEx58._BorderColor = System.Drawing.Color.White;
            this.LabelEx58.ForeColor = System.Drawing.Color.White;
            this.LabelEx58._Radius = 8;
            this.LabelEx58.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx58.Location = new System.Drawing.Point(526, 73);
            this.LabelEx58.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx58.Name = "LabelEx58";
            this.LabelEx58.Size = new System.Drawing.Size(60, 55);
            this.LabelEx58.TabIndex = 22;
            this.LabelEx58.Text = "(";
            this.LabelEx58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx59
            // 
            this.LabelEx59._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx59._Border = 0;
            this.LabelEx59._BorderColor = System.Drawing.Color.White;
            this.LabelEx59.ForeColor = System.Drawing.Color.White;
            this.LabelEx59._Radius = 8;
            this.LabelEx59.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx59.Location = new System.Drawing.Point(590, 73);
            this.LabelEx59.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx59.Name = "LabelEx59";
            this.LabelEx59.Size = new System.Drawing.Size(60, 55);
            this.LabelEx59.TabIndex = 23;
            this.LabelEx59.Text = ")";
            this.LabelEx59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx63
            // 
            this.LabelEx63._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx63._Border = 0;
            this.LabelEx63._BorderColor = System.Drawing.Color.White;
            this.LabelEx63.ForeColor = System.Drawing.Color.White;
            this.LabelEx63._Radius = 8;
            this.LabelEx63.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx63.Location = new System.Drawing.Point(14, 132);
            this.LabelEx63.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx63.Name = "LabelEx63";
            this.LabelEx63.Size = new System.Drawing.Size(28, 55);
            this.LabelEx63.TabIndex = 27;
            this.LabelEx63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx64
            // 
            this.LabelEx64._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx64._Border = 0;
            this.LabelEx64._BorderColor = System.Drawing.Color.White;
            this.LabelEx64.ForeColor = System.Drawing.Color.White;
            this.LabelEx64._Radius = 8;
            this.LabelEx64.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx64.Location = new System.Drawing.Point(46, 132);
            this.LabelEx64.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx64.Name = "LabelEx64";
            this.LabelEx64.Size = new System.Drawing.Size(60, 55);
            this.LabelEx64.TabIndex = 28;
            this.LabelEx64.Text = "[";
            this.LabelEx64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx65
            // 
            this.LabelEx65._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx65._Border = 0;
            this.LabelEx65._BorderColor = System.Drawing.Color.White;
            this.LabelEx65.ForeColor = System.Drawing.Color.White;
            this.LabelEx65._Radius = 8;
            this.LabelEx65.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx65.Location = new System.Drawing.Point(110, 132);
            this.LabelEx65.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx65.Name = "LabelEx65";
            this.LabelEx65.Size = new System.Drawing.Size(60, 55);
            this.LabelEx65.TabIndex = 29;
            this.LabelEx65.Text = "]";
            this.LabelEx65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx66
            // 
            this.LabelEx66._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx66._Border = 0;
            this.LabelEx66._BorderColor = System.Drawing.Color.White;
            this.LabelEx66.ForeColor = System.Drawing.Color.White;
            this.LabelEx66._Radius = 8;
            this.LabelEx66.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx66.Location = new System.Drawing.Point(174, 132);
            this.LabelEx66.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx66.Name = "LabelEx66";
            this.LabelEx66.Size = new System.Drawing.Size(60, 55);
            this.LabelEx66.TabIndex = 30;
            this.LabelEx66.Text = "-";
            this.LabelEx66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx67
            // 
            this.LabelEx67._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx67._Border = 0;
            this.LabelEx67._BorderColor = System.Drawing.Color.White;
            this.LabelEx67.ForeColor = System.Drawing.Color.White;
            this.LabelEx67._Radius = 8;
            this.LabelEx67.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx67.Location = new System.Drawing.Point(238, 132);
            this.LabelEx67.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx67.Name = "LabelEx67";
            this.LabelEx67.Size = new System.Drawing.Size(60, 55);
            this.LabelEx67.TabIndex = 31;
            this.LabelEx67.Text = "+";
            this.LabelEx67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx68
            // 
            this.LabelEx68._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx68._Border = 0;
            this.LabelEx68._BorderColor = System.Drawing.Color.White;
            this.LabelEx68.ForeColor = System.Drawing.Color.White;
            this.LabelEx68._Radius = 8;
            this.LabelEx68.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx68.Location = new System.Drawing.Point(302, 132);
            this.LabelEx68.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx68.Name = "LabelEx68";
            this.LabelEx68.Size = new System.Drawing.Size(60, 55);
            this.LabelEx68.TabIndex = 32;
            this.LabelEx68.Text = "\\";
            this.LabelEx68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx69
            // 
            this.LabelEx69._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx69._Border = 0;
            this.LabelEx69._BorderColor = System.Drawing.Color.White;
            this.LabelEx69.ForeColor = System.Drawing.Color.White;
            this.LabelEx69._Radius = 8;
            this.LabelEx69.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx69.Location = new System.Drawing.Point(366, 132);
            this.LabelEx69.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx69.Name = "LabelEx69";
            this.LabelEx69.Size = new System.Drawing.Size(60, 55);
            this.LabelEx69.TabIndex = 33;
            this.LabelEx69.Text = "|";
            this.LabelEx69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx70
            // 
            this.LabelEx70._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx70._Border = 0;
            this.LabelEx70._BorderColor = System.Drawing.Color.White;
            this.LabelEx70.ForeColor = System.Drawing.Color.White;
            this.LabelEx70._Radius = 8;
            this.LabelEx70.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx70.Location = new System.Drawing.Point(430, 132);
            this.LabelEx70.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx70.Name = "LabelEx70";
            this.LabelEx70.Size = new System.Drawing.Size(60, 55);
            this.LabelEx70.TabIndex = 34;
            this.LabelEx70.Text = ";";
            this.LabelEx70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx71
            // 
            this.LabelEx71._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx71._Border = 0;
            this.LabelEx71._BorderColor = System.Drawing.Color.White;
            this.LabelEx71.ForeColor = System.Drawing.Color.White;
            this.LabelEx71._Radius = 8;
            this.LabelEx71.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx71.Location = new System.Drawing.Point(494, 132);
            this.LabelEx71.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx71.Name = "LabelEx71";
            this.LabelEx71.Size = new System.Drawing.Size(60, 55);
            this.LabelEx71.TabIndex = 35;
            this.LabelEx71.Text = "'";
            this.LabelEx71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx72
            // 
            this.LabelEx72._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx72._Border = 0;
            this.LabelEx72._BorderColor = System.Drawing.Color.White;
            this.LabelEx72.ForeColor = System.Drawing.Color.White;
            this.LabelEx72._Radius = 8;
            this.LabelEx72.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx72.Location = new System.Drawing.Point(558, 132);
            this.LabelEx72.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx72.Name = "LabelEx72";
            this.LabelEx72.Size = new System.Drawing.Size(60, 55);
            this.LabelEx72.TabIndex = 36;
            this.LabelEx72.Text = "\"";
            this.LabelEx72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx73
            // 
            this.LabelEx73._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx73._Border = 0;
            this.LabelEx73._BorderColor = System.Drawing.Color.White;
            this.LabelEx73.ForeColor = System.Drawing.Color.White;
            this.LabelEx73._Radius = 8;
            this.LabelEx73.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx73.Location = new System.Drawing.Point(622, 132);
            this.LabelEx73.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx73.Name = "LabelEx73";
            this.LabelEx73.Size = new System.Drawing.Size(28, 55);
            this.LabelEx73.TabIndex = 37;
            this.LabelEx73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx77
            // 
            this.LabelEx77._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx77._Border = 0;
            this.LabelEx77._BorderColor = System.Drawing.Color.White;
            this.LabelEx77.ForeColor = System.Drawing.Color.White;
            this.LabelEx77._Radius = 8;
            this.LabelEx77.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx77.Location = new System.Drawing.Point(14, 191);
            this.LabelEx77.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx77.Name = "LabelEx77";
            this.LabelEx77.Size = new System.Drawing.Size(60, 55);
            this.LabelEx77.TabIndex = 41;
            this.LabelEx77.Text = ":";
            this.LabelEx77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx78
            // 
            this.LabelEx78._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx78._Border = 0;
            this.LabelEx78._BorderColor = System.Drawing.Color.White;
            this.LabelEx78.ForeColor = System.Drawing.Color.White;
            this.LabelEx78._Radius = 8;
            this.LabelEx78.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx78.Location = new System.Drawing.Point(78, 191);
            this.LabelEx78.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx78.Name = "LabelEx78";
            this.LabelEx78.Size = new System.Drawing.Size(60, 55);
            this.LabelEx78.TabIndex = 42;
            this.LabelEx78.Text = ",";
            this.LabelEx78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx79
            // 
            this.LabelEx79._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx79._Border = 0;
            this.LabelEx79._BorderColor = System.Drawing.Color.White;
            this.LabelEx79.ForeColor = System.Drawing.Color.White;
            this.LabelEx79._Radius = 8;
            this.LabelEx79.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx79.Location = new System.Drawing.Point(142, 191);
            this.LabelEx79.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx79.Name = "LabelEx79";
            this.LabelEx79.Size = new System.Drawing.Size(60, 55);
            this.LabelEx79.TabIndex = 43;
            this.LabelEx79.Text = ".";
            this.LabelEx79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx80
            // 
            this.LabelEx80._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx80._Border = 0;
            this.LabelEx80._BorderColor = System.Drawing.Color.White;
            this.LabelEx80.ForeColor = System.Drawing.Color.White;
            this.LabelEx80._Radius = 8;
            this.LabelEx80.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx80.Location = new System.Drawing.Point(206, 191);
            this.LabelEx80.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx80.Name = "LabelEx80";
            this.LabelEx80.Size = new System.Drawing.Size(60, 55);
            this.LabelEx80.TabIndex = 44;
            this.LabelEx80.Text = "<";
            this.LabelEx80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx81
            // 
            this.LabelEx81._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx81._Border = 0;
            this.LabelEx81._BorderColor = System.Drawing.Color.White;
            this.LabelEx81.ForeColor = System.Drawing.Color.White;
            this.LabelEx81._Radius = 8;
            this.LabelEx81.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx81.Location = new System.Drawing.Point(270, 191);
            this.LabelEx81.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx81.Name = "LabelEx81";
            this.LabelEx81.Size = new System.Drawing.Size(60, 55);
            this.LabelEx81.TabIndex = 45;
            this.LabelEx81.Text = ">";
            this.LabelEx81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx82
            // 
            this.LabelEx82._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx82._Border = 0;
            this.LabelEx82._BorderColor = System.Drawing.Color.White;
            this.LabelEx82.ForeColor = System.Drawing.Color.White;
            this.LabelEx82._Radius = 8;
            this.LabelEx82.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx82.Location = new System.Drawing.Point(334, 191);
            this.LabelEx82.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx82.Name = "LabelEx82";
            this.LabelEx82.Size = new System.Drawing.Size(60, 55);
            this.LabelEx82.TabIndex = 46;
            this.LabelEx82.Text = "/";
            this.LabelEx82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx83
            // 
            this.LabelEx83._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx83._Border = 0;
            this.LabelEx83._BorderColor = System.Drawing.Color.White;
            this.LabelEx83.ForeColor = System.Drawing.Color.White;
            this.LabelEx83._Radius = 8;
            this.LabelEx83.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx83.Location = new System.Drawing.Point(398, 191);
            this.LabelEx83.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx83.Name = "LabelEx83";
            this.LabelEx83.Size = new System.Drawing.Size(60, 55);
            this.LabelEx83.TabIndex = 47;
            this.LabelEx83.Text = "?";
            this.LabelEx83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelEx84
            // 
            this.LabelEx84._BackColor = System.Drawing.Color.FromArgb(64, 88, 107);
            this.LabelEx84._Border = 0;
            this.LabelEx84._BorderColor = System.Drawing.Color.White;
            this.LabelEx84.ForeColor = System.Drawing.Color.White;
            this.LabelEx84._Radius = 8;
            this.LabelEx84.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabelEx84.Location = new System.Drawing.Point(462, 191);
            this.LabelEx84.Margin = new System.Windows.Forms.Padding(2);
            this.LabelEx84.Name = "LabelEx84";
            this.LabelEx84.Size = new System.Drawing.Size(60, 55);
            this.LabelEx84.TabIndex = 48;
            this.LabelEx84.Text = "%";
            this.LabelEx84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_enter3
            // 
            this.btn_enter3._BackColor = System.Drawing.Color.FromArgb(234, 117, 0);
            this.btn_enter3._Border = 0;
            this.btn_enter3._BorderColor = System.Drawing.Color.White;
            this.btn_enter3.ForeColor = System.Drawing.Color.White;
            this.btn_enter3._Radius = 8;
            this.btn_enter3.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_enter3.Location = new System.Drawing.Point(526, 191);
            this.btn_enter3.Margin = new System.Windows.Forms.Padding(2);
            this.btn_enter3.Name = "btn_enter3";
            this.btn_enter3.Size = new System.Drawing.Size(124, 55);
            this.btn_enter3.TabIndex = 49;
            this.btn_enter3.Text = "回车";
            this.btn_enter3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_enter3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Enter_MouseDown);
            // 
            // FrmKeyboardNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.ClientSize = new System.Drawing.Size(879, 262);
            this.Controls.Add(this.flp_number);
            this.Controls.Add(this.flp_fh);
            this.Controls.Add(this.flp_xx);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "FrmKeyboardNew";
            this.Text = "云POS键盘";
            this.TopMost = true;
            this.flp_xx.ResumeLayout(false);
            this.flp_number.ResumeLayout(false);
            this.flp_fh.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_xx;
        private System.Windows.Forms.LabelEx lbl_close1;
        private System.Windows.Forms.LabelEx btn_en_xx;
        private System.Windows.Forms.LabelEx btn_xx_fh;
        private System.Windows.Forms.LabelEx btn_xx_dx;
        private System.Windows.Forms.LabelEx LabelEx5;
        private System.Windows.Forms.LabelEx LabelEx6;
        private System.Windows.Forms.LabelEx LabelEx7;
        private System.Windows.Forms.LabelEx LabelEx8;
        private System.Windows.Forms.LabelEx LabelEx10;
        private System.Windows.Forms.LabelEx LabelEx14;
        private System.Windows.Forms.LabelEx LabelEx15;
        private System.Windows.Forms.LabelEx LabelEx16;
        private System.Windows.Forms.LabelEx LabelEx17;
        private System.Windows.Forms.LabelEx LabelEx18;
        private System.Windows.Forms.LabelEx LabelEx19;
        private System.Windows.Forms.LabelEx LabelEx20;
        private System.Windows.Forms.LabelEx LabelEx21;
        private System.Windows.Forms.LabelEx LabelEx22;
        private System.Windows.Forms.LabelEx LabelEx26;
        private System.Windows.Forms.LabelEx LabelEx27;
        private System.Windows.Forms.LabelEx LabelEx28;
        private System.Windows.Forms.LabelEx LabelEx29;
        private System.Windows.Forms.LabelEx LabelEx30;
        private System.Windows.Forms.LabelEx LabelEx31;
        private System.Windows.Forms.LabelEx LabelEx32;
        private System.Windows.Forms.LabelEx LabelEx33;
        private System.Windows.Forms.LabelEx LabelEx34;
        private System.Windows.Forms.LabelEx LabelEx35;
        private System.Windows.Forms.LabelEx LabelEx36;
        private System.Windows.Forms.LabelEx lbl_Blankspace1;
        private System.Windows.Forms.LabelEx LabelEx41;
        private System.Windows.Forms.LabelEx LabelEx42;
        private System.Windows.Forms.LabelEx LabelEx43;
        private System.Windows.Forms.LabelEx LabelEx44;
        private System.Windows.Forms.LabelEx LabelEx45;
        private System.Windows.Forms.LabelEx LabelEx46;
        private System.Windows.Forms.LabelEx LabelEx47;
        private System.Windows.Forms.LabelEx btn_enter1;
        private System.Windows.Forms.FlowLayoutPanel flp_number;
        private System.Windows.Forms.LabelEx LabelEx38;
        private System.Windows.Forms.LabelEx LabelEx39;
        private System.Windows.Forms.LabelEx LabelEx49;
        private System.Windows.Forms.LabelEx LabelEx60;
        private System.Windows.Forms.LabelEx LabelEx61;
        private System.Windows.Forms.LabelEx LabelEx62;
        private System.Windows.Forms.LabelEx LabelEx74;
        private System.Windows.Forms.LabelEx LabelEx75;
        private System.Windows.Forms.LabelEx LabelEx76;
        private System.Windows.Forms.LabelEx LabelEx86;
        private System.Windows.Forms.LabelEx LabelEx87;
        private System.Windows.Forms.LabelEx lbl_00;
        private System.Windows.Forms.FlowLayoutPanel flp_fh;
        private System.Windows.Forms.LabelEx lbl_close3;
        private System.Windows.Forms.LabelEx btn_en_fh;
        private System.Windows.Forms.LabelEx btn_fh_xx;
        private System.Windows.Forms.LabelEx btn_fh_dx;
        private System.Windows.Forms.LabelEx LabelEx23;
        private System.Windows.Forms.LabelEx LabelEx24;
        private System.Windows.Forms.LabelEx LabelEx25;
        private System.Windows.Forms.LabelEx LabelEx37;
        private System.Windows.Forms.LabelEx LabelEx50;
        private System.Windows.Forms.LabelEx LabelEx51;
        private System.Windows.Forms.LabelEx LabelEx52;
        private System.Windows.Forms.LabelEx LabelEx53;
        private System.Windows.Forms.LabelEx LabelEx54;
        private System.Windows.Forms.LabelEx LabelEx55;
        private System.Windows.Forms.LabelEx LabelEx56;
        private System.Windows.Forms.LabelEx LabelEx57;
        private System.Windows.Forms.LabelEx LabelEx58;
        private System.Windows.Forms.LabelEx LabelEx59;
        private System.Windows.Forms.LabelEx LabelEx63;
        private System.Windows.Forms.LabelEx LabelEx64;
        private System.Windows.Forms.LabelEx LabelEx65;
        private System.Windows.Forms.LabelEx LabelEx66;
        private System.Windows.Forms.LabelEx LabelEx67;
        private System.Windows.Forms.LabelEx LabelEx68;
        private System.Windows.Forms.LabelEx LabelEx69;
        private System.Windows.Forms.LabelEx LabelEx70;
        private System.Windows.Forms.LabelEx LabelEx71;
        private System.Windows.Forms.LabelEx LabelEx72;
        private System.Windows.Forms.LabelEx LabelEx73;
        private System.Windows.Forms.LabelEx LabelEx77;
        private System.Windows.Forms.LabelEx LabelEx78;
        private System.Windows.Forms.LabelEx LabelEx79;
        private System.Windows.Forms.LabelEx LabelEx80;
        private System.Windows.Forms.LabelEx LabelEx81;
        private System.Windows.Forms.LabelEx LabelEx82;
        private System.Windows.Forms.LabelEx LabelEx83;
        private System.Windows.Forms.LabelEx LabelEx84;
        private System.Windows.Forms.LabelEx btn_enter3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
    }
}
