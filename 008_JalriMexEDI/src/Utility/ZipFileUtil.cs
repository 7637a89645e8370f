/*
 * Zips a whole directory into one archive file and extracts every entry of an archive into a
 * target folder, using Ionic.Zip. Before writing each entry it checks where the entry resolves and
 * refuses any that would land outside that folder.
 */
using Ionic.Zip;
using System;

namespace JalriMex.EDI.Utility
{
    public class ZipFileUtil
    {
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="From">原始地址包括文件夹</param>
        /// <param name="To">目标地址包括文件名称</param>
        public static void ExeComp(string From, string To)
        {
            // Errors from reading the folder or saving the archive reach the caller. ExeComp1 does
            // the same work but returns false instead.
            using (ZipFile zip = new ZipFile())
            {

                zip.AddDirectory(From);
                zip.Save(To);

            }
        }

        public static bool ExeComp1(string From, string To)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {

                    zip.AddDirectory(From);
                    zip.Save(To);
                    return true;

                }
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 解压指定文件夹下所有压缩文件
        /// </summary>
        /// <param name="From">压缩文件所在路径</param>
        /// <param name="To">文件解压目录地址</param>
        public static bool ExeAllDeComp(string From, string To)
        {
            // Leaves whatever is already in the target folder in place.
            return ExeAllDeComp(From, To, false);
        }

        public static bool ExeAllDeComp(string From, string To, bool isDel)
        {
            bool tag = false;
            // With isDel set, the target folder and everything in it is deleted first, so
            // afterwards only the archive's files remain there.
            if (isDel && System.IO.Directory.Exists(To))
            {
                System.IO.Directory.Delete(To, true);
            }
            using (ZipFile zip = ZipFile.Read(From))
            {
                foreach (ZipEntry e in zip)
                {
                    // An entry outside To stops extraction with an IOException, but entries
                    // extracted before it stay on disk. Returns false only for an archive with no
                    // entries.
                    if (!IsInsideFolder(To, e.FileName))
                    {
                        throw new System.IO.IOException("Zip entry is outside the target folder: " + e.FileName);
                    }
                    e.Extract(To, ExtractExistingFileAction.OverwriteSilently);
                    tag = true;
                }
            }
            return tag;
        }

        private static bool IsInsideFolder(string folder, string entryName)
        {
            // Resolves the folder, using the current directory when it is null or empty, and
            // appends one separator so that 'C:\out' does not also accept 'C:\out2'. For example,
            // entry '../x.txt' resolves to 'C:\x.txt', which lacks the 'C:\out\' prefix and is
            // rejected. The prefix test ignores case.
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                + System.IO.Path.DirectorySeparatorChar;
            string target = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
