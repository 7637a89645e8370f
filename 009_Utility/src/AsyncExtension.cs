/*
 * Runs work off the UI thread for a WinForms control and hands a BaseResult back on the UI thread.
 * AsynFunc and PostAsync use delegate BeginInvoke/EndInvoke, which .NET Framework supports. The
 * two DoWorkAsync overloads use a BackgroundWorker, whose completion event runs on the thread that
 * started it. Every method turns an exception from the work function into a BaseResult with
 * ErrorLevel.ERROR and the exception message, so callbacks receive failures as results. All but
 * AsynFunc show a MaskPanel child named MaskPanel over the control, reusing one when the lookup
 * finds it.
 */
using log4net;
using Model;
using static Model.Enums;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Utility
{
    public static class AsyncExtension
    {
        /// <summary>
        /// This runs func on a thread-pool thread and marshals act back through
        /// control.BeginInvoke. An exception thrown by func is turned into a BaseResult with
        /// ErrorLevel.ERROR, and act is skipped once the control is disposed.
        /// </summary>
        public static void AsynFunc(this Control control, Func<BaseResult> func, Action<BaseResult> act)
        {
            func.BeginInvoke(result =>
            {
                try
                {
                    BaseResult r = EndInvokeResult(func, result);
                    // BeginInvoke on a disposed control, or on one without a window handle,
                    // throws. In that case the result is dropped and act never runs.
                    if (control.IsDisposed || !control.IsHandleCreated)
                        return;
                    control.BeginInvoke(act, r);
                }
                catch (Exception ex)
                {
                    // Runs on a thread-pool thread, so a failure here is only logged; act is not
                    // called and the caller gets no result.
                    Log.Error("AsyncExtension.AsynFunc" + ex.Message + ex.StackTrace);
                }
            }, null);
        }
        /// <summary>
        /// Ends func's call; an exception it threw comes back as a BaseResult with ErrorLevel.ERROR.
        /// </summary>
        private static BaseResult EndInvokeResult(Func<BaseResult> func, IAsyncResult asyncResult)
        {
            try
            {
                return func.EndInvoke(asyncResult);
            }
            catch (Exception ex)
            {
                BaseResult r = new BaseResult();
                r.Message.Add(ex.Message);
                r.Level = ErrorLevel.ERROR;
                return r;
            }
        }
        /// <summary>
        /// Shared by all methods here; writes to the log4net logger named SYSLOG.
        /// </summary>
        private static ILog Log = LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// Runs func on a BackgroundWorker with a fresh BaseResult to fill, then calls act on the
        /// completion thread with whatever func returned. isShowMask only sets visibility: the mask
        /// panel is still created or brought to front either way.
        /// </summary>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BaseResult> func,
            Action<BaseResult> act, bool loading = true, int alpha = 0, string msg = null, bool isShowMask = true)
        {
            try
            {
                BackgroundWorker bw = new BackgroundWorker();
                Control maskPanel = null;
                bw.WorkerSupportsCancellation = true;
                bw.WorkerReportsProgress = true;
                // Searches only direct children. Because the completion handler disposes the mask,
                // the next call normally finds none and builds a new MaskPanel.
                Control[] c = control.Controls.Find("MaskPanel", false);
                if (c == null || c.Length == 0)
                {
                    maskPanel = new MaskPanel(control, alpha, loading, msg) { Name = "MaskPanel" };
                }
                else
                {
                    maskPanel = c.FirstOrDefault();
                }
                maskPanel.BringToFront();
                maskPanel.Visible = isShowMask;

                bw.RunWorkerCompleted += (s, arg) =>
                {
                    try
                    {
                        // A cancelled run only occurs when the control was already disposed as the
                        // work started, and in that case act is not called.
                        if (arg.Cancelled)
                        {
                            bw.Dispose();
                            return;
                        }
                        else
                        {
                            if (maskPanel != null)
                            {
                                maskPanel.Dispose();
                            }
                            bw.Dispose();
                            // Checked after disposing the mask, so that a form closed while the
                            // work ran does not get act called on its destroyed controls.
                            if (control.IsDisposed || !control.IsHandleCreated)
                                return;
                            if (act != null)
                                act((BaseResult)arg.Result);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("异步回调出错" + ex.Message + "\r\n" + ex.StackTrace);
                    }
                };

                bw.DoWork += (s, arg) =>
                {
                    try
                    {
                        bw.ReportProgress(1);
                        // If the control is already gone, cancellation is requested and then
                        // honoured at once by setting Cancel, so func never runs.
                        if (control.IsDisposed)
                        {
                            bw.CancelAsync();
                        }
                        if (bw.CancellationPending)
                        {
                            arg.Cancel = true;
                            return;
                        }
                        BaseResult result = new BaseResult();
                        arg.Result = func(result);
                        bw.ReportProgress(100);
                    }
                    catch (Exception ex)
                    {
                        // An exception from func becomes an ERROR result, so act still runs and
                        // must check Level rather than expect an exception.
                        BaseResult r = new BaseResult();
                        r.Message.Add(ex.Message);
                        r.Level = ErrorLevel.ERROR;
                        arg.Result = r;
                        bw.ReportProgress(100);
                    }
                };
                //进行异步操作
                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Log.Error("AsyncExtension.DoWorkAsync" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Like the overload above, but func also receives the worker so it can call
        /// ReportProgress, and changed relays those reports on the UI thread. Here the mask is
        /// hidden rather than disposed at the end, so later calls find and reuse it. The search
        /// also includes nested children.
        /// </summary>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BackgroundWorker, BaseResult> func,
            Action<BaseResult> act, Action<ProgressChangedEventArgs> changed, bool loading = false, int alpha = 0)
        {
            try
            {


                BackgroundWorker bw = new BackgroundWorker();
                Control maskPanel = null;
                bw.WorkerReportsProgress = true;
                Control[] c = control.Controls.Find("MaskPanel", true);
                if (c == null || c.Length == 0)
                {
                    maskPanel = new MaskPanel(control, alpha, loading, null) { Name = "MaskPanel" };
                }
                else
                {
                    maskPanel = c.FirstOrDefault();
                }
                maskPanel.BringToFront();
                maskPanel.Visible = true;
                bw.ProgressChanged += (s, arg) =>
                {
                    // Filters out the initial report of 1. For example, a func that reports 50
                    // gets changed called with 50, and the closing ReportProgress(100) arrives as
                    // 100.
                    if (arg.ProgressPercentage > 1)
                    {
                        if (changed != null)
                            changed(arg);
                    }

                };
                // This overload has no cancellation path, so act runs unless it is null or the
                // control was disposed or lost its handle.
                bw.RunWorkerCompleted += (s, arg) =>
                {
                    try
                    {
                        if (maskPanel != null)
                            maskPanel.Visible = false;
                        bw.Dispose();
                        if (control.IsDisposed || !control.IsHandleCreated)
                            return;
                        if (act != null)
                            act((BaseResult)arg.Result);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("异步回调出错" + ex.Message + "\r\n" + ex.StackTrace);
                    }
                };

                bw.DoWork += (s, arg) =>
                {
                    try
                    {
                        bw.ReportProgress(1);//显示遮罩层
                        BaseResult result = new BaseResult();
                        arg.Result = func(result, bw);
                        //控制显示进度范围
                        bw.ReportProgress(100);
                    }
                    catch (Exception ex)
                    {
                        BaseResult r = new BaseResult();
                        r.Message.Add(ex.Message);
                        r.Level = ErrorLevel.ERROR;
                        arg.Result = r;
                        bw.ReportProgress(100);
                    }
                };
                //进行异步操作
                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Log.Error("AsyncExtension.DoWorkAsync" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the mask, runs func through delegate BeginInvoke, then posts act and after it the
        /// mask-hiding step to the caller's SynchronizationContext, so act runs before the mask
        /// hides. It must be called on a thread that has a SynchronizationContext, such as the UI
        /// thread, because that context is passed as the async state and the callback posts through
        /// it.
        /// </summary>
        public static void PostAsync(this Control control, Func<BaseResult> func, SendOrPostCallback act, bool loading = true, int alpha = 0)
        {
            Control maskPanel = null;
            Control[] c = control.Controls.Find("MaskPanel", false);
            if (c == null || c.Length == 0)
            {
                maskPanel = new MaskPanel(control, alpha, loading, null) { Name = "MaskPanel" };
            }
            else
            {
                maskPanel = c.FirstOrDefault();
            }
            maskPanel.BringToFront();
            maskPanel.Visible = true;
            func.BeginInvoke(
                  new AsyncCallback((obj) =>
                  {
                      SynchronizationContext _rec = obj.AsyncState as SynchronizationContext;
                      //提取结果
                      var result = EndInvokeResult(func, obj);
                      // act is a SendOrPostCallback, so it receives the BaseResult as object and
                      // has to cast it.
                      _rec.Post(act, result);
                      _rec.Post(new SendOrPostCallback(delegate { maskPanel.Visible = false; }), null);
                  }),
                   SynchronizationContext.Current);
        }
    }
}
