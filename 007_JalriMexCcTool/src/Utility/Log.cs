/*
 * Forwards Info, Debug and Error messages unchanged to the matching methods of DBAPI.Utility.Log.
 */
namespace JalriMex.CcTool.Utility
{
    public static class Log
    {
        public static void Info(object message)
        {
            DBAPI.Utility.Log.Info(message);
        }
        public static void Debug(object message)
        {
            DBAPI.Utility.Log.Debug(message);
        }
        public static void Error(object message)
        {
            DBAPI.Utility.Log.Error(message);
        }
    }
}
