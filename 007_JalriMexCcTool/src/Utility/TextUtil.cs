/*
 * Text file helpers. WriteToFile appends a line by default and overwrites only when isCover is
 * true, which is the opposite default from StreamUtil.WriteToFile, and it does not clear a
 * read-only attribute first. ReadToFile returns an empty string for a missing file and reads
 * GB2312 unless given an encoding. ReadToFile2 always reads GB2312 and throws for a missing file.
 */
using System.IO;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    public static class TextUtil
    {
        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="content"></param>
        public static void WriteToFile(string fileName, string content, bool isCover = false, Encoding encoding = null)
        {
            FileStream fs = null;
            try
            {
                if (encoding == null)
                    encoding = Encoding.UTF8;
                if (!isCover)
                {
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs, encoding);
                    sw.WriteLine(content);
                    sw.Flush();
                    sw.Close();
                }
                else
                {
                    File.WriteAllText(fileName, content, encoding);
                }
            }
            finally
            {
                fs?.Close();
            }
        }

        public static string ReadToFile(this string fileName, Encoding encoding = null)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }

            if (encoding == null)
                encoding = Encoding.GetEncoding("gb2312");
            // StreamReader still honours a byte order mark, so a UTF-8 file with a BOM is read as
            // UTF-8 despite the GB2312 default.
            StreamReader sr = new StreamReader(fileName, encoding);
            string content = sr.ReadToEnd();
            sr.Close();
            return content;
        }

        /// <summary>
        /// 解决文件层面的问题
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ReadToFile2(string fileName)
        {
            // FileShare.ReadWrite lets this read a file that another process holds open for
            // writing.
            FileStream Stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(Stream, Encoding.GetEncoding("gb2312"));
            string content = sr.ReadToEnd();
            sr.Close();
            return content;
        }
    }
}
