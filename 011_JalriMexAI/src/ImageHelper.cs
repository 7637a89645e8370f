/*
 * Scales a bitmap by any positive factor with nearest-neighbour sampling on raw pixel bytes. Both
 * bitmaps are locked as 32-bit ARGB so every pixel is four bytes, and the source bytes are copied
 * into an array. Each destination pixel then copies the source pixel at its coordinates divided by
 * the scale, and the result is copied back into the new bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace JalriMex.AI
{
    public class ImageHelper
    {
        /// <summary>
        /// 无损伸缩图片
        /// </summary>
        /// <param name="image">要伸缩的原始位图</param>
        /// <param name="scale">大于0的数素</param>
        /// <returns>伸缩后的图像</returns>
        public static Image ZoomImage(Image image, float scale)
        {
            if (image == null)
                throw new ArgumentNullException("image cannot be null");
            if (scale <= 0)
                throw new ArgumentException("scale must be more than zero");

            // Output sides are rounded up: a 3-pixel side at scale 1.5 becomes 5, and its last
            // column, 4, reads source column 2 (4 / 1.5 truncated), which stays inside the source.
            Bitmap bitmap = new Bitmap((int)Math.Ceiling(image.Width * scale), (int)Math.Ceiling(image.Height * scale));
            BitmapData bdDest = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            // The cast requires image to be a Bitmap, and locking in Format32bppArgb gives four
            // bytes per pixel whatever the source format.
            BitmapData bdSrc  = ((Bitmap)image).LockBits(new Rectangle(Point.Empty, image.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            byte[] dest = new byte[bdDest.Height * bdDest.Stride];
            byte[] src = new byte[bdSrc.Height * bdSrc.Stride];
            System.Runtime.InteropServices.Marshal.Copy(bdSrc.Scan0, src, 0, src.Length);

            for (int i = 0, w = bdDest.Width; i < w; ++i) //修改FOR循环算法
            {
                int n = (int)(i / scale) << 2; //由于图像ARGB四个字节代表一个象素所以要乘以4
                for (int j = 0, h = bdDest.Height; j < h; ++j) //修改FOR循环算法
                {
                    // Rows are addressed by Stride, which can include padding beyond width times
                    // four bytes.
                    int m = (int)(j / scale) * bdSrc.Stride + n;
                    int offset = j * bdDest.Stride + (i << 2);
                    dest[offset] = src[m];
                    dest[offset + 1] = src[m + 1];
                    dest[offset + 2] = src[m + 2];
                    dest[offset + 3] = src[m + 3];
                }
            }

            ((Bitmap)image).UnlockBits(bdSrc);

            System.Runtime.InteropServices.Marshal.Copy(dest, 0, bdDest.Scan0, dest.Length);
            bitmap.UnlockBits(bdDest);

            return bitmap;
        }
    }
}
