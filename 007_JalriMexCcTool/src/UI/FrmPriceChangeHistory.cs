/*
 * Shows the price change records for one barcode (_id_sp) and marks in blue each price that
 * differs from its old value. The user can restore an old price from the action1 column. The
 * caller sets _id_sp and both BLL properties before load. Each restore calls Tb_ShopspBLL.Update
 * and then BindData again, so the grid and its colours are rebuilt from a fresh query.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.UI;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmPriceChangeHistory : FrmBase
    {
        #region 业务层接口
        public ITd_Price_Change_FlowBLL Td_Price_Change_FlowBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        #endregion

        #region 窗体参数
        public string _id_sp { get; set; }
        #endregion

        #region 构造函数
        public FrmPriceChangeHistory()
        {
            InitializeComponent();
            MoveControl(lblTitle);
            dgv1.dgv.AllowUserToResizeColumns = false;
            dgv1.dgv.AllowUserToOrderColumns = false;
            dgv1.dgv.CellContentClick += Dgv_CellContentClick;
        }
        #endregion

        #region 窗体事件
        private void FrmPriceChangeHistory_Load(object sender, EventArgs e)
        {
            BindData();
        }
        /// <summary>
        /// A new Hashtable is built on every call, with the filter key "barcode" set to _id_sp.
        /// </summary>
        private void BindData()
        {
            Hashtable ht = new Hashtable();
            ht.Clear();
            ht.Add("barcode", _id_sp);
            var list = this.Td_Price_Change_FlowBLL.GetList(ht);
            dgv1.Fill(list, false, null, null, "", false);
            DataGridView dgv = dgv1.dgv;
            // Sorting is turned off for every column after Fill, since Fill creates the columns.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                if (dr.IsNewRow == false)
                {
                    // Convert.ToDecimal turns a null cell into 0. For example, dj_ls_old 12.50 and
                    // dj_ls 13.00 differ, so only the dj_ls cell turns blue. The row must have the
                    // six price columns named here.
                    if (Convert.ToDecimal(dr.Cells["dj_ls_old"].Value) != Convert.ToDecimal(dr.Cells["dj_ls"].Value))
                    {
                        dr.Cells["dj_ls"].Style.ForeColor = System.Drawing.Color.Blue;
                    }
                    if (Convert.ToDecimal(dr.Cells["dj_hy_old"].Value) != Convert.ToDecimal(dr.Cells["dj_hy"].Value))
                    {
                        dr.Cells["dj_hy"].Style.ForeColor = System.Drawing.Color.Blue;
                    }
                    if (Convert.ToDecimal(dr.Cells["dj_cx_old"].Value) != Convert.ToDecimal(dr.Cells["dj_cx"].Value))
                    {
                        dr.Cells["dj_cx"].Style.ForeColor = System.Drawing.Color.Blue;
                    }
                }
            }
        }
        private void Dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dgv1.dgv;
            BindingList<PriceChangeHistory> ds = dgv.DataSource as BindingList<PriceChangeHistory>;
            if (ds == null) return;
            // The check uses CurrentCell instead of the event arguments. Only a click whose
            // current cell is in action1 and on a data row starts a restore.
            if (dgv.CurrentCell != null && dgv.CurrentCell.ColumnIndex == dgv.Columns["action1"].Index && dgv.CurrentCell.RowIndex > -1)
            {
                string id = dgv.Rows[dgv.CurrentCell.RowIndex].Cells["id"].Value?.ToString() ?? "";
                // item is the first bound record whose id equals the row's id text. The id is ""
                // when the cell is null.
                var item = ds.ToList().Where(t => t.id == id).FirstOrDefault();
                using (Messages frm = new Messages("确定恢复原价吗？", false, false))
                {
                    if (frm.ShowDialog(this)!=DialogResult.OK)
                    {
                        // Cancelling clears the current cell and leaves the data unchanged.
                        dgv.CurrentCell = null;
                        return;
                    }
                }
                this.Tb_ShopspBLL.Update(item);
                BindData();
            }
            // The current cell is cleared after every click, whether a restore ran or not.
            dgv.CurrentCell = null;
        }
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key still goes on to the base handler.
            if (keyData == Keys.Escape)
            {
                BtnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
