/*
 * A radio button made from a UserControl filled by one docked Label. The label's left padding
 * holds a circle indicator drawn in its Paint handler, and a mouse down on the label sets Checked.
 * Setting Checked to true unchecks every sibling under the same Parent with an equal GroupName,
 * and each change raises CheckedChangeEvent. Grouping only covers direct siblings, so buttons in
 * different containers never affect one another.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 自定义 单选框：同一父容器内 GroupName 相同的单选框互斥
    /// </summary>
    [DefaultEvent("CheckedChangeEvent")]
    public class UCRadioButton : UserControl
    {
        private readonly Label label1;
        private bool _checked;
        private string _Text = "";

        public UCRadioButton()
        {
            // The 24-pixel left padding keeps text clear of the indicator, which is drawn from x=2
            // and is at most 16 pixels wide.
            label1 = new Label
            {
                Dock = DockStyle.Fill,
                Font = new Font(PublicUtil.DefaultFontName, 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(24, 0, 0, 0),
                Margin = new Padding(0)
            };
            label1.Paint += Label1_Paint;
            // A click only ever sets true. Clicking a button that is already checked does nothing,
            // because the setter returns early.
            label1.MouseDown += (o, e) => Checked = true;
            Controls.Add(label1);
            Size = new Size(150, 27);
        }

        /// <summary>
        /// 选中改变事件
        /// </summary>
        [Description("选中改变事件"), Category("自定义")]
        public event EventHandler CheckedChangeEvent;

        /// <summary>
        /// 分组名称
        /// </summary>
        [Description("分组名称"), Category("自定义")]
        public string GroupName { get; set; }

        /// <summary>
        /// 文本
        /// </summary>
        [Description("文本"), Category("自定义")]
        public string TextValue
        {
            get { return _Text; }
            set
            {
                _Text = value;
                label1.Text = value;
            }
        }

        /// <summary>
        /// 是否选中；选中时取消同组其他单选框
        /// </summary>
        [Description("是否选中"), Category("自定义")]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Returning early on an unchanged value raises no duplicate events. It also stops
                // the sibling loop from acting again when an already unchecked button is set
                // false.
                if (_checked == value)
                    return;
                _checked = value;
                label1.Invalidate();
                // With no Parent, there is no exclusivity. A null GroupName equals another null
                // GroupName, so ungrouped buttons under one parent exclude each other.
                if (_checked && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                    {
                        if (c != this && c is UCRadioButton rb && rb.GroupName == GroupName)
                        {
                            rb.Checked = false;
                        }
                    }
                }
                // Siblings are unchecked before this event fires, so their events are raised
                // first.
                CheckedChangeEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                // The label1 check guards setter calls made before the constructor has created the
                // label. Afterwards, assigning Font replaces the label's font from the
                // constructor.
                if (label1 != null) label1.Font = value;
            }
        }

        private void Label1_Paint(object sender, PaintEventArgs e)
        {
            // The circle diameter is capped at 16 and kept 2 pixels shorter than the label, then
            // centred vertically. A height of 27 gives d=16 and y=5, and a height of 10 gives d=8
            // and y=1.
            int d = Math.Min(16, label1.Height - 2);
            int y = (label1.Height - d) / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Color color = _checked ? Color.FromArgb(30, 180, 152) : Color.FromArgb(180, 180, 180);
            using (Pen pen = new Pen(color, 1.5f))
            {
                e.Graphics.DrawEllipse(pen, 2, y, d, d);
            }
            if (_checked)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    // The inner dot is half the diameter, offset by a quarter plus half a pixel.
                    // With d=16 it is 8 wide at x=6.5.
                    e.Graphics.FillEllipse(brush, 2 + d / 4f + 0.5f, y + d / 4f + 0.5f, d / 2f, d / 2f);
                }
            }
        }
    }
}
