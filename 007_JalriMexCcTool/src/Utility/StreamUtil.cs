/*
 * Writes text or bytes to disk. WriteToFile is a string extension on the path. By default it
 * overwrites, first clearing the file's attributes so that a read-only file can be replaced; when
 * cover is false it appends the text plus a newline. WriteByteToFile creates or truncates the file
 * and reports any failure as false.
 */
using System.IO;
using System.Text;

namespace JalriMex.CcTool.Utility
{
    public static class StreamUtil
    {
        public static void WriteToFile(this string fileName, string content, bool cover = true, Encoding encoding = null)
        {
            FileStream fs = null;
            try
            {
                if (encoding == null) encoding = Encoding.UTF8;
                if (!cover)
                {
                    fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs, encoding);
                    sw.WriteLine(content);
                    sw.Flush();
                    // Closing the writer also closes fs. The close in finally covers the case
                    // where the writer is never created or writing throws.
                    sw.Close();
                }
                else
                {
                    if (File.Exists(fileName))
                    {
                        //清除文件所有属性
                        File.SetAttributes(fileName, FileAttributes.Normal);
                    }
                    File.WriteAllText(fileName, content, encoding);
                }
            }
            finally
            {
                fs?.Close();
            }
        }

        //将内存中的数据写入文件
        public static bool WriteByteToFile(byte[] bytes, string fileName)
        {
            FileStream fileStream = null;

            try
            {
                fileStream = new FileStream(fileName, FileMode.Create);
                fileStream.Write(bytes, 0, bytes.Length);
            }
            catch
            {
                // The finally block still closes the stream before false is returned.
                return false;

            }
            finally
            {
                // 关闭当前流，并释放与之关联的所有资源
                fileStream?.Close();
            }
            return true;
        }
    }
}
