/*
 * Collects an activation code, sends it through MemberBLL.AddLszdActiveRecord in DoWorkAsync, and
 * stores it locally under the key "Activite_Code" only after the call succeeds, then closes with
 * DialogResult.OK. Esc and Enter go through ProcessCmdKey to the same handlers as the close and
 * confirm labels, and any failure keeps the dialog open with a message in lblTip.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 人脸识别激活：输入激活码，后台登记本终端的激活记录后保存到本地参数 Activite_Code
    /// </summary>
    public partial class FrmFaceActivate : FormBase
    {
        public FrmFaceActivate()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        private void FrmFaceActivate_Shown(object sender, EventArgs e)
        {
            // Focus is set on Shown rather than in the constructor because a control cannot take
            // focus before its form is visible.
            txtCode.Focus();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
                return true;
            }
            // Enter is caught at form level, so pressing it inside txtCode submits; the handlers
            // get null sender and args and must not use them.
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Trimming makes whitespace-only input count as empty, so it only shows the prompt and
            // never calls the backend.
            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                lblTip.Text = LangUtil.GetLanguageText("请输入激活码");
                return;
            }
            this.DoWorkAsync(br =>
            {
                // The incoming br is ignored and replaced by the backend result, which the second
                // delegate receives.
                br = new MemberBLL().AddLszdActiveRecord(new Hashtable { { "code", code } });
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    // Falls back to "激活失败" when no message entry is non-empty.
                    lblTip.Text = LangUtil.GetLanguageText(br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? "激活失败");
                    return;
                }
                // Saved only on success, so a failed activation leaves no local code.
                new Ts_LocalBLL().Add(new Ts_Local() { bm = "Activite_Code", value = code });
                Log.Info("人脸识别激活成功");
                DialogResult = DialogResult.OK;
                Close();
            });
        }
    }
}
