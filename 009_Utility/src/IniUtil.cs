/*
 * Wraps the Win32 private-profile functions for one INI file whose path is fixed when the object
 * is built. The constructor uses PublicUtil.SettingIni when the path is empty. Otherwise it
 * creates the missing parent folder so later writes have somewhere to go. SetValue and GetValue
 * then pass that path to kernel32 on every call, with no caching.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Utility
{
    /// <summary>
    /// INI 文件读写（Win32 私有配置文件函数）
    /// </summary>
    public class IniUtil
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private readonly string INIPATH;

        /// <summary>
        /// 第一步使用创建INI文件
        /// </summary>
        /// <param name="INIPath">文件路径和名称，为空时使用程序目录下的 Setting.ini</param>
        public IniUtil(string INIPath)
        {
            // Only an explicit path gets its folder created; the fallback path is used as it is.
            if (string.IsNullOrEmpty(INIPath))
            {
                INIPath = PublicUtil.SettingIni;
            }
            else
            {
                string DirPath = Path.GetDirectoryName(INIPath);
                if (!string.IsNullOrEmpty(DirPath) && !Directory.Exists(DirPath))
                {
                    Directory.CreateDirectory(DirPath);
                }
            }
            this.INIPATH = INIPath;
        }

        /// <summary>
        /// 写入INI文件
        /// </summary>
        /// <param name="Section">key所在的节点名称（如果此ini文件没有此节点则自行创建，并在此节点 写入此key）</param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void SetValue(string Section, string Key, string Value)
        {
            // The kernel32 call writes to the file at once, adding the section or key when it is
            // missing.
            WritePrivateProfileString(Section, Key, Value, this.INIPATH);
        }

        /// <summary>
        /// 读取INI文件
        /// </summary>
        /// <param name="Section">对应INI文件中立的节点内容</param>
        /// <param name="Key">查找对应文本</param>
        /// <returns>指定的字符串，文件、节点或键不存在时为空串</returns>
        public string GetValue(string Section, string Key)
        {
            // A missing file returns the empty string without calling into kernel32.
            if (File.Exists(this.INIPATH))
            {
                // The buffer holds 500 characters. GetPrivateProfileString cuts longer values to
                // fit, and the terminator takes one of those slots.
                StringBuilder temp = new StringBuilder(500);
                // The default "" makes a missing section or key also come back as an empty string.
                GetPrivateProfileString(Section, Key, "", temp, 500, this.INIPATH);
                return temp.ToString();
            }
            return "";
        }
    }
}
