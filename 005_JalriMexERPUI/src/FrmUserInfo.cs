/*
 * Builds a small popup that shows the user and shop read from Global.LoginInfo, with two clickable
 * rows under them. "关于" closes the popup and then raises openhandle, and "退出" ends the whole
 * application. The popup closes itself once it loses activation, so a click anywhere else
 * dismisses it.
 */
using JalriMex.ERP.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 用户信息弹窗：当前用户、门店，关于及退出
    /// </summary>
    public class FrmUserInfo : FrmBase
    {
        /// <summary>
        /// 点击“关于”
        /// </summary>
        public event EventHandler openhandle;

        public FrmUserInfo()
        {
            ShowInTaskbar = false;
            Size = new Size(200, 160);
            BackColor = Color.FromArgb(216, 216, 216);
            var panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(1),
                BackColor = Color.White
            };
            panel.Controls.Add(NewLabel("用户：" + Global.LoginInfo.mc_user, null));
            panel.Controls.Add(NewLabel("门店：" + Global.LoginInfo.mc_shop, null));
            // Close runs before openhandle, so the popup is already closing when the subscriber
            // opens its own window; the label's click args are passed on unchanged.
            panel.Controls.Add(NewLabel("关于", (o, e) => { Close(); openhandle?.Invoke(this, e); }));
            panel.Controls.Add(NewLabel("退出", (o, e) => Application.Exit()));
            Controls.Add(panel);
            // Closing on Deactivate means the form lives only while it has focus; callers should
            // not keep using an instance after it has been shown once.
            Deactivate += (o, e) => Close();
        }

        private Label NewLabel(string text, EventHandler click)
        {
            // Width 198 fills the 200-pixel form minus the panel's 1-pixel padding on each side;
            // rows stack edge to edge because Margin is zero.
            var l = new Label
            {
                AutoSize = false,
                Size = new Size(198, 38),
                Margin = new Padding(0),
                Padding = new Padding(15, 0, 0, 0),
                Text = text,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(81, 81, 81)
            };
            // Rows given a null click stay plain text, so only the clickable rows get the hand
            // cursor and a Click handler.
            if (click != null)
            {
                l.Cursor = Cursors.Hand;
                l.Click += click;
            }
            return l;
        }
    }
}
