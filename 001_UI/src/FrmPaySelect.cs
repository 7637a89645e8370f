/*
 * Lists every payment method in a grid with a checkbox column and returns the ticked ones to
 * whoever subscribes to TransfEvent. The constructor turns a comma-separated id string into _ids.
 * Load fetches the methods into _pays and adds one row per method, in the same order, ticking the
 * rows whose id is in _ids. A cell click toggles the row's box. Confirm maps each ticked row back
 * to _pays by its index.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 选择支付方式（多选）：传入已选的支付方式 id（逗号分隔），确认后通过 TransfEvent 传回所选支付方式
    /// </summary>
    public partial class FrmPaySelect : FormBase
    {
        public delegate void TransfDelegate(List<Tb_Pay> select_pays);
        public event TransfDelegate TransfEvent;

        private List<string> _ids;
        private List<Tb_Pay> _pays = new List<Tb_Pay>();

        public FrmPaySelect(string ids)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            // A null argument becomes an empty list, and empty pieces are dropped, so "a,,b,"
            // yields a and b; with no ids, nothing starts ticked.
            _ids = (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private void FrmPaySelect_Load(object sender, EventArgs e)
        {
            _pays = new Tb_PayBLL().Get();
            dgv.ReadOnly = false;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Add(new DataGridViewCheckBoxColumn() { HeaderText = LangUtil.GetLanguageText("选择"), FillWeight = 30 });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("支付方式"), ReadOnly = true });
            foreach (var pay in _pays)
            {
                // Row i stands for _pays[i]; btnConfirm_Click depends on this, so rows must not be
                // sorted, removed or inserted.
                dgv.Rows.Add(_ids.Contains(pay.id), pay.mc);
            }
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var cell = dgv.Rows[e.RowIndex].Cells[0];
                // A click in any column of the row toggles its box; null or false becomes true,
                // and true becomes false.
                cell.Value = !(cell.Value is bool b && b);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var select = new List<Tb_Pay>();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells[0].Value is bool b && b)
                {
                    // Index i is valid in _pays only because Load added exactly one row per entry,
                    // in order.
                    select.Add(_pays[i]);
                }
            }
            TransfEvent?.Invoke(select);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
