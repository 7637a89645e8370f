/*
 * Lists the files in the program's Log folder newest first, selects the first one, and shows the
 * last 16 KB of the selected file scrolled to the end. The back button returns to a newly created
 * settings page.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 查看日志：列出程序目录 Log 下的日志文件（新的在前），显示所选文件的末尾部分
    /// </summary>
    public partial class FrmSettingLogs : FormBase
    {
        /// <summary>
        /// 只显示日志文件最后这么多字节
        /// </summary>
        private const int _max_bytes = 16 * 1024;
        private string _dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public FrmSettingLogs()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
        }

        private void FrmSettingLogs_Load(object sender, EventArgs e)
        {
            lstFiles.Items.Clear();
            if (!Directory.Exists(_dir)) return;
            foreach (FileInfo file in new DirectoryInfo(_dir).GetFiles().OrderByDescending(a => a.LastWriteTime))
            {
                lstFiles.Items.Add(file.Name);
            }
            // Setting SelectedIndex raises SelectedIndexChanged, so the newest file is shown
            // straight away.
            if (lstFiles.Items.Count > 0) lstFiles.SelectedIndex = 0;
        }

        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = lstFiles.SelectedItem as string;
            if (name == null) return;
            try
            {
                // 日志文件正被写入，以共享方式读取
                using (FileStream fs = new FileStream(Path.Combine(_dir, name), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // For a 20000-byte file, start is 3616 and the last 16384 bytes are read; a
                    // file shorter than the limit is read whole from 0.
                    long start = Math.Max(0, fs.Length - _max_bytes);
                    fs.Seek(start, SeekOrigin.Begin);
                    byte[] data = new byte[fs.Length - start];
                    int read = fs.Read(data, 0, data.Length);
                    // Decodes only the bytes actually read, in case Read returns fewer than
                    // requested.
                    txtLog.Text = Encoding.UTF8.GetString(data, 0, read);
                }
                txtLog.SelectionStart = txtLog.TextLength;
                txtLog.ScrollToCaret();
            }
            catch (Exception ex)
            {
                // A file that has vanished or cannot be opened shows the exception message in
                // place of its content.
                txtLog.Text = ex.Message;
            }
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            // Replaces the shared MainController._FrmSetting instance with a new one before
            // redirecting to main.FrmSetting.
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }
    }
}
