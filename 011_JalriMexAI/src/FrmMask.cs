/*
 * A borderless black form at 30% opacity that covers its owner. While loading, it shows Frmchild
 * modally on top of itself and keeps the child's DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 遮罩层的窗体：半透明黑色盖住父窗体，再模态弹出 Frmchild
    /// </summary>
    public class FrmMask : Form
    {
        /// <summary>
        /// 弹出窗体
        /// </summary>
        public Form Frmchild { get; set; }

        public FrmMask()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(100, 100);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmMask";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Opacity = 0.3;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 有父窗体时正好盖住父窗体
            if (Owner != null)
            {
                // The owner's bounds are copied only once at load, so later moves or resizes of
                // the owner are not followed.
                this.Bounds = Owner.Bounds;
            }
            // ShowDialog blocks inside OnLoad until the child closes; with no Frmchild the mask is
            // only a dark cover.
            if (Frmchild != null)
            {
                // 子窗体关闭后，它的结果就是遮罩的结果
                this.DialogResult = Frmchild.ShowDialog(this);
            }
        }
    }
}
