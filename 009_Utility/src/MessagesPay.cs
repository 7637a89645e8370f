/*
 * Shows a 200 by 180 payment-done image that closes itself about one second after construction, or
 * earlier when the image panel is clicked. While mosttop is false, keys map to DialogResult: Esc
 * or N cancel, and Enter, Y or Space confirm, so N cancels here but confirms in Messages.
 */
using Utility;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Utility
{
    public partial class MessagesPay : FrmMessageBase
    {
        private int _interval;
        private bool mosttop;

        public MessagesPay()
        {
            InitializeComponent();
            // AutoClose starts in the constructor, so the one-second delay runs from creation, not
            // from when the form is shown.
            AutoClose();
        }
        public void UpdateMessage(string msg)
        {
            this.Controls.Find("contentBox",false).FirstOrDefault().Text=msg;
        }

        private async void AutoClose()
        {

            await Task.Delay(1000);
            this.Close();

        }

        private void Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();

        }

        private void Confirm_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();

        }
        private void More_MouseDown(object sender, MouseEventArgs e)
        {

            DialogResult = DialogResult.Yes;
            this.Close();

        }

        private void MessagesPay_LostFocus(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 键盘对应事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (!mosttop)
            {
                // Unlike panel1_Click and AutoClose, these key paths set DialogResult before
                // closing.
                if (keyData == (Keys.Escape)||keyData==(Keys.N) )//关闭窗体
                {
                    Cancel_MouseDown(null, null);
                }
                else if (keyData == (Keys.Enter) || keyData == (Keys.Y) || keyData == (Keys.Space))//关闭窗体
                {
                    Confirm_MouseDown(null, null);

                }

            }


            return base.ProcessCmdKey(ref msg, keyData);

        }

        private void panel1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
