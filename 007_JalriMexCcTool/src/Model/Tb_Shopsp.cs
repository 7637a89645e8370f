/*
 * Plain data classes whose class-level Table attributes and per-property Property attributes carry
 * everything these types declare about storage and grid display; they hold no logic or shared
 * state, so any reading, writing or column building is done by whatever code inspects these
 * attributes. Tb_Shopsp and Tb_Shopsp_Tmp share one property set under two table names, as do
 * ThirdItem and ThirdItemC. Tb_ShopspFishing repeats a subset of the goods columns without a table
 * name, and Tb_Spfl describes categories. A property with no attribute gets none of these
 * settings.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// 商品资料表字段封装类
    /// </summary>
    [Serializable]
    [Table("tb_shopsp_cc")]
    public class Tb_Shopsp
    {
        /// <summary>
        /// xh, check and action1 each carry a display heading together with
        /// DbIgnore.InsertAndUpdate. The headed columns from spzh through bz, apart from mc_czfs,
        /// set a heading but no Ignore value.
        /// </summary>
        [Property(Name = "序号", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate, ReadOnly = true)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate, ReadOnly = true)]
        public bool check { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate, Name = "改价历史", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public string action1 { get; set; }
        [Property(Name = "组号", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string spzh { get; set; }
        /// <summary>
        /// rj and tare are the only two properties in this class marked ReadOnly = false. Every
        /// other attributed column is marked ReadOnly = true, so changing this flag changes which
        /// grid cells are marked editable.
        /// </summary>
        [Property(Name = "热键", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = false)]
        public string rj { get; set; }
        [Property(Name = "PLU码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string plu { get; set; }
        /// <summary>
        /// tare is decimal? and so can hold null as a value distinct from 0. The four price columns
        /// below are plain decimal and default to 0 when unset.
        /// </summary>
        [Property(Name = "皮重", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal? tare { get; set; }
        [Property(Name = "商品条码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm { get; set; }
        [Property(Name = "商品名称", Width = 200, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc { get; set; }
        [Property(Name = "助记码", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string zjm { get; set; }
        [Property(Name = "单位", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string dw { get; set; }
        [Property(Name = "规格", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string gg { get; set; }
        /// <summary>
        /// dj_ls, dj_tj, dj_yj and dj_hy are separate price columns with their own headings.
        /// dj_ls_old, dj_cx and dj_tj_column further down are kept apart from these.
        /// </summary>
        [Property(Name = "传秤价", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_ls { get; set; }
        [Property(Name = "现售价", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_tj { get; set; }
        [Property(Name = "零售价", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_yj { get; set; }
        [Property(Name = "会员价", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_hy { get; set; }
        [Property(Name = "商品分类", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc_spfl { get; set; }
        /// <summary>
        /// mc_czfs is a text column marked to be ignored on insert and update. flag_czfs at the end
        /// of the class is an int with no attribute.
        /// </summary>
        [Property(Name = "称重方式", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, Ignore = DbIgnore.InsertAndUpdate, ReadOnly = true)]
        public string mc_czfs { get; set; }
        [Property(Name = "保质期", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public int yxq { get; set; }
        [Property(Name = "产地", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string cd { get; set; }
        [Property(Name = "供应商", Width = 150, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm_gys { get; set; }
        [Property(Name = "柜组", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm_gz { get; set; }
        /// <summary>
        /// Both promotion date ranges and the time-slot pair are held as strings. Nothing in this
        /// class parses or checks their format or order.
        /// </summary>
        [Property(Name = "促销开始时间", Width = 130, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string rq_tj_b { get; set; }
        [Property(Name = "促销结束时间", Width = 130, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string rq_tj_e { get; set; }
        [Property(Name = "时段促销开始时间", Width = 120, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string cx_time_b { get; set; }
        [Property(Name = "时段促销结束时间", Width = 120, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string cx_time_e { get; set; }
        [Property(Name = "品牌", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string brand { get; set; }

        [Property(Name = "二维码", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string qrcode { get; set; }
        [Property(Name = "备注", Width = 493, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bz { get; set; }
        /// <summary>
        /// id is the only property here that uses the constructor form Property(true) rather than
        /// named settings, so it has no heading, width or Ignore value.
        /// </summary>
        [Property(true)]
        public string id { get; set; }
        /// <summary>
        /// From additionalinfo1 through componentinfo5, every property has DbIgnore.InsertAndUpdate
        /// and no heading or width.
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string additionalinfo1 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public int salesdays { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string savemethod { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string storagemethod { get; set; }
        /// <summary>
        /// 寺冈秤导出文件的包装天数、特殊信息、成分信息，只在内存中
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public int packingdays { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string specialinfo1 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string specialinfo2 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string specialinfo3 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string specialinfo4 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string specialinfo5 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string componentinfo1 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string componentinfo2 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string componentinfo3 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string componentinfo4 { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string componentinfo5 { get; set; }

        /// <summary>
        /// id_gys through nlast have no Property attribute at all, so none of the heading, width,
        /// read-only or Ignore settings apply to them.
        /// </summary>
        public string id_gys { get; set; }
        public string path_spfl { get; set; }
        public int flag_czfs { get; set; }
        public string id_sp { get; set; }
        public string lablecode { get; set; }
        public string rq_create { get; set; }
        public int flag_delete { get; set; }
        public int flag_state { get; set; }
        public long nlast { get; set; }
        /// <summary>
        /// dj_ls_old is nullable, so null is distinct from a price of 0. dj_ls_old, nlast_num and
        /// dj_cx all carry DbIgnore.InsertAndUpdate.
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public decimal? dj_ls_old { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public long nlast_num { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public decimal dj_cx { get; set; }

        /// <summary>
        /// id_spfl and dj_tj_column have no attribute. dj_tj_column is decimal?, unlike the
        /// non-nullable dj_tj above.
        /// </summary>
        public string id_spfl { get; set; }
        public decimal? dj_tj_column { get; set; }
    }

    /// <summary>
    /// Tb_Shopsp_Tmp adds no members and inherits every property and its attributes from Tb_Shopsp;
    /// only the table name differs. [Serializable] is repeated because SerializableAttribute is not
    /// inherited by derived classes.
    /// </summary>
    [Serializable]
    [Table("tb_shopsp_cc_tmp")]
    public class Tb_Shopsp_Tmp : Tb_Shopsp
    {

    }

    /// <summary>
    /// 商品资料表字段封装类
    /// </summary>
    [Serializable]
    public class Tb_ShopspFishing
    {
        /// <summary>
        /// Tb_ShopspFishing has no Table attribute and declares its own copies of a subset of the
        /// goods properties instead of deriving from Tb_Shopsp. Some settings differ from
        /// Tb_Shopsp: dj_ls uses a different heading here, and mc is 100 wide instead of 200.
        /// </summary>
        [Property(Name = "序号", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate, ReadOnly = true)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate, ReadOnly = true)]
        public bool check { get; set; }
        [Property(Name = "商品条码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm { get; set; }
        [Property(Name = "商品名称", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc { get; set; }
        [Property(Name = "单位", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string dw { get; set; }
        [Property(Name = "零售价", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_ls { get; set; }
        [Property(Name = "现售价", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_tj { get; set; }
        [Property(Name = "会员价", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_hy { get; set; }
        [Property(Name = "称重方式", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, Ignore = DbIgnore.InsertAndUpdate, ReadOnly = true)]
        public string mc_czfs { get; set; }
        [Property(Name = "保质期", Width = 60, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public int yxq { get; set; }
        /// <summary>
        /// flag_czfs is the only property in this class without an attribute.
        /// </summary>
        public int flag_czfs { get; set; }
    }

    /// <summary>
    /// 商品分类字段封装类
    /// </summary>
    [Serializable]
    [Table("tb_spfl")]
    public class Tb_Spfl
    {
        /// <summary>
        /// id, bm, mc, id_father, path, sort_id and flag_delete have no attribute.
        /// </summary>
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        /// <summary>
        /// fl_path and id_parent are marked DbIgnore.InsertAndUpdate, while id_father and path just
        /// below are not.
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string fl_path { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string id_parent { get; set; }
        public string id_father { get; set; }
        public string path { get; set; }
        public int sort_id { get; set; }
        /// <summary>
        /// flag_level is also marked DbIgnore.InsertAndUpdate.
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public int flag_level { get; set; }
        public int flag_delete { get; set; }
    }

    /// <summary>
    /// ThirdItemC follows the same pattern as Tb_Shopsp_Tmp: it inherits every ThirdItem property
    /// and differs only in table name. Neither ThirdItem nor ThirdItemC is marked [Serializable],
    /// unlike the goods and category classes above.
    /// </summary>
    [Table("tb_shopsp_esl_tmp")]
    public class ThirdItemC : ThirdItem
    {
    }

    /// <summary>
    /// ThirdItem sets no headings, widths or read-only flags; every attribute in it only sets
    /// DbIgnore.InsertAndUpdate.
    /// </summary>
    [Table("tb_shopsp_esl")]
    public class ThirdItem
    {
        public string id { get; set; }
        public string id_shop { get; set; }
        public string mc { get; set; }
        public string bm { get; set; }
        public string barcode { get; set; }
        public string qrcode { get; set; }
        /// <summary>
        /// All four prices here are decimal?, so any of them can be null, unlike the plain decimal
        /// prices in Tb_Shopsp.
        /// </summary>
        public decimal? dj_xj { get; set; }
        public decimal? dj_ls { get; set; }
        public decimal? dj_cx { get; set; }
        public decimal? dj_hy { get; set; }
        public string dw { get; set; }
        public string gg { get; set; }
        public string cd { get; set; }
        public string brand { get; set; }
        public string level { get; set; }
        /// <summary>
        /// The promotion and member date ranges are strings. rq_create is DateTime?, whereas
        /// Tb_Shopsp holds its own rq_create as a string.
        /// </summary>
        public string cx_start { get; set; }
        public string cx_end { get; set; }
        public string hy_start { get; set; }
        public string hy_end { get; set; }
        public string wjy { get; set; }
        public string kc { get; set; }
        public string bzq { get; set; }
        public string pic_path { get; set; }
        public int flag_state { get; set; }
        public string bz { get; set; }
        public DateTime? rq_create { get; set; }
        /// <summary>
        /// id_sp is marked DbIgnore.InsertAndUpdate, while flag_czfs below it has no attribute.
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string id_sp { get; set; }
        public int flag_czfs { get; set; }
        /// <summary>
        /// ip, mac, ip_local and flag_nosyncprice all carry DbIgnore.InsertAndUpdate.
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string ip { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string mac { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public string ip_local { get; set; }
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public int flag_nosyncprice { get; set; }
        public string cx_time_b { get; set; }
        public string cx_time_e { get; set; }
        /// <summary>
        /// The initializer means every newly constructed ThirdItem or ThirdItemC starts with
        /// flag_source equal to 4 until something assigns another value.
        /// </summary>
        [Property(Ignore = DbIgnore.InsertAndUpdate)]
        public int flag_source { get; set; } = 4;
        /// <summary>
        /// nlast_client is a long and flag_delete an int, and neither has an attribute.
        /// </summary>
        public long nlast_client { get; set; }
        public int flag_delete { get; set; }
    }
}
