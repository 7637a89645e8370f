/*
 * Row model for a product list grid. Attributed properties carry a column Name, a Width and, for
 * the price columns and mll, right alignment. The trailing properties without attributes, from yxq
 * to scrq, keep product data beside the displayed columns.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    public class Tb_ShopSPList
    {
        /// <summary>
        /// check as a bool first column, plus the positional Property(false, true) on id, follows
        /// the same pattern as Tb_ShopSPAddMult.
        /// </summary>
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        [Property(false, true)]
        public string id { get; set; }
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }
        [Property(Name = "商品条码", Width = 120)]
        public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 103)]
        public string bm { get; set; }
        [Property(Name = "商品名称", Width = 300)]
        public string mc { get; set; }
        [Property(Name = "商品分类", Width = 103)]
        public string spfl_name { get; set; }
        [Property(Name = "单位", Width = 63)]
        public string dw { get; set; }
        [Property(Name = "供应商", Width = 200)]
        public string gys { get; set; }
        [Property(Name = "产地", Width = 83)]
        public string cd { get; set; }
        /// <summary>
        /// The five price fields are plain decimal here, so each defaults to 0, whereas
        /// Tb_ShopSPAddMult keeps them as decimal?.
        /// </summary>
        [Property(Name = "零售价", Width = 73, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_ls { get; set; }
        [Property(Name = "进货价", Width = 73, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_jh { get; set; }
        [Property(Name = "会员价", Width = 73, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_hy { get; set; }
        [Property(Name = "批发价", Width = 73, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_pf { get; set; }
        [Property(Name = "配送价", Width = 73, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_ps { get; set; }
        [Property(Name = "规格", Width = 83)]
        public string gg { get; set; }
        /// <summary>
        /// flag_type, flag_czfs and flag_state are strings here, although Tb_Shopsp stores them as
        /// byte. Values taken from Tb_Shopsp need converting to text before they fit this row.
        /// </summary>
        [Property(Name = "商品类型", Width = 83)]
        public string flag_type { get; set; }
        [Property(Name = "计量方式", Width = 83)]
        public string flag_czfs { get; set; }
        [Property(Name = "品牌", Width = 83)]
        public string id_pp { get; set; }
        [Property(Name = "创建门店", Width = 83)]
        public string creator_shop { get; set; }
        [Property(Name = "状态", Width = 53)]
        public string flag_state { get; set; }
        [Property(Name = "建档日期", Width = 130)]
        public string rq_create { get; set; }
        /// <summary>
        /// mll is a string, not a decimal, so it holds text rather than a number the row could
        /// calculate with.
        /// </summary>
        [Property(Name = "毛利率", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public string mll { get; set; }
        /// <summary>
        /// yxq through scrq have no Property attribute. id_sp and id_kcsp sit here beside id as
        /// separate identifiers.
        /// </summary>
        public int yxq { get; set; }
        public string  bz { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        public string zjm { get; set; }
        public decimal zhl { get; set; }
        public DateTime? scrq { get; set; }
    }
}
