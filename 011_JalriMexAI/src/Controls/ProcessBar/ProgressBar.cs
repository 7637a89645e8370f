/*
 * A custom-painted progress bar: each paint fills the control with BackColor, then draws a
 * ForeColor bar whose width follows Value over Maximum.
 */
using System.Drawing;
using System.Windows.Forms;
namespace JalriMex.AI.Controls.ProcessBar
{
    public class ProgressBar : System.Windows.Forms.ProgressBar
    {
        public ProgressBar()
        {
            // UserPaint makes WinForms call OnPaint instead of drawing the control natively.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            g.FillRectangle(new SolidBrush(this.BackColor), 1, 1, rect.Width - 1, rect.Height - 1);
            rect.Height = rect.Height - 2;
            // For example, a Width of 200 with Value 50 and Maximum 100 gives a 98-pixel bar.
            rect.Width = ((int)(rect.Width * ((double)base.Value / (double)base.Maximum))) - 2;
            SolidBrush brush = new SolidBrush(this.ForeColor);
            g.FillRectangle(brush, 1, 1, rect.Width, rect.Height);
        }
    }
}
