/*
 * Lists the scales configured as type CY and lets the user tick some of them. For each ticked
 * scale, it fetches that scale's items through Tb_ShopspBLL.Async off the UI thread and writes the
 * outcome into the row. All items fetched are then handed to FrmFishingData for selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 秤上捞商品：列出星桥秤，从勾选的秤读回商品，再在 FrmFishingData 中选择保存
    /// </summary>
    public class FrmFishing : FrmGridDialog
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public FrmFishing()
        {
            InitializeComponent("FrmFishing", "秤上捞商品", 900, 520);
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("上捞", BtnFishing_Click);
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            // A missing config file or a file that deserializes to null both give an empty grid
            // instead of an error.
            var ips = File.Exists(DirUtil.IPConfig) ? (JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null)) ?? new List<Ts_IpAddress>()) : new List<Ts_IpAddress>();
            int xh = 0;
            // The type comparison ignores case. xh numbers only the kept rows, 1, 2, 3 in file
            // order, because the counter runs inside Select.
            var list = ips.Where(t => (t.bm_dzc ?? "").ToUpper() == "CY")
                .Select(t => new Ts_IpAddress_Fishing { xh = ++xh, ip = t.ip, bm_dzc = t.bm_dzc, mc_dzc = string.IsNullOrEmpty(t.name) ? t.mc_dzc : t.name })
                .ToList();
            dgv1.Fill(list, false);
        }

        private async void BtnFishing_Click(object sender, EventArgs e)
        {
            // Commits a checkbox edit still in progress so that check reflects the last click.
            dgv1.dgv.EndEdit();
            var scales = (dgv1.dgv.DataSource as IEnumerable<Ts_IpAddress_Fishing>)?.Where(t => t.check).ToList() ?? new List<Ts_IpAddress_Fishing>();
            var items = new List<Tb_Shopsp>();
            foreach (var scale in scales)
            {
                // Scales are read one after another. Each call runs on the thread pool while the
                // form stays responsive, and every result is awaited before the next scale starts.
                var result = await Task.Run(() => Tb_ShopspBLL.Async(scale.ip));
                scale.state = result.Success ? "成功".ToLang() : "失败".ToLang();
                // The remark shows the first message. It is null when the result carries no
                // messages.
                scale.bz = result.Message.FirstOrDefault();
                // Only data that is a List of Tb_Shopsp is collected. A failed scale adds nothing
                // but still gets its state and remark.
                if (result.Data is List<Tb_Shopsp> list) items.AddRange(list);
            }
            dgv1.dgv.Refresh();
            // If no scale returned items, the selection dialog is not opened.
            if (!items.Any()) return;
            using (var frm = AutoFac.Resolve<FrmFishingData>())
            {
                frm._list = items;
                frm.ShowDialog(this);
            }
        }
    }
}
