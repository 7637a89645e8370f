/*
 * Shows a small borderless popup with one clickable row per menu entry and closes itself as soon
 * as it loses focus. The Load handler builds the rows and sizes the window to the visible ones. A
 * click hides the popup and then either opens the hot-key dialog modally or raises ReutrnModel for
 * the owner to handle, before closing the popup. The init flag stops the Deactivate handler from
 * closing the form while that work is in progress.
 */
using JalriMex.CcTool.Utility;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public class FrmPopupMenu : FrmBase
    {
        public FrmPopupMenu()
        {
            InitializeComponent();
            this.Deactivate += FrmPopupMenu_Deactivate;
        }

        /// <summary>
        /// Set by Btn_Click before the popup is hidden. While it is true, losing focus no longer
        /// closes the form.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// Raised for the btnSend row, with the clicked Label as sender.
        /// </summary>
        public event EventHandler ReutrnModel;

        private void FrmPopupMenu_Deactivate(object sender, EventArgs e)
        {
            if (!init)
                this.Close();
        }

        private void FrmPopupMenu_Load(object sender, EventArgs e)
        {
            var btns = new[]
            {
                new { Name = "btnHotKey", Text = "商品快捷键设置".ToLang(), Visible = true },
                new { Name = "btnSend", Text = "传电子秤".ToLang(), Visible = true }
            };
            foreach (var t in btns)
            {
                // Each row is as wide as MAIN, so the flow panel places one row per line.
                Label btn = new Label()
                {
                    AutoEllipsis = true,
                    BackColor = System.Drawing.Color.White,
                    Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Image = null,
                    ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Name = t.Name,
                    Padding = new Padding(0, 0, 0, 0),
                    Margin = new Padding(0, 0, 0, 0),
                    Size = new System.Drawing.Size(MAIN.Width, 38),
                    Text = t.Text,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Visible = t.Visible
                };
                btn.MouseEnter += (_o, _e) => btn.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);   //进入当前控件
                btn.MouseLeave += (_o, _e) => btn.BackColor = System.Drawing.Color.White;        //离开当前控件
                btn.Click += Btn_Click;
                this.MAIN.Controls.Add(btn);
            }
            // The height is 38 pixels per visible row plus 2 for the form's 1-pixel padding at top
            // and bottom. Two rows give 78, which matches the designed client height since the
            // form has no border.
            this.Height = 38 * btns.Count(t => t.Visible) + 2;
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            Label btn = sender as Label;
            if (btn == null) return;
            init = true;
            // The popup goes off screen before any dialog opens. Because init was set just above,
            // the focus loss this causes does not close it.
            this.Visible = false;
            if (btn.Name.Equals("btnHotKey"))
            {
                Log.Info("点击【商品快捷键设置】");
                using (FrmScaleHotKey frm = AutoFac.Resolve<FrmScaleHotKey>())
                {
                    frm.ShowDialog(this.ParentForm);
                }
            }
            else if (btn.Name.Equals("btnSend"))
            {
                ReutrnModel?.Invoke(sender, e);
            }
            else if (btn.Name.Equals("btnLogout"))
            {
                using (Messages msg = new Messages("确定退出当前程序吗？", false, false))
                {
                    if (msg.ShowDialog(this.Owner) != DialogResult.OK)
                        return;
                }
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            this.Close();
        }

        #region 设计器
        private IContainer components;
        private FlowLayoutPanel MAIN;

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
            this.MAIN = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // MAIN
            // 
            this.MAIN.Dock = DockStyle.Fill;
            this.MAIN.Location = new System.Drawing.Point(1, 1);
            this.MAIN.Name = "MAIN";
            this.MAIN.Size = new System.Drawing.Size(134, 76);
            this.MAIN.TabIndex = 0;
            // 
            // FrmPopupMenu
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.ClientSize = new System.Drawing.Size(136, 78);
            this.ControlBox = false;
            this.Controls.Add(this.MAIN);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmPopupMenu";
            this.Padding = new Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(this.FrmPopupMenu_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
