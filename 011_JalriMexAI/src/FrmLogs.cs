/*
 * Lists the files in the application's AI\Logs folder and shows the selected one in a read-only
 * box. On load the names go into the list newest-first, and selecting the first item triggers the
 * read. That way the latest log appears without a click.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 运行日志：AI\Logs 下每天一个日志文件，新的在前
    /// </summary>
    public class FrmLogs : FrmBase
    {
        private readonly string _dir = AppDomain.CurrentDomain.BaseDirectory + "AI\\Logs\\";

        private Label lblTitle;
        private Label btnExit;
        private ListBox lstFiles;
        private TextBox txtContent;

        public FrmLogs()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }

        private void FrmLogs_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(_dir))
            {
                txtContent.Text = "没有日志";
                return;
            }
            // Names are sorted descending as plain strings, so date-stamped names put the latest
            // day first; only files directly in the folder are listed, not subfolders.
            lstFiles.Items.AddRange(new DirectoryInfo(_dir).GetFiles().OrderByDescending(t => t.Name).Select(t => (object)t.Name).ToArray());
            if (lstFiles.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which reads this file.
                lstFiles.SelectedIndex = 0;
            }
        }

        private void LstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 日志正在写，共享读
                using (var fs = new FileStream(Path.Combine(_dir, $"{lstFiles.SelectedItem}"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(fs, Encoding.UTF8))
                {
                    txtContent.Text = reader.ReadToEnd();
                }
                // Putting the caret at the end and scrolling to it shows the newest lines first.
                txtContent.SelectionStart = txtContent.TextLength;
                txtContent.ScrollToCaret();
            }
            catch (Exception ex)
            {
                // A failed read, such as a file removed after listing, shows the error text in
                // place of the content.
                txtContent.Text = ex.Message;
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.lstFiles = new ListBox();
            this.txtContent = new TextBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(36, 173, 142);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(900, 50);
            this.lblTitle.Text = "   运行日志";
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
            // lstFiles
            // 
            this.lstFiles.Location = new Point(20, 70);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new Size(200, 480);
            this.lstFiles.SelectedIndexChanged += new EventHandler(this.LstFiles_SelectedIndexChanged);
            // 
            // txtContent
            // 
            this.txtContent.Location = new Point(240, 70);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = ScrollBars.Both;
            this.txtContent.Size = new Size(640, 480);
            this.txtContent.WordWrap = false;
            // 
            // FrmLogs
            // 
            this.ClientSize = new Size(900, 570);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmLogs";
            this.Text = "运行日志";
            this.Load += new EventHandler(this.FrmLogs_Load);
            this.ResumeLayout(false);
        }
    }
}
