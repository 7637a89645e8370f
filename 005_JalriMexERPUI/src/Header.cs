/*
 * A 50-pixel-high title bar control with the title text filling the left and a fixed 50-pixel
 * close icon on the right; Value reads and writes the title text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 弹窗标题栏：显示标题，右侧关闭按钮关闭所在窗体，按住标题可拖动窗体
    /// </summary>
    public class Header : UserControl
    {
        private readonly Label lblTitle;
        private readonly Label btnClose;

        public Header()
        {
            Height = 50;
            lblTitle = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(15, 0, 0, 0),
                Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51)
            };
            btnClose = new Label
            {
                Dock = DockStyle.Right,
                Width = 50,
                Image = Properties.Resources.icoClose,
                Cursor = Cursors.Hand
            };
            // FindForm looks up the hosting form at click time, so the header works on whichever
            // form it is placed; when it is on no form, the click does nothing.
            btnClose.Click += (o, e) => FindForm()?.Close();
            // Adding the Fill label before the Right-docked icon gives the icon the higher index,
            // so it is docked first and the label fills only what is left.
            Controls.Add(lblTitle);
            Controls.Add(btnClose);
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Value
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
    }
}
