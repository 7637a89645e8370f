/*
 * Collects a name for a new language pack and asks LangPacketBLL to save it with no translations
 * and a zero state flag. The dialog closes with OK only when the save reports success; Escape and
 * Enter run the same cancel and confirm handlers as the buttons.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 新增语言包：在后台建一个空的自定义语言包（停用状态），翻译在语言包编辑中填写
    /// </summary>
    public partial class FrmSettingLangAdd : FormBase
    {
        public FrmSettingLangAdd()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        private void FrmSettingLangAdd_Shown(object sender, EventArgs e)
        {
            txt_name.Focus();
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
                // Escape and Enter are caught here before the focused control sees them, so Enter
                // confirms even while the text box has focus.
                btnExit_Click(null, null);
                return true;
            }
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string name = txt_name.Text.Trim();
            // A name of only spaces trims to empty and is rejected here without calling the
            // backend.
            if (string.IsNullOrEmpty(name))
            {
                lblTip.Text = LangUtil.GetLanguageText("请输入语言包名称");
                return;
            }
            this.DoWorkAsync(br =>
            {
                br = new LangPacketBLL().LangSave(new Hashtable { { "name", name }, { "flag_state", 0 }, { "data", new List<Lang>() } });
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    // Shows the first non-empty message from the result, or the fallback text when
                    // every message is empty or there are none.
                    lblTip.Text = LangUtil.GetLanguageText(br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? "新增失败");
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            });
        }
    }
}
