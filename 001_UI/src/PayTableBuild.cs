/*
 * Builds the checkout area of the cashier screen and runs the checkout flows that area starts.
 * Builder adds a scan-pay panel and a checkout panel to the pay panel. Clicks on either panel or
 * on its labels go to btnScanPay_Click or btnPayment_Click. Both handlers check the form's current
 * lines and may ask for a salesperson. They then open a modal payment dialog whose callbacks
 * update the form's member, prices and foot labels. On success the form receives the saved head,
 * lines and payments; otherwise promotion data on the lines is cleared and the grid is refilled.
 */
using log4net;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using BLL;
using Autofac;
using System.Collections;

namespace UI
{
    /// <summary>
    /// 构建收银界面 结账区域
    /// </summary>
    public class PayTableBuild
    {
        /// <summary>
        /// 界面BTN
        /// </summary>
        public Panel _Panle_Pay { get; set; }
        /// <summary>
        /// 金额区域
        /// </summary>
        public static Panel _Panle_Lines_Foot { get; set; }
        /// <summary>
        /// 界面FRM
        /// </summary>
        public FrmLsTable _frmLsTable { get; set; }

        /// <summary>
        ///  日志
        /// </summary>
        protected static ILog Log = LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="Panle_Pay">  界面BTN </param>
        /// <param name="Panle_Lines_Foot">金额区域</param>
        public PayTableBuild(FrmLsTable frmLsTable, Panel Panle_Pay, Panel Panle_Lines_Foot)
        {
            this._frmLsTable = frmLsTable;
            this._Panle_Pay = Panle_Pay;
            // The foot panel is static, so each new instance replaces the panel that refreshYsJe
            // writes to for every instance; the most recently constructed instance wins.
            _Panle_Lines_Foot = Panle_Lines_Foot;
        }

