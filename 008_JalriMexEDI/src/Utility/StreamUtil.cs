/*
 * Conversions between strings, base64 text, images, files and byte arrays. The base64 decoders
 * strip known data-URI prefixes and decode through a MemoryStream into System.Drawing images. The
 * encoders save an image as PNG and base64-encode the bytes. The file readers return null or an
 * empty array on failure instead of throwing, and WriteByteToFile reports failure as false.
 */
using System;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 处理流
    /// </summary>
    public class StreamUtil
    {
        /// <summary>
        /// 字符串转换为流
        /// </summary>
        /// <param name="value">原始字符串</param>
        /// <returns>流对象</returns>
        public static System.IO.MemoryStream GetStream(string value)
        {
            // The stream starts at position 0 and holds the UTF-8 bytes with no byte-order mark.
            return new MemoryStream(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// 将base64转换为本地图片
        /// </summary>
        /// <param name="base64str"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap ConvertBitmap(string base64str)
        {
            // Only these png, jpg, jpeg and jgp data-URI prefixes are removed. Any other prefix
            // remains, and FromBase64String rejects the text with a FormatException.
            base64str = base64str.Replace("data:image/png;base64,", "").Replace("data:image/jgp;base64,", "")
                .Replace("data:image/jpg;base64,", "").Replace("data:image/jpeg;base64,", "");
            MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64str));
            System.Drawing.Image img = System.Drawing.Image.FromStream(stream);
            // The bitmap is read from the same stream, which stays open because a GDI+ image built
            // from a stream needs that stream for its lifetime.
            return new System.Drawing.Bitmap(stream);
        }

        /// <summary>
        /// 将图片 转成 base64 编码的文本
        /// </summary>
        /// <param name="bmp">图片</param>
        /// <returns></returns>
        public static string ConvertBase64Str(Bitmap bmp)
        {
            MemoryStream ms = new MemoryStream();
            // The output is always PNG, whatever format the image came from.
            bmp.Save(ms, ImageFormat.Png);
            byte[] arr = new byte[ms.Length];
            // Save leaves the position at the end, so the stream is rewound before its full length
            // is read back into the array.
            ms.Position = 0;
            ms.Read(arr, 0, (int)ms.Length);
            ms.Close();
            return Convert.ToBase64String(arr);
        }

        /// <summary>
        /// 将图片 转成 base64 编码的文本
        /// </summary>
        /// <param name="bmp">图片</param>
        /// <returns></returns>
        public static string ConvertBase64Str(Image bmp)
        {
            MemoryStream ms = new MemoryStream();
            // Same PNG round trip as the Bitmap overload, accepting any Image.
            bmp.Save(ms, ImageFormat.Png);
            byte[] arr = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(arr, 0, (int)ms.Length);
            ms.Close();
            return Convert.ToBase64String(arr);
        }

        /// <summary>
        /// 将字节数组转成 base64 编码的文本
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static string ConvertBase64Str(byte[] arr)
        {
            return Convert.ToBase64String(arr);
        }

        /// <summary>
        /// 将base64转换为本地图片
        /// </summary>
        /// <param name="base64str"></param>
        /// <returns></returns>
        public static System.Drawing.Image ConvertImage(string base64str)
        {
            base64str = base64str.Replace("data:image/png;base64,", "").Replace("data:image/jgp;base64,", "")
                .Replace("data:image/jpg;base64,", "").Replace("data:image/jpeg;base64,", "");
            MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64str));
            // The stream is left open here because the returned image reads from it.
            return System.Drawing.Image.FromStream(stream);
        }

        /// <summary>
        /// 读取图片文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap ReadImageFile(string path)
        {
            try
            {
                // A missing path and any read or decode failure both give null.
                if (!File.Exists(path))
                    return null;

                FileStream fs = File.OpenRead(path);
                int filelength = 0;
                filelength = (int)fs.Length;
                Byte[] image = new Byte[filelength];
                // The read leaves the position at the end; it is rewound before FromStream parses
                // the same stream.
                fs.Read(image, 0, filelength);
                fs.Position = 0;
                Image result = System.Drawing.Image.FromStream(fs);
                fs.Close();
                // Copying into a new Bitmap detaches the result from the file stream, so closing
                // the stream above does not invalidate the returned image.
                return new Bitmap(result);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 从文件获取文件流
        /// </summary>
        /// <param name="fileName">文件路径、文件名</param>
        /// <returns></returns>
        public static byte[] WriteFileToByte(string fileName)
        {
            FileStream fStream = null;
            // On any failure this empty array is returned, never null.
            byte[] result = new byte[0];

            try
            {
                //读取文件
                fStream = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fStream);
                br.BaseStream.Seek(0, SeekOrigin.Begin);

                // The cast to int limits this read to files under 2 GB.
                result = br.ReadBytes((int)br.BaseStream.Length);
                return result;
            }
            catch
            {
                return result;
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }
        }

        /// <summary>
        /// 将数据流写入到文件，注意保存路径，确认路径存在
        /// </summary>
        /// <param name="ReadByte">数据流</param>
        /// <param name="FileName">文件路径、文件名</param>
        /// <returns></returns>
        public static bool WriteByteToFile(byte[] ReadByte, string FileName)
        {
            FileStream fStream = null;

            try
            {
                // Create truncates an existing file before writing.
                fStream = new FileStream(FileName, FileMode.Create);
                fStream.Write(ReadByte, 0, ReadByte.Length);
            }
            catch
            {
                // Any exception, such as a missing directory or a null array, is reported as false
                // instead of being thrown.
                return false;
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }

            return true;
        }

        /// <summary>
        /// 读取图片文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap ReadBitmapFile(string path)
        {
            Bitmap result = null;
            // The existence check sits outside the try, but a missing file still returns null, as
            // in ReadImageFile.
            if (!File.Exists(path))
                return null;

            try
            {
                FileStream fs = File.OpenRead(path);
                int filelength = 0;
                filelength = (int)fs.Length;
                Byte[] image = new Byte[filelength];
                fs.Read(image, 0, filelength);
                fs.Position = 0;
                Image temp = System.Drawing.Image.FromStream(fs);
                fs.Close();
                result = new Bitmap(temp);
                return result;
            }
            catch
            {
                // result is still null when the try fails, so decode errors also return null.
                return result;
            }
        }
    }
}
