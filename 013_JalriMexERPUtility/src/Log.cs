/*
 * Configures log4net once, when the type is first used, and exposes Info, Debug and Error as thin
 * wrappers over one logger. Entries go to a date-rolled file under Logs in the application
 * directory, through a private repository named JalriMex.ERP.
 */
using log4net;
using log4net.Appender;
using log4net.Layout;
using System;
using System.IO;

namespace JalriMex.ERP.Utility
{
    /// <summary>
    /// 日志（log4net，按天写入程序目录下 Logs\）
    /// </summary>
    public static class Log
    {
        public static ILog _ILOG { get; private set; }

        static Log()
        {
            var layout = new PatternLayout("%d{yyyy-MM-dd HH:mm:ss fff} [%thread] %-5level %m%n");
            layout.ActivateOptions();
            // File holds only the directory; with StaticLogFileName false, the date pattern forms
            // the whole file name, one .txt file per day.
            var appender = new RollingFileAppender
            {
                File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs") + Path.DirectorySeparatorChar,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                DatePattern = "yyyy-MM-dd'.txt'",
                StaticLogFileName = false,
                LockingModel = new FileAppender.MinimalLock(),
                Layout = layout
            };
            // The appender applies its settings only in ActivateOptions, so this call must follow
            // the property assignments.
            appender.ActivateOptions();
            var repository = LogManager.CreateRepository("JalriMex.ERP");
            log4net.Config.BasicConfigurator.Configure(repository, appender);
            _ILOG = LogManager.GetLogger("JalriMex.ERP", "SYSLOG");
        }

        public static void Info(object message)
        {
            _ILOG.Info(message);
        }

        public static void Debug(object message)
        {
            _ILOG.Debug(message);
        }

        public static void Error(object message)
        {
            _ILOG.Error(message);
        }
    }
}
