/*
 * Reads values from a Windows INI file through the kernel32 GetPrivateProfileString call; the
 * constructor takes the file path, and GetValue returns an empty string when that file does not
 * exist.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DAL
{

    public class IniUtils
    {
        private static string _iniPath;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,
                                                           string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
                                                         string def, StringBuilder retVal, int size, string filePath);

        public IniUtils(string iniPath)
        {
            _iniPath = iniPath;
        }



        public string GetValue(string Section, string Key)
        {
            if (File.Exists(_iniPath))
            {
                // Fixed 500-character buffer: the API cuts longer values, and a missing key yields
                // the empty default.
                StringBuilder temp = new StringBuilder(500);
                GetPrivateProfileString(Section, Key, "", temp, 500, _iniPath);
                return temp.ToString();
            }
            else
            {
                return string.Empty;
            }
        }


    }
}
