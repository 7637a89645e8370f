/*
 * Lists the .log files in the logs folder, newest first, with their sizes. 打开 opens the selected
 * file with its associated program. 发送日志 turns the selected file's name into a start date, sends
 * logs from that date through EmailBLL, and shows the first message of the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 本机日志：按日期列出日志文件，打开所选文件，或发送所选日期起的日志
    /// </summary>
    public class FrmLogs : FrmGridDialog
    {
        public IEmailBLL EmailBLL { get; set; }

        public FrmLogs()
        {
            InitializeComponent("FrmLogs", "日志", 900, 560);
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("发送日志", BtnSend_Click);
            AddButton("打开", BtnOpen_Click);
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            // Sorting by name in descending order puts the newest first, because BtnSend_Click
            // expects names in yyyyMMdd form.
            var list = new DirectoryInfo(DirUtil.LogsDir).GetFiles("*.log")
                .OrderByDescending(f => f.Name)
                .Select(f => new KeyValue { bm = f.Name, mc = (f.Length / 1024 + 1) + " KB" })
                .ToList();
            dgv1.dgv.DataSource = new BindingList<KeyValue>(list);
            dgv1.dgv.Columns["bm"].HeaderText = "文件".ToLang();
            dgv1.dgv.Columns["mc"].HeaderText = "大小".ToLang();
            dgv1.dgv.ReadOnly = true;
        }

        /// <summary>
        /// The bound row under the grid cursor. It is null when no row is current.
        /// </summary>
        private KeyValue Current => dgv1.dgv.CurrentRow?.DataBoundItem as KeyValue;

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            if (Current == null) return;
            System.Diagnostics.Process.Start(DirUtil.LogsDir + Current.bm);
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (Current == null) return;
            // ParseExact throws if the file name is not exactly yyyyMMdd. A valid name is turned
            // into a yyyy-MM-dd string for SendLogs.
            var dt_b = DateTime.ParseExact(Path.GetFileNameWithoutExtension(Current.bm), "yyyyMMdd", null).ToString("yyyy-MM-dd");
            var result = EmailBLL.SendLogs(dt_b);
            using (var msg = new Messages(result.Message.FirstOrDefault() ?? "", true, true))
            {
                msg.ShowDialog(this);
            }
        }
    }
}
