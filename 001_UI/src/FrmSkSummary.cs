/*
 * Shows the totals of a finished checkout and prints its checkout receipt. The constructor unpacks
 * the Hashtable into fields, and Load fills the labels from them, looking up each payment's name
 * through Tb_PayBLL. Shown focuses the finish button and prints at once when the local "print"
 * setting is "1"; the print button prints again on demand. Print runs PrinterBLL.Print_Jzd through
 * DoWorkAsync and raises TransfShowPrintEvent only on success. Enter, Escape or the finish button
 * close the dialog with OK.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 收款汇总：结账完成后显示本单应收、实收、找零和收款明细，并打印结账单。
    /// 参数 head(Td_Pos_1)、lines(List&lt;Line&gt;)、sks(List&lt;Td_Pos_Sk&gt;)、member(Member)、user(Tb_User, 营业员)、
    /// IsOutMessage(打印失败时是否提示)。小票打印成功后触发 TransfShowPrintEvent
    /// </summary>
    public partial class FrmSkSummary : FormBase
    {
        public delegate void TransfShowPrintDelegate();
        /// <summary>
        /// 已打印结账单
        /// </summary>
        public event TransfShowPrintDelegate TransfShowPrintEvent;

        private Td_Pos_1 _head;
        private List<Line> _lines;
        private List<Td_Pos_Sk> _sks;
        private Member _member;
        private Tb_User _user;
        private bool _isOutMessage;

        public FrmSkSummary(Hashtable ht)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            // A null table is replaced so the lookups below do not throw; every field then ends up
            // null except _sks, and _isOutMessage is false.
            ht = ht ?? new Hashtable();
            _head = ht["head"] as Td_Pos_1;
            _lines = ht["lines"] as List<Line>;
            // _sks falls back to an empty list so the loop in Load never meets null, while _lines
            // may stay null and is passed on to printing as is.
            _sks = ht["sks"] as List<Td_Pos_Sk> ?? new List<Td_Pos_Sk>();
            _member = ht["member"] as Member;
            _user = ht["user"] as Tb_User;
            // A missing key means false. Convert.ToBoolean accepts a bool or a "true"/"false"
            // string; other values throw here.
            _isOutMessage = ht.ContainsKey("IsOutMessage") && Convert.ToBoolean(ht["IsOutMessage"]);
        }

        private void FrmSkSummary_Load(object sender, EventArgs e)
        {
            string symbol = ParamController._money_symbol;
            lblDh.Text = LangUtil.GetLanguageText("单号") + ": " + _head?.dh;
            lblUser.Text = LangUtil.GetLanguageText("营业员") + ": " + _user?.name;
            if (_member?.baseinfo != null)
            {
                lblMember.Text = LangUtil.GetLanguageText("会员") + ": " + _member.baseinfo.name + " " + _member.baseinfo.membercard;
            }
            // With no head, all three amounts show as zero, formatted to _je_digit decimals.
            lblYs.Text = symbol + (_head?.je_ys ?? 0).Digit(_je_digit);
            lblSs.Text = symbol + (_head?.je_ss ?? 0).Digit(_je_digit);
            lblZh.Text = symbol + (_head?.je_zh ?? 0).Digit(_je_digit);
            var pays = new Tb_PayBLL().Get() ?? new List<Tb_Pay>();
            var sb = new StringBuilder();
            foreach (var sk in _sks)
            {
                // When no Tb_Pay has this id, the raw id_pay is shown instead. For example, an
                // unknown id "X" gives the line "X: " followed by the symbol and the amount.
                var mc = pays.FirstOrDefault(a => a.id == sk.id_pay)?.mc ?? sk.id_pay;
                sb.AppendLine(string.Format("{0}: {1}{2}", mc, symbol, sk.je.Digit(_je_digit)));
            }
            lblPays.Text = sb.ToString();
        }

        private void FrmSkSummary_Shown(object sender, EventArgs e)
        {
            // Focus is set before printing, so Enter reaches the finish button even while the
            // print task runs.
            btnConfirm.Focus();
            // 开启收款后打印小票时，结账即打印结账单
            if (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "print")?.value == "1")
            {
                Print();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// 打印结账单
        /// </summary>
        private void Print()
        {
            // Without a head there is no receipt to print; returning here also keeps the _head.dh
            // logging from throwing.
            if (_head == null)
            {
                return;
            }
            // The keys mix styles ("_head" versus "member") and are passed unchanged to Print_Jzd,
            // so rename them only together with it.
            var ht = new Hashtable { { "_head", _head }, { "_lines", _lines }, { "_sks", _sks } };
            if (_member != null)
            {
                ht.Add("member", _member);
            }
            if (ParamController.test_model)
            {
                ht.Add("test_model", "练习模式");
            }
            this.DoWorkAsync(br =>
            {
                Log.Info("收款汇总小票打印 begin " + _head.dh);
                br = new PrinterBLL().Print_Jzd(ht);
                Log.Info("收款汇总小票打印 end " + br.Message.FirstOrDefault());
                return br;
            }, br =>
            {
                // A failed print only shows a dialog when IsOutMessage was set; otherwise the only
                // trace is the log line.
                if (br.Success)
                {
                    TransfShowPrintEvent?.Invoke();
                }
                else if (_isOutMessage)
                {
                    using (var m = new Messages(br.Message.FirstOrDefault() ?? "打印失败", true))
                    {
                        m.ShowDialog(this);
                    }
                }
            });
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Escape both finish the dialog, and returning true stops further handling
            // of the key.
            if (keyData == Keys.Return || keyData == Keys.Escape)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
