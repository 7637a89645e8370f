using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Diagnostics.Contracts;

/// <summary>
/// 图像操作辅助类
/// </summary>
namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 图像操作辅助类
    /// </summary>
    public class ImageUtil_bak
    {
        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="input">输入文件</param>
        /// <param name="output">输出文件</param>
        public static void ConvertWithImageMagick(string input, string output)
        {


        }
    }
}
