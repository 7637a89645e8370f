using System;
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 报货申请-从表
    /// </summary>
    public class Td_BhSqBody
    {
        /// <summary>
        /// 全选标志(非数据库字段）
        /// </summary>
        [Property(Name = "全选", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check
        { get; set; }

        /// <summary>
        /// 行序号
        /// </summary>
        [Property(Name = "序号", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh
        { get; set; }

        /// <summary>
        /// 赠送
        /// </summary>
        [Property(Name = "赠送", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool flag_zs
        { get; set; }

        /// <summary>
        /// 条形码
        /// </summary>
        [Property(Name = "商品条码", Width = 100, ReadOnly = false)]
        public string barcode
        { get; set; }


        /// <summary>
        /// 商品编码
        /// </summary>
        [Property(Name = "商品编码", Width = 100)]
        public string bm
        { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [Property(Name = "商品名称", Width = 200)]
        public string mc
        { get; set; }


        /// <summary>
        /// 单位
        /// </summary>
        [Property(Name = "单位", Width = 50)]
        public string dw
        { get; set; }
        
        /// <summary>
        /// 数量
        /// </summary>
        [Property(Name = "数量", Width = 80, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal sl
        { get; set; }
        
        /// <summary>
        /// 单价
        /// </summary>
        [Property(Name = "单价", Width = 80, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj
        { get; set; }

        
        /// <summary>
        /// 金额
        /// </summary>
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal je
        { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [Property(Name = "折扣", Width = 60, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? zk
        { get; set; }

        
        /// <summary>
        /// 折后价
        /// </summary>
        [Property(Name = "折后价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? je_zk
        { get; set; }

        
        /// <summary>
        /// 库存数量
        /// </summary>
        [Property(Name = "库存数量", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? sl_kc
        { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        [Property(Name = "零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ls
        { get; set; }

        /// <summary>
        /// 批发价
        /// </summary>
        [Property(Name = "批发价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_pf
        { get; set; }

        /// <summary>
        /// 进货价
        /// </summary>
        [Property(Name = "进货价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_jh
        { get; set; }

        /// <summary>
        /// 配送价
        /// </summary>
        [Property(Name = "配送价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ps
        { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [Property(Name = "规格", Width = 50)]
        public string gg
        { get; set; }


        /// <summary>
        /// 有效期
        /// </summary>
        [Property(Name = "保质期", Width = 50, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int? yxq
        { get; set; }


        /// <summary>
        /// 商品序号
        /// </summary>
        public int? sort_id
        { get; set; }

        /// <summary>
        /// 生产日期 
        /// </summary>
        [Property(Name = "生产日期", Width = 80)]
        public DateTime? scrq
        { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Property(Name = "备注", Width = 300, ReadOnly = false)]
        public string bz
        { get; set; }

        /// <summary>
        /// uuid
        /// </summary>
        public string id
        { get; set; }

        /// <summary>
        /// 商品uuid
        /// </summary>
        public string id_sp
        { get; set; }

        /// <summary>
        /// 门店库存商品uuid
        /// </summary>
        public string id_kcsp
        { get; set; }

        /// <summary>
        /// 门店商品uuid
        /// </summary>
        public string id_shopsp
        { get; set; }

        /// <summary>
        /// 辅助换算后的数量
        /// </summary>
        public decimal? sl_total { get; set; }

        /// <summary>
        /// 转化率
        /// </summary>
        public decimal? zhl { get; set; }

    }
}
