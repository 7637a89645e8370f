/*
 * A DataGridView whose constructor sets both the DoubleBuffered property and the
 * OptimizedDoubleBuffer and AllPaintingInWmPaint control styles.
 */
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 开启双缓冲的表格，滚动和刷新时不闪烁
    /// </summary>
    public class DataGridViewPlus : DataGridView
    {
        public DataGridViewPlus()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
