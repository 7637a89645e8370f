/*
 * Offers weighed and counted items that are not yet in the saved scale list. The rows the user
 * ticks are passed back through ValueChanged when 确定 is pressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 引入新品：列出传秤列表中还没有的称重、计件商品，勾选后交给调用的界面
    /// </summary>
    public class FrmItemNew : FrmGridDialog
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// The sender of this event is the list of ticked Tb_Shopsp rows, not the form.
        /// </summary>
        public event EventHandler ValueChanged;

        public FrmItemNew()
        {
            InitializeComponent("FrmItemNew", "引入新品", 1000, 600);
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("确定", (_o, _e) =>
            {
                var list = Checked();
                // Raised only when at least one row is ticked. The form closes either way.
                if (list.Any()) ValueChanged?.Invoke(list, e: EventArgs.Empty);
                this.Close();
            });
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            string filePath = DirUtil.ItemsDir + "items_cc.json";
            var have = File.Exists(filePath) ? (JsonConvert.DeserializeObject<List<Tb_Shopsp>>(TextUtil.ReadToFile(filePath), false) ?? new List<Tb_Shopsp>()) : new List<Tb_Shopsp>();
            // Page 0 with page size int.MaxValue asks for every item in a single page.
            var ht = new Hashtable { { "page", 0 }, { "pageSize", int.MaxValue } };
            var list = (Tb_ShopspBLL.GetItemData(ht).Data as List<Tb_Shopsp> ?? new List<Tb_Shopsp>())
                .Where(t => !have.Any(h => h.id == t.id)).ToList();
            int xh = 0;
            list.ForEach(t => t.xh = ++xh);
            dgv1.Fill(list, false);
        }

        private List<Tb_Shopsp> Checked()
        {
            dgv1.dgv.EndEdit();
            // Commits any pending checkbox edit before the check flags are read.
            return (dgv1.dgv.DataSource as IEnumerable<Tb_Shopsp>)?.Where(t => t.check).ToList() ?? new List<Tb_Shopsp>();
        }
    }
}
