/*
 * Downloads product pictures into the SPPIC folder when the local setting downsppic is "1", naming
 * each file by product id plus the extension taken from its URL. Rows from GetSpPic newer than the
 * tb_sppic_nlast watermark are fetched in order, and the watermark stops advancing once a download
 * in the run has failed. Rows without an http picture path are passed over, and any exception ends
 * the run with one error log.
 */
using JalriMex.EDI.Utility;
using System;
using System.IO;

namespace JalriMex.EDI.BLL
{
    //下载商品图片
    public class DownloadImagesBLL : BaseBLL
    {
        public void Download()
        {
            try
            {
                var downsppic = DAL2.GetLocal("downsppic");
                // Any value other than exactly "1", empty included, turns the download off.
                if (downsppic != "1")
                {
                    return;
                }

                var max_nlast = DAL2.GetLocal("tb_sppic_nlast");
                if (string.IsNullOrEmpty(max_nlast))
                {
                    max_nlast = "0";
                }

                var dt = DAL2.GetSpPic(max_nlast);
                if (dt != null && dt.Rows.Count > 0)
                {
                    Log.Info("开始下载商品图片......");

                    var dir = _dir + "SPPIC\\";
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    var failed = false;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var nlast = dt.Rows[i]["nlast"].ToString();
                        // With the watermark "0" nothing is skipped, so rows with nlast 0 or below
                        // are still fetched; otherwise rows at or below the watermark are skipped.
                        if (Convert.ToInt64(nlast) <= Convert.ToInt64(max_nlast) && max_nlast != "0")
                        {
                            Log.Info("     已下载的文件不再下载 nlast=" + nlast + " max_nlast=" + max_nlast);
                            continue;
                        }

                        var id_sp = dt.Rows[i]["id_sp"].ToString();
                        var pic_path = dt.Rows[i]["pic_path"].ToString();
                        // Rows whose pic_path lacks "http" change neither the watermark nor the
                        // failed flag.
                        if (!string.IsNullOrEmpty(pic_path) && pic_path.Contains("http"))
                        {
                            // The extension runs from the last "." to the end, with any query cut
                            // off: ".../p/12.jpg?v=3" gives ".jpg?v=3" and then ".jpg", saved as
                            // SPPIC\<id_sp>.jpg.
                            var suffix = pic_path.Substring(pic_path.LastIndexOf("."), pic_path.Length - pic_path.LastIndexOf("."));
                            if (suffix.IndexOf("?") > 0)
                            {
                                suffix = suffix.Substring(0, suffix.IndexOf("?"));
                            }
                            var path = dir + id_sp + suffix;
                            // id_sp is part of the file name, so this check rejects ids or
                            // extensions that would lead outside SPPIC.
                            if (!IsInsideDir(dir, path))
                            {
                                Log.Info("     商品" + id_sp + "图片路径无效" + pic_path);
                                continue;
                            }

                            var success = HttpUtil.DownLoad(pic_path, path, null);
                            if (!success)
                            {
                                failed = true;
                            }
                            // The watermark stops moving forward once any download in this run has failed.
                            if (!failed && !string.IsNullOrEmpty(nlast))
                            {
                                DAL2.UpdateLocal("tb_sppic_nlast", nlast);
                            }

                            if (!success)
                            {
                                Log.Info("     商品" + id_sp + "图片下载失败" + pic_path);
                            }
                            else
                            {
                                Log.Info("     商品" + id_sp + "图片下载成功");
                            }
                        }
                    }
                    Log.Info("商品图片下载完成");
                }
            }
            catch (Exception ex)
            {
                Log.Error("商品图片下载出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Same check as the advert downloader's: full paths compared ignoring case, a trailing
        /// separator on the folder, and false when a path cannot be resolved.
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
