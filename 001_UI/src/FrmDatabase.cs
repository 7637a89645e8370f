/*
 * Lists every file under the program's Data folder with its relative path, size and modification
 * time, and lets the user zip that folder, run the database upgrade dialog, or open the folder in
 * the shell. The list is filled only after the system settings permission is confirmed, either
 * already held or granted through an authorization dialog. After an upgrade the list is reloaded
 * so it shows any files that changed.
 */
using BLL;
using static Model.Enums;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 本地数据库（Ctrl+F12）：查看 Data 目录下的数据库文件，备份 Data 目录，升级数据库结构
    /// </summary>
    public partial class FrmDatabase : FormBase
    {
        private string _dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public FrmDatabase()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            lvFiles.Columns.Add("文件".Tolang(), 260);
            lvFiles.Columns.Add("大小(KB)".Tolang(), 120);
            lvFiles.Columns.Add("修改时间".Tolang(), 200);
        }

        private void FrmDatabase_Load(object sender, EventArgs e)
        {
            // When the current user lacks the system settings permission, an authorization dialog
            // is shown; any result other than OK closes the form and returns before the list is
            // bound.
            if (!new GrantBLL().IsGrant(BmFunction.系统设置).Success)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.系统设置))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                        return;
                    }
                }
            }
            BindData();
        }

        private void BindData()
        {
            lvFiles.Items.Clear();
            // A missing Data folder leaves the list empty instead of throwing.
            if (!Directory.Exists(_dir)) return;
            foreach (FileInfo file in new DirectoryInfo(_dir).GetFiles("*", SearchOption.AllDirectories).OrderBy(a => a.FullName))
            {
                // The path is shown relative to Data, and the size is whole kilobytes from integer
                // division: Data\sub\a.db of 5000 bytes shows as sub\a.db with size 4, and any
                // file under 1024 bytes shows 0.
                lvFiles.Items.Add(new ListViewItem(new[] { file.FullName.Substring(_dir.Length).TrimStart('\\', '/'), (file.Length / 1024).ToString(), file.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") }));
            }
        }

        /// <summary>
        /// 备份：把 Data 目录压缩到程序目录 Data_时间.zip
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            // The name carries a timestamp down to the second, so each backup gets its own file;
            // success is judged only by whether that file exists after compression.
            string zipname = AppDomain.CurrentDomain.BaseDirectory + "Data_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
            this.DoWorkAsync(br =>
            {
                ZipFileUtil.ExeComp(_dir, zipname);
                br.Success = File.Exists(zipname);
                return br;
            }, br =>
            {
                Log.Info("备份本地数据 " + zipname);
                using (Messages frm = new Messages(br.Success ? "备份完成\r\n" + Path.GetFileName(zipname) : "备份失败", true)) { frm.ShowDialog(this); }
            });
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            using (FrmUpdateDB frm = new FrmUpdateDB(true))
            {
                frm.ShowDialog(this);
            }
            BindData();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the folder is only logged, and the user sees no message.
                System.Diagnostics.Process.Start(_dir);
            }
            catch (Exception ex)
            {
                Log.Error("打开数据目录失败:" + ex.Message);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
