/*
 * Checks for a program update in the background while a top-most window shows a waiting message.
 * DoWorkAsync runs ExecUpdate with the auxiliary-tool resource and the "netsoftversion" key, then
 * passes the result to the second delegate. Success ends the process. Otherwise, only a manual
 * check reports the message, or says it is already the latest version when no message came back,
 * and the window then closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmUpdate : FormBase
    {
        public FrmUpdate(bool ishand)
        {
            InitializeComponent();
            this.TopMost = true;
            this.DoWorkAsync(p =>
            {
                p = new BLL.SysUpdateBLL().ExecUpdate(Properties.Resources.AuxiliaryToolUpdate, "netsoftversion", ishand);
                return p;
            }, p =>
            {
                if (p.Success)
                {
                    Environment.Exit(0);
                    return;
                }
                string message = p.Message.FirstOrDefault();
                if (ishand)
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        using (Messages msg = new Messages("当前已经是最新版本", false))
                            msg.ShowDialog(this);

                    }
                    else
                    {
                        using (Messages msg = new Messages(message, false))
                            msg.ShowDialog(this);
                    }
                }
                this.Close();
            });
        }

        private void FrmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the loading label's image whenever the form closes, whichever path closed it.
            LbLoading.Visible = false;
            LbLoading.Image = null;
        }
    }
}
