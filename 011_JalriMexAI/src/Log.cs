/*
 * Gives the program one static log4net logger named SYSLOG. The static constructor obtains it and
 * runs Log4netConfigurator.Config before the first Info, Debug or Error call uses it.
 */
using log4net;

namespace JalriMex.AI
{
    public static class Log
    {
        public static ILog _ILOG { get; private set; }

        static Log()
        {
            if (_ILOG == null)
            { 
                _ILOG = log4net.LogManager.GetLogger("SYSLOG");
            }

            Log4netConfigurator.Config();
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
