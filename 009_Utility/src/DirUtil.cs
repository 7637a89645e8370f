/*
 * Every read of DigiDir creates the Digi folder under the application directory if it is missing,
 * and returns its path with a trailing backslash.
 */
using System;
using System.IO;

namespace Utility
{
    //文件夹相关
    public class DirUtil
    {
        /// <summary>
        /// 临时文件目录
        /// </summary>
        public static string DigiDir
        {
            get
            {
                var path = AppDomain.CurrentDomain.BaseDirectory + "Digi\\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }
    }
}
