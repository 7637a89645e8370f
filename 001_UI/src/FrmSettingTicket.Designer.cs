using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Printing;
using System.Windows.Forms;
using Model;
using Utility;
using BLL;
using Label = System.Windows.Forms.Label;



namespace UI
{
    partial class FrmSettingTicket
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string templateId = "100";
        private string templateName = "结账单模板".Tolang();
        private int templateType = 1;
        private int type_online = 7;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettingTicket));
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.flp_jzd = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel3 = new Utility.XPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.xPanel7 = new Utility.XPanel();
            this.printStyle = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.xPanel4 = new Utility.XPanel();
            this.cb_font = new System.Windows.Forms.ComboBox();
            this.printPort = new System.Windows.Forms.TextBox();
            this.lbl_title_protORfont = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.xPanel10 = new Utility.XPanel();
            this.printName = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.xPanel8 = new Utility.XPanel();
            this.printParam = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cb_printsize_80 = new System.Windows.Forms.CheckBox();
            this.xPanel6 = new Utility.XPanel();
            this.cb_printsize_58 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xPanel1 = new Utility.XPanel();
            this.xPanel11 = new Utility.XPanel();
            this.txt_printCount = new System.Windows.Forms.TextBox();
            this.btn_printnum_up = new System.Windows.Forms.Label();
            this.btn_printnum_down = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.xPanel5 = new Utility.XPanel();
            this.xPanel17 = new Utility.XPanel();
            this.txt_heade_mptyrow = new System.Windows.Forms.TextBox();
            this.btn__heade_mptyrow_up = new System.Windows.Forms.Label();
            this.btn__heade_mptyrow_down = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.xPanel9 = new Utility.XPanel();
            this.xPanel18 = new Utility.XPanel();
            this.txt_printtime = new System.Windows.Forms.TextBox();
            this.btn_printtime_up = new System.Windows.Forms.Label();
            this.btn_printtime_down = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_tongbu = new Utility.XLabel();
            this.xPanel12 = new Utility.XPanel();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_lang = new System.Windows.Forms.Panel();
            this.xPanel20 = new Utility.XPanel();
            this.com_lang = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.xPanel13 = new Utility.XPanel();
            this.btn_delete = new Utility.XLabel();
            this.lbl_customtemplate = new Utility.XLabel();
            this.xPanel14 = new Utility.XPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.xPanel15 = new Utility.XPanel();
            this.txt_title = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.xPanel16 = new Utility.XPanel();
            this.txt_foot = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTab1 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnTab_yjd = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.btnPrintTest = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.xPanel19 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.right = new System.Windows.Forms.Panel();
            this.pictureBox_editmodel = new System.Windows.Forms.PictureBox();
            this.btnReflesh = new System.Windows.Forms.PictureBox();
            this.canvaspanel = new System.Windows.Forms.Panel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.header = new System.Windows.Forms.Panel();
            this.btnReturn = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.flp_jzd.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.panel12.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.panel14.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.panel13.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel11.SuspendLayout();
            this.panel4.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel17.SuspendLayout();
            this.panel5.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.xPanel18.SuspendLayout();
            this.panel6.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.panel_lang.SuspendLayout();
            this.xPanel20.SuspendLayout();
            this.xPanel13.SuspendLayout();
            this.xPanel14.SuspendLayout();
            this.panel8.SuspendLayout();
            this.xPanel15.SuspendLayout();
            this.panel9.SuspendLayout();
            this.xPanel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.footer.SuspendLayout();
            this.panel18.SuspendLayout();
            this.xPanel19.SuspendLayout();
            this.right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_editmodel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).BeginInit();
            this.canvaspanel.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel15
            // 
            this.panel15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel15.AutoScroll = true;
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Controls.Add(this.right);
            this.panel15.Location = new System.Drawing.Point(6, 50);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(1256, 609);
            this.panel15.TabIndex = 10;
            // 
            // panel16
            // 
            this.panel16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel16.Controls.Add(this.flp_jzd);
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Controls.Add(this.footer);
            this.panel16.Location = new System.Drawing.Point(12, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(921, 597);
            this.panel16.TabIndex = 1;
            // 
            // flp_jzd
            // 
            this.flp_jzd.AutoScroll = true;
            this.flp_jzd.BackColor = System.Drawing.Color.White;
            this.flp_jzd.Controls.Add(this.xPanel3);
            this.flp_jzd.Controls.Add(this.panel12);
            this.flp_jzd.Controls.Add(this.panel11);
            this.flp_jzd.Controls.Add(this.panel14);
            this.flp_jzd.Controls.Add(this.panel13);
            this.flp_jzd.Controls.Add(this.xPanel2);
            this.flp_jzd.Controls.Add(this.panel2);
            this.flp_jzd.Controls.Add(this.panel3);
            this.flp_jzd.Controls.Add(this.panel4);
            this.flp_jzd.Controls.Add(this.panel5);
            this.flp_jzd.Controls.Add(this.panel6);
            this.flp_jzd.Controls.Add(this.xPanel13);
            this.flp_jzd.Controls.Add(this.xPanel14);
            this.flp_jzd.Controls.Add(this.panel8);
            this.flp_jzd.Controls.Add(this.panel9);
            this.flp_jzd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_jzd.Location = new System.Drawing.Point(0, 47);
            this.flp_jzd.Name = "flp_jzd";
            this.flp_jzd.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.flp_jzd.Size = new System.Drawing.Size(921, 493);
            this.flp_jzd.TabIndex = 9;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 0;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel3._Radius = 1;
            this.xPanel3.Controls.Add(this.panel10);
            this.xPanel3.Controls.Add(this.label9);
            this.xPanel3.Location = new System.Drawing.Point(13, 13);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(872, 40);
            this.xPanel3.TabIndex = 37;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel10.Location = new System.Drawing.Point(6, 9);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(6, 22);
            this.panel10.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.label9.Location = new System.Drawing.Point(18, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 22);
            this.label9.TabIndex = 8;
            this.label9.Text = "打印设置";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.xPanel7);
            this.panel12.Controls.Add(this.label13);
            this.panel12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel12.Location = new System.Drawing.Point(20, 66);
            this.panel12.Margin = new System.Windows.Forms.Padding(10);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(436, 40);
            this.panel12.TabIndex = 39;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel7._Radius = 1;
            this.xPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xPanel7.Controls.Add(this.printStyle);
            this.xPanel7.Location = new System.Drawing.Point(86, 0);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(303, 40);
            this.xPanel7.TabIndex = 7;
            // 
            // printStyle
            // 
            this.printStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printStyle.FormattingEnabled = true;
            this.printStyle.Location = new System.Drawing.Point(5, 7);
            this.printStyle.Name = "printStyle";
            this.printStyle.Size = new System.Drawing.Size(292, 28);
            this.printStyle.TabIndex = 2;
            this.printStyle.SelectedIndexChanged += new System.EventHandler(this.printStyle_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 40);
            this.label13.TabIndex = 0;
            this.label13.Text = "打印方式:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.xPanel4);
            this.panel11.Controls.Add(this.lbl_title_protORfont);
            this.panel11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel11.Location = new System.Drawing.Point(476, 66);
            this.panel11.Margin = new System.Windows.Forms.Padding(10);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(409, 40);
            this.panel11.TabIndex = 38;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel4._Radius = 1;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Controls.Add(this.cb_font);
            this.xPanel4.Controls.Add(this.printPort);
            this.xPanel4.Location = new System.Drawing.Point(86, 0);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(323, 40);
            this.xPanel4.TabIndex = 7;
            // 
            // cb_font
            // 
            this.cb_font.AccessibleName = "nolang";
            this.cb_font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_font.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_font.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_font.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_font.FormattingEnabled = true;
            this.cb_font.Location = new System.Drawing.Point(14, 6);
            this.cb_font.Name = "cb_font";
            this.cb_font.Size = new System.Drawing.Size(293, 28);
            this.cb_font.TabIndex = 4;
            this.cb_font.Visible = false;
            this.cb_font.SelectedIndexChanged += new System.EventHandler(this.cb_font_SelectedIndexChanged);
            // 
            // printPort
            // 
            this.printPort.BackColor = System.Drawing.Color.White;
            this.printPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printPort.Location = new System.Drawing.Point(14, 11);
            this.printPort.Name = "printPort";
            this.printPort.ReadOnly = true;
            this.printPort.Size = new System.Drawing.Size(297, 19);
            this.printPort.TabIndex = 3;
            // 
            // lbl_title_protORfont
            // 
            this.lbl_title_protORfont.BackColor = System.Drawing.Color.White;
            this.lbl_title_protORfont.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_protORfont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title_protORfont.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_protORfont.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_protORfont.Name = "lbl_title_protORfont";
            this.lbl_title_protORfont.Size = new System.Drawing.Size(85, 40);
            this.lbl_title_protORfont.TabIndex = 0;
            this.lbl_title_protORfont.Text = "端口:";
            this.lbl_title_protORfont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.xPanel10);
            this.panel14.Controls.Add(this.label15);
            this.panel14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel14.Location = new System.Drawing.Point(20, 126);
            this.panel14.Margin = new System.Windows.Forms.Padding(10);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(436, 40);
            this.panel14.TabIndex = 41;
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel10._Radius = 1;
            this.xPanel10.BackColor = System.Drawing.Color.Transparent;
            this.xPanel10.Controls.Add(this.printName);
            this.xPanel10.Location = new System.Drawing.Point(86, 0);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.Size = new System.Drawing.Size(303, 40);
            this.xPanel10.TabIndex = 7;
            // 
            // printName
            // 
            this.printName.AccessibleName = "nolang";
            this.printName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printName.FormattingEnabled = true;
            this.printName.Location = new System.Drawing.Point(5, 7);
            this.printName.Name = "printName";
            this.printName.Size = new System.Drawing.Size(292, 28);
            this.printName.TabIndex = 2;
            this.printName.SelectedIndexChanged += new System.EventHandler(this.PrintName_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label15.Location = new System.Drawing.Point(12, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 40);
            this.label15.TabIndex = 0;
            this.label15.Text = "打印机:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.xPanel8);
            this.panel13.Controls.Add(this.label14);
            this.panel13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel13.Location = new System.Drawing.Point(476, 126);
            this.panel13.Margin = new System.Windows.Forms.Padding(10);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(409, 40);
            this.panel13.TabIndex = 40;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel8._Radius = 1;
            this.xPanel8.BackColor = System.Drawing.Color.Transparent;
            this.xPanel8.Controls.Add(this.printParam);
            this.xPanel8.Location = new System.Drawing.Point(86, 0);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(323, 40);
            this.xPanel8.TabIndex = 7;
            // 
            // printParam
            // 
            this.printParam.BackColor = System.Drawing.Color.White;
            this.printParam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printParam.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printParam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printParam.Location = new System.Drawing.Point(14, 11);
            this.printParam.Name = "printParam";
            this.printParam.Size = new System.Drawing.Size(297, 19);
            this.printParam.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 40);
            this.label14.TabIndex = 0;
            this.label14.Text = "参数:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel2._Radius = 1;
            this.xPanel2.Controls.Add(this.panel1);
            this.xPanel2.Controls.Add(this.label2);
            this.xPanel2.Location = new System.Drawing.Point(13, 179);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(872, 40);
            this.xPanel2.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel1.Location = new System.Drawing.Point(6, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(6, 22);
            this.panel1.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.label2.Location = new System.Drawing.Point(18, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 22);
            this.label2.TabIndex = 8;
            this.label2.Text = "小票设置";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cb_printsize_80);
            this.panel2.Controls.Add(this.xPanel6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel2.Location = new System.Drawing.Point(20, 232);
            this.panel2.Margin = new System.Windows.Forms.Padding(10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(436, 40);
            this.panel2.TabIndex = 16;
            // 
            // cb_printsize_80
            // 
            this.cb_printsize_80.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printsize_80.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printsize_80.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatAppearance.BorderSize = 0;
            this.cb_printsize_80.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printsize_80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printsize_80.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printsize_80.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printsize_80.Image = ((System.Drawing.Image)(resources.GetObject("cb_printsize_80.Image")));
            this.cb_printsize_80.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printsize_80.Location = new System.Drawing.Point(241, 1);
            this.cb_printsize_80.Name = "cb_printsize_80";
            this.cb_printsize_80.Size = new System.Drawing.Size(120, 38);
            this.cb_printsize_80.TabIndex = 15;
            this.cb_printsize_80.Text = "80MM";
            this.cb_printsize_80.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printsize_80.UseVisualStyleBackColor = true;
            this.cb_printsize_80.Click += new System.EventHandler(this.cb_print_size_Click);
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 0;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel6._Radius = 1;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Controls.Add(this.cb_printsize_58);
            this.xPanel6.Location = new System.Drawing.Point(86, 0);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(350, 40);
            this.xPanel6.TabIndex = 7;
            // 
            // cb_printsize_58
            // 
            this.cb_printsize_58.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_printsize_58.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cb_printsize_58.Checked = true;
            this.cb_printsize_58.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_printsize_58.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatAppearance.BorderSize = 0;
            this.cb_printsize_58.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cb_printsize_58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printsize_58.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printsize_58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_printsize_58.Image = global::UI.Properties.Resources.btn_radio_on;
            this.cb_printsize_58.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_printsize_58.Location = new System.Drawing.Point(5, 1);
            this.cb_printsize_58.Name = "cb_printsize_58";
            this.cb_printsize_58.Size = new System.Drawing.Size(120, 38);
            this.cb_printsize_58.TabIndex = 14;
            this.cb_printsize_58.Text = "58MM";
            this.cb_printsize_58.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_printsize_58.UseVisualStyleBackColor = true;
            this.cb_printsize_58.Click += new System.EventHandler(this.cb_print_size_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 40);
            this.label7.TabIndex = 0;
            this.label7.Text = "小票宽度:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xPanel1);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel3.Location = new System.Drawing.Point(476, 232);
            this.panel3.Margin = new System.Windows.Forms.Padding(10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(409, 40);
            this.panel3.TabIndex = 17;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel1._Radius = 1;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.xPanel11);
            this.xPanel1.Location = new System.Drawing.Point(103, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(306, 40);
            this.xPanel1.TabIndex = 7;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel11._Radius = 5;
            this.xPanel11.Controls.Add(this.txt_printCount);
            this.xPanel11.Controls.Add(this.btn_printnum_up);
            this.xPanel11.Controls.Add(this.btn_printnum_down);
            this.xPanel11.Controls.Add(this.label16);
            this.xPanel11.Controls.Add(this.label17);
            this.xPanel11.Location = new System.Drawing.Point(0, 0);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.Size = new System.Drawing.Size(152, 40);
            this.xPanel11.TabIndex = 22;
            // 
            // txt_printCount
            // 
            this.txt_printCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_printCount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_printCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.txt_printCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_printCount.Location = new System.Drawing.Point(50, 9);
            this.txt_printCount.Name = "txt_printCount";
            this.txt_printCount.Size = new System.Drawing.Size(54, 22);
            this.txt_printCount.TabIndex = 13;
            this.txt_printCount.Text = "1";
            this.txt_printCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_printnum_up
            // 
            this.btn_printnum_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_printnum_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printnum_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_printnum_up.Location = new System.Drawing.Point(111, 1);
            this.btn_printnum_up.Name = "btn_printnum_up";
            this.btn_printnum_up.Size = new System.Drawing.Size(40, 38);
            this.btn_printnum_up.TabIndex = 12;
            this.btn_printnum_up.Click += new System.EventHandler(this.btn_printnum_Click);
            // 
            // btn_printnum_down
            // 
            this.btn_printnum_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_printnum_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printnum_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_printnum_down.Location = new System.Drawing.Point(2, 1);
            this.btn_printnum_down.Name = "btn_printnum_down";
            this.btn_printnum_down.Size = new System.Drawing.Size(40, 38);
            this.btn_printnum_down.TabIndex = 12;
            this.btn_printnum_down.Click += new System.EventHandler(this.btn_printnum_Click);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label16.Location = new System.Drawing.Point(110, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(1, 40);
            this.label16.TabIndex = 11;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label17.Location = new System.Drawing.Point(42, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1, 40);
            this.label17.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "打印份数:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.xPanel5);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel4.Location = new System.Drawing.Point(20, 292);
            this.panel4.Margin = new System.Windows.Forms.Padding(10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(436, 40);
            this.panel4.TabIndex = 18;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 0;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel5._Radius = 1;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Controls.Add(this.xPanel17);
            this.xPanel5.Location = new System.Drawing.Point(86, 0);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(350, 40);
            this.xPanel5.TabIndex = 7;
            // 
            // xPanel17
            // 
            this.xPanel17._BackColor = System.Drawing.Color.White;
            this.xPanel17._Border = 1;
            this.xPanel17._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel17._Radius = 5;
            this.xPanel17.Controls.Add(this.txt_heade_mptyrow);
            this.xPanel17.Controls.Add(this.btn__heade_mptyrow_up);
            this.xPanel17.Controls.Add(this.btn__heade_mptyrow_down);
            this.xPanel17.Controls.Add(this.label20);
            this.xPanel17.Controls.Add(this.label21);
            this.xPanel17.Location = new System.Drawing.Point(0, 0);
            this.xPanel17.Name = "xPanel17";
            this.xPanel17.Size = new System.Drawing.Size(152, 40);
            this.xPanel17.TabIndex = 23;
            // 
            // txt_heade_mptyrow
            // 
            this.txt_heade_mptyrow.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_heade_mptyrow.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_heade_mptyrow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.txt_heade_mptyrow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_heade_mptyrow.Location = new System.Drawing.Point(50, 9);
            this.txt_heade_mptyrow.Name = "txt_heade_mptyrow";
            this.txt_heade_mptyrow.Size = new System.Drawing.Size(54, 22);
            this.txt_heade_mptyrow.TabIndex = 13;
            this.txt_heade_mptyrow.Text = "1";
            this.txt_heade_mptyrow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn__heade_mptyrow_up
            // 
            this.btn__heade_mptyrow_up.BackColor = System.Drawing.Color.Transparent;
            this.btn__heade_mptyrow_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn__heade_mptyrow_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn__heade_mptyrow_up.Location = new System.Drawing.Point(111, 1);
            this.btn__heade_mptyrow_up.Name = "btn__heade_mptyrow_up";
            this.btn__heade_mptyrow_up.Size = new System.Drawing.Size(40, 38);
            this.btn__heade_mptyrow_up.TabIndex = 12;
            this.btn__heade_mptyrow_up.Click += new System.EventHandler(this.btn_heade_mptyrow_down_Click);
            // 
            // btn__heade_mptyrow_down
            // 
            this.btn__heade_mptyrow_down.BackColor = System.Drawing.Color.Transparent;
            this.btn__heade_mptyrow_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn__heade_mptyrow_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn__heade_mptyrow_down.Location = new System.Drawing.Point(2, 1);
            this.btn__heade_mptyrow_down.Name = "btn__heade_mptyrow_down";
            this.btn__heade_mptyrow_down.Size = new System.Drawing.Size(40, 38);
            this.btn__heade_mptyrow_down.TabIndex = 12;
            this.btn__heade_mptyrow_down.Click += new System.EventHandler(this.btn_heade_mptyrow_down_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label20.Location = new System.Drawing.Point(110, 1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(1, 40);
            this.label20.TabIndex = 11;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label21.Location = new System.Drawing.Point(42, 1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(1, 40);
            this.label21.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 40);
            this.label3.TabIndex = 0;
            this.label3.Text = "上下空行:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.xPanel9);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel5.Location = new System.Drawing.Point(476, 292);
            this.panel5.Margin = new System.Windows.Forms.Padding(10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(409, 40);
            this.panel5.TabIndex = 19;
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 0;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel9._Radius = 1;
            this.xPanel9.BackColor = System.Drawing.Color.Transparent;
            this.xPanel9.Controls.Add(this.xPanel18);
            this.xPanel9.Location = new System.Drawing.Point(103, 0);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.Size = new System.Drawing.Size(306, 40);
            this.xPanel9.TabIndex = 7;
            // 
            // xPanel18
            // 
            this.xPanel18._BackColor = System.Drawing.Color.White;
            this.xPanel18._Border = 1;
            this.xPanel18._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel18._Radius = 5;
            this.xPanel18.Controls.Add(this.txt_printtime);
            this.xPanel18.Controls.Add(this.btn_printtime_up);
            this.xPanel18.Controls.Add(this.btn_printtime_down);
            this.xPanel18.Controls.Add(this.label22);
            this.xPanel18.Controls.Add(this.label23);
            this.xPanel18.Location = new System.Drawing.Point(0, 0);
            this.xPanel18.Name = "xPanel18";
            this.xPanel18.Size = new System.Drawing.Size(152, 40);
            this.xPanel18.TabIndex = 23;
            // 
            // txt_printtime
            // 
            this.txt_printtime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_printtime.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_printtime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.txt_printtime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_printtime.Location = new System.Drawing.Point(50, 9);
            this.txt_printtime.Name = "txt_printtime";
            this.txt_printtime.Size = new System.Drawing.Size(54, 22);
            this.txt_printtime.TabIndex = 13;
            this.txt_printtime.Text = "0";
            this.txt_printtime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_printtime_up
            // 
            this.btn_printtime_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_printtime_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printtime_up.Image = global::UI.Properties.Resources.btn_add;
            this.btn_printtime_up.Location = new System.Drawing.Point(111, 1);
            this.btn_printtime_up.Name = "btn_printtime_up";
            this.btn_printtime_up.Size = new System.Drawing.Size(40, 38);
            this.btn_printtime_up.TabIndex = 12;
            this.btn_printtime_up.Click += new System.EventHandler(this.btn_printtime_down_Click);
            // 
            // btn_printtime_down
            // 
            this.btn_printtime_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_printtime_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_printtime_down.Image = global::UI.Properties.Resources.btn_sub;
            this.btn_printtime_down.Location = new System.Drawing.Point(2, 1);
            this.btn_printtime_down.Name = "btn_printtime_down";
            this.btn_printtime_down.Size = new System.Drawing.Size(40, 38);
            this.btn_printtime_down.TabIndex = 12;
            this.btn_printtime_down.Click += new System.EventHandler(this.btn_printtime_down_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label22.Location = new System.Drawing.Point(110, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(1, 40);
            this.label22.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.label23.Location = new System.Drawing.Point(42, 1);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(1, 40);
            this.label23.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 40);
            this.label5.TabIndex = 0;
            this.label5.Text = "打印间隔时间:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_tongbu);
            this.panel6.Controls.Add(this.xPanel12);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.panel_lang);
            this.panel6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel6.Location = new System.Drawing.Point(20, 352);
            this.panel6.Margin = new System.Windows.Forms.Padding(10);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(865, 40);
            this.panel6.TabIndex = 20;
            // 
            // btn_tongbu
            // 
            this.btn_tongbu._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btn_tongbu._Border = 0;
            this.btn_tongbu._BorderColor = System.Drawing.Color.White;
            this.btn_tongbu._ForeColor = System.Drawing.Color.White;
            this.btn_tongbu._Radius = 8;
            this.btn_tongbu.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_tongbu.Location = new System.Drawing.Point(415, 1);
            this.btn_tongbu.Name = "btn_tongbu";
            this.btn_tongbu.Size = new System.Drawing.Size(80, 38);
            this.btn_tongbu.TabIndex = 8;
            this.btn_tongbu.Text = "同步";
            this.btn_tongbu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_tongbu.Click += new System.EventHandler(this.btn_tongbu_Click);
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel12._Radius = 1;
            this.xPanel12.BackColor = System.Drawing.Color.Transparent;
            this.xPanel12.Controls.Add(this.cmbTemplate);
            this.xPanel12.Location = new System.Drawing.Point(86, 0);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.Size = new System.Drawing.Size(303, 40);
            this.xPanel12.TabIndex = 7;
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.AccessibleName = "nolang";
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(5, 7);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(292, 28);
            this.cmbTemplate.TabIndex = 2;
            this.cmbTemplate.DropDown += new System.EventHandler(this.cmbTemplate_DropDown);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 40);
            this.label6.TabIndex = 0;
            this.label6.Text = "打印模板:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_lang
            // 
            this.panel_lang.Controls.Add(this.xPanel20);
            this.panel_lang.Controls.Add(this.label27);
            this.panel_lang.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel_lang.Location = new System.Drawing.Point(508, 0);
            this.panel_lang.Margin = new System.Windows.Forms.Padding(10);
            this.panel_lang.Name = "panel_lang";
            this.panel_lang.Size = new System.Drawing.Size(267, 40);
            this.panel_lang.TabIndex = 43;
            // 
            // xPanel20
            // 
            this.xPanel20._BackColor = System.Drawing.Color.White;
            this.xPanel20._Border = 1;
            this.xPanel20._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel20._Radius = 1;
            this.xPanel20.BackColor = System.Drawing.Color.Transparent;
            this.xPanel20.Controls.Add(this.com_lang);
            this.xPanel20.Location = new System.Drawing.Point(74, 0);
            this.xPanel20.Name = "xPanel20";
            this.xPanel20.Size = new System.Drawing.Size(190, 40);
            this.xPanel20.TabIndex = 7;
            // 
            // com_lang
            // 
            this.com_lang.AccessibleName = "nolang";
            this.com_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_lang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.com_lang.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.com_lang.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.com_lang.FormattingEnabled = true;
            this.com_lang.Location = new System.Drawing.Point(5, 7);
            this.com_lang.Name = "com_lang";
            this.com_lang.Size = new System.Drawing.Size(182, 28);
            this.com_lang.TabIndex = 2;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.White;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label27.Location = new System.Drawing.Point(0, 1);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(73, 40);
            this.label27.TabIndex = 0;
            this.label27.Text = "打印语言:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xPanel13
            // 
            this.xPanel13._BackColor = System.Drawing.Color.White;
            this.xPanel13._Border = 0;
            this.xPanel13._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel13._Radius = 1;
            this.xPanel13.Controls.Add(this.btn_delete);
            this.xPanel13.Controls.Add(this.lbl_customtemplate);
            this.xPanel13.Location = new System.Drawing.Point(20, 412);
            this.xPanel13.Margin = new System.Windows.Forms.Padding(10);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.Size = new System.Drawing.Size(860, 40);
            this.xPanel13.TabIndex = 22;
            // 
            // btn_delete
            // 
            this.btn_delete._BackColor = System.Drawing.Color.Transparent;
            this.btn_delete._Border = 1;
            this.btn_delete._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.btn_delete._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.btn_delete._Radius = 1;
            this.btn_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_delete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_delete.Location = new System.Drawing.Point(237, 5);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(137, 31);
            this.btn_delete.TabIndex = 2;
            this.btn_delete.Text = "删除选中模板";
            this.btn_delete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // lbl_customtemplate
            // 
            this.lbl_customtemplate._BackColor = System.Drawing.Color.Transparent;
            this.lbl_customtemplate._Border = 1;
            this.lbl_customtemplate._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.lbl_customtemplate._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.lbl_customtemplate._Radius = 1;
            this.lbl_customtemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_customtemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_customtemplate.Location = new System.Drawing.Point(88, 5);
            this.lbl_customtemplate.Name = "lbl_customtemplate";
            this.lbl_customtemplate.Size = new System.Drawing.Size(137, 31);
            this.lbl_customtemplate.TabIndex = 1;
            this.lbl_customtemplate.Text = "自定义小票模板>>";
            this.lbl_customtemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_customtemplate.Click += new System.EventHandler(this.lbl_customtemplate_Click);
            // 
            // xPanel14
            // 
            this.xPanel14._BackColor = System.Drawing.Color.White;
            this.xPanel14._Border = 0;
            this.xPanel14._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.xPanel14._Radius = 1;
            this.xPanel14.Controls.Add(this.panel7);
            this.xPanel14.Controls.Add(this.label8);
            this.xPanel14.Location = new System.Drawing.Point(13, 465);
            this.xPanel14.Name = "xPanel14";
            this.xPanel14.Size = new System.Drawing.Size(860, 40);
            this.xPanel14.TabIndex = 23;
            this.xPanel14.Visible = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.panel7.Location = new System.Drawing.Point(6, 9);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(6, 22);
            this.panel7.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.label8.Location = new System.Drawing.Point(18, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 22);
            this.label8.TabIndex = 8;
            this.label8.Text = "内容设置";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.xPanel15);
            this.panel8.Controls.Add(this.label10);
            this.panel8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel8.Location = new System.Drawing.Point(20, 518);
            this.panel8.Margin = new System.Windows.Forms.Padding(10);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(436, 40);
            this.panel8.TabIndex = 24;
            this.panel8.Visible = false;
            // 
            // xPanel15
            // 
            this.xPanel15._BackColor = System.Drawing.Color.White;
            this.xPanel15._Border = 1;
            this.xPanel15._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel15._Radius = 1;
            this.xPanel15.BackColor = System.Drawing.Color.Transparent;
            this.xPanel15.Controls.Add(this.txt_title);
            this.xPanel15.Location = new System.Drawing.Point(86, 0);
            this.xPanel15.Name = "xPanel15";
            this.xPanel15.Size = new System.Drawing.Size(350, 40);
            this.xPanel15.TabIndex = 7;
            // 
            // txt_title
            // 
            this.txt_title.BackColor = System.Drawing.Color.White;
            this.txt_title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_title.Location = new System.Drawing.Point(14, 10);
            this.txt_title.Name = "txt_title";
            this.txt_title.ReadOnly = true;
            this.txt_title.Size = new System.Drawing.Size(323, 19);
            this.txt_title.TabIndex = 1;
            this.txt_title.Text = "前台售货系统";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 40);
            this.label10.TabIndex = 0;
            this.label10.Text = "小票标题:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.xPanel16);
            this.panel9.Controls.Add(this.label11);
            this.panel9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel9.Location = new System.Drawing.Point(476, 518);
            this.panel9.Margin = new System.Windows.Forms.Padding(10);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(397, 40);
            this.panel9.TabIndex = 25;
            this.panel9.Visible = false;
            // 
            // xPanel16
            // 
            this.xPanel16._BackColor = System.Drawing.Color.White;
            this.xPanel16._Border = 1;
            this.xPanel16._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel16._Radius = 1;
            this.xPanel16.BackColor = System.Drawing.Color.Transparent;
            this.xPanel16.Controls.Add(this.txt_foot);
            this.xPanel16.Location = new System.Drawing.Point(103, 0);
            this.xPanel16.Name = "xPanel16";
            this.xPanel16.Size = new System.Drawing.Size(290, 40);
            this.xPanel16.TabIndex = 7;
            // 
            // txt_foot
            // 
            this.txt_foot.BackColor = System.Drawing.Color.White;
            this.txt_foot.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_foot.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_foot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txt_foot.Location = new System.Drawing.Point(10, 10);
            this.txt_foot.Name = "txt_foot";
            this.txt_foot.ReadOnly = true;
            this.txt_foot.Size = new System.Drawing.Size(264, 19);
            this.txt_foot.TabIndex = 1;
            this.txt_foot.Text = "谢谢惠顾!";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 40);
            this.label11.TabIndex = 0;
            this.label11.Text = "小票页脚:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.White;
            this.panel17.Controls.Add(this.btnTab1);
            this.panel17.Controls.Add(this.btnTab2);
            this.panel17.Controls.Add(this.label19);
            this.panel17.Controls.Add(this.label24);
            this.panel17.Controls.Add(this.label25);
            this.panel17.Controls.Add(this.label26);
            this.panel17.Controls.Add(this.label18);
            this.panel17.Controls.Add(this.btnTab_yjd);
            this.panel17.Controls.Add(this.label28);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Margin = new System.Windows.Forms.Padding(0);
            this.panel17.Name = "panel17";
            this.panel17.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.panel17.Size = new System.Drawing.Size(921, 47);
            this.panel17.TabIndex = 10;
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnTab1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnTab1.ForeColor = System.Drawing.Color.White;
            this.btnTab1.Location = new System.Drawing.Point(3, 3);
            this.btnTab1.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(100, 40);
            this.btnTab1.TabIndex = 12;
            this.btnTab1.Tag = "7";
            this.btnTab1.Text = "结账单";
            this.btnTab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab1.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.btnTab2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnTab2.ForeColor = System.Drawing.Color.DimGray;
            this.btnTab2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTab2.Location = new System.Drawing.Point(103, 3);
            this.btnTab2.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(100, 40);
            this.btnTab2.TabIndex = 13;
            this.btnTab2.Tag = "8";
            this.btnTab2.Text = "会员充值单";
            this.btnTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab2.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label19.ForeColor = System.Drawing.Color.DimGray;
            this.label19.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label19.Location = new System.Drawing.Point(203, 3);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 40);
            this.label19.TabIndex = 15;
            this.label19.Tag = "13";
            this.label19.Text = "积分调整小票";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label19.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.label24.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label24.ForeColor = System.Drawing.Color.DimGray;
            this.label24.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label24.Location = new System.Drawing.Point(303, 3);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 40);
            this.label24.TabIndex = 16;
            this.label24.Tag = "14";
            this.label24.Text = "会员退小票";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label24.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.label25.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label25.ForeColor = System.Drawing.Color.DimGray;
            this.label25.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label25.Location = new System.Drawing.Point(403, 3);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 40);
            this.label25.TabIndex = 17;
            this.label25.Tag = "10";
            this.label25.Text = "次卡购买小票";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label25.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.label26.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label26.ForeColor = System.Drawing.Color.DimGray;
            this.label26.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label26.Location = new System.Drawing.Point(503, 3);
            this.label26.Margin = new System.Windows.Forms.Padding(0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 40);
            this.label26.TabIndex = 18;
            this.label26.Tag = "11";
            this.label26.Text = "次卡消费小票";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label26.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label18.ForeColor = System.Drawing.Color.DimGray;
            this.label18.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label18.Location = new System.Drawing.Point(603, 3);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 40);
            this.label18.TabIndex = 14;
            this.label18.Tag = "12";
            this.label18.Text = "次卡退卡小票";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label18.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // btnTab_yjd
            // 
            this.btnTab_yjd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.btnTab_yjd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnTab_yjd.ForeColor = System.Drawing.Color.DimGray;
            this.btnTab_yjd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTab_yjd.Location = new System.Drawing.Point(703, 3);
            this.btnTab_yjd.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab_yjd.Name = "btnTab_yjd";
            this.btnTab_yjd.Size = new System.Drawing.Size(100, 40);
            this.btnTab_yjd.TabIndex = 19;
            this.btnTab_yjd.Tag = "2";
            this.btnTab_yjd.Text = "预结单";
            this.btnTab_yjd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab_yjd.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.btnSave);
            this.footer.Controls.Add(this.btnPrintTest);
            this.footer.Controls.Add(this.label4);
            this.footer.Controls.Add(this.panel18);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 540);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(921, 57);
            this.footer.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(31, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrintTest
            // 
            this.btnPrintTest._BackColor = System.Drawing.Color.Transparent;
            this.btnPrintTest._Border = 1;
            this.btnPrintTest._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnPrintTest._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.btnPrintTest._Radius = 8;
            this.btnPrintTest.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrintTest.Location = new System.Drawing.Point(167, 11);
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.Size = new System.Drawing.Size(116, 40);
            this.btnPrintTest.TabIndex = 0;
            this.btnPrintTest.Text = "打印测试";
            this.btnPrintTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(921, 1);
            this.label4.TabIndex = 0;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.xPanel19);
            this.panel18.Controls.Add(this.label12);
            this.panel18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel18.Location = new System.Drawing.Point(329, 578);
            this.panel18.Margin = new System.Windows.Forms.Padding(10);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(436, 40);
            this.panel18.TabIndex = 42;
            // 
            // xPanel19
            // 
            this.xPanel19._BackColor = System.Drawing.Color.White;
            this.xPanel19._Border = 1;
            this.xPanel19._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.xPanel19._Radius = 1;
            this.xPanel19.BackColor = System.Drawing.Color.Transparent;
            this.xPanel19.Controls.Add(this.comboBox1);
            this.xPanel19.Location = new System.Drawing.Point(86, 0);
            this.xPanel19.Name = "xPanel19";
            this.xPanel19.Size = new System.Drawing.Size(303, 40);
            this.xPanel19.TabIndex = 7;
            // 
            // comboBox1
            // 
            this.comboBox1.AccessibleName = "nolang";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(5, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(292, 28);
            this.comboBox1.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label12.Location = new System.Drawing.Point(12, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 40);
            this.label12.TabIndex = 0;
            this.label12.Text = "打印机:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // right
            // 
            this.right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.right.BackColor = System.Drawing.Color.White;
            this.right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.right.Controls.Add(this.pictureBox_editmodel);
            this.right.Controls.Add(this.btnReflesh);
            this.right.Controls.Add(this.canvaspanel);
            this.right.Location = new System.Drawing.Point(937, 3);
            this.right.Name = "right";
            this.right.Size = new System.Drawing.Size(320, 597);
            this.right.TabIndex = 0;
            // 
            // pictureBox_editmodel
            // 
            this.pictureBox_editmodel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_editmodel.BackgroundImage = global::UI.Properties.Resources.btn_edit;
            this.pictureBox_editmodel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_editmodel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_editmodel.Location = new System.Drawing.Point(226, 7);
            this.pictureBox_editmodel.Name = "pictureBox_editmodel";
            this.pictureBox_editmodel.Size = new System.Drawing.Size(36, 36);
            this.pictureBox_editmodel.TabIndex = 5;
            this.pictureBox_editmodel.TabStop = false;
            this.pictureBox_editmodel.Click += new System.EventHandler(this.pictureBox_editmodel_Click);
            // 
            // btnReflesh
            // 
            this.btnReflesh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReflesh.BackgroundImage = global::UI.Properties.Resources.fun_reflesh_template;
            this.btnReflesh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReflesh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReflesh.Location = new System.Drawing.Point(266, 4);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(54, 43);
            this.btnReflesh.TabIndex = 2;
            this.btnReflesh.TabStop = false;
            this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
            // 
            // canvaspanel
            // 
            this.canvaspanel.AccessibleName = "A";
            this.canvaspanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.canvaspanel.AutoScroll = true;
            this.canvaspanel.BackColor = System.Drawing.Color.White;
            this.canvaspanel.Controls.Add(this.canvas);
            this.canvaspanel.Location = new System.Drawing.Point(3, 3);
            this.canvaspanel.Name = "canvaspanel";
            this.canvaspanel.Size = new System.Drawing.Size(320, 590);
            this.canvaspanel.TabIndex = 1;
            // 
            // canvas
            // 
            this.canvas.AccessibleName = "nolang";
            this.canvas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.BackgroundImage = global::UI.Properties.Resources.set_smallticket;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(0, 1);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(10);
            this.canvas.Size = new System.Drawing.Size(270, 586);
            this.canvas.TabIndex = 0;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.header.Controls.Add(this.btnReturn);
            this.header.Controls.Add(this.lblTitle);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1274, 50);
            this.header.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Image = global::UI.Properties.Resources.set_back;
            this.btnReturn.Location = new System.Drawing.Point(30, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(65, 34);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = " 返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.Return_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1274, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "小票设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.label28.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label28.ForeColor = System.Drawing.Color.DimGray;
            this.label28.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label28.Location = new System.Drawing.Point(803, 3);
            this.label28.Margin = new System.Windows.Forms.Padding(0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 40);
            this.label28.TabIndex = 20;
            this.label28.Tag = "15";
            this.label28.Text = "订单小票";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label28.Click += new System.EventHandler(this.TabSwitch_Click);
            // 
            // FrmSettingTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1274, 659);
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingTicket";
            this.Text = "厨打设置";
            this.Load += new System.EventHandler(this.FrmPrintTemplateTicket_Load);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.flp_jzd.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.xPanel10.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.xPanel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel11.ResumeLayout(false);
            this.xPanel11.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.xPanel5.ResumeLayout(false);
            this.xPanel17.ResumeLayout(false);
            this.xPanel17.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.xPanel9.ResumeLayout(false);
            this.xPanel18.ResumeLayout(false);
            this.xPanel18.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.xPanel12.ResumeLayout(false);
            this.panel_lang.ResumeLayout(false);
            this.xPanel20.ResumeLayout(false);
            this.xPanel13.ResumeLayout(false);
            this.xPanel14.ResumeLayout(false);
            this.xPanel14.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.xPanel15.ResumeLayout(false);
            this.xPanel15.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.xPanel16.ResumeLayout(false);
            this.xPanel16.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.xPanel19.ResumeLayout(false);
            this.right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_editmodel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).EndInit();
            this.canvaspanel.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Model.Ts_Print_Template _template;
        private Model.Tb_Print_Template _template_bak;
        private Model.Ts_Print_Template _selectedITemtemplate = null;
        private Panel header;
        private Label lblTitle;
        private Label btnReturn;
        private Panel right;
        private Panel canvaspanel;
        private FlowLayoutPanel canvas;
        private PictureBox btnReflesh;
        private Label label2;
        private Panel panel1;
        private FlowLayoutPanel flp_jzd;
        private XPanel xPanel2;
        private Panel panel2;
        private XPanel xPanel6;
        private Label label7;
        private CheckBox cb_printsize_80;
        private CheckBox cb_printsize_58;
        private Panel panel3;
        private XPanel xPanel1;
        private Label label1;
        private Panel panel4;
        private XPanel xPanel5;
        private Label label3;
        private Panel panel5;
        private XPanel xPanel9;
        private Label label5;
        private Panel panel6;
        private XPanel xPanel12;
        private ComboBox cmbTemplate;
        private Label label6;
        private XPanel xPanel13;
        private XPanel xPanel14;
        private Panel panel7;
        private Label label8;
        private Panel panel8;
        private XPanel xPanel15;
        private TextBox txt_title;
        private Label label10;
        private Panel panel9;
        private XPanel xPanel16;
        private TextBox txt_foot;
        private Label label11;
        private XPanel xPanel3;
        private Panel panel10;
        private Label label9;
        private Panel panel12;
        private XPanel xPanel7;
        private ComboBox printStyle;
        private Label label13;
        private Panel panel11;
        private XPanel xPanel4;
        private Label lbl_title_protORfont;
        private Panel panel14;
        private XPanel xPanel10;
        private ComboBox printName;
        private Label label15;
        private Panel panel13;
        private XPanel xPanel8;
        private Label label14;
        private XPanel xPanel11;
        private TextBox txt_printCount;
        private Label btn_printnum_up;
        private Label btn_printnum_down;
        private Label label16;
        private Label label17;
        private XPanel xPanel17;
        private TextBox txt_heade_mptyrow;
        private Label btn__heade_mptyrow_up;
        private Label btn__heade_mptyrow_down;
        private Label label20;
        private Label label21;
        private XPanel xPanel18;
        private TextBox txt_printtime;
        private Label btn_printtime_up;
        private Label btn_printtime_down;
        private Label label22;
        private Label label23;
        private XLabel btnPrintTest;
        private Label label4;
        private XLabel btnSave;
        private Panel footer;
        private XLabel lbl_customtemplate;
        private TextBox printParam;
        private TextBox printPort;
        private Panel panel15;
        private PictureBox pictureBox_editmodel;
        private XLabel btn_delete;
        private Panel panel16;
        private FlowLayoutPanel panel17;
        private Label btnTab1;
        private Label btnTab2;
        private XLabel btn_tongbu;
        private Label label18;
        private Label label19;
        private Label label24;
        private Label label25;
        private Label label26;
        private ComboBox cb_font;
        private XPanel xPanel20;
        private ComboBox com_lang;
        private Label label27;
        private Panel panel18;
        private XPanel xPanel19;
        private ComboBox comboBox1;
        private Label label12;
        private Panel panel_lang;
        private Label btnTab_yjd;
        private Label label28;
    }
}
