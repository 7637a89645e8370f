/*
 * Shows an about box whose tip label gets the running version on Load; the confirm button, the
 * close icon (hidden at start) and Esc or Enter all close it by disposing. The version-check link,
 * also hidden at start, opens FrmUpdate as a modal dialog and then shows a message that the
 * version is current.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Properties;
using JalriMex.ERP.Utility;
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmAbout : FrmBase
    {
        public ISysUpdateBLL SysUpdateBLL { set; get; }

        public FrmAbout()
        {
            InitializeComponent();
            Load += FrmAbout_Load;
            this.lbxClose.Click += LbxClose_Click;

            this.lblicoclose.Visible = false;
            this.lblicoclose.Click += LbxClose_Click;
            this.llbl_checkversion.Click += Llbl_checkversion_Click;
            this.llbl_checkversion.Visible = false;
        }

        private void Llbl_checkversion_Click(object sender, EventArgs e)
        {
            using (FrmUpdate frm = AutoFac.Resolve<FrmUpdate>())
            {
                frm.ShowDialog(this.ParentForm);
            }
            // Reached only when FrmUpdate closed normally; when it runs an update it ends the
            // whole process, so this message never shows in that case.
            using (Messages msg = new Messages("当前已经是最新版本", true, false, null, null, 1, ""))
            {
                msg.ShowDialog(this);
            }
        }

        private void LbxClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        private void FrmAbout_Load(object sender, EventArgs e)
        {
            this.lblTips.Text = $"当前版本号:V{VersionUtil.winversion}";
        }

        private void FrmAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.lblTips != null)
            {
                this.lblTips.Visible = false;
                this.lblTips.Image = null;
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled after the form has been disposed.
            if (keyData == Keys.Escape | keyData == Keys.Enter)
            {
                this.Dispose();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
