/*
 * Builds every path under the program directory. Each directory property calls its parent's getter
 * first, so reading DigiDir creates cache, Dll, Scale and Digi in that order if any are missing.
 * The existence check runs on every access, so a folder deleted while the program runs is
 * recreated on next use. File properties only build a path; they create their folder but never the
 * file.
 */
using System;
using System.IO;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 程序目录与配置文件路径，目录在首次取用时创建
    /// </summary>
    public class DirUtil
    {
        /// <summary>
        /// Returns the path unchanged after making sure it exists; CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        private static string Dir(string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 程序目录，以分隔符结尾（宿主给出的目录可能不带）
        /// </summary>
        public static string BaseDirectory => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;

        /// <summary>
        /// With a base of C:\App the trimmed base is C:\App\, so this yields C:\App\cache\.
        /// </summary>
        public static string CacheDir => Dir(BaseDirectory + @"cache\");
        public static string DllDir => Dir(CacheDir + @"Dll\");
        public static string ScaleDir => Dir(DllDir + @"Scale\");
        public static string TldNewDir => Dir(ScaleDir + @"TLDNew\");
        public static string DigiDir => Dir(ScaleDir + @"Digi\");
        public static string DJDir => Dir(ScaleDir + @"DJ\");
        public static string TempDir => Dir(CacheDir + @"temp\");
        public static string ItemsDir => Dir(CacheDir + @"items\");
        public static string RtsDir => Dir(CacheDir + @"rts\");
        public static string LogsDir => Dir(CacheDir + @"logs\");

        /// <summary>
        /// 价签本地服务目录
        /// </summary>
        public static string SvcDir => Dir(BaseDirectory + @"EslService\");
        /// <summary>
        /// Reading this also creates EslService itself first, through SvcDir.
        /// </summary>
        public static string SvcCacheDir => Dir(SvcDir + @"cache\");
        public static string SvcLogsDir => Dir(SvcDir + @"logs\");

        public static string IPConfig => CacheDir + "ipconfig.json";
        public static string FilterJson => CacheDir + "filter.json";
        public static string DgvConfig => CacheDir + "dgvconfig.json";
        public static string PtSpIdConfig => CacheDir + "ptspid.txt";
        public static string PtSpBmConfig => CacheDir + "ptspbm.txt";
        public static string LangInit => CacheDir + "lang.json";
        public static string LangExcel => CacheDir + "lang.xlsx";
        /// <summary>
        /// Reading this creates the temp folder as a side effect.
        /// </summary>
        public static string AuxiliaryToolUpdate => TempDir + "AuxiliaryToolUpdate.exe";
    }
}
