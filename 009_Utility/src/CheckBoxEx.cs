/*
 * Builds a check box out of one docked Label whose image switches between the check_on and
 * check_off resources to show the state. A mouse press on the label flips Checked. The Checked
 * setter then updates the image, resets the image alignment to MiddleLeft and raises
 * CheckedChangeEvent, and the press handler raises CheckedClickEvent after that. Font, ForeColor
 * and TextValue each keep their own value and pass it to the label, which is what actually draws
 * everything. The Enabled setter redraws the image from the current checked state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 自定义 复选框
    /// </summary>
    [DefaultEvent("CheckedChangeEvent")]
    public class CheckBoxEx : UserControl
    {
        private IContainer components;
        /// <summary>
        /// The only child control: it fills the whole control, draws the text and the check image,
        /// and receives the mouse presses.
        /// </summary>
        private Label label1;

        public CheckBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选中改变事件
        /// </summary>
        [Description("选中改变事件"), Category("自定义")]
        public event EventHandler CheckedChangeEvent;

        /// <summary>
        /// 点击事件
        /// </summary>
        [Description("点击事件"), Category("自定义")]
        public event EventHandler CheckedClickEvent;
        
        /// <summary>
        /// 字体
        /// </summary>
        [Description("字体"), Category("自定义")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Also copied to the label because the label, not the UserControl surface, renders
                // the text.
                label1.Font = value;
            }
        }

        /// <summary>
        /// Backing value returned by ForeColor; the label only receives it when the setter runs.
        /// </summary>
        private Color _ForeColor = Color.FromArgb(51, 51, 51);
        /// <summary>
        /// 字体颜色
        /// </summary>
        [Description("字体颜色"), Category("自定义")]
        public new Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                label1.ForeColor = value;
                _ForeColor = value;
            }
        }

        /// <summary>
        /// TextValue, not the inherited Text, is what the label shows; it starts empty.
        /// </summary>
        private string _Text = "";
        /// <summary>
        /// 文本
        /// </summary>
        [Description("文本"), Category("自定义")]
        public string TextValue
        {
            get
            {
                return _Text;
            }
            set
            {
                label1.Text = value;
                _Text = value;
            }
        }

        private bool _checked;
        /// <summary>
        /// 是否选中
        /// </summary>
        [Description("是否选中"), Category("自定义")]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Assigning the value already held does nothing, so CheckedChangeEvent fires only
                // on a real change.
                if (_checked != value)
                {
                    _checked = value;
                    if (Enabled)
                    {
                        if (_checked)
                            label1.Image = global::Utility.Properties.Resources.check_on;
                        else
                            label1.Image = global::Utility.Properties.Resources.check_off;
                    }
                    else
                    {
                        if (_checked)
                            label1.Image = global::Utility.Properties.Resources.check_on;
                        else
                            label1.Image = global::Utility.Properties.Resources.check_off;
                    }
                    // Any custom ImageAlign the caller set is overwritten here each time the state
                    // changes.
                    label1.ImageAlign = ContentAlignment.MiddleLeft;//图像对齐
                    // Raised with null event args, so handlers must not read e.
                    if (CheckedChangeEvent != null)
                        CheckedChangeEvent(this, null);
                }
            }
        }

        /// <summary>
        /// 图像对齐
        /// </summary>
        [Description("图像对齐"), Category("自定义")]
        public ContentAlignment ImageAlign
        {
            get
            {
                return label1.ImageAlign;
            }
            set
            {
                // Holds only until the next change to Checked or Enabled, which both put the
                // alignment back to MiddleLeft.
                label1.ImageAlign = value;
            }
        }

        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Goes through the Checked setter, so CheckedChangeEvent is raised before
            // CheckedClickEvent below.
            Checked = !_checked;
            if (CheckedClickEvent != null)
                CheckedClickEvent(this, null);
        }

        /// <summary>
        /// Hides Control.Enabled rather than overriding it, so this setter only runs when called
        /// through a CheckBoxEx reference; setting it through a Control reference skips the image
        /// refresh.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (value)
                {
                    if (_checked)
                        label1.Image = global::Utility.Properties.Resources.check_on;
                    else
                        label1.Image = global::Utility.Properties.Resources.check_off;
                }
                else
                {
                    if (_checked)
                        label1.Image = global::Utility.Properties.Resources.check_on;
                    else
                        label1.Image = global::Utility.Properties.Resources.check_off;
                }
                label1.ImageAlign = ContentAlignment.MiddleLeft;//图像对齐
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11.25F);
            this.label1.Image = global::Utility.Properties.Resources.check_off;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 22);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckBox_MouseDown);
            // 
            // CheckBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Name = "CheckBoxEx";
            this.Size = new System.Drawing.Size(123, 22);
            this.ResumeLayout(false);
        }
    }
}
