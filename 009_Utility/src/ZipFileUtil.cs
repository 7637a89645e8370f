/*
 * Zips a folder and extracts zip archives using the Ionic.Zip library. Extraction checks each
 * entry's resolved path against the target folder and throws before writing any entry that would
 * land outside it.
 */
using Ionic.Zip;
using System;
using System.IO;

namespace Utility
{
    public class ZipFileUtil
    {
        /// <summary>
        /// 压缩一个文件夹
        /// </summary>
        /// <param name="From">文件夹路径</param>
        /// <param name="To">zip文件保存路径</param>
        public static void ExeComp(string From, string To)
        {
            // Errors propagate to the caller; ExeComp1 does the same work but reports failure as
            // false.
            using (ZipFile zip = new ZipFile())
            {
                zip.AddDirectory(From);
                zip.Save(To);
            }
        }

        public static bool ExeComp1(string From, string To)
        {
            bool isSaveSuccess = false;
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(From);
                    zip.Save(To);
                    isSaveSuccess = true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return isSaveSuccess;
        }

        /// <summary>
        /// 解压一个
        /// </summary>
        /// <param name="From">文件夹</param>
        /// <param name="To">解压文件夹保存路径</param>
        public static bool ExeAllDeComp(string From, string To)
        {
            // Extracts without clearing the target folder first.
            return ExeAllDeComp(From, To, false);
        }

        /// <summary>
        /// When isDel is true, the target folder is first deleted recursively. Returns true only if
        /// at least one entry was extracted, so an empty archive gives false. Existing files are
        /// overwritten, and an entry outside the target stops the loop, leaving the files already
        /// written in place.
        /// </summary>
        public static bool ExeAllDeComp(string From, string To, bool isDel)
        {
            bool isExtracted = false;
            if (isDel && Directory.Exists(To))
            {
                Directory.Delete(To, true);
            }
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(From))
            {
                foreach (ZipEntry ent in zip)
                {
                    if (!IsInsideFolder(To, ent.FileName))
                    {
                        throw new IOException("Zip entry path is outside the target folder: " + ent.FileName);
                    }
                    ent.Extract(To, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                    isExtracted = true;
                }
            }
            return isExtracted;
        }

        /// <summary>
        /// The trailing separator keeps a sibling folder such as "out2" from passing as inside
        /// "out", and an entry such as "../a.txt" resolves above root and fails. An empty base
        /// means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
