/*
 * Hosts the form from MainController.FrmCCGJ inside its body panel. The back button closes any
 * open on-screen keyboard and sends the main window either to the settings page or to FrmLs,
 * depending on the value given at construction.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmTransferNew : FormBase
    {
        /// <summary>
        /// set means the form was opened from settings; any other value returns to FrmLs.
        /// </summary>
        public string _window_result = "ls";
        public FrmTransferNew(string window_result = "ls")
        {
            InitializeComponent();
            this.Name = "FrmTransferNew";

            _window_result = window_result;
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    break;
                }
            }
            MainController c = new MainController();
            //如果是从设置进入，返回设置
            if (_window_result == "set")
            {
                // A new FrmSetting is stored before the redirect, so the settings page is built
                // again instead of reused.
                MainController._FrmSetting = new FrmSetting();
                c.FrmMain.Redirect(c.FrmSetting);

            }
            else
            {
                c.FrmMain.Redirect(c.FrmLs);

            }
        }

        private void FrmTransferNew_Load(object sender, EventArgs e)
        {
            try
            {
                Form form = (new MainController()).FrmCCGJ;
                container.Controls.Clear();
                form.Dock = DockStyle.Fill;
                // TopLevel must be false before Parent is set, because WinForms will not add a
                // top-level form to a control.
                form.TopLevel = false;
                form.Size = container.Size;
                form.Parent = container;
                form.Show();
            }
            catch (Exception ex)
            {
                Log.Info("标签打印-new" + ex.Message);
            }
        }
    }
}
