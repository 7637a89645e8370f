/*
 * Derives version strings from the build: the running assembly file's last write time, reduced to
 * a year offset, month and day, is prefixed by a product version that is either fixed or read from
 * an ini file. Results are cached in public static fields, so the first computed value holds for
 * the process unless a caller assigns those fields.
 */
using System;
using System.IO;

namespace JalriMex.AI
{
    public class VersionUtil
    {
        private string _version;
        public static string _winversion;
        public static string _aiversion;

        private string Version
        {
            get
            {
                if (_version == null)
                {
                    //生成时间当版本号
                    _version = File.GetLastWriteTime(this.GetType().Assembly.Location).ToString("yyyyMMddHH");
                }
                return _version;
            }
        }

        public static string WinVersion
        {
            get
            {
                if (_winversion == null)
                {
                    string ai_version = aiversion;
                    if (!string.IsNullOrEmpty(ai_version))
                    {
                        ai_version += ".";
                    }

                    string verstr = new VersionUtil().Version;
                    //按指定时间为基数计算出来的版本号
                    int baseYear = 2020;
                    int year=0;
                    // For a write time of 2023070514, year 2023 gives index 3, month 7 and day 5,
                    // so with aiversion V5.1 the result is V5.1.3.7.5. The hour digits are unused,
                    // and a failed parse leaves 0.
                    int.TryParse(verstr.Substring(0, 4), out year);

                    int index = year - baseYear;

                    int month=0;
                    int.TryParse(verstr.Substring(4, 2), out month);

                    int day=0;
                    int.TryParse(verstr.Substring(6,2), out day);

                    _winversion = string.Format("{0}{1}.{2}.{3}", ai_version, index, month, day);
                }
                return _winversion;
            }
        }

        public static string aiversion
        {
            get
            {
                if (_aiversion == null)
                {
                    // When this flag is set, the ini file is never read.
                    if (JALDETECUtil._IsJALDETEC)
                    {
                        _aiversion = "V5.1";
                    }
                    else
                    {
                        _aiversion = new IniUtil("D:\\AiLENZ\\APP\\aicy.ini").GetValue("Update", "Version");
                    }
                }
                return _aiversion;
            }
        }
    }
}
