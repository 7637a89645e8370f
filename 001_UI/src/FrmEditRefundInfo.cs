/*
 * Edits the unit price and quantity of one refund or exchange line on a copy of the caller's Line,
 * so closing without confirming leaves the original untouched. Every change to either text field
 * runs TotalJe, which shows the amount or an error. Panel clicks move focus and the highlight
 * between the two fields. Confirm checks the numbers, and only when the price changed does it ask
 * for the 修改价格 grant and write a special log. It then sets the new quantity, sets DialogResult to
 * OK and passes the copy through TransfEvent.
 */
using BLL;
using Model;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using static Model.Enums;

namespace UI
{
    /// <summary>
    /// 编辑退货商品行：修改单价和数量，确认后通过 TransfEvent 传回修改后的行（副本）。
    /// 数量降低时优惠金额不在这里按比例重算，由调用方按新旧数量处理；数量为0表示移除该行。
    /// </summary>
    public partial class FrmEditRefundInfo : FormBase
    {
        public delegate void TransfDelegate(Line line);
        public event TransfDelegate TransfEvent;

        private Line _line;
        private string _id = "", _dh = "";
        /// <summary>
        /// 换货中编辑（按销售改价记特殊日志），否则按退货改单价记
        /// </summary>
        private bool _flag;

        /// <param name="line">退货行（数量为正）</param>
        /// <param name="id">单据id（特殊日志用）</param>
        /// <param name="dh">单号（特殊日志用）</param>
        /// <param name="flag">换货中编辑</param>
        public FrmEditRefundInfo(Line line, string id, string dh, bool flag = false)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            // 在副本上修改，取消时调用方的行不变
            _line = line.Mapper<Line, Line>();
            _id = id;
            _dh = dh;
            _flag = flag;
            // The unit is appended in parentheses when present; for example, mc "Cola" with dw
            // "bottle" shows "Cola(bottle)".
            lblMc.Text = _line.mc + (string.IsNullOrEmpty(_line.dw) ? "" : "(" + _line.dw + ")");
            lblBarcode.Text = _line.barcode;
            lblDjLs.Text = LangUtil.GetLanguageText("原价") + ": " + ParamController._money_symbol + _line.dj_ls;
            txtDj.Text = _line.dj.ToString();
            txtSl.Text = _line.sl.ToString();
            // 赠送、特价商品不能改价
            if (_line.flag_zs || _line.dj_tj > 0)
            {
                txtDj.ReadOnly = true;
            }
            TotalJe();
        }

        private void FrmEditRefundInfo_Shown(object sender, EventArgs e)
        {
            txtSl.Focus();
            txtSl.SelectAll();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Panel_Click(object sender, EventArgs e)
        {
            // Clicks on panelDj or txtDj select the price field; any other sender, meaning the
            // quantity panel or box, selects quantity.
            bool dj = sender == panelDj || sender == txtDj;
            TextBox txt = dj ? txtDj : txtSl;
            // 当前输入框的边框高亮
            panelDj._BorderColor = dj ? Color.FromArgb(30, 180, 152) : Color.FromArgb(215, 215, 215);
            panelSl._BorderColor = dj ? Color.FromArgb(215, 215, 215) : Color.FromArgb(30, 180, 152);
            txt.Focus();
            txt.SelectAll();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 只允许数字、一个小数点和退格
            TextBox txt = sender as TextBox;
            // Char 8 is backspace, and a second dot is refused once the text already contains one.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || (e.KeyChar == '.' && !txt.Text.Contains(".")));
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            TotalJe();
        }

        /// <summary>
        /// 金额 = 单价 × 数量
        /// </summary>
        private void TotalJe()
        {
            // Both fields must parse. For example, price 2.5 and quantity 3 show an amount of 7.5
            // after Digit(_je_digit), while an empty field clears the amount and shows the error
            // label in the same spot.
            if (decimal.TryParse(txtDj.Text, out decimal dj) && decimal.TryParse(txtSl.Text, out decimal sl))
            {
                lblJe.Text = LangUtil.GetLanguageText("金额") + ": " + ParamController._money_symbol + (dj * sl).Digit(_je_digit);
                lblMsg.Visible = false;
            }
            else
            {
                lblJe.Text = "";
                lblMsg.Text = LangUtil.GetLanguageText("请输入正确的单价和数量");
                lblMsg.Visible = true;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Negative values are refused but zero passes, so a zero price or quantity reaches the
            // caller.
            if (!decimal.TryParse(txtDj.Text, out decimal dj) || !decimal.TryParse(txtSl.Text, out decimal sl) || dj < 0 || sl < 0)
            {
                using (var msg = new Messages("输入数据不合法", false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // 非称重商品只能输入整数（本地设置允许小数时除外）
            if (sl != decimal.Truncate(sl) && _line.flag_czfs != 1
                && new Ts_LocalBLL().GetItem("pos_allow_xssldecimal")?.value != "1")
            {
                using (var msg = new Messages("非称重商品请输入整数", false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            decimal old_dj = _line.dj;
            // The grant and the special log apply only when the price differs from the line's
            // current price, so a quantity-only edit needs no permission.
            if (dj != old_dj)
            {
                var grant = new GrantBLL().IsGrant(BmFunction.修改价格);
                // A supervisor can lift a Warning-level refusal in FrmGrant. Cancelling that
                // dialog, or any other refusal, returns with the copy's price unchanged.
                if (!grant.Success && grant.Level == ErrorLevel.Warning)
                {
                    using (var frm = new FrmGrant(BmFunction.修改价格))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else if (!grant.Success)
                {
                    using (var msg = new Messages(grant.Message.FirstOrDefault(), false))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                _line.dj = dj;
                // flag_dj marks the line as repriced whenever the new price differs from the
                // original dj_ls, so setting the price back to dj_ls clears the flag.
                _line.flag_dj = _line.dj != _line.dj_ls ? 1 : 0;
                // The logged amount is the new price times the new quantity. _flag picks the sales
                // price-change type during an exchange and the refund type otherwise.
                new Tb_SpecialLogBLL().Add(_flag ? SpecialLogType.修改单价 : SpecialLogType.退货修改单价, _id, _dh, (dj * sl).Digit(_je_digit), _line,
                    $"单价:{old_dj}", $"单价:{dj}");
            }
            // Written before the quantity is assigned, so 原数量 records the old value.
            Log.Info($"编辑退货商品: id:{_line.id_sp} bm:{_line.bm} 名称:{_line.mc} 原数量:{_line.sl} 数量:{sl} 原单价:{old_dj} 单价:{dj}");
            // 只改数量，优惠金额保持原值，由调用方按数量比例重算
            _line.sl = sl;
            DialogResult = DialogResult.OK;
            TransfEvent?.Invoke(_line);
            Close();
        }
    }
}
