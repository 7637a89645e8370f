using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 备份AI数据：按名称备份到本地和（或）云端
    /// </summary>
    public class FrmBackup : FrmBase
    {
        private IAIBLL AIBLL = new AIBLL();
        private ProcessBar bar;

        private Label lblTitle;
        private Label btnExit;
        private Label lblName;
        private TextBox txtName;
        private CheckBox chkLocal;
        private CheckBox chkServer;
        private Button btnOK;

        public FrmBackup()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }

        private void FrmBackup_Load(object sender, EventArgs e)
        {
            txtName.Text = DateTime.Now.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 备份
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (!chkLocal.Checked && !chkServer.Checked)
            {
                using (Messages msg = new Messages("请选择备份位置", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // 1 本地，2 云端，3 本地和云端
            int storage_type = chkLocal.Checked && chkServer.Checked ? 3 : chkServer.Checked ? 2 : 1;
            string mc = txtName.Text.Trim();
            Log.Info("开始备份AI数据：" + mc);
            bar = null;
            var bw = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                bw.ReportProgress(1);
                _e.Result = AIBLL.Backup(bw, 0, storage_type, mc);
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new ProcessBar(bw);
                    bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                bar = null;
            };
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.chkLocal = new CheckBox();
            this.chkServer = new CheckBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(36, 173, 142);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(500, 50);
            this.lblTitle.Text = "   备份AI数据";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.Cursor = Cursors.Hand;
            this.btnExit.Dock = DockStyle.Right;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 50);
            this.btnExit.Text = "×";
            this.btnExit.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExit.Click += new EventHandler(this.BtnExit_Click);
            // 
            // lblName
            // 
            this.lblName.Location = new Point(40, 90);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(100, 32);
            this.lblName.Text = "备份名称";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(150, 92);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(300, 28);
            // 
            // chkLocal
            // 
            this.chkLocal.Checked = true;
            this.chkLocal.Location = new Point(150, 140);
            this.chkLocal.Name = "chkLocal";
            this.chkLocal.Size = new Size(130, 32);
            this.chkLocal.Text = "备份到本地";
            // 
            // chkServer
            // 
            this.chkServer.Location = new Point(300, 140);
            this.chkServer.Name = "chkServer";
            this.chkServer.Size = new Size(130, 32);
            this.chkServer.Text = "备份到云端";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(36, 173, 142);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(170, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(160, 44);
            this.btnOK.Text = "备份";
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // FrmBackup
            // 
            this.ClientSize = new Size(500, 270);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkServer);
            this.Controls.Add(this.chkLocal);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmBackup";
            this.Text = "备份AI数据";
            this.Load += new EventHandler(this.FrmBackup_Load);
            this.ResumeLayout(false);
        }
    }
}
