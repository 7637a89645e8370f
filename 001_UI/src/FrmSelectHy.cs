/*
 * Member picker. Load defines four fixed columns and runs a first search with whatever txtSearch
 * holds. Each search calls MemberBLL.GetList in the background, maps each Baseinfo to Tb_Hy_Query
 * with a running xh, and binds the list. Confirm, by button or double-click, raises TransfEvent
 * with the current row's item or null, then closes with OK. Exit closes without raising the event.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 选择会员：按卡号、手机号、姓名查询，选中后通过 TransfEvent 传回；不选任何会员时传回 null
    /// </summary>
    public partial class FrmSelectHy : FormBase
    {
        public delegate void TransfDelegate(Tb_Hy_Query hy);
        public event TransfDelegate TransfEvent;

        public FrmSelectHy()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        private void FrmSelectHy_Load(object sender, EventArgs e)
        {
            // With auto-generation on, binding would add a column for every public property of
            // Tb_Hy_Query besides these four.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("会员卡号"), DataPropertyName = "membercard" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("姓名"), DataPropertyName = "name" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("手机号"), DataPropertyName = "phone" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("会员等级"), DataPropertyName = "mc_hyfl" });
            btnSearch_Click(null, null);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter searches only while the search box has focus; elsewhere the key goes to the
            // base handling.
            if (keyData == Keys.Return && txtSearch.Focused)
            {
                btnSearch_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string keyword = txtSearch.Text.Trim();
            this.DoWorkAsync(br =>
            {
                // Success is set unconditionally, and the callback never checks it.
                br.Success = true;
                br.Data = new MemberBLL().GetList(keyword, new StringBuilder());
                return br;
            }, br =>
            {
                // If Data is not a List<Baseinfo>, for example null, an empty list is bound and
                // earlier results are cleared.
                var list = (br.Data as List<Baseinfo>) ?? new List<Baseinfo>();
                // The lambda captures the counter and increments it per item. ToList runs it once,
                // so three results get xh 1, 2 and 3, and each new search restarts at 1.
                int xh = 1;
                dgv.DataSource = list.Select(a =>
                {
                    var hy = a.Mapper<Tb_Hy_Query, Baseinfo>();
                    hy.xh = xh++;
                    return hy;
                }).ToList();
            });
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not confirm.
            if (e.RowIndex >= 0)
            {
                btnConfirm_Click(null, null);
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // With an empty grid CurrentRow is null, so subscribers receive null yet the dialog
            // still closes with OK.
            TransfEvent?.Invoke(dgv.CurrentRow?.DataBoundItem as Tb_Hy_Query);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
