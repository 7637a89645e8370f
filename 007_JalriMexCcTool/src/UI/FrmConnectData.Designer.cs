using System.Windows.Forms;
namespace JalriMex.CcTool.UI
{
    partial class FrmConnectData
    {
        #region Components

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.lblPanel2 = new System.Windows.Forms.PanelEx();
            this.lblPanel22 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl01 = new System.Windows.Forms.Label();
            this.lbl0101 = new System.Windows.Forms.RadioEx();
            this.lbl0102 = new System.Windows.Forms.RadioEx();
            this.lbl02 = new System.Windows.Forms.CheckBoxEx();
            this.lbl03 = new System.Windows.Forms.CheckBoxEx();
            this.lbl04 = new System.Windows.Forms.CheckBoxEx();
            this.lbl07 = new System.Windows.Forms.Label();
            this.lbl0701 = new System.Windows.Forms.RadioEx();
            this.lbl0702 = new System.Windows.Forms.RadioEx();
            this.lbl08 = new System.Windows.Forms.Label();
            this.lbl0801 = new System.Windows.Forms.TextBoxEx();
            this.lbl0802 = new System.Windows.Forms.TextBoxEx();
            this.lbl0803 = new System.Windows.Forms.TextBoxEx();
            this.lblPanel21 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtPRODUCT = new System.Windows.Forms.TextBoxEx();
            this.txtPRODUCT3 = new System.Windows.Forms.Label();
            this.txtPRODUCT1 = new System.Windows.Forms.LabelEx();
            this.txtPRODUCT2 = new System.Windows.Forms.LabelEx();
            this.txtSERVER = new System.Windows.Forms.TextBoxEx();
            this.txtDB = new System.Windows.Forms.TextBoxEx();
            this.btnDB = new System.Windows.Forms.LabelEx();
            this.txtACCOUNT = new System.Windows.Forms.TextBoxEx();
            this.txtPWD = new System.Windows.Forms.TextBoxEx();
            this.txtSHOP = new System.Windows.Forms.TextBoxEx();
            this.txtGROUP = new System.Windows.Forms.TextBoxEx();
            this.tipsGROUP = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.LabelEx();
            this.PNL7_03 = new System.Windows.Forms.Label();
            this.lblPanel1 = new System.Windows.Forms.PanelEx();
            this.lblPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPanel13 = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.LabelEx();
            this.btnPrevious = new System.Windows.Forms.LabelEx();
            this.lblPanel11 = new System.Windows.Forms.Panel();
            this.txtKeyword = new System.Windows.Forms.TextBoxEx();
            this.btnSearch = new System.Windows.Forms.LabelEx();
            this.btnRefresh = new System.Windows.Forms.LabelEx();
            this.frmTitle1 = new System.Windows.Forms.TitleEx();
            this.lblPanel2.SuspendLayout();
            this.lblPanel22.SuspendLayout();
            this.lblPanel21.SuspendLayout();
            this.txtPRODUCT.SuspendLayout();
            this.txtDB.SuspendLayout();
            this.lblPanel1.SuspendLayout();
            this.lblPanel13.SuspendLayout();
            this.lblPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPanel2
            // 
            this.lblPanel2._BackColor = System.Drawing.Color.White;
            this.lblPanel2._Border = 0;
            this.lblPanel2._BorderColor = System.Drawing.Color.White;
            this.lblPanel2._Radius = 20;
            this.lblPanel2.Controls.Add(this.lblPanel22);
            this.lblPanel2.Controls.Add(this.lblPanel21);
            this.lblPanel2.Controls.Add(this.btnSave);
            this.lblPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPanel2.Location = new System.Drawing.Point(0, 438);
            this.lblPanel2.Name = "lblPanel2";
            this.lblPanel2.Padding = new System.Windows.Forms.Padding(10);
            this.lblPanel2.Size = new System.Drawing.Size(1366, 330);
            this.lblPanel2.TabIndex = 15;
            // 
            // lblPanel22
            // 
            this.lblPanel22.BackColor = System.Drawing.Color.White;
            this.lblPanel22.Controls.Add(this.lbl01);
            this.lblPanel22.Controls.Add(this.lbl0101);
            this.lblPanel22.Controls.Add(this.lbl0102);
            this.lblPanel22.Controls.Add(this.lbl02);
            this.lblPanel22.Controls.Add(this.lbl03);
            this.lblPanel22.Controls.Add(this.lbl04);
            this.lblPanel22.Controls.Add(this.lbl07);
            this.lblPanel22.Controls.Add(this.lbl0701);
            this.lblPanel22.Controls.Add(this.lbl0702);
            this.lblPanel22.Controls.Add(this.lbl08);
            this.lblPanel22.Controls.Add(this.lbl0801);
            this.lblPanel22.Controls.Add(this.lbl0802);
            this.lblPanel22.Controls.Add(this.lbl0803);
            this.lblPanel22.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPanel22.Location = new System.Drawing.Point(525, 10);
            this.lblPanel22.Name = "lblPanel22";
            this.lblPanel22.Padding = new System.Windows.Forms.Padding(1);
            this.lblPanel22.Size = new System.Drawing.Size(394, 310);
            this.lblPanel22.TabIndex = 24;
            // 
            // lbl01
            // 
            this.lbl01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl01.BackColor = System.Drawing.Color.Transparent;
            this.lbl01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl01.Location = new System.Drawing.Point(1, 1);
            this.lbl01.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl01.Name = "lbl01";
            this.lbl01.Size = new System.Drawing.Size(93, 36);
            this.lbl01.TabIndex = 23;
            this.lbl01.Text = "更新方式：";
            this.lbl01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl0101
            // 
            this.lbl0101.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl0101.BackColor = System.Drawing.Color.White;
            this.lbl0101.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbl0101.Checked = false;
            this.lbl0101.Code = null;
            this.lbl0101.Location = new System.Drawing.Point(94, 1);
            this.lbl0101.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl0101.Name = "lbl0101";
            this.lbl0101.Size = new System.Drawing.Size(110, 36);
            this.lbl0101.TabIndex = 21;
            this.lbl0101.Tag = "0";
            this.lbl0101.Value = "全部更新";
            this.lbl0101.CheckedChanged += new System.Windows.Forms.RadioEx.CheckedChangedHandle(this.AsyncType_CheckedChanged);
            // 
            // lbl0102
            // 
            this.lbl0102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl0102.BackColor = System.Drawing.Color.White;
            this.lbl0102.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbl0102.Checked = true;
            this.lbl0102.Code = null;
            this.lbl0102.Location = new System.Drawing.Point(204, 1);
            this.lbl0102.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl0102.Name = "lbl0102";
            this.lbl0102.Size = new System.Drawing.Size(110, 36);
            this.lbl0102.TabIndex = 21;
            this.lbl0102.Tag = "1";
            this.lbl0102.Value = "增量更新";
            this.lbl0102.CheckedChanged += new System.Windows.Forms.RadioEx.CheckedChangedHandle(this.AsyncType_CheckedChanged);
            // 
            // lbl02
            // 
            this.lbl02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl02.BackColor = System.Drawing.Color.Transparent;
            this.lbl02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbl02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl02.Location = new System.Drawing.Point(11, 42);
            this.lbl02.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lbl02.Name = "lbl02";
            this.lbl02.Size = new System.Drawing.Size(359, 36);
            this.lbl02.TabIndex = 31;
            this.lbl02.Title = "更新单价：";
            this.lbl02.Value = true;
            this.lbl02.Visible = false;
            // 
            // lbl03
            // 
            this.lbl03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl03.BackColor = System.Drawing.Color.Transparent;
            this.lbl03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbl03.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl03.Location = new System.Drawing.Point(11, 83);
            this.lbl03.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lbl03.Name = "lbl03";
            this.lbl03.Size = new System.Drawing.Size(359, 36);
            this.lbl03.TabIndex = 16;
            this.lbl03.Title = "同步特价：";
            this.lbl03.Value = true;
            this.lbl03.Visible = false;
            this.lbl03.CheckedChanged += new System.Windows.Forms.CheckBoxEx.CheckedChangedHandle(this.UpdateTj_CheckedChanged);
            // 
            // lbl04
            // 
            this.lbl04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl04.BackColor = System.Drawing.Color.Transparent;
            this.lbl04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbl04.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl04.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl04.Location = new System.Drawing.Point(11, 124);
            this.lbl04.Margin = new System.Windows.Forms.Padding(10, 0, 0, 5);
            this.lbl04.Name = "lbl04";
            this.lbl04.Size = new System.Drawing.Size(359, 36);
            this.lbl04.TabIndex = 16;
            this.lbl04.Title = "是否连锁：";
            this.lbl04.Value = true;
            this.lbl04.CheckedChanged += new System.Windows.Forms.CheckBoxEx.CheckedChangedHandle(this.FlagLs_CheckedChanged);
            // 
            // lbl07
            // 
            this.lbl07.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl07.BackColor = System.Drawing.Color.Transparent;
            this.lbl07.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl07.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl07.Location = new System.Drawing.Point(1, 165);
            this.lbl07.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl07.Name = "lbl07";
            this.lbl07.Size = new System.Drawing.Size(93, 36);
            this.lbl07.TabIndex = 24;
            this.lbl07.Text = "连接方式：";
            this.lbl07.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl0701
            // 
            this.lbl0701.BackColor = System.Drawing.Color.White;
            this.lbl0701.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbl0701.Checked = true;
            this.lbl0701.Code = null;
            this.lbl0701.Location = new System.Drawing.Point(94, 165);
            this.lbl0701.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl0701.Name = "lbl0701";
            this.lbl0701.Size = new System.Drawing.Size(110, 36);
            this.lbl0701.TabIndex = 25;
            this.lbl0701.Tag = "0";
            this.lbl0701.Value = "直连数据库";
            this.lbl0701.CheckedChanged += new System.Windows.Forms.RadioEx.CheckedChangedHandle(this.Lbl0701_CheckedChanged);
            // 
            // lbl0702
            // 
            this.lbl0702.BackColor = System.Drawing.Color.White;
            this.lbl0702.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbl0702.Checked = false;
            this.lbl0702.Code = null;
            this.lbl0702.Location = new System.Drawing.Point(204, 165);
            this.lbl0702.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl0702.Name = "lbl0702";
            this.lbl0702.Size = new System.Drawing.Size(110, 36);
            this.lbl0702.TabIndex = 26;
            this.lbl0702.Tag = "1";
            this.lbl0702.Value = "复制数据库";
            this.lbl0702.CheckedChanged += new System.Windows.Forms.RadioEx.CheckedChangedHandle(this.Lbl0701_CheckedChanged);
            // 
            // lbl08
            // 
            this.lbl08.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl08.BackColor = System.Drawing.Color.Transparent;
            this.lbl08.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl08.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl08.Location = new System.Drawing.Point(1, 206);
            this.lbl08.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl08.Name = "lbl08";
            this.lbl08.Size = new System.Drawing.Size(93, 36);
            this.lbl08.TabIndex = 27;
            this.lbl08.Text = "称重方式：";
            this.lbl08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl0801
            // 
            this.lbl0801.BackColor = System.Drawing.Color.White;
            this.lbl0801.Empty = false;
            this.lbl0801.Location = new System.Drawing.Point(94, 206);
            this.lbl0801.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl0801.Name = "lbl0801";
            this.lbl0801.PasswordChar = '\0';
            this.lbl0801.Prompt = "";
            this.lbl0801.ReadOnly = false;
            this.lbl0801.Size = new System.Drawing.Size(92, 34);
            this.lbl0801.TabIndex = 28;
            this.lbl0801.Title = "称重";
            this.lbl0801.TitleWidth = 37;
            this.lbl0801.Value = "1";
            // 
            // lbl0802
            // 
            this.lbl0802.BackColor = System.Drawing.Color.White;
            this.lbl0802.Empty = false;
            this.lbl0802.Location = new System.Drawing.Point(186, 206);
            this.lbl0802.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl0802.Name = "lbl0802";
            this.lbl0802.PasswordChar = '\0';
            this.lbl0802.Prompt = "";
            this.lbl0802.ReadOnly = false;
            this.lbl0802.Size = new System.Drawing.Size(92, 34);
            this.lbl0802.TabIndex = 29;
            this.lbl0802.Title = "计件";
            this.lbl0802.TitleWidth = 37;
            this.lbl0802.Value = "2";
            // 
            // lbl0803
            // 
            this.lbl0803.BackColor = System.Drawing.Color.White;
            this.lbl0803.Empty = false;
            this.lbl0803.Location = new System.Drawing.Point(278, 206);
            this.lbl0803.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbl0803.Name = "lbl0803";
            this.lbl0803.PasswordChar = '\0';
            this.lbl0803.Prompt = "";
            this.lbl0803.ReadOnly = false;
            this.lbl0803.Size = new System.Drawing.Size(92, 34);
            this.lbl0803.TabIndex = 30;
            this.lbl0803.Title = "普通";
            this.lbl0803.TitleWidth = 37;
            this.lbl0803.Value = "0";
            // 
            // lblPanel21
            // 
            this.lblPanel21.BackColor = System.Drawing.Color.Transparent;
            this.lblPanel21.Controls.Add(this.txtPRODUCT);
            this.lblPanel21.Controls.Add(this.txtSERVER);
            this.lblPanel21.Controls.Add(this.txtDB);
            this.lblPanel21.Controls.Add(this.txtACCOUNT);
            this.lblPanel21.Controls.Add(this.txtPWD);
            this.lblPanel21.Controls.Add(this.txtSHOP);
            this.lblPanel21.Controls.Add(this.txtGROUP);
            this.lblPanel21.Controls.Add(this.tipsGROUP);
            this.lblPanel21.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPanel21.Location = new System.Drawing.Point(10, 10);
            this.lblPanel21.Name = "lblPanel21";
            this.lblPanel21.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblPanel21.Size = new System.Drawing.Size(515, 310);
            this.lblPanel21.TabIndex = 22;
            // 
            // txtPRODUCT
            // 
            this.txtPRODUCT.BackColor = System.Drawing.Color.White;
            this.txtPRODUCT.Controls.Add(this.txtPRODUCT3);
            this.txtPRODUCT.Controls.Add(this.txtPRODUCT1);
            this.txtPRODUCT.Controls.Add(this.txtPRODUCT2);
            this.txtPRODUCT.Empty = false;
            this.txtPRODUCT.Location = new System.Drawing.Point(1, 0);
            this.txtPRODUCT.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtPRODUCT.Name = "txtPRODUCT";
            this.txtPRODUCT.PasswordChar = '\0';
            this.txtPRODUCT.Prompt = "";
            this.txtPRODUCT.ReadOnly = false;
            this.txtPRODUCT.Size = new System.Drawing.Size(505, 36);
            this.txtPRODUCT.TabIndex = 0;
            this.txtPRODUCT.Title = "产品：";
            this.txtPRODUCT.TitleWidth = 100;
            this.txtPRODUCT.Value = "";
            // 
            // txtPRODUCT3
            // 
            this.txtPRODUCT3.BackColor = System.Drawing.Color.Transparent;
            this.txtPRODUCT3.Location = new System.Drawing.Point(103, 2);
            this.txtPRODUCT3.Name = "txtPRODUCT3";
            this.txtPRODUCT3.Size = new System.Drawing.Size(193, 32);
            this.txtPRODUCT3.TabIndex = 30;
            this.txtPRODUCT3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPRODUCT1
            // 
            this.txtPRODUCT1._BackColor = System.Drawing.Color.White;
            this.txtPRODUCT1._Border = 1;
            this.txtPRODUCT1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.txtPRODUCT1._Radius = 10;
            this.txtPRODUCT1.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtPRODUCT1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPRODUCT1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.txtPRODUCT1.Location = new System.Drawing.Point(305, 0);
            this.txtPRODUCT1.Margin = new System.Windows.Forms.Padding(5, 0, 10, 5);
            this.txtPRODUCT1.Name = "txtPRODUCT1";
            this.txtPRODUCT1.Size = new System.Drawing.Size(100, 36);
            this.txtPRODUCT1.TabIndex = 30;
            this.txtPRODUCT1.Text = "选择类型";
            this.txtPRODUCT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtPRODUCT1.Click += new System.EventHandler(this.BtnType_Click);
            // 
            // txtPRODUCT2
            // 
            this.txtPRODUCT2._BackColor = System.Drawing.Color.White;
            this.txtPRODUCT2._Border = 1;
            this.txtPRODUCT2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.txtPRODUCT2._Radius = 10;
            this.txtPRODUCT2.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtPRODUCT2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPRODUCT2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.txtPRODUCT2.Location = new System.Drawing.Point(405, 0);
            this.txtPRODUCT2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.txtPRODUCT2.Name = "txtPRODUCT2";
            this.txtPRODUCT2.Size = new System.Drawing.Size(100, 36);
            this.txtPRODUCT2.TabIndex = 31;
            this.txtPRODUCT2.Text = "导出模板";
            this.txtPRODUCT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtPRODUCT2.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // txtSERVER
            // 
            this.txtSERVER.BackColor = System.Drawing.Color.White;
            this.txtSERVER.Empty = false;
            this.txtSERVER.Location = new System.Drawing.Point(1, 41);
            this.txtSERVER.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtSERVER.Name = "txtSERVER";
            this.txtSERVER.PasswordChar = '\0';
            this.txtSERVER.Prompt = "";
            this.txtSERVER.ReadOnly = false;
            this.txtSERVER.Size = new System.Drawing.Size(505, 36);
            this.txtSERVER.TabIndex = 0;
            this.txtSERVER.Title = "服务器：";
            this.txtSERVER.TitleWidth = 100;
            this.txtSERVER.Value = "";
            // 
            // txtDB
            // 
            this.txtDB.BackColor = System.Drawing.Color.White;
            this.txtDB.Controls.Add(this.btnDB);
            this.txtDB.Empty = false;
            this.txtDB.Location = new System.Drawing.Point(1, 82);
            this.txtDB.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtDB.Name = "txtDB";
            this.txtDB.PasswordChar = '\0';
            this.txtDB.Prompt = "";
            this.txtDB.ReadOnly = false;
            this.txtDB.Size = new System.Drawing.Size(505, 36);
            this.txtDB.TabIndex = 25;
            this.txtDB.Title = "数据库：";
            this.txtDB.TitleWidth = 100;
            this.txtDB.Value = "";
            // 
            // btnDB
            // 
            this.btnDB._BackColor = System.Drawing.Color.White;
            this.btnDB._Border = 1;
            this.btnDB._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnDB._Radius = 10;
            this.btnDB.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDB.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnDB.Location = new System.Drawing.Point(405, 0);
            this.btnDB.Margin = new System.Windows.Forms.Padding(5, 0, 0, 5);
            this.btnDB.Name = "btnDB";
            this.btnDB.Size = new System.Drawing.Size(100, 36);
            this.btnDB.TabIndex = 12;
            this.btnDB.Text = "选择数据库";
            this.btnDB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDB.Click += new System.EventHandler(this.BtnFile_Click);
            // 
            // txtACCOUNT
            // 
            this.txtACCOUNT.BackColor = System.Drawing.Color.White;
            this.txtACCOUNT.Empty = false;
            this.txtACCOUNT.Location = new System.Drawing.Point(1, 123);
            this.txtACCOUNT.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtACCOUNT.Name = "txtACCOUNT";
            this.txtACCOUNT.PasswordChar = '\0';
            this.txtACCOUNT.Prompt = "";
            this.txtACCOUNT.ReadOnly = false;
            this.txtACCOUNT.Size = new System.Drawing.Size(505, 36);
            this.txtACCOUNT.TabIndex = 26;
            this.txtACCOUNT.Title = "账号：";
            this.txtACCOUNT.TitleWidth = 100;
            this.txtACCOUNT.Value = "";
            // 
            // txtPWD
            // 
            this.txtPWD.BackColor = System.Drawing.Color.White;
            this.txtPWD.Empty = false;
            this.txtPWD.Location = new System.Drawing.Point(1, 164);
            this.txtPWD.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.PasswordChar = '●';
            this.txtPWD.Prompt = "";
            this.txtPWD.ReadOnly = false;
            this.txtPWD.Size = new System.Drawing.Size(505, 36);
            this.txtPWD.TabIndex = 27;
            this.txtPWD.Title = "密码：";
            this.txtPWD.TitleWidth = 100;
            this.txtPWD.Value = "";
            // 
            // txtSHOP
            // 
            this.txtSHOP.BackColor = System.Drawing.Color.White;
            this.txtSHOP.Empty = false;
            this.txtSHOP.Location = new System.Drawing.Point(1, 205);
            this.txtSHOP.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.txtSHOP.Name = "txtSHOP";
            this.txtSHOP.PasswordChar = '\0';
            this.txtSHOP.Prompt = "";
            this.txtSHOP.ReadOnly = false;
            this.txtSHOP.Size = new System.Drawing.Size(505, 36);
            this.txtSHOP.TabIndex = 28;
            this.txtSHOP.Title = "门店编码：";
            this.txtSHOP.TitleWidth = 100;
            this.txtSHOP.Value = "";
            // 
            // txtGROUP
            // 
            this.txtGROUP.BackColor = System.Drawing.Color.White;
            this.txtGROUP.Empty = false;
            this.txtGROUP.Location = new System.Drawing.Point(1, 246);
            this.txtGROUP.Margin = new System.Windows.Forms.Padding(0);
            this.txtGROUP.Name = "txtGROUP";
            this.txtGROUP.PasswordChar = '\0';
            this.txtGROUP.Prompt = "";
            this.txtGROUP.ReadOnly = false;
            this.txtGROUP.Size = new System.Drawing.Size(505, 36);
            this.txtGROUP.TabIndex = 29;
            this.txtGROUP.Title = "柜组/分类：";
            this.txtGROUP.TitleWidth = 100;
            this.txtGROUP.Value = "";
            // 
            // tipsGROUP
            // 
            this.tipsGROUP.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tipsGROUP.ForeColor = System.Drawing.Color.Red;
            this.tipsGROUP.Location = new System.Drawing.Point(101, 282);
            this.tipsGROUP.Margin = new System.Windows.Forms.Padding(100, 0, 0, 0);
            this.tipsGROUP.Name = "tipsGROUP";
            this.tipsGROUP.Size = new System.Drawing.Size(405, 26);
            this.tipsGROUP.TabIndex = 5;
            this.tipsGROUP.Text = "提示：多个柜组请使用；隔开，如A01;A02";
            this.tipsGROUP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.Transparent;
            this.btnSave._Radius = 15;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(1256, 284);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 36);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "确定";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // PNL7_03
            // 
            this.PNL7_03.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL7_03.BackColor = System.Drawing.Color.Transparent;
            this.PNL7_03.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.PNL7_03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PNL7_03.Location = new System.Drawing.Point(0, 746);
            this.PNL7_03.Name = "PNL7_03";
            this.PNL7_03.Size = new System.Drawing.Size(1723, 10);
            this.PNL7_03.TabIndex = 17;
            this.PNL7_03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPanel1
            // 
            this.lblPanel1._BackColor = System.Drawing.Color.White;
            this.lblPanel1._Border = 0;
            this.lblPanel1._BorderColor = System.Drawing.Color.White;
            this.lblPanel1._Radius = 20;
            this.lblPanel1.BackColor = System.Drawing.Color.Transparent;
            this.lblPanel1.Controls.Add(this.lblPanel12);
            this.lblPanel1.Controls.Add(this.lblPanel13);
            this.lblPanel1.Controls.Add(this.lblPanel11);
            this.lblPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPanel1.Location = new System.Drawing.Point(0, 46);
            this.lblPanel1.Name = "lblPanel1";
            this.lblPanel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.lblPanel1.Size = new System.Drawing.Size(1366, 392);
            this.lblPanel1.TabIndex = 16;
            // 
            // lblPanel12
            // 
            this.lblPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPanel12.Location = new System.Drawing.Point(10, 51);
            this.lblPanel12.Name = "lblPanel12";
            this.lblPanel12.Size = new System.Drawing.Size(1346, 305);
            this.lblPanel12.TabIndex = 6;
            // 
            // lblPanel13
            // 
            this.lblPanel13.Controls.Add(this.lblTotal);
            this.lblPanel13.Controls.Add(this.btnNext);
            this.lblPanel13.Controls.Add(this.btnPrevious);
            this.lblPanel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPanel13.Location = new System.Drawing.Point(10, 356);
            this.lblPanel13.Name = "lblPanel13";
            this.lblPanel13.Size = new System.Drawing.Size(1346, 36);
            this.lblPanel13.TabIndex = 10;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lblTotal.Location = new System.Drawing.Point(847, 6);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(279, 24);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNext
            // 
            this.btnNext._BackColor = System.Drawing.Color.Gainsboro;
            this.btnNext._Border = 0;
            this.btnNext._BorderColor = System.Drawing.Color.Transparent;
            this.btnNext._Radius = 15;
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.btnNext.Location = new System.Drawing.Point(1246, 0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 36);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "下一页";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new System.EventHandler(this.PageDn_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious._BackColor = System.Drawing.Color.Gainsboro;
            this.btnPrevious._Border = 0;
            this.btnPrevious._BorderColor = System.Drawing.Color.Transparent;
            this.btnPrevious._Radius = 15;
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.btnPrevious.Location = new System.Drawing.Point(1136, 0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 36);
            this.btnPrevious.TabIndex = 7;
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrevious.Click += new System.EventHandler(this.PageUp_Click);
            // 
            // lblPanel11
            // 
            this.lblPanel11.Controls.Add(this.txtKeyword);
            this.lblPanel11.Controls.Add(this.btnSearch);
            this.lblPanel11.Controls.Add(this.btnRefresh);
            this.lblPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPanel11.Location = new System.Drawing.Point(10, 10);
            this.lblPanel11.Name = "lblPanel11";
            this.lblPanel11.Size = new System.Drawing.Size(1346, 41);
            this.lblPanel11.TabIndex = 9;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BackColor = System.Drawing.Color.White;
            this.txtKeyword.Empty = false;
            this.txtKeyword.Location = new System.Drawing.Point(0, 0);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.PasswordChar = '\0';
            this.txtKeyword.Prompt = "请输入";
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.Size = new System.Drawing.Size(1126, 36);
            this.txtKeyword.TabIndex = 8;
            this.txtKeyword.Title = "";
            this.txtKeyword.TitleWidth = 0;
            this.txtKeyword.Value = "";
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.Transparent;
            this.btnSearch._Radius = 15;
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(1136, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 36);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.Query_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.White;
            this.btnRefresh._Border = 1;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnRefresh._Radius = 15;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(179)))), ((int)(((byte)(249)))));
            this.btnRefresh.Location = new System.Drawing.Point(1246, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 36);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // frmTitle1
            // 
            this.frmTitle1.BackColor = System.Drawing.Color.White;
            this.frmTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.frmTitle1.Image = null;
            this.frmTitle1.Location = new System.Drawing.Point(0, 0);
            this.frmTitle1.Name = "frmTitle1";
            this.frmTitle1.Size = new System.Drawing.Size(1366, 46);
            this.frmTitle1.TabIndex = 18;
            this.frmTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmConnectData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.lblPanel1);
            this.Controls.Add(this.frmTitle1);
            this.Controls.Add(this.lblPanel2);
            this.Controls.Add(this.PNL7_03);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnectData";
            this.Text = "软件对接";
            this.Load += new System.EventHandler(this.FrmConnectData_Load);
            this.lblPanel2.ResumeLayout(false);
            this.lblPanel22.ResumeLayout(false);
            this.lblPanel21.ResumeLayout(false);
            this.txtPRODUCT.ResumeLayout(false);
            this.txtDB.ResumeLayout(false);
            this.lblPanel1.ResumeLayout(false);
            this.lblPanel13.ResumeLayout(false);
            this.lblPanel11.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PanelEx lblPanel2;
        private System.Windows.Forms.RadioEx lbl0101;
        private System.Windows.Forms.RadioEx lbl0102;
        private System.Windows.Forms.PanelEx lblPanel1;
        private System.Windows.Forms.LabelEx btnNext;
        private System.Windows.Forms.LabelEx btnPrevious;
        private System.Windows.Forms.FlowLayoutPanel lblPanel12;
        private System.Windows.Forms.Panel lblPanel13;
        private System.Windows.Forms.Panel lblPanel11;
        private System.Windows.Forms.LabelEx btnSearch;
        private Label PNL7_03;
        private Label lblTotal;
        private System.Windows.Forms.LabelEx btnSave;
        private System.Windows.Forms.FlowLayoutPanel lblPanel21;
        private LabelEx btnDB;
        private Label tipsGROUP;
        private LabelEx btnRefresh;
        private Label lbl01;
        private CheckBoxEx lbl03;
        private CheckBoxEx lbl04;
        private FlowLayoutPanel lblPanel22;
        private Label lbl07;
        private RadioEx lbl0701;
        private RadioEx lbl0702;
        private TextBoxEx txtKeyword;
        private TitleEx frmTitle1;
        private TextBoxEx txtSERVER;
        private TextBoxEx txtPRODUCT;
        private TextBoxEx txtGROUP;
        private TextBoxEx txtSHOP;
        private TextBoxEx txtPWD;
        private TextBoxEx txtACCOUNT;
        private TextBoxEx txtDB;
        private LabelEx txtPRODUCT1;
        private LabelEx txtPRODUCT2;
        private Label txtPRODUCT3;
        private Label lbl08;
        private TextBoxEx lbl0801;
        private TextBoxEx lbl0802;
        private TextBoxEx lbl0803;
        private CheckBoxEx lbl02;
    }
}
