/*
 * Shows a modal dialog with a Retry tile and a Cancel tile, also reachable through F1 and F2. The
 * caller reads DialogResult after the form closes. Constructor arguments can replace the heading
 * and the Retry tile's text.
 */
#region using

using System;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Threading.Tasks;
#endregion

namespace Utility
{
    public partial class MessagesSaveFail : FrmMessageBase
    {
        public MessagesSaveFail(string title = "", string msg = "")
        {
            InitializeComponent();
            // Empty strings keep the designer's default texts. A non-empty msg replaces the Retry
            // label and adds the F1 hint on a second line.
            if (title != "") { label1.Text = title; }
            if (msg != "") { lbl_Pay.Text = msg + "\r\nF1"; }

            panel_Pay.Click += Panel_Pay_Click;
            image_Pay.Click += Panel_Pay_Click;
            lbl_Pay.Click += Panel_Pay_Click;
            panel_Fail.Click += Panel_Fail_Click;
            image_Fail.Click += Panel_Fail_Click;
            lbl_Fail.Click += Panel_Fail_Click;
            _Background = Properties.Resources.messageboxpay;
        }
        private async void AutoClose()
        {
            await Task.Delay(1000);
            this.Close();
        }

        /// <summary>
        /// Searches only direct children (the false argument turns off recursion) for a control
        /// named contentBox, and sets the text of the first match.
        /// </summary>
        public void UpdateMessage(string msg)
        {
            this.Controls.Find("contentBox", false).FirstOrDefault().Text = msg;
        }
        private void Panel_Pay_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
            this.Close();
        }

        private void Panel_Fail_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// F1 and F2 call the same handlers as the tiles. They pass a null sender and null args,
        /// which those handlers never read. The base result is still returned for all keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F2)
            {
                Panel_Fail_Click(null, null);
            }
            else if (keyData == Keys.F1)
            {
                Panel_Pay_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
