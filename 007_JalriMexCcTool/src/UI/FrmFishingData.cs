/*
 * Shows the shop items handed in through _list as a checkable grid and saves the checked ones
 * through Tb_ShopspBLL.AddRang with PriceFlow.Scoop. The caller must set _list and Tb_ShopspBLL
 * before the form loads. Load turns _list into Tb_ShopspFishing rows and numbers them in barcode
 * order. Confirm matches the checked grid rows back to the _list entries by barcode. It then saves
 * them on a worker thread behind a mask, reports the count and closes.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.UI;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmFishingData : FrmBase
    {
        #region 业务层接口
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        #endregion

        #region 窗体参数
        public System.Collections.Generic.List<Tb_Shopsp> _list { get; set; }
        #endregion

        #region 构造函数
        public FrmFishingData()
        {
            InitializeComponent();
            MoveControl(lblTitle);
            dgv1.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dgv1.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
        }
        #endregion

        #region 窗体事件
        private void FrmItemSend_Load(object sender, EventArgs e)
        {
            // _list must not be null here, because the mapping is called on it directly.
            System.Collections.Generic.List<Tb_ShopspFishing> list = _list.Mapper<Tb_ShopspFishing, Tb_Shopsp>();
            int xh = 1;
            // xh is numbered after sorting by barcode, so barcodes "B", "A" give A xh 1 and B xh
            // 2. Each of the three prices goes through Digit(2) before it is shown.
            list = list.OrderBy(x => x.barcode).Select((x, index) =>
            {
                x.xh = index + xh;
                x.dj_tj = x.dj_tj.Digit(2);
                x.dj_hy = x.dj_hy.Digit(2);
                x.dj_ls = x.dj_ls.Digit(2);
                return x;
            }).ToList();
            dgv1.Fill(list, false, null, null, "", true);
        }
        private async void Confirm_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgv1.dgv;
            BindingList<Tb_ShopspFishing> ds = dgv.DataSource as BindingList<Tb_ShopspFishing>;
            if (ds == null) return;
            // Commits an edit still open in the grid, so a checkbox the user has just ticked
            // counts in the filter below.
            dgv.EndEdit();
            var tlist = ds.Where(t => t.check).ToList();
            if (!tlist.Any())
            {
                using (Messages frm = new Messages("请选择数据项", true, true))
                {
                    frm.ShowDialog(this);
                }
                return;
            }
            string msg = string.Empty;
            using (MaskPanel mask = new MaskPanel(this))
            {
                await Task.Run(() =>
                {
                    // The save uses the Tb_Shopsp entries from _list, not the grid rows. Every
                    // _list entry whose barcode matches any checked row is included.
                    var list = this._list.Where(t => tlist.Any(z => z.barcode == t.barcode)).ToList();
                    Tb_ShopspBLL.AddRang(list, PriceFlow.Scoop, true, false);
                    msg = string.Format("上捞更新成功{0}条", list.Count);
                    Log.Info(msg);
                });
            }
            // msg is read only after the awaited task has finished and the mask has been disposed.
            using (Messages frm2 = new Messages(msg, true, false))
            {
                frm2.ShowDialog(this);
            }
            this.Close();
        }
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
