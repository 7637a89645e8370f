/*
 * Runs a caller's function on a BackgroundWorker while a mask panel covers the given control, then
 * passes the function's BaseResult to a callback once the worker completes. Both overloads give
 * the function a new BaseResult to fill. Any exception the function throws becomes a BaseResult
 * with level Error and the exception message. The callback is skipped if the control has been
 * disposed or has no handle. The second overload also hands the worker to the function so it can
 * report progress to a caller's handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using JalriMex.ERP.Model;
using static JalriMex.ERP.Model.Enums;

namespace JalriMex.ERP.UI
{
    public static class AsyncExtension
    {
        /// <summary>
        /// This overload looks only among direct children for a panel named MaskPanel and reuses
        /// it; otherwise it builds one from alpha, loading and msg. With isShowMask false the panel
        /// stays hidden while the work runs.
        /// </summary>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BaseResult> func, Action<BaseResult> act, bool loading = true, int alpha = 0, string msg = null, bool isShowMask = true)
        {
            var bw = new BackgroundWorker();
            Control maskPanel = null;
            // Cancellation support must be on, because DoWork may call CancelAsync, which throws
            // otherwise.
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;


            if (control.Controls.Find("MaskPanel", false) == null || control.Controls.Find("MaskPanel", false).Length == 0)
                maskPanel = new MaskPanel(control, alpha, loading, msg) { Name = "MaskPanel" };
            else
                maskPanel = control.Controls.Find("MaskPanel", false).FirstOrDefault();

            maskPanel.BringToFront();
            maskPanel.Visible = isShowMask;

            // If the run was cancelled, only the worker is disposed and the callback is not
            // invoked; otherwise the mask is disposed before the callback runs.
            bw.RunWorkerCompleted += (s, arg) =>
            {
                if (arg.Cancelled)
                {
                    bw.Dispose();
                    return;
                }
                maskPanel?.Dispose();
                bw.Dispose();
                if (control.IsDisposed || !control.IsHandleCreated)
                    return;

                act?.Invoke((BaseResult)arg.Result);
            };
            bw.DoWork += (s, arg) =>
            {
                try
                {
                    bw.ReportProgress(1);

                    // If the control was disposed before the work starts, the run is cancelled and
                    // func is never called.
                    if (control.IsDisposed)
                        bw.CancelAsync();

                    if (bw.CancellationPending)
                    {
                        arg.Cancel = true;
                        return;
                    }

                    BaseResult baseResult = new BaseResult();

                    arg.Result = func.Invoke(baseResult);

                    bw.ReportProgress(100);
                }
                catch (Exception e)
                {
                    var result = new BaseResult();
                    result.Message.Add(e.Message);
                    result.Level = ErrorLevel.Error;
                    arg.Result = result;
                    bw.ReportProgress(100);
                }
            };

            bw.RunWorkerAsync();

        }
        /// <summary>
        /// Unlike the first overload, this one also searches nested child controls for the mask and
        /// always shows it. On completion the mask is only hidden, not disposed, so a later call
        /// finds and reuses it.
        /// </summary>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BackgroundWorker, BaseResult> func, Action<BaseResult> act, Action<ProgressChangedEventArgs> changed, bool loading = false, int alpha = 0)
        {

            var bw = new BackgroundWorker();
            Control maskPanel = null;
            bw.WorkerReportsProgress = true;



            if (control.Controls.Find("MaskPanel", true) == null || control.Controls.Find("MaskPanel", true).Length == 0)
                maskPanel = new MaskPanel(control, alpha, loading, null) { Name = "MaskPanel" };
            else
                maskPanel = control.Controls.Find("MaskPanel", true).FirstOrDefault();

            maskPanel.BringToFront();
            maskPanel.Visible = true;

            bw.ProgressChanged += (s, arg) =>
            {
                // The initial report of 1 is dropped, so changed sees only values above 1 that the
                // function reports, plus the final 100.
                if (arg.ProgressPercentage > 1)
                {
                    changed?.Invoke(arg);
                }
            };

            bw.RunWorkerCompleted += (s, arg) =>
            {
                if (maskPanel != null)
                {
                    maskPanel.Visible = false;
                }

                bw.Dispose();

                
                if (control.IsDisposed || !control.IsHandleCreated)
                    return;

                act?.Invoke((BaseResult)arg.Result);

            };
            bw.DoWork += (s, arg) =>
            {
                try
                {
                    bw.ReportProgress(1);

                    BaseResult baseResult = new BaseResult();

                    arg.Result = func.Invoke(baseResult, bw);

                    bw.ReportProgress(100);
                }
                catch (Exception e)
                {
                    var result = new BaseResult();
                    result.Message.Add(e.Message);
                    result.Level = ErrorLevel.Error;
                    arg.Result = result;
                    bw.ReportProgress(100);
                }
            };

            bw.RunWorkerAsync();

        }
    }
}
