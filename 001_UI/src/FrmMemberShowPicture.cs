/*
 * Shows the member photo it was given. Retake opens the picture form from MainController; if that
 * returns OK with an image, the preview is updated, TransfEvent is raised with the image and the
 * feature bytes, and the form closes with OK. Exit and Escape close the form without raising the
 * event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 查看会员照片：可重新拍照，新照片和人脸特征通过 TransfEvent 传回
    /// </summary>
    public partial class FrmMemberShowPicture : FormBase
    {
        /// <summary>
        /// Raised only after a successful retake; it carries the new image and the feature bytes
        /// from the picture form.
        /// </summary>
        public delegate void TransfDelegate(Image hypic, byte[] feature);
        public event TransfDelegate TransfEvent;

        public FrmMemberShowPicture(Image hypic)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            pictureBox1.BackgroundImage = hypic;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnRetake_Click(object sender, EventArgs e)
        {
            FrmMemberPicture frm = new MainController().FrmPicture;
            // A cancelled dialog or a null image leaves this form open with its picture unchanged.
            if (frm.ShowDialog(this) == DialogResult.OK && frm._hypic != null)
            {
                pictureBox1.BackgroundImage = frm._hypic;
                TransfEvent?.Invoke(frm._hypic, frm._feature);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
