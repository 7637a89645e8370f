namespace System.Windows.Forms.Model
{
    /// <summary>
    /// 实体属性的数据库和表格列设置：主键、自增、读写忽略，以及列名、列宽、对齐、冻结、显示、只读
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyAttribute : Attribute
    {
        public PropertyAttribute(bool _isPKey = false, bool _isInc = false, DbIgnore _ignore = DbIgnore.No, string _name = "", int _width = 0,
            DataGridViewContentAlignment _alignment = DataGridViewContentAlignment.MiddleLeft, bool _frozen = false, bool _visible = true, bool _readonly = false)
        {
            this.IsPKey = _isPKey;
            this.IsInc = _isInc;
            this.Ignore = _ignore;
            this.Name = _name;
            this.Width = _width;
            this.Alignment = _alignment;
            this.Frozen = _frozen;
            this.Visible = _visible;
            this.ReadOnly = _readonly;
        }

        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsPKey { get; set; }

        /// <summary>
        /// 主键标记，同 IsPKey
        /// </summary>
        public bool IsPrimary { get => IsPKey; set => IsPKey = value; }

        /// <summary>
        /// 是否自增
        /// </summary>
        public bool IsInc { get; set; }

        /// <summary>
        /// 插入、更新时是否忽略
        /// </summary>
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
        /// 是否显示
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly { get; set; }
    }
}
