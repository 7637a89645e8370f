/*
 * Holds one product record for bulk handling, with the same normalizing properties as
 * Tb_Shopsp_Add_Temp_1 plus extra text fields at the end. Wrapped setters replace null or empty
 * text with string.Empty, null numbers and flags with 0, and a null rq_create with 1 January 1900.
 * The numeric, flag and date setters write into non-nullable private fields, so those
 * nullable-typed getters always return a value. The nullable and text automatic properties,
 * including bm_sys, bm_zsp, spfl_mc, gys_mc and bz_sys, hold null until set and keep null when
 * given it. Clone returns a shallow copy of every field.
 */
namespace JalriMex.ERP.Model
{
    public class Tb_Shopsp_Add_Temp_1_Bulk
    {
#region 成员变量
        /// <summary>
        /// Text backing fields start as null. Only a setter call swaps null or "" for string.Empty,
        /// so a fresh object's id reads null until it is assigned.
        /// </summary>
        private string _id;
        /// <summary>
        /// Value-typed fields start at 0, which is also what a null write stores, so xh = null and
        /// a never-set xh give the same 0.
        /// </summary>
        private int _xh;
        private string _id_batch;
        private string _id_masteruser;
        private string _id_shop;
        private string _id_shopsp;
        private string _id_sp;
        private string _id_kcsp;
        private string _id_xtsp;
        private string _barcode;
        private string _bm;
        private string _mc;
        private string _zjm;
        private byte _flag_czfs;
        private string _id_spfl;
        private string _id_gys;
        private string _dw;
        private string _gg;
        private int _yxq;
        private string _cd;
        private byte _flag_state;
        private byte _flag_type;
        private string _id_pp;
        private string _bz;
        private string _pic_path;
        private decimal _zhl;
        private decimal _dj_ls;
        private decimal _dj_jh;
        private decimal _dj_hy;
        private decimal _dj_ps;
        private decimal _dj_pf;
        private string _color;
        private string _size;
        private decimal _sl_kc_min;
        private decimal _sl_kc_max;
        private byte _flag_bh;
        private int _bhzq;
        private decimal _sl_bh_minsale;
        private decimal _je_qc;
        private decimal _sl_qc;
        private string _id_shop_create;
        private string _id_sp_ext;
        private string _id_create;
        /// <summary>
        /// Left untouched, _rq_create is DateTime.MinValue; a null write instead stores 1900-01-01,
        /// so the two cases differ when read.
        /// </summary>
        private System.DateTime _rq_create;
        private byte _flag_nozk;
        private byte _flag_nojf;
        private decimal _zl;
        private string _dw2;
#endregion
        
