/*
 * When Err is first assigned, writes the start of the current day once per process to the edi
 * section of the INI file under err1.
 */
using System;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 使用全局INI配置.
    /// </summary>
    public class GlobalUtil : BaseUtil
    {
        public GlobalUtil()
        {

        }

        private static string _ErrTime = string.Empty;
        private static string ErrTime
        {
            get
            {
                if (string.IsNullOrEmpty(_ErrTime))
                {
                    // The time part is fixed to midnight, so 2:15 pm becomes 00:00:00 of the same
                    // day. Later reads reuse the cached string without touching the file.
                    _ErrTime = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                    ini.SetValue("edi", "err1", _ErrTime);
                }
                return _ErrTime;
            }
        }

        /// <summary>
        /// 是否上次有异常.
        /// </summary>
        public static bool Err
        {
            set
            {
                string time = ErrTime;
            }
        }
    }
}
