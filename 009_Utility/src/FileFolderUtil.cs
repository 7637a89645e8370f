/*
 * Recursively copies a folder by creating destFolder/<source folder name> and placing the source's
 * files and subfolders under it. It returns 1 on success and rethrows any failure.
 */
using log4net;
using System;
using System.IO;

namespace Utility
{
    /// <summary>
    /// 文件操作工具类
    /// </summary>
    public class FileFolderUtil
    {
        /// <summary>
        /// 复制文件夹
        /// </summary>
        /// <param name="sourceFolder">来源文件夹</param>
        /// <param name="destFolder">目标文件夹</param>
        /// <returns></returns>
        public static int CopyFolder(string sourceFolder, string destFolder)
        {
            try
            {
                //先创建外文件夹
                string folderName = Path.GetFileName(sourceFolder);
                // If sourceFolder ends with a separator, GetFileName returns an empty name, and
                // the files go straight into destFolder.
                string dest = Path.Combine(destFolder, folderName);
                //获取所有子文件和子目录
                string[] filenames = Directory.GetFileSystemEntries(sourceFolder);
                // With no entries in the source, neither branch runs and no destination folder is
                // created.
                foreach (string file in filenames)
                {
                    //如果有子文件夹则递归调用
                    if (Directory.Exists(file))
                    {
                        string currentDest = Path.Combine(dest, Path.GetFileName(file));
                        if (!Directory.Exists(currentDest))
                        {
                            Directory.CreateDirectory(currentDest);
                        }
                        // Passing dest makes the recursive call add the subfolder's own name. For
                        // example, copying src\a into out puts src\a\b\x.txt at out\a\b\x.txt.
                        CopyFolder(file, dest);
                    }
                    else//直接Copy文件
                    {
                        string destPath = Path.Combine(dest, Path.GetFileName(file));
                        if (!Directory.Exists(dest))
                        {
                            Directory.CreateDirectory(dest);
                        }
                        // File.Copy is called without overwrite, so an existing target file throws
                        // and the copy stops part way, leaving the earlier files already copied.
                        File.Copy(file, destPath);
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
