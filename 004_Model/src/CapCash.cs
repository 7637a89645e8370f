/*
 * Holds rows for two grid reports on exchanged goods. CapCashHZModel is a summary row in which
 * every value, the counts and amounts included, is a string. CapCashMXModel is a detail row with
 * decimal quantities, stock, unit cost and total cost. CapCashMX wraps a list of detail rows
 * together with an extra integer. Each shown property carries a Property attribute holding a
 * label, a number and a WinForms DataGridViewContentAlignment.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// Summary row. The counts and both totals are strings, so sorting or adding them needs parsing
    /// first, unlike the decimal columns of CapCashMXModel.
    /// </summary>
    public class CapCashHZModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter, true)]
        public string xh { get; set; }
        /// <summary>
        /// 兑换物名称
        /// </summary>
        [Property("兑换物", 200, DataGridViewContentAlignment.MiddleLeft, false)]
        public string cap_mc { get; set; }
        /// <summary>
        /// 兑换物条码
        /// </summary>
        [Property("兑换物条码", 90, DataGridViewContentAlignment.MiddleLeft, false)]
        public string cap_barcode { get; set; }
        /// <summary>
        /// 兑换商品名称
        /// </summary>
        [Property("兑换商品", 100, DataGridViewContentAlignment.MiddleRight, false)]
        public string sp_mc { get; set; }
        /// <summary>
        /// 兑换商品条码
        /// </summary>
        [Property("兑换商品条码", 100, DataGridViewContentAlignment.MiddleRight, false)]
        public string sp_barcode { get; set; }
        /// <summary>
        /// 兑换物总数量
        /// </summary>
        [Property("兑换物数量", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string sl_cap { get; set; }
        /// <summary>
        /// 兑换商品总数量
        /// </summary>
        [Property("兑换商品数量", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string sl_sp { get; set; }
        /// <summary>
        /// 兑换商品总金额
        /// </summary>
        [Property("兑换商品总金额", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string je_total { get; set; }
        /// <summary>
        /// 兑换商品总成本
        /// </summary>
        [Property("兑换商品总成本", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string je_cb_total { get; set; }
    }

    /// <summary>
    /// Container that pairs a list of detail rows with an integer, the same shape that SybbAdl
    /// uses.
    /// </summary>
    public class CapCashMX
    {
        /// <summary>
        /// It has no initializer, so it stays null until a caller or deserializer assigns it.
        /// </summary>
        public List<CapCashMXModel> rList { get; set; }
        /// <summary>
        /// Plain int that defaults to 0. Nothing in this file reads or writes it.
        /// </summary>
        public int outstr { get; set; }
    }
    /// <summary>
    /// Detail row. xh is int?, so a row may carry no sequence number. The five numeric columns are
    /// decimals that read as 0 when unset. Only the first four columns (xh, shop_mc, rq, dh) pass
    /// true as the attribute flag.
    /// </summary>
    public class CapCashMXModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        [Property("门店", 120, DataGridViewContentAlignment.MiddleCenter, true)]
        public string shop_mc { get; set; }
        /// <summary>
        /// 兑换时间
        /// </summary>
        [Property("兑换时间", 120, DataGridViewContentAlignment.MiddleCenter, true)]
        public string rq { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [Property("单号", 220, DataGridViewContentAlignment.MiddleCenter, true)]
        public string dh { get; set; }
        /// <summary>
        /// 兑换物名称
        /// </summary>
        [Property("兑换物", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string cap_mc { get; set; }
        /// <summary>
        /// 兑换物条码
        /// </summary>
        [Property("兑换物条码", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string cap_barcode { get; set; }
        /// <summary>
        /// 兑换商品名称
        /// </summary>
        [Property("兑换商品", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string sp_mc { get; set; }
        /// <summary>
        /// 兑换商品条码
        /// </summary>
        [Property("兑换商品条码", 150, DataGridViewContentAlignment.MiddleLeft, false)]
        public string sp_barcode { get; set; }
        /// <summary>
        /// 兑换物总数量
        /// </summary>
        [Property("兑换物总数量", 115, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal sl_cap { get; set; }
        /// <summary>
        /// 兑换商品总数量
        /// </summary>
        [Property("兑换商品总数量", 115, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal sl_sp { get; set; }
        /// <summary>
        /// 兑换商品库存
        /// </summary>
        [Property("兑换商品库存", 115, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal sl_qm { get; set; }
        /// <summary>
        /// 兑换成本单价
        /// </summary>
        [Property("兑换成本单价", 115, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal dj_cb { get; set; }
        /// <summary>
        /// 兑换商品总成本
        /// </summary>
        [Property("兑换商品总成本", 115, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_cb_total { get; set; }
    }
}
