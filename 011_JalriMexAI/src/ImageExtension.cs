/*
 * Shrinks an image file in place to a target size and rewrites it as JPEG. The file is read into
 * memory first. The chosen mode then sets the output size and the source region to draw, and the
 * result is saved over the original path. It returns false and leaves the file untouched when the
 * file is missing, cannot be decoded, or already fits within width and height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace JalriMex.AI
{
    public static class ImageExtension
    {
        public static bool Make(this string fileName, int width, int height, ImgCreateWay imgCreateWay)
        {
            bool result = false;
            if (!File.Exists(fileName))
            {
                return result;
            }

            Image imgSrc = null;
            try
            {
                // Decoding from an in-memory copy means the file is not held open, so Save can
                // later overwrite the same path.
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                int len = (int)fs.Length;
                Byte[] image = new Byte[len];
                fs.Read(image, 0, len);
                fs.Close();
                imgSrc = Image.FromStream(new MemoryStream(image));
            }
            catch
            { 
            }

            if (imgSrc == null)
            {
                return result;
            }

            int towidth = width;
            int toheight = height;
            int x = 0;
            int y = 0;
            int ow = 0;
            int oh = 0;

            ow = imgSrc.Width;
            oh = imgSrc.Height;
            //图片小于尺寸直接停止
            if (ow <= width && oh <= height)
            {
                return result;
            }
            switch (imgCreateWay)
            {
                case ImgCreateWay.W:
                    // W keeps the target width and scales the height to the source aspect:
                    // 1600x1200 to width 800 gives 800x600.
                    toheight = imgSrc.Height * width / imgSrc.Width; 
                    break;//原图宽缩放
                case ImgCreateWay.H:
                    // H keeps the target height and scales the width the same way.
                    towidth = imgSrc.Width  * height / imgSrc.Height;

                    break;//原图高缩放
                case ImgCreateWay.Cut://原图裁减成width：height比例
                    // Cut crops the centre of the source to the target aspect before scaling. For
                    // a 1600x900 source and a 400x400 target the source is wider, so a 900x900
                    // region at x = 350 is drawn.
                    if ((double)imgSrc.Width / (double)imgSrc.Height > (double)towidth / (double)toheight)
                    {
                        oh = imgSrc.Height;
                        ow = imgSrc.Height * towidth / toheight;
                        y = 0;
                        x = (imgSrc.Width - ow) / 2;
                    }
                    else
                    {
                        ow = imgSrc.Width;
                        oh = imgSrc.Width  * height / towidth;
                        x = 0;
                        y = (imgSrc.Height - oh) / 2;
                    }
                    break;
                // HW draws the whole source stretched to exactly width by height.
                case ImgCreateWay.HW:
                break;
            }

            //新建一个bmp图片
            Image bitmap = new Bitmap(towidth, toheight);
            //新建一个画板
            Graphics g = Graphics.FromImage(bitmap);
            //设置高质量插值法
            g.InterpolationMode = InterpolationMode.High;
            //设置高质量,低速度呈现平滑程度
            g.SmoothingMode = SmoothingMode.HighQuality;
            //清空画布并以透明背景色填充
            g.Clear(Color.Transparent);
            //在指定位置并且按指定大小绘制原图片的指定部分
            g.DrawImage(imgSrc, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh),
                GraphicsUnit.Pixel);

            try
            {
                //以jpg格式保存缩略图
                imgSrc.Dispose();
                // Overwrites the original path with JPEG output, whatever its earlier format.
                bitmap.Save(fileName, ImageFormat.Jpeg);
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                bitmap.Dispose();
                g.Dispose();
            }
            return result;
        }
    }
}
