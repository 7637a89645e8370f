/*
 * Checks for an update when loaded, then either restarts into the updater or reports that no
 * update was found. The check runs on a worker thread so the spinner keeps animating. A true
 * result starts the program at DirUtil.AuxiliaryToolUpdate and kills this process, so nothing
 * after that runs. Otherwise the form closes at once unless Message is set, in which case it shows
 * the finished icon and text for one second.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.UI.Properties;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 程序升级检查：有新版本时启动升级程序并退出本程序
    /// </summary>
    public class FrmUpdate : FrmBase
    {
        public ISysUpdateBLL SysUpdateBLL { get; set; }

        /// <summary>
        /// 已是最新版本时是否提示（手动检查时为 true）
        /// </summary>
        public bool Message { get; set; }

        public FrmUpdate()
        {
            InitializeComponent();
            this.Radius = 26;
            this.Load += FrmUpdate_Load;
        }

        private async void FrmUpdate_Load(object sender, EventArgs e)
        {
            if (await Task.Run(() => SysUpdateBLL.ExecUpdate(Resources.AuxiliaryToolUpdate)))
            {
                Log.Info("开始启动升级程序");
                Process.Start(DirUtil.AuxiliaryToolUpdate);
                // Killing the process ends it immediately, so the Close calls below are never
                // reached on this path.
                Process.GetCurrentProcess().Kill();
            }
            if (!Message)
            {
                this.Close();
                return;
            }
            this.lblIcon.Image = Resources.loadFinish;
            this.lblTips.Text = "  当前已经是最新版本".ToLang();
            // The timer disposes itself on its first tick, so the form closes once, after 1000 ms.
            var T = new Timer() { Interval = 1000 };
            T.Tick += (_o, _e) =>
            {
                T.Dispose();
                this.Close();
            };
            T.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adding the Fill label before the Left-docked icon makes the icon dock first, so it takes
        /// its 55-pixel strip and the text fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTips = new Label();
            this.lblIcon = new Label();
            this.SuspendLayout();
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Dock = DockStyle.Fill;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTips.Name = "lblTips";
            this.lblTips.Text = "正在检查更新，请稍等";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblIcon.Dock = DockStyle.Left;
            this.lblIcon.Image = Resources.loadCircle;
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(55, 80);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lblIcon);
            this.Name = "FrmUpdate";
            this.Padding = new Padding(50);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "升级检查";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private Label lblTips;
        private Label lblIcon;
        private IContainer components;
    }
}
