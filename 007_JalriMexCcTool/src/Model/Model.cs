/*
 * Declares plain data shapes with no behaviour beyond one computed label. They cover a
 * price-update message, price-change history rows, request and reply shapes for a paged item
 * report, scale hotkey rows, bill headers, Excel column mappings, account and product settings,
 * and a shop product record. Types marked with Table name a database table, and
 * `Property(IsPrimary = true)` marks the key column. Other `Property` attributes carry a Chinese
 * display Name, a Width and a DataGridViewContentAlignment, which pair these types with Windows
 * Forms grids. Properties without a `Property` attribute are still ordinary public members and
 * keep their values when copied or serialized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Model;
using Newtonsoft.Json;

namespace JalriMex.CcTool.Model
{
    #region jobs

    /// <summary>
    /// Flat message for a single product price update. Every instance starts with action
    /// "update_sp" unless a caller overwrites it.
    /// </summary>
    public class MqttMsg
    {
        public string action { get; set; } = "update_sp";
        public string id { get; set; }
        public string mc { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string bm { get; set; }
        public string barcode { get; set; }
        /// <summary>
        /// The flag and the three prices are nullable, so a message can carry null instead of a
        /// zero for values that are not being sent.
        /// </summary>
        public int? flag_czfs { get; set; }
        public string dw { get; set; }
        public decimal? dj_ls { get; set; }
        public decimal? dj_cx { get; set; }
        public decimal? dj_hy { get; set; }
        /// <summary>
        /// The promotion window has two parts: cx_start and cx_end are full DateTime values, while
        /// cx_time_b and cx_time_e are plain strings.
        /// </summary>
        public DateTime? cx_start { get; set; }
        public DateTime? cx_end { get; set; }
        public string cx_time_b { get; set; }
        public string cx_time_e { get; set; }
        public DateTime? rq_edit { get; set; }
    }

    /// <summary>
    /// One row of price-change history, mapped to td_price_change_flow with id as the key. It holds
    /// the old and new value of each of the three prices side by side.
    /// </summary>
    [Serializable]
    [Table("td_price_change_flow")]
    public class PriceChangeHistory
    {
        [Property(IsPrimary = true)]
        public string id { get; set; }

        public string id_sp { get; set; }

        /// <summary>
        /// Row number for display. Like action1 and both mc_type members, it is marked
        /// DbIgnore.InsertAndUpdate, unlike the columns left with plain attributes.
        /// </summary>
        [Property(false, false, DbIgnore.InsertAndUpdate, "", 0, DataGridViewContentAlignment.MiddleCenter, false, true, false, Name = "序号", Width = 40)]
        public int xh { get; set; }

        [Property(Name = "商品名称", Width = 90)]
        public string mc { get; set; }

        [Property(Name = "商品编码", Width = 80)]
        public string bm { get; set; }

        [Property(Name = "商品条码", Width = 80)]
        public string barcode { get; set; }

        /// <summary>
        /// The change time is kept as a string, so its format is whatever the writer stored.
        /// </summary>
        [Property(Name = "变价时间", Width = 139)]
        public string rq_create { get; set; }

        /// <summary>
        /// Private backing value for mc_type. A non-empty value here takes priority over the label
        /// derived from flag_type.
        /// </summary>
        [Property(false, false, DbIgnore.InsertAndUpdate)]
        private string _mc_type { get; set; }

        /// <summary>
        /// The getter returns _mc_type when it is non-empty. Otherwise it maps flag_type to a fixed
        /// label. Example: _mc_type null and flag_type 3 yields "秤上捞商品"; flag_type 0 or 9 yields
        /// "-".
        /// </summary>
        [Property(false, false, DbIgnore.InsertAndUpdate, Name = "调整类型", Width = 90)]
        public string mc_type {
            get
            {
                // A null or empty stored text both fall through to the flag_type mapping.
                // Assigning "" through the setter therefore clears any override.
                if (!string.IsNullOrEmpty(_mc_type))
                    return _mc_type;
                switch (flag_type)
                {
                    case 1:
                        return "价签系统";
                    case 2:
                        return "自动同步";
                    case 3:
                        return "秤上捞商品";
                    case 4:
                        return "本机恢复价格";
                    default:
                        return "-";
                }
            }
            // The setter only stores the text; it does not change flag_type, so the two can
            // disagree.
            set => _mc_type = value;
        }

        /// <summary>
        /// Plain int, so an unset row has 0 and shows "-" through mc_type.
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// Old and new prices are nullable decimals. A price that was not part of the change can
        /// stay null rather than read as 0.
        /// </summary>
        [Property(Name = "原零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ls_old { get; set; }

        [Property(Name = "新零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ls { get; set; }

        [Property(Name = "原促销价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_cx_old { get; set; }

        [Property(Name = "新促销价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_cx { get; set; }

        [Property(Name = "原会员价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_hy_old { get; set; }

        [Property(Name = "新会员价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_hy { get; set; }

        public int flag_czfs { get; set; }

        public string dw { get; set; }

        /// <summary>
        /// Every new history row starts with the text "恢复价格" in this column, regardless of
        /// flag_type.
        /// </summary>
        [Property(false, false, DbIgnore.InsertAndUpdate, "", 0, DataGridViewContentAlignment.MiddleCenter, false, true, false, Name = "操作", Width = 60)]
        public string action1 { get; set; } = "恢复价格";
    }

    #endregion jobs

    #region sqImporter

    /// <summary>
    /// Reply envelope of the item report: a numeric Code, a Message, and the page of items in Data.
    /// Data is not initialized, so it is null unless filled.
    /// </summary>
    public class SxApiResultModel
    {
        public int Code { get; set; }
        public string Message { get; set; }

        public List<SxItems> Data { get; set; }
    }

    /// <summary>
    /// One item from the report. Prices and quantities are non-nullable decimals and default to 0
    /// when absent.
    /// </summary>
    public class SxItems
    {
        public string item_no { get; set; }
        public string item_name { get; set; }
        public string item_subno { get; set; }
        public string item_size { get; set; }
        public string unit_no { get; set; }
        public string item_clsno { get; set; }
        public string item_clsname { get; set; }
        public string main_supcust { get; set; }
        public decimal price { get; set; }
        public decimal sale_price { get; set; }
        public decimal vip_price { get; set; }
        public decimal stock_qty { get; set; }
        /// <summary>
        /// item_pricetype is typed as decimal even though the name reads like a category.
        /// </summary>
        public decimal item_pricetype { get; set; }
        public decimal sale_min_price { get; set; }
        public decimal base_price { get; set; }
        public decimal trans_price { get; set; }
        public string enable_discount { get; set; }
        public string change_price { get; set; }
        public string purchase_spec { get; set; }
        public string product_area { get; set; }
        public decimal spec_price { get; set; }
        public string item_stock { get; set; }
        public string item_barcode { get; set; }
        public string color_code { get; set; }
        public string size_code { get; set; }
        public string combine_sta { get; set; }
        public string memo { get; set; }
        /// <summary>
        /// Date and time ranges arrive as strings and are not parsed here.
        /// </summary>
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string begin_time { get; set; }
        public string end_time { get; set; }
        public string spec_type { get; set; }
    }

    /// <summary>
    /// Outer request: the query in Data plus Timestamp and AccountEncryption strings, which this
    /// type leaves for callers to fill.
    /// </summary>
    public class SxApiModel
    {
        public SxApiDataModel Data { get; set; }
        public string Timestamp { get; set; }
        public string AccountEncryption { get; set; }
    }

    /// <summary>
    /// Query body with defaults: report "ItemAfterDate", page index 0 and page size 10. QueryParams
    /// starts as an empty list, so callers can Add without a null check.
    /// </summary>
    public class SxApiDataModel
    {
        public string ReportName { get; set; } = "ItemAfterDate";
        public List<SxApiQueryParamsModel> QueryParams { get; set; } = new List<SxApiQueryParamsModel>();
        public int PageIndex { get; set; }
        public int PageSize { get; set; } = 10;
    }

    public class SxApiQueryParamsModel
    {
        /// <summary>
        /// Defaults to a "modifydate" filter whose text value is the local time when the instance
        /// is constructed, not when it is sent.
        /// </summary>
        public string Name { get; set; } = "modifydate";
        public int DataType { get; set; }
        /// <summary>
        /// The format uses a 24-hour clock (HH) with seconds.
        /// </summary>
        public string StrData { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// DataType, DecData and IntData default to 0 when not set.
        /// </summary>
        public int DecData { get; set; }
        public int IntData { get; set; }
    }

    #endregion sqImporter

    /// <summary>
    /// Scale hotkey record mapped to tb_Scale_Hotkey with id as key. Timestamps are strings.
    /// </summary>
    [Serializable]
    [Table("tb_Scale_Hotkey")]
    public class Tb_Scale_Hotkey
    {
        [Property(IsPrimary = true)] public string id { get; set; }
        public string id_shopsp { get; set; }
        public string barcode { get; set; }
        public string hotkey { get; set; }
        public string rq_create { get; set; }
        public string rq_edit { get; set; }
    }

    /// <summary>
    /// Grid row for editing hotkeys. check and xh are marked DbIgnore.InsertAndUpdate, while bm, mc
    /// and hotkey use DbIgnore.No.
    /// </summary>
    public class Tb_Scale_Hotkey_Query
    {
        [Property(false, false, DbIgnore.InsertAndUpdate, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public bool check { get; set; }

        [Property(false, false, DbIgnore.InsertAndUpdate, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "序号", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public int xh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "商品编码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "商品名称", Width = 200, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc { get; set; }

        /// <summary>
        /// hotkey is the only column here declared with ReadOnly = false. The rest set ReadOnly =
        /// true.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "快捷键", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = false)]
        public string hotkey { get; set; }

        /// <summary>
        /// These trailing properties have no `Property` attribute. They carry lookup and record
        /// data alongside the visible columns.
        /// </summary>
        public string barcode { get; set; }
        public string zjm { get; set; }

        public string id { get; set; }
        public string id_shopsp { get; set; }
        public string rq_create { get; set; }
        public string rq_edit { get; set; }
    }

    /// <summary>
    /// Import row for hotkeys. bm and hotkey carry the labels 商品编码 and 快捷键 as attribute Names. The
    /// last two properties use those same texts as their identifiers.
    /// </summary>
    public class Tb_Scale_Hotkey_Import
    {
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "商品编码")]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "快捷键")]
        public string hotkey { get; set; }

        public string 商品编码 { get; set; }
        public string 快捷键 { get; set; }
    }

    /// <summary>
    /// Shop lookup mapped to tb_shop. Unlike the other mapped types here, no property is marked
    /// IsPrimary.
    /// </summary>
    [Serializable]
    [Table("tb_shop")]
    public class Tb_Shop
    {
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
    }

    #region update stock

    /// <summary>
    /// Upload record mapped to tb_upload_sptj with id as key. It holds a product id, a begin/end
    /// pair as strings, and an int state.
    /// </summary>
    [Serializable]
    [Table("tb_upload_sptj")]
    public class Tb_Upload_Sptj
    {
        [Property(IsPrimary = true)]
        public string id { get; set; }

        public string id_sp { get; set; }
        public string rq_tj_b { get; set; }
        public string rq_tj_e { get; set; }
        public int flag_state { get; set; }
    }

    #endregion update stock

    #region pos

    /// <summary>
    /// Common base holding id and style for Td_Bill_Head and Td_Bill_Head_Cxd.
    /// </summary>
    [Serializable]
    public class Td_Bill_Head_Base
    {
        public string id { get; set; }
        public string style { get; set; }
    }

    /// <summary>
    /// Selection shape that repeats id and style instead of deriving from Td_Bill_Head_Base, and
    /// adds dh.
    /// </summary>
    public class Td_Bill_Head_Select
    {
        public string id { get; set; }
        public string dh { get; set; }
        public string style { get; set; }
    }

    /// <summary>
    /// Bill header grid row. state is kept here without a display attribute, whereas
    /// Td_Bill_Head_Cxd shows it as a column.
    /// </summary>
    [Serializable]
    public class Td_Bill_Head : Td_Bill_Head_Base
    {
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "开单日期", Width = 200)]
        public string rq { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "门店名称", Width = 110)]
        public string mc_shop { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "单号", Width = 240)]
        public string dh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "制单人", Width = 100)]
        public string mc_zdr { get; set; }

        /// <summary>
        /// Labelled 备注 here. The same bz property in Td_Bill_Head_Cxd is labelled 活动名称.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "备注", Width = 129)]
        public string bz { get; set; }

        public string id_shop { get; set; }
        public string id_jbr { get; set; }
        public string mc_kh { get; set; }
        public string name_create { get; set; }
        public string state { get; set; }
    }

    /// <summary>
    /// Variant bill header row with the state column placed before the date and different column
    /// widths.
    /// </summary>
    [Serializable]
    public class Td_Bill_Head_Cxd : Td_Bill_Head_Base
    {
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "状态", Width = 80)]
        public string state { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "开单日期", Width = 140)]
        public string rq { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "门店名称", Width = 110)]
        public string mc_shop { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "单号", Width = 160)]
        public string dh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "活动名称", Width = 189)]
        public string bz { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "制单人", Width = 100)]
        public string mc_zdr { get; set; }
    }

    #endregion pos

    #region Export

    /// <summary>
    /// One row of an Excel column mapping. 序号 and 列名 are shown read-only, and 字段 has no attribute.
    /// </summary>
    public class Ts_ExcelColumn
    {
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "序号", Width = 50, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int 序号 { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "列名", Width = 100, ReadOnly = true)]
        public string 列名 { get; set; }

        public string 字段 { get; set; }

        /// <summary>
        /// The only editable column, but it is declared Visible = false.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "导入列名", Width = 119, ReadOnly = false, Visible = false)]
        public string 导入字段 { get; set; }
    }

    /// <summary>
    /// Pairs an import field with its column label, using the same 导入字段 name as Ts_ExcelColumn.
    /// </summary>
    public class Ts_ExcelDropList
    {
        public string 导入字段 { get; set; }
        public string 导入列名 { get; set; }
    }

    #endregion Export

    #region 价签服务器初始化

    /// <summary>
    /// Account context of plain strings, with no defaults, so each is null until assigned.
    /// </summary>
    public class Account
    {
        public string id_shop { get; set; }
        public string id_masteruser { get; set; }
        public string id_user { get; set; }
        public string busin_url { get; set; }
        public string ticket { get; set; }
    }

    /// <summary>
    /// Holds an AppID and AppSecret pair with no defaults.
    /// </summary>
    public class AppIdModel
    {
        public string AppID { get; set; }
        public string AppSecret { get; set; }
    }

    /// <summary>
    /// Product entry with display row number and name. Every string property defaults to
    /// string.Empty, so it is non-null unless null is assigned explicitly.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Widths 200 and 679 set the two shown columns.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "序号", Width = 200, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int Xh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false, true, false, Name = "产品名称", Width = 679, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string Name { get; set; } = string.Empty;

        public string Code { get; set; } = string.Empty;

        public string DbType { get; set; } = string.Empty;

        public string SQLPath { get; set; } = string.Empty;

        public string Database { get; set; } = string.Empty;

        public string Condition { get; set; } = string.Empty;

        public string UserName { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        public string DbPath { get; set; } = string.Empty;

        public string EnableGroup { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;
    }

    #endregion 价签服务器初始化

    #region 电子秤扩展

    /// <summary>
    /// Bundles two strings with lists of Ts_IpAddress and Tb_Shopsp. The lists are not initialized
    /// and stay null until assigned.
    /// </summary>
    public class ScaleExpand
    {
        public string dzc_bs { get; set; }
        public string convertgj { get; set; }
        public List<Ts_IpAddress> ips { get; set; }
        public List<Tb_Shopsp> shopsps { get; set; }
    }

    /// <summary>
    /// Shop product record mapped to tb_shopsp with id as key. Numeric fields are non-nullable and
    /// default to 0.
    /// </summary>
    [Serializable]
    [Table("tb_shopsp")]
    public class Tb_Shopsp_Ext
    {
        public string id_shop { get; set; }

        [Property(IsPrimary = true)]
        public string id { get; set; }

        public string id_spfl { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string gg { get; set; }
        public string cd { get; set; }
        public string zjm { get; set; }
        public int yxq { get; set; }
        public string barcode { get; set; }
        public decimal zhl { get; set; }
        public string dw { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_tj { get; set; }
        public decimal dj_hy { get; set; }
        public decimal dj_jh { get; set; }
        public decimal dj_ps { get; set; }
        public decimal dj_pf { get; set; }
        public int flag_czfs { get; set; }
        public int flag_state { get; set; }
        public string rq_create { get; set; }
        public int flag_delete { get; set; }
        public string bz { get; set; }
        /// <summary>
        /// nlast is a long, unlike the int flags around it.
        /// </summary>
        public long nlast { get; set; }
        public string color { get; set; }
        public string size { get; set; }
        public string id_xtsp { get; set; }
        public int flag_nozk { get; set; }
        public int flag_nojf { get; set; }
        public string id_shop_create { get; set; }
        public int flag_type { get; set; }
        public decimal dj_ls_min { get; set; }
        public decimal dj_hy2 { get; set; }
        public decimal dj_hy3 { get; set; }
        public decimal dj_pf2 { get; set; }
        public decimal dj_pf3 { get; set; }
        public decimal dj_pf4 { get; set; }
        public string id_gys { get; set; }
        public decimal dj_ls_zd { get; set; }
        public int flag_nogj { get; set; }
    }

    #endregion 电子秤扩展
}
