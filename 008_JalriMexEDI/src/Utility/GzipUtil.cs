using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Diagnostics.Contracts;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// Gzip压缩类
    /// </summary>
    public class GZipUtil
    {
        /// <summary>
        /// 字符串压缩
        /// </summary>
        /// <param name="rawString">A string to compress.</param>
        /// <returns>A string representing the compressed value of the passed string.</returns>
        public static string GZipCompressString(string rawString)
        {
            // Null or empty input gives "" rather than a Base64 of an empty gzip stream.
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }

            // Output is Base64 text of gzip bytes over the UTF-8 encoding, so it decodes only with
            // GZipDecompressString.
            return Convert.ToBase64String(Compress(Encoding.UTF8.GetBytes(rawString.ToString())));
        }

        /// <summary>
        /// 字符串压缩
        /// </summary>
        /// <param name="rawString">A string to compress.</param>
        /// <returns>A string representing the compressed value of the passed string.</returns>
        public static byte[] GZipCompressByte(string rawString)
        {
            // Empty input returns null here, not an empty array.
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return null;
            }

            return Compress(Encoding.UTF8.GetBytes(rawString.ToString()));
        }

        /// <summary>
        /// 字符串压缩
        /// </summary>
        /// <param name="rawString">A string to compress.</param>
        /// <returns>A string representing the compressed value of the passed string.</returns>
        public static string GZipCompressString(byte[] rawString)
        {
            if (rawString == null || rawString.Length == 0)
            {
                return "";
            }

            return Convert.ToBase64String(Compress(rawString));
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so that closing the gzip stream flushes its footer without
            // disposing ms, which ToArray then reads.
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            // The gzip data is only complete after Close; calling ToArray before it returns a
            // truncated stream.
            compressedzipStream.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// 字符串解压缩
        /// </summary>
        /// <param name="zippedString">The zipped string.</param>
        /// <returns></returns>
        public static string GZipDecompressString(string zippedString)
        {
            // Input must be Base64 of gzip data; other text throws FormatException or
            // InvalidDataException.
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }
            // Encoding.UTF8.GetString on the result assumes the original bytes were UTF-8, as
            // GZipCompressString writes them.
            byte[] zippedData = Convert.FromBase64String(zippedString.ToString());
            return Encoding.UTF8.GetString(Decompress(zippedData));
        }

        /// <summary>
        /// 字符串解压缩
        /// </summary>
        /// <param name="zippedString">The zipped string.</param>
        /// <returns></returns>
        public static byte[] GZipDecompressByte(string zippedString)
        {
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return null;
            }
            byte[] zippedData = Convert.FromBase64String(zippedString.ToString());
            return Decompress(zippedData);
        }

        /// <summary>
        /// 字符串解压缩
        /// </summary>
        /// <param name="zippedString">The zipped string.</param>
        /// <returns></returns>
        public static byte[] GZipDecompressByte(byte[] zippedString)
        {
            if (zippedString == null || zippedString.Length == 0)
            {
                return null;
            }
            return Decompress(zippedString);
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="zippedString">The zipped string.</param>
        /// <returns>A Stream</returns>
        public static Stream GZipDecompressStream(string zippedString)
        {
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return null;
            }

            return DecompressStream(Convert.FromBase64String(zippedString.ToString()));
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="zippedData"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] zippedData)
        {
            // Null input throws ArgumentNullException here; non-gzip bytes throw
            // InvalidDataException on the first read.
            MemoryStream ms = new MemoryStream(zippedData);
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            byte[] block = new byte[1024];
            // Reads in 1 KB blocks until Read returns 0, which marks the end of the decompressed
            // data.
            while (true)
            {
                int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                    break;
                else
                    outBuffer.Write(block, 0, bytesRead);
            }
            compressedzipStream.Close();
            return outBuffer.ToArray();
        }

        /// <summary>
        /// 解压缩至流
        /// </summary>
        /// <param name="zippedData"></param>
        /// <returns></returns>
        public static System.IO.Stream DecompressStream(byte[] zippedData)
        {
            MemoryStream ms = new MemoryStream(zippedData);
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            byte[] block = new byte[1024];
            while (true)
            {
                int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                    break;
                else
                    outBuffer.Write(block, 0, bytesRead);
            }
            compressedzipStream.Close();
            // Position is left at the end of the written data, so callers must seek to 0 before
            // reading.
            return outBuffer;
        }

    }
}
