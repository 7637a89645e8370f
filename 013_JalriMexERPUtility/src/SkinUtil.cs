/*
 * Fixed colours for the back-office menus: the normal and selected left-menu backgrounds and the
 * top-menu hover and leave states. It lives in namespace Utility, not JalriMex.ERP.Utility.
 */
using System.Drawing;

namespace Utility
{
    /// <summary>
    /// 后台菜单皮肤颜色
    /// </summary>
    public static class SkinUtil
    {
        /// <summary>
        /// 左侧菜单默认、选中颜色
        /// </summary>
        public static readonly Color ColorDefault = Color.FromArgb(43, 46, 79);
        public static readonly Color ColorSelect = Color.FromArgb(141, 140, 246);

        /// <summary>
        /// 顶部菜单鼠标移入、移出颜色
        /// </summary>
        public static readonly Color TopMenuMouseMove = Color.FromArgb(240, 247, 255);
        public static readonly Color TopMenuMouseLeave = Color.White;
    }
}
