/*
 * Downloads advert files into the Advert folder under the base directory and deletes withdrawn
 * ones, using the local setting tb_advert_nlast as a watermark. Rows from GetAdvert newer than the
 * watermark are fetched one by one, and .webp files also get a .jpg copy through ImageMagick.
 * Every file name is checked with IsInsideDir before it is downloaded or deleted. Any exception,
 * such as a non-numeric nlast, ends the whole run with one error log.
 */
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;
using System;
using System.IO;
using System.Linq;

namespace JalriMex.EDI.BLL
{
    public class DownloadAdvertBLL : BaseBLL
    {
        public void Download()
        {
            try
            {
                // Built by plain concatenation, so _dir must end with a separator, as AppDomain's
                // BaseDirectory normally does.
                var dir = _dir + "Advert\\";
                var max_nlast = DAL2.GetLocal("tb_advert_nlast");
                if (string.IsNullOrEmpty(max_nlast))
                {
                    // With no watermark yet, every row counts as new.
                    max_nlast = "0";
                }

                var dt = DAL2.GetAdvert(max_nlast);

                if (dt != null && dt.Rows.Count > 0)
                {
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    Log.Info("开始下载广告......");
                    bool failed = false;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var nlast = dt.Rows[i]["nlast"].ToString();
                        // Rows at or below the watermark are skipped; Convert.ToInt64 throws on a
                        // non-numeric nlast, and the outer catch stops the run.
                        if (Convert.ToInt64(nlast) <= Convert.ToInt64(max_nlast))
                        {
                            Log.Info("     已下载的文件不再下载 nlast=" + nlast + " max_nlast=" + max_nlast);
                            continue;
                        }

                        var fileName = dt.Rows[i]["filename"].ToString();
                        var value = dt.Rows[i]["filepath"].ToString();

                        var filePath = dir + fileName;
                        if (!IsInsideDir(dir, filePath))
                        {
                            Log.Info("     广告文件名无效:" + fileName);
                            continue;
                        }
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        bool success = HttpUtil.DownLoad(value, filePath, null);
                        // Conversion follows only a successful download, and the .jpg name
                        // replaces every ".webp" in the path.
                        if (success && filePath.Contains(".webp"))
                        {
                            var newfilePath = filePath.Replace(".webp", ".jpg");
                            ImageConvertUtil.ConvertWithImageMagick(filePath, newfilePath);
                        }

                        // Example: watermark 100 and rows 101, 102, 103, where 102 fails. The
                        // watermark ends at 101 although 103 downloaded, so the next run starts
                        // after 101.
                        if (success)
                        {
                            if (!string.IsNullOrEmpty(nlast) && !failed)
                            {
                                // The watermark moves forward one successful row at a time, until the first failed row.
                                DAL2.UpdateLocal("tb_advert_nlast", nlast);
                            }
                            Log.Info("     广告" + fileName + "下载成功");
                        }
                        else
                        {
                            failed = true;
                        }
                    }
                    Log.Info("广告下载完成");
                }

                // Withdrawn adverts are looked up with the starting watermark. Only files inside
                // the Advert folder are deleted, a .webp advert together with its .jpg copy.
                var dt_zf = DAL2.GetAdvert_zf(max_nlast);
                if (dt_zf != null && dt_zf.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_zf.Rows.Count; i++)
                    {
                        var fileName = dt_zf.Rows[i]["filename"].ToString();

                        var filePath = dir + fileName;
                        if (IsInsideDir(dir, filePath) && File.Exists(filePath))
                        {
                            File.Delete(filePath);
                            File.Delete(filePath.Replace(".webp", ".jpg"));
                            Log.Info("删除图片:" + fileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("广告下载出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Resolves both paths and checks that the file's full path starts with the folder's full
        /// path plus a trailing separator, ignoring case. The separator stops a sibling such as
        /// "Advert2\x" from matching "Advert", and a name like "..\x.jpg" resolves outside and
        /// gives false. Paths that GetFullPath cannot resolve also give false.
        /// </summary>
        private static bool IsInsideDir(string dir, string filePath)
        {
            try
            {
                var baseDir = Path.GetFullPath(dir);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                return Path.GetFullPath(filePath).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
