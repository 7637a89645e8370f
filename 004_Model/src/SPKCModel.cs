/*
 * Stock grid row and its report form. SPKCModel labels code, name, category, barcode, colour,
 * size, unit, spec, stock quantity, cost price and cost amount for display. SPKCModelAR repeats
 * most of these as string properties named by the Chinese labels.
 */
namespace Model
{
    public class SPKCModel
    {
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        [Property("编码", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string bm { set; get; }

        [Property("商品名称", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc { set; get; }

        [Property("类别", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_spfl { set; get; }

        [Property("条码", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string barcode { set; get; }

        [Property("颜色", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string color { set; get; }

        [Property("尺码", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string size { set; get; }

        [Property("单位", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string dw { set; get; }

        [Property("规格", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string gg { set; get; }

        /// <summary>
        /// Quantity, cost price and cost amount are strings here, while RListItem keeps sl_qm,
        /// dj_cb and je_cb as nullable decimals, so values moved between the two need a conversion
        /// to text.
        /// </summary>
        [Property("库存数量", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string sl_kc { set; get; }

        [Property("成本单价", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string dj { set; get; }

        [Property("成本金额", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string je { set; get; }

    }

     /// <summary>
     /// This AR form has no 颜色 or 尺码 entry, so colour and size are not carried into it.
     /// </summary>
     public class SPKCModelAR
        {
            public string 序号 { set; get; }
            public string 编码 { set; get; }
            public string 商品名称 { set; get; }
            public string 类别 { set; get; }
            public string 条码 { set; get; }
            public string 单位 { set; get; }
            public string 规格 { set; get; }
            public string 库存数量 { set; get; }
            public string 成本单价 { set; get; }
            public string 成本金额 { set; get; }
        }
    }
