/*
 * Reads an image from a local file or an http(s) address and re-encodes it through ImageMagick as
 * PNG so that System.Drawing can load it as a Bitmap. Any failure on that path is logged and gives
 * null. The two-argument overload converts one file into another and has no catch, so its
 * exceptions reach the caller.
 */
using System;
using System.Drawing;
using System.IO;
using ImageMagick;

namespace Utility
{
    /// <summary>
    /// 用 ImageMagick 转换 System.Drawing 不支持的图片格式（如 webp）
    /// </summary>
    public class ImageConvertUtil
    {
        /// <summary>
        /// 读取图片（本地路径或网址），转成 Bitmap；失败返回 null
        /// </summary>
        public static Bitmap ConvertWithImageMagick(string path)
        {
            try
            {
                byte[] data;
                // A path that starts with "http" in any letter case is downloaded, and anything
                // else is read as a file path. A null path throws here, is caught below and gives
                // null.
                if (path.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    using (NewWebClient client = new NewWebClient(3000))
                    {
                        data = client.DownloadData(path);
                    }
                }
                else
                {
                    data = File.ReadAllBytes(path);
                }
                using (MagickImage image = new MagickImage(data))
                {
                    // Re-encoding as PNG hands GDI+ a format it decodes, whatever the source
                    // format was.
                    image.Format = MagickFormat.Png;
                    using (MemoryStream ms = new MemoryStream(image.ToByteArray()))
                    {
                        return new Bitmap(ms);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmBase.Log.Info("图片转换失败：" + path + " " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 转换图片文件，目标格式按目标文件扩展名
        /// </summary>
        public static void ConvertWithImageMagick(string sourceFile, string targetFile)
        {
            using (MagickImage image = new MagickImage(sourceFile))
            {
                // The output format follows the extension of targetFile.
                image.Write(targetFile);
            }
        }
    }
}
