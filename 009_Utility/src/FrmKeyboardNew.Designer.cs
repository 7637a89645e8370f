using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    partial class FrmKeyboardNew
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

        private void SetupKey(XLabel key, string name, Color backColor, Color foreColor, float fontSize, int x, int y, int width, int tabIndex, string text)
        {
            key._BackColor = backColor;
            key._Border = 0;
            key._BorderColor = Color.White;
            key._ForeColor = foreColor;
            key._Radius = 8;
            key.Font = new Font("微软雅黑", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            key.Location = new Point(x, y);
            key.Margin = new Padding(2);
            key.Name = name;
            key.Size = new Size(width, 55);
            key.TabIndex = tabIndex;
            if (text != null)
                key.Text = text;
            key.TextAlign = ContentAlignment.MiddleCenter;
        }

        private void SetupPanel(FlowLayoutPanel panel, string name, int x, int y, int width, int height, int tabIndex)
        {
            panel.BackColor = Color.FromArgb(188, 188, 188);
            panel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            panel.Location = new Point(x, y);
            panel.Name = name;
            panel.Padding = new Padding(12, 12, 8, 8);
            panel.Size = new Size(width, height);
            panel.TabIndex = tabIndex;
            panel.Tag = "";
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_xx = new FlowLayoutPanel();
            this.lbl_close1 = new XLabel();
            this.btn_en_xx = new XLabel();
            this.btn_xx_fh = new XLabel();
            this.btn_xx_dx = new XLabel();
            this.xLabel5 = new XLabel();
            this.xLabel6 = new XLabel();
            this.xLabel7 = new XLabel();
            this.xLabel8 = new XLabel();
            this.xLabel10 = new XLabel();
            this.xLabel14 = new XLabel();
            this.xLabel15 = new XLabel();
            this.xLabel16 = new XLabel();
            this.xLabel17 = new XLabel();
            this.xLabel18 = new XLabel();
            this.xLabel19 = new XLabel();
            this.xLabel20 = new XLabel();
            this.xLabel21 = new XLabel();
            this.xLabel22 = new XLabel();
            this.xLabel26 = new XLabel();
            this.xLabel27 = new XLabel();
            this.xLabel28 = new XLabel();
            this.xLabel29 = new XLabel();
            this.xLabel30 = new XLabel();
            this.xLabel31 = new XLabel();
            this.xLabel32 = new XLabel();
            this.xLabel33 = new XLabel();
            this.xLabel34 = new XLabel();
            this.xLabel35 = new XLabel();
            this.xLabel36 = new XLabel();
            this.lbl_Blankspace1 = new XLabel();
            this.xLabel41 = new XLabel();
            this.xLabel42 = new XLabel();
            this.xLabel43 = new XLabel();
            this.xLabel44 = new XLabel();
            this.xLabel45 = new XLabel();
            this.xLabel46 = new XLabel();
            this.xLabel47 = new XLabel();
            this.btn_enter1 = new XLabel();
            this.flp_number = new FlowLayoutPanel();
            this.xLabel38 = new XLabel();
            this.xLabel39 = new XLabel();
            this.xLabel49 = new XLabel();
            this.xLabel60 = new XLabel();
            this.xLabel61 = new XLabel();
            this.xLabel62 = new XLabel();
            this.xLabel74 = new XLabel();
            this.xLabel75 = new XLabel();
            this.xLabel76 = new XLabel();
            this.xLabel86 = new XLabel();
            this.xLabel87 = new XLabel();
            this.lbl_00 = new XLabel();
            this.flp_fh = new FlowLayoutPanel();
            this.lbl_close3 = new XLabel();
            this.btn_en_fh = new XLabel();
            this.btn_fh_xx = new XLabel();
            this.btn_fh_dx = new XLabel();
            this.xLabel23 = new XLabel();
            this.xLabel24 = new XLabel();
            this.xLabel25 = new XLabel();
            this.xLabel37 = new XLabel();
            this.xLabel50 = new XLabel();
            this.xLabel51 = new XLabel();
            this.xLabel52 = new XLabel();
            this.xLabel53 = new XLabel();
            this.xLabel54 = new XLabel();
            this.xLabel55 = new XLabel();
            this.xLabel56 = new XLabel();
            this.xLabel57 = new XLabel();
            this.xLabel58 = new XLabel();
            this.xLabel59 = new XLabel();
            this.xLabel63 = new XLabel();
            this.xLabel64 = new XLabel();
            this.xLabel65 = new XLabel();
            this.xLabel66 = new XLabel();
            this.xLabel67 = new XLabel();
            this.xLabel68 = new XLabel();
            this.xLabel69 = new XLabel();
            this.xLabel70 = new XLabel();
            this.xLabel71 = new XLabel();
            this.xLabel72 = new XLabel();
            this.xLabel73 = new XLabel();
            this.xLabel77 = new XLabel();
            this.xLabel78 = new XLabel();
            this.xLabel79 = new XLabel();
            this.xLabel80 = new XLabel();
            this.xLabel81 = new XLabel();
            this.xLabel82 = new XLabel();
            this.xLabel83 = new XLabel();
            this.xLabel84 = new XLabel();
            this.btn_enter3 = new XLabel();
            this.toolTip1 = new ToolTip(this.components);
            this.toolTip2 = new ToolTip(this.components);
            this.flp_xx.SuspendLayout();
            this.flp_number.SuspendLayout();
            this.flp_fh.SuspendLayout();
            this.SuspendLayout();

            Color funcColor = Color.FromArgb(104, 134, 154);
            Color keyColor = Color.FromArgb(64, 88, 107);
            Color closeColor = Color.FromArgb(255, 204, 0);
            Color enterColor = Color.FromArgb(234, 117, 0);

            // flp_xx
            this.flp_xx.Controls.AddRange(new Control[] {
                this.lbl_close1, this.btn_en_xx, this.btn_xx_fh, this.btn_xx_dx,
                this.xLabel5, this.xLabel6, this.xLabel7, this.xLabel8,
                this.xLabel10, this.xLabel14, this.xLabel15, this.xLabel16, this.xLabel17,
                this.xLabel18, this.xLabel19, this.xLabel20, this.xLabel21, this.xLabel22,
                this.xLabel26, this.xLabel27, this.xLabel28, this.xLabel29, this.xLabel30,
                this.xLabel31, this.xLabel32, this.xLabel33, this.xLabel34, this.xLabel35, this.xLabel36,
                this.lbl_Blankspace1, this.xLabel41, this.xLabel42, this.xLabel43, this.xLabel44,
                this.xLabel45, this.xLabel46, this.xLabel47, this.btn_enter1 });
            SetupPanel(this.flp_xx, "flp_xx", 0, 0, 662, 262, 1);

            SetupKey(this.lbl_close1, "lbl_close1", closeColor, Color.Black, 24F, 14, 14, 60, 0, "收起");
            this.lbl_close1.MouseDown += new MouseEventHandler(this.Close_MouseDown);
            SetupKey(this.btn_en_xx, "btn_en_xx", funcColor, Color.White, 18F, 78, 14, 60, 1, "中/En");
            this.btn_en_xx.Click += new System.EventHandler(this.btn_en_xx_Click);
            SetupKey(this.btn_xx_fh, "btn_xx_fh", funcColor, Color.White, 24F, 142, 14, 60, 2, "符");
            this.btn_xx_fh.Click += new System.EventHandler(this.btn_xx_fh_Click);
            SetupKey(this.btn_xx_dx, "btn_xx_dx", funcColor, Color.White, 24F, 206, 14, 60, 3, "大写");
            this.btn_xx_dx.MouseDown += new MouseEventHandler(this.ToUper_MouseDown);
            SetupKey(this.xLabel5, "xLabel5", funcColor, Color.White, 24F, 270, 14, 96, 4, "上一项");
            SetupKey(this.xLabel6, "xLabel6", funcColor, Color.White, 24F, 370, 14, 96, 5, "下一项");
            SetupKey(this.xLabel7, "xLabel7", funcColor, Color.White, 24F, 470, 14, 60, 6, "清空");
            this.xLabel7.MouseDown += new MouseEventHandler(this.Clear_MouseDown);
            SetupKey(this.xLabel8, "xLabel8", funcColor, Color.White, 24F, 534, 14, 116, 7, "删除");
            this.xLabel8.MouseDown += new MouseEventHandler(this.Backspace_MouseDown);

            SetupKey(this.xLabel10, "xLabel10", keyColor, Color.White, 28F, 14, 73, 60, 14, "q");
            SetupKey(this.xLabel14, "xLabel14", keyColor, Color.White, 28F, 78, 73, 60, 15, "w");
            SetupKey(this.xLabel15, "xLabel15", keyColor, Color.White, 28F, 142, 73, 60, 16, "e");
            SetupKey(this.xLabel16, "xLabel16", keyColor, Color.White, 28F, 206, 73, 60, 17, "r");
            SetupKey(this.xLabel17, "xLabel17", keyColor, Color.White, 28F, 270, 73, 60, 18, "t");
            SetupKey(this.xLabel18, "xLabel18", keyColor, Color.White, 28F, 334, 73, 60, 19, "y");
            SetupKey(this.xLabel19, "xLabel19", keyColor, Color.White, 28F, 398, 73, 60, 20, "u");
            SetupKey(this.xLabel20, "xLabel20", keyColor, Color.White, 28F, 462, 73, 60, 21, "i");
            SetupKey(this.xLabel21, "xLabel21", keyColor, Color.White, 28F, 526, 73, 60, 22, "o");
            SetupKey(this.xLabel22, "xLabel22", keyColor, Color.White, 28F, 590, 73, 60, 23, "p");

            SetupKey(this.xLabel26, "xLabel26", keyColor, Color.White, 28F, 14, 132, 28, 27, null);
            SetupKey(this.xLabel27, "xLabel27", keyColor, Color.White, 28F, 46, 132, 60, 28, "a");
            SetupKey(this.xLabel28, "xLabel28", keyColor, Color.White, 28F, 110, 132, 60, 29, "s");
            SetupKey(this.xLabel29, "xLabel29", keyColor, Color.White, 28F, 174, 132, 60, 30, "d");
            SetupKey(this.xLabel30, "xLabel30", keyColor, Color.White, 28F, 238, 132, 60, 31, "f");
            SetupKey(this.xLabel31, "xLabel31", keyColor, Color.White, 28F, 302, 132, 60, 32, "g");
            SetupKey(this.xLabel32, "xLabel32", keyColor, Color.White, 28F, 366, 132, 60, 33, "h");
            SetupKey(this.xLabel33, "xLabel33", keyColor, Color.White, 28F, 430, 132, 60, 34, "j");
            SetupKey(this.xLabel34, "xLabel34", keyColor, Color.White, 28F, 494, 132, 60, 35, "k");
            SetupKey(this.xLabel35, "xLabel35", keyColor, Color.White, 28F, 558, 132, 60, 36, "l");
            SetupKey(this.xLabel36, "xLabel36", keyColor, Color.White, 28F, 622, 132, 28, 37, null);

            SetupKey(this.lbl_Blankspace1, "lbl_Blankspace1", keyColor, Color.White, 24F, 14, 191, 60, 41, "空格");
            this.lbl_Blankspace1.MouseDown += new MouseEventHandler(this.Blankspace_MouseDown);
            SetupKey(this.xLabel41, "xLabel41", keyColor, Color.White, 28F, 78, 191, 60, 42, "z");
            SetupKey(this.xLabel42, "xLabel42", keyColor, Color.White, 28F, 142, 191, 60, 43, "x");
            SetupKey(this.xLabel43, "xLabel43", keyColor, Color.White, 28F, 206, 191, 60, 44, "c");
            SetupKey(this.xLabel44, "xLabel44", keyColor, Color.White, 28F, 270, 191, 60, 45, "v");
            SetupKey(this.xLabel45, "xLabel45", keyColor, Color.White, 28F, 334, 191, 60, 46, "b");
            SetupKey(this.xLabel46, "xLabel46", keyColor, Color.White, 28F, 398, 191, 60, 47, "n");
            SetupKey(this.xLabel47, "xLabel47", keyColor, Color.White, 28F, 462, 191, 60, 48, "m");
            SetupKey(this.btn_enter1, "btn_enter1", enterColor, Color.White, 24F, 526, 191, 124, 49, "回车");
            this.btn_enter1.MouseDown += new MouseEventHandler(this.Enter_MouseDown);

            // flp_number
            this.flp_number.Controls.AddRange(new Control[] {
                this.xLabel38, this.xLabel39, this.xLabel49,
                this.xLabel60, this.xLabel61, this.xLabel62,
                this.xLabel74, this.xLabel75, this.xLabel76,
                this.xLabel86, this.xLabel87, this.lbl_00 });
            SetupPanel(this.flp_number, "flp_number", 662, 0, 216, 264, 2);

            SetupKey(this.xLabel38, "xLabel38", keyColor, Color.White, 28F, 14, 14, 60, 11, "7");
            SetupKey(this.xLabel39, "xLabel39", keyColor, Color.White, 28F, 78, 14, 60, 12, "8");
            SetupKey(this.xLabel49, "xLabel49", keyColor, Color.White, 28F, 142, 14, 60, 13, "9");
            SetupKey(this.xLabel60, "xLabel60", keyColor, Color.White, 28F, 14, 73, 60, 24, "4");
            SetupKey(this.xLabel61, "xLabel61", keyColor, Color.White, 28F, 78, 73, 60, 25, "5");
            SetupKey(this.xLabel62, "xLabel62", keyColor, Color.White, 28F, 142, 73, 60, 26, "6");
            SetupKey(this.xLabel74, "xLabel74", keyColor, Color.White, 28F, 14, 132, 60, 38, "1");
            SetupKey(this.xLabel75, "xLabel75", keyColor, Color.White, 28F, 78, 132, 60, 39, "2");
            SetupKey(this.xLabel76, "xLabel76", keyColor, Color.White, 28F, 142, 132, 60, 40, "3");
            SetupKey(this.xLabel86, "xLabel86", keyColor, Color.White, 28F, 14, 191, 60, 51, ".");
            SetupKey(this.xLabel87, "xLabel87", keyColor, Color.White, 28F, 78, 191, 60, 52, "0");
            SetupKey(this.lbl_00, "lbl_00", keyColor, Color.White, 28F, 142, 191, 60, 53, "00");

            // flp_fh
            this.flp_fh.Controls.AddRange(new Control[] {
                this.lbl_close3, this.btn_en_fh, this.btn_fh_xx, this.btn_fh_dx,
                this.xLabel23, this.xLabel24, this.xLabel25, this.xLabel37,
                this.xLabel50, this.xLabel51, this.xLabel52, this.xLabel53, this.xLabel54,
                this.xLabel55, this.xLabel56, this.xLabel57, this.xLabel58, this.xLabel59,
                this.xLabel63, this.xLabel64, this.xLabel65, this.xLabel66, this.xLabel67,
                this.xLabel68, this.xLabel69, this.xLabel70, this.xLabel71, this.xLabel72, this.xLabel73,
                this.xLabel77, this.xLabel78, this.xLabel79, this.xLabel80, this.xLabel81,
                this.xLabel82, this.xLabel83, this.xLabel84, this.btn_enter3 });
            SetupPanel(this.flp_fh, "flp_fh", 0, 2, 662, 262, 3);
            this.flp_fh.Visible = false;

            SetupKey(this.lbl_close3, "lbl_close3", closeColor, Color.Black, 24F, 14, 14, 60, 0, "收起");
            this.lbl_close3.MouseDown += new MouseEventHandler(this.Close_MouseDown);
            SetupKey(this.btn_en_fh, "btn_en_fh", funcColor, Color.White, 18F, 78, 14, 60, 1, "中/En");
            this.btn_en_fh.Click += new System.EventHandler(this.btn_en_fh_Click);
            SetupKey(this.btn_fh_xx, "btn_fh_xx", funcColor, Color.White, 24F, 142, 14, 60, 2, "abc");
            this.btn_fh_xx.Click += new System.EventHandler(this.btn_fh_xx_Click);
            SetupKey(this.btn_fh_dx, "btn_fh_dx", funcColor, Color.White, 24F, 206, 14, 60, 3, null);
            SetupKey(this.xLabel23, "xLabel23", funcColor, Color.White, 24F, 270, 14, 96, 4, "上一项");
            this.xLabel23.MouseDown += new MouseEventHandler(this.xLabel23_MouseDown);
            SetupKey(this.xLabel24, "xLabel24", funcColor, Color.White, 24F, 370, 14, 96, 5, "下一项");
            this.xLabel24.MouseDown += new MouseEventHandler(this.xLabel24_MouseDown);
            SetupKey(this.xLabel25, "xLabel25", funcColor, Color.White, 24F, 470, 14, 60, 6, "清空");
            this.xLabel25.MouseDown += new MouseEventHandler(this.Clear_MouseDown);
            SetupKey(this.xLabel37, "xLabel37", funcColor, Color.White, 24F, 534, 14, 116, 7, "删除");
            this.xLabel37.MouseDown += new MouseEventHandler(this.Backspace_MouseDown);

            SetupKey(this.xLabel50, "xLabel50", keyColor, Color.White, 28F, 14, 73, 60, 14, "~");
            SetupKey(this.xLabel51, "xLabel51", keyColor, Color.White, 28F, 78, 73, 60, 15, "!");
            SetupKey(this.xLabel52, "xLabel52", keyColor, Color.White, 28F, 142, 73, 60, 16, "@");
            SetupKey(this.xLabel53, "xLabel53", keyColor, Color.White, 28F, 206, 73, 60, 17, "#");
            SetupKey(this.xLabel54, "xLabel54", keyColor, Color.White, 28F, 270, 73, 60, 18, "$");
            SetupKey(this.xLabel55, "xLabel55", keyColor, Color.White, 28F, 334, 73, 60, 19, "^");
            SetupKey(this.xLabel56, "xLabel56", keyColor, Color.White, 28F, 398, 73, 60, 20, "&");
            SetupKey(this.xLabel57, "xLabel57", keyColor, Color.White, 28F, 462, 73, 60, 21, "*");
            SetupKey(this.xLabel58, "xLabel58", keyColor, Color.White, 28F, 526, 73, 60, 22, "(");
            SetupKey(this.xLabel59, "xLabel59", keyColor, Color.White, 28F, 590, 73, 60, 23, ")");

            SetupKey(this.xLabel63, "xLabel63", keyColor, Color.White, 28F, 14, 132, 28, 27, null);
            SetupKey(this.xLabel64, "xLabel64", keyColor, Color.White, 28F, 46, 132, 60, 28, "[");
            SetupKey(this.xLabel65, "xLabel65", keyColor, Color.White, 28F, 110, 132, 60, 29, "]");
            SetupKey(this.xLabel66, "xLabel66", keyColor, Color.White, 28F, 174, 132, 60, 30, "-");
            SetupKey(this.xLabel67, "xLabel67", keyColor, Color.White, 28F, 238, 132, 60, 31, "+");
            SetupKey(this.xLabel68, "xLabel68", keyColor, Color.White, 28F, 302, 132, 60, 32, "\\");
            SetupKey(this.xLabel69, "xLabel69", keyColor, Color.White, 28F, 366, 132, 60, 33, "|");
            SetupKey(this.xLabel70, "xLabel70", keyColor, Color.White, 28F, 430, 132, 60, 34, ";");
            SetupKey(this.xLabel71, "xLabel71", keyColor, Color.White, 28F, 494, 132, 60, 35, "'");
            SetupKey(this.xLabel72, "xLabel72", keyColor, Color.White, 28F, 558, 132, 60, 36, "\"");
            SetupKey(this.xLabel73, "xLabel73", keyColor, Color.White, 28F, 622, 132, 28, 37, null);

            SetupKey(this.xLabel77, "xLabel77", keyColor, Color.White, 28F, 14, 191, 60, 41, ":");
            SetupKey(this.xLabel78, "xLabel78", keyColor, Color.White, 28F, 78, 191, 60, 42, ",");
            SetupKey(this.xLabel79, "xLabel79", keyColor, Color.White, 28F, 142, 191, 60, 43, ".");
            SetupKey(this.xLabel80, "xLabel80", keyColor, Color.White, 28F, 206, 191, 60, 44, "<");
            SetupKey(this.xLabel81, "xLabel81", keyColor, Color.White, 28F, 270, 191, 60, 45, ">");
            SetupKey(this.xLabel82, "xLabel82", keyColor, Color.White, 28F, 334, 191, 60, 46, "/");
            SetupKey(this.xLabel83, "xLabel83", keyColor, Color.White, 28F, 398, 191, 60, 47, "?");
            SetupKey(this.xLabel84, "xLabel84", keyColor, Color.White, 28F, 462, 191, 60, 48, "%");
            SetupKey(this.btn_enter3, "btn_enter3", enterColor, Color.White, 26F, 526, 191, 124, 49, "回车");
            this.btn_enter3.MouseDown += new MouseEventHandler(this.Enter_MouseDown);

            // FrmKeyboardNew
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(188, 188, 188);
            this.ClientSize = new Size(879, 262);
            this.Controls.Add(this.flp_number);
            this.Controls.Add(this.flp_fh);
            this.Controls.Add(this.flp_xx);
            this.Cursor = Cursors.Hand;
            this.Name = "FrmKeyboardNew";
            this.Text = "云POS键盘";
            this.TopMost = true;
            this.flp_xx.ResumeLayout(false);
            this.flp_number.ResumeLayout(false);
            this.flp_fh.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private FlowLayoutPanel flp_xx;
        private XLabel lbl_close1;
        private XLabel btn_en_xx;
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
        private FlowLayoutPanel flp_number;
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
        private FlowLayoutPanel flp_fh;
        private XLabel lbl_close3;
        private XLabel btn_en_fh;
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
        private ToolTip toolTip1;
        private ToolTip toolTip2;
    }
}
