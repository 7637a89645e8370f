/*
 * Shows a modal choice between two tiles and a header exit label, and reports the choice through
 * DialogResult when the form closes: OK for the right-hand tile (panel_Pay), Cancel for the
 * left-hand tile (panel_Fail) and No for the exit label.
 */
#region using

using System;
using System.Windows.Forms;
using System.Web;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Threading.Tasks;
#endregion

namespace Utility
{
    public partial class MessagesOpenMange : FrmMessageBase
    {
        public MessagesOpenMange()
        {
            InitializeComponent();
            this.lbl_Fail.Text = this.lbl_Fail.Text.Tolang();
            this.lbl_Pay.Text = this.lbl_Pay.Text.Tolang();
            // Each tile's panel, icon and label share one handler, because a click on a child
            // control does not reach its parent panel.
            panel_Pay.Click += Panel_Pay_Click;
            image_Pay.Click += Panel_Pay_Click;
            lbl_Pay.Click += Panel_Pay_Click;
            panel_Fail.Click += Panel_Fail_Click;
            image_Fail.Click += Panel_Fail_Click;
            lbl_Fail.Click += Panel_Fail_Click;
        }
        /// <summary>
        /// Waits one second without blocking the UI thread, then closes the form.
        /// </summary>
        private async void AutoClose()
        {
            await Task.Delay(1000);
            this.Close();
        }

        private void Panel_Pay_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Panel_Fail_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
