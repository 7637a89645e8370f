/*
 * A log4net appender that renders each event through its required layout and writes it to
 * System.Diagnostics Trace, with the logger name as the trace category. By default it flushes
 * after every event, and ImmediateFlush turns this off.
 */
using System;
using System.Diagnostics;
using log4net.Core;
using log4net.Layout;

namespace log4net.Appender
{
    public class TraceAppender : AppenderSkeleton
    {
        public TraceAppender()
        {
        }

        [Obsolete("Instead use the default constructor and set the Layout property")]
        public TraceAppender(ILayout layout)
        {
            Layout = layout;
        }

        public bool ImmediateFlush
        {
            get
            {
                return m_immediateFlush;
            }
            set
            {
                m_immediateFlush = value;
            }
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            Trace.Write(RenderLoggingEvent(loggingEvent), loggingEvent.LoggerName);

            // Flushing after each event pushes it to every trace listener at once, at the cost of
            // one flush per write.
            if (m_immediateFlush)
            {
                Trace.Flush();
            }
        }

        protected override bool RequiresLayout
        {
            get
            {
                return true;
            }
        }

        private bool m_immediateFlush = true;
    }
}
