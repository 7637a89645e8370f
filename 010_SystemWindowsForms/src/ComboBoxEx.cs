/*
 * Shows a title label beside a bordered text label, and opens a context menu of the Items keys
 * when the text or the arrow label is clicked. The selected value is kept in lblText.Tag and its
 * display text in lblText.Text. Value reads and writes these two, while a menu click writes them
 * directly and then raises TextValueChanged. The menu is built on the first click after Items is
 * assigned, because assigning Items empties it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 带标题的下拉选择框：Items 的键是显示文字，值是选项值。点选菜单项时触发 TextValueChanged，代码给 Value 赋值不触发。
    /// </summary>
    [DefaultEvent("TextValueChanged")]
    public class ComboBoxEx : UserControl
    {
        /// <summary>
        /// 选项改变事件
        /// </summary>
        public event EventHandler TextValueChanged;

        /// <summary>
        /// Owns cms, which is created with it, so disposing this container also disposes the menu.
        /// </summary>
        private IContainer components = null;
        private Label lblTitle;
        private Panel pnlBorder;
        private Label lblText;
        private Label lblDown;
        /// <summary>
        /// Filled by LblDown_Click only while it has no items.
        /// </summary>
        private ContextMenuStrip cms;
        private bool _line;
        /// <summary>
        /// Null until Items is assigned; while it is null, clicks open nothing and Value shows
        /// empty text.
        /// </summary>
        private Dictionary<string, object> _items;

        public ComboBoxEx()
        {
            InitializeComponent();
            lblDown.Image = CheckGlyph.Arrow();
        }

        #region 属性
        /// <summary>
        /// 选项：键为显示文字，值为选项值
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, object> Items
        {
            get => _items;
            set
            {
                _items = value;
                // 选项变了，菜单下次打开时重建
                cms.Items.Clear();
            }
        }

        /// <summary>
        /// 选中项的值；没有匹配的选项时显示为空
        /// </summary>
        [Browsable(false)]
        public object Value
        {
            get => lblText.Tag;
            set
            {
                // Tag keeps the assigned value even when no key matches, so Value returns that
                // value while the text is blank. The key shown is the first entry, in dictionary
                // enumeration order, whose value Equals the assigned one; if two keys map to equal
                // values, the first one enumerated is shown.
                lblText.Tag = value;
                lblText.Text = value == null || _items == null ? string.Empty
                    : _items.Where(t => t.Value != null && t.Value.Equals(value)).Select(t => t.Key).FirstOrDefault() ?? string.Empty;
            }
        }

        /// <summary>
        /// 选中项的显示文字
        /// </summary>
        [Browsable(false)]
        public string DisplayText => lblText.Text;

        /// <summary>
        /// 只画底线（true）或画整个边框（false）
        /// </summary>
        [Browsable(true)]
        public bool Line
        {
            get => _line;
            set
            {
                _line = value;
                // pnlBorder's grey background shows only through its padding: a bottom padding of
                // 1 leaves a one-pixel underline, and Padding(1) leaves a one-pixel frame round
                // the docked labels.
                pnlBorder.Padding = value ? new Padding(0, 0, 0, 1) : new Padding(1);
            }
        }

        /// <summary>
        /// 标题，宽度按文字测量，之后可用 TitleWidth 改
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            get => lblTitle.Text;
            set
            {
                // Width is set from the measured string before Text; a null or empty title
                // collapses the label to 0, so the box takes the whole width.
                lblTitle.Width = string.IsNullOrEmpty(value) ? 0 : TextRenderer.MeasureText(value, lblTitle.Font).Width;
                lblTitle.Text = value;
            }
        }

        /// <summary>
        /// 标题宽度
        /// </summary>
        [Browsable(true)]
        public int TitleWidth
        {
            get => lblTitle.Width;
            set => lblTitle.Width = value;
        }

        /// <summary>
        /// 标题对齐方式
        /// </summary>
        [Browsable(true)]
        public ContentAlignment TitleAlign
        {
            get => lblTitle.TextAlign;
            set => lblTitle.TextAlign = value;
        }
        #endregion

        /// <summary>
        /// 在框下方弹出选项菜单
        /// </summary>
        private void LblDown_Click(object sender, EventArgs e)
        {
            // When the control is disabled or has no items, the click does nothing.
            if (!Enabled || _items == null) return;
            // The menu is built only when it is empty, which means the first click or the first
            // click after Items was reassigned. Each item's width is the border panel's width at
            // build time minus 2.
            if (cms.Items.Count <= 0)
            {
                foreach (KeyValuePair<string, object> item in _items)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem
                    {
                        AutoSize = false,
                        BackColor = Color.White,
                        Height = 30,
                        Tag = item.Value,
                        Text = item.Key,
                        Width = pnlBorder.Width - 2,
                    };
                    tsmi.Click += Tsmi_Click;
                    cms.Items.Add(tsmi);
                }
            }
            // The point is relative to this control, so the menu opens just under the border
            // panel's bottom-left corner.
            cms.Show(this, new Point(pnlBorder.Left, pnlBorder.Bottom));
        }

        private void Tsmi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Writes Tag and Text directly instead of going through Value, so the reverse lookup
            // is skipped; this is the only path that raises TextValueChanged.
            lblText.Tag = item.Tag;
            lblText.Text = item.Text;
            TextValueChanged?.Invoke(this, e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The menu is not in Controls, so it is given this control's font explicitly.
            cms.Font = Font;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            lblText.BackColor = Enabled ? Color.White : Color.FromArgb(245, 245, 245);
        }

        #region 基础方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblTitle is added after pnlBorder, so WinForms docks it to the left first and pnlBorder
        /// fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            pnlBorder = new Panel();
            lblText = new Label();
            lblDown = new Label();
            cms = new ContextMenuStrip(components);
            pnlBorder.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(0, 34);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBorder
            // 
            pnlBorder.BackColor = Color.FromArgb(228, 228, 228);
            pnlBorder.Controls.Add(lblText);
            pnlBorder.Controls.Add(lblDown);
            pnlBorder.Dock = DockStyle.Fill;
            pnlBorder.Name = "pnlBorder";
            pnlBorder.Padding = new Padding(1);
            // 
            // lblText
            // 
            lblText.BackColor = Color.White;
            lblText.Cursor = Cursors.Hand;
            lblText.Dock = DockStyle.Fill;
            lblText.Name = "lblText";
            lblText.Padding = new Padding(5, 0, 0, 0);
            lblText.TextAlign = ContentAlignment.MiddleLeft;
            lblText.Click += LblDown_Click;
            // 
            // lblDown
            // 
            lblDown.BackColor = Color.White;
            lblDown.Cursor = Cursors.Hand;
            lblDown.Dock = DockStyle.Right;
            lblDown.ImageAlign = ContentAlignment.MiddleCenter;
            lblDown.Name = "lblDown";
            lblDown.Size = new Size(30, 32);
            lblDown.Click += LblDown_Click;
            // 
            // cms
            // 
            cms.BackColor = Color.White;
            cms.Name = "cms";
            cms.ShowImageMargin = false;
            // 
            // ComboBoxEx
            // 
            BackColor = Color.White;
            Controls.Add(pnlBorder);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "ComboBoxEx";
            Size = new Size(200, 34);
            pnlBorder.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
