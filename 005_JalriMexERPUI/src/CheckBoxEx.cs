/*
 * A user control that wraps one button-style CheckBox. The CheckBox image switches between two
 * resources with the checked state. The control raises its own CheckedChanged only when the user
 * clicks, not when Checked is set from code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class CheckBoxEx : UserControl
    {
        public delegate void CheckedChangedHandle(object sender, EventArgs e);
        public event CheckedChangedHandle CheckedChanged;
        public CheckBoxEx()
        {
            InitializeComponent();
            this.FontChanged += new EventHandler(CheckBoxEx_FontChanged);
        }
        private void CheckBoxEx_FontChanged(object sender, EventArgs e)
        {
            checkBox1.Font = this.Font;
        }

        [System.ComponentModel.Browsable(true)]
        public string Value
        {
            get
            {
                return checkBox1.Text;
            }
            set
            {
                // A null value throws here, because ToString is called on it.
                checkBox1.Text = value.ToString();
            }
        }

        public bool Checked
        {
            get
            {
                return checkBox1.Checked;
            }
            set
            {
                checkBox1.Image = value ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2;
                checkBox1.Checked = value;
            }
        }
        private void CheckBox1_Click(object sender, EventArgs e)
        {
            // By this point the inner CheckBox has already toggled itself, so its new state is
            // passed back through Checked to swap the image before listeners are told.
            Checked = checkBox1.Checked;
            CheckedChanged?.Invoke(this, e);
        }
    }
}
