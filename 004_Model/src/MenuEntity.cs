/*
 * Holds one menu entry as plain data: a sort key, display name, business code and bitmap image,
 * with no behavior.
 */
using System.Drawing;

namespace Model
{
    /// <summary>
    /// 菜单
    /// </summary>
    public class MenuEntity
    {
        public int Sort { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 扩展属性，业务标识
        /// </summary>
        public string Code { get; set; }
        public Bitmap Image { get; set; }
    }
}
