/*
 * Models one table row as a large set of auto-properties with no methods; values are held, not
 * computed, so every derived amount must be written by the code that fills the row. Several
 * members start with non-default values: exec_cx and exec_hy are true, and flag, dzc_type,
 * id_timecard, msg, spcashinfo and zkm are empty strings rather than null. Members marked with the
 * Property attribute and DbIgnore.InsertAndUpdate are set apart from the unmarked ones, and
 * goods_pic holds a System.Drawing.Image, which is IDisposable; assigning a new image does not
 * dispose the old one.
 */
using System.Drawing;

namespace Model
{
    /// <summary>
    /// 零售表行
    /// </summary>
    public class Line
    {
        /// <summary>
        /// Flag_vip_change is the only PascalCase member; a case-sensitive name mapper has to match
        /// that exact spelling.
        /// </summary>
        public int Flag_vip_change { get; set; }
        public string id_pp { get; set; }
        /// <summary>
        /// nums, nums_dy, sl and sl_show are separate decimals; nothing here keeps the shown values
        /// equal to the underlying ones.
        /// </summary>
        public decimal nums { get; set; }
        public decimal nums_dy { get; set; }
        public int xh { get; set; }
        public string id_sp { get; set; }
        public string id_spfl { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string dw { get; set; }
        public string gg { get; set; }
        public string barcode { get; set; }
        /// <summary>
        /// dj_ls, dj_hy, dj, dj_show and the later dj_hy2, dj_hy3, dj_tj and dj_pf are independent
        /// decimals; the row stores whichever ones are set and never chooses among them.
        /// </summary>
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
        /// <summary>
        /// 会员定价
        /// </summary>
        public decimal dj { get; set; }
        public decimal dj_show { get; set; }
        /// <summary>
        /// je is not computed from dj and sl; with dj 2.50 and sl 3 it reads 7.50 only if the
        /// filling code writes that value.
        /// </summary>
        public decimal je { get; set; }
        public decimal sl { get; set; }
        public decimal sl_show { get; set; }
        public decimal je_yh { get; set; }
        public decimal je_cx_yh_zsz { get; set; }
        public decimal sl_cx { get; set; }
        public decimal sl_cx_zsz { get; set; }
        // 促销类别  root.children[0].children[1] who
        public string cx_style_name { get; set; }
        public string rulename_cx { get; set; }
        public string rulename_cx_zsz { get; set; }
        public string style { get; set; }
        public string preferential { get; set; }
        public string id_billcx { get; set; }
        public string id_billcx_zsz { get; set; }
        public string cx_examine { get; set; }
        public decimal sl_billxl { get; set; }
        public string bm_djlx { get; set; }
        public decimal dj_tj { get; set; }
        /// <summary>
        /// is_dj_hy is an int, not a bool, so it is tested by comparing it with a number.
        /// </summary>
        public int is_dj_hy { get; set; }
        public decimal sl_dbcx_xl { get; set; }
        public decimal sl_dbcx_hyxl { get; set; }
        public string bm_djlx_zsz { get; set; }
        /// <summary>
        /// 1不参与整单折扣
        /// </summary>
        public int flag_nozk { get; set; }
        /// <summary>
        /// 1不参与积分
        /// </summary>
        public int flag_nojf { get; set; }
        public decimal dj_hy2 { get; set; }
        public decimal dj_hy3 { get; set; }
        public string cx_zh_group { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        public string id_shop { get; set; }
        public string id_shop_create { get; set; }
        public string id { get; set; }
        public string id_shopsp { get; set; }
        /// <summary>
        /// exec_cx and exec_hy start as true, so a new row is opted in until code sets them to
        /// false.
        /// </summary>
        public bool exec_cx { get; set; } = true;
        public bool exec_hy { get; set; } = true;
        public decimal zk { get; set; }
        public decimal je_zk { get; set; }
        public decimal je_yh_total { get; set; }
        /// <summary>
        /// 分配到行的优惠
        /// </summary>
        public decimal je_yh_fp { get; set; }
        /// <summary>
        /// 摸零 应收金额
        /// </summary>
        public decimal je_ys { get; set; }
        /// <summary>
        /// dyq_amount through je_yhq_ml, seven members in all, carry
        /// Property(DbIgnore.InsertAndUpdate), which marks them apart from the members around them.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal dyq_amount { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal je_fh { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string yhqdh_s { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal hy_price { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal hy_price_true { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string ishxka { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal je_yhq_ml { get; set; }
        /// <summary>
        /// je_yh_cx and je_yh_cx_zsz carry no Property attribute, unlike the seven members just
        /// before them.
        /// </summary>
        public decimal je_yh_cx { get; set; }
        public decimal je_yh_cx_zsz { get; set; }
        /// <summary>
        /// 参与积分标记
        /// </summary>
        public int flag_jf { get; set; }
        /// <summary>
        /// 1积分商品
        /// </summary>
        public decimal jf_sp { get; set; }
        public decimal jf_yd { get; set; }
        public string bz { get; set; }
        public string id_xtsp { get; set; }
        /// <summary>
        /// rq_create is a string, so ordering rows by it is textual unless it is parsed.
        /// </summary>
        public string rq_create { get; set; }
        /// <summary>
        /// 1手工折扣,允许折扣
        /// </summary>
        public int flag_zk { get; set; }
        /// <summary>
        /// 1手工修改单价,不允许促销
        /// </summary>
        public int flag_dj { get; set; }
        /// <summary>
        /// je_payyh_fp is one of several separate decimals, with je_yh, je_yh_total, je_yh_fp and
        /// je_zk; none is summed from the others inside this class.
        /// </summary>
        public decimal je_payyh_fp { get; set; }
        /// <summary>
        /// 套餐商品标识
        /// </summary>
        public string taocan { get; set; }
        /// <summary>
        /// 称重计价方式：0按重量1手工输件数
        /// =1手工输件数
        /// </summary>
        public int flag_czfs { get; set; }
        /// <summary>
        /// 直接允许小于1.最小销售量
        /// </summary>
        public decimal sl_minxs { get; set; }
        /// <summary>
        /// 赠送商品 and 手工赠送
        /// </summary>
        public bool flag_zs { get; set; }
        /// <summary>
        /// 抹零属性
        /// </summary>
        public bool flag_yh { get; set; }
        /// <summary>
        /// 抹零属性的金额
        /// </summary>
        public decimal je_moling { get; set; }
        /// <summary>
        /// je_moling_zd is a separate decimal from je_moling; both default to 0.
        /// </summary>
        public decimal je_moling_zd { get; set; }
        /// <summary>
        /// exec_zs_cx has no initialiser, so unlike exec_cx and exec_hy it starts false.
        /// </summary>
        public bool exec_zs_cx { get; set; }
        /// <summary>
        /// 是否 赠送商品时 卷夹的账 true 是 false 否
        /// </summary>
        public bool flag_zs_jj { get; set; }
        public bool flag_th { get; set; }
        /// <summary>
        /// dj_ls_min, dj_jh and dj_tj_cx default to 0, so a 0 cannot be told apart from an unset
        /// price.
        /// </summary>
        public decimal dj_ls_min { get; set; }
        public decimal dj_jh { get; set; }
        public decimal dj_tj_cx { get; set; }
        /// <summary>
        /// plucode and id_kcsp are strings that start null.
        /// </summary>
        public string plucode { get; set; }
        public string id_kcsp { get; set; }
        /// <summary>
        /// 是否组合商品
        /// </summary>
        public byte flag_type { get; set; }
        ///  换算率（说明一个商品主单位与商品辅单位的换算比率）
        public decimal zhl { get; set; }
        /// <summary>
        /// 批发价格
        /// </summary>
        public decimal dj_pf { get; set; }
        /// <summary>
        /// cx_rule_name is a separate string from cx_style_name, rulename_cx and rulename_cx_zsz;
        /// nothing keeps them aligned.
        /// </summary>
        public string cx_rule_name { get; set; }
        /// <summary>
        /// 1非参加促销商品
        /// </summary>
        public byte flag_nogj { get; set; }
        /// <summary>
        ///标签提取颜色属性 2024-07-13
        /// </summary>
        public string color { get; set; }
        /// <summary>
        /// 标签提取尺寸属性 2024-07-13
        /// </summary>
        public string size { get; set; }
        /// <summary>
        /// flag starts as an empty string, so a null check alone will not detect an unset value;
        /// test it with string.IsNullOrEmpty.
        /// </summary>
        public string flag { get; set; } = "";
        /// <summary>
        /// 小两
        /// </summary>
        public decimal sl_shopxl { get; set; }
        /// <summary>
        /// 单品最多销量点过之后打印商品卡资讯，赠送商品不算
        /// </summary>
        public decimal sl_max_shopxl { get; set; }
        /// <summary>
        /// 买赠优首张商品
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public bool flag_gd { get; set; }
        /// <summary>
        /// 0=原信息,2=百货模式显示,3=宏晨销量,4=宏晨批次
        /// </summary>
        public int hy_xllx { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public Image goods_pic { get; set; }
        /// <summary>
        /// 进口税率 商品的税率取系统档案-商品档案中的出口型商品税率字段。
        /// </summary>
        public decimal tax_rate_out { get; set; }
        /// <summary>
        ///  商品供货价 营业额=销售额*进口商品税率/（1+进口税率）
        /// </summary>
        public decimal je_tax { get; set; }
        /// <summary>
        /// dzc_type also starts empty instead of null.
        /// </summary>
        public string dzc_type { get; set; } = "";
        /// <summary>
        /// 自定义口味信息
        /// </summary>
        public string taste { get; set; }

        /// <summary>
        /// 界面显示口味信息
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string taste_show { get; set; }
        /// <summary>
        /// 餐饮用：打包单价
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal dj_dabao { get; set; }
        /// <summary>
        /// 餐饮用：打包金额
        /// </summary>
        public decimal je_dabao { get; set; }
        /// <summary>
        /// 商品计量类型： 1计件类成本为0,2计重类成本最低卖单价
        /// </summary>
        public decimal dj_jl { get; set; }
        /// <summary>
        /// id_timecard, and msg below it, likewise default to empty strings.
        /// </summary>
        public string id_timecard { get; set; } = "";
        /// <summary>
        /// 标签解析错,提示文字
        /// </summary>
        public string msg { get; set; } = "";

        /// <summary>
        /// 商品现金价格显示
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string spcashinfo { get; set; } = string.Empty;
        /// <summary>
        /// 区分赠送类型的商品,1：赠送菜品，2手工赠送菜品
        /// 默认null为赠送类型，字符类型因为数据库中有null与empty
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string zkm { get; set; } = "";
    }
}