        /// <summary>
        /// Both button sizes and positions are computed once from the pay panel's current width, so
        /// the panel should have its final width before this runs; afterwards only the anchors
        /// adjust them.
        /// </summary>
        public void Builder()
        {
            // The primary screen's size, not the form's size, decides the small-screen branch at
            // the end.
            int pHegiht = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int pWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

            //扫码支付按钮
            var btnScanPay = new XPanel()
            {
                Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))),
                Location = new System.Drawing.Point(11, 0),
                Name = "btnScanPay",
                Size = new System.Drawing.Size(Convert.ToInt32(this._Panle_Pay.Width / 2.5) - 5, 54),
                TabIndex = 3,
                _BackColor = Color.FromArgb(0x1E, 0xB4, 0x98)
            };

            // The scan panel is the pay width divided by 2.5, minus 5, and starts at x 11. For a
            // 500-pixel pay panel that is 200 - 5 = 195, ending at 206. Convert.ToInt32 rounds the
            // double, so a width of 501 gives 200.4 → 200.
            this._Panle_Pay.Controls.Add(btnScanPay);

            var _lblScanIcon = new System.Windows.Forms.Label()
            {
                Name = "lblScanIcon",
                Image = Properties.Resources.ScanIcon,
                ImageAlign = ContentAlignment.MiddleCenter,
                Location = new System.Drawing.Point(3, 11),
                Size = new System.Drawing.Size(32, 32)
            };

            // The icon and text labels cover most of the panel, so each forwards its click to the
            // same handler as the panel. An empty code is passed, so the scan dialog opens without
            // a scanned code.
            _lblScanIcon.Click += (s, ev) => { this.btnScanPay_Click(""); };

            btnScanPay.Controls.Add(_lblScanIcon);


            var _lblScanText = new System.Windows.Forms.Label()
            {
                Name = "lblScanText",
                AutoSize = true,
                Font = new Font(PublicUtil.DefaultFontName, 20F, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Text =LangUtil.GetLanguageText("扫码支付"),
                TextAlign = ContentAlignment.MiddleCenter,
                Location = new System.Drawing.Point(40, 15),
                Size = new System.Drawing.Size(40, 27)
            };

            _lblScanText.Click += (s, ev) => { this.btnScanPay_Click(""); };

            btnScanPay.Controls.Add(_lblScanIcon);
            btnScanPay.Controls.Add(_lblScanText);

            btnScanPay.Click += (s, ev) => { this.btnScanPay_Click(""); };

            //结账按钮
            var btnPayment = new XPanel()
            {
                Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right))),
                Location = new System.Drawing.Point(System.Convert.ToInt32(this._Panle_Pay.Width / 2.5) + 10, 0),
                Margin = new Padding(0),
                Name = ("btnPayment"),
                Size = new System.Drawing.Size(System.Convert.ToInt32(this._Panle_Pay.Width / 2.5 * 1.5) - 30, 54),
                TabIndex = 4,
                BackgroundImageLayout = ImageLayout.None,
                _BackColor = Color.FromArgb(0xF3, 0x96, 0x1A)
            };
            // The checkout panel starts 10 pixels after the scan panel's unrounded share and is
            // 1.5 times that share minus 30 wide. With 500 pixels it sits at x 210 with width 300
            // - 30 = 270, ending at 480.
            this._Panle_Pay.Controls.Add(btnPayment);

            Label lbl_btnExit = new System.Windows.Forms.Label
            {
                AutoSize = false,
                BackColor = System.Drawing.Color.Transparent,
                Cursor = System.Windows.Forms.Cursors.Hand,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.White,
                Location = new System.Drawing.Point((btnPayment.Width - 100) / 2, 15),
                Name = "btnPayment_JZ",
                Size = new System.Drawing.Size(100, 27),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("结账"), //结账
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
            // The 100-pixel label is centred by (width - 100) / 2, which gives 85 for a 270-pixel
            // button. Both the label and the panel call btnPayment_Click.
            btnPayment.Controls.Add(lbl_btnExit);
            lbl_btnExit.Click += this.btnPayment_Click;
            btnPayment.Click += this.btnPayment_Click;
            //--Start:适配小屏幕设备
            if (pHegiht < 768 && pWidth < 1024)
            {
                //疏松结账按钮和总金额
                btnPayment.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
                // This branch needs both a height below 768 and a width below 1024. With Left and
                // Right anchors, the checkout panel follows the pay panel's 100-pixel shrink.
                _Panle_Pay.Width = _Panle_Pay.Width - 100;
            
                // Recentres the label on the narrowed button: a 270-pixel button reduced to 170
                // moves the label from x 85 to x 35.
                lbl_btnExit.Location = new System.Drawing.Point((btnPayment.Width - 100) / 2, 15);
            }
            //--End
        }

        /// <summary>
        /// 结账按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnPayment_Click(object sender, EventArgs e)
        {
            // Null or empty lines block checkout with a message before any other check runs.
            if (this._frmLsTable._lines == null || this._frmLsTable._lines.Count == 0)
            {
                using (Messages msg = new Messages("未选商品不允许结账", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // A false result from the form's MaxLimit stops checkout.
            bool isLimited = this._frmLsTable.MaxLimit();
            if (!isLimited)
                return;

            //判断是否有礼品卡已到期  礼品卡礼卡商品时效性
            var kcbll = new KcBLL();
            // The stock check runs over all current lines. On failure only its first message is
            // shown, with the SecondsEnum.FIVE setting, and checkout stops.
            var mod_check = kcbll.shopsp_no_fkc_xs_check(this._frmLsTable._lines);
            if (!mod_check.Success)
            {
                using (Messages msg = new Messages(mod_check.Message.FirstOrDefault(), true, false, null, null, (int)SecondsEnum.FIVE, true))
                {
                    msg.ShowDialog(this._frmLsTable);
                }
                return;
            }

            //需要营业员开关控制
            int need_yyy = 0;
            // A missing setting or a non-numeric value leaves need_yyy at 0, because TryParse
            // fails and writes 0. Only the value 1 makes a salesperson mandatory. The settings are
            // read again on every click.
            int.TryParse(new Ts_LocalBLL().Get().Where(a => a.bm == "need_yyy").FirstOrDefault()?.value, out need_yyy);
            if (need_yyy == 1 && this._frmLsTable._user == null)
            {
                // needyyy sets _user only through the waiter dialog's callback, so _user is
                // checked again afterwards. Closing the dialog without a choice leaves it null and
                // ends checkout.
                this.needyyy();
                if (this._frmLsTable._user == null)
                {
                    return;
                }
            }
            //--2023.11.10 单品结账控制
            if (ParamController.payment_ui_type == "1")
            {
                // A payment_ui_type of "1" selects the simple dialog. Here only its member
                // callback is subscribed, so the foot labels are not refreshed from this dialog.
                using (FrmPaymentSimple frm = new FrmPaymentSimple(this._frmLsTable._lines, this._frmLsTable._member, this._frmLsTable._user, "", "", true, this._frmLsTable.pay_key, null, null, true, BillController.id, BillController.dh))
                {
                    frm.TransfEvent += (o) => { this.refreshMember(o); };
                    // ShowDialog blocks until the dialog closes. result_fun then reads the saved
                    // head, lines and payments from the dialog before it is disposed.
                    this.result_fun(frm.ShowDialog(this._frmLsTable), frm._head, frm._lines, frm._sks);
                }
            }
            else
            {
                //2023.03.10餐道模式下传递数量到收银界面
                Hashtable otherInfo = null;
                // In scan-order mode a queue number is needed. When it is empty or "无", the form's
                // queue-number editor opens, and a false result cancels checkout. If no btnpaihao
                // control exists, the flow continues with the current value.
                if (BaseBLL._ScanOrder == "1")
                {
                    if (string.IsNullOrEmpty(this._frmLsTable._paihao) || this._frmLsTable._paihao == "无")
                    {
                        var paihao_lbl = this._frmLsTable.Controls.Find("btnpaihao", true).FirstOrDefault();
                        if (paihao_lbl != null)
                        {
                            if (!this._frmLsTable.editpaihao(paihao_lbl)) { return; }
                        }
                    }
                    // flag_type and paihao are passed only in this mode; otherwise the dialog
                    // receives null extra info.
                    otherInfo = new Hashtable() { ["flag_type"] = this._frmLsTable._flag_type, ["paihao"] = this._frmLsTable._paihao };
                }
                using (FrmPayment frm = new FrmPayment(this._frmLsTable._lines, this._frmLsTable._member, this._frmLsTable._user, "", "", true, this._frmLsTable.pay_key, null, null, true, BillController.id, BillController.dh, otherInfo))
                {
                    frm.TransfEvent += new FrmPayment.TransfDelegate(this.refreshMember);
                    frm.TransfEventYsJe += new FrmPayment.TransfDelegateYsJe(this.refreshYsJe);
                    this.result_fun(frm.ShowDialog(this._frmLsTable), frm._head, frm._lines, frm._sks);
                    // Both handlers are detached after result_fun has processed the dialog's
                    // outcome.
                    frm.TransfEvent -= new FrmPayment.TransfDelegate(this.refreshMember);
                    frm.TransfEventYsJe -= new FrmPayment.TransfDelegateYsJe(this.refreshYsJe);
                }
            }
        }

        /// <summary>
        /// 扫码结账
        /// </summary>
        /// <param name="rqcode"></param>
        public void btnScanPay_Click(string rqcode = "")
        {
            // CheckJZ also rejects a zero or negative total, a check that btnPayment_Click does
            // not apply.
            if (!this.CheckJZ())
            {
                return;
            }
            //判断当前单据是否有使用次卡消费
            if (this._frmLsTable._lines.Where(a => a.id_timecard != "").Count() > 0)
            {
                // Lines with a non-empty id_timecard cannot be paid by scan; the message sends the
                // cashier to the checkout button.
                using (Messages msg = new Messages("使用次卡消费,请点击结账按钮进行结算", true, false, null, null, (int)SecondsEnum.FIVE, true))
                {
                    msg.ShowDialog();
                }
                return;
            }

            //判断是否有礼品卡已到期
            var kcbll = new KcBLL();
            // The same stock check and salesperson gate as in btnPayment_Click follow, in the same
            // order.
            var mod_check = kcbll.shopsp_no_fkc_xs_check(this._frmLsTable._lines);
            if (!mod_check.Success)
            {
                using (Messages msg = new Messages(mod_check.Message.FirstOrDefault(), true, false, null, null, (int)SecondsEnum.FIVE, true))
                {
                    msg.ShowDialog(this._frmLsTable);
                }
                return;
            }

            //需要营业员开关控制
            int need_yyy = 0;
            int.TryParse(new Ts_LocalBLL().Get().Where(a => a.bm == "need_yyy").FirstOrDefault()?.value, out need_yyy);
            if (need_yyy == 1 && this._frmLsTable._user == null)
            {
                this.needyyy();
                if (this._frmLsTable._user == null)
                {
                    return;
                }
            }

            //2023.03.10餐道模式下传递数量到收银界面
            var otherInfo = new Hashtable();
            // Unlike btnPayment_Click, the extra info starts as an empty table, so the scan dialog
            // never receives null here.
            if (BaseBLL._ScanOrder == "1")
            {
                if (string.IsNullOrEmpty(this._frmLsTable._paihao) || this._frmLsTable._paihao == "无")
                {
                    //让他弹出来选择排号
                    var paihao_lbl = this._frmLsTable.Controls.Find("btnpaihao", true).FirstOrDefault();
                    if (paihao_lbl != null)
                    {
                        if (!this._frmLsTable.editpaihao(paihao_lbl)) { return; }
                    }
                }

                otherInfo = new Hashtable() { ["flag_type"] = this._frmLsTable._flag_type, ["paihao"] = this._frmLsTable._paihao };
            }

            //2.扫码支付
            using (FrmPaymentScan frm = new FrmPaymentScan(this._frmLsTable._lines, this._frmLsTable._member, null, this._frmLsTable._user, "", rqcode, BillController.id, BillController.dh, otherInfo))
            {
                frm.TransfEventYsJe += new FrmPaymentScan.TransfDelegateYsJe(this.refreshYsJe);
                // On OK the form is refreshed and receives the saved head, lines and payments, as
                // in result_fun. Every other result, Abort included, takes the reset path below.
                if (frm.ShowDialog(this._frmLsTable) == System.Windows.Forms.DialogResult.OK)
                {
                    this._frmLsTable.UpdateInfo();
                    this._frmLsTable.BeforeOrder(frm._head, frm._lines, frm._sks);
                }
                else
                {
                    //发卡发的礼品卡 重置
                    var lines_fkc_cls = this._frmLsTable._lines.Where(a => a.id_billcx != "" || a.id_billcx_zsz != "").ToList();
                    // The selected lines carry either promotion id. Clearing all promotion names,
                    // groups, quantities and flags returns them to an unpromoted state before the
                    // grid is redrawn.
                    if (lines_fkc_cls.Count > 0)
                    {
                        foreach (var t in lines_fkc_cls)
                        {
                            t.id_billcx = "";
                            t.id_billcx_zsz = "";
                            t.sl_cx = 0;
                            t.rulename_cx = "";
                            t.rulename_cx_zsz = "";
                            t.cx_examine = "";
                            t.cx_style_name = "";
                            t.cx_zh_group = "";
                            t.preferential = "";
                            t.style = "";
                            t.sl_cx_zsz = 0;
                            t.exec_zs_cx = false;
                        }
                    }
                    // The grid is refilled on every non-OK result, even when no line was reset.
                    this._frmLsTable.buildLine.Fill(this._frmLsTable._lines, null, true);
                }
                frm.TransfEventYsJe -= new FrmPaymentScan.TransfDelegateYsJe(this.refreshYsJe);
            }
        }

        #region 交互
        /// <summary>
        /// 绑定刷新会员
        /// </summary>
        private void BindMember()
        {
            // Any exception during binding or repricing is caught and ignored. The label and grid
            // then stay as far as they had been updated.
            try
            {
                // The header area is searched recursively. The label's Tag holds the member object
                // and its Text shows the name.
                var labelmeber = this._frmLsTable.panel_head_area.Controls.Find("btnMember", true).FirstOrDefault();
                //2.显示会员信息
                if (labelmeber is Label)
                {
                    labelmeber.Tag = this._frmLsTable._member;
                    // Names longer than 7 characters show their first 5 characters plus "...", so
                    // an 8-character name shows 5 characters. With no member, the localized "选择会员"
                    // text is shown.
                    labelmeber.Text = this._frmLsTable._member == null ? LangUtil.GetLanguageText("选择会员") : this._frmLsTable._member?.baseinfo?.name.Length > 7 ? this._frmLsTable._member?.baseinfo?.name.Substring(0, 5) + "..." : this._frmLsTable._member?.baseinfo?.name;
                }
                //5.重新计算价格
                var pf = new PriceFactory();
                var fp = this._frmLsTable.panel_head_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                var lines = this._frmLsTable._lines;
                // Prices are recalculated for the current member through the ref list. The result
                // is written back to the form before the grid is refilled.
                pf.Create().Execute(this._frmLsTable._member, ref lines, false);
                //加载到table界面上
                this._frmLsTable._lines = lines;
                this._frmLsTable.buildLine.Fill(this._frmLsTable._lines, null, true);
            }
            catch (Exception)
            {
            }
        }

        #region 授权
        /// <summary>
        /// 授权营业员
        /// </summary>
        private void needyyy()
        {
            // Nothing happens when the form has no btnyyy label, and _user then stays as it was.
            var b = this._frmLsTable.Controls.Find("btnyyy", true).FirstOrDefault();
            if (b is Label lblyyy)
            {
                using (FrmWaiter frm = new FrmWaiter(this._frmLsTable._user))
                {
                    // The callback runs while the waiter dialog is open and updates both the label
                    // and the form's _user. A null user resets the label to "无". Names longer than
                    // 7 characters are cut to 5 plus "...".
                    frm.TransfEvent += delegate (Tb_User user)
                    {
                        //1.显示当前营业员
                        if (user != null)
                        {
                            lblyyy.Text = (user.name.Length > 7 ? user.name.Substring(0, 5) + "..." : user.name);
                            lblyyy.Tag = user;
                            this._frmLsTable._user = user;
                        }
                        else
                        {
                            lblyyy.Text = ("无");
                            lblyyy.Tag = null;
                            this._frmLsTable._user = null;
                        }
                    };
                    frm.ShowDialog(this._frmLsTable);
                }
            }
        }
        #endregion

        /// <summary>
        /// 5.23 收银前校验
        /// </summary>
        private bool CheckJZ()
        {
            //1.收银前校验
            if (this._frmLsTable._lines == null || this._frmLsTable._lines.Count == 0)
            {
                using (Messages msg = new Messages("未选商品不能结账", false))
                {
                    msg.ShowDialog();
                }
                return false;
            }
            // Amounts due are summed over all lines. A total of 0 or below rejects scan payment
            // with a prompt to take cash.
            if (this._frmLsTable._lines.Sum(t => t.je_ys) <= 0)
            {
                using (Messages msg = new Messages("请使用现金收款", false))
                {
                    msg.ShowDialog();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重新计算会员价格 5.22校验密码
        /// </summary>
        /// <param name="o"></param>
        private void refreshMember(Member o)
        {
            try
            {
                //重新计算会员价
                new RefreshFormula().refreshMember(o, this._frmLsTable._member, this._frmLsTable._lines);
                // RefreshFormula receives both the new and the previous member, so _member is
                // replaced only after that call. BindMember then reprices the lines with the new
                // member.
                this._frmLsTable._member = o;
                this.BindMember();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 合计金额
        /// </summary>
        /// <param name="je_ys"></param>
        private void refreshYsJe(decimal je_ys)
        {
            try
            {
                // Labels are looked up by name in the static foot panel; a missing label is
                // skipped.
                var lbl_HJ = _Panle_Lines_Foot.Controls.Find("lbl_HJ", true).FirstOrDefault();
                var lbl_YH = _Panle_Lines_Foot.Controls.Find("lbl_YH", true).FirstOrDefault();

                if (lbl_HJ != null)
                {
                    // The amount due reported by the dialog is shown with default decimal
                    // formatting.
                    lbl_HJ.Text = string.Format("{0}", je_ys);
                }
                if (lbl_YH != null)
                {
                    //判断是否启用会员价不优惠————手动改价不参与重算
                    decimal line_yhje = 0;
                    // With handupdateprice_nozdyh set to "1", the discount is the stored line
                    // discount plus rounding: je_yh 2 and je_moling_zd 0.5 show 2.5. Otherwise it
                    // is list price times quantity, minus amount due, plus rounding: 10 × 2 - 18 +
                    // 0.5 = 2.5.
                    if (new Ts_LocalBLL().GetItem("handupdateprice_nozdyh")?.value == "1")
                        line_yhje = this._frmLsTable._lines.Sum(t => t.je_yh + t.je_moling_zd);
                    else
                        line_yhje = this._frmLsTable._lines.Sum(t => t.dj_ls * t.sl - t.je_ys + t.je_moling_zd);
                    lbl_YH.Text = string.Format("{0}", line_yhje);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 处理支付成功后的界面刷新
        /// </summary>
        /// <param name="result">返回值</param>
        /// <param name="head">已保存的单据头</param>
        /// <param name="lines">已保存的明细</param>
        /// <param name="sks">已保存的收款</param>
        private void result_fun(DialogResult result, Td_Pos_1 head, List<Line> lines, List<Td_Pos_Sk> sks)
        {
            // OK means the sale was saved: the form is refreshed and receives the head, lines and
            // payments.
            if (result == DialogResult.OK)
            {
                this._frmLsTable.UpdateInfo();
                this._frmLsTable.BeforeOrder(head, lines, sks);
            }
            else if (result == DialogResult.Abort)
            {
                // Abort only refreshes the form, and the lines keep their promotion data.
                this._frmLsTable.UpdateInfo();
                return;
            }
            else
            {
                //发卡发的礼品卡 重置
                var lines_fkc_cls = this._frmLsTable._lines.Where(a => a.id_billcx != "" || a.id_billcx_zsz != "").ToList();
                // Any other result, such as Cancel, clears promotion fields on lines with a
                // promotion id and refills the grid, the same reset as in scan payment.
                if (lines_fkc_cls.Count > 0)
                {
                    foreach (var t in lines_fkc_cls)
                    {
                        t.id_billcx = "";
                        t.id_billcx_zsz = "";
                        t.sl_cx = 0;
                        t.rulename_cx = "";
                        t.rulename_cx_zsz = "";
                        t.cx_examine = "";
                        t.cx_style_name = "";
                        t.cx_zh_group = "";
                        t.preferential = "";
                        t.style = "";
                        t.sl_cx_zsz = 0;
                        t.exec_zs_cx = false;
                    }
                }
                this._frmLsTable.buildLine.Fill(this._frmLsTable._lines, null, true);
            }
        }
        #endregion
    }
}
