/*
 * Draws four labels as a segmented tab selector with rounded outer ends. Clicking a label, or
 * setting Value to a label's TabIndex, first repaints every label as unselected. It then marks the
 * chosen label by storing the accent colour in its Tag and raises ValueChanged with the index as
 * sender. Resize splits the width among the labels and gives tab2 or tab3 zero width when its text
 * is empty. Label_Paint fills each label from its Tag colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public partial class TabControlEx : UserControl
    {
        /// <summary>
        /// Holds the selected tab's TabIndex, 1 to 4 for the designer labels. No label is
        /// highlighted until a click or a Value set.
        /// </summary>
        private int _settab = 1;

        private Color _backcolor = Color.FromArgb(101, 133, 243);
        private int _border = 1;
        private Color _bordercolor = Color.FromArgb(101, 133, 243);
        private int _Radius = 10;
        /// <summary>
        /// Corner sizes reused by every Label_Paint call. When Radius is positive, each call
        /// overwrites them before drawing, so they carry no state between paints.
        /// </summary>
        private int lt = 1, lb = 1, rt = 1, rb = 1;

        /// <summary>
        /// Raised with the new TabIndex boxed as sender rather than the control, and with null
        /// event args when the change came from Value.
        /// </summary>
        public event EventHandler ValueChanged;
        public string Tab1
        {
            get { return tab1.Text; }
            set { tab1.Text = value; }
        }

        public string Tab2
        {
            get { return tab2.Text; }
            set { tab2.Text = value; }
        }

        public string Tab3
        {
            get { return tab3.Text; }
            set { tab3.Text = value; }
        }

        public string Tab4
        {
            get { return tab4.Text; }
            set { tab4.Text = value; }
        }

        public int Value
        {
            get
            {
                return _settab;
            }
            set
            {
                // An index that matches no child control is still stored, but it highlights
                // nothing and raises no event.
                _settab = value;
                foreach (Control c in this.Controls)
                {

                    if (c.TabIndex == this._settab)
                    {
                        Label_Click(c, null);
                    }

                }
            }
        }

        /// <summary>
        /// The setters of these styling properties repaint the whole control at once.
        /// </summary>
        private Color _BackColor
        {
            get
            {
                return _backcolor;
            }

            set
            {
                _backcolor = value;
                this.Refresh();
            }
        }

        private int _Border
        {
            get
            {
                return _border;
            }

            set
            {
                _border = value;
                this.Refresh();
            }
        }

        private Color _BorderColor
        {
            get
            {
                return _bordercolor;
            }

            set
            {
                _bordercolor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Used as the size of the corner arcs' bounding box, so 10 gives a 10×10 box, which is a
        /// 5-pixel radius. A value of 0 or less draws plain rectangles.
        /// </summary>
        public int Radius
        {
            get
            {
                return _Radius;
            }

            set
            {
                _Radius = value;
                this.Refresh();
            }
        }

        public TabControlEx()
        {
            InitializeComponent();

            foreach (Object o in this.Controls)
            {
                Label l = o as Label;
                if (l != null)
                {
                    // Tag carries each label's fill colour; white means unselected.
                    l.Tag = Color.White;
                    l.ForeColor = Color.FromArgb(94, 94, 94);
                }
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            foreach (Object o in this.Controls)
            {
                Label l = o as Label;
                if (l != null)
                {
                    l.Tag = Color.White;
                    l.ForeColor = Color.FromArgb(94, 94, 94);
                    l.Refresh();
                }
            }

            Label a = sender as Label;
            if (a != null)
            {
                // The selected label is filled with the accent colour read from the field and gets
                // white text.
                a.Tag = _backcolor;
                a.ForeColor = Color.White;
                a.Refresh();

                _settab = a.TabIndex;
                this.ValueChanged?.Invoke(_settab, e);
            }
        }

        private void TabControlEx_Load(object sender, EventArgs e)
        {
            // Runs the layout once at load, so the widths match the tab texts set before the
            // control is shown.
            TabControlEx_Resize(null, null);
        }

        private void TabControlEx_Resize(object sender, EventArgs e)
        {
            // Each label overlaps the previous one by a pixel, so adjacent borders share a pixel
            // column. Example with width 397 and all four texts set: i = 99, tab2 starts at 98,
            // tab3 at 196, and tab4 gets 397 − 297 + 3 = 103 pixels.
            if (string.IsNullOrEmpty(tab2.Text) && string.IsNullOrEmpty(tab3.Text))
            {
                // With both middle texts empty, a width of 397 splits into 198 for tab1 and 199
                // for tab4.
                int i = this.Width / 2;
                tab2.Width = 0;
                tab3.Width = 0;
                tab1.Width = i;
                tab4.Width = this.Width - i;

            }
            else if (string.IsNullOrEmpty(tab2.Text))
            {
                // With three visible tabs, a width of 397 gives i = 132, tab3 starting at 131, and
                // tab4 135 wide.
                int i = this.Width / 3;
                tab2.Width = 0;
                tab1.Width = i;
                tab3.Width = i;
                tab3.Left = tab1.Right - 1;
                tab4.Width = this.Width - i * 2 + 2;
            }
            else if (string.IsNullOrEmpty(tab3.Text))
            {
                int i = this.Width / 3;
                tab3.Width = 0;
                tab1.Width = i;
                tab2.Width = i;
                tab2.Left = tab1.Right - 1;
                tab4.Width = this.Width - i * 2 + 2;
            }
            else
            {
                int i = this.Width / 4;
                tab1.Width = i;
                tab2.Width = i;
                tab3.Width = i;
                tab2.Left = tab1.Right - 1;
                tab3.Left = tab2.Right - 1;
                tab4.Width = this.Width - i * 3 + 3;
            }
            tab1.Height = tab2.Height = tab3.Height = tab4.Height = this.Height;

            tab1.Refresh();
            tab2.Refresh();
            tab3.Refresh();
            tab4.Refresh();
        }

        private void Label_Paint(object sender, PaintEventArgs e)
        {
            Label lbl = sender as Label;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint =
                TextRenderingHint.ClearTypeGridFit;
            Rectangle rect = new Rectangle(0, 0, lbl.Width, lbl.Height);

            // The fill falls back to the control's BackColor when Tag does not hold a Color.
            Color c = this.BackColor;
            object tag = lbl.Tag;
            if (tag is Color)
            {
                Color cl = (Color)tag;
                c = cl;
            }

            // Only tab1 rounds its left corners and only tab4 its right ones. The inner labels
            // keep 1-pixel arcs, which look square.
            if (Radius > 0)
            {
                if (sender.Equals(tab1))
                {
                    lt = lb = Radius;
                    rt = rb = 1;
                    e.Graphics.DrawRectangle(new Pen(_BorderColor, _Border), new Rectangle(rect.X + 10, rect.Y, rect.Width - 11, rect.Height - 1));
                }
                else if (sender.Equals(tab2) || sender.Equals(tab3))
                {
                    rt = rb = lt = lb = 1;
                    e.Graphics.DrawRectangle(new Pen(_BorderColor, _Border), new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                }
                else if (sender.Equals(tab4))
                {
                    lt = lb = 1;
                    rt = rb = Radius;
                    e.Graphics.DrawRectangle(new Pen(_BorderColor, _Border), new Rectangle(rect.X, rect.Y, rect.Width - 11, rect.Height - 1));
                }
                // The rounded path is filled over the rectangle drawn just before, then outlined
                // in the border colour.
                e.Graphics.FillPath(new SolidBrush(c), DrawRoundRect(rect.X, rect.Y, rect.Width - 1, rect.Height - 1, lt, rt, rb, lb));
                e.Graphics.DrawPath(new Pen(_BorderColor, _Border), DrawRoundRect(rect.X, rect.Y, rect.Width - 1, rect.Height - 1, lt, rt, rb, lb));
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(c), rect);
                e.Graphics.DrawRectangle(new Pen(_BorderColor, _Border), new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
            }

            RectangleF br = new RectangleF();
            var textSize = e.Graphics.MeasureString(lbl.Text, lbl.Font);
            br.Size = textSize;
            // The text is centred: a 99-wide label with 40-pixel-wide text starts drawing at x =
            // 29.5.
            float x = rect.X + (rect.Width - textSize.Width) / 2;
            br.Location = new PointF(x, (rect.Y + (rect.Height - textSize.Height) / 2));
            e.Graphics.DrawString(lbl.Text, lbl.Font, new SolidBrush(lbl.ForeColor), br);
        }

        /// <summary>
        /// Builds the outline clockwise from the top-left with one 90-degree arc per corner, each
        /// sized by its argument. CloseAllFigures joins the arcs with straight edges.
        /// </summary>
        private static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int lt, int rt, int rb, int lb)
        {
            var gp = new GraphicsPath();
            gp.AddArc(x, y, lt, lt, 180, 90);
            gp.AddArc(x + width - rt, y, rt, rt, 270, 90);
            gp.AddArc(x + width - rb, y + height - rb, rb, rb, 0, 90);
            gp.AddArc(x, y + height - lb, lb, lb, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }
    }
}
