/*
 * Routes log4net events into a WinForms RichTextBox, coloring each by level. Append formats the
 * event into up to three strings (info, error, warn) and writes them on the control's UI thread,
 * directly or through BeginInvoke; the Log* helpers pass each string with its color to
 * LogAppendMethod. The RichTextBox property must be set and its handle created before anything
 * appears, and events arriving earlier are dropped.
 */
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using System;
using System.Windows.Forms;

namespace Utility
{
    public class RichTextBoxBaseAppender : AppenderSkeleton
    {

        /// <summary>
        /// 获取或设置绑定日志输出的RichTextBox控件。
        /// </summary>
        public RichTextBox RichTextBox { get; set; }




        protected override void Append(LoggingEvent loggingEvent)
        {
            // Without a bound, live control there is nowhere to write, so the event is dropped
            // rather than queued.
            if (RichTextBox == null)
            {
                return;
            }

            if (!RichTextBox.IsHandleCreated)
            {
                return;
            }

            if (RichTextBox.IsDisposed)
            {
                return;
            }

            string strInfo = string.Empty;
            string strError = string.Empty;
            string strWarn = string.Empty;
            // With a PatternLayout only Info, Error and Warn events are formatted; Debug, Fatal
            // and other levels produce no text unless they carry an exception. Without one, every
            // level becomes logger name, a dash and the message, in the info color.
            if (Layout is PatternLayout patternLayout)
            {
                if (loggingEvent.Level == Level.Info)
                {
                    strInfo = patternLayout.Format(loggingEvent);
                }
                else if (loggingEvent.Level == Level.Error)
                {
                    strError = patternLayout.Format(loggingEvent);
                }
                else if (loggingEvent.Level == Level.Warn)
                {
                    strWarn = patternLayout.Format(loggingEvent);
                }

                // Exception text goes into the info string, so for an Error event it is written in
                // grey before the red formatted line.
                if (loggingEvent.ExceptionObject != null)
                {
                    strInfo += loggingEvent.ExceptionObject.ToString() + Environment.NewLine;
                }
            }
            else
            {
                strInfo = loggingEvent.LoggerName + "-" + loggingEvent.RenderedMessage + Environment.NewLine;
            }

            if (!RichTextBox.InvokeRequired)
            {
                if (!string.IsNullOrEmpty(strInfo))
                {
                    LogInfo(strInfo);
                }

                if (!string.IsNullOrEmpty(strError))
                {
                    LogError(strError);
                }
                if (!string.IsNullOrEmpty(strWarn))
                {
                    LogWarn(strWarn);
                }

            }
            else
            {
                // From a worker thread the writes are queued to the UI thread without blocking the
                // logger; the handle and disposal checks are repeated because the control may
                // close before the queued delegate runs.
                RichTextBox.BeginInvoke(new MethodInvoker(delegate
                {

                    if (!RichTextBox.IsHandleCreated)
                    {
                        return;
                    }

                    if (RichTextBox.IsDisposed)
                    {
                        return;
                    }

                    if (!string.IsNullOrEmpty(strInfo))
                    {
                        LogInfo(strInfo);
                    }

                    if (!string.IsNullOrEmpty(strError))
                    {
                        LogError(strError);
                    }
                    if (!string.IsNullOrEmpty(strWarn))
                    {
                        LogWarn(strWarn);
                    }

                }));

            }

        }

        /// <summary>
        /// 给TextBox赋值
        /// </summary>
        /// <param name="text"></param>
        private void LogInfo(string text)
        {
            // Callers are already on the UI thread, so Invoke runs synchronously; RGB 51,51,51 is
            // the dark grey used for info text.
            var lda = new LogAppendDelegate(LogAppendMethod);
            RichTextBox.Invoke(lda, System.Drawing.Color.FromArgb(51, 51, 51), text);
        }

        private void LogError(string text)
        {
            var lda = new LogAppendDelegate(LogAppendMethod);
            RichTextBox.Invoke(lda, System.Drawing.Color.Red, text);
        }
        private void LogWarn(string text)
        {
            var lda = new LogAppendDelegate(LogAppendMethod);
            RichTextBox.Invoke(lda, System.Drawing.Color.Green, text);
        }
        private delegate void LogAppendDelegate(System.Drawing.Color color, string text);
        /// <summary>
        /// 实际给textbox赋值的方法
        /// </summary>
        /// <param name="color">文字颜色</param>
        /// <param name="text">赋予的值</param>
        private void LogAppendMethod(System.Drawing.Color color, string text)
        {
            // Past 5000 lines the box is emptied entirely, not trimmed, which keeps its size
            // bounded.
            if (RichTextBox.Lines.Length > 5000)
            {
                RichTextBox.Clear();
            }
            // SelectionColor must be set before AppendText so the appended text takes this color;
            // ScrollToCaret keeps the newest text in view.
            RichTextBox.SelectionColor = color;
            RichTextBox.AppendText(text.ToString());
            RichTextBox.DetectUrls = false;
            RichTextBox.ScrollToCaret();
        }

    }

}
