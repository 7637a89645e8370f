using System.Drawing;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 菜单实体
    /// </summary>
    public class MenuEntity
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 菜单名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 菜单编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 菜单图标
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// 父菜单名称
        /// </summary>
        public string ParentCode { get; set; }

        /// <summary>
        /// 标题名称
        /// </summary>
        public string Title { get; set; }
    }
}
