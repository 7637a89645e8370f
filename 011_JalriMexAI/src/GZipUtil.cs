/*
 * Compresses text with gzip and carries it as Base64, and reverses the process. Strings pass
 * through UTF-8, so GZipCompressString and GZipDecompressString round-trip each other. Decompress
 * also accepts raw gzip bytes from other sources.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace JalriMex.AI
{
    public class GZipUtil
    {
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="rawString"></param>
        /// <returns></returns>
        public static string GZipCompressString(string rawString)
        {
            // Null or empty input returns an empty string, and decompression does the same, so an
            // empty value survives a round trip.
            if (String.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            else
            {
                return Convert.ToBase64String(Compress(Encoding.UTF8.GetBytes(rawString.ToString())));
            }
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        private static byte[] Compress(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so ms stays usable after Close, which must run first because
            // closing writes the gzip trailer that ToArray then includes.
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            compressedzipStream.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="zippedString"></param>
        /// <returns></returns>
        public static string GZipDecompressString(string zippedString)
        {
            if (String.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }
            else
            {
                // Input that is not valid Base64 throws FormatException here, before any
                // decompression starts.
                byte[] compressedString = Convert.FromBase64String(zippedString.ToString());
                return Encoding.UTF8.GetString(Decompress(compressedString));
            }
        }

        /// <summary>
 /// 解压
 /// </summary>
 /// <param name="zippedData"></param>
 /// <returns></returns>
        public static byte[] Decompress(byte[] zippedData)
        {
            GZipStream compressedzipStream = new GZipStream(new MemoryStream(zippedData), CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            // Reads in 1 KB blocks until Read returns 0, because the uncompressed size is not
            // known in advance.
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
            return outBuffer.ToArray();
        }
    }
}
