namespace System.Windows.Forms
{
    /// <summary>
    /// 表格列的样式记录：列名和列宽
    /// </summary>
    public class DataGridViewStyle
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 列宽
        /// </summary>
        public int ColumnWidth { get; set; }
    }
}
