/*
 * Reads and writes INI values through the Win32 profile-string API against one file chosen at
 * construction. The file defaults to Setting.ini in the application directory. Section and key are
 * upper-cased on both write and read, so the two sides use matching names.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace JalriMex.ERP.Utility
{
    public class IniUtil
    {
        private readonly string INIPATH;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniUtil(string INIPath)
        {
            if (string.IsNullOrEmpty(INIPath))
            {
                INIPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini");
            }
            INIPATH = INIPath;
        }

        public IniUtil() : this(null)
        {
        }

        /// <summary>
        ///     写入INI文件
        /// </summary>
        public void SetValue(string Section, string Key, string Value)
        {
            // A null or empty value is passed as null, which makes WritePrivateProfileString
            // delete the key; carriage returns are stripped from other values.
            if (!string.IsNullOrEmpty(Value))
                Value = Value.Replace("\r", "");
            else
                Value = null;
            WritePrivateProfileString(Section.ToUpper(), Key.ToUpper(), Value, INIPATH);
        }

        /// <summary>
        ///     读出INI文件
        /// </summary>
        public string GetValue(string Section, string Key)
        {
            if (File.Exists(INIPATH))
            {
                var temp = new StringBuilder(20000);
                // Values longer than the 20000-character buffer come back truncated; a missing key
                // yields the empty default.
                GetPrivateProfileString(Section.ToUpper(), Key.ToUpper(), string.Empty, temp, 20000, INIPATH);
                return temp.ToString();
            }
            return string.Empty;
        }
    }
}
