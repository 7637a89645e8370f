/*
 * Writes and reads whole text files: WriteToFile either appends one line or replaces the file,
 * creating a missing parent directory first, and ReadToFile returns a file's full text. The
 * default encodings differ: writing uses UTF-8, reading uses GB2312.
 */
using System.Linq;
using System.Text;
using System.IO;

namespace JalriMex.AI
{
    public class TextUtil
    {
        /// <summary>
        /// 写文本文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="content">文件内容</param>
        /// <param name="isCover">是否覆盖文件</param>
        /// <param name="encoding">文件编码</param>
        public static void WriteToFile(string fileName, string content, bool isCover = false, System.Text.Encoding encoding = null)
        {
            FileStream fs = null;
            try
            {
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }
                // A bare file name yields an empty directory part, so the check skips creation and
                // the path resolves against the current directory.
                string path = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                if (!isCover)
                {
                    // Append mode creates the file if it is absent and writes at its end;
                    // WriteLine adds a line terminator, unlike the overwrite branch.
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
                // fs stays null on the overwrite branch; here it closes the stream when writing
                // threw before sw.Close ran.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 读取文本文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="encoding">文件编码</param>
        /// <returns>文件内容</returns>
        public static string ReadToFile(string fileName, System.Text.Encoding encoding = null)
        {
            // A missing file gives an empty string rather than an exception.
            if (!File.Exists(fileName))
            {
                return "";
            }
            if (encoding == null)
            {
                encoding = Encoding.GetEncoding("gb2312");
            }

            StreamReader sr = new StreamReader(fileName, encoding);
            string content = sr.ReadToEnd();
            sr.Close();
            return content;
        }
    }
}
