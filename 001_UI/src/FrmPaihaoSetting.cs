/*
 * Settings dialog for paihao numbering: automatic versus manual entry, resetting after shift
 * handover, and the begin and end numbers. Load reads Ts_Local key/value rows and sets the
 * controls from them. Enter calls btnConfirm_Click, which writes five rows back through
 * ts_LocalBLL.Add and closes with DialogResult.OK. Escape or the close label closes without
 * saving. The two mode checkboxes share one click handler that makes them act as a radio pair and
 * shows or hides the begin/end panel.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 排号设置
    /// </summary>
    public partial class FrmPaihaoSetting : FormBase
    {
        public Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
        public FrmPaihaoSetting()
        {
            InitializeComponent();
            _Radius = 15;
        }

        private void FrmPaihaoSetting_Load(object sender, EventArgs e)
        {
            List<Ts_Local> ts_Locals = ts_LocalBLL.Get();
            // A missing row yields null, so any value other than "0", including none, selects
            // automatic mode.
            string autopaihao = ts_Locals.FirstOrDefault(a => a.bm == "autopaihao")?.value; //是否开启自动排号（1是0否） 

            string jb_init_paihao = ts_Locals.FirstOrDefault(a => a.bm == "jb_init_paihao")?.value;//交班后重置牌号（1是0否）

            if (autopaihao == "0")
            {
                // Reuses the click handler with cb_hand_paihao as the sender to select manual
                // mode.
                cb_auto_paihao_Click(cb_hand_paihao, null);
            }
            else
            {
                cb_auto_paihao_Click(cb_auto_paihao, null);
            }
            // The designer default is checked, so the CheckedChanged handler runs (and swaps the
            // image) only when the stored value is not "1".
            ck_jb_reset_paihao.Checked = jb_init_paihao == "1";
            // Setting Text raises TextChanged, which hides the placeholder label. A missing begin
            // value becomes "0001" and a missing end value becomes empty.
            txt_begin.Text = ts_Locals.FirstOrDefault(t=>t.bm =="autopaihaoks")?.value ?? "0001";
            txt_end.Text = ts_Locals.FirstOrDefault(t => t.bm == "autopaihaojs")?.value ?? "";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // The placeholder label covers its text box, so a click on it forwards focus to the
            // box.
            if (sender.Equals(lblTips_1))
            {
                txt_begin.Focus();
            }
            else if (sender.Equals(lblTips_2))
            {
                txt_end.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txt_begin))
            {
                lblTips_1.Visible = txt_begin.Text.Length < 1;
            }
            else if (sender.Equals(txt_end))
            {
                lblTips_2.Visible = txt_end.Text.Length < 1;
            }
            
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 判断是否按下回车键  
            if (keyData == Keys.Enter)
            {
                // 响应回车键的代码 
                btnConfirm_Click();
            }
            else if(keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnConfirm_Click()
        {
            // autopaihao is "0" only when manual is checked. Begin and end are trimmed. Every save
            // also writes an empty last_paihao value.
            List<Ts_Local> ts_Locals = new List<Ts_Local>()
            {
               new Ts_Local(){bm="autopaihao",value=cb_hand_paihao.Checked?"0":"1"} ,//是否开启自动排号（1是0否） 
                new Ts_Local(){bm="jb_init_paihao",value=ck_jb_reset_paihao.Checked?"1":"0"} ,//交班后重置牌号（1是0否） 
                new Ts_Local(){bm="autopaihaoks",value=txt_begin.Text.Trim()},//自动排号开始号
                new Ts_Local(){bm="autopaihaojs",value=txt_end.Text.Trim()},//自动排号结束号
                new Ts_Local(){bm="last_paihao",value=""}//最后一个使用的排号
            };
            ts_LocalBLL.Add(ts_Locals);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void ck_jb_reset_paihao_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            // These checkboxes are drawn as flat buttons, so the image is the only visible sign of
            // the state.
            if (cb.Checked)
            {
                cb.Image = Properties.Resources.check_on;
            }
            else
            {
                cb.Image = Properties.Resources.check_off; 
            }
        }

        /// <summary>
        /// Any sender other than cb_auto_paihao selects manual mode. In auto mode the keyboard
        /// moves below the shown panel (101 + 131 = 232). In manual mode it moves up to the hidden
        /// panel's top (101).
        /// </summary>
        private void cb_auto_paihao_Click(object sender, EventArgs e)
        {
            if (sender.Equals(cb_auto_paihao))
            {
                cb_auto_paihao.Checked = true;
                cb_hand_paihao.Checked = false;
                cb_auto_paihao.Image = Properties.Resources.btn_radio_on;
                cb_hand_paihao.Image = Properties.Resources.btn_radio;
                panel_setdetail.Visible = true;
                keyboardXSmall1.Top = panel_setdetail.Bottom;
            }
            else
            {
                cb_hand_paihao.Checked = true;
                cb_auto_paihao.Checked = false;
                cb_hand_paihao.Image = Properties.Resources.btn_radio_on;
                cb_auto_paihao.Image = Properties.Resources.btn_radio;
                panel_setdetail.Visible = false;
                keyboardXSmall1.Top = panel_setdetail.Top;
            }
        }

        private void txt_begin_TextChanged(object sender, EventArgs e)
        {
            // The placeholder stays visible only while the box is empty.
            lblTips_1.Visible = txt_begin.Text.Length < 1;
        }

        private void txt_end_TextChanged(object sender, EventArgs e)
        {
            lblTips_2.Visible = txt_end.Text.Length < 1;
        }
    }
}
