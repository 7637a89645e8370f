/*
 * A progress bar that paints itself: it fills the inside with BackColor, then draws a ForeColor
 * bar whose width follows Value over Maximum.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI.Controls.ProcessBar
{
    public class ProgressBarEx : ProgressBar
    {
        public ProgressBarEx()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            g.FillRectangle(new SolidBrush(this.BackColor), 1, 1, rect.Width - 1, rect.Height - 1);
            // 矩形区域
            rect.Height -= 2;
            // Example: Width 200, Value 50 and Maximum 100 give 200 * 0.5 - 2 = 98 pixels, drawn
            // from x 1.
            rect.Width = (int)(rect.Width * ((double)Value / (double)Maximum)) - 2;
            SolidBrush sb = new SolidBrush(this.ForeColor);
            g.FillRectangle(sb, 1, 1, rect.Width, rect.Height);
        }
    }
}
