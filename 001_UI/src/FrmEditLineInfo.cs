/*
 * Edits one sale line in a modal dialog. Load fills the labels and four text boxes (txt_xj,
 * txt_sl, txt_zk, txt_yh) from the form's own line object, then locks boxes by price, grant
 * results, shop and local settings, and line flags. While the user types, the TextChanged handlers
 * parse the input and only show or hide the lbl_msg warning. Enter runs ModifyPrice_Click, which
 * checks grant limits, quantity rules and minimum price in order, writes the values back through
 * TotalJe(true), raises TransfEvent with the line and closes. The gift and delete buttons change
 * the line directly and raise the same event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using BLL;
using Model;
using static Model.Enums;
using Utility.Controls.Keyboard;

namespace UI
{
    public partial class FrmEditLineInfo : FormBase
    {
        private Line _line;

        public FrmEditLineInfo(Line line)
        {
            InitializeComponent();

            // The form keeps the Mapper result and changes only that object; callers get the
            // edited line only through TransfEvent.
            this._line = line.Mapper<Line, Line>();
        }

        /// <summary>
        /// These hold the grant records from Load; a non-null record with a non-empty maxvalue
        /// becomes a limit in ModifyPrice_Click. They stay null when the grant fails or when dj is
        /// 0.
        /// </summary>
        Tb_Role_Pos_Function function_gj = null;
        Tb_Role_Pos_Function function_zk = null;
        Tb_Role_Pos_Function function_yh = null;
        private void FrmEditLineInfo_Load(System.Object sender, System.EventArgs e)
        {
            // An empty dw drops the parentheses but keeps the trailing space, so mc "Tea" with dw
            // "" shows "Tea ".
            this.lbl_mc.Text = _line.mc + " " + (_line.dw == "" ? "" : "(" + _line.dw + ")");
            this.lbl_barcode.Text = _line.barcode;
            this.lbl_dj.Text = ParamController._money_symbol + _line.dj;
            this.lbl_hyj.Text = ParamController._money_symbol + _line.dj_hy;
            this.lbl_je.Text = ParamController._money_symbol + _line.je;
            // Each assignment fires that box's TextChanged handler. txt_sl is still empty when
            // txt_xj is set, so check() fails and TotalJe does nothing until the quantity is
            // filled in.
            this.txt_xj.Text = _line.dj.ToString();
            this.txt_sl.Text = _line.sl.ToString();
            this.txt_zk.Text = _line.zk.ToString();
            this.txt_yh.Text = _line.je_yh.ToString();
            if (BaseBLL._ScanOrder == "1")
            {
                this.btn_taste.Visible = true;
            }
            // Clicks on a panel, its text box or its labels all go to panel_Click, so clicking
            // anywhere in a field highlights the whole field.
            this.panel_xj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.txt_xj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.lbl_xj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.lbl_xj_y.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);

            this.panel_yh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.txt_yh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.lbl_yh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.lbl_yh_y.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);

            this.panel_sl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.txt_sl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.lbl_sl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);

            this.panel_zk.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.txt_zk.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);
            this.lbl_zk.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_Click);

            this.txt_xj.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_sl.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_zk.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_yh.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);

            // A zero price, which is also what btn_zs leaves on a gifted line, makes all four
            // boxes read-only and skips the focus and grant setup below.
            if (this._line.dj == 0)
            {
                txt_xj.ReadOnly = true;
                txt_sl.ReadOnly = true;
                txt_zk.ReadOnly = true;
                txt_yh.ReadOnly = true;
            }
            else
            {
                // Passing the panel itself as sender makes panel_Click highlight the quantity
                // field on open.
                panel_Click(this.panel_sl, null);
                this.ActiveControl = this.txt_sl;
                GrantBLL bll = new GrantBLL();
                // A failed grant disables the box instead of making it read-only; on success the
                // record's maxvalue is checked later in ModifyPrice_Click.
                BaseResult result = bll.IsGrant(BmFunction.修改单品价格);

                if (result.Success)
                {
                    function_gj = result.Data as Tb_Role_Pos_Function;
                }
                else
                {
                    this.txt_xj.Enabled = false;
                }

                result = bll.IsGrant(BmFunction.修改单品优惠);
                if (result.Success)
                {
                    function_yh = result.Data as Tb_Role_Pos_Function;
                }
                else
                {
                    this.txt_yh.Enabled = false;
                }

                result = bll.IsGrant(BmFunction.单品打折);
                if (result.Success)
                {
                    function_zk = result.Data as Tb_Role_Pos_Function;
                }
                else
                {
                    this.txt_zk.Enabled = false;
                }
                // The shop setting applies only to lines already priced at the member price
                // (is_dj_hy 1). When it is "1", discount and rebate input are both disabled.
                if (_line.is_dj_hy == 1
                    && new Ts_Parm_ShopBLL().Get("pos_notallow_zk_with_hyj") == "1")
                {
                    Log.Info($"{_line.id}-{_line.mc}已享受会员价的商品不允许手工折扣和优惠");
                    txt_zk.Enabled = false;
                    txt_yh.Enabled = false;
                }
                // Lines with a special price (dj_tj > 0) keep only the quantity editable.
                if (_line.dj_tj > 0)
                {
                    txt_xj.ReadOnly = true;
                    txt_yh.ReadOnly = true;
                    txt_zk.ReadOnly = true;
                }
                if (_line.dj != 0 && _line.flag_nogj == 1)
                {
                    txt_xj.Enabled = false;
                }
                // Lines with a zkm value have a fixed quantity, which btn_zs also checks.
                if (!string.IsNullOrEmpty(_line.zkm))
                {
                    txt_sl.ReadOnly = true;
                }
            }
        }

        private void btnExit_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter and Escape are both still passed to the base handler after this form's own action.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.ModifyPrice_Click();
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The checks run in this order, and any failure returns with the dialog still open: parse,
        /// price ceiling, rebate ceiling, discount floor, quantity rules, minimum-price check, then
        /// TotalJe(true).
        /// </summary>
        private void ModifyPrice_Click()
        {
            decimal xj;
            decimal zk;
            decimal sl;
            decimal yh;


            if (!this.check(out xj, out zk, out sl, out yh))
            {
                using var msg = new Messages("输入数据不合法", false);
                msg.ShowDialog();
                return;
            }

            if (this.function_gj != null && function_gj.maxvalue != "")
            {
                // For the price grant, maxvalue is an upper bound on xj. With maxvalue "50", a
                // typed price of 60 is rejected.
                var min = decimal.Parse(function_gj.maxvalue);

                if (xj > min)
                {
                    using (var mesg = new Messages($"单价不能大于{min}元", true))
                    {
                        mesg.ShowDialog(this);
                    }
                    return;
                }
            }

            if (this.function_yh != null && function_yh.maxvalue != "")
            {
                var max = decimal.Parse(function_yh.maxvalue);

                if (yh > max)
                {
                    using (var mesg = new Messages($"优惠金额不能大于{max}元", true))
                    {
                        mesg.ShowDialog(this);
                    }
                    return;
                }
            }

            // For the discount grant, maxvalue is a lower bound. It is checked three times: on zk
            // itself, on the discounted price, and on the typed price alone.
            if (this.function_zk != null && function_zk.maxvalue != "")
            {
                var min = decimal.Parse(function_zk.maxvalue);

                if (zk < min)
                {
                    using (var mesg = new Messages($"折扣不能小于{min}", true))
                    {
                        mesg.ShowDialog(this);
                    }
                    return;
                }

                // The discount floor is applied to the list price dj_ls, not the current dj.
                // Example: dj_ls 100, min 0.8 gives a floor of 80; a typed price of 90 at zk 0.85
                // rounds to 76.5 and is rejected.
                var digit = (_line.dj_ls * min).Digit(this._dj_digit);
                if ((xj * zk).Digit(this._dj_digit) < digit)
                {
                    using (var mesg = new Messages($"超出单品打折最大值：{min},请重新输入！", true))
                    {
                        mesg.ShowDialog(this);
                    }
                    return;
                }

                // With dj_ls 100 and min 0.8, the floor is 80, so a price of 79 is refused even at
                // zk 1.
                var digit1 = (_line.dj_ls * min).Digit(this._dj_digit);
                if (xj < digit1)
                {
                    using (var mesg = new Messages($"单品改价不能小于{digit1}", true))
                    {
                        mesg.ShowDialog(this);
                    }
                    return;
                }
            }

            // Any fractional quantity is refused unless the line has flag_czfs 1 or the local
            // setting pos_allow_xssldecimal is "1". A missing setting gives null, which counts as
            // not allowed. For example, 1.5 becomes 2 here, differs from sl, and is refused.
            int sl_int = Convert.ToInt32(sl);
            if (sl != sl_int
                && _line.flag_czfs != 1
                && new Ts_LocalBLL().GetItem("pos_allow_xssldecimal")?.value != "1")
            {
                using var messages = new Messages("非称重商品请输入整数", false);
                messages.ShowDialog();
                return;
            }
            // Only lowering the quantity needs a grant. NoGrant opens FrmGrant, where the save
            // continues only on OK, and any other failure shows the first message and stops.
            if (_line.sl > sl)
            {
                var grant = new GrantBLL().IsGrant(Model.Enums.BmFunction.减少数量);
                if (!grant.Success && grant.Level == Model.Enums.ErrorLevel.NoGrant)
                {
                    using (var f = new FrmGrant(Model.Enums.BmFunction.减少数量))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else if (!grant.Success)
                {
                    new Messages(grant.Message.FirstOrDefault(), false).ShowDialog();
                    return;
                }
            }

            var bll = new Tb_ShopspBLL();
            // If isStop is true and there is a message, the save is blocked. If isStop is true
            // with an empty message, nothing is shown and the save goes on. Without isStop, a
            // message becomes a yes/no question.
            string msgInfo = bll.shopsp_dj_min_check(this._line, xj, out bool isStop);
            if (isStop)
            {
                if (msgInfo != "")
                {
                    using (var mesg = new Messages(msgInfo, true))
                    {
                        mesg.ShowDialog(this);
                    }
                    return;
                }
            }
            else
            {
                if (msgInfo != "")
                {
                    using (var mesg = new Messages(msgInfo, false, false, "是", "否"))
                    {
                        if (mesg.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }

                    Log.Info("表格-编辑商品行," + msgInfo);
                }
            }

            // TotalJe(true) is the only place the edited values are written back into _line. It
            // returns early when validation fails and leaves lbl_msg shown, so the dialog stays
            // open.
            this.TotalJe(true);
            if (this.lbl_msg.Visible)
            {
                return;
            }


            // DialogResult is set before the event so that subscribers see an accepted dialog.
            // Close still runs last.
            DialogResult = DialogResult.OK;
            TransfEvent?.Invoke(this._line);
            Log.Info($"编辑商品: id:{this._line.id_sp} bm:{this._line.bm} 名称:{this._line.mc} 数量{this._line.sl} 单价:{this._line.dj} 折扣:{this._line.zk} 优惠:{this._line.je_yh}");
            if (DjqHelper.IsStart == "1")
            {
                string m = $"*商品[{this._line.bm}] 编辑 数量{this._line.sl} 单价:{this._line.dj} 折扣:{this._line.zk} 优惠:{this._line.je_yh}";
                // The second argument is twice the character count of the text.
                new DjqHelper().Send(m, m.Length * 2);
            }
            this.Close();
        }

        /// <summary>
        /// The field with the (30,180,152) border counts as selected, and that color is the only
        /// record of the selection. The old panel and its text go back to gray before the new one
        /// is colored. Gifted lines refuse selection altogether.
        /// </summary>
        private void panel_Click(System.Object sender, System.EventArgs e)
        {
            if (this._line.flag_zs)
            {
                using var msg = new Messages("赠送商品不能修改价格等信息", false);
                msg.ShowDialog();
                return;
            }
            var ctrl = sender as System.Windows.Forms.Control;
            var selectctrl = this.Controls.Find<XPanel>(false).FirstOrDefault(a => a._BorderColor == Color.FromArgb(30, 180, 152));
            if (selectctrl != null)
            {
                selectctrl._BorderColor = Color.FromArgb(215, 215, 215);
                selectctrl.Controls.Find<TextBox>(false).FirstOrDefault().ForeColor = Color.FromArgb(51, 51, 51);
            }
            // A click on a child label or text box resolves to its parent XPanel, so both routes
            // highlight the same panel.
            if(ctrl is XPanel panel1)
            {
                panel1._BorderColor = Color.FromArgb(30, 180, 152);
                panel1.Controls.Find<TextBox>(false).FirstOrDefault().ForeColor = Color.FromArgb(30, 180, 152);
            }
            else if (ctrl.Parent is XPanel panel)
            {
                panel._BorderColor = Color.FromArgb(30, 180, 152);
                panel.Controls.Find<TextBox>(false).FirstOrDefault().ForeColor = Color.FromArgb(30, 180, 152);
            }
        }

        /// <summary>
        /// TotalJe(false) only raises warnings and never hides lbl_msg, so a warning from another
        /// field stays until that field is corrected. Any exception is ignored here.
        /// </summary>
        private void txt_xj_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.TotalJe();
            }
            catch (Exception)
            {
            }
        }

        private void txt_zk_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal zk;
                // An unparsable or empty discount shows the warning and skips TotalJe.
                if (!decimal.TryParse(this.txt_zk.Text, out zk))
                {
                    lbl_msg.Text = "折扣不能为空!";
                    lbl_msg.Visible = true;
                    return;
                }
                // The discount is a fraction: 0.85 passes, while 1.2 or -0.1 is refused here and
                // again in TotalJe.
                if (zk > 1 || zk < 0)
                {
                    lbl_msg.Text = "折扣值应在0.00~1.00范围内!";
                    lbl_msg.Visible = true;
                    return;
                }
                lbl_msg.Visible = false;
                this.TotalJe();
            }
            catch (Exception)
            {
                lbl_msg.Text = "折扣不能为空!";
                lbl_msg.Visible = true;
            }
        }

        private void txt_sl_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal sl;
                if (!decimal.TryParse(this.txt_sl.Text, out sl))
                {
                    lbl_msg.Text = "数量不能为空!";
                    lbl_msg.Visible = true;
                    return;
                }
                // Only negative quantities are refused here, so 0 passes on to TotalJe.
                if (sl < 0)
                {
                    lbl_msg.Text = "数量不能小于等于零!";
                    lbl_msg.Visible = true;
                    return;
                }
                lbl_msg.Visible = false;
                this.TotalJe();
            }
            catch (Exception ex)
            {
                lbl_msg.Text = "数量不能为空!";
                lbl_msg.Visible = true;
                Log.Info(ex.Message);
            }
        }

        private void txt_yh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal yh;
                // A parse failure needs no message here; check() inside TotalJe then fails and
                // TotalJe does nothing.
                if (!decimal.TryParse(txt_yh.Text, out yh))
                {
                    yh = 0;
                }
                this.TotalJe();
            }
            catch (Exception)
            {
                lbl_msg.Text = "优惠金额异常!";
                lbl_msg.Visible = true;
            }
        }

        /// <summary>
        /// Only typed digits 0-9, '.' and Backspace (8) get through, so a minus sign cannot be
        /// typed. Text that does not come from a key press is not filtered; the TextChanged
        /// handlers and check() deal with it.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = false;
            }
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Raised with the line after a confirmed edit, a gift, or a delete. A delete is signalled
        /// only by sl being 0.
        /// </summary>
        public delegate void TransfDelegate(Model.Line line);

        public event FrmEditLineInfo.TransfDelegate TransfEvent;

        /// <summary>
        /// The total is xj × sl × zk − yh. For example, 10 × 3 × 0.9 − 2 = 25. A negative total
        /// stops first, then a discount outside 0..1, then a discount on a no-discount line. Only
        /// when init is true are values written and lbl_je updated.
        /// </summary>
        private void TotalJe(bool init = false)
        {
            decimal xj;
            decimal zk;
            decimal sl;
            decimal yh;
            if (this.check(out xj, out zk, out sl, out yh))
            {
                decimal num = xj * sl * zk - yh;
                if (num < 0)
                {
                    this.lbl_msg.Text = "优惠后金额不能小于等于零!";
                    this.lbl_msg.Visible = true;
                    return;
                }
                else if (zk > 1 || zk < 0)
                {
                    this.lbl_msg.Text = "折扣值应在0.00~1.00范围内!";
                    this.lbl_msg.Visible = true;
                    return;
                }
                else if (_line.flag_nozk == 1 && this.txt_zk.Text != "1")
                {
                    this.lbl_msg.Text = "该商品不允许打折!";
                    this.lbl_msg.Visible = true;
                    return;
                }
                else if (init)
                {
                    // flag_zk is set only when zk differs from the stored value, and this method
                    // never clears it.
                    if (this._line.zk != zk)
                    {
                        this._line.flag_zk = 1;
                    }
                    this._line.dj = xj;
                    this._line.zk = zk;
                    this._line.sl = sl;
                    this._line.je_yh = yh;

                    this.lbl_je.Text = ParamController._money_symbol + num.Digit(this._je_digit);
                    // The comparison uses the new dj, so any price that differs from the list
                    // price dj_ls marks the line as price-changed.
                    if (this._line.dj != this._line.dj_ls)
                    {
                        this._line.flag_dj = 1;
                    }
                    this.lbl_msg.Visible = false;
                }
            }
        }


        /// <summary>
        /// All four boxes must parse. The out values are still assigned when parsing fails, but
        /// callers use them only when this returns true.
        /// </summary>
        private bool check(out decimal xj, out decimal zk, out decimal sl, out decimal yh)
        {
            bool flag = decimal.TryParse(this.txt_xj.Text, out xj);
            bool flag2 = decimal.TryParse(this.txt_zk.Text, out zk);
            bool flag3 = decimal.TryParse(this.txt_sl.Text, out sl);
            bool flag4 = decimal.TryParse(this.txt_yh.Text, out yh);
            return flag && flag2 && flag3 && flag4;
        }

        /// <summary>
        /// Special-price lines and zkm lines cannot be gifted. Otherwise the grant is handled the
        /// same way as in the quantity check.
        /// </summary>
        private void btn_zs_Click(object sender, EventArgs e)
        {
            if (_line.dj_tj > 0)
            {
                using var msg = new Messages("特价商品不允许赠送", false);
                msg.ShowDialog();
                return;
            }
            if (!string.IsNullOrEmpty(_line.zkm))
            {
                using var msg = new Messages("折扣码商品不允许赠送", false);
                msg.ShowDialog();
                return;
            }

            var res = new GrantBLL().IsGrant(Model.Enums.BmFunction.商品赠送);
            if (!res.Success && res.Level == Model.Enums.ErrorLevel.NoGrant)
            {
                using (var f = new FrmGrant(Model.Enums.BmFunction.商品赠送))
                {

                    f.TransfEvent += (br) =>
                    {
                        res = br;
                    };
                    if (f.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!res.Success)
            {
                new Messages(res.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }

            // A gift sets dj to 0 and keeps sl. It bypasses TotalJe, so lbl_je and the other
            // fields are not recomputed here.
            this._line.dj = 0;
            this._line.flag_zs = true;
            this._line.flag_dj = 1;
            this._line.flag_zk = 1;

            DialogResult = DialogResult.OK;
            TransfEvent?.Invoke(this._line);
            Log.Info($"赠送商品: id: {this._line.id_sp} 编码:{this._line.bm} 名称:{this._line.mc}");
            if (DjqHelper.IsStart == "1")
            {
                string m = $"*商品[{this._line.bm}] 赠送数量: {this._line.sl}";
                new DjqHelper().Send(m, m.Length * 2);
            }
            this.Close();
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            // The grant flow is the same as for lowering the quantity.
            var grant = new GrantBLL().IsGrant(Model.Enums.BmFunction.商品删除);
            if (!grant.Success && grant.Level == Model.Enums.ErrorLevel.NoGrant)
            {
                using (var f = new FrmGrant(Model.Enums.BmFunction.商品删除))
                {
                    if (f.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!grant.Success)
            {
                new Messages(grant.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            // Setting sl to 0 is the delete signal for TransfEvent subscribers; nothing else on
            // the line changes.
            this._line.sl = 0;

            DialogResult = DialogResult.OK;
            TransfEvent?.Invoke(this._line);
            Log.Info($"删除商品: id: {this._line.id_sp} 编码:{this._line.bm} 名称:{this._line.mc}");
            if (DjqHelper.IsStart == "1")
            {
                string m = $"*删除商品[{this._line.bm}]";
                new DjqHelper().Send(m, m.Length * 2);
            }
            this.Close();
        }

        private void btn_taste_Click(object sender, EventArgs e)
        {
            // The anonymous object passes id_xtsp as the filter for the list.
            var list = new Tb_ShopspBLL().GetList(new { _line.id_xtsp });
            using var frm = new FrmTaste(_line, list);
            // FrmTaste may replace _line, and the replacement is what later edits and TransfEvent
            // use. This handler neither raises TransfEvent nor closes the form.
            frm.TransfEvent += (res) => { _line = res; };
            frm.ShowDialog(this);
        }
    }
}
