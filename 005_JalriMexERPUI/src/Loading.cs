/*
 * Wait dialog bound to a BackgroundWorker passed to the constructor. Progress reports that carry a
 * UserState replace the label text, and worker completion sets DialogResult, which ends the dialog
 * when it was shown with ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 后台任务等待框：显示任务报告的进度文字，任务结束时自动关闭
    /// </summary>
    public class Loading : FrmBase
    {
        private readonly Label lblTips;

        public Loading(BackgroundWorker bw)
        {
            Size = new Size(320, 90);
            ShowInTaskbar = false;
            lblTips = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Text = "请稍等..."
            };
            Controls.Add(lblTips);
            bw.ProgressChanged += (o, e) =>
            {
                // Reports with only a percentage and no UserState leave the text unchanged; the
                // IsDisposed check skips reports that arrive after the dialog is gone, since the
                // handlers stay attached to the worker.
                if (e.UserState != null && !IsDisposed)
                {
                    lblTips.Text = e.UserState.ToString();
                }
            };
            bw.RunWorkerCompleted += (o, e) =>
            {
                // The same guard applies on completion: a disposed form is not touched when the
                // worker finishes late.
                if (!IsDisposed)
                {
                    // 以 DialogResult 结束模态框: 框还不是活动窗体时, Mono 会丢掉 Close()
                    DialogResult = DialogResult.Cancel;
                }
            };
        }
    }
}
