/*
 * Helpers that host a form inside a panel of an MDI parent, and a blocking WebClient download that
 * gives up after a time limit.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.AI
{
    public static class FrmBaseExtension
    {
        public static void ShowForm(this Form _this, Control ctl, Form frm, object args = null)
        {
            // Clearing removes any form shown earlier in ctl, so the host displays one child at a
            // time.
            ctl.Controls.Clear();
            _this.IsMdiContainer = true;
            frm.MdiParent = _this;
            // TopLevel must be false before Parent is set, because WinForms rejects adding a
            // top-level form to another control.
            frm.TopLevel = false;
            frm.Parent = ctl;
            frm.Dock = DockStyle.Fill;
            frm.Size = ctl.Size;
            // The optional args object reaches the child form through its Tag.
            frm.Tag = args;
            frm.Show();
        }

        /// <summary>
        /// 为Webclient类添加超时特性，使得DownloadFileAsync方法可以在指定时间后超时
        /// 超时后取消下载并抛出TimeoutException。
        /// </summary>
        /// <param name="wc"></param>
        /// <param name="url"></param>
        /// <param name="file"></param>
        /// <param name="timeout"></param>
        public static void DownloadFileWithTimeout(this WebClient wc, string url, string file, int timeout)
        {
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

            var t = Task.Factory.StartNew(() =>
            {
                wc.DownloadFileTaskAsync(url, file).Wait();
                tcs.TrySetResult(true);
            });
            // The timeout is in milliseconds. Wait returns false when it passes before the
            // download ends, and a failed download surfaces here as an AggregateException.
            if (t.Wait(timeout) == false)
            {
                wc.CancelAsync();
                throw new TimeoutException("Timed out while downloading \"" + url + "\"");
            }
        }
    }
}
