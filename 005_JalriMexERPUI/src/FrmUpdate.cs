/*
 * Runs the update check from SysUpdateBLL on a background task when the form loads, so the
 * checking spinner stays responsive, then closes the form. SysUpdateBLL must be assigned before
 * Load.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Properties;
using JalriMex.ERP.Utility;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmUpdate : FrmBase
    {
        public ISysUpdateBLL SysUpdateBLL { set; get; }
        public FrmUpdate()
        {
            InitializeComponent();
            this.Background = Resources.loadBackground;
            this.Load += FrmUpdate_Load;
        }


        private async void FrmUpdate_Load(object sender, EventArgs e)
        {
            bool isupdateexe = await Task.Run(() => this.SysUpdateBLL.ExecUpdate(Resources.AuxiliaryToolUpdate));
            if (isupdateexe)
            {
                // A true result starts the updater program and ends this process at once, so the
                // Close below is reached only when no update ran.
                Process.Start(Global.AuxiliaryToolUpdate);
                Environment.Exit(0);
            }
            this.Close();
        }

        private void FrmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.lblTips != null)
            {
                this.lblTips.Visible = false;
                this.lblTips.Image = null;
            }
        }
    }
}
