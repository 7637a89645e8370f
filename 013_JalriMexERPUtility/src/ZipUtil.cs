using System.IO;
using System.IO.Compression;
using System;
using System.Text;

namespace JalriMex.ERP.Utility
{
    public class ZipUtil
    {
        /// <summary>
        /// Empty or null input gives "" rather than the encoding of an empty gzip stream;
        /// GZipDecompressString maps "" back to "".
        /// </summary>
        public static string GZipCompressString(string rawString)
        {
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            else
            {
                byte[] rawData = System.Text.Encoding.UTF8.GetBytes(rawString.ToString());
                return Convert.ToBase64String(ZipUtil.Compress(rawData));
            }
        }

        /// <summary>
        /// ZIP压缩 
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        private static byte[] Compress(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so that Close flushes the gzip footer while ms can still be read
            // by ToArray.
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            compressedzipStream.Close();
            return ms.ToArray();
        }

        public static string GZipDecompressString(string zippedString)
        {
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }
            else
            {
                byte[] zippedData = Convert.FromBase64String(zippedString.ToString());
                return System.Text.Encoding.UTF8.GetString(ZipUtil.Decompress(zippedData));
            }
        }

        /// <summary>
        /// Reads in 1024-byte blocks until Read returns 0. Data that is not gzip makes Read throw.
        /// </summary>
        public static byte[] Decompress(byte[] zippedData)
        {
            GZipStream ms = new GZipStream(new MemoryStream(zippedData), CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            byte[] block = new byte[1024];
            while (true)
            {
                int bytesRead = ms.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                {
                    break;
                }
                else
                {
                    outBuffer.Write(block, 0, bytesRead);
                }
            }
            ms.Close();
            return outBuffer.ToArray();
        }
    }
}
