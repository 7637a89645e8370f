/*
 * Hosts a label-printing screen inside this form. On load it takes the form held by
 * MainController.FrmLabelPrint_dtk, turns it into a child control and docks it in the container
 * panel. The back label closes an open on-screen keyboard form and then hides this form instead of
 * closing it.
 */
using System;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    /// <summary>
    /// 标签打印
    /// </summary>
    public partial class FrmLablePrintNew : FormBase
    {
        /// <summary>
        /// Set from the constructor argument and defaults to "ls" when none is passed.
        /// </summary>
        public string _window_result = "ls";

        public FrmLablePrintNew(string window_result = "ls")
        {
            this.InitializeComponent();
            Name = "FrmLablePrintNew";
            this._window_result = window_result;

            var height = Screen.PrimaryScreen.Bounds.Height;
            var width = Screen.PrimaryScreen.Bounds.Width;
            // Sizes this form to the primary screen minus 100 px each way. For example, 1920x1080
            // gives 1820x980.
            this.Size = new System.Drawing.Size(width - 100, height - 100);
        }

        #region 窗体事件
        /// <summary>
        /// 返回
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            Log.Info($"标签打印-返回");
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    break;
                }
            }
            // Hiding keeps this form and the embedded form alive. Load runs only on the first
            // show, so a later Show does not embed the form again.
            this.Hide();
        }
        #endregion
        private void FrmLablePrintNew_Load(object sender, EventArgs e)
        {
            try
            {
                var form = MainController.FrmLabelPrint_dtk;
                // Clears the panel first so that only the one embedded form sits in it.
                this.container.Controls.Clear();
                form.Dock = DockStyle.Fill;
                // TopLevel must be false before Parent is set, because WinForms will not add a
                // top-level form as a child control.
                form.TopLevel = false;
                form.Size = this.container.Size;
                form.Parent = this.container;
                form.Show();
            }
            catch (Exception ex)
            {
                Log.Info("标签打印-new" + ex.Message);
            }
        }

    }
}
