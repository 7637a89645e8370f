/*
 * Counts the items to be sent to scales in each group number and shows the counts as a read-only
 * grid of KeyValue rows.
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
    /// 商品分组：各组号下的传秤商品数
    /// </summary>
    public class FrmGroups : FrmGridDialog
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public FrmGroups()
        {
            InitializeComponent("FrmGroups", "商品分组", 600, 460);
            AddButton("关闭", (_o, _e) => this.Close());
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            // Items with no group go into "01". Keys are sorted as strings, not numbers, so "10"
            // comes before "2".
            var list = Tb_ShopspBLL.GetList()
                .GroupBy(t => string.IsNullOrEmpty(t.spzh) ? "01" : t.spzh)
                .OrderBy(g => g.Key)
                .Select(g => new KeyValue { bm = g.Key, mc = g.Count().ToString() })
                .ToList();
            // The column names "bm" and "mc" come from KeyValue's properties, and the header texts
            // are set below using those names.
            dgv1.dgv.DataSource = new BindingList<KeyValue>(list);
            dgv1.dgv.Columns["bm"].HeaderText = "组号".ToLang();
            dgv1.dgv.Columns["mc"].HeaderText = "商品数".ToLang();
            dgv1.dgv.ReadOnly = true;
        }
    }
}
