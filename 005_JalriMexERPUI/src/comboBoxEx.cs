/*
 * A drop-down selector built from labels and a ContextMenuStrip. Items maps display text (key) to
 * a stored value, the selected value lives in lblText.Tag, and lblText shows the matching key.
 * Clicking the text or the arrow fills the menu on first use and shows it; choosing an entry sets
 * Value and raises TextValueChanged. Those clicks, and clicks on the menu strip, also run
 * SelfDefinedAction when it is set.
 */
using JalriMex.ERP.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// 需要注意用Tag
    public partial class ComboBoxEx : UserControl
    {
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        /// <summary>
        /// 文本变化事件
        /// </summary>
        public event TextBoxChangedHandle TextValueChanged;
        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(object message)
            {
                this.Message = message;
            }
            public object Message
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// 是否限制下拉框高度
        /// </summary>
        public bool isLimitCmsHeight { get; set; }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ComboBoxEx()
        {
            InitializeComponent();
            // The designer already wires LblDown_Click to both labels, so a click on either label
            // opens the menu and then runs SelfDefinedAction as well.
            lblDown.Click += LblDown_Click2;
            cms.Click += Cms_Click;
            lblText.Click += LblText_Click;
        }

        public System.Action SelfDefinedAction;

        private void LblText_Click(object sender, EventArgs e)
        {
            if (SelfDefinedAction != null)
            {
                SelfDefinedAction();
            }
        }

        private void Cms_Click(object sender, EventArgs e)
        {
            if (SelfDefinedAction != null)
            {
                SelfDefinedAction();
            }
        }

        private void LblDown_Click2(object sender, EventArgs e)
        {
            if (SelfDefinedAction != null)
            {
                SelfDefinedAction();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public ContentAlignment TitleAlign
        {
            get
            {
                return lblTitle.TextAlign;
            }
            set
            {
                lblTitle.TextAlign = value;
            }
        }

        /// <summary>
        /// 选中项的key
        /// </summary>
        public string KeyText
        {
            get
            {
                if (this.Value != null && this.Items != null && this.Items.Count > 0)
                {
                    var val = this.Value.ToString();
                    // The comparison uses Value.ToString(), so only entries whose value equals
                    // that string match; an int 5 stored as a value is not equal to "5". When
                    // nothing matches, FirstOrDefault yields a default pair and its null Key is
                    // returned.
                    return this.Items.Where(t => t.Value != null && t.Value.Equals(val)).FirstOrDefault().Key;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 元素
        /// </summary>
        public Dictionary<string, object> Items { get; set; }

        /// <summary>
        /// 选中项的值
        /// </summary>
        public object Value
        {
            get
            {
                return lblText.Tag;
            }
            set
            {
                // The raw value is stored even when Items is null or has no match. The text
                // changes only when both Items and value are non-null, and a value with no match
                // sets Text to null, which leaves the label empty.
                lblText.Tag = value;
                if (Items != null && value != null)
                {
                    KeyValuePair<string, object> item = Items.Where(t => t.Value != null && t.Value.Equals(value)).FirstOrDefault();
                    lblText.Text = item.Key;
                }
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string Title
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                lblTitle.Text = value;
                Size size = TextRenderer.MeasureText(value, lblTitle.Font);
                // The title label is resized to fit its text, replacing any earlier TitleWidth;
                // set TitleWidth after Title to keep a fixed width.
                lblTitle.Width = size.Width;
            }
        }

        /// <summary>
        /// 标题宽度
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int TitleWidth
        {
            get
            {
                return lblTitle.Width;
            }
            set
            {
                lblTitle.Width = value;
            }
        }

        /// <summary>
        /// 菜单高度
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public int cmsHeight
        {
            get
            {
                return cms.Height;
            }
            set
            {
                cms.Height = value;
            }
        }

        public void LblDown_Click(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                // The menu takes the panel's width and opens at the panel's left edge, 31 pixels
                // below the top of this control.
                cms.Width = panel1.Width;

                DropDownList_Load();
                cms.Show(this, new Point(panel1.Left, 31));
            }
        }

        private void DropDownList_Load()
        {
            if (Items == null) { return; }
            // The menu is built only while it is empty, so entries added to Items after the first
            // opening never appear.
            if (cms.Items.Count <= 0)
            {
                if (!isLimitCmsHeight)
                {
                    // Without the limit the menu grows 32 pixels per entry, so 5 entries give 160.
                    // With the limit, the cmsHeight value is kept.
                    cms.Height = Items.Count * 32;
                }
                cms.Items.Clear();

                foreach (KeyValuePair<string, object> item in Items)
                {
                    System.Windows.Forms.ToolStripMenuItem tsmi1 = new System.Windows.Forms.ToolStripMenuItem()
                    {
                        BackColor = System.Drawing.Color.White,
                        Text = item.Key,
                        Tag = item.Value,
                        Height = 28,
                        Width = cms.Width - 1,
                        AutoSize = false,
                        Margin=new Padding(0,0,0,0)
                    };
                    cms.Items.Add(tsmi1);
                    tsmi1.Click += Tsmi1_Click;
                }
            }
        }

        private void Tsmi1_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                // The Value setter shows the first key whose value equals the tag, and the next
                // two lines put back the clicked entry's own text; this matters when several keys
                // share one value.
                this.Value = item.Tag;
                lblText.Text = item.Text;
                lblText.Tag = item.Tag;

                TextValueChanged?.Invoke(this, new TextChangeEventArgs(this.Value));
            }
        }
    }
}
