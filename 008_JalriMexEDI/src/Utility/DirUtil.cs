/*
 * Resolves the application's working paths, each relative to the application base directory. The
 * log, log temp, edi and edi temp properties create their folder on every read if it is missing,
 * so callers can write to the returned path directly. The archive and backup file paths build on
 * these and so create the folders too. data_poslite_db locates an external poslite.db by trying a
 * path two levels up and then two ODBC data source entries in the current user's registry. It
 * caches the result until that file disappears.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace JalriMex.EDI.Utility
{
    public class DirUtil
    {

        /// <summary>
        /// 软件目录.
        /// </summary>
        public static string BaseDir => AppDomain.CurrentDomain.BaseDirectory;


        /// <summary>
        /// 日志目录.
        /// </summary>
        public static string LogsDir
        {
            get
            {
                // Paths are joined with a trailing backslash, so every returned directory ends in
                // one.
                var dir = BaseDir + "log\\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// 日志临时目录.
        /// </summary>

        public static string LogsTempDir
        {
            get
            {
                var dir = LogsDir + "temp\\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// EDI 目录.
        /// </summary>
        public static string EdiDir
        {
            get
            {
                var dir = BaseDir + "edi\\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// EDI 临时目录.
        /// </summary>
        public static string TempDir
        {
            get
            {
                var dir = EdiDir + "temp\\";
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }


        /// <summary>
        /// yunpos数据库真正文件位置.
        /// </summary>
        private static string _data_poslite_db;

        public static string data_poslite_db
        {
            get
            {
                try
                {
                    // The cached path is reused only while its file still exists; otherwise the
                    // search starts again.
                    if (string.IsNullOrEmpty(_data_poslite_db) || !File.Exists(_data_poslite_db))
                    {
                        // For example, a base directory of C:\app\bin\edi\ resolves to
                        // C:\app\data\poslite.db.
                        _data_poslite_db = Path.GetFullPath(Path.Combine(BaseDir, @"..\..\data\poslite.db"));
                        if (!File.Exists(_data_poslite_db))
                        {
                            // A missing key makes OpenSubKey return null, so the chain throws and
                            // the catch leaves the path as last assigned. Appending the empty
                            // string turns a null value into an empty string.
                            _data_poslite_db = Registry.CurrentUser
                                .OpenSubKey("SOFTWARE")
                                .OpenSubKey("ODBC")
                                .OpenSubKey("ODBC.INI")
                                .OpenSubKey("poslite")
                                .GetValue("Database") + "";
                        }

                        if (!File.Exists(_data_poslite_db))
                        {
                            _data_poslite_db = Registry.CurrentUser
                                .OpenSubKey("SOFTWARE")
                                .OpenSubKey("ODBC")
                                .OpenSubKey("ODBC.INI")
                                .OpenSubKey("yunpos")
                                .GetValue("DatabaseFile") + "";
                            // The yunpos entry names a sibling file, so its file name is swapped
                            // for poslite.db in the same folder.
                            _data_poslite_db = _data_poslite_db.Replace("yunpos.db","poslite.db");
                        }
                    }
                }
                catch (Exception)
                {

                }

                // The result may be a path that does not exist or an empty string, so callers must
                // check it before use.
                return _data_poslite_db;
            }
        }

        public static string yunpos_dir
        {
            get
            {
                // This is the parent of the folder holding the database, with a trailing
                // backslash; for example, C:\app\data\poslite.db gives C:\app\.
                DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(data_poslite_db));
                return info.Parent.FullName + @"\";
            }
        }


        /// <summary>
        /// EDI备份数据库.
        /// </summary>
        public static string poslite_db => TempDir + "poslite.db";

        /// <summary>
        /// EDI压缩包.
        /// </summary>
        public static string request_all_zip => EdiDir + "request_all.zip";
        /// <summary>
        /// Every zip path reads EdiDir, so each access also makes sure the edi folder exists.
        /// </summary>
        public static string init_zip => EdiDir + "init.zip";
        public static string receive_zip => EdiDir + "receive.zip";
        public static string request_zip => EdiDir + "request.zip";
        public static string send_old_zip => EdiDir + "send_old.zip";
        public static string send_zip => EdiDir + "send.zip";
    }
}
