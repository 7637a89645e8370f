/*
 * Writes text to files in one of two modes chosen by isCover. When false, it appends content plus
 * a line break through a StreamWriter; when true, it replaces the whole file with content and adds
 * no line break. The methods differ mainly in encoding: system default or UTF-8, UTF-8 with or
 * without a BOM, GB2312, or an encoding the caller passes. Append mode creates the file when it is
 * missing.
 */
using System;
using System.IO;
using System.Text;

namespace Utility
{
    public class TextUtil
    {
        /// <summary>
        /// 传入字符，并传入目录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="content"></param>
        public static void WriteToFile(string name, string content, bool isCover = false)
        {
            // The finally block closes the stream if creating or using the writer throws. On
            // success writer.Close has already closed it, and the second Close does nothing.
            FileStream stream = null;
            try
            {
                if (!isCover)
                {
                    //创建可以追加内容的文件流对象,参数1:文件全名的字符串,(所以要重载构造函数)
                    //参数2:文件的打开模式,参数3:文件的操作权限
                    stream = new FileStream(name, FileMode.Append, FileAccess.Write);
                    //参数1:流对象,参数2:编码表
                    StreamWriter writer = new StreamWriter(stream, Encoding.Default);
                    //写入要操作的数据
                    writer.WriteLine(content);
                    //刷新缓存区
                    writer.Flush();
                    //关闭流
                    writer.Close();
                }
                else
                {
                    // Overwriting uses UTF-8 with a BOM, whereas the append branch above uses
                    // Encoding.Default.
                    File.WriteAllText(name, content, Encoding.UTF8);
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }

            }

        }

        /// <summary>
        /// 传入字符，并传入目录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="content"></param>
        public static void WriteToFileUTF8(string name, string content, bool isCover = false)
        {
            FileStream stream = null;
            try
            {
                // In append mode a StreamWriter writes the UTF-8 BOM only when the stream is at
                // position 0. A new or empty file therefore gets EF BB BF before the text, and an
                // existing non-empty file gets none.
                if (!isCover)
                {
                    //创建可以追加内容的文件流对象,参数1:文件全名的字符串,(所以要重载构造函数)
                    //参数2:文件的打开模式,参数3:文件的操作权限
                    stream = new FileStream(name, FileMode.Append, FileAccess.Write);
                    //参数1:流对象,参数2:编码表
                    StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
                    //写入要操作的数据
                    writer.WriteLine(content);
                    //刷新缓存区
                    writer.Flush();
                    //关闭流
                    writer.Close();
                }
                else
                {
                    // File.WriteAllText with Encoding.UTF8 puts a BOM at the start of the replaced
                    // file.
                    File.WriteAllText(name, content, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // Failures are passed on to the caller.
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }

            }
        }

        /// <summary>
        /// 传入字符，并传入目录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="content"></param>
        public static void WriteToFileUTF8NEW(string name, string content, bool isCover = false)
        {
            // Unlike WriteToFileUTF8, neither branch writes a BOM.
            FileStream stream = null;
            try
            {
                if (!isCover)
                {
                    //创建可以追加内容的文件流对象,参数1:文件全名的字符串,(所以要重载构造函数)
                    //参数2:文件的打开模式,参数3:文件的操作权限
                    stream = new FileStream(name, FileMode.Append, FileAccess.Write);
                    //参数1:流对象,参数2:编码表
                    UTF8Encoding utf8NoBom = new UTF8Encoding(false);
                    StreamWriter writer = new StreamWriter(stream, utf8NoBom);
                    //写入要操作的数据
                    writer.WriteLine(content);
                    //刷新缓存区
                    writer.Flush();
                    //关闭流
                    writer.Close();
                }
                else
                {
                    UTF8Encoding utf8NoBom = new UTF8Encoding(false);
                    File.WriteAllText(name, content, utf8NoBom);
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }

            }
        }

        /// <summary>
        /// 传入目录，返回字符串
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ReadToFile(string name)
        {
            // StreamReader picks the encoding from a BOM if one is present and otherwise reads
            // UTF-8. A GB2312 or Encoding.Default file without a BOM may therefore come back
            // garbled when it has non-ASCII text.
            StreamReader sr = new StreamReader(name);
            string str = sr.ReadToEnd();
            sr.Close();
            return str;
        }

        public static void WriteText(string name, string content)
        {
            // Overwrites the file in GB2312 without adding a line break; the overload below does
            // the same with any encoding.
            File.WriteAllText(name, content, Encoding.GetEncoding("GB2312"));
        }

        public static void WriteText(string name, string content, Encoding encodeing)
        {
            File.WriteAllText(name, content, encodeing);
        }

        public static void WriteFile(string fileName, string content, bool isCover,Encoding encoding)
        {
            FileStream stream = null;
            try
            {
             
                // A null encoding falls back to Encoding.UTF8, so new files get a BOM in either
                // mode.
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }

                // Appending adds the platform line terminator after content, so each call produces
                // one line.
                if (!isCover)
                {
                    //创建可以追加内容的文件流对象,参数1:文件全名的字符串,(所以要重载构造函数)
                    //参数2:文件的打开模式,参数3:文件的操作权限
                    stream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                    //参数1:流对象,参数2:编码表
                    StreamWriter writer = new StreamWriter(stream, encoding);
                    //写入要操作的数据
                    writer.WriteLine(content);
                    //刷新缓存区
                    writer.Flush();
                    //关闭流
                    writer.Close();
                }
                else
                {
                    File.WriteAllText(fileName, content, encoding);
                }

            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }

            }
        }

    }
}
