/*
 * Swaps a picture box's image and disposes the one it showed before.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 图片框扩展方法
    /// </summary>
    public static class PictureBoxExtension
    {
        /// <summary>
        /// 图片框接管传入的图片：换上新图后释放原先显示的图片（同一张图不释放）
        /// </summary>
        public static void SetOwnedImage(this PictureBox pictureBox, Image image)
        {
            Image old = pictureBox.Image;
            pictureBox.Image = image;
            // The old image is disposed only after the box holds the new one, and never when the
            // same image is set again.
            if (old != null && !ReferenceEquals(old, image))
            {
                old.Dispose();
            }
        }
    }
}
