/*
 * Lets the user choose which product fields are left out of synchronisation, and stores that
 * choice as a comma-separated list under SETTING/NotAsyncField in the ini object held by FrmBase.
 * On load, one RadioBoxEx per field is added to flowLayoutPanel1 and pre-checked from that list.
 * Saving walks the same panel and writes the checked names back. Ctrl+S and the save label both
 * run BtnConfirm_Click, while Escape and the cancel label close the form.
 */
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public class FrmAsyncSetting : FrmBase
    {
        public FrmAsyncSetting()
        {
            InitializeComponent();
        }

        #region Key Event
        /// <summary>
        /// Ctrl+S saves and Escape closes before the focused control gets the key. Returning true
        /// consumes the key, and every other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.S | Keys.Control))
            {
                this.BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 设置
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            // The value of each pair becomes the control's Name, which is what gets saved, and the
            // key is the caption shown on the form.
            Dictionary<string, string> list = new Dictionary<string, string>();
            string notField = FrmBase.ini.GetValue("SETTING", "NotAsyncField");
            list.Add("单位", "dw");
            list.Add("规格", "gg");
            list.Add("零售价", "dj_ls");
            list.Add("现售价", "dj_cx");
            list.Add("会员价", "dj_hy");
            list.Add("保质期", "bzq");
            list.Add("产地", "cd");
            list.Add("促销开始时间", "cx_start");
            list.Add("促销结束时间", "cx_end");
            list.Add("品牌", "brand");
            list.Add("二维码", "qrcode");
            list.Add("备注", "bz");
            foreach (KeyValuePair<string, string> item in list)
            {
                RadioBoxEx rb = new RadioBoxEx()
                {
                    Checked = false,
                    Margin = new Padding(10, 10, 0, 0),
                    Name = item.Value,
                    Size = new Size(110, 30),
                    Value = item.Key
                };
                // Wrapping both sides in commas makes this a whole-token match. A stored
                // "dj_ls,gg," becomes ",dj_ls,gg,,", which contains ",gg," but not ",dj,". A null
                // or empty setting yields ",," and checks nothing.
                if (("," + notField + ",").Contains("," + rb.Name + ","))
                {
                    rb.Checked = true;
                }
                this.flowLayoutPanel1.Controls.Add(rb);
            }
        }
        #endregion

        #region 保存
        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            using (MaskPanel mp = new MaskPanel(this))
            {
                // Exceptions here are only logged, and the form closes below either way.
                try
                {
                    string result = "";
                    foreach (var item in this.flowLayoutPanel1.Controls)
                    {
                        var rb = item as RadioBoxEx;
                        if (rb != null && rb.Checked)
                        {
                            // Each name gets a trailing comma, so checking gg and bz stores
                            // "gg,bz,". The comma-wrapped test on load tolerates this. Checking
                            // nothing stores an empty string.
                            result += rb.Name + ",";
                        }
                    }
                    ini.SetValue("SETTING", "NotAsyncField", result);
                }
                catch (Exception ex) { Log.Info("Exception=>" + ex.Message); }
            }

            this.Close();
        }
        #endregion

        #region 关闭
        private void UI0301_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 设计器
        private IContainer components;
        private LabelEx UI0302;
        private TitleEx UI01;
        private Panel UI02;
        private Panel UI03;
        private LabelEx UI0301;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UI0302 = new LabelEx();
            this.UI01 = new TitleEx();
            this.UI02 = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.UI03 = new Panel();
            this.UI0301 = new LabelEx();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI0302
            // 
            this.UI0302._BackColor = Color.FromArgb(101, 133, 243);
            this.UI0302._Border = 0;
            this.UI0302._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0302._Radius = 10;
            this.UI0302.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI0302.BackColor = Color.Transparent;
            this.UI0302.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0302.ForeColor = Color.White;
            this.UI0302.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0302.Location = new Point(504, 0);
            this.UI0302.Name = "UI0302";
            this.UI0302.Size = new Size(90, 32);
            this.UI0302.TabIndex = 0;
            this.UI0302.Text = "保存";
            this.UI0302.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0302.Click += new EventHandler(this.BtnConfirm_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = Color.FromArgb(242, 242, 242);
            this.UI01.Dock = DockStyle.Top;
            this.UI01.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI01.ForeColor = Color.FromArgb(51, 51, 51);
            this.UI01.Image = null;
            this.UI01.Location = new Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new Size(600, 40);
            this.UI01.TabIndex = 0;
            this.UI01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.flowLayoutPanel1);
            this.UI02.Controls.Add(this.label1);
            this.UI02.Dock = DockStyle.Fill;
            this.UI02.Location = new Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Size = new Size(600, 298);
            this.UI02.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(600, 258);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(10, 0, 0, 0);
            this.label1.Size = new Size(600, 40);
            this.label1.TabIndex = 7;
            this.label1.Text = "请勾选不同步的数据:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Dock = DockStyle.Bottom;
            this.UI03.Location = new Point(0, 338);
            this.UI03.Name = "UI03";
            this.UI03.Size = new Size(600, 42);
            this.UI03.TabIndex = 1;
            // 
            // UI0301
            // 
            this.UI0301._BackColor = Color.White;
            this.UI0301._Border = 1;
            this.UI0301._BorderColor = Color.FromArgb(101, 133, 243);
            this.UI0301._Radius = 10;
            this.UI0301.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.UI0301.BackColor = Color.Transparent;
            this.UI0301.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.UI0301.ForeColor = Color.FromArgb(101, 133, 243);
            this.UI0301.ImageAlign = ContentAlignment.MiddleLeft;
            this.UI0301.Location = new Point(404, 0);
            this.UI0301.Name = "UI0301";
            this.UI0301.Size = new Size(90, 32);
            this.UI0301.TabIndex = 0;
            this.UI0301.Text = "取消";
            this.UI0301.TextAlign = ContentAlignment.MiddleCenter;
            this.UI0301.Click += new EventHandler(this.UI0301_Click);
            // 
            // FrmAsyncSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(600, 380);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI01);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAsyncSetting";
            this.Text = "同步设置";
            this.Load += new EventHandler(this.FrmSetting_Load);
            this.UI02.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
