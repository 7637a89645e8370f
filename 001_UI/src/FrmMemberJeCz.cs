/*
 * Runs a member top-up. Load checks practice mode and the top-up permission, shows either the
 * member's details or a search box, and loads active recharge rules as clickable tiles. Entering
 * an amount queries the bonus for that sum. Confirming validates the amounts, fixes a bill number
 * and opens the payment dialog, whose TransfEventSks callback hands the collected payments to
 * Execute. Execute stores an exception entry and a snapshot before calling the top-up service; on
 * success it writes the flow record, removes both, prints the receipt, may open the cash box and
 * shows any gift dialog.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员充值：选充值规则或输入金额，查询赠送金额，收款后提交充值并打印充值小票；
    /// 未带入会员时先查询会员，TransfEvent(true) 表示要新增会员
    /// </summary>
    public partial class FrmMemberJeCz : FormBase
    {
        public delegate void TransfDelegate(bool flag);
        /// <summary>
        /// Raised with true only by the add-member button; whatever follows is up to the
        /// subscriber.
        /// </summary>
        public event TransfDelegate TransfEvent;

        private Member _member;
        private MemberBLL memberBLL = new MemberBLL();
        private Ts_ExceptionBLL _ts_Exception = new Ts_ExceptionBLL();
        private tz_hy_cz_ck_infoBLL _tz_Hy_Cz_InfoBLL = new tz_hy_cz_ck_infoBLL();
        /// <summary>
        /// Payment types loaded on Load; Execute looks up each payment's flag_type here and uses 0
        /// when no id matches.
        /// </summary>
        private List<Tb_Pay> _list;
        /// <summary>
        /// Gift items from the latest bonus query. Each QueryGiven resets this to null first, and
        /// Execute falls back to it only when the top-up reply has no gift list.
        /// </summary>
        private List<Czrule_zsspItem> _czrule_zssp = null;
        /// <summary>
        /// Set from the edit-bonus permission. It decides whether txtJeZs is editable and is sent
        /// to the service as flag_alloweditzsje 1 or 0.
        /// </summary>
        private bool _alloweditzsje = false;
        /// <summary>
        /// Built in btnConfirm_Click and reused by Execute for the request, exception entry, flow
        /// record and receipt; each new confirm overwrites it.
        /// </summary>
        private string dh = string.Empty;

        public FrmMemberJeCz(Member member, Image hypic)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _member = member;
            // A null image keeps the designer's default header picture.
            if (hypic != null)
            {
                picHy.Image = hypic;
            }
            // Shows the currency symbol in front of the amount box.
            label1.Text = ParamController._money_symbol;
        }

        private void FrmMemberJeCz_Load(object sender, EventArgs e)
        {
            // Practice mode closes the form before any permission check or data load.
            if (ParamController.test_model)
            {
                using (Messages frm = new Messages("练习模式,不能使用此功能", true)) { frm.ShowDialog(this); }
                this.Close();
                return;
            }
            BaseResult br = new GrantBLL().IsGrant(BmFunction.会员充值);
            // Without the permission, the form stays open only if FrmGrant returns OK; any other
            // result closes it.
            if (!br.Success)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.会员充值))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        this.Close();
                        return;
                    }
                }
            }
            // 有“允许修改充值赠送金额”权限时赠送金额可改
            _alloweditzsje = new GrantBLL().IsGrant(BmFunction.允许修改充值赠送金额).Success;
            txtJeZs.ReadOnly = !_alloweditzsje;
            _list = new Tb_PayBLL().Get();
            BindMember();
            // Rules load in the background, so the form is usable before they arrive. A failed or
            // empty reply leaves the rule area blank.
            this.DoWorkAsync(r =>
            {
                r = memberBLL.GetRechargeRule();
                return r;
            }, r =>
            {
                if (r.Success && r.Data != null)
                {
                    // A null deserialization becomes an empty list. Only rules with flag_stop and
                    // flag_delete both 0 are shown, ordered by je_cz ascending.
                    var rules = Utility.JsonConvert.DeserializeObject<List<MemberRule>>(r.Data.ToString()) ?? new List<MemberRule>();
                    BindRules(rules.Where(t => t.flag_stop == 0 && t.flag_delete == 0).OrderBy(t => t.je_cz).ToList());
                }
            }, false);
        }

        /// <summary>
        /// 显示会员信息；没有会员时显示查询框
        /// </summary>
        private void BindMember()
        {
            // The search box and add button show only without a member and the detail panel only
            // with one, so calling this after a search swaps the two views.
            xPanelSearch.Visible = _member == null;
            lblAddMember.Visible = _member == null;
            panelMember.Visible = _member != null;
            if (_member == null)
            {
                txtSearch.Focus();
                return;
            }
            lblName.Text = _member.baseinfo?.name;
            lblPhone.Text = string.Format("{0}  {1}", _member.baseinfo?.phone, _member.baseinfo?.membercard);
            // The balance is the same je_qm plus je_qm_zs sum, with missing parts taken as 0.
            decimal ye = Convert.ToDecimal((_member.je?.je_qm ?? 0) + (_member.je?.je_qm_zs ?? 0));
            lblYe.Text = string.Format("{0}{1}", "余额:".Tolang(), ye.Digit(_je_digit));
            txtJe.Focus();
        }

        private void BindRules(List<MemberRule> rules)
        {
            // Clearing first stops a repeated call from adding duplicate tiles.
            flowRule.Controls.Clear();
            foreach (MemberRule rule in rules)
            {
                // Each tile keeps its rule in Tag for Rule_Click, and its text shows the top-up
                // and the bonus on two lines.
                XLabel label = new XLabel()
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(215, 215, 215),
                    _ForeColor = Color.FromArgb(51, 51, 51),
                    _Radius = 8,
                    Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Margin = new Padding(0, 0, 12, 12),
                    Size = new Size(150, 64),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = string.Format("{0}{1}\r\n{2}{3}", "充".Tolang(), rule.je_cz.Digit(_je_digit), "送".Tolang(), rule.je_cz_zs.Digit(_je_digit)),
                    Tag = rule
                };
                label.Click += Rule_Click;
                flowRule.Controls.Add(label);
            }
        }

        private void Rule_Click(object sender, EventArgs e)
        {
            // Highlights only the clicked tile and resets every other tile to the default colours.
            foreach (XLabel item in flowRule.Controls.OfType<XLabel>())
            {
                item._BorderColor = item == sender ? Color.FromArgb(30, 180, 152) : Color.FromArgb(215, 215, 215);
                item._ForeColor = item == sender ? Color.FromArgb(30, 180, 152) : Color.FromArgb(51, 51, 51);
            }
            MemberRule rule = (sender as XLabel)?.Tag as MemberRule;
            if (rule == null) return;
            // Filling the amount and querying at once means a rule click yields the bonus without
            // leaving the amount box.
            txtJe.Text = rule.je_cz.Digit(_je_digit).ToString();
            QueryGiven();
        }

        /// <summary>
        /// 按充值金额查询赠送金额和赠品
        /// </summary>
        private void QueryGiven()
        {
            // Clearing first stops an earlier rule's gifts from carrying over to a changed amount.
            _czrule_zssp = null;
            // No member, non-numeric text, or an amount of zero or less sets the bonus to 0
            // without calling the service.
            if (_member == null || !decimal.TryParse(txtJe.Text, out decimal je) || je <= 0)
            {
                txtJeZs.Text = "0";
                return;
            }
            // The id and amount are captured here so the background call uses the values current
            // at query time.
            string id_hy = _member.baseinfo.id;
            this.DoWorkAsync(br =>
            {
                br = memberBLL.GivenQuery(new Hashtable { { "id_hy", id_hy }, { "je", je } });
                return br;
            }, br =>
            {
                if (br.Success && br.Data != null)
                {
                    var given = Utility.JsonConvert.DeserializeObject<MemberGiven>(br.Data.ToString());
                    // A missing add_je_zs shows 0. A successful reply overwrites the bonus box
                    // even if the user edited it.
                    txtJeZs.Text = (given?.add_je_zs ?? 0).Digit(_je_digit).ToString();
                    _czrule_zssp = given?.czrule_zssp;
                }
                else
                {
                    txtJeZs.Text = "0";
                }
            }, false);
        }

        private void txtJe_Leave(object sender, EventArgs e)
        {
            QueryGiven();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Only Enter starts a search, and suppressing the key press keeps the Enter out of the
            // text box.
            e.SuppressKeyPress = true;
            string keyword = txtSearch.Text.Trim();
            if (keyword == "") return;
            this.DoWorkAsync(br =>
            {
                br = memberBLL.Search(keyword);
                return br;
            }, br =>
            {
                // Search may return a single Member or a list of Baseinfo. A list opens
                // FrmMemberSelect and a single member is used directly. A failure or no result
                // shows the service message or a default.
                Member member = br.Data as Member;
                if (br.Success && br.Data is List<Baseinfo> mems)
                {
                    using (FrmMemberSelect f = new FrmMemberSelect(mems, keyword))
                    {
                        if (f.ShowDialog(this) == DialogResult.OK)
                        {
                            member = f.member;
                        }
                    }
                }
                else if (!br.Success || member == null)
                {
                    using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "未查询到会员信息", true)) { frm.ShowDialog(this); }
                    return;
                }
                // Cancelling the selection leaves member null and stops here.
                if (member == null) return;
                // The member must pass CheckMember before it replaces _member and the view
                // switches.
                BaseResult check = memberBLL.CheckMember(member.baseinfo);
                if (!check.Success)
                {
                    using (Messages frm = new Messages(check.Message.FirstOrDefault(), true)) { frm.ShowDialog(this); }
                    return;
                }
                _member = member;
                BindMember();
            });
        }

        private void lblAddMember_Click(object sender, EventArgs e)
        {
            TransfEvent?.Invoke(true);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            // Enter in the amount box runs the bonus query and is consumed; Enter elsewhere goes
            // to base handling.
            if (keyData == Keys.Enter && txtJe.Focused)
            {
                QueryGiven();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (_member == null || _member.baseinfo == null)
            {
                using (Messages frm = new Messages("请选择会员", true)) { frm.ShowDialog(this); }
                return;
            }
            if (!decimal.TryParse(txtJe.Text, out decimal je) || je <= 0)
            {
                using (Messages frm = new Messages("请输入正确的充值金额", true)) { frm.ShowDialog(this); }
                return;
            }
            // A bonus text that fails to parse counts as 0.
            decimal.TryParse(txtJeZs.Text, out decimal je_zs);
            if (je_zs < 0)
            {
                using (Messages frm = new Messages("赠送金额不能小于0", true)) { frm.ShowDialog(this); }
                return;
            }
            // A missing or unparseable sz_max gives 0, which turns the limit off. With sz_max
            // 5000, an amount of 6000 is rejected.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal szmax);
            if (szmax > 0 && je > szmax)
            {
                using (Messages frm = new Messages("超过系统最大值" + string.Format("{0:N}", szmax), true)) { frm.ShowDialog(this); }
                return;
            }
            // Digit is applied after validation, so the payment and the request both use the
            // adjusted amounts.
            je = je.Digit(_je_digit);
            je_zs = je_zs.Digit(_je_digit);
            // 单号在收款前确定，充值请求、异常记录和小票都用这个单号
            dh = new Td_Pos_1BLL().BuildBillNumber;
            using (FrmPaymentNew frm = new FrmPaymentNew(new Td_Pos_1()
            {
                je_ys = je,
                dh = dh,
                id = Guid.NewGuid().ToString(),
                id_hy = _member.baseinfo.id,
                bm_djlx = "HY020"
            }, _member, null, je, false, true, false))
            {
                // Execute runs only when the payment dialog raises TransfEventSks; closing the
                // dialog without raising it leaves Execute unrun.
                frm.TransfEventSks += (List<Td_Pos_Sk> sks, string pay_pwd_czk, bool hy_isallow_freepay, int count) =>
                {
                    Execute(je, je_zs, sks);
                };
                frm.ShowDialog(this);
            }
        }

        private void Execute(decimal je, decimal je_zs, List<Td_Pos_Sk> sks)
        {
            Ts_Exception ts_Exception = null;
            // A payment without its own dh_pay takes the bill number, and flag_type comes from
            // _list, defaulting to 0.
            List<pay_info> pay_Infos = sks.Select(item => new pay_info()
            {
                dh_pay = string.IsNullOrEmpty(item.dh_pay) ? dh : item.dh_pay,
                id_pay = item.id_pay,
                flag_type = _list.FirstOrDefault(a => a.id == item.id_pay)?.flag_type ?? 0,
                je = item.je
            }).ToList();
            // The balance before the top-up is taken now, before any call, for use on the receipt.
            decimal je_pre = Convert.ToDecimal((_member.je?.je_qm ?? 0) + (_member.je?.je_qm_zs ?? 0));
            // Only the first payment's id goes in id_pay, while the full payment list goes as
            // skList JSON.
            Hashtable ht = new Hashtable
            {
                { "id_hy", _member.baseinfo.id },
                { "je", je },
                { "je_zs", je_zs },
                { "id_pay", pay_Infos.FirstOrDefault()?.id_pay },
                { "flag_alloweditzsje", _alloweditzsje ? 1 : 0 },
                { "dh", dh },
                { "id_jbr", null },
                { "skList", Utility.JsonConvert.SerializeObject(pay_Infos, "") }
            };
            this.DoWorkAsync(br =>
            {
                // 充值失败时留下异常记录和充值快照，异常单据里可以补单
                ts_Exception = new Ts_Exception()
                {
                    bz = "会员充值异常",
                    dh = dh,
                    dh_trade_no = dh,
                    flag_solved = 0,
                    flag_type = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = Guid.NewGuid().ToString(),
                    rq_create = DateTime.Now
                };
                _ts_Exception.Insert(ts_Exception);
                // The snapshot's id_bill is the exception id, so both records can be removed
                // together by that one id.
                _tz_Hy_Cz_InfoBLL.Add(new tz_hy_cz_ck_info()
                {
                    id = Guid.NewGuid().ToString(),
                    id_bill = ts_Exception.id,
                    hyinfo = Utility.JsonConvert.SerializeObject(_member, ""),
                    payinfo = Utility.JsonConvert.SerializeObject(pay_Infos, ""),
                    je_pay = je,
                    cz_je = je,
                    zs_je = je_zs,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                });
                br = memberBLL.MemberJeCz(ht);
                return br;
            }, br =>
            {
                // On failure, the exception entry and snapshot stay in place.
                if (!br.Success)
                {
                    using (Messages frm = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "充值失败" : br.Message.FirstOrDefault(), true)) { frm.ShowDialog(this); }
                    return;
                }
                Tb_HyCzzs result = br.Data == null ? null : Utility.JsonConvert.DeserializeObject<Tb_HyCzzs>(br.Data.ToString());
                new Tz_Hy_CzflowBLL().Add(new Tz_Hy_Czflow()
                {
                    bz = "POS端充值",
                    flag_pay_type = 1/*充值*/,
                    id_hy = _member.baseinfo.id,
                    id_pay = pay_Infos.FirstOrDefault()?.id_pay,
                    je = je,
                    je_zs = je_zs,
                    dh = dh
                });
                // These are removed only after success and after the flow record is written.
                _ts_Exception.Delete_byid(ts_Exception.id);
                _tz_Hy_Cz_InfoBLL.Delete(ts_Exception.id);
                Log.Info("会员充值 ID:" + _member.baseinfo.id + " 手机" + _member.baseinfo.phone + " 单号" + dh);

                // Missing or unparseable result fields become 0.
                decimal.TryParse(result?.add_je_zs, out decimal add_je_zs);
                decimal.TryParse(result?.je_qm, out decimal je_qm);
                decimal.TryParse(result?.je_qm_zs, out decimal je_qm_zs);
                // Without a service result, the new balance is je_pre + je + je_zs (e.g. 100 + 200
                // + 20 = 320). Otherwise it is the returned je_qm plus je_qm_zs.
                new PrinterBLL().Print_Hycz(new Hashtable
                {
                    { "member", _member },
                    { "dh", dh },
                    { "je_pre", je_pre },
                    { "je_cz", je },
                    { "je_zs", result == null ? je_zs : add_je_zs },
                    { "je_qm", result == null ? je_pre + je + je_zs : je_qm + je_qm_zs },
                    { "sks", sks },
                    { "title", "会员充值单" }
                });
                // The cash box opens only when some payment's type has flag_type 1 or 2.
                if (pay_Infos.Any(a => a.flag_type == 1 || a.flag_type == 2))
                {
                    new Hardware().OpenCashBox(true);
                }
                using (Messages frm = new Messages("充值成功", true)) { frm.ShowDialog(this); }
                // 充值规则带赠品时开赠品单
                var zssp = result?.czrule_zssp ?? _czrule_zssp?.Select(t => new RuleCzZs() { id_sp = t.id_sp, sl = t.sl }).ToList();
                // The service's gift list wins, and the last query's gifts are used only when the
                // result or its list is null.
                if (zssp != null && zssp.Count > 0)
                {
                    using (FrmMemberJeCzZs frm = new FrmMemberJeCzZs(result?.id, zssp, _member, je))
                    {
                        frm.ShowDialog(this);
                    }
                }
                // OK tells a ShowDialog caller that the top-up finished.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }, true, 0, null, true);
        }
    }
}
