/*
 * Derives version strings from the last write time of the running assembly's file, formatted as
 * yyyyMMddHH text.
 */
using System.IO;
using System.Reflection;

namespace Utility
{
    public class VersionUtil
    {
        public static string LASTVERSION
        {
            get
            {
                return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).ToString("yyyyMMddHH");
            }
        }

        public static string APIVERSION
        {
            get
            {
                // The API form is that same stamp text with a leading "C".
                return "C" + VersionUtil.LASTVERSION;
            }
        }

        public static string VERSION
        {
            get
            {
                // The year 2022 gives major 1, and each later year adds one; month and day lose
                // their leading zeros, so 03 and 07 become 3 and 7.
                int year = 2022;
                int number;
                int.TryParse(VersionUtil.LASTVERSION.Substring(0, 4),out number);
                number = number - year + 1;

                int month;
                int.TryParse(VersionUtil.LASTVERSION.Substring(4, 2), out month);
                int day;
                int.TryParse(VersionUtil.LASTVERSION.Substring(6, 2), out day);
                
                return string.Format("{0}.{1}.{2}", number, month, day);
            }
        }
    }
}
