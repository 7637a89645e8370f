using System;
using System.Drawing;

namespace Model
{
    /// <summary>
    /// 商品，UI界面展示
    /// </summary>
    public class Tb_Shopsp_Query:Tb_Shopsp
    {
        /// <summary>
        /// 待打印标签行数
        /// </summary>
        public int row_num { get; set; }
        /// <summary>
        /// 商品自定义分类名称
        /// </summary>
        public string mc_spfl { get; set; }
        /// <summary>
        /// 商品分类编码
        /// </summary>
        public string bm_spfl { get; set; }
        /// <summary>
        /// 商品折扣
        /// </summary>
        public decimal zk { get; set; }

        /// <summary>
        /// 是否选中行
        /// </summary>
        public bool select_check { get; set; }

        /// <summary>
        /// 选中图标
        /// </summary>
        public Image flag_select_checkImg { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int? xh { get; set; }
        /// <summary>
        /// flag_czfs_name
        /// </summary>
        public string flag_czfs_name { get; set; }

        private string rq_create_format = "";
        /// <summary>
        /// rq_create
        /// </summary>
        public string Rq_create_format
        {
            // Derived on every read from the inherited rq_create text, keeping only the yyyy-MM-dd
            // part, so a value with a time of day is shown as its date alone.
            get
            {
                // Null or empty rq_create yields an empty string instead of reaching
                // DateTime.Parse, which throws for both.
                if (string.IsNullOrEmpty(this.rq_create))
                {
                    return "";
                }
                // Parse follows the current culture, so the same text can read differently under
                // other regional settings. Text it cannot read throws FormatException out of this
                // getter.
                return DateTime.Parse(this.rq_create).ToString("yyyy-MM-dd");
            }
            set
            {
                this.rq_create_format = value;
            }
        }
        /// <summary>
        /// 折扣后单价
        /// </summary>
        public decimal dj { get; set; }
        /// <summary>
        /// 退货时的原单价
        /// </summary>
        public decimal dj_last { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 数量(折扣后金额)
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 二维码内容
        /// </summary>
        public string qrcode { get; set; }

        /// <summary>
        /// 打印份数
        /// </summary>
        public int print_count { get; set; }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string gys { get; set; }
        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal dj_tj { get; set; }

        /// <summary>
        /// 日期筛选
        /// </summary>
        public string day_b { get; set; }
        /// <summary>
        /// 日期筛选
        /// </summary>
        public string day_e { get; set; }
        /// <summary>
        /// 时间筛选
        /// </summary>
        public string time_b { get; set; }
        /// <summary>
        /// 时间筛选
        /// </summary>
        public string time_e { get; set; }


    }

    /// <summary>
    /// 商品优惠券
    /// </summary>
    public class Tb_Shopsp_Coupon
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int xh { get; set; }
        /// <summary>
        /// 商品
        /// </summary>
        public string sp { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string bm_sp { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string mc_sp { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }


        /// <summary>
        /// 商品类型
        /// </summary>
        public string sp_type { get; set; }
        /// <summary>
        /// 条码数量即券的数量(一般为1)
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 优惠券单价
        /// </summary>
        public decimal dj { get; set; }
        /// <summary>
        /// 条码优惠券金额=dj*sl
        /// </summary>
        public decimal je { get; set; }
        /// <summary>
        /// 实际支付金额(可以随便定义,逻辑上不一定
        /// </summary>
        public decimal je_pay { get; set; }
        /// <summary>
        /// 不参与礼品券促销金额(根据优惠券商品的设置来的)
        /// </summary>
        public decimal je_nopromote { get; set; }
    }

    /// <summary>
    /// 产品条码
    /// </summary>
    public class Tb_ShopspBarCode
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string bm { get; set; }
    }
}
