/*
 * Shows a borderless popup menu with icon rows that open FrmLogs or FrmUpdate or end the program,
 * and closes itself once it loses focus. The Load handler builds one Label per entry inside MAIN
 * and sizes the window to the visible rows. A click hides the popup and then opens the matching
 * dialog modally with this form's owner as parent, or asks for confirmation and ends the process.
 * The popup then closes, and the init flag keeps the Deactivate handler from closing it in the
 * meantime.
 */
using JalriMex.CcTool.UI.Properties;
using JalriMex.CcTool.Utility;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public class FrmUserInfo : FrmBase
    {
        public FrmUserInfo()
        {
            InitializeComponent();
            this.Deactivate += FrmUserInfo_Deactivate;
        }

        /// <summary>
        /// Becomes true on the first row click. After that, deactivation leaves the form open.
        /// </summary>
        private bool init = false;

        private void FrmUserInfo_Deactivate(object sender, EventArgs e)
        {
            if (!init)
                this.Close();
        }

        private void FrmUserInfo_Load(object sender, EventArgs e)
        {
            var btns = new[]
            {
                new { Name = "btnLogs", Text = "查看日志".ToLang(), Bitmap = Resources.btnLogs, Visible = true },
                new { Name = "btnUpdate", Text = "检查更新".ToLang(), Bitmap = Resources.btnUpdate, Visible = true },
                new { Name = "btnLogout", Text = "退出程序".ToLang(), Bitmap = Resources.btnLogout, Visible = true }
            };
            foreach (var t in btns)
            {
                // The leading spaces in Text, together with the 10-pixel left padding, push the
                // caption past the left-aligned icon.
                Label btn = new Label()
                {
                    AutoEllipsis = true,
                    BackColor = System.Drawing.Color.White,
                    Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Image = t.Bitmap,
                    ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Name = t.Name,
                    Padding = new Padding(10, 0, 0, 0),
                    Margin = new Padding(0, 0, 0, 0),
                    Size = new System.Drawing.Size(MAIN.Width, 38),
                    Text = "      " + t.Text,
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Visible = t.Visible
                };
                btn.MouseEnter += (_o, _e) => btn.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);   //进入当前控件
                btn.MouseLeave += (_o, _e) => btn.BackColor = System.Drawing.Color.White;        //离开当前控件
                btn.Click += Btn_Click;
                this.MAIN.Controls.Add(btn);
            }
            // Three visible rows give 38 × 3 + 2 = 116 pixels, where the 2 covers the 1-pixel form
            // padding above and below.
            this.Height = 38 * btns.Count(t => t.Visible) + 2;
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            Label btn = sender as Label;
            if (btn == null) return;
            init = true;
            this.Visible = false;
            if (btn.Name.Equals("btnUpdate"))
            {
                using (FrmUpdate frm = AutoFac.Resolve<FrmUpdate>())
                {
                    frm.Message = true;
                    frm.ShowDialog(this.Owner);
                }
            }
            else if (btn.Name.Equals("btnLogs"))
            {
                using (FrmLogs frm = AutoFac.Resolve<FrmLogs>())
                {
                    frm.ShowDialog(this.Owner);
                }
            }
            else if (btn.Name.Equals("btnLogout"))
            {
                using (Messages msg = new Messages("确定退出当前程序吗？", false, false))
                {
                    // Any result other than OK returns before Close, so the program keeps running.
                    if (msg.ShowDialog(this.Owner) != DialogResult.OK)
                        return;
                }
                // Kill ends the current process at once, so on this path the Close call below is
                // never reached.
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
            // FrmUserInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.ClientSize = new System.Drawing.Size(136, 78);
            this.ControlBox = false;
            this.Controls.Add(this.MAIN);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmUserInfo";
            this.Padding = new Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(this.FrmUserInfo_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
