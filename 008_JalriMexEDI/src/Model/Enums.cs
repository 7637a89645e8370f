/*
 * Defines nested enums for message error levels and flag types, a ServiceResult payload shape, and
 * a set of state strings.
 */
namespace JalriMex.EDI.Model
{
    /// <summary>
    /// Enums serves only as a container, so its members are referenced as Enums.ErrorLevel and
    /// Enums.FlagType.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// 消息体的错误等级
        /// </summary>
        public enum ErrorLevel
        {
            /// <summary>
            /// 未关联
            /// </summary>
            NotLogin = 0,
            /// <summary>
            /// 警告
            /// </summary>
            Alert = 1,
            /// <summary>
            /// 问题
            /// </summary>
            Question = 2,
            /// <summary>
            /// 注意
            /// </summary>
            Warning = 3,
            /// <summary>
            /// 错误
            /// </summary>
            Error = 4,
            /// <summary>
            /// 严重错误
            /// </summary>
            Drump = 5,
            /// <summary>
            /// 通讯异常
            /// </summary>
            NetworkException = 6
        }

        public enum FlagType
        {
            /// <summary>
            /// all is 0, which is also the value of a FlagType field that was never assigned.
            /// </summary>
            all = 0,
            /// <summary>
            /// 业务资料
            /// </summary>
            ywzl = 1,
            /// <summary>
            /// 基本资料
            /// </summary>
            jbzl = 2,
            /// <summary>
            /// 新云POS回报离线单
            /// </summary>
            unload = 3
        }
    }

    

    /// <summary>
    /// Every member can be set, and Data is typed object, so a caller must cast or convert it
    /// before use.
    /// </summary>
    public class ServiceResult
    {
        public string State { get; set; }
        public string Message { get; set; }
        public string Number { get; set; }
        public object Data { get; set; }
        public string ErrorColumn { get; set; }
    }
    /// <summary>
    /// These are static fields, not constants: they can be reassigned at run time and cannot serve
    /// as case labels in a switch.
    /// </summary>
    public static class ServiceState
    {
        /// <summary>
        /// 完成
        /// </summary>
        public static string Done = "Done";
        /// <summary>
        /// 失敗
        /// </summary>
        public static string Fail = "Fail";
        /// <summary>
        /// 錯誤
        /// </summary>
        public static string Error = "Error";
        public static string Reg = "Reg";
        /// <summary>
        /// 異常狀態
        /// </summary>
        public static string Exp = "Exp";
        public static string Warn = "Warn";
        /// <summary>
        /// 允許欠款
        /// </summary>
        public static string Owe = "Owe";
    }
}
