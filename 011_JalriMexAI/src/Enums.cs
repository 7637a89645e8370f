using System.ComponentModel;

namespace JalriMex.AI
{
    /// <summary>
    /// Holds the shared enums as nested types, so callers either qualify them as Enums.X or import
    /// them with using static.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// 数据库类型
        /// </summary>
        public enum DbType
        {
            /// <summary>
            /// SQL Server
            /// </summary>
            MSSQL = 0,
            /// <summary>
            /// MySql
            /// </summary>
            MYSQL = 1,
            /// <summary>
            /// Oracle
            /// </summary>
            ORACLE = 2,
            /// <summary>
            /// SQLite
            /// </summary>
            SQLITE = 3,
            /// <summary>
            /// ODBC
            /// </summary>
            ODBC = 4,
            /// <summary>
            /// DSN
            /// </summary>
            DSN = 5,
            /// <summary>
            /// FireBird
            /// </summary>
            FIREBIRD = 6,
            /// <summary>
            /// 平面文件(TXT/XML/Excel)
            /// </summary>
            FILE = 7,
            /// <summary>
            /// API接口
            /// </summary>
            API = 8
        }

        /// <summary>
        /// 消息类别
        /// </summary>
        public enum ErrorLevel
        {
            /// <summary>
            /// 没有登录　Alert
            /// </summary>
            NotLogin = 0,
            /// <summary>
            /// 提示信息　Alert
            /// </summary>
            Alert = 1,
            /// <summary>
            /// 疑问信息　Warning
            /// </summary>
            Question = 2,
            /// <summary>
            /// 警告消息　Warning
            /// </summary>
            Warning = 3,
            /// <summary>
            /// 错误信息　Error
            /// </summary>
            Error = 4,
            /// <summary>
            /// No summary is given for this member; its value 5 follows Error and should not be
            /// renumbered, because the numeric values can be stored or sent.
            /// </summary>
            Drump = 5
        }

        /// <summary>
        /// Tells which trigger started a recognition. The Description text is the label meant for
        /// display, so edit that text rather than the member name when wording changes.
        /// </summary>
        public enum IdentifyType
        {
            /// <summary>
            /// 起重识别
            /// </summary>
            [Description("【起重】识别")]
            Start=0,
            /// <summary>
            /// 稳重识别
            /// </summary>
            [Description("【稳重】识别")]
            Stable=1,
            /// <summary>
            /// 更换识别
            /// </summary>
            [Description("【更换】识别")]
            Change=2,
            /// <summary>
            /// 自动识别
            /// </summary>
            [Description("【自动】识别")]
            Auto=3,
            /// <summary>
            /// 手动识别
            /// </summary>
            [Description("【手动】识别")]
            Again=4
        }
    }
}
