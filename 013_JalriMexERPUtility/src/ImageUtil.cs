/*
 * Downloads an image by URL into a standalone Bitmap. It returns null for an empty URL or for any
 * download or decode error, which is logged at Info level.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace JalriMex.ERP.Utility
{
    public class ImageUtil
    {
        /// <summary>
        /// 读取网络图片，失败返回 null
        /// </summary>
        public static Image GetHttpImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            try
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] data = wc.DownloadData(url);
                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        // Image.FromStream needs its stream kept open, so the image is copied into
                        // a new Bitmap before ms is disposed.
                        return new Bitmap(Image.FromStream(ms));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("读取图片" + url + "错误：" + ex.Message);
                return null;
            }
        }
    }
}
