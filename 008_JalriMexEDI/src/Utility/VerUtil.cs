/*
 * Produces display version strings from one fixed yyyyMMddHH build value. WinVersion turns it into
 * a V-prefixed form of year offset, month and day, and WebVersion returns it unchanged. Both
 * static results are computed on first access and cached for the process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.Contracts;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 获取当前环境程序版本工具类
    /// </summary>
    public class VerUtil
    {

        private string _version;

        /// <summary>
        /// 获取程序当前版本，格式：yyyyMMddHH
        /// </summary>
        private String Version
        {
            get
            {
                if (null == _version)
                {
                    System.Reflection.AssemblyProductAttribute productAttr = (System.Reflection.AssemblyProductAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyProductAttribute));
                    // The value is hard-coded; the product attribute read above does not affect
                    // it.
                    _version = "2024110716";
                }

                return _version;
            }
        }

        private static string _WinVersion = null;

        /// <summary>
        /// 返回winform程序当前版本
        /// </summary>
        public static string WinVersion
        {
            get
            {
                if (null == _WinVersion)
                {
                    string curTime = DateTime.Now.ToString("yyyyMMddHH");

                    string version = new VerUtil().Version;
                    int minYear = 2021; //最小年份
                    // The year becomes an offset from 2021, and month and day lose their leading
                    // zeros: a value starting 20230509 gives V2.5.9. Any part that fails to parse
                    // becomes 0.
                    int.TryParse(version.Substring(0, 4), out int year);
                    int yearInterval = year - minYear;
                    int.TryParse(version.Substring(4, 2), out int month); //月
                    int.TryParse(version.Substring(6, 2), out int day); //日

                    _WinVersion = string.Format("V{0}.{1}.{2}", yearInterval, month, day);

                }

                return _WinVersion;
            }
        }

        private static string _WebVersion = null;

        /// <summary>
        /// 返回web程序当前版本
        /// </summary>
        public static string WebVersion
        {
            get
            {
                if (null == _WebVersion)
                {
                    _WebVersion = new VerUtil().Version ?? "";
                }

                return _WebVersion;
            }
        }

    }
}
