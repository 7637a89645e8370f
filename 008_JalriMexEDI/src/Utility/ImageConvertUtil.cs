/*
 * Converts an image file to another format by running the ImageMagick convert command as a child
 * process, with no shell and no window, and blocks until it exits.
 */
using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Diagnostics.Contracts;
using System.Diagnostics;
using System.IO;

/// <summary>
/// 图像操作辅助类
/// </summary>
namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 图像操作辅助类
    /// </summary>
    public class ImageConvertUtil
    {
        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="input">输入文件</param>
        /// <param name="output">输出文件</param>
        public static void ConvertWithImageMagick(string input, string output)
        {
            // 调用 ImageMagick 命令行转换格式(按输出文件的扩展名，如 webp -> jpg)；路径中的反斜杠换成本机的目录分隔符，convert 才能打开
            using (Process process = Process.Start(new ProcessStartInfo("convert", "\"" + input.Replace('\\', Path.DirectorySeparatorChar) + "\" \"" + output.Replace('\\', Path.DirectorySeparatorChar) + "\"") { UseShellExecute = false, CreateNoWindow = true }))
            {
                process.WaitForExit();
                // Exit code 0 is the only success; any other code from convert becomes an
                // IOException naming the input file.
                if (process.ExitCode != 0)
                {
                    throw new IOException("convert 转换图片失败(" + process.ExitCode + "): " + input);
                }
            }
        }
    }
}
