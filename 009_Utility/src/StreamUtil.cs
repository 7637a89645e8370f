/*
 * Converts between text, base64 strings, images and byte arrays, and moves bytes or images between
 * files and memory. The base64 decoders strip a fixed list of data-URI prefixes before decoding,
 * and the image encoders always emit PNG. The file readers return null or an empty array on
 * failure instead of throwing, while the base64 decoders let decoding errors propagate.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace Utility
{
    public class StreamUtil
    {
        public static MemoryStream GetStream(string value)
        {
            // The stream holds the UTF-8 bytes, with no BOM, and starts at position 0.
            return new MemoryStream(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// 转换为图片
        /// </summary>
        /// <param name="base64str"></param>
        /// <returns></returns>
        public static Bitmap ConvertBitmap(string base64str)
        {
            // Only the four exact prefixes listed are removed, so "data:image/png;base64,AAAA"
            // becomes "AAAA". Any other prefix stays in, and Convert.FromBase64String then throws
            // FormatException.
            base64str = base64str.Replace("data:image/png;base64,", "")
                                 .Replace("data:image/jgp;base64,", "")
                                 .Replace("data:image/jpg;base64,", "")
                                 .Replace("data:image/jpeg;base64,", "");

            MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64str));
            var stream = Image.FromStream(ms);
                    // A Bitmap created from a stream needs that stream to stay open for the
                    // Bitmap's lifetime, so ms is left undisposed here.
                    Bitmap bmp = new Bitmap(ms);
            return bmp;
        }

        /// <summary>
        /// 将Image转换成流数据，并转换为BASE64字符串
        /// </summary>
        /// <returns></returns>
        public static string ConvertBase64Str(Bitmap bmp)
        {         
            MemoryStream ms = new MemoryStream();

            bmp.Save(ms, ImageFormat.Png);
            //一定要将参数二写成你要将Image存储的文件的类型      

            byte[] arrBmp = new byte[ms.Length];

            // Save leaves the position at the end. Without rewinding, Read would copy nothing and
            // the array would stay all zeros.
            ms.Position = 0;

            ms.Read(arrBmp, 0, (int)ms.Length);

            ms.Close();
            return Convert.ToBase64String(arrBmp); //将字节流转化为BASE64字符串保存
        }

        /// <summary>
        /// 将Image转换成流数据，并转换为BASE64字符串
        /// </summary>
        /// <returns></returns>
        public static string ConvertBase64Str(Image bmp)
        {
            MemoryStream ms = new MemoryStream();

            // Whatever the image's original format, it is re-encoded as PNG here.
            bmp.Save(ms, ImageFormat.Png);
            //一定要将参数二写成你要将Image存储的文件的类型      

            byte[] arrBmp = new byte[ms.Length];

            ms.Position = 0;

            ms.Read(arrBmp, 0, (int)ms.Length);

            ms.Close();
            return Convert.ToBase64String(arrBmp); //将字节流转化为BASE64字符串保存
        }
        public static string ConvertBase64Str(byte[] arr)
        {
            return Convert.ToBase64String(arr);
        }

        /// <summary>
        /// 转换为图片
        /// </summary>
        /// <param name="base64str"></param>
        /// <returns></returns>
        public static Image ConvertImage(string base64str)
        {
            base64str = base64str.Replace("data:image/png;base64,", "")
                                 .Replace("data:image/jgp;base64,", "")
                                 .Replace("data:image/jpg;base64,", "")
                                 .Replace("data:image/jpeg;base64,", "");

            MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64str));
            // The returned Image reads from ms, so the stream stays undisposed here as well.
            var stream = Image.FromStream(ms);

            return stream;
        }

        /// <summary>
        /// 读取图片文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Bitmap ReadImageFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                // The whole file is read into memory first and then copied into a new Bitmap, so
                // the returned image holds no handle on the file or on the disposed streams.
                using (MemoryStream fs = new MemoryStream(File.ReadAllBytes(path)))
                {
                    using (Image source = Image.FromStream(fs))
                    {
                        return new Bitmap(source);
                    }
                }
            }
            catch
            {
                // A file that exists but cannot be read or decoded returns null, the same as a
                // missing file.
                return null;
            }
        }

        /// <summary>
        /// 将文件转换成byte[]数组
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        public static byte[] WriteFileToByte(string fileName)
        {
            FileStream pFileStream = null;
            byte[] pReadByte = new byte[0];

            try
            {
                pFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(pFileStream);
                r.BaseStream.Seek(0, SeekOrigin.Begin);    //将文件指针设置到文件开
                pReadByte = r.ReadBytes((int)r.BaseStream.Length);

                return pReadByte;
            }
            catch
            {
                // On any error, such as a missing file, the empty array is returned, so callers
                // cannot tell a failure from an empty file.
                return pReadByte;
            }
            finally
            {
                if (pFileStream != null)
                    pFileStream.Close();
            }
        }

        /// <summary>
        /// 将byte数组转换成文件
        /// </summary>
        /// <param name="ReadByte">byte数组</param>
        /// <param name="FileName">存放文件的路径</param>
        /// <returns></returns>
        public static bool WriteByteToFile(byte[] ReadByte, string FileName)
        {
            FileStream pFileStream = null;
            try
            {
                // FileMode.Create replaces any existing file. Every failure, including a null
                // array, reports false instead of throwing.
                pFileStream = new FileStream(FileName, FileMode.Create);
                pFileStream.Write(ReadByte, 0, ReadByte.Length);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (pFileStream != null)
                    pFileStream.Close();
            }
            return true;
        }

        /// <summary>
        /// 读取图片
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Bitmap ReadBitmapFile(string path)
        {
            Bitmap bitmap = null;
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                FileStream fs = File.OpenRead(path); //OpenRead
                int filelength = 0;
                filelength = (int)fs.Length; //获得文件长度 
                Byte[] image = new Byte[filelength]; //建立一个字节数组 
                fs.Read(image, 0, filelength); //按字节流读取 
                // new Bitmap(result) copies the pixels, so the returned bitmap does not depend on
                // the MemoryStream.
                Image result = Image.FromStream(new MemoryStream(image));
                fs.Close();
                return new Bitmap(result);
            }
            catch
            {
                return bitmap;
            }
        }
    }
}
