using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 报货申请-主表
    /// </summary>
    public class Td_BhSqHead
    {
        /// <summary>
        /// 行序号
        /// </summary>
        [Property(Name = "序号", Width = 50)]
        public string xh { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        [Property(Name = "单据状态", Width = 60)]
        public string mc_sh { get; set; }

        /// <summary>
        /// 开单日期
        /// </summary>
        [Property(Name = "开单日期", Width = 140)]
        public string rq { get; set; }

        /// <summary>
        /// 单号编号
        /// </summary>
        [Property(Name = "单号编号", Width = 150)]
        public string dh { get; set; }

        /// <summary>
        /// 原单号
        /// </summary>
        [Property(Name = "原单号", Width = 180,Visible =false)]
        public string dh_origin { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [Property(Name = "申请门店", Width = 120)]
        public string mc_shop { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Property(Name = "经办人",Width=100)]
        public string mc_jbr { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal je_mxtotal { get; set; }

        /// <summary>
        /// 审核日期
        /// </summary>
        [Property(Name = "审核日期", Width = 130)]
        public string rq_sh { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Property(Name = "备注", Width = 100)]
        public string bz { get; set; }

        /// <summary>
        /// 经办人uuid
        /// </summary>
        public string id_jbr { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public string rq_create { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string id_create { get; set; }

        /// <summary>
        /// 作废标记
        /// </summary> 
        public int flag_cancel { get; set; }

        /// <summary> 
        /// 审核标志
        /// </summary>
        public int flag_sh { get; set; } = 1;


        /// <summary>
        /// 单据唯一ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 本次付款
        /// </summary>
        public decimal je_pay { get; set; }

        /// <summary>
        /// 门店uuid
        /// </summary>
        public string id_shop { get; set; }

        /// <summary>
        /// 供应商uuid
        /// </summary>
        public string id_gys { get; set; }

        /// <summary>
        /// 原单uuid 
        /// </summary>
        public string id_bill_origin { get; set; }

        /// <summary>
        /// 单据类型编码
        /// </summary>
        public string bm_djlx_origin { get; set; }

        /// <summary>
        /// 实付金额
        /// </summary>
        public decimal je_sf { get; set; }

        /// <summary>
        /// 制单人
        /// </summary>
        public string zdr { get; set; }

        /// <summary>
        /// 审核人
        /// </summary>
        public string shr { get; set; }










    }
}
