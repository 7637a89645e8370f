/*
 * Supplier picker: on load and on the search box button, LoadData fills the grid. Choosing a row
 * raises SelectChanged with the bound Tb_SPGYSBody before closing. LoadData waits half a second on
 * a worker thread and returns a successful result holding an empty Tb_SPGYSBody list, so the grid
 * receives no rows.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmSPGYS_Find : FrmBase
    {
        public FrmSPGYS_Find()
        {
            InitializeComponent();
            // The grid's SelectRow event drives selection; Dgv_SelectRow ignores anything that is
            // not a row bound to a Tb_SPGYSBody.
            this.Dgv.SelectRow += Dgv_SelectRow;
        }

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        private void FrmSPGYS_Add_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private async void LoadData()
        {
            var text = textBoxEx1.Value;
            var mask = new MaskPanel(this, 30);
            var result = await Task.Run(async () =>
            {
                await Task.Delay(500);
                return new BaseResult
                {
                    Success = true,
                    Data = new List<Tb_SPGYSBody>()
                };
            });
            // The mask is removed before the result is checked, so it clears even when Success is
            // false.
            mask.Dispose();

            if (result.Success)
            {
                var list = result.Data as List<Tb_SPGYSBody>;
                if (list != null)
                {
                    Dgv.Fill(list);
                }
            }
        }

        public delegate void SelectChangedHandle(Tb_SPGYSBody model);
        public event SelectChangedHandle SelectChanged;
        private void TextBoxEx1_ButtonClick(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Dgv_SelectRow(object obj)
        {
            var row = obj as DataGridViewRow;
            if (row != null)
            {
                var m = row.DataBoundItem as Tb_SPGYSBody;
                if (m != null)
                {
                    SelectChanged?.Invoke(m);
                    this.Close();
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
