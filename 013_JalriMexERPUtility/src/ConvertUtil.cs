using System.Drawing;
using System.IO;

namespace JalriMex.ERP.Utility
{
    public class ConvertUtil
    {
        /// <summary>
        /// 字节数组转图片
        /// </summary>
        public static Image ToImage(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }
    }
}
