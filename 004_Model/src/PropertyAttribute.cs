/*
 * Marks entity properties with database mapping settings and grid column settings. The database
 * settings are primary key, auto-increment and which operations ignore the column. The grid
 * settings are header, width, alignment, frozen, visible and read-only. The public setters allow
 * named arguments on top of any constructor. It applies once per property and is inherited.
 */
using System;
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 实体属性特性：数据库映射（主键、自增、忽略）与表格列（列名、列宽、对齐）
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false, Inherited = true)]
    public class PropertyAttribute : Attribute
    {
        /// <summary>
        /// Visible and Import default to true, so only a false needs to be written. The other flags
        /// default to false.
        /// </summary>
        public bool Visible { get; set; } = true;

        public bool Import { get; set; } = true;

        /// <summary>
        /// 实体按 [Property(false, true)] 标出主键：第一个参数为自增，第二个为主键
        /// </summary>
        public PropertyAttribute(bool _isInc = false, bool _isPKey = false, DbIgnore _ignore = DbIgnore.No)
        {
            this.IsPKey = _isPKey;
            this.IsInc = _isInc;
            this.Ignore = _ignore;
        }

        /// <summary>
        /// Leaves both key flags false, so a property marked only with a DbIgnore value is not a
        /// key.
        /// </summary>
        public PropertyAttribute(DbIgnore _ignore)
        {
            this.Ignore = _ignore;
        }

        public PropertyAttribute(string _name, int _width, DataGridViewContentAlignment _alignment, bool _frozen = false, bool _visible = true, bool _readonly = false)
        {
            this.Name = _name;
            this.Width = _width;
            this.Alignment = _alignment;
            this.Frozen = _frozen;
            this.Visible = _visible;
            this.ReadOnly = _readonly;
        }

        public bool IsPKey { get; set; }

        public bool IsInc { get; set; }

        public DbIgnore Ignore { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 列宽
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public DataGridViewContentAlignment Alignment { get; set; }

        /// <summary>
        /// 是否冻结
        /// </summary>
        public bool Frozen { get; set; }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly { get; set; }
    }
}
