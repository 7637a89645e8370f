/*
 * Plain data classes for goods records, made only of auto-properties with no methods or
 * constructors, so every instance starts at the type defaults except Td_SpTj_Head.view. Most
 * classes pair their properties with a Property attribute whose named arguments give a label, a
 * Width, an Alignment of the WinForms type DataGridViewContentAlignment, and sometimes Visible,
 * ReadOnly or Ignore. Tb_Spdw, Tb_Spfl, Tb_Sp_BarcodeList and Td_Sp_qc are instead tagged with
 * Table and a table name. Across the attributed classes, the first positional argument is true
 * only on id properties. Ignore = DbIgnore.InsertAndUpdate appears only on labelled fields of
 * Tb_SPMultPkgBody and on id_masteruser in Tb_Spdw.
 */
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// Row model whose labelled fields include a barcode, a name, a specification and eleven
    /// decimal amounts. The ten dj_ fields are labelled as the purchase, retail, three member,
    /// delivery and four wholesale prices, each set to MiddleRight by its named Alignment argument.
    /// </summary>
    public class Tb_SPMultPkgBody
    {
        #region  明细表   [Tb_SPMultPkgBody]

        /// <summary>
        /// The select-all check column gets Visible = false here. The same check field in
        /// Tb_SPBody, Tb_SPMultiBarcodeBody and Tb_SPFLBody has no Visible setting.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
       Name = "全选", Width = 50, Visible = false, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "序号", Width = 50,
        Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        /// <summary>
        /// barcode, bm, mc and gg each set ReadOnly = false explicitly, and none of them sets
        /// Visible.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "条形码", Width = 100, ReadOnly = false)]
        public string barcode { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "编码", Width = 100, ReadOnly = false)]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "名称", Width = 100, ReadOnly = false)]
        public string mc { get; set; }

        /// <summary>
        /// The class has four pairs: mc_czfs/flag_czfs, mc_flag_status/flag_status, mc_dw/dw and
        /// mc_cz/cz. In each pair only the mc_ member carries DbIgnore.InsertAndUpdate.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "计量方式", Width = 100, ReadOnly = false, Visible = false, Ignore = DbIgnore.InsertAndUpdate)]
        public string mc_czfs { get; set; }

        /// <summary>
        /// Has a Width but no Name and no Visible setting, unlike its hidden mc_czfs partner.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Width = 100)]
        public string flag_czfs { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "状态", Width = 100, ReadOnly = false, Visible = false, Ignore = DbIgnore.InsertAndUpdate)]
        public string mc_flag_status { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Width = 100)]
        public string flag_status { get; set; }

        /// <summary>
        /// Unlike the other three mc_ fields, this one is explicitly Visible = true, yet it is
        /// still marked DbIgnore.InsertAndUpdate.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "单位", Width = 100, ReadOnly = false, Visible = true, Ignore = DbIgnore.InsertAndUpdate)]
        public string mc_dw { get; set; }

        /// <summary>
        /// dw has no attribute, so in this class only mc_dw carries the 单位 (unit) column settings.
        /// </summary>
        public string dw { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "规格", Width = 100, ReadOnly = false)]
        public string gg { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "包装数 ", Width = 100, ReadOnly = false)]
        public decimal sl_bz { get; set; }

        /// <summary>
        /// dj_jh declares set before get; accessor order has no effect in C#, so it behaves like
        /// the other price fields.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "进货价", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_jh { set; get; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "零售价", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_ls { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "会员价", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_hy { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "会员价2", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_hy2 { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "会员价3", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_hy3 { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "配送价", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_ps { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "批发价", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_pf { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "批发价2", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_pf2 { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "批发价3", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_pf3 { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "批发价4", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_pf4 { get; set; }


        /// <summary>
        /// Labelled 操作 (operation) and hidden; its partner cz below has no attribute.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "操作", Width = 150, Visible = false, Ignore = DbIgnore.InsertAndUpdate)]
        public string mc_cz { get; set; }

        public string cz { get; set; }

        /// <summary>
        /// Only id gets true as the first positional argument. The four id_ fields after it have no
        /// attribute, so this file gives them no column settings.
        /// </summary>
        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        public string id_shopsp { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_xtsp { get; set; }
        #endregion
    }

    /// <summary>
    /// Row model with a select check, a centred bool flag_zs labelled 操作 (operation), and goods
    /// barcode, code, name and unit columns. sl_total and zhl are declared without attributes.
    /// </summary>
    public class Tb_SPBody
    {
        #region  明细表   [Tb_SPBody]

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
       Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "序号", Width = 50,
        Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        /// <summary>
        /// The label is text but the field is bool, so it holds only true or false per row, and
        /// false on a new instance.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "操作", Width = 100
            ,
        Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool flag_zs { get; set; }

        /// <summary>
        /// Among the string fields of this class, only barcode sets ReadOnly = false; bm, mc and dw
        /// leave ReadOnly unset.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "商品条码", Width = 100, ReadOnly = false)]
        public string barcode { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "商品编码", Width = 100)]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "商品名称", Width = 100)]
        public string mc { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "单位", Width = 100)]
        public string dw { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "供应商 ", Width = 100, ReadOnly = false)]
        public decimal gys { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "产地", Width = 100)]
        public decimal cd { get; set; }

        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }
        /// <summary>
        /// sl_total and zhl are decimals without attributes. Fields of these names and types also
        /// appear in Tb_SPMultiBarcodeBody, Tb_SPDWBody, Tb_SPFLBody, Tb_SPGYSBody and Tb_SPPPBody.
        /// </summary>
        public decimal sl_total { get; set; }


        public decimal zhl { get; set; }

        #endregion
    }

    /// <summary>
    /// Barcode list row with a check, a sequence and one barcode column. Its id links, flag_delete
    /// and amounts are kept without attributes.
    /// </summary>
    public class Tb_SPMultiBarcodeBody
    {
        #region  明细表   [Tb_SPMultiBarcodeBody]

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
       Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "序号", Width = 50,
        Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "商品条码", Width = 100
        ,
        Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string barcode { get; set; }

        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }
        public decimal sl_total { get; set; }

        /// <summary>
        /// flag_delete is a string here and in Tb_Sp_BarcodeList, but an int in Tb_Spdw, Tb_Spfl
        /// and tb_dw, so values moved between these classes need converting.
        /// </summary>
        public string flag_delete { get; set; }

        public decimal zhl { get; set; }

        #endregion
    }

    /// <summary>
    /// Row model with centred code, name, contact, phone, company phone and address columns plus a
    /// hidden PinYin field. It declares no id property.
    /// </summary>
    public class Tb_GYS
    {
        #region  明细表   [Tb_GYS]
        /// <summary>
        /// xh is an int here and in Tb_Spfl_Query, but a string in the other classes that have it,
        /// so here a number is assigned directly rather than as text.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
        Name = " 序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
            Name = "编码", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "名称", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string Name { get; set; }
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "联系人", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string lxr { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "联系电话", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string lxdh { set; get; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "公司电话", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string gsdh { set; get; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "地址", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string dz { set; get; }

        /// <summary>
        /// PinYin is hidden with Visible = false and sets no Width, unlike the other columns of
        /// this class.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "拼音", Visible = false)]
        public string PinYin { get; set; }
        #endregion
    }

    /// <summary>
    /// Unit row whose barcode string carries the label 单位名称 (unit name). Apart from id, its id
    /// links and amounts have no attributes.
    /// </summary>
    public class Tb_SPDWBody
    {
        #region  明细表   [Tb_SPDWBody]

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
      Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "单位名称", Width = 100
        ,
        Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string barcode { get; set; }

        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }
        public decimal sl_total { get; set; }

        public decimal zhl { get; set; }

        #endregion
    }

    /// <summary>
    /// Minimal lookup row made of a sequence, a Name column labelled 单位名称 and an id marked with a
    /// true first argument.
    /// </summary>
    public class Tb_SPDWFindBody
    {
        #region  明细表   [Tb_SPDWFindBody]

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
      Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "单位名称", Width = 100
        ,
        Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string Name { get; set; }

        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        #endregion
    }

    /// <summary>
    /// Holds only a labelled Name and a hidden PinYin. No id field is declared, so a row carries no
    /// identity of its own.
    /// </summary>
    public class Tb_SPDW
    {
        #region  明细表   [Tb_SPDW]
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "单位名称", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string Name { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "拼音", Visible = false)]
        public string PinYin { get; set; }
        #endregion
    }

    /// <summary>
    /// Category-style row with editable code and name (ReadOnly = false), a 200-wide 上级分类 column on
    /// dw, an int sort number, and bool columns for 触屏显示 and 不允许储值卡消费. id_father and id_father_mc
    /// are kept without attributes.
    /// </summary>
    public class Tb_SPFLBody
    {

        #region  明细表   [Tb_SPFL]

        /// <summary>
        /// This check column is only 20 wide, against 50 for the same field in the other row
        /// classes. Its accessors are spread over several lines but still form an ordinary
        /// auto-property.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
      Name = "全选", Width = 20, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check
        {
            get; set;
        }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "序号", Width = 30,
        Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        /// <summary>
        /// flag_zs is hidden here with Visible = false, whereas Tb_SPBody sets no Visible on it.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "操作", Width = 20
            ,Visible=false,
        Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool flag_zs { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "编码", Width = 150, ReadOnly = false)]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "名称", Width = 150, ReadOnly = false)]
        public string mc { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "上级分类", Width = 200)]
        public string dw { get; set; }

        /// <summary>
        /// PX is an int that defaults to 0 on a new row; Tb_Spfl keeps its ordering value in
        /// sort_id, also an int.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "排序号 ", Width = 30, ReadOnly = false)]
        public int PX { get; set; }

        /// <summary>
        /// cd and NOT_CZ are bool with no attribute here, while Tb_SPGYSBody declares fields of the
        /// same names as decimal.
        /// </summary>
        public bool cd { get; set; }

        /// <summary>
        /// flag_notouch and flag_noczkpay are bool here but int in Tb_Spfl, so copying between the
        /// two classes needs an explicit mapping between true/false and integers.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "触屏显示", Width = 50, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool flag_notouch { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "不允许储值卡消费", Width = 60, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool flag_noczkpay { get; set; }

        public bool NOT_CZ { get; set; }

        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }
        public decimal sl_total { get; set; }

        public decimal zhl { get; set; }
        /// <summary>
        /// id_father matches Tb_Spfl.id_father in name and string type, so that value can be
        /// assigned across directly.
        /// </summary>
        public string id_father { get; set; }
        public string id_father_mc { get; set; }
        #endregion
    }

    /// <summary>
    /// Row model with the same id_sp, id_kcsp, id_shopsp, sl_total and zhl fields as the other body
    /// classes, plus labelled bm, mc, dw, PX, cd and NOT_CZ columns.
    /// </summary>
    public class Tb_SPGYSBody
    {
        #region  明细表   [Tb_SPGYSBody]

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
       Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "编码", Width = 100)]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "名称", Width = 100)]
        public string mc { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "联系人", Width = 100)]
        public string dw { get; set; }

        /// <summary>
        /// In this class, only PX sets ReadOnly = false.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "联系电话 ", Width = 100, ReadOnly = false)]
        public int PX { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "公司电话", Width = 100)]
        public decimal cd { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "地址", Width = 200)]
        public decimal NOT_CZ { get; set; }

        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }
        public decimal sl_total { get; set; }

        public decimal zhl { get; set; }


        #endregion
    }

    /// <summary>
    /// Row model with sequence, code and name columns and a dw field labelled 备注 (remark), plus id
    /// links and amounts without attributes.
    /// </summary>
    public class Tb_SPPPBody
    {
        #region  明细表   [Tb_SPPPBody]

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
        Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "编码", Width = 100)]
        public string bm { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "名称", Width = 100)]
        public string mc { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "备注", Width = 100)]
        public string dw { get; set; }

        [Property(true, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null)]
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }
        public decimal sl_total { get; set; }

        public decimal zhl { get; set; }


        #endregion
    }

    /// <summary>
    /// Mapped through Table("tb_dw"). Unlike the grid rows, it passes only four positional
    /// arguments to Property and marks its key with IsPKey = true.
    /// </summary>
    [Table("tb_dw")]
    public class Tb_Spdw
    {
        #region  内存表   [Tb_dw]
        /// <summary>
        /// id_masteruser is the only field in this class marked DbIgnore.InsertAndUpdate.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, Ignore = DbIgnore.InsertAndUpdate)]
        public string id_masteruser { get; set; }

        [Property(false, false, DbIgnore.No, null, IsPKey = true)]
        public string id { get; set; }

        public string dw { get; set; }

        public string id_create { get; set; }

        /// <summary>
        /// rq_create and rq_edit are strings, not DateTime, so this class does no date parsing or
        /// validation on them.
        /// </summary>
        public string rq_create { get; set; }

        public string id_edit { get; set; }

        public string rq_edit { get; set; }

        public int flag_delete { get; set; }


        /// <summary>
        /// nlast is a string here and in Tb_Sp_BarcodeList, but a long in Tb_Spfl and Td_Sp_qc.
        /// </summary>
        public string nlast { get; set; }

        public int sort_id { get; set; }
        #endregion
    }

    /// <summary>
    /// Mapped to tb_spfl, with id marked by IsPKey. All four flag_ fields are int, while
    /// Tb_SPFLBody exposes flag_notouch and flag_noczkpay as bool.
    /// </summary>
    [Table("tb_spfl")]
    public class Tb_Spfl
    {
        #region  内存表   [Tb_spfl]

        [Property(false, false, DbIgnore.No, null, IsPKey = true)]
        public string id { get; set; }

        public string bm { get; set; }

        public string mc { get; set; }

        public string path { get; set; }

        public string id_father { get; set; }

        public int sort_id { get; set; }

        public int flag_delete { get; set; }

        public string bz { get; set; }



        public string rq_create { get; set; }


        /// <summary>
        /// nlast is a non-nullable long, so it cannot hold null; a new instance reads 0.
        /// </summary>
        public long nlast { get; set; }

        public int flag_kitchen { get; set; }

        public int flag_notouch { get; set; }

        public int flag_taste { get; set; }

        public int flag_noczkpay { get; set; }

        #endregion
    }

    /// <summary>
    /// Adds only an int xh to Tb_Spfl, so a result row can carry a row number alongside every
    /// Tb_Spfl column without changing the mapped class.
    /// </summary>
    public class Tb_Spfl_Query : Tb_Spfl
    {
        #region  内存表   [Tb_spfl]
        public int xh { get; set; }

        #endregion
    }

    /// <summary>
    /// Holds three of Tb_Spdw's properties with the same names and types (id, dw, flag_delete), but
    /// carries no Table or Property attribute.
    /// </summary>
    public class tb_dw
    {
        public string id { get; set; }
        public string dw { get; set; }
        public int flag_delete { get; set; }
    }

    [Table("tb_sp_barcode")]
    public class Tb_Sp_BarcodeList
    {
        #region  内存表   [tb_sp_barcode]

        public string id { get; set; }

        public string id_masteruser { get; set; }

        public string id_shop { get; set; }

        public string id_sp { get; set; }

        public string barcode { get; set; }

        public string flag_delete { get; set; }

        public string flag_master { get; set; }

        public string nlast { get; set; }

        public string rq_create { get; set; }

        public string id_shop_ext { get; set; }

        public string id_sp_barcode { get; set; }

        /// <summary>
        /// The @ prefix lets the C# keyword checked serve as a property name; through reflection
        /// the name is plain checked.
        /// </summary>
        public bool @checked {get;set;}
        #endregion
    }

    /// <summary>
    /// Mapped to td_sp_qc. sl_qc, dj_cb and je_qc are nullable decimals, so an absent value stays
    /// null instead of reading as 0, and arithmetic on them must check HasValue first.
    /// </summary>
    [Table("td_sp_qc")]
    public class Td_Sp_qc
    {
        public string id { get; set; }
        public string id_shopsp { get; set; }
        public decimal? sl_qc { get; set; }
        public decimal? dj_cb { get; set; }
        public decimal? je_qc { get; set; }
        public string id_kcsp { get; set; }
        /// <summary>
        /// nlast here is a non-nullable long, while the three amounts above are nullable.
        /// </summary>
        public long nlast { get; set; }
        public string rq_create { get; set; }
        public string id_create { get; set; }
        public string id_ck { get; set; }
        public string bz { get; set; }

    }


    /// <summary>
    /// List header row with columns for sequence, 开单日期 date, 单号, 制单人 and a 200-wide remark, plus a
    /// hidden ID column. The fields after id carry no attributes.
    /// </summary>
    public class Td_SpTj_Head
    {
        #region  明细表
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
            Name = "序号", Width = 50)]
        public string xh { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
          Name = "开单日期", Width = 130)]
        public string rq { get; set; }

        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
            Name = "单号", Width = 150)]
        public string dh { get; set; }
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
        Name = "制单人", Width = 70)]
        public string name_create { get; set; }
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null,
        Name = "备注", Width = 200, Alignment = DataGridViewContentAlignment.MiddleLeft)]
        public string bz { get; set; }
        /// <summary>
        /// The ID column is hidden through Visible = false, and its first positional argument is
        /// false, unlike id in the row classes.
        /// </summary>
        [Property(false, false, DbIgnore.No, null, 0, DataGridViewContentAlignment.MiddleLeft, false, true, true, null, Name = "ID", Width = 80, Visible = false)]
        public string id { get; set; }
        /// <summary>
        /// The initializer gives every new instance the text 查看, so view is the one property in
        /// these classes that does not start at its type default.
        /// </summary>
        public string view { get; set; } = "查看";

        /// <summary>
        /// 调价类型（0全部 1零售 2进货 3配送 4批发）、自动更新多单位单价、是否定时生效及生效时间
        /// </summary>
        public int flag_tjlx { get; set; }
        public int auto_updatedwdj { get; set; }
        public int flag_rqxs { get; set; }
        public string rq_xs { get; set; }

        #endregion

    }
}
