/*
 * Fixed palette of RGB colours for the UI. Most base colours are paired with a *Move shade of the
 * same hue. The fields are static and readonly, so the set of colours is fixed when the type
 * initialises.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 皮肤工具类
    /// </summary>
    public static class SkinUtil
    {
        public static readonly Color BtnWhite = Color.FromArgb(255, 255, 255);
        public static readonly Color BtnWhiteMove = Color.FromArgb(229, 229, 229);

        /// <summary>
        /// Primary and Default repeat Blue's two values exactly. Changing one of these does not
        /// change the others.
        /// </summary>
        public static readonly Color Blue = Color.FromArgb(18, 183, 245);
        public static readonly Color BlueMove = Color.FromArgb(41, 195, 253);

        /// <summary>
        /// White and WhiteMove have the same values as BtnWhite and BtnWhiteMove.
        /// </summary>
        public static readonly Color White = Color.FromArgb(255, 255, 255);
        public static readonly Color WhiteMove = Color.FromArgb(229, 229, 229);

        public static readonly Color Gray = Color.FromArgb(225, 225, 225);
        public static readonly Color GrayMove = Color.FromArgb(205, 205, 205);

        public static readonly Color LightGrey= Color.FromArgb(236,240,241);

        public static readonly Color Primary = Color.FromArgb(18, 183, 245);
        public static readonly Color PrimaryMove = Color.FromArgb(41, 195, 253);

        public static readonly Color Default = Color.FromArgb(18, 183, 245);
        public static readonly Color DefaultMove = Color.FromArgb(41, 195, 253);

        public static readonly Color Success = Color.FromArgb(0, 153, 0);
        public static readonly Color SuccessMove = Color.FromArgb(92, 184, 92);

        public static readonly Color Danger = Color.FromArgb(204, 0, 0);
        public static readonly Color DangerMove = Color.FromArgb(217, 83, 79);

        /// <summary>
        /// Unlike the other pairs, InfoMove is a different hue from Info rather than a lighter
        /// shade of it.
        /// </summary>
        public static readonly Color Info = Color.FromArgb(43, 46, 79);
        public static readonly Color InfoMove = Color.FromArgb(99, 89, 79);

    }
}
