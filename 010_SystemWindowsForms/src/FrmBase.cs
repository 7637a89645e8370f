using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Windows.Forms
{
    /// <summary>
    /// 业务窗体基类：无边框框架加上全局配置文件 ini
    /// </summary>
    public class FrmBase : FrmFrame
    {
        /// <summary>
        /// 全局配置文件 cache\Setting.ini
        /// </summary>
        protected static IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "cache\\Setting.ini");

        public FrmBase()
        {
        }

        /// <summary>
        /// INI 文件读写，节和键一律大写
        /// </summary>
        protected class IniFile
        {
            private readonly string INIPATH;
            [DllImport("kernel32")]
            private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

            [DllImport("kernel32")]
            private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

            public IniFile(string path)
            {
                INIPATH = path;
            }

            /// <summary>
            /// 写入INI文件，空值删除该键
            /// </summary>
            public void SetValue(string Section, string Key, string Value)
            {
                if (!string.IsNullOrEmpty(Value))
                    Value = Value.Replace("\r", "");
                else
                    Value = null;
                WritePrivateProfileString(Section.ToUpper(), Key.ToUpper(), Value, INIPATH);
            }

            /// <summary>
            /// 读出INI文件，没有该键时为空串
            /// </summary>
            public string GetValue(string Section, string Key)
            {
                if (File.Exists(INIPATH))
                {
                    var temp = new StringBuilder(20000);
                    GetPrivateProfileString(Section.ToUpper(), Key.ToUpper(), string.Empty, temp, 20000, INIPATH);
                    return temp.ToString();
                }
                return string.Empty;
            }
        }
    }
}
