/*
 * Defines plain data shapes for shelf-label goods. CyESLModel is a row of goods whose members each
 * carry a Property attribute with a Chinese Name and a Width. HanshowEslModel groups
 * HanshowEslItem entries under store and batch strings, and HanshowResult holds a reply made of a
 * numeric code and text fields. No type here has methods or checks, so any field takes whatever is
 * assigned, and moving data between CyESLModel and HanshowEslItem means copying field by field
 * across different types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// Marked Serializable, so serializers that honour this attribute write the backing field of
    /// every auto-property below, flag_delete included.
    /// </summary>
    [Serializable]
    public class CyESLModel
    {
        /// <summary>
        /// Every Property attribute in this class uses the same positional arguments and differs
        /// only in Name and Width. A new member should copy this pattern so that it behaves like
        /// its neighbours.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "商品名称", Width = 80)]
        public string mc { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "商品编码", Width = 60)]
        public string bm { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "商品条码", Width = 60)]
        public string barcode { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "二维码", Width = 40)]
        public string qrcode { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "零售价", Width = 40)]
        public decimal? dj_ls { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "促销价", Width = 40)]
        public decimal? dj_cx { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "会员价", Width = 40)]
        public decimal? dj_hy { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "单位", Width = 40)]
        public string dw { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "规格", Width = 40)]
        public string gg { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "产地", Width = 40)]
        public string cd { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "品牌", Width = 40)]
        public string brand { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "等级", Width = 40)]
        public string level { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "促销开始时间", Width = 80)]
        public string cx_start { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "促销结束时间", Width = 80)]
        public string cx_end { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "时段促销开始时间", Width = 80)]
        public string cx_time_b { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "时段促销结束时间", Width = 80)]
        public string cx_time_e { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "会员开始时间", Width = 80)]
        public string hy_start { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "会员结束时间", Width = 80)]
        public string hy_end { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "保质期", Width = 40)]
        public string bzq { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "状态", Width = 40)]
        public int flag_state { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "称重方式", Width = 40)]
        public int flag_czfs { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "备注", Width = 80)]
        public string bz { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "错误原因", Width = 80)]
        public string error { get; set; }
        /// <summary>
        /// flag_delete is the only member of this class without a Property attribute.
        /// </summary>
        public int flag_delete { get; set; }
    }

    /// <summary>
    /// RMS模型中间表
    /// </summary>
    public class HanshowEslModel
    {
        public string storeCode { get; set; }
        public string customerStoreCode { get; set; }
        /// <summary>
        /// Both batch fields are strings, so batch numbers are not validated or ordered numerically
        /// here.
        /// </summary>
        public string batchSize { get; set; }
        public string batchNo { get; set; }
        /// <summary>
        /// The list is created with the object, so items.Add works on a new instance without a null
        /// check.
        /// </summary>
        public List<HanshowEslItem> items { get; set; } = new List<HanshowEslItem>();
    }

    public class HanshowEslItem
    {
        public string sku { get; set; }
        public string freshItemCode { get; set; }
        public string itemName { get; set; }
        public string itemShortName { get; set; }
        public string ean { get; set; }
        public string itemStatus { get; set; }
        public string brand { get; set; }
        public string unit { get; set; }
        public string saleMode { get; set; }
        public string placeOfOrigin { get; set; }
        public string specification { get; set; }
        public string qrCode { get; set; }
        public string grade { get; set; }
        public string description { get; set; }
        public string pricingStaff { get; set; }
        /// <summary>
        /// Unlike the nullable prices in CyESLModel, these six are non-null decimals that default
        /// to 0. A null source price therefore ends up as 0 unless the copying code chooses
        /// otherwise.
        /// </summary>
        public decimal price1 { get; set; }
        public decimal price2 { get; set; }
        public decimal price3 { get; set; }
        public decimal price4 { get; set; }
        public decimal price5 { get; set; }
        public decimal price6 { get; set; }
        
        /// <summary>
        /// Promotion and member date and time ranges are stored as strings, in separate date and
        /// time pairs, with no format check.
        /// </summary>
        public string promoDateFrom { get; set; }
        public string promoDateTo { get; set; }
        public string promoTimeFrom { get; set; }
        public string promoTimeTo { get; set; }
        public string vipDateFrom { get; set; }
        public string vipDateTo { get; set; }
        public string vipTimeFrom { get; set; }
        public string vipTimeTo { get; set; }
        /// <summary>
        /// promoFlag is a plain int, and no enum in this document limits its values.
        /// </summary>
        public int promoFlag { get; set; }
        /// <summary>
        /// inventory and safetyStock are decimals, so fractional quantities such as weighed stock
        /// can be held.
        /// </summary>
        public decimal inventory { get; set; }
        public decimal safetyStock { get; set; }
        public string expiryDate { get; set; }
        
        /// <summary>
        /// 保质期
        /// </summary>
        public string storageLife { get; set; }
        /// <summary>
        /// 大类编码
        /// </summary>
        public int level1CategoryCode { get; set; }
        /// <summary>
        /// 大类名称
        /// </summary>
        public string level1CategoryName { get; set; }
    }

    public class HanshowResult
    {
        /// <summary>
        /// resultCode is the numeric status, while result and message are free text alongside it.
        /// </summary>
        public int resultCode { get; set; }
        public string result { get; set; }
        public string message { get; set; }
        /// <summary>
        /// data is a string, so any structured payload arrives as text and has to be parsed
        /// separately.
        /// </summary>
        public string data { get; set; }
    }
}
