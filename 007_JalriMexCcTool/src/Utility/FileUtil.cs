/*
 * Writes bytes to a file and creates its folder first. A bare file name needs no folder, and null
 * bytes produce an empty file.
 */
using System.IO;

namespace JalriMex.CcTool.Utility
{
    public class FileUtil
    {
        /// <summary>
        /// 字节写入文件，已存在则覆盖
        /// </summary>
        public static void WriteByteToFile(byte[] bytes, string fileName)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllBytes(fileName, bytes ?? new byte[0]);
        }
    }
}
