/*
 * Collects the amounts handed over at shift change, one grid row per payment method, and returns
 * them to the caller. Load sums the shift records in _lsjb.jb_2 by payment id into each row's
 * je_ys and copies that into the editable je. Grid edits write straight into _lines, and each
 * finished cell edit refreshes the total. Confirm commits the open edit and rejects negatives,
 * then raises TransfEvent with the cash-only total, all rows as jk items and the trimmed remark,
 * and closes with OK.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 交班缴款：按支付方式录入实缴金额（默认为本班应缴），确认后通过 TransfEvent 传回现金缴款、缴款明细和备注
    /// </summary>
    public partial class FrmJK : FormBase
    {
        /// <summary>
        /// je is the sum of the flag_type 1 rows only; list_jk holds every row, cash included.
        /// </summary>
        public delegate void TransfDelegate(decimal je, List<jk> list_jk, string bz);
        public event TransfDelegate TransfEvent;

        private Lsjb_Query _lsjb;
        private List<Tb_Pay> _pays;
        /// <summary>
        /// This list is the grid's DataSource, so values typed into the 实缴金额 column land here, and
        /// confirm reads them back from here.
        /// </summary>
        private List<JkLine> _lines = new List<JkLine>();

        /// <summary>
        /// 缴款行
        /// </summary>
        private class JkLine
        {
            public string id_pay { get; set; }
            public string pay_name { get; set; }
            public int flag_type { get; set; }
            public decimal je_ys { get; set; }
            public decimal je { get; set; }
        }

        public FrmJK(Lsjb_Query lsjb, List<Tb_Pay> list)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _lsjb = lsjb;
            _pays = list ?? new List<Tb_Pay>();
        }

        private void FrmJK_Load(object sender, EventArgs e)
        {
            // A null shift or jb_2 list makes every je_ys 0, so only flag_type 1 rows are listed,
            // each with 0.
            var jb_2 = _lsjb?.jb_2 ?? new List<Td_Ls_Jb_2>();
            // 现金总要缴款；其他支付方式本班有收款时列出
            foreach (Tb_Pay pay in _pays.OrderBy(a => a.sort_id))
            {
                decimal je_ys = jb_2.Where(a => a.id_pay == pay.id).Sum(a => a.je);
                // Example: pay A (flag_type 2) has records 30 and 20, so je_ys is 50 and A is
                // listed; pay B (flag_type 2) has none, so it is skipped; a flag_type 1 pay with
                // none is still listed with 0.
                if (pay.flag_type != 1 && je_ys == 0) continue;
                _lines.Add(new JkLine() { id_pay = pay.id, pay_name = pay.mc, flag_type = pay.flag_type, je_ys = je_ys.Digit(_je_digit), je = je_ys.Digit(_je_digit) });
            }
            // Only the three columns below are shown, bound by DataPropertyName to JkLine
            // properties, and only je is editable.
            dgvPays.AutoGenerateColumns = false;
            dgvPays.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "pay_name", HeaderText = "支付方式", ReadOnly = true, Width = 180 });
            dgvPays.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "je_ys", HeaderText = "应缴金额", ReadOnly = true, Width = 160 });
            dgvPays.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "je", HeaderText = "实缴金额", Width = 160 });
            // The empty handler keeps the grid from showing its default error dialog when a typed
            // value cannot convert to decimal.
            dgvPays.DataError += delegate (object _o, DataGridViewDataErrorEventArgs _e) { };
            dgvPays.CellEndEdit += (_o, _e) => ShowTotal();
            dgvPays.DataSource = _lines;
            ShowTotal();
        }

        private void ShowTotal()
        {
            lblTotal.Text = string.Format("{0}：{1}", "实缴合计".Tolang(), _lines.Sum(a => a.je).Digit(_je_digit));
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
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode so its value reaches _lines before the checks and
            // sums below.
            dgvPays.EndEdit();
            // Zero is allowed; any negative row shows a message and leaves the form open.
            if (_lines.Any(a => a.je < 0))
            {
                using (Messages frm = new Messages("缴款金额不能小于0", true)) { frm.ShowDialog(this); }
                return;
            }
            string bz = txt_bz.Text.Trim();
            List<jk> list_jk = _lines.Select(a => new jk() { pay_name = a.pay_name, id_pay = a.id_pay, je = a.je.Digit(_je_digit), id_zh = "", bz = "" }).ToList();
            // Example: cash (flag_type 1) 100 and another method 50 gives xj_je 100, while list_jk
            // carries both rows.
            decimal xj_je = _lines.Where(a => a.flag_type == 1).Sum(a => a.je).Digit(_je_digit);
            // Subscribers run before DialogResult is set, while the form is still open.
            TransfEvent?.Invoke(xj_je, list_jk, bz);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
