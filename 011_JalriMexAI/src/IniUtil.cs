/*
 * Reads and writes values in an INI file through the Windows GetPrivateProfileString and
 * WritePrivateProfileString calls, with the file path fixed when the object is created.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace JalriMex.AI
{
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
        /// <param name="INIPath">文件路径和名称</param>
        public IniUtil(string INIPath)
        {
            // A null or empty path falls back to Setting.ini in the application base directory;
            // otherwise the folder of the given path is created if it does not exist.
            if (string.IsNullOrEmpty(INIPath))
            {
                INIPath = AppDomain.CurrentDomain.BaseDirectory + "Setting.ini";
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

        public IniUtil() : this(null)
        {
        }

        /// <summary>
        /// 写入INI文件
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <param name="Section">key所在的节点名称（如果此ini文件没有此节点则自行创建，并在此节点 写入此key）</param>
        public void SetValue(string Section, string Key, string Value)
        {
            // Section and key are stored in lower case, and the Windows profile functions match
            // names without regard to case, so GetValue still finds them.
            WritePrivateProfileString(Section.ToLower(), Key.ToLower(), Value, this.INIPATH);
        }

        /// <summary>
        /// 读取INI文件
        /// </summary>
        /// <param name="Section">对应INI文件中立的节点内容</param>
        /// <param name="Key">查找对应文本</param>
        /// <returns>指定的字符串</returns>
        public string GetValue(string Section, string Key)
        {
            if (File.Exists(this.INIPATH))
            {
                StringBuilder temp = new StringBuilder(500);
                // A missing file, section or key gives an empty string. Values are read into a
                // 500-character buffer, so longer ones come back cut off.
                GetPrivateProfileString(Section, Key, "", temp, 500, this.INIPATH);
                return temp.ToString();
            }
            return "";

        }
    }
}
