using System.Windows.Forms;

namespace Utility
{
    public static class FrmBaseExtension
    {
        public static void ShowForm(this FrmBase _this, Control ctl, FrmBase frm)
        {
            ctl.Controls.Clear();
            _this.IsMdiContainer = true;
            frm.MdiParent = _this;
            // TopLevel must be cleared before Parent is set; WinForms refuses to add a top-level
            // form to a control.
            frm.TopLevel = false;
            frm.Parent = ctl;
            frm.Dock = DockStyle.Fill;
            frm.Size = ctl.Size;
            frm.Show();

        }


    }
}
