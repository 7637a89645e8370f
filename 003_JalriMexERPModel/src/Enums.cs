/*
 * Groups three nested enums used as shared codes: the error levels carried by BaseResult,
 * ServiceResult and the exception class, numbered bill types, and network protocol kinds.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 枚举类
    /// </summary>
    public class Enums
    {

        /// <summary>
        /// 错误信息等级枚举类
        /// 没有登录
        /// 提示
        /// 疑问
        /// 警告
        /// 错误
        /// 转储
        /// </summary>
        public enum ErrorLevel
        {
            /// <summary>
            /// Values are implicit, counting up from 0 at NotLogin in declaration order, so
            /// inserting a member shifts the number of every member after it.
            /// </summary>
            NotLogin,
            Alert,
            Question,
            Warning,
            Error,
            Drump,
            Info,
            Success,
            APIInvalid
        }

        /// <summary>
        /// 单据类型
        /// 修改导致所有的单据按照bm查询编号，也可以正式开发后统一修改
        /// </summary>
        public enum FlagBill
        {
            /// <summary>
            /// Numbers are explicit and run from 1 to 26, then jump to 30 and 31; 27 to 29 have no
            /// member, so casting those integers gives a value with no name.
            /// </summary>
            XGDD = 1,
            CGSH = 2,
            CGTH = 3,
            XSDD = 4,
            XSCK = 5,
            XSTH = 6,
            BHSQ = 7,
            PSCK = 8,
            PSRK = 9,
            DBCK = 10,
            DBRK = 11,
            FPSQ = 12,
            FPTZ = 13,
            FPCK = 14,
            FPRK = 15,
            FKD = 16,
            SKD = 17,
            FKDFY = 18,
            SKDFY = 19,
            GYSFY = 20,
            KHFY = 21,
            KCBS = 22,
            TJCX = 23,
            LYJS = 24,
            QTSRD = 25,
            FYZCD = 26,
            QTRKD = 30,
            QTCKD = 31,
        };


        /// <summary>
        /// 网络协议类型
        /// </summary>
        [System.Flags]
        public enum NetworkType
        {
            /// <summary>
            /// Tcp takes the implicit value 0 and Udp 1.
            /// </summary>
            Tcp,
            Udp,
        };
    }
}
