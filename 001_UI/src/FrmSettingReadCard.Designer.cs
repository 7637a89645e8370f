using System.Windows.Forms;
using System.Drawing;

namespace UI
{
    partial class FrmSettingReadCard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label PNL_02_01_06;
        private Utility.XPanel PNL_02_01_07;
        private ComboBox combox_type;
        private Label PNL_02_01_08;
        private Label PNL_02_01_10;
        private Utility.XPanel PNL_02_01_11;
        private ComboBox combox_cardtype;
        private Label PNL_02_01_12;
        private Utility.XPanel PNL_02_01_13;
        private TextBox txt_sq_adderss;
        private Label PNL_02_01_14;
        private Utility.XPanel PNL_02_01_15;
        private ComboBox combox_port;
        private Label PNL_02_01_19;
        private Utility.XPanel PNL_02_01_20;
        private TextBox txt_k_adderss;
        private Label PNL_02_01_17;
        private Utility.XPanel PNL_02_01_18;
        private ComboBox combox_Baud;
        private Label PNL_02_01_23;
        private Utility.XPanel PNL_02_01_24;
        private ComboBox combox_save;
        private Label PNL_02_01_21;
        private Utility.XPanel PNL_02_01_22;
        private TextBox txt_pwd;
        private Label PNL_02_01_47;
        private CheckBox ck_cardendnum;
        private Label PNL_02_01_25;
        private Utility.XPanel PNL_02_01_26;
        private ComboBox combox_readmodel;
        private Label PNL_02_01_27;
        private Utility.XPanel PNL_02_01_28;
        private Label PNL_02_01_29;
        private Utility.XPanel PNL_02_01_30;
        private TextBox txt_lenght;
        private Label lbl;
        private Label PNL_01_01;

        private Panel PNL_TOP;
        private Label btnExit;
        private Label lblTitle;

        private Panel PNL_BOTTOM;
        private Utility.XLabel btnSave;
        private Label PNL_LINE;

