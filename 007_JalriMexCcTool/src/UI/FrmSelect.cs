/*
 * Lets the user tick items from the full item list and returns the ticked ones through the
 * ReutrnModel event. On Load the grid is filled with every item, numbered from 1 in xh. On 确定 the
 * pending edit is committed and the ticked rows are collected; if there are any they are raised to
 * the subscriber, and the form closes either way. Tb_ShopspBLL must be assigned before the form is
 * shown, because Load uses it.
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
    /// 从商品资料中勾选称重、计件商品，确定后交给调用的界面
    /// </summary>
    public class FrmSelect : FrmGridDialog
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public delegate void ValueHandle(List<Tb_Shopsp> list);
        public event ValueHandle ReutrnModel;

        public FrmSelect()
        {
            InitializeComponent("FrmSelect", "选择商品", 1000, 600);
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("确定", (_o, _e) =>
            {
                var list = Checked();
                if (list.Any()) ReutrnModel?.Invoke(list);
                this.Close();
            });
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            // Page 0 with int.MaxValue as the page size asks for every item in a single page.
            var ht = new Hashtable { { "page", 0 }, { "pageSize", int.MaxValue } };
            var result = Tb_ShopspBLL.GetItemData(ht);
            // If Data is not a List<Tb_Shopsp>, the grid is filled with an empty list instead of
            // failing.
            var list = result.Data as List<Tb_Shopsp> ?? new List<Tb_Shopsp>();
            int xh = 0;
            list.ForEach(t => t.xh = ++xh);
            dgv1.Fill(list, false);
        }

        private List<Tb_Shopsp> Checked()
        {
            // Commits a checkbox that is still being edited, so the user's last click counts.
            dgv1.dgv.EndEdit();
            return (dgv1.dgv.DataSource as IEnumerable<Tb_Shopsp>)?.Where(t => t.check).ToList() ?? new List<Tb_Shopsp>();
        }
    }
}
