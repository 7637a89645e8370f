/*
 * Lets the user pick a stocktaking batch from the back office. Load adds four fixed columns and
 * calls KcBLL.QueryPdBatch in the background. It then deserializes the result's text into a list,
 * binds it, and highlights the row whose id matches the plan passed in. Confirm stores the
 * selected plan in the public field and closes with OK. An empty selection shows a message and
 * keeps the dialog open. Exit leaves the field as passed, so callers read it after ShowDialog.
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
    /// 选择盘点计划：从后台取门店的盘点批次，选中的计划放在 _tb_Gys_Query
    /// </summary>
    public partial class FrmSelectPDList : FormBase
    {
        /// <summary>
        /// 选中的盘点计划
        /// </summary>
        public QueryPdBatchResult _tb_Gys_Query;

        public FrmSelectPDList(QueryPdBatchResult cache)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            // The field starts as the caller's cache, so a cancel returns that same reference
            // unchanged.
            _tb_Gys_Query = cache;
        }

        private void FrmSelectPDList_Load(object sender, EventArgs e)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("单号"), DataPropertyName = "dh" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("日期"), DataPropertyName = "rq" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("仓库"), DataPropertyName = "ck_name" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("备注"), DataPropertyName = "bz" });
            this.DoWorkAsync(br =>
            {
                br = new KcBLL().QueryPdBatch();
                return br;
            }, br =>
            {
                // On failure the first message, or a fallback text, is shown in a modal box and
                // the grid stays empty.
                if (!br.Success)
                {
                    using (var m = new Messages(br.Message.FirstOrDefault() ?? "获取盘点计划失败", false))
                        m.ShowDialog(this);
                    return;
                }
                // Null Data yields an empty list. Otherwise Data's text form is deserialized into
                // plan records.
                var list = br.Data == null ? new List<QueryPdBatchResult>() : br.Data.ToString().DeserializeObject<List<QueryPdBatchResult>>();
                dgv.DataSource = list;
                // FindIndex returns the first plan with the same id, or -1 when none matches.
                var index = list.FindIndex(a => a.id == _tb_Gys_Query?.id);
                if (index >= 0)
                {
                    dgv.Rows[index].Selected = true;
                }
            });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnConfirm_Click(null, null);
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var item = dgv.CurrentRow?.DataBoundItem as QueryPdBatchResult;
            // Reached when the grid has no current row, for example an empty result; the dialog
            // stays open for another choice.
            if (item == null)
            {
                using (var m = new Messages("请选择盘点计划", false))
                    m.ShowDialog(this);
                return;
            }
            // The only place the chosen plan replaces the field passed in.
            _tb_Gys_Query = item;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