        private Panel PNL_01;
        private Panel tabBack;
        private Label btnOff;
        private Label btnOn;
        private Panel PNL_02;
        private FlowLayoutPanel PNL_02_01;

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
            this.PNL_02_01 = new System.Windows.Forms.FlowLayoutPanel();
            this.PNL_02_01_06 = new System.Windows.Forms.Label();
            this.PNL_02_01_07 = new Utility.XPanel();
            this.combox_type = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_08 = new System.Windows.Forms.Label();
            this.PNL_02_01_10 = new System.Windows.Forms.Label();
            this.PNL_02_01_11 = new Utility.XPanel();
            this.combox_cardtype = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_12 = new System.Windows.Forms.Label();
            this.PNL_02_01_13 = new Utility.XPanel();
            this.txt_sq_adderss = new System.Windows.Forms.TextBox();
            this.PNL_02_01_14 = new System.Windows.Forms.Label();
            this.PNL_02_01_15 = new Utility.XPanel();
            this.combox_port = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_19 = new System.Windows.Forms.Label();
            this.PNL_02_01_20 = new Utility.XPanel();
            this.txt_k_adderss = new System.Windows.Forms.TextBox();
            this.PNL_02_01_17 = new System.Windows.Forms.Label();
            this.PNL_02_01_18 = new Utility.XPanel();
            this.combox_Baud = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_23 = new System.Windows.Forms.Label();
            this.PNL_02_01_24 = new Utility.XPanel();
            this.combox_save = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_21 = new System.Windows.Forms.Label();
            this.PNL_02_01_22 = new Utility.XPanel();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.PNL_02_01_47 = new System.Windows.Forms.Label();
            this.ck_cardendnum = new System.Windows.Forms.CheckBox();
            this.PNL_02_01_25 = new System.Windows.Forms.Label();
            this.PNL_02_01_26 = new Utility.XPanel();
            this.combox_readmodel = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_27 = new System.Windows.Forms.Label();
            this.PNL_02_01_28 = new Utility.XPanel();
            this.PNL_02_01_29 = new System.Windows.Forms.Label();
            this.PNL_02_01_30 = new Utility.XPanel();
            this.txt_lenght = new System.Windows.Forms.TextBox();
            this.lbl = new System.Windows.Forms.Label();
            this.PNL_01_01 = new System.Windows.Forms.Label();
            this.PNL_TOP = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.PNL_BOTTOM = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.PNL_LINE = new System.Windows.Forms.Label();
            this.PNL_01 = new System.Windows.Forms.Panel();
            this.tabBack = new System.Windows.Forms.Panel();
            this.btnOff = new System.Windows.Forms.Label();
            this.btnOn = new System.Windows.Forms.Label();
            this.PNL_02 = new System.Windows.Forms.Panel();
            this.PNL_02_01.SuspendLayout();
            this.PNL_02_01_07.SuspendLayout();
            this.PNL_02_01_11.SuspendLayout();
            this.PNL_02_01_13.SuspendLayout();
            this.PNL_02_01_15.SuspendLayout();
            this.PNL_02_01_20.SuspendLayout();
            this.PNL_02_01_18.SuspendLayout();
            this.PNL_02_01_24.SuspendLayout();
            this.PNL_02_01_22.SuspendLayout();
            this.PNL_02_01_26.SuspendLayout();
            this.PNL_02_01_30.SuspendLayout();
            this.PNL_TOP.SuspendLayout();
            this.PNL_BOTTOM.SuspendLayout();
            this.PNL_01.SuspendLayout();
            this.tabBack.SuspendLayout();
            this.PNL_02.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_02_01
            // 
            this.PNL_02_01.Controls.Add(this.PNL_02_01_06);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_07);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_08);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_10);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_11);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_12);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_13);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_14);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_15);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_19);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_20);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_17);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_18);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_23);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_24);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_21);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_22);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_47);
            this.PNL_02_01.Controls.Add(this.ck_cardendnum);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_25);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_26);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_27);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_28);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_29);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_30);
            this.PNL_02_01.Controls.Add(this.lbl);
            this.PNL_02_01.Location = new System.Drawing.Point(30, 10);
            this.PNL_02_01.Name = "PNL_02_01";
            this.PNL_02_01.Size = new System.Drawing.Size(811, 535);
            this.PNL_02_01.TabIndex = 6;
            // 
            // PNL_02_01_06
            // 
            this.PNL_02_01_06.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_06.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_06.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_06.Location = new System.Drawing.Point(3, 3);
            this.PNL_02_01_06.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_06.Name = "PNL_02_01_06";
            this.PNL_02_01_06.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_06.TabIndex = 0;
            this.PNL_02_01_06.Text = "读卡器类型";
            this.PNL_02_01_06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_07
            // 
            this.PNL_02_01_07._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_07._Border = 1;
            this.PNL_02_01_07._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_07._Radius = 1;
            this.PNL_02_01_07.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_07.Controls.Add(this.combox_type);
            this.PNL_02_01_07.Location = new System.Drawing.Point(104, 3);
            this.PNL_02_01_07.Name = "PNL_02_01_07";
            this.PNL_02_01_07.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_07.TabIndex = 6;
            // 
            // combox_type
            // 
            this.combox_type.BackColor = System.Drawing.Color.White;
            this.combox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_type.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_type.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_type.FormattingEnabled = true;
            this.combox_type.Location = new System.Drawing.Point(3, 6);
            this.combox_type.Name = "combox_type";
            this.combox_type.Size = new System.Drawing.Size(265, 28);
            this.combox_type.TabIndex = 1;
            // 
            // PNL_02_01_08
            // 
            this.PNL_02_01_08.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_08.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_08.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_08.Location = new System.Drawing.Point(381, 3);
            this.PNL_02_01_08.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_08.Name = "PNL_02_01_08";
            this.PNL_02_01_08.Size = new System.Drawing.Size(372, 40);
            this.PNL_02_01_08.TabIndex = 4;
            this.PNL_02_01_08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_10
            // 
            this.PNL_02_01_10.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_10.Location = new System.Drawing.Point(3, 49);
            this.PNL_02_01_10.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_10.Name = "PNL_02_01_10";
            this.PNL_02_01_10.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_10.TabIndex = 0;
            this.PNL_02_01_10.Text = "卡类型";
            this.PNL_02_01_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_11
            // 
            this.PNL_02_01_11._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_11._Border = 1;
            this.PNL_02_01_11._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_11._Radius = 1;
            this.PNL_02_01_11.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_11.Controls.Add(this.combox_cardtype);
            this.PNL_02_01_11.Location = new System.Drawing.Point(104, 49);
            this.PNL_02_01_11.Name = "PNL_02_01_11";
            this.PNL_02_01_11.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_11.TabIndex = 6;
            // 
            // combox_cardtype
            // 
            this.combox_cardtype.BackColor = System.Drawing.Color.White;
            this.combox_cardtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_cardtype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_cardtype.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_cardtype.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_cardtype.FormattingEnabled = true;
            this.combox_cardtype.Location = new System.Drawing.Point(3, 6);
            this.combox_cardtype.Name = "combox_cardtype";
            this.combox_cardtype.Size = new System.Drawing.Size(265, 28);
            this.combox_cardtype.TabIndex = 1;
            // 
            // PNL_02_01_12
            // 
            this.PNL_02_01_12.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_12.Location = new System.Drawing.Point(381, 49);
            this.PNL_02_01_12.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_12.Name = "PNL_02_01_12";
            this.PNL_02_01_12.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_12.TabIndex = 4;
            this.PNL_02_01_12.Text = "扇区地址";
            this.PNL_02_01_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_13
            // 
            this.PNL_02_01_13._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_13._Border = 1;
            this.PNL_02_01_13._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_13._Radius = 1;
            this.PNL_02_01_13.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_13.Controls.Add(this.txt_sq_adderss);
            this.PNL_02_01_13.Location = new System.Drawing.Point(482, 49);
            this.PNL_02_01_13.Name = "PNL_02_01_13";
            this.PNL_02_01_13.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_13.TabIndex = 6;
            // 
            // txt_sq_adderss
            // 
            this.txt_sq_adderss.BackColor = System.Drawing.Color.White;
            this.txt_sq_adderss.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_sq_adderss.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_sq_adderss.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_sq_adderss.Location = new System.Drawing.Point(9, 9);
            this.txt_sq_adderss.Name = "txt_sq_adderss";
            this.txt_sq_adderss.Size = new System.Drawing.Size(252, 22);
            this.txt_sq_adderss.TabIndex = 1;
            this.txt_sq_adderss.Text = "2";
            // 
            // PNL_02_01_14
            // 
            this.PNL_02_01_14.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_14.Location = new System.Drawing.Point(3, 95);
            this.PNL_02_01_14.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_14.Name = "PNL_02_01_14";
            this.PNL_02_01_14.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_14.TabIndex = 0;
            this.PNL_02_01_14.Text = "端口";
            this.PNL_02_01_14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_15
            // 
            this.PNL_02_01_15._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_15._Border = 1;
            this.PNL_02_01_15._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_15._Radius = 1;
            this.PNL_02_01_15.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_15.Controls.Add(this.combox_port);
            this.PNL_02_01_15.Location = new System.Drawing.Point(104, 95);
            this.PNL_02_01_15.Name = "PNL_02_01_15";
            this.PNL_02_01_15.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_15.TabIndex = 6;
            // 
            // combox_port
            // 
            this.combox_port.BackColor = System.Drawing.Color.White;
            this.combox_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_port.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_port.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_port.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_port.FormattingEnabled = true;
            this.combox_port.Location = new System.Drawing.Point(3, 6);
            this.combox_port.Name = "combox_port";
            this.combox_port.Size = new System.Drawing.Size(265, 28);
            this.combox_port.TabIndex = 2;
            // 
            // PNL_02_01_19
            // 
            this.PNL_02_01_19.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_19.Location = new System.Drawing.Point(381, 95);
            this.PNL_02_01_19.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_19.Name = "PNL_02_01_19";
            this.PNL_02_01_19.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_19.TabIndex = 4;
            this.PNL_02_01_19.Text = "块地址";
            this.PNL_02_01_19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_20
            // 
            this.PNL_02_01_20._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_20._Border = 1;
            this.PNL_02_01_20._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_20._Radius = 1;
            this.PNL_02_01_20.Controls.Add(this.txt_k_adderss);
            this.PNL_02_01_20.Location = new System.Drawing.Point(482, 95);
            this.PNL_02_01_20.Name = "PNL_02_01_20";
            this.PNL_02_01_20.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_20.TabIndex = 5;
            // 
            // txt_k_adderss
            // 
            this.txt_k_adderss.BackColor = System.Drawing.Color.White;
            this.txt_k_adderss.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_k_adderss.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_k_adderss.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_k_adderss.Location = new System.Drawing.Point(9, 9);
            this.txt_k_adderss.Name = "txt_k_adderss";
            this.txt_k_adderss.Size = new System.Drawing.Size(252, 22);
            this.txt_k_adderss.TabIndex = 0;
            this.txt_k_adderss.Text = "1";
            // 
            // PNL_02_01_17
            // 
            this.PNL_02_01_17.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_17.Location = new System.Drawing.Point(3, 141);
            this.PNL_02_01_17.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_17.Name = "PNL_02_01_17";
            this.PNL_02_01_17.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_17.TabIndex = 0;
            this.PNL_02_01_17.Text = "波特率";
            this.PNL_02_01_17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_18
            // 
            this.PNL_02_01_18._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_18._Border = 1;
            this.PNL_02_01_18._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_18._Radius = 1;
            this.PNL_02_01_18.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_18.Controls.Add(this.combox_Baud);
            this.PNL_02_01_18.Location = new System.Drawing.Point(104, 141);
            this.PNL_02_01_18.Name = "PNL_02_01_18";
            this.PNL_02_01_18.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_18.TabIndex = 6;
            // 
            // combox_Baud
            // 
            this.combox_Baud.BackColor = System.Drawing.Color.White;
            this.combox_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_Baud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_Baud.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_Baud.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_Baud.FormattingEnabled = true;
            this.combox_Baud.Location = new System.Drawing.Point(3, 6);
            this.combox_Baud.Name = "combox_Baud";
            this.combox_Baud.Size = new System.Drawing.Size(265, 28);
            this.combox_Baud.TabIndex = 3;
            // 
            // PNL_02_01_23
            // 
            this.PNL_02_01_23.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_23.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_23.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_23.Location = new System.Drawing.Point(381, 141);
            this.PNL_02_01_23.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_23.Name = "PNL_02_01_23";
            this.PNL_02_01_23.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_23.TabIndex = 4;
            this.PNL_02_01_23.Text = "数据存储";
            this.PNL_02_01_23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_24
            // 
            this.PNL_02_01_24._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_24._Border = 1;
            this.PNL_02_01_24._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_24._Radius = 1;
            this.PNL_02_01_24.Controls.Add(this.combox_save);
            this.PNL_02_01_24.Location = new System.Drawing.Point(482, 141);
            this.PNL_02_01_24.Name = "PNL_02_01_24";
            this.PNL_02_01_24.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_24.TabIndex = 5;
            // 
            // combox_save
            // 
            this.combox_save.BackColor = System.Drawing.Color.White;
            this.combox_save.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_save.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_save.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_save.FormattingEnabled = true;
            this.combox_save.Location = new System.Drawing.Point(3, 6);
            this.combox_save.Name = "combox_save";
            this.combox_save.Size = new System.Drawing.Size(265, 28);
            this.combox_save.TabIndex = 2;
            // 
            // PNL_02_01_21
            // 
            this.PNL_02_01_21.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_21.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_21.Location = new System.Drawing.Point(3, 187);
            this.PNL_02_01_21.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_21.Name = "PNL_02_01_21";
            this.PNL_02_01_21.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_21.TabIndex = 0;
            this.PNL_02_01_21.Text = "密码";
            this.PNL_02_01_21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_22
            // 
            this.PNL_02_01_22._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_22._Border = 1;
            this.PNL_02_01_22._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_22._Radius = 1;
            this.PNL_02_01_22.Controls.Add(this.txt_pwd);
            this.PNL_02_01_22.Location = new System.Drawing.Point(104, 187);
            this.PNL_02_01_22.Name = "PNL_02_01_22";
            this.PNL_02_01_22.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_22.TabIndex = 5;
            // 
            // txt_pwd
            // 
            this.txt_pwd.BackColor = System.Drawing.Color.White;
            this.txt_pwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_pwd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_pwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_pwd.Location = new System.Drawing.Point(9, 9);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Size = new System.Drawing.Size(252, 22);
            this.txt_pwd.TabIndex = 1;
            // 
            // PNL_02_01_47
            // 
            this.PNL_02_01_47.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_47.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_47.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_47.Location = new System.Drawing.Point(381, 187);
            this.PNL_02_01_47.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_47.Name = "PNL_02_01_47";
            this.PNL_02_01_47.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_47.TabIndex = 0;
            this.PNL_02_01_47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ck_cardendnum
            // 
            this.ck_cardendnum.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_cardendnum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_cardendnum.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_cardendnum.FlatAppearance.BorderSize = 0;
            this.ck_cardendnum.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_cardendnum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_cardendnum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_cardendnum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_cardendnum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_cardendnum.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_cardendnum.Image = global::UI.Properties.Resources.check_off;
            this.ck_cardendnum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_cardendnum.Location = new System.Drawing.Point(482, 187);
            this.ck_cardendnum.Name = "ck_cardendnum";
            this.ck_cardendnum.Padding = new System.Windows.Forms.Padding(2);
            this.ck_cardendnum.Size = new System.Drawing.Size(271, 40);
            this.ck_cardendnum.TabIndex = 7;
            this.ck_cardendnum.Text = "卡后面必须为数字";
            this.ck_cardendnum.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_cardendnum.UseVisualStyleBackColor = true;
            this.ck_cardendnum.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // PNL_02_01_25
            // 
            this.PNL_02_01_25.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_25.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_25.Location = new System.Drawing.Point(3, 233);
            this.PNL_02_01_25.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_25.Name = "PNL_02_01_25";
            this.PNL_02_01_25.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_25.TabIndex = 0;
            this.PNL_02_01_25.Text = "读卡模式";
            this.PNL_02_01_25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_26
            // 
            this.PNL_02_01_26._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_26._Border = 1;
            this.PNL_02_01_26._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_26._Radius = 1;
            this.PNL_02_01_26.Controls.Add(this.combox_readmodel);
            this.PNL_02_01_26.Location = new System.Drawing.Point(104, 233);
            this.PNL_02_01_26.Name = "PNL_02_01_26";
            this.PNL_02_01_26.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_26.TabIndex = 5;
            // 
            // combox_readmodel
            // 
            this.combox_readmodel.BackColor = System.Drawing.Color.White;
            this.combox_readmodel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_readmodel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_readmodel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.combox_readmodel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combox_readmodel.FormattingEnabled = true;
            this.combox_readmodel.Location = new System.Drawing.Point(3, 6);
            this.combox_readmodel.Name = "combox_readmodel";
            this.combox_readmodel.Size = new System.Drawing.Size(265, 28);
            this.combox_readmodel.TabIndex = 4;
            // 
            // PNL_02_01_27
            // 
            this.PNL_02_01_27.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_27.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_27.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_27.Location = new System.Drawing.Point(381, 233);
            this.PNL_02_01_27.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_27.Name = "PNL_02_01_27";
            this.PNL_02_01_27.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_27.TabIndex = 4;
            this.PNL_02_01_27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PNL_02_01_27.Visible = false;
            // 
            // PNL_02_01_28
            // 
            this.PNL_02_01_28._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_28._Border = 1;
            this.PNL_02_01_28._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_28._Radius = 1;
            this.PNL_02_01_28.Location = new System.Drawing.Point(482, 233);
            this.PNL_02_01_28.Name = "PNL_02_01_28";
            this.PNL_02_01_28.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_28.TabIndex = 5;
            this.PNL_02_01_28.Visible = false;
            // 
            // PNL_02_01_29
            // 
            this.PNL_02_01_29.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_29.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_29.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_29.Location = new System.Drawing.Point(3, 279);
            this.PNL_02_01_29.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_29.Name = "PNL_02_01_29";
            this.PNL_02_01_29.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_29.TabIndex = 0;
            this.PNL_02_01_29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PNL_02_01_29.Visible = false;
            // 
            // PNL_02_01_30
            // 
            this.PNL_02_01_30._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_30._Border = 1;
            this.PNL_02_01_30._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_30._Radius = 1;
            this.PNL_02_01_30.Controls.Add(this.txt_lenght);
            this.PNL_02_01_30.Location = new System.Drawing.Point(104, 279);
            this.PNL_02_01_30.Name = "PNL_02_01_30";
            this.PNL_02_01_30.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_30.TabIndex = 5;
            this.PNL_02_01_30.Visible = false;
            // 
            // txt_lenght
            // 
            this.txt_lenght.BackColor = System.Drawing.Color.White;
            this.txt_lenght.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_lenght.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_lenght.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_lenght.Location = new System.Drawing.Point(9, 9);
            this.txt_lenght.Name = "txt_lenght";
            this.txt_lenght.Size = new System.Drawing.Size(252, 22);
            this.txt_lenght.TabIndex = 1;
            // 
            // lbl
            // 
            this.lbl.BackColor = System.Drawing.Color.White;
            this.lbl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl.Location = new System.Drawing.Point(381, 279);
            this.lbl.Margin = new System.Windows.Forms.Padding(3);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(372, 40);
            this.lbl.TabIndex = 0;
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_01_01
            // 
            this.PNL_01_01.BackColor = System.Drawing.Color.White;
            this.PNL_01_01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_01_01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_01_01.Location = new System.Drawing.Point(33, 23);
            this.PNL_01_01.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_01_01.Name = "PNL_01_01";
            this.PNL_01_01.Size = new System.Drawing.Size(95, 40);
            this.PNL_01_01.TabIndex = 0;
            this.PNL_01_01.Text = "连接读卡器";
            this.PNL_01_01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_TOP
            // 
            this.PNL_TOP.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNL_TOP.Controls.Add(this.btnExit);
            this.PNL_TOP.Controls.Add(this.lblTitle);
            this.PNL_TOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_TOP.Location = new System.Drawing.Point(0, 0);
            this.PNL_TOP.Name = "PNL_TOP";
            this.PNL_TOP.Size = new System.Drawing.Size(954, 50);
            this.PNL_TOP.TabIndex = 7;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "卡读写器";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_BOTTOM
            // 
            this.PNL_BOTTOM.BackColor = System.Drawing.Color.White;
            this.PNL_BOTTOM.Controls.Add(this.btnSave);
            this.PNL_BOTTOM.Controls.Add(this.PNL_LINE);
            this.PNL_BOTTOM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_BOTTOM.Location = new System.Drawing.Point(0, 664);
            this.PNL_BOTTOM.Name = "PNL_BOTTOM";
            this.PNL_BOTTOM.Size = new System.Drawing.Size(954, 59);
            this.PNL_BOTTOM.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(26, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // PNL_LINE
            // 
            this.PNL_LINE.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.PNL_LINE.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_LINE.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_LINE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_LINE.Location = new System.Drawing.Point(0, 0);
            this.PNL_LINE.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_LINE.Name = "PNL_LINE";
            this.PNL_LINE.Size = new System.Drawing.Size(954, 1);
            this.PNL_LINE.TabIndex = 0;
            // 
            // PNL_01
            // 
            this.PNL_01.Controls.Add(this.tabBack);
            this.PNL_01.Controls.Add(this.PNL_01_01);
            this.PNL_01.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_01.Location = new System.Drawing.Point(0, 50);
            this.PNL_01.Name = "PNL_01";
            this.PNL_01.Size = new System.Drawing.Size(954, 63);
            this.PNL_01.TabIndex = 9;
            // 
            // tabBack
            // 
            this.tabBack.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.tabBack.Controls.Add(this.btnOff);
            this.tabBack.Controls.Add(this.btnOn);
            this.tabBack.Location = new System.Drawing.Point(143, 22);
            this.tabBack.Name = "tabBack";
            this.tabBack.Size = new System.Drawing.Size(190, 40);
            this.tabBack.TabIndex = 8;
            // 
            // btnOff
            // 
            this.btnOff.BackColor = System.Drawing.Color.White;
            this.btnOff.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOff.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btnOff.Location = new System.Drawing.Point(96, 1);
            this.btnOff.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(93, 38);
            this.btnOff.TabIndex = 0;
            this.btnOff.Text = "否";
            this.btnOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOff.Click += new System.EventHandler(this.TabType_Click);
            // 
            // btnOn
            // 
            this.btnOn.BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnOn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOn.ForeColor = System.Drawing.Color.White;
            this.btnOn.Location = new System.Drawing.Point(1, 1);
            this.btnOn.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new System.Drawing.Size(93, 38);
            this.btnOn.TabIndex = 0;
            this.btnOn.Text = "是";
            this.btnOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOn.Click += new System.EventHandler(this.TabType_Click);
            // 
            // PNL_02
            // 
            this.PNL_02.Controls.Add(this.PNL_02_01);
            this.PNL_02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_02.Location = new System.Drawing.Point(0, 113);
            this.PNL_02.Name = "PNL_02";
            this.PNL_02.Size = new System.Drawing.Size(954, 551);
            this.PNL_02.TabIndex = 3;
            // 
            // FrmSettingReadCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.PNL_02);
            this.Controls.Add(this.PNL_01);
            this.Controls.Add(this.PNL_BOTTOM);
            this.Controls.Add(this.PNL_TOP);
            this.Name = "FrmSettingReadCard";
            this.Text = "卡读写器";
            this.Load += new System.EventHandler(this.FrmElectronicScale_Load);
            this.PNL_02_01.ResumeLayout(false);
            this.PNL_02_01_07.ResumeLayout(false);
            this.PNL_02_01_11.ResumeLayout(false);
            this.PNL_02_01_13.ResumeLayout(false);
            this.PNL_02_01_13.PerformLayout();
            this.PNL_02_01_15.ResumeLayout(false);
            this.PNL_02_01_20.ResumeLayout(false);
            this.PNL_02_01_20.PerformLayout();
            this.PNL_02_01_18.ResumeLayout(false);
            this.PNL_02_01_24.ResumeLayout(false);
            this.PNL_02_01_22.ResumeLayout(false);
            this.PNL_02_01_22.PerformLayout();
            this.PNL_02_01_26.ResumeLayout(false);
            this.PNL_02_01_30.ResumeLayout(false);
            this.PNL_02_01_30.PerformLayout();
            this.PNL_TOP.ResumeLayout(false);
            this.PNL_BOTTOM.ResumeLayout(false);
            this.PNL_01.ResumeLayout(false);
            this.tabBack.ResumeLayout(false);
            this.PNL_02.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
