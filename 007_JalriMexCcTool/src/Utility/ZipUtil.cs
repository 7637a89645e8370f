/*
 * Uses DotNetZip to pack a folder into an archive and to unpack an archive into a folder. Failures
 * are logged through the inherited Log and reported as a false result instead of being thrown.
 * Before writing each entry, extraction checks its name with IsInsideFolder against the absolute,
 * separator-terminated target path. The run aborts at the first entry that would land outside, and
 * entries already written stay on disk.
 */
using Ionic.Zip;
using System;
using System.IO;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// zip压缩工具类
    /// </summary>
    public class ZipUtil : BaseUtil
    {
        /// <summary>
        /// 文件(夹)压缩
        /// </summary>
        public static bool ExeComp(string From, string To)
        {
            try
            {
                // Entry names are encoded as GBK so that Chinese file names survive in the
                // archive.
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("GBK")))
                {
                    zip.AddDirectory(From);
                    zip.Save(To);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error("ZipUtil=>ExeComp=>Exception=>" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 文件(夹)解压
        /// </summary>
        /// <param name="From">压缩文件路径</param>
        /// <param name="To">解压路径</param>
        /// <param name="delSour">是否删除原文件</param>
        /// <param name="overwrite">是否覆盖</param>
        public static bool ExeAllDeComp(string From, string To, bool delSour = false, bool overwrite = true)
        {
            bool isSucc = false;
            try
            {
                if (!Directory.Exists(To))
                {
                    Directory.CreateDirectory(To);
                }
                // The trailing separator makes the prefix test in IsInsideFolder reject sibling
                // folders, such as C:\out2 when the base is C:\out.
                string basePath = Path.GetFullPath(To);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                // Names are decoded as gb2312, a subset of the GBK that ExeComp writes with.
                using (ZipFile zip = ZipFile.Read(From, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") }))
                {
                    foreach (ZipEntry file in zip)
                    {
                        if (!IsInsideFolder(basePath, file.FileName))
                        {
                            throw new IOException("Entry is outside the target folder: " + file.FileName);
                        }
                        file.Extract(To, overwrite ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.DoNotOverwrite);
                        // An archive with no entries leaves isSucc false even though nothing
                        // failed.
                        isSucc = true;
                    }
                }
                // The source archive is deleted only after the using block has closed it, and
                // never when an exception was raised.
                if (delSour)
                {
                    File.Delete(From);
                }
            }
            catch (Exception ex)
            {
                isSucc = false;
                Log.Error("ZipUtil=>ExeAllDeComp=>Exception=>" + ex.Message);
            }
            return isSucc;
        }

        private static bool IsInsideFolder(string basePath, string entryName)
        {
            // Example: with base C:\out\, entry "../x.txt" resolves to C:\x.txt, which lacks the
            // prefix and is rejected. Entry "sub/a.txt" resolves to C:\out\sub\a.txt and passes.
            string name = entryName.Replace('/', Path.DirectorySeparatorChar);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, name));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

    }
}
