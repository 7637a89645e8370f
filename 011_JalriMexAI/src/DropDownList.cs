/*
 * Shows one entry of a text-to-value dictionary and lets the user pick another from a context menu
 * that opens just below the control. Items maps display text (key) to stored value. Value keeps
 * the stored value in the label's Tag and looks up the matching text. Clicking the label or the
 * arrow rebuilds the menu from Items. Choosing an entry sets Value, shows the clicked text and
 * raises TextValueChanged with the new value.
 */
namespace JalriMex.AI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class DropDownList : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lblText;
        private Label lblDown;
        private ContextMenuStrip cms;

        public DropDownList()
        {
            InitializeComponent();
        }

        public Dictionary<string, string> Items { get; set; }

        public string Value
        {
            get => $"{lblText.Tag}";
            set
            {
                if (Items != null)
                {
                    // If no entry has this value, FirstOrDefault yields a default pair whose Key
                    // is null. If several keys share the value, the first one found is shown.
                    lblText.Text = Items.FirstOrDefault(t => t.Value == value).Key;
                }

                lblText.Tag = value.ToString();
            }
        }

        private void LblDown_Click(object sender, System.EventArgs e)
        {
            if (Enabled)
            {
                // Items must be set before the menu opens. The menu is rebuilt on every open, so
                // changes to the dictionary show up the next time.
                DropDownList_Load();
                cms.Width = Width;
                // The y offset of 36 equals the control's height, which places the menu directly
                // under it.
                cms.Show(this, new System.Drawing.Point(0, 36));
            }
        }

        private void DropDownList_Load()
        {
            // The menu gets 32 pixels per entry, so three items give 96.
            cms.Height = Items.Count * 32;
            cms.Items.Clear();
            foreach (var item in Items)
            {
                var tsmi1 = new ToolStripMenuItem
                {
                    BackColor = System.Drawing.Color.White,
                    Text = item.Key ?? "",
                    Height = 24,
                    Width = cms.Width - 1,
                    AutoSize = false,
                    Margin = new Padding(0, 2, 0, 0),
                    Tag = item.Value
                };
                cms.Items.Add(tsmi1);
                // Dictionary keys are unique, so only the final entry is left without a trailing
                // separator.
                if (item.Key != Items.Last().Key)
                {
                    var separator1 = new ToolStripSeparator
                    {
                        BackColor = System.Drawing.Color.Gainsboro,
                    };
                    cms.Items.Add(separator1);
                }

                tsmi1.Click += Tsmi1_Click;
            }
        }

        private void Tsmi1_Click(object sender, System.EventArgs e)
        {
            if (sender is ToolStripMenuItem item)
            {
                Value = $"{item.Tag}";
                // This overrides the text that Value just looked up, so the clicked key is shown
                // even when an earlier key has the same value.
                lblText.Text = item.Text;
                TextValueChanged?.Invoke(this, new TextChangeEventArgs(Value));
            }
        }

        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);

        public event TextBoxChangedHandle TextValueChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblText = new Label();
            lblDown = new Label();
            cms = new ContextMenuStrip(components);
            lblText.SuspendLayout();
            SuspendLayout();
            lblText.BackColor = Color.Transparent;
            lblText.Controls.Add(lblDown);
            lblText.Dock = DockStyle.Fill;
            lblText.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblText.ForeColor = Color.FromArgb(51, 51, 51);
            lblText.Location = new Point(0, 0);
            lblText.Name = "lblText";
            lblText.Padding = new Padding(6, 0, 0, 0);
            lblText.Size = new Size(142, 36);
            lblText.TabIndex = 1;
            lblText.TextAlign = ContentAlignment.MiddleLeft;
            lblText.Click += LblDown_Click;
            lblDown.BackColor = Color.Transparent;
            lblDown.Dock = DockStyle.Right;
            lblDown.Image = Properties.Resources.btnDown;
            lblDown.Location = new Point(112, 0);
            lblDown.Name = "lblDown";
            lblDown.Size = new Size(30, 36);
            lblDown.TabIndex = 1;
            lblDown.Click += LblDown_Click;
            cms.AllowMerge = false;
            cms.AutoSize = false;
            cms.BackColor = Color.White;
            cms.DropShadowEnabled = false;
            cms.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            cms.ImageScalingSize = new Size(0, 0);
            cms.Name = "contextMenuStrip1";
            cms.ShowImageMargin = false;
            cms.ShowItemToolTips = false;
            cms.Size = new Size(142, 200);
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImage = Properties.Resources.btnText;
            Controls.Add(lblText);
            Name = "DropDownList";
            Size = new Size(142, 36);
            lblText.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
