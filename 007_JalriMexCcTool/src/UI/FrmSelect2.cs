/*
 * Edits which local items are active. On Load each row's check mirrors flag_state == 1. On 确定
 * every row, ticked or not, gets flag_state 1 or 0, and the whole list is saved through AddRang.
 * ValueChanged is then raised with the list as sender, and the form closes. Tb_ShopspBLL must be
 * set before the form loads.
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
using static JalriMex.CcTool.Model.Enums;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 从本地商品中勾选传秤商品：勾选的设为有效，其余停用，保存后通知调用的界面刷新
    /// </summary>
    public class FrmSelect2 : FrmGridDialog
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public event EventHandler ValueChanged;

        public FrmSelect2()
        {
            InitializeComponent("FrmSelect2", "选择商品", 1000, 600);
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("确定", (_o, _e) =>
            {
                // Commits the checkbox being edited so its final state is saved.
                dgv1.dgv.EndEdit();
                var list = (dgv1.dgv.DataSource as IEnumerable<Tb_Shopsp>)?.ToList() ?? new List<Tb_Shopsp>();
                list.ForEach(t => t.flag_state = t.check ? 1 : 0);
                Tb_ShopspBLL.AddRang(list, PriceFlow.Default, false, true);
                ValueChanged?.Invoke(list, EventArgs.Empty);
                this.Close();
            });
            this.Load += (_o, _e) =>
            {
                var list = Tb_ShopspBLL.GetList();
                int xh = 0;
                list.ForEach(t => { t.xh = ++xh; t.check = t.flag_state == 1; });
                dgv1.Fill(list, false);
            };
        }
    }
}
