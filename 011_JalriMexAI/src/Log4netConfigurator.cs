/*
 * Builds log4net's setup from an embedded XML document on the first call to Config and ignores
 * later calls. The document sends every level of the SYSLOG logger to a single rolling file
 * appender that writes each message after a millisecond timestamp.
 */
using System.IO;
using System.Text;
using log4net.Config;

namespace JalriMex.AI
{
    /// <summary>
    /// Configures the log4net logger named SYSLOG once per process from an inline XML string,
    /// so no config file has to ship with the application.
    /// </summary>
    internal static class Log4netConfigurator
    {
        /// <summary>
        /// This flag is set before Configure runs, so a later call skips configuration even if the
        /// first Configure call threw.
        /// </summary>
        private static bool _configed;

        /// <summary>
        /// Composite rolling rolls by date and by size: a file rolls at 10MB, and up to 100 backups
        /// are kept. With StaticLogFileName false, the date pattern becomes part of each file name.
        /// MinimalLock holds the file only while a message is written. The File value is a relative
        /// path.
        /// </summary>
        private const string CONFIG_XML = @"<?xml version='1.0' encoding='utf-8' ?>
                                    <configuration>
	                                    <log4net>
                                            <logger name='SYSLOG'>
                                                <level value = 'ALL' />
                                                <appender-ref ref='FileAppender' />
                                            </logger>
                                            <appender name='FileAppender' type='JalriMex.AI.IRollingFileAppender'>
                                                <param name='File' value='AI\\Logs\\'/>
                                                <param name='AppendToFile' value='true'/>
                                                <param name='MaxSizeRollBackups' value='100'/>
                                                <param name='MaximumFileSize' value='10MB'/>
                                                <param name='RollingStyle' value='Composite'/>
                                                <param name='OutDateDays' value='15'/>
                                                <param name='StaticLogFileName' value='false'/>
                                                <param name='DatePattern' value='&quot;&quot;yyyy-MM-dd&quot;.txt&quot;' />    
                                                <param name='lockingModel' type='log4net.Appender.FileAppender+MinimalLock' />           
                                                <layout type='log4net.Layout.PatternLayout'>
                                                    <param name='ConversionPattern' value='%d{yyyy-MM-dd HH:mm:ss fff}  %m%n'/>
                                                </layout>
                                            </appender>
                                        </log4net>
                                    </configuration>";
        public static void Config()
        {
            if (!_configed)
            {
                _configed = true;
                // The string is encoded to UTF-8 to match its own declaration, then wrapped in a
                // memory stream so log4net reads it as it would read a file.
                XmlConfigurator.Configure(new MemoryStream(Encoding.UTF8.GetBytes(CONFIG_XML)));
            }
        }
    }
}
