/*
 * Builds new Bitmaps from an existing image: ScaleImage fits it inside a box while keeping its
 * aspect ratio, and CutImage copies a clamped rectangle out of it. Neither method disposes or
 * changes the source, so the caller owns both the input and the returned bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Utility
{
    /// <summary>
    /// 图片缩放、裁剪
    /// </summary>
    public class ImageUtil
    {
        /// <summary>
        /// 按比例缩放到不超过 maxWidth × maxHeight
        /// </summary>
        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            double ratioX = (double)maxWidth / image.Width;
            double ratioY = (double)maxHeight / image.Height;
            int width, height;
            // The smaller ratio decides which side fills the box, and a ratio above 1 enlarges the
            // image. Example: 400x200 into 100x100 gives ratioX 0.25 and ratioY 0.5, so width is
            // 100 and height is round(200*0.25)=50. Math.Max keeps the other side at least 1
            // pixel.
            if (ratioX <= ratioY)
            {
                width = maxWidth;
                height = Math.Max(1, (int)Math.Round(image.Height * ratioX));
            }
            else
            {
                width = Math.Max(1, (int)Math.Round(image.Width * ratioY));
                height = maxHeight;
            }
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return bitmap;
        }

        /// <summary>
        /// 裁剪出 (left,top)-(right,bottom) 的区域，超出原图的部分按原图边界截取
        /// </summary>
        public static Image CutImage(Image image, int left, int top, int right, int bottom)
        {
            // Out-of-range edges are pulled back to the image. Example: on an 800-wide image, left
            // -10 and right 5000 become 0 and 800.
            left = Math.Max(0, left);
            top = Math.Max(0, top);
            right = Math.Min(image.Width, right);
            bottom = Math.Min(image.Height, bottom);
            // A rectangle that is empty or inverted after clamping returns a full-size copy of the
            // source instead of throwing.
            if (right <= left || bottom <= top)
            {
                return new Bitmap(image);
            }
            Rectangle rect = new Rectangle(left, top, right - left, bottom - top);
            Bitmap bitmap = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The pixels inside rect are copied 1:1 to the new bitmap's origin.
                g.DrawImage(image, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
            }
            return bitmap;
        }
    }
}
