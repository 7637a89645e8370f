/*
 * Checks for an update when the dialog loads. If the check returns true, it starts the updater
 * from the cache folder and closes with Yes; otherwise it shows an up-to-date message and closes
 * itself through a timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading.Tasks;
using JalriMex.CcTool.UI.Properties;
using JalriMex.CcTool.BLL;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    public class FrmSvcUpdate : FrmBase
    {
        public FrmSvcUpdate()
        {
            InitializeComponent();
            this.Radius = 26;
            this.Load += FrmUpdate_Load;
        }

        private async void FrmUpdate_Load(object sender, EventArgs e)
        {
            // The check runs on a pool thread so the dialog keeps painting, and await resumes on
            // the UI thread for the label updates.
            if (await Task.Run(() => new SvcUpdateBLL().Update(Resources.SvcUpdate)))
            {
                Process.Start(DirUtil.SvcDir + "cache\\update\\SvcUpdate.exe");
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                this.lblIcon.Image = Resources.loadFinish;
                this.lblTips.Text = "  当前已经是最新版本".ToLang();

                // At 10 ms per tick, 100 ticks give about one second before closing.
                var T = new Timer() { Interval = 10 };

                int count = 0;
                T.Tick += (_o, _e) =>
                {
                    // A left click outside the form also closes it; disposing the timer stops
                    // further ticks.
                    if (++count >= 100 || ((!this.Bounds.Contains(MousePosition)) && MouseButtons == MouseButtons.Left))
                    {
                        count = 0;
                        T.Dispose();
                        this.Close();
                    }
                };
                T.Enabled = true;
            }
        }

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
            this.lblTips = new System.Windows.Forms.Label();
            this.lblIcon = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTips.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Location = new System.Drawing.Point(105, 50);
            this.lblTips.Margin = new System.Windows.Forms.Padding(0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(245, 80);
            this.lblTips.TabIndex = 2;
            this.lblTips.Text = "正在检查更新，请稍等";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIcon
            // 
            this.lblIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIcon.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIcon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblIcon.Image = global::JalriMex.CcTool.UI.Properties.Resources.loadCircle;
            this.lblIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIcon.Location = new System.Drawing.Point(50, 50);
            this.lblIcon.Margin = new System.Windows.Forms.Padding(0);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(55, 80);
            this.lblIcon.TabIndex = 3;
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lblIcon);
            this.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.Name = "FrmUpdate";
            this.Padding = new System.Windows.Forms.Padding(50);
            this.Text = "标签工具升级检查";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        private Label lblTips;
        private Label lblIcon;
        private IContainer components;
    }
}
