using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 日期时间选择框，外面加一圈浅灰边框
    /// </summary>
    public class CustomDateTime : DateTimePicker
    {
        private const int WM_PAINT = 0x000F;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                using (Pen pen = new Pen(Color.FromArgb(205, 205, 205)))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
