using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Diagnostics.Contracts;
using System.Diagnostics;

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
            // 调用 ImageMagick 命令行转换格式(按输出文件的扩展名，如 webp -> jpg)
            using (Process process = Process.Start(new ProcessStartInfo("convert", "\"" + input + "\" \"" + output + "\"") { UseShellExecute = false, CreateNoWindow = true }))
            {
                process.WaitForExit();
            }
        }
    }
}
