namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 供应商进价表返回结果类
    /// </summary>
    public class TbGysDjDto
    {
        /// <summary>
        /// The parameterless constructor lets serializers and grid binders create an instance
        /// before they fill in its properties.
        /// </summary>
        public TbGysDjDto()
        {

        }
        /// <summary>
        /// Stays null unless set. Unlike color and size below, this has no empty-string default.
        /// </summary>
        public string id_masteruser { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string id_gys { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public string id_shop { get; set; }

        /// <summary>
        /// 商品
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// 进价
        /// </summary>
        public decimal dj_jh { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string id_create { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string rq_create { get; set; }

        /// <summary>
        /// 最近修改人
        /// </summary>
        public string id_edit { get; set; }

        /// <summary>
        /// 最近修改日期
        /// </summary>
        public string rq_edit { get; set; }

        /// <summary>
        /// 删除标志
        /// </summary>
        public int flag_delete { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        public string nlast { get; set; }

        /// <summary>
        /// The same timestamp as nlast, held as a long. Nothing here keeps the two in step, so
        /// whoever fills one must also fill the other if both are read.
        /// </summary>
        public long nlast_long { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal zk { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string name_gys { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string name_sp { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        public string barcode_sp { get; set; }

        /// <summary>
        /// 商品单位
        /// </summary>
        public string dw_sp { get; set; }

        /// <summary>
        /// 批发价
        /// </summary>
        public decimal dj_pf_sp { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls_sp { get; set; }

        /// <summary>
        /// 进货价
        /// </summary>
        public decimal dj_jh_sp { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        public decimal dj_hy_sp { get; set; }

        /// <summary>
        /// 配送价
        /// </summary>
        public decimal dj_ps_sp { get; set; }

        /// <summary>
        /// 折换率
        /// </summary>
        public decimal zhl_sp { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        public string color { get; set; } = "";

        /// <summary>
        /// 属性
        /// </summary>
        public string size { get; set; } = "";


    }
}
