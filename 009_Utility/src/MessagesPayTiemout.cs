/*
 * Asks what to do when a payment result is unknown, using a row of label buttons under the icon,
 * title and message. The caller reads the choice from DialogResult: Retry to query again, OK to
 * confirm the money was received, or Cancel to confirm the payment failed. The OK choice is
 * offered only when canHand is true. Every click sets its result and closes the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 支付超时选择：查询支付结果(Retry)、确认已收款(OK，canHand 为 true 时才显示)、确认支付失败(Cancel)
    /// </summary>
    public class MessagesPayTiemout : FrmBase
    {
        private IContainer components = null;

        /// <param name="canHand">是否允许人工确认已收款</param>
        public MessagesPayTiemout(bool canHand)
        {
            InitializeComponent();
            this.Width = 800;
            this.Height = 500;
            this.Padding = new Padding(20);
            this.BackgroundImage = Utility.Properties.Resources.msgbox2;

            // The buttons flow left to right in a 120-pixel strip at the bottom of the form.
            FlowLayoutPanel buttons = new FlowLayoutPanel()
            {
                Dock = DockStyle.Bottom,
                Height = 120,
                BackColor = Color.White,
                FlowDirection = FlowDirection.LeftToRight
            };
            this.Controls.Add(buttons);

            Label lbltext = new Label()
            {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 30, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = LangUtil.GetLanguageText("未获取到支付结果，请选择"),
                Dock = DockStyle.Fill,
            };
            this.Controls.Add(lbltext);

            Label lblTitle = new Label()
            {
                Height = 100,
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 48, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Dock = DockStyle.Top,
                Text = LangUtil.GetLanguageText("支付超时"),
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.Controls.Add(lblTitle);

            Label image = new Label()
            {
                Image = Utility.Properties.Resources.pay_exception,
                Height = 145,
                Dock = DockStyle.Top,
                ImageAlign = ContentAlignment.BottomCenter
            };
            this.Controls.Add(image);

            // Button width is taken from the outer Width. Example: (800-40)/3-6 = 247, and with
            // the 3-pixel margins each button takes 253, 759 in all. With two buttons,
            // (800-40)/2-6 = 374, which takes 760 in all.
            int count = canHand ? 3 : 2;
            int width = (this.Width - this.Padding.Horizontal) / count - 6;
            // The buttons run left to right as query, confirm received when allowed, and confirm
            // failed. Only the query button gets the primary style.
            buttons.Controls.Add(CreateButton("查询支付结果", DialogResult.Retry, width, true));
            if (canHand)
            {
                buttons.Controls.Add(CreateButton("确认已收款", DialogResult.OK, width, false));
            }
            buttons.Controls.Add(CreateButton("确认支付失败", DialogResult.Cancel, width, false));
        }

        /// <summary>
        /// A primary button has white text on the button image, and the others have grey text on
        /// the cancel image.
        /// </summary>
        private Label CreateButton(string text, DialogResult result, int width, bool primary)
        {
            Label button = new Label()
            {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 28f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = primary ? Color.White : ColorTranslator.FromHtml("#797979"),
                Size = new Size(width, 100),
                Margin = new Padding(3),
                Text = LangUtil.GetLanguageText(text),
                TextAlign = ContentAlignment.MiddleCenter,
                Image = primary ? Utility.Properties.Resources.button : Utility.Properties.Resources.cancel
            };
            // Each button closes the form with its own DialogResult.
            button.Click += (o, e) =>
            {
                this.DialogResult = result;
                this.Close();
            };
            return button;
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
            this.Name = "MessagesPayTiemout";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
