/*
 * A borderless black form at 30% opacity that dims whatever it covers. Once shown, it opens
 * Frmchild modally with itself as owner and copies the child's result into its own DialogResult.
 * If this form was itself opened with ShowDialog, that assignment closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 半透明遮罩窗体：盖住父窗体，显示后以自身为所有者弹出 Frmchild，
    /// 子窗体关闭时以子窗体的 DialogResult 关闭自身。
    /// </summary>
    public class FrmTransparent : Form
    {
        /// <summary>
        /// 要弹出的子窗体
        /// </summary>
        public Form Frmchild { get; set; }

        public FrmTransparent()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            // With manual positioning, the caller must set Location and Size to cover the parent.
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.Opacity = 0.3;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // With no usable child, the form ends at once with Cancel.
            if (Frmchild == null || Frmchild.IsDisposed)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            DialogResult result = Frmchild.ShowDialog(this);
            // The form may have been disposed while the child dialog was open, and assigning
            // DialogResult then would act on a disposed form.
            if (!IsDisposed)
            {
                this.DialogResult = result;
            }
        }
    }
}
