/*
 * Wraps a single button-style CheckBox that fills the user control and shows a checked or
 * unchecked image beside its text. Checked and Value read and write the inner box. The outer
 * control's font and colours are copied onto the inner box whenever they change. The inner box's
 * CheckedChanged is re-raised with this control as sender, and its Click is passed on through
 * OnClick.
 */
namespace JalriMex.AI
{
    using System.Drawing;
    using System.Windows.Forms;

    public class CheckBoxEx : UserControl
    {
        private System.ComponentModel.IContainer components;
        private CheckBox checkBox1;

        /// <inheritdoc />
        public CheckBoxEx()
        {
            InitializeComponent();
        }

        public bool Checked
        {
            get => checkBox1.Checked;
            // The image is swapped before the state is stored, so the picture matches the value
            // whichever path sets it.
            set
            {
                checkBox1.Image = value ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2;
                checkBox1.Checked = value;
            }
        }

        [System.ComponentModel.DefaultValue(typeof(string), "")]
        [System.ComponentModel.Browsable(true)]
        public string Value
        {
            get => checkBox1.Text;
            // A null value throws here because of the ToString call.
            set => checkBox1.Text = value.ToString();
        }

        public delegate void CheckedChangedHandle(object sender, System.EventArgs e);

        public event CheckedChangedHandle CheckedChanged;

        private void RadioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Assigning through Checked refreshes the image after a user click. The inner box
            // already holds this state, so its CheckedChanged does not fire a second time.
            Checked = checkBox1.Checked;
            CheckedChanged?.Invoke(this, e);
        }

        private void RadioButtonEx_FontChanged(object sender, System.EventArgs e)
        {
            checkBox1.Font = Font;
        }

        private void RadioButtonEx_ForeColorChanged(object sender, System.EventArgs e)
        {
            checkBox1.ForeColor = ForeColor;
        }

        private void RadioButtonEx_BackColorChanged(object sender, System.EventArgs e)
        {
            checkBox1.BackColor = BackColor;
        }

        private void CheckBox1_Click(object sender, System.EventArgs e)
        {
            OnClick(e);
        }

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
            checkBox1 = new CheckBox();
            SuspendLayout();
            checkBox1.Appearance = Appearance.Button;
            checkBox1.AutoSize = true;
            checkBox1.Dock = DockStyle.Fill;
            checkBox1.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
            checkBox1.FlatAppearance.BorderSize = 0;
            checkBox1.FlatAppearance.CheckedBackColor = Color.Transparent;
            checkBox1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            checkBox1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            checkBox1.FlatStyle = FlatStyle.Flat;
            checkBox1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            checkBox1.Image = Properties.Resources.btnCheck2;
            checkBox1.ImageAlign = ContentAlignment.MiddleLeft;
            checkBox1.Location = new Point(0, 0);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(120, 30);
            checkBox1.TabIndex = 0;
            checkBox1.TextImageRelation = TextImageRelation.ImageBeforeText;
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += RadioButton1_CheckedChanged;
            checkBox1.Click += CheckBox1_Click;
            Controls.Add(checkBox1);
            Name = "CheckBoxEx";
            Size = new Size(120, 30);
            BackColorChanged += RadioButtonEx_BackColorChanged;
            FontChanged += RadioButtonEx_FontChanged;
            ForeColorChanged += RadioButtonEx_ForeColorChanged;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
