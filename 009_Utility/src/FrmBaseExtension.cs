using System.Windows.Forms;

namespace Utility
{
    public static class FrmBaseExtension
    {
        public static void ShowForm(this FrmBase _this, Control ctl, FrmBase frm)
        {
            // Mono leaves a removed MDI child on screen: the old page is hidden before it is removed
            foreach (Control old in ctl.Controls) old.Hide();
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

        /// <summary>
        /// 移除并释放控件的全部子控件
        /// </summary>
        public static void RemoveControls(this Control control)
        {
            while (control.Controls.Count > 0)
            {
                Control c = control.Controls[control.Controls.Count - 1];
                control.Controls.Remove(c);
                c.Dispose();
            }
        }


    }
}
