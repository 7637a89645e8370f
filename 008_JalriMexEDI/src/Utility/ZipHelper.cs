/*
 * Zips a directory into an archive and then deletes the directory. It also extracts archives into
 * a folder and rejects entries that resolve outside it. It uses Ionic.Zip and reports failures
 * through Log.
 */
using System;

namespace JalriMex.EDI.Utility
{
    public class ZipHelper : BaseUtil
    {
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="From">原始地址包括文件夹</param>
        /// <param name="To">目标地址包括文件名称</param>
        public static bool ExeComp(string From, string To)
        {
            // Returns false after logging when either the zipping or the removal of the source
            // folder fails. So false can also mean the archive was saved but From is still there.
            try
            {
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    zip.AddDirectory(From);
                    zip.Save(To);
                }
                try
                {
                    if (System.IO.Directory.Exists(From))
                    {
                        System.IO.Directory.Delete(From, true);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解压指定文件夹下所有压缩文件
        /// </summary>
        /// <param name="From">压缩文件所在路径</param>
        /// <param name="To">文件解压目录地址</param>
        public static bool ExeAllDeComp(string From, string To)
        {
            bool tag = false;
            // Works like ZipFileUtil.ExeAllDeComp but cannot clear To first. Existing files are
            // overwritten, an entry outside To throws IOException after earlier entries are
            // written, and an empty archive returns false.
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(From))
            {
                foreach (Ionic.Zip.ZipEntry e in zip)
                {
                    if (!IsInsideFolder(To, e.FileName))
                    {
                        throw new System.IO.IOException("Zip entry is outside the target folder: " + e.FileName);
                    }
                    e.Extract(To, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                    tag = true;
                }
            }
            return tag;
        }

        private static bool IsInsideFolder(string folder, string entryName)
        {
            // Adds a trailing separator to the resolved folder, with null or empty meaning the
            // current directory, so that a sibling such as 'out2' is not taken as inside 'out'.
            // The prefix test ignores case.
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                + System.IO.Path.DirectorySeparatorChar;
            string target = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
