/*
 * Builds a tile for each entry of a name-to-icon dictionary and dispatches clicks by the tile's
 * Name, which keeps the untranslated key while Text shows the translated caption. Shift handover
 * and password change first pass FrmGrant.Check. Dialog actions close this menu and open a modal
 * window owned by mc.FrmMain, while settings actions hand a page to the main form through
 * RedirectSetting. Opening the cash box runs in place and leaves the menu open.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 更多功能（标题栏“更多”）：交班、单据重传、交易异常、开钱箱、修改密码、查看日志、关于我们
    /// </summary>
    public partial class FrmFunction : FormBase
    {
        public FrmFunction()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        private void FrmFunction_Load(object sender, EventArgs e)
        {
            // Each key is also a tile Name and a case label in Function_Click, so a new key needs
            // a matching case there or its tile does nothing.
            Dictionary<string, Bitmap> dic = new Dictionary<string, Bitmap>()
            {
                { "交班", Properties.Resources.func_jb },
                { "单据重传", Properties.Resources.func_bill_reload },
                { "交易异常", Properties.Resources.func_jyyc },
                { "开钱箱", Properties.Resources.func_dkqx },
                { "修改密码", Properties.Resources.func_xgmm },
                { "查看日志", Properties.Resources.func_log },
                { "关于我们", Properties.Resources.func_gywm },
            };
            foreach (var item in dic)
            {
                // Each tile takes 140 pixels of width (128 plus a 12 right margin), so at most
                // four fit in the 560-wide container; seven tiles need two rows of 112 pixels,
                // within its 280 height.
                XLabel label = new XLabel()
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(215, 215, 215),
                    _ForeColor = Color.FromArgb(51, 51, 51),
                    _Radius = 8,
                    Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    Image = item.Value,
                    ImageAlign = ContentAlignment.TopCenter,
                    Margin = new Padding(0, 0, 12, 12),
                    Name = item.Key,
                    Padding = new Padding(0, 12, 0, 8),
                    Size = new Size(128, 100),
                    Text = item.Key.Tolang(),
                    TextAlign = ContentAlignment.BottomCenter,
                };
                // All tiles share one handler; the sender tells them apart.
                label.Click += Function_Click;
                container.Controls.Add(label);
            }
        }

        /// <summary>
        /// True when the current user holds the permission or someone authorizes it in FrmGrant.
        /// </summary>
        private bool Grant(BmFunction bm) => FrmGrant.Check(bm, this);

        /// <summary>
        /// 在主窗体中打开设置页
        /// </summary>
        private void RedirectSetting(FormBase frm)
        {
            MainController mc = new MainController();
            // The page goes into the static MainController._FrmSetting first, then the main form
            // is redirected to mc.FrmSetting and this menu closes.
            MainController._FrmSetting = frm;
            mc.FrmMain.Redirect(mc.FrmSetting);
            Close();
        }

        private void Function_Click(object sender, EventArgs e)
        {
            MainController mc = new MainController();
            // Switching on Name, not Text, keeps dispatch independent of translated captions; a
            // null sender or unknown name matches no case and does nothing.
            switch ((sender as Control)?.Name)
            {
                case "交班":
                    // A refused grant returns with the menu still open.
                    if (!Grant(BmFunction.交班)) return;
                    Close();
                    using (FrmNextshift frm = new FrmNextshift(false))
                    {
                        // Owned by mc.FrmMain because this menu has already been closed.
                        frm.ShowDialog(mc.FrmMain);
                    }
                    break;
                case "单据重传":
                    Close();
                    using (FrmBillReUpload frm = new FrmBillReUpload())
                    {
                        frm.ShowDialog(mc.FrmMain);
                    }
                    break;
                case "交易异常":
                    Close();
                    using (FrmException frm = new FrmException())
                    {
                        frm.ShowDialog(mc.FrmMain);
                    }
                    break;
                case "开钱箱":
                    BaseResult br = new Hardware().OpenCashBox(true);
                    if (!br.Success)
                    {
                        // Shown over this menu, with "未设置钱箱" when the result carries no message.
                        using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "未设置钱箱", true)) { frm.ShowDialog(this); }
                    }
                    break;
                case "修改密码":
                    if (!Grant(BmFunction.修改密码)) return;
                    // Only password change checks permission; logs and about open without one.
                    RedirectSetting(new FrmSettingPassword());
                    break;
                case "查看日志":
                    RedirectSetting(new FrmSettingLogs());
                    break;
                case "关于我们":
                    RedirectSetting(new FrmSettingAbout());
                    break;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Esc closes the menu, the same as the close label.
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
