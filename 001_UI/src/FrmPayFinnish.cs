/*
 * Shows a payment-complete screen that closes itself after a countdown or on any click. The label
 * shows _seconds from construction, but the one-second timer starts only once the form is shown.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 支付完成页：显示支付完成，倒计时结束或点击后自动关闭
    /// </summary>
    public partial class FrmPayFinnish : FormBase
    {
        /// <summary>
        /// 停留秒数
        /// </summary>
        private int _seconds = 3;

        public FrmPayFinnish()
        {
            InitializeComponent();
            lblTitle.Text = LangUtil.GetLanguageText("支付完成");
            lblTips.Text = LangUtil.GetLanguageText("感谢您的光临，请带好您的商品");
            ShowSeconds();
        }

        private void FrmPayFinnish_Shown(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            _seconds--;
            // With 3 seconds, the label shows 3, then 2, then 1; the third tick reaches 0 and
            // closes the form instead of showing 0.
            if (_seconds <= 0)
            {
                Close_Click(null, null);
                return;
            }
            ShowSeconds();
        }

        private void ShowSeconds()
        {
            lblSeconds.Text = string.Format("{0}{1}", _seconds, LangUtil.GetLanguageText("秒后自动关闭"));
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so a pending tick cannot call Close again after a click.
            timer1.Stop();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
