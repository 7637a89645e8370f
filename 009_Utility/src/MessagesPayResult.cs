/*
 * Shows a fixed-size payment result dialog. Its labels are built in code and docked around a
 * message that fills the middle. The icon depends on the result type, and the title, message and
 * button text pass through LangUtil. It closes with OK from the button or Enter, and with Cancel
 * from Escape.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Model.Enums;

namespace Utility
{
    /// <summary>
    /// 支付结果提示：按结果类型显示成功/失败/超时图标、标题和说明，点“确定”或按回车、Esc 关闭
    /// </summary>
    public class MessagesPayResult : FrmBase
    {
        private IContainer components = null;

        /// <param name="type">支付结果</param>
        /// <param name="title">标题</param>
        /// <param name="message">说明</param>
        public MessagesPayResult(PayResultType type, string title, string message)
        {
            // InitializeComponent turns on KeyPreview and sets an 800x500 client size. The lines
            // after it then set the outer size to 800x500.
            InitializeComponent();
            this.Width = 800;
            this.Height = 500;
            this.Padding = new Padding(20);
            this.BackgroundImage = Utility.Properties.Resources.msgbox2;

            Label lbltext = new Label()
            {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 30, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = LangUtil.GetLanguageText(message),
                Dock = DockStyle.Fill,
            };
            // Docking runs from the last-added control to the first, so this Fill label, added
            // first, takes whatever space is left. The icon, added after the title, ends up above
            // it at the top.
            this.Controls.Add(lbltext);

            Label lblTitle = new Label()
            {
                Height = 100,
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 48, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Dock = DockStyle.Top,
                Text = LangUtil.GetLanguageText(title),
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lblTitle);

            Label image = new Label()
            {
                Image = type == PayResultType.成功 ? Utility.Properties.Resources.pay_done : type == PayResultType.超时 ? Utility.Properties.Resources.pay_exception : Utility.Properties.Resources.pay_fail,
                Height = 145,
                Dock = DockStyle.Top,
                ImageAlign = ContentAlignment.BottomCenter
            };
            this.Controls.Add(image);

            // A Label works as the button, with white text drawn over the button image. Bottom
            // docking stretches it to the client width minus padding, whatever Size says.
            Label btnConfirm = new Label()
            {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 36f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Size = new Size(this.Width, 120),
                Text = LangUtil.GetLanguageText("确定"),
                TextAlign = ContentAlignment.MiddleCenter,
                Image = Utility.Properties.Resources.button,
                Dock = DockStyle.Bottom
            };
            // Setting DialogResult lets a ShowDialog caller read OK.
            btnConfirm.Click += (o, e) =>
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
            this.Controls.Add(btnConfirm);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees Enter and Escape before the focused control does, and returning
            // true consumes them.
            if (keyData == Keys.Return || keyData == Keys.Escape)
            {
                // Enter gives OK, as the button does, and Escape gives Cancel.
                this.DialogResult = keyData == Keys.Return ? DialogResult.OK : DialogResult.Cancel;
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.KeyPreview = true;
            this.Name = "MessagesPayResult";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
