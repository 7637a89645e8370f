/*
 * Shows a grid of units for picking one. A pick raises SelectChanged with the row's
 * Tb_SPDWFindBody and then closes the form. LoadData fills the grid on load and again when the
 * search box's button is clicked, and 新增单位 opens FrmSPDW_Add as a modal child.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 40，商品单位-选择单位 窗体
    /// </summary>
    public partial class FrmSPDW_Find : FrmBase
    {
        /// <summary>
        /// 选择的单位
        /// </summary>
        public event SelectChangedHandle SelectChanged;
        public delegate void SelectChangedHandle(Tb_SPDWFindBody model);
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public FrmSPDW_Find()
        {
            InitializeComponent();
            // Subscribed once here; Dgv_SelectRow turns a row choice into the SelectChanged event.
            Dgv.SelectRow += Dgv_SelectRow;
        }

        private void FrmSPGYS_Add_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        private async void LoadData()
        {
            string sp = textBoxEx1.Value;
            MaskPanel mask = new MaskPanel(this);
            // The rows come from a fixed five-item list built inside the task and wrapped in a
            // successful BaseResult.
            BaseResult sp_all = await Task<BaseResult>.Run(() =>
            {
                List<Tb_SPDWFindBody> data = new List<Tb_SPDWFindBody>();
                data.Add(new Tb_SPDWFindBody { xh = "1", Name = "个" });
                data.Add(new Tb_SPDWFindBody { xh = "2", Name = "双" });
                data.Add(new Tb_SPDWFindBody { xh = "3", Name = "条" });
                data.Add(new Tb_SPDWFindBody { xh = "4", Name = "对" });
                data.Add(new Tb_SPDWFindBody { xh = "5", Name = "包" });
                return new BaseResult { Success = true, Data = data };
            });
            mask.Dispose();
            if (sp_all.Success)
            {
                // The as-cast gives null for any Data that is not a List<Tb_SPDWFindBody>, and
                // then the grid is left unchanged.
                List<Tb_SPDWFindBody> data = sp_all.Data as List<Tb_SPDWFindBody>;
                if (data != null)
                {
                    Dgv.Fill<Tb_SPDWFindBody>(data);
                }
            }

        }

        private void TextBoxEx1_ButtonClick(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 回调返回选中的单位
        /// </summary>
        /// <param name="obj">选中的</param>
        private void Dgv_SelectRow(object obj)
        {
            // Nothing happens unless the argument is a DataGridViewRow bound to a Tb_SPDWFindBody;
            // listeners are called before Close.
            if (obj is DataGridViewRow row)
            {
                if (row.DataBoundItem is Tb_SPDWFindBody value)
                {
                    SelectChanged?.Invoke(value);
                    Close();

                }
            }

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The add form is resolved from AutoFac rather than constructed, and the using block
            // disposes it once its dialog returns.
            using (FrmSPDW_Add _FrmSPDW_Add = AutoFac.Resolve<FrmSPDW_Add>())
            {
                _FrmSPDW_Add.ShowDialog(this);
            }

        }
    }
}
