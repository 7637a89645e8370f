using System;
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 类型：属性
    /// 属性名称：PropertyAttribute
    /// 功能描述：属性验证属性
    ///</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyAttribute : Attribute
    {

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="_isPKey"></param>
        /// <param name="_isInc"></param>
        /// <param name="_ignore"></param>
        /// <param name="_name"></param>
        /// <param name="_width"></param>
        /// <param name="_alignment"></param>
        /// <param name="_frozen"></param>
        /// <param name="_visible"></param>
        /// <param name="_readonly"></param>
        /// <param name="_icon"></param>
        public PropertyAttribute(bool _isPKey = false, bool _isInc = false, DbIgnore _ignore = DbIgnore.No, string _name = null, int _width = 0, DataGridViewContentAlignment _alignment = DataGridViewContentAlignment.MiddleLeft, bool _frozen = false, bool _visible = true, bool _readonly = true, string _icon = null)
        {
            // Every use goes through these defaults before named arguments apply: left-middle
            // alignment, visible, read-only, width 0. A positional true, as in [Property(true)],
            // marks the primary key. Import has no parameter here and stays true unless set by
            // name.
            IsPKey = _isPKey;
            IsInc = _isInc;
            Ignore = _ignore;
            Name = _name;
            // 0 is the default whenever Width is not named, as for id in Tb_KH.
            Width = _width;
            Alignment = _alignment;
            Frozen = _frozen;
            Visible = _visible;
            // Read-only unless ReadOnly = false is named, as on barcode, sl and dj in Td_BhSqBody.
            ReadOnly = _readonly;
            Icon = _icon;
        }

        /// <summary>
        /// 是否是主键
        /// </summary>
        public bool IsPKey { get; set; }

        /// <summary>
        /// 是否是自增列
        /// </summary>
        public bool IsInc { get; set; }

        /// <summary>
        /// 忽略
        /// </summary>
        public DbIgnore Ignore { get; set; }

        /// <summary>
        /// 别名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 可视
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// 图标
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// 只读
        /// </summary>
        public bool ReadOnly { get; set; } = true;

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public DataGridViewContentAlignment Alignment { get; set; }

        /// <summary>
        /// 冻结列
        /// </summary>
        public bool Frozen { get; set; }

        /// <summary>
        /// 导入
        /// </summary>
        public bool Import { get; set; } = true;

        /// <summary>
        /// 查询列
        /// </summary>
        public bool IsSearchColumn { get; set; }


    }
}
