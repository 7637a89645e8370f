using Ionic.Zip;
using System;
using System.Text;
using System.IO;

namespace JalriMex.AI
{
    /// <summary>
    /// 压缩文件操作类
    /// </summary>
    public class ZipFileUtil : BaseUtil
    {
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="From">源文件地址】</param>
        /// <param name="To">压缩文件输出地址</param>
        public static bool ExeComp(string From, string To)
        {
            try
            {
                // Entry names are encoded as GBK so non-ASCII file names survive for readers that
                // expect that code page.
                using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding("GBK")))
                {
                    zip.AddDirectory(From);
                    zip.Save(To);

                    // Any failure, including a missing source folder, is logged and reported as
                    // false instead of thrown.
                    return true;
                }
                
            }
            catch (Exception err)
            {
                Log.Info(err.Message);
                return false;
            }
        }
        /// <summary>
        /// 解压文件(全部)
        /// </summary>
        /// <param name="From">要解压的文件路径</param>
        /// <param name="To">解压目录路径</param>
        public static bool ExeAllDeComp(string From, string To)
        {
            try
            {
                return ExeAllDeComp(From, To, false,true);
            }
            catch (Exception err)
            {
                Log.Info(err.Message);
                return false;
            }

        }

        /// <summary>
        /// 解压文件(全部)
        /// </summary>
        /// <param name="From">要解压的文件路径</param>
        /// <param name="To">解压目录路径</param>
        /// <param name="isDel">是否删除原始目录</param>
        public static bool ExeAllDeComp(string From, string To, bool isDel,bool WriteLog=true)
        {
            bool result = false;
            try
            {
                // With isDel set, an existing target is deleted and not recreated here; extraction
                // then creates the folders it needs.
                if (!Directory.Exists(To))
                {
                    Directory.CreateDirectory(To);
                }
                else if (isDel)
                {
                    //删除文件
                    Directory.Delete(To, true);
                }
                
                using (ZipFile zip = ZipFile.Read(From))
                {
                    foreach (ZipEntry e in zip)
                    {
                        if (WriteLog)
                        {
                            Log.Info("解压文件：" + e.FileName);
                        }
                        
                        // Existing files are replaced without prompting.
                        e.Extract(To, ExtractExistingFileAction.OverwriteSilently);
                        // True once at least one entry extracts; an empty archive returns false,
                        // and an error after some entries returns false with those files left
                        // in place.
                        result = true;
                    }
                }

                
            }
            catch (Exception err)
            {
                Log.Info(err.Message);
                result = false;
            }

            return result;
        }
    }
}
