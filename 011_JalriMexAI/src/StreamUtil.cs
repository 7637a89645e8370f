/*
 * Converts between images, streams, files and byte arrays. File readers copy the whole file into a
 * byte array, and images are decoded from a MemoryStream over that copy, so a returned object does
 * not depend on the file staying open. UrlToBitmap either downloads or delegates to ReadImageFile,
 * which can first run ImageExtension.Make on the file. The image readers swallow errors and return
 * null or a 1×1 placeholder instead.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Net;

namespace JalriMex.AI
{
    public static class StreamUtil
    {
        /// <summary>
        /// 图片处理
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static byte[] BitmapByte(this Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The image is always re-encoded as JPEG, so transparency and exact pixel values
                // are lost whatever the source format.
                bitmap.Save(ms, ImageFormat.Jpeg);
                byte[] bmpBytes = new byte[ms.Length];
                // Save leaves the position at the end, so the stream is rewound before Read copies
                // from the start.
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(bmpBytes, 0, Convert.ToInt32(ms.Length));
                return bmpBytes;
            }
        }

        public static byte[] StreamToBytes(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            // Reading starts at the current position, and the stream is then rewound to 0 for the
            // caller. The stream must support Length and Seek.
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        /// <summary>
        /// URL转换成图片
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Bitmap UrlToBitmap(this String url)
        {
            // The 1×1 placeholder is returned when an exception occurs. A missing local file still
            // gives null, because ReadImageFile returns null.
            Bitmap bitmap = new Bitmap(1, 1);
            try
            {
                // Any url containing "http" anywhere, including https, is downloaded. Everything
                // else is treated as a local path.
                if (url.Contains("http"))
                {
                    WebClient MyWebClient = new WebClient();//创建WebClient实例
                    bitmap = new Bitmap(MyWebClient.OpenRead(url));//转换成Bitmap
                }
                else//本地图片
                {
                    bitmap = (Bitmap)ReadImageFile(url);
                }
            }
            catch (Exception)
            {

            }
            return bitmap;
        }

        /// <summary>
        /// 读位图
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Bitmap ReadBitmapFile(string path)
        {
            Bitmap bf = null;
            // A missing file, or any read or decode failure, returns null, because bf is still
            // null in those cases.
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                FileStream fs = File.OpenRead(path);
                int filelength = 0;
                filelength = (int)fs.Length;
                byte[] image = new byte[filelength];
                fs.Read(image, 0, filelength);
                Image result = Image.FromStream(new MemoryStream(image));
                fs.Close();
                bf = new Bitmap(result);
                return bf;
            }
            catch
            {
                return bf;
            }
        }

        /// <summary>
        /// 读取图片文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Image ReadImageFile(string filename, bool cut = false)
        {
            Image img = null;
            if (!File.Exists(filename))
            {
                return null;
            }
            try
            {
                if (cut)
                {
                    // When cut is true, ImageExtension.Make runs on the file with 180, 180 and
                    // ImgCreateWay.Cut before the read, so the read sees the file as that call
                    // leaves it.
                    ImageExtension.Make(filename, 180, 180, ImgCreateWay.Cut);
                }
                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                int filelength = (int)fs.Length;
                byte[] image = new byte[filelength];
                fs.Read(image, 0, filelength);
                fs.Close();
                // The file is already closed here, so the returned image holds no handle on it.
                img = Image.FromStream(new MemoryStream(image));
                return img;
            }
            catch
            {
                return img;
            }
        }
        /// <summary>
        /// 将文件打开为Stream
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Stream FileToStream(string fileName)
        {
            // This matches ReflectUtil.FileToStream. FileShare.Read lets other readers open the
            // file during the read but not writers.
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            return new MemoryStream(bytes);
        }

        /// <summary>
        /// 将文件读取为字节数组
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static byte[] FileToBytes(string fileName)
        {
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            return bytes;
        }
    }
}
