/*
 * Shows a title label beside a panel holding a ComboBox whose items are the keys of Items. Value
 * maps between the selected key and its dictionary value in both directions. TextValueChanged is
 * raised from the ComboBox's SelectionChangeCommitted, which fires on user selection and not when
 * Value sets SelectedIndex. The panel's Resize handler sizes and centres the ComboBox.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 带标题的下拉列表（内部是 ComboBox）：Items 的键是显示文字，值是选项值。用户选定时触发 TextValueChanged，代码给 Value 赋值不触发。
    /// </summary>
    [DefaultEvent("TextValueChanged")]
    public class DropDownEx : UserControl
    {
        /// <summary>
        /// 选项改变事件
        /// </summary>
        public event EventHandler TextValueChanged;

        private IContainer components = null;
        private Label lblTitle;
        private Panel pnlBorder;
        private ComboBox cbx;
        private Dictionary<string, object> _items;

        public DropDownEx()
        {
            InitializeComponent();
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
                // Old entries are cleared before the new keys are added; a null Items leaves the
                // list empty.
                cbx.Items.Clear();
                if (value != null)
                    cbx.Items.AddRange(value.Keys.Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// 选中项的值；赋一个没有的值则不选任何项
        /// </summary>
        [Browsable(false)]
        public object Value
        {
            get
            {
                if (_items == null || cbx.SelectedItem == null) return null;
                // The selected item is a key string, so its ToString is used as the lookup key.
                // The result is null when nothing is selected or Items is null.
                return _items.TryGetValue(cbx.SelectedItem.ToString(), out object value) ? value : null;
            }
            set
            {
                string key = value == null || _items == null ? null
                    : _items.Where(t => t.Value != null && t.Value.Equals(value)).Select(t => t.Key).FirstOrDefault();
                // Selects the first key, in dictionary enumeration order, whose value Equals the
                // assigned one. No match, or a null value, sets index -1, which selects nothing.
                cbx.SelectedIndex = key == null ? -1 : cbx.Items.IndexOf(key);
            }
        }

        /// <summary>
        /// 下拉样式
        /// </summary>
        [Browsable(true)]
        public ComboBoxStyle DropDownStyle
        {
            get => cbx.DropDownStyle;
            // The list starts as DropDownList, set in InitializeComponent, so only existing keys
            // can be picked until this is changed.
            set => cbx.DropDownStyle = value;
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

        private void Cbx_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Passes the ComboBox's event args through unchanged.
            TextValueChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 下拉框在边框里垂直居中
        /// </summary>
        private void PnlBorder_Resize(object sender, EventArgs e)
        {
            cbx.Width = pnlBorder.ClientSize.Width - 2;
            // The width minus 2, together with Left 1, leaves one pixel on each side. A panel 34
            // high and a box 30 high give Top 2.
            cbx.Top = (pnlBorder.ClientSize.Height - cbx.Height) / 2;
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
        /// lblTitle is added after pnlBorder, so it docks to the left first and the panel fills the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblTitle = new Label();
            pnlBorder = new Panel();
            cbx = new ComboBox();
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
            pnlBorder.BackColor = Color.White;
            pnlBorder.Controls.Add(cbx);
            pnlBorder.Dock = DockStyle.Fill;
            pnlBorder.Name = "pnlBorder";
            pnlBorder.Resize += PnlBorder_Resize;
            // 
            // cbx
            // 
            cbx.DropDownStyle = ComboBoxStyle.DropDownList;
            cbx.Location = new Point(1, 4);
            cbx.Name = "cbx";
            cbx.SelectionChangeCommitted += Cbx_SelectionChangeCommitted;
            // 
            // DropDownEx
            // 
            BackColor = Color.White;
            Controls.Add(pnlBorder);
            Controls.Add(lblTitle);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            ForeColor = Color.FromArgb(51, 51, 51);
            Name = "DropDownEx";
            Size = new Size(200, 34);
            pnlBorder.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
