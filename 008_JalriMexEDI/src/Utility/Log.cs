/*
 * Two static facades over log4net: Log writes to the logger named EDILOG, and Log2 writes to
 * MQTTLOG. Each class's static constructor fetches its logger and then calls
 * Log4netConfigurator.Config. Config loads the embedded XML configuration only on its first run,
 * so whichever class is used first configures both loggers. Log2.Error and Log.Err also set
 * GlobalUtil.Err after writing, which lets other code see that an MQTT error was logged.
 */
using System.IO;
using System.Text;
using log4net;
using log4net.Config;
using System.Diagnostics.Contracts;

namespace JalriMex.EDI.Utility
{
    public static class Log2
    {
        /// <summary>
        /// Set once in the static constructor; every method dereferences it without a null check.
        /// </summary>
        public static ILog _ILOG { get; private set; }

        static Log2()
        {
            if (null == _ILOG) _ILOG = LogManager.GetLogger("MQTTLOG");
            // Config acts only if no earlier call has already configured log4net; otherwise this
            // call does nothing.
            Log4netConfigurator.Config();
        }

        /// <summary>
        /// 记录信息级别日志
        /// </summary>
        /// <param name="message">输入信息</param>
        public static void Info(object message)
        {
            _ILOG.Info(message);
        }

        /// <summary>
        /// 记录调式
        /// </summary>
        /// <param name="message">输入信息</param>
        public static void Debug(object message)
        {
            _ILOG.Debug(message);
        }

        /// <summary>
        /// 记录错误信息
        /// </summary>
        /// <param name="message">输入信息</param>
        public static void Error(object message)
        {
            // Messages get an MQTT error prefix, and the global error flag is raised on every
            // call; nothing in these classes clears it.
            _ILOG.Error("MQTT异常错误=>" + message);
            GlobalUtil.Err = true;
        }
    }

    public static class Log
    {
        public static ILog _ILOG { get; private set; }

        static Log()
        {
            if (null == _ILOG) _ILOG = LogManager.GetLogger("EDILOG");
            Log4netConfigurator.Config();
        }

        /// <summary>
        /// 记录信息级别日志
        /// </summary>
        /// <param name="message">输入信息</param>
        public static void Info(object message)
        {
            _ILOG.Info(message);
        }

        /// <summary>
        /// 记录调式
        /// </summary>
        /// <param name="message">输入信息</param>
        public static void Debug(object message)
        {
            _ILOG.Debug(message);
        }

        /// <summary>
        /// 记录错误信息
        /// </summary>
        /// <param name="message">输入信息</param>
        public static void Error(object message)
        {
            // Unlike Err below, this uses the plain error prefix and leaves GlobalUtil.Err
            // untouched.
            _ILOG.Error("异常错误=>" + message);
        }

        /// <summary>
        /// 记录错误信息
        /// </summary>
        /// <param name="message">输入信息</param>
        public static void Err(object message)
        {
            // Writes to the EDILOG logger with the MQTT prefix and raises GlobalUtil.Err. It
            // matches Log2.Error except for the target logger.
            _ILOG.Error("MQTT异常错误=>" + message);
            GlobalUtil.Err = true;
        }
    }

    internal static class Log4netConfigurator
    {
        /// <summary>
        /// Set before configuring, so a later Config call from the other class's static constructor
        /// skips the XmlConfigurator call.
        /// </summary>
        private static bool _configed;

        /// <summary>
        /// Both loggers log every level to their own RollingFileAppender under the relative log
        /// directory. Files roll by date and at 10 MB, and are named from the DatePattern with an
        /// edi or mqtt prefix. MinimalLock holds the file open only during each write.
        /// </summary>
        private const string CONFIG_XML =
            @"<?xml version='1.0' encoding='utf-8' ?>
                                    <configuration>
	                                    <log4net>
                                            <logger name='EDILOG'>
                                                <level value = 'ALL' />
                                                <appender-ref ref='FileAppender' />
                                            </logger>
                                            <appender name='FileAppender' type='log4net.Appender.RollingFileAppender'>
                                                <param name='Encoding' value='utf-8' />
                                                <param name='File' value='log\\'/>
                                                <param name='AppendToFile' value='true'/>
                                                <param name='MaximumFileSize' value='10MB'/>
                                                <param name='RollingStyle' value='Composite'/>
                                                <param name='StaticLogFileName' value='false'/>
                                                <param name='DatePattern' value='&quot;edi&quot;&quot;&quot;yyyyMMdd&quot;.txt&quot;'/>
                                                <param name='lockingModel' type='log4net.Appender.FileAppender+MinimalLock'/>
                                                <layout type='log4net.Layout.PatternLayout'>
                                                    <param name='ConversionPattern' value='%d{yyyy-MM-dd HH:mm:ss fff}  %m%n'/>
                                                </layout>
                                            </appender>
                                            <logger name='MQTTLOG'>
                                                <level value = 'ALL' />
                                                <appender-ref ref='FileAppender2' />
                                            </logger>
                                            <appender name='FileAppender2' type='log4net.Appender.RollingFileAppender'>
                                                <param name='Encoding' value='utf-8' />
                                                <param name='File' value='log\\'/>
                                                <param name='AppendToFile' value='true'/>
                                                <param name='MaximumFileSize' value='10MB'/>
                                                <param name='RollingStyle' value='Composite'/>
                                                <param name='StaticLogFileName' value='false'/>
                                                <param name='DatePattern' value='&quot;mqtt&quot;&quot;&quot;yyyyMMdd&quot;.txt&quot;'/>
                                                <param name='lockingModel' type='log4net.Appender.FileAppender+MinimalLock'/>
                                                <layout type='log4net.Layout.PatternLayout'>
                                                    <param name='ConversionPattern' value='%d{yyyy-MM-dd HH:mm:ss fff}  %m%n'/>
                                                </layout>
                                            </appender>
                                        </log4net>
                                    </configuration>";

        public static void Config()
        {
            if (false == _configed)
            {
                _configed = true;
                // The configuration is parsed from the UTF-8 bytes of the constant through a
                // MemoryStream, so no configuration file on disk is needed.
                XmlConfigurator.Configure(new MemoryStream(Encoding.UTF8.GetBytes(CONFIG_XML)));
            }
        }
    }
}
