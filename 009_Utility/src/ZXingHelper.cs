using System.Drawing;

namespace Utility
{
    /// <summary>
    /// 条码图片
    /// </summary>
    public class ZXingHelper
    {
        /// <summary>
        /// 生成 CODE_128 条形码（下方带文字）
        /// </summary>
        public static Bitmap Generate2(string text, int width, int height)
        {
            return GenerateCodeUtil.GenerateBarcode("CODE_128", text, width, height);
        }
    }
}