        /// <summary>
        /// MemberwiseClone copies field values one to one. Strings and numbers end up independent,
        /// but nlast refers to the same array in both objects, so editing its bytes in one shows in
        /// the other. The cast converts the object result back to this type.
        /// </summary>
        public Tb_Shopsp_Add_Temp_1_Bulk Clone()
        {
            return (Tb_Shopsp_Add_Temp_1_Bulk)this.MemberwiseClone();
        }

#region 成员属性
        public string id
        {
            get { return _id; }
            // Empty and null both become string.Empty; whitespace is kept, so " " is stored as a
            // one-space string.
            set { _id = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public int? xh
        {
            get { return _xh; }
            // Trace: xh = null takes the false branch and stores 0. Reading xh then lifts 0 into
            // int?, giving HasValue true and Value 0.
            set { _xh = value.HasValue ? value.Value : 0; }
        }
        public string id_batch
        {
            get { return _id_batch; }
            set { _id_batch = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string dw2
        {
            get { return _dw2; }
            set { _dw2 = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_masteruser
        {
            get { return _id_masteruser; }
            set { _id_masteruser = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_shop
        {
            get { return _id_shop; }
            set { _id_shop = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_shopsp
        {
            get { return _id_shopsp; }
            set { _id_shopsp = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_sp
        {
            get { return _id_sp; }
            set { _id_sp = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_kcsp
        {
            get { return _id_kcsp; }
            set { _id_kcsp = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_xtsp
        {
            get { return _id_xtsp; }
            set { _id_xtsp = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string barcode
        {
            get { return _barcode; }
            // barcode and bm store any non-empty text verbatim, leading zeros and spaces included,
            // since the setter only tests for null or empty.
            set { _barcode = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string bm
        {
            get { return _bm; }
            set { _bm = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string mc
        {
            get { return _mc; }
            set { _mc = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string zjm
        {
            get { return _zjm; }
            set { _zjm = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public byte? flag_czfs
        {
            get { return _flag_czfs; }
            // A null flag_czfs and an explicit 0 both leave the field at 0; once the value is
            // stored, nothing records which of the two was passed.
            set { _flag_czfs = value.HasValue ? value.Value : (byte)0; }
        }
        public string id_spfl
        {
            get { return _id_spfl; }
            set { _id_spfl = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_gys
        {
            get { return _id_gys; }
            set { _id_gys = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string dw
        {
            get { return _dw; }
            set { _dw = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string gg
        {
            get { return _gg; }
            set { _gg = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public int? yxq
        {
            get { return _yxq; }
            set { _yxq = value.HasValue ? value.Value : 0; }
        }
        public string cd
        {
            get { return _cd; }
            set { _cd = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public byte? flag_state
        {
            get { return _flag_state; }
            set { _flag_state = value.HasValue ? value.Value : (byte)0; }
        }
        public byte? flag_type
        {
            get { return _flag_type; }
            set { _flag_type = value.HasValue ? value.Value : (byte)0; }
        }
        public string id_pp
        {
            get { return _id_pp; }
            set { _id_pp = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string bz
        {
            get { return _bz; }
            set { _bz = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string pic_path
        {
            get { return _pic_path; }
            set { _pic_path = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        /// <summary>
        /// zhl and zl store 0 when given null, so a caller dividing by either reads 0 and must
        /// guard that case itself.
        /// </summary>
        public decimal? zhl
        {
            get { return _zhl; }
            set { _zhl = value.HasValue ? value.Value : 0; }
        }
        public decimal? zl
        {
            get { return _zl; }
            set { _zl = value.HasValue ? value.Value : 0; }
        }
        public decimal? dj_ls
        {
            get { return _dj_ls; }
            // Writes overwrite unconditionally: dj_ls = 8m followed by dj_ls = null leaves 0, so a
            // null from a partially filled row erases an earlier value.
            set { _dj_ls = value.HasValue ? value.Value : 0; }
        }
        public decimal? dj_jh
        {
            get { return _dj_jh; }
            set { _dj_jh = value.HasValue ? value.Value : 0; }
        }
        public decimal? dj_hy
        {
            get { return _dj_hy; }
            set { _dj_hy = value.HasValue ? value.Value : 0; }
        }
        public decimal? dj_ps
        {
            get { return _dj_ps; }
            set { _dj_ps = value.HasValue ? value.Value : 0; }
        }
        public decimal? dj_pf
        {
            get { return _dj_pf; }
            set { _dj_pf = value.HasValue ? value.Value : 0; }
        }
        /// <summary>
        /// color and size turn a null source value into string.Empty, so later equality tests
        /// against "" match both cases.
        /// </summary>
        public string color
        {
            get { return _color; }
            set { _color = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string size
        {
            get { return _size; }
            set { _size = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public decimal? sl_kc_min
        {
            get { return _sl_kc_min; }
            // No check ties sl_kc_min to sl_kc_max; a minimum larger than the maximum is stored as
            // given.
            set { _sl_kc_min = value.HasValue ? value.Value : 0; }
        }
        public decimal? sl_kc_max
        {
            get { return _sl_kc_max; }
            set { _sl_kc_max = value.HasValue ? value.Value : 0; }
        }
        public byte? flag_bh
        {
            get { return _flag_bh; }
            set { _flag_bh = value.HasValue ? value.Value : (byte)0; }
        }
        /// <summary>
        /// bhzq is int-backed like yxq and xh, so a null write stores 0.
        /// </summary>
        public int? bhzq
        {
            get { return _bhzq; }
            set { _bhzq = value.HasValue ? value.Value : 0; }
        }
        public decimal? sl_bh_minsale
        {
            get { return _sl_bh_minsale; }
            set { _sl_bh_minsale = value.HasValue ? value.Value : 0; }
        }
        public decimal? je_qc
        {
            get { return _je_qc; }
            set { _je_qc = value.HasValue ? value.Value : 0; }
        }
        public decimal? sl_qc
        {
            get { return _sl_qc; }
            set { _sl_qc = value.HasValue ? value.Value : 0; }
        }
        public string id_shop_create
        {
            get { return _id_shop_create; }
            set { _id_shop_create = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_sp_ext
        {
            get { return _id_sp_ext; }
            set { _id_sp_ext = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public string id_create
        {
            get { return _id_create; }
            set { _id_create = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        public System.DateTime? rq_create
        {
            get { return _rq_create; }
            // rq_create = null yields 1900-01-01 00:00 with Kind Unspecified on read; every
            // non-null date, DateTime.MinValue included, passes through unchanged.
            set { _rq_create = value.HasValue ? value.Value :new System.DateTime(1900,1,1); }
        }
        /// <summary>
        /// nlast is stored as given, null allowed, and Clone copies its reference rather than its
        /// contents.
        /// </summary>
        public byte[] nlast { get; set; }
        /// <summary>
        /// 编辑模式（0：默认、1：采购单商品）
        /// </summary>
        public byte flag_edit { get; set; }
        /// <summary>
        /// flag_nozk and flag_nojf store 0 for null, like the other byte? flags.
        /// </summary>
        public byte? flag_nozk
        {
            get { return _flag_nozk; }
            set { _flag_nozk = value.HasValue ? value.Value : (byte)0; }
        }
        public byte? flag_nojf
        {
            get { return _flag_nojf; }
            set { _flag_nojf = value.HasValue ? value.Value : (byte)0; }
        }
        /// <summary>
        /// From dj_hy2 on, properties are automatic: a null write stays null and a new object reads
        /// null. These need a null check or ?? fallback where dj_hy and dj_pf would not.
        /// </summary>
        public decimal? dj_hy2 { get; set; }
        public decimal? dj_hy3 { get; set; }
        public decimal? dj_pf2 { get; set; }
        public decimal? dj_pf3 { get; set; }
        public decimal? dj_pf4 { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public System.DateTime? scrq { get; set; }
        /// <summary>
        /// 赢亏底价
        /// </summary>
        public decimal? lykd { get; set; }
        /// <summary>
        /// 赢亏底价(城乡)
        /// </summary>
        public decimal? lykd_cx { get; set; }
        /// <summary>
        /// 捡货商品ID
        /// </summary>
        public string id_sp_jz { get; set; }
        /// <summary>
        /// 捡货商品数量
        /// </summary>
        public decimal? sl_jz { get; set; }
        /// <summary>
        /// 捡货商品单位
        /// </summary>
        public string dw_jz { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public string pic_min { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public string pic_min1 { get; set; }
        /// <summary>
        /// 进项税率
        /// </summary>
        public decimal? tax_rate_in { get; set; }
        /// <summary>
        /// 销项率
        /// </summary>
        public decimal? tax_rate_out { get; set; }
        /// <summary>
        /// 定时清库存
        /// </summary>
        public byte? flag_dayclear { get; set; }
        /// <summary>
        /// bm_sys and bm_zsp have no setter logic, so null or "" is stored as given; bm, by
        /// contrast, turns both into string.Empty.
        /// </summary>
        public string bm_sys { get; set; }
        public string bm_zsp { get; set; }
        /// <summary>
        /// 商品类别名称
        /// </summary>
        public string spfl_mc { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string gys_mc { get; set; }
        /// <summary>
        /// bz_sys stays null on a new object and keeps "" or null exactly as assigned, unlike bz.
        /// </summary>
        public string bz_sys { get; set; }
#endregion
    }
}
