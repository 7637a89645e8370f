using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics.Contracts;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// Reads and writes INI values through the Windows profile-string API for one file path.
    /// </summary>
    public class IniUtil
    {
        /// <summary>
        /// 声明写INI文件的API函数
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// 声明读INI文件的API函数
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <param name="retVal"></param>
        /// <param name="size"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public string _fileName;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="fileName">文件名</param>
        public IniUtil(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void SetValue(string Section, string Key, string Value)
        {
            // A relative path is resolved by Windows against its own directory rather than the
            // working directory, so pass a full path.
            WritePrivateProfileString(Section, Key, Value, _fileName);
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetValue(string Section, string Key)
        {
            // A missing file gives "" without calling the API.
            if (File.Exists(_fileName))
            {
                // Values longer than 499 characters are truncated, since the buffer holds 500
                // including the terminator.
                StringBuilder temp = new StringBuilder(500);
                // A missing section or key returns the default, the empty string.
                GetPrivateProfileString(Section, Key, "", temp, 500, _fileName);

                return temp.ToString();
            }
            else
            {
                return "";
            }
        }
    }
}
